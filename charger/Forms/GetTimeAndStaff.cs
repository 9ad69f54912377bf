/*
 * Extends the time-range dialog with a staff combo box. CheckInput rejects the entry unless the
 * chosen staff member exists, and only then runs the inherited time checks.
 */
using System.Windows.Forms;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 输入时间段和员工(必须是已有的员工)
    /// </summary>
    public class GetTimeAndStaff : GetTime
    {
        private Label labelStaff;
        private ComboBox comboBoxStaff;

        public GetTimeAndStaff()
        {
            InitializeComponent();
            foreach (Staff staff in new StaffBLL().GetAllStaff())
            {
                // Items are written as "id name". getStaffId relies on the space to cut the id
                // back out.
                comboBoxStaff.Items.Add(staff.staffId + " " + staff.staffName);
            }
        }

        /// <summary>
        /// 所选员工的编号
        /// </summary>
        public string getStaffId()
        {
            // Takes the text before the first space. A typed id with no space is returned whole.
            return Communal.StringReplace(comboBoxStaff.Text).Split(' ')[0];
        }

        protected override bool CheckInput()
        {
            // The staff lookup runs before base.CheckInput, so an unknown staff member is reported
            // first.
            if (new StaffBLL().FindStaffById(getStaffId()) == null)
            {
                MessageBox.Show("没有该员工");
                return false;
            }
            return base.CheckInput();
        }

        private void InitializeComponent()
        {
            this.labelStaff = new System.Windows.Forms.Label();
            this.comboBoxStaff = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // labelStaff
            // 
            this.labelStaff.AutoSize = true;
            this.labelStaff.Location = new System.Drawing.Point(30, 25);
            this.labelStaff.Name = "labelStaff";
            this.labelStaff.Size = new System.Drawing.Size(41, 12);
            this.labelStaff.Text = "员工：";
            // 
            // comboBoxStaff
            // 
            this.comboBoxStaff.Location = new System.Drawing.Point(100, 22);
            this.comboBoxStaff.Name = "comboBoxStaff";
            this.comboBoxStaff.Size = new System.Drawing.Size(150, 20);
            this.comboBoxStaff.TabIndex = 0;
            // 
            // GetTimeAndStaff
            // 
            this.Controls.Add(this.comboBoxStaff);
            this.Controls.Add(this.labelStaff);
            this.Name = "GetTimeAndStaff";
            this.Text = "选择时间和员工";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
