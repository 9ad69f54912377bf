using System;
using System.Drawing;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 管理员重置用户密码
    /// </summary>
    public class ModifyPassWord : Form
    {
        private TextBox textBoxNewPassWord;
        private TextBox textBoxConfirm;
        private Button buttonOk;
        private Button buttonCancel;

        public ModifyPassWord()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Controls.Add(new Label { AutoSize = true, Text = "新密码", Location = new Point(40, 33) });
            this.Controls.Add(new Label { AutoSize = true, Text = "确认新密码", Location = new Point(40, 63) });
            this.textBoxNewPassWord = new TextBox { PasswordChar = '*', Location = new Point(120, 30), Size = new Size(130, 21) };
            this.textBoxConfirm = new TextBox { PasswordChar = '*', Location = new Point(120, 60), Size = new Size(130, 21) };
            this.buttonOk = new Button { DialogResult = DialogResult.OK, Location = new Point(60, 105), Size = new Size(75, 23), Text = "确定" };
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.buttonCancel = new Button { DialogResult = DialogResult.Cancel, Location = new Point(160, 105), Size = new Size(75, 23), Text = "取消" };
            this.Controls.AddRange(new Control[] { this.textBoxNewPassWord, this.textBoxConfirm, this.buttonOk, this.buttonCancel });
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 150);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "重置密码";
            this.ResumeLayout(false);
        }

        public string GetNewPassWord()
        {
            return textBoxNewPassWord.Text;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (textBoxNewPassWord.Text == "")
            {
                MessageBox.Show("密码不能为空");
                DialogResult = DialogResult.None;
            }
            else if (textBoxNewPassWord.Text != textBoxConfirm.Text)
            {
                MessageBox.Show("两次输入的密码不一致");
                DialogResult = DialogResult.None;
            }
        }
    }
}
