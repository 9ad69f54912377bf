/*
 * Reuses the add-staff form to edit a staff member; the id box is disabled so the staff number
 * cannot change.
 */
namespace charger
{
    /// <summary>
    /// 修改员工资料（员工编号不变）
    /// </summary>
    public class ModifyStaffForm : AddStaff
    {
        public ModifyStaffForm()
        {
            this.Text = "修改员工资料";
            textBoxStaffId.Enabled = false;
        }

        public void SetInfoByStaff(Staff staff)
        {
            SetStaff(staff);
        }
    }
}
