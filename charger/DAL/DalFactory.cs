/*
 * Maps each data-access interface to its DbEntry-based class. Every Create call returns a new
 * instance, and the business classes keep one in a field for their own lifetime. DbConfig exposes
 * the provider name and connection string for code that works with the database directly.
 */
namespace charger.DAL
{
    static class DalFactory
    {
        public static ICostRecord CreateCostRecord() { return new CostRecordDAL(); }
        public static ICustomer CreateCustomer() { return new CustomerDAL(); }
        public static ICustomerKind CreateCustomerKind() { return new CustomerKindDAL(); }
        public static IExpense CreateExpense() { return new ExpenseDAL(); }
        public static IOperRecord CreateOperRecord() { return new OperRecordDAL(); }
        public static IPresentMoney CreatePresentMoney() { return new PresentMoneyDAL(); }
        public static IServiceState CreateServiceState() { return new ServiceStateDAL(); }
        public static IStaff CreateStaff() { return new StaffDAL(); }
        public static IStaffKind CreateStaffKind() { return new StaffKindDAL(); }
        public static IStaffPercentage CreateStaffPercentage() { return new StaffPercentageDAL(); }
        public static IStaffState CreateStaffState() { return new StaffStateDAL(); }
        public static IUnRecordCharge CreateUnRecordCharge() { return new UnRecordChargeDAL(); }
        public static ITurnInMoney CreateTurnInMoney() { return new TurnInMoneyDAL(); }
    }

    /// <summary>
    /// 数据库连接设置（供 Backup 直接访问数据库）
    /// </summary>
    public static class DbConfig
    {
        /// <summary>
        /// This is a public static field, so any code can change the provider name.
        /// </summary>
        public static string DbName = "Mono.Data.Sqlite";
        /// <summary>
        /// Read through from DbEntry on every access, so it always reflects DbEntry's current
        /// setting.
        /// </summary>
        public static string ConnectionString { get { return Lephone.Data.DbEntry.ConnectionString; } }
    }
}
