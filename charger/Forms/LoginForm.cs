/*
 * Login dialog that collects a user name, password and, when card login is enabled in SystemSet, a
 * card number. The OK button closes the dialog directly with DialogResult.OK without checking
 * anything. The caller reads the three values through the getters and verifies them.
 */
namespace charger
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using charger.Properties;

    /// <summary>
    /// 登录：用户名、密码(启用刷卡登录时还有卡号)，由 Mainview.UserLogin 验证
    /// </summary>
    public class LoginForm : Form
    {
        private Label labelUserName;
        private Label labelPassWord;
        private Label labelCardNo;
        private TextBox textBoxUserName;
        private TextBox textBoxPassWord;
        private TextBox textBoxCardNo;
        private Button buttonOK;
        private Button buttonCancel;

        private void InitializeComponent()
        {
            this.labelUserName = new Label();
            this.labelPassWord = new Label();
            this.labelCardNo = new Label();
            this.textBoxUserName = new TextBox();
            this.textBoxPassWord = new TextBox();
            this.textBoxCardNo = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            base.SuspendLayout();
            this.labelUserName.AutoSize = true;
            this.labelUserName.Location = new Point(30, 28);
            this.labelUserName.Text = "用户名";
            this.textBoxUserName.Location = new Point(100, 24);
            this.textBoxUserName.Size = new Size(150, 26);
            this.textBoxUserName.TabIndex = 0;
            this.labelPassWord.AutoSize = true;
            this.labelPassWord.Location = new Point(30, 64);
            this.labelPassWord.Text = "密  码";
            this.textBoxPassWord.Location = new Point(100, 60);
            this.textBoxPassWord.Size = new Size(150, 26);
            this.textBoxPassWord.PasswordChar = '*';
            this.textBoxPassWord.TabIndex = 1;
            this.labelCardNo.AutoSize = true;
            this.labelCardNo.Location = new Point(30, 100);
            this.labelCardNo.Text = "卡  号";
            this.textBoxCardNo.Location = new Point(100, 96);
            this.textBoxCardNo.Size = new Size(150, 26);
            this.textBoxCardNo.PasswordChar = '*';
            this.textBoxCardNo.TabIndex = 2;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(50, 140);
            this.buttonOK.Size = new Size(80, 28);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "登录";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(160, 140);
            this.buttonCancel.Size = new Size(80, 28);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            base.AcceptButton = this.buttonOK;
            base.CancelButton = this.buttonCancel;
            base.ClientSize = new Size(290, 190);
            base.Controls.Add(this.labelUserName);
            base.Controls.Add(this.textBoxUserName);
            base.Controls.Add(this.labelPassWord);
            base.Controls.Add(this.textBoxPassWord);
            base.Controls.Add(this.labelCardNo);
            base.Controls.Add(this.textBoxCardNo);
            base.Controls.Add(this.buttonOK);
            base.Controls.Add(this.buttonCancel);
            this.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "LoginForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "登录";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public LoginForm()
        {
            this.InitializeComponent();
            // The card row is hidden unless SystemSet enables card use, but its text is still
            // returned by GetCardNo.
            bool useCard = new SystemSet().IsUseCard;
            this.labelCardNo.Visible = useCard;
            this.textBoxCardNo.Visible = useCard;
            this.textBoxUserName.Text = Settings.Default.User;
            // When a saved user name is filled in, focus starts in the password box.
            if (this.textBoxUserName.Text != "")
            {
                this.ActiveControl = this.textBoxPassWord;
            }
        }

        public string GetUserName()
        {
            // The user name is trimmed but the password is returned exactly as typed.
            return this.textBoxUserName.Text.Trim();
        }

        public string GetPassWord()
        {
            return this.textBoxPassWord.Text;
        }

        public string GetCardNo()
        {
            return Communal.StringReplace(this.textBoxCardNo.Text);
        }
    }
}
