/*
 * Tests for the settings window that Mainview opens from SystemSet, driven the way a user would
 * drive it, with every window it opens answered by a Dialogs handler. Each test seeds rows through
 * the BLL classes or DbEntry. It then opens SetForm through InSetForm and calls the form's event
 * handlers by name through TestApp. Finally it checks the stored rows through the BLL classes and
 * checks the message-box texts collected in Dialogs.Messages. The helpers F, Click, Ok, Fill and
 * Pick reach private controls and handlers by their field and method names, so renaming any of
 * those breaks the tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using charger.BLL;
using charger.DAL;
using Lephone.Data;
using Xunit;

namespace charger.Tests
{
    /// <summary>
    /// The settings window (设置F10) as Mainview opens it, behind Mainview_Load, with its dialogs answered.
    /// </summary>
    public class Issue10SettingsTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets the Mainview
        /// that TestApp.Start returns at that point.
        /// </summary>
        readonly Mainview mv = TestApp.Start();
        readonly UserAdminBLL users = new UserAdminBLL();

        /// <summary>Opens SetForm through Mainview.SystemSet(), runs act in it (the dialogs act opens are answered too),
        /// then closes the window unless act closed it.</summary>
        void InSetForm(Action<SetForm> act, params Dialogs.Handler[] dialogs)
        {
            // The caller's dialog handlers come first, and the SetForm handler is added last by
            // the collection initializer. That handler runs act and then closes SetForm only if
            // act left it visible, so act may close the window itself without a second Close.
            var handlers = new List<Dialogs.Handler>(dialogs) { Dialogs.On<SetForm>(f => { act(f); if (f.Visible) { f.Close(); } }) };
            // SystemSet is called by name with no arguments inside Dialogs.Run, so that the
            // handlers can answer SetForm and whatever act opens from it.
            Dialogs.Run(() => TestApp.Call(mv, "SystemSet"), handlers.ToArray());
        }

        /// <summary>
        /// Reads a control or other member of form by its field name and casts it to T, for example
        /// F&lt;Button&gt;(form, "buttonOk").
        /// </summary>
        static T F<T>(object form, string name) { return TestApp.Field<T>(form, name); }
        /// <summary>
        /// Calls an (object, EventArgs) event handler by method name with a null sender, as if its
        /// control had raised the event.
        /// </summary>
        static void Click(object form, string handler) { TestApp.Call(form, handler, null, EventArgs.Empty); }
        /// <summary>
        /// Uses the field name "buttonOk"; SetForm's own button is read as "buttonOK" further down,
        /// so the exact casing matters.
        /// </summary>
        static void Ok(Form form) { F<Button>(form, "buttonOk").PerformClick(); }
        /// <summary>
        /// Takes alternating field names and texts: Fill(u, "textBoxUserName", "zhang",
        /// "textBoxPassWord", "pw") sets two boxes. An odd count makes boxText[i + 1] run past the
        /// end of the array.
        /// </summary>
        static void Fill(Form form, params string[] boxText)
        {
            for (int i = 0; i < boxText.Length; i += 2)
            {
                F<Control>(form, boxText[i]).Text = boxText[i + 1];
            }
        }

        /// <summary>Shows the tab, loads its list (its Enter handler) and selects the row whose first column is text.</summary>
        static void Pick(SetForm f, string tab, string list, string text)
        {
            // Selects the tab and then calls the tab's Enter handler by name (tab + "_Enter"),
            // which loads the list before its rows are searched.
            F<TabControl>(f, "tabControl").SelectedTab = F<TabPage>(f, tab);
            Click(f, tab + "_Enter");
            foreach (ListViewItem item in F<ListView>(f, list).Items)
            {
                // Every row is set, not only the match, so only rows whose first column equals
                // text end up selected. If nothing matches, no row is selected; if several match,
                // all of them are.
                item.Selected = item.Text == text;
            }
        }

        void AddUser(string name, params int[] rights)
        {
            // Adds the user straight through the BLL with password "111" and the given right
            // numbers; EditingAUserKeepsHisNameAndPassword relies on that password.
            users.AddNewUser(new User(name, "111", "", 1, "张三", "", "", 0, ""), rights.ToList());
        }

        [Fact]
        public void AddedUserWithRightsCanLogIn()
        {
            // buttonAddCharger_Click opens UserAdd. Inside it, buttonRight_Click opens UserLimit,
            // which the second handler answers before UserAdd's Ok is pressed.
            InSetForm(f => Click(f, "buttonAddCharger_Click"),
                Dialogs.On<UserAdd>(u =>
                {
                    Fill(u, "textBoxUserName", "zhang", "textBoxPassWord", "pw", "textBoxRealName", "张三", "textBoxBasePay", "1500", "textBoxCardNo", "C1");
                    Click(u, "buttonRight_Click");
                    Ok(u);
                }),
                Dialogs.On<UserLimit>(l => { F<CheckBox[]>(l, "checkBoxRights")[0].Checked = true; F<CheckBox[]>(l, "checkBoxRights")[20].Checked = true; Ok(l); }));

            // Check box index i stands for right i + 1, so boxes 0 and 20 give rights 1 and 21.
            // The rights are sorted first because the order they come back in is not relied on.
            Assert.Equal(new[] { 1, 21 }, users.GetRightByUserName("zhang").OrderBy(r => r).ToArray());
            Assert.Equal(1500, users.findUserByUserName("zhang").basePay);
            // Logs in as the new user through Mainview's UserLogin with an empty third argument.
            // ThisUserRight must then show rights 1 and 21 as canCharge and canStaffPercentSet,
            // and canAdminUser must stay false.
            Dialogs.Run(() => TestApp.Call(mv, "UserLogin", "zhang", "pw", ""));
            Assert.Equal("zhang", ThisUserRight.UserName);
            Assert.True(ThisUserRight.canCharge && ThisUserRight.canStaffPercentSet);
            Assert.False(ThisUserRight.canAdminUser);
        }

        [Fact]
        public void EditingAUserKeepsHisNameAndPassword()
        {
            AddUser("zhang", 1);
            // The edit dialog is given a different user name, "li", together with a new phone and
            // real name.
            InSetForm(f => { Pick(f, "tabPageUser", "listViewcharger", "zhang"); Click(f, "ModifyInfoToolStripMenuItem_Click"); },
                Dialogs.On<UserAdd>(u => { Fill(u, "textBoxUserName", "li", "textBoxPhone", "555", "textBoxRealName", "张小三"); Ok(u); }));

            User user = users.findUserByUserName("zhang");
            Assert.Equal(new[] { "555", "张小三" }, new[] { user.phone, user.realName });
            Assert.True(users.CheckuserPassWord("zhang", "111"));
            // The stored name stays "zhang" and no "li" user appears, while the phone and real
            // name change and the password "111" still checks.
            Assert.Null(users.findUserByUserName("li"));
        }

        [Fact]
        public void ResetPasswordNeedsTheSameNewPasswordTwice()
        {
            AddUser("zhang", 1);
            InSetForm(f => { Pick(f, "tabPageUser", "listViewcharger", "zhang"); Click(f, "ToolStripMenuItemModifyPassWord_Click"); },
                Dialogs.On<ModifyPassWord>(p =>
                {
                    // The first Ok has a confirmation that differs from the new password, so it
                    // must raise the mismatch message.
                    Fill(p, "textBoxNewPassWord", "new", "textBoxConfirm", "other");
                    Ok(p);
                    // Dialogs.Then runs the retry on the same ModifyPassWord window, which must
                    // still be open after the mismatch. The second Ok matches both boxes and
                    // stores "new".
                    Dialogs.Then(p, () => { Fill(p, "textBoxConfirm", "new"); Ok(p); });
                }));

            Assert.Contains("两次输入的密码不一致", Dialogs.Messages);
            Assert.True(users.CheckuserPassWord("zhang", "new"));
        }

        [Fact]
        public void RightsAreShownAndChanged()
        {
            AddUser("zhang", 1, 2);
            List<int> shown = null;
            InSetForm(f =>
                {
                    Pick(f, "tabPageUser", "listViewcharger", "zhang");
                    // LookRight and ModifyRight each open UserLimit, so the single handler sees
                    // two windows in that order.
                    Click(f, "LookRightToolStripMenuItem_Click");
                    Click(f, "ModifyRightToolStripMenuItem_Click");
                },
                Dialogs.On<UserLimit>(l =>
                {
                    // A null shown marks the first, view-only opening. Its rights are captured and
                    // the window is closed without Ok, so the second opening is the one that
                    // edits.
                    if (shown == null) { shown = l.getRightList(); l.Close(); return; }
                    F<CheckBox[]>(l, "checkBoxRights")[0].Checked = false;
                    // Unchecking box 0 drops right 1 and checking box 34 adds right 35, turning
                    // {1, 2} into {2, 35}.
                    F<CheckBox[]>(l, "checkBoxRights")[34].Checked = true;
                    Ok(l);
                }));

            Assert.Equal(new[] { 1, 2 }, shown);
            Assert.Equal(new[] { 2, 35 }, users.GetRightByUserName("zhang").OrderBy(r => r).ToArray());
        }

        [Fact]
        public void DeletingAUserRemovesHisRightsButNotTheLoggedInUser()
        {
            AddUser("zhang", 1, 2);
            // The id is taken before the delete, because afterwards the user can no longer be
            // looked up by name to check for leftover right rows.
            int id = users.GetUserIdByUserName("zhang");
            InSetForm(f =>
            {
                Pick(f, "tabPageUser", "listViewcharger", "zhang");
                Click(f, "DeleteTheUserToolStripMenuItem_Click");
                // "admin" is the logged-in user, as the LastUser check in the settings test also
                // shows. The second delete must be refused with a message and must leave admin
                // stored.
                Pick(f, "tabPageUser", "listViewcharger", "admin");
                Click(f, "DeleteTheUserToolStripMenuItem_Click");
            });

            Assert.Null(users.findUserByUserName("zhang"));
            // Queries the userRight table directly by userId; deleting zhang must leave none of
            // his right rows behind.
            Assert.Empty(DbEntry.From<userRight>().Where(CK.K["userId"] == id).Select());
            Assert.Contains("不能删除当前登录的用户", Dialogs.Messages);
            Assert.NotNull(users.findUserByUserName("admin"));
        }

        [Fact]
        public void OperationRecordsOfAUserAndOfAll()
        {
            // One record for another user makes the full list longer than admin's own list, which
            // the last assert needs.
            new OperRecordBLL().AddRecord(new OperRecord("zhang", "收费", "x", DateTime.Now));
            int all = new OperRecordBLL().getAllRecord().Count;
            InSetForm(f =>
            {
                Pick(f, "tabPageUser", "listViewcharger", "admin");
                Click(f, "ToolStripMenuItemOpRecord_Click");
                Click(f, "ToolStripMenuItemAllOperationRecord_Click");
            });

            // Both OperationRecord windows are still open in Application.OpenForms, so their rows
            // are counted there: admin's window first, then the all-records window.
            List<int> rows = Application.OpenForms.OfType<OperationRecord>().Select(o => Rows(o)).ToList();
            // The windows are closed before the asserts, so a failing assert does not leave them
            // open.
            foreach (var o in Application.OpenForms.OfType<OperationRecord>().ToList()) { o.Close(); }
            Assert.Equal(new[] { new OperRecordBLL().FindRecordByUserName("admin").Count, all }, rows);
            // Admin's window must list at least one row and fewer than all of them.
            Assert.True(rows[0] > 0 && rows[0] < all);
        }

        static int Rows(Control c)
        {
            // Returns a ListView's item count, or else the sum over all child controls, searched
            // recursively. A window with no ListView counts 0, and several ListViews are added
            // together.
            return c is ListView ? ((ListView)c).Items.Count : c.Controls.Cast<Control>().Sum(Rows);
        }

        [Fact]
        public void ServiceKindIsAddedRepricedAndDeletedWithItsCommissions()
        {
            var kinds = new ServiceKindBLL();
            InSetForm(f => Click(f, "buttonAddServiceKind_Click"),
                Dialogs.On<AddServiceKindForm>(a => { Fill(a, "textBoxName", "足疗", "textBoxPrice", "60", "textBoxTime", "45"); F<ComboBox>(a, "comboBoxChargeMode").SelectedIndex = 1; Ok(a); }));
            ServiceKind kind = Assert.Single(kinds.GetAllServiceKind());
            // The array is double[], so the integer fields are compared as doubles.
            Assert.Equal(new[] { 2, 60, 45.0 }, new[] { kind.chargeMode, kind.price, kind.time });
            // A commission row that points at the new kind; deleting the kind must remove it as
            // well.
            new StaffPercentageBLL().AddRecord(new StaffPercentage { staffId = "01", serviceKindId = kind.Id, mode = 1 });

            // The service-kind list's first column holds the kind's Id, so the row is picked by
            // kind.Id.ToString().
            InSetForm(f => { Pick(f, "tabPageServiceKind", "listViewServiceKind", kind.Id.ToString()); Click(f, "ModifyPriceToolStripMenuItem_Click"); },
                Dialogs.On<ModifyPrice>(p => { Fill(p, "textBoxPrice", "80"); Ok(p); }));
            Assert.Equal(80, kinds.FindServiceKindById(kind.Id).price);

            InSetForm(f => { Pick(f, "tabPageServiceKind", "listViewServiceKind", kind.Id.ToString()); Click(f, "toolStripMenuItemDeleteServiceKind_Click"); });
            Assert.Empty(kinds.GetAllServiceKind());
            Assert.Empty(new StaffPercentageBLL().GetAllRecord());
        }

        [Fact]
        public void CustomerKindIsAddedModifiedAndDeletedWithItsTopUpRules()
        {
            var kinds = new CustomerKindBLL();
            int before = kinds.GetAllCustomerKind().Count;
            // The same name, 钻石卡, is added twice; the second attempt must fail with a message
            // starting 添加类型失败 and leave only one new kind.
            InSetForm(f => { Click(f, "buttonAddCustomerKind_Click"); Click(f, "buttonAddCustomerKind_Click"); },
                Dialogs.On<AddCustomerKindForm>(a => { Fill(a, "textBoxKindName", "钻石卡", "textBoxAgio", "85"); Ok(a); }));
            Assert.Contains(Dialogs.Messages, m => m.StartsWith("添加类型失败"));
            CustomerKind kind = kinds.FindCustomerKindByKindName("钻石卡");
            Assert.Equal(before + 1, kinds.GetAllCustomerKind().Count);
            // A top-up rule (reachMoney 1000, presentMoney 100, usefulDay 0) tied to the kind;
            // deleting the kind must remove it too.
            new PresentMoneyBLL().addrecord(new PresentMoney(1000, 100, 0, kind.Id));

            InSetForm(f => { Pick(f, "tabPageCardKindSet", "listViewCustomerKind", kind.Id.ToString()); Click(f, "ModifyToolStripMenuItemCustomerKind_Click"); },
                Dialogs.On<ModifyCustomerKind>(m => { Fill(m, "textBoxKindName", "白金卡", "textBoxAgio", "70"); Ok(m); }));
            Assert.Equal(70, kinds.FindCustomerKindByKindId(kind.Id).agio);
            Assert.Equal("白金卡", kinds.FindCustomerKindByKindId(kind.Id).KindName);

            InSetForm(f => { Pick(f, "tabPageCardKindSet", "listViewCustomerKind", kind.Id.ToString()); Click(f, "toolStripMenuItemDeleteCustomerKind_Click"); });
            Assert.Null(kinds.FindCustomerKindByKindId(kind.Id));
            Assert.Empty(new PresentMoneyBLL().GetAllRecord());
        }

        [Fact]
        public void StaffKindAndStaffAreAddedModifiedAndDeleted()
        {
            var staff = new StaffBLL();
            // The same staff number, "01", is added twice after the staff kind. The second attempt
            // must give the duplicate-number message and leave a single staff member.
            InSetForm(f => { Click(f, "buttonAddStaffKind_Click"); Click(f, "buttonAddStaff_Click"); Click(f, "buttonAddStaff_Click"); },
                Dialogs.On<AddStaffKindForm>(a => { Fill(a, "textBoxStaffKindName", "技师"); Ok(a); }),
                Dialogs.On<AddStaff>(a =>
                {
                    Fill(a, "textBoxStaffId", "01", "textBoxStaffName", "王五", "textBoxBirthday", "1980-02-03");
                    // Index 0 is the only staff kind, so the staff member's staffKindId must equal
                    // that kind's Id.
                    F<ComboBox>(a, "comboBoxStaffKind").SelectedIndex = 0;
                    Ok(a);
                }));
            Assert.Contains(Dialogs.Messages, m => m.StartsWith("操作出错，是否存在相同的员工编号"));
            Staff added = Assert.Single(staff.GetAllStaff());
            long kindId = Assert.Single(new StaffKindBLL().GetAllStaffKind()).Id;
            Assert.Equal(kindId, added.staffKindId);
            Assert.Equal(new DateTime(1980, 2, 3), added.staffBirthday);

            InSetForm(f => { Pick(f, "tabPageStaffAdmin", "listViewStaff", "01"); Click(f, "ModifyStaffToolStripMenuItem_Click"); },
                Dialogs.On<ModifyStaffForm>(m => { Fill(m, "textBoxStaffName", "王小五", "textBoxBirthday", ""); Ok(m); }));
            Staff modified = Assert.Single(staff.GetAllStaff());
            Assert.Equal(new[] { "01", "王小五" }, new[] { modified.staffId, modified.staffName });
            Assert.Equal(DateTime.Parse("1900-01-01"), modified.staffBirthday);

            InSetForm(f =>
            {
                Pick(f, "tabPageStaffAdmin", "listViewStaff", "01");
                // The staff member is deleted before his kind, so the kind has no staff left when
                // it is deleted.
                Click(f, "toolStripMenuItem1_Click");
                Pick(f, "tabPageStaffKind", "listViewStaffKind", kindId.ToString());
                Click(f, "toolStripMenuItemDeleteStaffKind_Click");
            });
            Assert.Empty(staff.GetAllStaff());
            Assert.Empty(new StaffKindBLL().GetAllStaffKind());
        }

        [Fact]
        public void AStaffMemberWithAnOpenServiceLineIsNotDeleted()
        {
            AddStaffAndService();
            // Puts staff 01 and 02 into the work-assignment list; with the service line below,
            // both states must still be there after the refused delete.
            new StaffAssignWork().addStaffToList(new StaffBLL().GetAllStaff());
            // Saves an unfinished service line for staff "01" on the first service kind, lasting
            // one hour from now.
            DbEntry.Save(new ServiceState(1, new ServiceKindBLL().GetAllServiceKind()[0].Id, "01", 2, DateTime.Now, DateTime.Now.AddHours(1), false));
            InSetForm(f => { Pick(f, "tabPageStaffAdmin", "listViewStaff", "01"); Click(f, "toolStripMenuItem1_Click"); });

            Assert.Contains("操作失败", Dialogs.Messages);
            Assert.NotNull(new StaffBLL().FindStaffById("01"));
            Assert.Equal(2, new StaffAssignWork().getallStaffState().Count);
            // Mainview's service list must show one row, the open line, after the refused delete.
            Assert.Equal(1, TestApp.Field<ListView>(mv, "listViewService").Items.Count);
        }

        void AddStaffAndService()
        {
            var kind = new StaffKind("技师", "");
            // The kind is saved before the staff are built, so kind.Id is used only after
            // AddStaffKind has stored the kind.
            new StaffKindBLL().AddStaffKind(kind);
            foreach (string id in new[] { "01", "02" })
            {
                new StaffBLL().AddStaff(new Staff { staffId = id, staffName = "员工" + id, staffKindId = kind.Id });
            }
            // One service kind, 足疗, with chargeMode 1, price 60 and time 60; callers pick it as
            // index 0.
            new ServiceKindBLL().AddServiceKind(new ServiceKind { serviceKindName = "足疗", chargeMode = 1, price = 60, time = 60 });
        }

        static void Choose(AddStaffPercentageForm a, string staffId, string percentage, params int[] modes)
        {
            var staff = F<CheckedListBox>(a, "checkedListBoxStaff");
            for (int i = 0; i < staff.Items.Count; i++)
            {
                // Checks each staff item whose text before its first space occurs in staffId, so
                // "01 02" checks both staff members and "01" checks only the first.
                staff.SetItemChecked(i, staffId.Contains(staff.Items[i].ToString().Split(' ')[0]));
            }
            F<ComboBox>(a, "comboBoxServiceKind").SelectedIndex = 0;
            foreach (int m in modes)
            {
                // Mode numbers start at 1, so mode m checks box m - 1.
                F<CheckBox[]>(a, "checkBoxModes")[m - 1].Checked = true;
            }
            Fill(a, "textBoxPercentage", percentage);
        }

        [Fact]
        public void CommissionRowsAreAddedModifiedDeletedAndSetAlikeForSeveralStaff()
        {
            AddStaffAndService();
            var bll = new StaffPercentageBLL();
            InSetForm(f => { Click(f, "buttonAddStaffPercentage_Click"); Click(f, "buttonAddStaffPercentage_Click"); },
                Dialogs.On<AddStaffPercentageForm>(a => { Choose(a, "01", "10", 1, 2); Ok(a); }));
            Assert.Equal(new[] { 1, 2 }, bll.GetAllRecord().Select(r => r.mode).ToArray());
            Assert.Contains("操作失败，有相同条件的设置", Dialogs.Messages);

            StaffPercentage first = bll.GetAllRecord()[0];
            InSetForm(f => { Pick(f, "tabPageStaffPercentage", "listViewStaffPercentage", first.Id.ToString()); Click(f, "ModifyStaffPercentageToolStripMenuItem_Click"); },
                Dialogs.On<ModifyStaffPercentage>(m => { F<ComboBox>(m, "comboBoxPercentageMode").SelectedIndex = 1; Fill(m, "textBoxPercentage", "30"); Ok(m); }));
            StaffPercentage changed = bll.FindPercentageByRecordId((int)first.Id);
            Assert.Equal(new double[] { 2, 30, 1 }, new[] { changed.percentageMode, changed.percentage, changed.mode });

            InSetForm(f => Click(f, "buttonSamePercentage_Click"),
                Dialogs.On<SameStaffPercentageSet>(s => { Choose(s, "01 02", "20", 2, 3); Ok(s); }));
            // Traced: the two rows for 01 (modes 1 and 2), plus 01 mode 3, 02 mode 2 and 02 mode
            // 3, give 5. So 01 mode 2 is updated in place, as the next line shows with its 20%.
            Assert.Equal(5, bll.GetAllRecord().Count);
            Assert.Equal(20, bll.FindPercentageByCondition("01", changed.serviceKindId, 2)[0].percentage);

            InSetForm(f =>
            {
                Pick(f, "tabPageStaffPercentage", "listViewStaffPercentage", first.Id.ToString());
                Click(f, "toolStripMenuItemDeleteStaffPercent_Click");
                // After the first row for 01 is deleted, any remaining row of 01 is picked, and
                // "delete all" for that staff member removes his other rows while 02 keeps both of
                // his.
                Pick(f, "tabPageStaffPercentage", "listViewStaffPercentage", bll.FindRecordByStaffId("01")[0].Id.ToString());
                Click(f, "DeleteTheStaffAllRecordToolStripMenuItem_Click");
            });
            Assert.Empty(bll.FindRecordByStaffId("01"));
            Assert.Equal(2, bll.FindRecordByStaffId("02").Count);
        }

        [Fact]
        public void GiftsAndTopUpRulesAreAddedAndDeleted()
        {
            var presents = new PresentBLL();
            // Combo index 0 in PresentMoneyForm is expected to be the first of GetAllCustomerKind,
            // as the customerKindId assert checks.
            long kindId = new CustomerKindBLL().GetAllCustomerKind()[0].Id;
            InSetForm(f =>
                {
                    Click(f, "buttonAddPrensent_Click");
                    Click(f, "buttonAddPrensent_Click");
                    Click(f, "btnAddPresentMoneyRecord_Click");
                    // Each add button is pressed twice. The second gift with the same score and
                    // the second identical rule must each give their duplicate message and leave
                    // one row.
                    Click(f, "btnAddPresentMoneyRecord_Click");
                },
                Dialogs.On<AddPresentForm>(a => { Fill(a, "textBoxScore", "100", "textBoxPresent", "毛巾"); Ok(a); }),
                Dialogs.On<PresentMoneyForm>(p =>
                {
                    F<ComboBox>(p, "comboBoxCustomerKind").SelectedIndex = 0;
                    Fill(p, "textBoxReachMoney", "1000", "textBoxPresentMoney", "100", "textBoxUsefulDay", "30");
                    Ok(p);
                }));
            Assert.Equal("毛巾", Assert.Single(presents.GetAllPresent()).present);
            Assert.Contains(Dialogs.Messages, m => m.StartsWith("已有相同积分的记录"));
            PresentMoney rule = Assert.Single(new PresentMoneyBLL().GetAllRecord());
            // The values are compared as doubles, in the order reachMoney, presentMoney, usefulDay
            // and customerKindId.
            Assert.Equal(new[] { 1000, 100, 30, (double)kindId }, new[] { rule.reachMoney, rule.presentMoney, rule.usefulDay, rule.customerKindId });
            Assert.Contains(Dialogs.Messages, m => m.StartsWith("操作失败，是否有重复的记录"));

            string kindName = new CustomerKindBLL().FindCustomerKindByKindId(kindId).KindName;
            InSetForm(f =>
            {
                Pick(f, "tabPagePresentSet", "listViewPresent", "100");
                Click(f, "toolStripMenuItemDeletePresent_Click");
                // The top-up rule list's first column shows the customer kind's name, so the rule
                // is picked by that name.
                Pick(f, "tabPageAddMoneySet", "listViewRules", kindName);
                Click(f, "DeleteToolStripMenuItem_Click");
            });
            Assert.Empty(presents.GetAllPresent());
            Assert.Empty(new PresentMoneyBLL().GetAllRecord());
        }

        [Fact]
        public void OkSavesTheOtherSettingsAndKeepsWhatTheWindowDoesNotShow()
        {
            var stored = new SystemSet();
            stored.IsPrint = true;
            // IsPrint is stored beforehand; saving with OK must keep it set even though the
            // window's controls shown here do not include it.
            stored.saveSystemset();
            Dialogs.Run(() => TestApp.Call(mv, "SystemSet"), Dialogs.On<SetForm>(f =>
            {
                F<CheckBox>(f, "checkBoxIsBackup").Checked = true;
                // A backup interval of 5 is below the 6-minute minimum, so this first OK must be
                // refused with a message.
                Fill(f, "textBoxTime", "5", "textBoxPath", "D:\\bak\\");
                F<Button>(f, "buttonOK").PerformClick();
                Dialogs.Then(f, () =>
                {
                    F<CheckBox>(f, "AddMoneyScore").Checked = true;
                    F<CheckBox>(f, "CostScore").Checked = true;
                    F<CheckBox>(f, "checkBoxUseAssginwork").Checked = true;
                    F<CheckBox>(f, "checkBoxtrunRestStaff").Checked = true;
                    // The boxes map to AddMoney 10, Cost 20, BackupTime 30, caption, TimeExcursion
                    // 2, beforeBirthday 3 and TimeOut 15, as the asserts below check.
                    Fill(f, "txbAddmoney", "10", "txbCost", "20", "textBoxTime", "30", "textBoxCaption", "奇俊按摩",
                        "textBoxNumber", "2", "textBox_beforeBirthday", "3", "textBoxTimeOut", "15");
                    F<Button>(f, "buttonOK").PerformClick();
                });
            }));

            Assert.Contains("自动备份时间不能小于6分钟", Dialogs.Messages);
            var set = new SystemSet();
            Assert.True(set.AddMoneyScore && set.CostScore && set.IsBackup && set.IsPrint);
            Assert.True(set.IsUseAssginWork && set.trunRestStaff && !set.AssginWorkRemove);
            Assert.Equal(new double[] { 10, 20, 30, 2, 3, 15 }, new[] { set.AddMoney, set.Cost, set.BackupTime, set.TimeExcursion, set.beforeBirthday, set.TimeOut });
            // LastUser must hold "admin", the user signed in when Mainview started.
            Assert.Equal(new[] { "奇俊按摩", "D:\\bak\\", "admin" }, new[] { set.caption, set.BackupPath, set.LastUser });
        }

        [Fact]
        public void ClearingRemovesOnlyRecordsOlderThanTheMonthsKept()
        {
            // Each kind of record gets one row from four months ago and one from yesterday, so a
            // 3-month limit separates the two.
            DateTime old = DateTime.Now.AddMonths(-4), recent = DateTime.Now.AddDays(-1);
            foreach (DateTime t in new[] { old, recent })
            {
                DbEntry.Save(new OperRecord("admin", "收费", "x", t));
                DbEntry.Save(new ConnectWorkRecord("a", t, t, 0, 0, 0, 0, 0, 0, 0, "b", ""));
                DbEntry.Save(new CostInfo("李四", "0001", "普通卡", 100, "充值", "admin", 100, 100, t, 0));
                DbEntry.Save(new ProvisionalChargeRecordInfo("admin", 50, "01", "王五", 1, 1, 2, t, 1));
            }
            int opers = new OperRecordBLL().getAllRecord().Count;
            InSetForm(f => Click(f, "buttonClearDate_Click"),
                Dialogs.On<ClearDateForm>(c =>
                {
                    NumericUpDown[] months = F<NumericUpDown[]>(c, "numericMonths");
                    // Boxes 0, 2 and 3 are set to keep 3 months; box 1 keeps its initial value,
                    // and both cost records survive.
                    months[0].Value = 3; months[2].Value = 3; months[3].Value = 3;
                    Ok(c);
                }));

            Assert.Equal(opers - 1, new OperRecordBLL().getAllRecord().Count);
            // Only yesterday's shift record remains, compared with a one-second tolerance on the
            // stored time.
            Assert.Equal(recent, Assert.Single(new ConnectWorkRecordBLL().GetAllRecord()).offDutyTime, TimeSpan.FromSeconds(1));
            // new DateTime() is DateTime.MinValue, so this range covers every provisional charge
            // and only yesterday's must be left.
            Assert.Single(new ProvisionalChargeRecordBLL().getRecordInTime(new DateTime(), DateTime.Now));
            Assert.Equal(2, new CostRecordBLL().GetAllCostRecord().Count);
        }

        [Fact]
        public void WageTiersAreAddedOnceAndDeleted()
        {
            AddStaffAndService();
            InSetForm(f => Click(f, "btnPaySetting_Click"),
                Dialogs.On<FrmPaySetting>(p =>
                {
                    F<ComboBox>(p, "comboBoxServiceKind").SelectedIndex = 0;
                    // Tier 10 with encourage 1, then tier 20 with encourage 2 added twice; the
                    // repeat of 20 must give the same-item-and-count message.
                    foreach (string count in new[] { "10", "20", "20" })
                    {
                        Fill(p, "textBoxCount", count, "textBoxEncourage", count == "10" ? "1" : "2");
                        Click(p, "buttonAdd_Click");
                    }
                    // The first row is taken to be the 10 tier, so deleting it leaves only 20 with
                    // encourage 2.
                    F<ListView>(p, "listViewPay").Items[0].Selected = true;
                    Click(p, "buttonDelete_Click");
                    // FrmPaySetting is closed directly, because its changes are stored by
                    // buttonAdd and buttonDelete rather than by an Ok button.
                    p.Close();
                }));

            Assert.Contains("已有相同项目和钟数的设置", Dialogs.Messages);
            Model.TotalPresentagePay tier = Assert.Single(TotalPresentagePayDal.GetAll());
            Assert.Equal(new[] { 20, 2.0 }, new[] { tier.count, tier.encourage });
        }
    }
}
