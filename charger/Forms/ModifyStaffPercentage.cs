/*
 * Edits one commission record through the add form, with the staff, service kind and mode
 * selectors disabled.
 */
namespace charger
{
    /// <summary>
    /// 修改一条员工提成记录：员工、项目、排钟方式不变，保留原编号
    /// </summary>
    public class ModifyStaffPercentage : AddStaffPercentageForm
    {
        private StaffPercentage percentage;

        public ModifyStaffPercentage()
        {
            this.Text = "修改提成信息";
            checkedListBoxStaff.Enabled = false;
            comboBoxServiceKind.Enabled = false;
            foreach (var item in checkBoxModes)
            {
                item.Enabled = false;
            }
        }

        public void setByPercentage(StaffPercentage record)
        {
            percentage = record;
            SetPercentage(record);
        }

        public StaffPercentage getPercentage()
        {
            // Takes the first entry the base form builds and copies only its mode and rate onto
            // the stored record, so that record's Id and keys are kept; setByPercentage must run
            // first.
            StaffPercentage result = GetStaffPercentage()[0];
            percentage.percentageMode = result.percentageMode;
            percentage.percentage = result.percentage;
            return percentage;
        }
    }
}
