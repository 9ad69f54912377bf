/*
 * Helpers shared by record queries. They build two-element time periods whose boundaries are
 * shifted by SystemSet.TimeExcursion hours, so a business day can start after midnight. They also
 * filter expense records by period and turn stored codes into display text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 查询用的时间段(营业时间按 TimeExcursion 偏移)及记录的文字
    /// </summary>
    internal static class QueryPeriod
    {
        /// <summary>
        /// 某一营业日: 0 当天, -1 昨天
        /// </summary>
        public static DateTime[] Day(int offset)
        {
            // With a shift of 6 hours, at 02:00 the shifted time falls on the previous calendar
            // day. The period then runs from 06:00 that day to 06:00 today.
            double te = new SystemSet().TimeExcursion;
            DateTime day = DateTime.Now.AddHours(-1 * te).Date.AddDays(offset);
            return new DateTime[] { day.AddHours(te), day.AddDays(1).AddHours(te) };
        }

        /// <summary>
        /// 某一营业月: 0 本月, -1 上月
        /// </summary>
        public static DateTime[] Month(int offset)
        {
            double te = new SystemSet().TimeExcursion;
            DateTime now = DateTime.Now.AddHours(-1 * te);
            // AddMonths handles a year rollover, so offset -1 from the first month gives the last
            // month of the prior year.
            DateTime month = new DateTime(now.Year, now.Month, 1).AddMonths(offset);
            return new DateTime[] { month.AddHours(te), month.AddMonths(1).AddHours(te) };
        }

        /// <summary>
        /// 让用户输入时间段, 取消时返回 null
        /// </summary>
        public static DateTime[] Ask()
        {
            GetTime getTime = new GetTime();
            if (getTime.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            // DateTime.Parse throws on text it cannot read.
            DateTime timeFrom = DateTime.Parse(Communal.StringReplace(getTime.DateTimeFromText.Text));
            DateTime timeTo = DateTime.Parse(Communal.StringReplace(getTime.DateTimeToText.Text));
            // Both boundaries at exactly midnight are treated as whole dates and shifted to
            // business-day boundaries. Any other time is used as entered.
            if (timeFrom.Hour == 0 && timeFrom.Minute == 0 && timeTo.Hour == 0 && timeTo.Minute == 0)
            {
                double te = new SystemSet().TimeExcursion;
                return new DateTime[] { timeFrom.AddHours(te), timeTo.AddHours(te) };
            }
            return new DateTime[] { timeFrom, timeTo };
        }

        public static bool In(DateTime time, DateTime[] period)
        {
            // Both ends are inclusive, so a record exactly on a boundary matches both adjacent
            // periods.
            return DateTime.Compare(time, period[0]) >= 0 && DateTime.Compare(time, period[1]) <= 0;
        }

        public static string Caption(string title, DateTime[] period)
        {
            return title + " " + period[0].ToString() + "---" + period[1].ToString();
        }

        /// <summary>
        /// 时间段内的收支记录
        /// </summary>
        public static List<Expense> Expenses(DateTime[] period)
        {
            // Each record's time string is parsed, and one unparsable time throws for the whole
            // query.
            return new ExpenseBLL().GetAllRecord().FindAll(delegate(Expense e) { return In(DateTime.Parse(e.time), period); });
        }

        public static bool NoRecord(int count)
        {
            if (count == 0)
            {
                MessageBox.Show("没有符合条件的记录");
            }
            // True means nothing was found and the message has been shown.
            return count == 0;
        }

        public static string ModeText(int mode)
        {
            // Codes outside the three known modes yield an empty string.
            return mode == ServiceModeEnum.dianzhong ? "点钟" : mode == ServiceModeEnum.lunzhong ? "轮钟" : mode == ServiceModeEnum.nopaizhong ? "不排钟" : "";
        }

        public static string AppraisaiText(int appraisai)
        {
            return appraisai == 1 ? "满意" : appraisai == 2 ? "一般" : appraisai == 3 ? "不满意" : "";
        }

        public static string ServiceName(long serviceKindId)
        {
            ServiceKind kind = new ServiceKindBLL().FindServiceKindById(serviceKindId);
            // An unknown id gives an empty name instead of failing.
            return kind == null ? "" : kind.serviceKindName;
        }
    }
}
