/*
 * Lists every record from the IUnRecordCharge store that DalFactory creates, and lets the user
 * delete the selected ones. FillList rebuilds the list from GetAllRecord when the form loads and
 * again after each delete. Each row keeps its record Id in Tag so that buttonDelete_Click can
 * delete by id. The exit button closes the form with Cancel.
 */
namespace charger
{
    using charger.DAL;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 填写记录:列出快捷收费留下的未记录收费,已补填的记录可以删除
    /// </summary>
    public class UnRecordChargeRecord : Form
    {
        private IContainer components;
        private ListView listViewRecord;
        private Button buttonDelete;
        private Button buttonExit;
        private IUnRecordCharge UnRecordCharge_;

        public UnRecordChargeRecord()
        {
            this.InitializeComponent();
            this.UnRecordCharge_ = DalFactory.CreateUnRecordCharge();
        }

        private void FillList()
        {
            this.listViewRecord.Items.Clear();
            foreach (UnRecordCharge record in this.UnRecordCharge_.GetAllRecord())
            {
                ListViewItem item = this.listViewRecord.Items.Add(record.cardNo);
                item.SubItems.Add(record.money.ToString());
                item.SubItems.Add(record.time.ToString());
                item.SubItems.Add(record.userName);
                // buttonDelete_Click unboxes this with (long), so the boxed Id must be a long or
                // the cast throws.
                item.Tag = record.Id;
            }
        }

        private void UnRecordChargeRecord_Load(object sender, EventArgs e)
        {
            this.FillList();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // With no rows selected, only a prompt is shown and nothing is deleted.
            if (this.listViewRecord.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选中已填写的记录");
                return;
            }
            foreach (ListViewItem item in this.listViewRecord.SelectedItems)
            {
                this.UnRecordCharge_.DeleteRecordById((long)item.Tag);
            }
            // The list is refilled only after the loop, so the SelectedItems collection being
            // enumerated is not changed while the loop runs.
            this.FillList();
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
            this.listViewRecord = new System.Windows.Forms.ListView();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.listViewRecord.Columns.Add("卡号", 110);
            this.listViewRecord.Columns.Add("收费金额", 80);
            this.listViewRecord.Columns.Add("时间", 140);
            this.listViewRecord.Columns.Add("收银员", 80);
            this.listViewRecord.FullRowSelect = true;
            this.listViewRecord.Location = new System.Drawing.Point(12, 12);
            this.listViewRecord.Name = "listViewRecord";
            this.listViewRecord.Size = new System.Drawing.Size(440, 240);
            this.listViewRecord.View = System.Windows.Forms.View.Details;
            this.buttonDelete.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.buttonDelete.Location = new System.Drawing.Point(200, 262);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(120, 29);
            this.buttonDelete.Text = "删除已填写";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonExit.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.buttonExit.Location = new System.Drawing.Point(332, 262);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(120, 29);
            this.buttonExit.Text = "返回";
            this.buttonExit.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.buttonExit;
            base.ClientSize = new System.Drawing.Size(464, 302);
            base.Controls.Add(this.listViewRecord);
            base.Controls.Add(this.buttonDelete);
            base.Controls.Add(this.buttonExit);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.Name = "UnRecordChargeRecord";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "未记录的收费";
            base.Load += new EventHandler(this.UnRecordChargeRecord_Load);
            base.ResumeLayout(false);
        }
    }
}
