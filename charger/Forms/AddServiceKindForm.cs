/*
 * Builds a ServiceKind from five inputs laid out by InputForm helpers. CheckInput requires a name
 * and numeric price and time before the values are read.
 */
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 添加服务项目：名称、说明、计费方式（按次/按小时）、价格、每次分钟数
    /// </summary>
    public class AddServiceKindForm : InputForm
    {
        private TextBox textBoxName;
        private TextBox textBoxDescription;
        private ComboBox comboBoxChargeMode;
        private TextBox textBoxPrice;
        private TextBox textBoxTime;

        public AddServiceKindForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Row indices 0 to 4 set the vertical order; the time box starts at 60, in the same minute
        /// unit as ServiceKind.time.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.textBoxName = Row(0, "项目名称");
            this.textBoxDescription = Row(1, "服务说明");
            this.comboBoxChargeMode = Choice(2, "计费方式", "按次计费", "按小时计费");
            this.textBoxPrice = Row(3, "收费标准(元)");
            this.textBoxTime = Row(4, "服务时长(分钟)");
            this.textBoxTime.Text = "60";
            SetDialog("添加服务项目", 170, 320);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Combo index 0 gives chargeMode 1 (per session) and index 1 gives 2 (per hour); with
        /// nothing selected, -1 would give 0.
        /// </summary>
        public ServiceKind GetServiceKind()
        {
            return new ServiceKind
            {
                serviceKindName = textBoxName.Text,
                description = textBoxDescription.Text,
                chargeMode = comboBoxChargeMode.SelectedIndex + 1,
                price = Number(textBoxPrice),
                time = Number(textBoxTime)
            };
        }

        protected override bool CheckInput()
        {
            if (textBoxName.Text == "")
            {
                return Fail("项目名称不能为空");
            }
            return (IsNumber(textBoxPrice) && IsNumber(textBoxTime)) || Fail("收费标准和服务时长必须是有效的数字");
        }
    }
}
