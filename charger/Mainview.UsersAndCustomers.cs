/*
 * Drives the main form's customer list, first-run data seeding, user login with shift handover,
 * per-user permission flags, customer editing and cash charging. Customers come from customerBLL_,
 * are reordered, and are shown as rows whose second column (the card number) is later used to look
 * each customer up again for viewing or editing. AddAdmin runs AddRight first so that permission
 * ids 1 to 35 exist before the admin user is granted all of them; AddParam seeds customer kinds
 * and named parameters. UserLogin checks credentials, settles an unfinished shift through
 * CountMoney and a ConnectWorkRecord, then rebuilds the static ThisUserRight flags with
 * cancelRight followed by setVisible. ThisUserRight is the state shared by login, logout and
 * SetByThisUserRight.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
using charger.BLL;
using System.IO;
using PlugsInInterface;
using charger.Properties;

namespace charger
{
    public partial class Mainview : Form
    {
        #region 客户表操作
        /// <summary>
        /// 刷新客户列表
        /// </summary>
        private void InitializeCustomerListView()
        { 
            // Removes the old rows first; then the sorter is dropped so rows keep the order
            // AddListViewItems adds them in instead of being re-sorted as each one is added.
            CustomerListView.Items.Clear();
            //重新绑定数据库中的数据
            CustomerListView.ListViewItemSorter = null;
            List<Customer> customers = customerBLL_.GetAllCustomer();
            // The guard keeps an empty list from indexing element 0. Otherwise the first and last
            // customers trade places; for example [A, B, C] becomes [C, B, A], and with one
            // customer the swap changes nothing.
            if (customers.Count > 0)
            {
                Customer c = customers[0];
                customers[0] = customers[customers.Count - 1];
                customers[customers.Count - 1] = c;
            }
            // The rows and setTextInfo both receive the same reordered list.
            AddListViewItems(customers);
            setTextInfo(customers);
        }
        /// <summary>
        /// Adds one row per customer with the columns name, card number, balance, count, score,
        /// state text and useful-life date. LookInfo and ModifyCustomerInfo read the card number
        /// back from SubItems[1], so the column order must stay the same.
        /// </summary>
        private void AddListViewItems(List<Customer> customers)
        {           
            // The standard service is looked up once per call through standardServiceId; if none
            // is found, tmpService is null and every count cell is left empty.
            SystemSet systemset=new SystemSet();
            ServiceKind tmpService = ServiceKindBLL_.FindServiceKindById(systemset.standardServiceId);
            foreach (Customer customer in customers)
            {
                string name=customer.customerName;
                ListViewItem li = CustomerListView.Items.Add(name);
                li.SubItems.Add(customer.cardNo);
                li.SubItems.Add(customer.money.ToString());
                string count = "";
                if (tmpService != null)
                {
                    // The count is the balance divided by the service price, with the price scaled
                    // by the kind's agio divided by 100. The doubling, the int cast and the
                    // halving truncate the result to a multiple of 0.5. Example with agio 100:
                    // money 75, price 20 gives 150 / 20 = 7.5, which is cast to 7 and halved to
                    // 3.5.
                    CustomerKind ck = CustomerKindBLL_.FindCustomerKindByKindId(customer.customerKindId);
                    if (ck == null)
                    {
                        // A customer whose kind id matches no CustomerKind is counted at the full
                        // price; money 75 and price 20 also give 3.5 here.
                        count = (((int)(customer.money*2 / (tmpService.price)))/2d).ToString();
                    }
                    else
                    {
                        count = ((int)(customer.money*2 / (tmpService.price * (ck.agio / 100)))/2d).ToString();
                    }
                }
                li.SubItems.Add(count);
                li.SubItems.Add(customer.score.ToString());
                // State 1 and state 2 each get their own status text.
                if (customer.state == 1)
                {
                    li.SubItems.Add("正常");
                }
                else if (customer.state == 2)
                {
                    li.SubItems.Add("挂失");
                }
                string uefuleDate = "";
                // A useful-life value of exactly 1900-01-01 00:00:00 is treated as no date, so the
                // cell is left as an empty string.
                if (customer.usefulLife != DateTime.Parse("1900-01-01 00:00:00"))
                {
                    uefuleDate = customer.usefulLife.ToShortDateString();
                }
                li.SubItems.Add(uefuleDate);
            }
        }
        /// <summary>
        /// Writes one block of labelled lines per customer, each block ending in a blank line, in
        /// the order of the given list.
        /// </summary>
        private static void ExportCustomer(List<Customer> lis)
        {
            // The relative file name resolves against the process's current directory, and this
            // StreamWriter constructor overwrites an existing file instead of appending to it.
            StreamWriter sw = new StreamWriter("客户资料.txt");
            foreach (Customer cus in lis)
            {
                sw.WriteLine("卡号： " + cus.cardNo);
                sw.WriteLine("姓名： " + cus.customerName);
                sw.WriteLine("余额： " + cus.money);
                sw.WriteLine("积分： " + cus.score);
                sw.WriteLine("地址： " + cus.address);
                sw.WriteLine("电话： " + cus.phone);
                // Birthday and useful life are written with two-digit years (yy-MM-dd). The
                // useful-life line is omitted for the same 1900-01-01 value that AddListViewItems
                // leaves blank.
                sw.WriteLine("生日： " + cus.birthday.ToString("yy-MM-dd"));
                if (cus.usefulLife != DateTime.Parse("1900-01-01 00:00:00"))
                {
                    sw.WriteLine("有效期： " + cus.usefulLife.ToString("yy-MM-dd"));
                }
                sw.WriteLine("");
            }
            sw.Close();
        }
        /// <summary>
        /// AddRight must run first so that every permission id granted below already exists when
        /// the user is added.
        /// </summary>
        private void AddAdmin()
        {
            AddRight();
            List<int> right = new List<int>();
            // Ids 1 through 35 are exactly the ids AddRight registers and the cases setVisible
            // maps to ThisUserRight flags, so the admin receives every permission.
            for (int i = 1; i <=35; i++)
            {
                right.Add(i);
            }
            try
            {
                User user = new User("admin", "123456", "other", 1, "系统管理员", "000000000", "00000000",0,"");
                // A failure while adding the user is shown in a message box and not rethrown, so
                // the caller carries on.
                userBLL_.AddNewUser(user, right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Seeds three customer kinds and the named parameters with their starting values, each add
        /// wrapped in its own try.
        /// </summary>
        private void AddParam()
        {
            try
            {
                // All three kinds are created with the same value 100; AddListViewItems divides a
                // kind's agio by 100, so a value of 100 leaves the price unchanged in the count.
                CustomerKind ck = new CustomerKind("普通卡", 100);
                CustomerKindBLL_.AddCustomerKind(ck);
                ck = new CustomerKind("银卡", 100);
                CustomerKindBLL_.AddCustomerKind(ck);
                ck = new CustomerKind("金卡", 100);
                CustomerKindBLL_.AddCustomerKind(ck);
            }
            catch { }
           
            // Because each parameter has its own empty catch, a failure on one add is silent and
            // the following parameters are still added.
            Param para = new Param("IsPresentMoney", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch { }

            para = new Param("AddMoneyScore", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch { }
            para = new Param("AddMoney", "1");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch { }
            para = new Param("isCostScore", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch { }
            para = new Param("Cost", "1");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch { }
            para = new Param("TimeExcursion", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch { }
            para = new Param("IsBackup", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch { }
            para = new Param("BackupTime", "10");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch { }
            para = new Param("BackupPath", "backup/");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch { }
            para = new Param("IsUseAssginWork", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch { }
            para = new Param("autoAssgin", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch { }
            para = new Param("AssginWorkRemove", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch
            { }
            para = new Param("trunRestStaff", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch
            { }
            para = new Param("serial", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch
            { }

            para = new Param("TimeOut", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch
            { }
            para = new Param("isUseUsefulTime", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch
            { }
            para = new Param("caption", "示例盲人按摩管理系统");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch
            { }
            para = new Param("LastUser", "");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch
            { }
            // lastLoginTime starts at 1900-01-01, so the first handover CountMoney window reaches
            // back to that date.
            para = new Param("lastLoginTime", "1900-01-01");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch
            { }
            para = new Param("LastLeaveMoney", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch
            { }
            para = new Param("IsConnectWork", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch
            { }
            para = new Param("IsUseCard", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch
            { }
            // standardServiceId starts at "0"; AddListViewItems looks the standard service up by
            // this id when it fills the count column.
            para = new Param("standardServiceId", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch
            { }
            para = new Param("overUsefulDay", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch
            { }
            para = new Param("IsPrint", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch
            { }
            para = new Param("beforeBirthday", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch { }
            para = new Param("AtLeastCharge", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch
            { }
            para = new Param("IsUseRoundingMoneyMax", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch { }
            para = new Param("IsUseRoundingMoneyMin", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch
            { }
            para = new Param("IsUseRoundingMoneyHalf", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch { }
            para = new Param("IsUseMultiNumberPreferential", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch { }
            para = new Param("IsUseUnSaleService", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch { }
            para = new Param("IsUseCountNum", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch { }
            para = new Param("IsUseTimeSale", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch { }
            para = new Param("IsUseOldCard", "0");
            try
            {
                ParamAdmin_.AddParam(para);
            }
            catch { }
        }
        /// <summary>
        /// Registers permission ids 1 to 35 one at a time. Each add has its own try, so a failure
        /// is shown and the remaining rights are still attempted. These ids must match the case
        /// numbers in setVisible.
        /// </summary>
        private void AddRight()
        {
            Right right = new Right("Charge", 1);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            right = new Right("AddMoney", 2);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            right = new Right("NewCustomer", 3);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            right = new Right("RegisterLoss", 4);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            right = new Right("SetPresent", 5);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            right = new Right("ModifyCustomerAllInfo", 6);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            right = new Right("DeleteCustomer", 7);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            right = new Right("LookCustomerRecord", 8);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("AdminUser", 9);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("LookState", 10);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("FindCustomer", 11);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("ServiceKindSet", 12);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            right = new Right("Remind", 13);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("ProvisionalChargeRecord", 14);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("StaffKindSet", 15);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("ExpenseRecord", 16);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("AdminStaff", 17);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("AddMoneyPresentSet", 18);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("ScoreSet", 19);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("StaffWorkCount", 20);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("StaffPercentageSet", 21);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("ChangeCard", 22);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("ModifyPartInfo", 23);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("ExportCustomerInfo", 24);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("SetTime", 25);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("AutoBackup", 26);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("DeleteCustomerAndRecord", 27);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("EnterCardNo", 28);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("SetStaffAssgin", 29);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("SetCustomerKind", 30);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("SetCaption", 31);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("ModifyCostRecord", 32);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("ClearDate", 33);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("LooklastBusnees", 34);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            right = new Right("CanAdvanceSetting", 35);
            try
            {
                rightBLL_.AddRight(right);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 用户管理
        /// <summary>
        /// Logs a user in. The steps are: credential check, clock check, optional card check,
        /// automatic handover if another cashier left a shift open, save of the system settings,
        /// clearing of the old permissions, then loading of the new permissions, logging and a list
        /// refresh.
        /// </summary>
        private void UserLogin(string userName, string passWord,string cardNo)
        {
            /*
                如果是正常关机，应该不会存在这种情况，因为程序如果是正常退出
                会初始化权限。如果用户直接关机，权限并没有初始化，也就是说下
                次登录并非是第一个没有交班的情况
            */
            if (userBLL_.CheckuserPassWord(userName, passWord))
            {
                // The previous user's name is read now because cancelRight below sets
                // ThisUserRight.UserName to null; the saved value is used later to log the forced
                // logout.
                string lastUser = ThisUserRight.UserName;
                SystemSet systemset = new SystemSet();
                // A stored lastLoginTime later than the current clock is rejected and the process
                // is ended with Environment.Exit, so no login or handover happens.
                if (DateTime.Compare(systemset.lastLoginTime, DateTime.Now) > 0)
                {
                    MessageBox.Show("系统时间错误，可能导致数据统计出错，请修正后重试!!!");
                    Environment.Exit(Environment.ExitCode);
                    Application.Exit();
                }
                // When card use is on, the card number supplied must equal the one stored for this
                // user name, otherwise the login stops before any setting is changed.
                if (systemset.IsUseCard && userBLL_.findUserByUserName(userName).cardNo != cardNo)
                {
                    MessageBox.Show("帐号,密码错误或者卡号不正确");
                    return;
                }
                // A different user logging in while LastUser is non-empty means the previous shift
                // was never handed over. The handover is settled here with LastLeaveMoney plus the
                // income since lastLoginTime.
                if (userName != systemset.LastUser && systemset.LastUser != "")
                {
                    double income = CountMoney();//收入
                    // Button2 (Cancel) is the default button, so pressing Enter declines the
                    // amount.
                    if (MessageBox.Show("由于上一班的收银员没办理交班手续，程序将自动处理，请确认你接手的金额是 "
                        + (systemset.LastLeaveMoney + income).ToString() +
                        " 元如果金额不对请选择取消并联系相关人员",
                        "金额确认", MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)
                         == DialogResult.Cancel)
                    {
                        // Declining returns before the settings are saved and before the
                        // permissions are cleared, so the current session is left unchanged.
                        return;
                    }
                    // The handover is recorded under the previous user, covering the span from
                    // lastLoginTime to now, with the new user named as the one taking over.
                    ConnectWorkRecord record = new ConnectWorkRecord(systemset.LastUser, systemset.lastLoginTime, DateTime.Now, 
                        systemset.LastLeaveMoney, income, systemset.LastLeaveMoney + income, 
                        systemset.LastLeaveMoney + income, 0, 0, systemset.LastLeaveMoney + income, userName, "");
                    ConnectWorkRecordBLL_.AddRecord(record);
                    // The new shift takes its user and starting cash from the record, and its
                    // start time is now. In this method lastLoginTime moves forward only at such a
                    // handover.
                    systemset.LastUser = record.onDutyUser;
                    systemset.LastLeaveMoney = record.leaveMoney;
                    systemset.lastLoginTime = DateTime.Now;
                }
                else
                {
                    // The same user logging in again, or a first login with no LastUser, only
                    // updates the name; lastLoginTime stays as it was.
                    systemset.LastUser = userName;
                }
                // The settings are saved before the permissions are loaded, so a later failure in
                // the try block does not undo the handover.
                systemset.saveSystemset();
                // The permissions are cleared before the try. If the login call below throws,
                // nobody is left logged in, with every flag false.
                cancelRight();
                try
                {
                    List<int> right = new List<int>();
                    if (systemset.IsUseCard)
                    {
                        // The business layer returns the list of permission ids for this user;
                        // when card use is on, the card number is checked there as well.
                        right = userBLL_.UserLogin(userName, passWord, cardNo);
                    }
                    else
                    {
                        right = userBLL_.UserLogin(userName, passWord);
                    }
                    setVisible(right);
                    // If someone else was still logged in, a logout record is written under that
                    // earlier name before the new login record.
                    if (lastUser != null && lastUser != userName)
                    {
                        string operationKind = "退出登录";//退出登录
                        string messageContent = userName + " 登录被强行退出!";
                        OperRecord logout = new OperRecord(lastUser, operationKind, messageContent, DateTime.Now);
                        OperRecordBLL_.AddRecord(logout);
                    }
                    string opeationKind = "登录";
                    string content = "成功登陆系统";
                    OperRecord history = new OperRecord(userName, opeationKind, content, DateTime.Now);
                    OperRecordBLL_.AddRecord(history);
                    // The user name is set before SetByThisUserRight so that the form is updated
                    // with both the new name and the new flags.
                    ThisUserRight.UserName = userName;
                    SetByThisUserRight();
                    MessageBox.Show("欢迎您  " + userName);
                    // The window title is built from the saved caption plus the user's realName,
                    // fetched by the name just stored in ThisUserRight.
                    this.Text = systemset.caption+" V3.09 "+userBLL_.findUserByUserName(ThisUserRight.UserName).realName;
                    InitializeCustomerListView();
                    // The user name is also saved in the application settings.
                    Settings Se = Settings.Default;
                    Se.User = userName;
                    Se.Save();

                }
                catch (Exception ex)
                {
                    // Any exception from the login call or the steps after it lands here with its
                    // message attached. The permissions stay cleared from cancelRight.
                    MessageBox.Show("帐号,密码错误或者卡号不正确" + ex.Message);
                }
            }
            else
            {
                MessageBox.Show("帐号或密码错误");
            }
        }
        /// <summary>
        /// Computes the net cash since systemset.lastLoginTime: income from cost records,
        /// provisional charges and non-expense entries, minus the money turned in.
        /// </summary>
        private double CountMoney()
        {
            SystemSet systemset = new SystemSet();
            double income = 0;//收入
            double expenditure = 0;//支出
            // Cost and provisional records are fetched for the lastLoginTime-to-now window, while
            // expenses and turn-ins are fetched in full and filtered by time in the loops below.
            List<CostInfo> costInfos = CostRecordBLL_.GetCostRecordInTime(systemset.lastLoginTime, DateTime.Now);
            List<ProvisionalChargeRecordInfo> presentInfos = ProvisionalChargeRecordBLL_.getRecordInTime(systemset.lastLoginTime, DateTime.Now);
            List<Expense> expenses = ExpenseBLL_.GetAllRecord();
            List<TurnInMoney> turnInMoneys = TurnInMoneyBLL_.getAllRecord();
            foreach (CostInfo cost in costInfos)
            {
                // Only cost records whose operationKind is one of the two named kinds count as
                // income; other kinds, such as charges taken from a card balance, add nothing
                // here.
                if (cost.operationKind == "开户" || cost.operationKind == "充值")
                {
                    income += cost.money;
                }
             }
            foreach (ProvisionalChargeRecordInfo present in presentInfos)
            {
                // Provisional charges are checked again against the start of the window; a record
                // timed exactly at lastLoginTime is included.
                if (DateTime.Compare(present.time, systemset.lastLoginTime) >= 0)
                {
                    income += present.money;
                }
            }
            foreach (Expense info in expenses)
            {
                // Expense times are stored as strings and parsed here, so an unparsable time
                // throws out of CountMoney. Entries with isExpense false count as income, and
                // entries with isExpense true are not added to either total.
                if (DateTime.Compare(DateTime.Parse(info.time), systemset.lastLoginTime) >= 0 && !info.isExpense)
                {
                    income += info.money;
                }
            }
            foreach (TurnInMoney turnInMoney in turnInMoneys)
            {
                // Turn-ins at or after lastLoginTime are subtracted. No upper bound is applied, so
                // a later timestamp still counts.
                if (DateTime.Compare(systemset.lastLoginTime, DateTime.Parse(turnInMoney.time)) <= 0)
                {
                    expenditure += turnInMoney.money;
                }
            }
            // Example: opening and top-up records of 200 and 300, a provisional charge of 120, a
            // non-expense entry of 30 and a turn-in of 400 give 650 - 400 = 250.
            return income - expenditure;
        }
        /// <summary>
        /// Only sets flags to true, and unknown ids are ignored, so the caller must clear the flags
        /// first with cancelRight. UserLogin does this.
        /// </summary>
        private static void setVisible(List<int> right)
        {
            foreach (int i in right)
            {
                switch (i)
                {
                    case 1:
                        ThisUserRight.canCharge = true;
                        break;
                    case 2:
                        ThisUserRight.canAddMoney = true;
                        break;
                    case 3:
                        ThisUserRight.canNewCustomer = true;
                        break;
                    case 4:
                        ThisUserRight.canRegisterLoss = true;
                        break;
                    case 5:
                        ThisUserRight.canSetPresent = true;
                        break;
                    case 6:
                        ThisUserRight.canModifyCustomerAllInfo = true;
                        break;
                    case 7:
                        ThisUserRight.canDeleteCustomer = true;
                        break;
                    case 8:
                        ThisUserRight.canLookCustomerRecord = true;
                        break;
                    case 9:
                        ThisUserRight.canAdminUser = true;
                        break;
                    case 10:
                        ThisUserRight.canLookBusinessState = true;
                        break;
                    case 11:
                        ThisUserRight.canFindCustomer = true;
                        break;
                    case 12:
                        ThisUserRight.canServiceKindSet = true;
                        break;
                    case 13:
                        ThisUserRight.canRemind = true;
                        break;
                    case 14:
                        ThisUserRight.canProvisionalChargeRecord = true;
                        break;
                    case 15:
                        ThisUserRight.canStaffKindSet = true;
                        break;
                    case 16:
                        ThisUserRight.canExpenseRecord = true;
                        break;
                    case 17:
                        ThisUserRight.canAdminStaff = true;
                        break;
                    case 18:
                        ThisUserRight.canAddMoneyPresentSet = true;
                        break;
                    case 19:
                        ThisUserRight.canScoreSet = true;
                        break;
                    case 20:
                        ThisUserRight.canStaffWorkCount = true;
                        break;
                    case 21:
                        ThisUserRight.canStaffPercentSet = true;
                        break;
                    case 22:
                        ThisUserRight.canChangeCard = true;
                        break;
                    case 23:
                        ThisUserRight.canModifyPartInfo = true;
                        break;
                    case 24:
                        ThisUserRight.canExportCustomerInfo = true;
                        break;
                    case 25:
                        ThisUserRight.canSetTime = true;
                        break;
                    case 26:
                        ThisUserRight.canSetAutoBackup = true;
                        break;
                    case 27:
                        ThisUserRight.canDeleteCustomerAndRecord = true;
                        break;
                    case 28:
                        ThisUserRight.canEnterCardNo = true;
                        break;
                    case 29:
                        ThisUserRight.canSetStaffAssgin = true;
                        break;
                    case 30:
                        ThisUserRight.canSetCustomerKind = true;
                        break;
                    case 31:
                        ThisUserRight.canSetCaption = true;
                        break;
                    case 32:
                        ThisUserRight.CanModifyCostRecord = true;
                        break;
                    case 33:
                        ThisUserRight.CanClearDate = true;
                        break;
                    case 34:
                        ThisUserRight.canLookLastBusiness = true;
                        break;
                    case 35:
                        ThisUserRight.canAdvanceSetting = true;
                        break;
                }
            }
        }
        private void ToolStripMenuItemExitLogin_Click(object sender, EventArgs e)
        {
            // Logs the current user out through exitLogin.
            exitLogin();
        }
        private void exitLogin()
        {
            // Runs only when a user name is set. Logging out with nobody logged in writes no
            // record and changes no flags.
            if (ThisUserRight.UserName != null && ThisUserRight.UserName != "")
            {
                MessageBox.Show("再见" + ThisUserRight.UserName);
                string operationKind = "退出登录";
                string messageContent = "成功退出";
                OperRecord logout = new OperRecord(ThisUserRight.UserName, operationKind, messageContent, DateTime.Now);
                OperRecordBLL_.AddRecord(logout);
                cancelRight();
            }
        }
        /// <summary>
        /// Resets the user name and every permission flag, then calls SetByThisUserRight so the
        /// form reflects the logged-out state.
        /// </summary>
        private void cancelRight()
        {
            ThisUserRight.UserName = null;
            ThisUserRight.canCharge = false;
            ThisUserRight.canAddMoney = false;
            ThisUserRight.canNewCustomer = false;
            ThisUserRight.canRegisterLoss = false;
            ThisUserRight.canSetPresent = false;
            ThisUserRight.canModifyCustomerAllInfo = false;
            ThisUserRight.canDeleteCustomer = false;
            ThisUserRight.canLookCustomerRecord = false;
            ThisUserRight.canAdminUser = false;
            ThisUserRight.canLookBusinessState = false;
            ThisUserRight.canFindCustomer = false;
            ThisUserRight.canServiceKindSet = false;
            ThisUserRight.canRemind = false;
            ThisUserRight.canProvisionalChargeRecord = false;
            ThisUserRight.canStaffKindSet = false;
            ThisUserRight.canExpenseRecord = false;
            ThisUserRight.canAdminStaff = false;
            ThisUserRight.canAddMoneyPresentSet = false;
            ThisUserRight.canScoreSet = false;
            ThisUserRight.canStaffWorkCount = false;
            ThisUserRight.canStaffPercentSet = false;
            ThisUserRight.canChangeCard = false;
            ThisUserRight.canModifyPartInfo = false;
            ThisUserRight.canExportCustomerInfo = false;
            ThisUserRight.canSetTime = false;
            ThisUserRight.canSetAutoBackup = false;
            ThisUserRight.canDeleteCustomerAndRecord = false;
            ThisUserRight.canEnterCardNo = false;
            ThisUserRight.canSetStaffAssgin = false;
            ThisUserRight.canSetCustomerKind = false;
            ThisUserRight.canSetCaption = false;
            ThisUserRight.CanModifyCostRecord = false;
            ThisUserRight.CanClearDate = false;
            ThisUserRight.canLookLastBusiness = false;
            ThisUserRight.canAdvanceSetting = false;
            SetByThisUserRight();
        }
        #endregion

        #region 修改客户资料
        private void LookInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LookInfo();
        }
        /// <summary>
        /// Opens the details dialog for the single selected row and then refreshes that customer's
        /// row; when zero rows or more than one row are selected, nothing happens.
        /// </summary>
        private void LookInfo()
        {
            if (CustomerListView.SelectedItems.Count == 1)
            {
                CustomerInfoShow CIS = new CustomerInfoShow();
                for (int i = 0; i < CustomerListView.Items.Count; i++)
                {
                    if (CustomerListView.Items[i].Selected)
                    { 
                        // The card number is read from SubItems[1], the column AddListViewItems
                        // fills second.
                        List<Customer> customerList= customerBLL_.FindCustomerByCardNo(CustomerListView.Items[i].SubItems[1].Text);
                        // Only the first customer returned is shown: the return leaves the method
                        // after that dialog closes and the row is refreshed.
                        foreach(Customer cm in customerList)
                        {
                            CIS.setCustomerInfo(cm);
                            CIS.ShowDialog();
                            refurbishCustomerList(cm.cardNo);
                            return;
                        }
                    }
                }
            }
        }
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InitializeCustomerListView();
        }
        private void MenuItemModify_Click(object sender, EventArgs e)
        {
            ModifyCustomerInfo();
        }
        /// <summary>
        /// Opens the edit dialog for the single selected customer and, on OK, saves the edited
        /// customer together with an operation record listing the fields that changed.
        /// </summary>
        private void ModifyCustomerInfo()
        {
            if (CustomerListView.SelectedItems.Count == 1)
            {               
                Modify md=new Modify();
                ListViewItem li = CustomerListView.SelectedItems[0];
                Customer oldInfo = null;
                List<Customer> customerList =customerBLL_.FindCustomerByCardNo(li.SubItems[1].Text);
                // If the card number matches more than one customer, the last one returned becomes
                // oldInfo and fills the dialog.
                foreach(Customer customer in customerList)
                {
                    oldInfo = customer;
                    md.setValueByCustomer(customer);
                }
                if (md.ShowDialog() == DialogResult.OK)
                {
                    Customer newInfo = md.GetNewCustomer();
                    // The message starts with the card number, and a description is added for each
                    // changed field: name, identifier, money, password, payMoney, score and phone.
                    string message = "卡号 "+newInfo.cardNo;
                    if (newInfo.customerName != oldInfo.customerName)
                    {
                        message += "用户名由 " + oldInfo.customerName + " 修改为 " + newInfo.customerName;
                    }
                    if (newInfo.identifier != oldInfo.identifier)
                    {
                        message += "身份证号由 " + oldInfo.identifier + " 修改为 " + newInfo.identifier;
                    }
                    if (newInfo.money != oldInfo.money)
                    {
                        message += "账户余额由 " + oldInfo.money.ToString() + " 修改为 " + newInfo.money.ToString();
                    }
                    // The password counts as changed when both versions use a password and the
                    // passwords differ, or when usePassWord itself differs. For example, going
                    // from true to false is logged, while false to false is not.
                    if (newInfo.usePassWord && oldInfo.usePassWord)
                    {
                        if (newInfo.passWord != oldInfo.passWord)
                        {
                            message += "密码被修改";
                        }
                    }
                    else
                    {
                        if (newInfo.usePassWord != oldInfo.usePassWord)
                        {
                            message += "密码被修改";
                        }
                    }
                    if (newInfo.payMoney != oldInfo.payMoney)
                    {
                        message += "累计充值额由 " + oldInfo.payMoney.ToString() + " 修改为 " + newInfo.payMoney.ToString();
                    }
                    if (newInfo.score != oldInfo.score)
                    {
                        message += "积分由 " + oldInfo.score.ToString() + " 修改为 " + newInfo.score.ToString();
                    }
                    if (newInfo.phone != oldInfo.phone)
                    {
                        message += "电话由 " + oldInfo.phone.ToString() + " 修改为 " + newInfo.phone.ToString();
                    }
                    string operationKind = "修改资料";
                   
                    // The record is written under the logged-in user's name; the business layer
                    // receives it together with the new customer data.
                    OperRecord recordr = new OperRecord(ThisUserRight.UserName, operationKind, message, DateTime.Now);
                    try
                    {
                        customerBLL_.ModifyCustomerInfo(newInfo, recordr);
                        MessageBox.Show("修改资料成功");
                    }
                    catch
                    {
                        MessageBox.Show("操作失败");
                    }                   
                    // The row is refreshed by the new card number whether the save succeeded or
                    // failed.
                    refurbishCustomerList(newInfo.cardNo);
                }
            }
        }
        #endregion

        #region 客户服务  
        private void ToolStripMenuItemRegisterLoss_Click(object sender, EventArgs e)
        {
            // ConditionSelect is shown without blocking, so the main form stays usable while it is
            // open.
            ConditionSelect cs = new ConditionSelect();
            cs.Show();            
        }
        private void LookRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Finds cost records for the selection in CustomerListView.
            Communal.FindCostRecord(CustomerListView);
        }
        #endregion

        #region 系统状态

        private void RemindToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the admin reminders.
            Communal.remindAdmin();
        }

        #endregion

        #region 收费操作
        private void toolStripButtonCharge_Click(object sender, EventArgs e)
        {
            provisionalCharge();
        }
        /// <summary>
        /// Takes cash for services entered in the ProvisionalCharge dialog. If any line's amount
        /// was changed by hand, temporary authorisation is required, and the charge is recorded
        /// before printing is tried.
        /// </summary>
        private void provisionalCharge()
        {
            ProvisionalCharge pc = new ProvisionalCharge();
            if (pc.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    bool isModify = false;
                    string message = "";
                    List<Expenditure> expenditures = pc.GetExpenditureList();
                    // The message collects one line per hand-changed entry, each showing the
                    // service name, number, staff, the expected cost and the amount entered.
                    foreach (Expenditure expend in expenditures)
                    {
                        if (expend.isModify)
                        {
                            isModify = true;
                            message += "服务：" + ServiceKindBLL_.FindServiceKindById(expend.Id).serviceKindName + " 钟数："
                                + expend.number.ToString() + " 按摩师 " + expend.staffName + " 应收费:" + expend.Cost + "元 修改为"
                                + expend.money.ToString() + "元\n";

                        }
                    }
                    if (isModify)
                    {
                        TempAuthForm taf = new TempAuthForm("修改收费金额" + message);
                        taf.ShowDialog();
                        // If authorisation is refused, the method returns before anything is
                        // recorded or printed.
                        if (!taf.IsAllowed)
                        {
                            return;
                        }
                    }
                    // Every entry is recorded, whether or not it was changed by hand.
                    ProvisionalChargeRecordBLL_.AddRecord(expenditures);//暂收现金记录
                    MessageBox.Show("收取现金 " + pc.getMoney().ToString() + " 元");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("操作失败" + ex.Message);
                    // A failed recording returns here, so no receipt is printed for it.
                    return;
                }
                // Printing has its own try, so a print failure is reported without affecting the
                // charge already recorded.
                try
                {
                    SystemSet set = new SystemSet();
                    if (set.IsPrint)
                    {
                        // A posPrint printer is used only when the IsPrint setting is on; the data
                        // to print comes from the same dialog.
                        IPrint print = new posPrint();
                        DataForPrint data =pc.getDataForPrint();
                        print.printDetail(data);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("打印失败" + ex.Message);
                }
            }
        }
        #endregion

        #region 消费记录
        private void ToolStripMenuItemRecord_Click(object sender, EventArgs e)
        {
            // Opens the record window without blocking the main form.
            CostRecord cr=new CostRecord();
            cr.Show();
        }
        #endregion

        /// <summary>
        /// 查看营业状况
        /// </summary>
        private void BusinessStateToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }         

    }
}
