namespace charger
{
    /// <summary>
    /// 支出银行分数计算类
    /// </summary>
    class ScoreByChargeInfoStrategy : ScoreStrategy
    {
        private SystemSet systemSet;
        /// <summary>
        /// 支出银行分数计算
        /// </summary>
        public ScoreByChargeInfoStrategy()
        {
            systemSet = new SystemSet();
        }
        /// <summary>
        /// 支出银行分数计算
        /// </summary>
        /// <param name="ci">ci</param>
        /// <returns>分数为0.或者 值</returns>
        public double GetScore(ChargeInfo ci)
        {
            if (ci.operation == "AddMoney")                 //锁钞机
            {
                if (systemSet.AddMoneyScore)
                {
                    return (ci.money / systemSet.AddMoney);
                }
                return 0;
            }
            else if (ci.operation == "Cost")                //补机出钞
            {
                if (systemSet.CostScore)
                {
                    return (ci.money / systemSet.Cost);
                }
                return 0;
            }
            return 0;
        }
    }
}
