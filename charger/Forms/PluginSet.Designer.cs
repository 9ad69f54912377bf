using System.Collections.Generic;

namespace charger
{
    partial class PluginSet
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlSet = new System.Windows.Forms.TabControl();
            this.tabPageCountNum = new System.Windows.Forms.TabPage();
            this.buttonAddCount = new System.Windows.Forms.Button();
            this.checkBoxCountNum = new System.Windows.Forms.CheckBox();
            this.listViewTimeOut = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuTimeout = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemtimeOut = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageMul = new System.Windows.Forms.TabPage();
            this.buttonAddMul = new System.Windows.Forms.Button();
            this.checkBoxMul = new System.Windows.Forms.CheckBox();
            this.listViewMul = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuMul = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemDeleteMul = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageUnsales = new System.Windows.Forms.TabPage();
            this.buttonAddUnSale = new System.Windows.Forms.Button();
            this.CheckBoxUnsale = new System.Windows.Forms.CheckBox();
            this.listViewUnsales = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuUnsale = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemDeleteUnsale = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.buttonAddTimeSale = new System.Windows.Forms.Button();
            this.checkBoxTimeSale = new System.Windows.Forms.CheckBox();
            this.listViewTimeSale = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuTimeSale = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemDeleteTimeSale = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageRounding = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButtonhalf = new System.Windows.Forms.RadioButton();
            this.radioButtonMin = new System.Windows.Forms.RadioButton();
            this.radioButtonMax = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabControlSet.SuspendLayout();
            this.tabPageCountNum.SuspendLayout();
            this.contextMenuTimeout.SuspendLayout();
            this.tabPageMul.SuspendLayout();
            this.contextMenuMul.SuspendLayout();
            this.tabPageUnsales.SuspendLayout();
            this.contextMenuUnsale.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.contextMenuTimeSale.SuspendLayout();
            this.tabPageRounding.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlSet
            // 
            this.tabControlSet.Controls.Add(this.tabPageCountNum);
            this.tabControlSet.Controls.Add(this.tabPageMul);
            this.tabControlSet.Controls.Add(this.tabPageUnsales);
            this.tabControlSet.Controls.Add(this.tabPage1);
            this.tabControlSet.Controls.Add(this.tabPageRounding);
            this.tabControlSet.Location = new System.Drawing.Point(12, 12);
            this.tabControlSet.Name = "tabControlSet";
            this.tabControlSet.SelectedIndex = 0;
            this.tabControlSet.Size = new System.Drawing.Size(522, 288);
            this.tabControlSet.TabIndex = 0;
            // 
            // tabPageCountNum
            // 
            this.tabPageCountNum.Controls.Add(this.buttonAddCount);
            this.tabPageCountNum.Controls.Add(this.checkBoxCountNum);
            this.tabPageCountNum.Controls.Add(this.listViewTimeOut);
            this.tabPageCountNum.Location = new System.Drawing.Point(4, 21);
            this.tabPageCountNum.Name = "tabPageCountNum";
            this.tabPageCountNum.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCountNum.Size = new System.Drawing.Size(514, 263);
            this.tabPageCountNum.TabIndex = 0;
            this.tabPageCountNum.Text = "超时设置";
            this.tabPageCountNum.UseVisualStyleBackColor = true;
            // 
            // buttonAddCount
            // 
            this.buttonAddCount.Location = new System.Drawing.Point(6, 28);
            this.buttonAddCount.Name = "buttonAddCount";
            this.buttonAddCount.Size = new System.Drawing.Size(75, 23);
            this.buttonAddCount.TabIndex = 1;
            this.buttonAddCount.Text = "添加记录";
            this.buttonAddCount.UseVisualStyleBackColor = true;
            this.buttonAddCount.Click += new System.EventHandler(this.buttonAddCount_Click);
            // 
            // checkBoxCountNum
            // 
            this.checkBoxCountNum.AutoSize = true;
            this.checkBoxCountNum.Location = new System.Drawing.Point(6, 6);
            this.checkBoxCountNum.Name = "checkBoxCountNum";
            this.checkBoxCountNum.Size = new System.Drawing.Size(120, 16);
            this.checkBoxCountNum.TabIndex = 0;
            this.checkBoxCountNum.Text = "启用重新计算钟数";
            this.checkBoxCountNum.UseVisualStyleBackColor = true;
            // 
            // listViewTimeOut
            // 
            this.listViewTimeOut.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewTimeOut.ContextMenuStrip = this.contextMenuTimeout;
            this.listViewTimeOut.Location = new System.Drawing.Point(0, 57);
            this.listViewTimeOut.Name = "listViewTimeOut";
            this.listViewTimeOut.Size = new System.Drawing.Size(294, 203);
            this.listViewTimeOut.TabIndex = 2;
            this.listViewTimeOut.UseCompatibleStateImageBehavior = false;
            this.listViewTimeOut.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "项目名称";
            this.columnHeader1.Width = 87;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "允许超时";
            this.columnHeader2.Width = 99;
            // 
            // contextMenuTimeout
            // 
            this.contextMenuTimeout.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemtimeOut});
            this.contextMenuTimeout.Name = "contextMenuTimeout";
            this.contextMenuTimeout.Size = new System.Drawing.Size(119, 26);
            // 
            // ToolStripMenuItemtimeOut
            // 
            this.ToolStripMenuItemtimeOut.Name = "ToolStripMenuItemtimeOut";
            this.ToolStripMenuItemtimeOut.Size = new System.Drawing.Size(118, 22);
            this.ToolStripMenuItemtimeOut.Text = "删除本条";
            this.ToolStripMenuItemtimeOut.Click += new System.EventHandler(this.ToolStripMenuItemtimeOut_Click);
            // 
            // tabPageMul
            // 
            this.tabPageMul.Controls.Add(this.buttonAddMul);
            this.tabPageMul.Controls.Add(this.checkBoxMul);
            this.tabPageMul.Controls.Add(this.listViewMul);
            this.tabPageMul.Location = new System.Drawing.Point(4, 21);
            this.tabPageMul.Name = "tabPageMul";
            this.tabPageMul.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMul.Size = new System.Drawing.Size(514, 263);
            this.tabPageMul.TabIndex = 1;
            this.tabPageMul.Text = "多钟打折设置";
            this.tabPageMul.UseVisualStyleBackColor = true;
            // 
            // buttonAddMul
            // 
            this.buttonAddMul.Location = new System.Drawing.Point(6, 29);
            this.buttonAddMul.Name = "buttonAddMul";
            this.buttonAddMul.Size = new System.Drawing.Size(75, 23);
            this.buttonAddMul.TabIndex = 1;
            this.buttonAddMul.Text = "添加记录";
            this.buttonAddMul.UseVisualStyleBackColor = true;
            this.buttonAddMul.Click += new System.EventHandler(this.buttonAddMul_Click);
            // 
            // checkBoxMul
            // 
            this.checkBoxMul.AutoSize = true;
            this.checkBoxMul.Location = new System.Drawing.Point(6, 7);
            this.checkBoxMul.Name = "checkBoxMul";
            this.checkBoxMul.Size = new System.Drawing.Size(96, 16);
            this.checkBoxMul.TabIndex = 0;
            this.checkBoxMul.Text = "启用多钟打折";
            this.checkBoxMul.UseVisualStyleBackColor = true;
            // 
            // listViewMul
            // 
            this.listViewMul.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listViewMul.ContextMenuStrip = this.contextMenuMul;
            this.listViewMul.Location = new System.Drawing.Point(3, 58);
            this.listViewMul.Name = "listViewMul";
            this.listViewMul.Size = new System.Drawing.Size(377, 205);
            this.listViewMul.TabIndex = 2;
            this.listViewMul.UseCompatibleStateImageBehavior = false;
            this.listViewMul.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "项目名称";
            this.columnHeader3.Width = 96;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "达到钟数";
            this.columnHeader4.Width = 88;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "优惠金额";
            this.columnHeader5.Width = 104;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "限制";
            // 
            // contextMenuMul
            // 
            this.contextMenuMul.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDeleteMul});
            this.contextMenuMul.Name = "contextMenuMul";
            this.contextMenuMul.Size = new System.Drawing.Size(119, 26);
            // 
            // ToolStripMenuItemDeleteMul
            // 
            this.ToolStripMenuItemDeleteMul.Name = "ToolStripMenuItemDeleteMul";
            this.ToolStripMenuItemDeleteMul.Size = new System.Drawing.Size(118, 22);
            this.ToolStripMenuItemDeleteMul.Text = "删除本条";
            this.ToolStripMenuItemDeleteMul.Click += new System.EventHandler(this.ToolStripMenuItemDeleteMul_Click);
            // 
            // tabPageUnsales
            // 
            this.tabPageUnsales.Controls.Add(this.buttonAddUnSale);
            this.tabPageUnsales.Controls.Add(this.CheckBoxUnsale);
            this.tabPageUnsales.Controls.Add(this.listViewUnsales);
            this.tabPageUnsales.Location = new System.Drawing.Point(4, 21);
            this.tabPageUnsales.Name = "tabPageUnsales";
            this.tabPageUnsales.Size = new System.Drawing.Size(514, 263);
            this.tabPageUnsales.TabIndex = 2;
            this.tabPageUnsales.Text = "不打折项目设置";
            this.tabPageUnsales.UseVisualStyleBackColor = true;
            // 
            // buttonAddUnSale
            // 
            this.buttonAddUnSale.Location = new System.Drawing.Point(6, 29);
            this.buttonAddUnSale.Name = "buttonAddUnSale";
            this.buttonAddUnSale.Size = new System.Drawing.Size(75, 23);
            this.buttonAddUnSale.TabIndex = 1;
            this.buttonAddUnSale.Text = "添加记录";
            this.buttonAddUnSale.UseVisualStyleBackColor = true;
            this.buttonAddUnSale.Click += new System.EventHandler(this.buttonAddUnSale_Click);
            // 
            // CheckBoxUnsale
            // 
            this.CheckBoxUnsale.AutoSize = true;
            this.CheckBoxUnsale.Location = new System.Drawing.Point(6, 7);
            this.CheckBoxUnsale.Name = "CheckBoxUnsale";
            this.CheckBoxUnsale.Size = new System.Drawing.Size(96, 16);
            this.CheckBoxUnsale.TabIndex = 0;
            this.CheckBoxUnsale.Text = "启用限制打折";
            this.CheckBoxUnsale.UseVisualStyleBackColor = true;
            // 
            // listViewUnsales
            // 
            this.listViewUnsales.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7});
            this.listViewUnsales.ContextMenuStrip = this.contextMenuUnsale;
            this.listViewUnsales.Location = new System.Drawing.Point(0, 64);
            this.listViewUnsales.Name = "listViewUnsales";
            this.listViewUnsales.Size = new System.Drawing.Size(293, 199);
            this.listViewUnsales.TabIndex = 2;
            this.listViewUnsales.UseCompatibleStateImageBehavior = false;
            this.listViewUnsales.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "项目名称";
            this.columnHeader7.Width = 240;
            // 
            // contextMenuUnsale
            // 
            this.contextMenuUnsale.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDeleteUnsale});
            this.contextMenuUnsale.Name = "contextMenuUnsale";
            this.contextMenuUnsale.Size = new System.Drawing.Size(119, 26);
            // 
            // ToolStripMenuItemDeleteUnsale
            // 
            this.ToolStripMenuItemDeleteUnsale.Name = "ToolStripMenuItemDeleteUnsale";
            this.ToolStripMenuItemDeleteUnsale.Size = new System.Drawing.Size(118, 22);
            this.ToolStripMenuItemDeleteUnsale.Text = "删除本条";
            this.ToolStripMenuItemDeleteUnsale.Click += new System.EventHandler(this.ToolStripMenuItemDeleteUnsale_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.buttonAddTimeSale);
            this.tabPage1.Controls.Add(this.checkBoxTimeSale);
            this.tabPage1.Controls.Add(this.listViewTimeSale);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(514, 263);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "时段优惠";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // buttonAddTimeSale
            // 
            this.buttonAddTimeSale.Location = new System.Drawing.Point(9, 26);
            this.buttonAddTimeSale.Name = "buttonAddTimeSale";
            this.buttonAddTimeSale.Size = new System.Drawing.Size(75, 23);
            this.buttonAddTimeSale.TabIndex = 1;
            this.buttonAddTimeSale.Text = "添加记录";
            this.buttonAddTimeSale.UseVisualStyleBackColor = true;
            this.buttonAddTimeSale.Click += new System.EventHandler(this.buttonAddTimeSale_Click);
            // 
            // checkBoxTimeSale
            // 
            this.checkBoxTimeSale.AutoSize = true;
            this.checkBoxTimeSale.Location = new System.Drawing.Point(9, 4);
            this.checkBoxTimeSale.Name = "checkBoxTimeSale";
            this.checkBoxTimeSale.Size = new System.Drawing.Size(96, 16);
            this.checkBoxTimeSale.TabIndex = 0;
            this.checkBoxTimeSale.Text = "启用时段优惠";
            this.checkBoxTimeSale.UseVisualStyleBackColor = true;
            // 
            // listViewTimeSale
            // 
            this.listViewTimeSale.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader8,
            this.columnHeader11});
            this.listViewTimeSale.ContextMenuStrip = this.contextMenuTimeSale;
            this.listViewTimeSale.Location = new System.Drawing.Point(3, 61);
            this.listViewTimeSale.Name = "listViewTimeSale";
            this.listViewTimeSale.Size = new System.Drawing.Size(293, 199);
            this.listViewTimeSale.TabIndex = 2;
            this.listViewTimeSale.UseCompatibleStateImageBehavior = false;
            this.listViewTimeSale.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "起始时间";
            this.columnHeader9.Width = 71;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "结束时间";
            this.columnHeader10.Width = 73;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "项目名称";
            this.columnHeader8.Width = 72;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "优惠金额";
            this.columnHeader11.Width = 65;
            // 
            // contextMenuTimeSale
            // 
            this.contextMenuTimeSale.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDeleteTimeSale});
            this.contextMenuTimeSale.Name = "contextMenuTimeSale";
            this.contextMenuTimeSale.Size = new System.Drawing.Size(119, 26);
            // 
            // ToolStripMenuItemDeleteTimeSale
            // 
            this.ToolStripMenuItemDeleteTimeSale.Name = "ToolStripMenuItemDeleteTimeSale";
            this.ToolStripMenuItemDeleteTimeSale.Size = new System.Drawing.Size(118, 22);
            this.ToolStripMenuItemDeleteTimeSale.Text = "删除本条";
            this.ToolStripMenuItemDeleteTimeSale.Click += new System.EventHandler(this.ToolStripMenuItemDeleteTimeSale_Click);
            // 
            // tabPageRounding
            // 
            this.tabPageRounding.Controls.Add(this.groupBox1);
            this.tabPageRounding.Location = new System.Drawing.Point(4, 21);
            this.tabPageRounding.Name = "tabPageRounding";
            this.tabPageRounding.Size = new System.Drawing.Size(514, 263);
            this.tabPageRounding.TabIndex = 3;
            this.tabPageRounding.Text = "金额尾数处理";
            this.tabPageRounding.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.radioButtonhalf);
            this.groupBox1.Controls.Add(this.radioButtonMin);
            this.groupBox1.Controls.Add(this.radioButtonMax);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(174, 110);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(16, 87);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(59, 16);
            this.radioButton1.TabIndex = 3;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "不处理";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButtonhalf
            // 
            this.radioButtonhalf.AutoSize = true;
            this.radioButtonhalf.Location = new System.Drawing.Point(16, 65);
            this.radioButtonhalf.Name = "radioButtonhalf";
            this.radioButtonhalf.Size = new System.Drawing.Size(77, 16);
            this.radioButtonhalf.TabIndex = 2;
            this.radioButtonhalf.TabStop = true;
            this.radioButtonhalf.Text = "精确到0.5";
            this.radioButtonhalf.UseVisualStyleBackColor = true;
            // 
            // radioButtonMin
            // 
            this.radioButtonMin.AutoSize = true;
            this.radioButtonMin.Location = new System.Drawing.Point(16, 43);
            this.radioButtonMin.Name = "radioButtonMin";
            this.radioButtonMin.Size = new System.Drawing.Size(71, 16);
            this.radioButtonMin.TabIndex = 1;
            this.radioButtonMin.TabStop = true;
            this.radioButtonMin.Text = "向下取整";
            this.radioButtonMin.UseVisualStyleBackColor = true;
            // 
            // radioButtonMax
            // 
            this.radioButtonMax.AutoSize = true;
            this.radioButtonMax.Location = new System.Drawing.Point(16, 21);
            this.radioButtonMax.Name = "radioButtonMax";
            this.radioButtonMax.Size = new System.Drawing.Size(71, 16);
            this.radioButtonMax.TabIndex = 0;
            this.radioButtonMax.TabStop = true;
            this.radioButtonMax.Text = "向上取整";
            this.radioButtonMax.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(362, 322);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(443, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // PluginSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 357);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControlSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PluginSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "插件设置";
            this.Load += new System.EventHandler(this.PluginSet_Load);
            this.tabControlSet.ResumeLayout(false);
            this.tabPageCountNum.ResumeLayout(false);
            this.tabPageCountNum.PerformLayout();
            this.contextMenuTimeout.ResumeLayout(false);
            this.tabPageMul.ResumeLayout(false);
            this.tabPageMul.PerformLayout();
            this.contextMenuMul.ResumeLayout(false);
            this.tabPageUnsales.ResumeLayout(false);
            this.tabPageUnsales.PerformLayout();
            this.contextMenuUnsale.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.contextMenuTimeSale.ResumeLayout(false);
            this.tabPageRounding.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlSet;
        private System.Windows.Forms.TabPage tabPageCountNum;
        private System.Windows.Forms.TabPage tabPageMul;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox checkBoxCountNum;
        private System.Windows.Forms.ListView listViewTimeOut;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button buttonAddCount;
        private System.Windows.Forms.TabPage tabPageUnsales;
        private System.Windows.Forms.CheckBox checkBoxMul;
        private System.Windows.Forms.ListView listViewMul;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button buttonAddMul;
        private System.Windows.Forms.Button buttonAddUnSale;
        private System.Windows.Forms.CheckBox CheckBoxUnsale;
        private System.Windows.Forms.ListView listViewUnsales;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.TabPage tabPageRounding;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonhalf;
        private System.Windows.Forms.RadioButton radioButtonMin;
        private System.Windows.Forms.RadioButton radioButtonMax;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.ContextMenuStrip contextMenuTimeout;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemtimeOut;
        private System.Windows.Forms.ContextMenuStrip contextMenuMul;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeleteMul;
        private System.Windows.Forms.ContextMenuStrip contextMenuUnsale;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeleteUnsale;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button buttonAddTimeSale;
        private System.Windows.Forms.CheckBox checkBoxTimeSale;
        private System.Windows.Forms.ListView listViewTimeSale;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ContextMenuStrip contextMenuTimeSale;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeleteTimeSale;
        private List<multiNumConfigDataType> mulList;
        private List<TimeOutSetDataType> timeOutList;
        private List<UnSaleServiceDataType> unSaleList;
        private List<timeSaleConfigDataType> timeSaleList;
        private SystemSet sys;
    }
}
