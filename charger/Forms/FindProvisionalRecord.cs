/*
 * Lists cash consumption records in a ReportShow grid for the period chosen by each entry method.
 * Each method hands a title and a period to ShowRecord, which loads the records from period[0] to
 * period[1] and adds one nine-column row per record.
 */
using System;
using System.Collections.Generic;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 现金消费记录查询
    /// </summary>
    public class FindProvisionalRecord
    {
        public void RecordForToday()
        {
            ShowRecord("当天现金消费记录", QueryPeriod.Day(0));
        }

        public void ThisMonthRecord()
        {
            ShowRecord("当月现金消费记录", QueryPeriod.Month(0));
        }

        public void RecordForTime()
        {
            // When Ask returns null, no form opens.
            DateTime[] period = QueryPeriod.Ask();
            if (period != null)
            {
                ShowRecord("现金消费记录", period);
            }
        }

        private void ShowRecord(string title, DateTime[] period)
        {
            List<ProvisionalChargeRecordInfo> records = new ProvisionalChargeRecordBLL().getRecordInTime(period[0], period[1]);
            if (QueryPeriod.NoRecord(records.Count))
            {
                return;
            }
            ReportShow form = new ReportShow();
            form.Text = "现金消费记录";
            form.SetCaption(QueryPeriod.Caption(title, period));
            form.SetColumns("记录编号", "项目", "小时/次", "按摩师", "方式", "金额", "时间", "收银员", "客户评价");
            foreach (ProvisionalChargeRecordInfo r in records)
            {
                // Service kind, mode and appraisal codes become text through QueryPeriod helpers.
                // The values follow the SetColumns order, so both lists must change together.
                form.AddRow(r.Id.ToString(), QueryPeriod.ServiceName(r.serviceKind), r.Number.ToString(), r.staffName,
                    QueryPeriod.ModeText(r.mode), r.money.ToString(), r.time.ToString(), r.user, QueryPeriod.AppraisaiText(r.appraisai));
            }
            form.Show();
        }
    }
}
