/*
 * Implements staff kind persistence through Lephone's DbEntry. Add and modify both call Save,
 * delete looks the record up by Id before deleting it, and the two lookups each fetch a single
 * object by one column.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Lephone.Data;

namespace charger.DAL
{
    class StaffKindDAL : IStaffKind
    {

        public StaffKindDAL()
        { }

        public void AddStaffKind(StaffKind staffKind)
        {
            DbEntry.Save(staffKind);
        }

        public void DeleteStaffKind(long staffKindId)
        {
            StaffKind deleteSK = DbEntry.GetObject<StaffKind>(CK.K["Id"] == staffKindId);
            DbEntry.Delete(deleteSK);
        }

        public void ModifyStaffKind(StaffKind staffKind)
        {
            DbEntry.Save(staffKind);
        }

        public List<StaffKind> GetAllStaffKind()
        {
            // EmptyCondition adds no filter, so every staff kind row is returned.
            return DbEntry.From<StaffKind>().Where(WhereCondition.EmptyCondition).Select();
        }


        public string FindStaffKindNameByStaffKindId(long Id)
        {
            StaffKind staffKind = DbEntry.GetObject<StaffKind>(CK.K["Id"] == Id);
            // An unknown Id gives an empty string rather than null.
            return staffKind != null ? staffKind.staffKindName : "";
        }


        public long FindStaffKindIdByStaffKindName(string StaffKindName)
        {
            // The value -1 is returned when no record has exactly this name.
            long staffKindId = -1;
            StaffKind staffKind = DbEntry.GetObject<StaffKind>(CK.K["staffKindName"] == StaffKindName);
            if (staffKind != null)
            {
                staffKindId = staffKind.Id;
            }

            return staffKindId;
        }
    }
}
