/*
 * Dialog for starting service sessions. The operator picks a service kind, a scheduling mode and a
 * free staff member, and each Add applies the assignment at once through StaffAssignWork, appends
 * it to stafflist and writes the staff id to temp.tmp. stafflist feeds FindNextStaff, which in 轮钟
 * mode picks the staff member and locks the staff box, and InitializeStaff, which redraws the grid
 * from it. OK needs at least one added row and advances the saved serial; nothing in this form
 * undoes assignments when the dialog is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using charger.BLL;
using System.IO;

namespace charger
{
    public partial class StaffAssignWorkForm : Form
    {
        private StaffAssignWork StaffAssignWork_;
        private ServiceKindBLL service_;
        private StaffBLL staffBLL_;
        /// <summary>
        /// Assignments made so far, one per successful Add and each with isWork true; FindNextStaff
        /// and InitializeStaff both read it.
        /// </summary>
        public List<Staffwork> stafflist;
        private SystemSet system;
        /// <summary>
        /// Holds the system serial as it was when the dialog opened; buttonOK_Click advances
        /// system.serial but not this copy.
        /// </summary>
        public int serial;

        public StaffAssignWorkForm()
        {
            InitializeComponent();
            StaffAssignWork_ = new StaffAssignWork();
            service_ = new ServiceKindBLL();
            staffBLL_ = new StaffBLL();
            stafflist = new List<Staffwork>();
            system = new SystemSet();
            serial = system.serial;
        }

        private void StaffAssignWorkForm_Load(object sender, EventArgs e)
        {
            // Only names go into the box; later code turns the selected name back into an Id with
            // FindServiceKindByName.
            List<ServiceKind> serviceKinds = service_.GetAllServiceKind();
            foreach (ServiceKind kind in serviceKinds)
            {
                comboBoxServiceKind.Items.Add(kind.serviceKindName);
            }
            InitializeStaff();
        }

        private void InitializeStaff()
        {
            // Only staff whose state is free are offered, each as id and name separated by one
            // space, the format buttonAdd_Click splits on.
            comboBoxStaff.Items.Clear();
            List<StaffState> staffStates = StaffAssignWork_.getallStaffState();
            foreach (StaffState staffState in staffStates)
            {
                if (staffState.state == StaffStateEnum.free)
                {
                    comboBoxStaff.Items.Add(staffState.StaffId + " " + staffState.StaffName);
                }
            }
            // The grid is rebuilt from stafflist on every call, so it always matches the list. A
            // number of 0, stored when the hours box was left empty, shows as a blank cell.
            listView.Items.Clear();
            foreach (Staffwork staffWork in stafflist)
            {
                if (staffWork.isWork)
                {
                    ListViewItem item = listView.Items.Add(staffWork.staffId);
                    item.SubItems.Add(staffWork.staffName);
                    item.SubItems.Add(service_.FindServiceKindById(staffWork.serviceId).serviceKindName);
                    if (staffWork.number == 0)
                    {
                        item.SubItems.Add("");
                    }
                    else
                    {
                        item.SubItems.Add(staffWork.number.ToString());
                    }
                    // A mode value outside the four known ones leaves the cell empty.
                    string mode = "";
                    if (staffWork.serviceMode == ServiceModeEnum.lunzhong)
                    {
                        mode = "轮钟";
                    }
                    else if (staffWork.serviceMode == ServiceModeEnum.dianzhong)
                    {
                        mode = "点钟";
                    }
                    else if (staffWork.serviceMode == ServiceModeEnum.chazhong)
                    {
                        mode = "插钟";
                    }
                    else if (staffWork.serviceMode == ServiceModeEnum.nopaizhong)
                    {
                        mode = "不排钟";
                    }
                    item.SubItems.Add(mode);
                }
            }
        }

        /// <summary>
        /// Wired to SelectedIndexChanged. In 轮钟 mode FindNextStaff chooses the staff member based
        /// on what is already in stafflist. The box then switches to Simple style, which accepts
        /// text that is not one of its items, and is disabled; an empty id clears it. Any other
        /// mode restores a normal selectable list.
        /// </summary>
        private void comboBoxServiceKind_TextChanged(object sender, EventArgs e)
        {
            if (comboBoxServiceMode.Text == "轮钟")
            {
                string staffid = StaffAssignWork_.FindNextStaff(service_.FindServiceKindByName(comboBoxServiceKind.Text).Id, stafflist);
                if (staffid != "")
                {
                    comboBoxStaff.DropDownStyle = ComboBoxStyle.Simple;
                    comboBoxStaff.Text = staffid + " " + staffBLL_.FindStaffById(staffid).staffName;
                    comboBoxStaff.Enabled = false;
                }
                else
                {
                    comboBoxStaff.DropDownStyle = ComboBoxStyle.Simple;
                    comboBoxStaff.Text = "";
                    comboBoxStaff.Enabled = false;
                }
            }
            else
            {
                comboBoxStaff.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBoxStaff.Enabled = true;
            }
        }

        private void comboBoxServiceMode_TextChanged(object sender, EventArgs e)
        {
            // Without a chosen service kind there is no Id to pass to FindNextStaff, so the box
            // simply stays selectable.
            if (comboBoxServiceKind.Text != "")
            {
                if (comboBoxServiceMode.Text == "轮钟")
                {
                    string staffid = StaffAssignWork_.FindNextStaff(service_.FindServiceKindByName(comboBoxServiceKind.Text).Id, stafflist);
                    if (staffid != "")
                    {
                        comboBoxStaff.DropDownStyle = ComboBoxStyle.Simple;
                        comboBoxStaff.Text = staffid + " " + staffBLL_.FindStaffById(staffid).staffName;
                        comboBoxStaff.Enabled = false;
                    }
                    else
                    {
                        comboBoxStaff.DropDownStyle = ComboBoxStyle.Simple;
                        comboBoxStaff.Text = "";
                        comboBoxStaff.Enabled = false;
                    }
                }
                else
                {
                    comboBoxStaff.DropDownStyle = ComboBoxStyle.DropDownList;
                    comboBoxStaff.Enabled = true;
                }
            }
            else
            {
                comboBoxStaff.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBoxStaff.Enabled = true;
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Hours default to 0 when the box is empty. Text is first converted from full-width
            // characters, so ２．５ becomes 2.5 and passes. Anything that fails to parse, or is not
            // above zero, stops the add.
            double num = 0;
            if (textBoxNumber.Text != "")
            {
                try
                {
                    if (double.Parse(Communal.StringReplace(textBoxNumber.Text)) <= 0)
                    {
                        MessageBox.Show("小时次数必须为大于0的数");
                        textBoxNumber.Focus();
                        return;
                    }
                    num = double.Parse(Communal.StringReplace(textBoxNumber.Text));
                }
                catch
                {
                    MessageBox.Show("小时次数必须为有效的数字");
                    textBoxNumber.Focus();
                    return;
                }
            }
            // Checks run in the order number, service kind, mode, staff, and the first failure
            // focuses its control.
            if (comboBoxServiceKind.Text == "")
            {
                MessageBox.Show("请选择服务项目");
                comboBoxServiceKind.Focus();
                return;
            }
            if (comboBoxServiceMode.Text == "")
            {
                MessageBox.Show("请选择排钟方式");
                comboBoxServiceMode.Focus();
                return;
            }
            if (comboBoxStaff.Text == "")
            {
                MessageBox.Show("请选择员工");
                comboBoxStaff.Focus();
                return;
            }
            char[] splitter = { ' ' };
            // Splits at the first space only, so the id must not contain a space while the name
            // may: A1 x y gives id A1 and name x y.
            string[] split = comboBoxStaff.Text.Split(splitter, 2);
            string staffid = split[0].ToString();
            string staffname = split[1].ToString();
            int mode = 0;
            try
            {
                // Each mode calls its own StaffAssignWork operation, which takes effect before OK
                // is pressed; the else branch covers 不排钟.
                if (comboBoxServiceMode.Text == "轮钟")
                {
                    mode = ServiceModeEnum.lunzhong;
                    StaffAssignWork_.Turn(staffid, service_.FindServiceKindByName(comboBoxServiceKind.Text).Id, num);
                }
                else if (comboBoxServiceMode.Text == "点钟")
                {
                    mode = ServiceModeEnum.dianzhong;
                    StaffAssignWork_.Assign(staffid, service_.FindServiceKindByName(comboBoxServiceKind.Text).Id, num);
                }
                else if (comboBoxServiceMode.Text == "插钟")
                {
                    mode = ServiceModeEnum.chazhong;
                    StaffAssignWork_.Insert(staffid, service_.FindServiceKindByName(comboBoxServiceKind.Text).Id, num);
                }
                else
                {
                    mode = ServiceModeEnum.nopaizhong;
                    StaffAssignWork_.NoTurn(staffid, service_.FindServiceKindByName(comboBoxServiceKind.Text).Id, num);
                }
                stafflist.Add(new Staffwork(staffid, staffname, service_.FindServiceKindByName(comboBoxServiceKind.Text).Id, num,
                    mode, true));

                // The id is appended to temp.tmp under WorkPath.path after the in-memory list has
                // been updated. An exception anywhere in this block is reported and skips the
                // refresh below.
                StreamWriter writer = new StreamWriter(WorkPath.path+"\\temp.tmp", true);
                writer.WriteLine(staffid);
                writer.Close();
         
            }
            catch (Exception ex)
            {
                MessageBox.Show("操作失败 原因：" + ex.Message);
                return;
            }
            // Runs FindNextStaff again now that stafflist includes the new assignment, so the
            // locked box moves on to the next staff member.
            if (comboBoxServiceMode.Text == "轮钟")
            {
                string nextStaffid = StaffAssignWork_.FindNextStaff(service_.FindServiceKindByName(comboBoxServiceKind.Text).Id, stafflist);
                if (nextStaffid != "")
                {
                    comboBoxStaff.DropDownStyle = ComboBoxStyle.Simple;
                    comboBoxStaff.Text = nextStaffid + " " + staffBLL_.FindStaffById(nextStaffid).staffName;
                    comboBoxStaff.Enabled = false;
                }
                else
                {
                    comboBoxStaff.DropDownStyle = ComboBoxStyle.Simple;
                    comboBoxStaff.Text = "";
                    comboBoxStaff.Enabled = false;
                }
            }
            // Refreshes the free-staff choices and the grid last, after every state change.
            InitializeStaff();

        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to None keeps the dialog open when nothing was added.
            if (listView.Items.Count == 0)
            {
                MessageBox.Show("没有添加员工上钟，请先添加");
                this.DialogResult = DialogResult.None;
                return;
            }
            try
            {
                // The serial counts up and wraps: 998 becomes 999, and 999 becomes 1000, which is
                // reset to 1. So after any increment the saved value is in 1 to 999. A save
                // failure is reported, but the dialog still closes with OK.
                system.serial++;
                if (system.serial >= 1000)
                {
                    system.serial = 1;
                }
                system.saveSystemset();
            }
            catch(Exception ex)
            {
                MessageBox.Show("操作失败 原因：" + ex.Message);
            }
            this.DialogResult = DialogResult.OK;


        }
    }
}
