using System;

namespace PlugsInInterface
{
    /// <summary>
    /// 服务属性
    /// </summary>
    public class ServiceInfo
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public string ServiceName;
        /// <summary>
        /// 收费方式
        /// </summary>
        public int chargerMode;
        /// <summary>
        /// 单价
        /// </summary>
        public double price;
        /// <summary>
        /// 服务时长
        /// </summary>
        public double serviceTime;
        /// <summary>
        /// 计费时长
        /// </summary>
        public double Time;
        /// <summary>
        /// 数量
        /// </summary>
        public double number;
        /// <summary>
        /// 折扣
        /// </summary>
        public double agio;
        /// <summary>
        /// 金额
        /// </summary>
        public double money;
        /// <summary>
        /// 是否会员
        /// </summary>
        public bool IsMember;
        /// <summary>
        /// 服务开始时间
        /// </summary>
        public DateTime TimeFrom;
        /// <summary>
        /// 服务结束时间
        /// </summary>
        public DateTime TimeTo;
        /// <summary>
        /// 员工类型
        /// </summary>
        public string staffKind;

        /// <summary>
        /// Leaves every field at its default: null strings, zeros, false and DateTime.MinValue.
        /// </summary>
        public ServiceInfo() { }

        /// <summary>
        /// Stores each argument exactly as given, with no checks. Money is not derived from price,
        /// number or agio here. Eight numeric parameters sit side by side, so swapped arguments
        /// still compile.
        /// </summary>
        public ServiceInfo(string _ServiceName, int _chargerMode, double _price, double _serviceTime, double _Time,
                            double _number, double _agio, double _money, bool _IsMember, DateTime _TimeFrom, DateTime _TimeTo,
                            string _staffKind)
        {
            ServiceName = _ServiceName;
            chargerMode = _chargerMode;
            price = _price;
            serviceTime = _serviceTime;
            // Time and serviceTime are set independently. Neither is computed from TimeFrom and
            // TimeTo.
            Time = _Time;
            number = _number;
            agio = _agio;
            money = _money;
            IsMember = _IsMember;
            TimeFrom = _TimeFrom;
            TimeTo = _TimeTo;
            staffKind = _staffKind;
        }
    }
}
