/*
 * Raw SQL access to the Version table, run on a DbCommand supplied by the caller, which must
 * already be bound to an open connection.
 */
using System;
using System.Data.Common;

namespace charger.DAL
{
    class VersionDAL:IVersion
    {
      
        public VersionDAL()
        {
        }

        public void AddVersion(string version, DbCommand cmd)
        {
            string sop = "insert into Version(versionId) VALUES(@versionId)";
            cmd.CommandText = sop;
            // Parameters are cleared before and after the insert so no leftovers pass between uses
            // of the shared command; a null version is stored as DBNull.
            cmd.Parameters.Clear();
            DbParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = "@versionId";
            parameter.Value = (object)version ?? DBNull.Value;
            cmd.Parameters.Add(parameter);
            cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();

        }

        public string GetVersion(DbCommand cmd)
        {
            string version = null;
            string sop = string.Format("select * from Version");
            cmd.CommandText = sop;
            DbDataReader dataReader = cmd.ExecuteReader();
            // Only the first column of the first row is read; an empty table yields null.
            if (dataReader.Read())
            {
                version = dataReader[0].ToString();
            }
            dataReader.Close();
            return version;
        }

    }
}
