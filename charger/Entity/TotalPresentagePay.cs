/*
 * Persists an encourage amount tied to a ServiceKindId and a count threshold; note the
 * charger.Model namespace, unlike the other entities.
 */
using Lephone.Data.Definition;

namespace charger.Model
{
    /// <summary>
    /// 按服务项目数量的提成奖励
    /// </summary>
    public class TotalPresentagePay : DbObject
    {
        public long ServiceKindId;
        public double count;
        public double encourage;

        public TotalPresentagePay() { }
    }
}
