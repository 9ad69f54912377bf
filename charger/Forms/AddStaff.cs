/*
 * Edits one Staff through InputForm rows. The constructor fills the kind combo with "Id name"
 * strings from StaffKindBLL. SetStaff, used by subclasses, copies a record into the boxes.
 * GetStaff writes the boxes back into the same Staff instance, so a record passed to SetStaff is
 * updated in place with its Id kept. Without SetStaff, the fresh Staff from the field initializer
 * is filled instead.
 */
using System;
using System.Windows.Forms;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 添加员工
    /// </summary>
    public class AddStaff : InputForm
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
        private Staff staff = new Staff();

        public AddStaff()
        {
            InitializeComponent();
            foreach (var item in new StaffKindBLL().GetAllStaffKind())
            {
                // The "Id name" format lets SetStaff find an entry by its Id prefix and lets
                // GetStaff read the Id back by splitting at the first space; for example "3
                // Senior" gives 3.
                comboBoxStaffKind.Items.Add(item.Id + " " + item.staffKindName);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.textBoxStaffId = Row(0, "员工编号");
            this.textBoxStaffName = Row(1, "姓名");
            this.comboBoxStaffKind = Choice(2, "员工类型");
            this.comboBoxSex = Choice(3, "性别", "男", "女");
            this.textBoxIdentifier = Row(4, "身份证号");
            this.textBoxPhone = Row(5, "电话");
            this.textBoxAddress = Row(6, "家庭住址");
            this.textBoxBirthday = Row(7, "生日");
            this.textBoxBasePay = Row(8, "底薪");
            this.textBoxBasePay.Text = "0";
            this.textBoxDescription = Row(9, "备注/说明");
            SetDialog("添加员工", 320, 320);
            this.ResumeLayout(false);
        }

        protected void SetStaff(Staff value)
        {
            staff = value;
            textBoxStaffId.Text = staff.staffId;
            textBoxStaffName.Text = staff.staffName;
            // FindString matches by prefix, and the trailing space keeps Id 1 from matching "12
            // ..."; when nothing matches it returns -1, which leaves the combo unselected.
            comboBoxStaffKind.SelectedIndex = comboBoxStaffKind.FindString(staff.staffKindId + " ");
            // sex 2 selects the second item; any other value selects the first.
            comboBoxSex.SelectedIndex = staff.sex == 2 ? 1 : 0;
            textBoxIdentifier.Text = staff.identifier;
            textBoxPhone.Text = staff.phone;
            textBoxAddress.Text = staff.address;
            // The constructor's sentinel birthday is shown as an empty box.
            textBoxBirthday.Text = staff.staffBirthday == DateTime.Parse("1900-01-01") ? "" : staff.staffBirthday.ToShortDateString();
            textBoxBasePay.Text = staff.basePay.ToString();
            textBoxDescription.Text = staff.description;
        }

        public Staff GetStaff()
        {
            staff.staffId = textBoxStaffId.Text;
            staff.staffName = textBoxStaffName.Text;
            // Reads the Id before the first space; CheckInput has already ensured the kind combo
            // is not empty.
            staff.staffKindId = long.Parse(comboBoxStaffKind.Text.Split(' ')[0]);
            staff.sex = comboBoxSex.SelectedIndex + 1;
            staff.identifier = textBoxIdentifier.Text;
            staff.phone = textBoxPhone.Text;
            staff.address = textBoxAddress.Text;
            // An empty box goes back to the sentinel date, the reverse of SetStaff.
            staff.staffBirthday = DateTime.Parse(textBoxBirthday.Text == "" ? "1900-01-01" : textBoxBirthday.Text);
            staff.basePay = Number(textBoxBasePay);
            staff.description = textBoxDescription.Text;
            return staff;
        }

        protected override bool CheckInput()
        {
            DateTime birthday;
            if (textBoxStaffId.Text == "" || textBoxStaffName.Text == "" || comboBoxStaffKind.Text == "")
            {
                return Fail("员工编号、姓名和员工类型不能为空");
            }
            // Birthday is optional; only non-empty text has to parse as a date.
            if (textBoxBirthday.Text != "" && !DateTime.TryParse(textBoxBirthday.Text, out birthday))
            {
                return Fail("生日必须是有效的日期，例如 1980-01-01");
            }
            return IsNumber(textBoxBasePay) || Fail("底薪必须是有效的数字");
        }
    }
}
