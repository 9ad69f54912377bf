/*
 * A dialog that picks a service kind and a numeric hours-or-count value. The kinds are loaded once
 * in the constructor and kept in serviceKinds, in the same order as the combo box items. That
 * order lets getServiceId map the selected index back to a kind's Id. Both getters should be
 * called only after OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using charger.BLL;

namespace charger
{
    /// <summary>
    /// 增加附加项目：选择服务项目和小时/次数
    /// </summary>
    public class AppendServiceForm : Form
    {
        private Label label1;
        private Label label2;
        private ComboBox comboBoxServiceKind;
        private TextBox textBoxNumber;
        private Button buttonOK;
        private Button buttonCancel;
        /// <summary>
        /// Its index order must match comboBoxServiceKind.Items, because getServiceId indexes this
        /// list with SelectedIndex.
        /// </summary>
        private List<ServiceKind> serviceKinds;

        public AppendServiceForm()
        {
            InitializeComponent();
            serviceKinds = new ServiceKindBLL().GetAllServiceKind();
            foreach (ServiceKind s in serviceKinds)
            {
                comboBoxServiceKind.Items.Add(s.serviceKindName);
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxServiceKind = new System.Windows.Forms.ComboBox();
            this.textBoxNumber = new System.Windows.Forms.TextBox();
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
            this.label1.Text = "项    目";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.Text = "小时/ 次";
            // 
            // comboBoxServiceKind
            // 
            this.comboBoxServiceKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxServiceKind.Location = new System.Drawing.Point(95, 20);
            this.comboBoxServiceKind.Name = "comboBoxServiceKind";
            this.comboBoxServiceKind.Size = new System.Drawing.Size(99, 20);
            this.comboBoxServiceKind.TabIndex = 0;
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.Location = new System.Drawing.Point(95, 50);
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.Size = new System.Drawing.Size(99, 21);
            this.textBoxNumber.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(32, 90);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "确认";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(126, 90);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // AppendServiceForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(234, 135);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxNumber);
            this.Controls.Add(this.comboBoxServiceKind);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppendServiceForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "增加附加项目";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public long getServiceId()
        {
            // This throws when SelectedIndex is -1; buttonOK_Click only lets the dialog close with
            // OK once a selection exists.
            return serviceKinds[comboBoxServiceKind.SelectedIndex].Id;
        }

        public double getNumber()
        {
            // This relies on GetNumberForm.CheckNumber having accepted the same text box in
            // buttonOK_Click.
            return double.Parse(Communal.StringReplace(textBoxNumber.Text));
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (comboBoxServiceKind.SelectedIndex < 0)
            {
                MessageBox.Show("请选择服务项目");
                DialogResult = DialogResult.None;
            }
            else if (!GetNumberForm.CheckNumber(textBoxNumber))
            {
                // No message is shown here, so any user feedback for a bad number comes from
                // CheckNumber itself.
                DialogResult = DialogResult.None;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
