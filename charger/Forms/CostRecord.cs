/*
 * Menu dialog whose five buttons each run a Communal query for member consumption records.
 */
namespace charger
{
    /// <summary>
    /// 会员消费记录查询选择界面
    /// </summary>
    public class CostRecord : MenuDialog
    {
        public CostRecord()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AddButton("buttonToday", "当天记录", delegate { Communal.allTodayRecord(); });
            AddButton("buttonCardNo", "指定会员记录", delegate { Communal.RecordForCardNo(); });
            AddButton("buttonTime", "指定时间记录", delegate { Communal.RecordForTime(); });
            AddButton("buttonTimeAndCardNo", "指定会员时间", delegate { Communal.RecordforTimeAndCardNo(); });
            AddButton("buttonAll", "所有消费记录", delegate { Communal.allRecord(); });
            InitializeMenu("会员消费记录");
        }
    }
}
