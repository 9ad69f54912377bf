/*
 * Persists an employee category; AddStaff lists each kind as "Id name" and stores the Id part in
 * Staff.staffKindId.
 */
using Lephone.Data.Definition;

namespace charger
{
    public class StaffKind : DbObject
    {
        [Length(512)]
        public string staffKindName;
        [Length(512)]
        public string description;

        public StaffKind() { }

        public StaffKind(string _staffKindName, string _description)
        {
            staffKindName = _staffKindName;
            description = _description;
        }
    }
}
