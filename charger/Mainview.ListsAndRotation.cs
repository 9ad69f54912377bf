/*
 * Keeps the main window in step with the business layer: it fills and refreshes the customer list,
 * the staff-state list and the service-state list, and routes menu, toolbar and keyboard commands
 * to dialogs and to Communal helpers. Data comes from customerBLL_, ServiceKindBLL_,
 * CustomerKindBLL_, staffBLL_ and staffAssignWork_ and is written into ListView rows by fixed
 * sub-item positions. In the customer list, column 1 holds the card number. In the service list,
 * the item text is the serial, column 1 the record Id and column 6 the elapsed time. The handlers
 * that change records, and SystemSet, follow their dialog or business call with
 * refreshAssginStateListview or InitializeCustomerListView, so rows are rebuilt only after the
 * modal work returns. Window visibility moves between maximized and the tray icon through MaxForm
 * and the minimize paths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using charger.BLL;
using MyListView;

namespace charger
{
    public partial class Mainview : Form
    {
        /// <summary>
        /// Builds the birthday reminder text for today through beforeBirthday days ahead,
        /// inclusive. With beforeBirthday = 3 it checks four calendar days (i = 0..3). A customer
        /// is picked when the birthday's month and day match one of those days, whatever the year.
        /// A 29 February birthday can only match in a leap year.
        /// </summary>
        private void setTextInfo(List<Customer> customerList)
        {
            List<Customer> todayList = new List<Customer>();
            SystemSet ss = new SystemSet();
            // Assigning the heading resets the text, so repeated calls replace the earlier list
            // instead of appending to it.
            TextInfo.Text = "最近过生日的会员有:";

            // The bound is <=, so a setting of 0 still checks today.
            for (int i = 0; i <= ss.beforeBirthday; ++i)
            {
                DateTime day = System.DateTime.Now.AddDays(i);
                foreach (Customer customer in customerList)
                {
                    // A birthday of 1900-01-01 is treated as not recorded and never matches, even
                    // when the scan window contains 1 January.
                    if (customer.birthday != System.DateTime.Parse("1900-01-01 00:00:00")
                        && customer.birthday.Month == day.Month
                        && customer.birthday.Day == day.Day)
                    {
                        todayList.Add(customer);
                    }
                }
            }

            // The order of the reminder lines comes from customersort.Compare, not from the day
            // the match was found.
            customersort cs = new customersort();
            todayList.Sort(new Comparison<Customer>(cs.Compare));

            foreach (Customer customer in todayList)
            {
                // Each customer adds a new line with the card number, the name and the birthday as
                // month and day only.
                string otherText = "\r\n 会员：" + customer.cardNo
                    + " " + customer.customerName
                    + " 生日：" + customer.birthday.ToString("MM月dd日");

                TextInfo.Text += otherText;
            }
        }

        /// <summary>
        /// Drives column sorting through the shared sorter. Clicking the current sort column flips
        /// between ascending and descending. Clicking another column only changes SortColumn and
        /// keeps the current order. Example: with column 0 ascending, clicking column 2 sorts
        /// column 2 ascending, and a second click on column 2 sorts it descending.
        /// </summary>
        private void CustomerListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The sorter is attached on every click before Sort() is called, so the list always
            // sorts with this comparer.
            CustomerListView.ListViewItemSorter = sorter;

            //相同的列，只改排序，不同的列，要增加新的列对象
            if (e.Column == sorter.SortColumn)
            {
                if (sorter.SortOrder == SortOrder.Ascending)
                {
                    sorter.SortOrder = SortOrder.Descending;
                }
                else if (sorter.SortOrder == SortOrder.Descending)
                {
                    sorter.SortOrder = SortOrder.Ascending;
                }
                else
                {
                    // When the order is None and the same column is clicked again, the method
                    // returns without re-sorting.
                    return;
                }
            }
            else
            {
                sorter.SortColumn = e.Column;
            }
            CustomerListView.Sort();
        }

        private void ExpenseRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.ExpenseRecord();
        }

        /// <summary>
        /// Maps function keys to commands, each gated by the current user's rights in
        /// ThisUserRight.
        /// </summary>
        private void Mainview_KeyDown(object sender, KeyEventArgs e)
        {
            // IsUseAssginWork is read from a fresh SystemSet on each key press; while it is on, F5
            // to F7 do nothing, whatever the charge right.
            SystemSet ss = new SystemSet();
            switch (e.KeyCode)
            {
                case Keys.F2:
                    Login();
                    break;
                case Keys.F3:
                    if (ThisUserRight.canNewCustomer)
                    {
                        NewCustomer();
                    }
                    break;
                case Keys.F4:
                    if (ThisUserRight.canAddMoney)
                    {
                        AddMoney();
                    }
                    break;
                case Keys.F5:
                    if (!ss.IsUseAssginWork && ThisUserRight.canCharge)
                    {
                        charge();
                    }
                    break;

                case Keys.F6:
                    if (!ss.IsUseAssginWork && ThisUserRight.canCharge)
                    {
                        provisionalCharge();
                    }
                    break;

                case Keys.F7:
                    if (!ss.IsUseAssginWork && ThisUserRight.canCharge)
                    {
                        batchCharge();
                    }
                    break;

                case Keys.F8:
                    if (ThisUserRight.canFindCustomer
                        || ThisUserRight.canLookCustomerRecord
                        || ThisUserRight.canProvisionalChargeRecord
                        || ThisUserRight.canSetStaffAssgin
                        || ThisUserRight.canAdminUser
                        )
                    {
                        find();
                    }
                    break;

                case Keys.F9:
                    if (ThisUserRight.canChangeCard)
                    {
                        ChangeCardNo();
                    }
                    break;

                case Keys.F10:
                    // F10 opens settings for any logged-in user (non-null UserName), with no
                    // separate right flag.
                    if (ThisUserRight.UserName != null)
                    {
                        SystemSet();
                    }
                    break;

                case Keys.F11:
                    // F11 opens the admin form if any one of these report rights is set, or
                    // whenever a user name is present.
                    if (ThisUserRight.canProvisionalChargeRecord
                        || ThisUserRight.canRemind
                        || ThisUserRight.canLookBusinessState
                        || ThisUserRight.canStaffWorkCount
                        || ThisUserRight.canExportCustomerInfo
                        || ThisUserRight.UserName != null
                        )
                    {
                        Admin();
                    }
                    break;

                case Keys.F12:
                    if (ThisUserRight.canExpenseRecord)
                    {
                        Communal.ExpenseRecord();
                    }
                    break;
                // Plain F is matched explicitly but does nothing.
                case Keys.F:
                    break;
                case Keys.Escape:
                    exitApp();
                    break;

                default:
                    break;
            }
        }

        private void CostRecordToolStripButton_Click(object sender, EventArgs e)
        {
            Communal.FindCostRecord();
        }

        /// <summary>
        /// Reloads the customer list after the find dialog closes, because find() only shows the
        /// modal dialog.
        /// </summary>
        private void toolStripButtonFind_Click(object sender, EventArgs e)
        {
            find();
            InitializeCustomerListView();
        }

        private void find()
        {

                FindForm findform = new FindForm();
                findform.ShowDialog();
 
        }

        private void toolStripButtonSystemSet_Click(object sender, EventArgs e)
        {
            SystemSet();
        }

        /// <summary>
        /// After the modal settings dialog returns, rights-based UI state is applied again and the
        /// staff and service lists are rebuilt.
        /// </summary>
        private void SystemSet()
        {
            SetForm sform = new SetForm();
            sform.ShowDialog();
            SetByThisUserRight();
            refreshAssginStateListview();
        }

        private void toolStripButtonAdmin_Click(object sender, EventArgs e)
        {
            Admin();
        }

        private static void Admin()
        {
            AdminForm admin = new AdminForm();
            admin.ShowDialog();
        }

        private void ProvisionalChargeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            provisionalCharge();
        }

        /// <summary>
        /// Handles key combinations before normal key processing. Shift+Q asks for confirmation and
        /// then logs out. Returning true consumes the keys whether or not the user confirmed.
        /// Alt+F4 goes straight to exitApp.
        /// </summary>
        protected  override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Q | Keys.Shift:
                    if (MessageBox.Show("确定退出登录吗？", "确认退出", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        exitLogin();
                    }
                    return true;

                case Keys.F4 | Keys.Alt:
                    exitApp();
                    return true;
            }
            // For every other key, the message's WParam is set to the full keyData value, modifier
            // bits included, before base processing runs.
            m.WParam = (IntPtr)(int)keyData;
            return base.ProcessCmdKey(ref m, keyData);

        }

        private void StaffWorkStateToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The dialog gets the same List instance, so card numbers it adds are visible here after
        /// ShowDialog returns. Each of those rows is then refreshed from the database. If none are
        /// added, nothing is refreshed.
        /// </summary>
        private void batchCharge()
        {
            List<string> cardNoList = new List<string>();
            batchCharge bcharge = new batchCharge();
            bcharge.CardNo = cardNoList;
            bcharge.ShowDialog();

            foreach (string cardNo in cardNoList)
            {
                refurbishCustomerList(cardNo);
            }
        }

        private void batchtoolStripButton_Click(object sender, EventArgs e)
        {
            batchCharge();
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            MaxForm();
        }

        /// <summary>
        /// Restores from the tray: puts the window back in the taskbar, maximizes and shows it,
        /// hides the tray icon and gives it focus.
        /// </summary>
        private void MaxForm()
        {
            this.ShowInTaskbar = true;
            this.WindowState = FormWindowState.Maximized;
            this.Visible = true;
            notifyIcon.Visible = false;
            this.Activate();
        }

        /// <summary>
        /// The layout is adjusted on every size change. Minimizing also hides the window and shows
        /// the tray icon, so it leaves the taskbar.
        /// </summary>
        private void Mainview_SizeChanged(object sender, EventArgs e)
        {
            adjustGUI();
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
                notifyIcon.Visible = true;
            }
        }

        private void MaxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MaxForm();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exitApp();
        }

        private void Mainview_FormClosing(object sender, FormClosingEventArgs e)
        {
            exitApp();
        }

        /// <summary>
        /// Only the hotkey message gets extra handling. Every message, that one included, still
        /// goes to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x0312: // WM_HOTKEY
                    ProcessHotkey();
                    break;
                default: break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Toggles the window with the global hotkey: a minimized window is restored through
        /// MaxForm, otherwise it is minimized and sent to the tray.
        /// </summary>
        protected void ProcessHotkey()
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                MaxForm();
            }
            else
            {
                this.WindowState = FormWindowState.Minimized;
                this.Hide();
                notifyIcon.Visible = true;
            }
        }



        /// <summary>
        /// 刷新 窗体信息和窗体表中信息一致
        /// 
        /// </summary>
        /// <param name="cardNo"></param>
        public void refurbishCustomerList(string cardNo)
        {
            // Indexing [0] throws when the lookup finds no customer. The lookup uses the card
            // number after Communal.StringReplace, but the row match below compares the raw
            // cardNo.
            Customer customer = customerBLL_.FindCustomerByCardNo(Communal.StringReplace(cardNo))[0];
            SystemSet ss = new SystemSet();
            // Service counts are computed only when the standard service kind from settings
            // exists. The customer kind is fetched only in that case.
            ServiceKind sk = ServiceKindBLL_.FindServiceKindById(ss.standardServiceId);

            CustomerKind customerKind = null;
            if (sk != null)
            {
                customerKind = CustomerKindBLL_.FindCustomerKindByKindId(customer.customerKindId);
            }

            // Updates the first row whose column 1 equals the card number, then stops. If no row
            // matches, the list is unchanged.
            for (int i = 0; i < CustomerListView.Items.Count; ++i)
            {
                if (CustomerListView.Items[i].SubItems[1].Text == cardNo)
                {
                    CustomerListView.Items[i].Text = customer.customerName;
                    CustomerListView.Items[i].SubItems[2].Text = customer.money.ToString();

                    if (sk != null)
                    {
                        double serviceCount = 0;
                        if (customerKind == null)
                        {
                            // The service count is money divided by the price, rounded down to a
                            // whole half. Example: money 250, price 100 gives 500 / 100 = 5, then
                            // (int)5 / 2.0 = 2.5.
                            serviceCount = (int)(customer.money * 2 / sk.price) / 2.0;
                        }
                        else
                        {
                            // With a customer kind, the price is scaled by agio percent first.
                            // Example: money 250, price 100, agio 80 gives 500 / 80 = 6.25,
                            // truncated to 6, then 3.0.
                            serviceCount = (int)(customer.money * 2 / (sk.price * (customerKind.agio / 100.0))) / 2.0;
                        }

                        CustomerListView.Items[i].SubItems[3].Text = serviceCount.ToString();
                    }

                    CustomerListView.Items[i].SubItems[4].Text = customer.score.ToString();

                    // Column 5 is rewritten only for states 1 and 2. Any other state leaves the
                    // previous text in place.
                    if (customer.state == 1)
                    {
                        CustomerListView.Items[i].SubItems[5].Text = "正常";
                    }
                    else if (customer.state == 2)
                    {
                        CustomerListView.Items[i].SubItems[5].Text = "挂失";
                    }

                    string usefulLife = "";
                    // An expiry of 1900-01-01 is shown as blank.
                    if (customer.usefulLife != System.DateTime.Parse("1900-01-01 00:00:00"))
                    {
                        usefulLife = customer.usefulLife.ToShortDateString();
                    }
                    CustomerListView.Items[i].SubItems[6].Text = usefulLife;
                    break;
                }
            }
        }

        /// <summary>
        /// Appends one customer row. Columns follow the same order refurbishCustomerList writes:
        /// name, card, money, service count, score, state, expiry. The service count uses the same
        /// half-unit rounding and is left blank when the standard service kind is not found.
        /// </summary>
        public void AddCustomerList(Customer customer)
        {
            SystemSet ss = new SystemSet();
            ServiceKind sk = ServiceKindBLL_.FindServiceKindById(ss.standardServiceId);

            ListViewItem Item = CustomerListView.Items.Add(customer.customerName);
            Item.SubItems.Add(customer.cardNo);
            Item.SubItems.Add(customer.money.ToString());

            string service = "";
            if (sk != null)
            {
                CustomerKind kind = CustomerKindBLL_.FindCustomerKindByKindId(customer.customerKindId);

                if (kind == null)
                {
                    service = ((int)(customer.money * 2 / sk.price) / 2.0).ToString();
                }
                else
                {
                    service = ((int)(customer.money * 2 / (sk.price * (kind.agio / 100.0))) / 2.0).ToString();
                }
            }
            Item.SubItems.Add(service);
            Item.SubItems.Add(customer.score.ToString());


            if (customer.state == 1)
            {
                Item.SubItems.Add("正常");
            }
            else if (customer.state == 2)
            {
                Item.SubItems.Add("挂失");
            }
            string usefulLife = "";
            if (customer.usefulLife != System.DateTime.Parse("1900-01-01 00:00:00"))
            {
                usefulLife = customer.usefulLife.ToShortDateString();
            }
            Item.SubItems.Add(usefulLife);
        }

        /// <summary>
        /// Removes the first row whose column 1 equals the card number. It does nothing when no row
        /// matches.
        /// </summary>
        public void DeleteCustomerList(string cardNo)
        {
            for (int i = 0; i < CustomerListView.Items.Count; ++i)
            {
                if (CustomerListView.Items[i].SubItems[1].Text == cardNo)
                {
                    CustomerListView.Items.RemoveAt(i);
                    break;
                }
            }
        }

        private void ToolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
            AboutMe ab = new AboutMe();
            ab.Show();
        }

        private void ChangeCardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeCardNo();
        }

        private void ChangeCardToolStripButton_Click(object sender, EventArgs e)
        {
            ChangeCardNo();
        }

        private void OutCustomerPhoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.outCustomerPhone();
        }

        private void chargeMoneyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            provisionalCharge();
        }

        private void ModifyPassWordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.ModifyPassWord();
        }

        private void batchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            batchCharge();
        }

        private void ToolStripMenuItemFind_Click(object sender, EventArgs e)
        {
            Communal.Find();
            InitializeCustomerListView();
        }

        private void TodaybussnessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.todayBussness();
        }

        private void yestdayBussnessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.yesterdayBussness();
        }

        private void monthBussnessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.MonthBusiness();
        }

        private void lastMonthBussnessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.LastMonthBusiness();
        }

        private void timeBussnessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.TimeBusiness();
        }

        private void TodayAllCostRecordtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.allTodayRecord();
        }

        private void RecordForCardNoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.RecordForCardNo();
        }

        private void RecordForTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.RecordForTime();
        }

        private void RecordforTimeAndCardNotoolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.RecordforTimeAndCardNo();
        }

        private void allRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.allRecord();
        }

        private void TodayProvisionalChargetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.ProvisionalRecordForToday();
        }

        private void MonthProvisionalChargetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.ProvisionalRecordForThisMonth();
        }

        private void TimeProvisionalChargetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.ProvisionalRecordForTime();
        }

        private void WorkCountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.StaffWorkStatistics();
        }

        private void todaystaffWorkstateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.todayStaffWorkState();
        }

        private void ThisMonthStaffWorkStateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.thisMonthStaffWorkState();
        }

        private void lastMonthStaffWorkStaffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.LastMonthStaffWorkState();
        }

        private void TimeStaffWorkStateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.StaffWorkStateInTime();
        }

        private void BussnessCountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.StaffWorkCount();
        }

        private void staffWorkDetailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.staffWorkDetail();
        }

        private void todayAssignWorkRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.todayAssignWorkRecord();
        }

        private void YestdayAssignWorkRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.yestdayAssignWorkRecord();
        }

        private void AssignWorkRecordInTimeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Communal.AssignWorkRecordInTime();
        }

        /// <summary>
        /// Rebuilds both assignment lists from staffAssignWork_. Staff rows are colored by state:
        /// green for free, red for working and silver for rest. Staff in any other state are left
        /// out. Two blank columns follow the state text. The appointment time and text are added
        /// only when isAppointment is set, so rows without one have fewer sub-items.
        /// </summary>
        private void refreshAssginStateListview()
        {
            listViewStaffState.Items.Clear();
            List<StaffState> StaffStateList = staffAssignWork_.getallStaffState();
            foreach (StaffState ss in StaffStateList)
            {

                if (ss.state == StaffStateEnum.free)
                {
                    ListViewItem lvi = listViewStaffState.Items.Add(ss.StaffId);
                    lvi.SubItems.Add(ss.StaffName);
                    string stateText = "空闲";

                    lvi.SubItems.Add(stateText);
                    lvi.SubItems.Add("");
                    lvi.SubItems.Add("");
                    lvi.ForeColor = Color.Green;


                    if (ss.isAppointment)
                    {
                        lvi.SubItems.Add(ss.appointmentTime.ToString());
                        lvi.SubItems.Add(ss.appointment);
                    }
                }
                else if (ss.state == StaffStateEnum.work)
                {
                    ListViewItem lvi = listViewStaffState.Items.Add(ss.StaffId);
                    lvi.SubItems.Add(ss.StaffName);
                    string stateText = "工作中";

                    lvi.SubItems.Add(stateText);
                    lvi.SubItems.Add("");
                    lvi.SubItems.Add("");
                    lvi.ForeColor = Color.Red;

                    if (ss.isAppointment)
                    {
                        lvi.SubItems.Add(ss.appointmentTime.ToString());
                        lvi.SubItems.Add(ss.appointment);
                    }
                }
                else if (ss.state == StaffStateEnum.rest)
                {
                    ListViewItem lvi = listViewStaffState.Items.Add(ss.StaffId);
                    lvi.SubItems.Add(ss.StaffName);
                    string stateText = "休假";

                    lvi.SubItems.Add(stateText);
                    lvi.SubItems.Add("");
                    lvi.SubItems.Add("");

                    lvi.ForeColor = Color.Silver;

                    if (ss.isAppointment)
                    {
                        lvi.SubItems.Add(ss.appointmentTime.ToString());
                        lvi.SubItems.Add(ss.appointment);
                    }
                }
            }

            // Service rows give the serial as item text and the record Id in column 1, which the
            // menu handlers and timer_Tick read back. Staff name and service kind name are looked
            // up per row.
            List<ServiceState> List = staffAssignWork_.GetAllServiceState();
            listViewService.Items.Clear();
            foreach (ServiceState ss in List)
            {
                ListViewItem lvi = listViewService.Items.Add(ss.Serial.ToString());

                lvi.SubItems.Add(ss.Id.ToString());
                lvi.SubItems.Add(ss.staffId + " " + staffBLL_.FindStaffById(ss.staffId).staffName);
                lvi.SubItems.Add(ServiceKindBLL_.FindServiceKindById(ss.serviceId).serviceKindName);
                lvi.SubItems.Add(ss.StartTime.ToShortTimeString());

                // An end time equal to the start time is shown as blank.
                if (ss.EndTime != ss.StartTime)
                {
                    lvi.SubItems.Add(ss.EndTime.ToShortTimeString());
                }
                else
                {
                    lvi.SubItems.Add("");
                }


                TimeSpan ts = new TimeSpan();

                // Elapsed time runs to now while the record is not ended, and from start to end
                // once it is.
                if (!ss.isEnd)
                {
                    ts = DateTime.Now - ss.StartTime;
                }
                else
                {
                    ts = ss.EndTime - ss.StartTime;
                }

                // Days and hours appear only when positive, and minutes always appear. Example: 1
                // day 2 hours 5 minutes gives "1天2小时5分钟", and 45 minutes gives "45分钟".
                string checktime = "";
                if (ts.Days > 0)
                {
                    checktime += ts.Days.ToString() + "天";
                }
                if (ts.Hours > 0)
                {
                    checktime += ts.Hours.ToString() + "小时";
                }
                checktime += ts.Minutes.ToString() + "分钟";

                lvi.SubItems.Add(checktime);

                // A row turns red once the current time is past its EndTime. When EndTime equals
                // StartTime, that happens as soon as the start time has passed.
                if (System.DateTime.Compare(System.DateTime.Now, ss.EndTime) > 0)
                {
                    lvi.ForeColor = System.Drawing.Color.Red;
                }
            }


        }

        /// <summary>
        /// Finishes work only for one selected staff row whose state column reads the working text.
        /// The item text is passed as the staff id.
        /// </summary>
        private void FinshWorkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewStaffState.SelectedItems.Count == 1)
            {
                ListViewItem lvi = listViewStaffState.SelectedItems[0];
                if (lvi.Selected && lvi.SubItems[2].Text == "工作中")
                {
                    if (MessageBox.Show(lvi.Text + " " + lvi.SubItems[1].Text + " 下钟？", "确认下钟", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        staffAssignWork_.finishWork(lvi.Text);
                        refreshAssginStateListview();
                    }
                }
            }
        }

        /// <summary>
        /// Puts the one selected staff member on rest after confirmation, using the item text as
        /// staff id, then rebuilds the lists.
        /// </summary>
        private void restToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewStaffState.SelectedItems.Count == 1)
            {
                ListViewItem lvi = listViewStaffState.SelectedItems[0];
                if (lvi.Selected)
                {
                    if (MessageBox.Show(lvi.Text + " " + lvi.SubItems[1].Text + " 休假？", "确认休假", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        staffAssignWork_.StaffRest(lvi.Text);
                        refreshAssginStateListview();
                    }
                }
            }
        }

        /// <summary>
        /// Takes the one selected staff member off rest after confirmation, then rebuilds the
        /// lists.
        /// </summary>
        private void UnRestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewStaffState.SelectedItems.Count == 1)
            {
                ListViewItem lvi = listViewStaffState.SelectedItems[0];
                if (lvi.Selected)
                {
                    if (MessageBox.Show(lvi.Text + " " + lvi.SubItems[1].Text + " 取消休假？", "确认取消休假", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        staffAssignWork_.StaffUnRest(lvi.Text);
                        refreshAssginStateListview();
                    }
                }
            }
        }

        /// <summary>
        /// Collects every record linked to each checked service row, looked up by the record Id in
        /// column 1, and passes them to the payment dialog.
        /// </summary>
        private void MemberChargeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewService.CheckedItems.Count != 0)
            {
                List<ServiceState> list = new List<ServiceState>();
                for (int i = 0; i < listViewService.Items.Count; ++i)
                {
                    if (listViewService.Items[i].Checked)
                    {
                        List<ServiceState> templist = staffAssignWork_.GetAllRecordForRecord(int.Parse(listViewService.Items[i].SubItems[1].Text));

                        foreach (ServiceState ss in templist)
                        {
                            // Records still running get EndTime set to now on the returned
                            // objects, so the payment form sees a closed time range.
                            if (!ss.isEnd)
                            {
                                ss.EndTime = System.DateTime.Now;
                            }
                        }
                        list.AddRange(templist);
                    }
                }

                PayFormForAssginWork payForm = new PayFormForAssginWork();
                payForm.Setlist(list);
                payForm.ShowDialog();
                // Once payment closes, the customer list is reloaded and the assignment lists are
                // rebuilt.
                InitializeCustomerListView();

                refreshAssginStateListview();
            }
        }

        /// <summary>
        /// Handles a shift handover. If the handover dialog confirms a login, the outgoing user and
        /// the money left are saved into settings, the handover record is stored and the new user
        /// is logged in. If the dialog is confirmed without a login, the application exits.
        /// </summary>
        private void toolStripButtonExitLogin_Click(object sender, EventArgs e)
        {
            SystemSet ss = new SystemSet();
            ConnectWork con = new ConnectWork();

            if (con.ShowDialog() == DialogResult.OK)
            {
                if (con.isLogin())
                {
                    try
                    {
                        ConnectWorkRecord cwr = con.getConnectWorkRecord();

                        ss.LastUser = cwr.onDutyUser;
                        ss.LastLeaveMoney = cwr.leaveMoney;
                        ss.lastLoginTime = System.DateTime.Now;

                        // Settings are saved before AddRecord. If AddRecord or UserLogin then
                        // throws, the saved settings stay as written and only an error message is
                        // shown.
                        ss.saveSystemset();

                        ConnectWorkRecordBLL_.AddRecord(cwr);

                        UserLogin(con.getUserName(), con.getPassWord(), con.getCardNo());
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show("操作失败 " + ex.Message);
                    }
                }
                else
                {
                    exitApp();
                }
            }
        }

        /// <summary>
        /// Needs exactly one checked service row. Its serial in the item text, not the record Id,
        /// selects the cost records. Running ones are closed at the current time before payment.
        /// </summary>
        private void MoneyChargeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewService.CheckedItems.Count == 1)
            {
                ListViewItem lvi = listViewService.CheckedItems[0];
                List<ServiceState> list = staffAssignWork_.GetCostInfo(int.Parse(lvi.Text));

                foreach (ServiceState ss in list)
                {
                    if (!ss.isEnd)
                    {
                        ss.EndTime = System.DateTime.Now;
                    }
                }
                PayFormForAssginWork payForm = new PayFormForAssginWork();
                payForm.Setlist(list);
                payForm.ShowDialog();
                InitializeCustomerListView();


                refreshAssginStateListview();
            }
            else
            {
                MessageBox.Show("请选中一条记录");
            }

        }

        /// <summary>
        /// Adds the number from the input dialog to the whole serial of the one selected row, after
        /// confirmation.
        /// </summary>
        private void TheSerialAddNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewService.SelectedItems.Count == 1)
            {
                ListViewItem lvi = listViewService.SelectedItems[0];

                if (MessageBox.Show("确认给 " + lvi.Text + " 号单加钟？", "确认加钟", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    GetNumberForm getnform = new GetNumberForm();

                    if (getnform.ShowDialog() == DialogResult.OK)
                    {
                        staffAssignWork_.AddNumberForSerial(int.Parse(lvi.Text), getnform.getNumber());
                        refreshAssginStateListview();
                    }
                }
            }
        }

        /// <summary>
        /// Asks once for a number, then applies it to each selected row's record Id in column 1,
        /// and rebuilds the lists once at the end.
        /// </summary>
        private void AddNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewService.SelectedItems.Count != 0)
            {
                GetNumberForm getnform = new GetNumberForm();
                if (getnform.ShowDialog() == DialogResult.OK)
                {
                    for (int i = 0; i < listViewService.Items.Count; ++i)
                    {
                        if (listViewService.Items[i].Selected)
                        {
                            staffAssignWork_.AddNumberForRecord(int.Parse(listViewService.Items[i].SubItems[1].Text), getnform.getNumber());
                        }

                    }
                    refreshAssginStateListview();
                }
            }
        }

        /// <summary>
        /// Updates only the elapsed-time column in place, and only while the service list is
        /// visible and neither context menu is open. This keeps an open menu's target row from
        /// shifting.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (listViewService.Visible && !contextMenuStripForServiceState.Visible && !contextMenuStripForStaffStateList.Visible)
            {
                List<ServiceState> List = staffAssignWork_.GetAllServiceState();
                // The in-place update runs only when the fresh list has the same count and the
                // same Ids in the same order as the rows. Any difference leaves the rows as they
                // are until the next full refresh.
                if (List.Count == listViewService.Items.Count)
                {

                    for (int i = 0; i < List.Count; ++i)
                    {
                        if (List[i].Id != int.Parse(listViewService.Items[i].SubItems[1].Text))
                        {
                            return;
                        }
                    }


                    for (int i = 0; i < listViewService.Items.Count; ++i)
                    {
                        // A failure on one row is swallowed so the remaining rows still update.
                        try
                        {
                            TimeSpan ts = new TimeSpan();

                            ServiceState ss = List[i];
                            if (!ss.isEnd)
                            {
                                ts = DateTime.Now - ss.StartTime;
                            }
                            else
                            {
                                ts = ss.EndTime - ss.StartTime;
                            }

                            string checktime = "";
                            if (ts.Days > 0)
                            {
                                checktime += ts.Days.ToString() + "天";
                            }
                            if (ts.Hours > 0)
                            {
                                checktime += ts.Hours.ToString() + "小时";
                            }
                            checktime += ts.Minutes.ToString() + "分钟";

                            listViewService.Items[i].SubItems[6].Text = checktime;
                        }
                        catch
                        { }
                    }
                }
            }
        }

        private void ClockTimer_Tick(object sender, EventArgs e)
        {
            showDateAtToolStrip();
        }

        /// <summary>
        /// Writes the date as year, month and day with the weekday character into the status strip.
        /// Each tick rewrites the whole text.
        /// </summary>
        private void showDateAtToolStrip()
        {
            DateTime time = System.DateTime.Now;
            toolStripStatusLabel.Text = time.Year.ToString() + "年"
                                        + time.Month.ToString() + "月"
                                        + time.Day.ToString() + "日 星期";

            string day = "";
            switch (time.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    day = "日";
                    break;
                case DayOfWeek.Monday:
                    day = "一";
                    break;
                case DayOfWeek.Tuesday:
                    day = "二";
                    break;
                case DayOfWeek.Wednesday:
                    day = "三";
                    break;
                case DayOfWeek.Thursday:
                    day = "四";
                    break;
                case DayOfWeek.Friday:
                    day = "五";
                    break;
                case DayOfWeek.Saturday:
                    day = "六";
                    break;
                default:
                    break;
            }
            toolStripStatusLabel.Text += day;
        }

        /// <summary>
        /// Merges service serials. At least two rows must be checked, and they must span more than
        /// one distinct serial. Example: checked rows with serials 3, 3 and 5 give the list [3, 5]
        /// and a prompt, while rows 3 and 3 give only [3] and nothing happens.
        /// </summary>
        private void AddServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<int> merglist = new List<int>();

            if (listViewService.CheckedItems.Count < 2)
            {
                return;
            }

            for (int i = 0; i < listViewService.Items.Count; ++i)
            {

                if (listViewService.Items[i].Checked)
                {
                    int serial = int.Parse(listViewService.Items[i].Text);
                    if (!merglist.Contains(serial))
                    {
                        merglist.Add(serial);
                    }
                }
            }
            if (merglist.Count > 1)
            {
                string mess = "确定要合并单 ";
                foreach (int i in merglist)
                {
                    mess += i.ToString() + " ";
                }
                mess += "吗？";

                if (MessageBox.Show(mess, "确认合并单?", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    try
                    {
                        staffAssignWork_.mergeSerial(merglist);
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show("合并失败 原因：" + ee.Message);
                    }
                    // The lists are rebuilt after a confirmed merge even when mergeSerial throws.
                    refreshAssginStateListview();
                }
            }
        }

        /// <summary>
        /// Cancels the single selected service record, identified by the record Id in column 1,
        /// after confirmation.
        /// </summary>
        private void CannelRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewService.SelectedItems.Count == 1)
            {
                ListViewItem lvi = listViewService.SelectedItems[0];
                if (MessageBox.Show("确定取消本项", "确认取消", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    try
                    {
                        staffAssignWork_.CannelService(int.Parse(lvi.SubItems[1].Text));
                        refreshAssginStateListview();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("操作失败 原因 " + ex.Message);
                    }
                }
            }
        }

        private void SetCustomerKindToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.SetCustomerKind();
        }

        private void DeleteCustomerAndRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteCustomerAndRecord();
        }

        /// <summary>
        /// Deletes one selected customer after a Yes answer. An operation record naming the current
        /// user and the card, name and balance is passed to the business layer with the delete.
        /// </summary>
        private void DeleteCustomerAndRecord()
        {
            if (CustomerListView.SelectedItems.Count == 1)
            {
                if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("确认删除吗?", "确认", System.Windows.Forms.MessageBoxButtons.YesNo))
                {
                    ListViewItem lvi = CustomerListView.SelectedItems[0];

                    Customer customerToDelete = null;

                    List<Customer> list = customerBLL_.FindCustomerByCardNo(lvi.SubItems[1].Text);
                    // If several customers share the card number, the last one returned is used.
                    // If none is returned, customerToDelete stays null, and the dereference inside
                    // the try is caught and shown as a failure.
                    foreach (Customer customer in list)
                    {
                        customerToDelete = customer;
                    }

                    try
                    {
                        string OperType = "删除卡号";
                        string OperDescribe = "卡号 " + customerToDelete.cardNo
                                                            + " 客户姓名 " + customerToDelete.customerName
                                                            + " 账户余额 " + customerToDelete.money.ToString();

                        OperRecord operRecord = new OperRecord(ThisUserRight.UserName, OperType, OperDescribe, System.DateTime.Now);
                        customerBLL_.DeleteCustomerAndRecord(lvi.SubItems[1].Text,
                                                                                operRecord);

                        // The row is removed only after the business delete returns without
                        // throwing.
                        DeleteCustomerList(customerToDelete.cardNo);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("操作失败" + ex.Message);
                    }

                }
            }
            else
            {
                // With no selection the user is asked to pick a row. With more than one, the user
                // is told that only one record can be deleted at a time.
                if (CustomerListView.SelectedItems.Count == 0)
                {
                    MessageBox.Show("请选择要删除的记录");
                    return;
                }
                else
                {
                    MessageBox.Show("为避免误删除，您每次只能删除一条记录");
                }

            }
        }

        /// <summary>
        /// Adds an appointment for the one selected staff member. The dialog caption is the staff
        /// id and name, and the lists are rebuilt after a successful add.
        /// </summary>
        private void appointmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewStaffState.SelectedItems.Count == 1)
            {
                ListViewItem lvi = listViewStaffState.SelectedItems[0];

                string caption = lvi.Text + " " + lvi.SubItems[1].Text;

                addAppointmentForm appform = new addAppointmentForm();
                appform.SetCaption(caption);

                if (appform.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        staffAssignWork_.AddAppointment(lvi.Text, appform.getAppointmentTime(), appform.getAppointment());
                        refreshAssginStateListview();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("添加失败 原因：" + ex.Message);
                    }
                }
            }

        }
    }
}
