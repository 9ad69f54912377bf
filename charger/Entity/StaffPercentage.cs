using Lephone.Data.Definition;

namespace charger
{
    /// <summary>
    /// 员工提成设置；mode 1 点钟，2 轮钟，3 不排钟；percentageMode 1 固定金额，2 按百分比
    /// </summary>
    public class StaffPercentage : DbObject
    {
        [Length(512)]
        public string staffId;
        public long serviceKindId;
        public int mode;
        public int percentageMode;
        /// <summary>
        /// With percentageMode 1 this is an amount; with 2 it is a percent. For example, 10 means a
        /// fixed 10 or 10 percent.
        /// </summary>
        public double percentage;

        public StaffPercentage() { }
    }
}
