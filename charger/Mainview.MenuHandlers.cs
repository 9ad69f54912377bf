/*
 * Handlers for the main window's menus and buttons. Report and query items forward to Communal or
 * getExpenseRecord, and the sort items reuse the customer list's column-click handler. Most
 * handlers that change data need exactly one selected row and a confirmation; starting a service
 * and adding an extra service use a dialog instead. They then call customerBLL_ or
 * staffAssignWork_, refresh the affected list and show a failure of that call as a message.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 设计器中已挂接的菜单/按钮事件
    /// </summary>
    public partial class Mainview : Form
    {
        /// <summary>
        /// Mono 按替代字体自动缩放窗体时，构造函数中即会引发 SizeChanged (Windows 上宋体缩放比为 1，不会)；
        /// 窗口句柄创建前不处理，以免在初始化数据库之前读取系统设置
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (IsHandleCreated)
            {
                base.OnSizeChanged(e);
            }
        }

        private void ScoreChargeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string cardNo = "";
            // cardNo starts empty and is filled through ref. The customer list is refreshed at
            // that card only when it comes back non-empty.
            Communal.persentCharge(ref cardNo);
            if (cardNo != "")
            {
                refurbishCustomerList(cardNo);
            }
        }

        private void SetAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SystemSet();
        }

        private void TurnInMoneyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.TurnInMoney();
        }

        private void hideCustomerListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            adjustGUI();
        }

        private void AllConnectWorkRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.showAllConnectRecord();
        }

        private void unusualRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.showUnusualConnectRecord();
        }

        private void TurnInMoneyRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.ShowAllTurnInMoneyRecord();
        }

        private void OperRecprdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Communal.findOperRecord();
        }

        private void todayexpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new getExpenseRecord().todayExpenseRecord();
        }

        private void yesterdayexpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new getExpenseRecord().yesterdayExpenseRecord();
        }

        private void monthexpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new getExpenseRecord().monthExpenseRecord();
        }

        private void lastmonthexpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new getExpenseRecord().lastMonthExpenseRecord();
        }

        private void inTimeexpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new getExpenseRecord().ExpenseInTime();
        }

        private void ToolStripMenuItemOrderbyCardNo_Click(object sender, EventArgs e)
        {
            // Sorting reuses the column-click handler with a column index: 1 card number, 0 name,
            // 2 money, 4 score, 6 valid time, as the item names say. These indexes must follow the
            // list's column order.
            CustomerListView_ColumnClick(CustomerListView, new ColumnClickEventArgs(1));
        }

        private void ToolStripMenuItemOrderByName_Click(object sender, EventArgs e)
        {
            CustomerListView_ColumnClick(CustomerListView, new ColumnClickEventArgs(0));
        }

        private void ToolStripMenuItemOrderbyMoney_Click(object sender, EventArgs e)
        {
            CustomerListView_ColumnClick(CustomerListView, new ColumnClickEventArgs(2));
        }

        private void ToolStripMenuItemOrderByScore_Click(object sender, EventArgs e)
        {
            CustomerListView_ColumnClick(CustomerListView, new ColumnClickEventArgs(4));
        }

        private void ToolStripMenuItemOrderByUsefultime_Click(object sender, EventArgs e)
        {
            CustomerListView_ColumnClick(CustomerListView, new ColumnClickEventArgs(6));
        }

        /// <summary>
        /// 挂失
        /// </summary>
        private void ToolStripMenuItemRegLose_Click(object sender, EventArgs e)
        {
            if (CustomerListView.SelectedItems.Count == 1)
            {
                // The card number is read from the second column of the selected row.
                string cardNo = CustomerListView.SelectedItems[0].SubItems[1].Text;
                if (MessageBox.Show("确定将卡号 " + cardNo + " 挂失吗？", "确认挂失", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    try
                    {
                        // Takes the first customer found. An empty result throws and ends in the
                        // failure message below, with nothing saved.
                        Customer customer = customerBLL_.FindCustomerByCardNo(cardNo)[0];
                        // State 2 is written in one ModifyCustomerInfo call, together with an
                        // operation record that names the user, the card and the customer.
                        customer.state = 2;
                        OperRecord operRecord = new OperRecord(ThisUserRight.UserName, "挂失", "卡号 " + cardNo + " 客户姓名 " + customer.customerName, DateTime.Now);
                        customerBLL_.ModifyCustomerInfo(customer, operRecord);
                        refurbishCustomerList(cardNo);
                    }
                    catch (Exception ex)
                    {
                        // On failure the customer list is not refreshed.
                        MessageBox.Show("操作失败 原因：" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 开钟
        /// </summary>
        private void BtnTrunWork_Click(object sender, EventArgs e)
        {
            StaffAssignWorkForm form = new StaffAssignWorkForm();
            try
            {
                // On OK, the staff list and serial chosen in the dialog are assigned. Any other
                // result releases that staff list through cancelAssignWork and deletes temp.tmp in
                // the program folder.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    staffAssignWork_.assignWork(form.stafflist, form.serial);
                }
                else
                {
                    staffAssignWork_.cancelAssignWork(form.stafflist);
                    // File.Delete does not throw when the file is missing, only when its folder is
                    // missing or access fails.
                    File.Delete(WorkPath.path + "\\temp.tmp");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("操作失败 原因：" + ex.Message);
            }
            // Dispose and refresh also run after a failure, since the catch does not rethrow.
            form.Dispose();
            refreshAssginStateListview();
        }

        /// <summary>
        /// 服务状态表 下钟
        /// </summary>
        private void FinshTheWorkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No selection, or several selected rows, does nothing, here and in the handlers
            // below.
            if (listViewService.SelectedItems.Count == 1)
            {
                ListViewItem lvi = listViewService.SelectedItems[0];
                if (MessageBox.Show("确定 " + lvi.SubItems[2].Text + " 下钟？", "确认下钟", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    try
                    {
                        // The second column holds the service id; the third column's text is what
                        // the confirmation shows.
                        staffAssignWork_.finishWork(long.Parse(lvi.SubItems[1].Text));
                        refreshAssginStateListview();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("操作失败 原因：" + ex.Message);
                    }
                }
            }
        }

        private void JumpOverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewStaffState.SelectedItems.Count == 1)
            {
                ListViewItem lvi = listViewStaffState.SelectedItems[0];
                if (MessageBox.Show(lvi.Text + " " + lvi.SubItems[1].Text + " 跳轮？", "确认跳轮", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    try
                    {
                        // The first column's text is the key passed to staffAssignWork_;
                        // cancelling an appointment below does the same.
                        staffAssignWork_.jumpOverTrun(lvi.Text);
                        refreshAssginStateListview();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("操作失败 原因：" + ex.Message);
                    }
                }
            }
        }

        private void cancelAppointmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewStaffState.SelectedItems.Count == 1)
            {
                ListViewItem lvi = listViewStaffState.SelectedItems[0];
                if (MessageBox.Show(lvi.Text + " " + lvi.SubItems[1].Text + " 取消预约？", "确认取消预约", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    try
                    {
                        staffAssignWork_.CancelAppointment(lvi.Text);
                        refreshAssginStateListview();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("操作失败 原因：" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 增加附加项目：加在所选项目的单上，由同一员工服务
        /// </summary>
        private void appendServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewService.SelectedItems.Count == 1)
            {
                // The selected service is loaded before the dialog. Its Serial, staffId and
                // serviceMode are copied to the extra item, which puts it on the same bill with
                // the same staff member.
                ServiceState source = staffAssignWork_.FindServiceStateById(int.Parse(listViewService.SelectedItems[0].SubItems[1].Text));
                AppendServiceForm form = new AppendServiceForm();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        ServiceKind kind = ServiceKindBLL_.FindServiceKindById(form.getServiceId());
                        // chargeMode 2 takes the entered number as hours; otherwise it counts
                        // sessions of kind.time minutes, e.g. 2 sessions of 45 minutes give 1.5
                        // hours. The new item runs from now for that long.
                        double hours = kind.chargeMode == 2 ? form.getNumber() : form.getNumber() * kind.time / 60.0;
                        staffAssignWork_.AddappendService(new ServiceState(source.Serial, kind.Id, source.staffId,
                            source.serviceMode, DateTime.Now, DateTime.Now.AddHours(hours), true));
                        refreshAssginStateListview();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("操作失败 原因：" + ex.Message);
                    }
                }
                // The dialog is disposed whatever its result.
                form.Dispose();
            }
        }
    }
}
