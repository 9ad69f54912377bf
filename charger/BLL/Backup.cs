/*
 * Opens a database connection from the configured provider and wraps its work in one transaction
 * that is committed when the connection closes.
 */
using charger.DAL;
using System.Data.Common;

namespace charger.BLL
{
    public class Backup
    {
        DbCommand cmd;
        DbConnection cnn;
        DbTransaction transaction;

        public Backup()
        {
            DbProviderFactory dbFactory = DbProviderFactories.GetFactory(DbConfig.DbName);
            cnn = dbFactory.CreateConnection();
            cnn.ConnectionString = DbConfig.ConnectionString;
            cmd = cnn.CreateCommand();
        }

        public void OpenDb()
        {
            cnn.Open();
            // closeDb commits this transaction, so OpenDb must be called first.
            transaction = cnn.BeginTransaction();
        }

        public void closeDb()
        {
            transaction.Commit();
            cnn.Close();
        }
    }
}
