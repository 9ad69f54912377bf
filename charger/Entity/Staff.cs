/*
 * Persists an employee record with a unique staffId; staffKindId holds a StaffKind Id. The
 * constructor puts a fixed sentinel date in staffBirthday to mean no birthday, and AddStaff shows
 * that date as an empty box.
 */
using System;
using Lephone.Data.Definition;

namespace charger
{
    public class Staff : DbObject
    {
        [Length(512)]
        [Index(UNIQUE = true)]
        public string staffId;
        [Length(512)]
        public string staffName;
        public long staffKindId;
        public int sex;
        [Length(512)]
        public string identifier;
        [Length(512)]
        public string phone;
        [Length(512)]
        public string address;
        public DateTime staffBirthday;
        public double basePay;
        [Length(512)]
        public string description;

        public Staff()
        {
            this.staffBirthday = DateTime.Parse("1900-01-01");
        }
    }
}
