/*
 * Opens an OperationRecord form listing every operation record, with no filter and no caption. It
 * opens nothing when QueryPeriod.NoRecord rejects the count.
 */
using System.Collections.Generic;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 操作记录查询
    /// </summary>
    public class FindOperRecord
    {
        public void ShowOperRecord()
        {
            List<OperRecord> records = new OperRecordBLL().getAllRecord();
            if (QueryPeriod.NoRecord(records.Count))
            {
                return;
            }
            OperationRecord form = new OperationRecord();
            foreach (OperRecord record in records)
            {
                form.setListViewByOp(record);
            }
            form.Show();
        }
    }
}
