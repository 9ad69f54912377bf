/*
 * Dialog for one multi-session discount rule. Load fills the service combo from ServiceKindBLL and
 * selects the first scope. OK validates the input, and the caller reads the rule through getData
 * after the dialog returns OK. Both the check and getData run the same text through
 * Communal.StringReplace before parsing, so input that passed the check parses the same way again.
 */
namespace charger
{
    using charger.BLL;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 添加多钟打折记录
    /// </summary>
    public class AddMultiNumberPreferential : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ComboBox comboBoxServiceName;
        private TextBox textBoxNumber;
        private TextBox textBoxPreferential;
        private ComboBox comboBoxLimit;
        private Button buttonOK;
        private Button buttonCancel;

        public AddMultiNumberPreferential()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Filling the combo in Load reads the service list when the form is first shown, not when
        /// it is constructed.
        /// </summary>
        private void AddMultiNumberPreferential_Load(object sender, EventArgs e)
        {
            foreach (ServiceKind kind in new ServiceKindBLL().GetAllServiceKind())
            {
                this.comboBoxServiceName.Items.Add(kind.serviceKindName);
            }
            // Selecting index 0 by default keeps getData from seeing SelectedIndex -1 for the
            // scope.
            this.comboBoxLimit.SelectedIndex = 0;
        }

        /// <summary>
        /// buttonOK has no preset DialogResult, so every branch sets one: None keeps the modal form
        /// open after the message, and OK closes it.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Rules checked below: number must parse and be above zero, so 0 or -2 are rejected;
            // preferential must parse and may be zero but not negative.
            double number, preferential;
            // The combo is a DropDownList, so its Text is empty only when no service is selected.
            if (this.comboBoxServiceName.Text == "")
            {
                MessageBox.Show("项目名称不能为空");
                // Setting None cancels the close that a button click would otherwise cause on this
                // modal form.
                base.DialogResult = DialogResult.None;
            }
            else if (!double.TryParse(Communal.StringReplace(this.textBoxNumber.Text), out number) || number <= 0.0)
            {
                MessageBox.Show("达到钟数必须为大于0的数字");
                this.textBoxNumber.Focus();
                base.DialogResult = DialogResult.None;
            }
            else if (!double.TryParse(Communal.StringReplace(this.textBoxPreferential.Text), out preferential) || preferential < 0.0)
            {
                MessageBox.Show("优惠金额必须为有效的数字");
                this.textBoxPreferential.Focus();
                base.DialogResult = DialogResult.None;
            }
            else
            {
                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Precondition: call only after the dialog returned OK, because double.Parse throws on
        /// text that buttonOK_Click would have rejected.
        /// </summary>
        public multiNumConfigDataType getData()
        {
            multiNumConfigDataType data = new multiNumConfigDataType();
            data.serviceName = this.comboBoxServiceName.Text;
            data.Number = double.Parse(Communal.StringReplace(this.textBoxNumber.Text));
            data.Preferential = double.Parse(Communal.StringReplace(this.textBoxPreferential.Text));
            data.limit = this.comboBoxLimit.SelectedIndex;//0 均有效 1 对会员有效 2 对现金有效
            return data;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out four label and input rows; the scope combo gets its three choices here, so its
        /// indices 0 to 2 match the inline comment in getData.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxServiceName = new System.Windows.Forms.ComboBox();
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.textBoxPreferential = new System.Windows.Forms.TextBox();
            this.comboBoxLimit = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 33);
            this.label1.Text = "项目名称";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(45, 62);
            this.label2.Text = "达到钟数";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(45, 91);
            this.label3.Text = "优惠金额";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(45, 120);
            this.label4.Text = "适用范围";
            this.comboBoxServiceName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxServiceName.Location = new System.Drawing.Point(108, 30);
            this.comboBoxServiceName.Name = "comboBoxServiceName";
            this.comboBoxServiceName.Size = new System.Drawing.Size(106, 20);
            this.comboBoxServiceName.TabIndex = 1;
            this.textBoxNumber.Location = new System.Drawing.Point(108, 59);
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.Size = new System.Drawing.Size(106, 21);
            this.textBoxNumber.TabIndex = 2;
            this.textBoxPreferential.Location = new System.Drawing.Point(108, 88);
            this.textBoxPreferential.Name = "textBoxPreferential";
            this.textBoxPreferential.Size = new System.Drawing.Size(106, 21);
            this.textBoxPreferential.TabIndex = 3;
            this.comboBoxLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLimit.Items.AddRange(new object[] { "均有效", "对会员有效", "对现金有效" });
            this.comboBoxLimit.Location = new System.Drawing.Point(108, 117);
            this.comboBoxLimit.Name = "comboBoxLimit";
            this.comboBoxLimit.Size = new System.Drawing.Size(106, 20);
            this.comboBoxLimit.TabIndex = 4;
            this.buttonOK.Location = new System.Drawing.Point(47, 163);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(139, 163);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(258, 216);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.comboBoxServiceName);
            base.Controls.Add(this.textBoxNumber);
            base.Controls.Add(this.textBoxPreferential);
            base.Controls.Add(this.comboBoxLimit);
            base.Controls.Add(this.buttonOK);
            base.Controls.Add(this.buttonCancel);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "AddMultiNumberPreferential";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加记录";
            base.Load += new EventHandler(this.AddMultiNumberPreferential_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
