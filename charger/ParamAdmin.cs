/*
 * Reads and writes named Param rows through DbEntry, matching them on ParamName. GetValue fills in
 * the Value of each given Param, SetParam and SetAllParam copy values onto rows already stored,
 * and AddParam saves a new one. The list methods each run inside a single transaction.
 */
using System.Collections.Generic;
using Lephone.Data;
namespace charger
{
    public class ParamAdmin
    {
        
        public ParamAdmin() { 
        }
       
        public bool GetValue(List<Param> paramList) {
            DbEntry.UsingTransaction(() =>
            {
                foreach (Param param in paramList)
                {
                    // Each name is expected to already exist in the table, since the found
                    // object's Value is read directly.
                    param.Value = DbEntry.GetObject<Param>(CK.K["ParamName"] == param.ParamName).Value;
                }
            });
            // Returns true whenever no exception escapes the transaction.
            return true;
        }
        public bool SetParam(Param param) {
            try
            {
                Param pr = DbEntry.GetObject<Param>(CK.K["ParamName"] == param.ParamName);
                pr.Value = param.Value;
                DbEntry.Save(pr);
            }
            catch {
            
                // Rethrows unchanged, so failures reach the caller instead of returning false.
                throw;
            }
            return true;
        }
        public bool SetAllParam(List<Param> paramList) {
            try
            {
                // All the updates commit together or none do.
                DbEntry.UsingTransaction(() =>
                {
                    foreach (Param param in paramList)
                    {
                        Param pr = DbEntry.GetObject<Param>(CK.K["ParamName"] == param.ParamName);
                        pr.Value = param.Value;
                        DbEntry.Save(pr);
                    }
                });
            }
            catch {
                throw;
            }
            return true;
        }
        public void AddParam(Param param) {
            DbEntry.Save(param);
        }
        
    }
}
