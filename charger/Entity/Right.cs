/*
 * Persists a named permission with a numeric rightId that is separate from the Id DbObject
 * supplies; the constructor sets both declared fields.
 */
using Lephone.Data.Definition;

namespace charger
{
    /// <summary>
    /// 权限目录；rightId 即 userRight.rightId
    /// </summary>
    public class Right : DbObject
    {
        [Length(512)]
        public string rightName;
        public int rightId;

        public Right() { }

        public Right(string _rightName, int _rightId)
        {
            rightName = _rightName;
            rightId = _rightId;
        }
    }
}
