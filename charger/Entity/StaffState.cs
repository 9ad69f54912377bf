/*
 * Persists one entry of the staff rotation queue: who the employee is, a state code, service start
 * and end, mode, appointment details and lastId.
 */
using System;
using Lephone.Data.Definition;

namespace charger
{
    /// <summary>
    /// 排钟队列（按 Id 排序即队列顺序）
    /// </summary>
    public class StaffState : DbObject
    {
        [Length(512)]
        public string StaffId;
        [Length(512)]
        public string StaffName;
        public int state;
        public DateTime TimeStart;
        public DateTime TimeEnd;
        public int serviceMode;
        public bool isAppointment;
        public DateTime appointmentTime;
        [Length(512)]
        public string appointment;
        public long lastId;

        public StaffState()
        {
            // All three DateTime fields get the same sentinel date and appointment gets an empty
            // string, so a new row never carries DateTime.MinValue or null there.
            TimeStart = TimeEnd = appointmentTime = DateTime.Parse("1900-01-01");
            appointment = "";
        }

        /// <summary>
        /// ": this()" runs first, so the sentinel defaults are already in place before the three
        /// given fields are set.
        /// </summary>
        public StaffState(string _StaffId, string _StaffName, int _state) : this()
        {
            StaffId = _StaffId;
            StaffName = _StaffName;
            state = _state;
        }
    }
}
