/*
 * Settles the bill for a batch of service records: the caller passes them in through Setlist, and
 * the form lists one row per record with its billed count, money and appraisal, lets the operator
 * edit those cells, and charges either in cash or against a member card. The shared state is list
 * (the records), customer (the card holder found by card number), expenditureList and money (both
 * rebuilt from the grid by getExpenseFromListView), and lvItem (the row being edited). Pricing is
 * price × count × discount percent / 100, optionally passed through the plugin manager. Each edit
 * or tab switch recomputes the grid, then rebuilds expenditureList. On confirmation buttonOK_Click
 * records the charge, finishes and deletes the work records, and prints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using charger.BLL;
using PlugsInInterface;

namespace charger
{
    public partial class PayFormForAssginWork : Form
    {
        /// <summary>
        /// Member found by the last card-number lookup, or null. Together with the selected tab it
        /// decides whether the member discount applies in every price calculation below.
        /// </summary>
        private Customer customer;
        private CustomerAdminBLL customerBLL_;
        private CustomerKindBLL customerkindBll_;
        private ProvisionalChargeRecordBLL ProvisionalChargeRecordBLL_;
        private StaffAssignWork staffAssignWork_;
        private StaffBLL StaffBLL_;
        private ServiceKindBLL ServiceKindBLL_;
        private PresentBLL PresentBLL_;
        private OperRecordBLL OperRecordBLL_;
        /// <summary>
        /// Deadline for the next card-number keystroke. This year-1 value means no burst is in
        /// progress, and CardNoTextBox_TextChanged compares against the same value to detect it.
        /// </summary>
        private DateTime dt = Convert.ToDateTime("001-01-01 00:00:00");
        /// <summary>
        /// Records being settled. FillListView adds one row per entry in this order, and countMoney
        /// relies on row i belonging to list[i].
        /// </summary>
        private List<ServiceState> list;
        /// <summary>
        /// One Expenditure per grid row, rebuilt from scratch by getExpenseFromListView.
        /// buttonOK_Click saves it and checks it for manual changes.
        /// </summary>
        private List<Expenditure> expenditureList ;
        /// <summary>
        /// Sum of column 8 as last totalled by getExpenseFromListView. It is used in the
        /// confirmation messages, the operation record, the score and the balance check.
        /// </summary>
        private double money;
        /// <summary>
        /// Stays null when the plugin manager cannot be created. In that case countMoney does
        /// nothing and getExpenseFromListView uses the plain price formula.
        /// </summary>
        private PlugsAdmin plugsAdmin;

        public PayFormForAssginWork()
        {
            InitializeComponent();
            customerBLL_ = new CustomerAdminBLL();
            ProvisionalChargeRecordBLL_ = new ProvisionalChargeRecordBLL();
            customer = null;
            StaffBLL_ = new StaffBLL();
            OperRecordBLL_ = new OperRecordBLL();
            PresentBLL_ = new PresentBLL();
            ServiceKindBLL_ = new ServiceKindBLL();
            list = new List<ServiceState>();
            expenditureList = new List<Expenditure>();
            staffAssignWork_ = new StaffAssignWork();
            customerkindBll_ = new CustomerKindBLL();

            //搜索插件
            try
            {
                // Any exception while building the plugin manager is swallowed, so the form still
                // opens and prices with the built-in formula.
                plugsAdmin = new PlugsAdmin();
            }
            catch
            {
                plugsAdmin = null;
            }
        }
        //点到listview内,弹出修改窗体
        ListViewItem lvItem;
        /// <summary>
        /// Places one of three hidden editors over the clicked cell: column 7 (count), 8 (money) or
        /// 9 (appraisal). lvItem is a field so the Leave handlers know which row to write back to.
        /// A click that hits no row keeps the previously hit row.
        /// </summary>
        private void myListView_MouseUp(object sender, MouseEventArgs e)
        {
            if (myListView.GetItemAt(e.X, e.Y) != null)
            {

                lvItem = myListView.GetItemAt(e.X, e.Y);
               
            }
            if (lvItem != null)
            {

                // The cell's left edge is the row's left plus the widths of columns 0–6. With the
                // default widths that is 40+42+67+44+63+76+74 = 406, so column 7 spans 406–467
                // from the row's left. Current widths are read, so resized columns still line up.
                Rectangle Number = lvItem.Bounds; Number.X += myListView.Columns[0].Width + myListView.Columns[1].Width + myListView.Columns[2].Width + myListView.Columns[3].Width + myListView.Columns[4].Width + myListView.Columns[5].Width + myListView.Columns[6].Width;
                // The editors are children of the form, not of the list, so the rectangle is
                // shifted by the list's position on the form.
                Number.Y += this.myListView.Top; Number.X += this.myListView.Left;
                Number.Width = myListView.Columns[7].Width;
                // Columns 8 and 9 are laid out directly to the right of the previous cell, reusing
                // its X so they share the same offsets.
                Rectangle ChangeMoney = lvItem.Bounds; ChangeMoney.X = Number.X + myListView.Columns[7].Width;
                ChangeMoney.Width = myListView.Columns[8].Width;
                Rectangle appraisai = lvItem.Bounds; appraisai.X = ChangeMoney.X + myListView.Columns[8].Width;
                appraisai.Width = myListView.Columns[9].Width;
                // Comparisons are strict, so a click on a cell's exact border, or in columns 0–6,
                // opens no editor.
                if (e.X > Number.X && e.X < Number.X + Number.Width && e.Y > Number.Y && e.Y < Number.Y + Number.Height)
                {
                    textBoxNumber.Visible = true;
                    textBoxNumber.Location = Number.Location;
                    textBoxNumber.Width = Number.Width;
                    textBoxNumber.Text = lvItem.SubItems[7].Text;
                    // Focus matters: the edit is only committed when the editor later raises
                    // Leave.
                    textBoxNumber.Focus();
                }
                else if (e.X > ChangeMoney.X && e.X < ChangeMoney.X + ChangeMoney.Width && e.Y > ChangeMoney.Y && e.Y < ChangeMoney.Y + ChangeMoney.Height)
                {
                    textBoxChangeMoney.Visible = true;
                    textBoxChangeMoney.Location = ChangeMoney.Location;
                    textBoxChangeMoney.Width = ChangeMoney.Width;
                    textBoxChangeMoney.Text = lvItem.SubItems[8].Text;
                    textBoxChangeMoney.Focus();
                }
                else if (e.X > appraisai.X && e.X < appraisai.X + appraisai.Width && e.Y > appraisai.Y && e.Y < appraisai.Y + appraisai.Height)
                {
                    comboBoxappraisai.Visible = true;
                    comboBoxappraisai.Location = appraisai.Location;
                    comboBoxappraisai.Width = appraisai.Width;
                    comboBoxappraisai.Text = lvItem.SubItems[9].Text;
                    comboBoxappraisai.Focus();
                } 
            }
        }
        private void textBoxNumber_Leave(object sender, EventArgs e)
        {
            // Writes the edited count back into the remembered row before the editor is hidden.
            if (lvItem != null)
                lvItem.SubItems[7].Text = textBoxNumber.Text;
            textBoxNumber.Visible = false;
            // countMoney reprices column 8 from the new count (only when the plugin manager
            // exists). getExpenseFromListView then totals the grid and flags the row if its count
            // differs from the count computed from the times.
            countMoney();
            getExpenseFromListView();
        }

        private void textBoxChangeMoney_Leave(object sender, EventArgs e)
        {
            if (lvItem != null)
                lvItem.SubItems[8].Text = textBoxChangeMoney.Text;
            textBoxChangeMoney.Visible = false;
            getExpenseFromListView();
        }

        private void comboBoxappraisai_Leave(object sender, EventArgs e)
        {
            // expenditureList is not rebuilt here. The new appraisal reaches it the next time
            // getExpenseFromListView runs.
            if (lvItem != null)
                lvItem.SubItems[9].Text = comboBoxappraisai.Text;
            comboBoxappraisai.Visible = false;
        }


        /// <summary>
        /// Entry point for the caller, to be used before the operator works with the grid. The
        /// caller's list object itself is kept, not copied.
        /// </summary>
        public void Setlist(List<ServiceState> serviceList)
        {
            list = serviceList;
            CountItems();
        }

        void CountItems()
        {
            // Order matters: countMoney needs the rows in place, and getExpenseFromListView reads
            // the money text that countMoney may have just rewritten.
            FillListView();
            countMoney();
            getExpenseFromListView();
        }

        /// <summary>
        /// Reprices every row from its current count in column 7, applying the member discount and
        /// then the plugin, and writes the result into column 8. A money value typed earlier is
        /// overwritten. Without a plugin manager, column 8 keeps what FillListView or the operator
        /// put there.
        /// </summary>
        void countMoney()
        {
            if (plugsAdmin != null)
            {
                for (int i = 0; i < myListView.Items.Count; i++)
                {
                    PlugsInInterface.ServiceInfo sinfo = new PlugsInInterface.ServiceInfo();
                    // Pairs row i with list[i] by position, which holds because FillListView adds
                    // rows in list order.
                    ServiceKind sk = ServiceKindBLL_.FindServiceKindById(list[i].serviceId);
                    sinfo.ServiceName = sk.serviceKindName;
                    // Uses the possibly edited count. Text that double.Parse cannot read throws a
                    // FormatException here.
                    double nowNumber = double.Parse(myListView.Items[i].SubItems[7].Text);
                    CustomerKind ck = null;
                    if (customer != null)
                        ck = customerkindBll_.FindCustomerKindByKindId(customer.customerKindId);

                    double thisMoney = 0;
                    sinfo.price = sk.price;
                    sinfo.serviceTime = sk.time;
                    sinfo.chargerMode = sk.chargeMode;
                    sinfo.TimeFrom = list[i].StartTime;
                    sinfo.TimeTo = list[i].EndTime;
                    sinfo.Time = (list[i].EndTime - list[i].StartTime).TotalMinutes;
                    sinfo.number = nowNumber;
                    sinfo.money = thisMoney;

                    // agio is a percentage: 100 means full price. It is the member kind's value
                    // only on the member tab with a known customer; otherwise it is 100.
                    if (tabControlPay.SelectedTab == tabPageMember && customer != null)
                    {
                        sinfo.IsMember = true;
                        if (ck != null)
                        {
                            sinfo.agio = ck.agio;
                        }
                        else
                        {
                            sinfo.agio = 100;
                        }
                    }
                    else
                    {
                        sinfo.IsMember = false;
                        sinfo.agio = 100;
                    }

                    // Recomputes the same percentage. The assignment below gives sinfo.agio the
                    // same value the block above set.
                    double temp = 0;
                    if (tabControlPay.SelectedTab == tabPageMember && customer != null)
                    {
                        if (ck != null)
                        {
                            temp = ck.agio;
                        }
                        else
                        {
                            temp = 100;
                        }
                    }
                    else
                        temp = 100;
                    sinfo.agio = temp;

                    // Example: price 80, count 1.5, agio 90 → 80 × 1.5 × 0.9 = 108. The plugin
                    // receives this as the starting money.
                    thisMoney = sk.price * nowNumber * (sinfo.agio / 100);
                    sinfo.money = thisMoney;
                    // The plugin may return a different money, and that value is what ends up in
                    // column 8.
                    sinfo = plugsAdmin.CountMoney(sinfo);
                    myListView.Items[i].SubItems[8].Text = sinfo.money.ToString();
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid from list, computing each billed count from the start and end times
        /// and pricing it with the current discount. TimeOut from SystemSet is a grace period in
        /// minutes before a partial unit is billed.
        /// </summary>
        void FillListView()
        {
            myListView.Items.Clear();
            SystemSet st = new SystemSet();
            foreach (ServiceState a in list)
            {
                ServiceKind sk = ServiceKindBLL_.FindServiceKindById(a.serviceId);
                double number = 0;
                
                // Mode 1 bills whole service units of sk.time minutes. Example: 130 minutes with
                // sk.time 60 gives 2.17, truncated to 2; the leftover 10 minutes exceeds a TimeOut
                // of 5, so 3 units are billed.
                if (sk.chargeMode == 1)
                {
                    number = (a.EndTime - a.StartTime).TotalMinutes / sk.time;
                    int n = (int)number;
                    if ((number - n) * sk.time > st.TimeOut)
                    {
                        n++;
                    }
                    number = n;
                }
                else
                {
                    // Other modes bill by half hours. Example: 100 minutes = 1.667 h gives n = 3
                    // (1.5 h); the leftover 10 minutes > 5 makes n = 4, so 2.0 is billed. With
                    // TimeOut 10 the result stays 1.5, because the test is strictly greater.
                    number = (a.EndTime - a.StartTime).TotalHours;
                    int n = (int)(number * 2);
                    if ((number - n / 2.0) * 60 > st.TimeOut)
                    {
                        n++;
                    }
                    number = n / 2.0;
                }

                CustomerKind ck=null;
                if (customer != null)
                    ck = customerkindBll_.FindCustomerKindByKindId(customer.customerKindId);
                
                double money = 0;
                double agio;
                // The same tab-and-customer rule as countMoney. Switching tabs later is handled by
                // tabControlPay_Selected.
                if (tabControlPay.SelectedTab == tabPageMember && customer != null)
                {
                    if (ck != null)
                    {
                        agio = ck.agio;
                    }
                    else
                    {
                        agio = 100;
                    }
                }
                else
                    agio = 100;
                // Example: price 100, count 2, member agio 80 → 160. Without a customer, or on the
                // cash tab, the same row gives 200.
                money =  sk.price * number *(agio/100);

                // Column order, relied on by index everywhere: 0 serial, 1 record Id, 2 staff id
                // and name, 3 service name, 4 mode, 5 start, 6 end, 7 count, 8 money, 9 appraisal.
                // This local lvItem hides the field of the same name.
                ListViewItem lvItem = myListView.Items.Add(a.Serial.ToString());
                lvItem.SubItems.Add(a.Id.ToString());
                lvItem.SubItems.Add(a.staffId + " " + StaffBLL_.FindStaffById(a.staffId).staffName);
                lvItem.SubItems.Add(sk.serviceKindName);
                string tempMode = "";
                if (a.serviceMode == ServiceModeEnum.dianzhong)
                    tempMode = "点钟";
                else if (a.serviceMode == ServiceModeEnum.lunzhong)
                    tempMode = "轮钟";
                else
                    tempMode = "不排钟";
                lvItem.SubItems.Add(tempMode);
                lvItem.SubItems.Add(a.StartTime.ToShortTimeString());
                lvItem.SubItems.Add(a.EndTime.ToShortTimeString());
                lvItem.SubItems.Add(number.ToString());
                lvItem.SubItems.Add(money.ToString());
                // Every new row starts with the middle appraisal. getExpenseFromListView maps it
                // to 2.
                lvItem.SubItems.Add("一般");
            }
        }

        /// <summary>
        /// Rebuilds expenditureList and the total from the grid. For each row it also recomputes
        /// the count and money the system would charge from the record's times. Those reference
        /// values go into realNum and Cost, so any manual edit in columns 7 or 8 sets isModify.
        /// Both total boxes show the sum of column 8.
        /// </summary>
        void getExpenseFromListView()
        {
            money = 0;
            expenditureList.Clear();
            SystemSet st = new SystemSet();
            for (int i = 0; i < myListView.Items.Count; i++)
            {
                for (int a = 0; a < list.Count; a++)
                {
                    // Rows are matched to records by the Id in column 1. A record whose Id appears
                    // on no row contributes nothing, and several records sharing an Id each
                    // produce an entry.
                    if (int.Parse(myListView.Items[i].SubItems[1].Text) == list[a].Id)
                    {
                        #region 插件计算
                        PlugsInInterface.ServiceInfo sinfo = new PlugsInInterface.ServiceInfo();
                        ServiceKind sk = ServiceKindBLL_.FindServiceKindById(list[a].serviceId);
                        sinfo.ServiceName = sk.serviceKindName;
                        // Deliberately ignores the grid and rounds from the times with the same
                        // TimeOut rule as FillListView, giving the unedited reference count.
                        double nowNumber = 0;
                        if (sk.chargeMode == 1)
                        {
                            nowNumber = (list[a].EndTime - list[a].StartTime).TotalMinutes / sk.time;
                            int n = (int)nowNumber;
                            if ((nowNumber - n) * sk.time > st.TimeOut)
                            {
                                n++;
                            }
                            nowNumber = n;
                        }
                        else
                        {
                            nowNumber = (list[a].EndTime - list[a].StartTime).TotalHours;
                            int n = (int)(nowNumber * 2);
                            if ((nowNumber - n / 2.0) * 60 > st.TimeOut)
                            {
                                n++;
                            }
                            nowNumber = n / 2.0;
                        }

                        CustomerKind ck = null;
                        if (customer != null)
                            ck = customerkindBll_.FindCustomerKindByKindId(customer.customerKindId);
                        sinfo.price = sk.price;
                        sinfo.serviceTime = sk.time;
                        sinfo.chargerMode = sk.chargeMode;
                        sinfo.TimeFrom = list[a].StartTime;
                        sinfo.TimeTo = list[a].EndTime;
                        sinfo.Time = (list[a].EndTime - list[a].StartTime).TotalMinutes;
                        sinfo.number = nowNumber;
                        sinfo.money = 0;

                        if (tabControlPay.SelectedTab == tabPageMember && customer != null)
                        {
                            sinfo.IsMember = true;
                            if (ck != null)
                            {
                                sinfo.agio = ck.agio;
                            }
                            else
                            {
                                sinfo.agio = 100;
                            }
                        }
                        else
                        {
                            sinfo.IsMember = false;
                            sinfo.agio = 100;
                        }

                        double temp = 0;
                        if (tabControlPay.SelectedTab == tabPageMember && customer != null)
                        {
                            if (ck != null)
                            {
                                temp = ck.agio;
                            }
                            else
                            {
                                temp = 100;
                            }
                        }
                        else
                            temp = 100;
                        sinfo.agio = temp;

                        // Without a plugin manager, Cost is this plain formula. That equals the
                        // value FillListView wrote, so an untouched row is not flagged.
                        sinfo.money = sk.price*nowNumber*(sinfo.agio/100);
                        if (plugsAdmin != null)
                            sinfo = plugsAdmin.CountMoney(sinfo);
                        #endregion

                        Expenditure thisExpenditure = new Expenditure();
                        thisExpenditure.Id = list[a].serviceId;
                        thisExpenditure.price = ServiceKindBLL_.FindServiceKindById(list[a].serviceId).price;
                        // Billed count and money come from the grid text, so edits are what get
                        // charged. Unparsable text throws here.
                        thisExpenditure.number = double.Parse(myListView.Items[i].SubItems[7].Text);
                        thisExpenditure.money = double.Parse(myListView.Items[i].SubItems[8].Text);
                        thisExpenditure.staffId = list[a].staffId;
                        thisExpenditure.staffName = StaffBLL_.FindStaffById(list[a].staffId).staffName;
                        thisExpenditure.mode = list[a].serviceMode;
                        // Appraisal text is stored as 1, 3, or 2 for anything else, including the
                        // default.
                        if (myListView.Items[i].SubItems[9].Text == "满意")
                            thisExpenditure.Appraisal = 1;
                        else if (myListView.Items[i].SubItems[9].Text == "不满意")
                            thisExpenditure.Appraisal = 3;
                        else
                            thisExpenditure.Appraisal = 2;
                        thisExpenditure.Cost = sinfo.money;
                        thisExpenditure.realNum = sinfo.number;
                        // Exact comparisons: any difference between the charged and computed
                        // values marks the row for the authorisation step in buttonOK_Click.
                        if (thisExpenditure.money != sinfo.money)
                        {
                            thisExpenditure.isModify = true;
                        }
                        if (thisExpenditure.number != sinfo.number)
                        {
                            thisExpenditure.isModify = true;
                        }
                        expenditureList.Add(thisExpenditure);
                        // The total is built from the charged money, not from Cost.
                        money += thisExpenditure.money;
                    }
                }
            }
            // Both the cash tab and the member tab show the same total.
            textBoxPayMoney.Text = money.ToString();
            textBoxMoney.Text = money.ToString();
        }

        /// <summary>
        /// Looks up the member as the card number changes, fills the info line and password box,
        /// then reprices the grid for that member's discount.
        /// </summary>
        private void CardNoTextBox_TextChanged(object sender, EventArgs e)
        {
            #region
            // For operators without canEnterCardNo, keystrokes arriving more than 150 ms apart
            // clear the box. Only input delivered in a fast continuous burst is kept.
            if (!ThisUserRight.canEnterCardNo)
            {
                DateTime tempTime = System.DateTime.Now;
                // The first keystroke of a burst starts the 150 ms window.
                if (dt == Convert.ToDateTime("001-01-01 00:00:00"))
                {
                    dt = tempTime.AddMilliseconds(150);
                }
                if (System.DateTime.Now >= dt)
                {
                    // The gap was too long: the text is discarded and the sentinel restored, so
                    // the next keystroke starts a new burst.
                    this.CardNoTextBox.Text = "";
                    dt = Convert.ToDateTime("001-01-01 00:00:00");
                }
                else
                {
                    dt = tempTime.AddMilliseconds(150);
                }
            }
            #endregion
            // The box text is passed through Communal.StringReplace before the lookup.
            List<Customer> customerList = customerBLL_.FindCustomerByCardNo(Communal.StringReplace(this.CardNoTextBox.Text));
            if (customerList.Count <= 0)
            {
                // No match clears the member and returns before repricing, so the grid keeps the
                // prices it had.
                customer = null;
                textBoxCustomerInfo.Text = "";
                textBoxPassWord.Text = "";
                textBoxPassWord.Enabled = true;
                return;
            }
            else
            {
                // Duplicate card numbers only raise a warning. The loop below leaves the last
                // match in customer.
                if (1 != customerList.Count)
                {
                    MessageBox.Show("发现重复的卡号");
                }

                foreach (Customer item in customerList)
                {
                    customer = item;
                    String tmp = "";
                    tmp += "卡号 ";
                    tmp += item.cardNo;
                    tmp += " ";
                    tmp += "客户姓名 ";
                    tmp += item.customerName;
                    tmp += " 账户余额：";
                    tmp += item.money;
                    tmp += " 积分 ";
                    tmp += item.score;
                    
                    // The standard-unit count is the balance divided by the discounted price of
                    // the configured standard service, rounded down to halves. Example: balance
                    // 500, price 100, agio 80 → 500 × 2 / 80 = 12.5, truncated to 12, shown as 6.
                    SystemSet st = new SystemSet();
                    ServiceKind sk = ServiceKindBLL_.FindServiceKindById(st.standardServiceId);
                    CustomerKind ck = customerkindBll_.FindCustomerKindByKindId(customer.customerKindId);
                    if(sk!=null)
                    {
                        if (ck != null)
                            tmp += " 折合标准钟数：" + ((int)(item.money * 2 / (sk.price * (ck.agio / 100)))/2.0).ToString();
                        else
                            tmp += " 折合标准钟数：" + ((int)(item.money * 2 / sk.price)/2.0).ToString();
                    }
                    tmp += " 会员类型: ";
                    if(ck!=null)
                        tmp += ck.KindName;
                    else
                        tmp += "未知类型";
                    textBoxCustomerInfo.Text = tmp;

                    // The password label and box are shown only for cards that use a password.
                    label4.Visible = item.usePassWord;
                    textBoxPassWord.Visible =  item.usePassWord;
                    //如果否不使用密码或者无密码则密码填入框不能使用
                    if (!customer.usePassWord || customer.passWord == "")
                    {
                        // Without a password requirement, or with an empty stored password, the
                        // box is emptied and disabled. Otherwise it is emptied and left enabled
                        // for entry.
                        textBoxPassWord.Text = "";
                        textBoxPassWord.Enabled = false;
                    }
                    else
                    {
                        textBoxPassWord.Text = "";
                        textBoxPassWord.Enabled = true;
                    }
                }
            }
            // The discount may have changed with the member, so prices and totals are recomputed.
            countMoney();
            getExpenseFromListView();
        }
        //失去焦点时改变
        private void myListView_Leave(object sender, EventArgs e)
        {
            // Rebuilds the totals whenever focus leaves the grid, such as when an editor takes
            // focus.
            getExpenseFromListView();
        }
        /// <summary>
        /// Rejects counts that double.Parse cannot read. It shows a message, keeps the editor
        /// visible and cancels validation so focus stays in the box.
        /// </summary>
        private void textBoxNumber_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                double.Parse(textBoxNumber.Text);
            }
            catch
            {
                MessageBox.Show("小时/次必须为有效的数字");
                textBoxNumber.Visible = true;
                e.Cancel = true;
            }
        }
        //确认 进行打印
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Confirms and completes the bill for the selected tab. Setting DialogResult to None
            // keeps this form open after a refusal; OK closes it. The print data is built from the
            // grid text, not from expenditureList.
            DataForPrint data = new DataForPrint();

            #region [ 现金结帐] --------------------------------
            if (this.tabControlPay.SelectedTab == this.tabPageMoney)
            {
                data.isMember = false;
                data.costkind = 1;
                data.Time = System.DateTime.Now;
                data.userName = ThisUserRight.UserName;
                data.cardNo = "";
                data.customerName = "";
                data.CustomerKind = null;
                data.chargeInfo = new List<chargeInfoForPrint>();
                // data.Money is summed from column 8 of each row. The confirmation below shows the
                // money field instead, which is the total from the last getExpenseFromListView
                // run.
                data.Money = 0;
                for(int i=0;i<myListView.Items.Count;i++)
                {
                    chargeInfoForPrint data_for_print = new chargeInfoForPrint();
                    data_for_print.serviceKindName = this.myListView.Items[i].SubItems[3].Text;
                    // The unit price is fetched again by the service name shown in column 3.
                    data_for_print.price = ServiceKindBLL_.FindServiceKindByName(data_for_print.serviceKindName).price;
                    data_for_print.Number = double.Parse(this.myListView.Items[i].SubItems[7].Text);
                    data_for_print.staff = this.myListView.Items[i].SubItems[2].Text;
                    data_for_print.mode = this.myListView.Items[i].SubItems[4].Text;
                    data_for_print.appraisai = this.myListView.Items[i].SubItems[9].Text;
                    data_for_print.money = double.Parse(this.myListView.Items[i].SubItems[8].Text);
                    data.Money += data_for_print.money;
                    data.chargeInfo.Add(data_for_print);
                }
                if (MessageBox.Show("收费 " + money.ToString() + "元",
                        "确认收费", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    try
                    {
                        // Collects a readable line for each modified row, showing the computed
                        // count and money next to the values being charged.
                        bool isModify = false;
                        String modifyIds = "";
                        foreach (Expenditure ex in expenditureList)
                        {
                            if (ex.isModify)
                            {
                                isModify = true;
                                modifyIds += "服务：" + ServiceKindBLL_.FindServiceKindById(ex.Id).serviceKindName;
                                modifyIds += " 按摩师 " + ex.staffName;
                                if (ex.realNum != ex.number)
                                {
                                    modifyIds += " 钟数由:" + ex.realNum.ToString()
                                        + " 修改为:" + ex.number.ToString();
                                }
                                if (ex.money != ex.Cost)
                                {
                                    modifyIds += " 应收费:" + ex.Cost + "元 修改为"
                                        + ex.money.ToString() + "元\n";
                                }
                            }
                        }
                        if (isModify)
                        {
                            // Any manual change needs approval in TempAuthForm. A refusal leaves
                            // everything unchanged and the form open.
                            TempAuthForm temppassword = new TempAuthForm("修改钟数或收费金额:\n" + modifyIds);
                            temppassword.ShowDialog();
                            if (!temppassword.IsAllowed)
                            {
                                DialogResult = DialogResult.None;
                                return;
                            }
                        }

                        // The charge records are saved first, then the operation record, then the
                        // work records are finished and deleted.
                        ProvisionalChargeRecordBLL_.AddRecord(expenditureList);

                        string opKind = "现金收费";
                        string opText = "收费 " + money + " 元";
                        OperRecord record = new OperRecord(ThisUserRight.UserName,
                            opKind, opText, DateTime.Now);
                        OperRecordBLL_.AddRecord(record);
                        // Only records not yet ended are finished, passing the record's Id. All
                        // records in the list are then deleted.
                        foreach(ServiceState s in list)
                        {
                            if (!s.isEnd)//如果未完成
                            {
                                //算成完成
                                staffAssignWork_.finishWork(s.Id);
                            }
                        }
                        staffAssignWork_.DeleteRecordByServiceStateList(list);
                    }
                    catch (Exception error)
                    {
                        // A failure shows its message and returns without setting DialogResult, so
                        // the form stays open. Nothing here rolls back calls that already
                        // succeeded.
                        System.Windows.Forms.MessageBox.Show("操作失败 " + error.Message);
                        return;
                    }
                    try
                    {
                        // Printing runs only when enabled in SystemSet. A print failure is only
                        // reported and the bill still counts as done.
                        SystemSet st = new SystemSet();
                        if (st.IsPrint)
                        {
                            IPrint myPrint = new posPrint();
                            myPrint.printDetail(data);
                        }
                    }
                    catch (Exception e2)
                    {
                        MessageBox.Show("打印失败" + e2.Message);
                    }
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            #endregion

            #region [ 会员结帐 ]------------------------------
            else if (this.tabControlPay.SelectedTab == this.tabPageMember)
            {
                // The member tab requires a card found by CardNoTextBox_TextChanged.
                if (this.customer == null)
                {
                    MessageBox.Show("请输入正确的会员卡号!");
                    DialogResult = DialogResult.None;
                    return;
                }

                data.isMember = true;
                data.Time = System.DateTime.Now;
                data.userName = ThisUserRight.UserName;
                data.cardNo = customer.cardNo;
                data.customerName = customer.customerName;
                data.costkind = 1;
                CustomerKind kind = customerkindBll_.FindCustomerKindByKindId(customer.customerKindId);
                // Kind name for the receipt, with a placeholder when the member kind is not found.
                data.CustomerKind = kind != null ? kind.KindName : "未知类型";
                data.chargeInfo = new List<chargeInfoForPrint>();
                data.Money = 0;
                for (int i = 0; i < myListView.Items.Count; i++)
                {
                    chargeInfoForPrint data_for_print = new chargeInfoForPrint();
                    data_for_print.serviceKindName = this.myListView.Items[i].SubItems[3].Text;
                    data_for_print.price = ServiceKindBLL_.FindServiceKindByName(data_for_print.serviceKindName).price;
                    data_for_print.Number = double.Parse(this.myListView.Items[i].SubItems[7].Text);
                    data_for_print.staff = this.myListView.Items[i].SubItems[2].Text;
                    data_for_print.mode = this.myListView.Items[i].SubItems[4].Text;
                    data_for_print.appraisai = this.myListView.Items[i].SubItems[9].Text;
                    data_for_print.money = double.Parse(this.myListView.Items[i].SubItems[8].Text);
                    data.Money += data_for_print.money;
                    data.chargeInfo.Add(data_for_print);
                }
                #region  设置中如果超过有效期不允许收费直接return返回不收费
                SystemSet systemset1 = new SystemSet();
                // The expiry check applies only when expiry is enabled in SystemSet, the expiry
                // date is not the 1900-01-01 "no date" value, the date has passed, and
                // overUsefulDay is not 0.
                if (systemset1.isUseUsefulTime && System.DateTime.Compare(this.customer.usefulLife, DateTime.Parse("1900-01-01 00:00:00")) != 0 && System.DateTime.Compare(this.customer.usefulLife, System.DateTime.Now) < 0 && systemset1.overUsefulDay != 0)
                {
                    MessageBox.Show("会员卡已过期");
                    // overUsefulDay 2 blocks the charge. Any other non-zero value only shows the
                    // warning and continues.
                    if (systemset1.overUsefulDay == 2)
                    {
                        DialogResult = DialogResult.None;
                        return;                  
                    }
                }
                #endregion


                // customer cannot be null here because of the check above, so the last else is
                // reached only when cardNo is null.
                if (null != customer && null != customer.cardNo)
                {
                    // Only state 1 may be charged; any other state is refused with a message.
                    if (customer.state == 1)
                    {
                        // Cards without a password pass. Otherwise the typed text must equal the
                        // stored password exactly.
                        if (!customer.usePassWord || customer.passWord == textBoxPassWord.Text)
                        {
                            string message = "卡上余额为 ";
                            message += customer.money;
                            message += "元 收费 ";
                            message += money;
                            message += " 余额将为 ";
                            message += (customer.money - money);
                            message += "元";
                            SystemSet st = new SystemSet();
                            ServiceKind sk = ServiceKindBLL_.FindServiceKindById(st.standardServiceId);
                            String tmp = "";
                            if (sk != null)
                            {
                                CustomerKind ck = customerkindBll_.FindCustomerKindByKindId(customer.customerKindId);
                                // Remaining standard units after this charge, with the same
                                // half-unit rounding as the info line. Example: balance 500,
                                // charge 200, price 100, agio 100 → 300 × 2 / 100 = 6, shown as 3.
                                if(ck==null)
                                    tmp = ((int)((customer.money - money) * 2 / (sk.price ))/2.0).ToString();
                                else
                                    tmp = ((int)((customer.money - money) * 2 / (sk.price*(ck.agio/100)))/2.0).ToString();
                                
                                message += "折合标准钟数" + tmp;
                                if (st.isUseUsefulTime)
                                {
                                    message += " 会员卡有效期到 " + customer.usefulLife.ToShortDateString();
                                }
                            }
                            

                            if (MessageBox.Show(message, "确认收费", MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {
                                // The balance is checked only after the operator confirms. The
                                // charge must not exceed the balance; an exact match is allowed.
                                if (customer.money >= money)
                                {
                                    try
                                    {
                                        bool isModify = false;
                                        String modifyIds = "";
                                        foreach (Expenditure ex in expenditureList)
                                        {
                                            if (ex.isModify)
                                            {
                                                isModify = true;
                                                modifyIds += "服务：" + ServiceKindBLL_.FindServiceKindById(ex.Id).serviceKindName;
                                                modifyIds += " 按摩师 " + ex.staffName;
                                                if (ex.realNum != ex.number)
                                                {
                                                    modifyIds += " 钟数由:" + ex.realNum.ToString()
                                                        + " 修改为:" + ex.number.ToString();
                                                }
                                                if (ex.money != ex.Cost)
                                                {
                                                    modifyIds += " 应收费:" + ex.Cost + "元 修改为"
                                                        + ex.money.ToString() + "元\n";
                                                }
                                            }
                                        }
                                        if (isModify)
                                        {
                                            TempAuthForm temppassword = new TempAuthForm("修改钟数或收费金额:\n" + modifyIds);
                                            temppassword.ShowDialog();
                                            if (!temppassword.IsAllowed)
                                            {
                                                DialogResult = DialogResult.None;
                                                return;
                                            }
                                        }
                                        #region 会员积分
                                        // Points are computed from the charged total.
                                        // customer.score is raised in memory before the customer
                                        // is saved below.
                                        ScoreByChargeInfoStrategy scoreStrategy = new ScoreByChargeInfoStrategy();
                                        ChargeInfo scoreInfo = new ChargeInfo("Cost", money);
                                        // The score before the charge is kept so that only present
                                        // thresholds crossed by this charge are announced.
                                        double befscore = customer.score;
                                        customer.score += scoreStrategy.GetScore(scoreInfo);

                                        List<PresentInfo> pinfo = PresentBLL_.GetAllPresent();
                                    
                                        #endregion

                                        // Hands the customer, with its new score, and the
                                        // expenditures to the customer BLL in one call.
                                        customerBLL_.ModifyCustomerInfo(customer, expenditureList);
                                        //完成服务
                                        foreach (ServiceState s in list)
                                        {
                                            if (!s.isEnd)//如果未完成
                                            {
                                                //算成完成
                                                staffAssignWork_.finishWork(s.staffId);
                                            }
                                        }
                                        staffAssignWork_.DeleteRecordByServiceStateList(list);
                                        // A present is announced when the old score was below its
                                        // threshold and the new one reaches it. Example: 950 + 100
                                        // = 1050 crosses a threshold of 1000 but not one of 900.
                                        foreach (PresentInfo t in pinfo)
                                        {
                                            if (befscore < t.score && customer.score >= t.score)
                                            {
                                                MessageBox.Show("积分达到" + t.score.ToString() + " 可获得赠送 " + t.present);
                                            }
                                        }
                                    }
                                    catch (Exception e3)
                                    {
                                        // As on the cash path, a failure keeps the form open
                                        // without undoing calls that already succeeded.
                                        MessageBox.Show("操作失败" + e3.Message);
                                        return;
                                    }
                                    try
                                    {
                                        // Reuses the SystemSet read for the confirmation message.
                                        if (st.IsPrint)
                                        {
                                            
                                            IPrint myPrint = new posPrint();
                                            myPrint.printDetail(data);
                                        }
                                    }
                                    catch (Exception e4)
                                    {
                                        MessageBox.Show("打印失败" + e4.Message);
                                    }
                                    DialogResult = DialogResult.OK;
                                }
                                else
                                {
                                    // Not enough balance: the form stays open so the operator can
                                    // switch to cash.
                                    MessageBox.Show("余额不足");
                                    DialogResult = DialogResult.None;
                                    return;
                                }
                            }
                            else
                            {
                                DialogResult = DialogResult.None;
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("密码错误!");
                            DialogResult = DialogResult.None;
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("此卡已挂失!");
                        DialogResult = DialogResult.None;
                        return;
                    }
                }
                else
                {
                    // The card record has no card number, so nothing is charged.
                    MessageBox.Show("此卡不存在!");
                    DialogResult = DialogResult.None;
                }
            }
            #endregion
        }

        private void textBoxPayMoney_Enter(object sender, EventArgs e)
        {
            // Refreshes the total when the read-only total box gains focus.
            getExpenseFromListView();
        }

        private void textBoxMoney_Enter(object sender, EventArgs e)
        {
            // Same refresh for the member tab's total box.
            getExpenseFromListView();
        }

        //修改本条信息
        private void ModifyThisChargeInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only when exactly one row is selected. The row's record, found by the Id in
            // column 1, seeds the edit dialog.
            if (myListView.SelectedItems.Count == 1)
            {
                for (int ii = 0; ii < myListView.Items.Count; ii++)
                {
                    if (myListView.Items[ii].Selected)
                    {
                        foreach (ServiceState item in list)
                        {
                            if (item.Id == int.Parse(myListView.Items[ii].SubItems[1].Text))
                            {
                                chargeInfoForm chageinfo = new chargeInfoForm();
                                chageinfo.SetByListviewitem(item);
                                if (chageinfo.ShowDialog() == DialogResult.OK)
                                {
                                    // Accepted dialog values replace the row's count, money and
                                    // appraisal. Unlike the inline count editor, no repricing
                                    // follows, so the entered money is kept.
                                    myListView.Items[ii].SubItems[7].Text = chageinfo.getNumber().ToString();
                                    myListView.Items[ii].SubItems[8].Text = chageinfo.getMoney().ToString();
                                    myListView.Items[ii].SubItems[9].Text = chageinfo.getAppraisai();
                                }
                            }
                        }
                    }
                }
            }
            // Runs even when the dialog was cancelled or nothing was selected, so the totals
            // always match the grid.
            getExpenseFromListView();
        }
        //修改所有
        private void ModifyAllChargeInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the same dialog seeded from the single selected row, but applies its result to
            // every row.
            if (myListView.SelectedItems.Count == 1)
            {
                for (int i = 0; i < myListView.Items.Count; i++)
                {
                    if (myListView.Items[i].Selected)
                    {
                        foreach (ServiceState item in list)
                        {
                            if (item.Id == int.Parse(myListView.Items[i].SubItems[1].Text))
                            {
                                chargeInfoForm chageinfo = new chargeInfoForm();
                                chageinfo.SetByListviewitem(item);
                                if (chageinfo.ShowDialog() == DialogResult.OK)
                                {
                                    // Every row gets the same count, money and appraisal.
                                    // getExpenseFromListView will flag any row whose computed
                                    // values differ.
                                    for (int j = 0; j < myListView.Items.Count; j++)
                                    {
                                        myListView.Items[j].SubItems[7].Text = chageinfo.getNumber().ToString();
                                        myListView.Items[j].SubItems[8].Text = chageinfo.getMoney().ToString();
                                        myListView.Items[j].SubItems[9].Text = chageinfo.getAppraisai();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            getExpenseFromListView();
        }

        private void textBoxPassWord_TextChanged(object sender, EventArgs e)
        {
            // Sound is switched off on every change while the password is typed.
            PC_VolumeControl.VolumeControl.CloseSound();
        }
        /// <summary>
        /// 失去焦点时则打开声音控制
        /// </summary>
        private void textBoxPassWord_Leave(object sender, EventArgs e)
        {
            // Switched back on when the password box loses focus.
            PC_VolumeControl.VolumeControl.OpenSound();
        }

        private void PayFormForAssginWork_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Also switched back on when the form closes, in case the password box never raised
            // Leave.
            PC_VolumeControl.VolumeControl.OpenSound();
        }

        private void tabControlPay_Selected(object sender, TabControlEventArgs e)
        {
            // The discount depends on the selected tab, so both recalculations are repeated.
            // countMoney rewrites column 8 only when a plugin manager exists.
            countMoney();
            getExpenseFromListView();
        }

        /// <summary>
        /// Same check as for the count editor, applied to a typed money value: unparsable text
        /// keeps the editor visible and cancels validation.
        /// </summary>
        private void textBoxChangeMoney_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                double.Parse(textBoxChangeMoney.Text);
            }
            catch
            {
                MessageBox.Show("小时/次必须为有效的数字");
                textBoxChangeMoney.Visible = true;
                e.Cancel = true;
            }
        }

    }
}
