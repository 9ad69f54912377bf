using System.Windows.Forms;

namespace charger.util
{
    /// <summary>
    /// 主窗口的工具栏 (设计器设置 TabStop，可用 Tab 键进入)
    /// </summary>
    public class TabToolStrip : ToolStrip
    {
    }
}
