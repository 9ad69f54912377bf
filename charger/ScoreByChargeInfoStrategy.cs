/*
 * Computes member points from a charge record by dividing its amount by a per-point unit read from
 * SystemSet. Top-ups and purchases use separate units, and each has its own on/off switch.
 */
namespace charger
{
    /// <summary>
    /// 按充值或消费金额计算会员积分
    /// </summary>
    class ScoreByChargeInfoStrategy : ScoreStrategy
    {
        private SystemSet systemSet;
        /// <summary>
        /// 读取积分设置
        /// </summary>
        public ScoreByChargeInfoStrategy()
        {
            systemSet = new SystemSet();
        }
        /// <summary>
        /// 按充值或消费金额计算积分
        /// </summary>
        /// <param name="ci">操作（"AddMoney" 充值，"Cost" 消费）与金额</param>
        /// <returns>积分；未开启该项积分时为 0</returns>
        public double GetScore(ChargeInfo ci)
        {
            if (ci.operation == "AddMoney")                 //充值
            {
                if (systemSet.AddMoneyScore)
                {
                    // Example: money 250 with AddMoney 100 gives 2.5; the result is not rounded.
                    return (ci.money / systemSet.AddMoney);
                }
                return 0;
            }
            else if (ci.operation == "Cost")                //消费
            {
                if (systemSet.CostScore)
                {
                    return (ci.money / systemSet.Cost);
                }
                return 0;
            }
            // Any other operation string scores 0, and the match is case-sensitive.
            return 0;
        }
    }
}
