/*
 * A report menu whose buttons each call one Communal business method. The today and yesterday
 * buttons always show. The other four are hidden unless ThisUserRight.canLookBusinessState is
 * true.
 */
namespace charger
{
    /// <summary>
    /// 营业状况查询选择界面
    /// </summary>
    public class BusinessState : MenuDialog
    {
        /// <summary>
        /// These are kept as fields so the constructor can set their visibility after
        /// InitializeComponent has created them.
        /// </summary>
        private System.Windows.Forms.Button buttonMonth;
        private System.Windows.Forms.Button buttonLastMonth;
        private System.Windows.Forms.Button buttonTime;
        private System.Windows.Forms.Button buttonStatistics;

        public BusinessState()
        {
            InitializeComponent();
            buttonMonth.Visible = ThisUserRight.canLookBusinessState;
            buttonLastMonth.Visible = ThisUserRight.canLookBusinessState;
            buttonTime.Visible = ThisUserRight.canLookBusinessState;
            buttonStatistics.Visible = ThisUserRight.canLookBusinessState;
        }

        private void InitializeComponent()
        {
            AddButton("buttonToday", "当天营业状况", delegate { Communal.todayBussness(); });
            AddButton("buttonYesterday", "昨天营业状况", delegate { Communal.yesterdayBussness(); });
            this.buttonMonth = AddButton("buttonMonth", "本月营业状况", delegate { Communal.MonthBusiness(); });
            this.buttonLastMonth = AddButton("buttonLastMonth", "上月营业状况", delegate { Communal.LastMonthBusiness(); });
            this.buttonTime = AddButton("buttonTime", "指定时间营业状况", delegate { Communal.TimeBusiness(); });
            this.buttonStatistics = AddButton("buttonStatistics", "客流量统计", delegate { Communal.StaffWorkStatistics(); });
            InitializeMenu("营业状况");
        }
    }
}
