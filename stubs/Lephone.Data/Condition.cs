// Stand-in for Lephone.Data (DbEntry.Net): conditions written as CK.K["column"] == value, joined with &&.
using System.Collections.Generic;

namespace Lephone.Data
{
    public class WhereCondition
    {
        internal readonly List<KeyValuePair<string, object>> Parts = new List<KeyValuePair<string, object>>();

        public static readonly WhereCondition EmptyCondition = new WhereCondition();

        public static WhereCondition operator &(WhereCondition a, WhereCondition b)
        {
            WhereCondition c = new WhereCondition();
            c.Parts.AddRange(a.Parts);
            c.Parts.AddRange(b.Parts);
            return c;
        }

        // as in Lephone, both are false, so that && always joins both sides
        public static bool operator true(WhereCondition c) { return false; }
        public static bool operator false(WhereCondition c) { return false; }
    }

    public class CK
    {
        public static readonly CK K = new CK();

        public FieldName this[string name]
        {
            get { return new FieldName(name); }
        }
    }

    public class FieldName
    {
        private readonly string name;

        public FieldName(string name) { this.name = name; }

        private WhereCondition Make(string op, object value)
        {
            WhereCondition c = new WhereCondition();
            c.Parts.Add(new KeyValuePair<string, object>("[" + name + "] " + op, value));
            return c;
        }

        /// <summary>
        /// Only = and &lt;&gt; conditions can be built here; the library's key also supports
        /// ordering comparisons such as &gt; and &lt;.
        /// </summary>
        public static WhereCondition operator ==(FieldName f, object value) { return f.Make("=", value); }
        public static WhereCondition operator !=(FieldName f, object value) { return f.Make("<>", value); }

        public override bool Equals(object obj) { return ReferenceEquals(this, obj); }
        public override int GetHashCode() { return name.GetHashCode(); }
    }
}
