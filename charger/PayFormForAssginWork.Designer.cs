namespace charger
{
    partial class PayFormForAssginWork
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlPay = new System.Windows.Forms.TabControl();
            this.tabPageMoney = new System.Windows.Forms.TabPage();
            this.textBoxPayMoney = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPageMember = new System.Windows.Forms.TabPage();
            this.textBoxCount = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxPassWord = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxMoney = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CardNoTextBox = new NewComponet.UnpasteMaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxCustomerInfo = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCannel = new System.Windows.Forms.Button();
            this.myListView = new MyListView.MyListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ModifyThisChargeInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ModifyAllChargeInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.comboBoxappraisai = new System.Windows.Forms.ComboBox();
            this.textBoxChangeMoney = new System.Windows.Forms.TextBox();
            this.tabControlPay.SuspendLayout();
            this.tabPageMoney.SuspendLayout();
            this.tabPageMember.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlPay
            // 
            this.tabControlPay.Controls.Add(this.tabPageMoney);
            this.tabControlPay.Controls.Add(this.tabPageMember);
            this.tabControlPay.Location = new System.Drawing.Point(-1, 167);
            this.tabControlPay.Name = "tabControlPay";
            this.tabControlPay.SelectedIndex = 0;
            this.tabControlPay.Size = new System.Drawing.Size(578, 157);
            this.tabControlPay.TabIndex = 1;
            this.tabControlPay.Tag = "";
            this.tabControlPay.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControlPay_Selected);
            // 
            // tabPageMoney
            // 
            this.tabPageMoney.Controls.Add(this.textBoxPayMoney);
            this.tabPageMoney.Controls.Add(this.label3);
            this.tabPageMoney.Location = new System.Drawing.Point(4, 21);
            this.tabPageMoney.Name = "tabPageMoney";
            this.tabPageMoney.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMoney.Size = new System.Drawing.Size(570, 132);
            this.tabPageMoney.TabIndex = 0;
            this.tabPageMoney.Text = "现金结帐";
            this.tabPageMoney.UseVisualStyleBackColor = true;
            // 
            // textBoxPayMoney
            // 
            this.textBoxPayMoney.Font = new System.Drawing.Font("SimSun", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxPayMoney.Location = new System.Drawing.Point(256, 41);
            this.textBoxPayMoney.Name = "textBoxPayMoney";
            this.textBoxPayMoney.ReadOnly = true;
            this.textBoxPayMoney.Size = new System.Drawing.Size(150, 35);
            this.textBoxPayMoney.TabIndex = 1;
            this.textBoxPayMoney.Enter += new System.EventHandler(this.textBoxPayMoney_Enter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("SimSun", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(130, 44);
            this.label3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 24);
            this.label3.TabIndex = 0;
            this.label3.Text = "收费金额";
            // 
            // tabPageMember
            // 
            this.tabPageMember.Controls.Add(this.textBoxCount);
            this.tabPageMember.Controls.Add(this.label5);
            this.tabPageMember.Controls.Add(this.textBoxPassWord);
            this.tabPageMember.Controls.Add(this.label4);
            this.tabPageMember.Controls.Add(this.textBoxMoney);
            this.tabPageMember.Controls.Add(this.label1);
            this.tabPageMember.Controls.Add(this.CardNoTextBox);
            this.tabPageMember.Controls.Add(this.label2);
            this.tabPageMember.Controls.Add(this.textBoxCustomerInfo);
            this.tabPageMember.Location = new System.Drawing.Point(4, 21);
            this.tabPageMember.Name = "tabPageMember";
            this.tabPageMember.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMember.Size = new System.Drawing.Size(570, 132);
            this.tabPageMember.TabIndex = 1;
            this.tabPageMember.Text = "会员结帐";
            this.tabPageMember.UseVisualStyleBackColor = true;
            // 
            // textBoxCount
            // 
            this.textBoxCount.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxCount.Location = new System.Drawing.Point(473, 17);
            this.textBoxCount.Name = "textBoxCount";
            this.textBoxCount.ReadOnly = true;
            this.textBoxCount.Size = new System.Drawing.Size(82, 23);
            this.textBoxCount.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(366, 18);
            this.label5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 16);
            this.label5.TabIndex = 4;
            this.label5.Text = "折合标准钟数";
            // 
            // textBoxPassWord
            // 
            this.textBoxPassWord.Location = new System.Drawing.Point(77, 48);
            this.textBoxPassWord.Name = "textBoxPassWord";
            this.textBoxPassWord.Size = new System.Drawing.Size(103, 21);
            this.textBoxPassWord.TabIndex = 7;
            this.textBoxPassWord.UseSystemPasswordChar = true;
            this.textBoxPassWord.TextChanged += new System.EventHandler(this.textBoxPassWord_TextChanged);
            this.textBoxPassWord.Leave += new System.EventHandler(this.textBoxPassWord_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(13, 48);
            this.label4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "密  码";
            // 
            // textBoxMoney
            // 
            this.textBoxMoney.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxMoney.Location = new System.Drawing.Point(271, 16);
            this.textBoxMoney.Name = "textBoxMoney";
            this.textBoxMoney.ReadOnly = true;
            this.textBoxMoney.Size = new System.Drawing.Size(82, 23);
            this.textBoxMoney.TabIndex = 3;
            this.textBoxMoney.Enter += new System.EventHandler(this.textBoxMoney_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(191, 17);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "收费金额";
            // 
            // CardNoTextBox
            // 
            this.CardNoTextBox.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CardNoTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.CardNoTextBox.Location = new System.Drawing.Point(77, 16);
            this.CardNoTextBox.Mask = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            this.CardNoTextBox.Name = "CardNoTextBox";
            this.CardNoTextBox.PromptChar = ' ';
            this.CardNoTextBox.Size = new System.Drawing.Size(103, 23);
            this.CardNoTextBox.TabIndex = 1;
            this.CardNoTextBox.TextChanged += new System.EventHandler(this.CardNoTextBox_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(13, 17);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "卡\u3000号";
            // 
            // textBoxCustomerInfo
            // 
            this.textBoxCustomerInfo.Location = new System.Drawing.Point(0, 79);
            this.textBoxCustomerInfo.Multiline = true;
            this.textBoxCustomerInfo.Name = "textBoxCustomerInfo";
            this.textBoxCustomerInfo.ReadOnly = true;
            this.textBoxCustomerInfo.Size = new System.Drawing.Size(570, 53);
            this.textBoxCustomerInfo.TabIndex = 8;
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("SimSun", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonOK.Location = new System.Drawing.Point(114, 334);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(113, 36);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "确认";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCannel
            // 
            this.buttonCannel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCannel.Font = new System.Drawing.Font("SimSun", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonCannel.Location = new System.Drawing.Point(340, 334);
            this.buttonCannel.Name = "buttonCannel";
            this.buttonCannel.Size = new System.Drawing.Size(113, 36);
            this.buttonCannel.TabIndex = 3;
            this.buttonCannel.Text = "取消";
            this.buttonCannel.UseVisualStyleBackColor = true;
            // 
            // myListView
            // 
            this.myListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            this.myListView.ContextMenuStrip = this.contextMenuStrip;
            this.myListView.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myListView.FullRowSelect = true;
            this.myListView.Location = new System.Drawing.Point(-1, 0);
            this.myListView.Name = "myListView";
            this.myListView.Size = new System.Drawing.Size(578, 165);
            this.myListView.TabIndex = 0;
            this.myListView.UseCompatibleStateImageBehavior = false;
            this.myListView.View = System.Windows.Forms.View.Details;
            this.myListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.myListView_MouseUp);
            this.myListView.Leave += new System.EventHandler(this.myListView_Leave);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "单号";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "编号";
            this.columnHeader2.Width = 42;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "员工";
            this.columnHeader3.Width = 67;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "服务";
            this.columnHeader4.Width = 44;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "排钟方式";
            this.columnHeader5.Width = 63;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "开始时间";
            this.columnHeader6.Width = 76;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "结束时间";
            this.columnHeader7.Width = 74;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "小时/次";
            this.columnHeader8.Width = 61;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "金额";
            this.columnHeader9.Width = 51;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "评价";
            this.columnHeader10.Width = 53;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ModifyThisChargeInfoToolStripMenuItem,
            this.ModifyAllChargeInfoToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(167, 48);
            // 
            // ModifyThisChargeInfoToolStripMenuItem
            // 
            this.ModifyThisChargeInfoToolStripMenuItem.Name = "ModifyThisChargeInfoToolStripMenuItem";
            this.ModifyThisChargeInfoToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.ModifyThisChargeInfoToolStripMenuItem.Text = "修改本条收费信息";
            this.ModifyThisChargeInfoToolStripMenuItem.Click += new System.EventHandler(this.ModifyThisChargeInfoToolStripMenuItem_Click);
            // 
            // ModifyAllChargeInfoToolStripMenuItem
            // 
            this.ModifyAllChargeInfoToolStripMenuItem.Name = "ModifyAllChargeInfoToolStripMenuItem";
            this.ModifyAllChargeInfoToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.ModifyAllChargeInfoToolStripMenuItem.Text = "修改所有收费信息";
            this.ModifyAllChargeInfoToolStripMenuItem.Click += new System.EventHandler(this.ModifyAllChargeInfoToolStripMenuItem_Click);
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxNumber.Location = new System.Drawing.Point(212, 73);
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.Size = new System.Drawing.Size(76, 21);
            this.textBoxNumber.TabIndex = 2;
            this.textBoxNumber.TabStop = false;
            this.textBoxNumber.Visible = false;
            this.textBoxNumber.Leave += new System.EventHandler(this.textBoxNumber_Leave);
            this.textBoxNumber.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxNumber_Validating);
            // 
            // comboBoxappraisai
            // 
            this.comboBoxappraisai.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxappraisai.FormattingEnabled = true;
            this.comboBoxappraisai.Items.AddRange(new object[] {
            "满意",
            "一般",
            "不满意"});
            this.comboBoxappraisai.Location = new System.Drawing.Point(393, 94);
            this.comboBoxappraisai.Name = "comboBoxappraisai";
            this.comboBoxappraisai.Size = new System.Drawing.Size(115, 20);
            this.comboBoxappraisai.TabIndex = 5;
            this.comboBoxappraisai.TabStop = false;
            this.comboBoxappraisai.Visible = false;
            this.comboBoxappraisai.Leave += new System.EventHandler(this.comboBoxappraisai_Leave);
            // 
            // textBoxChangeMoney
            // 
            this.textBoxChangeMoney.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxChangeMoney.Location = new System.Drawing.Point(303, 128);
            this.textBoxChangeMoney.Name = "textBoxChangeMoney";
            this.textBoxChangeMoney.Size = new System.Drawing.Size(82, 21);
            this.textBoxChangeMoney.TabIndex = 6;
            this.textBoxChangeMoney.TabStop = false;
            this.textBoxChangeMoney.Visible = false;
            this.textBoxChangeMoney.Leave += new System.EventHandler(this.textBoxChangeMoney_Leave);
            this.textBoxChangeMoney.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxChangeMoney_Validating);
            // 
            // PayFormForAssginWork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCannel;
            this.ClientSize = new System.Drawing.Size(577, 386);
            this.Controls.Add(this.textBoxChangeMoney);
            this.Controls.Add(this.comboBoxappraisai);
            this.Controls.Add(this.textBoxNumber);
            this.Controls.Add(this.myListView);
            this.Controls.Add(this.buttonCannel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.tabControlPay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PayFormForAssginWork";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "结帐";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PayFormForAssginWork_FormClosed);
            this.tabControlPay.ResumeLayout(false);
            this.tabPageMoney.ResumeLayout(false);
            this.tabPageMoney.PerformLayout();
            this.tabPageMember.ResumeLayout(false);
            this.tabPageMember.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabControlPay;
        private System.Windows.Forms.TabPage tabPageMoney;
        private System.Windows.Forms.TabPage tabPageMember;
        private System.Windows.Forms.TextBox textBoxPayMoney;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxCustomerInfo;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCannel;
        private MyListView.MyListView myListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.TextBox textBoxNumber;
        private System.Windows.Forms.ComboBox comboBoxappraisai;
        private System.Windows.Forms.TextBox textBoxChangeMoney;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ModifyThisChargeInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ModifyAllChargeInfoToolStripMenuItem;
        private System.Windows.Forms.TextBox textBoxCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxPassWord;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxMoney;
        private System.Windows.Forms.Label label1;
        private NewComponet.UnpasteMaskedTextBox CardNoTextBox;
        private System.Windows.Forms.Label label2;
    }
}
