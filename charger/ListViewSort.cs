/*
 * Orders ListView rows by the text of one column. It tries to read both cells as numbers, then as
 * dates, and otherwise compares them as plain strings. The caller sets SortColumn and SortOrder,
 * and Compare reads both on every call, so they can change between sorts. Descending just negates
 * the ascending result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace charger
{
    /// <summary>
    /// 列表视图排序类
    /// </summary>
    class listViewSort : IComparer
    {
        ///
        /// 设置排序列的索引子
        ///
        private int sortColumn;
        /// <summary>
        /// 排序列的索引子
        /// </summary>
        public int SortColumn { get { return this.sortColumn; } set { this.sortColumn = value; } }
        ///
        /// 设置排序方式
        ///
        private System.Windows.Forms.SortOrder sortOrder;
        /// <summary>
        /// 排序方式
        /// </summary>
        public SortOrder SortOrder { get { return this.sortOrder; } set { this.sortOrder = value; } }
        private Comparer comparer;
        /// <summary>
        /// 列表排序
        /// </summary>
        public listViewSort()
        {
            sortColumn = 0;
            sortOrder = SortOrder.None;
            comparer = Comparer.Default;
        }
        /// <summary>
        /// 列表排序
        /// </summary>
        /// <param name="x">List中节点x</param>
        /// <param name="y">List中节点y</param>
        /// <returns>多种可能,分别是-1,0,1,分别表示x<y,x=y,x>y</returns>
        public int Compare(object x, object y)
        {

            int result;
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;
            //当为double类型时
            try
            {
                // These calls only test parsing. If either cell fails, the exception sends both
                // cells to the next kind, so a column mixing "12" and "abc" ends up compared as
                // strings.
                Convert.ToDouble(itemX.SubItems[sortColumn].Text);
                Convert.ToDouble(itemY.SubItems[sortColumn].Text);
                // Numeric order puts "9" before "10", where string order would put "10" first.
                result = comparer.Compare(double.Parse(itemX.SubItems[sortColumn].Text),
                double.Parse(itemY.SubItems[sortColumn].Text));
            }
            catch
            {
                //当为时间类型时
                try
                {
                    Convert.ToDateTime(itemX.SubItems[sortColumn].Text);
                    Convert.ToDateTime(itemY.SubItems[sortColumn].Text);
                    result = comparer.Compare(DateTime.Parse(itemX.SubItems[sortColumn].Text),
                    DateTime.Parse(itemY.SubItems[sortColumn].Text));
                }
                catch
                {
                    //当为string类型时
                    try
                    {
                        result = comparer.Compare(itemX.SubItems[sortColumn].Text, itemY.SubItems[sortColumn].Text);
                    }
                    catch
                    {
                        // Reached if even the text lookup throws, such as when sortColumn is past
                        // an item's last subitem; x is then ranked above y.
                        result = 1;
                    }
                }
            }
            if (SortOrder == SortOrder.Ascending)
            {
                return result;
            }
            else if (SortOrder == SortOrder.Descending)
            {
                return (-result);
            }
            else
            {
                // With SortOrder.None every pair compares equal, so the sort imposes no order.
                return 0;
            }
        }
    }
}
