/*
 * Cash consumption dialog that collects priced service lines. Each line records a service, a staff
 * member, an assignment mode, a count, an amount and an appraisal. CountLine prices a line from
 * the service's unit price and the current discount, then runs it through the enabled plug-ins.
 * Added lines live in expenditureList. RepriceLines rebuilds the list view from that list in the
 * same order, so row i is always expenditureList[i], and it keeps amounts the user typed by hand.
 * Subclasses can change the discount, member flag and printout through the virtual methods and
 * reach panelTop and expenditureList.
 */
namespace charger
{
    using charger.BLL;
    using PlugsInInterface;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 现金消费:逐条录入服务项目、技师、排钟方式、钟数、金额和评价
    /// </summary>
    public class ProvisionalCharge : Form
    {
        /// <summary>
        /// Lines store mode and appraisal as 1-based codes, so code c is shown as modeText[c - 1]
        /// and appraisaiText[c - 1].
        /// </summary>
        private static readonly string[] modeText = { "点钟", "轮钟", "不排钟" };
        private static readonly string[] appraisaiText = { "满意", "一般", "不满意" };
        private IContainer components;
        protected Panel panelTop;
        private Panel panelLines;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private ComboBox comboBoxService;
        private ComboBox comboBoxStaff;
        private ComboBox comboBoxMode;
        private TextBox textBoxNumber;
        private TextBox textBoxMoney;
        private ComboBox comboBoxAppraisai;
        private Button buttonAdd;
        private Button buttonDelete;
        private ListView listViewLines;
        private Label labelTotal;
        private Button buttonOK;
        private Button buttonCancel;
        /// <summary>
        /// Both lists are filled in the same order as their combo boxes, so a combo's SelectedIndex
        /// indexes them directly.
        /// </summary>
        private List<ServiceKind> services;
        private List<Staff> staffs;
        /// <summary>
        /// Null when plug-in loading threw; lines are then priced without plug-ins.
        /// </summary>
        private PlugsAdmin plugsAdmin;
        private ServiceKindBLL ServiceKindBLL_;
        protected List<Expenditure> expenditureList;

        public ProvisionalCharge()
        {
            this.InitializeComponent();
            this.ServiceKindBLL_ = new ServiceKindBLL();
            this.expenditureList = new List<Expenditure>();
            //搜索插件
            try
            {
                // Any exception during plug-in discovery is swallowed so the form still opens.
                this.plugsAdmin = new PlugsAdmin();
            }
            catch
            {
                this.plugsAdmin = null;
            }
        }

        private void ProvisionalCharge_Load(object sender, EventArgs e)
        {
            this.services = this.ServiceKindBLL_.GetAllServiceKind();
            foreach (ServiceKind kind in this.services)
            {
                this.comboBoxService.Items.Add(kind.serviceKindName);
            }
            this.staffs = new StaffBLL().GetAllStaff();
            foreach (Staff staff in this.staffs)
            {
                this.comboBoxStaff.Items.Add(staff.staffId + " " + staff.staffName);
            }
            // Index 2 selects "不排钟", stored on a line as mode 3. Index 1 selects "一般", stored as
            // appraisal 2.
            this.comboBoxMode.SelectedIndex = 2;
            this.comboBoxAppraisai.SelectedIndex = 1;
        }

        /// <summary>
        /// 折扣,现金消费不打折
        /// </summary>
        protected virtual double GetAgio()
        {
            // Percent: 100 leaves the price unchanged in CountLine.
            return 100;
        }

        protected virtual bool IsMember()
        {
            return false;
        }

