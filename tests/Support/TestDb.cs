using System;
using System.IO;
using System.Reflection;
using Lephone.Data;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace charger.Tests
{
    /// <summary>
    /// A fresh, empty database for each test: a new temp folder, made the current directory, with classichair.mdb in it;
    /// nobody logged in (ThisUserRight cleared).
    /// </summary>
    public static class TestDb
    {
        /// <summary>
        /// Current directory, DbEntry.ConnectionString and WorkPath.path are process-wide, which is
        /// why tests in this assembly run one at a time.
        /// </summary>
        public static string Fresh()
        {
            string dir = Path.Combine(Path.GetTempPath(), "charger-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            DbEntry.ConnectionString = "Data Source=" + Path.Combine(dir, "classichair.mdb");
            WorkPath.path = dir;
            foreach (FieldInfo f in typeof(ThisUserRight).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                f.SetValue(null, f.FieldType == typeof(bool) ? (object)false : null);
            }
            // The folder is returned and left on disk.
            return dir;
        }
    }
}
