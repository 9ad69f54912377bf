/*
 * After the settings form loads, removes every tab page except "tabPageCardKindSet" and retitles
 * the window. Pages are removed from the end backwards so removals do not skip any page.
 */
using System;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 设置客户类别：只显示系统设置中的“会员类型设置”页
    /// </summary>
    public class SetCustomerKind : SetForm
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            TabControl tabs = (TabControl)Controls["tabControl"];
            for (int i = tabs.TabPages.Count - 1; i >= 0; i--)
            {
                if (tabs.TabPages[i].Name != "tabPageCardKindSet")
                {
                    tabs.TabPages.RemoveAt(i);
                }
            }
            this.Text = "会员类型设置";
        }
    }
}
