/*
 * A tabbed settings dialog for four pricing rules: timeouts, multi-session discounts, items
 * excluded from discounts, and time-slot discounts. The constructor loads the four rule lists and
 * a SystemSet, and Load shows them through setlist and sets the checkboxes and rounding choice.
 * Add buttons open a sub-dialog and append its result to the in-memory list, and delete menu items
 * remove by row index. Nothing is written until OK, so Cancel discards every edit. Each list and
 * its list view must stay in the same order, because deletes map row i to list index i.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using Lephone.Data;
using Lephone.Data.Definition;
using PlugsInInterface;


namespace charger
{
    /// <summary>
    /// PluginSet 插件设置
    /// </summary>
    public partial class PluginSet : Form
    {
        /// <summary>
        /// The lists must be filled here, before Load runs, because PluginSet_Load calls setlist,
        /// which reads all four of them.
        /// </summary>
        public PluginSet()
        {
            InitializeComponent();
            mulList = multiNumPreferentialConfig.getConfig();
            timeOutList =  TimeOutConfig.getConfig();
            unSaleList = UnSaleServiceConfig.getConfig();
            timeSaleList = timeSaleConfig.getConfig();
            sys=new SystemSet();
        }

        private void PluginSet_Load(object sender, EventArgs e)
        {
            setlist();
            // The checkboxes start unchecked, so each is only switched on here. A false flag
            // leaves its box clear.
            if (sys.IsUseMultiNumberPreferential)
            {
                checkBoxMul.Checked=true;
            }
            if (sys.IsUseUnSaleService)
            {
                CheckBoxUnsale.Checked = true;
            }
            if (sys.IsUseCountNum)
            {
                checkBoxCountNum.Checked = true;
            }
            if (sys.IsUseTimeSale)
            {
                checkBoxTimeSale.Checked = true;
            }

            //金额尾数处理

            if (sys.IsUseRoundingMoneyHalf)
                radioButtonhalf.Checked = true;
            else
                if (sys.IsUseRoundingMoneyMax)
                    radioButtonMax.Checked = true;
                else
                    if (sys.IsUseRoundingMoneyMin)
                        radioButtonMin.Checked = true;
                    else
                        radioButton1.Checked = true;


        }

        /// <summary>
        /// Clears and rebuilds all four views from their lists in list order, so row index i is
        /// list index i. It runs after every add and delete. Rebuilt rows are new and unselected.
        /// </summary>
        private void setlist()
        {
            //多钟打折
            listViewMul.Items.Clear();
            foreach (multiNumConfigDataType cDT in mulList)
            {
                ListViewItem listViewItem = listViewMul.Items.Add(cDT.serviceName);
                listViewItem.SubItems.Add(cDT.Number.ToString());
                listViewItem.SubItems.Add(cDT.Preferential.ToString());
                string temp = "";
                // limit 1 shows "对会员有效" and limit 2 shows "对现金有效". Any other value, for example 0,
                // shows "均有效".
                if (cDT.limit == 1)
                    temp = "对会员有效";
                else if (cDT.limit == 2)
                    temp = "对现金有效";
                else
                    temp="均有效";
                listViewItem.SubItems.Add(temp);
            }
            //超时项目
            listViewTimeOut.Items.Clear();
            foreach (TimeOutSetDataType tsDT in timeOutList)
            {
                ListViewItem listViewItem=listViewTimeOut.Items.Add(tsDT.name);
                listViewItem.SubItems.Add(tsDT.TimeOut.ToString());
            }
            //不参与打折项目
            listViewUnsales.Items.Clear();
            foreach (UnSaleServiceDataType usDT in unSaleList)
            {
                listViewUnsales.Items.Add(usDT.serviceName);
            }
            //时段优惠
            listViewTimeSale.Items.Clear();
            foreach (timeSaleConfigDataType  tsDT in timeSaleList)
            {
                // ToShortTimeString drops the date part, so only the time of day of start and end
                // is visible.
                ListViewItem lvi=listViewTimeSale.Items.Add(tsDT.start.ToShortTimeString ());
                lvi.SubItems.Add(tsDT.end.ToShortTimeString ());
                lvi.SubItems.Add(tsDT.serviceName);
                lvi.SubItems.Add(tsDT.sales.ToString ());
            }
            
        }


        /// <summary>
        /// 添加钟数超计时的记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAddCount_Click(object sender, EventArgs e)
        {
            AddCountNum add = new AddCountNum();
            if (add.ShowDialog() == DialogResult.OK)
            {
                // Only the timeout list rejects a name that is already present. The other add
                // handlers append duplicates without checking.
                if (CheckTimeOutData(add.GetData().name) == false)
                {
                    timeOutList.Add(add.GetData());
                    setlist();
                }
                else
                {
                    MessageBox.Show("已经有该服务项目的设置了");
                }
            }
        }

        /// <summary>
        /// Returns true when any entry's name equals serviceKindName by exact, case-sensitive
        /// string comparison. An empty list gives false.
        /// </summary>
        private bool CheckTimeOutData(string serviceKindName)
        {
            foreach (TimeOutSetDataType tDt in timeOutList)
            {
                if (tDt.name == serviceKindName)
                    return true;
            }
            return false;
        }
         

        private void buttonAddMul_Click(object sender, EventArgs e)
        {
            AddMultiNumberPreferential add = new AddMultiNumberPreferential();
            if (add.ShowDialog() == DialogResult.OK)
            {
                mulList.Add(add.getData());
                setlist();
            }

        }

        private void buttonAddUnSale_Click(object sender, EventArgs e)
        {
            AddUnSaleService add = new AddUnSaleService();
            if(add.ShowDialog()==DialogResult.OK)
            {
                unSaleList.Add(add.GetData());
                setlist();
            }
        }

        /// <summary>
        /// btnOk has DialogResult.OK, so the form closes after this handler returns. The four lists
        /// are saved first, then the flags. Choosing "不处理" stores all three rounding flags as
        /// false, and Load reads that back as no rounding.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {

            //保存多钟打折配置
            multiNumPreferentialConfig.saveConfig(mulList);
            //保存超时设置
            TimeOutConfig.saveConfig(timeOutList);
            //保存不打折服务项目
            UnSaleServiceConfig.saveConfig(unSaleList);
            //保存时段优惠
            timeSaleConfig.saveConfig(timeSaleList);
            sys.IsUseCountNum = checkBoxCountNum.Checked;
            sys.IsUseMultiNumberPreferential = checkBoxMul.Checked;
            sys.IsUseUnSaleService = CheckBoxUnsale.Checked;
            sys.IsUseTimeSale = checkBoxTimeSale.Checked;
            sys.IsUseRoundingMoneyHalf = radioButtonhalf.Checked;
            sys.IsUseRoundingMoneyMax = radioButtonMax.Checked;
            sys.IsUseRoundingMoneyMin = radioButtonMin.Checked;
            sys.saveSystemset();
        }

        private void ToolStripMenuItemtimeOut_Click(object sender, EventArgs e)
        {
            // Exactly one row must be selected. After RemoveAt, setlist rebuilds the view with
            // unselected rows, so the rest of the loop finds no selection and only one entry is
            // removed.
            if (listViewTimeOut.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewTimeOut.Items.Count; i++)
                {
                    if (listViewTimeOut.Items[i].Selected)
                    {
                        timeOutList.RemoveAt(i);
                        setlist();
                    }
                }
            }
        }

        /// <summary>
        /// Same single-row removal as the timeout handler. It relies on listViewMul rows matching
        /// mulList order.
        /// </summary>
        private void ToolStripMenuItemDeleteMul_Click(object sender, EventArgs e)
        {
            if (listViewMul.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewMul.Items.Count; i++)
                {
                    if (listViewMul.Items[i].Selected)
                    {
                        mulList.RemoveAt(i);
                        setlist();
                    }
                }

            }
        }

        /// <summary>
        /// Same single-row removal, from unSaleList.
        /// </summary>
        private void ToolStripMenuItemDeleteUnsale_Click(object sender, EventArgs e)
        {
            if (listViewUnsales.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewUnsales.Items.Count; i++)
                {
                    if (listViewUnsales.Items[i].Selected)
                    {
                        unSaleList.RemoveAt(i);
                        setlist();
                    }
                }

            }
        }

        /// <summary>
        /// The entry is appended without a duplicate or overlap check against existing time slots.
        /// </summary>
        private void buttonAddTimeSale_Click(object sender, EventArgs e)
        {
            AddTimeSaleSet ats = new AddTimeSaleSet();
            if (ats.ShowDialog() == DialogResult.OK)
            {
                timeSaleList.Add(ats.GetData());
                setlist();
            }
        }

        /// <summary>
        /// Same single-row removal, from timeSaleList.
        /// </summary>
        private void ToolStripMenuItemDeleteTimeSale_Click(object sender, EventArgs e)
        {
            if (listViewTimeSale.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewTimeSale.Items.Count; i++)
                {
                    if (listViewTimeSale.Items[i].Selected)
                    {
                        timeSaleList.RemoveAt(i);
                        setlist();
                    }
                }

            }
        }
    }


    /// <summary>
    /// 时段优惠配置
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public class timeSaleConfigDataType : DbObject
    {
        /// <summary>
        /// Stored as a full DateTime, but the list view shows only its time of day.
        /// </summary>
        public DateTime start;//优惠起始时间

        public DateTime end;//优惠结束时间

        /// <summary>
        /// Declares a length of 512 for the persisted serviceName field.
        /// </summary>
        [Length(512)]
        public string serviceName;

        /// <summary>
        /// 时段优惠
        /// </summary>
        public double sales;

    }
}
