/*
 * A menu of three buttons, each of which calls a Communal method to show 上钟 records.
 */
namespace charger
{
    /// <summary>
    /// 上钟(排钟)记录查询选择界面
    /// </summary>
    public class AssignWorkRecordFindForm : MenuDialog
    {
        public AssignWorkRecordFindForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AddButton("buttonToday", "当天上钟记录", delegate { Communal.todayAssignWorkRecord(); });
            AddButton("buttonYesterday", "昨天上钟记录", delegate { Communal.yestdayAssignWorkRecord(); });
            AddButton("buttonTime", "指定时间上钟记录", delegate { Communal.AssignWorkRecordInTime(); });
            InitializeMenu("上钟记录");
        }
    }
}
