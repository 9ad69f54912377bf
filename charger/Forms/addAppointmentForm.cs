/*
 * Asks for an appointment time and its details. OK and Cancel close the dialog through their
 * DialogResult settings with no validation, and the caller then reads the values through
 * getAppointmentTime and getAppointment.
 */
using System;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 员工预约：预约时间和详情
    /// </summary>
    public class addAppointmentForm : Form
    {
        private Label label1;
        private Label label2;
        private DateTimePicker dateTimePickerTime;
        private TextBox textBoxAppointment;
        private Button buttonOK;
        private Button buttonCancel;

        public addAppointmentForm()
        {
            InitializeComponent();
            // The picker shows time only to the minute, but Value keeps the seconds taken from
            // DateTime.Now unless the user edits it.
            dateTimePickerTime.Value = DateTime.Now;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePickerTime = new System.Windows.Forms.DateTimePicker();
            this.textBoxAppointment = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.Text = "预约时间";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.Text = "详    情";
            // 
            // dateTimePickerTime
            // 
            this.dateTimePickerTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePickerTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTime.Location = new System.Drawing.Point(85, 20);
            this.dateTimePickerTime.Name = "dateTimePickerTime";
            this.dateTimePickerTime.Size = new System.Drawing.Size(150, 21);
            this.dateTimePickerTime.TabIndex = 0;
            // 
            // textBoxAppointment
            // 
            this.textBoxAppointment.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBoxAppointment.Location = new System.Drawing.Point(85, 53);
            this.textBoxAppointment.Name = "textBoxAppointment";
            this.textBoxAppointment.Size = new System.Drawing.Size(150, 21);
            this.textBoxAppointment.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(50, 95);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "确认";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(150, 95);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // addAppointmentForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(270, 140);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxAppointment);
            this.Controls.Add(this.dateTimePickerTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "addAppointmentForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "预约";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void SetCaption(string caption)
        {
            this.Text = "预约 " + caption;
        }

        public DateTime getAppointmentTime()
        {
            return dateTimePickerTime.Value;
        }

        public string getAppointment()
        {
            return textBoxAppointment.Text;
        }
    }
}
