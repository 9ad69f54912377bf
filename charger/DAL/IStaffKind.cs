/*
 * Declares the operations for staff kind records: add, delete, modify, list all, and name-to-Id
 * and Id-to-name lookups.
 */
using System.Collections.Generic;

namespace charger.DAL
{
    interface IStaffKind
    {

        void AddStaffKind(StaffKind staffKind);
        void DeleteStaffKind(long staffKindId);
        void ModifyStaffKind(StaffKind staffKind);
        List<StaffKind> GetAllStaffKind();
        string FindStaffKindNameByStaffKindId(long Id);
        long FindStaffKindIdByStaffKindName(string StaffKindName);
    }
}
