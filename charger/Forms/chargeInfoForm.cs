/*
 * A dialog for editing the billing of one finished service. SetByListviewitem works out a count
 * and an amount from the service kind and the start and end times and shows both for editing.
 * buttonOK_Click lets the dialog close with OK only when both numbers parse and are not negative.
 * The getters parse with double.Parse and throw on bad text, so they are meant to be read after
 * OK.
 */
namespace charger
{
    using charger.BLL;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 修改一条结帐信息:钟数、金额和评价
    /// </summary>
    public class chargeInfoForm : Form
    {
        private IContainer components;
        private Label labelService;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox textBoxNumber;
        private TextBox textBoxMoney;
        private ComboBox comboBoxAppraisai;
        private Button buttonOK;
        private Button buttonCancel;

        public chargeInfoForm()
        {
            this.InitializeComponent();
            // Defaults to the second of the three evaluation items; this has to follow
            // InitializeComponent, which creates the combo box and fills its items.
            this.comboBoxAppraisai.SelectedIndex = 1;
        }

        public void SetByListviewitem(ServiceState state)
        {
            ServiceKind sk = new ServiceKindBLL().FindServiceKindById(state.serviceId);
            Staff staff = new StaffBLL().FindStaffById(state.staffId);
            double minutes = (state.EndTime - state.StartTime).TotalMinutes;
            // chargeMode 1 counts sessions of sk.time minutes, rounded to the nearest whole; any
            // other mode counts hours in half-hour steps. For 100 minutes with time 45, 2.22 gives
            // 2 sessions; in the other mode 100/30 is 3.33, rounds to 3 and gives 1.5 hours.
            // Math.Round sends halves to even, so 75 minutes gives 2.5, then 2, then 1.0 hour.
            double number = sk.chargeMode == 1 ? Math.Round(minutes / sk.time) : Math.Round(minutes / 30) / 2;
            this.labelService.Text = sk.serviceKindName + " 按摩师 " + state.staffId + " " + (staff != null ? staff.staffName : "")
                + " " + state.StartTime.ToShortTimeString() + "-" + state.EndTime.ToShortTimeString();
            this.textBoxNumber.Text = number.ToString();
            // Unit price times count, e.g. 80 × 1.5 = 120.
            this.textBoxMoney.Text = (sk.price * number).ToString();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double value;
            if (!double.TryParse(Communal.StringReplace(this.textBoxNumber.Text), out value) || value < 0.0)
            {
                MessageBox.Show("小时/次必须为有效的数字");
                // None keeps the dialog open. buttonOK has no DialogResult of its own, so OK comes
                // only from the else branch.
                base.DialogResult = DialogResult.None;
            }
            else if (!double.TryParse(Communal.StringReplace(this.textBoxMoney.Text), out value) || value < 0.0)
            {
                MessageBox.Show("金额必须为有效的数字");
                base.DialogResult = DialogResult.None;
            }
            else
            {
                base.DialogResult = DialogResult.OK;
            }
        }

        public double getNumber()
        {
            return double.Parse(Communal.StringReplace(this.textBoxNumber.Text));
        }

        public double getMoney()
        {
            return double.Parse(Communal.StringReplace(this.textBoxMoney.Text));
        }

        public string getAppraisai()
        {
            return this.comboBoxAppraisai.Text;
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
            this.labelService = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.textBoxMoney = new System.Windows.Forms.TextBox();
            this.comboBoxAppraisai = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.labelService.Location = new System.Drawing.Point(12, 12);
            this.labelService.Size = new System.Drawing.Size(300, 30);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 51);
            this.label1.Text = "小时/次";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(45, 80);
            this.label2.Text = "金额";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(45, 109);
            this.label3.Text = "评价";
            this.textBoxNumber.Location = new System.Drawing.Point(108, 48);
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.Size = new System.Drawing.Size(106, 21);
            this.textBoxNumber.TabIndex = 0;
            this.textBoxMoney.Location = new System.Drawing.Point(108, 77);
            this.textBoxMoney.Name = "textBoxMoney";
            this.textBoxMoney.Size = new System.Drawing.Size(106, 21);
            this.textBoxMoney.TabIndex = 1;
            this.comboBoxAppraisai.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAppraisai.Items.AddRange(new object[] { "满意", "一般", "不满意" });
            this.comboBoxAppraisai.Location = new System.Drawing.Point(108, 106);
            this.comboBoxAppraisai.Name = "comboBoxAppraisai";
            this.comboBoxAppraisai.Size = new System.Drawing.Size(106, 20);
            this.comboBoxAppraisai.TabIndex = 2;
            this.buttonOK.Location = new System.Drawing.Point(63, 147);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(155, 147);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.buttonCancel;
            base.ClientSize = new System.Drawing.Size(292, 192);
            base.Controls.Add(this.labelService);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.textBoxNumber);
            base.Controls.Add(this.textBoxMoney);
            base.Controls.Add(this.comboBoxAppraisai);
            base.Controls.Add(this.buttonOK);
            base.Controls.Add(this.buttonCancel);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "chargeInfoForm";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改收费信息";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
