/*
 * Each public method picks a period through QueryPeriod and passes it to ShowRecord. ShowRecord
 * loads that period's records, lists them in a ReportShow window and puts the income and expense
 * totals in the caption. ExpenseInTime asks the user for the period and stops when that gives
 * null.
 */
using System;
using System.Collections.Generic;

namespace charger
{
    /// <summary>
    /// 收支记录查询
    /// </summary>
    public class getExpenseRecord
    {
        public void todayExpenseRecord()
        {
            ShowRecord("当日收支记录", QueryPeriod.Day(0));
        }

        public void yesterdayExpenseRecord()
        {
            ShowRecord("昨天收支记录", QueryPeriod.Day(-1));
        }

        public void monthExpenseRecord()
        {
            ShowRecord("当月收支记录", QueryPeriod.Month(0));
        }

        public void lastMonthExpenseRecord()
        {
            ShowRecord("上月收支记录", QueryPeriod.Month(-1));
        }

        public void ExpenseInTime()
        {
            DateTime[] period = QueryPeriod.Ask();
            if (period != null)
            {
                ShowRecord("收支记录", period);
            }
        }

        private void ShowRecord(string title, DateTime[] period)
        {
            List<Expense> records = QueryPeriod.Expenses(period);
            // When QueryPeriod.NoRecord returns true for the count, no window opens.
            if (QueryPeriod.NoRecord(records.Count))
            {
                return;
            }
            double income = 0, expense = 0;
            ReportShow form = new ReportShow();
            form.Text = "收支记录";
            form.SetColumns("记录编号", "金额", "时间", "操作员", "说明", "收支");
            foreach (Expense record in records)
            {
                form.AddRow(record.Id.ToString(), record.money.ToString(), record.time, record.userName, record.description, record.isExpense ? "支出" : "收入");
                // Each record adds to exactly one total, chosen by isExpense. For example, incomes
                // of 100 and 200 and one expense of 50 give a caption ending 收入 300 支出 50.
                if (record.isExpense)
                {
                    expense += record.money;
                }
                else
                {
                    income += record.money;
                }
            }
            form.SetCaption(QueryPeriod.Caption(title, period) + " 收入 " + income.ToString() + " 支出 " + expense.ToString());
            form.Show();
        }
    }
}
