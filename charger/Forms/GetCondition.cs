/*
 * Query-condition dialog: callers hide the card-number or date fields they do not need and read
 * the public text boxes after an OK result. The date fields start at today and tomorrow in
 * yyyy-MM-dd form.
 */
using System;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 输入查询条件: 卡号和/或时间段(调用者隐藏不用的项, 确定时只检查显示的项)
    /// </summary>
    public class GetCondition : Form
    {
        public Label labelCardNo;
        public Label labelDateTimeFrom;
        public Label labelDateTimeTo;
        public TextBox CardNoTextBox;
        public TextBox DateTimeFromText;
        public TextBox DateTimeToText;
        private Label labelHint;
        private Button buttonOK;
        private Button buttonCancel;

        public GetCondition()
        {
            InitializeComponent();
            DateTimeFromText.Text = DateTime.Today.ToString("yyyy-MM-dd");
            DateTimeToText.Text = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 检查显示出来的输入项
        /// </summary>
        protected virtual bool CheckInput()
        {
            // Visibility decides which checks run, so a hidden card field is never required.
            if (CardNoTextBox.Visible && Communal.StringReplace(CardNoTextBox.Text) == "")
            {
                MessageBox.Show("请输入卡号");
                return false;
            }
            DateTime time;
            // Both dates are checked only when the start field is visible, so the end field is
            // expected to be shown or hidden with it. The parsed values are discarded, and only
            // the text stays.
            if (DateTimeFromText.Visible && (!DateTime.TryParse(Communal.StringReplace(DateTimeFromText.Text), out time)
                || !DateTime.TryParse(Communal.StringReplace(DateTimeToText.Text), out time)))
            {
                MessageBox.Show("请输入正确的时间");
                return false;
            }
            return true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (CheckInput())
            {
                // The dialog closes with OK only after CheckInput passes; otherwise it stays open.
                DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.labelCardNo = new System.Windows.Forms.Label();
            this.labelDateTimeFrom = new System.Windows.Forms.Label();
            this.labelDateTimeTo = new System.Windows.Forms.Label();
            this.CardNoTextBox = new System.Windows.Forms.TextBox();
            this.DateTimeFromText = new System.Windows.Forms.TextBox();
            this.DateTimeToText = new System.Windows.Forms.TextBox();
            this.labelHint = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelCardNo
            // 
            this.labelCardNo.AutoSize = true;
            this.labelCardNo.Location = new System.Drawing.Point(30, 25);
            this.labelCardNo.Name = "labelCardNo";
            this.labelCardNo.Size = new System.Drawing.Size(41, 12);
            this.labelCardNo.Text = "卡号：";
            // 
            // CardNoTextBox
            // 
            this.CardNoTextBox.Location = new System.Drawing.Point(100, 22);
            this.CardNoTextBox.Name = "CardNoTextBox";
            this.CardNoTextBox.Size = new System.Drawing.Size(150, 21);
            this.CardNoTextBox.TabIndex = 0;
            // 
            // labelDateTimeFrom
            // 
            this.labelDateTimeFrom.AutoSize = true;
            this.labelDateTimeFrom.Location = new System.Drawing.Point(30, 60);
            this.labelDateTimeFrom.Name = "labelDateTimeFrom";
            this.labelDateTimeFrom.Size = new System.Drawing.Size(65, 12);
            this.labelDateTimeFrom.Text = "开始时间：";
            // 
            // DateTimeFromText
            // 
            this.DateTimeFromText.Location = new System.Drawing.Point(100, 57);
            this.DateTimeFromText.Name = "DateTimeFromText";
            this.DateTimeFromText.Size = new System.Drawing.Size(150, 21);
            this.DateTimeFromText.TabIndex = 1;
            // 
            // labelDateTimeTo
            // 
            this.labelDateTimeTo.AutoSize = true;
            this.labelDateTimeTo.Location = new System.Drawing.Point(30, 95);
            this.labelDateTimeTo.Name = "labelDateTimeTo";
            this.labelDateTimeTo.Size = new System.Drawing.Size(65, 12);
            this.labelDateTimeTo.Text = "结束时间：";
            // 
            // DateTimeToText
            // 
            this.DateTimeToText.Location = new System.Drawing.Point(100, 92);
            this.DateTimeToText.Name = "DateTimeToText";
            this.DateTimeToText.Size = new System.Drawing.Size(150, 21);
            this.DateTimeToText.TabIndex = 2;
            // 
            // labelHint
            // 
            this.labelHint.AutoSize = true;
            this.labelHint.Location = new System.Drawing.Point(30, 125);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new System.Drawing.Size(221, 12);
            this.labelHint.Text = "时间格式：2010-01-01 或 2010-01-01 8:00";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(55, 155);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(155, 155);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // GetCondition
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(290, 195);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelHint);
            this.Controls.Add(this.DateTimeToText);
            this.Controls.Add(this.labelDateTimeTo);
            this.Controls.Add(this.DateTimeFromText);
            this.Controls.Add(this.labelDateTimeFrom);
            this.Controls.Add(this.CardNoTextBox);
            this.Controls.Add(this.labelCardNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetCondition";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查询条件";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
