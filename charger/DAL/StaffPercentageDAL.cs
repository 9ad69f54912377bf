/*
 * Implements IStaffPercentage over StaffPercentage rows through DbEntry. A row ties a staff id to
 * a service kind and a mode. Lookups combine these columns with equality tests, and deletes remove
 * every row that matches a service kind, a staff id or one record id.
 */
using System.Collections.Generic;
using Lephone.Data;

namespace charger.DAL
{
    class StaffPercentageDAL : IStaffPercentage
    {
        public void AddRecord(StaffPercentage record)
        {
            DbEntry.Save(record);
        }

        /// <summary>
        /// 员工设有该服务项目的提成（任一上钟方式）即可做该服务
        /// </summary>
        public bool CanDoTheService(string staffId, long serviceId)
        {
            return DbEntry.GetObject<StaffPercentage>(CK.K["staffId"] == staffId && CK.K["serviceKindId"] == serviceId) != null;
        }

        public void DeleteRecordByRecordId(long recordId)
        {
            // A missing id is ignored.
            StaffPercentage record = FindPercentageByRecordId(recordId);
            if (record != null)
            {
                DbEntry.Delete(record);
            }
        }

        public void DeleteRecordByServiceId(long serviceKindId)
        {
            // Removes the percentage rows of every staff member for this service kind.
            foreach (StaffPercentage record in DbEntry.From<StaffPercentage>().Where(CK.K["serviceKindId"] == serviceKindId).Select())
            {
                DbEntry.Delete(record);
            }
        }

        public void DeleteRecordByStaffId(string staffId)
        {
            foreach (StaffPercentage record in FindRecordByStaffId(staffId))
            {
                DbEntry.Delete(record);
            }
        }

        public List<StaffPercentage> FindPercentageByCondition(string staffId, long serviceKindId, int mode)
        {
            // All three columns must be equal. The staff id is compared as a string and the mode
            // as an int.
            return DbEntry.From<StaffPercentage>().Where(CK.K["staffId"] == staffId && CK.K["serviceKindId"] == serviceKindId && CK.K["mode"] == mode).Select();
        }

        public StaffPercentage FindPercentageByRecordId(long recordId)
        {
            // Returns null when no row has this Id, which the delete above relies on.
            return DbEntry.GetObject<StaffPercentage>(CK.K["Id"] == recordId);
        }

        public List<StaffPercentage> FindRecordByStaffId(string staffId)
        {
            return DbEntry.From<StaffPercentage>().Where(CK.K["staffId"] == staffId).Select();
        }

        public List<StaffPercentage> GetAllRecord()
        {
            return DbEntry.From<StaffPercentage>().Where(WhereCondition.EmptyCondition).Select();
        }

        public void ModifyStaffPercentage(StaffPercentage record)
        {
            DbEntry.Save(record);
        }
    }
}
