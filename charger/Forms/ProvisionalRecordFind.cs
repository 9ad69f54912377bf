/*
 * Menu dialog offering three cash consumption record queries: today, this month, or a chosen
 * period.
 */
namespace charger
{
    /// <summary>
    /// 现金消费记录查询选择界面
    /// </summary>
    public class ProvisionalRecordFind : MenuDialog
    {
        public ProvisionalRecordFind()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AddButton("buttonToday", "当天现金消费记录", delegate { Communal.ProvisionalRecordForToday(); });
            AddButton("buttonMonth", "当月现金消费记录", delegate { Communal.ProvisionalRecordForThisMonth(); });
            AddButton("buttonTime", "指定时间现金消费记录", delegate { Communal.ProvisionalRecordForTime(); });
            InitializeMenu("现金消费记录");
        }
    }
}
