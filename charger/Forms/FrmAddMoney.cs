/*
 * A modal top-up dialog. Each change to the card box looks the customer up and either fills the
 * read-only name and balance boxes or clears them and sets customer to null. Accept checks the
 * card and the amount, works out the bonus, the new balance, the standard-unit count and any added
 * validity days, and asks for confirmation. DialogResult becomes OK only after that confirmation;
 * None keeps the dialog open. The form saves nothing itself; the code that opened it reads
 * customer, getPayMoney, getData, GetCardNo and GetAddAmount afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using charger.BLL;

namespace charger
{
    public class FrmAddMoney : Form
    {
        public Customer customer;
        private CustomerAdminBLL customerBLL_;
        private ServiceKindBLL ServiceKindBLL_;
        private CustomerKindBLL CustomerKindBLL_;
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox MoneyTextBox;
        private TextBox CustomerNameTextBox;
        private TextBox PayMoneyTextBox;
        private Button buttonAccept;
        private Button buttonCancel;
        private MaskedTextBox CardNoTextBox;
        private ToolTip infoToolTip;
        private GroupBox groupBox1;
        private SystemSet system = new SystemSet();
        public FrmAddMoney()
        {
            this.InitializeComponent();	
	        
			customerBLL_ = new CustomerAdminBLL();
			customer=new Customer();
            ServiceKindBLL_ = new ServiceKindBLL();
            CustomerKindBLL_ = new CustomerKindBLL();
        }

        /// <summary>
        /// An empty box returns 0; any other text goes through Communal.StringReplace, and
        /// double.Parse throws if the result is not a number, so call this only after Accept has
        /// validated the amount.
        /// </summary>
        public double getPayMoney()
        {
            if (this.PayMoneyTextBox.Text != "")
            {
                return double.Parse(Communal.StringReplace(this.PayMoneyTextBox.Text));
            }
            else
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Runs on every keystroke or swipe character, so a partial number usually matches nothing
        /// and resets customer to null until the full card is entered.
        /// </summary>
        private void CardNoTextBox_TextChanged(object sender, EventArgs e)
        {
            List<Customer> list=customerBLL_.FindCustomerByCardNo(Communal.StringReplace(CardNoTextBox.Text));
            if (list.Count == 0)
            {
                customer = null;
                this.CustomerNameTextBox.Text = "";
                this.MoneyTextBox.Text = "";
            }
            else
            {
                // If several records match, the loop leaves the last one in customer and on
                // screen.
                foreach (Customer c in list)
                {
                    customer = c;
                    this.CustomerNameTextBox.Text = c.customerName;
                    this.MoneyTextBox.Text =c.money.ToString();
                }
            }
            
        }

     
        private void CardNoTextBox_Enter(object sender, EventArgs e)
        {
            this.infoToolTip.ToolTipTitle = "输入卡号";
            this.infoToolTip.Show("输入卡号或者刷卡", this.CardNoTextBox, CardNoTextBox.Width, CardNoTextBox.Height, 3000);
        }

        private void PayMoneyTextBox_Enter(object sender, EventArgs e)
        {
            this.infoToolTip.ToolTipTitle = "输入金额";
            this.infoToolTip.Show("输入金额", this.PayMoneyTextBox, PayMoneyTextBox.Width, PayMoneyTextBox.Height, 3000);
        }

        /// <summary>
        /// The accept button has no DialogResult of its own, so setting None on each failure path
        /// keeps the dialog open for correction.
        /// </summary>
        private void buttonAccept_Click(object sender, EventArgs e)
        {
            if (customer == null)
            {
                MessageBox.Show("请输入有效的会员卡号");
                this.CardNoTextBox.Focus();
                this.DialogResult = DialogResult.None;
            }
            else
            {
                try
                {
                    if (Convert.ToDouble(Communal.StringReplace(PayMoneyTextBox.Text)) < 0)
                    {
                        MessageBox.Show("金额不能小于0");
                        this.PayMoneyTextBox.Focus();
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
                catch
                {
                    MessageBox.Show("金额必须是个有效的数字");
                    this.PayMoneyTextBox.Focus();
                    this.DialogResult = DialogResult.None;
                    return;
                }

                if (customer != null)
                {
                    double balance = customer.money;
                    double payMoney = getPayMoney();
                    // The bonus is the total credit minus the payment; for example, a credit of
                    // 550 for a payment of 500 gives a bonus of 50.
                    double present = MoneyByPayMoney.getMoneyByPayMoney(payMoney, this.customer.customerKindId)-payMoney;
                    SystemSet system = new SystemSet();
                    // A zero amount passes the negativity check above and is stopped here whenever
                    // the configured minimum is above zero.
                    if (payMoney < system.AtLeastCharge)
                    {
                        MessageBox.Show("充值金额不能少于最低充值金额，最低金额为" + system.AtLeastCharge.ToString()+"元");
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                    // Example: balance 100, payment 500, bonus 50 gives a new balance of 650.
                    double newBalance=balance+payMoney+present;
                    string addMoneyInfo = "卡上现有余额 " + balance.ToString()
                        + " 充值 " + payMoney.ToString()
                        + " 赠送 " + present.ToString()
                        + " 卡上余额将为 " + newBalance.ToString();

                    ServiceKind kind = ServiceKindBLL_.FindServiceKindById(system.standardServiceId);
                    CustomerKind customerKind = CustomerKindBLL_.FindCustomerKindByKindId(customer.customerKindId);

                    // If the standard service kind is not found, the standard-unit line is left
                    // out of the message.
                    if (kind != null)
                    {
                        string standardNumber;
                        if (customerKind == null)
                        {
                            // This rounds down to half units: 650 at a price of 60 gives 1300/60 =
                            // 21.67, which is truncated to 21 and halved to 10.5.
                            standardNumber = ((int)(newBalance * 2.0 / kind.price) / 2.0).ToString();
                        }
                        else
                        {
                            // agio is a percentage of the price; at 80 the price of 60 becomes 48,
                            // and 1300/48 = 27.08 gives 27, which halves to 13.5.
                            standardNumber = ((int)(newBalance * 2.0 / (kind.price * (customerKind.agio / 100.0))) / 2.0).ToString();
                        }
                        addMoneyInfo += "折合标准钟数 " + standardNumber + " ";
                    }

                    if (system.isUseUsefulTime)
                    {
                        addMoneyInfo += " 有效期将增加 " + MoneyByPayMoney.getTimeByPayMoney(payMoney, this.customer.customerKindId) + " 天";
                    }
                    // Cancelling only keeps the dialog open so the amount can be changed; nothing
                    // has been applied yet.
                    if (MessageBox.Show(addMoneyInfo, "确认充值？", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Valid only after OK, because it reads customer.cardNo and getPayMoney; Time is taken
        /// when this is called, not when Accept was pressed.
        /// </summary>
        public DataForPrint getData()
        {
            return new DataForPrint()
            {
                costkind = 2,
                isMember = true,
                Money = this.getPayMoney(),
                userName = ThisUserRight.UserName,
                cardNo = this.customer.cardNo,
                Time = System.DateTime.Now
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The cancel button has DialogResult Cancel and is the form's CancelButton, so Esc and the
        /// button both close the dialog without running the Accept checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.MoneyTextBox = new TextBox();
            this.CustomerNameTextBox = new TextBox();
            this.PayMoneyTextBox = new TextBox();
            this.buttonAccept = new Button();
            this.buttonCancel = new Button();
            this.CardNoTextBox = new MaskedTextBox();
            this.infoToolTip = new ToolTip(this.components);
            this.groupBox1 = new GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(45, 64);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(72, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "姓\u3000\u3000名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(45, 28);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(72, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "卡\u3000\u3000号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(45, 136);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(72, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "充值金额";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(45, 100);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(72, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "余\u3000\u3000额";
            // 
            // MoneyTextBox
            // 
            this.MoneyTextBox.Location = new Point(143, 96);
            this.MoneyTextBox.Margin = new Padding(4);
            this.MoneyTextBox.Name = "MoneyTextBox";
            this.MoneyTextBox.ReadOnly = true;
            this.MoneyTextBox.Size = new Size(132, 26);
            this.MoneyTextBox.TabIndex = 5;
            // 
            // CustomerNameTextBox
            // 
            this.CustomerNameTextBox.Location = new Point(143, 60);
            this.CustomerNameTextBox.Margin = new Padding(4);
            this.CustomerNameTextBox.Name = "CustomerNameTextBox";
            this.CustomerNameTextBox.ReadOnly = true;
            this.CustomerNameTextBox.Size = new Size(132, 26);
            this.CustomerNameTextBox.TabIndex = 3;
            // 
            // PayMoneyTextBox
            // 
            this.PayMoneyTextBox.Location = new Point(143, 132);
            this.PayMoneyTextBox.Margin = new Padding(4);
            this.PayMoneyTextBox.Name = "PayMoneyTextBox";
            this.PayMoneyTextBox.Size = new Size(132, 26);
            this.PayMoneyTextBox.TabIndex = 7;
            this.PayMoneyTextBox.Enter += new EventHandler(this.PayMoneyTextBox_Enter);
            // 
            // buttonAccept
            // 
            this.buttonAccept.Location = new Point(58, 210);
            this.buttonAccept.Margin = new Padding(4);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new Size(96, 36);
            this.buttonAccept.TabIndex = 1;
            this.buttonAccept.Text = "确认";
            this.buttonAccept.UseVisualStyleBackColor = true;
            this.buttonAccept.Click += new EventHandler(this.buttonAccept_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.CausesValidation = false;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(191, 210);
            this.buttonCancel.Margin = new Padding(4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(96, 36);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // CardNoTextBox
            // 
            this.CardNoTextBox.CausesValidation = false;
            this.CardNoTextBox.ImeMode = ImeMode.Disable;
            this.CardNoTextBox.InsertKeyMode = InsertKeyMode.Overwrite;
            this.CardNoTextBox.Location = new Point(143, 25);
            this.CardNoTextBox.Mask = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            this.CardNoTextBox.Name = "CardNoTextBox";
            this.CardNoTextBox.PromptChar = ' ';
            this.CardNoTextBox.Size = new Size(132, 26);
            this.CardNoTextBox.TabIndex = 1;
            this.CardNoTextBox.ValidatingType = typeof(int);
            this.CardNoTextBox.Enter += new EventHandler(this.CardNoTextBox_Enter);
            this.CardNoTextBox.TextChanged += new EventHandler(this.CardNoTextBox_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.CardNoTextBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.PayMoneyTextBox);
            this.groupBox1.Controls.Add(this.MoneyTextBox);
            this.groupBox1.Controls.Add(this.CustomerNameTextBox);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(328, 176);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "充值";
            // 
            // FrmAddMoney
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(373, 262);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonAccept);
            this.Font = new Font("SimSun", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(4);
            this.Name = "FrmAddMoney";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "充值";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns the raw box text, without the Communal.StringReplace step that the lookup
        /// applies.
        /// </summary>
        public string GetCardNo()
        {
            return this.CardNoTextBox.Text;
        }

        /// <summary>
        /// Raw, unvalidated text; getPayMoney gives the parsed value.
        /// </summary>
        public string GetAddAmount()
        {
            return this.PayMoneyTextBox.Text;
        }
    }
}
