/*
 * Persists a service item. AddServiceKindForm builds it from its inputs, with chargeMode set to
 * the combo index plus one and price and time parsed as numbers.
 */
using Lephone.Data.Definition;

namespace charger
{
    /// <summary>
    /// 服务项目；chargeMode 1 按次，2 按小时；time 为每次分钟数
    /// </summary>
    public class ServiceKind : DbObject
    {
        [Length(512)]
        public string serviceKindName;
        [Length(512)]
        public string description;
        public int chargeMode;
        public double price;
        public double time;

        public ServiceKind() { }
    }
}
