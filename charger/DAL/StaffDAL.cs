/*
 * Stores, deletes, updates and looks up Staff records through DbEntry. Records are matched by
 * their staffId value, not by the numeric Id that DbEntry keeps.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Lephone.Data;

namespace charger.DAL
{
    class StaffDAL:IStaff
    {
        public StaffDAL()
        {
            
        }
        public void AddStaff(Staff staff)
        {
            DbEntry.Save(staff);
        }
        public void DeleteStaff(string staffId)
        {
            Staff staff = DbEntry.GetObject<Staff>(CK.K["staffId"] == staffId);
            // When no record has this staffId, nothing is deleted and no error is raised.
            if (staff != null)
                DbEntry.Delete(staff);
        }
        public void ModifyStaff(Staff staff)
        {
            Staff oldStaff = DbEntry.GetObject<Staff>(CK.K["staffId"] == staff.staffId);
            // Copies the stored record's Id onto the incoming object so that Save writes to that
            // existing record.
            staff.Id = oldStaff.Id;
            DbEntry.Save(staff);
        }
        public List<Staff> GetAllStaff()
        {
            // The empty condition places no filter, so every Staff record is returned.
            return DbEntry.From<Staff>().Where(WhereCondition.EmptyCondition).Select();
        }

        public Staff FindStaffById(string id)
        {
            return DbEntry.GetObject<Staff>(CK.K["staffId"] == id);
        }
    }
}
