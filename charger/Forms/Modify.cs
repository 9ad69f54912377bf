/*
 * Dialog for editing an existing customer. The constructor loads the customer kinds into the combo
 * box and locks the money, score, kind and expiry fields for users without full modify rights.
 * setValueByCustomer must be called before GetNewCustomer, because it stores the original customer
 * that GetNewCustomer copies from. OK closes the dialog only when the three numeric boxes parse.
 * GetNewCustomer then builds a new Customer that keeps the original card number, state and Id. It
 * also keeps the original values for the protected fields when rights are limited.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 修改客户资料
    /// </summary>
    public class Modify : Form
    {
        private TextBox textBoxCardNo;
        private TextBox textBoxName;
        private ComboBox comboBoxSex;
        private TextBox textBoxPhone;
        private ComboBox comboBoxKind;
        private TextBox textBoxMoney;
        private TextBox textBoxPayMoney;
        private TextBox textBoxScore;
        private DateTimePicker dateTimePickerUsefulLife;
        private DateTimePicker dateTimePickerBirthday;
        private TextBox textBoxIdentifier;
        private TextBox textBoxCompany;
        private TextBox textBoxAddress;
        private TextBox textBoxOther;
        private CheckBox checkBoxUsePassWord;
        private TextBox textBoxPassWord;
        private Button buttonOK;
        private Button buttonCancel;
        /// <summary>
        /// Kept in the same order as comboBoxKind's items, so a combo index maps directly to a
        /// kind.
        /// </summary>
        private List<CustomerKind> kinds;
        private Customer oldCustomer;

        public Modify()
        {
            InitializeComponent();
            kinds = new CustomerKindBLL().GetAllCustomerKind();
            foreach (CustomerKind k in kinds)
            {
                comboBoxKind.Items.Add(k.KindName);
            }
            //只有修改全部资料的权限才能修改金额、积分、类型和有效期
            bool all = ThisUserRight.canModifyCustomerAllInfo;
            textBoxMoney.ReadOnly = textBoxPayMoney.ReadOnly = textBoxScore.ReadOnly = !all;
            comboBoxKind.Enabled = dateTimePickerUsefulLife.Enabled = all;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            textBoxCardNo = NewCustomer.AddField(this, new TextBox { ReadOnly = true }, "会员卡号", 20, 20);
            textBoxName = NewCustomer.AddField(this, new TextBox(), "客户姓名", 20, 56);
            comboBoxSex = NewCustomer.AddField(this, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "性　　别", 20, 92);
            comboBoxSex.Items.AddRange(new object[] { "男", "女" });
            textBoxPhone = NewCustomer.AddField(this, new TextBox(), "联系电话", 20, 128);
            comboBoxKind = NewCustomer.AddField(this, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "会员类型", 20, 164);
            textBoxMoney = NewCustomer.AddField(this, new TextBox(), "账户余额", 20, 200);
            textBoxPayMoney = NewCustomer.AddField(this, new TextBox(), "累计充值", 20, 236);
            textBoxScore = NewCustomer.AddField(this, new TextBox(), "积　　分", 20, 272);
            dateTimePickerUsefulLife = NewCustomer.AddField(this, new DateTimePicker { ShowCheckBox = true, Format = DateTimePickerFormat.Short }, "有效日期", 20, 308);
            textBoxIdentifier = NewCustomer.AddField(this, new TextBox(), "身份证号", 300, 20);
            textBoxCompany = NewCustomer.AddField(this, new TextBox(), "工作单位", 300, 56);
            textBoxAddress = NewCustomer.AddField(this, new TextBox(), "家庭住址", 300, 92);
            textBoxOther = NewCustomer.AddField(this, new TextBox(), "其他信息", 300, 128);
            checkBoxUsePassWord = NewCustomer.AddField(this, new CheckBox { Text = "使用密码" }, "", 300, 164);
            textBoxPassWord = NewCustomer.AddField(this, new TextBox { PasswordChar = '*' }, "密　　码", 300, 200);
            dateTimePickerBirthday = NewCustomer.AddField(this, new DateTimePicker { ShowCheckBox = true, Format = DateTimePickerFormat.Short }, "生　　日", 300, 236);
            buttonOK = new Button { Text = "确认" };
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            this.AcceptButton = buttonOK;
            NewCustomer.SetDialog(this, "修改客户资料", 580, 415, buttonOK, buttonCancel);
            this.ResumeLayout(false);
        }

        private static void SetDate(DateTimePicker picker, DateTime value)
        {
            // 1900-01-01 stands for "no date" and leaves the picker unchecked with its current
            // value.
            picker.Checked = value != DateTime.Parse("1900-01-01");
            if (picker.Checked)
            {
                picker.Value = value;
            }
        }

        private static DateTime GetDate(DateTimePicker picker)
        {
            // An unchecked picker is saved back as 1900-01-01.
            return picker.Checked ? picker.Value : DateTime.Parse("1900-01-01");
        }

        private static double GetNumber(TextBox t, double old)
        {
            bool all = ThisUserRight.canModifyCustomerAllInfo;
            // Returns the old value when the user lacks full rights or the text is unchanged, so
            // an untouched field is not reparsed. For example old 12.5 with text "12.5" returns
            // 12.5 directly.
            return !all || t.Text == old.ToString() ? old : double.Parse(Communal.StringReplace(t.Text));
        }

        /// <summary>
        /// 显示要修改的客户资料
        /// </summary>
        public void setValueByCustomer(Customer c)
        {
            oldCustomer = c;
            textBoxCardNo.Text = c.cardNo;
            textBoxName.Text = c.customerName;
            // Sex 2 selects the second item. Any other value selects the first.
            comboBoxSex.SelectedIndex = c.sex == 2 ? 1 : 0;
            textBoxPhone.Text = c.phone;
            // FindIndex gives -1 for a kind not in the list, leaving nothing selected.
            // GetNewCustomer then keeps the old kind id.
            comboBoxKind.SelectedIndex = kinds.FindIndex(k => k.Id == c.customerKindId);
            textBoxMoney.Text = c.money.ToString();
            textBoxPayMoney.Text = c.payMoney.ToString();
            textBoxScore.Text = c.score.ToString();
            SetDate(dateTimePickerUsefulLife, c.usefulLife);
            SetDate(dateTimePickerBirthday, c.birthday);
            textBoxIdentifier.Text = c.identifier;
            textBoxCompany.Text = c.company;
            textBoxAddress.Text = c.address;
            textBoxOther.Text = c.other;
            checkBoxUsePassWord.Checked = c.usePassWord;
            textBoxPassWord.Text = c.passWord;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double d;
            // All three boxes are validated even when read-only, since GetNumber may still parse
            // them.
            foreach (TextBox t in new TextBox[] { textBoxMoney, textBoxPayMoney, textBoxScore })
            {
                if (!double.TryParse(Communal.StringReplace(t.Text), out d))
                {
                    MessageBox.Show("金额和积分必须是有效的数字");
                    t.Focus();
                    // None keeps the dialog open. buttonOK has no DialogResult of its own, so only
                    // the OK assignment below closes it.
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 修改后的客户资料（新对象，卡号、状态和Id不变）
        /// </summary>
        public Customer GetNewCustomer()
        {
            //只有修改部分资料的权限时，金额、积分、类型和有效期保持原值
            bool all = ThisUserRight.canModifyCustomerAllInfo;
            long kindId = all && comboBoxKind.SelectedIndex >= 0 ? kinds[comboBoxKind.SelectedIndex].Id : oldCustomer.customerKindId;
            // SelectedIndex + 1 maps the sex back: the first item gives 1 and the second gives 2.
            Customer c = new Customer(textBoxName.Text, comboBoxSex.SelectedIndex + 1, oldCustomer.cardNo,
                GetNumber(textBoxMoney, oldCustomer.money), GetNumber(textBoxPayMoney, oldCustomer.payMoney),
                GetNumber(textBoxScore, oldCustomer.score), checkBoxUsePassWord.Checked, textBoxPassWord.Text,
                oldCustomer.state, Communal.StringReplace(textBoxPhone.Text), textBoxIdentifier.Text, GetDate(dateTimePickerBirthday),
                textBoxCompany.Text, textBoxAddress.Text, textBoxOther.Text, kindId, all ? GetDate(dateTimePickerUsefulLife) : oldCustomer.usefulLife);
            // Copies the Id after construction so the new object carries the old Id.
            c.Id = oldCustomer.Id;
            return c;
        }
    }
}
