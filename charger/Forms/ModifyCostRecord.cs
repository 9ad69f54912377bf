/*
 * Edits one consumption record in a modal dialog. The caller assigns costRecord and calls
 * SetByCostrecord to fill the controls, then shows the form. After an OK result it calls
 * GetCostRecord, which parses the numbers without checks because buttonOK_Click has already
 * validated them. Fields not on screen, such as Id, card, time and balance, are copied from
 * costRecord unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 修改会员消费记录: 员工、项目、小时/次、金额、赠送金额、操作、方式(记录编号不变)
    /// </summary>
    public class ModifyCostRecord : Form
    {
        public CostInfo costRecord;
        /// <summary>
        /// Parallel to comboBoxServiceKind's items: index 0 holds 0 for "无", and each later index
        /// holds the Id of the kind shown at that position.
        /// </summary>
        private List<long> serviceIds = new List<long>();
        private Label labelRecord;
        private TextBox textBoxStaffId;
        private ComboBox comboBoxServiceKind;
        private TextBox textBoxNumber;
        private TextBox textBoxMoney;
        private TextBox textBoxPresentMoney;
        private TextBox textBoxOperation;
        private ComboBox comboBoxMode;
        private Button buttonOK;
        private Button buttonCancel;

        public ModifyCostRecord()
        {
            InitializeComponent();
            serviceIds.Add(0);
            comboBoxServiceKind.Items.Add("无");
            foreach (ServiceKind kind in new ServiceKindBLL().GetAllServiceKind())
            {
                serviceIds.Add(kind.Id);
                comboBoxServiceKind.Items.Add(kind.serviceKindName);
            }
        }

        /// <summary>
        /// 用 costRecord 填写界面
        /// </summary>
        public void SetByCostrecord()
        {
            labelRecord.Text = "记录编号 " + costRecord.Id.ToString() + "  " + costRecord.customerName + " 卡号 " + costRecord.cardNo + "  " + costRecord.time.ToString();
            textBoxStaffId.Text = costRecord.staffId;
            // A kind not in the list gives IndexOf -1, which Math.Max turns into 0, the "无" entry.
            comboBoxServiceKind.SelectedIndex = Math.Max(0, serviceIds.IndexOf(costRecord.serviceKind));
            textBoxNumber.Text = costRecord.Number.ToString();
            textBoxMoney.Text = costRecord.money.ToString();
            textBoxPresentMoney.Text = costRecord.presentMoney.ToString();
            textBoxOperation.Text = costRecord.operationKind;
            // The mode is used directly as the item index, so the item order "", 点钟, 轮钟, 不排钟
            // doubles as the mode numbering; a value outside the range falls back to the blank
            // item 0.
            comboBoxMode.SelectedIndex = costRecord.mode >= ServiceModeEnum.dianzhong && costRecord.mode <= ServiceModeEnum.nopaizhong ? costRecord.mode : 0;
        }

        /// <summary>
        /// 修改后的记录
        /// </summary>
        public CostInfo GetCostRecord()
        {
            string staffId = Communal.StringReplace(textBoxStaffId.Text);
            Staff staff = new StaffBLL().FindStaffById(staffId);
            // An unchanged id keeps the stored name; a changed id takes the name from the lookup
            // that buttonOK_Click has already confirmed finds a staff.
            string staffName = staffId == costRecord.staffId ? costRecord.staffName : staff.staffName;
            return new CostInfo(costRecord.Id, costRecord.customerName, costRecord.cardNo, costRecord.CustomerKind, costRecord.agio,
                textBoxOperation.Text, costRecord.userName, staffId, staffName, serviceIds[comboBoxServiceKind.SelectedIndex],
                double.Parse(Communal.StringReplace(textBoxNumber.Text)), double.Parse(Communal.StringReplace(textBoxMoney.Text)),
                costRecord.leftMoney, costRecord.time, costRecord.appraisai, comboBoxMode.SelectedIndex,
                double.Parse(Communal.StringReplace(textBoxPresentMoney.Text)));
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double number;
            string staffId = Communal.StringReplace(textBoxStaffId.Text);
            // The lookup runs only for a changed id, so a record whose staff id is left alone can
            // be saved even if that staff no longer exists.
            if (staffId != costRecord.staffId && new StaffBLL().FindStaffById(staffId) == null)
            {
                MessageBox.Show("没有该员工");
                return;
            }
            // number only receives the parse result; each TryParse proves one box parses, and the
            // first failure stops the check.
            if (!double.TryParse(Communal.StringReplace(textBoxNumber.Text), out number)
                || !double.TryParse(Communal.StringReplace(textBoxMoney.Text), out number)
                || !double.TryParse(Communal.StringReplace(textBoxPresentMoney.Text), out number))
            {
                MessageBox.Show("小时/次、金额和赠送金额必须是有效的数字");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private Label AddLabel(string name, string text, int top)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(30, top + 3);
            label.Name = name;
            label.Text = text;
            Controls.Add(label);
            return label;
        }

        private T AddBox<T>(T box, string name, int top) where T : Control
        {
            box.Location = new System.Drawing.Point(120, top);
            box.Name = name;
            box.Size = new System.Drawing.Size(150, 21);
            // Tab order follows creation order, because each box takes the current control count;
            // the staff id box, added after two labels, gets 2.
            box.TabIndex = Controls.Count;
            Controls.Add(box);
            return box;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.labelRecord = AddLabel("labelRecord", "", 12);
            AddLabel("labelStaffId", "员工编号：", 45);
            this.textBoxStaffId = AddBox(new TextBox(), "textBoxStaffId", 45);
            AddLabel("labelServiceKind", "项目：", 75);
            this.comboBoxServiceKind = AddBox(new ComboBox(), "comboBoxServiceKind", 75);
            this.comboBoxServiceKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            AddLabel("labelNumber", "小时/次：", 105);
            this.textBoxNumber = AddBox(new TextBox(), "textBoxNumber", 105);
            AddLabel("labelMoney", "金额：", 135);
            this.textBoxMoney = AddBox(new TextBox(), "textBoxMoney", 135);
            AddLabel("labelPresentMoney", "赠送金额：", 165);
            this.textBoxPresentMoney = AddBox(new TextBox(), "textBoxPresentMoney", 165);
            AddLabel("labelOperation", "操作：", 195);
            this.textBoxOperation = AddBox(new TextBox(), "textBoxOperation", 195);
            AddLabel("labelMode", "方式：", 225);
            this.comboBoxMode = AddBox(new ComboBox(), "comboBoxMode", 225);
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.Items.AddRange(new object[] { "", "点钟", "轮钟", "不排钟" });
            // 
            // buttonOK
            // 
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonOK.Location = new System.Drawing.Point(70, 265);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(170, 265);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // ModifyCostRecord
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(320, 305);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModifyCostRecord";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改消费记录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
