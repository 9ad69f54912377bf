using System;
using System.Drawing;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 添加服务项目：名称、说明、计费方式（按次/按小时）、价格、每次分钟数
    /// </summary>
    public class AddServiceKindForm : Form
    {
        private TextBox textBoxName;
        private TextBox textBoxDescription;
        private ComboBox comboBoxChargeMode;
        private TextBox textBoxPrice;
        private TextBox textBoxTime;
        private Button buttonOk;
        private Button buttonCancel;

        public AddServiceKindForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            string[] texts = { "项目名称", "服务说明", "计费方式", "收费标准(元)", "服务时长(分钟)" };
            for (int i = 0; i < texts.Length; i++)
            {
                this.Controls.Add(new Label { AutoSize = true, Text = texts[i], Location = new Point(30, 23 + i * 30) });
            }
            this.textBoxName = new TextBox { Location = new Point(130, 20), Size = new Size(150, 21) };
            this.textBoxDescription = new TextBox { Location = new Point(130, 50), Size = new Size(150, 21) };
            this.comboBoxChargeMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(130, 80), Size = new Size(150, 20) };
            this.comboBoxChargeMode.Items.AddRange(new object[] { "按次计费", "按小时计费" });
            this.comboBoxChargeMode.SelectedIndex = 0;
            this.textBoxPrice = new TextBox { Location = new Point(130, 110), Size = new Size(150, 21) };
            this.textBoxTime = new TextBox { Location = new Point(130, 140), Size = new Size(150, 21), Text = "60" };
            this.buttonOk = new Button { DialogResult = DialogResult.OK, Location = new Point(70, 185), Size = new Size(75, 23), Text = "确定" };
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.buttonCancel = new Button { DialogResult = DialogResult.Cancel, Location = new Point(170, 185), Size = new Size(75, 23), Text = "取消" };
            this.Controls.AddRange(new Control[] { this.textBoxName, this.textBoxDescription, this.comboBoxChargeMode, this.textBoxPrice, this.textBoxTime, this.buttonOk, this.buttonCancel });
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 230);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "添加服务项目";
            this.ResumeLayout(false);
        }

        public ServiceKind GetServiceKind()
        {
            return new ServiceKind
            {
                serviceKindName = textBoxName.Text,
                description = textBoxDescription.Text,
                chargeMode = comboBoxChargeMode.SelectedIndex + 1,
                price = double.Parse(Communal.StringReplace(textBoxPrice.Text)),
                time = double.Parse(Communal.StringReplace(textBoxTime.Text))
            };
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            double number;
            if (textBoxName.Text == "")
            {
                MessageBox.Show("项目名称不能为空");
                DialogResult = DialogResult.None;
            }
            else if (!double.TryParse(Communal.StringReplace(textBoxPrice.Text), out number) || !double.TryParse(Communal.StringReplace(textBoxTime.Text), out number))
            {
                MessageBox.Show("收费标准和服务时长必须是有效的数字");
                DialogResult = DialogResult.None;
            }
        }
    }
}
