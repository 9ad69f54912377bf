/*
 * Lets the logged-in user change their own password. The old password is checked against
 * ThisUserRight.UserName, and the two new entries must match; only then is the new password saved.
 */
namespace charger
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using charger.BLL;

    /// <summary>
    /// 已登录的用户修改自己的登录密码(须先输入原密码)
    /// </summary>
    public class ModifyPassWordForm : Form
    {
        private Label labelOld;
        private Label labelNew;
        private Label labelConfirm;
        private TextBox textBoxOld;
        private TextBox textBoxNew;
        private TextBox textBoxConfirm;
        private Button buttonOK;
        private Button buttonCancel;

        private void InitializeComponent()
        {
            this.labelOld = new Label();
            this.labelNew = new Label();
            this.labelConfirm = new Label();
            this.textBoxOld = new TextBox();
            this.textBoxNew = new TextBox();
            this.textBoxConfirm = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            base.SuspendLayout();
            this.labelOld.AutoSize = true;
            this.labelOld.Location = new Point(24, 28);
            this.labelOld.Text = "原密码";
            this.textBoxOld.Location = new Point(120, 24);
            this.textBoxOld.Size = new Size(150, 26);
            this.textBoxOld.PasswordChar = '*';
            this.textBoxOld.TabIndex = 0;
            this.labelNew.AutoSize = true;
            this.labelNew.Location = new Point(24, 64);
            this.labelNew.Text = "新密码";
            this.textBoxNew.Location = new Point(120, 60);
            this.textBoxNew.Size = new Size(150, 26);
            this.textBoxNew.PasswordChar = '*';
            this.textBoxNew.TabIndex = 1;
            this.labelConfirm.AutoSize = true;
            this.labelConfirm.Location = new Point(24, 100);
            this.labelConfirm.Text = "确认新密码";
            this.textBoxConfirm.Location = new Point(120, 96);
            this.textBoxConfirm.Size = new Size(150, 26);
            this.textBoxConfirm.PasswordChar = '*';
            this.textBoxConfirm.TabIndex = 2;
            this.buttonOK.Location = new Point(60, 140);
            this.buttonOK.Size = new Size(80, 28);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(170, 140);
            this.buttonCancel.Size = new Size(80, 28);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            base.AcceptButton = this.buttonOK;
            base.CancelButton = this.buttonCancel;
            base.ClientSize = new Size(310, 190);
            base.Controls.Add(this.labelOld);
            base.Controls.Add(this.textBoxOld);
            base.Controls.Add(this.labelNew);
            base.Controls.Add(this.textBoxNew);
            base.Controls.Add(this.labelConfirm);
            base.Controls.Add(this.textBoxConfirm);
            base.Controls.Add(this.buttonOK);
            base.Controls.Add(this.buttonCancel);
            this.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ModifyPassWordForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public ModifyPassWordForm()
        {
            this.InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            UserAdminBLL userBLL = new UserAdminBLL();
            if (!userBLL.CheckuserPassWord(ThisUserRight.UserName, this.textBoxOld.Text))
            {
                MessageBox.Show("原密码错误");
                return;
            }
            if (this.textBoxNew.Text != this.textBoxConfirm.Text)
            {
                MessageBox.Show("两次输入的新密码不一致");
                return;
            }
            // DialogResult becomes OK only after a successful save; a thrown exception shows its
            // message and leaves the dialog open so the user can retry.
            try
            {
                userBLL.ModifyPassWord(ThisUserRight.UserName, this.textBoxNew.Text);
                MessageBox.Show("修改密码成功");
                base.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("操作失败" + ex.Message);
            }
        }
    }
}
