namespace charger
{
    /// <summary>
    /// 积分计算的输入：operation 为 "AddMoney" 或 "Cost"
    /// </summary>
    public class ChargeInfo
    {
        public string operation;
        public double money;

        public ChargeInfo() { }

        /// <summary>
        /// Nothing here checks that operation is one of the two expected values.
        /// </summary>
        public ChargeInfo(string _operation, double _money)
        {
            operation = _operation;
            money = _money;
        }
    }
}
