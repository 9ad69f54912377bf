/*
 * Builds business reports for a period from member cost records, cash charge records, other income
 * and expenses, and turn-ins. The named period methods each pass a title and a QueryPeriod range
 * to ShowBusiness, which sums money into seven buckets and shows one row per bucket.
 * StaffWorkStatistics instead counts sold services per service kind. Both open a new ReportShow
 * form, and neither opens one when QueryPeriod.NoRecord rejects the combined record count.
 */
using System;
using System.Collections.Generic;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 营业状况: 开卡充值收入、会员消费、现金消费、其他收支、提取营业款; 客流量统计
    /// </summary>
    public class FindBusinessState
    {
        /// <summary>
        /// Shared by both reports. Each report passes period[0] and period[1] as the start and end
        /// of the range.
        /// </summary>
        private CostRecordBLL CostRecordBLL_ = new CostRecordBLL();
        private ProvisionalChargeRecordBLL ProvisionalChargeRecordBLL_ = new ProvisionalChargeRecordBLL();

        public void TodayBussness()
        {
            ShowBusiness("当天营业状况", QueryPeriod.Day(0));
        }

        public void yesterdayBussness()
        {
            ShowBusiness("昨天营业状况", QueryPeriod.Day(-1));
        }

        public void MonthBusiness()
        {
            ShowBusiness("本月营业状况", QueryPeriod.Month(0));
        }

        public void LastMonthBusiness()
        {
            ShowBusiness("上月营业状况", QueryPeriod.Month(-1));
        }

        public void TimeBusiness()
        {
            DateTime[] period = QueryPeriod.Ask();
            if (period != null)
            {
                ShowBusiness("营业状况", period);
            }
        }

        /// <summary>
        /// 客流量统计: 指定时间内售出的服务(会员和现金), 总数及每个项目
        /// </summary>
        public void StaffWorkStatistics()
        {
            DateTime[] period = QueryPeriod.Ask();
            if (period == null)
            {
                return;
            }
            // Only 收费 cost records count as member visits here, while ShowBusiness also sums 开户
            // and 充值.
            List<CostInfo> costs = CostRecordBLL_.GetCostRecordInTime(period[0], period[1]).FindAll(delegate(CostInfo c) { return c.operationKind == "收费"; });
            List<ProvisionalChargeRecordInfo> records = ProvisionalChargeRecordBLL_.getRecordInTime(period[0], period[1]);
            if (QueryPeriod.NoRecord(costs.Count + records.Count))
            {
                return;
            }
            ReportShow form = new ReportShow();
            form.Text = "客流量统计";
            form.SetCaption(QueryPeriod.Caption("客流量统计", period));
            form.SetColumns("服务项目", "会员", "现金", "合计");
            foreach (ServiceKind service in new ServiceKindBLL().GetAllServiceKind())
            {
                int member = costs.FindAll(delegate(CostInfo c) { return c.serviceKind == service.Id; }).Count;
                int cash = records.FindAll(delegate(ProvisionalChargeRecordInfo r) { return r.serviceKind == service.Id; }).Count;
                form.AddRow(service.serviceKindName, member.ToString(), cash.ToString(), (member + cash).ToString());
            }
            // The total row uses the full list counts, so a record whose serviceKind matches no
            // listed service appears in the total but in no service row. For example, three member
            // records for service 1 plus one for an unlisted id give 3 in that row and 4 in the
            // total.
            form.AddRow("合计", costs.Count.ToString(), records.Count.ToString(), (costs.Count + records.Count).ToString());
            form.Show();
        }

        private void ShowBusiness(string title, DateTime[] period)
        {
            List<CostInfo> costs = CostRecordBLL_.GetCostRecordInTime(period[0], period[1]);
            List<ProvisionalChargeRecordInfo> records = ProvisionalChargeRecordBLL_.getRecordInTime(period[0], period[1]);
            List<Expense> expenses = QueryPeriod.Expenses(period);
            // Turn-in times are strings parsed with DateTime.Parse, which throws on text it cannot
            // read and stops the report.
            List<TurnInMoney> turnIns = new TurnInMoneyBLL().getAllRecord().FindAll(delegate(TurnInMoney t) { return QueryPeriod.In(DateTime.Parse(t.time), period); });
            if (QueryPeriod.NoRecord(costs.Count + records.Count + expenses.Count + turnIns.Count))
            {
                return;
            }
            // Indexes 0 to 6 match the names array below by position, so the two must change
            // together.
            double[] money = new double[7];
            foreach (CostInfo cost in costs)
            {
                // Cost records of any other operationKind add to no bucket. For example, 开户 100,
                // 收费 30 and 收费 20 give 100 in row 0 and 50 in row 2.
                if (cost.operationKind == "开户")
                {
                    money[0] += cost.money;
                }
                else if (cost.operationKind == "充值")
                {
                    money[1] += cost.money;
                }
                else if (cost.operationKind == "收费")
                {
                    money[2] += cost.money;
                }
            }
            foreach (ProvisionalChargeRecordInfo record in records)
            {
                money[3] += record.money;
            }
            foreach (Expense expense in expenses)
            {
                // When isExpense is true the amount goes to 支出 (index 5); when false it goes to
                // 其他收入 (index 4).
                money[expense.isExpense ? 5 : 4] += expense.money;
            }
            foreach (TurnInMoney turnIn in turnIns)
            {
                money[6] += turnIn.money;
            }
            string[] names = { "开卡金额", "充值金额", "会员消费", "现金消费", "其他收入", "支出", "提取营业款" };
            ReportShow form = new ReportShow();
            form.Text = "营业状况";
            form.SetCaption(QueryPeriod.Caption(title, period));
            form.SetColumns("项目", "金额");
            for (int i = 0; i < names.Length; i++)
            {
                form.AddRow(names[i], money[i].ToString());
            }
            form.Show();
        }
    }
}
