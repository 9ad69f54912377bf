using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 提取营业款记录列表
    /// </summary>
    public class TurnInMoneyRecordForm : Form
    {
        private ListView listView;

        public TurnInMoneyRecordForm()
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
            this.listView.Columns.Add("提取时间", 150);
            this.listView.Columns.Add("金额", 80);
            this.listView.Columns.Add("提取人", 100);
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.Name = "listView";
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // TurnInMoneyRecordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 400);
            this.Controls.Add(this.listView);
            this.Name = "TurnInMoneyRecordForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提取营业款记录";
            this.ResumeLayout(false);
        }

        public void SetByList(List<TurnInMoney> list)
        {
            listView.Items.Clear();
            foreach (TurnInMoney r in list)
            {
                ListViewItem lvi = listView.Items.Add(r.time);
                lvi.SubItems.Add(r.money.ToString());
                lvi.SubItems.Add(r.userName);
            }
        }
    }
}
