/*
 * Collects an amount and the withdrawing user's name, password and card number in a modal dialog;
 * the caller reads them back through the getters after the dialog closes. buttonOK_Click only
 * checks the amount and keeps the dialog open with DialogResult.None unless it parses to a number
 * above 0.
 */
using System;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 提取营业款：金额和提取人的帐号、密码、卡号
    /// </summary>
    public class TurnInMoneyForm : Form
    {
        private Label label1;
        private TextBox textBoxMoney;
        private Label label2;
        private TextBox textBoxUserName;
        private Label label3;
        private TextBox textBoxPassWord;
        private Label label4;
        private TextBox textBoxCardNo;
        private Button buttonOK;
        private Button buttonCancel;

        public TurnInMoneyForm()
        {
            InitializeComponent();
            // The card box is enabled only when SystemSet.IsUseCard is true, but GetCardNo still
            // returns whatever text it holds.
            textBoxCardNo.Enabled = new SystemSet().IsUseCard;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxMoney = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxPassWord = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxCardNo = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.Text = "金    额";
            // 
            // textBoxMoney
            // 
            this.textBoxMoney.Location = new System.Drawing.Point(95, 20);
            this.textBoxMoney.Name = "textBoxMoney";
            this.textBoxMoney.Size = new System.Drawing.Size(130, 21);
            this.textBoxMoney.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.Text = "用 户 名";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(95, 50);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(130, 21);
            this.textBoxUserName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.Text = "密    码";
            // 
            // textBoxPassWord
            // 
            this.textBoxPassWord.Location = new System.Drawing.Point(95, 80);
            this.textBoxPassWord.Name = "textBoxPassWord";
            this.textBoxPassWord.PasswordChar = '*';
            this.textBoxPassWord.Size = new System.Drawing.Size(130, 21);
            this.textBoxPassWord.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.Text = "卡    号";
            // 
            // textBoxCardNo
            // 
            this.textBoxCardNo.Location = new System.Drawing.Point(95, 110);
            this.textBoxCardNo.Name = "textBoxCardNo";
            this.textBoxCardNo.Size = new System.Drawing.Size(130, 21);
            this.textBoxCardNo.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(50, 150);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "确认";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(150, 150);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // TurnInMoneyForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(270, 190);
            this.Controls.Add(this.textBoxMoney);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxUserName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxPassWord);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxCardNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TurnInMoneyForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提取营业款";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// double.Parse throws on text that is not a number, so this is only meant to be called
        /// after the dialog closed with OK.
        /// </summary>
        public TurnInMoney GetTurnInMoney()
        {
            TurnInMoney t = new TurnInMoney();
            t.money = double.Parse(Communal.StringReplace(textBoxMoney.Text));
            // The time is kept as DateTime.Now.ToString(), which uses the current culture's
            // format.
            t.time = DateTime.Now.ToString();
            t.userName = GetUserName();
            return t;
        }

        public string GetUserName()
        {
            return textBoxUserName.Text;
        }

        public string GetPassWord()
        {
            return textBoxPassWord.Text;
        }

        public string GetCardNo()
        {
            return textBoxCardNo.Text;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double money;
            if (!double.TryParse(Communal.StringReplace(textBoxMoney.Text), out money) || money <= 0)
            {
                MessageBox.Show("金额必须为大于0的数");
                DialogResult = DialogResult.None;
                textBoxMoney.Focus();
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
