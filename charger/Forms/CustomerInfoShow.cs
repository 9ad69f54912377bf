/*
 * Shows one customer's details as read-only text lines and lets a user with loss-registration
 * rights lift a loss report. setCustomerInfo stores the customer and sets whether the unlock
 * button is enabled. The click handler changes that stored customer, saves it through
 * CustomerAdminBLL, and redraws by calling setCustomerInfo again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 查看客户详细资料，挂失的卡在此解除挂失
    /// </summary>
    public class CustomerInfoShow : Form
    {
        private TextBox textBoxInfo;
        private Button buttonUnLoss;
        private Button buttonClose;
        /// <summary>
        /// The customer last passed to setCustomerInfo. buttonUnLoss_Click edits and saves this
        /// object, and the button starts disabled until setCustomerInfo has run.
        /// </summary>
        private Customer customer;

        public CustomerInfoShow()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            textBoxInfo = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 12), Size = new Size(400, 330) };
            buttonUnLoss = new Button { Text = "解除挂失", Enabled = false };
            buttonUnLoss.Click += new EventHandler(buttonUnLoss_Click);
            buttonUnLoss.Visible = ThisUserRight.canRegisterLoss;
            buttonClose = new Button { Text = "返回", DialogResult = DialogResult.Cancel };
            this.Controls.Add(textBoxInfo);
            NewCustomer.SetDialog(this, "客户详细资料", 424, 405, buttonUnLoss, buttonClose);
            this.ResumeLayout(false);
        }

        private static string DateText(DateTime d)
        {
            // A value of exactly 1900-01-01 at midnight shows as blank; any other value prints as
            // a short date.
            return d == DateTime.Parse("1900-01-01") ? "" : d.ToShortDateString();
        }

        /// <summary>
        /// 显示客户资料
        /// </summary>
        public void setCustomerInfo(Customer c)
        {
            customer = c;
            CustomerKind kind = new CustomerKindBLL().FindCustomerKindByKindId(c.customerKindId);
            string[] lines = {
                "会员卡号：" + c.cardNo,
                "客户姓名：" + c.customerName,
                "性　　别：" + (c.sex == 1 ? "男" : c.sex == 2 ? "女" : ""),
                "会员类型：" + (kind == null ? "未知类型" : kind.KindName),
                "账户余额：" + c.money,
                "累计充值：" + c.payMoney,
                "积　　分：" + c.score,
                "状　　态：" + (c.state == 1 ? "正常" : c.state == 2 ? "挂失" : ""),
                "有效日期：" + DateText(c.usefulLife),
                "使用密码：" + (c.usePassWord ? "是" : "否"),
                "联系电话：" + c.phone,
                "身份证号：" + c.identifier,
                "生　　日：" + DateText(c.birthday),
                "工作单位：" + c.company,
                "家庭住址：" + c.address,
                "其他信息：" + c.other };
            textBoxInfo.Lines = lines;
            // Only state 2 (挂失) enables the button, so after a successful unlock the redraw
            // disables it again.
            buttonUnLoss.Enabled = c.state == 2;
        }

        private void buttonUnLoss_Click(object sender, EventArgs e)
        {
            customer.state = 1;
            OperRecord op = new OperRecord(ThisUserRight.UserName, "解除挂失", "卡号 " + customer.cardNo + " 解除挂失", DateTime.Now);
            try
            {
                new CustomerAdminBLL().ModifyCustomerInfo(customer, op);
                MessageBox.Show("操作成功，此卡已恢复正常");
            }
            catch (Exception ex)
            {
                // Putting state 2 back makes the redraw below still show the card as lost and
                // keeps the button enabled for another try.
                customer.state = 2;
                MessageBox.Show("操作失败" + ex.Message);
            }
            setCustomerInfo(customer);
        }
    }
}
