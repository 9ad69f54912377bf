using System;
using System.Collections.Generic;
using charger.util;
using Lephone.Data.Definition;
using PlugsInInterface;

namespace charger
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Management;

    public partial class Mainview : System.Windows.Forms.Form
    {
        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mainview));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.systemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemExitLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.ModifyPassWordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOperation = new System.Windows.Forms.ToolStripMenuItem();
            this.ChargeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chargeMoneyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MemberChargeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ScoreChargeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MemberOperToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemAddMoney = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemNewUser = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemFind = new System.Windows.Forms.ToolStripMenuItem();
            this.ChangeCardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OutCustomerPhoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExpenseRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RemindToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TurnInMoneyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideCustomerListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemLookUp = new System.Windows.Forms.ToolStripMenuItem();
            this.BusinessStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TodaybussnessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yestdayBussnessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monthBussnessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastMonthBussnessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timeBussnessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WorkCountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.TodayAllCostRecordtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RecordForCardNoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RecordForTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RecordforTimeAndCardNotoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ProvisionalChargeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TodayProvisionalChargetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MonthProvisionalChargetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TimeProvisionalChargetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StaffWorkStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.todaystaffWorkstateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ThisMonthStaffWorkStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastMonthStaffWorkStaffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TimeStaffWorkStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BussnessCountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.staffWorkDetailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AssignWorkRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.todayAssignWorkRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YestdayAssignWorkRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AssignWorkRecordInTimeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ConnectRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AllConnectWorkRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unusualRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TurnInMoneyRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OperRecprdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.todayexpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yesterdayexpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monthexpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastmonthexpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inTimeexpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.instructionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CustomerListView = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnCardNo = new System.Windows.Forms.ColumnHeader();
            this.columnMoney = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnScore = new System.Windows.Forms.ColumnHeader();
            this.columnState = new System.Windows.Forms.ColumnHeader();
            this.columnUsefulLife = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DeleteCustomerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemModify = new System.Windows.Forms.ToolStripMenuItem();
            this.LookInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteCustomerAndRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LookRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitSystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemsort = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOrderbyCardNo = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOrderByName = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOrderbyMoney = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOrderByScore = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOrderByUsefultime = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.TextInfo = new System.Windows.Forms.TextBox();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyIconContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.listViewService = new System.Windows.Forms.ListView();
            this.columnSerial = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.StaffName = new System.Windows.Forms.ColumnHeader();
            this.Service = new System.Windows.Forms.ColumnHeader();
            this.TimeStart = new System.Windows.Forms.ColumnHeader();
            this.TimeEnd = new System.Windows.Forms.ColumnHeader();
            this.ServiceTime = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripForServiceState = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SerialChargeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recordChargeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.appendServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TheSerialAddNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CannelRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FinshTheWorkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listViewStaffState = new System.Windows.Forms.ListView();
            this.columnStaffId = new System.Windows.Forms.ColumnHeader();
            this.columnStaffName = new System.Windows.Forms.ColumnHeader();
            this.columnStaffState = new System.Windows.Forms.ColumnHeader();
            this.columnTimeStart = new System.Windows.Forms.ColumnHeader();
            this.columnTimeEnd = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAppointmentTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripForStaffStateList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.FinshWorkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UnRestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.appointmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelAppointmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.JumpOverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnTrunWork = new System.Windows.Forms.Button();
            this.ToolStripMenuItemRegLose = new ToolStripMenuItem();

            this.toolStrip = new util.TabToolStrip();
            this.toolStripButtonLogin = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNewUser = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMembercharge = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCharge = new System.Windows.Forms.ToolStripButton();
            this.batchtoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFind = new System.Windows.Forms.ToolStripButton();
            this.ChangeCardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSystemSet = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAdmin = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExpenseRecord = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonConnectWork = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonQuit = new System.Windows.Forms.ToolStripButton();
            this.menuStrip.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.notifyIconContextMenuStrip.SuspendLayout();
            this.contextMenuStripForServiceState.SuspendLayout();
            this.contextMenuStripForStaffStateList.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemToolStripMenuItem,
            this.ToolStripMenuItemOperation,
            this.ToolStripMenuItemLookUp,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(8, 3, 0, 3);
            this.menuStrip.Size = new System.Drawing.Size(845, 26);
            this.menuStrip.TabIndex = 9;
            this.menuStrip.Text = "menuStrip";
            // 
            // systemToolStripMenuItem
            // 
            this.systemToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemLogin,
            this.ToolStripMenuItemExitLogin,
            this.ToolStripMenuItemExit,
            this.ModifyPassWordToolStripMenuItem});
            this.systemToolStripMenuItem.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.systemToolStripMenuItem.Name = "systemToolStripMenuItem";
            this.systemToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.systemToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.systemToolStripMenuItem.Text = "系统&S";
            // 
            // ToolStripMenuItemLogin
            // 
            this.ToolStripMenuItemLogin.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ToolStripMenuItemLogin.Name = "ToolStripMenuItemLogin";
            this.ToolStripMenuItemLogin.Size = new System.Drawing.Size(164, 22);
            this.ToolStripMenuItemLogin.Text = "登录(&L)";
            this.ToolStripMenuItemLogin.Click += new System.EventHandler(this.ToolStripMenuItemLogin_Click);
            // 
            // ToolStripMenuItemExitLogin
            // 
            this.ToolStripMenuItemExitLogin.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ToolStripMenuItemExitLogin.Name = "ToolStripMenuItemExitLogin";
            this.ToolStripMenuItemExitLogin.Size = new System.Drawing.Size(164, 22);
            this.ToolStripMenuItemExitLogin.Text = "退出登录(&X)";
            this.ToolStripMenuItemExitLogin.Click += new System.EventHandler(this.ToolStripMenuItemExitLogin_Click);
            // 
            // ToolStripMenuItemExit
            // 
            this.ToolStripMenuItemExit.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ToolStripMenuItemExit.Name = "ToolStripMenuItemExit";
            this.ToolStripMenuItemExit.Size = new System.Drawing.Size(164, 22);
            this.ToolStripMenuItemExit.Text = "退出系统(&Q)";
            this.ToolStripMenuItemExit.Click += new System.EventHandler(this.ToolStripMenuItemExit_Click);
            // 
            // ModifyPassWordToolStripMenuItem
            // 
            this.ModifyPassWordToolStripMenuItem.Name = "ModifyPassWordToolStripMenuItem";
            this.ModifyPassWordToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.ModifyPassWordToolStripMenuItem.Text = "修改密码(&M)";
            this.ModifyPassWordToolStripMenuItem.Click += new System.EventHandler(this.ModifyPassWordToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemOperation
            // 
            this.ToolStripMenuItemOperation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChargeToolStripMenuItem,
            this.ScoreChargeToolStripMenuItem,
            this.MemberOperToolStripMenuItem,
            this.ExpenseRecordToolStripMenuItem,
            this.RemindToolStripMenuItem,
            this.SetAllToolStripMenuItem,
            this.TurnInMoneyToolStripMenuItem,
            this.hideCustomerListToolStripMenuItem});
            this.ToolStripMenuItemOperation.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ToolStripMenuItemOperation.Name = "ToolStripMenuItemOperation";
            this.ToolStripMenuItemOperation.Size = new System.Drawing.Size(76, 20);
            this.ToolStripMenuItemOperation.Text = "操作(&O)";
            // 
            // ChargeToolStripMenuItem
            // 
            this.ChargeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chargeMoneyToolStripMenuItem,
            this.MemberChargeToolStripMenuItem,
            this.batchToolStripMenuItem});
            this.ChargeToolStripMenuItem.Name = "ChargeToolStripMenuItem";
            this.ChargeToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.ChargeToolStripMenuItem.Text = "收费";
            // 
            // chargeMoneyToolStripMenuItem
            // 
            this.chargeMoneyToolStripMenuItem.Name = "chargeMoneyToolStripMenuItem";
            this.chargeMoneyToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.chargeMoneyToolStripMenuItem.Text = "现金消费";
            this.chargeMoneyToolStripMenuItem.Click += new System.EventHandler(this.ProvisionalChargeToolStripMenuItem_Click);
            // 
            // MemberChargeToolStripMenuItem
            // 
            this.MemberChargeToolStripMenuItem.Name = "MemberChargeToolStripMenuItem";
            this.MemberChargeToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.MemberChargeToolStripMenuItem.Text = "刷卡";
            this.MemberChargeToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItemCharge_Click);
            // 
            // batchToolStripMenuItem
            // 
            this.batchToolStripMenuItem.Name = "batchToolStripMenuItem";
            this.batchToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.batchToolStripMenuItem.Text = "快捷收费";
            this.batchToolStripMenuItem.Click += new System.EventHandler(this.batchToolStripMenuItem_Click);
            // 
            // ScoreChargeToolStripMenuItem
            // 
            this.ScoreChargeToolStripMenuItem.Name = "ScoreChargeToolStripMenuItem";
            this.ScoreChargeToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.ScoreChargeToolStripMenuItem.Text = "兑换积分";
            this.ScoreChargeToolStripMenuItem.Click += new System.EventHandler(this.ScoreChargeToolStripMenuItem_Click);
            // 
            // MemberOperToolStripMenuItem
            // 
            this.MemberOperToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAddMoney,
            this.ToolStripMenuItemNewUser,
            this.ToolStripMenuItemFind,
            this.ChangeCardToolStripMenuItem,
            this.OutCustomerPhoneToolStripMenuItem});
            this.MemberOperToolStripMenuItem.Name = "MemberOperToolStripMenuItem";
            this.MemberOperToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.MemberOperToolStripMenuItem.Text = "会员卡操作";
            // 
            // ToolStripMenuItemAddMoney
            // 
            this.ToolStripMenuItemAddMoney.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ToolStripMenuItemAddMoney.Name = "ToolStripMenuItemAddMoney";
            this.ToolStripMenuItemAddMoney.Size = new System.Drawing.Size(204, 22);
            this.ToolStripMenuItemAddMoney.Text = "充值";
            this.ToolStripMenuItemAddMoney.Click += new System.EventHandler(this.ToolStripMenuItemAddMoney_Click);
            // 
            // ToolStripMenuItemNewUser
            // 
            this.ToolStripMenuItemNewUser.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ToolStripMenuItemNewUser.Name = "ToolStripMenuItemNewUser";
            this.ToolStripMenuItemNewUser.Size = new System.Drawing.Size(204, 22);
            this.ToolStripMenuItemNewUser.Text = "办卡";
            this.ToolStripMenuItemNewUser.Click += new System.EventHandler(this.ToolStripMenuItemNewUser_Click);
            // 
            // ToolStripMenuItemFind
            // 
            this.ToolStripMenuItemFind.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ToolStripMenuItemFind.Name = "ToolStripMenuItemFind";
            this.ToolStripMenuItemFind.Size = new System.Drawing.Size(204, 22);
            this.ToolStripMenuItemFind.Text = "查询";
            this.ToolStripMenuItemFind.Click += new System.EventHandler(this.ToolStripMenuItemFind_Click);
            // 
            // ChangeCardToolStripMenuItem
            // 
            this.ChangeCardToolStripMenuItem.Name = "ChangeCardToolStripMenuItem";
            this.ChangeCardToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.ChangeCardToolStripMenuItem.Text = "换卡";
            this.ChangeCardToolStripMenuItem.Click += new System.EventHandler(this.ChangeCardToolStripMenuItem_Click);
            // 
            // OutCustomerPhoneToolStripMenuItem
            // 
            this.OutCustomerPhoneToolStripMenuItem.Name = "OutCustomerPhoneToolStripMenuItem";
            this.OutCustomerPhoneToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.OutCustomerPhoneToolStripMenuItem.Text = "导出客户电话号码";
            this.OutCustomerPhoneToolStripMenuItem.Click += new System.EventHandler(this.OutCustomerPhoneToolStripMenuItem_Click);
            // 
            // ExpenseRecordToolStripMenuItem
            // 
            this.ExpenseRecordToolStripMenuItem.Name = "ExpenseRecordToolStripMenuItem";
            this.ExpenseRecordToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.ExpenseRecordToolStripMenuItem.Text = "收支记录";
            this.ExpenseRecordToolStripMenuItem.Click += new System.EventHandler(this.ExpenseRecordToolStripMenuItem_Click);
            // 
            // RemindToolStripMenuItem
            // 
            this.RemindToolStripMenuItem.Name = "RemindToolStripMenuItem";
            this.RemindToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.RemindToolStripMenuItem.Text = "备忘";
            this.RemindToolStripMenuItem.Click += new System.EventHandler(this.RemindToolStripMenuItem_Click);
            // 
            // SetAllToolStripMenuItem
            // 
            this.SetAllToolStripMenuItem.Name = "SetAllToolStripMenuItem";
            this.SetAllToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.SetAllToolStripMenuItem.Text = "系统设置(&C)";
            this.SetAllToolStripMenuItem.Click += new System.EventHandler(this.SetAllToolStripMenuItem_Click);
            // 
            // TurnInMoneyToolStripMenuItem
            // 
            this.TurnInMoneyToolStripMenuItem.Name = "TurnInMoneyToolStripMenuItem";
            this.TurnInMoneyToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.TurnInMoneyToolStripMenuItem.Text = "提取营业款";
            this.TurnInMoneyToolStripMenuItem.Click += new System.EventHandler(this.TurnInMoneyToolStripMenuItem_Click);
            // 
            // hideCustomerListToolStripMenuItem
            // 
            this.hideCustomerListToolStripMenuItem.CheckOnClick = true;
            this.hideCustomerListToolStripMenuItem.Name = "hideCustomerListToolStripMenuItem";
            this.hideCustomerListToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.hideCustomerListToolStripMenuItem.Text = "隐藏客户列表";
            this.hideCustomerListToolStripMenuItem.Click += new System.EventHandler(this.hideCustomerListToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemLookUp
            // 
            this.ToolStripMenuItemLookUp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BusinessStateToolStripMenuItem,
            this.ToolStripMenuItemRecord,
            this.ProvisionalChargeToolStripMenuItem,
            this.StaffWorkStateToolStripMenuItem,
            this.BussnessCountToolStripMenuItem,
            this.staffWorkDetailToolStripMenuItem,
            this.AssignWorkRecordToolStripMenuItem,
            this.ConnectRecordToolStripMenuItem,
            this.OperRecprdToolStripMenuItem,
            this.expenseToolStripMenuItem});
            this.ToolStripMenuItemLookUp.Name = "ToolStripMenuItemLookUp";
            this.ToolStripMenuItemLookUp.Size = new System.Drawing.Size(76, 20);
            this.ToolStripMenuItemLookUp.Text = "查询(&F)";
            // 
            // BusinessStateToolStripMenuItem
            // 
            this.BusinessStateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TodaybussnessToolStripMenuItem,
            this.yestdayBussnessToolStripMenuItem,
            this.monthBussnessToolStripMenuItem,
            this.lastMonthBussnessToolStripMenuItem,
            this.timeBussnessToolStripMenuItem,
            this.WorkCountToolStripMenuItem});
            this.BusinessStateToolStripMenuItem.Name = "BusinessStateToolStripMenuItem";
            this.BusinessStateToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.BusinessStateToolStripMenuItem.Text = "营业状况";
            // 
            // TodaybussnessToolStripMenuItem
            // 
            this.TodaybussnessToolStripMenuItem.Name = "TodaybussnessToolStripMenuItem";
            this.TodaybussnessToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.TodaybussnessToolStripMenuItem.Text = "当天";
            this.TodaybussnessToolStripMenuItem.Click += new System.EventHandler(this.TodaybussnessToolStripMenuItem_Click);
            // 
            // yestdayBussnessToolStripMenuItem
            // 
            this.yestdayBussnessToolStripMenuItem.Name = "yestdayBussnessToolStripMenuItem";
            this.yestdayBussnessToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.yestdayBussnessToolStripMenuItem.Text = "昨天";
            this.yestdayBussnessToolStripMenuItem.Click += new System.EventHandler(this.yestdayBussnessToolStripMenuItem_Click);
            // 
            // monthBussnessToolStripMenuItem
            // 
            this.monthBussnessToolStripMenuItem.Name = "monthBussnessToolStripMenuItem";
            this.monthBussnessToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.monthBussnessToolStripMenuItem.Text = "本月";
            this.monthBussnessToolStripMenuItem.Click += new System.EventHandler(this.monthBussnessToolStripMenuItem_Click);
            // 
            // lastMonthBussnessToolStripMenuItem
            // 
            this.lastMonthBussnessToolStripMenuItem.Name = "lastMonthBussnessToolStripMenuItem";
            this.lastMonthBussnessToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.lastMonthBussnessToolStripMenuItem.Text = "上月";
            this.lastMonthBussnessToolStripMenuItem.Click += new System.EventHandler(this.lastMonthBussnessToolStripMenuItem_Click);
            // 
            // timeBussnessToolStripMenuItem
            // 
            this.timeBussnessToolStripMenuItem.Name = "timeBussnessToolStripMenuItem";
            this.timeBussnessToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.timeBussnessToolStripMenuItem.Text = "指定时间";
            this.timeBussnessToolStripMenuItem.Click += new System.EventHandler(this.timeBussnessToolStripMenuItem_Click);
            // 
            // WorkCountToolStripMenuItem
            // 
            this.WorkCountToolStripMenuItem.Name = "WorkCountToolStripMenuItem";
            this.WorkCountToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.WorkCountToolStripMenuItem.Text = "客流量统计";
            this.WorkCountToolStripMenuItem.Click += new System.EventHandler(this.WorkCountToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemRecord
            // 
            this.ToolStripMenuItemRecord.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TodayAllCostRecordtoolStripMenuItem,
            this.RecordForCardNoToolStripMenuItem,
            this.RecordForTimeToolStripMenuItem,
            this.RecordforTimeAndCardNotoolStripMenuItem,
            this.allRecordToolStripMenuItem});
            this.ToolStripMenuItemRecord.Name = "ToolStripMenuItemRecord";
            this.ToolStripMenuItemRecord.Size = new System.Drawing.Size(172, 22);
            this.ToolStripMenuItemRecord.Text = "会员消费记录";
            // 
            // TodayAllCostRecordtoolStripMenuItem
            // 
            this.TodayAllCostRecordtoolStripMenuItem.Name = "TodayAllCostRecordtoolStripMenuItem";
            this.TodayAllCostRecordtoolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.TodayAllCostRecordtoolStripMenuItem.Text = "当天记录";
            this.TodayAllCostRecordtoolStripMenuItem.Click += new System.EventHandler(this.TodayAllCostRecordtoolStripMenuItem_Click);
            // 
            // RecordForCardNoToolStripMenuItem
            // 
            this.RecordForCardNoToolStripMenuItem.Name = "RecordForCardNoToolStripMenuItem";
            this.RecordForCardNoToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.RecordForCardNoToolStripMenuItem.Text = "指定会员记录";
            this.RecordForCardNoToolStripMenuItem.Click += new System.EventHandler(this.RecordForCardNoToolStripMenuItem_Click);
            // 
            // RecordForTimeToolStripMenuItem
            // 
            this.RecordForTimeToolStripMenuItem.Name = "RecordForTimeToolStripMenuItem";
            this.RecordForTimeToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.RecordForTimeToolStripMenuItem.Text = "指定时间记录";
            this.RecordForTimeToolStripMenuItem.Click += new System.EventHandler(this.RecordForTimeToolStripMenuItem_Click);
            // 
            // RecordforTimeAndCardNotoolStripMenuItem
            // 
            this.RecordforTimeAndCardNotoolStripMenuItem.Name = "RecordforTimeAndCardNotoolStripMenuItem";
            this.RecordforTimeAndCardNotoolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.RecordforTimeAndCardNotoolStripMenuItem.Text = "指定会员时间";
            this.RecordforTimeAndCardNotoolStripMenuItem.Click += new System.EventHandler(this.RecordforTimeAndCardNotoolStripMenuItem_Click);
            // 
            // allRecordToolStripMenuItem
            // 
            this.allRecordToolStripMenuItem.Name = "allRecordToolStripMenuItem";
            this.allRecordToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.allRecordToolStripMenuItem.Text = "所有消费记录";
            this.allRecordToolStripMenuItem.Click += new System.EventHandler(this.allRecordToolStripMenuItem_Click);
            // 
            // ProvisionalChargeToolStripMenuItem
            // 
            this.ProvisionalChargeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TodayProvisionalChargetoolStripMenuItem,
            this.MonthProvisionalChargetoolStripMenuItem,
            this.TimeProvisionalChargetoolStripMenuItem});
            this.ProvisionalChargeToolStripMenuItem.Name = "ProvisionalChargeToolStripMenuItem";
            this.ProvisionalChargeToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.ProvisionalChargeToolStripMenuItem.Text = "现金消费记录";
            // 
            // TodayProvisionalChargetoolStripMenuItem
            // 
            this.TodayProvisionalChargetoolStripMenuItem.Name = "TodayProvisionalChargetoolStripMenuItem";
            this.TodayProvisionalChargetoolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.TodayProvisionalChargetoolStripMenuItem.Text = "当天";
            this.TodayProvisionalChargetoolStripMenuItem.Click += new System.EventHandler(this.TodayProvisionalChargetoolStripMenuItem_Click);
            // 
            // MonthProvisionalChargetoolStripMenuItem
            // 
            this.MonthProvisionalChargetoolStripMenuItem.Name = "MonthProvisionalChargetoolStripMenuItem";
            this.MonthProvisionalChargetoolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.MonthProvisionalChargetoolStripMenuItem.Text = "当月";
            this.MonthProvisionalChargetoolStripMenuItem.Click += new System.EventHandler(this.MonthProvisionalChargetoolStripMenuItem_Click);
            // 
            // TimeProvisionalChargetoolStripMenuItem
            // 
            this.TimeProvisionalChargetoolStripMenuItem.Name = "TimeProvisionalChargetoolStripMenuItem";
            this.TimeProvisionalChargetoolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.TimeProvisionalChargetoolStripMenuItem.Text = "指定时间";
            this.TimeProvisionalChargetoolStripMenuItem.Click += new System.EventHandler(this.TimeProvisionalChargetoolStripMenuItem_Click);
            // 
            // StaffWorkStateToolStripMenuItem
            // 
            this.StaffWorkStateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.todaystaffWorkstateToolStripMenuItem,
            this.ThisMonthStaffWorkStateToolStripMenuItem,
            this.lastMonthStaffWorkStaffToolStripMenuItem,
            this.TimeStaffWorkStateToolStripMenuItem});
            this.StaffWorkStateToolStripMenuItem.Name = "StaffWorkStateToolStripMenuItem";
            this.StaffWorkStateToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.StaffWorkStateToolStripMenuItem.Text = "员工工作情况";
            // 
            // todaystaffWorkstateToolStripMenuItem
            // 
            this.todaystaffWorkstateToolStripMenuItem.Name = "todaystaffWorkstateToolStripMenuItem";
            this.todaystaffWorkstateToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.todaystaffWorkstateToolStripMenuItem.Text = "当天";
            this.todaystaffWorkstateToolStripMenuItem.Click += new System.EventHandler(this.todaystaffWorkstateToolStripMenuItem_Click);
            // 
            // ThisMonthStaffWorkStateToolStripMenuItem
            // 
            this.ThisMonthStaffWorkStateToolStripMenuItem.Name = "ThisMonthStaffWorkStateToolStripMenuItem";
            this.ThisMonthStaffWorkStateToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.ThisMonthStaffWorkStateToolStripMenuItem.Text = "本月";
            this.ThisMonthStaffWorkStateToolStripMenuItem.Click += new System.EventHandler(this.ThisMonthStaffWorkStateToolStripMenuItem_Click);
            // 
            // lastMonthStaffWorkStaffToolStripMenuItem
            // 
            this.lastMonthStaffWorkStaffToolStripMenuItem.Name = "lastMonthStaffWorkStaffToolStripMenuItem";
            this.lastMonthStaffWorkStaffToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.lastMonthStaffWorkStaffToolStripMenuItem.Text = "上月";
            this.lastMonthStaffWorkStaffToolStripMenuItem.Click += new System.EventHandler(this.lastMonthStaffWorkStaffToolStripMenuItem_Click);
            // 
            // TimeStaffWorkStateToolStripMenuItem
            // 
            this.TimeStaffWorkStateToolStripMenuItem.Name = "TimeStaffWorkStateToolStripMenuItem";
            this.TimeStaffWorkStateToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.TimeStaffWorkStateToolStripMenuItem.Text = "指定时间";
            this.TimeStaffWorkStateToolStripMenuItem.Click += new System.EventHandler(this.TimeStaffWorkStateToolStripMenuItem_Click);
            // 
            // BussnessCountToolStripMenuItem
            // 
            this.BussnessCountToolStripMenuItem.Name = "BussnessCountToolStripMenuItem";
            this.BussnessCountToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.BussnessCountToolStripMenuItem.Text = "员工工作统计";
            this.BussnessCountToolStripMenuItem.Click += new System.EventHandler(this.BussnessCountToolStripMenuItem_Click);
            // 
            // staffWorkDetailToolStripMenuItem
            // 
            this.staffWorkDetailToolStripMenuItem.Name = "staffWorkDetailToolStripMenuItem";
            this.staffWorkDetailToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.staffWorkDetailToolStripMenuItem.Text = "员工工作明细";
            this.staffWorkDetailToolStripMenuItem.Click += new System.EventHandler(this.staffWorkDetailToolStripMenuItem_Click);
            // 
            // AssignWorkRecordToolStripMenuItem
            // 
            this.AssignWorkRecordToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.todayAssignWorkRecordToolStripMenuItem,
            this.YestdayAssignWorkRecordToolStripMenuItem,
            this.AssignWorkRecordInTimeToolStripMenuItem1});
            this.AssignWorkRecordToolStripMenuItem.Name = "AssignWorkRecordToolStripMenuItem";
            this.AssignWorkRecordToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.AssignWorkRecordToolStripMenuItem.Text = "上钟记录";
            // 
            // todayAssignWorkRecordToolStripMenuItem
            // 
            this.todayAssignWorkRecordToolStripMenuItem.Name = "todayAssignWorkRecordToolStripMenuItem";
            this.todayAssignWorkRecordToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.todayAssignWorkRecordToolStripMenuItem.Text = "当天";
            this.todayAssignWorkRecordToolStripMenuItem.Click += new System.EventHandler(this.todayAssignWorkRecordToolStripMenuItem_Click);
            // 
            // YestdayAssignWorkRecordToolStripMenuItem
            // 
            this.YestdayAssignWorkRecordToolStripMenuItem.Name = "YestdayAssignWorkRecordToolStripMenuItem";
            this.YestdayAssignWorkRecordToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.YestdayAssignWorkRecordToolStripMenuItem.Text = "昨天";
            this.YestdayAssignWorkRecordToolStripMenuItem.Click += new System.EventHandler(this.YestdayAssignWorkRecordToolStripMenuItem_Click);
            // 
            // AssignWorkRecordInTimeToolStripMenuItem1
            // 
            this.AssignWorkRecordInTimeToolStripMenuItem1.Name = "AssignWorkRecordInTimeToolStripMenuItem1";
            this.AssignWorkRecordInTimeToolStripMenuItem1.Size = new System.Drawing.Size(140, 22);
            this.AssignWorkRecordInTimeToolStripMenuItem1.Text = "指定时间";
            this.AssignWorkRecordInTimeToolStripMenuItem1.Click += new System.EventHandler(this.AssignWorkRecordInTimeToolStripMenuItem1_Click);
            // 
            // ConnectRecordToolStripMenuItem
            // 
            this.ConnectRecordToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AllConnectWorkRecordToolStripMenuItem,
            this.unusualRecordToolStripMenuItem,
            this.TurnInMoneyRecordToolStripMenuItem});
            this.ConnectRecordToolStripMenuItem.Name = "ConnectRecordToolStripMenuItem";
            this.ConnectRecordToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.ConnectRecordToolStripMenuItem.Text = "交班记录";
            // 
            // AllConnectWorkRecordToolStripMenuItem
            // 
            this.AllConnectWorkRecordToolStripMenuItem.Name = "AllConnectWorkRecordToolStripMenuItem";
            this.AllConnectWorkRecordToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.AllConnectWorkRecordToolStripMenuItem.Text = "所有记录";
            this.AllConnectWorkRecordToolStripMenuItem.Click += new System.EventHandler(this.AllConnectWorkRecordToolStripMenuItem_Click);
            // 
            // unusualRecordToolStripMenuItem
            // 
            this.unusualRecordToolStripMenuItem.Name = "unusualRecordToolStripMenuItem";
            this.unusualRecordToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.unusualRecordToolStripMenuItem.Text = "异常记录";
            this.unusualRecordToolStripMenuItem.Click += new System.EventHandler(this.unusualRecordToolStripMenuItem_Click);
            // 
            // TurnInMoneyRecordToolStripMenuItem
            // 
            this.TurnInMoneyRecordToolStripMenuItem.Name = "TurnInMoneyRecordToolStripMenuItem";
            this.TurnInMoneyRecordToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.TurnInMoneyRecordToolStripMenuItem.Text = "提取营业款记录";
            this.TurnInMoneyRecordToolStripMenuItem.Click += new System.EventHandler(this.TurnInMoneyRecordToolStripMenuItem_Click);
            // 
            // OperRecprdToolStripMenuItem
            // 
            this.OperRecprdToolStripMenuItem.Name = "OperRecprdToolStripMenuItem";
            this.OperRecprdToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.OperRecprdToolStripMenuItem.Text = "操作记录";
            this.OperRecprdToolStripMenuItem.Click += new System.EventHandler(this.OperRecprdToolStripMenuItem_Click);
            // 
            // expenseToolStripMenuItem
            // 
            this.expenseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.todayexpToolStripMenuItem,
            this.yesterdayexpToolStripMenuItem,
            this.monthexpToolStripMenuItem,
            this.lastmonthexpToolStripMenuItem,
            this.inTimeexpToolStripMenuItem});
            this.expenseToolStripMenuItem.Name = "expenseToolStripMenuItem";
            this.expenseToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.expenseToolStripMenuItem.Text = "收支记录";
            // 
            // todayexpToolStripMenuItem
            // 
            this.todayexpToolStripMenuItem.Name = "todayexpToolStripMenuItem";
            this.todayexpToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.todayexpToolStripMenuItem.Text = "当日收支记录";
            this.todayexpToolStripMenuItem.Click += new System.EventHandler(this.todayexpToolStripMenuItem_Click);
            // 
            // yesterdayexpToolStripMenuItem
            // 
            this.yesterdayexpToolStripMenuItem.Name = "yesterdayexpToolStripMenuItem";
            this.yesterdayexpToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.yesterdayexpToolStripMenuItem.Text = "昨天收支记录";
            this.yesterdayexpToolStripMenuItem.Click += new System.EventHandler(this.yesterdayexpToolStripMenuItem_Click);
            // 
            // monthexpToolStripMenuItem
            // 
            this.monthexpToolStripMenuItem.Name = "monthexpToolStripMenuItem";
            this.monthexpToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.monthexpToolStripMenuItem.Text = "当月收支记录";
            this.monthexpToolStripMenuItem.Click += new System.EventHandler(this.monthexpToolStripMenuItem_Click);
            // 
            // lastmonthexpToolStripMenuItem
            // 
            this.lastmonthexpToolStripMenuItem.Name = "lastmonthexpToolStripMenuItem";
            this.lastmonthexpToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.lastmonthexpToolStripMenuItem.Text = "上月收支记录";
            this.lastmonthexpToolStripMenuItem.Click += new System.EventHandler(this.lastmonthexpToolStripMenuItem_Click);
            // 
            // inTimeexpToolStripMenuItem
            // 
            this.inTimeexpToolStripMenuItem.Name = "inTimeexpToolStripMenuItem";
            this.inTimeexpToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.inTimeexpToolStripMenuItem.Text = "指定时间收支记录";
            this.inTimeexpToolStripMenuItem.Click += new System.EventHandler(this.inTimeexpToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAbout,
            this.instructionToolStripMenuItem});
            this.helpToolStripMenuItem.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.helpToolStripMenuItem.Text = "帮助(&H)";
            // 
            // ToolStripMenuItemAbout
            // 
            this.ToolStripMenuItemAbout.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ToolStripMenuItemAbout.Name = "ToolStripMenuItemAbout";
            this.ToolStripMenuItemAbout.Size = new System.Drawing.Size(164, 22);
            this.ToolStripMenuItemAbout.Text = "关于(&A)";
            this.ToolStripMenuItemAbout.Click += new System.EventHandler(this.ToolStripMenuItemAbout_Click);
            // 
            // instructionToolStripMenuItem
            // 
            this.instructionToolStripMenuItem.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.instructionToolStripMenuItem.Name = "instructionToolStripMenuItem";
            this.instructionToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.instructionToolStripMenuItem.Text = "使用说明(&H)";
            // 
            // CustomerListView
            // 
            this.CustomerListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CustomerListView.BackColor = System.Drawing.Color.White;
            this.CustomerListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnCardNo,
            this.columnMoney,
            this.columnHeader3,
            this.columnScore,
            this.columnState,
            this.columnUsefulLife});
            this.CustomerListView.ContextMenuStrip = this.contextMenuStrip;
            this.CustomerListView.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CustomerListView.ForeColor = System.Drawing.Color.Black;
            this.CustomerListView.FullRowSelect = true;
            this.CustomerListView.GridLines = true;
            this.CustomerListView.ImeMode = System.Windows.Forms.ImeMode.On;
            this.CustomerListView.Location = new System.Drawing.Point(0, 66);
            this.CustomerListView.Margin = new System.Windows.Forms.Padding(4);
            this.CustomerListView.Name = "CustomerListView";
            this.CustomerListView.Size = new System.Drawing.Size(477, 400);
            this.CustomerListView.TabIndex = 1;
            this.CustomerListView.UseCompatibleStateImageBehavior = false;
            this.CustomerListView.View = System.Windows.Forms.View.Details;
            this.CustomerListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.CustomerListView_ColumnClick);
            // 
            // columnName
            // 
            this.columnName.Text = "姓名";
            this.columnName.Width = 68;
            // 
            // columnCardNo
            // 
            this.columnCardNo.Text = "卡号";
            this.columnCardNo.Width = 88;
            // 
            // columnMoney
            // 
            this.columnMoney.Text = "余额";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "折合标准钟数";
            this.columnHeader3.Width = 90;
            // 
            // columnScore
            // 
            this.columnScore.Text = "积分";
            this.columnScore.Width = 46;
            // 
            // columnState
            // 
            this.columnState.Text = "状态";
            this.columnState.Width = 43;
            // 
            // columnUsefulLife
            // 
            this.columnUsefulLife.Text = "有效日期";
            this.columnUsefulLife.Width = 84;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemRegLose,
            this.DeleteCustomerToolStripMenuItem,
            this.MenuItemModify,
            this.LookInfoToolStripMenuItem,
            this.DeleteCustomerAndRecordToolStripMenuItem,
            this.LookRecordToolStripMenuItem,
            this.refreshToolStripMenuItem,
            this.ExitSystemToolStripMenuItem,
            this.ToolStripMenuItemsort});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(155, 224);
            this.contextMenuStrip.Text = "快捷菜单";
            // 
            // DeleteCustomerToolStripMenuItem
            // 
            this.DeleteCustomerToolStripMenuItem.Name = "DeleteCustomerToolStripMenuItem";
            this.DeleteCustomerToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.DeleteCustomerToolStripMenuItem.Text = "删除此客户";
            this.DeleteCustomerToolStripMenuItem.Click += new System.EventHandler(this.DeleteCustomerToolStripMenuItem_Click);
            // 
            // MenuItemModify
            // 
            this.MenuItemModify.Name = "MenuItemModify";
            this.MenuItemModify.Size = new System.Drawing.Size(154, 22);
            this.MenuItemModify.Text = "修改客户资料";
            this.MenuItemModify.Click += new System.EventHandler(this.MenuItemModify_Click);
            // 
            // LookInfoToolStripMenuItem
            // 
            this.LookInfoToolStripMenuItem.Name = "LookInfoToolStripMenuItem";
            this.LookInfoToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.LookInfoToolStripMenuItem.Text = "查看详细资料";
            this.LookInfoToolStripMenuItem.Click += new System.EventHandler(this.LookInfoToolStripMenuItem_Click);
            // 
            // DeleteCustomerAndRecordToolStripMenuItem
            // 
            this.DeleteCustomerAndRecordToolStripMenuItem.Name = "DeleteCustomerAndRecordToolStripMenuItem";
            this.DeleteCustomerAndRecordToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.DeleteCustomerAndRecordToolStripMenuItem.Text = "删除客户及记录";
            this.DeleteCustomerAndRecordToolStripMenuItem.Click += new System.EventHandler(this.DeleteCustomerAndRecordToolStripMenuItem_Click);
            // 
            // LookRecordToolStripMenuItem
            // 
            this.LookRecordToolStripMenuItem.Name = "LookRecordToolStripMenuItem";
            this.LookRecordToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.LookRecordToolStripMenuItem.Text = "查看消费记录";
            this.LookRecordToolStripMenuItem.Click += new System.EventHandler(this.LookRecordToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.refreshToolStripMenuItem.Text = "刷新";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // ExitSystemToolStripMenuItem
            // 
            this.ExitSystemToolStripMenuItem.Name = "ExitSystemToolStripMenuItem";
            this.ExitSystemToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.ExitSystemToolStripMenuItem.Text = "退出系统";
            this.ExitSystemToolStripMenuItem.Click += new System.EventHandler(this.ExitSystemToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemsort
            // 
            this.ToolStripMenuItemsort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemOrderbyCardNo,
            this.ToolStripMenuItemOrderByName,
            this.ToolStripMenuItemOrderbyMoney,
            this.ToolStripMenuItemOrderByScore,
            this.ToolStripMenuItemOrderByUsefultime});
            this.ToolStripMenuItemsort.Name = "ToolStripMenuItemsort";
            this.ToolStripMenuItemsort.Size = new System.Drawing.Size(154, 22);
            this.ToolStripMenuItemsort.Text = "列表排序";
            // 
            // ToolStripMenuItemOrderbyCardNo
            // 
            this.ToolStripMenuItemOrderbyCardNo.Name = "ToolStripMenuItemOrderbyCardNo";
            this.ToolStripMenuItemOrderbyCardNo.Size = new System.Drawing.Size(106, 22);
            this.ToolStripMenuItemOrderbyCardNo.Text = "按卡号";
            this.ToolStripMenuItemOrderbyCardNo.Click += new System.EventHandler(this.ToolStripMenuItemOrderbyCardNo_Click);
            // 
            // ToolStripMenuItemOrderByName
            // 
            this.ToolStripMenuItemOrderByName.Name = "ToolStripMenuItemOrderByName";
            this.ToolStripMenuItemOrderByName.Size = new System.Drawing.Size(106, 22);
            this.ToolStripMenuItemOrderByName.Text = "按姓名";
            this.ToolStripMenuItemOrderByName.Click += new System.EventHandler(this.ToolStripMenuItemOrderByName_Click);
            // 
            // ToolStripMenuItemOrderbyMoney
            // 
            this.ToolStripMenuItemOrderbyMoney.Name = "ToolStripMenuItemOrderbyMoney";
            this.ToolStripMenuItemOrderbyMoney.Size = new System.Drawing.Size(106, 22);
            this.ToolStripMenuItemOrderbyMoney.Text = "余额";
            this.ToolStripMenuItemOrderbyMoney.Click += new System.EventHandler(this.ToolStripMenuItemOrderbyMoney_Click);
            // 
            // ToolStripMenuItemOrderByScore
            // 
            this.ToolStripMenuItemOrderByScore.Name = "ToolStripMenuItemOrderByScore";
            this.ToolStripMenuItemOrderByScore.Size = new System.Drawing.Size(106, 22);
            this.ToolStripMenuItemOrderByScore.Text = "积分";
            this.ToolStripMenuItemOrderByScore.Click += new System.EventHandler(this.ToolStripMenuItemOrderByScore_Click);
            // 
            // ToolStripMenuItemOrderByUsefultime
            // 
            this.ToolStripMenuItemOrderByUsefultime.Name = "ToolStripMenuItemOrderByUsefultime";
            this.ToolStripMenuItemOrderByUsefultime.Size = new System.Drawing.Size(106, 22);
            this.ToolStripMenuItemOrderByUsefultime.Text = "有效期";
            this.ToolStripMenuItemOrderByUsefultime.Click += new System.EventHandler(this.ToolStripMenuItemOrderByUsefultime_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 544);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 13, 0);
            this.statusStrip.Size = new System.Drawing.Size(845, 22);
            this.statusStrip.TabIndex = 8;
            this.statusStrip.TabStop = true;
            this.statusStrip.Text = "帮助";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(131, 17);
            this.toolStripStatusLabel.Text = "toolStripStatusLabel1";
            // 
            // TextInfo
            // 
            this.TextInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TextInfo.BackColor = System.Drawing.Color.White;
            this.TextInfo.ForeColor = System.Drawing.Color.Red;
            this.TextInfo.Location = new System.Drawing.Point(1, 465);
            this.TextInfo.Multiline = true;
            this.TextInfo.Name = "TextInfo";
            this.TextInfo.ReadOnly = true;
            this.TextInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TextInfo.Size = new System.Drawing.Size(844, 79);
            this.TextInfo.TabIndex = 2;
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.notifyIconContextMenuStrip;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "奇俊盲人按摩管理系统";
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // notifyIconContextMenuStrip
            // 
            this.notifyIconContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MaxToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.notifyIconContextMenuStrip.Name = "notifyIconContextMenuStrip";
            this.notifyIconContextMenuStrip.Size = new System.Drawing.Size(119, 48);
            // 
            // MaxToolStripMenuItem
            // 
            this.MaxToolStripMenuItem.Name = "MaxToolStripMenuItem";
            this.MaxToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.MaxToolStripMenuItem.Text = "最大化";
            this.MaxToolStripMenuItem.Click += new System.EventHandler(this.MaxToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.exitToolStripMenuItem.Text = "退出程序";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(601, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "服务状态表";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(601, 243);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "员工状态表";
            // 
            // listViewService
            // 
            this.listViewService.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.listViewService.CheckBoxes = true;
            this.listViewService.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnSerial,
            this.columnHeader1,
            this.StaffName,
            this.Service,
            this.TimeStart,
            this.TimeEnd,
            this.ServiceTime});
            this.listViewService.ContextMenuStrip = this.contextMenuStripForServiceState;
            this.listViewService.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listViewService.FullRowSelect = true;
            this.listViewService.Location = new System.Drawing.Point(475, 93);
            this.listViewService.Name = "listViewService";
            this.listViewService.Size = new System.Drawing.Size(370, 147);
            this.listViewService.TabIndex = 4;
            this.listViewService.UseCompatibleStateImageBehavior = false;
            this.listViewService.View = System.Windows.Forms.View.Details;
            // 
            // columnSerial
            // 
            this.columnSerial.Text = "单";
            this.columnSerial.Width = 41;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "编号";
            this.columnHeader1.Width = 51;
            // 
            // StaffName
            // 
            this.StaffName.Text = "员工";
            this.StaffName.Width = 71;
            // 
            // Service
            // 
            this.Service.Text = "项目";
            this.Service.Width = 72;
            // 
            // TimeStart
            // 
            this.TimeStart.Text = "开始";
            this.TimeStart.Width = 73;
            // 
            // TimeEnd
            // 
            this.TimeEnd.Text = "结束";
            this.TimeEnd.Width = 66;
            // 
            // ServiceTime
            // 
            this.ServiceTime.Text = "已用时";
            this.ServiceTime.Width = 74;
            // 
            // contextMenuStripForServiceState
            // 
            this.contextMenuStripForServiceState.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SerialChargeToolStripMenuItem,
            this.recordChargeToolStripMenuItem,
            this.appendServiceToolStripMenuItem,
            this.TheSerialAddNumberToolStripMenuItem,
            this.AddNumberToolStripMenuItem,
            this.AddServiceToolStripMenuItem,
            this.CannelRecordToolStripMenuItem,
            this.FinshTheWorkToolStripMenuItem});
            this.contextMenuStripForServiceState.Name = "contextMenuStripForServiceState";
            this.contextMenuStripForServiceState.Size = new System.Drawing.Size(143, 180);
            // 
            // SerialChargeToolStripMenuItem
            // 
            this.SerialChargeToolStripMenuItem.Name = "SerialChargeToolStripMenuItem";
            this.SerialChargeToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.SerialChargeToolStripMenuItem.Text = "本单结帐";
            this.SerialChargeToolStripMenuItem.Click += new System.EventHandler(this.MoneyChargeToolStripMenuItem_Click);
            // 
            // recordChargeToolStripMenuItem
            // 
            this.recordChargeToolStripMenuItem.Name = "recordChargeToolStripMenuItem";
            this.recordChargeToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.recordChargeToolStripMenuItem.Text = "本条结帐";
            this.recordChargeToolStripMenuItem.Click += new System.EventHandler(this.MemberChargeToolStripMenuItem_Click);
            // 
            // appendServiceToolStripMenuItem
            // 
            this.appendServiceToolStripMenuItem.Name = "appendServiceToolStripMenuItem";
            this.appendServiceToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.appendServiceToolStripMenuItem.Text = "增加附加项目";
            this.appendServiceToolStripMenuItem.Click += new System.EventHandler(this.appendServiceToolStripMenuItem_Click);
            // 
            // TheSerialAddNumberToolStripMenuItem
            // 
            this.TheSerialAddNumberToolStripMenuItem.Name = "TheSerialAddNumberToolStripMenuItem";
            this.TheSerialAddNumberToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.TheSerialAddNumberToolStripMenuItem.Text = "本单加钟";
            this.TheSerialAddNumberToolStripMenuItem.Click += new System.EventHandler(this.TheSerialAddNumberToolStripMenuItem_Click);
            // 
            // AddNumberToolStripMenuItem
            // 
            this.AddNumberToolStripMenuItem.Name = "AddNumberToolStripMenuItem";
            this.AddNumberToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.AddNumberToolStripMenuItem.Text = "本条加钟";
            this.AddNumberToolStripMenuItem.Click += new System.EventHandler(this.AddNumberToolStripMenuItem_Click);
            // 
            // AddServiceToolStripMenuItem
            // 
            this.AddServiceToolStripMenuItem.Name = "AddServiceToolStripMenuItem";
            this.AddServiceToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.AddServiceToolStripMenuItem.Text = "合并单";
            this.AddServiceToolStripMenuItem.Click += new System.EventHandler(this.AddServiceToolStripMenuItem_Click);
            // 
            // CannelRecordToolStripMenuItem
            // 
            this.CannelRecordToolStripMenuItem.Name = "CannelRecordToolStripMenuItem";
            this.CannelRecordToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.CannelRecordToolStripMenuItem.Text = "取消本项";
            this.CannelRecordToolStripMenuItem.Click += new System.EventHandler(this.CannelRecordToolStripMenuItem_Click);
            // 
            // FinshTheWorkToolStripMenuItem
            // 
            this.FinshTheWorkToolStripMenuItem.Name = "FinshTheWorkToolStripMenuItem";
            this.FinshTheWorkToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.FinshTheWorkToolStripMenuItem.Text = "下钟";
            this.FinshTheWorkToolStripMenuItem.Click += new System.EventHandler(this.FinshTheWorkToolStripMenuItem_Click);
            // 
            // listViewStaffState
            // 
            this.listViewStaffState.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.listViewStaffState.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnStaffId,
            this.columnStaffName,
            this.columnStaffState,
            this.columnTimeStart,
            this.columnTimeEnd,
            this.columnHeaderAppointmentTime,
            this.columnHeader2});
            this.listViewStaffState.ContextMenuStrip = this.contextMenuStripForStaffStateList;
            this.listViewStaffState.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listViewStaffState.FullRowSelect = true;
            this.listViewStaffState.Location = new System.Drawing.Point(478, 262);
            this.listViewStaffState.Name = "listViewStaffState";
            this.listViewStaffState.Size = new System.Drawing.Size(367, 160);
            this.listViewStaffState.TabIndex = 6;
            this.listViewStaffState.UseCompatibleStateImageBehavior = false;
            this.listViewStaffState.View = System.Windows.Forms.View.Details;
            // 
            // columnStaffId
            // 
            this.columnStaffId.Text = "员工编号";
            this.columnStaffId.Width = 72;
            // 
            // columnStaffName
            // 
            this.columnStaffName.Text = "姓名";
            this.columnStaffName.Width = 46;
            // 
            // columnStaffState
            // 
            this.columnStaffState.Text = "状态";
            this.columnStaffState.Width = 45;
            // 
            // columnTimeStart
            // 
            this.columnTimeStart.Text = "起始";
            this.columnTimeStart.Width = 47;
            // 
            // columnTimeEnd
            // 
            this.columnTimeEnd.Text = "结束";
            this.columnTimeEnd.Width = 48;
            // 
            // columnHeaderAppointmentTime
            // 
            this.columnHeaderAppointmentTime.Text = "预约时间";
            this.columnHeaderAppointmentTime.Width = 75;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "详情";
            // 
            // contextMenuStripForStaffStateList
            // 
            this.contextMenuStripForStaffStateList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FinshWorkToolStripMenuItem,
            this.restToolStripMenuItem,
            this.UnRestToolStripMenuItem,
            this.appointmentToolStripMenuItem,
            this.cancelAppointmentToolStripMenuItem,
            this.JumpOverToolStripMenuItem});
            this.contextMenuStripForStaffStateList.Name = "contextMenuStripForStaffStateList";
            this.contextMenuStripForStaffStateList.Size = new System.Drawing.Size(119, 136);
            // 
            // FinshWorkToolStripMenuItem
            // 
            this.FinshWorkToolStripMenuItem.Name = "FinshWorkToolStripMenuItem";
            this.FinshWorkToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.FinshWorkToolStripMenuItem.Text = "下钟";
            this.FinshWorkToolStripMenuItem.Click += new System.EventHandler(this.FinshWorkToolStripMenuItem_Click);
            // 
            // restToolStripMenuItem
            // 
            this.restToolStripMenuItem.Name = "restToolStripMenuItem";
            this.restToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.restToolStripMenuItem.Text = "休假";
            this.restToolStripMenuItem.Click += new System.EventHandler(this.restToolStripMenuItem_Click);
            // 
            // UnRestToolStripMenuItem
            // 
            this.UnRestToolStripMenuItem.Name = "UnRestToolStripMenuItem";
            this.UnRestToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.UnRestToolStripMenuItem.Text = "销假";
            this.UnRestToolStripMenuItem.Click += new System.EventHandler(this.UnRestToolStripMenuItem_Click);
            // 
            // appointmentToolStripMenuItem
            // 
            this.appointmentToolStripMenuItem.Name = "appointmentToolStripMenuItem";
            this.appointmentToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.appointmentToolStripMenuItem.Text = "预约";
            this.appointmentToolStripMenuItem.Click += new System.EventHandler(this.appointmentToolStripMenuItem_Click);
            // 
            // cancelAppointmentToolStripMenuItem
            // 
            this.cancelAppointmentToolStripMenuItem.Name = "cancelAppointmentToolStripMenuItem";
            this.cancelAppointmentToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.cancelAppointmentToolStripMenuItem.Text = "取消预约";
            this.cancelAppointmentToolStripMenuItem.Click += new System.EventHandler(this.cancelAppointmentToolStripMenuItem_Click);
            // 
            // JumpOverToolStripMenuItem
            // 
            this.JumpOverToolStripMenuItem.Name = "JumpOverToolStripMenuItem";
            this.JumpOverToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.JumpOverToolStripMenuItem.Text = "跳轮";
            this.JumpOverToolStripMenuItem.Click += new System.EventHandler(this.JumpOverToolStripMenuItem_Click);
            // 
            // BtnTrunWork
            // 
            this.BtnTrunWork.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnTrunWork.ForeColor = System.Drawing.Color.Black;
            this.BtnTrunWork.Location = new System.Drawing.Point(493, 428);
            this.BtnTrunWork.Name = "BtnTrunWork";
            this.BtnTrunWork.Size = new System.Drawing.Size(303, 31);
            this.BtnTrunWork.TabIndex = 7;
            this.BtnTrunWork.Text = "开钟&Z";
            this.BtnTrunWork.UseVisualStyleBackColor = true;
            this.BtnTrunWork.Click += new System.EventHandler(this.BtnTrunWork_Click);
            // 
            // ToolStripMenuItemRegLose
            // 
            this.ToolStripMenuItemRegLose.Name = "ToolStripMenuItemRegLose";
            this.ToolStripMenuItemRegLose.Size = new System.Drawing.Size(154, 22);
            this.ToolStripMenuItemRegLose.Text = "挂失";
            this.ToolStripMenuItemRegLose.Click += new System.EventHandler(this.ToolStripMenuItemRegLose_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonLogin,
            this.toolStripButtonNewUser,
            this.toolStripButtonAdd,
            this.toolStripButtonMembercharge,
            this.toolStripButtonCharge,
            this.batchtoolStripButton,
            this.toolStripButtonFind,
            this.ChangeCardToolStripButton,
            this.toolStripButtonSystemSet,
            this.toolStripButtonAdmin,
            this.toolStripButtonExpenseRecord,
            this.toolStripButtonConnectWork,
            this.toolStripButtonQuit});
            this.toolStrip.Location = new System.Drawing.Point(0, 26);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(845, 39);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.TabStop = true;
            this.toolStrip.Text = "toolStrip1";
            // 
            // toolStripButtonLogin
            // 
            this.toolStripButtonLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripButtonLogin.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButtonLogin.ForeColor = System.Drawing.Color.Blue;
            this.toolStripButtonLogin.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLogin.Image")));
            this.toolStripButtonLogin.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonLogin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLogin.Name = "toolStripButtonLogin";
            this.toolStripButtonLogin.Size = new System.Drawing.Size(45, 36);
            this.toolStripButtonLogin.Text = "登录F2";
            this.toolStripButtonLogin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonLogin.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonLogin.Click += new System.EventHandler(this.toolStripButtonLogin_Click);
            // 
            // toolStripButtonNewUser
            // 
            this.toolStripButtonNewUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripButtonNewUser.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButtonNewUser.ForeColor = System.Drawing.Color.Blue;
            this.toolStripButtonNewUser.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNewUser.Image")));
            this.toolStripButtonNewUser.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonNewUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewUser.Name = "toolStripButtonNewUser";
            this.toolStripButtonNewUser.Size = new System.Drawing.Size(45, 36);
            this.toolStripButtonNewUser.Text = "办卡F3";
            this.toolStripButtonNewUser.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonNewUser.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonNewUser.Click += new System.EventHandler(this.toolStripButtonNewUser_Click);
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripButtonAdd.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButtonAdd.ForeColor = System.Drawing.Color.Blue;
            this.toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAdd.Image")));
            this.toolStripButtonAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Size = new System.Drawing.Size(45, 36);
            this.toolStripButtonAdd.Text = "充值F4";
            this.toolStripButtonAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            // 
            // toolStripButtonMembercharge
            // 
            this.toolStripButtonMembercharge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripButtonMembercharge.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButtonMembercharge.ForeColor = System.Drawing.Color.Blue;
            this.toolStripButtonMembercharge.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMembercharge.Image")));
            this.toolStripButtonMembercharge.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonMembercharge.ImageTransparentColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStripButtonMembercharge.Name = "toolStripButtonMembercharge";
            this.toolStripButtonMembercharge.Size = new System.Drawing.Size(45, 36);
            this.toolStripButtonMembercharge.Text = "刷卡F5";
            this.toolStripButtonMembercharge.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonMembercharge.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonMembercharge.Click += new System.EventHandler(this.toolStripButtoncharge_Click);
            // 
            // toolStripButtonCharge
            // 
            this.toolStripButtonCharge.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButtonCharge.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCharge.Image")));
            this.toolStripButtonCharge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCharge.Name = "toolStripButtonCharge";
            this.toolStripButtonCharge.Size = new System.Drawing.Size(69, 36);
            this.toolStripButtonCharge.Text = "现金收费F6";
            this.toolStripButtonCharge.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonCharge.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonCharge.Click += new System.EventHandler(this.toolStripButtonCharge_Click);
            // 
            // batchtoolStripButton
            // 
            this.batchtoolStripButton.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.batchtoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("batchtoolStripButton.Image")));
            this.batchtoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.batchtoolStripButton.Name = "batchtoolStripButton";
            this.batchtoolStripButton.Size = new System.Drawing.Size(69, 36);
            this.batchtoolStripButton.Text = "快捷收费F7";
            this.batchtoolStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.batchtoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.batchtoolStripButton.Click += new System.EventHandler(this.batchtoolStripButton_Click);
            // 
            // toolStripButtonFind
            // 
            this.toolStripButtonFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripButtonFind.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButtonFind.ForeColor = System.Drawing.Color.Blue;
            this.toolStripButtonFind.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFind.Image")));
            this.toolStripButtonFind.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFind.Name = "toolStripButtonFind";
            this.toolStripButtonFind.Size = new System.Drawing.Size(45, 36);
            this.toolStripButtonFind.Text = "查询F8";
            this.toolStripButtonFind.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonFind.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonFind.Click += new System.EventHandler(this.toolStripButtonFind_Click);
            // 
            // ChangeCardToolStripButton
            // 
            this.ChangeCardToolStripButton.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ChangeCardToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ChangeCardToolStripButton.Image")));
            this.ChangeCardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ChangeCardToolStripButton.Name = "ChangeCardToolStripButton";
            this.ChangeCardToolStripButton.Size = new System.Drawing.Size(45, 36);
            this.ChangeCardToolStripButton.Text = "换卡F9";
            this.ChangeCardToolStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ChangeCardToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.ChangeCardToolStripButton.Click += new System.EventHandler(this.ChangeCardToolStripButton_Click);
            // 
            // toolStripButtonSystemSet
            // 
            this.toolStripButtonSystemSet.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButtonSystemSet.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSystemSet.Image")));
            this.toolStripButtonSystemSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSystemSet.Name = "toolStripButtonSystemSet";
            this.toolStripButtonSystemSet.Size = new System.Drawing.Size(51, 36);
            this.toolStripButtonSystemSet.Text = "设置F10";
            this.toolStripButtonSystemSet.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonSystemSet.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonSystemSet.Click += new System.EventHandler(this.toolStripButtonSystemSet_Click);
            // 
            // toolStripButtonAdmin
            // 
            this.toolStripButtonAdmin.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButtonAdmin.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAdmin.Image")));
            this.toolStripButtonAdmin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAdmin.Name = "toolStripButtonAdmin";
            this.toolStripButtonAdmin.Size = new System.Drawing.Size(51, 36);
            this.toolStripButtonAdmin.Text = "管理F11";
            this.toolStripButtonAdmin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonAdmin.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonAdmin.Click += new System.EventHandler(this.toolStripButtonAdmin_Click);
            // 
            // toolStripButtonExpenseRecord
            // 
            this.toolStripButtonExpenseRecord.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButtonExpenseRecord.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExpenseRecord.Image")));
            this.toolStripButtonExpenseRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExpenseRecord.Name = "toolStripButtonExpenseRecord";
            this.toolStripButtonExpenseRecord.Size = new System.Drawing.Size(75, 36);
            this.toolStripButtonExpenseRecord.Text = "收支记录F12";
            this.toolStripButtonExpenseRecord.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonExpenseRecord.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonExpenseRecord.Click += new System.EventHandler(this.ExpenseRecordToolStripMenuItem_Click);
            // 
            // toolStripButtonConnectWork
            // 
            this.toolStripButtonConnectWork.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButtonConnectWork.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonConnectWork.Image")));
            this.toolStripButtonConnectWork.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonConnectWork.Name = "toolStripButtonConnectWork";
            this.toolStripButtonConnectWork.Size = new System.Drawing.Size(39, 36);
            this.toolStripButtonConnectWork.Text = "交班&X";
            this.toolStripButtonConnectWork.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonConnectWork.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonConnectWork.Click += new System.EventHandler(this.toolStripButtonExitLogin_Click);
            // 
            // toolStripButtonQuit
            // 
            this.toolStripButtonQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripButtonQuit.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButtonQuit.ForeColor = System.Drawing.Color.Blue;
            this.toolStripButtonQuit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonQuit.Image")));
            this.toolStripButtonQuit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonQuit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonQuit.Name = "toolStripButtonQuit";
            this.toolStripButtonQuit.Size = new System.Drawing.Size(39, 36);
            this.toolStripButtonQuit.Text = "退出&Q";
            this.toolStripButtonQuit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonQuit.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonQuit.Click += new System.EventHandler(this.toolStripButtonQuit_Click);
            // 
            // Mainview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(845, 566);
            this.Controls.Add(this.TextInfo);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listViewStaffState);
            this.Controls.Add(this.CustomerListView);
            this.Controls.Add(this.listViewService);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BtnTrunWork);
            this.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Mainview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Mainview_Load);
            this.SizeChanged += new System.EventHandler(this.Mainview_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Mainview_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Mainview_KeyDown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.notifyIconContextMenuStrip.ResumeLayout(false);
            this.contextMenuStripForServiceState.ResumeLayout(false);
            this.contextMenuStripForStaffStateList.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
