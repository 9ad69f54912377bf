/*
 * Implements IPresentMoney over PresentMoney rows through DbEntry. A record is identified by its
 * customer kind id together with the reachMoney amount. Adding a record refuses a pair that
 * already exists, and deleting by kind name first resolves the name to a kind id.
 */
using System;
using System.Collections.Generic;
using Lephone.Data;

namespace charger.DAL
{
    class PresentMoneyDAL : IPresentMoney
    {
        List<PresentMoney> Find(long customerKindId, double reachMoney)
        {
            // reachMoney is compared exactly as a double, so 100 and 100.0 match but 99.99 does
            // not.
            return DbEntry.From<PresentMoney>().Where(CK.K["customerKindId"] == customerKindId && CK.K["reachMoney"] == reachMoney).Select();
        }

        public void addrecord(PresentMoney record)
        {
            // The existence check and the save are separate calls. A pair that already exists
            // throws before anything is written.
            if (IsRecordExist(record.customerKindId, record.reachMoney))
            {
                throw new Exception("该类型已有相同金额的记录");
            }
            DbEntry.Save(record);
        }

        public bool IsRecordExist(long customerKindId, double reachMoney)
        {
            return Find(customerKindId, reachMoney).Count > 0;
        }

        /// <summary>
        /// customerKind 为客户类型名
        /// </summary>
        public void DeleteRecord(string customerKind, double reachMoney)
        {
            CustomerKind kind = DbEntry.GetObject<CustomerKind>(CK.K["KindName"] == customerKind);
            // An unknown kind name returns without deleting or throwing. Otherwise every row that
            // matches the kind id and amount is deleted.
            if (kind == null)
            {
                return;
            }
            foreach (PresentMoney record in Find(kind.Id, reachMoney))
            {
                DbEntry.Delete(record);
            }
        }

        public List<PresentMoney> GetAllRecord()
        {
            return DbEntry.From<PresentMoney>().Where(WhereCondition.EmptyCondition).Select();
        }

        public void DeleteRecordByCustomerkindId(long customerKindId)
        {
            foreach (PresentMoney record in DbEntry.From<PresentMoney>().Where(CK.K["customerKindId"] == customerKindId).Select())
            {
                DbEntry.Delete(record);
            }
        }
    }
}
