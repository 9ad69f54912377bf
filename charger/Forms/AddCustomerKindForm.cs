/*
 * Collects a member type name and a discount through InputForm helpers. CheckInput is overridden
 * to validate both boxes, and getCustomer turns them into a CustomerKind.
 */
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 添加会员类型：类型名称与折扣（100为不打折）
    /// </summary>
    public class AddCustomerKindForm : InputForm
    {
        protected TextBox textBoxKindName;
        protected TextBox textBoxAgio;

        public AddCustomerKindForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.textBoxKindName = Row(0, "会员类型");
            this.textBoxAgio = Row(1, "折扣(%)");
            this.textBoxAgio.Text = "100";
            SetDialog("添加会员类型", 80, 310);
            this.ResumeLayout(false);
        }

        public CustomerKind getCustomer()
        {
            return new CustomerKind(textBoxKindName.Text, Number(textBoxAgio));
        }

        protected override bool CheckInput()
        {
            if (textBoxKindName.Text == "")
            {
                return Fail("会员类型不能为空");
            }
            // The || short-circuits, so Fail runs only when the discount is not a number from 0 to
            // 100; for example "100" passes, while "120" or "abc" reach Fail.
            return (IsNumber(textBoxAgio) && Number(textBoxAgio) >= 0 && Number(textBoxAgio) <= 100) || Fail("折扣必须是0到100之间的数字");
        }
    }
}
