/*
 * Bulk commission dialog. It reuses the base form's validation and then saves the entered settings
 * through StaffPercentageBLL.AddRecordList within CheckInput. A save exception becomes a Fail
 * result carrying its message.
 */
using System;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 相同提成设置：为多个员工设置同样的提成，已有的同条件设置被替换
    /// </summary>
    public class SameStaffPercentageSet : AddStaffPercentageForm
    {
        public SameStaffPercentageSet()
        {
            this.Text = "相同提成设置";
        }

        protected override bool CheckInput()
        {
            if (!base.CheckInput())
            {
                return false;
            }
            try
            {
                new StaffPercentageBLL().AddRecordList(GetStaffPercentage());
                return true;
            }
            catch (Exception m)
            {
                return Fail("操作失败" + m.Message);
            }
        }
    }
}
