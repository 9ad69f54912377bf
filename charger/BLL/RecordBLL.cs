/*
 * Business-layer access to the record tables: member cost records, operator actions, cash
 * (on-account) charges, shift handovers and takings withdrawals. The cost, operation and
 * withdrawal classes forward each call to a data-access object from DalFactory. The cash-charge
 * and handover classes query and save through DbEntry directly. Every batch delete runs its per-id
 * deletes inside one DbEntry.UsingTransaction call, and ids with no matching row are skipped.
 * ConnectWorkRecordBLL reuses the generic ProvisionalChargeRecordBLL.DelBatch<T> instead of
 * keeping its own copy.
 */
using System;
using System.Collections.Generic;
using charger.DAL;
using Lephone.Data;

namespace charger.BLL
{
    /// <summary>
    /// 会员消费记录
    /// </summary>
    class CostRecordBLL
    {
        /// <summary>
        /// Each CostRecordBLL instance gets its own data-access object from the factory when it is
        /// constructed, and every method below goes through it.
        /// </summary>
        ICostRecord costRecordDAL_ = DalFactory.CreateCostRecord();

        public List<CostInfo> GetCostRecord(string cardNo)
        {
            return costRecordDAL_.GetCostRecord(cardNo);
        }

        /// <summary>
        /// from 与 to 之间（含两端）的记录
        /// </summary>
        public List<CostInfo> GetCostRecordInTime(DateTime from, DateTime to)
        {
            return costRecordDAL_.GetCostRecordInTime(from, to);
        }

        public List<CostInfo> GetAllCostRecord()
        {
            return costRecordDAL_.GetAllCostRecord();
        }

        public CostInfo FindCostRecordByRecordId(long recordId)
        {
            return costRecordDAL_.FindCostRecordByRecordId(recordId);
        }

        public void DeleteRecordByRecordId(long recordId)
        {
            costRecordDAL_.DeleteRecordByRecordId(recordId);
        }

        public void ModifyRecord(CostInfo cost)
        {
            costRecordDAL_.ModifyRecord(cost);
        }

        /// <summary>
        /// All ids are deleted in one transaction. CostRecordDAL.DeleteRecordByRecordId ignores an
        /// id with no row, so a stale id does not stop the others. An empty list opens a
        /// transaction that does nothing.
        /// </summary>
        public void DelBatchRecord(List<long> ids)
        {
            DbEntry.UsingTransaction(delegate
            {
                foreach (long id in ids)
                {
                    costRecordDAL_.DeleteRecordByRecordId(id);
                }
            });
        }
    }

    /// <summary>
    /// 操作记录
    /// </summary>
    class OperRecordBLL
    {
        IOperRecord operRecordDAL_ = DalFactory.CreateOperRecord();

        public void AddRecord(OperRecord record)
        {
            operRecordDAL_.AddRecord(record);
        }

        public List<OperRecord> getAllRecord()
        {
            return operRecordDAL_.GetAllRecord();
        }

        public List<OperRecord> FindRecordByUserName(string userName)
        {
            return operRecordDAL_.FindRecordByUserName(userName);
        }

        public void DelBatchRecord(List<long> ids)
        {
            DbEntry.UsingTransaction(delegate
            {
                foreach (long id in ids)
                {
                    operRecordDAL_.DeleteRecord(id);
                }
            });
        }
    }

    /// <summary>
    /// 现金消费（挂账）记录
    /// </summary>
    class ProvisionalChargeRecordBLL
    {
        /// <summary>
        /// All items are saved in one transaction. Each row is stamped with the logged-in user's
        /// name from ThisUserRight and the item's own money, staff, number, mode and appraisal
        /// values.
        /// </summary>
        public void AddRecord(List<Expenditure> expenditureList)
        {
            DbEntry.UsingTransaction(delegate
            {
                foreach (Expenditure e in expenditureList)
                {
                    // DateTime.Now is read once per item, so rows saved in one call can carry
                    // slightly different times.
                    DbEntry.Save(new ProvisionalChargeRecordInfo(ThisUserRight.UserName, e.money, e.staffId, e.staffName,
                        e.Id, e.number, e.mode, DateTime.Now, e.Appraisal));
                }
            });
        }

        /// <summary>
        /// from 与 to 之间（含两端）的记录
        /// </summary>
        public List<ProvisionalChargeRecordInfo> getRecordInTime(DateTime from, DateTime to)
        {
            // An empty condition selects every row, and the time filter then runs in memory on the
            // loaded list.
            return DbEntry.From<ProvisionalChargeRecordInfo>().Where(WhereCondition.EmptyCondition).Select()
                .FindAll(r => r.time >= from && r.time <= to);
        }

        public void DelBatchRecord(List<long> ids)
        {
            DelBatch<ProvisionalChargeRecordInfo>(ids);
        }

        /// <summary>
        /// Shared by the cash-charge and handover classes. T must map a column named "Id", because
        /// each record is looked up by that key and deleted only if it exists.
        /// </summary>
        internal static void DelBatch<T>(List<long> ids) where T : class
        {
            DbEntry.UsingTransaction(delegate
            {
                foreach (long id in ids)
                {
                    T record = DbEntry.GetObject<T>(CK.K["Id"] == id);
                    if (record != null)
                    {
                        DbEntry.Delete(record);
                    }
                }
            });
        }
    }

    /// <summary>
    /// 交班记录
    /// </summary>
    class ConnectWorkRecordBLL
    {
        public void AddRecord(ConnectWorkRecord record)
        {
            DbEntry.Save(record);
        }

        public List<ConnectWorkRecord> GetAllRecord()
        {
            return DbEntry.From<ConnectWorkRecord>().Where(WhereCondition.EmptyCondition).Select();
        }

        /// <summary>
        /// 异常交班：实交金额与应交金额不符
        /// </summary>
        public List<ConnectWorkRecord> GetUnusualRecord()
        {
            // The rule compares doubles exactly and ignores the stored difference field. For
            // example, shouldMoney 100.0 with realMoney 99.5 is listed, and equal values are not.
            return GetAllRecord().FindAll(r => r.realMoney != r.shouldMoney);
        }

        public void DelBatchRecord(List<long> ids)
        {
            ProvisionalChargeRecordBLL.DelBatch<ConnectWorkRecord>(ids);
        }
    }

    /// <summary>
    /// 提取营业款记录
    /// </summary>
    class TurnInMoneyBLL
    {
        ITurnInMoney turnInMoneyDAL_ = DalFactory.CreateTurnInMoney();

        public void AddRecord(TurnInMoney record)
        {
            turnInMoneyDAL_.AddRecord(record);
        }

        public List<TurnInMoney> getAllRecord()
        {
            return turnInMoneyDAL_.GetAllRecord();
        }
    }
}
