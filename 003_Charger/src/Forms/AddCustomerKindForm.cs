using System;
using System.Drawing;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 添加会员类型：类型名称与折扣（100为不打折）
    /// </summary>
    public class AddCustomerKindForm : Form
    {
        protected TextBox textBoxKindName;
        protected TextBox textBoxAgio;
        private Button buttonOk;
        private Button buttonCancel;

        public AddCustomerKindForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Controls.Add(new Label { AutoSize = true, Text = "会员类型", Location = new Point(40, 33) });
            this.Controls.Add(new Label { AutoSize = true, Text = "折扣(%)", Location = new Point(40, 63) });
            this.textBoxKindName = new TextBox { Location = new Point(110, 30), Size = new Size(150, 21) };
            this.textBoxAgio = new TextBox { Location = new Point(110, 60), Size = new Size(150, 21), Text = "100" };
            this.buttonOk = new Button { DialogResult = DialogResult.OK, Location = new Point(60, 105), Size = new Size(75, 23), Text = "确定" };
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.buttonCancel = new Button { DialogResult = DialogResult.Cancel, Location = new Point(160, 105), Size = new Size(75, 23), Text = "取消" };
            this.Controls.AddRange(new Control[] { this.textBoxKindName, this.textBoxAgio, this.buttonOk, this.buttonCancel });
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 150);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "添加会员类型";
            this.ResumeLayout(false);
        }

        public CustomerKind getCustomer()
        {
            return new CustomerKind(textBoxKindName.Text, double.Parse(Communal.StringReplace(textBoxAgio.Text)));
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            double agio;
            if (textBoxKindName.Text == "")
            {
                MessageBox.Show("会员类型不能为空");
                DialogResult = DialogResult.None;
            }
            else if (!double.TryParse(Communal.StringReplace(textBoxAgio.Text), out agio) || agio < 0 || agio > 100)
            {
                MessageBox.Show("折扣必须是0到100之间的数字");
                DialogResult = DialogResult.None;
            }
        }
    }
}
