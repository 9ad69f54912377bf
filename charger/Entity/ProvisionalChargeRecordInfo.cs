using System;
using System.Reflection;
using Lephone.Data.Definition;

namespace charger
{
    /// <summary>
    ///  挂账信息
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public class ProvisionalChargeRecordInfo : DbObject
    {
        /// <summary>
        /// Each string field declared with Length(512) is limited to 512 characters.
        /// </summary>
        [Length(512)]
        public string user;
        public double money;
        [Length(512)]
        public string staffId;
        [Length(512)]
        public string staffName;
        public long serviceKind;
        public double Number;
        public int mode;
        public DateTime time;
        public int appraisai;
        #region Constructors

        /// <summary>
        /// Rebuilds a record whose id is already known, copying _RecordId into the inherited Id.
        /// </summary>
        public ProvisionalChargeRecordInfo(Int64 _RecordId, string _user, Double _money, string _staffId, string _staffName, Int64 _serviceKind, Double _Number, int _mode, DateTime _time, int _appraisai)
        {
            this.Id = _RecordId;
            user = _user;
            money = _money;
            time = _time;
            staffId = _staffId;
            staffName = _staffName;
            serviceKind = _serviceKind;
            Number = _Number;
            mode = _mode;
            appraisai = _appraisai;
        }

        public ProvisionalChargeRecordInfo()
        {
        }

        /// <summary>
        /// Takes the same fields as the constructor above but no id, so Id keeps whatever default
        /// DbObject gives it.
        /// </summary>
        public ProvisionalChargeRecordInfo(string _user, Double _money, string _staffId, string _staffName, Int64 _serviceKind, Double _Number, int _mode, DateTime _time, int _appraisai)
        {

            user = _user;
            money = _money;
            time = _time;
            staffId = _staffId;
            staffName = _staffName;
            serviceKind = _serviceKind;
            Number = _Number;
            mode = _mode;
            appraisai = _appraisai;
        }
        #endregion

    }


}
