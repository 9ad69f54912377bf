/*
 * A fixed dialog where the user picks a service kind name from a drop-down list filled on load and
 * enters an allowed timeout value. The OK handler checks both inputs and keeps the dialog open
 * while either is invalid. GetData then reads the same controls and returns them as a
 * TimeOutSetDataType. Timeout text first goes through StringReplace, so full-width digits,
 * letters, minus and dot characters parse as their ASCII forms.
 */
namespace charger
{
    using charger.BLL;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class AddCountNum : Form
    {
        private ServiceKindBLL ServiceKindBLL_;
        private IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxTimeOut;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private ComboBox textBoxServiceName;

        public AddCountNum()
        {
            this.InitializeComponent();
            this.ServiceKindBLL_ = new ServiceKindBLL();
        }

        private void AddCountNum_Load(object sender, EventArgs e)
        {
            // Only names are added, so the selected item's Text is the service kind name and no id
            // is kept.
            List<ServiceKind> list = this.ServiceKindBLL_.GetAllServiceKind();
            foreach (ServiceKind kind in list)
            {
                this.textBoxServiceName.Items.Add(kind.serviceKindName);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (this.textBoxServiceName.Text == "")
            {
                MessageBox.Show("项目名称不能为空");
                this.textBoxServiceName.Focus();
                // buttonOK has no DialogResult set in InitializeComponent, so this assignment
                // decides whether ShowDialog returns; None leaves the dialog open for correction.
                base.DialogResult = DialogResult.None;
            }
            else
            {
                // double.Parse throws on empty or non-numeric text, and the catch below turns that
                // into the "must be a valid number" message.
                try
                {
                    if (double.Parse(this.StringReplace(this.textBoxTimeOut.Text)) < 0.0)
                    {
                        MessageBox.Show("允许超时不能小于0");
                        this.textBoxTimeOut.Focus();
                        base.DialogResult = DialogResult.None;
                    }
                    else
                    {
                        base.DialogResult = DialogResult.OK;
                    }
                }
                catch
                {
                    MessageBox.Show("允许超时必须为有效的数字");
                    this.textBoxTimeOut.Focus();
                    base.DialogResult = DialogResult.None;
                }
            }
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
            this.textBoxTimeOut = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.textBoxServiceName = new System.Windows.Forms.ComboBox();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "项目名称";
            this.textBoxTimeOut.Location = new System.Drawing.Point(108, 75);
            this.textBoxTimeOut.Name = "textBoxTimeOut";
            this.textBoxTimeOut.Size = new System.Drawing.Size(106, 21);
            this.textBoxTimeOut.TabIndex = 3;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(45, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "允许超时";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(139, 131);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonOK.Location = new System.Drawing.Point(47, 131);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.textBoxServiceName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textBoxServiceName.FormattingEnabled = true;
            this.textBoxServiceName.Location = new System.Drawing.Point(108, 30);
            this.textBoxServiceName.Name = "textBoxServiceName";
            this.textBoxServiceName.Size = new System.Drawing.Size(106, 20);
            this.textBoxServiceName.TabIndex = 1;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(258, 184);
            base.Controls.Add(this.textBoxServiceName);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.buttonOK);
            base.Controls.Add(this.textBoxTimeOut);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "AddCountNum";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加记录";
            base.Load += new EventHandler(this.AddCountNum_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private string StringReplace(string str)
        {
            // Each character here sits at the same index as its replacement in banjiao, so IndexOf
            // on this string gives the position to read from the other; the last two entries both
            // map to '.'.
            string quanjiao = "０１２３４５６７８９ａｂｃｄｅｆｇｈｉｊｋｌｍｎｏｐｑｒｓｔｕｖｗｘｙｚＡＢＣＤＥＦＧＨＩＪＫＬＭＮＯＰＱＲＳＴＵＶＷＸＹＺ－。．";
            string banjiao = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ-..";
            if (str == "")
            {
                return str;
            }
            // Each char maps to exactly one char, so the result has the trimmed length; for
            // example "１２．５" becomes "12.5" and "-３" becomes "-3".
            string text = str.Trim();
            char[] chars = text.ToCharArray();
            char[] result = new char[text.Length];
            for (int i = 0; i < chars.Length; i++)
            {
                char c = chars[i];
                int index = quanjiao.IndexOf(c);
                if (index >= 0)
                {
                    result[i] = banjiao[index];
                }
                else
                {
                    result[i] = chars[i];
                }
            }
            return new string(result);
        }

        public TimeOutSetDataType GetData()
        {
            // Parses again without a try, so it relies on buttonOK_Click having already accepted
            // the text.
            return new TimeOutSetDataType { name = this.textBoxServiceName.Text, TimeOut = double.Parse(this.StringReplace(this.textBoxTimeOut.Text)) };
        }
    }
}
