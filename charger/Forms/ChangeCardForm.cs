/*
 * A dialog that swaps a member's card number. Each edit to the old card number looks the member up
 * and shows their name and balance. OK requires that a member was found and that a new number was
 * entered. The caller then reads the public customer and both card numbers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 换卡
    /// </summary>
    public class ChangeCardForm : Form
    {
        /// <summary>
        /// Holds the first customer matching the old card number, or null when there is no match.
        /// It is recomputed on every text change, so it always reflects the current text.
        /// </summary>
        public Customer customer;
        private TextBox textBoxOldCardNo;
        private TextBox textBoxName;
        private TextBox textBoxMoney;
        private TextBox textBoxNewCardNo;
        private Button buttonOK;
        private Button buttonCancel;
        private CustomerAdminBLL customerBLL_ = new CustomerAdminBLL();

        public ChangeCardForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            textBoxOldCardNo = NewCustomer.AddField(this, new TextBox(), "原 卡 号", 30, 25);
            textBoxOldCardNo.TextChanged += new EventHandler(textBoxOldCardNo_TextChanged);
            textBoxName = NewCustomer.AddField(this, new TextBox { ReadOnly = true }, "姓　　名", 30, 61);
            textBoxMoney = NewCustomer.AddField(this, new TextBox { ReadOnly = true }, "余　　额", 30, 97);
            textBoxNewCardNo = NewCustomer.AddField(this, new TextBox(), "新 卡 号", 30, 133);
            buttonOK = new Button { Text = "确认" };
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            NewCustomer.SetDialog(this, "换卡", 340, 245, buttonOK, buttonCancel);
            this.ResumeLayout(false);
        }

        private void textBoxOldCardNo_TextChanged(object sender, EventArgs e)
        {
            // A lookup runs on every keystroke; while a number is only partly typed, this usually
            // finds nothing and clears the read-only fields.
            List<Customer> list = customerBLL_.FindCustomerByCardNo(getoldCardNo());
            customer = list.Count == 0 ? null : list[0];
            textBoxName.Text = customer == null ? "" : customer.customerName;
            textBoxMoney.Text = customer == null ? "" : customer.money.ToString();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (customer == null)
            {
                MessageBox.Show("请输入有效的会员卡号");
                textBoxOldCardNo.Focus();
                this.DialogResult = DialogResult.None;
            }
            else if (getnewCardNo() == "")
            {
                MessageBox.Show("请输入新卡号");
                textBoxNewCardNo.Focus();
                this.DialogResult = DialogResult.None;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Both getters return the text after Communal.StringReplace, which is also what the lookup
        /// used.
        /// </summary>
        public string getoldCardNo()
        {
            return Communal.StringReplace(textBoxOldCardNo.Text);
        }

        public string getnewCardNo()
        {
            return Communal.StringReplace(textBoxNewCardNo.Text);
        }
    }
}
