/*
 * Keeps a ledger of income and expense entries in a list view backed by ExpenseBLL. Load, and
 * every successful add or delete, reload the whole list from GetAllRecord, so the view reflects
 * what the business layer currently returns. Adding builds an Expense from the parsed amount, the
 * description, the income/expense choice, the current time and ThisUserRight.UserName. Deleting
 * asks for confirmation and then removes the selected record by the Id shown in its first cell.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using charger.BLL;

namespace charger
{
    public partial class ExpenseForm : Form
    {
        public ExpenseForm()
        {
            InitializeComponent();
            // The BLL is created in the constructor, before Load fires, because ExpenseForm_Load
            // calls InitializeListView, which uses it.
            ExpenseBLL_ = new ExpenseBLL();
        }

        private void ExpenseForm_Load(object sender, EventArgs e)
        {
            InitializeListView();
        }

        /// <summary>
        /// 通过查询获得的记录集来显示记录
        /// </summary>
        public void InitializeListView()
        {
            // Clearing first makes every call a full rebuild rather than an append. Cells follow
            // the column order number, amount, time, handler, description, income/expense, and the
            // first cell holds the record Id that the delete handler parses back.
            listViewRecord.Items.Clear();

            List<Expense> recordList = ExpenseBLL_.GetAllRecord();

            ListViewItem lisItem;
            string isExpense;
            foreach (Expense record in recordList)
            {
                lisItem = listViewRecord.Items.Add(record.Id.ToString());
                lisItem.SubItems.Add(record.money.ToString());
                lisItem.SubItems.Add(record.time);
                lisItem.SubItems.Add(record.userName);
                lisItem.SubItems.Add(record.description);
                isExpense = "";
                if (record.isExpense)
                {
                    isExpense = "支出";
                }
                else
                {
                    isExpense = "收入";
                }
                lisItem.SubItems.Add(isExpense);
            }
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // The combo box is a DropDownList, so its text is empty only while nothing has been
            // picked yet.
            if (comboBoxIsExpense.Text == "")
            {
                MessageBox.Show("请选择收支情况");
                comboBoxIsExpense.Focus();
                return;
            }
            try
            {
                // A non-numeric amount makes double.Parse throw FormatException, which the catch
                // below reports with its own message. The input boxes are cleared only after the
                // add and reload succeed.
                double money = double.Parse(Communal.StringReplace(TxbMoney.Text));
                bool isExpense;
                if (comboBoxIsExpense.Text == "支出")
                {
                    isExpense = true;
                }
                else
                {
                    isExpense = false;
                }
                ExpenseBLL_.AddRecord(new Expense(money, DateTime.Now.ToString(), TxbDescription.Text, ThisUserRight.UserName, isExpense));
                InitializeListView();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex is FormatException ? "金额必须是有效的数字" : "操作失败 " + ex.Message);
                TxbMoney.Focus();
                return;
            }
            TxbDescription.Text = "";
            TxbMoney.Text = "";
        }

        private void BtnQuit_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认删除吗?", "确认", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {

                if (listViewRecord.SelectedItems.Count == 1)
                {
                    // This is reached only with exactly one selected row, so the loop deletes just
                    // that record, by the Id in its first cell, and then reloads the list.
                    for (int i = 0; i < listViewRecord.Items.Count; i++)
                    {
                        if (listViewRecord.Items[i].Selected)
                        {
                            ExpenseBLL_.DeleteRecord(int.Parse(listViewRecord.Items[i].Text));
                        }
                    }
                    InitializeListView();
                }
            }
        }

        /// <summary>
        /// 重写该方法实现esc关闭窗体
        /// </summary>
        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {

            switch (keyData)
            {
                case Keys.Escape:
                    this.Dispose();
                    return true;
                // Alt+F4 is handled here as well, disposing the form directly in the same way as
                // Escape and the quit button.
                case Keys.F4 | Keys.Alt:
                    this.Dispose();
                    return true;
                default:
                    m.WParam = (System.IntPtr)keyData;
                    return base.ProcessCmdKey(ref m, keyData);
            }
        }
    }
}
