/*
 * Saves, lists and deletes UnRecordCharge records through DbEntry for IUnRecordCharge; a deletion
 * first looks the record up by its Id.
 */
using System.Collections.Generic;
using System.Data;
using Lephone.Data;
namespace charger.DAL
{
    class UnRecordChargeDAL : IUnRecordCharge
    {
        public UnRecordChargeDAL() { }

        public List<UnRecordCharge> GetAllRecord()
        {
            return DbEntry.From<UnRecordCharge>().Where(WhereCondition.EmptyCondition).Select();

        }
        public void AddRecord(UnRecordCharge record)
        {
            DbEntry.Save(record);
        }
        public void DeleteRecordById(long id) {
            UnRecordCharge delRecord = DbEntry.GetObject<UnRecordCharge>(CK.K["Id"] == id);
            // When no record is found for the given Id, nothing is deleted and no error is raised.
            if (delRecord!=null) {
                DbEntry.Delete(delRecord);
            }
        }
    }
}
