/*
 * Settings dialog logic: Load copies the stored SystemSet values into the controls and rebuilds
 * the tab strip so only pages the logged-in user's rights allow are shown. Each list tab reloads
 * its ListView from its BLL object when the tab is entered. Add, modify and delete handlers open a
 * modal editor form, call the BLL and then rebuild the same list. The staff queue tab keeps the
 * shared staffstatelist in memory, where Up, Down and the numpad keys reorder it until Save writes
 * it back. OK checks the text fields one by one, keeps the dialog open on the first bad value, and
 * only then writes every value into a new SystemSet and saves it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lephone.Data.Definition;
using charger.BLL;


namespace charger
{
    public partial class SetForm : Form
    {
        /// <summary>
        /// The BLL and SystemSet fields used below are created by their field initializers, which
        /// run before this constructor body.
        /// </summary>
        public SetForm()
        {
            // Builds every control and wires all the event handlers, including SetForm_Load and
            // the tab Enter handlers, so it must run before the form is shown.
            InitializeComponent();
        }

        private void SetForm_Load(object sender, EventArgs e)
        {
            // Fills the standard-service combo with one "Id name" string per service kind.
            // buttonOK later splits this text at the first space to get the id back, so the format
            // must stay the same in both places.
            var lst = serviceKindBLL_.GetAllServiceKind();
            foreach (var item in lst)
            {
                // Example: a kind with Id 3 and name "Massage" becomes the item "3 Massage", and
                // buttonOK parses "3" back out of it.
                comboBoxstandardService.Items.Add(item.Id + " " + item.serviceKindName);
            }
            // The member-type page is the first page added back when the user may see it, and
            // entering it by default may not raise Enter, so its list is filled here up front.
            InitializeListViewCustomerKind();
            // Each control simply reflects the matching stored value. buttonOK reads the same
            // controls back, so adding a setting needs a line here and a line there.
            CkbPresentMoney.Checked = SystemSet_.IsPresentMoney;
            CkbUsefulTime.Checked = SystemSet_.isUseUsefulTime;

            checkBoxUseAssginwork.Checked = SystemSet_.IsUseAssginWork;
            checkBoxAssginWorkRemove.Checked = SystemSet_.AssginWorkRemove;           
            checkBoxtrunRestStaff.Checked = SystemSet_.trunRestStaff;
            // Numbers are shown with ToString and parsed back in buttonOK after passing through
            // Communal.StringReplace.
            textBoxTimeOut.Text = SystemSet_.TimeOut.ToString();

            AddMoneyScore.Checked = SystemSet_.AddMoneyScore;
            txbAddmoney.Text = SystemSet_.AddMoney.ToString();
            CostScore.Checked = SystemSet_.CostScore;
            txbCost.Text = SystemSet_.Cost.ToString();

            checkBoxIsBackup.Checked = SystemSet_.IsBackup;
            textBoxTime.Text = SystemSet_.BackupTime.ToString();
            textBoxPath.Text = SystemSet_.BackupPath;
            textBoxNumber.Text = SystemSet_.TimeExcursion.ToString();
            textBoxCaption.Text = SystemSet_.caption;
            tbAtLeastCharge.Text = SystemSet_.AtLeastCharge.ToString();
            textBox_beforeBirthday.Text = SystemSet_.beforeBirthday.ToString();

            checkBoxIsCheckCardNo.Checked = SystemSet_.IsUseCard;
            textBoxLastLeaveMoney.Text = SystemSet_.LastLeaveMoney.ToString();

            checkBox_oldCard.Checked = SystemSet_.IsUseOldCard;

            {
                // The text is built exactly as the combo items were built above, so the
                // drop-down-list combo can match it and select it. With no stored id, or an id
                // that no longer exists, the combo is left unchanged.
                ServiceKind findKind = serviceKindBLL_.FindServiceKindById(SystemSet_.standardServiceId);
                if (findKind != null)
                {
                    comboBoxstandardService.Text = findKind.Id + " " + findKind.serviceKindName;
                }
            }
            //根据登录用户显示能查看的标签
            tabControl.TabPages.Clear();
            // The designer adds every page; they were all removed above and are re-added here in a
            // fixed order, each one only if the matching right is set.
            if (ThisUserRight.canSetCustomerKind) { tabControl.TabPages.Add(tabPageCardKindSet); }
            if (ThisUserRight.canAddMoneyPresentSet) { tabControl.TabPages.Add(tabPageAddMoneySet); }
            if (ThisUserRight.canSetPresent) { tabControl.TabPages.Add(tabPagePresentSet); }
            if (ThisUserRight.canServiceKindSet) { tabControl.TabPages.Add(tabPageServiceKind); }
            if (ThisUserRight.canStaffKindSet) { tabControl.TabPages.Add(tabPageStaffKind); }
            if (ThisUserRight.canAdminStaff) { tabControl.TabPages.Add(tabPageStaffAdmin); }
            if (ThisUserRight.canStaffPercentSet) { tabControl.TabPages.Add(tabPageStaffPercentage); }
            if (ThisUserRight.canSetStaffAssgin) { tabControl.TabPages.Add(tabPageSatffWorkSet); }
            if (ThisUserRight.canAdminUser) { tabControl.TabPages.Add(tabPageUser); }

            // The "other" page holds several unrelated groups, so it is shown if any one of its
            // five rights is set. Each group is then enabled or disabled on its own further down.
            if (ThisUserRight.canScoreSet || ThisUserRight.canSetAutoBackup || ThisUserRight.canSetCaption || ThisUserRight.canSetTime || ThisUserRight.CanClearDate)
            {
                tabControl.TabPages.Add(tabPageOther);
            }
            // The advanced page (pay settings and old-card conversion) has its own right and is
            // appended last.
            if (ThisUserRight.canAdvanceSetting)
                tabControl.TabPages.Add(tpAdvanceSetting);
            
            // Turns the stored code into the combo text: 0 is no reminder, 1 is a reminder, and
            // any other value shows the "forbid use" entry. buttonOK maps the text back to 0, 1 or
            // 2.
            switch( SystemSet_.overUsefulDay)
            {
                case 0:
                    comboBoxOverUsefulDay.Text = "不提示";
                    break;
                case 1:
                    comboBoxOverUsefulDay.Text = "提示";
                    break;
                default:
                    comboBoxOverUsefulDay.Text = "禁止使用";
                    break;
            }
            // These groups sit on the "other" page, which may be visible because of a different
            // right, so each group is disabled unless its own right is set.
            groupBoxBackUp.Enabled = ThisUserRight.canSetAutoBackup;
            groupBoxCaptionSet.Enabled = ThisUserRight.canSetCaption;
            groupBoxClearDate.Enabled = ThisUserRight.CanClearDate;
            groupBoxScoreSet.Enabled = ThisUserRight.canScoreSet;
            groupBoxTime.Enabled = ThisUserRight.canSetTime;
            // Both the previous-shift balance and plugin management depend on canAdminUser, and
            // the standard service depends on canServiceKindSet. This means they can be greyed out
            // even when the page itself is shown.
            groupBoxLastLeaveMoney.Enabled = ThisUserRight.canAdminUser;
            groupBoxstandardServiceSet.Enabled = ThisUserRight.canServiceKindSet;
            groupBoxPlugsinAdmin.Enabled = ThisUserRight.canAdminUser;

        }

       

        private void tabPageSatffWorkSet_Enter(object sender, EventArgs e)
        {
            // Entering the queue tab always reloads the queue from StaffAssignWork_, so any
            // reordering that was not saved is dropped.
            refurbishStaffSite();
        }

        /// <summary>
        /// Reloads the shared staffstatelist from StaffAssignWork_ and rebuilds the ListView in the
        /// same order. Because of this, ListView row i and list element i refer to the same staff,
        /// which the Up, Down and Save handlers rely on.
        /// </summary>
        private void refurbishStaffSite()
        {
            staffstatelist = StaffAssignWork_.getallStaffState();
            listViewStaffSite.Items.Clear();
            for (int i = 0; i < staffstatelist.Count; i++)
            {
                // The first column holds the staff id. RrmoveToolStripMenuItem_Click passes it
                // back to RemoveStaff.
                ListViewItem lvi = listViewStaffSite.Items.Add(staffstatelist[i].StaffId);
                lvi.SubItems.Add(staffstatelist[i].StaffName);
            }
        }

        /// <summary>
        /// Hands every staff record to StaffAssignWork_ and then reloads. Any unsaved reordering of
        /// the queue is replaced by what StaffAssignWork_ now holds.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            var lst=StaffBLL_.GetAllStaff();
            StaffAssignWork_.addStaffToList(lst);
            refurbishStaffSite();
        }

        /// <summary>
        /// Clears the queue in StaffAssignWork_ and reloads, which leaves the ListView empty.
        /// </summary>
        private void buttonClearAll_Click(object sender, EventArgs e)
        {
            StaffAssignWork_.ClearStaff();
            refurbishStaffSite();
        }

        /// <summary>
        /// Redraws the ListView from the in-memory staffstatelist without reloading it. After Up or
        /// Down this shows the reordered list before Save stores it. Clearing the items also clears
        /// the selection.
        /// </summary>
        private void refurbishlistview()
        {
            
            listViewStaffSite.Items.Clear();
            for (int i = 0; i < staffstatelist.Count; i++)
            {
                ListViewItem lvi = listViewStaffSite.Items.Add(staffstatelist[i].StaffId);
                lvi.SubItems.Add(staffstatelist[i].StaffName);
            }
              
        }

        /// <summary>
        /// Works only with exactly one selected row. It finds that row's index and moves the
        /// matching staffstatelist element one place up.
        /// </summary>
        private void buttonUp_Click(object sender, EventArgs e)
        {
            if (listViewStaffSite.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewStaffSite.Items.Count; i++)
                {
                    if (listViewStaffSite.Items[i].Selected)
                    {
                        // The top row cannot move, but the list is still redrawn, so the selection
                        // is cleared in that case as well.
                        if (i != 0)
                        {
                            // Example: for [A, B, C] with B selected (i = 1), B is removed from
                            // index 1 and inserted at index 0, giving [B, A, C]. Only the
                            // in-memory list changes until Save is pressed.
                            StaffState sta = staffstatelist[i];
                            staffstatelist.RemoveAt(i);
                            staffstatelist.Insert(i-1, sta);
                        }
                        refurbishlistview();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of buttonUp_Click: the selected element moves one place down unless it is already
        /// the last row.
        /// </summary>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            if (listViewStaffSite.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewStaffSite.Items.Count; i++)
                {
                    if (listViewStaffSite.Items[i].Selected)
                    {
                        if (i != listViewStaffSite.Items.Count - 1)
                        {
                            // Example: for [A, B, C] with B selected (i = 1), B is removed and
                            // inserted at index 2, giving [A, C, B].
                            StaffState sta = staffstatelist[i];
                            staffstatelist.RemoveAt(i);
                            staffstatelist.Insert(i + 1, sta);
                        }
                        refurbishlistview();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Numpad plus moves the selected row up and numpad minus moves it down. KeyData includes
        /// modifier keys, so these cases only match the plain key with no modifiers held.
        /// </summary>
        private void listViewStaffSite_KeyDown(object sender, KeyEventArgs e)
        {
            if (listViewStaffSite.SelectedItems.Count == 1)
            {
                switch (e.KeyData)
                {
                    case Keys.Add:
                        for (int i = 0; i < listViewStaffSite.Items.Count; i++)
                        {
                            if (listViewStaffSite.Items[i].Selected)
                            {
                                // The button handler redraws the list, which drops the selection.
                                // The row is therefore selected again at its new place: i - 1
                                // after a move, or i if it was already on top.
                                buttonUp_Click(sender, e);
                                if (i != 0)
                                {
                                    listViewStaffSite.Items[i - 1].Selected = true;
                                }
                                else
                                {
                                    listViewStaffSite.Items[i].Selected = true;
                                }
                                return;
                            }
                        }
                        break;
                    case Keys.Subtract:
                        for (int i = 0; i < listViewStaffSite.Items.Count; i++)
                        {
                            if (listViewStaffSite.Items[i].Selected)
                            {
                                // Same pattern for moving down: the row is selected again at i +
                                // 1, or at i if it was already the last row.
                                buttonDown_Click(sender, e);
                                if (i != listViewStaffSite.Items.Count - 1)
                                {
                                    listViewStaffSite.Items[i + 1].Selected = true;
                                }
                                else
                                {
                                    listViewStaffSite.Items[i].Selected = true;
                                }
                                return;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Writes the current order of staffstatelist back through StaffAssignWork_. This is
            // the only handler on this tab that keeps an Up or Down reordering.
            StaffAssignWork_.addsortStaffToList(staffstatelist);
        }

        /// <summary>
        /// Removes the selected staff by the id text in the first column, then reloads from
        /// StaffAssignWork_, so unsaved reordering is dropped here too.
        /// </summary>
        private void RrmoveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewStaffSite.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewStaffSite.Items.Count; i++)
                {
                    if (listViewStaffSite.Items[i].Selected)
                    {
                        StaffAssignWork_.RemoveStaff(listViewStaffSite.Items[i].Text);
                        refurbishStaffSite();
                        return;
                    }
                }
            }
        }

        private void tabPageAddMoneySet_Enter(object sender, EventArgs e)
        {
            InitializepresentMoneyListview();
        }

        /// <summary>
        /// Rebuilds the top-up bonus rules list. Each rule's customer-kind id is turned into the
        /// kind name for display, and the rule is left out of the list when that kind cannot be
        /// found.
        /// </summary>
        private void InitializepresentMoneyListview()
        {
            listViewRules.Items.Clear();
            var lst = PresentMoneyBLL_.GetAllRecord();
            // A separate CustomerKindBLL instance is created here for the lookups instead of using
            // customerkindBll_.
            CustomerKindBLL bll=new CustomerKindBLL();
            foreach (var item in lst)
            {
                var tmp= bll.FindCustomerKindByKindId(item.customerKindId);
                if(tmp!=null)
                {
                    ListViewItem lvi = listViewRules.Items.Add(bll.FindCustomerKindByKindId(item.customerKindId).KindName);
                    lvi.SubItems.Add(item.reachMoney.ToString());
                    lvi.SubItems.Add(item.presentMoney.ToString());
                    // A validity of 0 days is shown as "无" (none). Any other value is shown as the
                    // number of days.
                    if (item.usefulDay != 0)
                    {
                        lvi.SubItems.Add(item.usefulDay.ToString());
                    }
                    else
                    {
                        lvi.SubItems.Add("无");
                    }

                }
                
            }

        }

        private void btnAddPresentMoneyRecord_Click(object sender, EventArgs e)
        {
            // PresentMoneyForm returns the new rule through GetRecord only after it is closed with
            // OK.
            PresentMoneyForm form = new PresentMoneyForm();
            if (form.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    PresentMoney present = form.GetRecord();
                    PresentMoneyBLL_.addrecord(present);
                    InitializepresentMoneyListview();
                }
                catch (Exception m)
                {
                    // Any failure from addrecord is reported with a hint about duplicate records,
                    // followed by the exception text.
                    MessageBox.Show("操作失败，是否有重复的记录" + m.Message);
                }
            }
        }

        /// <summary>
        /// A rule is identified by its customer-kind name (first column) and its top-up amount
        /// (column 1 parsed as a double). Those two values are what DeleteRecord receives.
        /// </summary>
        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewRules.SelectedItems.Count == 1)
            {
                if (MessageBox.Show("要删除选定的项吗？", "确认删除", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ListViewItem lvi = listViewRules.SelectedItems[0];
                    try
                    {
                        PresentMoneyBLL_.DeleteRecord(lvi.Text, double.Parse(lvi.SubItems[1].Text));
                        InitializepresentMoneyListview();
                    }
                    catch (Exception m)
                    {
                        MessageBox.Show("操作失败" + m.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Lists each gift with its required score in the first column and the gift text in the
        /// second.
        /// </summary>
        private void InitializePresentListview()
        {
            listViewPresent.Items.Clear();
            var lst = PresentBLL_.GetAllPresent();
            foreach (var item in lst)
            {
                ListViewItem lvi = listViewPresent.Items.Add(item.score.ToString());
                lvi.SubItems.Add(item.present);
            }
        }

        private void tabPagePresentSet_Enter(object sender, EventArgs e)
        {
            InitializePresentListview();
        }

        /// <summary>
        /// The loop visits every row. With exactly one row selected, it deletes only the gift whose
        /// score matches that row's first column, parsed as a double.
        /// </summary>
        private void toolStripMenuItemDeletePresent_Click(object sender, EventArgs e)
        {
            if (listViewPresent.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewPresent.Items.Count; i++)
                {
                    if (listViewPresent.Items[i].Selected)
                    {
                        try
                        {
                            PresentBLL_.DeletePresent(double.Parse(listViewPresent.Items[i].Text));
                        }
                        catch (Exception m)
                        {
                            MessageBox.Show("操作失败" + m.Message);
                        }

                    }
                }
                // The list is reloaded after the loop, whether or not the delete succeeded.
                InitializePresentListview();
            }
        }

        private void buttonAddPrensent_Click(object sender, EventArgs e)
        {          
            AddPresentForm form = new AddPresentForm();
            if (form.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Any exception here is reported as an existing record with the same score, so
                    // gifts that share a score must be written into one record.
                    PresentBLL_.AddPresent(form.GetPresent());
                    InitializePresentListview();
                }
                catch
                {
                    MessageBox.Show("已有相同积分的记录，如果相同积分需要设置几种赠品，请填写在同一条记录中");
                }
            }
        }

        /// <summary>
        /// Shows every customer kind with its id, name and discount (agio). The id column is parsed
        /// with int.Parse by the modify and delete handlers.
        /// </summary>
        private void InitializeListViewCustomerKind()
        {
            listViewCustomerKind.Items.Clear();
            var lst = customerkindBll_.GetAllCustomerKind();
            foreach (var item in lst)
            {
                ListViewItem lvi = listViewCustomerKind.Items.Add(item.Id.ToString());
                lvi.SubItems.Add(item.KindName);
                lvi.SubItems.Add(item.agio.ToString());
            }
        }

        private void tabPageCardKindSet_Enter(object sender, EventArgs e)
        {
            InitializeListViewCustomerKind();
        }

        private void buttonAddCustomerKind_Click(object sender, EventArgs e)
        {
            AddCustomerKindForm form = new AddCustomerKindForm();
            if (form.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    customerkindBll_.AddCustomerKind(form.getCustomer());
                    InitializeListViewCustomerKind();
                }
                catch (Exception m)
                {
                    MessageBox.Show("添加类型失败 原因：" + m.Message);
                }
            }
        }

        /// <summary>
        /// Loads the selected kind by the id in the first column into ModifyCustomerKind, and saves
        /// what that form returns only when it is closed with OK.
        /// </summary>
        private void ModifyToolStripMenuItemCustomerKind_Click(object sender, EventArgs e)
        {
            if (listViewCustomerKind.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewCustomerKind.Items.Count; i++)
                {
                    if (listViewCustomerKind.Items[i].Selected)
                    {
                        ModifyCustomerKind form = new ModifyCustomerKind();
                        form.SetCustomer(customerkindBll_.FindCustomerKindByKindId(int.Parse(listViewCustomerKind.Items[i].Text)));
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            try
                            {
                                customerkindBll_.ModifyCustomerKind(form.GetCustomer());
                                InitializeListViewCustomerKind();
                            }
                            catch (Exception m)
                            {
                                MessageBox.Show("操作失败 原因：" + m.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After a warning that defaults to Cancel, deletes the kind by id and then deletes the
        /// top-up bonus rules tied to that kind id. If the first call throws, the second one does
        /// not run.
        /// </summary>
        private void toolStripMenuItemDeleteCustomerKind_Click(object sender, EventArgs e)
        {
            if (listViewCustomerKind.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewCustomerKind.Items.Count; i++)
                {
                    if (listViewCustomerKind.Items[i].Selected)
                    {
                        if (MessageBox.Show("请先确认没有此类型的会员，否则可能造成很严重的后果", " 确认删除类型", MessageBoxButtons.OKCancel,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button2) == DialogResult.OK)
                        {
                            try
                            {
                                customerkindBll_.DeleteCustomerKindByKindId(int.Parse(listViewCustomerKind.Items[i].Text));
                                PresentMoneyBLL_.DeleteRecordByCustomerkindId(int.Parse(listViewCustomerKind.Items[i].Text));
                                InitializeListViewCustomerKind();
                            }
                            catch (Exception m)
                            {
                                MessageBox.Show("操作失败 原因：" + m.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows service kinds. chargeMode 1 is displayed as "次" (per time) and 2 as "小时" (per
        /// hour); any other value adds a null text to that column.
        /// </summary>
        private void InitializeListviewServiceKind()
        {
            listViewServiceKind.Items.Clear();
            var lst = serviceKindBLL_.GetAllServiceKind();
            foreach (var item in lst)
            {
                ListViewItem lvi = listViewServiceKind.Items.Add(item.Id.ToString());
                lvi.SubItems.Add(item.serviceKindName);
                lvi.SubItems.Add(item.description);
                string mode = null;
                if (item.chargeMode == 1)
                {
                    mode = "次";
                }
                else
                    if (item.chargeMode == 2)
                    {
                        mode = "小时";
                    }
                lvi.SubItems.Add(mode);
                lvi.SubItems.Add(item.price.ToString());
            }
        }

        private void tabPageServiceKind_Enter(object sender, EventArgs e)
        {
            InitializeListviewServiceKind();
        }

        private void buttonAddServiceKind_Click(object sender, EventArgs e)
        {
            AddServiceKindForm form = new AddServiceKindForm();
            if (form.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    serviceKindBLL_.AddServiceKind(form.GetServiceKind());
                    InitializeListviewServiceKind();
                }
                catch (Exception m)
                {
                    MessageBox.Show("操作失败" + m.Message);
                }
            }
        }

        /// <summary>
        /// Deletes the selected service kind with no confirmation prompt, then removes the staff
        /// commission records for the same service id so they do not point to a missing kind.
        /// </summary>
        private void toolStripMenuItemDeleteServiceKind_Click(object sender, EventArgs e)
        {
            if (listViewServiceKind.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewServiceKind.Items.Count; i++)
                {
                    if (listViewServiceKind.Items[i].Selected)
                    {
                        try
                        {
                            serviceKindBLL_.DeleteServiceKind(int.Parse(listViewServiceKind.Items[i].Text));
                            StaffPercentageBLL_.DeleteRecordByServiceId(int.Parse(listViewServiceKind.Items[i].Text));
                            InitializeListviewServiceKind();
                        }
                        catch (Exception m)
                        {
                            MessageBox.Show("操作失败 原因：" + m.Message);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Reloads the stored service kind by id and replaces only its price with the value from
        /// ModifyPrice, so every other field is saved unchanged.
        /// </summary>
        private void ModifyPriceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewServiceKind.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewServiceKind.Items.Count; i++)
                {
                    if (listViewServiceKind.Items[i].Selected)
                    {
                        var tmp = serviceKindBLL_.FindServiceKindById(int.Parse(listViewServiceKind.Items[i].Text));
                        ModifyPrice form = new ModifyPrice();
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            tmp.price = form.getNewPrice();
                            try
                            {
                                serviceKindBLL_.ModifyServiceKind(tmp);
                                InitializeListviewServiceKind();
                            }
                            catch (Exception m)
                            {
                                MessageBox.Show("操作失败 原因：" + m.Message);
                            }
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Shows the id, name and description of each staff kind. The delete handler reads the id
        /// from the first column.
        /// </summary>
        private void initializeListviewStaffKind()
        {
            listViewStaffKind.Items.Clear();
            List<StaffKind> result = staffKindBLL_.GetAllStaffKind();
            foreach (var item in result)
            {
                ListViewItem lvi = listViewStaffKind.Items.Add(item.Id.ToString());
                lvi.SubItems.Add(item.staffKindName);
                lvi.SubItems.Add(item.description);
            }
        }

        private void tabPageStaffKind_Enter(object sender, EventArgs e)
        {
            initializeListviewStaffKind();
        }

        private void buttonAddStaffKind_Click(object sender, EventArgs e)
        {
            AddStaffKindForm form = new AddStaffKindForm();
            if (form.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    staffKindBLL_.AddStaffKind(form.GetStaffKind());
                    initializeListviewStaffKind();
                }
                catch (Exception m)
                {
                    MessageBox.Show("操作失败" + m.Message);
                }
            }
        }

        /// <summary>
        /// Only one row may be deleted at a time. Selecting none or several rows shows the "one
        /// record at a time" message instead.
        /// </summary>
        private void toolStripMenuItemDeleteStaffKind_Click(object sender, EventArgs e)
        {
            if (listViewStaffKind.SelectedItems.Count == 1)
            {
                if (MessageBox.Show("确定删除该记录吗？", "确认删除", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    for (int i = 0; i < listViewStaffKind.Items.Count; i++)
                    {
                        if (listViewStaffKind.Items[i].Selected)
                        {
                            try
                            {
                                staffKindBLL_.DeleteStaffKind(int.Parse(listViewStaffKind.Items[i].Text));
                                initializeListviewStaffKind();
                            }
                            catch (Exception m)
                            {
                                MessageBox.Show("操作失败" + m.Message);
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("为防止误操作，一次只能删除一条记录");
            }
        }

        /// <summary>
        /// Rebuilds the staff list, looking up the staff-kind name for each row.
        /// </summary>
        private void InitializeListviewStaff()
        {
            listViewStaff.Items.Clear();
            List<Staff> result = StaffBLL_.GetAllStaff();
            foreach (var item in result)
            {
                ListViewItem lvi = listViewStaff.Items.Add(item.staffId);
                lvi.SubItems.Add(item.staffName);
                lvi.SubItems.Add(staffKindBLL_.FindStaffKindNameByStaffKindId(item.staffKindId));

                string sex = "";
                // sex 1 is shown as male and 2 as female. Any other value leaves the column empty.
                if (item.sex == 1)
                {
                    sex = "男";
                }
                else if (item.sex == 2)
                {
                    sex = "女";
                }
                lvi.SubItems.Add(sex);
                lvi.SubItems.Add(item.identifier);
                lvi.SubItems.Add(item.phone);
                lvi.SubItems.Add(item.address);

                string date = "";
                // A birthday equal to 1900-01-01 is treated as "not set" and shown as an empty
                // cell. Every other date is shown in short date format.
                if (item.staffBirthday != DateTime.Parse("1900-01-01"))
                {
                    date = item.staffBirthday.ToShortDateString();
                }

                lvi.SubItems.Add(date);
                lvi.SubItems.Add(item.basePay.ToString());
                lvi.SubItems.Add(item.description);
            }
        }

        private void buttonAddStaff_Click(object sender, EventArgs e)
        {
            AddStaff form = new AddStaff();
            if (form.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    StaffBLL_.AddStaff(form.GetStaff());
                    InitializeListviewStaff();
                }
                catch (Exception m)
                {
                    // Any failure is reported with a hint about a duplicate staff id, followed by
                    // the exception text.
                    MessageBox.Show("操作出错，是否存在相同的员工编号" + m.Message);
                }

            }
        }

        private void tabPageStaffAdmin_Enter(object sender, EventArgs e)
        {
            InitializeListviewStaff();
        }

        /// <summary>
        /// Deletes the staff whose id is the first column of the single selected row. On failure it
        /// shows a generic message without the exception text.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (listViewStaff.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewStaff.Items.Count; i++)
                {
                    if (listViewStaff.Items[i].Selected)
                    {
                        try
                        {
                            StaffBLL_.DeleteStaff(listViewStaff.Items[i].Text);
                            InitializeListviewStaff();                         
                        }
                        catch
                        {
                            MessageBox.Show("操作失败" );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills ModifyStaffForm from the stored staff found by id, and saves the form's result
        /// only when it is closed with OK.
        /// </summary>
        private void ModifyStaffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewStaff.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewStaff.Items.Count; i++)
                {
                    if (listViewStaff.Items[i].Selected)
                    {
                        ModifyStaffForm form = new ModifyStaffForm();
                        form.SetInfoByStaff(StaffBLL_.FindStaffById(listViewStaff.Items[i].Text));
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            try
                            {
                                StaffBLL_.ModifyStaff(form.GetStaff());
                                InitializeListviewStaff();
                            }
                            catch (Exception m)
                            {
                                MessageBox.Show("操作失败" + m.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the commission list. The staff name and the service-kind name are looked up for
        /// each record by its staffId and serviceKindId.
        /// </summary>
        private void initializeListviewStaffPercentage()
        {
            List<StaffPercentage> lst = StaffPercentageBLL_.GetAllRecord();
            listViewStaffPercentage.Items.Clear();
            foreach (var item in lst)
            {

                ListViewItem lvi = listViewStaffPercentage.Items.Add(item.Id.ToString());
                lvi.SubItems.Add(item.staffId);
                lvi.SubItems.Add(StaffBLL_.FindStaffById(item.staffId).staffName);
                lvi.SubItems.Add(serviceKindBLL_.FindServiceKindById(item.serviceKindId).serviceKindName);

                string mode = "";
                // The service mode enum is shown as "点钟" (dianzhong), "轮钟" (lunzhong) or "不排钟"
                // (nopaizhong). Any other value leaves the column empty.
                if (item.mode == ServiceModeEnum.dianzhong)
                {
                    mode = "点钟";
                }
                else if (item.mode == ServiceModeEnum.lunzhong)
                {
                    mode = "轮钟";
                }
                else if (item.mode == ServiceModeEnum.nopaizhong)
                {
                    mode = "不排钟";
                }
                lvi.SubItems.Add(mode);

                string percentageMode = "";
                // percentageMode 1 means a fixed amount and 2 means a percentage. The percentage
                // column shows the raw number in either case.
                if (item.percentageMode == 1)
                {
                    percentageMode = "固定金额";
                }
                else if (item.percentageMode == 2)
                {
                    percentageMode = "按百分比";
                }
                lvi.SubItems.Add(percentageMode);
                lvi.SubItems.Add(item.percentage.ToString());

            }
        }

        private void tabPageStaffPercentage_Enter(object sender, EventArgs e)
        {
            initializeListviewStaffPercentage();
        }

        private void buttonAddStaffPercentage_Click(object sender, EventArgs e)
        {
            // The form can return several records at once. Each one is added only if no stored
            // record already has the same staff, service kind and mode.
            AddStaffPercentageForm form = new AddStaffPercentageForm();
            if (form.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    var tmp = form.GetStaffPercentage();
                    foreach (var item in tmp)
                    {
                        var result = StaffPercentageBLL_.FindPercentageByCondition(item.staffId, item.serviceKindId, item.mode);
                        if (result.Count == 0)
                        {
                            StaffPercentageBLL_.AddRecord(item);
                        }
                        else
                        {
                            // A duplicate skips only that record and shows a message. The other
                            // records in the batch are still added, and the list is refreshed once
                            // after the loop.
                            MessageBox.Show("操作失败，有相同条件的设置");
                        }

                    }
                    initializeListviewStaffPercentage();
                }
                catch (Exception m)
                {
                    MessageBox.Show("操作失败" + m.Message);
                }
            }
        }

        private void buttonSamePercentage_Click(object sender, EventArgs e)
        {
            // The list is refreshed after the bulk-setting form closes, whatever its result,
            // because that form may have saved records itself.
            SameStaffPercentageSet form = new SameStaffPercentageSet();
            form.ShowDialog();
            initializeListviewStaffPercentage();
        }

        private void toolStripMenuItemDeleteStaffPercent_Click(object sender, EventArgs e)
        {
            if (listViewStaffPercentage.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewStaffPercentage.Items.Count; i++)
                {
                    if (listViewStaffPercentage.Items[i].Selected)
                    {
                        // Deletes by the record id in the first column. The break stops the loop
                        // at the first selected row.
                        StaffPercentageBLL_.DeleteRecordByRecordId(int.Parse(listViewStaffPercentage.Items[i].Text));
                        break;
                    }
                }
                initializeListviewStaffPercentage();
            }
            else
            {
                MessageBox.Show("为防误操作，请一次选择一条记录");
            }
        }

        private void DeleteTheStaffAllRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewStaffPercentage.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewStaffPercentage.Items.Count; i++)
                {
                    if (listViewStaffPercentage.Items[i].Selected)
                    {
                        // Uses the staff id in column 1 (not the record id) so that every
                        // commission record of that staff is deleted.
                        StaffPercentageBLL_.DeleteRecordByStaffId(listViewStaffPercentage.Items[i].SubItems[1].Text);
                        break;
                    }
                }
                initializeListviewStaffPercentage();
            }
            else
            {
                MessageBox.Show("为防误操作，请一次选择一条记录");
            }
        }

        private void ModifyStaffPercentageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewStaffPercentage.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewStaffPercentage.Items.Count; i++)
                {
                    if (listViewStaffPercentage.Items[i].Selected)
                    {
                        // Loads the record by its id, lets ModifyStaffPercentage edit it, and
                        // saves the edited record only on OK. The return skips the rest of the
                        // rows.
                        StaffPercentage tmp = StaffPercentageBLL_.FindPercentageByRecordId(int.Parse(listViewStaffPercentage.Items[i].Text));
                        ModifyStaffPercentage form = new ModifyStaffPercentage();
                        form.setByPercentage(tmp);
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            try
                            {
                                StaffPercentageBLL_.ModifyStaffPercentage(form.getPercentage());
                                initializeListviewStaffPercentage();
                            }
                            catch (Exception m)
                            {
                                MessageBox.Show("操作失败 原因：" + m.Message);
                            }
                        }
                        return;
                    }
                }
            }

        }

        private void buttonChoosePath_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog NewPathDialog = new FolderBrowserDialog();
            NewPathDialog.Description = "请选择备份的路径";
            NewPathDialog.RootFolder = System.Environment.SpecialFolder.Desktop;
            NewPathDialog.ShowNewFolderButton = true;
            if (NewPathDialog.ShowDialog() == DialogResult.OK)
            {
                // A backslash is appended so the stored path ends in a separator. For example,
                // choosing D:\Backup stores D:\Backup\.
                textBoxPath.Text = NewPathDialog.SelectedPath + "\\";
            }
        }

        /// <summary>
        /// Purges four kinds of records. For each kind, ClearDateForm gives an age in months, and 0
        /// means that kind is skipped. The ids older than the cutoff are gathered into one shared
        /// list, which is cleared before each kind, and then handed to that kind's DelBatchRecord.
        /// </summary>
        private void buttonClearDate_Click(object sender, EventArgs e)
        {
            ClearDateForm form = new ClearDateForm();
            var result = new List<long>();

            if (form.ShowDialog() == DialogResult.OK)
            {
                // The prompt defaults to Cancel (Button2), so pressing Enter does not start the
                // purge.
                if (MessageBox.Show("在清理前请确保您已经备份了数据库，否则数据可能丢失，确定清理吗？", "确认清理", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    result.Clear();
                    if (form.GetMoneyCostRecordClearInfo() != 0)
                    {
                        // The range runs from new DateTime() (0001-01-01) up to now minus N
                        // months. With N = 6, every provisional charge record older than six
                        // months is collected.
                        var lst1 = ProvisionalChargeRecordBLL_.getRecordInTime(new DateTime(), DateTime.Now.AddMonths(-1 * form.GetMoneyCostRecordClearInfo()));
                        foreach (var item in lst1)
                        {
                            result.Add(item.Id);
                        }
                    }
                    // DelBatchRecord runs even when the kind was skipped, and in that case it
                    // receives an empty list.
                    ProvisionalChargeRecordBLL_.DelBatchRecord(result);

                    result.Clear();
                    if (form.GetMemberCostRecordClearInfo() != 0)
                    {
                        var lst2 = CostRecordBLL_.GetCostRecordInTime(new DateTime(), DateTime.Now.AddMonths(-1 * form.GetMemberCostRecordClearInfo()));
                        foreach (var item in lst2)
                        {
                            result.Add(item.Id);
                        }
                    }
                    CostRecordBLL_.DelBatchRecord(result);

                    result.Clear();
                    if (form.GetOperRecordClearInfo() != 0)
                    {
                        // Operation records are filtered in memory. Compare(cutoff, time) > 0
                        // means the record is older than the cutoff. With N = 3, a record from
                        // four months ago is removed and one from two months ago is kept.
                        var lst3 = OperRecordBLL_.getAllRecord();
                        foreach (var item in lst3)
                        {
                            if (DateTime.Compare(DateTime.Now.AddMonths(-1 * form.GetOperRecordClearInfo()), item.time) > 0)
                            {
                                result.Add(item.Id);
                            }

                        }
                    }
                    OperRecordBLL_.DelBatchRecord(result);

                    result.Clear();
                    if (form.GetConnectWorkRecordClearInfo() != 0)
                    {
                        // Shift handover records are filtered the same way, using offDutyTime as
                        // the record's age.
                        var lst4 = ConnectWorkRecordBLL_.GetAllRecord();
                        foreach (var item in lst4)
                        {
                            if (DateTime.Compare(DateTime.Now.AddMonths(-1 * form.GetConnectWorkRecordClearInfo()), item.offDutyTime) > 0)
                            {
                                result.Add(item.Id);
                            }
                        }
                    }
                    ConnectWorkRecordBLL_.DelBatchRecord(result);
                }
            }
        }

        /// <summary>
        /// Rebuilds the user list. Sex 1 or 2 is shown as male or female, otherwise left blank. The
        /// first column holds the userName, which every user menu handler uses as its key.
        /// </summary>
        private void initializeListViewsCharger()
        {
            listViewcharger.Items.Clear();
            var users = UserAdminBLL_.GetAllUser();
            foreach (var singleUser in users)
            {
                string sex = "";
                if (singleUser.sex == 1)
                {
                    sex = "男";
                }
                else if (singleUser.sex == 2)
                {
                    sex = "女";
                }

                ListViewItem lvi = listViewcharger.Items.Add(singleUser.userName.ToString());
                lvi.SubItems.Add(sex);
                lvi.SubItems.Add(singleUser.realName);
                lvi.SubItems.Add(singleUser.identifier);
                lvi.SubItems.Add(singleUser.phone);
                lvi.SubItems.Add(singleUser.basePay.ToString());
                lvi.SubItems.Add(singleUser.other.ToString());
            }

        }

        private void tabPageUser_Enter(object sender, EventArgs e)
        {
            initializeListViewsCharger();
        }

        private void buttonAddCharger_Click(object sender, EventArgs e)
        {
            AddUser();
        }

        /// <summary>
        /// UserAdd supplies the user and a list of right ids. A null rights list is replaced by an
        /// empty one before AddNewUser is called.
        /// </summary>
        private void AddUser()
        {
            UserAdd form = new UserAdd();
            if (form.ShowDialog() == DialogResult.OK)
            {
                var temp = form.getUser();
                var rights = form.rights;
                if (rights == null)
                {
                    rights = new List<int>();
                }
                try
                {
                    UserAdminBLL_.AddNewUser(temp, rights);
                }
                catch (Exception m)
                {
                    MessageBox.Show(m.Message);
                }
                // The list is refreshed even when AddNewUser failed.
                initializeListViewsCharger();
            }
        }

        private void ToolStripMenuItemModifyPassWord_Click(object sender, EventArgs e)
        {
            if (listViewcharger.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewcharger.Items.Count; i++)
                {
                    if (listViewcharger.Items[i].Selected)
                    {
                        ModifyPassWord form = new ModifyPassWord();
                        if (form.ShowDialog() == DialogResult.OK)
                        {

                            try
                            {
                                // The new password from the form is stored for the user named in
                                // the selected row, and success is confirmed with a message.
                                UserAdminBLL_.ModifyPassWord(listViewcharger.Items[i].Text, form.GetNewPassWord());
                                MessageBox.Show("操作成功");
                            }
                            catch (Exception m)
                            {
                                MessageBox.Show("操作失败" + m.Message);
                            }
                        }
                    }
                }
            }
        }

        private void ModifyInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewcharger.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewcharger.Items.Count; i++)
                {
                    if (listViewcharger.Items[i].Selected)
                    {
                        // Starts from the stored user and copies only the editable fields from the
                        // form's user onto it, so fields not listed, such as userName, keep their
                        // stored values.
                        User user = UserAdminBLL_.findUserByUserName(listViewcharger.Items[i].Text);
                        if (user != null)
                        {
                            UserAdd form = new UserAdd();
                            form.SetUserInfo(user);
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                User tmp = form.getUser();
                                user.basePay = tmp.basePay;
                                user.identifier = tmp.identifier;
                                user.other = tmp.other;
                                user.phone = tmp.phone;
                                user.realName = tmp.realName;
                                user.sex = tmp.sex;
                                user.cardNo = tmp.cardNo;
                                try
                                {
                                    UserAdminBLL_.ModifyUserInfo(user);
                                    initializeListViewsCharger();
                                }
                                catch (Exception m)
                                {
                                    MessageBox.Show("操作失败" + m.Message);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("找不到该用户的资料？");
                        }

                    }
                }
            }
        }

        /// <summary>
        /// The right viewer is created before the selection check and is shown in every case.
        /// Without exactly one selected row, it opens with no rights loaded.
        /// </summary>
        private void LookRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UserLimit limit = new UserLimit();
            if (listViewcharger.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewcharger.Items.Count; i++)
                {
                    if (listViewcharger.Items[i].Selected)
                    {
                        List<int> result = UserAdminBLL_.GetRightByUserName(listViewcharger.Items[i].Text);
                        limit.SetRight(result);
                    }
                }
            }
            limit.ShowDialog();
        }

        private void DeleteTheUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewcharger.SelectedItems.Count == 1)
            {
                if (DialogResult.Yes == MessageBox.Show("确认删除吗?", "确认", MessageBoxButtons.YesNo))
                {
                    for (int i = 0; i < listViewcharger.Items.Count; i++)
                    {
                        if (listViewcharger.Items[i].Selected)
                        {
                            // The user who is logged in cannot be deleted, which is checked by
                            // comparing the row's name with ThisUserRight.UserName.
                            if (listViewcharger.Items[i].Text == ThisUserRight.UserName)
                            {
                                MessageBox.Show("不能删除当前登录的用户");
                                continue;
                            }
                            else
                            {
                                try
                                {
                                    // Deletion works by user id, so the name in the row is first
                                    // resolved to an id.
                                    var UserId = UserAdminBLL_.GetUserIdByUserName(listViewcharger.Items[i].Text);
                                    UserAdminBLL_.DeleteUser(UserId);
                                }
                                catch (Exception m)
                                {
                                    MessageBox.Show(m.Message);
                                }
                            }

                        }
                    }
                }
                // The list is rebuilt after the confirmation prompt, whether the answer was yes or
                // no.
                initializeListViewsCharger();
            }
        }

        private void ModifyRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The selected user's current rights are loaded into UserLimit. After OK and a second
            // confirmation, the right list from the form replaces the stored rights for that
            // user's id.
            if (listViewcharger.SelectedItems.Count == 1)
            {
                UserLimit form = new UserLimit();
                for (int i = 0; i < listViewcharger.Items.Count; i++)
                {
                    if (listViewcharger.Items[i].Selected)
                    {
                        List<int> result = UserAdminBLL_.GetRightByUserName(listViewcharger.Items[i].Text);
                        form.SetRight(result);
                    }
                }

                if (form.ShowDialog() == DialogResult.OK)
                {
                    form.getRightList();
                    if (DialogResult.Yes == MessageBox.Show("确认更改权限？", "确认", MessageBoxButtons.YesNo))
                    {
                        for (int i = 0; i < listViewcharger.Items.Count; i++)
                        {
                            if (listViewcharger.Items[i].Selected)
                            {
                                try
                                {
                                    var UserId = UserAdminBLL_.GetUserIdByUserName(listViewcharger.Items[i].Text);
                                    UserAdminBLL_.ModifyUserRight(UserId, form.getRightList());
                                }
                                catch (Exception m)
                                {
                                    MessageBox.Show(m.Message);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens a non-modal OperationRecord window filled with the selected user's operation
        /// records, one row per record.
        /// </summary>
        private void ToolStripMenuItemOpRecord_Click(object sender, EventArgs e)
        {
            if (listViewcharger.SelectedItems.Count == 1)
            {
                for (int i = 0; i < listViewcharger.Items.Count; i++)
                {
                    if (listViewcharger.Items[i].Selected)
                    {
                        string name = listViewcharger.Items[i].Text;
                        List<OperRecord> lst = OperRecordBLL_.FindRecordByUserName(name);
                        OperationRecord form = new OperationRecord();
                        foreach (var item in lst)
                        {
                            form.setListViewByOp(item);
                        }
                        form.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Same window as above, but filled with every user's operation records.
        /// </summary>
        private void ToolStripMenuItemAllOperationRecord_Click(object sender, EventArgs e)
        {
            List<OperRecord> lst = OperRecordBLL_.getAllRecord();
            OperationRecord form = new OperationRecord();
            foreach (var item in lst)
            {
                form.setListViewByOp(item);
            }
            form.Show();
        }

        /// <summary>
        /// Checks the inputs in a fixed order. On the first bad value it shows a message, focuses
        /// that box and sets DialogResult to None so the dialog stays open. If every check passes,
        /// the values are written into a new SystemSet, saved, and the dialog closes with OK.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Fields that are set only when their checkbox is on (TimeOut, AddMoney, Cost,
            // BackupTime, and the two queue options) keep whatever the new instance holds when
            // their box is off.
            SystemSet_ = new SystemSet();
            // The overtime allowance is checked even when the staff queue is disabled. It must be
            // a whole number of at least 0, for example "15".
            if (textBoxTimeOut.Text == "")
            {
                MessageBox.Show("允许超出时间不能为空");
                textBoxTimeOut.Focus();
                DialogResult = DialogResult.None;
                return;
            }
            else
            {
                try
                {
                    // Parsing is used only as a check here. The parsed value is read again when it
                    // is stored further down.
                    int.Parse(Communal.StringReplace(textBoxTimeOut.Text));
                }
                catch 
                {
                    MessageBox.Show("允许超出时间必须为有效的数字");
                    textBoxTimeOut.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }
                if (int.Parse(Communal.StringReplace(textBoxTimeOut.Text)) < 0)
                {
                    MessageBox.Show("允许超出时间不能小于0");
                    textBoxTimeOut.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }

                

            }
            // The top-up amount for one point is checked only when top-up points are enabled, and
            // it must parse as a double.
            if (AddMoneyScore.Checked)
            {
                if (txbAddmoney.Text == "")
                {
                    MessageBox.Show("获得1点积分所需充值金额不能为空");
                    txbAddmoney.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }
                else
                {
                    try
                    {
                        double.Parse(Communal.StringReplace(txbAddmoney.Text));
                    }
                    catch
                    {
                        MessageBox.Show("获得1点积分所需充值金额必须为有效的数字");
                        txbAddmoney.Focus();
                        DialogResult = DialogResult.None;
                        return;
                    }
                }
            }

            try
            {
                // The minimum top-up is always checked and must parse as an int, so an empty box
                // fails here as well.
                int.Parse(Communal.StringReplace(tbAtLeastCharge.Text));
            }
            catch
            {
                MessageBox.Show("请输入正确的金额，请检查是否输入了正确的正整数");
                tbAtLeastCharge.Focus();
                DialogResult = DialogResult.None;
                return;
            }

            // The spending amount for one point is checked only when spending points are enabled.
            if (CostScore.Checked)
            {
                if (txbCost.Text == "")
                {
                    MessageBox.Show("获得1点积分所需消费金额不能为空");
                    txbCost.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }
                else
                {
                    try
                    {
                        double.Parse(Communal.StringReplace(txbCost.Text));
                    }
                    catch
                    {
                        MessageBox.Show("获得1点积分所需消费金额必须为有效的数字");
                        txbCost.Focus();
                        DialogResult = DialogResult.None;
                        return;
                    }
                }
            }
            //生日提前提醒天数
            if (textBox_beforeBirthday.Text == "")
            {
                MessageBox.Show("生日提前提醒天数必须为有效的数字");
                textBox_beforeBirthday.Focus();
                DialogResult = DialogResult.None;
                return;
            }
            else
            {
                try
                {
                    // The birthday reminder lead time must be an int of at least 0. For example, 3
                    // means the reminder comes three days ahead.
                    var day = int.Parse(Communal.StringReplace(textBox_beforeBirthday.Text));
                    if (day < 0)
                    {
                        MessageBox.Show("生日提前提醒天数必须为大于0的整数");
                        textBox_beforeBirthday.Focus();
                        DialogResult = DialogResult.None;
                        return;
                    }
                }
                catch
                {
                    MessageBox.Show("生日提前提醒天数必须为有效的整数");
                    textBox_beforeBirthday.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }
                
            }


            // When automatic backup is on, the interval in minutes must parse as a double of at
            // least 6, and a backup path must be chosen. For example, 5 is rejected and 6 is
            // accepted.
            if (checkBoxIsBackup.Checked)
            {
                if (textBoxTime.Text == "")
                {
                    MessageBox.Show("自动备份时间不能为空");
                    textBoxTime.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }
                else
                {
                    try
                    {
                        double.Parse(Communal.StringReplace(textBoxTime.Text));
                    }
                    catch
                    {
                        MessageBox.Show("自动备份时间必须为有效的数字");
                        textBoxTime.Focus();
                        DialogResult = DialogResult.None;
                        return;
                    }
                    if (double.Parse(Communal.StringReplace(textBoxTime.Text)) < 6)
                    {
                        MessageBox.Show("自动备份时间不能小于6分钟");
                        textBoxTime.Focus();
                        DialogResult = DialogResult.None;
                        return;
                    }

                }

                if (textBoxPath.Text == "")
                {
                    MessageBox.Show("请选择备份路径");
                    textBoxPath.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            // The business-day offset in hours is always required and must parse as a double. For
            // example, 2 counts takings made before 2 a.m. toward the previous day.
            if (textBoxNumber.Text == "")
            {
                MessageBox.Show("自定义营业时间与0点的差不能为空");
                textBoxNumber.Focus();
                DialogResult = DialogResult.None;
                return;
            }
            else
            {
                try
                {
                    double.Parse(Communal.StringReplace(textBoxNumber.Text));
                }
                catch
                {
                    MessageBox.Show("自定义营业时间与0点的差必须为有效的数字");
                    textBoxNumber.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }

                
            }
            // The previous-shift balance is always parsed as a double, so an empty box is rejected
            // too.
            try
            {
                double.Parse(Communal.StringReplace(textBoxLastLeaveMoney.Text));
            }
            catch
            {                
                textBoxLastLeaveMoney.Focus();
                DialogResult = DialogResult.None;
                MessageBox.Show("前班余留必须是有效的数字!");
                return;
            }

            // Turns the combo text back into the stored code: 0, 1 or 2. The combo is editable, so
            // any other text is stored as 0.
            if (comboBoxOverUsefulDay.Text=="不提示")
            {
                SystemSet_.overUsefulDay = 0;
            }
            else if (comboBoxOverUsefulDay.Text == "提示")
            {
                SystemSet_.overUsefulDay =1;
            }
            else if (comboBoxOverUsefulDay.Text == "禁止使用")
            {
                SystemSet_.overUsefulDay = 2;
            }
            else
            {
                SystemSet_.overUsefulDay = 0;
            }

            SystemSet_.IsPresentMoney = CkbPresentMoney.Checked;//充值赠送
            SystemSet_.IsUseOldCard = checkBox_oldCard.Checked;//老卡使用
            SystemSet_.isUseUsefulTime = CkbUsefulTime.Checked;//会员使用时效
            SystemSet_.IsUseAssginWork = checkBoxUseAssginwork.Checked;//员工排钟
            SystemSet_.LastLeaveMoney = double.Parse(Communal.StringReplace(textBoxLastLeaveMoney.Text));//前班余留
            SystemSet_.beforeBirthday = int.Parse(Communal.StringReplace(textBox_beforeBirthday.Text));
            SystemSet_.AtLeastCharge = int.Parse(Communal.StringReplace(tbAtLeastCharge.Text));
            // The three queue options are stored only when the staff queue is enabled.
            if (checkBoxUseAssginwork.Checked)
            {
                SystemSet_.AssginWorkRemove = checkBoxAssginWorkRemove.Checked;
                SystemSet_.trunRestStaff = checkBoxtrunRestStaff.Checked;
                SystemSet_.TimeOut = int.Parse(Communal.StringReplace(textBoxTimeOut.Text));
            }
            SystemSet_.AddMoneyScore = AddMoneyScore.Checked;
            if (AddMoneyScore.Checked)
            {
                SystemSet_.AddMoney = double.Parse(Communal.StringReplace(txbAddmoney.Text));
            }
            SystemSet_.CostScore = CostScore.Checked;
            if (CostScore.Checked)
            {
                SystemSet_.Cost = double.Parse(Communal.StringReplace(txbCost.Text));
            }
            SystemSet_.IsBackup = checkBoxIsBackup.Checked;
            if (checkBoxIsBackup.Checked)
            {
                SystemSet_.BackupTime = double.Parse(Communal.StringReplace(textBoxTime.Text));
            }
            SystemSet_.BackupPath = textBoxPath.Text;
            SystemSet_.TimeExcursion = double.Parse(Communal.StringReplace(textBoxNumber.Text));
            SystemSet_.caption = textBoxCaption.Text;
            SystemSet_.IsUseCard = checkBoxIsCheckCardNo.Checked;
            // An empty combo or the "无" entry stores 0 as the standard service. Otherwise the text
            // is split at the first space, so "3 Massage" stores 3.
            if (comboBoxstandardService.Text != "" && comboBoxstandardService.Text != "无")
            {
                char[] delimiterChars = { ' ' };
                string[] parts = comboBoxstandardService.Text.Split(delimiterChars, 2, StringSplitOptions.None);
                SystemSet_.standardServiceId = int.Parse(parts[0]);
            }
            else
            {
                SystemSet_.standardServiceId = 0;
            }
            // Every setting is persisted in this one call. Setting DialogResult to OK then closes
            // the modal dialog.
            SystemSet_.saveSystemset();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Any exception thrown while creating or showing the plugin manager is caught and its
        /// message shown, so the settings dialog stays open.
        /// </summary>
        private void buttonPlugsAdmin_Click(object sender, EventArgs e)
        {
            try
            {
                PluginSet form = new PluginSet();
                form.ShowDialog();
            }
            catch (Exception m)
            {
                MessageBox.Show(m.Message);
            }
            
        }

        private void btn_printSeting_Click(object sender, EventArgs e)
        {
            try
            {
                PrintSeting form = new PrintSeting();
                form.ShowDialog();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Checks the minimum top-up while it is being typed. An empty box is let through here
        /// (buttonOK rejects it). Text that is not an integer, such as "12a", shows a message on
        /// each change and moves focus back to the box.
        /// </summary>
        private void tbAtLeaseCharge_TextChanged(object sender, EventArgs e)
        {
            if (tbAtLeastCharge.Text == "")
            {
                return;
            }
            try
            {
                int.Parse(Communal.StringReplace(tbAtLeastCharge.Text));
            }
            catch
            {
                MessageBox.Show("请输入正确的金额，请检查是否输入了正确的正整数");
                tbAtLeastCharge.Focus();
                return;
            }
        }

        private void btnPaySetting_Click(object sender, EventArgs e)
        {
            // Opens the pay settings form modally. Nothing in this dialog is reloaded afterwards.
            FrmPaySetting form = new FrmPaySetting();
            form.ShowDialog();
        }

        
    }

}