        /// <summary>
        /// 按单价、钟数、折扣和启用的插件计算应收金额
        /// </summary>
        private double CountLine(ServiceKind sk, double number)
        {
            ServiceInfo sinfo = new ServiceInfo();
            sinfo.ServiceName = sk.serviceKindName;
            sinfo.price = sk.price;
            sinfo.serviceTime = sk.time;
            sinfo.chargerMode = sk.chargeMode;
            sinfo.number = number;
            sinfo.agio = this.GetAgio();
            sinfo.IsMember = this.IsMember();
            sinfo.TimeTo = DateTime.Now;
            // A unit lasts sk.time minutes when chargeMode is 1, otherwise 60. For example, 1.5
            // units of a 45-minute service give a 67.5-minute window, and 1.5 units in the other
            // mode give 90 minutes.
            sinfo.TimeFrom = sinfo.TimeTo.AddMinutes(-number * (sk.chargeMode == 1 ? sk.time : 60));
            sinfo.Time = (sinfo.TimeTo - sinfo.TimeFrom).TotalMinutes;
            // Base amount before plug-ins: price 80, number 1.5 and agio 100 give 120.
            sinfo.money = sk.price * number * (sinfo.agio / 100);
            if (this.plugsAdmin != null)
            {
                // Plug-ins may rewrite any field, but only money is returned to the caller.
                sinfo = this.plugsAdmin.CountMoney(sinfo);
            }
            return sinfo.money;
        }

        /// <summary>
        /// Handles service selection and count edits. The amount box is refilled only when a
        /// service is chosen and the count parses; otherwise its text is left alone.
        /// </summary>
        private void line_Changed(object sender, EventArgs e)
        {
            double number;
            if (this.comboBoxService.SelectedIndex >= 0 && double.TryParse(Communal.StringReplace(this.textBoxNumber.Text), out number))
            {
                this.textBoxMoney.Text = this.CountLine(this.services[this.comboBoxService.SelectedIndex], number).ToString();
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            double number, money;
            if (this.comboBoxService.SelectedIndex < 0 || this.comboBoxStaff.SelectedIndex < 0)
            {
                MessageBox.Show("请选择服务项目和技师");
                return;
            }
            if (!double.TryParse(Communal.StringReplace(this.textBoxNumber.Text), out number) || number <= 0.0)
            {
                MessageBox.Show("钟数必须为大于0的数字");
                return;
            }
            // Zero is allowed for the amount, but the count must be positive.
            if (!double.TryParse(Communal.StringReplace(this.textBoxMoney.Text), out money) || money < 0.0)
            {
                MessageBox.Show("金额必须为有效的数字");
                return;
            }
            ServiceKind sk = this.services[this.comboBoxService.SelectedIndex];
            Staff staff = this.staffs[this.comboBoxStaff.SelectedIndex];
            Expenditure exp = new Expenditure();
            // The service kind id; RepriceLines and getDataForPrint look the service up again
            // through it.
            exp.Id = sk.Id;
            exp.price = sk.price;
            exp.number = number;
            exp.realNum = number;
            exp.money = money;
            exp.staffId = staff.staffId;
            exp.staffName = staff.staffName;
            exp.mode = this.comboBoxMode.SelectedIndex + 1;
            exp.Appraisal = this.comboBoxAppraisai.SelectedIndex + 1;
            // Marks a hand override. If the computed price is 120, typing 100 sets it to true,
            // while typing 120.004 leaves it false because the difference is below the 0.005
            // tolerance.
            exp.isModify = Math.Abs(money - this.CountLine(sk, number)) >= 0.005;
            this.expenditureList.Add(exp);
            this.RepriceLines();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Going backwards keeps the indices still to be checked valid after each RemoveAt.
            // This relies on row i matching expenditureList[i].
            for (int i = this.listViewLines.Items.Count - 1; i >= 0; i--)
            {
                if (this.listViewLines.Items[i].Selected)
                {
                    this.expenditureList.RemoveAt(i);
                }
            }
            this.RepriceLines();
        }

        /// <summary>
        /// 重新计算应收金额:未修改的按应收金额收费,修改过的记下应收金额
        /// </summary>
        protected void RepriceLines()
        {
            // Every line is repriced at current settings. Unmodified lines take the new price,
            // overridden lines keep their amount, and Cost always holds the computed price.
            this.listViewLines.Items.Clear();
            foreach (Expenditure exp in this.expenditureList)
            {
                ServiceKind sk = this.ServiceKindBLL_.FindServiceKindById(exp.Id);
                double cost = this.CountLine(sk, exp.number);
                if (!exp.isModify)
                {
                    exp.money = cost;
                }
                exp.Cost = cost;
                // Recomputed so an override that now equals the computed price counts as
                // unmodified again.
                exp.isModify = Math.Abs(exp.money - cost) >= 0.005;
                ListViewItem item = this.listViewLines.Items.Add(sk.serviceKindName);
                item.SubItems.Add(exp.price.ToString());
                item.SubItems.Add(exp.number.ToString());
                item.SubItems.Add(exp.money.ToString());
                item.SubItems.Add(exp.staffId + " " + exp.staffName);
                item.SubItems.Add(modeText[exp.mode - 1]);
                item.SubItems.Add(appraisaiText[exp.Appraisal - 1]);
            }
            this.labelTotal.Text = "合计: " + this.getMoney().ToString() + " 元";
        }

        protected virtual bool CheckInput()
        {
            // If nothing was added but a service is selected, OK first tries to add the current
            // input as a line. That attempt can still fail validation.
            if (this.expenditureList.Count == 0 && this.comboBoxService.SelectedIndex >= 0)
            {
                this.buttonAdd_Click(this, EventArgs.Empty);
            }
            if (this.expenditureList.Count == 0)
            {
                MessageBox.Show("请添加消费项目");
                return false;
            }
            return true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!this.CheckInput())
            {
                // None keeps the modal dialog open; OK closes it.
                base.DialogResult = DialogResult.None;
            }
            else
            {
                base.DialogResult = DialogResult.OK;
            }
        }

