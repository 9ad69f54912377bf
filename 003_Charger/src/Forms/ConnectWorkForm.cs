using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 交班记录列表（所有记录或异常记录）
    /// </summary>
    public class ConnectWorkForm : Form
    {
        private ListView listView;

        public ConnectWorkForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.listView = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Columns.Add("交班人", 70);
            this.listView.Columns.Add("上班时间", 130);
            this.listView.Columns.Add("交班时间", 130);
            this.listView.Columns.Add("接手金额", 70);
            this.listView.Columns.Add("本班收入", 70);
            this.listView.Columns.Add("应有金额", 70);
            this.listView.Columns.Add("实有金额", 70);
            this.listView.Columns.Add("上交金额", 70);
            this.listView.Columns.Add("差额", 60);
            this.listView.Columns.Add("留下金额", 70);
            this.listView.Columns.Add("接班人", 70);
            this.listView.Columns.Add("备注", 120);
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.Name = "listView";
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // ConnectWorkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 400);
            this.Controls.Add(this.listView);
            this.Name = "ConnectWorkForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "交班记录";
            this.ResumeLayout(false);
        }

        public void SetByList(List<ConnectWorkRecord> list)
        {
            listView.Items.Clear();
            foreach (ConnectWorkRecord r in list)
            {
                ListViewItem lvi = listView.Items.Add(r.offDutyUser);
                foreach (object o in new object[] { r.onDutyTime, r.offDutyTime, r.lastLeaveMoney, r.income, r.shouldMoney,
                    r.realMoney, r.turnInMoney, r.difference, r.leaveMoney, r.onDutyUser, r.remark })
                {
                    lvi.SubItems.Add(o == null ? "" : o.ToString());
                }
            }
        }
    }
}
