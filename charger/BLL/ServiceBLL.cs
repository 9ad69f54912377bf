using System;
using System.Collections.Generic;
using charger.DAL;
using Lephone.Data;

namespace charger.BLL
{
    /// <summary>
    /// 积分兑换礼品设置
    /// </summary>
    class PresentBLL
    {
        public List<PresentInfo> GetAllPresent()
        {
            return DbEntry.From<PresentInfo>().Where(WhereCondition.EmptyCondition).Select();
        }

        public void AddPresent(PresentInfo present)
        {
            DbEntry.Save(present);
        }

        /// <summary>
        /// Removes every present whose score equals the given value, so presents sharing a score
        /// are deleted together.
        /// </summary>
        public void DeletePresent(double score)
        {
            foreach (PresentInfo present in DbEntry.From<PresentInfo>().Where(CK.K["score"] == score).Select())
            {
                DbEntry.Delete(present);
            }
        }
    }

    /// <summary>
    /// 服务项目
    /// </summary>
    class ServiceKindBLL
    {
        public void AddServiceKind(ServiceKind serviceKind)
        {
            DbEntry.Save(serviceKind);
        }

        public void DeleteServiceKind(long id)
        {
            ServiceKind serviceKind = FindServiceKindById(id);
            if (serviceKind != null)
            {
                DbEntry.Delete(serviceKind);
            }
        }

        public void ModifyServiceKind(ServiceKind serviceKind)
        {
            // Uses the same Save call as AddServiceKind.
            DbEntry.Save(serviceKind);
        }

        public List<ServiceKind> GetAllServiceKind()
        {
            return DbEntry.From<ServiceKind>().Where(WhereCondition.EmptyCondition).Select();
        }

        /// <summary>
        /// 无此项目时返回 null
        /// </summary>
        public ServiceKind FindServiceKindById(long id)
        {
            return DbEntry.GetObject<ServiceKind>(CK.K["Id"] == id);
        }

        public ServiceKind FindServiceKindByName(string name)
        {
            // Returns null when no kind has this name.
            return DbEntry.GetObject<ServiceKind>(CK.K["serviceKindName"] == name);
        }
    }

    /// <summary>
    /// 员工
    /// </summary>
    class StaffBLL
    {
        IStaff staffDAL_ = DalFactory.CreateStaff();

        public void AddStaff(Staff staff)
        {
            staffDAL_.AddStaff(staff);
        }

        /// <summary>
        /// 删除员工及其提成设置与排钟记录；还有未结帐的服务时不删除
        /// </summary>
        public void DeleteStaff(string staffId)
        {
            DbEntry.UsingTransaction(delegate
            {
                // The check runs inside the transaction. Any service-state row with this staff id
                // blocks the delete, and the exception rolls everything back.
                if (DalFactory.CreateServiceState().GetAllRecord().Exists(s => s.staffId == staffId))
                {
                    throw new Exception("该员工还有未结帐的服务");
                }
                staffDAL_.DeleteStaff(staffId);
                DalFactory.CreateStaffPercentage().DeleteRecordByStaffId(staffId);
                DalFactory.CreateStaffState().RemoveStaff(staffId);
            });
        }

        public Staff FindStaffById(string staffId)
        {
            return staffDAL_.FindStaffById(staffId);
        }

        public List<Staff> GetAllStaff()
        {
            return staffDAL_.GetAllStaff();
        }

        /// <summary>
        /// 修改员工资料，排钟记录中的姓名一起改
        /// </summary>
        public void ModifyStaff(Staff staff)
        {
            DbEntry.UsingTransaction(delegate
            {
                // The staff row and the queue entry's copy of the name change together. If the
                // staff is not in the queue, only the staff row is updated.
                staffDAL_.ModifyStaff(staff);
                IStaffState staffStateDAL = DalFactory.CreateStaffState();
                StaffState staffState = staffStateDAL.getRecordByStaffId(staff.staffId);
                if (staffState != null)
                {
                    staffState.StaffName = staff.staffName;
                    staffStateDAL.ModifyStaffState(staffState);
                }
            });
        }
    }
}
