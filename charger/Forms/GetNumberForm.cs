/*
 * A small dialog that asks for a positive number of hours or times. The OK handler validates the
 * text box through CheckNumber and keeps the dialog open until it passes. The caller then reads
 * the value with getNumber. CheckNumber is internal static, so other forms can run the same check
 * on their own boxes.
 */
using System;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 加钟：输入加钟的小时数或次数
    /// </summary>
    public class GetNumberForm : Form
    {
        private Label label1;
        private TextBox textBoxNumber;
        private Button buttonOK;
        private Button buttonCancel;

        public GetNumberForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.Text = "小时/ 次";
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.Location = new System.Drawing.Point(95, 27);
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.Size = new System.Drawing.Size(99, 21);
            this.textBoxNumber.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(32, 70);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "确认";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(126, 70);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // GetNumberForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(234, 115);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxNumber);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetNumberForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "加钟";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Parses the text after Communal.StringReplace without checking it, so it throws on bad
        /// text. Call it only after ShowDialog returned OK.
        /// </summary>
        public double getNumber()
        {
            return double.Parse(Communal.StringReplace(textBoxNumber.Text));
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!CheckNumber(textBoxNumber))
            {
                // None stops the form from closing, so the user can correct the entry.
                DialogResult = DialogResult.None;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 小时次数必须为大于0的数
        /// </summary>
        internal static bool CheckNumber(TextBox textBox)
        {
            double num;
            if (!double.TryParse(Communal.StringReplace(textBox.Text), out num))
            {
                MessageBox.Show("小时次数必须为有效的数字");
            }
            else if (num <= 0)
            {
                // Zero and negative values both land here. For example "0" parses as 0, fails num
                // > 0, and shows this message.
                MessageBox.Show("小时次数必须为大于0的数");
            }
            else
            {
                return true;
            }
            // Both failure branches fall through to here, so focus returns to the bad box before
            // false is returned.
            textBox.Focus();
            return false;
        }
    }
}
