/*
 * DbEntry entity for one shift handover. It records the outgoing and incoming users, the shift
 * times and the cash figures. Every field is set as given by the full constructor, and nothing is
 * derived or checked here.
 */
using System;
using Lephone.Data.Definition;

namespace charger
{
    /// <summary>
    /// 交班记录
    /// </summary>
    public class ConnectWorkRecord : DbObject
    {
        /// <summary>
        /// String columns are declared with length 512.
        /// </summary>
        [Length(512)]
        public string offDutyUser;
        public DateTime onDutyTime;
        public DateTime offDutyTime;
        public double lastLeaveMoney;
        public double income;
        public double shouldMoney;
        public double realMoney;
        public double turnInMoney;
        /// <summary>
        /// The difference is stored as passed in, not computed from the other fields. The
        /// unusual-handover query compares realMoney with shouldMoney and does not read this field.
        /// </summary>
        public double difference;
        public double leaveMoney;
        [Length(512)]
        public string onDutyUser;
        [Length(512)]
        public string remark;

        /// <summary>
        /// The empty constructor leaves every field at its default value: null strings, zero
        /// amounts and DateTime.MinValue.
        /// </summary>
        public ConnectWorkRecord() { }

        public ConnectWorkRecord(string _offDutyUser, DateTime _onDutyTime, DateTime _offDutyTime, double _lastLeaveMoney,
            double _income, double _shouldMoney, double _realMoney, double _turnInMoney, double _difference,
            double _leaveMoney, string _onDutyUser, string _remark)
        {
            offDutyUser = _offDutyUser;
            onDutyTime = _onDutyTime;
            offDutyTime = _offDutyTime;
            lastLeaveMoney = _lastLeaveMoney;
            income = _income;
            shouldMoney = _shouldMoney;
            realMoney = _realMoney;
            turnInMoney = _turnInMoney;
            difference = _difference;
            leaveMoney = _leaveMoney;
            onDutyUser = _onDutyUser;
            remark = _remark;
        }
    }
}
