/*
 * A per-user string setting, User, empty by default, shared through the synchronized instance
 * Default.
 */
using System.Configuration;

namespace charger.Properties
{
    /// <summary>
    /// 用户设置（最后登录的用户名）
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string User
        {
            get { return (string)this["User"]; }
            // Assigning changes only the value in memory until Save is called.
            set { this["User"] = value; }
        }
    }
}
