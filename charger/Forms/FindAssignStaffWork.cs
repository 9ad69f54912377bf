/*
 * Shows the 排钟 operation records for a period. Each public method builds a period through
 * QueryPeriod and passes it to ShowRecord. ShowRecord filters the records and opens a new
 * OperationRecord form with a caption, or opens nothing when QueryPeriod.NoRecord rejects the
 * count.
 */
using System;
using System.Collections.Generic;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 上钟记录: 排钟的操作记录
    /// </summary>
    public class FindAssignStaffWork
    {
        public void todayOperRecord()
        {
            ShowRecord(QueryPeriod.Day(0));
        }

        public void YestdayOperRecord()
        {
            ShowRecord(QueryPeriod.Day(-1));
        }

        public void TimeOperRecord()
        {
            // A null period from Ask opens no form.
            DateTime[] period = QueryPeriod.Ask();
            if (period != null)
            {
                ShowRecord(period);
            }
        }

        private void ShowRecord(DateTime[] period)
        {
            // Every operation record is loaded and filtered in memory by kind and QueryPeriod.In,
            // so the whole list is read whatever the period.
            List<OperRecord> records = new OperRecordBLL().getAllRecord().FindAll(delegate(OperRecord r) { return r.opKind == "排钟" && QueryPeriod.In(r.time, period); });
            if (QueryPeriod.NoRecord(records.Count))
            {
                return;
            }
            OperationRecord form = new OperationRecord();
            form.Text = "上钟记录";
            form.SetCaption(QueryPeriod.Caption("上钟记录", period));
            foreach (OperRecord record in records)
            {
                form.setListViewByOp(record);
            }
            form.Show();
        }
    }
}
