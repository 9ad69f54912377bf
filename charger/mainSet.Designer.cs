using System;
using System.Collections.Generic;
using System.Windows.Forms;
using charger.BLL;
using Lephone.Data;


namespace charger
{
    partial class SetForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private StaffAssignWork StaffAssignWork_ = new StaffAssignWork();
        private StaffBLL StaffBLL_ = new StaffBLL();
        private PresentMoneyBLL PresentMoneyBLL_ = new PresentMoneyBLL();
        private PresentBLL PresentBLL_ = new PresentBLL();
        private CustomerKindBLL customerkindBll_ = new CustomerKindBLL();
        private ServiceKindBLL serviceKindBLL_ = new ServiceKindBLL();
        private StaffPercentageBLL StaffPercentageBLL_=new StaffPercentageBLL();
        private StaffKindBLL staffKindBLL_ = new StaffKindBLL();
        private SystemSet SystemSet_ = new SystemSet();
        private ProvisionalChargeRecordBLL ProvisionalChargeRecordBLL_ = new ProvisionalChargeRecordBLL();
        private CostRecordBLL CostRecordBLL_ = new CostRecordBLL();
        private OperRecordBLL OperRecordBLL_ = new OperRecordBLL();
        private ConnectWorkRecordBLL ConnectWorkRecordBLL_ = new ConnectWorkRecordBLL();
        private UserAdminBLL UserAdminBLL_ = new UserAdminBLL();
        private List<StaffState> staffstatelist;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageCardKindSet = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.buttonAddCustomerKind = new System.Windows.Forms.Button();
            this.listViewCustomerKind = new System.Windows.Forms.ListView();
            this.columnId = new System.Windows.Forms.ColumnHeader();
            this.columnKindName = new System.Windows.Forms.ColumnHeader();
            this.columnAgio = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripForCustomerKind = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ModifyToolStripMenuItemCustomerKind = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeleteCustomerKind = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageAddMoneySet = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.listViewRules = new System.Windows.Forms.ListView();
            this.chCustomerKind = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripForPresentMoneyListview = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAddPresentMoneyRecord = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbAtLeastCharge = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.comboBoxOverUsefulDay = new System.Windows.Forms.ComboBox();
            this.CkbPresentMoney = new System.Windows.Forms.CheckBox();
            this.CkbUsefulTime = new System.Windows.Forms.CheckBox();
            this.tabPagePresentSet = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.buttonAddPrensent = new System.Windows.Forms.Button();
            this.listViewPresent = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripForPresent = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDeletePresent = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageServiceKind = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.buttonAddServiceKind = new System.Windows.Forms.Button();
            this.listViewServiceKind = new System.Windows.Forms.ListView();
            this.columnserviceKindId = new System.Windows.Forms.ColumnHeader();
            this.columnserviceKindName = new System.Windows.Forms.ColumnHeader();
            this.columndescription = new System.Windows.Forms.ColumnHeader();
            this.columnchargeMode = new System.Windows.Forms.ColumnHeader();
            this.columnprice = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripForServiceKind = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDeleteServiceKind = new System.Windows.Forms.ToolStripMenuItem();
            this.ModifyPriceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageStaffKind = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.buttonAddStaffKind = new System.Windows.Forms.Button();
            this.listViewStaffKind = new System.Windows.Forms.ListView();
            this.columnStaffKindId = new System.Windows.Forms.ColumnHeader();
            this.columnStaffKindName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripForStaffKind = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDeleteStaffKind = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageStaffAdmin = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.buttonAddStaff = new System.Windows.Forms.Button();
            this.listViewStaff = new System.Windows.Forms.ListView();
            this.columnStaffId = new System.Windows.Forms.ColumnHeader();
            this.columnStaffName = new System.Windows.Forms.ColumnHeader();
            this.columnStaffKind = new System.Windows.Forms.ColumnHeader();
            this.columnSex = new System.Windows.Forms.ColumnHeader();
            this.columnIDNo = new System.Windows.Forms.ColumnHeader();
            this.columnPhone = new System.Windows.Forms.ColumnHeader();
            this.columnAddress = new System.Windows.Forms.ColumnHeader();
            this.columnStaffBirthday = new System.Windows.Forms.ColumnHeader();
            this.columnBasePay = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripForStaff = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ModifyStaffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageStaffPercentage = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.buttonSamePercentage = new System.Windows.Forms.Button();
            this.buttonAddStaffPercentage = new System.Windows.Forms.Button();
            this.listViewStaffPercentage = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnServiceKind = new System.Windows.Forms.ColumnHeader();
            this.columnServiceMode = new System.Windows.Forms.ColumnHeader();
            this.columnPersentageMode = new System.Windows.Forms.ColumnHeader();
            this.columnPersentage = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripForStaffPercentage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDeleteStaffPercent = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteTheStaffAllRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ModifyStaffPercentageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageSatffWorkSet = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.buttonClearAll = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonAddAll = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.textBoxTimeOut = new System.Windows.Forms.TextBox();
            this.listViewStaffSite = new System.Windows.Forms.ListView();
            this.columnHeaderStaffId = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripForStaffSite = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RrmoveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxAssginWorkRemove = new System.Windows.Forms.CheckBox();
            this.checkBoxtrunRestStaff = new System.Windows.Forms.CheckBox();
            this.checkBoxUseAssginwork = new System.Windows.Forms.CheckBox();
            this.tabPageOther = new System.Windows.Forms.TabPage();
            this.textBox_beforeBirthday = new System.Windows.Forms.TextBox();
            this.lab111 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.btn_printSeting = new System.Windows.Forms.Button();
            this.groupBoxPlugsinAdmin = new System.Windows.Forms.GroupBox();
            this.buttonPlugsAdmin = new System.Windows.Forms.Button();
            this.groupBoxstandardServiceSet = new System.Windows.Forms.GroupBox();
            this.comboBoxstandardService = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBoxLastLeaveMoney = new System.Windows.Forms.GroupBox();
            this.textBoxLastLeaveMoney = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBoxClearDate = new System.Windows.Forms.GroupBox();
            this.buttonClearDate = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBoxCaptionSet = new System.Windows.Forms.GroupBox();
            this.textBoxCaption = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBoxBackUp = new System.Windows.Forms.GroupBox();
            this.buttonChoosePath = new System.Windows.Forms.Button();
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBoxIsBackup = new System.Windows.Forms.CheckBox();
            this.textBoxTime = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBoxTime = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBoxScoreSet = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.AddMoneyScore = new System.Windows.Forms.CheckBox();
            this.txbCost = new System.Windows.Forms.TextBox();
            this.txbAddmoney = new System.Windows.Forms.TextBox();
            this.CostScore = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPageUser = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.buttonAddCharger = new System.Windows.Forms.Button();
            this.checkBoxIsCheckCardNo = new System.Windows.Forms.CheckBox();
            this.listViewcharger = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnRealName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnOther = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripforCharger = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemModifyPassWord = new System.Windows.Forms.ToolStripMenuItem();
            this.ModifyInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LookRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteTheUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ModifyRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemAllOperationRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tpAdvanceSetting = new System.Windows.Forms.TabPage();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.checkBox_oldCard = new System.Windows.Forms.CheckBox();
            this.btnPaySetting = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.columnScord = new System.Windows.Forms.ColumnHeader();
            this.columnPreSent = new System.Windows.Forms.ColumnHeader();
            this.tabControl.SuspendLayout();
            this.tabPageCardKindSet.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.contextMenuStripForCustomerKind.SuspendLayout();
            this.tabPageAddMoneySet.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStripForPresentMoneyListview.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPagePresentSet.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.contextMenuStripForPresent.SuspendLayout();
            this.tabPageServiceKind.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.contextMenuStripForServiceKind.SuspendLayout();
            this.tabPageStaffKind.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.contextMenuStripForStaffKind.SuspendLayout();
            this.tabPageStaffAdmin.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.contextMenuStripForStaff.SuspendLayout();
            this.tabPageStaffPercentage.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.contextMenuStripForStaffPercentage.SuspendLayout();
            this.tabPageSatffWorkSet.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.contextMenuStripForStaffSite.SuspendLayout();
            this.tabPageOther.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBoxPlugsinAdmin.SuspendLayout();
            this.groupBoxstandardServiceSet.SuspendLayout();
            this.groupBoxLastLeaveMoney.SuspendLayout();
            this.groupBoxClearDate.SuspendLayout();
            this.groupBoxCaptionSet.SuspendLayout();
            this.groupBoxBackUp.SuspendLayout();
            this.groupBoxTime.SuspendLayout();
            this.groupBoxScoreSet.SuspendLayout();
            this.tabPageUser.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.contextMenuStripforCharger.SuspendLayout();
            this.tpAdvanceSetting.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageCardKindSet);
            this.tabControl.Controls.Add(this.tabPageAddMoneySet);
            this.tabControl.Controls.Add(this.tabPagePresentSet);
            this.tabControl.Controls.Add(this.tabPageServiceKind);
            this.tabControl.Controls.Add(this.tabPageStaffKind);
            this.tabControl.Controls.Add(this.tabPageStaffAdmin);
            this.tabControl.Controls.Add(this.tabPageStaffPercentage);
            this.tabControl.Controls.Add(this.tabPageSatffWorkSet);
            this.tabControl.Controls.Add(this.tabPageOther);
            this.tabControl.Controls.Add(this.tabPageUser);
            this.tabControl.Controls.Add(this.tpAdvanceSetting);
            this.tabControl.Location = new System.Drawing.Point(0, 1);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(812, 435);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageCardKindSet
            // 
            this.tabPageCardKindSet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageCardKindSet.Controls.Add(this.groupBox4);
            this.tabPageCardKindSet.Location = new System.Drawing.Point(4, 23);
            this.tabPageCardKindSet.Name = "tabPageCardKindSet";
            this.tabPageCardKindSet.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCardKindSet.Size = new System.Drawing.Size(804, 408);
            this.tabPageCardKindSet.TabIndex = 1;
            this.tabPageCardKindSet.Text = "会员类型设置";
            this.tabPageCardKindSet.UseVisualStyleBackColor = true;
            this.tabPageCardKindSet.Enter += new System.EventHandler(this.tabPageCardKindSet_Enter);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.buttonAddCustomerKind);
            this.groupBox4.Controls.Add(this.listViewCustomerKind);
            this.groupBox4.Location = new System.Drawing.Point(3, 7);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(334, 372);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(63, 14);
            this.label15.TabIndex = 0;
            this.label15.Text = "类型列表";
            // 
            // buttonAddCustomerKind
            // 
            this.buttonAddCustomerKind.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonAddCustomerKind.Location = new System.Drawing.Point(8, 338);
            this.buttonAddCustomerKind.Margin = new System.Windows.Forms.Padding(5);
            this.buttonAddCustomerKind.Name = "buttonAddCustomerKind";
            this.buttonAddCustomerKind.Size = new System.Drawing.Size(117, 27);
            this.buttonAddCustomerKind.TabIndex = 2;
            this.buttonAddCustomerKind.Text = "添加会员类型";
            this.buttonAddCustomerKind.UseVisualStyleBackColor = true;
            this.buttonAddCustomerKind.Click += new System.EventHandler(this.buttonAddCustomerKind_Click);
            // 
            // listViewCustomerKind
            // 
            this.listViewCustomerKind.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnId,
            this.columnKindName,
            this.columnAgio});
            this.listViewCustomerKind.ContextMenuStrip = this.contextMenuStripForCustomerKind;
            this.listViewCustomerKind.FullRowSelect = true;
            this.listViewCustomerKind.Location = new System.Drawing.Point(5, 41);
            this.listViewCustomerKind.Name = "listViewCustomerKind";
            this.listViewCustomerKind.Size = new System.Drawing.Size(286, 283);
            this.listViewCustomerKind.TabIndex = 1;
            this.listViewCustomerKind.UseCompatibleStateImageBehavior = false;
            this.listViewCustomerKind.View = System.Windows.Forms.View.Details;
            // 
            // columnId
            // 
            this.columnId.Text = "类型编号";
            this.columnId.Width = 79;
            // 
            // columnKindName
            // 
            this.columnKindName.Text = "会员类型";
            this.columnKindName.Width = 83;
            // 
            // columnAgio
            // 
            this.columnAgio.Text = "会员折扣";
            this.columnAgio.Width = 73;
            // 
            // contextMenuStripForCustomerKind
            // 
            this.contextMenuStripForCustomerKind.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ModifyToolStripMenuItemCustomerKind,
            this.toolStripMenuItemDeleteCustomerKind});
            this.contextMenuStripForCustomerKind.Name = "contextMenuStrip";
            this.contextMenuStripForCustomerKind.Size = new System.Drawing.Size(119, 48);
            // 
            // ModifyToolStripMenuItemCustomerKind
            // 
            this.ModifyToolStripMenuItemCustomerKind.Name = "ModifyToolStripMenuItemCustomerKind";
            this.ModifyToolStripMenuItemCustomerKind.Size = new System.Drawing.Size(118, 22);
            this.ModifyToolStripMenuItemCustomerKind.Text = "修改本条";
            this.ModifyToolStripMenuItemCustomerKind.Click += new System.EventHandler(this.ModifyToolStripMenuItemCustomerKind_Click);
            // 
            // toolStripMenuItemDeleteCustomerKind
            // 
            this.toolStripMenuItemDeleteCustomerKind.Name = "toolStripMenuItemDeleteCustomerKind";
            this.toolStripMenuItemDeleteCustomerKind.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItemDeleteCustomerKind.Text = "删除本条";
            this.toolStripMenuItemDeleteCustomerKind.Visible = false;
            this.toolStripMenuItemDeleteCustomerKind.Click += new System.EventHandler(this.toolStripMenuItemDeleteCustomerKind_Click);
            // 
            // tabPageAddMoneySet
            // 
            this.tabPageAddMoneySet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageAddMoneySet.Controls.Add(this.groupBox2);
            this.tabPageAddMoneySet.Controls.Add(this.groupBox1);
            this.tabPageAddMoneySet.Location = new System.Drawing.Point(4, 23);
            this.tabPageAddMoneySet.Name = "tabPageAddMoneySet";
            this.tabPageAddMoneySet.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAddMoneySet.Size = new System.Drawing.Size(804, 408);
            this.tabPageAddMoneySet.TabIndex = 0;
            this.tabPageAddMoneySet.Text = "充值设置";
            this.tabPageAddMoneySet.UseVisualStyleBackColor = true;
            this.tabPageAddMoneySet.Enter += new System.EventHandler(this.tabPageAddMoneySet_Enter);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.listViewRules);
            this.groupBox2.Controls.Add(this.btnAddPresentMoneyRecord);
            this.groupBox2.Location = new System.Drawing.Point(274, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(421, 374);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(23, 27);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 14);
            this.label14.TabIndex = 0;
            this.label14.Text = "赠送规则";
            // 
            // listViewRules
            // 
            this.listViewRules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chCustomerKind,
            this.columnHeader2,
            this.columnHeader1,
            this.columnHeader3});
            this.listViewRules.ContextMenuStrip = this.contextMenuStripForPresentMoneyListview;
            this.listViewRules.FullRowSelect = true;
            this.listViewRules.Location = new System.Drawing.Point(20, 49);
            this.listViewRules.Name = "listViewRules";
            this.listViewRules.Size = new System.Drawing.Size(427, 284);
            this.listViewRules.TabIndex = 1;
            this.listViewRules.UseCompatibleStateImageBehavior = false;
            this.listViewRules.View = System.Windows.Forms.View.Details;
            // 
            // chCustomerKind
            // 
            this.chCustomerKind.Text = "会员类型";
            this.chCustomerKind.Width = 107;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "充值金额";
            this.columnHeader2.Width = 74;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "赠送金额";
            this.columnHeader1.Width = 78;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "有效期";
            this.columnHeader3.Width = 121;
            // 
            // contextMenuStripForPresentMoneyListview
            // 
            this.contextMenuStripForPresentMoneyListview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeleteToolStripMenuItem});
            this.contextMenuStripForPresentMoneyListview.Name = "contextMenuStrip";
            this.contextMenuStripForPresentMoneyListview.Size = new System.Drawing.Size(119, 26);
            // 
            // DeleteToolStripMenuItem
            // 
            this.DeleteToolStripMenuItem.Name = "DeleteToolStripMenuItem";
            this.DeleteToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.DeleteToolStripMenuItem.Text = "删除本条";
            this.DeleteToolStripMenuItem.Click += new System.EventHandler(this.DeleteToolStripMenuItem_Click);
            // 
            // btnAddPresentMoneyRecord
            // 
            this.btnAddPresentMoneyRecord.Location = new System.Drawing.Point(20, 341);
            this.btnAddPresentMoneyRecord.Name = "btnAddPresentMoneyRecord";
            this.btnAddPresentMoneyRecord.Size = new System.Drawing.Size(87, 27);
            this.btnAddPresentMoneyRecord.TabIndex = 2;
            this.btnAddPresentMoneyRecord.Text = "添加规则";
            this.btnAddPresentMoneyRecord.UseVisualStyleBackColor = true;
            this.btnAddPresentMoneyRecord.Click += new System.EventHandler(this.btnAddPresentMoneyRecord_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbAtLeastCharge);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.comboBoxOverUsefulDay);
            this.groupBox1.Controls.Add(this.CkbPresentMoney);
            this.groupBox1.Controls.Add(this.CkbUsefulTime);
            this.groupBox1.Location = new System.Drawing.Point(9, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(259, 250);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本设置";
            // 
            // tbAtLeastCharge
            // 
            this.tbAtLeastCharge.Location = new System.Drawing.Point(129, 115);
            this.tbAtLeastCharge.Name = "tbAtLeastCharge";
            this.tbAtLeastCharge.Size = new System.Drawing.Size(84, 23);
            this.tbAtLeastCharge.TabIndex = 5;
            this.tbAtLeastCharge.TextChanged += new System.EventHandler(this.tbAtLeaseCharge_TextChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(219, 124);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(21, 14);
            this.label23.TabIndex = 4;
            this.label23.Text = "元";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(18, 124);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(105, 14);
            this.label22.TabIndex = 4;
            this.label22.Text = "最低充值金额：";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(18, 82);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(105, 14);
            this.label21.TabIndex = 2;
            this.label21.Text = "会员卡过期处理";
            // 
            // comboBoxOverUsefulDay
            // 
            this.comboBoxOverUsefulDay.FormattingEnabled = true;
            this.comboBoxOverUsefulDay.Items.AddRange(new object[] {
            "不提示",
            "提示",
            "禁止使用"});
            this.comboBoxOverUsefulDay.Location = new System.Drawing.Point(129, 74);
            this.comboBoxOverUsefulDay.Name = "comboBoxOverUsefulDay";
            this.comboBoxOverUsefulDay.Size = new System.Drawing.Size(84, 22);
            this.comboBoxOverUsefulDay.TabIndex = 3;
            // 
            // CkbPresentMoney
            // 
            this.CkbPresentMoney.AutoSize = true;
            this.CkbPresentMoney.CausesValidation = false;
            this.CkbPresentMoney.Location = new System.Drawing.Point(21, 23);
            this.CkbPresentMoney.Name = "CkbPresentMoney";
            this.CkbPresentMoney.Size = new System.Drawing.Size(110, 18);
            this.CkbPresentMoney.TabIndex = 0;
            this.CkbPresentMoney.Text = "启用充值赠送";
            this.CkbPresentMoney.UseVisualStyleBackColor = true;
            // 
            // CkbUsefulTime
            // 
            this.CkbUsefulTime.AutoSize = true;
            this.CkbUsefulTime.CausesValidation = false;
            this.CkbUsefulTime.Location = new System.Drawing.Point(21, 49);
            this.CkbUsefulTime.Name = "CkbUsefulTime";
            this.CkbUsefulTime.Size = new System.Drawing.Size(124, 18);
            this.CkbUsefulTime.TabIndex = 1;
            this.CkbUsefulTime.Text = "启用会员有效期";
            this.CkbUsefulTime.UseVisualStyleBackColor = true;
            // 
            // tabPagePresentSet
            // 
            this.tabPagePresentSet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPagePresentSet.Controls.Add(this.groupBox3);
            this.tabPagePresentSet.Location = new System.Drawing.Point(4, 23);
            this.tabPagePresentSet.Name = "tabPagePresentSet";
            this.tabPagePresentSet.Size = new System.Drawing.Size(804, 408);
            this.tabPagePresentSet.TabIndex = 7;
            this.tabPagePresentSet.Text = "赠品设置";
            this.tabPagePresentSet.UseVisualStyleBackColor = true;
            this.tabPagePresentSet.Enter += new System.EventHandler(this.tabPagePresentSet_Enter);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.buttonAddPrensent);
            this.groupBox3.Controls.Add(this.listViewPresent);
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(339, 376);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 17);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(63, 14);
            this.label13.TabIndex = 0;
            this.label13.Text = "赠品列表";
            // 
            // buttonAddPrensent
            // 
            this.buttonAddPrensent.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonAddPrensent.Location = new System.Drawing.Point(8, 330);
            this.buttonAddPrensent.Margin = new System.Windows.Forms.Padding(5);
            this.buttonAddPrensent.Name = "buttonAddPrensent";
            this.buttonAddPrensent.Size = new System.Drawing.Size(117, 27);
            this.buttonAddPrensent.TabIndex = 2;
            this.buttonAddPrensent.Text = "添加规则";
            this.buttonAddPrensent.UseVisualStyleBackColor = true;
            this.buttonAddPrensent.Click += new System.EventHandler(this.buttonAddPrensent_Click);
            // 
            // listViewPresent
            // 
            this.listViewPresent.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5});
            this.listViewPresent.ContextMenuStrip = this.contextMenuStripForPresent;
            this.listViewPresent.FullRowSelect = true;
            this.listViewPresent.GridLines = true;
            this.listViewPresent.Location = new System.Drawing.Point(8, 35);
            this.listViewPresent.Name = "listViewPresent";
            this.listViewPresent.Size = new System.Drawing.Size(279, 262);
            this.listViewPresent.TabIndex = 1;
            this.listViewPresent.UseCompatibleStateImageBehavior = false;
            this.listViewPresent.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "积分";
            this.columnHeader4.Width = 66;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "赠送";
            this.columnHeader5.Width = 167;
            // 
            // contextMenuStripForPresent
            // 
            this.contextMenuStripForPresent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDeletePresent});
            this.contextMenuStripForPresent.Name = "contextMenuStrip";
            this.contextMenuStripForPresent.Size = new System.Drawing.Size(95, 26);
            // 
            // toolStripMenuItemDeletePresent
            // 
            this.toolStripMenuItemDeletePresent.Name = "toolStripMenuItemDeletePresent";
            this.toolStripMenuItemDeletePresent.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItemDeletePresent.Text = "删除";
            this.toolStripMenuItemDeletePresent.Click += new System.EventHandler(this.toolStripMenuItemDeletePresent_Click);
            // 
            // tabPageServiceKind
            // 
            this.tabPageServiceKind.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageServiceKind.Controls.Add(this.groupBox5);
            this.tabPageServiceKind.Location = new System.Drawing.Point(4, 23);
            this.tabPageServiceKind.Name = "tabPageServiceKind";
            this.tabPageServiceKind.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageServiceKind.Size = new System.Drawing.Size(804, 408);
            this.tabPageServiceKind.TabIndex = 2;
            this.tabPageServiceKind.Text = "服务项目设置";
            this.tabPageServiceKind.UseVisualStyleBackColor = true;
            this.tabPageServiceKind.Enter += new System.EventHandler(this.tabPageServiceKind_Enter);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.buttonAddServiceKind);
            this.groupBox5.Controls.Add(this.listViewServiceKind);
            this.groupBox5.Location = new System.Drawing.Point(3, 1);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(412, 378);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 14);
            this.label12.TabIndex = 0;
            this.label12.Text = "服务项目列表";
            // 
            // buttonAddServiceKind
            // 
            this.buttonAddServiceKind.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonAddServiceKind.Location = new System.Drawing.Point(8, 343);
            this.buttonAddServiceKind.Margin = new System.Windows.Forms.Padding(5);
            this.buttonAddServiceKind.Name = "buttonAddServiceKind";
            this.buttonAddServiceKind.Size = new System.Drawing.Size(117, 27);
            this.buttonAddServiceKind.TabIndex = 2;
            this.buttonAddServiceKind.Text = "添加服务项目";
            this.buttonAddServiceKind.UseVisualStyleBackColor = true;
            this.buttonAddServiceKind.Click += new System.EventHandler(this.buttonAddServiceKind_Click);
            // 
            // listViewServiceKind
            // 
            this.listViewServiceKind.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnserviceKindId,
            this.columnserviceKindName,
            this.columndescription,
            this.columnchargeMode,
            this.columnprice});
            this.listViewServiceKind.ContextMenuStrip = this.contextMenuStripForServiceKind;
            this.listViewServiceKind.FullRowSelect = true;
            this.listViewServiceKind.Location = new System.Drawing.Point(3, 40);
            this.listViewServiceKind.Name = "listViewServiceKind";
            this.listViewServiceKind.Size = new System.Drawing.Size(398, 276);
            this.listViewServiceKind.TabIndex = 1;
            this.listViewServiceKind.UseCompatibleStateImageBehavior = false;
            this.listViewServiceKind.View = System.Windows.Forms.View.Details;
            // 
            // columnserviceKindId
            // 
            this.columnserviceKindId.Text = "编号";
            this.columnserviceKindId.Width = 40;
            // 
            // columnserviceKindName
            // 
            this.columnserviceKindName.Text = "项目";
            this.columnserviceKindName.Width = 61;
            // 
            // columndescription
            // 
            this.columndescription.Text = "服务说明";
            this.columndescription.Width = 89;
            // 
            // columnchargeMode
            // 
            this.columnchargeMode.Text = "计费方式";
            this.columnchargeMode.Width = 64;
            // 
            // columnprice
            // 
            this.columnprice.Text = "收费标准";
            this.columnprice.Width = 80;
            // 
            // contextMenuStripForServiceKind
            // 
            this.contextMenuStripForServiceKind.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDeleteServiceKind,
            this.ModifyPriceToolStripMenuItem});
            this.contextMenuStripForServiceKind.Name = "contextMenuStrip";
            this.contextMenuStripForServiceKind.Size = new System.Drawing.Size(131, 48);
            // 
            // toolStripMenuItemDeleteServiceKind
            // 
            this.toolStripMenuItemDeleteServiceKind.Name = "toolStripMenuItemDeleteServiceKind";
            this.toolStripMenuItemDeleteServiceKind.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItemDeleteServiceKind.Text = "删除此项目";
            this.toolStripMenuItemDeleteServiceKind.Click += new System.EventHandler(this.toolStripMenuItemDeleteServiceKind_Click);
            // 
            // ModifyPriceToolStripMenuItem
            // 
            this.ModifyPriceToolStripMenuItem.Name = "ModifyPriceToolStripMenuItem";
            this.ModifyPriceToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.ModifyPriceToolStripMenuItem.Text = "修改价格";
            this.ModifyPriceToolStripMenuItem.Click += new System.EventHandler(this.ModifyPriceToolStripMenuItem_Click);
            // 
            // tabPageStaffKind
            // 
            this.tabPageStaffKind.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageStaffKind.Controls.Add(this.groupBox6);
            this.tabPageStaffKind.Location = new System.Drawing.Point(4, 23);
            this.tabPageStaffKind.Name = "tabPageStaffKind";
            this.tabPageStaffKind.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStaffKind.Size = new System.Drawing.Size(804, 408);
            this.tabPageStaffKind.TabIndex = 3;
            this.tabPageStaffKind.Text = "员工类型";
            this.tabPageStaffKind.UseVisualStyleBackColor = true;
            this.tabPageStaffKind.Enter += new System.EventHandler(this.tabPageStaffKind_Enter);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.buttonAddStaffKind);
            this.groupBox6.Controls.Add(this.listViewStaffKind);
            this.groupBox6.Location = new System.Drawing.Point(0, 7);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(367, 376);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(7, 20);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(91, 14);
            this.label16.TabIndex = 0;
            this.label16.Text = "员工类型列表";
            // 
            // buttonAddStaffKind
            // 
            this.buttonAddStaffKind.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonAddStaffKind.Location = new System.Drawing.Point(8, 338);
            this.buttonAddStaffKind.Margin = new System.Windows.Forms.Padding(5);
            this.buttonAddStaffKind.Name = "buttonAddStaffKind";
            this.buttonAddStaffKind.Size = new System.Drawing.Size(117, 27);
            this.buttonAddStaffKind.TabIndex = 2;
            this.buttonAddStaffKind.Text = "添加员工类型";
            this.buttonAddStaffKind.UseVisualStyleBackColor = true;
            this.buttonAddStaffKind.Click += new System.EventHandler(this.buttonAddStaffKind_Click);
            // 
            // listViewStaffKind
            // 
            this.listViewStaffKind.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewStaffKind.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnStaffKindId,
            this.columnStaffKindName,
            this.columnHeader6});
            this.listViewStaffKind.ContextMenuStrip = this.contextMenuStripForStaffKind;
            this.listViewStaffKind.FullRowSelect = true;
            this.listViewStaffKind.Location = new System.Drawing.Point(7, 38);
            this.listViewStaffKind.Name = "listViewStaffKind";
            this.listViewStaffKind.Size = new System.Drawing.Size(335, 279);
            this.listViewStaffKind.TabIndex = 1;
            this.listViewStaffKind.UseCompatibleStateImageBehavior = false;
            this.listViewStaffKind.View = System.Windows.Forms.View.Details;
            // 
            // columnStaffKindId
            // 
            this.columnStaffKindId.Text = "类型编号";
            this.columnStaffKindId.Width = 69;
            // 
            // columnStaffKindName
            // 
            this.columnStaffKindName.Text = "员工类型";
            this.columnStaffKindName.Width = 72;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "说明";
            this.columnHeader6.Width = 141;
            // 
            // contextMenuStripForStaffKind
            // 
            this.contextMenuStripForStaffKind.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDeleteStaffKind});
            this.contextMenuStripForStaffKind.Name = "contextMenuStrip";
            this.contextMenuStripForStaffKind.Size = new System.Drawing.Size(119, 26);
            // 
            // toolStripMenuItemDeleteStaffKind
            // 
            this.toolStripMenuItemDeleteStaffKind.Name = "toolStripMenuItemDeleteStaffKind";
            this.toolStripMenuItemDeleteStaffKind.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItemDeleteStaffKind.Text = "删除此项";
            this.toolStripMenuItemDeleteStaffKind.Click += new System.EventHandler(this.toolStripMenuItemDeleteStaffKind_Click);
            // 
            // tabPageStaffAdmin
            // 
            this.tabPageStaffAdmin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageStaffAdmin.Controls.Add(this.groupBox7);
            this.tabPageStaffAdmin.Location = new System.Drawing.Point(4, 23);
            this.tabPageStaffAdmin.Name = "tabPageStaffAdmin";
            this.tabPageStaffAdmin.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStaffAdmin.Size = new System.Drawing.Size(804, 408);
            this.tabPageStaffAdmin.TabIndex = 4;
            this.tabPageStaffAdmin.Text = "员工管理";
            this.tabPageStaffAdmin.UseVisualStyleBackColor = true;
            this.tabPageStaffAdmin.Enter += new System.EventHandler(this.tabPageStaffAdmin_Enter);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Controls.Add(this.buttonAddStaff);
            this.groupBox7.Controls.Add(this.listViewStaff);
            this.groupBox7.Location = new System.Drawing.Point(0, 7);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(792, 376);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(7, 19);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(63, 14);
            this.label17.TabIndex = 0;
            this.label17.Text = "员工列表";
            // 
            // buttonAddStaff
            // 
            this.buttonAddStaff.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonAddStaff.Location = new System.Drawing.Point(8, 343);
            this.buttonAddStaff.Margin = new System.Windows.Forms.Padding(5);
            this.buttonAddStaff.Name = "buttonAddStaff";
            this.buttonAddStaff.Size = new System.Drawing.Size(117, 27);
            this.buttonAddStaff.TabIndex = 2;
            this.buttonAddStaff.Text = "添加员工";
            this.buttonAddStaff.UseVisualStyleBackColor = true;
            this.buttonAddStaff.Click += new System.EventHandler(this.buttonAddStaff_Click);
            // 
            // listViewStaff
            // 
            this.listViewStaff.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewStaff.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnStaffId,
            this.columnStaffName,
            this.columnStaffKind,
            this.columnSex,
            this.columnIDNo,
            this.columnPhone,
            this.columnAddress,
            this.columnStaffBirthday,
            this.columnBasePay,
            this.columnHeader7});
            this.listViewStaff.ContextMenuStrip = this.contextMenuStripForStaff;
            this.listViewStaff.FullRowSelect = true;
            this.listViewStaff.Location = new System.Drawing.Point(3, 40);
            this.listViewStaff.Name = "listViewStaff";
            this.listViewStaff.Size = new System.Drawing.Size(781, 273);
            this.listViewStaff.TabIndex = 1;
            this.listViewStaff.UseCompatibleStateImageBehavior = false;
            this.listViewStaff.View = System.Windows.Forms.View.Details;
            // 
            // columnStaffId
            // 
            this.columnStaffId.Text = "编号";
            this.columnStaffId.Width = 50;
            // 
            // columnStaffName
            // 
            this.columnStaffName.Text = "姓名";
            this.columnStaffName.Width = 48;
            // 
            // columnStaffKind
            // 
            this.columnStaffKind.Text = "类型";
            this.columnStaffKind.Width = 47;
            // 
            // columnSex
            // 
            this.columnSex.Text = "性别";
            this.columnSex.Width = 51;
            // 
            // columnIDNo
            // 
            this.columnIDNo.Text = "身份证号";
            this.columnIDNo.Width = 82;
            // 
            // columnPhone
            // 
            this.columnPhone.Text = "电话";
            this.columnPhone.Width = 86;
            // 
            // columnAddress
            // 
            this.columnAddress.Text = "家庭住址";
            this.columnAddress.Width = 84;
            // 
            // columnStaffBirthday
            // 
            this.columnStaffBirthday.Text = "生日";
            this.columnStaffBirthday.Width = 97;
            // 
            // columnBasePay
            // 
            this.columnBasePay.Text = "底薪";
            this.columnBasePay.Width = 93;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "备注/说明";
            this.columnHeader7.Width = 96;
            // 
            // contextMenuStripForStaff
            // 
            this.contextMenuStripForStaff.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.ModifyStaffToolStripMenuItem});
            this.contextMenuStripForStaff.Name = "contextMenuStrip";
            this.contextMenuStripForStaff.Size = new System.Drawing.Size(131, 48);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem1.Text = "删除该员工";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // ModifyStaffToolStripMenuItem
            // 
            this.ModifyStaffToolStripMenuItem.Name = "ModifyStaffToolStripMenuItem";
            this.ModifyStaffToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.ModifyStaffToolStripMenuItem.Text = "修改资料";
            this.ModifyStaffToolStripMenuItem.Click += new System.EventHandler(this.ModifyStaffToolStripMenuItem_Click);
            // 
            // tabPageStaffPercentage
            // 
            this.tabPageStaffPercentage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageStaffPercentage.Controls.Add(this.groupBox8);
            this.tabPageStaffPercentage.Location = new System.Drawing.Point(4, 23);
            this.tabPageStaffPercentage.Name = "tabPageStaffPercentage";
            this.tabPageStaffPercentage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStaffPercentage.Size = new System.Drawing.Size(804, 408);
            this.tabPageStaffPercentage.TabIndex = 5;
            this.tabPageStaffPercentage.Text = "员工提成";
            this.tabPageStaffPercentage.UseVisualStyleBackColor = true;
            this.tabPageStaffPercentage.Enter += new System.EventHandler(this.tabPageStaffPercentage_Enter);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label18);
            this.groupBox8.Controls.Add(this.buttonSamePercentage);
            this.groupBox8.Controls.Add(this.buttonAddStaffPercentage);
            this.groupBox8.Controls.Add(this.listViewStaffPercentage);
            this.groupBox8.Location = new System.Drawing.Point(2, 5);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(717, 379);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 20);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(91, 14);
            this.label18.TabIndex = 1;
            this.label18.Text = "提成信息列表";
            // 
            // buttonSamePercentage
            // 
            this.buttonSamePercentage.Location = new System.Drawing.Point(148, 343);
            this.buttonSamePercentage.Name = "buttonSamePercentage";
            this.buttonSamePercentage.Size = new System.Drawing.Size(118, 27);
            this.buttonSamePercentage.TabIndex = 4;
            this.buttonSamePercentage.Text = "相同提成设置";
            this.buttonSamePercentage.UseVisualStyleBackColor = true;
            this.buttonSamePercentage.Click += new System.EventHandler(this.buttonSamePercentage_Click);
            // 
            // buttonAddStaffPercentage
            // 
            this.buttonAddStaffPercentage.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonAddStaffPercentage.Location = new System.Drawing.Point(8, 344);
            this.buttonAddStaffPercentage.Margin = new System.Windows.Forms.Padding(5);
            this.buttonAddStaffPercentage.Name = "buttonAddStaffPercentage";
            this.buttonAddStaffPercentage.Size = new System.Drawing.Size(117, 27);
            this.buttonAddStaffPercentage.TabIndex = 3;
            this.buttonAddStaffPercentage.Text = "添加提成信息";
            this.buttonAddStaffPercentage.UseVisualStyleBackColor = true;
            this.buttonAddStaffPercentage.Click += new System.EventHandler(this.buttonAddStaffPercentage_Click);
            // 
            // listViewStaffPercentage
            // 
            this.listViewStaffPercentage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnServiceKind,
            this.columnServiceMode,
            this.columnPersentageMode,
            this.columnPersentage});
            this.listViewStaffPercentage.ContextMenuStrip = this.contextMenuStripForStaffPercentage;
            this.listViewStaffPercentage.FullRowSelect = true;
            this.listViewStaffPercentage.Location = new System.Drawing.Point(11, 37);
            this.listViewStaffPercentage.Name = "listViewStaffPercentage";
            this.listViewStaffPercentage.Size = new System.Drawing.Size(706, 282);
            this.listViewStaffPercentage.TabIndex = 2;
            this.listViewStaffPercentage.UseCompatibleStateImageBehavior = false;
            this.listViewStaffPercentage.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "编号";
            this.columnHeader8.Width = 68;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "员工编号";
            this.columnHeader9.Width = 87;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "姓名";
            this.columnHeader10.Width = 83;
            // 
            // columnServiceKind
            // 
            this.columnServiceKind.Text = "项目";
            this.columnServiceKind.Width = 117;
            // 
            // columnServiceMode
            // 
            this.columnServiceMode.Text = "排钟方式";
            this.columnServiceMode.Width = 86;
            // 
            // columnPersentageMode
            // 
            this.columnPersentageMode.Text = "提成方式";
            this.columnPersentageMode.Width = 110;
            // 
            // columnPersentage
            // 
            this.columnPersentage.Text = "提成";
            this.columnPersentage.Width = 81;
            // 
            // contextMenuStripForStaffPercentage
            // 
            this.contextMenuStripForStaffPercentage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDeleteStaffPercent,
            this.DeleteTheStaffAllRecordToolStripMenuItem,
            this.ModifyStaffPercentageToolStripMenuItem});
            this.contextMenuStripForStaffPercentage.Name = "contextMenuStrip";
            this.contextMenuStripForStaffPercentage.Size = new System.Drawing.Size(203, 70);
            // 
            // toolStripMenuItemDeleteStaffPercent
            // 
            this.toolStripMenuItemDeleteStaffPercent.Name = "toolStripMenuItemDeleteStaffPercent";
            this.toolStripMenuItemDeleteStaffPercent.Size = new System.Drawing.Size(202, 22);
            this.toolStripMenuItemDeleteStaffPercent.Text = "删除本条记录";
            this.toolStripMenuItemDeleteStaffPercent.Click += new System.EventHandler(this.toolStripMenuItemDeleteStaffPercent_Click);
            // 
            // DeleteTheStaffAllRecordToolStripMenuItem
            // 
            this.DeleteTheStaffAllRecordToolStripMenuItem.Name = "DeleteTheStaffAllRecordToolStripMenuItem";
            this.DeleteTheStaffAllRecordToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.DeleteTheStaffAllRecordToolStripMenuItem.Text = "删除此员工所有提成信息";
            this.DeleteTheStaffAllRecordToolStripMenuItem.Click += new System.EventHandler(this.DeleteTheStaffAllRecordToolStripMenuItem_Click);
            // 
            // ModifyStaffPercentageToolStripMenuItem
            // 
            this.ModifyStaffPercentageToolStripMenuItem.Name = "ModifyStaffPercentageToolStripMenuItem";
            this.ModifyStaffPercentageToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.ModifyStaffPercentageToolStripMenuItem.Text = "修改本条记录";
            this.ModifyStaffPercentageToolStripMenuItem.Click += new System.EventHandler(this.ModifyStaffPercentageToolStripMenuItem_Click);
            // 
            // tabPageSatffWorkSet
            // 
            this.tabPageSatffWorkSet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageSatffWorkSet.Controls.Add(this.groupBox10);
            this.tabPageSatffWorkSet.Location = new System.Drawing.Point(4, 23);
            this.tabPageSatffWorkSet.Name = "tabPageSatffWorkSet";
            this.tabPageSatffWorkSet.Size = new System.Drawing.Size(804, 408);
            this.tabPageSatffWorkSet.TabIndex = 8;
            this.tabPageSatffWorkSet.Text = "排钟设置";
            this.tabPageSatffWorkSet.UseVisualStyleBackColor = true;
            this.tabPageSatffWorkSet.Enter += new System.EventHandler(this.tabPageSatffWorkSet_Enter);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.buttonClearAll);
            this.groupBox10.Controls.Add(this.buttonSave);
            this.groupBox10.Controls.Add(this.buttonDown);
            this.groupBox10.Controls.Add(this.buttonAddAll);
            this.groupBox10.Controls.Add(this.buttonUp);
            this.groupBox10.Controls.Add(this.textBoxTimeOut);
            this.groupBox10.Controls.Add(this.listViewStaffSite);
            this.groupBox10.Controls.Add(this.label1);
            this.groupBox10.Controls.Add(this.checkBoxAssginWorkRemove);
            this.groupBox10.Controls.Add(this.checkBoxtrunRestStaff);
            this.groupBox10.Controls.Add(this.checkBoxUseAssginwork);
            this.groupBox10.Location = new System.Drawing.Point(27, 15);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(629, 311);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "排钟设置";
            // 
            // buttonClearAll
            // 
            this.buttonClearAll.Location = new System.Drawing.Point(33, 184);
            this.buttonClearAll.Name = "buttonClearAll";
            this.buttonClearAll.Size = new System.Drawing.Size(182, 27);
            this.buttonClearAll.TabIndex = 6;
            this.buttonClearAll.Text = "清空排钟队列";
            this.buttonClearAll.UseVisualStyleBackColor = true;
            this.buttonClearAll.Click += new System.EventHandler(this.buttonClearAll_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(500, 150);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(61, 27);
            this.buttonSave.TabIndex = 10;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.Location = new System.Drawing.Point(500, 111);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(61, 27);
            this.buttonDown.TabIndex = 9;
            this.buttonDown.Text = "下移";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonAddAll
            // 
            this.buttonAddAll.Location = new System.Drawing.Point(33, 150);
            this.buttonAddAll.Name = "buttonAddAll";
            this.buttonAddAll.Size = new System.Drawing.Size(182, 27);
            this.buttonAddAll.TabIndex = 5;
            this.buttonAddAll.Text = "将所有员工加入排钟队列";
            this.buttonAddAll.UseVisualStyleBackColor = true;
            this.buttonAddAll.Click += new System.EventHandler(this.buttonAddAll_Click);
            // 
            // buttonUp
            // 
            this.buttonUp.Location = new System.Drawing.Point(500, 69);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(61, 27);
            this.buttonUp.TabIndex = 8;
            this.buttonUp.Text = "上移";
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // textBoxTimeOut
            // 
            this.textBoxTimeOut.Location = new System.Drawing.Point(155, 107);
            this.textBoxTimeOut.Name = "textBoxTimeOut";
            this.textBoxTimeOut.Size = new System.Drawing.Size(59, 23);
            this.textBoxTimeOut.TabIndex = 4;
            // 
            // listViewStaffSite
            // 
            this.listViewStaffSite.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderStaffId,
            this.columnHeaderName});
            this.listViewStaffSite.ContextMenuStrip = this.contextMenuStripForStaffSite;
            this.listViewStaffSite.FullRowSelect = true;
            this.listViewStaffSite.Location = new System.Drawing.Point(299, 26);
            this.listViewStaffSite.Name = "listViewStaffSite";
            this.listViewStaffSite.Size = new System.Drawing.Size(195, 236);
            this.listViewStaffSite.TabIndex = 7;
            this.listViewStaffSite.UseCompatibleStateImageBehavior = false;
            this.listViewStaffSite.View = System.Windows.Forms.View.Details;
            this.listViewStaffSite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewStaffSite_KeyDown);
            // 
            // columnHeaderStaffId
            // 
            this.columnHeaderStaffId.Text = "员工编号";
            this.columnHeaderStaffId.Width = 86;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "员工姓名";
            this.columnHeaderName.Width = 77;
            // 
            // contextMenuStripForStaffSite
            // 
            this.contextMenuStripForStaffSite.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RrmoveToolStripMenuItem});
            this.contextMenuStripForStaffSite.Name = "contextMenuStripForStaffSite";
            this.contextMenuStripForStaffSite.Size = new System.Drawing.Size(143, 26);
            // 
            // RrmoveToolStripMenuItem
            // 
            this.RrmoveToolStripMenuItem.Name = "RrmoveToolStripMenuItem";
            this.RrmoveToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.RrmoveToolStripMenuItem.Text = "从列表中删除";
            this.RrmoveToolStripMenuItem.Click += new System.EventHandler(this.RrmoveToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "允许超时(单位分)";
            // 
            // checkBoxAssginWorkRemove
            // 
            this.checkBoxAssginWorkRemove.AutoSize = true;
            this.checkBoxAssginWorkRemove.Location = new System.Drawing.Point(33, 51);
            this.checkBoxAssginWorkRemove.Name = "checkBoxAssginWorkRemove";
            this.checkBoxAssginWorkRemove.Size = new System.Drawing.Size(82, 18);
            this.checkBoxAssginWorkRemove.TabIndex = 1;
            this.checkBoxAssginWorkRemove.Text = "点钟动排";
            this.checkBoxAssginWorkRemove.UseVisualStyleBackColor = true;
            // 
            // checkBoxtrunRestStaff
            // 
            this.checkBoxtrunRestStaff.AutoSize = true;
            this.checkBoxtrunRestStaff.Location = new System.Drawing.Point(33, 77);
            this.checkBoxtrunRestStaff.Name = "checkBoxtrunRestStaff";
            this.checkBoxtrunRestStaff.Size = new System.Drawing.Size(138, 18);
            this.checkBoxtrunRestStaff.TabIndex = 2;
            this.checkBoxtrunRestStaff.Text = "休息员工参与排钟";
            this.checkBoxtrunRestStaff.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseAssginwork
            // 
            this.checkBoxUseAssginwork.AutoSize = true;
            this.checkBoxUseAssginwork.Location = new System.Drawing.Point(33, 26);
            this.checkBoxUseAssginwork.Name = "checkBoxUseAssginwork";
            this.checkBoxUseAssginwork.Size = new System.Drawing.Size(82, 18);
            this.checkBoxUseAssginwork.TabIndex = 0;
            this.checkBoxUseAssginwork.Text = "启用排钟";
            this.checkBoxUseAssginwork.UseVisualStyleBackColor = true;
            // 
            // tabPageOther
            // 
            this.tabPageOther.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageOther.Controls.Add(this.textBox_beforeBirthday);
            this.tabPageOther.Controls.Add(this.lab111);
            this.tabPageOther.Controls.Add(this.groupBox11);
            this.tabPageOther.Controls.Add(this.groupBoxPlugsinAdmin);
            this.tabPageOther.Controls.Add(this.groupBoxstandardServiceSet);
            this.tabPageOther.Controls.Add(this.groupBoxLastLeaveMoney);
            this.tabPageOther.Controls.Add(this.groupBoxClearDate);
            this.tabPageOther.Controls.Add(this.groupBoxCaptionSet);
            this.tabPageOther.Controls.Add(this.groupBoxBackUp);
            this.tabPageOther.Controls.Add(this.groupBoxTime);
            this.tabPageOther.Controls.Add(this.groupBoxScoreSet);
            this.tabPageOther.Location = new System.Drawing.Point(4, 23);
            this.tabPageOther.Name = "tabPageOther";
            this.tabPageOther.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOther.Size = new System.Drawing.Size(804, 408);
            this.tabPageOther.TabIndex = 6;
            this.tabPageOther.Text = "其他设置";
            this.tabPageOther.UseVisualStyleBackColor = true;
            // 
            // textBox_beforeBirthday
            // 
            this.textBox_beforeBirthday.Location = new System.Drawing.Point(526, 156);
            this.textBox_beforeBirthday.Name = "textBox_beforeBirthday";
            this.textBox_beforeBirthday.Size = new System.Drawing.Size(85, 23);
            this.textBox_beforeBirthday.TabIndex = 7;
            // 
            // lab111
            // 
            this.lab111.AutoSize = true;
            this.lab111.Location = new System.Drawing.Point(373, 161);
            this.lab111.Name = "lab111";
            this.lab111.Size = new System.Drawing.Size(147, 14);
            this.lab111.TabIndex = 6;
            this.lab111.Text = "会员生日提前提醒天数";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.btn_printSeting);
            this.groupBox11.Location = new System.Drawing.Point(190, 329);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(134, 54);
            this.groupBox11.TabIndex = 4;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "打印设置";
            // 
            // btn_printSeting
            // 
            this.btn_printSeting.Location = new System.Drawing.Point(18, 20);
            this.btn_printSeting.Name = "btn_printSeting";
            this.btn_printSeting.Size = new System.Drawing.Size(87, 27);
            this.btn_printSeting.TabIndex = 0;
            this.btn_printSeting.Text = "打印设置";
            this.btn_printSeting.UseVisualStyleBackColor = true;
            this.btn_printSeting.Click += new System.EventHandler(this.btn_printSeting_Click);
            // 
            // groupBoxPlugsinAdmin
            // 
            this.groupBoxPlugsinAdmin.Controls.Add(this.buttonPlugsAdmin);
            this.groupBoxPlugsinAdmin.Location = new System.Drawing.Point(27, 329);
            this.groupBoxPlugsinAdmin.Name = "groupBoxPlugsinAdmin";
            this.groupBoxPlugsinAdmin.Size = new System.Drawing.Size(134, 54);
            this.groupBoxPlugsinAdmin.TabIndex = 3;
            this.groupBoxPlugsinAdmin.TabStop = false;
            this.groupBoxPlugsinAdmin.Text = "插件管理";
            // 
            // buttonPlugsAdmin
            // 
            this.buttonPlugsAdmin.Location = new System.Drawing.Point(20, 20);
            this.buttonPlugsAdmin.Name = "buttonPlugsAdmin";
            this.buttonPlugsAdmin.Size = new System.Drawing.Size(87, 27);
            this.buttonPlugsAdmin.TabIndex = 0;
            this.buttonPlugsAdmin.Text = "插件管理";
            this.buttonPlugsAdmin.UseVisualStyleBackColor = true;
            this.buttonPlugsAdmin.Click += new System.EventHandler(this.buttonPlugsAdmin_Click);
            // 
            // groupBoxstandardServiceSet
            // 
            this.groupBoxstandardServiceSet.Controls.Add(this.comboBoxstandardService);
            this.groupBoxstandardServiceSet.Controls.Add(this.label20);
            this.groupBoxstandardServiceSet.Location = new System.Drawing.Point(27, 262);
            this.groupBoxstandardServiceSet.Name = "groupBoxstandardServiceSet";
            this.groupBoxstandardServiceSet.Size = new System.Drawing.Size(318, 58);
            this.groupBoxstandardServiceSet.TabIndex = 2;
            this.groupBoxstandardServiceSet.TabStop = false;
            this.groupBoxstandardServiceSet.Text = "设置标准服务";
            // 
            // comboBoxstandardService
            // 
            this.comboBoxstandardService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxstandardService.FormattingEnabled = true;
            this.comboBoxstandardService.Items.AddRange(new object[] {
            "无"});
            this.comboBoxstandardService.Location = new System.Drawing.Point(114, 23);
            this.comboBoxstandardService.Name = "comboBoxstandardService";
            this.comboBoxstandardService.Size = new System.Drawing.Size(140, 22);
            this.comboBoxstandardService.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(17, 28);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(91, 14);
            this.label20.TabIndex = 0;
            this.label20.Text = "标准服务项目";
            // 
            // groupBoxLastLeaveMoney
            // 
            this.groupBoxLastLeaveMoney.Controls.Add(this.textBoxLastLeaveMoney);
            this.groupBoxLastLeaveMoney.Controls.Add(this.label19);
            this.groupBoxLastLeaveMoney.Location = new System.Drawing.Point(353, 331);
            this.groupBoxLastLeaveMoney.Name = "groupBoxLastLeaveMoney";
            this.groupBoxLastLeaveMoney.Size = new System.Drawing.Size(314, 49);
            this.groupBoxLastLeaveMoney.TabIndex = 10;
            this.groupBoxLastLeaveMoney.TabStop = false;
            this.groupBoxLastLeaveMoney.Text = "修改前班余留";
            // 
            // textBoxLastLeaveMoney
            // 
            this.textBoxLastLeaveMoney.Location = new System.Drawing.Point(100, 16);
            this.textBoxLastLeaveMoney.Name = "textBoxLastLeaveMoney";
            this.textBoxLastLeaveMoney.Size = new System.Drawing.Size(149, 23);
            this.textBoxLastLeaveMoney.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(21, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(63, 14);
            this.label19.TabIndex = 0;
            this.label19.Text = "前班余留";
            // 
            // groupBoxClearDate
            // 
            this.groupBoxClearDate.Controls.Add(this.buttonClearDate);
            this.groupBoxClearDate.Controls.Add(this.label3);
            this.groupBoxClearDate.Location = new System.Drawing.Point(352, 262);
            this.groupBoxClearDate.Name = "groupBoxClearDate";
            this.groupBoxClearDate.Size = new System.Drawing.Size(316, 68);
            this.groupBoxClearDate.TabIndex = 9;
            this.groupBoxClearDate.TabStop = false;
            this.groupBoxClearDate.Text = "数据清理";
            // 
            // buttonClearDate
            // 
            this.buttonClearDate.Location = new System.Drawing.Point(163, 21);
            this.buttonClearDate.Name = "buttonClearDate";
            this.buttonClearDate.Size = new System.Drawing.Size(87, 27);
            this.buttonClearDate.TabIndex = 1;
            this.buttonClearDate.Text = "立刻清理";
            this.buttonClearDate.UseVisualStyleBackColor = true;
            this.buttonClearDate.Click += new System.EventHandler(this.buttonClearDate_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "清理过期的数据";
            // 
            // groupBoxCaptionSet
            // 
            this.groupBoxCaptionSet.Controls.Add(this.textBoxCaption);
            this.groupBoxCaptionSet.Controls.Add(this.label10);
            this.groupBoxCaptionSet.Location = new System.Drawing.Point(352, 185);
            this.groupBoxCaptionSet.Name = "groupBoxCaptionSet";
            this.groupBoxCaptionSet.Size = new System.Drawing.Size(316, 70);
            this.groupBoxCaptionSet.TabIndex = 8;
            this.groupBoxCaptionSet.TabStop = false;
            this.groupBoxCaptionSet.Text = "软件标题设置";
            // 
            // textBoxCaption
            // 
            this.textBoxCaption.Location = new System.Drawing.Point(24, 34);
            this.textBoxCaption.Name = "textBoxCaption";
            this.textBoxCaption.Size = new System.Drawing.Size(257, 23);
            this.textBoxCaption.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(22, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 14);
            this.label10.TabIndex = 0;
            this.label10.Text = "软件标题";
            // 
            // groupBoxBackUp
            // 
            this.groupBoxBackUp.Controls.Add(this.buttonChoosePath);
            this.groupBoxBackUp.Controls.Add(this.textBoxPath);
            this.groupBoxBackUp.Controls.Add(this.label8);
            this.groupBoxBackUp.Controls.Add(this.checkBoxIsBackup);
            this.groupBoxBackUp.Controls.Add(this.textBoxTime);
            this.groupBoxBackUp.Controls.Add(this.label9);
            this.groupBoxBackUp.Location = new System.Drawing.Point(27, 148);
            this.groupBoxBackUp.Name = "groupBoxBackUp";
            this.groupBoxBackUp.Size = new System.Drawing.Size(318, 107);
            this.groupBoxBackUp.TabIndex = 1;
            this.groupBoxBackUp.TabStop = false;
            this.groupBoxBackUp.Text = "备份设置";
            // 
            // buttonChoosePath
            // 
            this.buttonChoosePath.Location = new System.Drawing.Point(189, 76);
            this.buttonChoosePath.Name = "buttonChoosePath";
            this.buttonChoosePath.Size = new System.Drawing.Size(78, 27);
            this.buttonChoosePath.TabIndex = 5;
            this.buttonChoosePath.Text = "选择路径";
            this.buttonChoosePath.UseVisualStyleBackColor = true;
            this.buttonChoosePath.Click += new System.EventHandler(this.buttonChoosePath_Click);
            // 
            // textBoxPath
            // 
            this.textBoxPath.Location = new System.Drawing.Point(87, 78);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.Size = new System.Drawing.Size(94, 23);
            this.textBoxPath.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(19, 82);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 14);
            this.label8.TabIndex = 3;
            this.label8.Text = "备份路径";
            // 
            // checkBoxIsBackup
            // 
            this.checkBoxIsBackup.AutoSize = true;
            this.checkBoxIsBackup.Location = new System.Drawing.Point(20, 23);
            this.checkBoxIsBackup.Name = "checkBoxIsBackup";
            this.checkBoxIsBackup.Size = new System.Drawing.Size(138, 18);
            this.checkBoxIsBackup.TabIndex = 0;
            this.checkBoxIsBackup.Text = "是否启用自动备份";
            this.checkBoxIsBackup.UseVisualStyleBackColor = true;
            // 
            // textBoxTime
            // 
            this.textBoxTime.Location = new System.Drawing.Point(163, 50);
            this.textBoxTime.Name = "textBoxTime";
            this.textBoxTime.Size = new System.Drawing.Size(103, 23);
            this.textBoxTime.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(17, 54);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(133, 14);
            this.label9.TabIndex = 1;
            this.label9.Text = "备份间隔(单位分钟)";
            // 
            // groupBoxTime
            // 
            this.groupBoxTime.Controls.Add(this.textBox1);
            this.groupBoxTime.Controls.Add(this.textBoxNumber);
            this.groupBoxTime.Controls.Add(this.label7);
            this.groupBoxTime.Location = new System.Drawing.Point(352, 7);
            this.groupBoxTime.Name = "groupBoxTime";
            this.groupBoxTime.Size = new System.Drawing.Size(316, 144);
            this.groupBoxTime.TabIndex = 5;
            this.groupBoxTime.TabStop = false;
            this.groupBoxTime.Text = "营业时间设置";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(24, 24);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(268, 84);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "设置营业时间，在下面的文本框中填写营业的截止时间与0点的时间差(小时数)例如：营业到凌晨2点，那么请在下面的文本框中填写数字 2，那么凌晨2点前的营业数据我们会计算到前" +
    "一天中\r\n";
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.Location = new System.Drawing.Point(191, 114);
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.Size = new System.Drawing.Size(101, 23);
            this.textBoxNumber.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(22, 117);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(154, 14);
            this.label7.TabIndex = 1;
            this.label7.Text = "营业截止时间与0点相差";
            // 
            // groupBoxScoreSet
            // 
            this.groupBoxScoreSet.Controls.Add(this.label2);
            this.groupBoxScoreSet.Controls.Add(this.AddMoneyScore);
            this.groupBoxScoreSet.Controls.Add(this.txbCost);
            this.groupBoxScoreSet.Controls.Add(this.txbAddmoney);
            this.groupBoxScoreSet.Controls.Add(this.CostScore);
            this.groupBoxScoreSet.Controls.Add(this.label5);
            this.groupBoxScoreSet.Controls.Add(this.label6);
            this.groupBoxScoreSet.Controls.Add(this.label4);
            this.groupBoxScoreSet.Location = new System.Drawing.Point(27, 23);
            this.groupBoxScoreSet.Name = "groupBoxScoreSet";
            this.groupBoxScoreSet.Size = new System.Drawing.Size(318, 121);
            this.groupBoxScoreSet.TabIndex = 0;
            this.groupBoxScoreSet.TabStop = false;
            this.groupBoxScoreSet.Text = "积分设置";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "1点积分所需消费金额";
            // 
            // AddMoneyScore
            // 
            this.AddMoneyScore.AutoSize = true;
            this.AddMoneyScore.CausesValidation = false;
            this.AddMoneyScore.Location = new System.Drawing.Point(20, 21);
            this.AddMoneyScore.Name = "AddMoneyScore";
            this.AddMoneyScore.Size = new System.Drawing.Size(96, 18);
            this.AddMoneyScore.TabIndex = 0;
            this.AddMoneyScore.Text = "充值得积分";
            this.AddMoneyScore.UseVisualStyleBackColor = true;
            // 
            // txbCost
            // 
            this.txbCost.Location = new System.Drawing.Point(163, 85);
            this.txbCost.Name = "txbCost";
            this.txbCost.Size = new System.Drawing.Size(79, 23);
            this.txbCost.TabIndex = 6;
            this.txbCost.Text = "0";
            // 
            // txbAddmoney
            // 
            this.txbAddmoney.Location = new System.Drawing.Point(163, 40);
            this.txbAddmoney.Name = "txbAddmoney";
            this.txbAddmoney.Size = new System.Drawing.Size(79, 23);
            this.txbAddmoney.TabIndex = 2;
            this.txbAddmoney.Text = "0";
            // 
            // CostScore
            // 
            this.CostScore.AutoSize = true;
            this.CostScore.CausesValidation = false;
            this.CostScore.Location = new System.Drawing.Point(20, 66);
            this.CostScore.Name = "CostScore";
            this.CostScore.Size = new System.Drawing.Size(96, 18);
            this.CostScore.TabIndex = 4;
            this.CostScore.Text = "消费得积分";
            this.CostScore.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(247, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(21, 14);
            this.label5.TabIndex = 7;
            this.label5.Text = "元";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(140, 14);
            this.label6.TabIndex = 1;
            this.label6.Text = "1点积分所需充值金额";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(247, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "元";
            // 
            // tabPageUser
            // 
            this.tabPageUser.Controls.Add(this.groupBox9);
            this.tabPageUser.Location = new System.Drawing.Point(4, 23);
            this.tabPageUser.Name = "tabPageUser";
            this.tabPageUser.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUser.Size = new System.Drawing.Size(804, 408);
            this.tabPageUser.TabIndex = 9;
            this.tabPageUser.Text = "用户管理";
            this.tabPageUser.UseVisualStyleBackColor = true;
            this.tabPageUser.Enter += new System.EventHandler(this.tabPageUser_Enter);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label11);
            this.groupBox9.Controls.Add(this.buttonAddCharger);
            this.groupBox9.Controls.Add(this.checkBoxIsCheckCardNo);
            this.groupBox9.Controls.Add(this.listViewcharger);
            this.groupBox9.Location = new System.Drawing.Point(8, 7);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(680, 371);
            this.groupBox9.TabIndex = 0;
            this.groupBox9.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 21);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 14);
            this.label11.TabIndex = 0;
            this.label11.Text = "用户列表";
            // 
            // buttonAddCharger
            // 
            this.buttonAddCharger.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddCharger.Location = new System.Drawing.Point(139, 323);
            this.buttonAddCharger.Name = "buttonAddCharger";
            this.buttonAddCharger.Size = new System.Drawing.Size(97, 30);
            this.buttonAddCharger.TabIndex = 3;
            this.buttonAddCharger.Text = "添加用户";
            this.buttonAddCharger.UseVisualStyleBackColor = true;
            this.buttonAddCharger.Click += new System.EventHandler(this.buttonAddCharger_Click);
            // 
            // checkBoxIsCheckCardNo
            // 
            this.checkBoxIsCheckCardNo.AutoSize = true;
            this.checkBoxIsCheckCardNo.Location = new System.Drawing.Point(20, 330);
            this.checkBoxIsCheckCardNo.Name = "checkBoxIsCheckCardNo";
            this.checkBoxIsCheckCardNo.Size = new System.Drawing.Size(82, 18);
            this.checkBoxIsCheckCardNo.TabIndex = 2;
            this.checkBoxIsCheckCardNo.Text = "刷卡登录";
            this.checkBoxIsCheckCardNo.UseVisualStyleBackColor = true;
            // 
            // listViewcharger
            // 
            this.listViewcharger.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewcharger.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnHeader11,
            this.columnRealName,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnOther});
            this.listViewcharger.ContextMenuStrip = this.contextMenuStripforCharger;
            this.listViewcharger.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listViewcharger.FullRowSelect = true;
            this.listViewcharger.GridLines = true;
            this.listViewcharger.Location = new System.Drawing.Point(2, 40);
            this.listViewcharger.Margin = new System.Windows.Forms.Padding(5);
            this.listViewcharger.Name = "listViewcharger";
            this.listViewcharger.Size = new System.Drawing.Size(669, 263);
            this.listViewcharger.TabIndex = 1;
            this.listViewcharger.UseCompatibleStateImageBehavior = false;
            this.listViewcharger.View = System.Windows.Forms.View.Details;
            // 
            // columnName
            // 
            this.columnName.Text = "用户名";
            this.columnName.Width = 73;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "性别";
            this.columnHeader11.Width = 80;
            // 
            // columnRealName
            // 
            this.columnRealName.Text = "真实姓名";
            this.columnRealName.Width = 82;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "身份证号";
            this.columnHeader12.Width = 78;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "电话号码";
            this.columnHeader13.Width = 79;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "底薪";
            this.columnHeader14.Width = 66;
            // 
            // columnOther
            // 
            this.columnOther.Text = "说明";
            this.columnOther.Width = 96;
            // 
            // contextMenuStripforCharger
            // 
            this.contextMenuStripforCharger.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemModifyPassWord,
            this.ModifyInfoToolStripMenuItem,
            this.LookRightToolStripMenuItem,
            this.DeleteTheUserToolStripMenuItem,
            this.ModifyRightToolStripMenuItem,
            this.ToolStripMenuItemOpRecord,
            this.ToolStripMenuItemAllOperationRecord,
            this.退出ToolStripMenuItem});
            this.contextMenuStripforCharger.Name = "contextMenuStrip";
            this.contextMenuStripforCharger.Size = new System.Drawing.Size(143, 180);
            // 
            // ToolStripMenuItemModifyPassWord
            // 
            this.ToolStripMenuItemModifyPassWord.Name = "ToolStripMenuItemModifyPassWord";
            this.ToolStripMenuItemModifyPassWord.Size = new System.Drawing.Size(142, 22);
            this.ToolStripMenuItemModifyPassWord.Text = "重置密码";
            this.ToolStripMenuItemModifyPassWord.Click += new System.EventHandler(this.ToolStripMenuItemModifyPassWord_Click);
            // 
            // ModifyInfoToolStripMenuItem
            // 
            this.ModifyInfoToolStripMenuItem.Name = "ModifyInfoToolStripMenuItem";
            this.ModifyInfoToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.ModifyInfoToolStripMenuItem.Text = "修改资料";
            this.ModifyInfoToolStripMenuItem.Click += new System.EventHandler(this.ModifyInfoToolStripMenuItem_Click);
            // 
            // LookRightToolStripMenuItem
            // 
            this.LookRightToolStripMenuItem.Name = "LookRightToolStripMenuItem";
            this.LookRightToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.LookRightToolStripMenuItem.Text = "查看权限";
            this.LookRightToolStripMenuItem.Click += new System.EventHandler(this.LookRightToolStripMenuItem_Click);
            // 
            // DeleteTheUserToolStripMenuItem
            // 
            this.DeleteTheUserToolStripMenuItem.Name = "DeleteTheUserToolStripMenuItem";
            this.DeleteTheUserToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.DeleteTheUserToolStripMenuItem.Text = "删除该用户";
            this.DeleteTheUserToolStripMenuItem.Click += new System.EventHandler(this.DeleteTheUserToolStripMenuItem_Click);
            // 
            // ModifyRightToolStripMenuItem
            // 
            this.ModifyRightToolStripMenuItem.Name = "ModifyRightToolStripMenuItem";
            this.ModifyRightToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.ModifyRightToolStripMenuItem.Text = "修改权限";
            this.ModifyRightToolStripMenuItem.Click += new System.EventHandler(this.ModifyRightToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemOpRecord
            // 
            this.ToolStripMenuItemOpRecord.Name = "ToolStripMenuItemOpRecord";
            this.ToolStripMenuItemOpRecord.Size = new System.Drawing.Size(142, 22);
            this.ToolStripMenuItemOpRecord.Text = "查看操作记录";
            this.ToolStripMenuItemOpRecord.Click += new System.EventHandler(this.ToolStripMenuItemOpRecord_Click);
            // 
            // ToolStripMenuItemAllOperationRecord
            // 
            this.ToolStripMenuItemAllOperationRecord.Name = "ToolStripMenuItemAllOperationRecord";
            this.ToolStripMenuItemAllOperationRecord.Size = new System.Drawing.Size(142, 22);
            this.ToolStripMenuItemAllOperationRecord.Text = "所有操作记录";
            this.ToolStripMenuItemAllOperationRecord.Click += new System.EventHandler(this.ToolStripMenuItemAllOperationRecord_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            // 
            // tpAdvanceSetting
            // 
            this.tpAdvanceSetting.Controls.Add(this.groupBox12);
            this.tpAdvanceSetting.Location = new System.Drawing.Point(4, 23);
            this.tpAdvanceSetting.Name = "tpAdvanceSetting";
            this.tpAdvanceSetting.Size = new System.Drawing.Size(804, 408);
            this.tpAdvanceSetting.TabIndex = 10;
            this.tpAdvanceSetting.Text = "高级设置";
            this.tpAdvanceSetting.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.groupBox13);
            this.groupBox12.Location = new System.Drawing.Point(3, 3);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(691, 381);
            this.groupBox12.TabIndex = 0;
            this.groupBox12.TabStop = false;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.checkBox_oldCard);
            this.groupBox13.Controls.Add(this.btnPaySetting);
            this.groupBox13.Location = new System.Drawing.Point(6, 11);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(676, 364);
            this.groupBox13.TabIndex = 0;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "高级设置";
            // 
            // checkBox_oldCard
            // 
            this.checkBox_oldCard.AutoSize = true;
            this.checkBox_oldCard.Location = new System.Drawing.Point(7, 63);
            this.checkBox_oldCard.Name = "checkBox_oldCard";
            this.checkBox_oldCard.Size = new System.Drawing.Size(110, 18);
            this.checkBox_oldCard.TabIndex = 1;
            this.checkBox_oldCard.Text = "允许旧卡转换";
            this.checkBox_oldCard.UseVisualStyleBackColor = true;
            // 
            // btnPaySetting
            // 
            this.btnPaySetting.Location = new System.Drawing.Point(7, 33);
            this.btnPaySetting.Name = "btnPaySetting";
            this.btnPaySetting.Size = new System.Drawing.Size(75, 23);
            this.btnPaySetting.TabIndex = 0;
            this.btnPaySetting.Text = "工资设置";
            this.btnPaySetting.UseVisualStyleBackColor = true;
            this.btnPaySetting.Click += new System.EventHandler(this.btnPaySetting_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(490, 443);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(87, 27);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(602, 443);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(87, 27);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // columnScord
            // 
            this.columnScord.Text = "积分";
            this.columnScord.Width = 66;
            // 
            // columnPreSent
            // 
            this.columnPreSent.Text = "赠送";
            this.columnPreSent.Width = 167;
            // 
            // SetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(810, 518);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.Name = "SetForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.SetForm_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageCardKindSet.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.contextMenuStripForCustomerKind.ResumeLayout(false);
            this.tabPageAddMoneySet.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.contextMenuStripForPresentMoneyListview.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPagePresentSet.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.contextMenuStripForPresent.ResumeLayout(false);
            this.tabPageServiceKind.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.contextMenuStripForServiceKind.ResumeLayout(false);
            this.tabPageStaffKind.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.contextMenuStripForStaffKind.ResumeLayout(false);
            this.tabPageStaffAdmin.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.contextMenuStripForStaff.ResumeLayout(false);
            this.tabPageStaffPercentage.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.contextMenuStripForStaffPercentage.ResumeLayout(false);
            this.tabPageSatffWorkSet.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.contextMenuStripForStaffSite.ResumeLayout(false);
            this.tabPageOther.ResumeLayout(false);
            this.tabPageOther.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBoxPlugsinAdmin.ResumeLayout(false);
            this.groupBoxstandardServiceSet.ResumeLayout(false);
            this.groupBoxstandardServiceSet.PerformLayout();
            this.groupBoxLastLeaveMoney.ResumeLayout(false);
            this.groupBoxLastLeaveMoney.PerformLayout();
            this.groupBoxClearDate.ResumeLayout(false);
            this.groupBoxClearDate.PerformLayout();
            this.groupBoxCaptionSet.ResumeLayout(false);
            this.groupBoxCaptionSet.PerformLayout();
            this.groupBoxBackUp.ResumeLayout(false);
            this.groupBoxBackUp.PerformLayout();
            this.groupBoxTime.ResumeLayout(false);
            this.groupBoxTime.PerformLayout();
            this.groupBoxScoreSet.ResumeLayout(false);
            this.groupBoxScoreSet.PerformLayout();
            this.tabPageUser.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.contextMenuStripforCharger.ResumeLayout(false);
            this.tpAdvanceSetting.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private TabControl tabControl;
        private TabPage tabPageAddMoneySet;
        private TabPage tabPageCardKindSet;
        private TabPage tabPageServiceKind;
        private TabPage tabPageStaffKind;
        private TabPage tabPageStaffAdmin;
        private TabPage tabPageStaffPercentage;
        private TabPage tabPageOther;
        private TabPage tabPagePresentSet;
        private TabPage tabPageSatffWorkSet;
        private Button buttonOK;
        private Button buttonCancel;
        private ListView listViewStaffSite;
        private CheckBox checkBoxAssginWorkRemove;
        private CheckBox checkBoxtrunRestStaff;
        private CheckBox checkBoxUseAssginwork;
        private Button buttonAddAll;
        private Button buttonDown;
        private Button buttonUp;
        private TextBox textBoxTimeOut;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColumnHeader columnHeaderStaffId;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.Button buttonClearAll;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripForStaffSite;
        private System.Windows.Forms.ToolStripMenuItem RrmoveToolStripMenuItem;
        private GroupBox groupBox1;
        private CheckBox CkbPresentMoney;
        private CheckBox CkbUsefulTime;
        private ListView listViewRules;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader3;
        private Button btnAddPresentMoneyRecord;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private ListView listViewPresent;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnScord;
        private ColumnHeader columnPreSent;
        private Button buttonAddPrensent;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripForPresentMoneyListview;
        private System.Windows.Forms.ToolStripMenuItem DeleteToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripForPresent;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeletePresent;
        private GroupBox groupBox4;
        private System.Windows.Forms.Button buttonAddCustomerKind;
        private System.Windows.Forms.ListView listViewCustomerKind;
        private System.Windows.Forms.ColumnHeader columnId;
        private System.Windows.Forms.ColumnHeader columnKindName;
        private System.Windows.Forms.ColumnHeader columnAgio;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripForCustomerKind;
        private System.Windows.Forms.ToolStripMenuItem ModifyToolStripMenuItemCustomerKind;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteCustomerKind;
        private GroupBox groupBox5;
        private System.Windows.Forms.Button buttonAddServiceKind;
        private System.Windows.Forms.ListView listViewServiceKind;
        private System.Windows.Forms.ColumnHeader columnserviceKindId;
        private System.Windows.Forms.ColumnHeader columnserviceKindName;
        private System.Windows.Forms.ColumnHeader columndescription;
        private System.Windows.Forms.ColumnHeader columnchargeMode;
        private System.Windows.Forms.ColumnHeader columnprice;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripForServiceKind;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteServiceKind;
        private System.Windows.Forms.ToolStripMenuItem ModifyPriceToolStripMenuItem;
        private GroupBox groupBox6;
        private System.Windows.Forms.Button buttonAddStaffKind;
        private System.Windows.Forms.ListView listViewStaffKind;
        private System.Windows.Forms.ColumnHeader columnStaffKindId;
        private System.Windows.Forms.ColumnHeader columnStaffKindName;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripForStaffKind;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteStaffKind;
        private GroupBox groupBox7;
        private System.Windows.Forms.Button buttonAddStaff;
        private System.Windows.Forms.ListView listViewStaff;
        private System.Windows.Forms.ColumnHeader columnStaffId;
        private System.Windows.Forms.ColumnHeader columnStaffName;
        private System.Windows.Forms.ColumnHeader columnStaffKind;
        private System.Windows.Forms.ColumnHeader columnSex;
        private System.Windows.Forms.ColumnHeader columnIDNo;
        private System.Windows.Forms.ColumnHeader columnPhone;
        private System.Windows.Forms.ColumnHeader columnAddress;
        private System.Windows.Forms.ColumnHeader columnStaffBirthday;
        private System.Windows.Forms.ColumnHeader columnBasePay;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripForStaff;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ModifyStaffToolStripMenuItem;
        private GroupBox groupBox8;
        private System.Windows.Forms.Button buttonAddStaffPercentage;
        private System.Windows.Forms.ListView listViewStaffPercentage;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnServiceKind;
        private System.Windows.Forms.ColumnHeader columnServiceMode;
        private System.Windows.Forms.ColumnHeader columnPersentageMode;
        private System.Windows.Forms.ColumnHeader columnPersentage;
        private System.Windows.Forms.Button buttonSamePercentage;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripForStaffPercentage;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteStaffPercent;
        private System.Windows.Forms.ToolStripMenuItem DeleteTheStaffAllRecordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ModifyStaffPercentageToolStripMenuItem;
        private GroupBox groupBoxScoreSet;
        private CheckBox AddMoneyScore;
        private TextBox txbCost;
        private TextBox txbAddmoney;
        private CheckBox CostScore;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private GroupBox groupBoxTime;
        private TextBox textBox1;
        private TextBox textBoxNumber;
        private System.Windows.Forms.Label label7;
        private GroupBox groupBoxBackUp;
        private Button buttonChoosePath;
        private TextBox textBoxPath;
        private System.Windows.Forms.Label label8;
        private CheckBox checkBoxIsBackup;
        private TextBox textBoxTime;
        private System.Windows.Forms.Label label9;
        private GroupBox groupBoxCaptionSet;
        private TextBox textBoxCaption;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private GroupBox groupBoxClearDate;
        private Button buttonClearDate;
        private System.Windows.Forms.Label label3;
        private TabPage tabPageUser;
        private GroupBox groupBox9;
        private CheckBox checkBoxIsCheckCardNo;
        private ListView listViewcharger;
        private ColumnHeader columnName;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnRealName;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnOther;
        private Button buttonAddCharger;
        private ContextMenuStrip contextMenuStripforCharger;
        private ToolStripMenuItem ToolStripMenuItemModifyPassWord;
        private ToolStripMenuItem ModifyInfoToolStripMenuItem;
        private ToolStripMenuItem LookRightToolStripMenuItem;
        private ToolStripMenuItem DeleteTheUserToolStripMenuItem;
        private ToolStripMenuItem ModifyRightToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItemOpRecord;
        private ToolStripMenuItem ToolStripMenuItemAllOperationRecord;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private GroupBox groupBox10;
        private Label label11;
        private Label label12;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label16;
        private Label label17;
        private Label label18;
        private GroupBox groupBoxLastLeaveMoney;
        private TextBox textBoxLastLeaveMoney;
        private Label label19;
        private GroupBox groupBoxstandardServiceSet;
        private ComboBox comboBoxstandardService;
        private Label label20;
        private GroupBox groupBoxPlugsinAdmin;
        private Button buttonPlugsAdmin;
        private Label label21;
        private ComboBox comboBoxOverUsefulDay;
        private GroupBox groupBox11;
        private Button btn_printSeting;
        private TextBox textBox_beforeBirthday;
        private Label lab111;
        private ColumnHeader chCustomerKind;
        private TabPage tpAdvanceSetting;
        private GroupBox groupBox12;
        private TextBox tbAtLeastCharge;
        private Label label22;
        private Label label23;
        private GroupBox groupBox13;
        private Button btnPaySetting;
        private Button buttonSave;
        private CheckBox checkBox_oldCard;
    }
}
