/*
 * Persists a membership card type as a name plus discount; the two-argument constructor sets both,
 * and the parameterless one leaves them at their defaults.
 */
using Lephone.Data.Definition;

namespace charger
{
    /// <summary>
    /// 会员卡类型，agio 为折扣（百分比，100 为不打折）
    /// </summary>
    public class CustomerKind : DbObject
    {
        [Length(512)]
        public string KindName;
        public double agio;

        public CustomerKind() { }

        public CustomerKind(string _KindName, double _agio)
        {
            KindName = _KindName;
            agio = _agio;
        }
    }
}
