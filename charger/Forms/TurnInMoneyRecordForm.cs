/*
 * Shows turn-in records in a ReportShow table with columns for time, amount and user.
 */
using System.Collections.Generic;

namespace charger
{
    /// <summary>
    /// 提取营业款记录列表
    /// </summary>
    public class TurnInMoneyRecordForm : ReportShow
    {
        public TurnInMoneyRecordForm()
        {
            this.Text = "提取营业款记录";
            SetColumns("提取时间", "金额", "提取人");
        }

        /// <summary>
        /// Clears the old rows first, so each call replaces the table and does not append to it.
        /// </summary>
        public void SetByList(List<TurnInMoney> list)
        {
            listViewRecord.Items.Clear();
            foreach (TurnInMoney r in list)
            {
                AddRow(r.time, r.money.ToString(), r.userName);
            }
        }
    }
}
