/*
 * Persists one customer transaction row (open, top-up, charge, card change) with customer,
 * cashier, staff, service, amounts and time. Three constructors chain into the 16-argument one.
 * That constructor is the only one that assigns the declared fields, so a new field must be added
 * there and passed through by the other two.
 */
using System;
using Lephone.Data.Definition;

namespace charger
{
    /// <summary>
    /// 消费记录（开户、充值、收费、换卡）
    /// </summary>
    public class CostInfo : DbObject
    {
        [Length(512)]
        public string customerName;
        [Length(512)]
        public string cardNo;
        [Length(512)]
        public string CustomerKind;
        public double agio;
        [Length(512)]
        public string operationKind;
        [Length(512)]
        public string userName;
        [Length(512)]
        public string staffId;
        [Length(512)]
        public string staffName;
        public long serviceKind;
        public double Number;
        public double money;
        public double leftMoney;
        public DateTime time;
        public int appraisai;
        public int mode;
        public double presentMoney;

        public CostInfo() { }

        /// <summary>
        /// Short form for transactions without a service: staffId and staffName become empty
        /// strings, serviceKind, Number, appraisai and mode become 0, and the remaining arguments
        /// pass through unchanged.
        /// </summary>
        public CostInfo(string _customerName, string _cardNo, string _CustomerKind, double _agio, string _operationKind,
            string _userName, double _money, double _leftMoney, DateTime _time, double _presentMoney)
            : this(_customerName, _cardNo, _CustomerKind, _agio, _operationKind, _userName, "", "", 0, 0,
                _money, _leftMoney, _time, 0, 0, _presentMoney)
        {
        }

        /// <summary>
        /// Assigns each declared field from the matching parameter; Id is not touched here.
        /// </summary>
        public CostInfo(string _customerName, string _cardNo, string _CustomerKind, double _agio, string _operationKind,
            string _userName, string _staffId, string _staffName, long _serviceKind, double _Number, double _money,
            double _leftMoney, DateTime _time, int _appraisai, int _mode, double _presentMoney)
        {
            customerName = _customerName;
            cardNo = _cardNo;
            CustomerKind = _CustomerKind;
            agio = _agio;
            operationKind = _operationKind;
            userName = _userName;
            staffId = _staffId;
            staffName = _staffName;
            serviceKind = _serviceKind;
            Number = _Number;
            money = _money;
            leftMoney = _leftMoney;
            time = _time;
            appraisai = _appraisai;
            mode = _mode;
            presentMoney = _presentMoney;
        }

        /// <summary>
        /// The chained constructor runs before this body, so all fields are set first and Id last.
        /// For example, _recordId 42 yields a record with Id 42 and every other field as given, so
        /// a stored row can be rebuilt together with its key.
        /// </summary>
        public CostInfo(long _recordId, string _customerName, string _cardNo, string _CustomerKind, double _agio,
            string _operationKind, string _userName, string _staffId, string _staffName, long _serviceKind,
            double _Number, double _money, double _leftMoney, DateTime _time, int _appraisai, int _mode, double _presentMoney)
            : this(_customerName, _cardNo, _CustomerKind, _agio, _operationKind, _userName, _staffId, _staffName,
                _serviceKind, _Number, _money, _leftMoney, _time, _appraisai, _mode, _presentMoney)
        {
            this.Id = _recordId;
        }
    }
}
