using System;
using System.Drawing;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 数据清理：各类记录保留的月数，0为不清理
    /// </summary>
    public class ClearDateForm : Form
    {
        private NumericUpDown[] numericMonths = new NumericUpDown[4];
        private Button buttonOk;
        private Button buttonCancel;

        public ClearDateForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Controls.Add(new Label { AutoSize = true, Text = "清理多少个月以前的记录（0为不清理）", Location = new Point(30, 15) });
            string[] texts = { "散客消费记录", "会员消费记录", "操作记录", "交班记录" };
            for (int i = 0; i < texts.Length; i++)
            {
                this.Controls.Add(new Label { AutoSize = true, Text = texts[i], Location = new Point(30, 48 + i * 30) });
                this.Controls.Add(new Label { AutoSize = true, Text = "个月", Location = new Point(210, 48 + i * 30) });
                numericMonths[i] = new NumericUpDown { Maximum = 1200, Location = new Point(130, 45 + i * 30), Size = new Size(70, 21) };
                this.Controls.Add(numericMonths[i]);
            }
            this.buttonOk = new Button { DialogResult = DialogResult.OK, Location = new Point(60, 175), Size = new Size(75, 23), Text = "确定" };
            this.buttonCancel = new Button { DialogResult = DialogResult.Cancel, Location = new Point(160, 175), Size = new Size(75, 23), Text = "取消" };
            this.Controls.AddRange(new Control[] { this.buttonOk, this.buttonCancel });
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 220);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "数据清理";
            this.ResumeLayout(false);
        }

        public int GetMoneyCostRecordClearInfo()
        {
            return (int)numericMonths[0].Value;
        }

        public int GetMemberCostRecordClearInfo()
        {
            return (int)numericMonths[1].Value;
        }

        public int GetOperRecordClearInfo()
        {
            return (int)numericMonths[2].Value;
        }

        public int GetConnectWorkRecordClearInfo()
        {
            return (int)numericMonths[3].Value;
        }
    }
}
