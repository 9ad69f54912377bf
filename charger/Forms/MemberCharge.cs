/*
 * Member card charging form built on ProvisionalCharge. Each change to the card number looks up
 * the customer and member kind and shows their details. It enables the password box when needed
 * and reprices the lines with the kind's agio. CheckInput requires a known card, the right
 * password and, depending on settings, an unexpired card, before the base checks run.
 * getDataForPrint adds member fields to the base print data.
 */
namespace charger
{
    using charger.BLL;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// 刷卡消费:读卡后录入消费项目,按会员折扣计算;扣款由调用者完成
    /// </summary>
    public class MemberCharge : ProvisionalCharge
    {
        /// <summary>
        /// Set on each card number change. It is null while no customer matches.
        /// </summary>
        public Customer customer;
        private CustomerKind customerKind;
        private Label labelCardNo;
        private TextBox textBoxCardNo;
        private Label labelPassWord;
        private TextBox textBoxPassWord;
        private TextBox textBoxCustomerInfo;

        public MemberCharge()
        {
            this.InitializeMember();
        }

        private void textBoxCardNo_TextChanged(object sender, EventArgs e)
        {
            List<Customer> customerList = new CustomerAdminBLL().FindCustomerByCardNo(Communal.StringReplace(this.textBoxCardNo.Text));
            // When several customers share the card number, the first one returned is used.
            this.customer = customerList.Count > 0 ? customerList[0] : null;
            // The kind and info are cleared first so a previous card's details never remain after
            // a failed lookup.
            this.customerKind = null;
            this.textBoxCustomerInfo.Text = "";
            if (this.customer != null)
            {
                this.customerKind = new CustomerKindBLL().FindCustomerKindByKindId(this.customer.customerKindId);
                this.textBoxCustomerInfo.Text = "客户姓名 " + this.customer.customerName + " 账户余额：" + this.customer.money
                    + " 积分 " + this.customer.score + " 会员类型: " + (this.customerKind != null ? this.customerKind.KindName : "未知类型");
            }
            // The password box is enabled only for a found customer who uses a password.
            this.textBoxPassWord.Enabled = this.customer != null && this.customer.usePassWord;
            // Reprices the lines because GetAgio depends on the kind just looked up.
            base.RepriceLines();
        }

        protected override double GetAgio()
        {
            // Falls back to 100 when no customer kind is known.
            return this.customerKind != null ? this.customerKind.agio : 100;
        }

        protected override bool IsMember()
        {
            return this.customer != null;
        }

        /// <summary>
        /// 卡可以使用(未挂失)时返回true
        /// </summary>
        public bool IsCardUsable()
        {
            // True only for a found customer whose state equals 1.
            return this.customer != null && this.customer.state == 1;
        }

        public double GetMoney()
        {
            return base.getMoney();
        }

        protected override bool CheckInput()
        {
            if (this.customer == null)
            {
                MessageBox.Show("请输入正确的会员卡号!");
                return false;
            }
            // The password is compared only when the customer uses one and the stored password is
            // not empty.
            if (this.customer.usePassWord && this.customer.passWord != "" && this.customer.passWord != this.textBoxPassWord.Text)
            {
                MessageBox.Show("密码错误!");
                return false;
            }
            SystemSet set = new SystemSet();
            // The date 1900-01-01 marks a card without an expiry date. overUsefulDay 0 skips the
            // check. A value of 2 blocks an expired card. Any other non-zero value only shows the
            // warning and continues.
            if (set.isUseUsefulTime && this.customer.usefulLife != DateTime.Parse("1900-01-01 00:00:00") && this.customer.usefulLife < DateTime.Now && set.overUsefulDay != 0)
            {
                MessageBox.Show("会员卡已过期");
                if (set.overUsefulDay == 2)
                {
                    return false;
                }
            }
            return base.CheckInput();
        }

        public override DataForPrint getDataForPrint()
        {
            DataForPrint data = base.getDataForPrint();
            data.isMember = true;
            // Dereferences customer, so call it only after CheckInput has passed.
            data.cardNo = this.customer.cardNo;
            data.customerName = this.customer.customerName;
            data.CustomerKind = this.customerKind != null ? this.customerKind.KindName : null;
            return data;
        }

        private void InitializeMember()
        {
            this.labelCardNo = new System.Windows.Forms.Label();
            this.textBoxCardNo = new System.Windows.Forms.TextBox();
            this.labelPassWord = new System.Windows.Forms.Label();
            this.textBoxPassWord = new System.Windows.Forms.TextBox();
            this.textBoxCustomerInfo = new System.Windows.Forms.TextBox();
            this.panelTop.SuspendLayout();
            base.SuspendLayout();
            this.labelCardNo.AutoSize = true;
            this.labelCardNo.Location = new System.Drawing.Point(10, 14);
            this.labelCardNo.Text = "会员卡号";
            this.textBoxCardNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxCardNo.Location = new System.Drawing.Point(70, 10);
            this.textBoxCardNo.Name = "textBoxCardNo";
            this.textBoxCardNo.Size = new System.Drawing.Size(140, 21);
            this.textBoxCardNo.TextChanged += new System.EventHandler(this.textBoxCardNo_TextChanged);
            this.labelPassWord.AutoSize = true;
            this.labelPassWord.Location = new System.Drawing.Point(230, 14);
            this.labelPassWord.Text = "密码";
            // Disabled until a customer is found (see textBoxCardNo_TextChanged).
            this.textBoxPassWord.Enabled = false;
            this.textBoxPassWord.Location = new System.Drawing.Point(266, 10);
            this.textBoxPassWord.Name = "textBoxPassWord";
            this.textBoxPassWord.PasswordChar = '*';
            this.textBoxPassWord.Size = new System.Drawing.Size(120, 21);
            this.textBoxCustomerInfo.Location = new System.Drawing.Point(10, 38);
            this.textBoxCustomerInfo.Name = "textBoxCustomerInfo";
            this.textBoxCustomerInfo.ReadOnly = true;
            this.textBoxCustomerInfo.Size = new System.Drawing.Size(530, 21);
            this.textBoxCustomerInfo.TabStop = false;
            this.panelTop.Height = 66;
            this.panelTop.Controls.Add(this.labelCardNo);
            this.panelTop.Controls.Add(this.textBoxCardNo);
            this.panelTop.Controls.Add(this.labelPassWord);
            this.panelTop.Controls.Add(this.textBoxPassWord);
            this.panelTop.Controls.Add(this.textBoxCustomerInfo);
            // The form grows by the panel height so the inherited layout below the panel keeps its
            // size.
            base.ClientSize = new System.Drawing.Size(base.ClientSize.Width, base.ClientSize.Height + this.panelTop.Height);
            base.Name = "MemberCharge";
            this.Text = "刷卡";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
