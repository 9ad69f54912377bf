/*
 * Shows a fixed-size about dialog with two labels. Its single button is both AcceptButton and
 * CancelButton, and the click handler closes the form, so Enter, Esc and a click all dismiss it.
 */
namespace charger
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 关于
    /// </summary>
    public class AboutMe : Form
    {
        private Label labelName;
        private Label labelVersion;
        private Button buttonOK;

        private void InitializeComponent()
        {
            this.labelName = new Label();
            this.labelVersion = new Label();
            this.buttonOK = new Button();
            base.SuspendLayout();
            this.labelName.AutoSize = true;
            this.labelName.Font = new Font("宋体", 15f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.labelName.Location = new Point(30, 30);
            this.labelName.Text = "奇俊盲人按摩管理系统";
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new Point(30, 75);
            this.labelVersion.Text = "版本 V3.09";
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(110, 115);
            this.buttonOK.Size = new Size(80, 28);
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            base.AcceptButton = this.buttonOK;
            base.CancelButton = this.buttonOK;
            base.ClientSize = new Size(300, 165);
            base.Controls.Add(this.labelName);
            base.Controls.Add(this.labelVersion);
            base.Controls.Add(this.buttonOK);
            this.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "AboutMe";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "关于";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public AboutMe()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Closing the modal form ends ShowDialog with the button's DialogResult, OK.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
