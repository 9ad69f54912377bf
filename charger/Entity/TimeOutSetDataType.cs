/*
 * Persists a timeout in minutes against a name; no uniqueness is enforced on name.
 */
using Lephone.Data.Definition;

namespace charger
{
    /// <summary>
    /// 服务项目超时设置（分钟）
    /// </summary>
    public class TimeOutSetDataType : DbObject
    {
        [Length(512)]
        public string name;
        public double TimeOut;
    }
}
