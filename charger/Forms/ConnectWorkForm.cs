/*
 * Lists handover records in a ReportShow grid: the constructor fixes twelve columns and SetByList
 * fills one row per ConnectWorkRecord, turning each value into text with ToString.
 */
using System.Collections.Generic;

namespace charger
{
    /// <summary>
    /// 交班记录列表（所有记录或异常记录）
    /// </summary>
    public class ConnectWorkForm : ReportShow
    {
        public ConnectWorkForm()
        {
            this.Text = "交班记录";
            SetColumns("交班人", "上班时间", "交班时间", "接手金额", "本班收入", "应有金额", "实有金额", "上交金额", "差额", "留下金额", "接班人", "备注");
        }

        public void SetByList(List<ConnectWorkRecord> list)
        {
            // Clearing first makes each call replace the shown rows instead of appending to them.
            listViewRecord.Items.Clear();
            foreach (ConnectWorkRecord r in list)
            {
                // Values go in the same order as the SetColumns headers, so a column change means
                // editing both lists.
                AddRow(r.offDutyUser, r.onDutyTime.ToString(), r.offDutyTime.ToString(), r.lastLeaveMoney.ToString(), r.income.ToString(),
                    r.shouldMoney.ToString(), r.realMoney.ToString(), r.turnInMoney.ToString(), r.difference.ToString(),
                    r.leaveMoney.ToString(), r.onDutyUser, r.remark);
            }
        }
    }
}
