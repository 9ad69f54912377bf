/*
 * Business layer for staff kinds that passes each operation to a data-access object obtained once
 * from DalFactory in the constructor. Only adding applies a rule of its own: a new name must not
 * already exist, which it checks by looking up that name's id before saving.
 */
using System;
using System.Collections.Generic;
namespace charger.BLL
{
    class StaffKindBLL
    {
        private charger.DAL.IStaffKind staffKindDAL_;
        public StaffKindBLL()
        {
            staffKindDAL_ = charger.DAL.DalFactory.CreateStaffKind();
        }
        public void AddStaffKind(StaffKind staffKind)
        {
            // A lookup result other than -1 means the name is already taken, so the add is
            // rejected with an exception and nothing is written.
            if (staffKindDAL_.FindStaffKindIdByStaffKindName(staffKind.staffKindName) != -1)
            {
                throw new Exception("员工类型名不能重复");
            }
            staffKindDAL_.AddStaffKind(staffKind);
        }
        public void DeleteStaffKind(int staffKindId)
        {
            staffKindDAL_.DeleteStaffKind(staffKindId);
        }
        public void ModifyStaffKind(StaffKind staffKind)
        {
            staffKindDAL_.ModifyStaffKind(staffKind);
        }
        public List<StaffKind> GetAllStaffKind()
        {
            return staffKindDAL_.GetAllStaffKind();
        }
        public string FindStaffKindNameByStaffKindId(long Id)
        {
            return staffKindDAL_.FindStaffKindNameByStaffKindId(Id);
        }
        public long FindStaffKindIdByStaffKindName(string StaffKindName)
        {
            return staffKindDAL_.FindStaffKindIdByStaffKindName(StaffKindName);
        }
    }
}
