/*
 * A quick-charge dialog. Each change to the card number text looks up customers through
 * CustomerAdminBLL and keeps the first match in the public customer field, showing that customer's
 * name and balance read-only. buttonOK_Click closes with OK only when a customer was found and the
 * amount parses to a number above 0; otherwise DialogResult.None keeps the dialog open. After OK
 * the caller reads customer, GetMoney and IsCardUsable and makes the deduction itself.
 */
namespace charger
{
    using charger.BLL;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 快捷收费:只输入卡号和金额;扣款由调用者完成
    /// </summary>
    public class batchChargeForm : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private TextBox textBoxCardNo;
        private TextBox textBoxCustomerInfo;
        private TextBox textBoxMoney;
        private Button buttonOK;
        private Button buttonCancel;
        public Customer customer;

        public batchChargeForm()
        {
            this.InitializeComponent();
        }

        private void textBoxCardNo_TextChanged(object sender, EventArgs e)
        {
            // This lookup runs on every text change, including each typed character. When nothing
            // matches, customer becomes null and the info box is cleared.
            List<Customer> customerList = new CustomerAdminBLL().FindCustomerByCardNo(Communal.StringReplace(this.textBoxCardNo.Text));
            this.customer = customerList.Count > 0 ? customerList[0] : null;
            this.textBoxCustomerInfo.Text = this.customer == null ? "" :
                "客户姓名 " + this.customer.customerName + " 账户余额：" + this.customer.money;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double money;
            if (this.customer == null)
            {
                MessageBox.Show("请输入正确的会员卡号!");
                base.DialogResult = DialogResult.None;
            }
            else if (!double.TryParse(Communal.StringReplace(this.textBoxMoney.Text), out money) || money <= 0.0)
            {
                MessageBox.Show("收费金额必须为大于0的数字");
                base.DialogResult = DialogResult.None;
            }
            else
            {
                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 卡可以使用(未挂失)时返回true
        /// </summary>
        public bool IsCardUsable()
        {
            // Only state 1 counts as usable, and a null customer gives false. A card in any other
            // state can still pass buttonOK_Click, so the caller has to check this as well.
            return this.customer != null && this.customer.state == 1;
        }

        public double GetMoney()
        {
            // double.Parse throws on text that is not a number. buttonOK_Click has checked this
            // only if the dialog closed with OK.
            return double.Parse(Communal.StringReplace(this.textBoxMoney.Text));
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxCardNo = new System.Windows.Forms.TextBox();
            this.textBoxCustomerInfo = new System.Windows.Forms.TextBox();
            this.textBoxMoney = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 33);
            this.label1.Text = "会员卡号";
            this.textBoxCardNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxCardNo.Location = new System.Drawing.Point(108, 30);
            this.textBoxCardNo.Name = "textBoxCardNo";
            this.textBoxCardNo.Size = new System.Drawing.Size(138, 21);
            this.textBoxCardNo.TabIndex = 0;
            this.textBoxCardNo.TextChanged += new System.EventHandler(this.textBoxCardNo_TextChanged);
            this.textBoxCustomerInfo.Location = new System.Drawing.Point(45, 59);
            this.textBoxCustomerInfo.Name = "textBoxCustomerInfo";
            this.textBoxCustomerInfo.ReadOnly = true;
            this.textBoxCustomerInfo.Size = new System.Drawing.Size(201, 21);
            this.textBoxCustomerInfo.TabStop = false;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(45, 91);
            this.label2.Text = "收费金额";
            this.textBoxMoney.Location = new System.Drawing.Point(108, 88);
            this.textBoxMoney.Name = "textBoxMoney";
            this.textBoxMoney.Size = new System.Drawing.Size(138, 21);
            this.textBoxMoney.TabIndex = 1;
            this.buttonOK.Location = new System.Drawing.Point(63, 131);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(155, 131);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            base.AcceptButton = this.buttonOK;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.buttonCancel;
            base.ClientSize = new System.Drawing.Size(292, 184);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.textBoxCardNo);
            base.Controls.Add(this.textBoxCustomerInfo);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.textBoxMoney);
            base.Controls.Add(this.buttonOK);
            base.Controls.Add(this.buttonCancel);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "batchChargeForm";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "快捷收费";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
