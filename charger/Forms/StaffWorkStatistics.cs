/*
 * Staff workload ranking with nine columns. Rows appear in the order given, and the first column
 * numbers them from 1.
 */
using System.Collections.Generic;

namespace charger
{
    /// <summary>
    /// 员工工作统计排行: 按总钟数从多到少
    /// </summary>
    public class StaffWorkStatistics : ReportShow
    {
        public StaffWorkStatistics()
        {
            Text = "员工工作统计排行";
            SetColumns("名次", "员工编号", "姓名", "总钟数", "点钟", "点钟次数", "轮钟", "不排钟", "金额");
        }

        public void setListViewByList(List<StaffWorkCount> list)
        {
            // No sorting happens here, so the rank is only the position in the list the caller
            // supplies.
            for (int i = 0; i < list.Count; i++)
            {
                StaffWorkCount c = list[i];
                AddRow((i + 1).ToString(), c.staffId, c.staffName, c.Count.ToString(), c.AssginCount.ToString(),
                    c.AssginCountNumber.ToString(), c.turnCount.ToString(), c.NoTurnCount.ToString(), c.Money.ToString());
            }
        }
    }
}
