/*
 * Shows a fixed dialog of buttons, each of which opens one staff work report by calling a matching
 * static method on Communal with no arguments. The form passes nothing and keeps no state, so the
 * reports do not depend on one another or on the order the buttons are clicked. The exit button
 * has no handler. It closes the dialog through its Cancel result and is also the form's
 * CancelButton, so Esc does the same.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 员工工作情况查询选择界面，有当日员工工作情况、当月员工工作情况、指定时间员工工作情况等
    /// </summary>
    public class StaffWorkStateFind : System.Windows.Forms.Form
    {
        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null, and the null check in Dispose
        /// is what keeps disposal from throwing.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tab order follows the vertical layout, with TabIndex 0 on the top button and 7 on this
        /// exit button at the bottom.
        /// </summary>
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Button MonthStaffWorkState;
        private System.Windows.Forms.Button TimeStaffWorkState;
        private System.Windows.Forms.Button TodayStaffWorkState;
        private System.Windows.Forms.Button buttonLastMonthStaffWorkState;
        private System.Windows.Forms.Button StaffWorkDetail;
        private System.Windows.Forms.Button buttonStaffWorkCount;
        private System.Windows.Forms.Button buttonStatistics;

        /// <summary>
        /// 员工工作情况查询 构造器
        /// </summary>
        public StaffWorkStateFind()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        /// <summary>
        /// 当日员工工作情况查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TodayStaffWorkState_Click(object sender, System.EventArgs e)
        {
            // Each handler is a one-line pass-through, so changing which report a button opens
            // means changing only the Communal call here.
            Communal.todayStaffWorkState();
        }
        /// <summary>
        /// 客流量统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonStatistics_Click(object sender, System.EventArgs e)
        {
            // Labelled as customer traffic statistics although it sits among the staff reports; it
            // calls StaffWorkStatistics.
            Communal.StaffWorkStatistics();
        }
        /// <summary>
        /// 员工工作明细查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StaffWorkDetail_Click(object sender, System.EventArgs e)
        {
            Communal.staffWorkDetail();
        }
        /// <summary>
        /// 员工工作统计排行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonStaffWorkCount_Click(object sender, System.EventArgs e)
        {
            Communal.StaffWorkCount();
        }
        /// <summary>
        /// 查看上月员工工作情况
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonLastMonthStaffWorkState_Click(object sender, System.EventArgs e)
        {
            Communal.LastMonthStaffWorkState();
        }
        /// <summary>
        /// 查询指定时间员工工作情况
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimeStaffWorkState_Click(object sender, System.EventArgs e)
        {
            Communal.StaffWorkStateInTime();
        }
        /// <summary>
        /// 查看当月员工工作情况
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MonthStaffWorkState_Click(object sender, System.EventArgs e)
        {
            Communal.thisMonthStaffWorkState();
        }
        /// <summary>
        /// 引用资源清理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Called outside the if, so the base form's own cleanup runs on both the disposing and
            // the finalizer paths.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonExit = new System.Windows.Forms.Button();
            this.MonthStaffWorkState = new System.Windows.Forms.Button();
            this.TimeStaffWorkState = new System.Windows.Forms.Button();
            this.TodayStaffWorkState = new System.Windows.Forms.Button();
            this.buttonLastMonthStaffWorkState = new System.Windows.Forms.Button();
            this.StaffWorkDetail = new System.Windows.Forms.Button();
            this.buttonStaffWorkCount = new System.Windows.Forms.Button();
            this.buttonStatistics = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonExit
            // 
            this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonExit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonExit.Location = new System.Drawing.Point(45, 265);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(177, 28);
            this.buttonExit.TabIndex = 7;
            this.buttonExit.Text = "返回上级菜单";
            this.buttonExit.UseVisualStyleBackColor = true;
            // 
            // MonthStaffWorkState
            // 
            this.MonthStaffWorkState.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MonthStaffWorkState.Location = new System.Drawing.Point(45, 58);
            this.MonthStaffWorkState.Name = "MonthStaffWorkState";
            this.MonthStaffWorkState.Size = new System.Drawing.Size(177, 28);
            this.MonthStaffWorkState.TabIndex = 1;
            this.MonthStaffWorkState.Text = "当月员工工作情况";
            this.MonthStaffWorkState.UseVisualStyleBackColor = true;
            this.MonthStaffWorkState.Click += new System.EventHandler(this.MonthStaffWorkState_Click);
            // 
            // TimeStaffWorkState
            // 
            this.TimeStaffWorkState.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TimeStaffWorkState.Location = new System.Drawing.Point(45, 126);
            this.TimeStaffWorkState.Name = "TimeStaffWorkState";
            this.TimeStaffWorkState.Size = new System.Drawing.Size(177, 28);
            this.TimeStaffWorkState.TabIndex = 3;
            this.TimeStaffWorkState.Text = "指定时间员工工作情况";
            this.TimeStaffWorkState.UseVisualStyleBackColor = true;
            this.TimeStaffWorkState.Click += new System.EventHandler(this.TimeStaffWorkState_Click);
            // 
            // TodayStaffWorkState
            // 
            this.TodayStaffWorkState.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TodayStaffWorkState.Location = new System.Drawing.Point(45, 24);
            this.TodayStaffWorkState.Name = "TodayStaffWorkState";
            this.TodayStaffWorkState.Size = new System.Drawing.Size(177, 28);
            this.TodayStaffWorkState.TabIndex = 0;
            this.TodayStaffWorkState.Text = "当日员工工作情况";
            this.TodayStaffWorkState.UseVisualStyleBackColor = true;
            this.TodayStaffWorkState.Click += new System.EventHandler(this.TodayStaffWorkState_Click);
            // 
            // buttonLastMonthStaffWorkState
            // 
            this.buttonLastMonthStaffWorkState.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonLastMonthStaffWorkState.Location = new System.Drawing.Point(45, 92);
            this.buttonLastMonthStaffWorkState.Name = "buttonLastMonthStaffWorkState";
            this.buttonLastMonthStaffWorkState.Size = new System.Drawing.Size(177, 28);
            this.buttonLastMonthStaffWorkState.TabIndex = 2;
            this.buttonLastMonthStaffWorkState.Text = "上月员工工作情况";
            this.buttonLastMonthStaffWorkState.UseVisualStyleBackColor = true;
            this.buttonLastMonthStaffWorkState.Click += new System.EventHandler(this.buttonLastMonthStaffWorkState_Click);
            // 
            // StaffWorkDetail
            // 
            this.StaffWorkDetail.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StaffWorkDetail.Location = new System.Drawing.Point(45, 230);
            this.StaffWorkDetail.Name = "StaffWorkDetail";
            this.StaffWorkDetail.Size = new System.Drawing.Size(177, 29);
            this.StaffWorkDetail.TabIndex = 6;
            this.StaffWorkDetail.Text = "员工工作明细查询";
            this.StaffWorkDetail.UseVisualStyleBackColor = true;
            this.StaffWorkDetail.Click += new System.EventHandler(this.StaffWorkDetail_Click);
            // 
            // buttonStaffWorkCount
            // 
            this.buttonStaffWorkCount.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonStaffWorkCount.Location = new System.Drawing.Point(45, 195);
            this.buttonStaffWorkCount.Name = "buttonStaffWorkCount";
            this.buttonStaffWorkCount.Size = new System.Drawing.Size(177, 29);
            this.buttonStaffWorkCount.TabIndex = 5;
            this.buttonStaffWorkCount.Text = "员工工作统计排行";
            this.buttonStaffWorkCount.UseVisualStyleBackColor = true;
            this.buttonStaffWorkCount.Click += new System.EventHandler(this.buttonStaffWorkCount_Click);
            // 
            // buttonStatistics
            // 
            this.buttonStatistics.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonStatistics.Location = new System.Drawing.Point(45, 160);
            this.buttonStatistics.Name = "buttonStatistics";
            this.buttonStatistics.Size = new System.Drawing.Size(177, 29);
            this.buttonStatistics.TabIndex = 4;
            this.buttonStatistics.Text = "客流量统计";
            this.buttonStatistics.UseVisualStyleBackColor = true;
            this.buttonStatistics.Click += new System.EventHandler(this.buttonStatistics_Click);
            // 
            // StaffWorkStateFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonExit;
            this.ClientSize = new System.Drawing.Size(267, 325);
            this.Controls.Add(this.StaffWorkDetail);
            this.Controls.Add(this.buttonStaffWorkCount);
            this.Controls.Add(this.buttonStatistics);
            this.Controls.Add(this.buttonLastMonthStaffWorkState);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.MonthStaffWorkState);
            this.Controls.Add(this.TimeStaffWorkState);
            this.Controls.Add(this.TodayStaffWorkState);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "StaffWorkStateFind";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "员工工作情况";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
