/*
 * Main window of a membership charging program. The constructor builds one business-logic object
 * per area, such as customers, customer kinds, users and presents. It then shows or hides each
 * menu item and toolbar button from the flags in ThisUserRight and lays out the customer list
 * beside the staff-assignment lists. Menu and toolbar handlers open modal dialogs for opening a
 * card, topping up, charging, changing a card, login and exit. Each of these builds an OperRecord
 * and, where money moves, a CostInfo, then saves them through customerBLL_. The `system` settings
 * object is shared with a background thread that backs up the database on a repeating timer until
 * Communal.isOk becomes false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using charger;
using System.Configuration;
using Lephone.Data;
using System.Threading;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using charger.DAL;
using charger.BLL;
using PlugsInInterface;
namespace charger
{
    public partial class Mainview : Form
    {
        /// <summary>
        /// Ticks every 60000 ms (once a minute) once the constructor enables it; timer_Tick does
        /// the work on each tick.
        /// </summary>
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Checked in Mainview_Load after login. When true and assignment is enabled in settings,
        /// leftover staff assignments are cancelled and the assignment lists are refreshed.
        /// </summary>
        bool useAutoAssignWork = true;

        /// <summary>
        /// 时钟计时器
        /// </summary>
        System.Windows.Forms.Timer ClockTimer = new System.Windows.Forms.Timer();

       /// <summary>
        /// 版本
       /// </summary>
        private string version = "1.4.0.0";
        /// <summary>
        /// Creates the controls first, because SetByThisUserRight writes their Visible properties.
        /// It then creates every BLL field used by the handlers below, attaches the ascending list
        /// sorter and starts two one-minute timers.
        /// </summary>
        public Mainview()
        {
            // Must run before any control is touched; every control used below is created here.
            InitializeComponent();

            // Each handler below uses these instances, so all of them have to exist before any
            // menu or button can fire.
            customerBLL_ = new CustomerAdminBLL();
            CustomerKindBLL_ = new CustomerKindBLL();
            userBLL_ = new UserAdminBLL();
            rightBLL_ = new RightBLL();
            ParamAdmin_ = new ParamAdmin();
            CostRecordBLL_ = new CostRecordBLL();
            ServiceKindBLL_ = new ServiceKindBLL();
            OperRecordBLL_ = new OperRecordBLL();
            ProvisionalChargeRecordBLL_ = new ProvisionalChargeRecordBLL();
            PresentBLL_ = new PresentBLL();
            VersionBLL_ = new VersionBLL();
            staffAssignWork_ = new StaffAssignWork();
            ConnectWorkRecordBLL_ = new ConnectWorkRecordBLL();
            staffBLL_ = new StaffBLL();
            ExpenseBLL_ = new ExpenseBLL();
            TurnInMoneyBLL_ = new TurnInMoneyBLL();

            // Runs with whatever rights ThisUserRight holds at this point; while UserName is null,
            // the logged-out branch hides the assignment panels.
            SetByThisUserRight();
            // The sorter is attached before any rows are loaded, so rows added later are placed in
            // ascending order.
            sorter = new listViewSort();
            CustomerListView.ListViewItemSorter = sorter;
            sorter.SortOrder = SortOrder.Ascending;

            // Background thread that runs AotuBackupDb. IsBackground lets the process end without
            // waiting for it.
            t=new Thread(new ThreadStart(AotuBackupDb));
            t.IsBackground = true;

            // 60000 ms is one minute between ticks.
            timer.Interval = 60000;
            timer.Enabled = true;
            timer.Tick += new EventHandler(this.timer_Tick);

            // Also one minute between ticks; its own handler, ClockTimer_Tick, does the work.
            ClockTimer.Interval = 60000;
            ClockTimer.Enabled = true;
            ClockTimer.Tick += new EventHandler(this.ClockTimer_Tick);


        }

        /// <summary>
        /// 根据权限设置菜单按钮的可用性
        /// </summary>
        private void SetByThisUserRight()
        {
            // Every charging entry point, and the customer list itself, follows the single
            // canCharge flag.
            toolStripButtonMembercharge.Visible = ThisUserRight.canCharge;
            chargeMoneyToolStripMenuItem.Visible = ThisUserRight.canCharge;
            ScoreChargeToolStripMenuItem.Visible = ThisUserRight.canCharge;
            batchtoolStripButton.Visible = ThisUserRight.canCharge;
            ChargeToolStripMenuItem.Visible = ThisUserRight.canCharge;
            CustomerListView.Visible = ThisUserRight.canCharge;
            toolStripButtonCharge.Visible = ThisUserRight.canCharge;

            toolStripButtonAdd.Visible = ThisUserRight.canAddMoney;
            ToolStripMenuItemRegLose.Visible = ThisUserRight.canRegisterLoss;

            ToolStripMenuItemAddMoney.Visible = ThisUserRight.canAddMoney;

            toolStripButtonNewUser.Visible = ThisUserRight.canNewCustomer;
            ToolStripMenuItemNewUser.Visible = ThisUserRight.canNewCustomer;
            // The member menu stays visible if any one of its sub-actions is allowed. The
            // logged-in branch below sets it to true in any case.
            MemberOperToolStripMenuItem.Visible = ThisUserRight.canNewCustomer || ThisUserRight.canAddMoney
                || ThisUserRight.canFindCustomer || ThisUserRight.canChangeCard || ThisUserRight.canExportCustomerInfo;
            ConnectRecordToolStripMenuItem.Visible = ThisUserRight.canAdminUser;

            MenuItemModify.Visible = ThisUserRight.canModifyCustomerAllInfo || ThisUserRight.canModifyPartInfo;
            ToolStripMenuItemFind.Visible = ThisUserRight.canFindCustomer;
            // The find button is a shared entry point for several kinds of lookup, so any one of
            // these rights makes it visible.
            toolStripButtonFind.Visible = ThisUserRight.canFindCustomer || ThisUserRight.canLookCustomerRecord || ThisUserRight.canProvisionalChargeRecord
                || ThisUserRight.canSetStaffAssgin || ThisUserRight.canAdminUser || ThisUserRight.canExpenseRecord;

            LookRecordToolStripMenuItem.Visible = ThisUserRight.canLookCustomerRecord;
            OutCustomerPhoneToolStripMenuItem.Visible = ThisUserRight.canExportCustomerInfo;
            ToolStripMenuItemRecord.Visible = ThisUserRight.canLookCustomerRecord;
            LookInfoToolStripMenuItem.Visible = ThisUserRight.canRegisterLoss;

            // Either delete right shows the plain delete item; only canDeleteCustomerAndRecord
            // shows the item that also deletes records.
            DeleteCustomerToolStripMenuItem.Visible = ThisUserRight.canDeleteCustomer || ThisUserRight.canDeleteCustomerAndRecord;
            ChangeCardToolStripMenuItem.Visible = ThisUserRight.canChangeCard;
            ChangeCardToolStripButton.Visible = ThisUserRight.canChangeCard;
            OperRecprdToolStripMenuItem.Visible = ThisUserRight.canAdminUser;
            BusinessStateToolStripMenuItem.Visible = ThisUserRight.canLookBusinessState || ThisUserRight.canLookLastBusiness;
            DeleteCustomerAndRecordToolStripMenuItem.Visible = ThisUserRight.canDeleteCustomerAndRecord;

            // Today and yesterday reports need either business right; month, last-month and
            // custom-range reports need canLookBusinessState.
            TodaybussnessToolStripMenuItem.Visible = ThisUserRight.canLookBusinessState || ThisUserRight.canLookLastBusiness;
            yestdayBussnessToolStripMenuItem.Visible = ThisUserRight.canLookBusinessState || ThisUserRight.canLookLastBusiness;
            monthBussnessToolStripMenuItem.Visible = ThisUserRight.canLookBusinessState;
            lastMonthBussnessToolStripMenuItem.Visible = ThisUserRight.canLookBusinessState;
            timeBussnessToolStripMenuItem.Visible = ThisUserRight.canLookBusinessState;

            WorkCountToolStripMenuItem.Visible = ThisUserRight.canLookBusinessState;

            // System settings depend only on someone being logged in, not on a right flag.
            if (ThisUserRight.UserName != null)
            {
                toolStripButtonSystemSet.Visible = true;
            }
            else
            {
                toolStripButtonSystemSet.Visible = false;
            }
            // The admin button shows when any one of the rights behind its items is held, or
            // whenever a user is logged in.
            toolStripButtonAdmin.Visible = ThisUserRight.canProvisionalChargeRecord || ThisUserRight.canRemind
                || ThisUserRight.canLookBusinessState || ThisUserRight.canStaffWorkCount
                || ThisUserRight.canExportCustomerInfo || ThisUserRight.UserName != null;
            RemindToolStripMenuItem.Visible = ThisUserRight.canRemind;
            ProvisionalChargeToolStripMenuItem.Visible = ThisUserRight.canProvisionalChargeRecord;
            ExpenseRecordToolStripMenuItem.Visible = ThisUserRight.canExpenseRecord;
            expenseToolStripMenuItem.Visible = ThisUserRight.canExpenseRecord;
            toolStripButtonExpenseRecord.Visible = ThisUserRight.canExpenseRecord;


            StaffWorkStateToolStripMenuItem.Visible = ThisUserRight.canStaffWorkCount;
            BussnessCountToolStripMenuItem.Visible = ThisUserRight.canStaffWorkCount;
            staffWorkDetailToolStripMenuItem.Visible = ThisUserRight.canStaffWorkCount;

            AssignWorkRecordToolStripMenuItem.Visible = ThisUserRight.canAdminUser;

            //登录后允许显示排钟情况
            if (ThisUserRight.UserName != null)
            {
                // Reads the settings fresh each call, so the assignment panels follow the saved
                // IsUseAssginWork value at the time of login.
                SystemSet theSystemSet = new SystemSet();
                TextInfo.Visible = true;
                toolStripButtonConnectWork.Visible = true;
                label1.Visible = theSystemSet.IsUseAssginWork;
                listViewService.Visible = theSystemSet.IsUseAssginWork;
                label2.Visible = theSystemSet.IsUseAssginWork;
                listViewStaffState.Visible = theSystemSet.IsUseAssginWork;
                BtnTrunWork.Visible = theSystemSet.IsUseAssginWork;
                ModifyPassWordToolStripMenuItem.Visible = true;
                // Shown to any logged-in user, even when the rights check above hid it.
                MemberOperToolStripMenuItem.Visible = true;
                hideCustomerListToolStripMenuItem.Visible = true;
                TurnInMoneyToolStripMenuItem.Visible = true;
                // adjustGUI runs only in the logged-in branch; it can set CustomerListView visible
                // again even when canCharge hid it above.
                adjustGUI();

            }
            else
            {
                // With no user logged in, every assignment panel and the per-user menu items are
                // hidden.
                TextInfo.Visible = false;
                toolStripButtonConnectWork.Visible = false;
                label1.Visible = false;
                listViewService.Visible = false;
                label2.Visible = false;
                listViewStaffState.Visible = false;
                BtnTrunWork.Visible = false;
                ModifyPassWordToolStripMenuItem.Visible = false;
                hideCustomerListToolStripMenuItem.Visible = false;
                TurnInMoneyToolStripMenuItem.Visible = false;
            }
        }
        /// <summary>
        /// 调整界面窗口以适应排钟
        /// </summary>
        private void adjustGUI()
        {
            // Sizes the customer list and the two assignment lists to the form. The branch depends
            // on whether the customer list is hidden and whether assignment is enabled. For
            // example, on an 800 x 700 form the list is 400 wide, the service list is 395 wide and
            // 200 high, and the staff list starts 230 pixels below the service list.
            SystemSet Set = new SystemSet();
            if (!hideCustomerListToolStripMenuItem.Checked)
            {

                CustomerListView.Visible = true;
                // Leaves 200 pixels for the menu, toolbar and status bar; below that height the
                // list keeps its current height.
                if (this.Height >= 200)
                {
                    CustomerListView.Height = this.Height - 200;
                }
                if (Set.IsUseAssginWork)
                {
                    // The list is capped at 524 pixels (half of 1048). A 1200-wide form gives 524;
                    // an 800-wide form gives 400.
                    if (this.Width > 1048)
                    {
                        CustomerListView.Width = 524;
                    }
                    else 
                    {
                        CustomerListView.Width = (int)(this.Width * 0.5);

                    }

                    listViewService.Location = new Point(CustomerListView.Location.X + CustomerListView.Width, CustomerListView.Location.Y + 30);
                    // The service list fills the rest of the width, less 5 pixels. For 800 - 400 -
                    // 5 that is 395.
                    listViewService.Width = this.Width - CustomerListView.Width - 5;
                    if (this.Height >= 300)
                    {
                       // The two assignment lists share what remains after 300 pixels. A 700-high
                       // form gives (700 - 300) * 0.5 = 200 each.
                       listViewService.Height = (int)((this.Height - 300) * 0.5);
                    }

                    listViewStaffState.Width = listViewService.Width;
                    listViewStaffState.Height = listViewService.Height;
                    // The 30-pixel gap leaves room for label2 above the staff list.
                    listViewStaffState.Location = new Point(listViewService.Location.X, listViewService.Location.Y + listViewService.Height + 30);

                    // Centres label1 over the service list only when the list is wider than the
                    // label; otherwise both labels stay where they are.
                    if (listViewService.Width > label1.Width)
                    {
                        label1.Location = new Point(CustomerListView.Location.X + CustomerListView.Width + (listViewService.Width - label1.Width) / 2, CustomerListView.Location.Y + 8);
                        label2.Location = new Point(label1.Location.X, listViewService.Location.Y + listViewService.Height + 8);
                    }

                    BtnTrunWork.Width = listViewStaffState.Width - 20;
                    BtnTrunWork.Location = new Point(listViewStaffState.Location.X + 10, listViewStaffState.Location.Y + listViewStaffState.Height + 4);

                    // With assignment on, the charging toolbar buttons are hidden. This overrides
                    // the canCharge visibility set earlier.
                    toolStripButtonMembercharge.Visible = false;
                    toolStripButtonCharge.Visible = false;
                    batchtoolStripButton.Visible = false;

                }
                else 
                {
                    // Without assignment panels the list takes the full width, less 5 pixels.
                    CustomerListView.Width = this.Width - 5;
                }
            }
            else //隐藏会员列表
            {

                CustomerListView.Visible = false;
                if (Set.IsUseAssginWork)
                {

                    // With the list hidden, label1 is centred across the whole form and the
                    // assignment lists take the full width.
                    label1.Location = new Point(CustomerListView.Location.X + (this.Width - label1.Width) / 2, CustomerListView.Location.Y);

                    listViewService.Location = new Point(CustomerListView.Location.X, label1.Location.Y + 30);
                    listViewService.Width = this.Width;
                    if (this.Height >= 300)
                    {
                        listViewService.Height = (int)((this.Height - 300) * 0.5);
                    }

                    listViewStaffState.Width = listViewService.Width;
                    listViewStaffState.Height = listViewService.Height;
                    listViewStaffState.Location = new Point(listViewService.Location.X, listViewService.Location.Y + listViewService.Height + 30);

                    if (listViewService.Width > label1.Width)
                    {
                        label2.Location = new Point(label1.Location.X, listViewService.Location.Y + listViewService.Height + 8);
                    }

                    // The turn button is at most 150 pixels wide but narrows to leave 10 pixels on
                    // each side. A 140-wide list gives 120.
                    if (listViewStaffState.Width - 20 < 150)
                    {
                        BtnTrunWork.Width = listViewStaffState.Width - 20;
                    }
                    else
                    {
                        BtnTrunWork.Width = 150;
                    }
                    // Centres the button under the staff list, 4 pixels below it.
                    BtnTrunWork.Location = new Point((this.Width - BtnTrunWork.Width) / 2, listViewStaffState.Location.Y + listViewStaffState.Height + 4);

                    

                }
            }

        }

        private void Mainview_Load(object sender, EventArgs e)
        {
            //转换数据库文件
            if (File.Exists("classichair.mdb"))
            {
                try
                {
                    DbEntry.Context.ExecuteNonQuery("DROP TABLE StaffState");
                }
                catch
                {
                }
                MessageBox.Show("转换成功");
                System.Environment.Exit(System.Environment.ExitCode);
                Application.Exit();  
            }
            else
            {
                MessageBox.Show("未找到数据库");
                System.Environment.Exit(System.Environment.ExitCode);
                Application.Exit();  
            }
            
            // Valid registration code for this machine, compared with the code derived from the
            // processor id on the next line.
            string regCode=ConfigurationManager.AppSettings["RegCode"];
            char[] ProprocessorKey = FrmRegister.GetRegCode(FrmRegister.GetPreProcessorId());           
            try
            {
                // Starts the alarmClock companion program from the working directory; exitApp
                // kills it by process name.
                System.Diagnostics.Process.Start(Environment.CurrentDirectory + "\\alarmClock.exe");
            }
            catch
            {
                MessageBox.Show("找不到相应模块，请确认系统的完整性!");
            }
            // Treated as licensed when OpenFirsstEt199 returns 1 or the configured code matches
            // the machine code; otherwise the trial window below applies.
            if (Communal.OpenFirsstEt199() != 1 && regCode != new string(ProprocessorKey))
            {
                // The trial is valid only from two years before UsefulTime up to UsefulTime. A
                // clock set outside that range in either direction ends the program.
                if (DateTime.Compare(DateTime.Now, DateTime.Parse(UsefulTime)) > 0
                    || DateTime.Compare(DateTime.Now, DateTime.Parse(UsefulTime).AddYears(-2)) < 0)
                {
                    MessageBox.Show("试用期已结束，如有需要请联系购买正式版");
                    System.Environment.Exit(System.Environment.ExitCode);
                    Application.Exit();
                }
                else
                {
                    FrmRegister reg = new FrmRegister();
                    reg.ShowDialog();
                }
            }
            // Hotkey id 100 with Ctrl+M; exitApp unregisters the same id before the program ends.
            if (!RegisterHotKey(this.Handle, 100, KeyModifiers.Control, Keys.M))
            {
                MessageBox.Show("注册热键失败!");
            }
             //初始化应用程序
            InitializeApp();
            // Login comes after the database and settings exist, because UserLogin and the rights
            // check read them.
            Login();
            
            if (useAutoAssignWork)
            {
                SystemSet theSystemSet = new SystemSet();
                if (theSystemSet.IsUseAssginWork)
                {
                    // temp.tmp lists staff ids, one per line. Reading stops at the end of the file
                    // or at the first empty line, so anything after a blank line is ignored.
                    if (File.Exists(WorkPath.path + "\\temp.tmp"))
                    {
                        List<string> staffIds = new List<string>();
                        StreamReader sr = new StreamReader(WorkPath.path + "\\temp.tmp");
                        string temp;
                        while (true)
                        {
                            temp = sr.ReadLine();
                            if (temp == null || temp.Length == 0)
                            {
                                break;
                            }
                            staffIds.Add(temp);
                        }
                        // The reader is closed before File.Delete, which would fail while the file
                        // is still open.
                        sr.Close();
                        foreach (string each in staffIds)
                        {
                            staffAssignWork_.CancelWork(each);
                        }
                        // The file is deleted after every id has been cancelled, so the same
                        // cancellations do not run again on the next start.
                        File.Delete(WorkPath.path + "\\temp.tmp");

                    }
                    // Runs whenever assignment is enabled, whether or not temp.tmp existed.
                    refreshAssginStateListview();
                }
            }

            string username1=ConfigurationManager.AppSettings["Username"];
            string password1 = ConfigurationManager.AppSettings["Password"];
            string tempAuth = ConfigurationManager.AppSettings["TempAuth"];
            // Only the exact string "true" triggers the Messanger login with the configured
            // credentials.
            if (tempAuth == "true")
            {
                Messanger.Login(username1, password1);
            }

           
             
        
            
        }

        /// <summary>
        /// 初始化程序参数
        /// </summary>
        private void InitializeApp()
        {
            // An existing database gets the IsUseOldCard parameter (value "0"); a missing one is
            // created together with the admin user and default parameters.
            if (File.Exists("classichair.mdb"))
            {
                Param temp = new Param("IsUseOldCard", "0");
                try
                {
                    // A failure here is ignored, for example when the parameter already exists, so
                    // startup continues.
                    ParamAdmin_.AddParam(temp);
                }
                catch
                {
                    
                }
                InitializeCustomerListView();
                // `system` must be assigned before the backup thread starts, because AotuBackupDb
                // reads system.IsBackup and system.BackupTime.
                system = new SystemSet();
                Thread t1 = new Thread(new ThreadStart(AotuBackupDb));
                t1.Start();
            }
            else
            {
                // On a first run the database is created before AddAdmin and AddParam, since both
                // write to it.
                charger.DAL.Initialize.Initializedb();//创建数据库
                AddAdmin();//添加系统管理员
                AddParam();//初始化参数
                system = new SystemSet();
                Thread t1 = new Thread(new ThreadStart(AotuBackupDb));
                t1.Start();
                
                
                
                
            }

            showDateAtToolStrip();
        }

        /// <summary>
        /// 自动备份数据库
        /// </summary>
        public void AotuBackupDb()
        {
            // Waits 3 minutes (180000 ms) before the first backup so that startup is not slowed.
            Thread.Sleep(180000);
            // Communal.isOk is shared state: a failed backup sets it false, which ends this loop.
            while (Communal.isOk)
            {
                try
                {
                    if (system.IsBackup)
                    {
                        Communal.BackupDb();
                        // BackupTime is in minutes. For example, 30 gives a pause of 30 * 60000 =
                        // 1,800,000 ms between backups.
                        Thread.Sleep((int)(system.BackupTime*60000));
                    }
                    else 
                    {
                        // With backup off, the setting is checked again every 10 seconds, so
                        // turning it on takes effect quickly.
                        Thread.Sleep(10000);
                    }
                    
                }
                catch (Exception ex)
                {
                    // After one failure the message is shown, isOk is cleared and the thread ends;
                    // no further backups run in this session.
                    MessageBox.Show("备份失败，原因：" + ex.Message);
                    Communal.isOk = false;
                    return;
                }
                
            }
        }
     


        private void ToolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            exitApp();
        }

        private void ToolStripMenuItemNewUser_Click(object sender, EventArgs e)
        {
            AddNewCustomer();

        }

        /// <summary>
        /// 添加新会员
        /// </summary>
        private void AddNewCustomer()
        {
            this.NewCustomer();
        }

        /// <summary>
        /// 新会员
        /// </summary>
        private void NewCustomer()
        {
            // The dialog instance is kept across retries, so the entered data is still there when
            // it is shown again after a rejected entry.
            if (objNewCustomer == null)
            {
                objNewCustomer = new NewCustomer();
            }


            // Loops until a customer is saved (break) or the dialog returns anything other than
            // OK. An empty card number, negative money or a failed save shows the dialog again.
            while (objNewCustomer.ShowDialog() == DialogResult.OK)
            {
                Customer customer = objNewCustomer.GetNewCustomer();//添加新会员
                if (customer.cardNo != "")
                {
                    if (customer.money >= 0)
                    {
                        //根据充值金额计算积分
                        GetScoreByChargeInfo_ = new ScoreByChargeInfoStrategy();
                        ChargeInfo temp = new ChargeInfo();
                        temp.money = customer.payMoney;
                        temp.operation = "AddMoney";

                        // The opening score comes from the paid amount (payMoney), not from the
                        // credited balance.
                        double score = GetScoreByChargeInfo_.GetScore(temp);
                        
                        customer.score = score;
                        List<PresentInfo> theList = PresentBLL_.GetAllPresent();//获取赠送礼品列表

                        // The free amount is credited minus paid. For example, paying 1000 with
                        // 1200 credited gives 200 free.
                        double moneyFree = customer.money - customer.payMoney;
                        //写操作记录
                        string operType = "";
                        // The same save path serves both new accounts and old cards being
                        // converted; only the operation type text differs.
                        if (objNewCustomer.IsOldCard())
                        {
                            operType = "旧卡转换";
                        }
                        else
                        {
                            operType = "开户";
                        }
                        string operinfo = "卡号 " + customer.cardNo + " 姓名 " + customer.customerName + " 充值金额 " + customer.money.ToString();
                        OperRecord operRecord = new OperRecord(ThisUserRight.UserName, operType, operinfo, System.DateTime.Now);

                        CustomerKind temp1 = CustomerKindBLL_.FindCustomerKindByKindId(customer.customerKindId);
                        // temp1 is used without a null check, so the customer kind id must exist
                        // here.
                        CostInfo costInfo = new CostInfo(customer.customerName, customer.cardNo,temp1.KindName,temp1.agio,operType,
                            ThisUserRight.UserName, customer.payMoney,
                        customer.money, System.DateTime.Now, moneyFree);
                        try
                        {
                            // The customer, cost record and operation record are passed in one
                            // call. A failure is reported as a possible duplicate card number, and
                            // the dialog is shown again.
                            customerBLL_.AddNewCustomer(customer, costInfo, operRecord);

                            SystemSet thesys = new SystemSet();
                            if (thesys.IsPrint)
                            {
                                // A printing failure is reported but does not undo the saved
                                // customer.
                                try
                                {
                                    DataForPrint temDataforprint = objNewCustomer.getData();
                                    posPrint theposprint = new posPrint();
                                    theposprint.printDetail(temDataforprint);
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("打印失败！原因:" + ex.Message);
                                    
                                }
                            }
                            
                        }
                        catch
                        {
                            MessageBox.Show("操作失败，卡号是否与已有客户卡号重复？");
                            continue;
                        }
                        //提示客户积分达到多少可获得多少赠送
                        foreach (PresentInfo tempPresent in theList)
                        {
                            if (customer.score >= tempPresent.score)
                            {
                                MessageBox.Show("积分达到" + tempPresent.score + " 可获得赠送 " + tempPresent.present);
                            }
                        }
                        AddCustomerList(customer);
                        objNewCustomer = null;
                        break;
                    }
                    else
                    {
                        MessageBox.Show("金额不能为负数");
                    }
                }
                else
                {
                    MessageBox.Show("卡号不能为空");
                }

            }
            objNewCustomer = null;

        }

        private void toolStripButtonNewUser_Click(object sender, EventArgs e)
        {
            AddNewCustomer();
        }

        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            AddMoney();
        }

        /// <summary>
        /// 充值
        /// </summary>
        private void AddMoney()
        {
            // Loops over a new FrmAddMoney each time. It ends on a successful save, on Cancel, or
            // on Cancel in the expiry prompt; any other result shows the dialog again.
            SystemSet theSys = new SystemSet();
            while (true)
            {
                FrmAddMoney addMoney = new FrmAddMoney();
                DialogResult dr = addMoney.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    if (addMoney.customer != null && addMoney.customer.cardNo != null)
                    {
                        // The amount must be positive; zero and negative amounts are rejected in
                        // the same way.
                        if (addMoney.getPayMoney() > 0)
                        {
                            GetScoreByChargeInfo_ = new ScoreByChargeInfoStrategy();

                            ChargeInfo temp = new ChargeInfo("AddMoney", addMoney.getPayMoney());
                            double oldScore = addMoney.customer.score;
                            //根据充值金额计算积分
                            addMoney.customer.score += GetScoreByChargeInfo_.GetScore(temp);
                            addMoney.customer.payMoney += addMoney.getPayMoney();

                            // The credited balance can differ from the paid amount;
                            // getMoneyByPayMoney maps the paid amount using the customer kind.
                            double addedMoney = MoneyByPayMoney.getMoneyByPayMoney(addMoney.getPayMoney(), addMoney.customer.customerKindId);
                            addMoney.customer.money += addedMoney;

                            if (theSys.isUseUsefulTime)
                            {
                                // An expired card offers to restart its validity from now. Yes
                                // sets the start to now; No keeps the old date, so the added days
                                // count from the past date. With an expiry 10 days ago and 30
                                // added days, No leaves 20 days and Yes leaves 30.
                                if (DateTime.Compare(addMoney.customer.usefulLife, DateTime.Now) < 0)
                                {
                                    DialogResult isChange = MessageBox.Show("会员卡已过期，是否将当前系统时间作为有效期的起始时间?", "会员卡已过期", MessageBoxButtons.YesNoCancel);
                                    if (isChange == DialogResult.Yes)
                                    {
                                        addMoney.customer.usefulLife = DateTime.Now;
                                    }
                                    if (isChange == DialogResult.Cancel)
                                    {
                                        // Cancel leaves before anything is saved; the changes made
                                        // so far exist only on the dialog's customer object.
                                        return;
                                    }



                                }
                                double addedDays = MoneyByPayMoney.getTimeByPayMoney(addMoney.getPayMoney(), addMoney.customer.customerKindId);
                                addMoney.customer.usefulLife = addMoney.customer.usefulLife.AddDays(addedDays);
                            }
                            // Same mapping as addedMoney, minus the paid amount. For example, 1200
                            // credited for 1000 paid records 200 free.
                            double moneyFree = MoneyByPayMoney.getMoneyByPayMoney(addMoney.getPayMoney(), addMoney.customer.customerKindId) 
                                - addMoney.getPayMoney();
                            string operType = "充值";
                            string operinfo = "卡号 " + addMoney.customer.cardNo + "充值金额 " + addMoney.getPayMoney() + "余额 " + addMoney.customer.money.ToString();
                            OperRecord temp1 = new OperRecord(ThisUserRight.UserName, operType, operinfo, System.DateTime.Now);

                            CustomerKind temp2 = CustomerKindBLL_.FindCustomerKindByKindId(addMoney.customer.customerKindId);
                            string KindName="";
                            double agio=0;
                            // An unknown customer kind is recorded as "unknown kind" with agio
                            // 100.
                            if (temp2 != null)
                            {
                                KindName = temp2.KindName;
                                agio=temp2.agio;
                            }
                            else
                            {
                                KindName = "未知类型";
                                agio = 100;
                            }
                            CostInfo costInfo = new CostInfo(addMoney.customer.customerName, addMoney.customer.cardNo,KindName ,agio , "充值",
                                ThisUserRight.UserName, addMoney.getPayMoney(),
                            addMoney.customer.money, System.DateTime.Now, moneyFree);


                            List<PresentInfo> theList = PresentBLL_.GetAllPresent();
                            try
                            {
                                // The updated customer, cost record and operation record are saved
                                // together; on failure nothing after this line runs.
                                customerBLL_.ModifyCustomerInfo(addMoney.customer, costInfo, temp1);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("操作失败" + ex.Message);
                                return;
                            }

                            foreach (PresentInfo tempPresent in theList)
                            {
                                // A present is announced only when this top-up crosses its
                                // threshold. With an old score of 80, a new score of 120 and a
                                // threshold of 100, it is announced; a threshold of 50 is not
                                // announced again.
                                if (oldScore<tempPresent.score && addMoney.customer.score >= tempPresent.score)
                                {
                                    MessageBox.Show("积分达到" + tempPresent.score + " 可获得赠送 " + tempPresent.present);
                                }
                            }
                            if (theSys.IsPrint)
                            {
                                DataForPrint temDataforprint = addMoney.getData();
                                posPrint theposprint = new posPrint();
                                theposprint.printDetail(temDataforprint);
                            }

                            // Refreshes only the row for this card number.
                            refurbishCustomerList(addMoney.GetCardNo());
                            break;
                        }
                        else
                        {
                            MessageBox.Show("金额不能为负数或零");
                        }
                    }
                    else
                    {
                        MessageBox.Show("请输入正确的卡号");
                    }

                }
                else if (dr == DialogResult.Cancel)
                {
                    break;

                }
            }
        }

        /// <summary>
        /// 换卡
        /// </summary>
        private void ChangeCardNo()
        {
            // On OK, the card number is moved from the old card to the new one and a cost record
            // is written with zero paid and zero free amounts.
            ChangeCardForm changeCard = new ChangeCardForm();
            if (changeCard.ShowDialog() == DialogResult.OK)
            {
                //写操作记录
                string operType = "换卡";
                string operinfo = "原卡号" + changeCard.getoldCardNo() + "更换新卡,新卡号为 " + changeCard.getnewCardNo();
                OperRecord temp = new OperRecord(ThisUserRight.UserName, operType, operinfo, System.DateTime.Now);
                CustomerKind temp1 = CustomerKindBLL_.FindCustomerKindByKindId(changeCard.customer.customerKindId);
                if (temp1 == null)
                {
                    // The fallback kind (unknown, agio 100) keeps the cost record valid when the
                    // kind no longer exists.
                    temp1 = new CustomerKind("未知类型", 100);
                }
                CostInfo costInfo = new CostInfo(changeCard.customer.customerName, changeCard.getnewCardNo(),temp1.KindName,temp1.agio , "换卡 原卡号" + changeCard.getoldCardNo(),
                    ThisUserRight.UserName, 0,
                changeCard.customer.money, System.DateTime.Now, 0);
                try
                {
                    customerBLL_.ChangeCardNo(changeCard.getoldCardNo(), changeCard.getnewCardNo(), costInfo, temp);
                    MessageBox.Show("操作成功 您的新卡号为 " + changeCard.getnewCardNo());
                }
                catch (Exception ex)
                {
                    MessageBox.Show("操作失败" + ex.Message);
                }
                // The whole list is reloaded whether the change succeeded or failed, so the rows
                // match the database.
                InitializeCustomerListView();
            }
        }

        private void ToolStripMenuItemAddMoney_Click(object sender, EventArgs e)
        {
            AddMoney();
        }

        private void toolStripButtonQuit_Click(object sender, EventArgs e)
        {
            exitApp();
        }

        /// <summary>
        /// 退出程序
        /// </summary>
        private void exitApp()
        {

            // The backup runs before the confirmation, so choosing No still leaves a fresh backup.
            Communal.BackupDb();
            if (MessageBox.Show("确定退出吗？", "确认退出", MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Releases hotkey id 100, the one registered in Mainview_Load.
                UnregisterHotKey(this.Handle, 100);
                string operType = "退出登录";
                string operInfo = "成功退出,关闭程序";//操作信息
                // An exit record is written only when a user is logged in.
                if (ThisUserRight.UserName != null && ThisUserRight. UserName != "")
                {
                    OperRecord temp = new OperRecord(ThisUserRight.UserName, operType, operInfo, System.DateTime.Now);
                    OperRecordBLL_.AddRecord(temp);//写入退出登录记录
                }
                try
                {
                    // If alarmClock is not running the array is empty and indexing it throws; the
                    // exception is ignored so that exit continues.
                    System.Diagnostics.Process[] origProc = System.Diagnostics.Process.GetProcessesByName("alarmClock");
                    // 将这些进程（正常就只有一个）杀掉
                    origProc[0].Kill();
                }
                catch (Exception)
                {
                    ;
                }
                  // Environment.Exit ends the process, including the background backup thread.
                  System.Environment.Exit(System.Environment.ExitCode);
                  Application.Exit();


            }
        }

        private void ToolStripMenuItemCharge_Click(object sender, EventArgs e)
        {
            charge();
        }

        private void toolStripButtoncharge_Click(object sender, EventArgs e)
        {
            charge();
        }

        /// <summary>
        /// 收费
        /// </summary>
        private void charge()
        {
            // Checks, in order, that the card exists, that it is usable (not reported lost) and
            // that the balance covers the charge. Only then does it calculate the score, ask for
            // authorisation if prices were edited, and save.
            MemberCharge memberCharge = new MemberCharge();
            charger.BLL.ServiceKindBLL serviceBLL = new ServiceKindBLL();
            if (DialogResult.OK == memberCharge.ShowDialog())
            {
                if (memberCharge.customer != null && memberCharge.customer.cardNo != null)
                {
                    if (memberCharge.IsCardUsable())
                    {
                        // The balance must be at least the total charge; an equal balance is
                        // allowed.
                        if (memberCharge.customer.money >= memberCharge.GetMoney())
                        {
                            //根据消费金额计算积分
                            GetScoreByChargeInfo_ = new ScoreByChargeInfoStrategy();

                            ChargeInfo temp = new ChargeInfo("Cost", memberCharge.GetMoney());
                            double oldScore = memberCharge.customer.score;
                            // The score is raised on the in-memory customer before saving; on any
                            // early return below, it is not saved.
                            memberCharge.customer.score += GetScoreByChargeInfo_.GetScore(temp);

                            List<PresentInfo> theList = PresentBLL_.GetAllPresent();

                            try
                            {
                                //添加消费记录
                                bool isModify = false;
                                string modifyInfo = "";
                                // Lines whose price was edited are gathered into one text. Each
                                // entry names the service, count, staff, list price and entered
                                // price.
                                List<Expenditure> tempList = memberCharge.GetExpenditureList();
                                foreach (Expenditure each in tempList)
                                {
                                    if (each.isModify)
                                    {
                                        isModify = true;
                                        modifyInfo += "服务：" + serviceBLL.FindServiceKindById(each.Id).serviceKindName + " 钟数："
                                            + each.number + " 按摩师 " + each.staffName + " 应收费:" + each.Cost + "元 修改为"
                                            + each.money + "元\n";
                                    }
                                }
                                if (isModify)
                                {
                                    // Edited prices need a second authorisation; if it is refused,
                                    // the method returns with nothing saved.
                                    TempAuthForm tempAuth = new TempAuthForm("修改收费金额" + modifyInfo);
                                    tempAuth.ShowDialog();
                                    if (!tempAuth.IsAllowed)
                                    {
                                        return;
                                    }
                                }
                                customerBLL_.ModifyCustomerInfo(memberCharge.customer, tempList);

                                string message = "收取 " + memberCharge.GetMoney().ToString() + "元 卡上余额" + memberCharge.customer.money.ToString() + "元";
                                SystemSet theSys = new SystemSet();
                                ServiceKind theService = serviceBLL.FindServiceKindById(theSys.standardServiceId);
                                CustomerKind theKind= CustomerKindBLL_.FindCustomerKindByKindId(memberCharge.customer.customerKindId);
                                if (theService != null)
                                {
                                    string serviceCount;
                                    if (theKind == null)
                                    {
                                        // Converts the balance into standard services in half-unit
                                        // steps: money * 2 / price, truncated, then halved. With a
                                        // balance of 250 and a price of 100 this gives 5, so 2.5.
                                        serviceCount = ((int)(memberCharge.customer.money * 2 / theService.price) / 2D).ToString();
                                    }
                                    else 
                                    {
                                        // The price is first reduced by the kind's agio
                                        // percentage. With a balance of 250, a price of 100 and
                                        // agio 80, 250 * 2 / 80 = 6.25, truncated to 6, gives 3.
                                        serviceCount = ((int)(memberCharge.customer.money * 2 / (theService.price*(theKind.agio/100))) / 2D).ToString();

                                    }
                                    
                                    message +="折合标准钟数"+serviceCount;
                                }
                                // The expiry date is added to the message only when validity
                                // periods are enabled and the date is not 1900-01-01.
                                if (theSys.isUseUsefulTime && memberCharge.customer.usefulLife !=
                                    DateTime.Parse("1900-01-01 00:00:00"))
                                { 
                                     message += " 会员卡有效期到 "+ memberCharge.customer.usefulLife.ToShortDateString();
                                }
                                MessageBox.Show(message);
                                //提示客户积分达到多少可获得多少赠送
                                foreach (PresentInfo tempPresent in theList)
                                {
                                    // As in AddMoney, a present is announced only when this charge
                                    // crosses its score threshold.
                                    if (oldScore < tempPresent.score && memberCharge.customer.score >= tempPresent.score)
                                    {
                                        MessageBox.Show("积分达到" + tempPresent.score + " 可获得赠送 " + tempPresent.present);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("操作失败" + ex.Message);
                                return;
                            }
                            // Printing has its own try, so a printer failure is reported after the
                            // charge is already saved and does not undo it.
                            try
                            {
                                SystemSet theSys = new SystemSet();
                                if (theSys.IsPrint)
                                {
                                    IPrint theP = new posPrint();
                                    DataForPrint dataforP =
                                    memberCharge.getDataForPrint();
                                    theP.printDetail(dataforP);
                                }

                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("打印失败" + ex.Message);

                            }

                           
                            refurbishCustomerList(memberCharge.customer.cardNo);
                            return;
                        }
                        else
                        {
                            MessageBox.Show("余额不足");
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("此卡已挂失!");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("此卡不存在!");
                    return;
                }
            }
        
        }

        private void ExitSystemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exitApp();
        }
        private void DeleteCustomerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deletes the selected customer, then reloads the whole list so the removed row
            // disappears.
            Communal.DeleteCustomer(this.CustomerListView);
            InitializeCustomerListView();
        }
        private void ToolStripMenuItemLookUpChange_Click(object sender, EventArgs e)
        {
            // Communal.Find can change customer data, so the list is reloaded afterwards.
            Communal.Find();
            InitializeCustomerListView();
        }

        private void toolStripButtonLogin_Click(object sender, EventArgs e)
        {
            Login();
        }
        private void ToolStripMenuItemLogin_Click(object sender, EventArgs e)
        {
            Login();
        }
        /// <summary>
        /// 登录
        /// </summary>
        private void Login()
        {
            // The username, password and card number from the dialog all go to UserLogin.
            LoginForm login = new LoginForm();
            if (DialogResult.OK == login.ShowDialog())
            {
                string username = login.GetUserName();
                string password = login.GetPassWord();
                string cardNo = login.GetCardNo();
                
                UserLogin(username, password, cardNo);

            }
            else
            {
                //当用户点击放弃登录时，如果无人登陆系统，则退出
                if (login.DialogResult == DialogResult.Cancel && ThisUserRight.UserName == null)
                {
                    System.Environment.Exit(System.Environment.ExitCode);
                    Application.Exit();
                }
            }
        }
    }
}
