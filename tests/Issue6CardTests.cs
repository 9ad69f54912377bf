/*
 * Runs the member-card jobs of the main window through its private methods. Small helpers fill and
 * press controls of each dialog by field name. The results are read back through CustomerAdminBLL,
 * the cost records (CostInfo) of each card, the operation records and the rows of
 * CustomerListView. BonusRule sets a top-up bonus that the opening and top-up tests trace in
 * numbers. NewCard can answer one dialog several times, so one test covers all refusals of a new
 * card. Other tests cover changing a card number, editing, loss, search, delete, records, phone
 * export and score redemption.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using charger.BLL;
using Xunit;

namespace charger.Tests
{
    /// <summary>
    /// Member-card jobs of the main window (issue 6), behind Mainview_Load.
    /// </summary>
    public class Issue6CardTests
    {
        /// <summary>
        /// Sets the Text of any control found by field name on the form.
        /// </summary>
        static void Set(object form, string control, string text) { TestApp.Field<Control>(form, control).Text = text; }
        static void Click(object form, string button) { TestApp.Field<Button>(form, button).PerformClick(); }

        /// <summary>
        /// Fills number, name, paid amount and phone of the new-card dialog; the boxes not named
        /// keep their defaults.
        /// </summary>
        static Action<NewCustomer> Card(string cardNo, string name, string pay, string phone = "")
        {
            return f => { Set(f, "textBoxCardNo", cardNo); Set(f, "textBoxName", name); Set(f, "textBoxPayMoney", pay); Set(f, "textBoxPhone", phone); };
        }

        /// <summary>
        /// 办卡 through Mainview.NewCustomer, which shows the one dialog again after each refusal: each fill answers
        /// one showing with OK, a showing after the fills is cancelled.
        /// </summary>
        static void NewCard(Mainview mv, params Action<NewCustomer>[] fills)
        {
            // Shared by every showing of the dialog, so each fill is used once, in order.
            int i = 0;
            Action<NewCustomer> answer = f =>
            {
                // With three fills, showings one to three press OK and a fourth is cancelled.
                if (i < fills.Length) { fills[i++](f); Click(f, "buttonOK"); }
                else Click(f, "buttonCancel");
            };
            Dialogs.Run(() => TestApp.Call(mv, "NewCustomer"), Dialogs.On<NewCustomer>(f =>
            {
                // Later showings of the same form are answered from VisibleChanged. BeginInvoke
                // delays the answer until the form has finished appearing.
                f.VisibleChanged += delegate { if (f.Visible) f.BeginInvoke(new Action(() => answer(f))); };
                answer(f);
            }));
        }

        /// <summary>
        /// One dialog run per card, so each card gets one try and then a cancel.
        /// </summary>
        static void NewCards(Mainview mv, params Action<NewCustomer>[] cards)
        {
            foreach (Action<NewCustomer> card in cards)
            {
                NewCard(mv, card);
            }
        }

        /// <summary>
        /// Null when no customer has the number; SingleOrDefault throws if two share it.
        /// </summary>
        static Customer Find(string cardNo) { return new CustomerAdminBLL().FindCustomerByCardNo(cardNo).SingleOrDefault(); }
        static List<CostInfo> Costs(string cardNo) { return new CostRecordBLL().GetCostRecord(cardNo); }
        static List<OperRecord> Opers(string kind) { return new OperRecordBLL().getAllRecord().FindAll(r => r.opKind == kind); }

        /// <summary>
        /// The list row whose card-number column (1) matches, or null when there is none.
        /// </summary>
        static ListViewItem Row(Mainview mv, string cardNo)
        {
            return TestApp.Field<ListView>(mv, "CustomerListView").Items.Cast<ListViewItem>().SingleOrDefault(r => r.SubItems[1].Text == cardNo);
        }

        /// <summary>
        /// The list is reloaded first so cards added since the last load have rows.
        /// </summary>
        static void Select(Mainview mv, string cardNo)
        {
            TestApp.Call(mv, "InitializeCustomerListView");
            Row(mv, cardNo).Selected = true;
        }

        /// <summary>
        /// Loads the stored settings, applies the change and saves them back, so other settings
        /// keep their values.
        /// </summary>
        static void Settings(Action<SystemSet> change)
        {
            SystemSet s = new SystemSet();
            change(s);
            s.saveSystemset();
        }

        /// <summary>Top-up rule of the first customer kind (普通卡): every full 100 paid gives 20 and 30 days.</summary>
        static void BonusRule()
        {
            // A score of 1 per 10 paid: 250 paid gives 25.
            Settings(s => { s.IsPresentMoney = true; s.AddMoneyScore = true; s.AddMoney = 10; });
            // Attached to the first customer kind, which new cards get when no kind is chosen. 250
            // paid holds two full hundreds, giving 40 bonus and 290 in all.
            new PresentMoneyBLL().addrecord(new PresentMoney(100, 20, 30, new CustomerKindBLL().GetAllCustomerKind()[0].Id));
        }

        static void TopUp(Mainview mv, string cardNo, string pay, DialogResult expiredAnswer = DialogResult.Yes)
        {
            Dialogs.Run(() => TestApp.Call(mv, "AddMoney"), Dialogs.On<FrmAddMoney>(f =>
            {
                Set(f, "CardNoTextBox", cardNo);
                Set(f, "PayMoneyTextBox", pay);
                Click(f, "buttonAccept");
                // The reply is set only after the click; the expired-card test relies on it to
                // answer the question about restarting validity.
                Dialogs.Reply = expiredAnswer;
            }));
        }

        [Fact]
        public void NewCardGetsTheOpeningBonusScoreAndRecord()
        {
            Mainview mv = TestApp.Start();
            BonusRule();

            NewCards(mv, Card("1001", "张三", "250"));

            Customer c = Find("1001");
            // 250 paid plus 40 bonus gives 290 money; payMoney keeps the 250 actually paid, and
            // the score is 250 / 10.
            Assert.Equal(new[] { 290.0, 250, 25 }, new[] { c.money, c.payMoney, c.score });
            CostInfo open = Assert.Single(Costs("1001"));
            Assert.Equal("开户", open.operationKind);
            // The 开户 record keeps the amount paid, the balance after it and the bonus separately.
            Assert.Equal(new[] { 250.0, 290, 40 }, new[] { open.money, open.leftMoney, open.presentMoney });
            Assert.Single(Opers("开户"));
            // Column 2 of the row shows the new balance.
            Assert.Equal("290", Row(mv, "1001").SubItems[2].Text);
        }

        [Fact]
        public void OldCardConversionKeepsTheAmountWithoutBonus()
        {
            Mainview mv = TestApp.Start();
            BonusRule();
            Settings(s => s.IsUseOldCard = true);

            // The old-card box is ticked after the usual fill; with IsUseOldCard on this enters
            // the amount as it stands.
            NewCard(mv, f => { Card("1001", "张三", "250")(f); TestApp.Field<CheckBox>(f, "checkBoxOldCard").Checked = true; });

            // No bonus is added despite the bonus rule: money stays at the 250 entered.
            Assert.Equal(250, Find("1001").money);
            Assert.Equal("旧卡转换", Assert.Single(Costs("1001")).operationKind);
        }

        [Fact]
        public void NewCardRefusesAnEmptyNumberANegativeAmountAndATakenNumber()
        {
            Mainview mv = TestApp.Start();
            NewCards(mv, Card("1001", "张三", "100"));

            // One dialog with three tries, each refused for a different reason, then cancelled on
            // the fourth showing.
            NewCard(mv, Card("", "李四", "100"), Card("1002", "李四", "-5"), Card("1001", "李四", "50"));

            Assert.Contains("卡号不能为空", Dialogs.Messages);
            Assert.Contains("金额不能为负数", Dialogs.Messages);
            Assert.Contains("操作失败，卡号是否与已有客户卡号重复？", Dialogs.Messages);
            Assert.Equal("张三", Find("1001").customerName);
            // None of the refused tries saved a customer or a cost record, and card 1001 still
            // belongs to 张三.
            Assert.Single(new CustomerAdminBLL().GetAllCustomer());
            Assert.Single(Costs("1001"));
        }

        [Fact]
        public void TopUpAddsTheBonusTheScoreAndA充值Record()
        {
            Mainview mv = TestApp.Start();
            // Opened with 0 before the bonus rule exists, so only the top-up below earns a bonus.
            NewCards(mv, Card("1001", "张三", "0"));
            BonusRule();

            TopUp(mv, "1001", "200");

            Customer c = Find("1001");
            // 200 holds two full hundreds: 40 bonus, 240 money, score 200 / 10 = 20.
            Assert.Equal(new[] { 240.0, 200, 20 }, new[] { c.money, c.payMoney, c.score });
            CostInfo add = Costs("1001").Single(r => r.operationKind == "充值");
            // The 充值 record holds the amount paid, the balance after it and the bonus.
            Assert.Equal(new[] { 200.0, 240, 40 }, new[] { add.money, add.leftMoney, add.presentMoney });
            Assert.Single(Opers("充值"));
            Assert.Equal("240", Row(mv, "1001").SubItems[2].Text);
        }

        [Fact]
        public void TopUpOfAnExpiredCardIsCancelledOrRestartsItsValidityToday()
        {
            Mainview mv = TestApp.Start();
            NewCards(mv, Card("1001", "张三", "0"));
            BonusRule();
            Settings(s => s.isUseUsefulTime = true);
            Customer c = Find("1001");
            // Validity ended 10 days ago, and isUseUsefulTime makes the top-up check it.
            c.usefulLife = DateTime.Now.AddDays(-10);
            new CustomerAdminBLL().ModifyCustomerInfo(c, new OperRecord("admin", "修改资料", "", DateTime.Now));

            // Cancel at the expired question drops the whole top-up: no money and no 充值 record.
            TopUp(mv, "1001", "100", DialogResult.Cancel);
            Assert.Contains("会员卡已过期，是否将当前系统时间作为有效期的起始时间?", Dialogs.Messages);
            Assert.Equal(0, Find("1001").money);
            Assert.Empty(Costs("1001").FindAll(r => r.operationKind == "充值"));

            // Yes lets the top-up through: 100 + 20 bonus = 120.
            TopUp(mv, "1001", "100", DialogResult.Yes);
            c = Find("1001");
            Assert.Equal(120, c.money);
            // The 30 days of the rule count from now, not from the old end date; the bounds allow
            // for the time since the top-up.
            Assert.InRange(c.usefulLife, DateTime.Now.AddDays(29.9), DateTime.Now.AddDays(30));
        }

        [Fact]
        public void ChangeCardMovesTheCustomerAndItsRecordsAndRefusesATakenNumber()
        {
            Mainview mv = TestApp.Start();
            NewCards(mv, Card("1001", "张三", "100"), Card("1002", "李四", "50"));
            string newCardNo = "1002";
            // The handler reads newCardNo when it runs, so changing the variable below changes the
            // number the second run types.
            Dialogs.Handler change = Dialogs.On<ChangeCardForm>(f =>
            {
                Set(f, "textBoxOldCardNo", "1001");
                Set(f, "textBoxNewCardNo", newCardNo);
                Click(f, "buttonOK");
            });

            Dialogs.Run(() => TestApp.Call(mv, "ChangeCardNo"), change);
            // 1002 is in use, so the change is refused and 1001 still belongs to 张三.
            Assert.Contains("操作失败此卡号已存在", Dialogs.Messages);
            Assert.Equal("张三", Find("1001").customerName);

            newCardNo = "2001";
            Dialogs.Run(() => TestApp.Call(mv, "ChangeCardNo"), change);
            Assert.Contains("操作成功 您的新卡号为 2001", Dialogs.Messages);
            Assert.Null(Find("1001"));
            Assert.Equal(100, Find("2001").money);
            // Cost records move with the customer: none are left under 1001, and 2001 gains one
            // naming the old card.
            Assert.Empty(Costs("1001"));
            Assert.Equal(new[] { "开户", "换卡 原卡号1001" }, Costs("2001").Select(r => r.operationKind));
            Assert.NotNull(Row(mv, "2001"));

            Customer li = Find("1002");
            li.customerKindId = 0;    // 李四's kind was deleted
            Lephone.Data.DbEntry.Save(li);
            Dialogs.Run(() => TestApp.Call(mv, "ChangeCardNo"), Dialogs.On<ChangeCardForm>(f =>
            {
                Set(f, "textBoxOldCardNo", "1002");
                Set(f, "textBoxNewCardNo", "3002");
                Click(f, "buttonOK");
            }));
            Assert.Contains("操作成功 您的新卡号为 3002", Dialogs.Messages);
            // With kind id 0 the change still succeeds, and its record names the kind 未知类型.
            Assert.Equal("未知类型", Costs("3002").Last().CustomerKind);
        }

        static void ModifyFromList(Mainview mv, Action<Modify> fill)
        {
            // The edit works on the selected row, so card 1001 is selected first.
            Select(mv, "1001");
            Dialogs.Run(() => TestApp.Call(mv, "ModifyCustomerInfo"), Dialogs.On<Modify>(f => { fill(f); Click(f, "buttonOK"); }));
        }

        [Fact]
        public void ModifyCustomerSavesTheChangesAndTheRecordSaysWhatChanged()
        {
            Mainview mv = TestApp.Start();
            NewCards(mv, Card("1001", "张三", "100", "111"));
            long id = Find("1001").Id;

            ModifyFromList(mv, f => { Set(f, "textBoxName", "李四"); Set(f, "textBoxPhone", "222"); Set(f, "textBoxMoney", "500"); });

            Customer c = Find("1001");
            // The same Id shows the customer was updated in place, not saved again as a new one.
            Assert.Equal(new object[] { id, "李四", "222", 500.0 }, new object[] { c.Id, c.customerName, c.phone, c.money });
            // One 修改资料 record lists each changed field with its old and new value.
            string op = Assert.Single(Opers("修改资料")).op;
            Assert.Contains("用户名由 张三 修改为 李四", op);
            Assert.Contains("电话由 111 修改为 222", op);
            Assert.Contains("账户余额由 100 修改为 500", op);
            // The row's first column shows the new name.
            Assert.Equal("李四", Row(mv, "1001").Text);
        }

        [Fact]
        public void ModifyWithThePartRightKeepsMoneyScoreAndKind()
        {
            Mainview mv = TestApp.Start();
            NewCards(mv, Card("1001", "张三", "100"));
            // Without the full-edit right only fields such as the name are saved.
            ThisUserRight.canModifyCustomerAllInfo = false;

            ModifyFromList(mv, f => { Set(f, "textBoxName", "李四"); Set(f, "textBoxMoney", "500"); Set(f, "textBoxScore", "99"); });

            Customer c = Find("1001");
            // Money and score keep their earlier 100 and 0 although the dialog was given other
            // values.
            Assert.Equal(new object[] { "李四", 100.0, 0.0 }, new object[] { c.customerName, c.money, c.score });
        }

        [Fact]
        public void ConditionSelectModifyRecordsTheOldValues()
        {
            Mainview mv = TestApp.Start();
            NewCards(mv, Card("1001", "张三", "100"));

            // Opening the edit from the search window also asks for a temporary login in
            // TempAuthForm, answered here with admin's password.
            Dialogs.Run(() => TestApp.Call(mv, "ToolStripMenuItemFind_Click", null, EventArgs.Empty),
                Dialogs.On<ConditionSelect>(f =>
                {
                    TestApp.Field<ComboBox>(f, "comboBoxConditionKind").SelectedItem = "会员卡号";
                    Set(f, "TextBoxString", "1001");
                    TestApp.Call(f, "FindCustomer");
                    TestApp.Field<ListView>(f, "CustomerListView").Items[0].Selected = true;
                    TestApp.Call(f, "ModifyCustomerInfo");
                    f.Close();
                }),
                Dialogs.On<Modify>(f => { Set(f, "textBoxName", "李四"); Click(f, "buttonOK"); }),
                Dialogs.On<TempAuthForm>(f => { Set(f, "textBoxUserName", "admin"); Set(f, "textBoxPassWord", "123456"); Click(f, "buttonOK"); }));

            Assert.Equal("李四", Find("1001").customerName);
            // This path also records the old and new name.
            Assert.Contains("用户名由 张三 修改为 李四", Assert.Single(Opers("修改资料")).op);
        }

        [Fact]
        public void DetailsShowTheCardAndSetALostCardBackToNormal()
        {
            Mainview mv = TestApp.Start();
            NewCards(mv, Card("1001", "张三", "100"));
            Customer c = Find("1001");
            // Sets state 2, which the details text shows as 挂失.
            c.state = 2;
            new CustomerAdminBLL().ModifyCustomerInfo(c, new OperRecord("admin", "挂失", "", DateTime.Now));
            Select(mv, "1001");
            string shown = null;

            Dialogs.Run(() => TestApp.Call(mv, "LookInfo"), Dialogs.On<CustomerInfoShow>(f =>
            {
                shown = TestApp.Field<TextBox>(f, "textBoxInfo").Text;
                Click(f, "buttonUnLoss");
                Click(f, "buttonClose");
            }));

            Assert.Contains("1001", shown);
            Assert.Contains("挂失", shown);
            // buttonUnLoss sets the state back to 1, records 解除挂失 and makes the list row show 正常.
            Assert.Equal(1, Find("1001").state);
            Assert.Single(Opers("解除挂失"));
            Assert.Equal("正常", Row(mv, "1001").SubItems[5].Text);
        }

        [Fact]
        public void SearchFindsTheCustomerByEachCondition()
        {
            Mainview mv = TestApp.Start();
            var kinds = new CustomerKindBLL().GetAllCustomerKind();
            // The second card gets a value for every searchable field and the second customer
            // kind; the first card shares its phone prefix, so a loose phone match would also list
            // 1001.
            Action<NewCustomer> second = f =>
            {
                Card("1002", "李四", "0", "13900000002")(f);
                Set(f, "textBoxCompany", "某公司");
                Set(f, "textBoxAddress", "某街1号");
                Set(f, "textBoxOther", "老客户");
                TestApp.Field<ComboBox>(f, "comboBoxKind").SelectedIndex = 1;
            };
            NewCards(mv, Card("1001", "张三", "0", "13900000001"), second);
            var found = new List<string>();

            Dialogs.Run(() => TestApp.Call(mv, "ToolStripMenuItemFind_Click", null, EventArgs.Empty), Dialogs.On<ConditionSelect>(f =>
            {
                // Pairs of condition name and search value; the loop steps by two.
                var conditions = new[] { "客户姓名", "李四", "会员卡号", "1002", "联系电话", "13900000002", "工作单位", "某公司",
                    "家庭住址", "某街1号", "会员类型", kinds[1].KindName, "其他信息", "老客户" };
                for (int i = 0; i < conditions.Length; i += 2)
                {
                    TestApp.Field<ComboBox>(f, "comboBoxConditionKind").SelectedItem = conditions[i];
                    // A kind is picked from a combo box; the other conditions are typed into the
                    // text box.
                    if (conditions[i] == "会员类型") TestApp.Field<ComboBox>(f, "comboBoxString").SelectedItem = conditions[i + 1];
                    else Set(f, "TextBoxString", conditions[i + 1]);
                    TestApp.Call(f, "FindCustomer");
                    found.Add(string.Join(",", TestApp.Field<ListView>(f, "CustomerListView").Items.Cast<ListViewItem>().Select(r => r.SubItems[1].Text)));
                }
                f.Close();
            }));

            // Seven conditions, each listing only card 1002.
            Assert.Equal(Enumerable.Repeat("1002", 7), found);
        }

        [Fact]
        public void DeleteCustomerKeepsItsRecords()
        {
            Mainview mv = TestApp.Start();
            NewCards(mv, Card("1001", "张三", "100"));
            Select(mv, "1001");

            Dialogs.Run(() => TestApp.Call(mv, "DeleteCustomerToolStripMenuItem_Click", null, EventArgs.Empty));

            Assert.Null(Find("1001"));
            Assert.Null(Row(mv, "1001"));
            Assert.Single(Opers("删除卡号"));
            // Deleting only the customer leaves its 开户 record in place.
            Assert.Single(Costs("1001"));
        }

        [Fact]
        public void DeleteCustomerAndRecordRemovesBoth()
        {
            Mainview mv = TestApp.Start();
            NewCards(mv, Card("1001", "张三", "100"), Card("1002", "李四", "50"));
            Select(mv, "1001");

            Dialogs.Run(() => TestApp.Call(mv, "DeleteCustomerAndRecord"));

            Assert.Null(Find("1001"));
            Assert.Null(Row(mv, "1001"));
            Assert.Empty(Costs("1001"));
            // Only the deleted card's records go; 1002's record stays.
            Assert.Single(Costs("1002"));
        }

        [Fact]
        public void CostRecordsOfTheSelectedCardAreShown()
        {
            Mainview mv = TestApp.Start();
            NewCards(mv, Card("1001", "张三", "100"), Card("1002", "李四", "50"));
            // 1001 now has two records, 开户 and 充值; 1002 has one.
            TopUp(mv, "1001", "30");
            Select(mv, "1001");

            TestApp.Call(mv, "LookRecordToolStripMenuItem_Click", null, EventArgs.Empty);

            Form shown = Application.OpenForms.OfType<CostRecordShow>().Single();
            int rows = TestApp.Field<ListView>(shown, "listViewRecord").Items.Count;
            shown.Close();
            // Only the selected card's two records are listed, not 1002's.
            Assert.Equal(2, rows);
        }

        [Fact]
        public void ExportWritesEachCustomersNameAndPhone()
        {
            Mainview mv = TestApp.Start();
            NewCards(mv, Card("1001", "张三", "0", "111"), Card("1002", "李四", "0", "222"));
            string file = Path.Combine(Directory.GetCurrentDirectory(), "phones.txt");

            // The save dialog's window is answered as a plain Form; its owner field holds the
            // dialog object, whose file name box and save button are driven here.
            Dialogs.Run(() => TestApp.Call(mv, "OutCustomerPhoneToolStripMenuItem_Click", null, EventArgs.Empty), Dialogs.On<Form>(f =>
            {
                object dialog = TestApp.Field<object>(f, "owner");
                TestApp.Field<ComboBox>(dialog, "fileNameComboBox").Text = file;
                TestApp.Field<Button>(dialog, "openSaveButton").PerformClick();
            }));

            // One "name phone" line per customer.
            Assert.Equal(new[] { "张三 111", "李四 222" }, File.ReadAllLines(file));
        }

        [Fact]
        public void RedeemScoreForAGiftTheCardReaches()
        {
            Mainview mv = TestApp.Start();
            Settings(s => { s.AddMoneyScore = true; s.AddMoney = 10; });
            // With 25 score from the 250 paid, only the 10-point gift can be reached.
            new PresentBLL().AddPresent(new PresentInfo { score = 10, present = "毛巾" });
            new PresentBLL().AddPresent(new PresentInfo { score = 50, present = "浴巾" });
            NewCards(mv, Card("1001", "张三", "250"));
            var offered = new List<string>();

            Dialogs.Run(() => TestApp.Call(mv, "ScoreChargeToolStripMenuItem_Click", null, EventArgs.Empty), Dialogs.On<PersentCharge>(f =>
            {
                Set(f, "textBoxCardNo", "1001");
                ListView gifts = TestApp.Field<ListView>(f, "listViewPresent");
                offered.AddRange(gifts.Items.Cast<ListViewItem>().Select(r => r.SubItems[1].Text));
                gifts.Items[0].Selected = true;
                Click(f, "buttonOK");
            }));

            // Only gifts the card's score covers are offered.
            Assert.Equal(new[] { "毛巾" }, offered);
            // Redeeming the 10-point towel leaves 25 - 10 = 15, shown in column 4 of the row.
            Assert.Equal(15, Find("1001").score);
            Assert.Contains("兑换 毛巾", Assert.Single(Opers("兑换积分")).op);
            Assert.Equal("15", Row(mv, "1001").SubItems[4].Text);
        }
    }
}
