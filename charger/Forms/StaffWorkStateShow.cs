/*
 * Single-column staff report in which each preformatted string becomes one row. The column is
 * widened to 740 to fill most of the 760-wide list.
 */
using System.Collections.Generic;

namespace charger
{
    /// <summary>
    /// 员工工作情况: 第一行为各项目总钟数, 以下每个员工一行(钟数及提成)
    /// </summary>
    public class StaffWorkStateShow : ReportShow
    {
        public StaffWorkStateShow()
        {
            Text = "员工工作情况";
            SetColumns("员工工作情况");
            listViewRecord.Columns[0].Width = 740;
        }

        public void SetByRecordList(List<string> recordList)
        {
            foreach (string line in recordList)
            {
                AddRow(line);
            }
        }
    }
}
