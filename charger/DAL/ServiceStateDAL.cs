/*
 * Stores and reads ServiceState rows through the DbEntry data layer: saving, lookups, and deletes
 * by the row's Id key or by Serial. Adding and modifying both go through the same Save call.
 */
using System.Collections.Generic;
using Lephone.Data;
using Lephone.Data.Definition;

namespace charger.DAL
{
    class ServiceStateDAL : IServiceState
    {
        public void AddRecord(ServiceState serviceState)
        {
             DbEntry.Save(serviceState);
        }
        /// <summary>
        /// Looks the row up by the Id key, not by the recordId field, and does nothing when no row
        /// matches; DeleteRecordByRecordId behaves the same way.
        /// </summary>
        public void DeleteRecord(long recordId)
        {
            ServiceState serviceState = DbEntry.GetObject<ServiceState>(CK.K["Id"] == recordId);
            if (serviceState != null)
            {
                DbEntry.Delete(serviceState);
            }     
        }
        public void ModifyRecord(ServiceState serviceState)
        {
            DbEntry.Save(serviceState) ;
        }
        public List<ServiceState> GetAllRecord()
        {
            // EmptyCondition applies no filter, so every ServiceState row is returned.
            return DbEntry.From<ServiceState>().Where(WhereCondition.EmptyCondition).Select();
        }
        public List<ServiceState> GetAllRecordForSerial(int serial)
        {
            return DbEntry.From<ServiceState>().Where(CK.K["Serial"] == serial).Select();
        }
        /// <summary>
        /// Each matching row is deleted by its own call with no enclosing transaction, so a failure
        /// part way leaves the earlier rows already deleted.
        /// </summary>
        public void DeleteRecordBySerial(int serial)
        {
            List<ServiceState> serviceStates = DbEntry.From<ServiceState>().Where(CK.K["Serial"] == serial).Select();
            foreach (ServiceState serviceState in serviceStates)
            {
                DbEntry.Delete(serviceState) ;
            }         
        }
        public List<ServiceState> GetAllRecordForRecord(long recordId)
        {
            return DbEntry.From<ServiceState>().Where(CK.K["Id"] == recordId).Select();         
        }
        public void DeleteRecordByRecordId(long recordId)
        {
            ServiceState serviceState = DbEntry.GetObject<ServiceState>(CK.K["Id"] == recordId);
            if (serviceState != null)
            {
                DbEntry.Delete(serviceState) ;
            }     
        }
        public ServiceState FindServiceStateById(long recordId)
        {
             return DbEntry.GetObject<ServiceState>(CK.K["Id"] == recordId);
        }

    }
}
