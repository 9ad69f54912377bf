/*
 * Plain types for staff workload reports and rotation. StaffWorkCount and StaffWorkDetail are
 * report rows. Staffwork is one staff assignment, built through its only constructor. Two static
 * classes name the integer codes for staff state and service mode.
 */
namespace charger
{
    /// <summary>
    /// 员工工作量统计
    /// </summary>
    public class StaffWorkCount
    {
        public string staffId;
        public string staffName;
        public double turnCount;
        public double AssginCount;
        public double NoTurnCount;
        public double Count;
        public double Money;
        /// <summary>
        /// The other counts are double and can hold fractional values; this tally is an int.
        /// </summary>
        public int AssginCountNumber;
    }

    /// <summary>
    /// 员工工作明细
    /// </summary>
    public class StaffWorkDetail
    {
        public string Time;
        public string staffId;
        public string staffName;
        public string service;
        public double turnCount;
        public double AssginCount;
        public double NoTurnCount;
        public double Count;
        public double money;
    }

    /// <summary>
    /// 排钟时一名员工的安排；serviceMode 1 点钟，2 轮钟，3 不排钟，4 插钟
    /// </summary>
    public class Staffwork
    {
        public string staffId;
        public string staffName;
        public long serviceId;
        public double number;
        public int serviceMode;
        public bool isWork;

        /// <summary>
        /// Sets every field; with no parameterless constructor, each Staffwork must be created with
        /// all six values.
        /// </summary>
        public Staffwork(string _staffId, string _staffName, long _serviceId, double _number, int _serviceMode, bool _isWork)
        {
            staffId = _staffId;
            staffName = _staffName;
            serviceId = _serviceId;
            number = _number;
            serviceMode = _serviceMode;
            isWork = _isWork;
        }
    }

    /// <summary>
    /// 员工状态：1 上钟，2 空闲，3 休假
    /// </summary>
    public static class StaffStateEnum
    {
        /// <summary>
        /// These are const, so their values are compiled into each caller, and changing one means
        /// rebuilding everything that uses it.
        /// </summary>
        public const int work = 1;
        public const int free = 2;
        public const int rest = 3;
    }

    /// <summary>
    /// 上钟方式：1 点钟，2 轮钟，3 不排钟，4 插钟
    /// </summary>
    public static class ServiceModeEnum
    {
        /// <summary>
        /// Values 1 to 3 coincide with StaffPercentage.mode, which AddStaffPercentageForm sets as
        /// checkbox index plus one; 4 has no checkbox there.
        /// </summary>
        public const int dianzhong = 1;
        public const int lunzhong = 2;
        public const int nopaizhong = 3;
        public const int chazhong = 4;
    }
}
