/*
 * Score redemption dialog. Each edit of the card number looks up the customer and lists only the
 * presents whose score cost the card can cover. The presents list is kept in the same order as the
 * list rows. Charge opens the dialog, and on OK it subtracts the chosen present's score and saves
 * the customer with an operation record.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 兑换积分：按卡上积分选择赠品，扣除相应积分
    /// </summary>
    public class PersentCharge : Form
    {
        private Customer customer;
        /// <summary>
        /// Parallel to listViewPresent's items, so a selected row index picks the present.
        /// </summary>
        private List<PresentInfo> presents = new List<PresentInfo>();
        private TextBox textBoxCardNo;
        private TextBox textBoxName;
        private TextBox textBoxScore;
        private ListView listViewPresent;
        private Button buttonOK;
        private Button buttonCancel;

        public PersentCharge()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            textBoxCardNo = NewCustomer.AddField(this, new TextBox(), "会员卡号", 30, 20);
            textBoxCardNo.TextChanged += new EventHandler(textBoxCardNo_TextChanged);
            textBoxName = NewCustomer.AddField(this, new TextBox { ReadOnly = true }, "姓　　名", 30, 56);
            textBoxScore = NewCustomer.AddField(this, new TextBox { ReadOnly = true }, "积　　分", 30, 92);
            listViewPresent = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Location = new Point(30, 130), Size = new Size(280, 150) };
            listViewPresent.Columns.Add("积分", 80);
            listViewPresent.Columns.Add("赠品", 190);
            buttonOK = new Button { Text = "兑换" };
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            this.Controls.Add(listViewPresent);
            NewCustomer.SetDialog(this, "兑换积分", 340, 345, buttonOK, buttonCancel);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs on every change, so each keystroke queries customers; the first match wins, and no
        /// match clears name, score and the list.
        /// </summary>
        private void textBoxCardNo_TextChanged(object sender, EventArgs e)
        {
            List<Customer> list = new CustomerAdminBLL().FindCustomerByCardNo(Communal.StringReplace(textBoxCardNo.Text));
            customer = list.Count == 0 ? null : list[0];
            textBoxName.Text = customer == null ? "" : customer.customerName;
            textBoxScore.Text = customer == null ? "" : customer.score.ToString();
            presents.Clear();
            listViewPresent.Items.Clear();
            if (customer == null)
            {
                return;
            }
            //只列出积分够兑换的赠品
            foreach (PresentInfo p in new PresentBLL().GetAllPresent())
            {
                if (p.score <= customer.score)
                {
                    presents.Add(p);
                    listViewPresent.Items.Add(p.score.ToString()).SubItems.Add(p.present);
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string message = null;
            if (customer == null)
            {
                message = "请输入有效的会员卡号";
            }
            else if (customer.state == 2)
            {
                message = "此卡已挂失!";
            }
            else if (listViewPresent.SelectedIndices.Count != 1)
            {
                message = "请选择要兑换的赠品";
            }
            if (message != null)
            {
                MessageBox.Show(message);
                // None keeps the dialog open after the message.
                this.DialogResult = DialogResult.None;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 兑换积分，成功后cardNo为兑换的卡号
        /// </summary>
        public static void Charge(ref string cardNo)
        {
            PersentCharge form = new PersentCharge();
            // A non-empty card number raises TextChanged here, which loads the customer and the
            // present list before the dialog shows.
            form.textBoxCardNo.Text = cardNo;
            if (form.ShowDialog() != DialogResult.OK)
            {
                form.Dispose();
                return;
            }
            // The customer and the selected present are read before Dispose.
            Customer c = form.customer;
            PresentInfo p = form.presents[form.listViewPresent.SelectedIndices[0]];
            form.Dispose();
            // Example: a score of 500 and a present costing 300 leave 200, which is saved and
            // shown.
            c.score -= p.score;
            string info = "卡号 " + c.cardNo + " 用积分 " + p.score + " 兑换 " + p.present + " 剩余积分 " + c.score;
            try
            {
                new CustomerAdminBLL().ModifyCustomerInfo(c, new OperRecord(ThisUserRight.UserName, "兑换积分", info, DateTime.Now));
                MessageBox.Show("兑换成功 " + info);
                // cardNo changes only after a successful save; on failure the caller's value stays
                // as it was.
                cardNo = c.cardNo;
            }
            catch (Exception ex)
            {
                MessageBox.Show("操作失败" + ex.Message);
            }
        }
    }
}
