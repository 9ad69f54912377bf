using System;
using System.Drawing;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 修改服务项目价格
    /// </summary>
    public class ModifyPrice : Form
    {
        private TextBox textBoxPrice;
        private Button buttonOk;
        private Button buttonCancel;

        public ModifyPrice()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Controls.Add(new Label { AutoSize = true, Text = "新价格", Location = new Point(50, 33) });
            this.textBoxPrice = new TextBox { Location = new Point(120, 30), Size = new Size(110, 21) };
            this.buttonOk = new Button { DialogResult = DialogResult.OK, Location = new Point(60, 75), Size = new Size(75, 23), Text = "确定" };
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.buttonCancel = new Button { DialogResult = DialogResult.Cancel, Location = new Point(160, 75), Size = new Size(75, 23), Text = "取消" };
            this.Controls.AddRange(new Control[] { this.textBoxPrice, this.buttonOk, this.buttonCancel });
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 120);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "修改价格";
            this.ResumeLayout(false);
        }

        public double getNewPrice()
        {
            return double.Parse(Communal.StringReplace(textBoxPrice.Text));
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            double price;
            if (!double.TryParse(Communal.StringReplace(textBoxPrice.Text), out price) || price < 0)
            {
                MessageBox.Show("价格必须是有效的数字");
                DialogResult = DialogResult.None;
            }
        }
    }
}
