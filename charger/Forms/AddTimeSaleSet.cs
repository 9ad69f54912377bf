/*
 * A modal dialog for entering one time-period discount for a service. Load fills the service list
 * from ServiceKindBLL. The OK handler checks the inputs and sets DialogResult to OK only when they
 * pass. The caller then reads the entry through GetData, whose parse depends on that check having
 * succeeded.
 */
namespace charger
{
    using charger.BLL;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 添加时段优惠记录
    /// </summary>
    public class AddTimeSaleSet : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private DateTimePicker dateTimePickerStart;
        private DateTimePicker dateTimePickerEnd;
        private ComboBox comboBoxServiceName;
        private TextBox textBoxSales;
        private Button buttonOK;
        private Button buttonCancel;

        public AddTimeSaleSet()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs on Load, so the list is filled each time the form is loaded, in the order
        /// GetAllServiceKind returns.
        /// </summary>
        private void AddTimeSaleSet_Load(object sender, EventArgs e)
        {
            foreach (ServiceKind kind in new ServiceKindBLL().GetAllServiceKind())
            {
                this.comboBoxServiceName.Items.Add(kind.serviceKindName);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double sales;
            // The checks run in order and stop at the first failure. Setting DialogResult to None
            // keeps the modal dialog open, because buttonOK has no DialogResult of its own.
            if (this.comboBoxServiceName.Text == "")
            {
                MessageBox.Show("项目名称不能为空");
                base.DialogResult = DialogResult.None;
            }
            else if (this.dateTimePickerEnd.Value.TimeOfDay <= this.dateTimePickerStart.Value.TimeOfDay)
            {
                // Only TimeOfDay is compared, so a period cannot cross midnight. For example,
                // start 22:00 and end 02:00 is rejected because 02:00 <= 22:00, and equal times
                // are rejected too.
                MessageBox.Show("结束时间必须晚于开始时间");
                base.DialogResult = DialogResult.None;
            }
            else if (!double.TryParse(Communal.StringReplace(this.textBoxSales.Text), out sales) || sales < 0.0)
            {
                // A value of 0 passes the check; only text that fails TryParse after
                // Communal.StringReplace, or a negative number, is refused.
                MessageBox.Show("每钟优惠必须为有效的数字");
                this.textBoxSales.Focus();
                base.DialogResult = DialogResult.None;
            }
            else
            {
                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Call this only after the dialog returned OK. The double.Parse here repeats the parse
        /// that buttonOK_Click already accepted, and it would throw on text that check refused.
        /// </summary>
        public timeSaleConfigDataType GetData()
        {
            timeSaleConfigDataType data = new timeSaleConfigDataType();
            // The full DateTime values are copied, date part included, even though the dialog only
            // validated and displayed their times.
            data.start = this.dateTimePickerStart.Value;
            data.end = this.dateTimePickerEnd.Value;
            data.serviceName = this.comboBoxServiceName.Text;
            data.sales = double.Parse(Communal.StringReplace(this.textBoxSales.Text));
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.comboBoxServiceName = new System.Windows.Forms.ComboBox();
            this.textBoxSales = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 33);
            this.label1.Text = "开始时间";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(45, 62);
            this.label2.Text = "结束时间";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(45, 91);
            this.label3.Text = "项目名称";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(45, 120);
            this.label4.Text = "每钟优惠";
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerStart.ShowUpDown = true;
            this.dateTimePickerStart.Location = new System.Drawing.Point(108, 30);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(106, 21);
            this.dateTimePickerStart.TabIndex = 1;
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerEnd.ShowUpDown = true;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(108, 59);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(106, 21);
            this.dateTimePickerEnd.TabIndex = 2;
            this.comboBoxServiceName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxServiceName.Location = new System.Drawing.Point(108, 88);
            this.comboBoxServiceName.Name = "comboBoxServiceName";
            this.comboBoxServiceName.Size = new System.Drawing.Size(106, 20);
            this.comboBoxServiceName.TabIndex = 3;
            this.textBoxSales.Location = new System.Drawing.Point(108, 117);
            this.textBoxSales.Name = "textBoxSales";
            this.textBoxSales.Size = new System.Drawing.Size(106, 21);
            this.textBoxSales.TabIndex = 4;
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
            base.Controls.Add(this.dateTimePickerStart);
            base.Controls.Add(this.dateTimePickerEnd);
            base.Controls.Add(this.comboBoxServiceName);
            base.Controls.Add(this.textBoxSales);
            base.Controls.Add(this.buttonOK);
            base.Controls.Add(this.buttonCancel);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "AddTimeSaleSet";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加记录";
            base.Load += new EventHandler(this.AddTimeSaleSet_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