        public List<Expenditure> GetExpenditureList()
        {
            // Returns the form's own list, so changes by the caller affect getMoney and later
            // repricing.
            return this.expenditureList;
        }

        public double getMoney()
        {
            // Sums stored amounts, including hand overrides.
            double money = 0;
            foreach (Expenditure exp in this.expenditureList)
            {
                money += exp.money;
            }
            return money;
        }

        public virtual DataForPrint getDataForPrint()
        {
            DataForPrint data = new DataForPrint();
            // Cash sales print with no card number or customer name.
            data.isMember = false;
            data.costkind = 1;
            data.Time = DateTime.Now;
            data.userName = ThisUserRight.UserName;
            data.cardNo = "";
            data.customerName = "";
            data.chargeInfo = new List<chargeInfoForPrint>();
            foreach (Expenditure exp in this.expenditureList)
            {
                chargeInfoForPrint info = new chargeInfoForPrint();
                info.serviceKindName = this.ServiceKindBLL_.FindServiceKindById(exp.Id).serviceKindName;
                info.price = exp.price;
                info.Number = exp.number;
                info.money = exp.money;
                info.staff = exp.staffId + " " + exp.staffName;
                info.mode = modeText[exp.mode - 1];
                info.appraisai = appraisaiText[exp.Appraisal - 1];
                data.chargeInfo.Add(info);
            }
            data.Money = this.getMoney();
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
        /// Creates an auto-sized label at the given position.
        /// </summary>
        private static Label NewLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Text = text;
            return label;
        }

        private static ComboBox NewComboBox(string name, int x, int y, int width)
        {
            ComboBox box = new ComboBox();
            // DropDownList blocks free typing, so SelectedIndex is either a real item or -1.
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.Location = new Point(x, y);
            box.Name = name;
            box.Size = new Size(width, 20);
            return box;
        }

