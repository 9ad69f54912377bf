/*
 * Stores one named setting as text; the unique index on ParamName allows one row per name, so each
 * name maps to a single Value.
 */
using Lephone.Data.Definition;

namespace charger
{
    public class Param : DbObject
    {
        [Length(512)]
        [Index(UNIQUE = true)]
        public string ParamName;
        [Length(512)]
        public string Value;

        public Param() { }

        public Param(string _ParamName, string _Value)
        {
            ParamName = _ParamName;
            Value = _Value;
        }
    }
}
