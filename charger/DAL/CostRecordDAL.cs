/*
 * Implements ICostRecord by reading and writing CostInfo rows through DbEntry, looking rows up by
 * card number or by Id. Card-number changes and deletes by card load every matching row and save
 * or delete them one at a time. The time-range query filters in memory.
 */
using System;
using System.Collections.Generic;
using Lephone.Data;

namespace charger.DAL
{
    class CostRecordDAL : ICostRecord
    {
        public void AddCostRecord(CostInfo cost)
        {
            DbEntry.Save(cost);
        }

        public void ChangeCardNo(string oldCardNo, string newCardNo)
        {
            // Every cost row for the old card is moved to the new card number. If no rows match,
            // nothing changes.
            foreach (CostInfo cost in GetCostRecord(oldCardNo))
            {
                cost.cardNo = newCardNo;
                DbEntry.Save(cost);
            }
        }

        public void DeleteRecordByCardNo(string cardNo)
        {
            foreach (CostInfo cost in GetCostRecord(cardNo))
            {
                DbEntry.Delete(cost);
            }
        }

        public List<CostInfo> GetCostRecord(string cardNo)
        {
            return DbEntry.From<CostInfo>().Where(CK.K["cardNo"] == cardNo).Select();
        }

        public List<CostInfo> GetCostRecordInTime(DateTime from, DateTime to)
        {
            // Every cost row is loaded and then filtered in memory. Both ends of the range are
            // inclusive.
            return GetAllCostRecord().FindAll(c => c.time >= from && c.time <= to);
        }

        public List<CostInfo> GetAllCostRecord()
        {
            return DbEntry.From<CostInfo>().Where(WhereCondition.EmptyCondition).Select();
        }

        public CostInfo FindCostRecordByRecordId(long recordId)
        {
            return DbEntry.GetObject<CostInfo>(CK.K["Id"] == recordId);
        }

        public void DeleteRecordByRecordId(long recordId)
        {
            CostInfo cost = FindCostRecordByRecordId(recordId);
            // A record id with no matching row is ignored, which lets batch deletes skip stale
            // ids.
            if (cost != null)
            {
                DbEntry.Delete(cost);
            }
        }

        public void ModifyRecord(CostInfo cost)
        {
            DbEntry.Save(cost);
        }
    }
}
