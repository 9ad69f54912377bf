/*
 * Holds the system settings as a name-to-string dictionary that is loaded through ParamAdmin when
 * the object is built and written back in one call by saveSystemset. Typed properties convert on
 * each access: booleans through B, doubles through D and integers through I, which parses as a
 * double and truncates. Nothing is cached in typed form, so a setter only changes the dictionary
 * until saveSystemset runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace charger
{
    /// <summary>
    /// 系统设置：构造时从 Param 表读出，saveSystemset() 写回（布尔值存为 "0"/"1"）
    /// </summary>
    public class SystemSet
    {
        /// <summary>
        /// Every property reads its key from the dictionary. A property whose name is missing from
        /// this array has no entry, and its getter throws KeyNotFoundException.
        /// </summary>
        static readonly string[] names = {
            "IsPresentMoney", "AddMoneyScore", "AddMoney", "isCostScore", "Cost", "TimeExcursion", "IsBackup",
            "BackupTime", "BackupPath", "IsUseAssginWork", "AssginWorkRemove", "trunRestStaff", "serial", "TimeOut",
            "isUseUsefulTime", "caption", "LastUser", "lastLoginTime", "LastLeaveMoney", "IsUseCard",
            "standardServiceId", "overUsefulDay", "IsPrint", "beforeBirthday", "AtLeastCharge",
            "IsUseRoundingMoneyMax", "IsUseRoundingMoneyMin", "IsUseRoundingMoneyHalf",
            "IsUseMultiNumberPreferential", "IsUseUnSaleService", "IsUseCountNum", "IsUseTimeSale", "IsUseOldCard" };

        /// <summary>
        /// Keys are the parameter names and values are the raw stored strings. A key can hold null
        /// if nothing was read back for it.
        /// </summary>
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public SystemSet()
        {
            List<Param> list = new List<Param>();
            foreach (string name in names)
            {
                // Each Param starts with a null value. After GetValue, whatever Value each Param
                // holds is copied into the dictionary.
                list.Add(new Param(name, null));
            }
            new ParamAdmin().GetValue(list);
            foreach (Param p in list)
            {
                values[p.ParamName] = p.Value;
            }
        }

        public void saveSystemset()
        {
            List<Param> list = new List<Param>();
            // Every entry is written back, including those that were never changed, and each is
            // stored as its raw string.
            foreach (KeyValuePair<string, string> v in values)
            {
                list.Add(new Param(v.Key, v.Value));
            }
            new ParamAdmin().SetAllParam(list);
        }

        bool B(string name)
        {
            // Only "1", or "True" in any letter case, reads as true. "0", "false", any other text
            // and null all read as false. Setters always store "1" or "0".
            return values[name] == "1" || string.Equals(values[name], "True", StringComparison.OrdinalIgnoreCase);
        }
        void B(string name, bool value) { values[name] = value ? "1" : "0"; }
        /// <summary>
        /// Parsing uses the invariant culture, so "3.5" reads as 3.5 on any locale. A null or
        /// non-numeric value makes double.Parse throw.
        /// </summary>
        double D(string name) { return double.Parse(values[name], CultureInfo.InvariantCulture); }
        void D(string name, double value) { values[name] = value.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// The cast truncates toward zero: a stored "7.9" gives 7 and "-2.5" gives -2.
        /// </summary>
        int I(string name) { return (int)D(name); }

        public bool IsPresentMoney { get { return B("IsPresentMoney"); } set { B("IsPresentMoney", value); } }
        public bool AddMoneyScore { get { return B("AddMoneyScore"); } set { B("AddMoneyScore", value); } }
        public double AddMoney { get { return D("AddMoney"); } set { D("AddMoney", value); } }
        /// <summary>消费积分，存于参数 isCostScore</summary>
        public bool CostScore { get { return B("isCostScore"); } set { B("isCostScore", value); } }
        public double Cost { get { return D("Cost"); } set { D("Cost", value); } }
        public double TimeExcursion { get { return D("TimeExcursion"); } set { D("TimeExcursion", value); } }
        public bool IsBackup { get { return B("IsBackup"); } set { B("IsBackup", value); } }
        public double BackupTime { get { return D("BackupTime"); } set { D("BackupTime", value); } }
        /// <summary>
        /// The path, caption and user-name settings are stored and returned as raw strings with no
        /// conversion.
        /// </summary>
        public string BackupPath { get { return values["BackupPath"]; } set { values["BackupPath"] = value; } }
        public bool IsUseAssginWork { get { return B("IsUseAssginWork"); } set { B("IsUseAssginWork", value); } }
        public bool AssginWorkRemove { get { return B("AssginWorkRemove"); } set { B("AssginWorkRemove", value); } }
        public bool trunRestStaff { get { return B("trunRestStaff"); } set { B("trunRestStaff", value); } }
        public int serial { get { return I("serial"); } set { D("serial", value); } }
        public int TimeOut { get { return I("TimeOut"); } set { D("TimeOut", value); } }
        public bool isUseUsefulTime { get { return B("isUseUsefulTime"); } set { B("isUseUsefulTime", value); } }
        public string caption { get { return values["caption"]; } set { values["caption"] = value; } }
        public string LastUser { get { return values["LastUser"]; } set { values["LastUser"] = value; } }
        public DateTime lastLoginTime
        {
            // Parsing uses the invariant culture, so it accepts the format the setter writes. A
            // null or unparsable value throws.
            get { return DateTime.Parse(values["lastLoginTime"], CultureInfo.InvariantCulture); }
            // The stored format keeps whole seconds only, so a save-and-read round trip drops any
            // milliseconds.
            set { values["lastLoginTime"] = value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }
        }
        public double LastLeaveMoney { get { return D("LastLeaveMoney"); } set { D("LastLeaveMoney", value); } }
        public bool IsUseCard { get { return B("IsUseCard"); } set { B("IsUseCard", value); } }
        public int standardServiceId { get { return I("standardServiceId"); } set { D("standardServiceId", value); } }
        public int overUsefulDay { get { return I("overUsefulDay"); } set { D("overUsefulDay", value); } }
        public bool IsPrint { get { return B("IsPrint"); } set { B("IsPrint", value); } }
        public int beforeBirthday { get { return I("beforeBirthday"); } set { D("beforeBirthday", value); } }
        public int AtLeastCharge { get { return I("AtLeastCharge"); } set { D("AtLeastCharge", value); } }
        public bool IsUseRoundingMoneyMax { get { return B("IsUseRoundingMoneyMax"); } set { B("IsUseRoundingMoneyMax", value); } }
        public bool IsUseRoundingMoneyMin { get { return B("IsUseRoundingMoneyMin"); } set { B("IsUseRoundingMoneyMin", value); } }
        public bool IsUseRoundingMoneyHalf { get { return B("IsUseRoundingMoneyHalf"); } set { B("IsUseRoundingMoneyHalf", value); } }
        public bool IsUseMultiNumberPreferential { get { return B("IsUseMultiNumberPreferential"); } set { B("IsUseMultiNumberPreferential", value); } }
        public bool IsUseUnSaleService { get { return B("IsUseUnSaleService"); } set { B("IsUseUnSaleService", value); } }
        public bool IsUseCountNum { get { return B("IsUseCountNum"); } set { B("IsUseCountNum", value); } }
        public bool IsUseTimeSale { get { return B("IsUseTimeSale"); } set { B("IsUseTimeSale", value); } }
        public bool IsUseOldCard { get { return B("IsUseOldCard"); } set { B("IsUseOldCard", value); } }
    }
}
