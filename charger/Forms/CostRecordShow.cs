/*
 * Shows consumption records handed in by a caller in a 16-column list view, and lets users with
 * the CanModifyCostRecord right delete or edit one row at a time. SetByRecordList must be called
 * to fill the view. Service kind ids are turned into names through ServiceKindBLL, and mode and
 * appraisal codes are turned into labels. Delete and modify both write the change through
 * CostRecordBLL, log an OperRecord under ThisUserRight.UserName, and then update only the affected
 * row instead of reloading. A modification must first pass TempAuthForm, which is shown a text
 * describing each changed field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using charger.BLL;
using charger;

namespace charger
{
	public class CostRecordShow : System.Windows.Forms.Form 
	{
        /// <summary>
        /// ServiceKindBLL_ is used both to fill the service kind cell and to name the old and new
        /// kinds in the modification text.
        /// </summary>
        ServiceKindBLL ServiceKindBLL_;
        CostRecordBLL CostRecordBLL_;
        /// <summary>
        /// Holds the last list passed to SetByRecordList. SetListview iterates it, so it must be
        /// set before the view is built.
        /// </summary>
        List<CostInfo> records;
        /// <summary>
        /// OperRecordBLL_ receives one log entry for each successful delete and each successful
        /// modify.
        /// </summary>
        OperRecordBLL OperRecordBLL_;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView listViewRecord;
        private System.Windows.Forms.ColumnHeader columnRecordId;
        private System.Windows.Forms.ColumnHeader columnOperation;
        private System.Windows.Forms.ColumnHeader columnServiceKind;
        private System.Windows.Forms.ColumnHeader columnNumber;
        private System.Windows.Forms.ColumnHeader columnStaffName;
        private System.Windows.Forms.ColumnHeader columnServiceMode;
        private System.Windows.Forms.ColumnHeader columnMoney;
        private System.Windows.Forms.ColumnHeader columndate;
        private System.Windows.Forms.ColumnHeader columnUser;
        private System.Windows.Forms.ColumnHeader columnCustomerName;
        private System.Windows.Forms.ColumnHeader columnCardNo;
        private System.Windows.Forms.ColumnHeader columnAcount;
        private System.Windows.Forms.ColumnHeader columnAppraisai;
        private System.Windows.Forms.ColumnHeader columnAddMoney;
        private System.Windows.Forms.ColumnHeader columnCustomerKind;
        private System.Windows.Forms.ColumnHeader columnAgio;
        private System.Windows.Forms.Button buttonExit;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem ToolStripMenuItemDelete;
        private ToolStripMenuItem ToolStripMenuItemModify;

        public CostRecordShow()
		{
			InitializeComponent();

            ServiceKindBLL_ = new ServiceKindBLL();

            CostRecordBLL_ = new CostRecordBLL();
            OperRecordBLL_ = new OperRecordBLL();

		}


        /// <summary>
        /// 通过查询获得的记录集来显示记录
        /// </summary>
        public void SetByRecordList(List<CostInfo> recordList)
        {
            // Stores the list and rebuilds the view from it; an empty list leaves the view empty.
            records = recordList;
            SetListview();
        }


        private void SetListview()
        {
            listViewRecord.Items.Clear();

            ListViewItem lisItem;
            String serviceKind;
            ServiceKind srvKind;
            string sMode, appraisai;



            foreach (CostInfo record in records)
            {
                // Cells are added in the same order as the designer columns: id, name, card,
                // member kind, discount, operation, service kind, count, staff, mode, amount, gift
                // amount, balance, time, cashier and appraisal. The modify handler writes back
                // into these cells by index, 0 to 15.
                lisItem = listViewRecord.Items.Add(record.Id.ToString());
                lisItem.SubItems.Add(record.customerName);
                lisItem.SubItems.Add(record.cardNo);
                lisItem.SubItems.Add(record.CustomerKind);
                lisItem.SubItems.Add(record.agio.ToString());
                lisItem.SubItems.Add(record.operationKind);
                serviceKind = "";
                // When the kind id cannot be found, null is returned and the service kind cell is
                // left empty.
                srvKind = ServiceKindBLL_.FindServiceKindById(record.serviceKind);
                if (srvKind != null)
                {
                    serviceKind = srvKind.serviceKindName;
                }
                lisItem.SubItems.Add(serviceKind);
                lisItem.SubItems.Add(record.Number.ToString());
                lisItem.SubItems.Add(record.staffName);
                // sMode stays null for any mode outside the three known values.
                sMode = null;
                if (record.mode == ServiceModeEnum.dianzhong)
                {
                    sMode = "点钟";
                }
                else if (record.mode == ServiceModeEnum.lunzhong)
                {
                    sMode = "轮钟";
                }
                else if (record.mode == ServiceModeEnum.nopaizhong)
                {
                    sMode = "不排钟";
                }

                lisItem.SubItems.Add(sMode);
                lisItem.SubItems.Add(record.money.ToString());
                lisItem.SubItems.Add(record.presentMoney.ToString());
                lisItem.SubItems.Add(record.leftMoney.ToString());
                lisItem.SubItems.Add(record.time.ToString());
                lisItem.SubItems.Add(record.userName);
                appraisai = "";
                // Appraisal codes map 1 to 满意, 2 to 一般 and 3 to 不满意. Any other value, for example
                // 0, gives an empty cell.
                if (record.appraisai == 1)
                {
                    appraisai = "满意";
                }
                else if (record.appraisai == 3)
                {
                    appraisai = "不满意";
                }
                else if (record.appraisai == 2)
                {
                    appraisai = "一般";
                }
                lisItem.SubItems.Add(appraisai);
            }
        }

        /// <summary>
        /// 重写该方法实现esc关闭窗体
        /// </summary>
        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {

            // Escape disposes the form at once. Every other key is passed on to the base handling.
            if (keyData == Keys.Escape)
            {
                this.Dispose();
                return true;
            }
            m.WParam = (System.IntPtr)keyData;
            return base.ProcessCmdKey(ref m, keyData);

        }

        /// <summary>
        /// The close button disposes the form directly. It is also the CancelButton, so Escape and
        /// the button end in the same place.
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        private void ToolStripMenuItemDelete_Click(object sender, EventArgs e)
        {

            // Nothing happens unless exactly one row is selected, and no confirmation is asked.
            // The loop then finds that row's index.
            if (listViewRecord.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewRecord.Items.Count; i++)
                {
                    if (listViewRecord.Items[i].Selected)
                    {
                        try
                        {
                            String operationKind = "删除消费记录";
                            // The log text names the record id taken from the row's first cell.
                            // For example, id 42 gives "记录编号 42 被删除".
                            String operationResult = "记录编号 " + listViewRecord.Items[i].Text + " 被删除";
                            OperRecord oper_ = new OperRecord(ThisUserRight.UserName, operationKind, operationResult,DateTime.Now);

                            // The order matters here. If the delete throws, no log entry is
                            // written and the row stays in the view. The row is removed only after
                            // both calls succeed.
                            CostRecordBLL_.DeleteRecordByRecordId(int.Parse(listViewRecord.Items[i].Text));
                            OperRecordBLL_.AddRecord(oper_);
                            listViewRecord.Items.RemoveAt(i);
                        }
                        catch (Exception e1)
                        {
                            MessageBox.Show("操作失败 原因:" + e1.Message);
                        }
                    }
                }
            }
        }

        private void ToolStripMenuItemModify_Click(object sender, EventArgs e)
        {
            // Modification works on exactly one selected row. Its first cell holds the record id
            // that is used to fetch the stored record.
            if (listViewRecord.SelectedItems.Count == 1)
            {
                ListViewItem lvi = listViewRecord.SelectedItems[0];
                if (lvi.Selected)
                {
                    //拿被修改记录的信息
                    CostInfo oldRecord = CostRecordBLL_.FindCostRecordByRecordId(int.Parse(lvi.Text));

                    //将原始记录放置到修改面板
                    ModifyCostRecord modify_ = new ModifyCostRecord();
                    // The dialog gets a new CostInfo built from the fetched record's fields.
                    // oldRecord is kept as the baseline that each comparison below reads.
                    modify_.costRecord = new CostInfo(oldRecord.Id,
                        oldRecord.customerName,oldRecord.cardNo,oldRecord.CustomerKind,oldRecord.agio,
                        oldRecord.operationKind, oldRecord.userName, 
                        oldRecord.staffId, oldRecord.staffName, oldRecord.serviceKind,
                        oldRecord.Number, oldRecord.money, oldRecord.leftMoney, oldRecord.time, 
                        oldRecord.appraisai, oldRecord.mode,oldRecord.presentMoney);

                    // This is called after costRecord is assigned and before the dialog is shown.
                    modify_.SetByCostrecord();
                    if (modify_.ShowDialog() == DialogResult.OK)
                    {
                        // The edited record is read only when the dialog returns OK. Any other
                        // result leaves everything unchanged.
                        CostInfo newCostRecord = modify_.GetCostRecord();
                        // modifyRecord collects one phrase for each changed field. For example,
                        // money changed from 100 to 80 appends " 消费金额由 100 修改为 80". The same text
                        // serves as the authorization prompt and as the log entry.
                        String modifyRecord = "消费记录编号 " + newCostRecord.Id.ToString() + "被修改";

                        String oldMode, newMode;
                        TempAuthForm tempAuth_;
                        String operationKind;
                        
                        // Staff, service kind and mode changes are reported only when the old
                        // value was set: a non-empty staff id, or a non-zero kind or mode. Money,
                        // operation, gift amount and count are always compared.
                        if (newCostRecord.staffId != oldRecord.staffId && oldRecord.staffId!="")
                        {
                            modifyRecord += " 员工由 " + oldRecord.staffId + " " + oldRecord.staffName + " 修改为 " + newCostRecord.staffId + " " + newCostRecord.staffName;
                        }
                        if (newCostRecord.serviceKind != oldRecord.serviceKind && oldRecord.serviceKind!=0)
                        {
                            ServiceKind oldKind = ServiceKindBLL_.FindServiceKindById(oldRecord.serviceKind);
                            ServiceKind newKind = ServiceKindBLL_.FindServiceKindById(newCostRecord.serviceKind);
                            // A kind id that no longer resolves is written as 无 in the text.
                            modifyRecord += " 服务项目由 " + (oldKind != null ? oldKind.serviceKindName : "无")
                                + " 修改为 " + (newKind != null ? newKind.serviceKindName : "无");
                        }
                        if (newCostRecord.money != oldRecord.money)
                        {
                            modifyRecord += " 消费金额由 " + oldRecord.money.ToString() + " 修改为 " + newCostRecord.money.ToString();
                        }
                        if (newCostRecord.operationKind != oldRecord.operationKind)
                        {
                            modifyRecord += " 操作类型由 " + oldRecord.operationKind + " 修改为 " + newCostRecord.operationKind;
                        }
                        if (newCostRecord.presentMoney != oldRecord.presentMoney)
                        {
                            modifyRecord += " 赠送金额由 " + oldRecord.presentMoney.ToString() + " 修改为 " + newCostRecord.presentMoney.ToString();
                        }
                        if (newCostRecord.Number != oldRecord.Number)
                        {
                            modifyRecord += " 小时次数由 " + oldRecord.Number.ToString() + " 修改为 " + newCostRecord.Number.ToString();
                        }
                        if (newCostRecord.mode != oldRecord.mode && oldRecord.mode!=0)
                        {
                            // Both modes are turned into labels with the same mapping as
                            // SetListview. An unknown mode gives an empty label.
                            oldMode = "";
                            newMode = "";
                            if (oldRecord.mode == ServiceModeEnum.dianzhong)
                            {
                                oldMode = "点钟";
                            }
                            else if (oldRecord.mode == ServiceModeEnum.lunzhong)
                            {
                                oldMode = "轮钟";
                            }
                            else if (oldRecord.mode == ServiceModeEnum.nopaizhong)
                            {
                                oldMode = "不排钟";
                            }
                            if (newCostRecord.mode == ServiceModeEnum.dianzhong)
                            {
                                newMode = "点钟";
                            }
                            else if (newCostRecord.mode == ServiceModeEnum.lunzhong)
                            {
                                newMode = "轮钟";
                            }
                            else if (newCostRecord.mode == ServiceModeEnum.nopaizhong)
                            {
                                newMode = "不排钟";
                            }
                            modifyRecord += " 排钟方式由 " + oldMode + " 修改为 " + newMode;
                        }
                        

                        //检查更改修改的权限

                        tempAuth_ = new TempAuthForm("修改会员消费记录 "+modifyRecord);
                        // Authorization is requested only after the description is complete. When
                        // IsAllowed is false the method returns, and nothing is saved or logged.
                        tempAuth_.ShowDialog();
                        tempAuth_.Dispose();
                        if (!tempAuth_.IsAllowed)
                        {
                            return;
                        }
                        operationKind = "修改消费记录";

                        try
                        {
                            // The record is saved before the log entry is added. If either call
                            // throws, the message below is shown and the row keeps its old text.
                            CostRecordBLL_.ModifyRecord(newCostRecord);
                            OperRecordBLL_.AddRecord(new OperRecord(ThisUserRight.UserName,operationKind,modifyRecord,DateTime.Now));

                            MessageBox.Show("操作成功");
                            // The row is rewritten in place with the same cell order and label
                            // mappings as SetListview, so it matches the saved record without a
                            // reload.
                            lvi.Text = newCostRecord.Id.ToString();
                            lvi.SubItems[1].Text = newCostRecord.customerName;
                            lvi.SubItems[2].Text = newCostRecord.cardNo;
                            lvi.SubItems[3].Text = newCostRecord.CustomerKind;
                            lvi.SubItems[4].Text = newCostRecord.agio.ToString();
                            lvi.SubItems[5].Text = newCostRecord.operationKind;
                            String serviceKind = "";
                            // The service kind name is looked up again for the new id. An id that
                            // cannot be resolved leaves the cell empty.
                            ServiceKind srvKind = ServiceKindBLL_.FindServiceKindById(newCostRecord.serviceKind);
                            if (srvKind != null)
                            {
                                serviceKind = srvKind.serviceKindName;
                            }
                            lvi.SubItems[6].Text = serviceKind;
                            lvi.SubItems[7].Text = newCostRecord.Number.ToString();
                            lvi.SubItems[8].Text = newCostRecord.staffName;
                            string sMode = null;
                            if (newCostRecord.mode == ServiceModeEnum.dianzhong)
                            {
                                sMode = "点钟";
                            }
                            else if (newCostRecord.mode == ServiceModeEnum.lunzhong)
                            {
                                sMode = "轮钟";
                            }
                            else if (newCostRecord.mode == ServiceModeEnum.nopaizhong)
                            {
                                sMode = "不排钟";
                            }

                            lvi.SubItems[9].Text = sMode;
                            lvi.SubItems[10].Text = newCostRecord.money.ToString();
                            lvi.SubItems[11].Text = newCostRecord.presentMoney.ToString();
                            lvi.SubItems[12].Text = newCostRecord.leftMoney.ToString();
                            lvi.SubItems[13].Text = newCostRecord.time.ToString();
                            lvi.SubItems[14].Text = newCostRecord.userName;
                            string appraisai = "";
                            if (newCostRecord.appraisai == 1)
                            {
                                appraisai = "满意";
                            }
                            else if (newCostRecord.appraisai == 3)
                            {
                                appraisai = "不满意";
                            }
                            else if (newCostRecord.appraisai == 2)
                            {
                                appraisai = "一般";
                            }
                            lvi.SubItems[15].Text = appraisai;


                        }
                        catch (Exception e1)
                        {
                            MessageBox.Show("操作失败 原因:" + e1.Message);
                        }

                    }
                }
            }
        }

        private void CostRecordShow_Load(object sender, EventArgs e)
        {
            // Both menu items are hidden unless the current user has CanModifyCostRecord. The
            // context menu itself stays attached to the list.
            ToolStripMenuItemDelete.Visible = ThisUserRight.CanModifyCostRecord;
            ToolStripMenuItemModify.Visible = ThisUserRight.CanModifyCostRecord;

        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The BLL objects created in the
            // constructor are not touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewRecord = new System.Windows.Forms.ListView();
            this.columnRecordId = new System.Windows.Forms.ColumnHeader();
            this.columnCustomerName = new System.Windows.Forms.ColumnHeader();
            this.columnCardNo = new System.Windows.Forms.ColumnHeader();
            this.columnCustomerKind = new System.Windows.Forms.ColumnHeader();
            this.columnAgio = new System.Windows.Forms.ColumnHeader();
            this.columnOperation = new System.Windows.Forms.ColumnHeader();
            this.columnServiceKind = new System.Windows.Forms.ColumnHeader();
            this.columnNumber = new System.Windows.Forms.ColumnHeader();
            this.columnStaffName = new System.Windows.Forms.ColumnHeader();
            this.columnServiceMode = new System.Windows.Forms.ColumnHeader();
            this.columnMoney = new System.Windows.Forms.ColumnHeader();
            this.columnAddMoney = new System.Windows.Forms.ColumnHeader();
            this.columnAcount = new System.Windows.Forms.ColumnHeader();
            this.columndate = new System.Windows.Forms.ColumnHeader();
            this.columnUser = new System.Windows.Forms.ColumnHeader();
            this.columnAppraisai = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemModify = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonExit = new System.Windows.Forms.Button();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewRecord
            // 
            this.listViewRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewRecord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnRecordId,
            this.columnCustomerName,
            this.columnCardNo,
            this.columnCustomerKind,
            this.columnAgio,
            this.columnOperation,
            this.columnServiceKind,
            this.columnNumber,
            this.columnStaffName,
            this.columnServiceMode,
            this.columnMoney,
            this.columnAddMoney,
            this.columnAcount,
            this.columndate,
            this.columnUser,
            this.columnAppraisai});
            this.listViewRecord.ContextMenuStrip = this.contextMenuStrip;
            this.listViewRecord.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listViewRecord.FullRowSelect = true;
            this.listViewRecord.GridLines = true;
            this.listViewRecord.Location = new System.Drawing.Point(-1, 1);
            this.listViewRecord.Name = "listViewRecord";
            this.listViewRecord.Size = new System.Drawing.Size(870, 421);
            this.listViewRecord.TabIndex = 8;
            this.listViewRecord.UseCompatibleStateImageBehavior = false;
            this.listViewRecord.View = System.Windows.Forms.View.Details;
            // 
            // columnRecordId
            // 
            this.columnRecordId.Text = "记录编号";
            this.columnRecordId.Width = 70;
            // 
            // columnCustomerName
            // 
            this.columnCustomerName.Text = "姓名";
            this.columnCustomerName.Width = 47;
            // 
            // columnCardNo
            // 
            this.columnCardNo.Text = "卡号";
            this.columnCardNo.Width = 82;
            // 
            // columnCustomerKind
            // 
            this.columnCustomerKind.Text = "会员类型";
            this.columnCustomerKind.Width = 63;
            // 
            // columnAgio
            // 
            this.columnAgio.Text = "折扣";
            this.columnAgio.Width = 42;
            // 
            // columnOperation
            // 
            this.columnOperation.Text = "操作";
            this.columnOperation.Width = 44;
            // 
            // columnServiceKind
            // 
            this.columnServiceKind.Text = "项目";
            // 
            // columnNumber
            // 
            this.columnNumber.Text = "小时/次";
            // 
            // columnStaffName
            // 
            this.columnStaffName.Text = "按摩师";
            this.columnStaffName.Width = 56;
            // 
            // columnServiceMode
            // 
            this.columnServiceMode.Text = "方式";
            this.columnServiceMode.Width = 44;
            // 
            // columnMoney
            // 
            this.columnMoney.Text = "金额";
            this.columnMoney.Width = 53;
            // 
            // columnAddMoney
            // 
            this.columnAddMoney.Text = "赠送金额";
            this.columnAddMoney.Width = 69;
            // 
            // columnAcount
            // 
            this.columnAcount.Text = "余额";
            this.columnAcount.Width = 44;
            // 
            // columndate
            // 
            this.columndate.Text = "时间";
            this.columndate.Width = 119;
            // 
            // columnUser
            // 
            this.columnUser.Text = "收银员";
            this.columnUser.Width = 54;
            // 
            // columnAppraisai
            // 
            this.columnAppraisai.Text = "客户评价";
            this.columnAppraisai.Width = 74;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDelete,
            this.ToolStripMenuItemModify});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(143, 48);
            // 
            // ToolStripMenuItemDelete
            // 
            this.ToolStripMenuItemDelete.Name = "ToolStripMenuItemDelete";
            this.ToolStripMenuItemDelete.Size = new System.Drawing.Size(142, 22);
            this.ToolStripMenuItemDelete.Text = "删除本条记录";
            this.ToolStripMenuItemDelete.Click += new System.EventHandler(this.ToolStripMenuItemDelete_Click);
            // 
            // ToolStripMenuItemModify
            // 
            this.ToolStripMenuItemModify.Name = "ToolStripMenuItemModify";
            this.ToolStripMenuItemModify.Size = new System.Drawing.Size(142, 22);
            this.ToolStripMenuItemModify.Text = "修改本条记录";
            this.ToolStripMenuItemModify.Click += new System.EventHandler(this.ToolStripMenuItemModify_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonExit.Location = new System.Drawing.Point(397, 447);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 9;
            this.buttonExit.Text = "关闭";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // CostRecordShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonExit;
            this.ClientSize = new System.Drawing.Size(868, 491);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.listViewRecord);
            this.Name = "CostRecordShow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "消费记录";
            this.Load += new System.EventHandler(this.CostRecordShow_Load);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
