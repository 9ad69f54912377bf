/*
 * Dialog that collects one recharge bonus rule: member kind, recharge threshold, bonus amount and
 * valid days. Kind items are written as "id name", and GetRecord parses the id back out of the
 * selected text. CheckInput requires a kind and three numeric fields, with days not negative.
 */
using System.Windows.Forms;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 添加充值赠送规则：会员类型、充值达到金额、赠送金额、有效天数（0为无）
    /// </summary>
    public class PresentMoneyForm : InputForm
    {
        private ComboBox comboBoxCustomerKind;
        private TextBox textBoxReachMoney;
        private TextBox textBoxPresentMoney;
        private TextBox textBoxUsefulDay;

        public PresentMoneyForm()
        {
            InitializeComponent();
            foreach (var item in new CustomerKindBLL().GetAllCustomerKind())
            {
                comboBoxCustomerKind.Items.Add(item.Id + " " + item.KindName);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.comboBoxCustomerKind = Choice(0, "会员类型");
            this.textBoxReachMoney = Row(1, "充值金额达到");
            this.textBoxPresentMoney = Row(2, "赠送金额");
            this.textBoxUsefulDay = Row(3, "有效期(天,0为无)");
            this.textBoxUsefulDay.Text = "0";
            SetDialog("添加充值赠送规则", 140, 320);
            this.ResumeLayout(false);
        }

        public PresentMoney GetRecord()
        {
            // Arguments go in the order threshold, bonus, days, kind id. The kind id is the text
            // before the first space, so "3 VIP" gives 3.
            return new PresentMoney(Number(textBoxReachMoney), Number(textBoxPresentMoney), Number(textBoxUsefulDay), long.Parse(comboBoxCustomerKind.Text.Split(' ')[0]));
        }

        protected override bool CheckInput()
        {
            if (comboBoxCustomerKind.Text == "")
            {
                return Fail("请选择会员类型");
            }
            // When any check fails, Fail's return value becomes the result.
            return (IsNumber(textBoxReachMoney) && IsNumber(textBoxPresentMoney) && IsNumber(textBoxUsefulDay) && Number(textBoxUsefulDay) >= 0)
                || Fail("金额和有效期必须是有效的数字");
        }
    }
}
