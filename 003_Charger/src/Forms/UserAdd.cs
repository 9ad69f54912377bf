using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 添加用户；SetUserInfo之后为修改资料（用户名、密码、权限不改）
    /// </summary>
    public class UserAdd : Form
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
        private Button buttonOk;
        private Button buttonCancel;

        public UserAdd()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            string[] texts = { "用户名", "密码", "真实姓名", "性别", "身份证号", "电话号码", "底薪", "说明", "卡号" };
            for (int i = 0; i < texts.Length; i++)
            {
                this.Controls.Add(new Label { AutoSize = true, Text = texts[i], Location = new Point(40, 23 + i * 30) });
            }
            TextBox Box(int row) { var t = new TextBox { Location = new Point(120, 20 + row * 30), Size = new Size(150, 21) }; this.Controls.Add(t); return t; }
            this.textBoxUserName = Box(0);
            this.textBoxPassWord = Box(1);
            this.textBoxPassWord.PasswordChar = '*';
            this.textBoxRealName = Box(2);
            this.comboBoxSex = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(120, 110), Size = new Size(150, 20) };
            this.comboBoxSex.Items.AddRange(new object[] { "男", "女" });
            this.comboBoxSex.SelectedIndex = 0;
            this.Controls.Add(this.comboBoxSex);
            this.textBoxIdentifier = Box(4);
            this.textBoxPhone = Box(5);
            this.textBoxBasePay = Box(6);
            this.textBoxBasePay.Text = "0";
            this.textBoxOther = Box(7);
            this.textBoxCardNo = Box(8);
            this.buttonRight = new Button { Location = new Point(30, 300), Size = new Size(75, 23), Text = "设置权限" };
            this.buttonRight.Click += new EventHandler(this.buttonRight_Click);
            this.buttonOk = new Button { DialogResult = DialogResult.OK, Location = new Point(120, 300), Size = new Size(75, 23), Text = "确定" };
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.buttonCancel = new Button { DialogResult = DialogResult.Cancel, Location = new Point(210, 300), Size = new Size(75, 23), Text = "取消" };
            this.Controls.AddRange(new Control[] { this.buttonRight, this.buttonOk, this.buttonCancel });
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 345);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "添加用户";
            this.ResumeLayout(false);
        }

        public void SetUserInfo(User user)
        {
            this.Text = "修改用户资料";
            textBoxUserName.Text = user.userName;
            textBoxRealName.Text = user.realName;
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
            return new User(textBoxUserName.Text, textBoxPassWord.Text, textBoxOther.Text, comboBoxSex.SelectedIndex + 1, textBoxRealName.Text,
                textBoxIdentifier.Text, textBoxPhone.Text, double.Parse(Communal.StringReplace(textBoxBasePay.Text)), textBoxCardNo.Text);
        }

        private void buttonRight_Click(object sender, EventArgs e)
        {
            UserLimit form = new UserLimit();
            if (rights != null)
            {
                form.SetRight(rights);
            }
            if (form.ShowDialog() == DialogResult.OK)
            {
                rights = form.getRightList();
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            double pay;
            if (textBoxUserName.Text == "" || (textBoxPassWord.Enabled && textBoxPassWord.Text == ""))
            {
                MessageBox.Show("用户名和密码不能为空");
                DialogResult = DialogResult.None;
            }
            else if (!double.TryParse(Communal.StringReplace(textBoxBasePay.Text), out pay))
            {
                MessageBox.Show("底薪必须是有效的数字");
                textBoxBasePay.Focus();
                DialogResult = DialogResult.None;
            }
        }
    }
}
