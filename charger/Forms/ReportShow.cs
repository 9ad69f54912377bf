/*
 * Generic result window with a caption over a details list view. Callers set the caption, define
 * columns and then add rows as string arrays, one cell per column. The close button is also the
 * CancelButton, so Esc closes the window too.
 */
using System;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 查询结果窗口: 标题一行, 下面是记录列表(现金消费记录、收支记录、营业状况、客流量统计等)
    /// </summary>
    public class ReportShow : Form
    {
        protected Label labelCaption;
        protected ListView listViewRecord;
        private Button buttonExit;

        public ReportShow()
        {
            InitializeComponent();
        }

        public void SetCaption(string caption)
        {
            labelCaption.Text = caption;
        }

        public void SetColumns(params string[] columns)
        {
            foreach (string column in columns)
            {
                // Every column starts at width 90; subclasses widen columns afterwards where
                // needed.
                listViewRecord.Columns.Add(column, 90);
            }
        }

        public void AddRow(params string[] cells)
        {
            listViewRecord.Items.Add(new ListViewItem(cells));
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.labelCaption = new System.Windows.Forms.Label();
            this.listViewRecord = new System.Windows.Forms.ListView();
            this.buttonExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelCaption
            // 
            this.labelCaption.AutoSize = true;
            this.labelCaption.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCaption.Location = new System.Drawing.Point(12, 9);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(0, 16);
            this.labelCaption.TabIndex = 0;
            // 
            // listViewRecord
            // 
            this.listViewRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewRecord.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listViewRecord.FullRowSelect = true;
            this.listViewRecord.GridLines = true;
            this.listViewRecord.Location = new System.Drawing.Point(0, 35);
            this.listViewRecord.Name = "listViewRecord";
            this.listViewRecord.Size = new System.Drawing.Size(760, 390);
            this.listViewRecord.TabIndex = 1;
            this.listViewRecord.UseCompatibleStateImageBehavior = false;
            this.listViewRecord.View = System.Windows.Forms.View.Details;
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonExit.Location = new System.Drawing.Point(342, 436);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 2;
            this.buttonExit.Text = "关闭";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // ReportShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonExit;
            this.ClientSize = new System.Drawing.Size(760, 470);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.listViewRecord);
            this.Controls.Add(this.labelCaption);
            this.Name = "ReportShow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查询结果";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
