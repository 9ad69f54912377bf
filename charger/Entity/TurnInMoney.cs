/*
 * Persists a cash takeout with amount, user name and time; time is stored as a string, not a
 * DateTime.
 */
using Lephone.Data.Definition;

namespace charger
{
    /// <summary>
    /// 提取营业款记录
    /// </summary>
    public class TurnInMoney : DbObject
    {
        public double money;
        [Length(512)]
        public string time;
        [Length(512)]
        public string userName;

        public TurnInMoney() { }
    }
}
