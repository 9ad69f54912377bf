/*
 * Manages the staff rotation queue and the service records behind it. Each staff member has one
 * StaffState row, and the order getAllRecord returns acts as queue order. Most moves delete the
 * row and re-add it with Id 0 so it becomes a new row, while lastId keeps the old Id so CancelWork
 * can reinsert it where it was. FindNextStaff picks a staff, Turn, Assign, Insert or NoTurn mark
 * them working, assignWork writes ServiceState rows grouped by serial, and finishWork or
 * CancelWork make the staff free again. Multi-row changes run inside DbEntry.UsingTransaction, and
 * most queue actions also write an OperRecord log entry.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using charger.DAL;

namespace charger.BLL
{
    public class StaffAssignWork
    {
        /// <summary>
        /// Data access for the queue rows; every queue operation reads and writes through it.
        /// </summary>
        IStaffState staffStateDal_;
        IOperRecord OperRecordDAL_;
        /// <summary>
        /// Supplies chargeMode and time for each service kind, which are used to compute end times.
        /// </summary>
        ServiceKindBLL serviceKind_;
        /// <summary>
        /// Used only to look up staff names for log text.
        /// </summary>
        StaffBLL staff_;
        IStaff StaffDAL_;
        /// <summary>
        /// Decides whether a staff id may perform a service id.
        /// </summary>
        IStaffPercentage staffPercentage_;
        IServiceState serviceState_;
        /// <summary>
        /// Holds the SystemSet setting read in StaffUnRest, which its transaction delegate reads
        /// back.
        /// </summary>
        bool trunRestStaff;

        public StaffAssignWork()
        {
            staffPercentage_ = DalFactory.CreateStaffPercentage();
            staffStateDal_ = DalFactory.CreateStaffState();
            OperRecordDAL_ = DalFactory.CreateOperRecord();
            serviceKind_ = new ServiceKindBLL();
            staff_ = new StaffBLL();
            StaffDAL_ = charger.DAL.DalFactory.CreateStaff();
            serviceState_ = DalFactory.CreateServiceState();
        }

        public List<StaffState> getallStaffState()
        {
            return staffStateDal_.getAllRecord();
        }
        /// <summary>
        /// Adds each staff not yet queued as a free row and logs it, all in one transaction. Staff
        /// already in the queue are skipped without a log entry.
        /// </summary>
        public void addStaffToList(List<Staff> staffList)
        {
            Lephone.Data.DbEntry.UsingTransaction(delegate
            {
                foreach(Staff s in staffList)
                {
                    if (IsStaffInAssginWorkList(s) == false)
                    {
                        StaffState staffState = new StaffState(s.staffId, s.staffName, StaffStateEnum.free);
                        staffStateDal_.AddStaffState(staffState);
                        string OperType = "排钟";
                        string OperDesc = "把员工 " + s.staffId + " 加入排钟队列";
                        OperRecord record = new OperRecord(ThisUserRight.UserName, OperType, OperDesc, DateTime.Now);
                        OperRecordDAL_.AddRecord(record);
                    }
                }
            });
        }

        /// <summary>
        /// Replaces the whole queue with the given rows in the given order. Clearing first and
        /// resetting each Id to 0 makes every row a new insert, so the new Ids follow list order.
        /// lastId is kept as passed in.
        /// </summary>
        public void addsortStaffToList(List<StaffState> staffList)
        {
            Lephone.Data.DbEntry.UsingTransaction(delegate
            {
                staffStateDal_.ClearStaff();
                foreach(StaffState staffState in staffList)
                {
                    staffState.Id = 0;
                    staffStateDal_.AddStaffState(staffState);
                }
            });
        }

        /// <summary>
        /// Does a linear scan of a freshly loaded queue. It is called once per staff, so
        /// addStaffToList rereads the table for every entry.
        /// </summary>
        bool IsStaffInAssginWorkList(Staff staff)
        {
            List<StaffState> stateList = staffStateDal_.getAllRecord();
            foreach(StaffState state in stateList)
            {
                if(state.StaffId == staff.staffId)
                {
                    return true;
                }
            }
            return false;
        }

        bool checkStaffCanWork(String staffId, long serviceId)
        {
            return staffPercentage_.CanDoTheService(staffId, serviceId);
        }

        /// <summary>
        /// Returns the id of the first staff, in queue order, who is free and allowed to do
        /// serviceId, or an empty string if none is. A staff with an appointment triggers a
        /// confirmation. On Cancel they are set aside: put to work as lunzhong with isWork false in
        /// staffworkList, and the scan goes on. Example: for the queue [A free with appointment, B
        /// free], the user cancels for A, so A is added to the list and turned, and B is returned.
        /// </summary>
        public String FindNextStaff(long serviceId, List<Staffwork> staffworkList)
        {
            List<StaffState> staffList = staffStateDal_.getAllRecord();
            for (int i = 0; i < staffList.Count; i++)
            {
                if (checkStaffCanWork(staffList[i].StaffId, serviceId) && staffList[i].state == StaffStateEnum.free)
                {
                    // isAppointment is tested first, so the dialog only appears for staff with an
                    // appointment. Choosing OK falls through to the else branch and returns this
                    // staff.
                    if (staffList[i].isAppointment && MessageBox.Show("该员工有预约：" + staffList[i].appointmentTime.ToString() + staffList[i].appointment,
                        "是否上钟", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        // Searches staffworkList for this staff. j equals Count only when the
                        // staff is absent, which keeps the same staff from being added twice.
                        int j = 0;
                        for (; j < staffworkList.Count; j++)
                        {
                            if (staffworkList[j].staffId == staffList[i].StaffId)
                            {
                                break;
                            }
                        }

                        if (j == staffworkList.Count)
                        {
                            // isWork false makes assignWork call CancelWork for this entry, which
                            // frees the staff and reinserts the row under lastId.
                            staffworkList.Add(new Staffwork(staffList[i].StaffId, staffList[i].StaffName, serviceId, 0, ServiceModeEnum.lunzhong, false));
                            Turn(staffList[i].StaffId, serviceId, 0);
                            // Appends the set-aside id to temp.tmp under WorkPath.path; assignWork
                            // deletes that file inside its transaction.
                            System.IO.File.AppendAllText(WorkPath.path + "\\temp.tmp", staffList[i].StaffId + Environment.NewLine);
                        }
                    }
                    else
                    {
                        return staffList[i].StaffId;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Puts a free staff to work in lunzhong mode and re-adds the row as new, saving the old Id
        /// in lastId for CancelWork. Throws if the staff is not free. If the staff cannot do the
        /// service, nothing happens.
        /// </summary>
        public void Turn(String StaffId, long serviceId, double number)
        {
            if (checkStaffCanWork(StaffId, serviceId))
            {
                StaffState record = staffStateDal_.getRecordByStaffId(StaffId);
                if (record.state == StaffStateEnum.free)
                {
                    // lastId must be taken before Id is reset to 0, or CancelWork could not
                    // restore the old position.
                    record.lastId = record.Id;
                    staffStateDal_.DeleteStaffState(record.Id);
                    record.Id = 0;
                    record.TimeStart = DateTime.Now;
                    record.serviceMode = ServiceModeEnum.lunzhong;
                    record.state = StaffStateEnum.work;
                    staffStateDal_.AddStaffState(record);
                }
                else
                {
                    throw new Exception("该员工正在工作或者休假");
                }
            }
        }

        /// <summary>
        /// Marks a free staff as working in dianzhong mode. When the AssginWorkRemove setting is
        /// on, the row is re-added as new, as in Turn; otherwise it is updated in place and keeps
        /// its Id. Throws when the staff may not do the service; a staff who is not free is left
        /// unchanged.
        /// </summary>
        public void Assign(String StaffId, long serviceId, double number)
        {
            SystemSet s=new SystemSet();
            if (checkStaffCanWork(StaffId, serviceId))
            {
                StaffState record = staffStateDal_.getRecordByStaffId(StaffId);
                if (record.state == StaffStateEnum.free)
                {
                    // In the in-place branch lastId equals the unchanged Id, so CancelWork
                    // reinserts the row under the same Id.
                    record.lastId = record.Id;
                    record.TimeStart = DateTime.Now;
                    record.serviceMode = ServiceModeEnum.dianzhong;
                    record.state = StaffStateEnum.work;
                    if (s.AssginWorkRemove == true)
                    {
                        staffStateDal_.DeleteStaffState(record.Id);
                        record.Id = 0;
                        staffStateDal_.AddStaffState(record);
                    }
                    else
                    {
                        staffStateDal_.ModifyStaffState(record);
                    }
                }
            }
            else
            {
                throw new Exception("该员工不能做该服务");
            }
        }

        /// <summary>
        /// Works like Turn but sets chazhong mode. It throws only when the staff cannot do the
        /// service and leaves a staff who is not free unchanged.
        /// </summary>
        public void Insert(String StaffId, long serviceId, double number)
        {
            if (checkStaffCanWork(StaffId, serviceId))
            {
                StaffState record = staffStateDal_.getRecordByStaffId(StaffId);
                if (record.state == StaffStateEnum.free)
                {
                    record.lastId = record.Id;
                    staffStateDal_.DeleteStaffState(record.Id);
                    record.Id = 0;
                    record.TimeStart = DateTime.Now;
                    record.serviceMode =ServiceModeEnum.chazhong;
                    record.state = StaffStateEnum.work;
                    staffStateDal_.AddStaffState(record);
                }
            }
            else
            {
                throw new Exception("该员工不能做这项服务");
            }
        }

        /// <summary>
        /// Follows the same pattern as Insert, with nopaizhong mode.
        /// </summary>
        public void NoTurn(String StaffId, long serviceId, double number)
        {
            if (checkStaffCanWork(StaffId, serviceId))
            {
                StaffState record = staffStateDal_.getRecordByStaffId(StaffId);
                if (record.state == StaffStateEnum.free)
                {
                    record.lastId = record.Id;
                    staffStateDal_.DeleteStaffState(record.Id);
                    record.Id = 0;
                    record.TimeStart = DateTime.Now;
                    record.serviceMode = ServiceModeEnum.nopaizhong;
                    record.state = StaffStateEnum.work;
                    staffStateDal_.AddStaffState(record);
                }
            }
            else
            {
                throw new Exception("该员工不能做这项服务");
            }
        }

        /// <summary>
        /// Ends one service record and frees its staff only if that staff has no other open
        /// service. flag starts at -1 and counts open records, so flag &lt; 0 means none remain.
        /// Example: a staff with two open services ends one; one remains, flag becomes 0, and the
        /// staff stays at work.
        /// </summary>
        public void finishWork(long recordId)
        {
            List<ServiceState> serviceList = GetAllServiceState();
            String staffId = "";
            foreach (ServiceState state in serviceList)
            {
                // Only an open record matches. For an unknown or already ended recordId, staffId
                // stays empty and no staff is freed.
                if (state.Id == recordId&&state.isEnd==false)
                {
                    state.isEnd = true;
                    state.EndTime = DateTime.Now;
                    staffId = state.staffId;
                    serviceState_.ModifyRecord(state);
                }
            }
            // Reloads the records so the one just ended is seen as closed.
            serviceList = GetAllServiceState();
            {
                int flag = -1;
                foreach(ServiceState state in serviceList)
                {
                    if(state.staffId==staffId&&state.isEnd==false)
                    {
                        flag++;
                    }
                }
                if (flag < 0 && staffId != "")
                {
                    finishWork(staffId);
                }
                // Runs whether or not a staff was freed.
                removerestStaff();
            }
        }
        /// <summary>
        /// Ends every open service of the staff, sets the staff free in place and logs it, all in
        /// one transaction. It then lets removerestStaff reorder resting staff. The row keeps its
        /// Id, so finishing does not move the staff in the queue.
        /// </summary>
        public void finishWork(String StaffId)
        {
            new SystemSet();
            //开启一个事务，更改一条ServiceState，staffState
            List<ServiceState> serviceList = GetAllServiceState();
            Lephone.Data.DbEntry.UsingTransaction(delegate
            {
                foreach (ServiceState state in serviceList)
                {
                    if (state.staffId == StaffId)
                    {
                        if (state.isEnd == false)
                        {
                            state.isEnd = true;
                            state.EndTime = DateTime.Now;
                        }
                        serviceState_.ModifyRecord(state);
                    }
                }
                StaffState record = staffStateDal_.getRecordByStaffId(StaffId);
                record.state = StaffStateEnum.free;
                staffStateDal_.ModifyStaffState(record);

                string OperType = "排钟";
                string OperDesc = "员工 " + StaffId + " " + (staff_.FindStaffById(StaffId).staffName) + " 下钟";
                OperRecord temp = new OperRecord(ThisUserRight.UserName, OperType, OperDesc, DateTime.Now);
                OperRecordDAL_.AddRecord(temp);
            });
            // Runs after the transaction delegate returns.
            removerestStaff();
        }
        /// <summary>
        /// Adds a free row with no log entry and no duplicate check.
        /// </summary>
        void AddStaff(Staff staff)
        {
            StaffState staffState = new StaffState(
                staff.staffId, staff.staffName, StaffStateEnum.free);
            staffStateDal_.AddStaffState(staffState);
        }

        /// <summary>
        /// Puts a staff on rest unless they are working, in which case a message box is shown and
        /// nothing changes. The rest state and its log entry are written in one transaction, and
        /// the row keeps its Id.
        /// </summary>
        public void StaffRest(String staffId)
        {
            StaffState s = staffStateDal_.getRecordByStaffId(staffId);
            if (s.state == StaffStateEnum.work)
            {
                MessageBox.Show("该员工正在工作，请先下钟再休假");
                return;
            }
            {
                string OperType = "排钟";
                string OperDesc = "员工 " + staffId + " " + (staff_.FindStaffById(staffId).staffName) + " 休假";
                OperRecord op = new OperRecord(ThisUserRight.UserName, OperType, OperDesc, DateTime.Now);
                s.state = StaffStateEnum.rest;
                Lephone.Data.DbEntry.UsingTransaction(delegate
                {
                    OperRecordDAL_.AddRecord(op);
                    staffStateDal_.ModifyStaffState(s);
                });
            }
        }

        /// <summary>
        /// Returns a resting staff to free; any other state is ignored. With trunRestStaff on, the
        /// row is updated in place; otherwise it is re-added as a new row.
        /// </summary>
        public void StaffUnRest(String staffId)
        {
            
            StaffState s = staffStateDal_.getRecordByStaffId(staffId);
            if(s.state == StaffStateEnum.rest)
            {
                s.state = StaffStateEnum.free;
               
                {
                    string OperType = "排钟";
                    string OperDesc = "员工 " + staffId + " " + (staff_.FindStaffById(staffId).staffName) + " 取消休假";
                    OperRecord op = new OperRecord(ThisUserRight.UserName, OperType, OperDesc, DateTime.Now);
                    SystemSet sy = new SystemSet();
                    trunRestStaff = sy.trunRestStaff;
                    Lephone.Data.DbEntry.UsingTransaction(delegate
                    {
                        if (trunRestStaff)
                        {
                            OperRecordDAL_.AddRecord(op);
                            staffStateDal_.ModifyStaffState(s);
                        }
                        else
                        {
                            OperRecordDAL_.AddRecord(op);
                            staffStateDal_.DeleteStaffState(s.Id);
                            s.Id = 0l;
                            staffStateDal_.AddStaffState(s);
                        }
                    });
                }
            }
        }


        /// <summary>
        /// Extends every open service in a serial by number units and moves the matching staff's
        /// TimeEnd by the same amount. chargeMode 1 adds time * number minutes; any other mode adds
        /// number hours. Example: time 45 and number 2 give 90 minutes, while a mode other than 1
        /// with number 1.5 gives 1.5 hours.
        /// </summary>
        public void AddNumberForSerial(int Serial, double number)
        {
            List<ServiceState> list = serviceState_.GetAllRecordForSerial(Serial);
            foreach (ServiceState i in list)
            {
                if (i.isEnd == false)
                {

                    ServiceKind s = serviceKind_.FindServiceKindById(i.serviceId);
                    if (s.chargeMode == 1)
                    {
                        i.EndTime = i.EndTime.AddMinutes((s.time * number));
                    }
                    else
                    {
                        i.EndTime = i.EndTime.AddHours(number);
                    }
                    serviceState_.ModifyRecord(i);
                    // Reloaded for each open service, so a staff with several open services in the
                    // serial gets each extension added to TimeEnd.
                    List<StaffState> staffStateList = staffStateDal_.getAllRecord();
                    foreach (StaffState j in staffStateList)
                    {
                        if (j.StaffId == i.staffId)
                        {
                            if (s.chargeMode == 1)
                            {
                                j.TimeEnd = j.TimeEnd.AddMinutes((s.time * number));
                            }
                            else
                            {
                                j.TimeEnd = j.TimeEnd.AddHours(number);
                            }
                            staffStateDal_.ModifyStaffState(j);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Applies the same extension as AddNumberForSerial to the records returned for recordId.
        /// </summary>
        public void AddNumberForRecord(int recordId, double number)
        {
            List<ServiceState> list = serviceState_.GetAllRecordForRecord(recordId);
            foreach (ServiceState i in list)
            {
                if (i.isEnd == false)
                {

                    ServiceKind s = serviceKind_.FindServiceKindById(i.serviceId);
                    if (s.chargeMode == 1)
                    {
                        i.EndTime = i.EndTime.AddMinutes((s.time * number));
                    }
                    else
                    {
                        i.EndTime = i.EndTime.AddHours(number);
                    }
                    serviceState_.ModifyRecord(i);
                    List<StaffState> staffStateList = staffStateDal_.getAllRecord();
                    foreach (StaffState j in staffStateList)
                    {
                        if (j.StaffId == i.staffId)
                        {
                            if (s.chargeMode == 1)
                            {
                                j.TimeEnd = j.TimeEnd.AddMinutes((s.time * number));
                            }
                            else
                            {
                                j.TimeEnd = j.TimeEnd.AddHours(number);
                            }
                            staffStateDal_.ModifyStaffState(j);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When trunRestStaff is on, walks the queue from the front and re-adds each resting staff
        /// as a new row, stopping at the first free staff; working staff are passed over. Example:
        /// for [R1 rest, W work, F free, R2 rest], only R1 is moved. Each move has its own
        /// transaction.
        /// </summary>
        public void removerestStaff()
        {
             SystemSet sy = new SystemSet();
             if (sy.trunRestStaff == false)
             {
                return;
             }
             // This is a snapshot, so re-added rows are not visited again in this pass.
             List<StaffState> record = staffStateDal_.getAllRecord();
             for (int i = 0; i < record.Count; i++)
                {
                    if (record[i].state == StaffStateEnum.rest)
                    {

                        Lephone.Data.DbEntry.UsingTransaction(delegate
                        {
                            staffStateDal_.DeleteStaffState(record[i].Id);
                            record[i].Id = 0;
                            staffStateDal_.AddStaffState(record[i]);
                        });
                    }
                    else if (record[i].state == StaffStateEnum.free)
                    {
                        break;
                    }
                }
        }

        /// <summary>
        /// Moves all services of the other serials onto the first serial in one transaction. The
        /// first entry is removed from the caller's list, and an empty list throws on
        /// serialList[0].
        /// </summary>
        public void mergeSerial(List<int> serialList)
        {
            //开启一个事务，将serial中的所有的服务合并在第一个serial中
            Lephone.Data.DbEntry.UsingTransaction(delegate
            {
                int baseSerial = serialList[0];
                serialList.RemoveAt(0);
                foreach (int i in serialList)
                {
                    List<ServiceState> list = serviceState_.GetAllRecordForSerial(i);
                    foreach(ServiceState j in list)
                    {
                        j.Serial = baseSerial;
                        serviceState_.ModifyRecord(j);
                    }
                }
            });
        }

        /// <summary>
        /// Returns all service records of a serial, whether ended or not.
        /// </summary>
        public List<ServiceState> GetCostInfo(int serial)
        {
            return serviceState_.GetAllRecordForSerial(serial);
        }

        public List<ServiceState> GetAllRecordForRecord(int recordId)
        {
            return serviceState_.GetAllRecordForRecord(recordId);
        }

        public List<ServiceState> GetAllServiceState()
        {
            return serviceState_.GetAllRecord();
        }

        public void DeleteRecordByRecordId(int recordId)
        {
            serviceState_.DeleteRecord(recordId);
        }

        /// <summary>
        /// Deletes the given records together in one transaction.
        /// </summary>
        public void DeleteRecordByServiceStateList(List<ServiceState> serviceStateList)
        {
            Lephone.Data.DbEntry.UsingTransaction(delegate
            {
                foreach (ServiceState i in serviceStateList)
                {
                    serviceState_.DeleteRecord(i.Id);
                }
            });
        }

        /// <summary>
        /// Deletes a service record with a log entry. If its staff then has no open service left,
        /// CancelWork undoes the staff's turn. The first record returned for recordId is used, and
        /// an empty result throws. Deleting before counting keeps the cancelled record out of the
        /// count; flag &lt; 0 means none are open.
        /// </summary>
        public void CannelService(int recordId)
        {
            //开启事务，写操作日志，修改ServiceState,修改staffState
            Lephone.Data.DbEntry.UsingTransaction(delegate
            {
                ServiceState serviceState = serviceState_.GetAllRecordForRecord(recordId)[0];
                string OperType = "排钟";
                string OperDesc = "员工 " + serviceState.staffId + " " + (staff_.FindStaffById(serviceState.staffId).staffName) +
                    " " + serviceState.StartTime.ToString() + " 上钟,该服务被取消";
                OperRecord temp = new OperRecord(ThisUserRight.UserName, OperType, OperDesc, DateTime.Now);
                OperRecordDAL_.AddRecord(temp);
                string staffId = serviceState.staffId;
                serviceState_.DeleteRecord(recordId);
                List<ServiceState> serviceStateList = serviceState_.GetAllRecord();
                int flag = -1;
                foreach (ServiceState i in serviceStateList)
                {
                    if (i.staffId == staffId && i.isEnd == false)
                    {
                        flag++;
                    }
                }
                if (flag < 0 && staffId != "")
                {
                    CancelWork(staffId);
                }

            });
        }

        /// <summary>
        /// Makes a staff free again at the queue position held before they were put to work. The
        /// current row is deleted and reinserted with Id = lastId through raw SQL so the explicit
        /// Id is kept. Start and end times are reset to 1900-01-01, which this code uses as the
        /// empty date.
        /// </summary>
        public void CancelWork(String staffId)
        {
            Lephone.Data.DbEntry.UsingTransaction(delegate
            {
                StaffState record = staffStateDal_.getRecordByStaffId(staffId);
                staffStateDal_.DeleteStaffState(record.Id);
                record.Id = record.lastId;
                record.state = StaffStateEnum.free;
                record.TimeStart = DateTime.Parse("1900-01-01");
                record.TimeEnd = DateTime.Parse("1900-01-01");
                // Text values pass through EscapeSqlText. State, mode and lastId are written as
                // numbers, and isAppointment as 1 or 0.
                string inSql = string.Format("insert into [StaffState](Id,StaffId,StaffName, state, TimeStart, TimeEnd, serviceMode, isAppointment, appointmentTime, appointment, lastId)" +
                    "VALUES({0}, '{1}', '{2}', {3}, '{4}', '{5}', {6}, {7}, '{8}', '{9}', {10})", record.Id, EscapeSqlText(record.StaffId), EscapeSqlText(record.StaffName), record.state,
                    record.TimeStart.ToString("yyyy-MM-dd HH:mm:ss"), record.TimeEnd.ToString("yyyy-MM-dd HH:mm:ss"),
                    record.serviceMode, record.isAppointment ? 1 : 0, record.appointmentTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    EscapeSqlText(record.appointment), record.lastId);
                
                (Lephone.Data.DbEntry.Context as Lephone.Data.SqlEntry.DataProvider).ExecuteNonQuery(inSql);

            });
        }

        /// <summary>
        /// Doubles single quotes so text fits inside a quoted SQL literal. null stays null, which
        /// string.Format writes as an empty string, giving ''.
        /// </summary>
        static String EscapeSqlText(String text)
        {
            return text == null ? null : text.Replace("'", "''");
        }

        /// <summary>
        /// Attaches an appointment that FindNextStaff will ask about; the queue position does not
        /// change.
        /// </summary>
        public void AddAppointment(String staffId, DateTime appointmentTime, String appointment)
        {
            StaffState record = staffStateDal_.getRecordByStaffId(staffId);
            record.isAppointment = true;
            record.appointmentTime = appointmentTime;
            record.appointment = appointment;
            staffStateDal_.ModifyStaffState(record);
        }

        /// <summary>
        /// Clears the appointment, using the 1900-01-01 date and an empty text.
        /// </summary>
        public void CancelAppointment(String staffId)
        {
            StaffState record = staffStateDal_.getRecordByStaffId(staffId);
            record.isAppointment = false;
            record.appointmentTime = DateTime.Parse("1900-01-01");
            record.appointment = "";
            staffStateDal_.ModifyStaffState(record);
        }

        /// <summary>
        /// Skips a staff's turn by re-adding their row as new in whatever state it is in, logged in
        /// the same transaction. lastId is not updated.
        /// </summary>
        public void jumpOverTrun(String staffId)
        {
            StaffState record = staffStateDal_.getRecordByStaffId(staffId);
            string OperType = "排钟";
            string OperDesc = "员工 " + staffId + " " + (staff_.FindStaffById(staffId).staffName) + " 跳轮";
            OperRecord op = new OperRecord(ThisUserRight.UserName, OperType, OperDesc, DateTime.Now);
            Lephone.Data.DbEntry.UsingTransaction(delegate
            {
                OperRecordDAL_.AddRecord(op);
                staffStateDal_.DeleteStaffState(record.Id);
                record.Id = 0;
                staffStateDal_.AddStaffState(record);
            });
        }

        /// <summary>
        /// Commits a proposed assignment in one transaction. Entries with isWork true get a
        /// ServiceState under serial, a TimeStart and TimeEnd update on the staff row, and a log
        /// entry. The other entries are undone with CancelWork. temp.tmp is deleted at the end.
        /// </summary>
        public void assignWork(List<Staffwork> staffList, int serial)
        {
            List<StaffState> record = staffStateDal_.getAllRecord();
            Lephone.Data.DbEntry.UsingTransaction(delegate
            {
                foreach (Staffwork staff in staffList)
                {

                    if (staff.isWork == true)
                    {
                        // Computes the duration in hours. chargeMode 2 uses number as hours; other
                        // modes use number * time / 60. Example: time 90 and number 2 give 3
                        // hours.
                        double baseTime = 0;
                        if (serviceKind_.FindServiceKindById(staff.serviceId).chargeMode == 2)
                        {
                            baseTime = staff.number;
                        }
                        else
                        {
                            baseTime = staff.number * (serviceKind_.FindServiceKindById(staff.serviceId).time / 60.0);
                        }
                        int seMode = 0;
                        // chazhong is stored as lunzhong in the service record, while the log
                        // below keeps the mode as chosen.
                        if (staff.serviceMode == ServiceModeEnum.chazhong)
                        {
                            seMode = ServiceModeEnum.lunzhong;
                        }
                        else
                        {
                            seMode = staff.serviceMode;
                        }
                        ServiceState serviceState = new ServiceState(serial, staff.serviceId,
                            staff.staffId, seMode, DateTime.Now, DateTime.Now.AddHours(baseTime), false);
                        // Uses the snapshot taken before the transaction.
                        for (int i = 0; i < record.Count; i++)
                        {
                            if (record[i].StaffId == staff.staffId)
                            {
                                record[i].TimeStart = DateTime.Now;
                                record[i].TimeEnd = DateTime.Now.AddHours(baseTime);
                                staffStateDal_.ModifyStaffState(record[i]);
                            }
                        }
                        serviceState_.AddRecord(serviceState);
                        string OperType = "排钟";
                        string OperDesc = "";
                        string OperDesc2 = "员工 " + staff.staffId + " " + (staff_.FindStaffById(staff.staffId).staffName) + " ";
                        // A mode outside these four leaves the text empty, so only the staff id
                        // and name are logged.
                        if (staff.serviceMode == ServiceModeEnum.lunzhong)
                        {
                            OperDesc = "轮钟";
                        }
                        else if (staff.serviceMode == ServiceModeEnum.dianzhong)
                        {
                            OperDesc = "点钟";

                        }
                        else if (staff.serviceMode == ServiceModeEnum.chazhong)
                        {
                            OperDesc = "插钟";

                        }
                        else if (staff.serviceMode == ServiceModeEnum.nopaizhong)
                        {
                            OperDesc = "不排钟";

                        }
                        OperDesc2 += OperDesc;
                        OperRecord temp = new OperRecord(ThisUserRight.UserName, OperType, OperDesc2, DateTime.Now);
                        OperRecordDAL_.AddRecord(temp);
                    }
                    else
                    {
                        CancelWork(staff.staffId);
                    }
                }
                System.IO.File.Delete(WorkPath.path + "\\temp.tmp");
            });
        }

        /// <summary>
        /// Undoes every proposed entry, whatever its isWork value.
        /// </summary>
        public void cancelAssignWork(List<Staffwork> staffList)
        {
            Lephone.Data.DbEntry.UsingTransaction(delegate
            {
                foreach (Staffwork staff in staffList)
                {
                    CancelWork(staff.staffId);
                }
            });

        }

        public void RemoveStaff(String staffId)
        {
            staffStateDal_.RemoveStaff(staffId);
        }

        public void ClearStaff()
        {
            staffStateDal_.ClearStaff();
        }

        public void AddappendService(ServiceState service)
        {
            serviceState_.AddRecord(service);
        }

        public ServiceState FindServiceStateById(int recordId)
        {
            return serviceState_.FindServiceStateById(recordId);
        }


    }
}
