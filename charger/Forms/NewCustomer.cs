/*
 * Card-opening dialog that collects a new member's details and initial payment. The constructor
 * loads all member kinds into comboBoxKind in list order, so the combo index maps straight into
 * kinds. buttonOK_Click checks only the payment amount. After an OK result the caller calls
 * GetNewCustomer, which works out card balance and expiry from the payment, and then getData,
 * which prints from the customer built last. AddField and SetDialog are static layout helpers that
 * PersentCharge also uses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 办卡
    /// </summary>
    public class NewCustomer : Form
    {
        private TextBox textBoxCardNo;
        private TextBox textBoxName;
        private ComboBox comboBoxSex;
        private TextBox textBoxPhone;
        private ComboBox comboBoxKind;
        private TextBox textBoxPayMoney;
        private DateTimePicker dateTimePickerBirthday;
        private TextBox textBoxIdentifier;
        private TextBox textBoxCompany;
        private TextBox textBoxAddress;
        private TextBox textBoxOther;
        private CheckBox checkBoxUsePassWord;
        private TextBox textBoxPassWord;
        private CheckBox checkBoxOldCard;
        private Button buttonOK;
        private Button buttonCancel;
        /// <summary>
        /// Kept in the same order as comboBoxKind's items, so SelectedIndex indexes this list.
        /// </summary>
        private List<CustomerKind> kinds;
        private SystemSet system = new SystemSet();
        private Customer lastCustomer;

        public NewCustomer()
        {
            InitializeComponent();
            kinds = new CustomerKindBLL().GetAllCustomerKind();
            foreach (CustomerKind k in kinds)
            {
                comboBoxKind.Items.Add(k.KindName);
            }
            if (kinds.Count > 0)
            {
                comboBoxKind.SelectedIndex = 0;
            }
            // The old-card option is shown only when the system setting allows it; IsOldCard
            // checks the same setting again.
            checkBoxOldCard.Visible = system.IsUseOldCard;
        }

        /// <summary>
        /// 在窗体上放一个带标签的输入控件
        /// </summary>
        internal static T AddField<T>(Form form, T control, string label, int x, int y) where T : Control
        {
            // An empty label adds no Label, as for the checkboxes that carry their own text.
            if (label != "")
            {
                form.Controls.Add(new Label { Text = label, Location = new Point(x, y + 4), AutoSize = true });
            }
            // Controls sit 90 px right of the label start and are 160 px wide; the label drops 4
            // px to line up with the control's text.
            control.Location = new Point(x + 90, y);
            control.Width = 160;
            form.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// 对话框的外观：底部居中的两个按钮，宋体12号字，固定边框，屏幕居中
        /// </summary>
        internal static void SetDialog(Form form, string text, int width, int height, Button ok, Button cancel)
        {
            ok.Size = cancel.Size = new Size(110, 36);
            // For width 580 and height 345, OK goes to (160, 293) and Cancel to (310, 293).
            // AcceptButton is left to the caller.
            ok.Location = new Point(width / 2 - 130, height - 52);
            cancel.Location = new Point(width / 2 + 20, height - 52);
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            form.CancelButton = cancel;
            form.ClientSize = new Size(width, height);
            form.Font = new Font("SimSun", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Text = text;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            textBoxCardNo = AddField(this, new TextBox(), "会员卡号", 20, 20);
            textBoxName = AddField(this, new TextBox(), "客户姓名", 20, 56);
            comboBoxSex = AddField(this, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "性　　别", 20, 92);
            comboBoxSex.Items.AddRange(new object[] { "男", "女" });
            comboBoxSex.SelectedIndex = 0;
            textBoxPhone = AddField(this, new TextBox(), "联系电话", 20, 128);
            comboBoxKind = AddField(this, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "会员类型", 20, 164);
            textBoxPayMoney = AddField(this, new TextBox(), "充值金额", 20, 200);
            dateTimePickerBirthday = AddField(this, new DateTimePicker { ShowCheckBox = true, Checked = false, Format = DateTimePickerFormat.Short }, "生　　日", 20, 236);
            textBoxIdentifier = AddField(this, new TextBox(), "身份证号", 300, 20);
            textBoxCompany = AddField(this, new TextBox(), "工作单位", 300, 56);
            textBoxAddress = AddField(this, new TextBox(), "家庭住址", 300, 92);
            textBoxOther = AddField(this, new TextBox(), "其他信息", 300, 128);
            checkBoxUsePassWord = AddField(this, new CheckBox { Text = "使用密码" }, "", 300, 164);
            textBoxPassWord = AddField(this, new TextBox { PasswordChar = '*' }, "密　　码", 300, 200);
            checkBoxOldCard = AddField(this, new CheckBox { Text = "旧卡转换" }, "", 300, 236);
            buttonOK = new Button { Text = "确认" };
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            this.AcceptButton = buttonOK;
            SetDialog(this, "办卡", 580, 345, buttonOK, buttonCancel);
            this.ResumeLayout(false);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double pay;
            string text = Communal.StringReplace(textBoxPayMoney.Text);
            // An empty amount is allowed and later counts as 0; only non-empty text that fails to
            // parse blocks the dialog, and None keeps it open.
            if (text != "" && !double.TryParse(text, out pay))
            {
                MessageBox.Show("金额必须是个有效的数字");
                textBoxPayMoney.Focus();
                this.DialogResult = DialogResult.None;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 新客户资料，卡上金额含充值赠送
        /// </summary>
        public Customer GetNewCustomer()
        {
            string text = Communal.StringReplace(textBoxPayMoney.Text);
            double pay = text == "" ? 0 : double.Parse(text);
            Customer c = new Customer();
            c.cardNo = Communal.StringReplace(textBoxCardNo.Text);
            c.customerName = textBoxName.Text;
            // Sex is stored 1-based: 男 becomes 1 and 女 becomes 2.
            c.sex = comboBoxSex.SelectedIndex + 1;
            c.phone = Communal.StringReplace(textBoxPhone.Text);
            c.identifier = textBoxIdentifier.Text;
            c.company = textBoxCompany.Text;
            c.address = textBoxAddress.Text;
            c.other = textBoxOther.Text;
            c.usePassWord = checkBoxUsePassWord.Checked;
            c.passWord = textBoxPassWord.Text;
            c.state = 1;
            if (dateTimePickerBirthday.Checked)
            {
                c.birthday = dateTimePickerBirthday.Value.Date;
            }
            if (comboBoxKind.SelectedIndex >= 0)
            {
                c.customerKindId = kinds[comboBoxKind.SelectedIndex].Id;
            }
            c.payMoney = pay;
            // An old-card conversion puts the paid amount on the card as is; otherwise
            // getMoneyByPayMoney derives the balance from the payment and the kind.
            c.money = IsOldCard() ? pay : MoneyByPayMoney.getMoneyByPayMoney(pay, c.customerKindId);
            if (system.isUseUsefulTime)
            {
                // When expiry is enabled, the expiry date is counted from now by the days
                // getTimeByPayMoney gives for this payment and kind.
                c.usefulLife = DateTime.Now.AddDays(MoneyByPayMoney.getTimeByPayMoney(pay, c.customerKindId));
            }
            // Kept for getData, so GetNewCustomer must be called before printing.
            lastCustomer = c;
            return c;
        }

        /// <summary>
        /// 是否旧卡转换
        /// </summary>
        public bool IsOldCard()
        {
            return system.IsUseOldCard && checkBoxOldCard.Checked;
        }

        /// <summary>
        /// 开户小票
        /// </summary>
        public DataForPrint getData()
        {
            return new DataForPrint()
            {
                costkind = 3,
                isMember = true,
                Money = lastCustomer.payMoney,
                userName = ThisUserRight.UserName,
                cardNo = lastCustomer.cardNo,
                Time = System.DateTime.Now
            };
        }
    }
}
