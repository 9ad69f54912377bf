using System;
using System.Drawing;
using System.Windows.Forms;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 添加员工
    /// </summary>
    public class AddStaff : Form
    {
        protected TextBox textBoxStaffId;
        private TextBox textBoxStaffName;
        private ComboBox comboBoxStaffKind;
        private ComboBox comboBoxSex;
        private TextBox textBoxIdentifier;
        private TextBox textBoxPhone;
        private TextBox textBoxAddress;
        private TextBox textBoxBirthday;
        private TextBox textBoxBasePay;
        private TextBox textBoxDescription;
        private Button buttonOk;
        private Button buttonCancel;
        private Staff staff = new Staff();

        public AddStaff()
        {
            InitializeComponent();
            foreach (var item in new StaffKindBLL().GetAllStaffKind())
            {
                comboBoxStaffKind.Items.Add(item.Id + " " + item.staffKindName);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            string[] texts = { "员工编号", "姓名", "员工类型", "性别", "身份证号", "电话", "家庭住址", "生日", "底薪", "备注/说明" };
            for (int i = 0; i < texts.Length; i++)
            {
                this.Controls.Add(new Label { AutoSize = true, Text = texts[i], Location = new Point(40, 23 + i * 30) });
            }
            TextBox Box(int row) { var t = new TextBox { Location = new Point(120, 20 + row * 30), Size = new Size(150, 21) }; this.Controls.Add(t); return t; }
            this.textBoxStaffId = Box(0);
            this.textBoxStaffName = Box(1);
            this.comboBoxStaffKind = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(120, 80), Size = new Size(150, 20) };
            this.comboBoxSex = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(120, 110), Size = new Size(150, 20) };
            this.comboBoxSex.Items.AddRange(new object[] { "男", "女" });
            this.comboBoxSex.SelectedIndex = 0;
            this.Controls.AddRange(new Control[] { this.comboBoxStaffKind, this.comboBoxSex });
            this.textBoxIdentifier = Box(4);
            this.textBoxPhone = Box(5);
            this.textBoxAddress = Box(6);
            this.textBoxBirthday = Box(7);
            this.textBoxBasePay = Box(8);
            this.textBoxBasePay.Text = "0";
            this.textBoxDescription = Box(9);
            this.buttonOk = new Button { DialogResult = DialogResult.OK, Location = new Point(70, 325), Size = new Size(75, 23), Text = "确定" };
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.buttonCancel = new Button { DialogResult = DialogResult.Cancel, Location = new Point(170, 325), Size = new Size(75, 23), Text = "取消" };
            this.Controls.AddRange(new Control[] { this.buttonOk, this.buttonCancel });
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 370);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "添加员工";
            this.ResumeLayout(false);
        }

        protected void SetStaff(Staff value)
        {
            staff = value;
            textBoxStaffId.Text = staff.staffId;
            textBoxStaffName.Text = staff.staffName;
            comboBoxStaffKind.SelectedIndex = comboBoxStaffKind.FindString(staff.staffKindId + " ");
            comboBoxSex.SelectedIndex = staff.sex == 2 ? 1 : 0;
            textBoxIdentifier.Text = staff.identifier;
            textBoxPhone.Text = staff.phone;
            textBoxAddress.Text = staff.address;
            textBoxBirthday.Text = staff.staffBirthday == DateTime.Parse("1900-01-01") ? "" : staff.staffBirthday.ToShortDateString();
            textBoxBasePay.Text = staff.basePay.ToString();
            textBoxDescription.Text = staff.description;
        }

        public Staff GetStaff()
        {
            staff.staffId = textBoxStaffId.Text;
            staff.staffName = textBoxStaffName.Text;
            staff.staffKindId = comboBoxStaffKind.Text == "" ? 0 : long.Parse(comboBoxStaffKind.Text.Split(' ')[0]);
            staff.sex = comboBoxSex.SelectedIndex + 1;
            staff.identifier = textBoxIdentifier.Text;
            staff.phone = textBoxPhone.Text;
            staff.address = textBoxAddress.Text;
            staff.staffBirthday = textBoxBirthday.Text == "" ? DateTime.Parse("1900-01-01") : DateTime.Parse(textBoxBirthday.Text);
            staff.basePay = double.Parse(Communal.StringReplace(textBoxBasePay.Text));
            staff.description = textBoxDescription.Text;
            return staff;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            DateTime birthday;
            double pay;
            if (textBoxStaffId.Text == "" || textBoxStaffName.Text == "" || comboBoxStaffKind.Text == "")
            {
                MessageBox.Show("员工编号、姓名和员工类型不能为空");
                DialogResult = DialogResult.None;
            }
            else if (textBoxBirthday.Text != "" && !DateTime.TryParse(textBoxBirthday.Text, out birthday))
            {
                MessageBox.Show("生日必须是有效的日期，例如 1980-01-01");
                DialogResult = DialogResult.None;
            }
            else if (!double.TryParse(Communal.StringReplace(textBoxBasePay.Text), out pay))
            {
                MessageBox.Show("底薪必须是有效的数字");
                DialogResult = DialogResult.None;
            }
        }
    }
}
