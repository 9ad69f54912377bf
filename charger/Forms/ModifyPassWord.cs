/*
 * Password reset dialog with a masked new-password box and a masked confirm box.
 */
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 管理员重置用户密码
    /// </summary>
    public class ModifyPassWord : InputForm
    {
        private TextBox textBoxNewPassWord;
        private TextBox textBoxConfirm;

        public ModifyPassWord()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.textBoxNewPassWord = Row(0, "新密码");
            this.textBoxNewPassWord.PasswordChar = '*';
            this.textBoxConfirm = Row(1, "确认新密码");
            this.textBoxConfirm.PasswordChar = '*';
            SetDialog("重置密码", 80, 310);
            this.ResumeLayout(false);
        }

        public string GetNewPassWord()
        {
            return textBoxNewPassWord.Text;
        }

        protected override bool CheckInput()
        {
            if (textBoxNewPassWord.Text == "")
            {
                return Fail("密码不能为空");
            }
            // An empty password is rejected first; after that the Fail branch runs only when the
            // confirm text differs from the new one.
            return textBoxNewPassWord.Text == textBoxConfirm.Text || Fail("两次输入的密码不一致");
        }
    }
}
