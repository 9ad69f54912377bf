using System;
using System.Drawing;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 添加赠品规则：积分与赠品
    /// </summary>
    public class AddPresentForm : Form
    {
        private TextBox textBoxScore;
        private TextBox textBoxPresent;
        private Button buttonOk;
        private Button buttonCancel;

        public AddPresentForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Controls.Add(new Label { AutoSize = true, Text = "所需积分", Location = new Point(40, 33) });
            this.Controls.Add(new Label { AutoSize = true, Text = "赠品", Location = new Point(40, 63) });
            this.textBoxScore = new TextBox { Location = new Point(110, 30), Size = new Size(150, 21) };
            this.textBoxPresent = new TextBox { Location = new Point(110, 60), Size = new Size(150, 21) };
            this.buttonOk = new Button { DialogResult = DialogResult.OK, Location = new Point(60, 105), Size = new Size(75, 23), Text = "确定" };
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.buttonCancel = new Button { DialogResult = DialogResult.Cancel, Location = new Point(160, 105), Size = new Size(75, 23), Text = "取消" };
            this.Controls.AddRange(new Control[] { this.textBoxScore, this.textBoxPresent, this.buttonOk, this.buttonCancel });
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 150);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "添加赠品";
            this.ResumeLayout(false);
        }

        public PresentInfo GetPresent()
        {
            return new PresentInfo { score = double.Parse(Communal.StringReplace(textBoxScore.Text)), present = textBoxPresent.Text };
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            double score;
            if (!double.TryParse(Communal.StringReplace(textBoxScore.Text), out score) || textBoxPresent.Text == "")
            {
                MessageBox.Show("积分必须是有效的数字，赠品不能为空");
                DialogResult = DialogResult.None;
            }
        }
    }
}
