using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using charger.BLL;
using Xunit;

namespace charger.Tests
{
    /// <summary>
    /// 排钟、开钟、服务表和员工表的右键菜单、交班和提取营业款，经由 Mainview 的处理函数（Load 之后）
    /// </summary>
    public class Issue8RotationTests
    {
        Mainview mv;
        StaffAssignWork saw;

        // 员工 S1 S2 S3 依次排钟；足疗（按次，60 分钟）三人都能做，推拿（按小时）只有 S2 S3 能做
        void Start(bool queue = true)
        {
            mv = TestApp.Start();
            SystemSet set = new SystemSet();
            set.IsUseAssginWork = true;
            set.saveSystemset();
            ServiceKindBLL kinds = new ServiceKindBLL();
            // chargeMode 1 bills per session, 2 per hour.
            kinds.AddServiceKind(new ServiceKind { serviceKindName = "足疗", chargeMode = 1, time = 60, price = 50 });
            kinds.AddServiceKind(new ServiceKind { serviceKindName = "推拿", chargeMode = 2, time = 60, price = 80 });
            foreach (string s in new[] { "S1 张三", "S2 李四", "S3 王五" })
            {
                string id = s.Split(' ')[0];
                new StaffBLL().AddStaff(new Staff { staffId = id, staffName = s.Split(' ')[1] });
                // Only these percentage records make a technician able to do a service: S1 gets 足疗
                // alone.
                foreach (ServiceKind k in kinds.GetAllServiceKind().Where(k => id != "S1" || k.serviceKindName == "足疗"))
                {
                    new StaffPercentageBLL().AddRecord(new StaffPercentage { staffId = id, serviceKindId = k.Id, mode = 2, percentageMode = 1, percentage = 10 });
                }
            }
            saw = new StaffAssignWork();
            // Without the queue, the settings test starts from an empty list.
            if (queue)
            {
                saw.addStaffToList(new StaffBLL().GetAllStaff());
            }
            // Applies the logged-in user's rights to the menus before their handlers are called.
            TestApp.Call(mv, "SetByThisUserRight");
            TestApp.Call(mv, "refreshAssginStateListview");
        }

        // 队列：按顺序 "员工:状态"（1 工作中，2 空闲，3 休假）
        string Queue()
        {
            return string.Join(",", saw.getallStaffState().Select(s => s.StaffId + ":" + s.state));
        }

        void Click(string handler, params Dialogs.Handler[] dialogs)
        {
            Dialogs.Run(() => TestApp.Call(mv, handler, null, EventArgs.Empty), dialogs);
        }

        // 只选中（或勾选）给出的行：服务表按编号（ServiceState.Id），员工表按员工编号
        void Pick(string list, bool check, params string[] keys)
        {
            ListView lv = TestApp.Field<ListView>(mv, list);
            foreach (ListViewItem i in lv.Items)
            {
                // Service rows are keyed by ServiceState.Id in column 1, staff rows by their text.
                // Merging acts on ticked rows; the other actions act on selected ones.
                bool on = keys.Contains(list == "listViewService" ? i.SubItems[1].Text : i.Text);
                if (check) i.Checked = on; else i.Selected = on;
            }
        }

        // 开钟：每行 "项目 方式 [员工|-] [小时/次]"，然后确认或取消
        void TurnWork(bool ok, params string[] lines)
        {
            Click("BtnTrunWork_Click", Dialogs.On<StaffAssignWorkForm>(f =>
            {
                foreach (string line in lines)
                {
                    AddLine(f, line);
                }
                TestApp.Field<Button>(f, ok ? "buttonOK" : "buttonCancel").PerformClick();
            }));
        }

