/*
 * Drives charging through the real windows and business layer. Every test first builds a fresh
 * shop with Shop, or with Working, which calls Shop and adds a running rotation job. It then
 * invokes a private handler by name through TestApp.Call while Dialogs.Run answers the windows it
 * opens with the handlers passed to it. Finally it reads balances, cost or cash records, or saved
 * settings back from the store. The static service field is set by Shop and later compared with
 * recorded serviceKind ids. Click defers a press, so whatever that press opens is answered by a
 * later handler rather than inside the current one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using charger.BLL;
using Lephone.Data;
using PlugsInInterface;
using Xunit;

namespace charger.Tests
{
    /// <summary>
    /// Issue 7: card, cash and quick charges, checkout from the service list, price plug-ins, receipts.
    /// A fresh shop has one service 足疗 (100元 a session of 60 minutes), one technician 01 张三 and card 1001.
    /// </summary>
    public class Issue7ChargeTests
    {
        /// <summary>
        /// Holds the service saved by the latest Shop call, so assertions can compare a record's
        /// serviceKind with its Id as read after AddServiceKind has saved it.
        /// </summary>
        private static ServiceKind service;

        /// <summary>
        /// TestApp.Start runs before anything is added, so the service, staff and card land in the
        /// store the main window then reads. The defaults give card 1001 a balance of 500 and state
        /// 1; tests pass a lower balance or state 2 to reach the refusals. The card takes the first
        /// customer kind returned, so an empty kind list would throw at [0].
        /// </summary>
        private static Mainview Shop(double cardMoney = 500, int cardState = 1)
        {
            Mainview mv = TestApp.Start();
            service = new ServiceKind { serviceKindName = "足疗", price = 100, time = 60, chargeMode = 1, description = "" };
            new ServiceKindBLL().AddServiceKind(service);
            new StaffBLL().AddStaff(new Staff { staffId = "01", staffName = "张三", identifier = "", phone = "", address = "", description = "" });
            long kindId = new CustomerKindBLL().GetAllCustomerKind()[0].Id;
            DbEntry.Save(new Customer("李四", 1, "1001", cardMoney, cardMoney, 0, false, "", cardState, "", "", DateTime.Parse("1900-01-01"), "", "", "", kindId, DateTime.Parse("1900-01-01")));
            return mv;
        }

        private static Customer Card()
        {
            // Takes the first customer with card number 1001; a fresh shop holds exactly one, so
            // this re-reads its current balance and score after a charge.
            return new CustomerAdminBLL().FindCustomerByCardNo("1001")[0];
        }

        private static T C<T>(Form f, string name) where T : Control
        {
            // Searches nested containers by name; [0] throws when no control has that name and the
            // cast throws when it is another type, so a renamed control fails the test
            // immediately.
            return (T)f.Controls.Find(name, true)[0];
        }

        /// <summary>Clicks after the handler returns, so that what the click opens is answered too.</summary>
        private static void Click(Form f, string button)
        {
            // BeginInvoke posts the press to the form's message queue, so it runs only after the
            // current handler returns and any modal window it opens is met by the next handler.
            f.BeginInvoke((Action)(() => C<Button>(f, button).PerformClick()));
        }

        /// <summary>Fills the charge dialog: the card (if any), then one line of 足疗 by 01 per money given
        /// (null = the computed money), then OK.</summary>
        private static Dialogs.Handler Lines<T>(string card, params string[] money) where T : ProvisionalCharge
        {
            return Dialogs.On<T>(f =>
            {
                if (card != null) C<TextBox>(f, "textBoxCardNo").Text = card;
                // Each money string adds one line; callers write new string[] { null } for one
                // computed line because a bare null argument would bind as the params array itself
                // and this loop would throw.
                foreach (string m in money)
                {
                    // Index 0 picks the first service and staff, which in a fresh shop is the only
                    // one of each.
                    C<ComboBox>(f, "comboBoxService").SelectedIndex = 0;
                    C<ComboBox>(f, "comboBoxStaff").SelectedIndex = 0;
                    if (m != null) C<TextBox>(f, "textBoxMoney").Text = m;
                    C<Button>(f, "buttonAdd").PerformClick();
                }
                // OK is pressed through the deferred Click, so an authorisation window or message
                // box it raises is handled by a handler after this fill has finished.
                Click(f, "buttonOK");
            });
        }

        private static List<CostInfo> Charges()
        {
            // Keeps only the 收费 records of card 1001, so records of other operation kinds on the
            // same card are not counted.
            return new CostRecordBLL().GetCostRecord("1001").Where(c => c.operationKind == "收费").ToList();
        }

        private static void CardCharge(Mainview mv, params Dialogs.Handler[] handlers)
        {
            // The lowercase "charge" in the handler name selects the card-charge button;
            // toolStripButtonCharge_Click with capital C is the cash charge used further down.
            Dialogs.Run(() => TestApp.Call(mv, "toolStripButtoncharge_Click", null, EventArgs.Empty), handlers);
        }

        [Fact]
        public void CardChargeDeductsTheBalanceAndRecordsEachLine()
        {
            // With two lines at 100 each, 270.4 leaves 70.4 on the card.
            Mainview mv = Shop(270.4);
            Dialogs.Handler fill = Lines<MemberCharge>("1001", null, null);
            // The fill handler is built once and called from inside this one, so the layout check
            // runs on the shown window before the lines are added.
            CardCharge(mv, Dialogs.On<MemberCharge>(f =>
            {
                Button ok = C<Button>(f, "buttonOK");   // the window is sized at the scale it runs at
                // The OK button's bounds go to screen coordinates and back into the form's client
                // coordinates; the assertion fails if any part lies outside the visible client
                // area.
                Assert.True(f.ClientRectangle.Contains(f.RectangleToClient(ok.RectangleToScreen(ok.ClientRectangle))), "确定 lies outside 刷卡");
                fill.Fill(f);
            }));
            Assert.Equal(70.4, Card().money, 10);   // a float holds 70.4 only as 70.4000015
            List<CostInfo> lines = Charges();
            Assert.Equal(2, lines.Count);
            Assert.All(lines, c => { Assert.Equal(100, c.money); Assert.Equal("01", c.staffId); Assert.Equal(service.Id, c.serviceKind); });
            // 200元 is the sum of the two 100 lines.
            Assert.Contains(Dialogs.Messages, m => m.Contains("收取 200元"));
        }

        [Theory]
        [InlineData(500, 2, "此卡已挂失!")]
        [InlineData(50, 1, "余额不足")]
        public void CardChargeRefusesALostCardAndAShortBalance(double money, int state, string message)
        {
            // State 2 is the lost card and 50 lies below the 100 price; in both cases the balance
            // must stay as given and no 收费 record may be written.
            Mainview mv = Shop(money, state);
            CardCharge(mv, Lines<MemberCharge>("1001", new string[] { null }));
            Assert.Contains(message, Dialogs.Messages);
            Assert.Equal(money, Card().money);
            Assert.Empty(Charges());
        }

        [Fact]
        public void ChangedPriceNeedsAUserWithTheRightToModifyCostRecords()
        {
            Mainview mv = Shop();
            // The cashier is given only right 1; the refusal asserted below shows that this right
            // set does not allow changing a cost record's money.
            new UserAdminBLL().AddNewUser(new User { userName = "cashier", passWord = "1", other = "", realName = "", identifier = "", phone = "" }, new List<int> { 1 });
            Dialogs.Handler auth = Dialogs.On<TempAuthForm>(f =>
            {
                C<TextBox>(f, "textBoxUserName").Text = "cashier";
                C<TextBox>(f, "textBoxPassWord").Text = "1";
                C<Button>(f, "buttonOK").PerformClick();
                // After the refusal, 取消 closes the authorisation window, so the charge is dropped
                // and the balance stays 500.
                Dialogs.Then(f, () => C<Button>(f, "buttonCancel").PerformClick());
            });
            // Typing 80 over the computed 100 is what makes the charge ask for authorisation.
            CardCharge(mv, Lines<MemberCharge>("1001", "80"), auth);
            Assert.Contains(Dialogs.Messages, m => m.Contains("没有修改消费记录的权限"));
            Assert.Equal(500, Card().money);

            CardCharge(mv, Lines<MemberCharge>("1001", "80"), Dialogs.On<TempAuthForm>(f =>
            {
                C<TextBox>(f, "textBoxUserName").Text = "admin";
                C<TextBox>(f, "textBoxPassWord").Text = "123456";
                Click(f, "buttonOK");
            }));
            // With the admin account the changed line goes through: 500 − 80 = 420, and the single
            // 收费 record holds 80.
            Assert.Equal(420, Card().money);
            Assert.Equal(80, Charges().Single().money);
        }

        [Fact]
        public void CashChargeRecordsEachLine()
        {
            Mainview mv = Shop();
            Dialogs.Run(() => TestApp.Call(mv, "toolStripButtonCharge_Click", null, EventArgs.Empty), Lines<ProvisionalCharge>(null, null, null));
            // Cash records are read from the start of today up to now, so only this test's two
            // lines fall in the window.
            List<ProvisionalChargeRecordInfo> records = new ProvisionalChargeRecordBLL().getRecordInTime(DateTime.Today, DateTime.Now);
            Assert.Equal(2, records.Count);
            Assert.All(records, r => { Assert.Equal(100, r.money); Assert.Equal("01", r.staffId); Assert.Equal(service.Id, r.serviceKind); });
            Assert.Contains(Dialogs.Messages, m => m.Contains("收取现金 200 元"));
            // A cash charge leaves the card untouched.
            Assert.Equal(500, Card().money);
        }

        [Fact]
        public void QuickChargeDeductsAndLeavesARecordToFillIn()
        {
            Shop();
            batchCharge quick = new batchCharge();
            Dialogs.Run(() => TestApp.Call(quick, "buttonCharge_Click", null, EventArgs.Empty), Dialogs.On<batchChargeForm>(f =>
            {
                C<TextBox>(f, "textBoxCardNo").Text = "1001";
                C<TextBox>(f, "textBoxMoney").Text = "150";
                Click(f, "buttonOK");
            }));
            Assert.Equal(350, Card().money);
            // CardNo keeps the cards charged by this quick-charge window; here it is the single
            // card 1001 after 500 − 150 = 350.
            Assert.Equal(new List<string> { "1001" }, quick.CardNo);
            int listed = 0;
            Dialogs.Run(() => TestApp.Call(quick, "buttonWriteRecord_Click", null, EventArgs.Empty), Dialogs.On<UnRecordChargeRecord>(f =>
            {
                ListView list = C<ListView>(f, "listViewRecord");
                // The record-filling window must list the one quick charge still without details;
                // deleting it must empty the UnRecordCharge table.
                listed = list.Items.Count;
                list.Items[0].Selected = true;
                C<Button>(f, "buttonDelete").PerformClick();
                f.Close();
            }));
            Assert.Equal(1, listed);
            Assert.Empty(DbEntry.From<UnRecordCharge>().Where(WhereCondition.EmptyCondition).Select());
        }

        /// <summary>Rotation on; 张三 started a 足疗 50 minutes ago (serial 1); the service list shows it ticked.</summary>
        private static Mainview Working()
        {
            Mainview mv = Shop();
            SystemSet set = new SystemSet();
            // Rotation has to be switched on and saved before StaffAssignWork is used, since the
            // settings are read back from storage.
            set.IsUseAssginWork = true;
            set.saveSystemset();
            StaffAssignWork work = new StaffAssignWork();
            work.addStaffToList(new StaffBLL().GetAllStaff());
            work.assignWork(new List<Staffwork> { new Staffwork("01", "张三", service.Id, 1, 3, true) }, 1);
            ServiceState state = work.GetAllServiceState()[0];
            // Backdating the start by 50 minutes and saving it gives the checkout a running
            // session of that length to charge for.
            state.StartTime = DateTime.Now.AddMinutes(-50);
            DbEntry.Save(state);
            TestApp.Call(mv, "refreshAssginStateListview");
            // Refreshing first fills the service list from the saved state; ticking row 0 marks
            // that job for the checkout handlers.
            TestApp.Field<ListView>(mv, "listViewService").Items[0].Checked = true;
            return mv;
        }

        private static void AssertCheckedOut()
        {
            // A completed checkout leaves no service state and returns the only staff member to
            // free.
            Assert.Empty(new StaffAssignWork().GetAllServiceState());
            Assert.Equal(StaffStateEnum.free, new StaffAssignWork().getallStaffState()[0].state);
        }

        [Fact]
        public void CheckoutOfTheBillByCash()
        {
            Mainview mv = Working();
            Dialogs.Run(() => TestApp.Call(mv, "MoneyChargeToolStripMenuItem_Click", null, EventArgs.Empty),
                Dialogs.On<PayFormForAssginWork>(f => Click(f, "buttonOK")));
            AssertCheckedOut();
            // One cash record of 100: the one session's price.
            Assert.Equal(100, new ProvisionalChargeRecordBLL().getRecordInTime(DateTime.Today, DateTime.Now).Single().money);
            Assert.Contains("收费 100元", Dialogs.Messages);
        }

        /// <summary>The line's money changed to 80 asks for authorisation: refused (the window stays open), then allowed;
        /// the score (1 a 10元) is added once. The card's kind was deleted: it pays as 未知类型 at 100%.</summary>
        [Fact]
        public void CheckoutOfTheLineByCard()
        {
            Mainview mv = Working();
            Customer card = Card();
            // Kind 0 matches no customer kind, which is the deleted-kind case the summary
            // describes.
            card.customerKindId = 0;
            DbEntry.Save(card);
            SystemSet set = new SystemSet();
            // With a score of 1 per 10元, a charge of 80 must add 8 to the card's score.
            set.CostScore = true;
            set.Cost = 10;
            set.saveSystemset();
            new UserAdminBLL().AddNewUser(new User { userName = "cashier", passWord = "1", other = "", realName = "", identifier = "", phone = "" }, new List<int> { 1 });
            int asked = 0;
            Dialogs.Run(() => TestApp.Call(mv, "MemberChargeToolStripMenuItem_Click", null, EventArgs.Empty),
                Dialogs.On<PayFormForAssginWork>(f =>
                {
                    TabControl tabs = C<TabControl>(f, "tabControlPay");
                    // The second tab holds the card payment, where the card number is typed.
                    tabs.SelectedIndex = 1;
                    C<MaskedTextBox>(f, "CardNoTextBox").Text = "1001";
                    // Sub-item 8 of the first row holds the line's money; getExpenseFromListView
                    // re-reads the list so the total follows the edited 80.
                    C<ListView>(f, "myListView").Items[0].SubItems[8].Text = "80";
                    TestApp.Call(f, "getExpenseFromListView");
                    C<Button>(f, "buttonOK").PerformClick();
                    // Pressing OK a second time after the refused authorisation asks again, and
                    // this time the admin account allows the change.
                    Dialogs.Then(f, () => C<Button>(f, "buttonOK").PerformClick());
                }),
                Dialogs.On<TempAuthForm>(f =>
                {
                    // asked++ == 0 is true only on the first authorisation window, so the first is
                    // refused with the cashier and the second passes as admin.
                    bool refused = asked++ == 0;
                    C<TextBox>(f, "textBoxUserName").Text = refused ? "cashier" : "admin";
                    C<TextBox>(f, "textBoxPassWord").Text = refused ? "1" : "123456";
                    C<Button>(f, "buttonOK").PerformClick();
                    if (refused) Dialogs.Then(f, () => C<Button>(f, "buttonCancel").PerformClick());
                }));
            Assert.Contains(Dialogs.Messages, m => m.Contains("没有修改消费记录的权限"));
            AssertCheckedOut();
            // 500 − 80 = 420, with a single 收费 record of 80 even though OK was pressed twice.
            Assert.Equal(420, Card().money);
            Assert.Equal(8, Card().score);
            Assert.Equal(80, Charges().Single().money);
        }

        private static void Switch(string flag)
        {
            SystemSet set = new SystemSet();
            // The flag is set by reflection, so each theory name must match a SystemSet property
            // exactly; otherwise GetProperty returns null and SetValue throws a
            // NullReferenceException.
            typeof(SystemSet).GetProperty(flag).SetValue(set, true, null);
            set.saveSystemset();
        }

        /// <summary>Two sessions of 足疗 (75 minutes, 9:00-10:15) at 80% for a member: 160元 before the plug-ins.</summary>
        private static double Price(double money)
        {
            DateTime from = DateTime.Today.AddHours(9);
            ServiceInfo s = new ServiceInfo("足疗", 1, 100, 60, 75, 2, 80, money, true, from, from.AddMinutes(75), null);
            // PlugsAdmin.CountMoney applies the plug-ins switched on in the saved settings and
            // returns the resulting money.
            return new PlugsAdmin().CountMoney(s).money;
        }

        /// <summary>
        /// Rounding rows pass non-whole money so that the change is visible; the other rows start
        /// from the whole 160.
        /// </summary>
        [Theory]
        [InlineData("IsUseCountNum", 160, 80)]
        [InlineData("IsUseUnSaleService", 160, 200)]
        [InlineData("IsUseMultiNumberPreferential", 160, 130)]
        [InlineData("IsUseTimeSale", 160, 140)]
        [InlineData("IsUseRoundingMoneyMin", 160.6, 160)]
        [InlineData("IsUseRoundingMoneyMax", 160.2, 161)]
        [InlineData("IsUseRoundingMoneyHalf", 160.3, 160.5)]
        public void EachPricePluginChangesTheAmountOnlyWhenSwitchedOn(string flag, double money, double expected)
        {
            Shop();
            // All four plug-in configurations are saved before any flag is on, so only the
            // switched flag decides which one acts.
            TimeOutConfig.saveConfig(new List<TimeOutSetDataType> { new TimeOutSetDataType { name = "足疗", TimeOut = 20 } });
            UnSaleServiceConfig.saveConfig(new List<UnSaleServiceDataType> { new UnSaleServiceDataType { serviceName = "足疗" } });
            multiNumPreferentialConfig.saveConfig(new List<multiNumConfigDataType> { new multiNumConfigDataType { serviceName = "足疗", Number = 2, Preferential = 30, limit = 1 } });
            timeSaleConfig.saveConfig(new List<timeSaleConfigDataType> { new timeSaleConfigDataType { serviceName = "足疗", start = DateTime.Today.AddDays(-3).AddHours(8), end = DateTime.Today.AddDays(-3).AddHours(12), sales = 10 } });
            // With every flag still off, the amount must pass through unchanged.
            Assert.Equal(money, Price(money));
            Switch(flag);
            // Precision 6 compares after rounding to six decimal places, so tiny differences from
            // floating-point arithmetic do not fail the row.
            Assert.Equal(expected, Price(money), 6);
        }

        [Fact]
        public void PluginSettingsAreSavedAndReadBack()
        {
            Shop();
            PluginSet set = new PluginSet();
            Dialogs.Run(() =>
            {
                TestApp.Call(set, "buttonAddMul_Click", null, EventArgs.Empty);
                TestApp.Call(set, "buttonAddUnSale_Click", null, EventArgs.Empty);
                TestApp.Call(set, "buttonAddTimeSale_Click", null, EventArgs.Empty);
            },
                Dialogs.On<AddMultiNumberPreferential>(f =>
                {
                    C<ComboBox>(f, "comboBoxServiceName").SelectedIndex = 0;
                    // The number is typed as a full-width digit and must still be saved as 3.
                    C<TextBox>(f, "textBoxNumber").Text = "３";
                    C<TextBox>(f, "textBoxPreferential").Text = "20";
                    // Limit index 2 is saved as 2 and listed back as 对现金有效.
                    C<ComboBox>(f, "comboBoxLimit").SelectedIndex = 2;
                    C<Button>(f, "buttonOK").PerformClick();
                }),
                Dialogs.On<AddUnSaleService>(f =>
                {
                    C<ComboBox>(f, "comboBoxServiceName").SelectedIndex = 0;
                    C<Button>(f, "buttonOK").PerformClick();
                }),
                Dialogs.On<AddTimeSaleSet>(f =>
                {
                    C<DateTimePicker>(f, "dateTimePickerStart").Value = DateTime.Today.AddHours(10);
                    C<DateTimePicker>(f, "dateTimePickerEnd").Value = DateTime.Today.AddHours(14);
                    C<ComboBox>(f, "comboBoxServiceName").SelectedIndex = 0;
                    C<TextBox>(f, "textBoxSales").Text = "5";
                    C<Button>(f, "buttonOK").PerformClick();
                }));
            // Load runs before ticking, so the list and flags are shown as saved, and btnOk then
            // writes the ticked multi-number flag and half rounding.
            TestApp.Call(set, "PluginSet_Load", null, EventArgs.Empty);
            C<CheckBox>(set, "checkBoxMul").Checked = true;
            C<RadioButton>(set, "radioButtonhalf").Checked = true;
            TestApp.Call(set, "btnOk_Click", null, EventArgs.Empty);

            multiNumConfigDataType mul = multiNumPreferentialConfig.getConfig().Single();
            Assert.Equal(new object[] { "足疗", 3.0, 20.0, 2 }, new object[] { mul.serviceName, mul.Number, mul.Preferential, mul.limit });
            Assert.Equal("足疗", UnSaleServiceConfig.getConfig().Single().serviceName);
            timeSaleConfigDataType sale = timeSaleConfig.getConfig().Single();
            Assert.Equal(new object[] { "足疗", 5.0, 10, 14 }, new object[] { sale.serviceName, sale.sales, sale.start.Hour, sale.end.Hour });
            PluginSet again = new PluginSet();
            TestApp.Call(again, "PluginSet_Load", null, EventArgs.Empty);
            Assert.True(C<CheckBox>(again, "checkBoxMul").Checked);
            // Time-sale was never ticked, so its checkbox must stay off after reload even though a
            // time-sale line exists.
            Assert.False(C<CheckBox>(again, "checkBoxTimeSale").Checked);
            Assert.True(C<RadioButton>(again, "radioButtonhalf").Checked);
            Assert.Equal("对现金有效", C<ListView>(again, "listViewMul").Items[0].SubItems[3].Text);
        }

        private static void PrintSettings(bool print)
        {
            Dialogs.Run(() => new PrintSeting().ShowDialog(), Dialogs.On<PrintSeting>(f =>
            {
                // Show-time is never ticked here, so it must be saved as false.
                C<CheckBox>(f, "ckb_isPrint").Checked = print;
                C<TextBox>(f, "txb_caption").Text = "奇俊盲人按摩";
                C<TextBox>(f, "txb_lastLine").Text = "欢迎再来";
                C<CheckBox>(f, "ckb_showCharger").Checked = true;
                C<Button>(f, "buttonOK").PerformClick();
            }));
        }

        [Fact]
        public void PrintSettingsAreSavedAndReadBack()
        {
            Shop();
            PrintSettings(true);
            Assert.True(new SystemSet().IsPrint);
            PrintConfigDataType line = PrintConfig.LoadConfig("printConfig.xml").DataTypeList.Single();
            Assert.Equal(new object[] { "奇俊盲人按摩", "欢迎再来", true, false }, new object[] { line.caption, line.lastLine, line.showCharger, line.showTime });
            string caption = null;
            // A second dialog must show the saved caption and print flag.
            Dialogs.Run(() => new PrintSeting().ShowDialog(), Dialogs.On<PrintSeting>(f =>
            {
                caption = C<TextBox>(f, "txb_caption").Text;
                Assert.True(C<CheckBox>(f, "ckb_isPrint").Checked);
                f.Close();
            }));
            Assert.Equal("奇俊盲人按摩", caption);
        }

        /// <summary>Needs a default printer: on Debian the CUPS-PDF queue (see README), which writes ~/PDF/*.pdf.</summary>
        [Fact]
        public void ACardChargePrintsAReceipt()
        {
            Mainview mv = Shop();
            PrintSettings(true);
            string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // Starting one second early leaves room for the timestamp resolution of the file
            // system.
            DateTime start = DateTime.Now.AddSeconds(-1);
            CardCharge(mv, Lines<MemberCharge>("1001", new string[] { null }));
            Assert.DoesNotContain(Dialogs.Messages, m => m.Contains("打印失败"));
            // Any non-empty PDF written since start counts as the receipt.
            Func<bool> printed = () => Directory.Exists(pdfs) && Directory.GetFiles(pdfs, "*.pdf").Any(p => File.GetLastWriteTime(p) >= start && new FileInfo(p).Length > 0);
            DateTime until = DateTime.Now.AddSeconds(30);
            // The PDF is written by the print queue after the charge returns, so this polls every
            // 200 ms for up to 30 seconds.
            while (DateTime.Now < until && !printed())
                System.Threading.Thread.Sleep(200);
            Assert.True(printed(), "no new PDF in " + pdfs);
        }
    }
}
