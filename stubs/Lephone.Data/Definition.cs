// Stand-in for Lephone.Data (DbEntry.Net): the mapping attributes and the base class of the stored classes.
using System;

namespace Lephone.Data.Definition
{
    public abstract class DbObject
    {
        public long Id { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class LengthAttribute : Attribute
    {
        public int Max;
        public LengthAttribute(int max) { Max = max; }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class IndexAttribute : Attribute
    {
        public bool UNIQUE;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DbTableAttribute : Attribute
    {
        public string TableName;
        public DbTableAttribute(string tableName) { TableName = tableName; }
    }
}
