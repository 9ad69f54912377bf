/*
 * A dialog that sets, for four kinds of record, how many months of history to keep, where 0 means
 * no clearing. Each getter reads one spinner by its fixed index.
 */
using System.Drawing;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 数据清理：各类记录保留的月数，0为不清理
    /// </summary>
    public class ClearDateForm : InputForm
    {
        /// <summary>
        /// Index 0 is walk-in cost records, 1 is member cost records, 2 is operation records and 3
        /// is shift records, following the order of texts. Each spinner allows 0 to 1200.
        /// </summary>
        private NumericUpDown[] numericMonths = new NumericUpDown[4];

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
                numericMonths[i] = Row(i + 1, texts[i], new NumericUpDown { Maximum = 1200 });
            }
            SetDialog("数据清理", 170, 310);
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
