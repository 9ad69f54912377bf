// Stand-in for Lephone.Data (DbEntry.Net), which no registry serves: the calls the program makes, handed on to
// SQLite through Mono.Data.Sqlite. Tables and indexes are made from the classes on first use.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Reflection;
using Lephone.Data.Definition;
using Mono.Data.Sqlite;

namespace Lephone.Data
{
    public delegate void CallbackVoidHandler();

    public static class DbEntry
    {
        private static string connectionString;
        private static readonly HashSet<string> created = new HashSet<string>();
        private static readonly SqlEntry.DataProvider context = new SqlEntry.DataProvider();

        [ThreadStatic] private static Scope current;

        private class Scope
        {
            public SqliteConnection Connection;
            public SqliteTransaction Transaction;
            public int Depth;
        }

        /// <summary>The database; from the connection string "DbEntry" of the program's config, else classichair.mdb.</summary>
        public static string ConnectionString
        {
            get
            {
                if (connectionString == null)
                {
                    ConnectionStringSettings s = ConfigurationManager.ConnectionStrings["DbEntry"];
                    connectionString = s != null ? s.ConnectionString : "Data Source=classichair.mdb";
                }
                return connectionString;
            }
            set
            {
                connectionString = value;
                lock (created) created.Clear();
            }
        }

        public static SqlEntry.DataProvider Context
        {
            get { return context; }
        }

        public static void UsingTransaction(CallbackVoidHandler callback)
        {
            Scope scope = current;
            if (scope != null)
            {
                scope.Depth++;
                try { callback(); }
                finally { scope.Depth--; }
                return;
            }
            scope = new Scope { Connection = Open(), Depth = 1 };
            scope.Transaction = scope.Connection.BeginTransaction();
            current = scope;
            try
            {
                callback();
                scope.Transaction.Commit();
            }
            catch
            {
                scope.Transaction.Rollback();
                throw;
            }
            finally
            {
                current = null;
                scope.Connection.Dispose();
            }
        }

        public static void Save(object obj)
        {
            DbObject o = (DbObject)obj;
            Table t = Table.Of(obj.GetType());
            Run(cmd =>
            {
                List<string> names = new List<string>();
                for (int i = 0; i < t.Members.Count; i++)
                {
                    names.Add("[" + t.Members[i].Name + "]");
                    cmd.Parameters.AddWithValue("@p" + i, ToDb(t.Members[i].Get(obj)));
                }
                if (o.Id == 0)
                {
                    cmd.CommandText = "INSERT INTO [" + t.Name + "] (" + string.Join(",", names) + ") VALUES (" +
                        string.Join(",", names.ConvertAll(n => "@p" + names.IndexOf(n))) + "); SELECT last_insert_rowid();";
                    o.Id = Convert.ToInt64(cmd.ExecuteScalar());
                }
                else
                {
                    cmd.CommandText = "UPDATE [" + t.Name + "] SET " +
                        string.Join(",", names.ConvertAll(n => n + "=@p" + names.IndexOf(n))) + " WHERE [Id]=@id";
                    cmd.Parameters.AddWithValue("@id", o.Id);
                    cmd.ExecuteNonQuery();
                }
                return null;
            }, t);
        }

        public static void Delete(object obj)
        {
            DbObject o = (DbObject)obj;
            Table t = Table.Of(obj.GetType());
            Run(cmd =>
            {
                cmd.CommandText = "DELETE FROM [" + t.Name + "] WHERE [Id]=@id";
                cmd.Parameters.AddWithValue("@id", o.Id);
                return cmd.ExecuteNonQuery();
            }, t);
            o.Id = 0;
        }

        public static void Delete<T>(WhereCondition condition) where T : class
        {
            Table t = Table.Of(typeof(T));
            Run(cmd =>
            {
                cmd.CommandText = "DELETE FROM [" + t.Name + "]" + Where(cmd, condition);
                return cmd.ExecuteNonQuery();
            }, t);
        }

        public static T GetObject<T>(WhereCondition condition) where T : class
        {
            List<T> list = Select<T>(condition, null, 1);
            return list.Count == 0 ? null : list[0];
        }

