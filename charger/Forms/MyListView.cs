using System.Windows.Forms;

namespace MyListView
{
    /// <summary>
    /// 结帐列表
    /// </summary>
    public class MyListView : ListView
    {
    }
}