        static void AddLine(StaffAssignWorkForm f, string line)
        {
            string[] p = line.Split(' ');
            TestApp.Field<ComboBox>(f, "comboBoxServiceKind").SelectedItem = p[0];
            TestApp.Field<ComboBox>(f, "comboBoxServiceMode").SelectedItem = p[1];
            if (p.Length > 2 && p[2] != "-")
            {
                ComboBox staff = TestApp.Field<ComboBox>(f, "comboBoxStaff");
                // The trailing space keeps "S1" from matching an id such as "S10". First throws if
                // none matches.
                staff.SelectedItem = staff.Items.Cast<string>().First(s => s.StartsWith(p[2] + " "));
            }
            // An empty number leaves the dialog's default.
            TestApp.Field<TextBox>(f, "textBoxNumber").Text = p.Length > 3 ? p[3] : "";
            TestApp.Call(f, "buttonAdd_Click", null, EventArgs.Empty);
        }

        ServiceState Line(string staffId)
        {
            // Single throws when a technician has no line, or more than one.
            return saw.GetAllServiceState().Single(s => s.staffId == staffId);
        }

        StaffState State(string staffId)
        {
            return saw.getallStaffState().Single(s => s.StaffId == staffId);
        }

        [Fact]
        public void QueueIsSetUpInTheSettingsWindow()
        {
            Start(false);
            SetForm set = new SetForm();
            TestApp.Call(set, "buttonAddAll_Click", null, EventArgs.Empty);
            Assert.Equal("S1:2,S2:2,S3:2", Queue());
            ListView lv = TestApp.Field<ListView>(set, "listViewStaffSite");
            // Reading Handle creates the native list view that the selections below are made on.
            IntPtr handle = lv.Handle;
            lv.Items[2].Selected = true;
            // Moves S3 above S2.
            TestApp.Call(set, "buttonUp_Click", null, EventArgs.Empty);
            TestApp.Call(set, "buttonSave_Click", null, EventArgs.Empty);
            Assert.Equal("S1:2,S3:2,S2:2", Queue());
            lv.Items[0].Selected = true;
            // Moves S1 below S3.
            TestApp.Call(set, "buttonDown_Click", null, EventArgs.Empty);
            TestApp.Call(set, "buttonSave_Click", null, EventArgs.Empty);
            Assert.Equal("S3:2,S1:2,S2:2", Queue());
            lv.Items[1].Selected = true;
            // Removing S1 is saved at once, with no Save.
            TestApp.Call(set, "RrmoveToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("S3:2,S2:2", Queue());
            lv.Items[1].Selected = true;    // 小键盘 + 把所选员工上移一位
            TestApp.Call(set, "listViewStaffSite_KeyDown", null, new KeyEventArgs(Keys.Add));
            TestApp.Call(set, "buttonSave_Click", null, EventArgs.Empty);
            Assert.Equal("S2:2,S3:2", Queue());
            // The selection follows the moved technician.
            Assert.True(lv.Items[0].Selected);
            TestApp.Call(set, "buttonClearAll_Click", null, EventArgs.Empty);
            Assert.Equal("", Queue());
        }

        [Fact]
        public void ByTurnTakesTheFirstFreeStaffWhoCanDoTheService()
        {
            Start();
            int serial = new SystemSet().serial;
            // S1 cannot do 推拿, so it goes to S2 for two hours. 足疗 then goes to S1. Busy staff go
            // to the end in the order they started.
            TurnWork(true, "推拿 轮钟 - 2", "足疗 轮钟");
            // 推拿：S1 不能做，轮到 S2；足疗：S1
            Assert.Equal("S3:2,S2:1,S1:1", Queue());
            ServiceState s2 = Line("S2");
            Assert.Equal(serial, s2.Serial);
            Assert.Equal(2, s2.serviceMode);
            Assert.Equal(120, (s2.EndTime - s2.StartTime).TotalMinutes, 0);
            Assert.Equal(120, (State("S2").TimeEnd - State("S2").TimeStart).TotalMinutes, 0);
            Assert.Equal(serial, Line("S1").Serial);
            // Both lines share one serial, and the counter goes up once.
            Assert.Equal(serial + 1, new SystemSet().serial);
            // The journal is deleted once the turn is confirmed.
            Assert.False(File.Exists(WorkPath.path + "\\temp.tmp"));
        }

        [Fact]
        public void ByAssignmentKeepsThePlaceAndRefusesStaffWhoCannotDoIt()
        {
            Start();
            TurnWork(true, "推拿 点钟 S1", "足疗 点钟 S2");
            // S1 is refused for 推拿; the 足疗 line for S2 still goes ahead.
            Assert.Contains("操作失败 原因：该员工不能做该服务", Dialogs.Messages);
            Assert.Equal("S1:2,S2:1,S3:2", Queue());
            Assert.Equal(1, Line("S2").serviceMode);
            SystemSet set = new SystemSet();
            // With this setting an assigned technician moves to the end as well.
            set.AssginWorkRemove = true;
            set.saveSystemset();
            TurnWork(true, "足疗 点钟 S1");
            Assert.Equal("S2:1,S3:2,S1:1", Queue());
        }

        [Fact]
        public void InsertionAndWithoutTheQueueMoveTheStaffToTheEnd()
        {
            Start();
            TurnWork(true, "足疗 插钟 S2", "足疗 不排钟 S1");
            Assert.Equal("S3:2,S2:1,S1:1", Queue());
            // 插钟 records mode 2, the same as 轮钟.
            Assert.Equal(2, Line("S2").serviceMode);
            Assert.Equal(3, Line("S1").serviceMode);
        }

        [Fact]
        public void CancelledTurnPutsTheStaffBackAndRemovesTheJournal()
        {
            Start();
            TurnWork(false, "足疗 轮钟", "足疗 轮钟");
            Assert.Equal("S1:2,S2:2,S3:2", Queue());
            // Cancel keeps no line and puts everyone back in their first order.
            Assert.Empty(saw.GetAllServiceState());
            Assert.False(File.Exists(WorkPath.path + "\\temp.tmp"));
        }

        [Fact]
        public void UnfinishedTurnIsRecoveredFromTheJournalAtStart()
        {
            Start();
            saw.AddAppointment("S1", DateTime.Today.AddHours(20), "");
            StaffAssignWorkForm f = new StaffAssignWorkForm();
            Dialogs.Reply = DialogResult.Cancel; // 预约的 S1 不上钟，轮过去
            Dialogs.Run(() => { f.Show(); AddLine(f, "足疗 轮钟"); AddLine(f, "足疗 点钟 S3"); });
            // While the window is open, every technician touched is marked working and written to
            // the journal, the skipped S1 included.
            Assert.Equal("S3:1,S1:1,S2:1", Queue());
            // Neither OK nor Cancel runs, so the journal stays on disk.
            f.Dispose(); // 程序在开钟时中断
            // Mainview_Load 在 Login 之后的恢复步骤（charger/Mainview.cs）
            string tmp = WorkPath.path + "\\temp.tmp";
            Assert.Equal(new[] { "S1", "S2", "S3" }, File.ReadAllLines(tmp));
            // Stops at the first empty line.
            foreach (string id in File.ReadAllLines(tmp).TakeWhile(l => l.Length > 0))
            {
                saw.CancelWork(id);
            }
            File.Delete(tmp);
            Assert.Equal("S1:2,S2:2,S3:2", Queue());
        }

        [Fact]
        public void FinishingAServiceFreesTheStaffInPlace()
        {
            Start();
            TurnWork(true, "足疗 轮钟", "足疗 轮钟");
            Pick("listViewService", false, Line("S1").Id.ToString());
            Click("FinshTheWorkToolStripMenuItem_Click");
            // S1 is freed where it stands, and its line is kept, marked ended.
            Assert.Equal("S3:2,S1:2,S2:1", Queue());
            Assert.True(Line("S1").isEnd);
            Pick("listViewStaffState", false, "S2");
            Click("FinshWorkToolStripMenuItem_Click");
            Assert.Equal("S3:2,S1:2,S2:2", Queue());
            Assert.True(Line("S2").isEnd);
        }

        [Fact]
        public void AddingClocksToAnOrderAndToOneLine()
        {
            Start();
            TurnWork(true, "足疗 轮钟 - 1", "推拿 轮钟 - 1");
            DateTime end1 = Line("S1").EndTime, end2 = Line("S2").EndTime, staffEnd2 = State("S2").TimeEnd;
            Pick("listViewService", false, Line("S1").Id.ToString());
            Click("TheSerialAddNumberToolStripMenuItem_Click", Dialogs.On<GetNumberForm>(g =>
            {
                TestApp.Field<TextBox>(g, "textBoxNumber").Text = "2";
                TestApp.Field<Button>(g, "buttonOK").PerformClick();
            }));
            // Two more sessions of 60 minutes: +120 minutes.
            Assert.Equal(120, (Line("S1").EndTime - end1).TotalMinutes, 0);
            // The 推拿 line is billed by the hour, so it gains two hours, and S2's own end time
            // moves with it.
            Assert.Equal(2, (Line("S2").EndTime - end2).TotalHours, 0);
            Assert.Equal(2, (State("S2").TimeEnd - staffEnd2).TotalHours, 0);
            Pick("listViewService", false, Line("S2").Id.ToString());
            Click("AddNumberToolStripMenuItem_Click", Dialogs.On<GetNumberForm>(g =>
            {
                TextBox t = TestApp.Field<TextBox>(g, "textBoxNumber");
                t.Text = "0";
                TestApp.Field<Button>(g, "buttonOK").PerformClick();
                Dialogs.Then(g, () => { t.Text = "1"; TestApp.Field<Button>(g, "buttonOK").PerformClick(); });
            }));
            // Zero is refused and the dialog stays open; the retry with 1 adds one hour: 2 + 1 =
            // 3.
            Assert.Contains("小时次数必须为大于0的数", Dialogs.Messages);
            Assert.Equal(3, (Line("S2").EndTime - end2).TotalHours, 0);
            Assert.Equal(3, (State("S2").TimeEnd - staffEnd2).TotalHours, 0);
            // Adding to one line leaves the other lines of the order as they were.
            Assert.Equal(120, (Line("S1").EndTime - end1).TotalMinutes, 0);
        }

        [Fact]
        public void MergingOrdersGivesAllLinesTheFirstSerial()
        {
            Start();
            TurnWork(true, "足疗 轮钟");
            TurnWork(true, "足疗 轮钟");
            int first = Line("S1").Serial;
            Assert.NotEqual(first, Line("S2").Serial);
            Pick("listViewService", true, Line("S1").Id.ToString(), Line("S2").Id.ToString());
            Click("AddServiceToolStripMenuItem_Click");
            // The merged line takes the serial of the first order.
            Assert.Equal(first, Line("S2").Serial);
        }

        [Fact]
        public void CancellingALineReturnsTheStaffToHisPlace()
        {
            Start();
            TurnWork(true, "足疗 轮钟", "足疗 轮钟");
            Pick("listViewService", false, Line("S1").Id.ToString());
            Click("CannelRecordToolStripMenuItem_Click");
            // S1 goes back before S3, and its line is removed.
            Assert.Equal("S1:2,S3:2,S2:1", Queue());
            Assert.Single(saw.GetAllServiceState());
        }

        [Fact]
        public void AppendedServiceJoinsTheOrder()
        {
            Start();
            TurnWork(true, "足疗 轮钟");
            ServiceState s1 = Line("S1");
            Pick("listViewService", false, s1.Id.ToString());
            Click("appendServiceToolStripMenuItem_Click", Dialogs.On<AppendServiceForm>(a =>
            {
                TestApp.Field<ComboBox>(a, "comboBoxServiceKind").SelectedItem = "推拿";
                TestApp.Field<TextBox>(a, "textBoxNumber").Text = "2";
                TestApp.Field<Button>(a, "buttonOK").PerformClick();
            }));
            ServiceState added = saw.GetAllServiceState().Single(s => s.Id != s1.Id);
            // The appended line joins S1's order and runs for two hours of 推拿.
            Assert.Equal(s1.Serial, added.Serial);
            Assert.Equal("S1", added.staffId);
            Assert.Equal(new ServiceKindBLL().FindServiceKindByName("推拿").Id, added.serviceId);
            Assert.Equal(2, (added.EndTime - added.StartTime).TotalHours, 0);
            Assert.Equal("S2:2,S3:2,S1:1", Queue());
        }

        [Fact]
        public void LeaveAndReturnFromLeave()
        {
            Start();
            Pick("listViewStaffState", false, "S1");
            Click("restToolStripMenuItem_Click");
            // Leave keeps S1 in its place with state 3.
            Assert.Equal("S1:3,S2:2,S3:2", Queue());
            Pick("listViewStaffState", false, "S1");
            Click("UnRestToolStripMenuItem_Click");
            // Coming back from leave puts S1 at the end, free.
            Assert.Equal("S2:2,S3:2,S1:2", Queue());
        }

        [Fact]
        public void AppointmentIsAskedAtItsTurnAndCancelled()
        {
            Start();
            DateTime at = DateTime.Today.AddHours(20);
            Pick("listViewStaffState", false, "S1");
            Click("appointmentToolStripMenuItem_Click", Dialogs.On<addAppointmentForm>(a =>
            {
                Assert.Equal("预约 S1 张三", a.Text);
                TestApp.Field<DateTimePicker>(a, "dateTimePickerTime").Value = at;
                TestApp.Field<TextBox>(a, "textBoxAppointment").Text = "王先生";
                TestApp.Field<Button>(a, "buttonOK").PerformClick();
            }));
            StaffState s1 = saw.getallStaffState()[0];
            Assert.True(s1.isAppointment);
            Assert.Equal(at, s1.appointmentTime);
            Assert.Equal("王先生", s1.appointment);
            // 轮到有预约的 S1：不上钟，轮给 S2，S1 留在原位
            Dialogs.Reply = DialogResult.Cancel;
            TurnWork(true, "足疗 轮钟");
            Assert.Contains(Dialogs.Messages, m => m.StartsWith("该员工有预约"));
            // S1 keeps its place and S2 takes the turn.
            Assert.Equal("S1:2,S3:2,S2:1", Queue());
            Pick("listViewStaffState", false, "S1");
            Click("cancelAppointmentToolStripMenuItem_Click");
            Assert.False(saw.getallStaffState()[0].isAppointment);
        }

        [Fact]
        public void SkippingATurnMovesTheStaffToTheEnd()
        {
            Start();
            Pick("listViewStaffState", false, "S1");
            Click("JumpOverToolStripMenuItem_Click");
            // S1 stays free and moves to the end.
            Assert.Equal("S2:2,S3:2,S1:2", Queue());
        }

        void TurnInMoney(string money, string password)
        {
            Click("TurnInMoneyToolStripMenuItem_Click", Dialogs.On<TurnInMoneyForm>(t =>
            {
                TestApp.Field<TextBox>(t, "textBoxMoney").Text = money;
                TestApp.Field<TextBox>(t, "textBoxUserName").Text = "admin";
                TestApp.Field<TextBox>(t, "textBoxPassWord").Text = password;
                TestApp.Field<Button>(t, "buttonOK").PerformClick();
            }));
        }

        [Fact]
        public void TakingsAreWithdrawnWithCredentialsAndSubtractedAtHandOver()
        {
            Start();
            SystemSet set = new SystemSet();
            set.LastLeaveMoney = 500;
            set.saveSystemset();
            TurnInMoney("100", "bad");
            // A wrong password records nothing.
            Assert.Empty(new TurnInMoneyBLL().getAllRecord());
            TurnInMoney("100", "123456");
            TurnInMoney t = new TurnInMoneyBLL().getAllRecord().Single();
            Assert.Equal(100, t.money);
            Assert.Equal("admin", t.userName);
            ConnectWork c = new ConnectWork();
            Assert.Equal("-100", TestApp.Field<TextBox>(c, "textBoxIncome").Text);
            // 500 - 100 = 400 is expected at hand-over.
            Assert.Equal("400", TestApp.Field<TextBox>(c, "textBoxShouldMoney").Text);
            Click("TurnInMoneyRecordToolStripMenuItem_Click", Dialogs.On<TurnInMoneyRecordForm>(r =>
            {
                Assert.Equal("100", TestApp.Field<ListView>(r, "listViewRecord").Items[0].SubItems[1].Text);
                r.Close();
            }));
        }

        [Fact]
        public void HandOverRecordsTheMoneyAndLogsTheNextCashierIn()
        {
            Start();
            new UserAdminBLL().AddNewUser(new User("li", "888", "", 1, "李收银", "", "", 0, ""), new System.Collections.Generic.List<int> { 1 });
            SystemSet set = new SystemSet();
            set.LastLeaveMoney = 200;
            set.saveSystemset();
            Click("toolStripButtonExitLogin_Click", Dialogs.On<ConnectWork>(c =>
            {
                TestApp.Field<TextBox>(c, "textBoxRealMoney").Text = "150";
                TestApp.Field<TextBox>(c, "textBoxUserName").Text = "li";
                TestApp.Field<TextBox>(c, "textBoxPassWord").Text = "bad";
                TestApp.Field<Button>(c, "buttonOK").PerformClick();
                // The wrong password leaves the window open for a second try.
                Dialogs.Then(c, () =>
                {
                    TestApp.Field<TextBox>(c, "textBoxPassWord").Text = "888";
                    TestApp.Field<Button>(c, "buttonOK").PerformClick();
                });
            }));
            ConnectWorkRecord r = new ConnectWorkRecordBLL().GetAllRecord().Single();
            Assert.Equal("admin", r.offDutyUser);
            Assert.Equal("li", r.onDutyUser);
            Assert.Equal(200, r.shouldMoney);
            Assert.Equal(150, r.realMoney);
            // 150 - 200 = -50.
            Assert.Equal(-50, r.difference);
            Assert.Equal("li", ThisUserRight.UserName);
            Assert.Equal("li", new SystemSet().LastUser);
            // The counted cash becomes the next shift's starting money.
            Assert.Equal(150, new SystemSet().LastLeaveMoney);
        }

        [Fact]
        public void HandOverListsShowAllOrTheUnusualRecords()
        {
            Start();
            ConnectWorkRecordBLL bll = new ConnectWorkRecordBLL();
            bll.AddRecord(new ConnectWorkRecord("admin", DateTime.Today, DateTime.Now, 0, 100, 100, 100, 0, 0, 100, "li", ""));
            // This second record's amounts disagree and it carries a note; it is the only one
            // listed as unusual.
            bll.AddRecord(new ConnectWorkRecord("li", DateTime.Today, DateTime.Now, 100, 50, 150, 140, 0, -10, 140, "admin", "少十元"));
            string shown = "";
            Dialogs.Handler list = Dialogs.On<ConnectWorkForm>(f =>
            {
                shown = string.Join(",", TestApp.Field<ListView>(f, "listViewRecord").Items.Cast<ListViewItem>().Select(i => i.Text));
                f.Close();
            });
            Click("AllConnectWorkRecordToolStripMenuItem_Click", list);
            Assert.Equal("admin,li", shown);
            Click("unusualRecordToolStripMenuItem_Click", list);
            Assert.Equal("li", shown);
        }
    }
}
