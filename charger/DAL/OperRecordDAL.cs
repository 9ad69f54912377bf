/*
 * Implements IOperRecord over OperRecord rows through DbEntry: it saves records, lists all of
 * them, filters by user name and deletes by Id.
 */
using System.Collections.Generic;
using Lephone.Data;

namespace charger.DAL
{
    class OperRecordDAL : IOperRecord
    {
        public void AddRecord(OperRecord record)
        {
            DbEntry.Save(record);
        }

        public List<OperRecord> GetAllRecord()
        {
            return DbEntry.From<OperRecord>().Where(WhereCondition.EmptyCondition).Select();
        }

        public List<OperRecord> FindRecordByUserName(string userName)
        {
            return DbEntry.From<OperRecord>().Where(CK.K["userName"] == userName).Select();
        }

        public void DeleteRecord(long recordId)
        {
            OperRecord record = DbEntry.GetObject<OperRecord>(CK.K["Id"] == recordId);
            // A missing id is ignored, so a batch delete in OperRecordBLL continues past stale
            // ids.
            if (record != null)
            {
                DbEntry.Delete(record);
            }
        }
    }
}
