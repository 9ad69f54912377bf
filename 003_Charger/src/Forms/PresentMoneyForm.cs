using System;
using System.Drawing;
using System.Windows.Forms;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 添加充值赠送规则：会员类型、充值达到金额、赠送金额、有效天数（0为无）
    /// </summary>
    public class PresentMoneyForm : Form
    {
        private ComboBox comboBoxCustomerKind;
        private TextBox textBoxReachMoney;
        private TextBox textBoxPresentMoney;
        private TextBox textBoxUsefulDay;
        private Button buttonOk;
        private Button buttonCancel;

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
            string[] texts = { "会员类型", "充值金额达到", "赠送金额", "有效期(天,0为无)" };
            for (int i = 0; i < texts.Length; i++)
            {
                this.Controls.Add(new Label { AutoSize = true, Text = texts[i], Location = new Point(30, 23 + i * 30) });
            }
            this.comboBoxCustomerKind = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(140, 20), Size = new Size(140, 20) };
            this.textBoxReachMoney = new TextBox { Location = new Point(140, 50), Size = new Size(140, 21) };
            this.textBoxPresentMoney = new TextBox { Location = new Point(140, 80), Size = new Size(140, 21) };
            this.textBoxUsefulDay = new TextBox { Location = new Point(140, 110), Size = new Size(140, 21), Text = "0" };
            this.buttonOk = new Button { DialogResult = DialogResult.OK, Location = new Point(70, 155), Size = new Size(75, 23), Text = "确定" };
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.buttonCancel = new Button { DialogResult = DialogResult.Cancel, Location = new Point(170, 155), Size = new Size(75, 23), Text = "取消" };
            this.Controls.AddRange(new Control[] { this.comboBoxCustomerKind, this.textBoxReachMoney, this.textBoxPresentMoney, this.textBoxUsefulDay, this.buttonOk, this.buttonCancel });
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 200);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "添加充值赠送规则";
            this.ResumeLayout(false);
        }

        public PresentMoney GetRecord()
        {
            return new PresentMoney(double.Parse(Communal.StringReplace(textBoxReachMoney.Text)), double.Parse(Communal.StringReplace(textBoxPresentMoney.Text)),
                double.Parse(Communal.StringReplace(textBoxUsefulDay.Text)), long.Parse(comboBoxCustomerKind.Text.Split(' ')[0]));
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            double reach, present, day;
            if (comboBoxCustomerKind.Text == "")
            {
                MessageBox.Show("请选择会员类型");
                DialogResult = DialogResult.None;
            }
            else if (!double.TryParse(Communal.StringReplace(textBoxReachMoney.Text), out reach) || !double.TryParse(Communal.StringReplace(textBoxPresentMoney.Text), out present)
                || !double.TryParse(Communal.StringReplace(textBoxUsefulDay.Text), out day) || day < 0)
            {
                MessageBox.Show("金额和有效期必须是有效的数字");
                DialogResult = DialogResult.None;
            }
        }
    }
}
