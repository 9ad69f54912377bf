/*
 * Static helpers that the menus call. Most of them build a form or a query object and show it,
 * either modally with ShowDialog or non-modally with Show. Customer rows are laid out by
 * AddListViewItems, which puts the card number in sub-item 1, and FindCostRecord and
 * DeleteCustomer read it back from there for a single selected row. Business-layer objects live in
 * static fields and every call shares them. The other methods record a cash turn-in after checking
 * the login again, copy the database file, export names and phones, normalise card and time text,
 * and truncate numbers to n decimals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using charger.BLL;
using System.Windows.Forms;

namespace charger
{
    public static class Communal
    {
        /// <summary>
        /// Native entry points exported by cdll.dll. The pointer parameters mean RunFirstEt199File
        /// can only be called from unsafe code. SetLastError lets a caller read the native error
        /// code through Marshal.GetLastWin32Error right after a call.
        /// </summary>
        [DllImport("cdll.dll", SetLastError = true)]
        unsafe public static extern long RunFirstEt199File(byte* lpszFileID, void* pInBuffer, uint dwInbufferSize, void* pOutBuffer,
         uint dwOutBufferSize, uint* pdwBytesReturned);

        [DllImport("cdll.dll", SetLastError = true)]
        public static extern int OpenFirsstEt199();

        /// <summary>
        /// 查询指定客户消费记录
        /// </summary>
        /// <param name="CustomerListView">ListView</param>
        public static void FindCostRecord(ListView CustomerListView)
        {
            // Acts only when exactly one row is selected; with none or several it returns
            // silently. The card number comes from sub-item 1, the column AddListViewItems fills
            // with cardNo, so both methods must keep the same column layout. The record window is
            // shown non-modally, so this returns at once.
            if (CustomerListView.SelectedItems.Count == 1)
            {
                CostRecordShow crs = new CostRecordShow();
                for (int i = 0; i < CustomerListView.Items.Count; i++)
                {
                    if (CustomerListView.Items[i].Selected)
                    {
                        List<CostInfo> costlist = CostRecordBLL_.GetCostRecord(CustomerListView.Items[i].SubItems[1].Text);
                        crs.SetByRecordList(costlist);
                    }
                }
                crs.Show();
            }
        }
        /// <summary>
        /// Business-layer objects shared by every static method here. Static field initialisers all
        /// run before the class is first used, so the fields declared further down are ready too.
        /// </summary>
        private static CustomerAdminBLL customerBLL_ = new CustomerAdminBLL();
        private static CostRecordBLL CostRecordBLL_ = new CostRecordBLL();
        private static ConnectWorkRecordBLL ConnectWorkRecordBLL_ = new ConnectWorkRecordBLL();
        /// <summary>
        /// Appends one row per customer without clearing existing rows, in the order name, card
        /// number, balance, score, state, expiry, remark. A state other than 1 or 2 adds no state
        /// cell, so expiry and remark then sit one column further left. An expiry equal to the
        /// sentinel parsed below is shown as a blank cell.
        /// </summary>
        public static void AddListViewItems(List<Customer> customers, ListView CustomerListView)
        {
            foreach (Customer c in customers)
            {
                ListViewItem item = CustomerListView.Items.Add(c.customerName);
                item.SubItems.Add(c.cardNo);
                item.SubItems.Add(c.money.ToString());
                item.SubItems.Add(c.score.ToString());
                if (c.state == 1)
                {
                    item.SubItems.Add("正常");
                }
                else if (c.state == 2)
                {
                    item.SubItems.Add("挂失");
                }
                string usefulLife = "";
                if (c.usefulLife != DateTime.Parse("1900-01-01 00:00:00"))
                {
                    usefulLife = c.usefulLife.ToShortDateString();
                }
                item.SubItems.Add(usefulLife);
                item.SubItems.Add(c.other);

            }

        }

        /// <summary>
        /// Loads every connect-work record into a modal window, so the call blocks until the window
        /// closes. showUnusualConnectRecord does the same with the list from GetUnusualRecord.
        /// </summary>
        public static void showAllConnectRecord()
        {
            ConnectWorkForm connWithForm = new ConnectWorkForm();
            List<ConnectWorkRecord> recordlist = ConnectWorkRecordBLL_.GetAllRecord();
            connWithForm.SetByList(recordlist);
            connWithForm.ShowDialog();
        }

        public static void showUnusualConnectRecord()
        {
            ConnectWorkForm connWithForm = new ConnectWorkForm();
            List<ConnectWorkRecord> recordlist = ConnectWorkRecordBLL_.GetUnusualRecord();
            connWithForm.SetByList(recordlist);
            connWithForm.ShowDialog();
        }

        /// <summary>
        /// 删除卡号
        /// </summary>
        /// <param name="CustomerListView">ListView</param>
        public static void DeleteCustomer(ListView CustomerListView)
        {
            // Exactly one selected row is required. Zero or several selected rows only produce a
            // message, so a multi-selection never deletes more than one customer.
            if (CustomerListView.SelectedItems.Count == 1)
            {
                if (DialogResult.Yes == MessageBox.Show("确认删除吗?", "确认", MessageBoxButtons.YesNo))
                {
                    for (int i = 0; i < CustomerListView.Items.Count; i++)
                    {
                        if (CustomerListView.Items[i].Selected)
                        {
                            // If the lookup returns several customers, the last one supplies the
                            // log text. If it returns none, temp stays null and the dereference
                            // below throws, which the catch reports without deleting anything.
                            Customer temp = null;
                            List<Customer> customerlist = customerBLL_.FindCustomerByCardNo(CustomerListView.Items[i].SubItems[1].Text);
                            foreach (Customer c in customerlist)
                            {
                                temp = c;
                            }
                            try
                            {
                                string ClassName = "删除卡号";
                                string Content = "卡号 " + temp.cardNo + " 客户姓名 " + temp.customerName + " 账户余额 " +
                                    temp.money.ToString();
                                // The log entry is built before the delete and handed to
                                // DeleteCustomerByCardNo. It carries the logged-in user name from
                                // ThisUserRight plus the card, name and balance being removed.
                                OperRecord operrecord = new OperRecord(ThisUserRight.UserName, ClassName, Content, DateTime.Now);
                                customerBLL_.DeleteCustomerByCardNo(CustomerListView.Items[i].SubItems[1].Text,operrecord);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("程序出现异常 " + ex.Message);

                            }
                            // Only the first selected row is processed; the loop stops here
                            // whether the delete succeeded or failed.
                            break;
                        }
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                if (CustomerListView.SelectedItems.Count == 0)
                {
                    MessageBox.Show("请选择要删除的记录");
                    return;
                }
                else
                {
                    MessageBox.Show("为避免误删除，您每次只能删除一条记录");
                    return;
                }
            }
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        public static void ModifyPassWord()
        {
            ModifyPassWordForm modpassword = new ModifyPassWordForm();
            modpassword.ShowDialog();
        }

        /// <summary>
        /// 查询营业情况
        /// </summary>
        public static void FindBusinessState()
        {
            BusinessState bs = new BusinessState();
            bs.ShowDialog();

        }

        /// <summary>
        /// 支出记录
        /// </summary>
        public static void ExpenseRecord()
        {
            // Show, unlike ShowDialog in the neighbouring methods, returns immediately and leaves
            // the window open beside the caller.
            ExpenseForm expenseForm = new ExpenseForm();
            expenseForm.Show();
        }

        /// <summary>
        /// 开钟自动提醒
        /// </summary>
        public static void remindAdmin()
        {
            try
            {
                // The path is built from the current working directory, which need not be the
                // executable's folder. Any start failure, such as a missing file, ends in the
                // message below.
                System.Diagnostics.Process.Start(Environment.CurrentDirectory + "\\alarmClock.exe");
            }
            catch
            {
                MessageBox.Show("找不到相应模块，请确认系统的完整性!");
            }
        }

        /// <summary>
        /// 临时开房记录
        /// </summary>
        public static void provisionalRecord()
        {
            ProvisionalRecordFind cpf = new ProvisionalRecordFind();
            cpf.Show();
        }

        /// <summary>
        /// 员工工作状况
        /// </summary>
        public static void FindStaffWorkState()
        {
            StaffWorkStateFind sws = new StaffWorkStateFind();
            sws.ShowDialog();
        }

        /// <summary>
        /// 查询消费记录
        /// </summary>
        public static void FindCostRecord()
        {
            CostRecord costrecordfind = new CostRecord();
            costrecordfind.ShowDialog();
        }

        /// <summary>
        /// 客户查询
        /// </summary>
        public static void Find()
        {
            ConditionSelect cindex = new ConditionSelect();
            cindex.ShowDialog();
        }

        /// <summary>
        /// 转换全角英文数字为半角
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string StringReplace(string str)
        {
            // The two tables line up by position: the character at index k of quanjiao maps to
            // index k of banjiao, so both must keep the same length and order. For example ＡＢ３
            // becomes AB3, and characters absent from quanjiao pass through unchanged.
            string quanjiao = "０１２３４５６７８９ａｂｃｄｅｆｇｈｉｊｋｌｍｎｏｐｑｒｓｔｕｖｗｘｙｚＡＢＣＤＥＦＧＨＩＪＫＬＭＮＯＰＱＲＳＴＵＶＷＸＹＺ－。．";
            string banjiao = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ-..";
            string tempCardNo = str;
            // An empty string comes back as is. Any other input is trimmed first, and a null input
            // fails at Trim with a NullReferenceException.
            if (str == "")
            {
                return str;
            }
            tempCardNo = tempCardNo.Trim();
            char[] chartemp = tempCardNo.ToCharArray();
            // The result has the trimmed length because each character maps to exactly one
            // character.
            char[] resutlt = new char[tempCardNo.Length];
            for (int i = 0; i < chartemp.Length; i++)
            {
                char a = chartemp[i];
                int index = quanjiao.IndexOf(a);
                if (index >= 0)
                {
                    resutlt[i] = banjiao[index];
                }
                else
                {
                    resutlt[i] = chartemp[i];
                }
            }
            return new string(resutlt);
        }

        /// <summary>
        /// 将时间格式中的空格和:替换为-
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        public static string TimeToPath(string Time)
        {
            // An empty input comes back unchanged. Otherwise the text is trimmed and every space,
            // colon and slash becomes a hyphen so it can serve in a file name, e.g. 9:05:03
            // becomes 9-05-03. Other characters stay as they are.
            if (Time == "")
            {
                return Time;
            }
            string tempTime = Time.Trim();
            char[] chartemp = tempTime.ToCharArray();
            for (int i = 0; i < tempTime.Length; i++)
            {
                char a = chartemp[i];
                switch (a)
                {
                    case ' ':
                        chartemp[i] = '-';
                        break;
                    case ':':
                    case '/':
                        chartemp[i] = '-';
                        break;
                    default:
                        break;
                }
                tempTime = new string(chartemp);
            }
            return tempTime;
        }

        /// <summary>
        /// 导出客户名单
        /// </summary>
        public static void outCustomerPhone()
        {
            // Writes one line per customer: name, a space, phone. This StreamWriter overwrites an
            // existing file and writes UTF-8. The file is created before the customer list is
            // fetched, so a failed query leaves it empty; the using block still closes it.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                using (StreamWriter sw = new StreamWriter(sfd.FileName))
                {
                    List<Customer> customerlist = customerBLL_.GetAllCustomer();
                    foreach (Customer a in customerlist)
                    {
                        sw.WriteLine(a.customerName + " " + a.phone);
                    }
                }
            }
        }

        /// <summary>
        /// 备份数据库
        /// </summary>
        public static void BackupDb()
        {
            SystemSet sys = new SystemSet();
            try
            {
                // The source path is relative to the working directory, and the timestamp is
                // appended directly to BackupPath, so BackupPath has to end with a path separator.
                // The name follows the current culture's DateTime format and overwrite is false,
                // so a second backup within the same second throws, and the error is shown below.
                File.Copy("classichair.mdb", sys.BackupPath + TimeToPath(DateTime.Now.ToString()), false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("备份失败！原因：" + ex.Message);
            }
        }


        /// <summary>
        /// Expects at least 32 bytes. Bytes 0 to 7 name the positions to keep: position i in 8..31
        /// is left alone when some b[k] + 8 equals i, e.g. b[0] = 3 keeps b[11]. Every other
        /// position in 8..31 gets a random value added and 5 subtracted, with byte arithmetic
        /// wrapping modulo 256. A b[k] above 23 matches no position.
        /// </summary>
        public static void handel(ref byte[] b)
        {
            for (int i = 8; i < 32; i++)
            {

                int index = 0;
                for (; index < 8; index++)
                {
                    if (i == b[index] + 8)
                        break;
                }
                if (index == 8)
                {
                    Random r = new Random();
                    b[i] += (byte)r.Next(256);
                    b[i] -= 5;
                }
            }

        }

        /// <summary>
        /// 设置客户类别
        /// </summary>
        public static void SetCustomerKind()
        {
            SetCustomerKind sck = new SetCustomerKind();
            sck.ShowDialog();
        }

        /// <summary>
        /// 交款
        /// </summary>
        public static void TurnInMoney()
        {
            // The login check runs only after the dialog returns OK. When the system is set to use
            // cards, the card number from the dialog is checked too. Any exception from UserLogin
            // ends the method before anything is recorded, so a payment is stored only after the
            // credentials pass.
            SystemSet system = new SystemSet();
            TurnInMoneyForm timForm = new TurnInMoneyForm();
            if (timForm.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (system.IsUseCard)
                    {
                        UserAdminBLL_.UserLogin(timForm.GetUserName(), timForm.GetPassWord(), timForm.GetCardNo());
                    }
                    else
                    {
                        UserAdminBLL_.UserLogin(timForm.GetUserName(), timForm.GetPassWord());
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
                try
                {
                    // A recording failure is reported but not retried; the dialog has already
                    // closed by this point.
                    TurnInMoneyBLL_.AddRecord(timForm.GetTurnInMoney());
                }
                catch (Exception ex)
                {
                    MessageBox.Show("操作失败！原因：" + ex.Message);
                }
            }
        }

        private static UserAdminBLL UserAdminBLL_ = new UserAdminBLL();
        /// <summary>
        /// 查看交款记录
        /// </summary>
        public static void ShowAllTurnInMoneyRecord()
        {
            TurnInMoneyRecordForm timrForm = new TurnInMoneyRecordForm();
            List<TurnInMoney> timList = TurnInMoneyBLL_.getAllRecord();
            timrForm.SetByList(timList);
            timrForm.ShowDialog();
        }

        private static TurnInMoneyBLL TurnInMoneyBLL_ = new TurnInMoneyBLL();


        public static bool isOk = true;


        /// <summary>
        /// 当日营业情况
        /// </summary>
        public static void todayBussness()
        {
            // Each wrapper from here on builds a new query object and calls one method on it, so
            // no query object is reused between menu actions.
            FindBusinessState fbs = new FindBusinessState();
            fbs.TodayBussness();
        }

        /// <summary>
        /// 昨日营业情况
        /// </summary>
        public static void yesterdayBussness()
        {
            FindBusinessState fbs = new FindBusinessState();
            fbs.yesterdayBussness();
        }

        /// <summary>
        /// 本月营业统计
        /// </summary>
        public static void MonthBusiness()
        {
            FindBusinessState fbs = new FindBusinessState();
            fbs.MonthBusiness();
        }

        /// <summary>
        /// 上月营业统计
        /// </summary>
        public static void LastMonthBusiness()
        {
            FindBusinessState fbs = new FindBusinessState();
            fbs.LastMonthBusiness();
        }

        /// <summary>
        /// 按时间查询营业统计
        /// </summary>
        public static void TimeBusiness()
        {
            FindBusinessState fbs = new FindBusinessState();
            fbs.TimeBusiness();
        }

        /// <summary>
        /// 按时间和卡号查询消费记录
        /// </summary>
        public static void RecordforTimeAndCardNo()
        {
            FindCostRecord cr = new FindCostRecord();
            cr.RecordforTimeAndCardNo();
        }

        /// <summary>
        /// 今日消费记录
        /// </summary>
        public static void allTodayRecord()
        {
            FindCostRecord cr = new FindCostRecord();
            cr.allTodayRecord();
        }

        /// <summary>
        /// 全部消费记录
        /// </summary>
        public static void allRecord()
        {
            FindCostRecord cr = new FindCostRecord();
            cr.allRecord();
        }

        /// <summary>
        /// 按照时间查询消费记录
        /// </summary>
        public static void RecordForTime()
        {
            FindCostRecord cr = new FindCostRecord();
            cr.RecordForTime();
        }

        /// <summary>
        /// 按照卡号查询消费记录
        /// </summary>
        public static void RecordForCardNo()
        {
            FindCostRecord cr = new FindCostRecord();
            cr.RecordForCardNo();
        }

        /// <summary>
        /// 今日临时开房记录
        /// </summary>
        public static void ProvisionalRecordForToday()
        {
            FindProvisionalRecord cr = new FindProvisionalRecord();
            cr.RecordForToday();
        }

        /// <summary>
        /// 本月临时开房记录
        /// </summary>
        public static void ProvisionalRecordForThisMonth()
        {
            FindProvisionalRecord cr = new FindProvisionalRecord();
            cr.ThisMonthRecord();
        }

        /// <summary>
        /// 按时间查询临时开房记录
        /// </summary>
        public static void ProvisionalRecordForTime()
        {
            FindProvisionalRecord cr = new FindProvisionalRecord();
            cr.RecordForTime();
        }

        /// <summary>
        /// 员工工作统计
        /// </summary>
        public static void StaffWorkStatistics()
        {
            FindBusinessState cr = new FindBusinessState();
            cr.StaffWorkStatistics();
        }

        /// <summary>
        /// 当日员工工作状况
        /// </summary>
        public static void todayStaffWorkState()
        {
            FindStaffWorkState fsws = new FindStaffWorkState();
            fsws.todayStaffWorkState();
        }

        /// <summary>
        /// 本月员工工作状况
        /// </summary>
        public static void thisMonthStaffWorkState()
        {
            FindStaffWorkState fsws = new FindStaffWorkState();
            fsws.thisMonthStaffWorkState();
        }

        /// <summary>
        /// 上月员工工作状况
        /// </summary>
        public static void LastMonthStaffWorkState()
        {
            FindStaffWorkState fsws = new FindStaffWorkState();
            fsws.LastMonthStaffWorkState();
        }

        /// <summary>
        /// 按时间员工工作状况
        /// </summary>
        public static void StaffWorkStateInTime()
        {
            FindStaffWorkState fsws = new FindStaffWorkState();
            fsws.StaffWorkStateInTime();
        }

        /// <summary>
        /// 员工次数统计
        /// </summary>
        public static void StaffWorkCount()
        {
            FindStaffWorkState fsws = new FindStaffWorkState();
            fsws.StaffWorkCount();
        }

        public static void staffWorkDetail()
        {
            FindStaffWorkState fsws = new FindStaffWorkState();
            fsws.staffWorkDetail();
        }

        /// <summary>
        /// Returns the lines from getTodayStaffWorkDetail to the caller instead of showing
        /// anything.
        /// </summary>
        public static List<string> todayStaffWorkDetailForPrint()
        {
            FindStaffWorkState fsws = new FindStaffWorkState();
            return fsws.getTodayStaffWorkDetail();
        }

        /// <summary>
        /// 指派记录当天记录
        /// </summary>
        public static void todayAssignWorkRecord()
        {
            FindAssignStaffWork fasws = new FindAssignStaffWork();
            fasws.todayOperRecord();
        }

        /// <summary>
        /// 指派记录昨天记录
        /// </summary>
        public static void yestdayAssignWorkRecord()
        {
            FindAssignStaffWork fasws = new FindAssignStaffWork();
            fasws.YestdayOperRecord();
        }

        /// <summary>
        /// 指派记录时间段
        /// </summary>
        public static void AssignWorkRecordInTime()
        {
            FindAssignStaffWork fasws = new FindAssignStaffWork();
            fasws.TimeOperRecord();
        }

        public static void findOperRecord()
        {
            FindOperRecord cr = new FindOperRecord();
            cr.ShowOperRecord();
        }

        /// <summary>
        /// 兑换积分
        /// </summary>
        public static void persentCharge(ref string cardNo)
        {
            // cardNo is passed by reference, so Charge can replace the caller's variable.
            PersentCharge.Charge(ref cardNo);
        }

        /// <summary>
        /// Truncates toward zero at n decimal places using decimal arithmetic. For example,
        /// RoundDown(3.14159, 2) scales to 314.159, truncates to 314 and returns 3.14, while -1.239
        /// gives -1.23, not -1.24. A number whose scaled value exceeds decimal's range throws
        /// OverflowException.
        /// </summary>
        public static double RoundDown(double number, int n)//保留N位小数
        {
            decimal value = (decimal)number * (decimal)Math.Pow(10, n);

            return (double)(Math.Truncate(value) / (decimal)Math.Pow(10, n));
        }

    }
}