        /// <summary>
        /// Builds the layout in code. panelTop is docked at the top with zero height, and every
        /// control sits on panelLines.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelLines = new System.Windows.Forms.Panel();
            this.label1 = NewLabel("服务项目", 10, 14);
            this.label2 = NewLabel("技师", 196, 14);
            this.label3 = NewLabel("排钟方式", 366, 14);
            this.label4 = NewLabel("钟数", 10, 44);
            this.label5 = NewLabel("金额", 136, 44);
            this.label6 = NewLabel("评价", 256, 44);
            this.comboBoxService = NewComboBox("comboBoxService", 70, 10, 110);
            this.comboBoxStaff = NewComboBox("comboBoxStaff", 230, 10, 120);
            this.comboBoxMode = NewComboBox("comboBoxMode", 426, 10, 80);
            this.comboBoxAppraisai = NewComboBox("comboBoxAppraisai", 290, 40, 80);
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.textBoxMoney = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.listViewLines = new System.Windows.Forms.ListView();
            this.labelTotal = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            this.panelLines.SuspendLayout();
            base.SuspendLayout();
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Height = 0;
            this.panelTop.Name = "panelTop";
            this.panelLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLines.Name = "panelLines";
            this.comboBoxMode.Items.AddRange(modeText);
            this.comboBoxAppraisai.Items.AddRange(appraisaiText);
            this.comboBoxService.SelectedIndexChanged += new System.EventHandler(this.line_Changed);
            this.textBoxNumber.Location = new System.Drawing.Point(70, 40);
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.Size = new System.Drawing.Size(56, 21);
            this.textBoxNumber.Text = "1";
            this.textBoxNumber.TextChanged += new System.EventHandler(this.line_Changed);
            this.textBoxMoney.Location = new System.Drawing.Point(170, 40);
            this.textBoxMoney.Name = "textBoxMoney";
            this.textBoxMoney.Size = new System.Drawing.Size(76, 21);
            this.buttonAdd.Location = new System.Drawing.Point(386, 39);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.Text = "添加";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            this.buttonDelete.Location = new System.Drawing.Point(466, 39);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.Text = "删除";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            this.listViewLines.Columns.Add("服务项目", 90);
            this.listViewLines.Columns.Add("价格", 60);
            this.listViewLines.Columns.Add("钟数", 50);
            this.listViewLines.Columns.Add("金额", 60);
            this.listViewLines.Columns.Add("技师", 120);
            this.listViewLines.Columns.Add("排钟方式", 70);
            this.listViewLines.Columns.Add("评价", 60);
            this.listViewLines.FullRowSelect = true;
            this.listViewLines.Location = new System.Drawing.Point(10, 72);
            this.listViewLines.Name = "listViewLines";
            this.listViewLines.Size = new System.Drawing.Size(530, 150);
            this.listViewLines.View = System.Windows.Forms.View.Details;
            this.labelTotal.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.labelTotal.Location = new System.Drawing.Point(10, 234);
            this.labelTotal.Size = new System.Drawing.Size(260, 20);
            this.labelTotal.Text = "合计: 0 元";
            this.buttonOK.Location = new System.Drawing.Point(386, 232);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(466, 232);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.panelLines.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.label1, this.comboBoxService, this.label2, this.comboBoxStaff, this.label3, this.comboBoxMode,
                this.label4, this.textBoxNumber, this.label5, this.textBoxMoney, this.label6, this.comboBoxAppraisai,
                this.buttonAdd, this.buttonDelete, this.listViewLines, this.labelTotal, this.buttonOK, this.buttonCancel });
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.buttonCancel;
            base.ClientSize = new System.Drawing.Size(552, 266);
            base.Controls.Add(this.panelLines);
            base.Controls.Add(this.panelTop);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ProvisionalCharge";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "现金消费";
            base.Load += new EventHandler(this.ProvisionalCharge_Load);
            this.panelTop.ResumeLayout(false);
            this.panelLines.ResumeLayout(false);
            this.panelLines.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
