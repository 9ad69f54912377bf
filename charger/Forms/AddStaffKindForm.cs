/*
 * A dialog that collects a staff kind's name and description. The OK button keeps the dialog open
 * while the name is empty, and the caller reads the entered values through GetStaffKind. The
 * cancel button and the Escape key close it with DialogResult.Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace charger
{
    public class AddStaffKindForm : Form
    {
        private IContainer components;
        private Label label2;
        private Label label3;
        private TextBox textBoxDescription;
        private TextBox textBoxStaffKindName;
        private Button buttonOk;
        private Button buttonCannnel;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.textBoxStaffKindName = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCannnel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(61, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "类型说明";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(61, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "类型名称";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(133, 78);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(99, 21);
            this.textBoxDescription.TabIndex = 3;
            // 
            // textBoxStaffKindName
            // 
            this.textBoxStaffKindName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBoxStaffKindName.Location = new System.Drawing.Point(133, 46);
            this.textBoxStaffKindName.Name = "textBoxStaffKindName";
            this.textBoxStaffKindName.Size = new System.Drawing.Size(99, 21);
            this.textBoxStaffKindName.TabIndex = 1;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(63, 130);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Text = "确认添加";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCannnel
            // 
            this.buttonCannnel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCannnel.Location = new System.Drawing.Point(157, 130);
            this.buttonCannnel.Name = "buttonCannnel";
            this.buttonCannnel.Size = new System.Drawing.Size(75, 23);
            this.buttonCannnel.TabIndex = 5;
            this.buttonCannnel.Text = "取消";
            this.buttonCannnel.UseVisualStyleBackColor = true;
            // 
            // AddStaffKindForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCannnel;
            this.ClientSize = new System.Drawing.Size(292, 206);
            this.Controls.Add(this.buttonCannnel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.textBoxStaffKindName);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AddStaffKindForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加员工类型";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public AddStaffKindForm() {
            InitializeComponent();
        }
        public StaffKind GetStaffKind() {
            return new StaffKind(textBoxStaffKindName.Text, textBoxDescription.Text);
        }

        private void buttonOk_Click(object sender, EventArgs e) {
            // Only an empty string is rejected; a name made only of spaces passes.
            if (textBoxStaffKindName.Text == "") {
                MessageBox.Show("类型名称不能为空");
                // Setting DialogResult to None keeps the modal dialog open so the name can be
                // corrected.
                DialogResult = DialogResult.None;
                textBoxStaffKindName.Focus();

            } else {
                // Assigning OK closes the modal dialog, since buttonOk has no DialogResult of its
                // own.
                DialogResult = DialogResult.OK;
            }
        }

    }
}
