/*
 * Reuses the single-column staff report under a new title. Its list method only forwards the lines
 * to SetByRecordList.
 */
using System;
using System.Collections.Generic;

namespace charger
{
    /// <summary>
    /// 员工工作明细: 每天各项目的钟数, 然后是每一笔消费
    /// </summary>
    public class StaffWorkDetailShow : StaffWorkStateShow
    {
        public DateTime timeFrom;
        public DateTime timeTo;

        public StaffWorkDetailShow()
        {
            Text = "员工工作明细";
            listViewRecord.Columns[0].Text = "员工工作明细";
        }

        public void setListViewByList(List<string> list)
        {
            SetByRecordList(list);
        }
    }
}
