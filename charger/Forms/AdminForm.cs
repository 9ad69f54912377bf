/*
 * An administration menu in which each button checks a flag on the static ThisUserRight before
 * calling the matching static Communal action; without the right, it shows a no-permission message
 * instead. Changing the password has no rights check, and the exit button disposes the form.
 */
namespace charger
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class AdminForm : Form
    {
        private IContainer components;
        private Button BusinessState;
        private Button Remind;
        private Button buttonExit;
        private Button buttonModifyPassWord;
        private Button buttonOutCustomerPhone;
        private Button StaffWorkCount;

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
            this.BusinessState = new System.Windows.Forms.Button();
            this.Remind = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.buttonModifyPassWord = new System.Windows.Forms.Button();
            this.buttonOutCustomerPhone = new System.Windows.Forms.Button();
            this.StaffWorkCount = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.BusinessState.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.BusinessState.Location = new System.Drawing.Point(51, 88);
            this.BusinessState.Name = "BusinessState";
            this.BusinessState.Size = new System.Drawing.Size(162, 26);
            this.BusinessState.TabIndex = 2;
            this.BusinessState.Text = "营业状况";
            this.BusinessState.UseVisualStyleBackColor = true;
            this.BusinessState.Click += new System.EventHandler(this.BusinessState_Click);
            this.Remind.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.Remind.Location = new System.Drawing.Point(51, 120);
            this.Remind.Name = "Remind";
            this.Remind.Size = new System.Drawing.Size(162, 26);
            this.Remind.TabIndex = 3;
            this.Remind.Text = "备忘";
            this.Remind.UseVisualStyleBackColor = true;
            this.Remind.Click += new System.EventHandler(this.Remind_Click);
            this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonExit.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.buttonExit.Location = new System.Drawing.Point(51, 184);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(162, 26);
            this.buttonExit.TabIndex = 5;
            this.buttonExit.Text = "返回上级菜单";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            this.buttonModifyPassWord.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.buttonModifyPassWord.Location = new System.Drawing.Point(51, 24);
            this.buttonModifyPassWord.Name = "buttonModifyPassWord";
            this.buttonModifyPassWord.Size = new System.Drawing.Size(162, 26);
            this.buttonModifyPassWord.TabIndex = 0;
            this.buttonModifyPassWord.Text = "修改登录密码";
            this.buttonModifyPassWord.UseVisualStyleBackColor = true;
            this.buttonModifyPassWord.Click += new System.EventHandler(this.buttonModifyPassWord_Click);
            this.buttonOutCustomerPhone.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.buttonOutCustomerPhone.Location = new System.Drawing.Point(51, 152);
            this.buttonOutCustomerPhone.Name = "buttonOutCustomerPhone";
            this.buttonOutCustomerPhone.Size = new System.Drawing.Size(162, 26);
            this.buttonOutCustomerPhone.TabIndex = 4;
            this.buttonOutCustomerPhone.Text = "导出客户电话号码";
            this.buttonOutCustomerPhone.UseVisualStyleBackColor = true;
            this.buttonOutCustomerPhone.Click += new System.EventHandler(this.buttonOutCustomerPhone_Click);
            this.StaffWorkCount.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.StaffWorkCount.Location = new System.Drawing.Point(51, 56);
            this.StaffWorkCount.Name = "StaffWorkCount";
            this.StaffWorkCount.Size = new System.Drawing.Size(162, 26);
            this.StaffWorkCount.TabIndex = 1;
            this.StaffWorkCount.Text = "员工工作统计";
            this.StaffWorkCount.UseVisualStyleBackColor = true;
            this.StaffWorkCount.Click += new System.EventHandler(this.StaffWorkCount_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.buttonExit;
            base.ClientSize = new System.Drawing.Size(263, 237);
            base.Controls.Add(this.buttonOutCustomerPhone);
            base.Controls.Add(this.buttonModifyPassWord);
            base.Controls.Add(this.StaffWorkCount);
            base.Controls.Add(this.buttonExit);
            base.Controls.Add(this.Remind);
            base.Controls.Add(this.BusinessState);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.Name = "AdminForm";
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "管理";
            base.ResumeLayout(false);
        }

        public AdminForm()
        {
            this.InitializeComponent();
        }

        private void BusinessState_Click(object sender, EventArgs e)
        {
            // Either of two rights is enough to open the business state view, so a user with only
            // the last-business right also reaches FindBusinessState.
            if (ThisUserRight.canLookBusinessState || ThisUserRight.canLookLastBusiness)
            {
                Communal.FindBusinessState();
            }
            else
            {
                MessageBox.Show("你没有这个权限");
            }
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            // buttonExit is also the form's CancelButton, so pressing Esc runs this same handler
            // and disposes the form.
            base.Dispose();
        }

        private void buttonModifyPassWord_Click(object sender, EventArgs e)
        {
            // Open to every user; this handler checks no right before calling Communal.
            Communal.ModifyPassWord();
        }

        private void buttonOutCustomerPhone_Click(object sender, EventArgs e)
        {
            if (ThisUserRight.canExportCustomerInfo)
            {
                Communal.outCustomerPhone();
            }
            else
            {
                MessageBox.Show("你没有这个权限");
            }
        }

        private void ExpenseRecord_Click(object sender, EventArgs e)
        {
            // Follows the same pattern as the other handlers: the canExpenseRecord flag alone
            // gates Communal.ExpenseRecord.
            if (ThisUserRight.canExpenseRecord)
            {
                Communal.ExpenseRecord();
            }
            else
            {
                MessageBox.Show("你没有这个权限");
            }
        }

        private void Remind_Click(object sender, EventArgs e)
        {
            if (ThisUserRight.canRemind)
            {
                Communal.remindAdmin();
            }
            else
            {
                MessageBox.Show("你没有这个权限");
            }
        }

        private void StaffWorkCount_Click(object sender, EventArgs e)
        {
            if (ThisUserRight.canStaffWorkCount)
            {
                Communal.FindStaffWorkState();
            }
            else
            {
                MessageBox.Show("你没有这个权限");
            }
        }
    }
}
