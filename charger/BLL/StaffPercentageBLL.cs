/*
 * Wraps an IStaffPercentage data-access object from DalFactory and forwards most calls to it
 * unchanged. The batch save is the exception: it turns a list of staff percentage settings into
 * upserts keyed on staff id, service kind id and mode, all run inside one DbEntry transaction. The
 * deletes by staff id and by service id let settings be cleared when the matching staff member or
 * service item is removed.
 */
using System.Collections.Generic;
using charger.Model;
using charger.DAL;
using System.Windows.Forms;
using Lephone.Data;
namespace charger.BLL
{
    class StaffPercentageBLL
    {
        IStaffPercentage StaffPercentageDAL_;
        public StaffPercentageBLL()
        {
            StaffPercentageDAL_ = DalFactory.CreateStaffPercentage();
        }
        public void AddRecord(StaffPercentage record)
        {
            StaffPercentageDAL_.AddRecord(record);
        }
        public void AddRecordList(List<StaffPercentage> recordList)
        {
            // The lookup, delete and add for every item run inside one UsingTransaction call, so
            // the whole list is saved as one unit of work. An empty list does nothing.
            DbEntry.UsingTransaction(() =>
            {
                List<StaffPercentage> temp;
                foreach (StaffPercentage item in recordList)
                {
                    //如果已经存在，则存储更新；如果不存在，则存储新添；
                    temp = this.StaffPercentageDAL_.FindPercentageByCondition(item.staffId, item.serviceKindId,item.mode);
                    if (temp.Count == 0)
                    {
                        this.StaffPercentageDAL_.AddRecord(item);
                    }
                    else
                    {
                        // An existing record is replaced rather than edited. Only the first match,
                        // temp[0], is deleted by its Id, and then the new item is added, so the
                        // stored row takes the item's values and whatever Id the add gives it.
                        this.StaffPercentageDAL_.DeleteRecordByRecordId(temp[0].Id);
                        this.StaffPercentageDAL_.AddRecord(item);
                    }
                }
            });
                
            
        }

        /// <summary>
        /// 根据员工编码加载员工提成
        /// </summary>
        /// <param name="staffId"></param>
        public List<StaffPercentage>FindRecordByStaffId(string staffId)
        {
            return StaffPercentageDAL_.FindRecordByStaffId(staffId);
        }
        /// <summary>
        /// 加载员工主页提成设置界面
        /// </summary>
        /// <returns></returns>
        public List<StaffPercentage> GetAllRecord()
        {
            return StaffPercentageDAL_.GetAllRecord();
        }

        public List<StaffPercentage> FindPercentageByCondition(string StaffId, long serviceKind,int Mode)
        {
            return StaffPercentageDAL_.FindPercentageByCondition(StaffId, serviceKind,Mode);
        }
       /// <summary>
       /// 若删除某一员工，删除对就员工的员工提成设置
       /// </summary>
       /// <param name="staffId"></param>
        public void DeleteRecordByStaffId(string staffId)
        {
            StaffPercentageDAL_.DeleteRecordByStaffId(staffId);
        }

        /// <summary>
        /// 删除某一服务项目，则删除相应的员工提成设置
        /// </summary>
        /// <param name="id"></param>
        public void DeleteRecordByServiceId(int id)
        {
            StaffPercentageDAL_.DeleteRecordByServiceId(id);
        }
        /// <summary>
        /// 修改某一员工，设置相应的提成
        /// </summary>
        /// <param name="staffPercentage"></param>
        public void ModifyStaffPercentage(StaffPercentage staffPercentage)
        {
            StaffPercentageDAL_.ModifyStaffPercentage(staffPercentage);
        }

        public void DeleteRecordByRecordId(int Id)
        {
            StaffPercentageDAL_.DeleteRecordByRecordId(Id);
        }
        public StaffPercentage FindPercentageByRecordId(int recordId)
        {
            return StaffPercentageDAL_.FindPercentageByRecordId(recordId);
        }
    }
   
}
