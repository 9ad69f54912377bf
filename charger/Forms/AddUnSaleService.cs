/*
 * A modal dialog for choosing one service to exclude from discounts. Load lists every service name
 * from ServiceKindBLL in a drop-down list. OK closes the dialog only when a name is selected. The
 * caller then reads the choice through GetData.
 */
namespace charger
{
    using charger.BLL;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 添加不打折的服务项目
    /// </summary>
    public class AddUnSaleService : Form
    {
        private IContainer components;
        private Label label1;
        private ComboBox comboBoxServiceName;
        private Button buttonOK;
        private Button buttonCancel;

        public AddUnSaleService()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The items are added at Load and not in the constructor, so the list is built when the
        /// form is first shown.
        /// </summary>
        private void AddUnSaleService_Load(object sender, EventArgs e)
        {
            foreach (ServiceKind kind in new ServiceKindBLL().GetAllServiceKind())
            {
                this.comboBoxServiceName.Items.Add(kind.serviceKindName);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With the DropDownList style, Text can only be empty when nothing is selected, for
            // example when there are no service kinds.
            if (this.comboBoxServiceName.Text == "")
            {
                MessageBox.Show("项目名称不能为空");
                base.DialogResult = DialogResult.None;
            }
            else
            {
                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Returns only the selected name; the caller should read it after a DialogResult of OK.
        /// </summary>
        public UnSaleServiceDataType GetData()
        {
            return new UnSaleServiceDataType { serviceName = this.comboBoxServiceName.Text };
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
            this.comboBoxServiceName = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 33);
            this.label1.Text = "项目名称";
            this.comboBoxServiceName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxServiceName.Location = new System.Drawing.Point(108, 30);
            this.comboBoxServiceName.Name = "comboBoxServiceName";
            this.comboBoxServiceName.Size = new System.Drawing.Size(106, 20);
            this.comboBoxServiceName.TabIndex = 1;
            this.buttonOK.Location = new System.Drawing.Point(47, 83);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(139, 83);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(258, 136);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.comboBoxServiceName);
            base.Controls.Add(this.buttonOK);
            base.Controls.Add(this.buttonCancel);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "AddUnSaleService";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加记录";
            base.Load += new EventHandler(this.AddUnSaleService_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
