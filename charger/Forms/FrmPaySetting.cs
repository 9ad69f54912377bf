/*
 * Edits commission settings, where each entry names a service kind, a count and a commission
 * increase. The constructor fills the service combo and the list. Add validates the input, rejects
 * duplicates through TotalPresentagePayDal.IsExist and then saves; Delete removes the selected
 * entry. Both reload everything through RefreshList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using charger.BLL;
using charger.DAL;
using charger.Model;

namespace charger
{
    /// <summary>
    /// 工资设置：某服务项目的钟数达到多少后，提成增加多少
    /// </summary>
    public class FrmPaySetting : Form
    {
        private ServiceKindBLL serviceKindBLL_ = new ServiceKindBLL();
        /// <summary>
        /// Kept in the same order as the list view rows, which lets buttonDelete_Click use a
        /// selected row index to pick its entry; it must be reloaded together with the list.
        /// </summary>
        private List<TotalPresentagePay> pays;
        private ListView listViewPay;
        private ComboBox comboBoxServiceKind;
        private TextBox textBoxCount;
        private TextBox textBoxEncourage;
        private Button buttonAdd;
        private Button buttonDelete;
        private Button buttonClose;

        public FrmPaySetting()
        {
            InitializeComponent();
            foreach (var item in serviceKindBLL_.GetAllServiceKind())
            {
                // Items read as id, a space, then the name, and buttonAdd_Click takes the id from
                // the text before the first space.
                comboBoxServiceKind.Items.Add(item.Id + " " + item.serviceKindName);
            }
            RefreshList();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.listViewPay = new ListView { FullRowSelect = true, MultiSelect = false, View = View.Details, Location = new Point(12, 12), Size = new Size(360, 200) };
            this.listViewPay.Columns.Add("服务项目", 140);
            this.listViewPay.Columns.Add("钟数达到", 100);
            this.listViewPay.Columns.Add("提成增加", 100);
            string[] texts = { "服务项目", "钟数达到", "提成增加" };
            for (int i = 0; i < texts.Length; i++)
            {
                this.Controls.Add(new Label { AutoSize = true, Text = texts[i], Location = new Point(12 + i * 125, 225) });
            }
            this.comboBoxServiceKind = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 245), Size = new Size(115, 20) };
            this.textBoxCount = new TextBox { Location = new Point(137, 245), Size = new Size(110, 21) };
            this.textBoxEncourage = new TextBox { Location = new Point(262, 245), Size = new Size(110, 21) };
            this.buttonAdd = new Button { Location = new Point(60, 285), Size = new Size(75, 23), Text = "添加" };
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            this.buttonDelete = new Button { Location = new Point(155, 285), Size = new Size(75, 23), Text = "删除" };
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            this.buttonClose = new Button { DialogResult = DialogResult.Cancel, Location = new Point(250, 285), Size = new Size(75, 23), Text = "关闭" };
            this.Controls.AddRange(new Control[] { this.listViewPay, this.comboBoxServiceKind, this.textBoxCount, this.textBoxEncourage, this.buttonAdd, this.buttonDelete, this.buttonClose });
            this.CancelButton = this.buttonClose;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 325);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "工资设置";
            this.ResumeLayout(false);
        }

        private void RefreshList()
        {
            pays = TotalPresentagePayDal.GetAll();
            listViewPay.Items.Clear();
            foreach (var item in pays)
            {
                ServiceKind kind = serviceKindBLL_.FindServiceKindById(item.ServiceKindId);
                // A setting whose service kind is not found shows its raw id instead of a name.
                ListViewItem lvi = listViewPay.Items.Add(kind == null ? item.ServiceKindId.ToString() : kind.serviceKindName);
                lvi.SubItems.Add(item.count.ToString());
                lvi.SubItems.Add(item.encourage.ToString());
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            double count, encourage;
            if (comboBoxServiceKind.Text == "" || !double.TryParse(Communal.StringReplace(textBoxCount.Text), out count)
                || !double.TryParse(Communal.StringReplace(textBoxEncourage.Text), out encourage))
            {
                MessageBox.Show("请选择服务项目，钟数和提成增加必须是有效的数字");
                return;
            }
            // For a combo item starting "3 " the id is 3. Count and encourage are parsed as
            // doubles, so 10 and 10.0 give the same count.
            var pay = new TotalPresentagePay { ServiceKindId = long.Parse(comboBoxServiceKind.Text.Split(' ')[0]), count = count, encourage = encourage };
            if (TotalPresentagePayDal.IsExist(pay))
            {
                MessageBox.Show("已有相同项目和钟数的设置");
                return;
            }
            TotalPresentagePayDal.Add(pay);
            RefreshList();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so this simply checks that a row is selected; otherwise nothing
            // happens.
            if (listViewPay.SelectedIndices.Count == 1)
            {
                TotalPresentagePayDal.Del(pays[listViewPay.SelectedIndices[0]]);
                RefreshList();
            }
        }
    }
}
