using System;

namespace charger
{
    /// <summary>
    /// 系统热键的辅助键 (RegisterHotKey 的 fsModifiers)
    /// </summary>
    [Flags]
    public enum KeyModifiers
    {
        None = 0,
        /// <summary>
        /// Bit flags that can be combined with |, e.g. Alt | Control is 3.
        /// </summary>
        Alt = 1,
        Control = 2,
        Shift = 4,
        Windows = 8
    }
}
