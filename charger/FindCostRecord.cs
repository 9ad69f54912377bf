/*
 * Runs the cost-record searches. Each public method gathers its criteria (card number, time range,
 * or none) through a GetCondition dialog and fetches CostInfo lists from CostRecordBLL. It then
 * opens a CostRecordShow window with the result, or shows a message when nothing matches. Ranges
 * entered as whole dates are shifted forward by SystemSet.TimeExcursion hours, so each day runs
 * from that hour to the same hour on the next date.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using charger.BLL;
namespace charger
{
    public class FindCostRecord
    {
        private ServiceKindBLL ServiceKindBLL_;
        /// <summary>
        /// Supplies TimeExcursion, the hour offset applied to whole-date ranges.
        /// </summary>
        private SystemSet system;
        private CostRecordBLL CostRecordBLL_;
        public FindCostRecord()
        {
            ServiceKindBLL_ = new ServiceKindBLL();
            CostRecordBLL_ = new CostRecordBLL();
            system = new SystemSet();
        }
        /// <summary>
        /// 按时间和卡号查询
        /// </summary>
        public void RecordforTimeAndCardNo()
        {
            GetCondition getcondition = new GetCondition();
            // Only an OK result runs the search; cancelling the dialog does nothing.
            if (getcondition.ShowDialog() == DialogResult.OK)
            {
                //获取经过操作的 记录
                List<CostInfo> CrdiList = CostRecordBLL_.GetCostRecord(Communal.StringReplace(getcondition.CardNoTextBox.Text));
                List<CostInfo> CapCrdiList=new List<CostInfo>();


                // Records for the card are fetched first and then filtered by time below;
                // DateTime.Parse throws if either date box holds text it cannot parse.
                DateTime TimeFrom = DateTime.Parse(Communal.StringReplace(getcondition.DateTimeFromText.Text));
                DateTime TimeTo = DateTime.Parse(Communal.StringReplace(getcondition.DateTimeToText.Text));
                // Both bounds at exactly 00:00 are taken as whole dates. For example, with
                // TimeExcursion 6, a range from one midnight to the next becomes 06:00 to 06:00 of
                // the following day.
                if (TimeFrom.Hour == 0 && TimeFrom.Minute == 0 && TimeTo.Hour == 0 && TimeTo.Minute == 0)
                {
                    TimeFrom = TimeFrom.AddHours(system.TimeExcursion);
                    TimeTo = TimeTo.AddHours(system.TimeExcursion);
                }
                foreach (CostInfo i in CrdiList) 
                {
                    // Both ends of the range are inclusive.
                    if (DateTime.Compare(i.time, TimeFrom) >= 0 && DateTime.Compare(i.time, TimeTo) <= 0) 
                    {
                        CapCrdiList.Add(i);
                    }

                }
                // This checks the filtered list, so a card that has records, but none in the
                // range, still gets the message.
                if (CapCrdiList.Count == 0)
                {
                    MessageBox.Show("没有符合条件的记录");
                    return;
                };
                CostRecordShow form = new CostRecordShow();
                form.SetByRecordList(CapCrdiList);
                form.Show();
            }

        }
        /// <summary>
        /// 按卡号查询
        /// </summary>
        public void RecordForCardNo()
        {
            GetCondition getcondition = new GetCondition();
            // Hides the date inputs so that only a card number is asked for and no time filter is
            // applied.
            getcondition.DateTimeFromText.Visible = false;
            getcondition.DateTimeToText.Visible = false;
            getcondition.labelDateTimeFrom.Visible = false;
            getcondition.labelDateTimeTo.Visible = false;
            if (getcondition.ShowDialog() == DialogResult.OK)
            {
                //获取经过操作的 记录
                List<CostInfo> CrdiList = CostRecordBLL_.GetCostRecord(Communal.StringReplace(getcondition.CardNoTextBox.Text));
                if (CrdiList.Count == 0)
                {
                    MessageBox.Show("没有符合条件的记录");
                    return;
                };
                CostRecordShow form = new CostRecordShow();
                form.SetByRecordList(CrdiList);
                form.Show();
            }
        }
        public void RecordForTime() {
            GetCondition getcondition = new GetCondition();
            // Hides the card-number inputs, so the time range alone selects the records.
            getcondition.labelCardNo.Visible = false;
            getcondition.CardNoTextBox.Visible = false;
            if (getcondition.ShowDialog() == DialogResult.OK)
            {
                DateTime TimeFrom = DateTime.Parse(Communal.StringReplace(getcondition.DateTimeFromText.Text));
                DateTime TimeTo = DateTime.Parse(Communal.StringReplace(getcondition.DateTimeToText.Text));
                // This uses the same whole-date rule as RecordforTimeAndCardNo. The return stops
                // the unshifted call below from running as well.
                if (TimeFrom.Hour == 0 && TimeFrom.Minute == 0 && TimeTo.Hour == 0 && TimeTo.Minute == 0)
                {
                    CostInTime(TimeFrom.AddHours(system.TimeExcursion), TimeTo.AddHours(system.TimeExcursion));
                    return;
                }
                CostInTime(TimeFrom, TimeTo);
            }
                
               
        }
        /// <summary>
        /// 在某个时间内
        /// </summary>
        /// <param name="TimeFrom"></param>
        /// <param name="TimeTo"></param>
        private void  CostInTime(DateTime TimeFrom, DateTime TimeTo) 
        {
            // Unlike the card search, the time filtering here is left to CostRecordBLL rather than
            // done in memory.
            List<CostInfo> crdlist = CostRecordBLL_.GetCostRecordInTime(TimeFrom,TimeTo);
            if (crdlist.Count == 0)
            {
                MessageBox.Show("没有符合条件的记录");
                return;
            };
            CostRecordShow form = new CostRecordShow();
            form.SetByRecordList(crdlist);
            form.Show();
        }
        /// <summary>
        /// 查询全部记录
        /// </summary>
        public void allRecord()
        {
            List<CostInfo> crdlist = CostRecordBLL_.GetAllCostRecord();
            if (crdlist.Count == 0)
            {
                MessageBox.Show("没有符合条件的记录");
                return;
            };
            CostRecordShow form = new CostRecordShow();
            form.SetByRecordList(crdlist);
            form.Show();
        }

        /// <summary>
        /// 查询今天全部记录
        /// </summary>
        public void allTodayRecord()
        {

            // Subtracting the offset first moves times before the day's start hour back to the
            // previous day. With TimeExcursion 6 at 03:00, dt falls on yesterday, so the range
            // runs from yesterday 06:00 to today 06:00.
            DateTime dt = DateTime.Now.AddHours(-1 * system.TimeExcursion);
            // Keeps only the date, at midnight, so that adding the offset below gives the day's
            // start hour.
            DateTime TimeFrom = new DateTime(dt.Year, dt.Month, dt.Day);
            DateTime TimeTo = TimeFrom.AddDays(1);
            CostInTime(TimeFrom.AddHours(system.TimeExcursion), TimeTo.AddHours(system.TimeExcursion));
        }
    }
    
}
