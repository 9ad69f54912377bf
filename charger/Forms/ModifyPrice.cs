/*
 * Single-field dialog for entering a new service price.
 */
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 修改服务项目价格
    /// </summary>
    public class ModifyPrice : InputForm
    {
        private TextBox textBoxPrice;

        public ModifyPrice()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.textBoxPrice = Row(0, "新价格");
            SetDialog("修改价格", 60, 310);
            this.ResumeLayout(false);
        }

        public double getNewPrice()
        {
            return Number(textBoxPrice);
        }

        protected override bool CheckInput()
        {
            // Accepts only text that parses as a number and is not negative, so "-5" passes
            // IsNumber but still reaches Fail.
            return (IsNumber(textBoxPrice) && getNewPrice() >= 0) || Fail("价格必须是有效的数字");
        }
    }
}
