/*
 * Drives the main window Mainview the way a cashier would. TestApp.Start opens it with admin
 * already logged in, and private handlers are run by name through TestApp.Call. Dialogs.Run runs
 * an action while Dialogs.On handlers answer the forms it opens. Dialogs.Reply chooses the answer
 * to questions, and the tests read the texts shown from Dialogs.Messages. Each check then reads
 * the outcome back through the BLL classes, the operation record, SystemSet or the window's own
 * controls. Each test covers one menu job: login, handover, logout, password, quit, backup, the
 * customer list, loss of a card, about and the reminder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using charger.BLL;
using Lephone.Data;
using Xunit;

namespace charger.Tests
{
    public class Issue5MainviewTests
    {
        /// <summary>
        /// Operation records whose opKind equals the given kind, such as "登录" or "退出登录", read from
        /// the whole record table.
        /// </summary>
        static List<OperRecord> Records(string kind)
        {
            return new OperRecordBLL().getAllRecord().Where(r => r.opKind == kind).ToList();
        }

        /// <summary>
        /// Saves a customer straight through DbEntry, bypassing the new-card dialog, so no opening
        /// bonus or cost record is made. The amount is passed in two constructor positions.
        /// </summary>
        static Customer AddCustomer(string name, string cardNo, double money, double score, DateTime birthday, DateTime usefulLife, long kind)
        {
            Customer c = new Customer(name, 1, cardNo, money, money, score, false, "", 1, "", "", birthday, "", "", "", kind, usefulLife);
            DbEntry.Save(c);
            return c;
        }

        /// <summary>
        /// The text of one sub-item column for every row, in the list's current display order.
        /// </summary>
        static string[] Column(ListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        [Fact]
        public void LogInThroughTheLoginFormAndRefuseAWrongPassword()
        {
            Mainview mv = TestApp.Start();
            // Start itself performs the first login, so its welcome text, the role in the window
            // title and one 登录 record are already there.
            Assert.Contains("欢迎您  admin", Dialogs.Messages);
            Assert.Contains("系统管理员", mv.Text);
            Assert.Single(Records("登录"));

            // The wrong password is refused with a message, and no further 登录 record is written;
            // the count after the good login below is 2.
            Dialogs.Run(() => TestApp.Call(mv, "Login"), Dialogs.On<LoginForm>(f =>
            {
                TestApp.Field<TextBox>(f, "textBoxUserName").Text = "admin";
                TestApp.Field<TextBox>(f, "textBoxPassWord").Text = "wrong";
                TestApp.Field<Button>(f, "buttonOK").PerformClick();
            }));
            Assert.Equal(new[] { "帐号或密码错误" }, Dialogs.Messages);

            Dialogs.Run(() => TestApp.Call(mv, "Login"), Dialogs.On<LoginForm>(f =>
            {
                // On the next showing the form already holds the last user name, so only the
                // password is typed.
                Assert.Equal("admin", TestApp.Field<TextBox>(f, "textBoxUserName").Text);
                TestApp.Field<TextBox>(f, "textBoxPassWord").Text = "123456";
                TestApp.Field<Button>(f, "buttonOK").PerformClick();
            }));
            Assert.Equal(new[] { "欢迎您  admin" }, Dialogs.Messages);
            Assert.Equal(2, Records("登录").Count);
            // Logging in again as admin restores the advanced-setting right.
            Assert.True(ThisUserRight.canAdvanceSetting);
        }

        [Fact]
        public void AnotherCashierLoggingInTakesOverAutomatically()
        {
            Mainview mv = TestApp.Start();
            // li holds only right 1, which, as the later check shows, does not include topping up.
            new UserAdminBLL().AddNewUser(new User("li", "abc", "", 1, "李", "", "", 0, ""), new List<int> { 1 });
            // A 100 top-up by admin is the money the next cashier must confirm taking over.
            DbEntry.Save(new CostInfo("王", "1", "普通卡", 100, "充值", "admin", 100, 100, DateTime.Now, 0));

            SystemSet set = new SystemSet();
            set.IsUseCard = true;         // 刷卡登录：卡号不对，不交班
            set.saveSystemset();
            // With card login on, the wrong card "K2" stops everything: no handover record, and
            // LastUser stays admin.
            Dialogs.Run(() => TestApp.Call(mv, "UserLogin", "li", "abc", "K2"));
            Assert.Equal(new[] { "帐号,密码错误或者卡号不正确" }, Dialogs.Messages);
            Assert.Empty(new ConnectWorkRecordBLL().GetAllRecord());
            Assert.Equal("admin", new SystemSet().LastUser);
            set.IsUseCard = false;
            set.saveSystemset();

            // Cancel at the takeover question must leave admin logged in and write no handover
            // record.
            Dialogs.Reply = DialogResult.Cancel;
            Dialogs.Run(() => TestApp.Call(mv, "UserLogin", "li", "abc", ""));
            // The amount in the question, 100, comes from admin's single 充值 record.
            Assert.Contains("确认你接手的金额是 100 元", Dialogs.Messages.Single());
            Assert.Equal("admin", ThisUserRight.UserName);
            Assert.Empty(new ConnectWorkRecordBLL().GetAllRecord());

            // No Reply is set before this run, and the handover goes through.
            Dialogs.Run(() => TestApp.Call(mv, "UserLogin", "li", "abc", ""));
            ConnectWorkRecord record = new ConnectWorkRecordBLL().GetAllRecord().Single();
            Assert.Equal("admin", record.offDutyUser);
            Assert.Equal("li", record.onDutyUser);
            // leaveMoney holds the same 100 that the question showed.
            Assert.Equal(100, record.leaveMoney);
            Assert.Equal("li", ThisUserRight.UserName);
            Assert.False(ThisUserRight.canAddMoney);
            Assert.Equal("li", new SystemSet().LastUser);
            // The handover also logs admin out, so exactly one 退出登录 record names admin.
            Assert.Equal("admin", Records("退出登录").Single().userName);
        }

        [Fact]
        public void LogOut()
        {
            Mainview mv = TestApp.Start();
            // Logging out clears the user name and rights such as canCharge, and records admin's
            // logout.
            Dialogs.Run(() => TestApp.Call(mv, "ToolStripMenuItemExitLogin_Click", null, EventArgs.Empty));
            Assert.Equal(new[] { "再见admin" }, Dialogs.Messages);
            Assert.Null(ThisUserRight.UserName);
            Assert.False(ThisUserRight.canCharge);
            Assert.Equal("admin", Records("退出登录").Single().userName);
        }

        [Fact]
        public void ChangeOwnPasswordOnlyWithTheOldOne()
        {
            Mainview mv = TestApp.Start();
            // Opens the password form, fills the three boxes and presses OK. The form is then
            // closed here so the run ends whether OK accepted the input or not.
            Action<string, string, string> change = (oldPass, newPass, confirm) =>
                Dialogs.Run(() => TestApp.Call(mv, "ModifyPassWordToolStripMenuItem_Click", null, EventArgs.Empty),
                    Dialogs.On<ModifyPassWordForm>(f =>
                    {
                        TestApp.Field<TextBox>(f, "textBoxOld").Text = oldPass;
                        TestApp.Field<TextBox>(f, "textBoxNew").Text = newPass;
                        TestApp.Field<TextBox>(f, "textBoxConfirm").Text = confirm;
                        TestApp.Field<Button>(f, "buttonOK").PerformClick();
                        f.Close();
                    }));
            UserAdminBLL users = new UserAdminBLL();

            change("bad", "654321", "654321");
            Assert.Equal(new[] { "原密码错误" }, Dialogs.Messages);
            change("123456", "654321", "654320");
            Assert.Equal(new[] { "两次输入的新密码不一致" }, Dialogs.Messages);
            // Neither refusal changed the password: the old one still checks.
            Assert.True(users.CheckuserPassWord("admin", "123456"));

            change("123456", "654321", "654321");
            Assert.Equal(new[] { "修改密码成功" }, Dialogs.Messages);
            Assert.True(users.CheckuserPassWord("admin", "654321"));
            Assert.False(users.CheckuserPassWord("admin", "123456"));
        }

        [Fact]
        public void QuitBacksUpTheDatabaseAndAsks()
        {
            Mainview mv = TestApp.Start();
            // The backup folder has to exist before quitting, since the quit copies the database
            // into it.
            Directory.CreateDirectory("backup");
            // No keeps the program running, so the test can inspect what happened before the
            // question.
            Dialogs.Reply = DialogResult.No;
            Dialogs.Run(() => TestApp.Call(mv, "ToolStripMenuItemExit_Click", null, EventArgs.Empty));
            Assert.Equal(new[] { "确定退出吗？" }, Dialogs.Messages);
            string backup = Directory.GetFiles("backup").Single();
            // The backup is taken even though the answer is No, and it is the same size as the
            // database file.
            Assert.Equal(new FileInfo("classichair.mdb").Length, new FileInfo(backup).Length);
            // Refusing the quit writes no logout record and keeps admin logged in.
            Assert.Empty(Records("退出登录"));
            Assert.Equal("admin", ThisUserRight.UserName);
        }

        /// <summary>Yes ends the process (Environment.Exit), so that answer is tried in a program of its own.</summary>
        [Fact]
        public void QuitWithYesRecordsTheLogoutAndEndsTheProgram()
        {
            // The helper program is built next to the test assembly so it can load charger.exe and
            // charger.Tests.dll from there.
            string bin = Path.GetDirectoryName(new Uri(typeof(TestApp).Assembly.CodeBase).LocalPath);
            string exe = Path.Combine(bin, "quit-" + Guid.NewGuid().ToString("N") + ".exe");
            var options = new System.CodeDom.Compiler.CompilerParameters(new[] { "System.dll", "System.Windows.Forms.dll",
                Path.Combine(bin, "charger.exe"), Path.Combine(bin, "charger.Tests.dll") }, exe) { GenerateExecutable = true };
            // The helper prints its working directory first. It prints "still running" only if
            // exitApp returns.
            var compiled = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(options,
                @"class Quit { [System.STAThread] static void Main() {
                    charger.Mainview mv = charger.Tests.TestApp.Start();
                    System.Console.WriteLine(System.Environment.CurrentDirectory);
                    System.IO.Directory.CreateDirectory(""backup"");
                    charger.Tests.Dialogs.Run(() => charger.Tests.TestApp.Call(mv, ""exitApp""));
                    System.Console.WriteLine(""still running""); } }");
            Assert.Empty(compiled.Errors);
            try
            {
                // The helper is started through mono with its output redirected so its printed
                // lines can be read.
                Process quit = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
                // Splitting on '\n' alone leaves a trailing '\r' on Windows line ends; Trim below
                // removes it.
                string[] output = quit.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                quit.WaitForExit();
                Assert.Equal(0, quit.ExitCode);
                // Exactly one line means exitApp ended the process before "still running" was
                // printed.
                string dir = output.Single().Trim();
                Assert.Single(Directory.GetFiles(Path.Combine(dir, "backup")));
                // The helper worked on the database in its own directory, so the connection is
                // pointed there to read its logout record.
                DbEntry.ConnectionString = "Data Source=" + Path.Combine(dir, "classichair.mdb");
                OperRecord record = Records("退出登录").Single();
                Assert.Equal("admin", record.userName);
                // The logout record's op text shows the program was closed, not only logged out.
                Assert.Equal("成功退出,关闭程序", record.op);
            }
            finally
            {
                // The compiled helper is deleted even when an assertion fails.
                File.Delete(exe);
            }
        }

        [Fact]
        public void BackupGoesIntoBackupPathUnderADateNamedFile()
        {
            Mainview mv = TestApp.Start();
            SystemSet set = new SystemSet();
            // A backup path whose folder does not exist yet.
            set.BackupPath = "saved/";
            set.saveSystemset();

            // With "saved" missing, the backup reports its failure and the reason in a message
            // instead of throwing.
            Dialogs.Run(Communal.BackupDb);
            Assert.StartsWith("备份失败！原因：", Dialogs.Messages.Single());

            Directory.CreateDirectory("saved");
            Dialogs.Run(Communal.BackupDb);
            // Once the folder exists the backup shows no message and writes exactly one file
            // there.
            Assert.Empty(Dialogs.Messages);
            Assert.Single(Directory.GetFiles("saved"));
        }

        [Fact]
        public void CustomerListShowsStandardHoursAndUpcomingBirthdays()
        {
            Mainview mv = TestApp.Start();
            // The standard service costs 40 per 60-minute unit, the basis of the hours column.
            ServiceKind foot = new ServiceKind { serviceKindName = "足疗", price = 40, chargeMode = 1, time = 60 };
            DbEntry.Save(foot);
            // A customer kind with a rate of 80, which the hour comments below use as 80%.
            CustomerKind silver = new CustomerKind("八折卡", 80);
            DbEntry.Save(silver);
            SystemSet set = new SystemSet();
            // Id is only known after the Save above.
            set.standardServiceId = (int)foot.Id;
            // Birthdays up to 3 days ahead are noticed.
            set.beforeBirthday = 3;
            set.saveSystemset();
            // A birthday and validity far in the past, used as the "not set" value.
            DateTime none = DateTime.Parse("1900-01-01");
            // Each birthday is the same day and month as a date 1, 2 or 5 days from today, in an
            // earlier year, so only the day and month decide the notice.
            AddCustomer("张", "11", 100, 0, DateTime.Today.AddDays(2).AddYears(-30), none, silver.Id);
            // Kind 999 does not exist, so its hours are worked out at the full price of 40.
            AddCustomer("赵", "12", 90, 0, DateTime.Today.AddDays(1).AddYears(-40), none, 999);
            AddCustomer("钱", "13", 90, 0, DateTime.Today.AddDays(5).AddYears(-40), none, silver.Id);

            TestApp.Call(mv, "InitializeCustomerListView");
            ListView list = TestApp.Field<ListView>(mv, "CustomerListView");
            // Keyed by card number (column 1) with the hours column (3).
            Dictionary<string, string> hours = list.Items.Cast<ListViewItem>().ToDictionary(i => i.SubItems[1].Text, i => i.SubItems[3].Text);
            Assert.Equal("3", hours["11"]);     // 100 / (40 * 80%) = 3.125, in half hours down
            Assert.Equal("2", hours["12"]);     // unknown kind: 90 / 40 = 2.25
            Assert.Equal("2.5", hours["13"]);   // 90 / 32 = 2.81
            Assert.Equal(new[] { "正常", "正常", "正常" }, Column(list, 5));

            // Three lines: a first line the test does not check, then the two birthdays inside the
            // 3-day window. 钱, 5 days away, is left out.
            string[] notice = TestApp.Field<TextBox>(mv, "TextInfo").Text.Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal(3, notice.Length);
            // 赵's line (card 12, birthday in 1 day) comes before 张's (card 11, birthday in 2
            // days).
            Assert.StartsWith(" 会员：12 赵 生日：", notice[1]);
            Assert.StartsWith(" 会员：11 张 生日：", notice[2]);
        }

        /// <summary>The five sort menus click one column each; money sorts as numbers (5 before 30 before 100), a second click reverses.</summary>
        [Fact]
        public void SortTheCustomerListAndReverseIt()
        {
            Mainview mv = TestApp.Start();
            // The money amounts 30, 5 and 100 sort differently as numbers (B, A, C) than as text
            // ("100" < "30" < "5", giving C, A, B). The other columns also get distinct values.
            AddCustomer("A", "2", 30, 1, DateTime.Parse("1900-01-01"), new DateTime(2027, 2, 1), 1);
            AddCustomer("B", "3", 5, 3, DateTime.Parse("1900-01-01"), new DateTime(2027, 1, 1), 1);
            AddCustomer("C", "1", 100, 2, DateTime.Parse("1900-01-01"), new DateTime(2027, 3, 1), 1);
            TestApp.Call(mv, "InitializeCustomerListView");
            ListView list = TestApp.Field<ListView>(mv, "CustomerListView");

            // First click sorts money ascending as numbers.
            TestApp.Call(mv, "ToolStripMenuItemOrderbyMoney_Click", null, EventArgs.Empty);
            Assert.Equal("BAC", string.Concat(Column(list, 0)));
            // A second click on the same menu reverses the order.
            TestApp.Call(mv, "ToolStripMenuItemOrderbyMoney_Click", null, EventArgs.Empty);
            Assert.Equal("CAB", string.Concat(Column(list, 0)));
        }

        [Fact]
        public void HideAndShowTheCustomerList()
        {
            Mainview mv = TestApp.Start();
            ListView list = TestApp.Field<ListView>(mv, "CustomerListView");
            ToolStripMenuItem hide = TestApp.Field<ToolStripMenuItem>(mv, "hideCustomerListToolStripMenuItem");
            hide.PerformClick();
            Assert.True(hide.Checked);
            // Reads the list's private is_visible field after each click; the menu item's Checked
            // follows the hidden state.
            Assert.False(TestApp.Field<bool>(list, "is_visible"));
            hide.PerformClick();
            Assert.True(TestApp.Field<bool>(list, "is_visible"));
        }

        [Fact]
        public void RegisterTheLossOfACard()
        {
            Mainview mv = TestApp.Start();
            AddCustomer("王", "801", 50, 0, DateTime.Parse("1900-01-01"), DateTime.Parse("1900-01-01"), 1);
            AddCustomer("周", "802", 50, 0, DateTime.Parse("1900-01-01"), DateTime.Parse("1900-01-01"), 1);
            TestApp.Call(mv, "InitializeCustomerListView");
            ListView list = TestApp.Field<ListView>(mv, "CustomerListView");
            ListViewItem row = list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "801");

            // The loss is registered for the selected row only.
            row.Selected = true;
            Assert.Equal(1, list.SelectedItems.Count);
            // Cancel at the confirmation leaves state 1, normal.
            Dialogs.Reply = DialogResult.Cancel;
            Dialogs.Run(() => TestApp.Call(mv, "ToolStripMenuItemRegLose_Click", null, EventArgs.Empty));
            Assert.Equal(1, new CustomerAdminBLL().FindCustomerByCardNo("801")[0].state);

            // Without the Cancel reply the loss is registered: state 2 for 801, while 802 stays at
            // 1.
            Dialogs.Run(() => TestApp.Call(mv, "ToolStripMenuItemRegLose_Click", null, EventArgs.Empty));
            Assert.Equal(2, new CustomerAdminBLL().FindCustomerByCardNo("801")[0].state);
            Assert.Equal(1, new CustomerAdminBLL().FindCustomerByCardNo("802")[0].state);
            // The selected row is updated in place to show 挂失.
            Assert.Equal("挂失", row.SubItems[5].Text);
            // The 挂失 record names the card that was reported lost.
            Assert.Contains("801", Records("挂失").Single().op);
        }

        [Fact]
        public void AboutShowsTheProgram()
        {
            Mainview mv = TestApp.Start();
            TestApp.Call(mv, "ToolStripMenuItemAbout_Click", null, EventArgs.Empty);
            // The about window opens without blocking, so it is found among the open forms.
            AboutMe about = Application.OpenForms.OfType<AboutMe>().Single();
            Assert.Contains(about.Controls.Cast<Control>(), c => c.Text == "奇俊盲人按摩管理系统");
            // Closed here so the window does not stay open after the test.
            about.Close();
        }

        [Fact]
        public void RemindStartsTheAlarmClockFromTheWorkingFolder()
        {
            Mainview mv = TestApp.Start();
            // The alarm clock programs are looked for in the working folder, which holds neither
            // at first.
            Dialogs.Run(() => TestApp.Call(mv, "RemindToolStripMenuItem_Click", null, EventArgs.Empty));
            Assert.Equal(new[] { "找不到相应模块，请确认系统的完整性!" }, Dialogs.Messages);

            string bin = Path.GetDirectoryName(new Uri(typeof(Mainview).Assembly.CodeBase).LocalPath);
            foreach (string file in new[] { "alarmClock.exe", "alarmClockWindow.exe" })
            {
                // Copies both programs from the build folder into the working folder.
                File.Copy(Path.Combine(bin, file), file);
            }
            Dialogs.Run(() => TestApp.Call(mv, "RemindToolStripMenuItem_Click", null, EventArgs.Empty));
            Assert.Empty(Dialogs.Messages);
            // Only one alarmClock process must be running. It is killed so it does not outlive the
            // test.
            Process[] clock = Process.GetProcessesByName("alarmClock");
            Assert.Single(clock);
            clock[0].Kill();
        }
    }
}
