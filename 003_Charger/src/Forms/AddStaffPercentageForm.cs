using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 添加员工提成：所选员工、服务项目、排钟方式各一条记录
    /// </summary>
    public class AddStaffPercentageForm : Form
    {
        protected CheckedListBox checkedListBoxStaff;
        protected ComboBox comboBoxServiceKind;
        protected CheckBox[] checkBoxModes = new CheckBox[3];
        private ComboBox comboBoxPercentageMode;
        private TextBox textBoxPercentage;
        private Button buttonOk;
        private Button buttonCancel;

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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            string[] texts = { "员工", "服务项目", "排钟方式", "提成方式", "提成" };
            int[] rows = { 23, 153, 183, 213, 243 };
            for (int i = 0; i < texts.Length; i++)
            {
                this.Controls.Add(new Label { AutoSize = true, Text = texts[i], Location = new Point(30, rows[i]) });
            }
            this.checkedListBoxStaff = new CheckedListBox { CheckOnClick = true, Location = new Point(100, 20), Size = new Size(200, 116) };
            this.comboBoxServiceKind = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(100, 150), Size = new Size(200, 20) };
            string[] modes = { "点钟", "轮钟", "不排钟" };
            for (int i = 0; i < modes.Length; i++)
            {
                checkBoxModes[i] = new CheckBox { AutoSize = true, Text = modes[i], Location = new Point(100 + i * 70, 181) };
                this.Controls.Add(checkBoxModes[i]);
            }
            this.comboBoxPercentageMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(100, 210), Size = new Size(200, 20) };
            this.comboBoxPercentageMode.Items.AddRange(new object[] { "固定金额", "按百分比" });
            this.comboBoxPercentageMode.SelectedIndex = 0;
            this.textBoxPercentage = new TextBox { Location = new Point(100, 240), Size = new Size(200, 21) };
            this.buttonOk = new Button { DialogResult = DialogResult.OK, Location = new Point(80, 285), Size = new Size(75, 23), Text = "确定" };
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.buttonCancel = new Button { DialogResult = DialogResult.Cancel, Location = new Point(180, 285), Size = new Size(75, 23), Text = "取消" };
            this.Controls.AddRange(new Control[] { this.checkedListBoxStaff, this.comboBoxServiceKind, this.comboBoxPercentageMode, this.textBoxPercentage, this.buttonOk, this.buttonCancel });
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(340, 330);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "添加提成信息";
            this.ResumeLayout(false);
        }

        public List<StaffPercentage> GetStaffPercentage()
        {
            var result = new List<StaffPercentage>();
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
                            percentage = double.Parse(Communal.StringReplace(textBoxPercentage.Text))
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
                checkedListBoxStaff.SetItemChecked(i, checkedListBoxStaff.Items[i].ToString().Split(' ')[0] == record.staffId);
            }
            comboBoxServiceKind.SelectedIndex = comboBoxServiceKind.FindString(record.serviceKindId + " ");
            for (int i = 0; i < checkBoxModes.Length; i++)
            {
                checkBoxModes[i].Checked = record.mode == i + 1;
            }
            comboBoxPercentageMode.SelectedIndex = record.percentageMode == 2 ? 1 : 0;
            textBoxPercentage.Text = record.percentage.ToString();
        }

        /// <summary>
        /// 输入正确后调用；“相同提成设置”在此自行保存
        /// </summary>
        protected virtual void Save()
        {
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            double percentage;
            if (checkedListBoxStaff.CheckedItems.Count == 0 || comboBoxServiceKind.Text == ""
                || !(checkBoxModes[0].Checked || checkBoxModes[1].Checked || checkBoxModes[2].Checked))
            {
                MessageBox.Show("请选择员工、服务项目和排钟方式");
                DialogResult = DialogResult.None;
            }
            else if (!double.TryParse(Communal.StringReplace(textBoxPercentage.Text), out percentage))
            {
                MessageBox.Show("提成必须是有效的数字");
                DialogResult = DialogResult.None;
            }
            else
            {
                Save();
            }
        }
    }
}
