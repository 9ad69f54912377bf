/*
 * Checks the report and record windows reached from the main window's 查询 menu and from the query
 * and admin hubs. Each test starts the app and seeds rows directly with DbEntry.Save through small
 * builders. It then runs a menu handler by reflection while Dialogs.Run answers the condition
 * dialogs. Take reads the newest open window of the requested type, flattens its first list into
 * string rows and disposes it. The fixed times Now, Yesterday, LastMonth and Older place seeded
 * rows inside or outside each chosen period. Later is for dialogs whose OK handler itself opens
 * message boxes or further dialogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using charger;
using charger.Model;
using Lephone.Data;
using Xunit;

namespace charger.Tests
{
    /// <summary>
    /// issue 9: 查询 menu, query hub and admin hub: reports and records
    /// </summary>
    public class Issue9ReportTests
    {
        /// <summary>
        /// Now is fixed once, when the class is initialised, so every row seeded as Now in a run
        /// carries the same time.
        /// </summary>
        static readonly DateTime Now = DateTime.Now;
        /// <summary>
        /// Noon yesterday: clear of the today filters but inside any range that starts at
        /// yesterday's date.
        /// </summary>
        static readonly DateTime Yesterday = DateTime.Today.AddDays(-1).AddHours(12);
        /// <summary>
        /// The first of this month, one month back, plus 14 days at 12:00: always the 15th of the
        /// previous month at noon, whatever today is.
        /// </summary>
        static readonly DateTime LastMonth = new DateTime(Now.Year, Now.Month, 1).AddMonths(-1).AddDays(14).AddHours(12);
        /// <summary>
        /// Two months before LastMonth, on the 15th at noon, so far outside the today, yesterday
        /// and last-month ranges.
        /// </summary>
        static readonly DateTime Older = LastMonth.AddMonths(-2);

        static CostInfo Cost(string card, string op, double money, DateTime time, string staffId = "", long service = 0, double number = 0, int mode = 0)
        {
            // The staff name is built as 员工 plus the id, or left empty when no staff id is given,
            // mirroring the Staff builder.
            CostInfo c = new CostInfo("张三", card, "普通卡", 100, op, "admin", staffId, staffId == "" ? "" : "员工" + staffId,
                service, number, money, 0, time, 1, mode, 0);
            DbEntry.Save(c);
            // The saved object is returned so tests can look the row up by Id later.
            return c;
        }

        /// <summary>
        /// Defaults give one session in mode 2 with no staff and no service.
        /// </summary>
        static void Cash(double money, DateTime time, string staffId = "", long service = 0, double number = 1, int mode = 2)
        {
            DbEntry.Save(new ProvisionalChargeRecordInfo("admin", money, staffId, staffId == "" ? "" : "员工" + staffId, service, number, mode, time, 1));
        }

        static void Book(double money, DateTime time, bool isExpense)
        {
            // The time is stored as the DateTime's ToString text.
            DbEntry.Save(new Expense(money, time.ToString(), "说明", "admin", isExpense));
        }

        static long Service(string name)
        {
            ServiceKind s = new ServiceKind();
            s.serviceKindName = name;
            s.description = "";
            s.chargeMode = 1;
            s.price = 100;
            s.time = 60;
            DbEntry.Save(s);
            // The Id is read after Save, which is when the record gets its key.
            return s.Id;
        }

        static void Staff(string id)
        {
            Staff s = new Staff();
            s.staffId = id;
            s.staffName = "员工" + id;
            DbEntry.Save(s);
        }

        /// <summary>
        /// mode selects the kind of session the rule applies to and percentageMode how the rate is
        /// applied; the comments in StaffWorkStateWithCommissionsAndTiers give the two combinations
        /// used.
        /// </summary>
        static void Percentage(string staffId, long service, int mode, int percentageMode, double percentage)
        {
            StaffPercentage p = new StaffPercentage();
            p.staffId = staffId;
            p.serviceKindId = service;
            p.mode = mode;
            p.percentageMode = percentageMode;
            p.percentage = percentage;
            DbEntry.Save(p);
        }

        /// <summary>Runs a main-window handler, answering dialogs; returns the rows of the window of type T it shows, and closes it.</summary>
        static List<string[]> Show<T>(Mainview mv, string handler, params Dialogs.Handler[] handlers) where T : Form
        {
            Dialogs.Run(() => TestApp.Call(mv, handler, null, EventArgs.Empty), handlers);
            // The handler must leave a window of type T open, or Take throws.
            return Take<T>();
        }

        static List<string[]> Take<T>() where T : Form
        {
            // The exact-type check skips open windows of a subclass, which OfType alone would
            // include; Last picks the newest when several are open.
            T form = Application.OpenForms.OfType<T>().Last(f => f.GetType() == typeof(T));
            // Only the form's direct children are searched, so a list nested in a panel would not
            // be found.
            ListView list = form.Controls.OfType<ListView>().First();
            List<string[]> rows = list.Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList();
            // Disposing closes the window so later Take calls do not find it again.
            form.Dispose();
            return rows;
        }

        static Dialogs.Handler Period<T>(DateTime from, DateTime to, string card = null) where T : GetCondition
        {
            return Dialogs.On<T>(f =>
            {
                if (card != null) f.CardNoTextBox.Text = card;
                // Dates are typed in yyyy-MM-dd form; the card box is filled only when a card is
                // given.
                f.DateTimeFromText.Text = from.ToString("yyyy-MM-dd");
                f.DateTimeToText.Text = to.ToString("yyyy-MM-dd");
                Click(f, "buttonOK");
            });
        }

        /// <summary>A handler whose work opens modal dialogs or message boxes: it runs from the dialog's own loop, then closes it.</summary>
        static Dialogs.Handler Later<T>(Action<T> act) where T : Form
        {
            // BeginInvoke runs act once the dialog's own loop is running, so message boxes it
            // raises are answered. The dialog is closed afterwards unless act already set a
            // DialogResult, so a dialog that refused input does not hang the test.
            return Dialogs.On<T>(f => f.BeginInvoke((Action)(() => { act(f); if (f.DialogResult == DialogResult.None) f.Close(); })));
        }

        static void Click(Form f, string button)
        {
            ((Button)f.Controls.Find(button, true)[0]).PerformClick();
        }

        static Dictionary<string, string> Figures(List<string[]> rows)
        {
            // Maps column 0 to column 1; a repeated name in column 0 makes ToDictionary throw.
            return rows.ToDictionary(r => r[0], r => r[1]);
        }

        [Fact]
        public void BusinessStateForTodayAndAChosenPeriod()
        {
            Mainview mv = TestApp.Start();
            // Each today figure comes from exactly one seeded row, so each can be matched
            // one-for-one below.
            Cost("1", "开户", 100, Now); Cost("1", "充值", 50, Now); Cost("1", "收费", 30, Now);
            Cash(40, Now); Book(10, Now, false); Book(5, Now, true);
            DbEntry.Save(new TurnInMoney { money = 25, time = Now.ToString(), userName = "admin" });
            // Yesterday's 收费 of 20 and cash of 8 must not enter today's figures.
            Cost("1", "收费", 20, Yesterday); Cash(8, Yesterday);
            Cost("1", "充值", 1000, Older);

            var today = Figures(Show<ReportShow>(mv, "TodaybussnessToolStripMenuItem_Click"));
            Assert.Equal(new[] { "100", "50", "30", "40", "10", "5", "25" },
                new[] { "开卡金额", "充值金额", "会员消费", "现金消费", "其他收入", "支出", "提取营业款" }.Select(k => today[k]));
            // The two-day range around Older contains only the 1000 top-up, so member consumption
            // is 0.
            var chosen = Figures(Show<ReportShow>(mv, "timeBussnessToolStripMenuItem_Click", Period<GetTime>(Older.AddDays(-1), Older.AddDays(1))));
            Assert.Equal("1000", chosen["充值金额"]);
            Assert.Equal("0", chosen["会员消费"]);

            Dialogs.Run(() => TestApp.Call(mv, "timeBussnessToolStripMenuItem_Click", null, EventArgs.Empty),
                Period<GetTime>(Older.AddYears(-1), Older.AddYears(-1).AddDays(1)));
            Assert.Contains("没有符合条件的记录", Dialogs.Messages);
        }

        [Fact]
        public void CustomerFlowCountsMemberAndCashServicesPerKind()
        {
            Mainview mv = TestApp.Start();
            long massage = Service("推拿"), foot = Service("足疗");
            // The two member rows carry numbers 1 and 2, yet 推拿 shows 2 member entries below, so
            // the report counts records rather than summing numbers.
            Cost("1", "收费", 30, Now, "", massage, 1); Cost("1", "收费", 30, Now, "", massage, 2);
            Cost("1", "充值", 500, Now);
            Cash(40, Now, "", massage); Cash(40, Now, "", foot);
            // The cash row in Older lies outside today, so 足疗 counts only one cash entry.
            Cash(40, Older, "", foot);

            var rows = Show<ReportShow>(mv, "WorkCountToolStripMenuItem_Click", Period<GetTime>(DateTime.Today, DateTime.Today.AddDays(1)));
            Assert.Equal(new[] { "推拿", "2", "1", "3" }, rows.Single(r => r[0] == "推拿"));
            Assert.Equal(new[] { "足疗", "0", "1", "1" }, rows.Single(r => r[0] == "足疗"));
            // The 合计 row adds the columns: 2 + 0 member, 1 + 1 cash, 4 in all; the 充值 row is not
            // counted.
            Assert.Equal(new[] { "合计", "2", "2", "4" }, rows.Single(r => r[0] == "合计"));
        }

        [Fact]
        public void MemberCostRecordsTodayByCardByTimeByBothAndAll()
        {
            Mainview mv = TestApp.Start();
            Cost("A1", "收费", 11, Now); Cost("B2", "收费", 22, Now);
            Cost("A1", "充值", 33, Older); Cost("B2", "充值", 44, Older);
            // Column 2 is the card and column 10 the money; sorting makes the check independent of
            // row order.
            Func<List<string[]>, string> cards = rows => string.Join(",", rows.Select(r => r[2] + ":" + r[10]).OrderBy(s => s));

            Assert.Equal("A1:11,B2:22", cards(Show<CostRecordShow>(mv, "TodayAllCostRecordtoolStripMenuItem_Click")));
            Assert.Equal("A1:11,A1:33", cards(Show<CostRecordShow>(mv, "RecordForCardNoToolStripMenuItem_Click",
                Dialogs.On<GetCondition>(f => { f.CardNoTextBox.Text = "A1"; Click(f, "buttonOK"); }))));
            Assert.Equal("A1:33,B2:44", cards(Show<CostRecordShow>(mv, "RecordForTimeToolStripMenuItem_Click",
                Period<GetCondition>(Older.AddDays(-1), Older.AddDays(1)))));
            Assert.Equal("B2:44", cards(Show<CostRecordShow>(mv, "RecordforTimeAndCardNotoolStripMenuItem_Click",
                Period<GetCondition>(Older.AddDays(-1), Older.AddDays(1), "B2"))));
            Assert.Equal("A1:11,A1:33,B2:22,B2:44", cards(Show<CostRecordShow>(mv, "allRecordToolStripMenuItem_Click")));
        }

        [Fact]
        public void ConditionDialogChecksOnlyTheShownFields()
        {
            Mainview mv = TestApp.Start();
            Cost("A1", "收费", 11, Now);
            bool stayedOpen = false;
            // card hidden: a bad time is refused and the dialog stays open
            Dialogs.Run(() => TestApp.Call(mv, "RecordForTimeToolStripMenuItem_Click", null, EventArgs.Empty),
                Later<GetCondition>(f => { f.DateTimeFromText.Text = "昨天"; Click(f, "buttonOK"); stayedOpen = f.Visible; }));
            Assert.True(stayedOpen);
            Assert.Equal(new[] { "请输入正确的时间" }, Dialogs.Messages);
            // times hidden: a bad time does not matter, an empty card does
            Dialogs.Run(() => TestApp.Call(mv, "RecordForCardNoToolStripMenuItem_Click", null, EventArgs.Empty),
                Later<GetCondition>(f =>
                {
                    f.DateTimeFromText.Text = "x";
                    Click(f, "buttonOK");
                    f.CardNoTextBox.Text = "A1";
                    Click(f, "buttonOK");
                }));
            // The first OK is refused only for the empty card, not for the bad start time; the
            // second, with A1, opens a list holding A1's one record.
            Assert.Equal(new[] { "请输入卡号" }, Dialogs.Messages);
            Assert.Single(Take<CostRecordShow>());
        }

        [Fact]
        public void CostRecordIsModifiedWithAuthorisationKeepingItsIdAndDeleted()
        {
            Mainview mv = TestApp.Start();
            long massage = Service("推拿");
            Staff("007");
            CostInfo cost = Cost("A1", "收费", 11, Now, "", massage, 1, 2);
            // No handlers are passed: the record window opens without a modal dialog and stays
            // open for the steps below.
            Dialogs.Run(() => TestApp.Call(mv, "allRecordToolStripMenuItem_Click", null, EventArgs.Empty));
            CostRecordShow show = Application.OpenForms.OfType<CostRecordShow>().Last();
            ListView list = TestApp.Field<ListView>(show, "listViewRecord");
            list.Items[0].Selected = true;

            Dialogs.Handler auth = Dialogs.On<TempAuthForm>(f =>
            {
                f.Controls.Find("textBoxUserName", true)[0].Text = "admin";
                f.Controls.Find("textBoxPassWord", true)[0].Text = "123456";
                Click(f, "buttonOK");
            });
            Dialogs.Run(() => TestApp.Call(show, "ToolStripMenuItemModify_Click", null, EventArgs.Empty),
                Dialogs.On<ModifyCostRecord>(f =>
                {
                    f.Controls.Find("textBoxMoney", true)[0].Text = "15";
                    f.Controls.Find("textBoxStaffId", true)[0].Text = "007";
                    Click(f, "buttonOK");
                }), auth);
            CostInfo saved = DbEntry.GetObject<CostInfo>(CK.K["Id"] == cost.Id);
            Assert.Equal(15, saved.money);
            // The staff name is looked up from staff 007, while mode, service and Id stay as
            // saved.
            Assert.Equal("员工007", saved.staffName);
            Assert.Equal(2, saved.mode);
            Assert.Equal(massage, saved.serviceKind);
            // The open list is refreshed in place: sub-item 10 shows the new money.
            Assert.Equal("15", list.Items[0].SubItems[10].Text);
            Assert.Single(DbEntry.From<CostInfo>().Where(WhereCondition.EmptyCondition).Select());

            // 项目改为 "无"
            Dialogs.Run(() => TestApp.Call(show, "ToolStripMenuItemModify_Click", null, EventArgs.Empty),
                Dialogs.On<ModifyCostRecord>(f =>
                {
                    ((ComboBox)f.Controls.Find("comboBoxServiceKind", true)[0]).SelectedIndex = 0;
                    Click(f, "buttonOK");
                }), auth);
            // Service index 0 is 无 and is saved as kind 0; the change is logged as an operation
            // record naming the old and new service.
            Assert.Equal(0, DbEntry.GetObject<CostInfo>(CK.K["Id"] == cost.Id).serviceKind);
            Assert.Contains(DbEntry.From<OperRecord>().Where(WhereCondition.EmptyCondition).Select(), r => r.op.Contains("服务项目由 推拿 修改为 无"));

            // The row selected at the start is deleted from both the list and the store.
            Dialogs.Run(() => TestApp.Call(show, "ToolStripMenuItemDelete_Click", null, EventArgs.Empty));
            Assert.Empty(list.Items);
            Assert.Null(DbEntry.GetObject<CostInfo>(CK.K["Id"] == cost.Id));
            show.Dispose();
        }

        [Fact]
        public void CashRecordsTodayAndChosenPeriod()
        {
            Mainview mv = TestApp.Start();
            long massage = Service("推拿");
            Cash(40, Now, "", massage, 2, 1); Cash(8, Yesterday); Cash(70, LastMonth);

            var today = Show<ReportShow>(mv, "TodayProvisionalChargetoolStripMenuItem_Click");
            // Skipping column 0 leaves service, number, staff, mode and money; the mode 1 row
            // shows as 点钟 and an empty staff id as an empty cell.
            Assert.Equal(new[] { "推拿", "2", "", "点钟", "40" }, today.Single().Skip(1).Take(5));
            var chosen = Show<ReportShow>(mv, "TimeProvisionalChargetoolStripMenuItem_Click", Period<GetTime>(LastMonth.Date, LastMonth.Date.AddDays(1)));
            Assert.Equal("70", chosen.Single()[5]);
        }

        [Fact]
        public void StaffWorkStateWithCommissionsAndTiers()
        {
            Mainview mv = TestApp.Start();
            long massage = Service("推拿");
            Staff("001");
            // Member row: mode 2 for 2 hours at 10 an hour gives 20. Cash row: mode 1 at 20 % of
            // 100 gives 20. Together 40.
            Percentage("001", massage, 2, 1, 10);   // 轮钟: 10 per hour
            Percentage("001", massage, 1, 2, 20);   // 点钟: 20 % of the money
            Cost("1", "收费", 200, Now, "001", massage, 2, 2);
            Cash(100, Now, "001", massage, 1, 1);
            // Last month's 300 lies outside both today ranges and adds nothing.
            Cost("1", "收费", 300, LastMonth, "001", massage, 3, 2);
            Func<List<string[]>, string> staffLine = lines => lines.Select(r => r[0]).Single(l => l.StartsWith("001 "));

            Assert.Contains("总提成 40元", staffLine(Show<StaffWorkStateShow>(mv, "todaystaffWorkstateToolStripMenuItem_Click")));
            // from 3 hours of 推拿 on, every rate is raised by 5
            DbEntry.Save(new TotalPresentagePay { ServiceKindId = massage, count = 3, encourage = 5 });
            // Today's 2 + 1 hours reach the tier of 3, so each rate gains 5: 2 × 15 = 30 plus 25 %
            // of 100 = 25, giving 55.
            var rows = Show<StaffWorkStateShow>(mv, "TimeStaffWorkStateToolStripMenuItem_Click", Period<GetTime>(DateTime.Today, DateTime.Today.AddDays(1)));
            Assert.StartsWith("推拿 总计3", rows[0][0]);
            Assert.Contains("总提成 55元", staffLine(rows));
        }

        [Fact]
        public void StaffRankingAndOneStaffsDetail()
        {
            Mainview mv = TestApp.Start();
            long massage = Service("推拿");
            Staff("001"); Staff("002");
            Cost("1", "收费", 100, Now, "001", massage, 1, 1);
            Cash(300, Now, "002", massage, 3, 2);
            Dialogs.Handler today = Period<GetTime>(DateTime.Today, DateTime.Today.AddDays(1));

            var ranking = Show<StaffWorkStatistics>(mv, "BussnessCountToolStripMenuItem_Click", today);
            // Ranked by count: staff 002 with 3 before staff 001 with 1; columns are rank, id,
            // name and count.
            Assert.Equal(new[] { "1", "002", "员工002", "3" }, ranking[0].Take(4));
            Assert.Equal(new[] { "2", "001", "员工001", "1" }, ranking[1].Take(4));

            var detail = Show<StaffWorkDetailShow>(mv, "staffWorkDetailToolStripMenuItem_Click", Later<GetTimeAndStaff>(f =>
            {
                // The unknown id 009 is refused with a message and the dialog stays open, so the
                // same dialog is then filled with staff 001 and today's range.
                f.Controls.Find("comboBoxStaff", true)[0].Text = "009";
                Click(f, "buttonOK");
                f.Controls.Find("comboBoxStaff", true)[0].Text = "001 员工001";
                f.DateTimeFromText.Text = DateTime.Today.ToString("yyyy-MM-dd");
                f.DateTimeToText.Text = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
                Click(f, "buttonOK");
            }));
            Assert.Contains("没有该员工", Dialogs.Messages);
            Assert.Equal(2, detail.Count);
            // Row 0 sums staff 001's work; row 1 lists its one member record.
            Assert.Contains("推拿 点钟 1 总钟数 1 总金额 100", detail[0][0]);
            Assert.Contains("会员消费", detail[1][0]);
        }

        [Fact]
        public void AssignWorkRecordsTodayAndChosenPeriod()
        {
            Mainview mv = TestApp.Start();
            DbEntry.Save(new OperRecord("admin", "排钟", "员工 001 轮钟", Now));
            DbEntry.Save(new OperRecord("admin", "排钟", "员工 002 点钟", Yesterday));
            DbEntry.Save(new OperRecord("admin", "删除消费记录", "记录编号 1 被删除", Now));

            // Only 排钟 records are listed, so the deletion record saved for today is left out.
            Assert.Equal("员工 001 轮钟", Show<OperationRecord>(mv, "todayAssignWorkRecordToolStripMenuItem_Click").Single()[4]);
            Assert.Equal(2, Show<OperationRecord>(mv, "AssignWorkRecordInTimeToolStripMenuItem1_Click",
                Period<GetTime>(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1))).Count);
        }

        [Fact]
        public void OperationLogListsEveryRecord()
        {
            Mainview mv = TestApp.Start();
            DbEntry.Save(new OperRecord("admin", "删除消费记录", "记录编号 1 被删除", Older));
            var rows = Show<OperationRecord>(mv, "OperRecprdToolStripMenuItem_Click");
            Assert.Contains(rows, r => r[2] == "删除消费记录" && r[4] == "记录编号 1 被删除");
            // The count comes from the table rather than a constant, so any operation records the
            // app writes while starting are included.
            Assert.Equal(DbEntry.From<OperRecord>().Where(WhereCondition.EmptyCondition).Select().Count, rows.Count);
        }

        [Fact]
        public void ExpenseBookAddDeleteListAndItsReports()
        {
            Mainview mv = TestApp.Start();
            Dialogs.Run(() => TestApp.Call(mv, "ExpenseRecordToolStripMenuItem_Click", null, EventArgs.Empty));
            ExpenseForm book = Application.OpenForms.OfType<ExpenseForm>().Last();
            foreach (var entry in new[] { Tuple.Create("12", "收入"), Tuple.Create("7", "支出") })
            {
                TestApp.Field<TextBox>(book, "TxbMoney").Text = entry.Item1;
                // 收入 and 支出 pick the kind; adding 12 as income and 7 as expense fills two rows.
                TestApp.Field<ComboBox>(book, "comboBoxIsExpense").SelectedItem = entry.Item2;
                TestApp.Field<Button>(book, "BtnAdd").PerformClick();
            }
            ListView list = TestApp.Field<ListView>(book, "listViewRecord");
            Assert.Equal(2, list.Items.Count);
            // The second row, the 7 expense, is deleted, leaving only the 12 income.
            list.Items[1].Selected = true;
            Dialogs.Run(() => TestApp.Call(book, "DeleteToolStripMenuItem_Click", null, EventArgs.Empty));
            Assert.Single(list.Items);
            book.Dispose();
            // The expenses yesterday and in Older fall outside today, so today's report still
            // shows the single 12.
            Book(3, Yesterday, true); Book(5, Older, true);

            Assert.Equal("12", Show<ReportShow>(mv, "todayexpToolStripMenuItem_Click").Single()[1]);
            Assert.Equal("5", Show<ReportShow>(mv, "inTimeexpToolStripMenuItem_Click", Period<GetTime>(Older.Date, Older.Date.AddDays(1))).Single()[1]);
        }

        [Fact]
        public void QueryHubAndAdminHubReachTheMenus()
        {
            Mainview mv = TestApp.Start();
            var opened = new List<string>();
            Dialogs.Handler[] handlers =
            {
                Later<FindForm>(f => { foreach (var b in new[] { "BtnCostRecordFind", "buttonAssignWorkRecord", "buttonExpenseRecord", "buttonOperRecord" }) Click(f, b); }),
                Dialogs.On<CostRecord>(f => { opened.Add(f.Text); Click(f, "buttonAll"); f.Close(); }),
                Dialogs.On<AssignWorkRecordFindForm>(f => { opened.Add(f.Text); f.Close(); }),
                Dialogs.On<FindExpenseRecord>(f => { opened.Add(f.Text); f.Close(); }),
            };
            Cost("A1", "收费", 11, Now);
            DbEntry.Save(new OperRecord("admin", "x", "hub", Now));
            Dialogs.Run(() => TestApp.Call(mv, "toolStripButtonFind_Click", null, EventArgs.Empty), handlers);
            Assert.Equal(new[] { "会员消费记录", "上钟记录", "查询收支记录" }, opened);
            // The one member record seeded above is listed, and the operation list includes the
            // hub record.
            Assert.Single(Take<CostRecordShow>());
            Assert.Contains(Take<OperationRecord>(), r => r[4] == "hub");

            Dialogs.Run(() => TestApp.Call(mv, "toolStripButtonFind_Click", null, EventArgs.Empty),
                Dialogs.On<FindForm>(f => { Click(f, "btnProvisionalCostRecord"); f.Close(); }));
            // The cash record finder opens as a normal window, so it is found among open forms and
            // disposed here.
            ProvisionalRecordFind cash = Application.OpenForms.OfType<ProvisionalRecordFind>().Last();
            Assert.Equal("现金消费记录", cash.Text);
            cash.Dispose();

            bool[] shown = null;
            Dialogs.Run(() => TestApp.Call(mv, "toolStripButtonAdmin_Click", null, EventArgs.Empty),
                Later<AdminForm>(f => { Click(f, "BusinessState"); Click(f, "StaffWorkCount"); }),
                Dialogs.On<BusinessState>(f =>
                {
                    // With the app's default rights the today, month and statistics buttons must
                    // all be visible.
                    shown = new[] { "buttonToday", "buttonMonth", "buttonStatistics" }.Select(b => f.Controls.Find(b, true)[0].Visible).ToArray();
                    Click(f, "buttonToday");
                    f.Close();
                }),
                Dialogs.On<StaffWorkStateFind>(f => { opened.Add(f.Text); f.Close(); }));
            Assert.Equal(new[] { true, true, true }, shown);
            Assert.Equal("员工工作情况", opened.Last());
            // buttonToday opens today's business report; its 会员消费 holds the 11 charge seeded
            // above.
            Assert.Equal("11", Figures(Take<ReportShow>())["会员消费"]);
        }

        [Fact]
        public void BusinessStateWithLastBusinessRightOnlyOffersTodayAndYesterday()
        {
            Mainview mv = TestApp.Start();
            // With only the last-business right, the business window must offer today and
            // yesterday and hide every other choice.
            ThisUserRight.canLookBusinessState = false;
            ThisUserRight.canLookLastBusiness = true;
            bool[] shown = null;
            Dialogs.Run(() => TestApp.Call(mv, "toolStripButtonAdmin_Click", null, EventArgs.Empty),
                Later<AdminForm>(f => Click(f, "BusinessState")),
                Dialogs.On<BusinessState>(f =>
                {
                    shown = new[] { "buttonToday", "buttonYesterday", "buttonMonth", "buttonLastMonth", "buttonTime", "buttonStatistics" }
                        .Select(b => f.Controls.Find(b, true)[0].Visible).ToArray();
                    f.Close();
                }));
            Assert.Equal(new[] { true, true, false, false, false, false }, shown);
        }
    }
}
