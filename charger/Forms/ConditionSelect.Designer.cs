namespace charger
{
    partial class ConditionSelect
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
            this.label2 = new System.Windows.Forms.Label();
            this.TextBoxString = new System.Windows.Forms.TextBox();
            this.buttonFind = new System.Windows.Forms.Button();
            this.CustomerListView = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnCardNo = new System.Windows.Forms.ColumnHeader();
            this.columnMoney = new System.Windows.Forms.ColumnHeader();
            this.columnScore = new System.Windows.Forms.ColumnHeader();
            this.columnState = new System.Windows.Forms.ColumnHeader();
            this.columnUsefulLife = new System.Windows.Forms.ColumnHeader();
            this.columnOther = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.LookInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FindCostRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteCustomerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ModifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.comboBoxConditionKind = new System.Windows.Forms.ComboBox();
            this.comboBoxString = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "请输入查询条件";
            // 
            // TextBoxString
            // 
            this.TextBoxString.ImeMode = System.Windows.Forms.ImeMode.On;
            this.TextBoxString.Location = new System.Drawing.Point(139, 38);
            this.TextBoxString.Name = "TextBoxString";
            this.TextBoxString.Size = new System.Drawing.Size(75, 21);
            this.TextBoxString.TabIndex = 3;
            this.TextBoxString.TextChanged += new System.EventHandler(this.TextBoxString_TextChanged);
            // 
            // buttonFind
            // 
            this.buttonFind.Location = new System.Drawing.Point(233, 36);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(75, 24);
            this.buttonFind.TabIndex = 5;
            this.buttonFind.Text = "查询";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // CustomerListView
            // 
            this.CustomerListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CustomerListView.BackColor = System.Drawing.Color.White;
            this.CustomerListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnCardNo,
            this.columnMoney,
            this.columnScore,
            this.columnState,
            this.columnUsefulLife,
            this.columnOther});
            this.CustomerListView.ContextMenuStrip = this.contextMenuStrip;
            this.CustomerListView.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CustomerListView.ForeColor = System.Drawing.Color.Black;
            this.CustomerListView.FullRowSelect = true;
            this.CustomerListView.GridLines = true;
            this.CustomerListView.Location = new System.Drawing.Point(-1, 66);
            this.CustomerListView.Margin = new System.Windows.Forms.Padding(4);
            this.CustomerListView.Name = "CustomerListView";
            this.CustomerListView.Size = new System.Drawing.Size(361, 312);
            this.CustomerListView.TabIndex = 6;
            this.CustomerListView.UseCompatibleStateImageBehavior = false;
            this.CustomerListView.View = System.Windows.Forms.View.Details;
            // 
            // columnName
            // 
            this.columnName.Text = "姓名";
            this.columnName.Width = 56;
            // 
            // columnCardNo
            // 
            this.columnCardNo.Text = "卡号";
            this.columnCardNo.Width = 62;
            // 
            // columnMoney
            // 
            this.columnMoney.Text = "余额";
            // 
            // columnScore
            // 
            this.columnScore.Text = "积分";
            this.columnScore.Width = 54;
            // 
            // columnState
            // 
            this.columnState.Text = "状态";
            // 
            // columnUsefulLife
            // 
            this.columnUsefulLife.Text = "有效期限";
            // 
            // columnOther
            // 
            this.columnOther.Text = "其它";
            this.columnOther.Width = 200;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LookInfoToolStripMenuItem,
            this.FindCostRecordToolStripMenuItem,
            this.DeleteCustomerToolStripMenuItem,
            this.ModifyToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(143, 114);
            // 
            // LookInfoToolStripMenuItem
            // 
            this.LookInfoToolStripMenuItem.Name = "LookInfoToolStripMenuItem";
            this.LookInfoToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.LookInfoToolStripMenuItem.Text = "查看详细信息";
            this.LookInfoToolStripMenuItem.Click += new System.EventHandler(this.LookInfoToolStripMenuItem_Click);
            // 
            // FindCostRecordToolStripMenuItem
            // 
            this.FindCostRecordToolStripMenuItem.Name = "FindCostRecordToolStripMenuItem";
            this.FindCostRecordToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.FindCostRecordToolStripMenuItem.Text = "查看消费记录";
            this.FindCostRecordToolStripMenuItem.Click += new System.EventHandler(this.FindCostRecordToolStripMenuItem_Click);
            // 
            // DeleteCustomerToolStripMenuItem
            // 
            this.DeleteCustomerToolStripMenuItem.Name = "DeleteCustomerToolStripMenuItem";
            this.DeleteCustomerToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.DeleteCustomerToolStripMenuItem.Text = "删除此客户";
            this.DeleteCustomerToolStripMenuItem.Click += new System.EventHandler(this.DeleteCustomerToolStripMenuItem_Click);
            // 
            // ModifyToolStripMenuItem
            // 
            this.ModifyToolStripMenuItem.Name = "ModifyToolStripMenuItem";
            this.ModifyToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.ModifyToolStripMenuItem.Text = "修改客户资料";
            this.ModifyToolStripMenuItem.Click += new System.EventHandler(this.ModifyToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            // 
            // comboBoxConditionKind
            // 
            this.comboBoxConditionKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConditionKind.FormattingEnabled = true;
            this.comboBoxConditionKind.Items.AddRange(new object[] {
            "客户姓名",
            "会员卡号",
            "联系电话",
            "工作单位",
            "家庭住址",
            "会员类型",
            "其他信息"});
            this.comboBoxConditionKind.Location = new System.Drawing.Point(138, 12);
            this.comboBoxConditionKind.Name = "comboBoxConditionKind";
            this.comboBoxConditionKind.Size = new System.Drawing.Size(76, 20);
            this.comboBoxConditionKind.TabIndex = 1;
            this.comboBoxConditionKind.SelectedIndexChanged += new System.EventHandler(this.comboBoxConditionKind_TextChanged);
            this.comboBoxConditionKind.TextChanged += new System.EventHandler(this.comboBoxConditionKind_TextChanged);
            // 
            // comboBoxString
            // 
            this.comboBoxString.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxString.FormattingEnabled = true;
            this.comboBoxString.Location = new System.Drawing.Point(139, 38);
            this.comboBoxString.Name = "comboBoxString";
            this.comboBoxString.Size = new System.Drawing.Size(75, 20);
            this.comboBoxString.TabIndex = 4;
            this.comboBoxString.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请选择查询方式";
            // 
            // ConditionSelect
            // 
            this.AcceptButton = this.buttonFind;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 375);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CustomerListView);
            this.Controls.Add(this.buttonFind);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxConditionKind);
            this.Controls.Add(this.TextBoxString);
            this.Controls.Add(this.comboBoxString);
            this.MaximizeBox = false;
            this.Name = "ConditionSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "条件查询";
            this.Load += new System.EventHandler(this.FindForm_Load);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TextBoxString;
        private System.Windows.Forms.Button buttonFind;
        private System.Windows.Forms.ListView CustomerListView;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnCardNo;
        private System.Windows.Forms.ColumnHeader columnMoney;
        private System.Windows.Forms.ColumnHeader columnScore;
        private System.Windows.Forms.ColumnHeader columnState;
        private System.Windows.Forms.ColumnHeader columnOther;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem LookInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ModifyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FindCostRecordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteCustomerToolStripMenuItem;
        private System.Windows.Forms.ToolTip infoToolTip;
        private System.Windows.Forms.ColumnHeader columnUsefulLife;
        private System.Windows.Forms.ComboBox comboBoxConditionKind;
        private System.Windows.Forms.ComboBox comboBoxString;
        private System.Windows.Forms.Label label1;
    }
}
