/*
 * This fixed dialog is a menu of query buttons. Each button first checks a flag on ThisUserRight,
 * then either runs the matching query or shows a no-permission message box. Most queries are
 * passed to static Communal methods, while the assign-work and expense-record queries open their
 * own modal form and dispose it after ShowDialog returns. The return button carries
 * DialogResult.Cancel and is the form's CancelButton, so it and the Escape key close the dialog
 * without any click handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace charger
{
    public class FindForm : Form
    {
        private IContainer components = null;
        private Button BtnCustomerFind;
        private Button BtnCostRecordFind;
        private Button buttonCannel;
        private Button btnProvisionalCostRecord;
        private Button buttonAssignWorkRecord;
        private Button buttonConnectRecord;
        private Button buttonOperRecord;
        private Button buttonExpenseRecord;

        public FindForm()
        {
            InitializeComponent();
        }

        private void BtnCustomerFind_Click(object sender, EventArgs e)
        {
            if (ThisUserRight.canFindCustomer)
            {
                Communal.Find();
            }
            else
            {
                MessageBox.Show("你没有这个权限");
            }
        }

        private void BtnCostRecordFind_Click(object sender, EventArgs e)
        {
            if (ThisUserRight.canLookCustomerRecord)
            {
                Communal.FindCostRecord();
            }
            else
            {
                MessageBox.Show("你没有这个权限");
            }
        }

        private void btnProvisionalCostRecord_Click(object sender, EventArgs e)
        {
            if (ThisUserRight.canProvisionalChargeRecord)
            {
                Communal.provisionalRecord();
            }
            else
            {
                MessageBox.Show("你没有这个权限");
            }
        }

        private void buttonAssignWorkRecord_Click(object sender, EventArgs e)
        {
            if (ThisUserRight.canSetStaffAssgin)
            {
                AssignWorkRecordFindForm assignWFF = new AssignWorkRecordFindForm();
                // ShowDialog blocks until the child form closes, and a form shown this way is not
                // disposed on close, so Dispose is called explicitly.
                assignWFF.ShowDialog();
                assignWFF.Dispose();
            }
            else
            {
                MessageBox.Show("你没有这个权限");
            }
        }

        private void buttonConnectRecord_Click(object sender, EventArgs e)
        {
            // The connect-record and operation-record buttons both need the user-administration
            // right instead of a right of their own.
            if (ThisUserRight.canAdminUser)
            {
                Communal.showAllConnectRecord(); ;
            }
            else
            {
                MessageBox.Show("你没有这个权限");
            }
        }

        private void buttonOperRecord_Click(object sender, EventArgs e)
        {
            if (ThisUserRight.canAdminUser)
            {
                Communal.findOperRecord();
            }
            else
            {
                MessageBox.Show("你没有这个权限");
            }

        }

        private void buttonExpenseRecord_Click(object sender, EventArgs e)
        {
            if (ThisUserRight.canExpenseRecord)
            {
                FindExpenseRecord findER = new FindExpenseRecord();
                findER.ShowDialog();
                findER.Dispose();
            }
            else
            {
                MessageBox.Show("你没有这个权限");
            }
        }

        /// <summary>
        /// Designer components are released only on explicit disposal, and then the base form
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer layout stacks the buttons 34 pixels apart in tab order, from 15 down to
        /// 253, and puts the return button last at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnCustomerFind = new Button();
            this.BtnCostRecordFind = new Button();
            this.buttonCannel = new Button();
            this.btnProvisionalCostRecord = new Button();
            this.buttonAssignWorkRecord = new Button();
            this.buttonConnectRecord = new Button();
            this.buttonOperRecord = new Button();
            this.buttonExpenseRecord = new Button();
            this.SuspendLayout();
            // 
            // BtnCustomerFind
            // 
            this.BtnCustomerFind.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnCustomerFind.Location = new Point(46, 15);
            this.BtnCustomerFind.Name = "BtnCustomerFind";
            this.BtnCustomerFind.Size = new Size(185, 28);
            this.BtnCustomerFind.TabIndex = 0;
            this.BtnCustomerFind.Text = "客户查询";
            this.BtnCustomerFind.UseVisualStyleBackColor = true;
            this.BtnCustomerFind.Click += new EventHandler(this.BtnCustomerFind_Click);
            // 
            // BtnCostRecordFind
            // 
            this.BtnCostRecordFind.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnCostRecordFind.Location = new Point(46, 49);
            this.BtnCostRecordFind.Name = "BtnCostRecordFind";
            this.BtnCostRecordFind.Size = new Size(185, 28);
            this.BtnCostRecordFind.TabIndex = 1;
            this.BtnCostRecordFind.Text = "会员消费记录查询";
            this.BtnCostRecordFind.UseVisualStyleBackColor = true;
            this.BtnCostRecordFind.Click += new EventHandler(this.BtnCostRecordFind_Click);
            // 
            // buttonCannel
            // 
            this.buttonCannel.DialogResult = DialogResult.Cancel;
            this.buttonCannel.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonCannel.Location = new Point(46, 253);
            this.buttonCannel.Name = "buttonCannel";
            this.buttonCannel.Size = new Size(185, 28);
            this.buttonCannel.TabIndex = 7;
            this.buttonCannel.Text = "返回上级菜单";
            this.buttonCannel.UseVisualStyleBackColor = true;
            // 
            // btnProvisionalCostRecord
            // 
            this.btnProvisionalCostRecord.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnProvisionalCostRecord.Location = new Point(46, 83);
            this.btnProvisionalCostRecord.Name = "btnProvisionalCostRecord";
            this.btnProvisionalCostRecord.Size = new Size(185, 28);
            this.btnProvisionalCostRecord.TabIndex = 2;
            this.btnProvisionalCostRecord.Text = "现金消费记录查询";
            this.btnProvisionalCostRecord.UseVisualStyleBackColor = true;
            this.btnProvisionalCostRecord.Click += new EventHandler(this.btnProvisionalCostRecord_Click);
            // 
            // buttonAssignWorkRecord
            // 
            this.buttonAssignWorkRecord.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonAssignWorkRecord.Location = new Point(46, 117);
            this.buttonAssignWorkRecord.Name = "buttonAssignWorkRecord";
            this.buttonAssignWorkRecord.Size = new Size(185, 28);
            this.buttonAssignWorkRecord.TabIndex = 3;
            this.buttonAssignWorkRecord.Text = "排钟记录";
            this.buttonAssignWorkRecord.UseVisualStyleBackColor = true;
            this.buttonAssignWorkRecord.Click += new EventHandler(this.buttonAssignWorkRecord_Click);
            // 
            // buttonConnectRecord
            // 
            this.buttonConnectRecord.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonConnectRecord.Location = new Point(46, 219);
            this.buttonConnectRecord.Name = "buttonConnectRecord";
            this.buttonConnectRecord.Size = new Size(185, 28);
            this.buttonConnectRecord.TabIndex = 6;
            this.buttonConnectRecord.Text = "交班记录";
            this.buttonConnectRecord.UseVisualStyleBackColor = true;
            this.buttonConnectRecord.Click += new EventHandler(this.buttonConnectRecord_Click);
            // 
            // buttonOperRecord
            // 
            this.buttonOperRecord.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonOperRecord.Location = new Point(46, 151);
            this.buttonOperRecord.Name = "buttonOperRecord";
            this.buttonOperRecord.Size = new Size(185, 28);
            this.buttonOperRecord.TabIndex = 4;
            this.buttonOperRecord.Text = "操作记录";
            this.buttonOperRecord.UseVisualStyleBackColor = true;
            this.buttonOperRecord.Click += new EventHandler(this.buttonOperRecord_Click);
            // 
            // buttonExpenseRecord
            // 
            this.buttonExpenseRecord.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.buttonExpenseRecord.Location = new Point(46, 185);
            this.buttonExpenseRecord.Name = "buttonExpenseRecord";
            this.buttonExpenseRecord.Size = new Size(185, 28);
            this.buttonExpenseRecord.TabIndex = 5;
            this.buttonExpenseRecord.Text = "收支记录";
            this.buttonExpenseRecord.UseVisualStyleBackColor = true;
            this.buttonExpenseRecord.Click += new EventHandler(this.buttonExpenseRecord_Click);
            // 
            // FindForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCannel;
            this.ClientSize = new Size(277, 299);
            this.Controls.Add(this.buttonExpenseRecord);
            this.Controls.Add(this.buttonOperRecord);
            this.Controls.Add(this.buttonConnectRecord);
            this.Controls.Add(this.buttonAssignWorkRecord);
            this.Controls.Add(this.btnProvisionalCostRecord);
            this.Controls.Add(this.buttonCannel);
            this.Controls.Add(this.BtnCostRecordFind);
            this.Controls.Add(this.BtnCustomerFind);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FindForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "查询";
            this.ResumeLayout(false);
        }
    }
}
