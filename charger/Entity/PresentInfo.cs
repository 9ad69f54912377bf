/*
 * Persists a points-to-present rule; the unique index on score permits only one present per score
 * value.
 */
using Lephone.Data.Definition;

namespace charger
{
    /// <summary>
    /// 积分兑换礼品设置
    /// </summary>
    public class PresentInfo : DbObject
    {
        [Index(UNIQUE = true)]
        public double score;
        [Length(512)]
        public string present;

        public PresentInfo() { }
    }
}
