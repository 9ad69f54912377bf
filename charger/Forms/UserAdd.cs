/*
 * Builds a user-entry dialog from InputForm's Row and Choice helpers and returns a User from
 * getUser. SetUserInfo switches the dialog to edit mode: it fills the fields and disables the user
 * name, password and rights controls. Because the password box is then disabled, CheckInput skips
 * the empty-password check. Rights are chosen in a separate UserLimit dialog and kept in the
 * public rights field. That field stays null until such a dialog ends with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 添加用户；SetUserInfo之后为修改资料（用户名、密码、权限不改）
    /// </summary>
    public class UserAdd : InputForm
    {
        public List<int> rights;
        private TextBox textBoxUserName;
        private TextBox textBoxPassWord;
        private TextBox textBoxRealName;
        private ComboBox comboBoxSex;
        private TextBox textBoxIdentifier;
        private TextBox textBoxPhone;
        private TextBox textBoxBasePay;
        private TextBox textBoxOther;
        private TextBox textBoxCardNo;
        private Button buttonRight;

        public UserAdd()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.textBoxUserName = Row(0, "用户名");
            this.textBoxPassWord = Row(1, "密码");
            this.textBoxPassWord.PasswordChar = '*';
            this.textBoxRealName = Row(2, "真实姓名");
            this.comboBoxSex = Choice(3, "性别", "男", "女");
            this.textBoxIdentifier = Row(4, "身份证号");
            this.textBoxPhone = Row(5, "电话号码");
            this.textBoxBasePay = Row(6, "底薪");
            this.textBoxBasePay.Text = "0";
            this.textBoxOther = Row(7, "说明");
            this.textBoxCardNo = Row(8, "卡号");
            this.buttonRight = Row(9, "权限", new Button { Text = "设置权限" });
            this.buttonRight.Click += new EventHandler(this.buttonRight_Click);
            SetDialog("添加用户", 330, 320);
            this.ResumeLayout(false);
        }

        public void SetUserInfo(User user)
        {
            this.Text = "修改用户资料";
            textBoxUserName.Text = user.userName;
            textBoxRealName.Text = user.realName;
            // A stored sex of 2 selects index 1 (女), and any other value selects index 0 (男).
            // getUser maps back by adding 1, so 男 becomes 1 and 女 becomes 2.
            comboBoxSex.SelectedIndex = user.sex == 2 ? 1 : 0;
            textBoxIdentifier.Text = user.identifier;
            textBoxPhone.Text = user.phone;
            textBoxBasePay.Text = user.basePay.ToString();
            textBoxOther.Text = user.other;
            textBoxCardNo.Text = user.cardNo;
            textBoxUserName.Enabled = false;
            textBoxPassWord.Enabled = false;
            buttonRight.Enabled = false;
        }

        public User getUser()
        {
            // In edit mode the password box is never filled, so the User returned here carries its
            // empty text.
            return new User(textBoxUserName.Text, textBoxPassWord.Text, textBoxOther.Text, comboBoxSex.SelectedIndex + 1, textBoxRealName.Text,
                textBoxIdentifier.Text, textBoxPhone.Text, Number(textBoxBasePay), textBoxCardNo.Text);
        }

        private void buttonRight_Click(object sender, EventArgs e)
        {
            UserLimit form = new UserLimit();
            // Earlier choices are passed back in so the boxes show them when the dialog opens
            // again. Cancelling keeps the old list.
            if (rights != null)
            {
                form.SetRight(rights);
            }
            if (form.ShowDialog() == DialogResult.OK)
            {
                rights = form.getRightList();
            }
        }

        protected override bool CheckInput()
        {
            if (textBoxUserName.Text == "" || (textBoxPassWord.Enabled && textBoxPassWord.Text == ""))
            {
                return Fail("用户名和密码不能为空");
            }
            // Because of short-circuit evaluation, Fail is called only when IsNumber returns
            // false.
            return IsNumber(textBoxBasePay) || Fail("底薪必须是有效的数字");
        }
    }
}
