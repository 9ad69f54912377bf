/*
 * Form that lists customers in a grid and offers per-row actions from a context menu. Each row
 * shows stored account data plus today's top-ups and charges, totalled from the customer's cost
 * records with the day boundary shifted by the configured time offset. Viewing details and editing
 * both take the selected row's card number from its second column and reload the customer through
 * CustomerAdminBLL. An edit saves the new data together with an audit text of the changed fields.
 * Menu visibility follows the current user's rights, and Escape or Alt+F4 disposes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using charger.BLL;
using MyListView;

namespace charger
{
    public class CustomerListShow : Form
    {
        private IContainer components;
        private ListView CustomerListView;
        private ColumnHeader columnName;
        private ColumnHeader columnCardNo;
        private ColumnHeader columnMoney;
        private ColumnHeader columnScore;
        private ColumnHeader columnState;
        private ColumnHeader columnOther;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem LookInfoToolStripMenuItem;
        private ToolStripMenuItem FindCostRecordToolStripMenuItem;
        private ToolStripMenuItem DeleteCustomerToolStripMenuItem;
        private ToolStripMenuItem ModifyToolStripMenuItem;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private ColumnHeader columnTodayAddMoney;
        private ColumnHeader columnTodayCost;
        private ColumnHeader columnUsefulLife;


        /// <summary>
        /// Business-layer helpers created once in the constructor and reused for every row and menu
        /// action; system supplies TimeExcursion for the day boundary.
        /// </summary>
        CustomerAdminBLL customerBLL_; 
        CostRecordBLL CostRecordBLL_;
        SystemSet system;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CustomerListView = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnCardNo = new System.Windows.Forms.ColumnHeader();
            this.columnMoney = new System.Windows.Forms.ColumnHeader();
            this.columnScore = new System.Windows.Forms.ColumnHeader();
            this.columnState = new System.Windows.Forms.ColumnHeader();
            this.columnUsefulLife = new System.Windows.Forms.ColumnHeader();
            this.columnOther = new System.Windows.Forms.ColumnHeader();
            this.columnTodayAddMoney = new System.Windows.Forms.ColumnHeader();
            this.columnTodayCost = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.LookInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FindCostRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteCustomerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ModifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // CustomerListView
            // 
            this.CustomerListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CustomerListView.BackColor = System.Drawing.Color.White;
            this.CustomerListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnCardNo,
            this.columnMoney,
            this.columnScore,
            this.columnState,
            this.columnUsefulLife,
            this.columnOther,
            this.columnTodayAddMoney,
            this.columnTodayCost});
            this.CustomerListView.ContextMenuStrip = this.contextMenuStrip;
            this.CustomerListView.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CustomerListView.ForeColor = System.Drawing.Color.Black;
            this.CustomerListView.FullRowSelect = true;
            this.CustomerListView.GridLines = true;
            this.CustomerListView.Location = new System.Drawing.Point(-1, 0);
            this.CustomerListView.Margin = new System.Windows.Forms.Padding(4);
            this.CustomerListView.Name = "CustomerListView";
            this.CustomerListView.Size = new System.Drawing.Size(614, 345);
            this.CustomerListView.TabIndex = 6;
            this.CustomerListView.UseCompatibleStateImageBehavior = false;
            this.CustomerListView.View = System.Windows.Forms.View.Details;
            // 
            // columnName
            // 
            this.columnName.Text = "姓名";
            this.columnName.Width = 56;
            // 
            // columnCardNo
            // 
            this.columnCardNo.Text = "卡号";
            this.columnCardNo.Width = 62;
            // 
            // columnMoney
            // 
            this.columnMoney.Text = "余额";
            // 
            // columnScore
            // 
            this.columnScore.Text = "积分";
            this.columnScore.Width = 54;
            // 
            // columnState
            // 
            this.columnState.Text = "状态";
            // 
            // columnUsefulLife
            // 
            this.columnUsefulLife.Text = "有效期限";
            this.columnUsefulLife.Width = 68;
            // 
            // columnOther
            // 
            this.columnOther.Text = "其它";
            this.columnOther.Width = 113;
            // 
            // columnTodayAddMoney
            // 
            this.columnTodayAddMoney.Text = "今日充值";
            this.columnTodayAddMoney.Width = 65;
            // 
            // columnTodayCost
            // 
            this.columnTodayCost.Text = "今日消费";
            this.columnTodayCost.Width = 68;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LookInfoToolStripMenuItem,
            this.FindCostRecordToolStripMenuItem,
            this.DeleteCustomerToolStripMenuItem,
            this.ModifyToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(143, 114);
            // 
            // LookInfoToolStripMenuItem
            // 
            this.LookInfoToolStripMenuItem.Name = "LookInfoToolStripMenuItem";
            this.LookInfoToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.LookInfoToolStripMenuItem.Text = "查看详细信息";
            this.LookInfoToolStripMenuItem.Click += new System.EventHandler(this.LookInfoToolStripMenuItem_Click);
            // 
            // FindCostRecordToolStripMenuItem
            // 
            this.FindCostRecordToolStripMenuItem.Name = "FindCostRecordToolStripMenuItem";
            this.FindCostRecordToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.FindCostRecordToolStripMenuItem.Text = "查看消费记录";
            this.FindCostRecordToolStripMenuItem.Click += new System.EventHandler(this.FindCostRecordToolStripMenuItem_Click);
            // 
            // DeleteCustomerToolStripMenuItem
            // 
            this.DeleteCustomerToolStripMenuItem.Name = "DeleteCustomerToolStripMenuItem";
            this.DeleteCustomerToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.DeleteCustomerToolStripMenuItem.Text = "删除此客户";
            // 
            // ModifyToolStripMenuItem
            // 
            this.ModifyToolStripMenuItem.Name = "ModifyToolStripMenuItem";
            this.ModifyToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.ModifyToolStripMenuItem.Text = "修改客户资料";
            this.ModifyToolStripMenuItem.Click += new System.EventHandler(this.ModifyToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            // 
            // CustomerListShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 341);
            this.Controls.Add(this.CustomerListView);
            this.Name = "CustomerListShow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查询结果";
            this.Load += new System.EventHandler(this.CustomerListShow_Load);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
 

        public CustomerListShow()
        {
            InitializeComponent();
            this.customerBLL_ = new CustomerAdminBLL();
            this.CostRecordBLL_ = new CostRecordBLL();
            this.system = new SystemSet();
        }

        /// <summary>
        /// Clears the grid before adding, so repeated calls replace the rows instead of appending
        /// to them.
        /// </summary>
        public void SetListViewByRecordList(List<Customer> customers)
        {
            CustomerListView.Items.Clear();
            AddListViewItems(customers);
        }

        /// <summary>
        /// For each customer, fetches all of its cost records once and sums today's amounts before
        /// building the row, so this makes one query per customer.
        /// </summary>
        private void AddListViewItems(List<Customer> customers)
        {
            double todayAddMoney;
            double todayCost;
            List<CostInfo> costs;
           foreach (Customer customer in customers)
            {
                todayAddMoney = 0;
                todayCost = 0;
                costs = this.CostRecordBLL_.GetCostRecord(customer.cardNo);
               foreach (CostInfo cost in costs)
                {
                    // Both times are shifted back by TimeExcursion hours before their dates are
                    // compared. Example: with an offset of 6, a record at 03:00 on the 2nd becomes
                    // 21:00 on the 1st and counts toward the 1st.
                    if (cost.time.AddHours(-1 * this.system.TimeExcursion).Date == DateTime.Now.AddHours(-1 * this.system.TimeExcursion).Date)
                    {
                        // Top-ups and account openings add to today's added money, and charge
                        // entries add to today's cost; any other kind is ignored.
                        if (cost.operationKind == "充值" || cost.operationKind == "开户")
                        {
                            todayAddMoney = todayAddMoney + cost.money;
                        }
                        else if (cost.time.AddHours(-1 * this.system.TimeExcursion).Date == DateTime.Now.AddHours(-1 * this.system.TimeExcursion).Date && cost.operationKind == "收费")
                        {
                            todayCost = todayCost + cost.money;
                        }
                    }
                }

                // Sub-item order must follow the column order set in InitializeComponent: name,
                // card number, balance, score, state, validity, other, today's top-ups, today's
                // cost. Other methods read the card number from index 1.
                ListViewItem item = CustomerListView.Items.Add(customer.customerName);
                item.SubItems.Add(customer.cardNo);
                item.SubItems.Add(customer.money.ToString());
                item.SubItems.Add(customer.score.ToString());
                if (customer.state == 1)
                {
                    item.SubItems.Add("正常");
                }
                else if (customer.state == 2)
                {
                    item.SubItems.Add("挂失");
                }

                String usefulLife = "" ;
                // A validity date of 1900-01-01 at midnight is shown as an empty cell.
                if (customer.usefulLife != DateTime.Parse("1900-01-01 00:00:00"))
                {
                    usefulLife = customer.usefulLife.ToShortDateString() ;
                }

                item.SubItems.Add(usefulLife) ;
                item.SubItems.Add(customer.other);
                item.SubItems.Add(todayAddMoney.ToString());
                item.SubItems.Add(todayCost.ToString());
              
            }
        }

        /// <summary>
        /// Acts only when exactly one row is selected; the details form opens first and is then
        /// filled in for the selected row.
        /// </summary>
        private void LookInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CustomerListView.SelectedItems.Count == 1)
            {
                CustomerInfoShow info = new CustomerInfoShow();
                info.Show();

                for (int i = 0; i < CustomerListView.Items.Count; i++)
                { 
                   if(CustomerListView.Items[i].Selected)
                   {
                      // SubItems[1] is the card number column; each customer found for that card
                      // number is passed to the form in turn.
                      List<Customer> customers = this.customerBLL_.FindCustomerByCardNo(CustomerListView.Items[i].SubItems[1].Text);
                      foreach (Customer customer in customers)
                      {
                          info.setCustomerInfo(customer);
                      }
                   }
                }
            }
        }

        private void FindCostRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.FindCostRecord(CustomerListView);
        }

        private void ModifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ModifyCustomerInfo() ;
        }

        /// <summary>
        /// Edits the single selected customer in a modal dialog, then saves the result through
        /// CustomerAdminBLL together with an operation record describing what changed.
        /// </summary>
        private void ModifyCustomerInfo()
        {

            if (CustomerListView.SelectedItems.Count == 1)
            {
                Modify modifyform = new Modify();
                for (int i = 0; i < CustomerListView.Items.Count; i++)
                {
                    if (CustomerListView.Items[i].Selected)
                    {
                        List<Customer> customers = this.customerBLL_.FindCustomerByCardNo(CustomerListView.Items[i].SubItems[1].Text);
                        Customer oldCustomer = null;
                        foreach (Customer customer in customers)
                        {
                            modifyform.setValueByCustomer(customer);
                            // Field-by-field copy taken before the dialog runs, so the comparison
                            // below works on the values captured before editing.
                            oldCustomer = new Customer(customer.customerName, customer.sex,
                                  customer.cardNo, customer.money, customer.payMoney, customer.score,
                                  customer.usePassWord, customer.passWord, customer.state, customer.phone,
                                  customer.identifier, customer.birthday, customer.company, customer.address,
                                  customer.other, customer.customerKindId, customer.usefulLife) ;
                        }
                      
                        if (modifyform.ShowDialog() == DialogResult.OK)
                        { 
                            Customer newCustomer = modifyform.GetNewCustomer() ;
                            // When no customer was found, the old snapshot is built from the new
                            // data, so no differences are found and the text holds only the card
                            // number.
                            if (oldCustomer == null)
                            {
                                oldCustomer = new Customer(newCustomer.customerName, newCustomer.sex,
                                      newCustomer.cardNo, newCustomer.money, newCustomer.payMoney, newCustomer.score,
                                      newCustomer.usePassWord, newCustomer.passWord, newCustomer.state, newCustomer.phone,
                                      newCustomer.identifier, newCustomer.birthday, newCustomer.company, newCustomer.address,
                                      newCustomer.other, newCustomer.customerKindId, newCustomer.usefulLife) ;
                            }
                            // Builds the audit text by appending one clause per changed field:
                            // name, identity number, balance, password, total top-up, score, and
                            // phone. Password values are never written, only the fact that the
                            // password changed.
                            String operationInfo = "卡号 " + newCustomer.cardNo ;
                            if (newCustomer.customerName != oldCustomer.customerName)
                            {
                                operationInfo = operationInfo + "用户名由 " + oldCustomer.customerName + " 修改为 " + newCustomer.customerName ;
                            }
                            if (newCustomer.identifier != oldCustomer.identifier)
                            {
                                operationInfo = operationInfo + "身份证号由 " + oldCustomer.identifier + " 修改为 " + newCustomer.identifier ;
                            }
                            if (newCustomer.money != oldCustomer.money)
                            {
                                operationInfo = operationInfo + "账户余额由 " + oldCustomer.money.ToString() + " 修改为 " + newCustomer.money.ToString() ;
                            }
                            if (newCustomer.passWord != oldCustomer.passWord)
                            {
                                operationInfo = operationInfo + "密码被修改";
                            }
                            if (newCustomer.payMoney != oldCustomer.payMoney)
                            {
                                operationInfo = operationInfo + "累计充值额由 " + oldCustomer.payMoney.ToString() + " 修改为 " + newCustomer.payMoney.ToString() ;
                            }
                            if (newCustomer.score != oldCustomer.score)
                            {
                                operationInfo = operationInfo + "积分由 " + oldCustomer.score.ToString() + " 修改为 " + newCustomer.score.ToString() ;
                            }
                            if (newCustomer.phone != oldCustomer.phone)
                            {
                                operationInfo = operationInfo + "电话由 " + oldCustomer.phone + " 修改为 " + newCustomer.phone ;
                            }

                            string operationKind = "修改资料" ;

                            // The record carries the current user's name and the current time.
                            OperRecord operRecord = new OperRecord(ThisUserRight.UserName, operationKind, operationInfo, DateTime.Now) ;
                            try
                            {
                                // Any exception is caught and reported only as a failure message;
                                // the exception itself is discarded.
                                this.customerBLL_.ModifyCustomerInfo(newCustomer, operRecord) ;
                                MessageBox.Show("操作成功") ;
                            }
                            catch
                            {
                                MessageBox.Show("操作失败") ;
                            }
                        }
                    }
                }
                // Disposed after the loop, once the dialog result has been handled.
                modifyform.Dispose();

            }
        }

        private void CustomerListShow_Load(object sender, EventArgs e)
        {
            // The Modify item is shown only to users with full customer-edit rights. The delete
            // line assigns false to ThisUserRight.canDeleteCustomer as well as hiding the item, so
            // the shared flag reads false afterwards.
            this.ModifyToolStripMenuItem.Visible = ThisUserRight.canModifyCustomerAllInfo;
            //删除客户暂时禁用掉，不设置权限
            this.DeleteCustomerToolStripMenuItem.Visible = ThisUserRight.canDeleteCustomer = false;
        }

      
        /// <summary>
        /// Escape and Alt+F4 dispose the form and return true so the key counts as handled; every
        /// other key goes on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message m, System.Windows.Forms.Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Escape:
                    this.Dispose();
                    return true;
                case Keys.Alt | Keys.F4:
                    this.Dispose();
                    return true;
            }
            m.WParam = (IntPtr)keyData;
            return base.ProcessCmdKey(ref m, keyData);
        }

    

     
    }
}
