/*
 * Passes version writes and reads straight through to an IVersion data layer, handing it this
 * object's own DbCommand to run the SQL on.
 */
using System;
using System.Data.Common;
using charger.DAL;

namespace charger.BLL
{
    class VersionBLL
    {
        DbCommand cmd;
        DbConnection cnn;
        IVersion VersionDAL_;

        public VersionBLL()
        {
        }

        public void AddVersion(string version)
        {
            VersionDAL_.AddVersion(version, cmd) ;
        }

        public String GetVersion()
        {
            return VersionDAL_.GetVersion(cmd);
        }
    }
}
