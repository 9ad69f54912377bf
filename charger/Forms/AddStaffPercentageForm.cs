/*
 * Creates staff commission rules in bulk. The constructor fills a checked staff list with "staffId
 * name" and a service combo with "Id name". GetStaffPercentage expands the choices into one
 * StaffPercentage per checked staff and checked mode, all sharing the service, commission mode and
 * amount. SetPercentage loads a single record back, checking just its staff and its mode.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 添加员工提成：所选员工、服务项目、排钟方式各一条记录
    /// </summary>
    public class AddStaffPercentageForm : InputForm
    {
        protected CheckedListBox checkedListBoxStaff;
        protected ComboBox comboBoxServiceKind;
        /// <summary>
        /// Index i stands for StaffPercentage.mode i + 1, so indices 0 to 2 map to modes 1 to 3.
        /// </summary>
        protected CheckBox[] checkBoxModes = new CheckBox[3];
        private Panel panelModes;
        private ComboBox comboBoxPercentageMode;
        private TextBox textBoxPercentage;

        public AddStaffPercentageForm()
        {
            InitializeComponent();
            foreach (var item in new StaffBLL().GetAllStaff())
            {
                checkedListBoxStaff.Items.Add(item.staffId + " " + item.staffName);
            }
            foreach (var item in new ServiceKindBLL().GetAllServiceKind())
            {
                comboBoxServiceKind.Items.Add(item.Id + " " + item.serviceKindName);
            }
        }

        /// <summary>
        /// The staff list takes rows 0 to 3 through its 100-pixel height, so the service combo
        /// starts at row 4; the three mode checkboxes sit 65 pixels apart in one panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.checkedListBoxStaff = Row(0, "员工", new CheckedListBox { CheckOnClick = true });
            this.checkedListBoxStaff.Size = new Size(180, 100);
            this.comboBoxServiceKind = Choice(4, "服务项目");
            this.panelModes = Row(5, "排钟方式", new Panel());
            this.panelModes.Width = 200;
            string[] modes = { "点钟", "轮钟", "不排钟" };
            for (int i = 0; i < modes.Length; i++)
            {
                checkBoxModes[i] = new CheckBox { AutoSize = true, Text = modes[i], Location = new Point(i * 65, 2) };
                this.panelModes.Controls.Add(checkBoxModes[i]);
            }
            this.comboBoxPercentageMode = Choice(6, "提成方式", "固定金额", "按百分比");
            this.textBoxPercentage = Row(7, "提成");
            SetDialog("添加提成信息", 260, 340);
            this.ResumeLayout(false);
        }

        public List<StaffPercentage> GetStaffPercentage()
        {
            var result = new List<StaffPercentage>();
            // Produces the cross product of staff and modes: for example, 2 staff and 2 modes
            // checked give 4 records, and no staff checked gives an empty list.
            foreach (string staff in checkedListBoxStaff.CheckedItems)
            {
                for (int i = 0; i < checkBoxModes.Length; i++)
                {
                    if (checkBoxModes[i].Checked)
                    {
                        result.Add(new StaffPercentage
                        {
                            staffId = staff.Split(' ')[0],
                            serviceKindId = long.Parse(comboBoxServiceKind.Text.Split(' ')[0]),
                            mode = i + 1,
                            percentageMode = comboBoxPercentageMode.SelectedIndex + 1,
                            percentage = Number(textBoxPercentage)
                        });
                    }
                }
            }
            return result;
        }

        protected void SetPercentage(StaffPercentage record)
        {
            for (int i = 0; i < checkedListBoxStaff.Items.Count; i++)
            {
                // Checks only the item whose staffId part equals the record's and unchecks all
                // others.
                checkedListBoxStaff.SetItemChecked(i, checkedListBoxStaff.Items[i].ToString().Split(' ')[0] == record.staffId);
            }
            // The trailing space keeps service Id 1 from matching "12 ..."; no match gives -1.
            comboBoxServiceKind.SelectedIndex = comboBoxServiceKind.FindString(record.serviceKindId + " ");
            for (int i = 0; i < checkBoxModes.Length; i++)
            {
                // Only the record's mode is checked; a mode outside 1 to 3 leaves all three boxes
                // clear.
                checkBoxModes[i].Checked = record.mode == i + 1;
            }
            // percentageMode 2 selects the percentage item; any other value selects the
            // fixed-amount item.
            comboBoxPercentageMode.SelectedIndex = record.percentageMode == 2 ? 1 : 0;
            textBoxPercentage.Text = record.percentage.ToString();
        }

        protected override bool CheckInput()
        {
            // GetStaffPercentage needs a service Id plus at least one staff and one mode to
            // produce records, so input missing any of them is rejected here.
            if (checkedListBoxStaff.CheckedItems.Count == 0 || comboBoxServiceKind.Text == ""
                || !(checkBoxModes[0].Checked || checkBoxModes[1].Checked || checkBoxModes[2].Checked))
            {
                return Fail("请选择员工、服务项目和排钟方式");
            }
            return IsNumber(textBoxPercentage) || Fail("提成必须是有效的数字");
        }
    }
}