        public static QueryContent<T> From<T>() where T : class
        {
            return new QueryContent<T>();
        }

        internal static List<T> Select<T>(WhereCondition condition, string orderBy, int limit) where T : class
        {
            Table t = Table.Of(typeof(T));
            List<T> result = new List<T>();
            Run(cmd =>
            {
                string order = orderBy == null ? "[Id]" : orderBy.Contains(" ") ? orderBy : "[" + orderBy + "]";
                cmd.CommandText = "SELECT * FROM [" + t.Name + "]" + Where(cmd, condition) + " ORDER BY " + order +
                    (limit > 0 ? " LIMIT " + limit : "");
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        T obj = (T)Activator.CreateInstance(typeof(T), true);
                        for (int i = 0; i < r.FieldCount; i++)
                        {
                            Member m = t.Find(r.GetName(i));
                            if (m != null) m.Set(obj, FromDb(r.GetValue(i), m.Type));
                        }
                        result.Add(obj);
                    }
                }
                return null;
            }, t);
            return result;
        }

        internal static int ExecuteNonQuery(string sql)
        {
            int n = (int)Run(cmd => { cmd.CommandText = sql; return cmd.ExecuteNonQuery(); }, null);
            lock (created) created.Clear(); // the SQL may have dropped a table
            return n;
        }

        private static string Where(SqliteCommand cmd, WhereCondition condition)
        {
            if (condition == null || condition.Parts.Count == 0) return "";
            List<string> parts = new List<string>();
            foreach (KeyValuePair<string, object> p in condition.Parts)
            {
                string name = "@w" + cmd.Parameters.Count;
                cmd.Parameters.AddWithValue(name, ToDb(p.Value));
                parts.Add(p.Key + " " + name);
            }
            return " WHERE " + string.Join(" AND ", parts);
        }

        private static SqliteConnection Open()
        {
            // This stub always opens a SQLite connection, whereas the library itself chooses among
            // several database engines through its configuration.
            SqliteConnection c = new SqliteConnection(ConnectionString);
            c.Open();
            return c;
        }

        private static object Run(Func<SqliteCommand, object> work, Table table)
        {
            Scope scope = current;
            SqliteConnection c = scope != null ? scope.Connection : Open();
            try
            {
                if (table != null) table.Create(c, scope != null ? scope.Transaction : null);
                using (SqliteCommand cmd = c.CreateCommand())
                {
                    cmd.CommandTimeout = 30;
                    if (scope != null) cmd.Transaction = scope.Transaction;
                    return work(cmd);
                }
            }
            finally
            {
                if (scope == null) c.Dispose();
            }
        }

        internal static void EnsureTable(Table t, SqliteConnection c, SqliteTransaction tx)
        {
            string key = Environment.CurrentDirectory + "|" + ConnectionString + "|" + t.Name;
            lock (created)
            {
                if (created.Contains(key)) return;
            }
            using (SqliteCommand cmd = c.CreateCommand())
            {
                cmd.Transaction = tx;
                cmd.CommandTimeout = 30;
                cmd.CommandText = t.CreateSql();
                cmd.ExecuteNonQuery();
            }
            lock (created) created.Add(key);
        }

        private const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        private static object ToDb(object value)
        {
            if (value is bool) return (bool)value ? 1 : 0;
            if (value is DateTime) return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            return value;
        }

        private static object FromDb(object value, Type type)
        {
            if (value == null || value is DBNull)
                return type == typeof(string) ? null : type == typeof(DateTime) ? (object)new DateTime(1900, 1, 1) : Activator.CreateInstance(type);
            if (type == typeof(DateTime))
                return value is DateTime ? value : DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            if (type == typeof(bool))
                return value is string ? ((string)value == "1" || string.Equals((string)value, "true", StringComparison.OrdinalIgnoreCase)) : Convert.ToInt64(value) != 0;
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }

    public class QueryContent<T> where T : class
    {
        private WhereCondition condition = WhereCondition.EmptyCondition;
        private string orderBy;

        public QueryContent<T> Where(WhereCondition c)
        {
            condition = c;
            return this;
        }

        public QueryContent<T> OrderBy(string column)
        {
            orderBy = column;
            return this;
        }

        public List<T> Select()
        {
            return DbEntry.Select<T>(condition, orderBy, 0);
        }
    }

    internal class Member
    {
        public string Name;
        public Type Type;
        public FieldInfo Field;
        public PropertyInfo Property;
        public bool Unique;
        public bool Indexed;

        public object Get(object o) { return Field != null ? Field.GetValue(o) : Property.GetValue(o, null); }
        public void Set(object o, object v) { if (Field != null) Field.SetValue(o, v); else Property.SetValue(o, v, null); }
    }

    internal class Table
    {
        private static readonly Dictionary<Type, Table> tables = new Dictionary<Type, Table>();
        private static readonly Type[] stored = { typeof(long), typeof(int), typeof(double), typeof(bool), typeof(string), typeof(DateTime) };

        public string Name;
        public List<Member> Members = new List<Member>();
        private Member id;

        public static Table Of(Type type)
        {
            lock (tables)
            {
                Table t;
                if (!tables.TryGetValue(type, out t))
                {
                    t = new Table(type);
                    tables[type] = t;
                }
                return t;
            }
        }

        private Table(Type type)
        {
            object[] a = type.GetCustomAttributes(typeof(DbTableAttribute), true);
            Name = a.Length > 0 ? ((DbTableAttribute)a[0]).TableName : type.Name;
            foreach (MemberInfo mi in type.GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                Member m = new Member { Name = mi.Name, Field = mi as FieldInfo, Property = mi as PropertyInfo };
                if (m.Field != null) m.Type = m.Field.FieldType;
                else if (m.Property != null && m.Property.CanRead && m.Property.CanWrite && m.Property.GetIndexParameters().Length == 0) m.Type = m.Property.PropertyType;
                // Here members of other types, such as decimal, are skipped without error, so they
                // are neither stored nor loaded; the library maps such types.
                if (m.Type == null || Array.IndexOf(stored, m.Type) < 0) continue;
                IndexAttribute index = (IndexAttribute)Attribute.GetCustomAttribute(mi, typeof(IndexAttribute));
                m.Indexed = index != null;
                m.Unique = index != null && index.UNIQUE;
                if (m.Name == "Id") id = m;
                else Members.Add(m);
            }
        }

        public Member Find(string column)
        {
            if (string.Equals(column, "Id", StringComparison.OrdinalIgnoreCase)) return id;
            return Members.Find(m => string.Equals(m.Name, column, StringComparison.OrdinalIgnoreCase));
        }

        public void Create(SqliteConnection c, SqliteTransaction tx)
        {
            DbEntry.EnsureTable(this, c, tx);
        }

        public string CreateSql()
        {
            List<string> cols = new List<string> { "[Id] INTEGER PRIMARY KEY AUTOINCREMENT" };
            foreach (Member m in Members)
            {
                string type = m.Type == typeof(double) ? "DOUBLE" : m.Type == typeof(string) || m.Type == typeof(DateTime) ? "TEXT" : "INTEGER";
                cols.Add("[" + m.Name + "] " + type);
            }
            string sql = "CREATE TABLE IF NOT EXISTS [" + Name + "] (" + string.Join(", ", cols) + ");";
            foreach (Member m in Members)
            {
                if (m.Indexed)
                    sql += " CREATE " + (m.Unique ? "UNIQUE " : "") + "INDEX IF NOT EXISTS [IX_" + Name + "_" + m.Name + "] ON [" + Name + "] ([" + m.Name + "]);";
            }
            return sql;
        }
    }
}

namespace Lephone.Data.SqlEntry
{
    public class DataProvider
    {
        /// <summary>Runs raw SQL, inside the current transaction of this thread if there is one.</summary>
        public int ExecuteNonQuery(string sql)
        {
            return DbEntry.ExecuteNonQuery(sql);
        }
    }
}
