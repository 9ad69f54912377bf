using System;
using System.Collections.Generic;
using System.Windows.Forms;
using charger.BLL;

namespace charger
{
    partial class ExpenseForm : Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ListView listViewRecord;
        private ColumnHeader columnNo;
        private ColumnHeader ColumnMoney;
        private ColumnHeader columnTime;
        private ColumnHeader columnUserName;
        private Label label1;
        private Label label2;
        private TextBox TxbMoney;
        private TextBox TxbDescription;
        private Button BtnAdd;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem 删除本条ToolStripMenuItem;
        private ColumnHeader columnDescription;
        private Label label3;
        private ComboBox comboBoxIsExpense;
        private ColumnHeader columnIsExpense;
        private Button BtnQuit;
        private ExpenseBLL ExpenseBLL_;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewRecord = new System.Windows.Forms.ListView();
            this.columnNo = new System.Windows.Forms.ColumnHeader();
            this.ColumnMoney = new System.Windows.Forms.ColumnHeader();
            this.columnTime = new System.Windows.Forms.ColumnHeader();
            this.columnUserName = new System.Windows.Forms.ColumnHeader();
            this.columnDescription = new System.Windows.Forms.ColumnHeader();
            this.columnIsExpense = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除本条ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TxbMoney = new System.Windows.Forms.TextBox();
            this.TxbDescription = new System.Windows.Forms.TextBox();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxIsExpense = new System.Windows.Forms.ComboBox();
            this.BtnQuit = new System.Windows.Forms.Button();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewRecord
            // 
            this.listViewRecord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnNo,
            this.ColumnMoney,
            this.columnTime,
            this.columnUserName,
            this.columnDescription,
            this.columnIsExpense});
            this.listViewRecord.ContextMenuStrip = this.contextMenuStrip;
            this.listViewRecord.FullRowSelect = true;
            this.listViewRecord.Location = new System.Drawing.Point(0, 106);
            this.listViewRecord.Name = "listViewRecord";
            this.listViewRecord.Size = new System.Drawing.Size(420, 300);
            this.listViewRecord.TabIndex = 7;
            this.listViewRecord.UseCompatibleStateImageBehavior = false;
            this.listViewRecord.View = System.Windows.Forms.View.Details;
            // 
            // columnNo
            // 
            this.columnNo.Text = "编号";
            this.columnNo.Width = 41;
            // 
            // ColumnMoney
            // 
            this.ColumnMoney.Text = "金额";
            this.ColumnMoney.Width = 48;
            // 
            // columnTime
            // 
            this.columnTime.Text = "时间";
            this.columnTime.Width = 64;
            // 
            // columnUserName
            // 
            this.columnUserName.Text = "经手人";
            this.columnUserName.Width = 52;
            // 
            // columnDescription
            // 
            this.columnDescription.Text = "说明";
            this.columnDescription.Width = 130;
            // 
            // columnIsExpense
            // 
            this.columnIsExpense.Text = "收支";
            this.columnIsExpense.Width = 66;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除本条ToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(119, 26);
            // 
            // 删除本条ToolStripMenuItem
            // 
            this.删除本条ToolStripMenuItem.Name = "删除本条ToolStripMenuItem";
            this.删除本条ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.删除本条ToolStripMenuItem.Text = "删除本条";
            this.删除本条ToolStripMenuItem.Click += new System.EventHandler(this.DeleteToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "金额";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "说明";
            // 
            // TxbMoney
            // 
            this.TxbMoney.Location = new System.Drawing.Point(71, 15);
            this.TxbMoney.Name = "TxbMoney";
            this.TxbMoney.Size = new System.Drawing.Size(107, 21);
            this.TxbMoney.TabIndex = 1;
            // 
            // TxbDescription
            // 
            this.TxbDescription.ImeMode = System.Windows.Forms.ImeMode.On;
            this.TxbDescription.Location = new System.Drawing.Point(71, 50);
            this.TxbDescription.Name = "TxbDescription";
            this.TxbDescription.Size = new System.Drawing.Size(329, 21);
            this.TxbDescription.TabIndex = 5;
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new System.Drawing.Point(14, 77);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(75, 23);
            this.BtnAdd.TabIndex = 6;
            this.BtnAdd.Text = "添加";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(223, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "收支";
            // 
            // comboBoxIsExpense
            // 
            this.comboBoxIsExpense.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIsExpense.FormattingEnabled = true;
            this.comboBoxIsExpense.Items.AddRange(new object[] {
            "收入",
            "支出"});
            this.comboBoxIsExpense.Location = new System.Drawing.Point(279, 15);
            this.comboBoxIsExpense.Name = "comboBoxIsExpense";
            this.comboBoxIsExpense.Size = new System.Drawing.Size(121, 20);
            this.comboBoxIsExpense.TabIndex = 3;
            // 
            // BtnQuit
            // 
            this.BtnQuit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnQuit.Location = new System.Drawing.Point(225, 77);
            this.BtnQuit.Name = "BtnQuit";
            this.BtnQuit.Size = new System.Drawing.Size(75, 23);
            this.BtnQuit.TabIndex = 8;
            this.BtnQuit.Text = "退出";
            this.BtnQuit.UseVisualStyleBackColor = true;
            this.BtnQuit.Click += new System.EventHandler(this.BtnQuit_Click);
            // 
            // ExpenseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnQuit;
            this.ClientSize = new System.Drawing.Size(418, 407);
            this.Controls.Add(this.comboBoxIsExpense);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.BtnAdd);
            this.Controls.Add(this.BtnQuit);
            this.Controls.Add(this.TxbDescription);
            this.Controls.Add(this.TxbMoney);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listViewRecord);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "ExpenseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收支记录";
            this.Load += new System.EventHandler(this.ExpenseForm_Load);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
