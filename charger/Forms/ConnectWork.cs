/*
 * The shift-handover dialog. The constructor computes this shift's income since
 * system.lastLoginTime and shows it with the handed-over amount and the expected total, and it
 * pre-fills the real amount with the expected total. OK checks the real amount and, when a
 * successor name is given, their password. The caller then builds the record through
 * getConnectWorkRecord.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 交班：本班应有金额、实有金额和接班人登录
    /// </summary>
    public class ConnectWork : Form
    {
        private Label label1;
        private TextBox textBoxOffDutyUser;
        private Label label2;
        private TextBox textBoxOnDutyTime;
        private Label label3;
        private TextBox textBoxLastLeaveMoney;
        private Label label4;
        private TextBox textBoxIncome;
        private Label label5;
        private TextBox textBoxShouldMoney;
        private Label label6;
        private TextBox textBoxRealMoney;
        private Label label7;
        private TextBox textBoxRemark;
        private Label label8;
        private TextBox textBoxUserName;
        private Label label9;
        private TextBox textBoxPassWord;
        private Label label10;
        private TextBox textBoxCardNo;
        private Button buttonOK;
        private Button buttonCancel;
        private SystemSet system;
        /// <summary>
        /// This is computed once at construction, so getConnectWorkRecord reports the income as of
        /// when the dialog opened, even though its end time is DateTime.Now.
        /// </summary>
        private double income;

        public ConnectWork()
        {
            InitializeComponent();
            system = new SystemSet();
            income = Math.Round(CountMoney(system.lastLoginTime), 2);
            textBoxOffDutyUser.Text = ThisUserRight.UserName;
            textBoxOnDutyTime.Text = system.lastLoginTime.ToString();
            textBoxLastLeaveMoney.Text = system.LastLeaveMoney.ToString();
            textBoxIncome.Text = income.ToString();
            textBoxShouldMoney.Text = ShouldMoney().ToString();
            textBoxRealMoney.Text = textBoxShouldMoney.Text;
            // The card number field is only editable when the system settings enable cards.
            textBoxCardNo.Enabled = system.IsUseCard;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxOffDutyUser = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxOnDutyTime = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxLastLeaveMoney = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxIncome = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxShouldMoney = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxRealMoney = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxRemark = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxPassWord = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxCardNo = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.Text = "交 班 人";
            // 
            // textBoxOffDutyUser
            // 
            this.textBoxOffDutyUser.Location = new System.Drawing.Point(85, 15);
            this.textBoxOffDutyUser.Name = "textBoxOffDutyUser";
            this.textBoxOffDutyUser.ReadOnly = true;
            this.textBoxOffDutyUser.Size = new System.Drawing.Size(150, 21);
            this.textBoxOffDutyUser.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.Text = "上班时间";
            // 
            // textBoxOnDutyTime
            // 
            this.textBoxOnDutyTime.Location = new System.Drawing.Point(85, 43);
            this.textBoxOnDutyTime.Name = "textBoxOnDutyTime";
            this.textBoxOnDutyTime.ReadOnly = true;
            this.textBoxOnDutyTime.Size = new System.Drawing.Size(150, 21);
            this.textBoxOnDutyTime.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.Text = "接手金额";
            // 
            // textBoxLastLeaveMoney
            // 
            this.textBoxLastLeaveMoney.Location = new System.Drawing.Point(85, 71);
            this.textBoxLastLeaveMoney.Name = "textBoxLastLeaveMoney";
            this.textBoxLastLeaveMoney.ReadOnly = true;
            this.textBoxLastLeaveMoney.Size = new System.Drawing.Size(150, 21);
            this.textBoxLastLeaveMoney.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.Text = "本班收入";
            // 
            // textBoxIncome
            // 
            this.textBoxIncome.Location = new System.Drawing.Point(85, 99);
            this.textBoxIncome.Name = "textBoxIncome";
            this.textBoxIncome.ReadOnly = true;
            this.textBoxIncome.Size = new System.Drawing.Size(150, 21);
            this.textBoxIncome.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.Text = "应有金额";
            // 
            // textBoxShouldMoney
            // 
            this.textBoxShouldMoney.Location = new System.Drawing.Point(85, 127);
            this.textBoxShouldMoney.Name = "textBoxShouldMoney";
            this.textBoxShouldMoney.ReadOnly = true;
            this.textBoxShouldMoney.Size = new System.Drawing.Size(150, 21);
            this.textBoxShouldMoney.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 158);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.Text = "实有金额";
            // 
            // textBoxRealMoney
            // 
            this.textBoxRealMoney.Location = new System.Drawing.Point(85, 155);
            this.textBoxRealMoney.Name = "textBoxRealMoney";
            this.textBoxRealMoney.Size = new System.Drawing.Size(150, 21);
            this.textBoxRealMoney.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 186);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.Text = "备    注";
            // 
            // textBoxRemark
            // 
            this.textBoxRemark.Location = new System.Drawing.Point(85, 183);
            this.textBoxRemark.Name = "textBoxRemark";
            this.textBoxRemark.Size = new System.Drawing.Size(150, 21);
            this.textBoxRemark.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 214);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.Text = "接 班 人";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(85, 211);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(150, 21);
            this.textBoxUserName.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 242);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.Text = "密    码";
            // 
            // textBoxPassWord
            // 
            this.textBoxPassWord.Location = new System.Drawing.Point(85, 239);
            this.textBoxPassWord.Name = "textBoxPassWord";
            this.textBoxPassWord.PasswordChar = '*';
            this.textBoxPassWord.Size = new System.Drawing.Size(150, 21);
            this.textBoxPassWord.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 270);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.Text = "卡    号";
            // 
            // textBoxCardNo
            // 
            this.textBoxCardNo.Location = new System.Drawing.Point(85, 267);
            this.textBoxCardNo.Name = "textBoxCardNo";
            this.textBoxCardNo.Size = new System.Drawing.Size(150, 21);
            this.textBoxCardNo.TabIndex = 9;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(50, 305);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "交班";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(150, 305);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // ConnectWork
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(270, 345);
            this.Controls.Add(this.textBoxOffDutyUser);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxOnDutyTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxLastLeaveMoney);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxIncome);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxShouldMoney);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxRealMoney);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxRemark);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxUserName);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxPassWord);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBoxCardNo);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectWork";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "交班";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 上班以来的收入，与 Mainview.CountMoney 的算法相同：开户、充值、现金消费、收入，减去提取的营业款
        /// </summary>
        private static double CountMoney(DateTime from)
        {
            DateTime now = DateTime.Now;
            // Of the cost records, only 开户 and 充值 entries count as cash in. Provisional charges
            // and non-expense entries are added, and turned-in money is subtracted. For example,
            // 300 + 50 + 20 − 100 gives 270.
            double income = new CostRecordBLL().GetCostRecordInTime(from, now)
                .Where(c => c.operationKind == "开户" || c.operationKind == "充值").Sum(c => c.money);
            income += new ProvisionalChargeRecordBLL().getRecordInTime(from, now).Where(p => p.time >= from).Sum(p => p.money);
            // Expense and turn-in records are fetched in full and filtered in memory by parsing
            // their time strings.
            income += new ExpenseBLL().GetAllRecord().Where(x => !x.isExpense && DateTime.Parse(x.time) >= from).Sum(x => x.money);
            return income - new TurnInMoneyBLL().getAllRecord().Where(t => DateTime.Parse(t.time) >= from).Sum(t => t.money);
        }

        private double ShouldMoney()
        {
            // For example, a handed-over amount of 500 plus an income of 270 gives 770, rounded to
            // cents.
            return Math.Round(system.LastLeaveMoney + income, 2);
        }

        public bool isLogin()
        {
            // An empty successor name counts as not logging in, and then buttonOK_Click skips the
            // password check.
            return textBoxUserName.Text != "";
        }

        public ConnectWorkRecord getConnectWorkRecord()
        {
            // This repeats the parse already accepted in buttonOK_Click, so call it only after OK.
            // The difference argument is the real amount minus the expected total; for example,
            // 760 − 770 gives −10.
            double real = double.Parse(Communal.StringReplace(textBoxRealMoney.Text));
            return new ConnectWorkRecord(ThisUserRight.UserName, system.lastLoginTime, DateTime.Now, system.LastLeaveMoney, income,
                ShouldMoney(), real, 0, Math.Round(real - ShouldMoney(), 2), real, getUserName(), textBoxRemark.Text);
        }

        public string getUserName()
        {
            return textBoxUserName.Text;
        }

        public string getPassWord()
        {
            return textBoxPassWord.Text;
        }

        public string getCardNo()
        {
            return textBoxCardNo.Text;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double real;
            // A real amount of 0 is accepted; only text that cannot be parsed, or a negative
            // value, is refused.
            if (!double.TryParse(Communal.StringReplace(textBoxRealMoney.Text), out real) || real < 0)
            {
                MessageBox.Show("实有金额必须为有效的数字");
                DialogResult = DialogResult.None;
                textBoxRealMoney.Focus();
            }
            else if (isLogin() && !new UserAdminBLL().CheckuserPassWord(getUserName(), getPassWord()))
            {
                MessageBox.Show("帐号或密码错误");
                DialogResult = DialogResult.None;
                textBoxPassWord.Focus();
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
