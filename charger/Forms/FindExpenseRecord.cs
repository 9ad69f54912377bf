/*
 * A menu dialog that forwards each period button (today, yesterday, this month, last month or a
 * chosen time range) to a method on one getExpenseRecord instance. The form keeps no state of its
 * own, and its return button closes it with DialogResult OK.
 */
namespace charger
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FindExpenseRecord : Form
    {
        private IContainer components;
        private Button btnTodayRecord;
        private Button btnMonthRecord;
        private Button btnYesterdayRecord;
        private Button lastMonthRecord;
        private Button btnOK;
        private Button btnTimeRecord;
        private getExpenseRecord expenseRecord;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnTodayRecord = new System.Windows.Forms.Button();
            this.btnMonthRecord = new System.Windows.Forms.Button();
            this.btnYesterdayRecord = new System.Windows.Forms.Button();
            this.lastMonthRecord = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnTimeRecord = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.btnTodayRecord.Location = new System.Drawing.Point(32, 14);
            this.btnTodayRecord.Name = "btnTodayRecord";
            this.btnTodayRecord.Size = new System.Drawing.Size(158, 23);
            this.btnTodayRecord.TabIndex = 0;
            this.btnTodayRecord.Text = "当日收支记录";
            this.btnTodayRecord.UseVisualStyleBackColor = true;
            this.btnTodayRecord.Click += new System.EventHandler(this.btnTodayRecord_Click);
            this.btnMonthRecord.Location = new System.Drawing.Point(32, 75);
            this.btnMonthRecord.Name = "btnMonthRecord";
            this.btnMonthRecord.Size = new System.Drawing.Size(158, 23);
            this.btnMonthRecord.TabIndex = 2;
            this.btnMonthRecord.Text = "当月收支记录";
            this.btnMonthRecord.UseVisualStyleBackColor = true;
            this.btnMonthRecord.Click += new System.EventHandler(this.btnMonthRecord_Click);
            this.btnYesterdayRecord.Location = new System.Drawing.Point(32, 46);
            this.btnYesterdayRecord.Name = "btnYesterdayRecord";
            this.btnYesterdayRecord.Size = new System.Drawing.Size(158, 23);
            this.btnYesterdayRecord.TabIndex = 1;
            this.btnYesterdayRecord.Text = "昨天收支记录";
            this.btnYesterdayRecord.UseVisualStyleBackColor = true;
            this.btnYesterdayRecord.Click += new System.EventHandler(this.btnYesterdayRecord_Click);
            this.lastMonthRecord.Location = new System.Drawing.Point(32, 104);
            this.lastMonthRecord.Name = "lastMonthRecord";
            this.lastMonthRecord.Size = new System.Drawing.Size(158, 23);
            this.lastMonthRecord.TabIndex = 3;
            this.lastMonthRecord.Text = "上月收支记录";
            this.lastMonthRecord.UseVisualStyleBackColor = true;
            this.lastMonthRecord.Click += new System.EventHandler(this.lastMonthRecord_Click);
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(32, 162);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(158, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "返回上级菜单";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnTimeRecord.Location = new System.Drawing.Point(32, 133);
            this.btnTimeRecord.Name = "btnTimeRecord";
            this.btnTimeRecord.Size = new System.Drawing.Size(158, 23);
            this.btnTimeRecord.TabIndex = 4;
            this.btnTimeRecord.Text = "指定时间收支记录";
            this.btnTimeRecord.UseVisualStyleBackColor = true;
            this.btnTimeRecord.Click += new System.EventHandler(this.btnTimeRecord_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(226, 196);
            base.Controls.Add(this.btnTimeRecord);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.lastMonthRecord);
            base.Controls.Add(this.btnYesterdayRecord);
            base.Controls.Add(this.btnMonthRecord);
            base.Controls.Add(this.btnTodayRecord);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.Name = "FindExpenseRecord";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查询收支记录";
            base.ResumeLayout(false);
        }

        public FindExpenseRecord()
        {
            this.InitializeComponent();
            // Created after InitializeComponent, this one instance serves all five period buttons
            // for the life of the form.
            this.expenseRecord = new getExpenseRecord();
        }

        private void btnMonthRecord_Click(object sender, EventArgs e)
        {
            this.expenseRecord.monthExpenseRecord();
        }

        private void btnTimeRecord_Click(object sender, EventArgs e)
        {
            // Unlike the fixed-period buttons, this path leaves choosing the time range to
            // getExpenseRecord.ExpenseInTime.
            this.expenseRecord.ExpenseInTime();
        }

        private void btnTodayRecord_Click(object sender, EventArgs e)
        {
            this.expenseRecord.todayExpenseRecord();
        }

        private void btnYesterdayRecord_Click(object sender, EventArgs e)
        {
            this.expenseRecord.yesterdayExpenseRecord();
        }

        private void lastMonthRecord_Click(object sender, EventArgs e)
        {
            this.expenseRecord.lastMonthExpenseRecord();
        }
    }
}
