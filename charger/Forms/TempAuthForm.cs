/*
 * Shows a modal dialog in which a second user logs in to grant a one-off permission.
 * buttonOK_Click checks the typed name and password with UserAdminBLL.UserLogin, then looks for
 * right 32 in the returned list. A thrown exception or a missing right shows a message and sets
 * DialogResult to None, which keeps the dialog open for another try. Only a passing check sets
 * IsAllowed to true and closes with OK, so the caller can test either one.
 */
namespace charger
{
    using charger.BLL;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 临时授权:由有"修改消费记录"权限的用户输入用户名和密码后允许修改
    /// </summary>
    public class TempAuthForm : Form
    {
        /// <summary>
        /// Right number 32 is "修改消费记录" in UserLimit's table, where each name's number is its index
        /// plus one.
        /// </summary>
        private const int ModifyCostRecordRight = 32;
        private IContainer components;
        private Label labelInfo;
        private TextBox textBoxInfo;
        private Label labelUserName;
        private TextBox textBoxUserName;
        private Label labelPassWord;
        private TextBox textBoxPassWord;
        private Button buttonOK;
        private Button buttonCancel;
        public bool IsAllowed;

        public TempAuthForm(string description)
        {
            this.InitializeComponent();
            this.textBoxInfo.Text = description;
            // Cancel closes the dialog without touching this field, so it stays false unless
            // buttonOK_Click succeeds.
            this.IsAllowed = false;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            List<int> rights;
            try
            {
                rights = new UserAdminBLL().UserLogin(this.textBoxUserName.Text, this.textBoxPassWord.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("用户名或密码错误 " + ex.Message);
                base.DialogResult = DialogResult.None;
                return;
            }
            if (!rights.Contains(ModifyCostRecordRight))
            {
                MessageBox.Show("该用户没有修改消费记录的权限");
                base.DialogResult = DialogResult.None;
                return;
            }
            this.IsAllowed = true;
            base.DialogResult = DialogResult.OK;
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
            this.labelInfo = new System.Windows.Forms.Label();
            this.textBoxInfo = new System.Windows.Forms.TextBox();
            this.labelUserName = new System.Windows.Forms.Label();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.labelPassWord = new System.Windows.Forms.Label();
            this.textBoxPassWord = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new System.Drawing.Point(12, 12);
            this.labelInfo.Text = "修改内容";
            this.textBoxInfo.Location = new System.Drawing.Point(14, 30);
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.ReadOnly = true;
            this.textBoxInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxInfo.Size = new System.Drawing.Size(300, 90);
            this.textBoxInfo.TabStop = false;
            this.labelUserName.AutoSize = true;
            this.labelUserName.Location = new System.Drawing.Point(40, 136);
            this.labelUserName.Text = "授权用户";
            this.textBoxUserName.Location = new System.Drawing.Point(110, 132);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(150, 21);
            this.textBoxUserName.TabIndex = 0;
            this.labelPassWord.AutoSize = true;
            this.labelPassWord.Location = new System.Drawing.Point(40, 166);
            this.labelPassWord.Text = "密码";
            this.textBoxPassWord.Location = new System.Drawing.Point(110, 162);
            this.textBoxPassWord.Name = "textBoxPassWord";
            this.textBoxPassWord.PasswordChar = '*';
            this.textBoxPassWord.Size = new System.Drawing.Size(150, 21);
            this.textBoxPassWord.TabIndex = 1;
            this.buttonOK.Location = new System.Drawing.Point(70, 200);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(180, 200);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            base.AcceptButton = this.buttonOK;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.buttonCancel;
            base.ClientSize = new System.Drawing.Size(330, 240);
            base.Controls.Add(this.labelInfo);
            base.Controls.Add(this.textBoxInfo);
            base.Controls.Add(this.labelUserName);
            base.Controls.Add(this.textBoxUserName);
            base.Controls.Add(this.labelPassWord);
            base.Controls.Add(this.textBoxPassWord);
            base.Controls.Add(this.buttonOK);
            base.Controls.Add(this.buttonCancel);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "TempAuthForm";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "临时授权";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
