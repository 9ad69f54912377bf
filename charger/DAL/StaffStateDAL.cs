/*
 * Stores and reads StaffState rows through DbEntry, keyed by Id and looked up by staff id; an
 * isShadow flag tells apart rows that share a staff id. Adding and modifying share the same Save
 * call. Bulk removal either goes row by row or, in ClearStaff, runs inside one transaction.
 */
using System;
using System.Collections.Generic;
using Lephone.Data;
using Lephone.Data.Definition;

namespace charger.DAL
{
    class StaffStateDAL:IStaffState
    {
                   public void AddStaffState(StaffState staffState)
                   {
                       DbEntry.Save(staffState) ;
                   }

                   public void DeleteStaffState(long recordId)
                   {
                       StaffState staffState = DbEntry.GetObject<StaffState>(CK.K["Id"] == recordId);
                       DbEntry.Delete(staffState) ;
                   }

                   public void ModifyStaffState(StaffState staffState)
                   {
                       DbEntry.Save(staffState) ;
                   }

                   public List<StaffState> getAllRecord()
                   {
                       return DbEntry.From<StaffState>().Where(WhereCondition.EmptyCondition).OrderBy("Id").Select();
                   }

                   /// <summary>
                   /// Both the staff id and the isShadow flag must match. When no row matches, this
                   /// throws instead of returning a placeholder Id, so callers must be ready for
                   /// the exception.
                   /// </summary>
                   public long findRecordIdByStaffIdAndIsshadow(string staffId, bool isShadow)
                   {
                       WhereCondition condition = CK.K["StaffId"] == staffId;
                       condition = condition && (CK.K["isShadow"] == isShadow);
                       StaffState staffState = DbEntry.GetObject<StaffState>(condition);
                       if (staffState != null)
                       {
                           return staffState.Id ;
                       }
                       throw new Exception("数据异常") ;

                   }

                   /// <summary>
                   /// Removes every row for the staff id, whatever its isShadow value.
                   /// </summary>
                   public void RemoveStaff(string staffId)
                   {

                       List<StaffState> staffStates = DbEntry.From<StaffState>().Where(CK.K["StaffId"] == staffId).Select();
                       foreach (StaffState staffState in staffStates)
                       {
                           DbEntry.Delete(staffState) ;
                       }
                   }


                   public void ClearStaff()
                   {

                       // Rows are read before the transaction opens, and only the deletes run
                       // inside it, so they are committed together.
                       List<StaffState> staffStates = DbEntry.From<StaffState>().Where(WhereCondition.EmptyCondition).Select();
                       DbEntry.UsingTransaction(
                           delegate
                           {
                               foreach (StaffState staffState in staffStates)
                               {
                                   DbEntry.Delete(staffState);
                               }
                           });
                   }

                   /// <summary>
                   /// Returns a single row, or null when none matches. When one staff id has
                   /// several rows, GetObject decides which one comes back.
                   /// </summary>
                   public StaffState getRecordByStaffId(string staffId)
                   {
                       return DbEntry.GetObject<StaffState>(CK.K["StaffId"] == staffId);

                   }
             }

}
