/*
 * Shows one checkbox for each entry in rightNames and converts between the checked boxes and a
 * list of right numbers, where box i stands for number i+1. SetRight checks exactly the boxes
 * whose numbers appear in the list. getRightList returns the checked numbers in ascending order.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 用户权限：35项权限的复选框，编号1-35
    /// </summary>
    public class UserLimit : InputForm
    {
        private static readonly string[] rightNames = {
            "收费", "充值", "新建会员", "挂失", "赠品设置", "修改会员全部资料", "删除会员", "查看会员记录", "用户管理",
            "查看营业状况", "查询会员", "服务项目设置", "提醒", "散客消费记录", "员工类型设置", "收支记录", "员工管理",
            "充值赠送设置", "积分设置", "员工工作统计", "员工提成设置", "换卡", "修改会员部分资料", "导出会员资料",
            "营业时间设置", "自动备份设置", "删除会员及记录", "手工输入卡号", "排钟设置", "会员类型设置", "软件标题设置",
            "修改消费记录", "数据清理", "查看上期营业", "高级设置" };
        private CheckBox[] checkBoxRights = new CheckBox[rightNames.Length];

        public UserLimit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The boxes are laid out three to a row, 150 px apart, with rows 24 px apart. For example,
        /// index 31 has column 31%3=1 and row 31/3=10, which puts it at (170, 255).
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            for (int i = 0; i < rightNames.Length; i++)
            {
                checkBoxRights[i] = new CheckBox { AutoSize = true, Text = rightNames[i], Location = new Point(20 + (i % 3) * 150, 15 + (i / 3) * 24) };
                this.Controls.Add(checkBoxRights[i]);
            }
            SetDialog("用户权限", 310, 470);
            this.ResumeLayout(false);
        }

        public void SetRight(List<int> rights)
        {
            for (int i = 0; i < checkBoxRights.Length; i++)
            {
                // Numbers missing from the list leave their boxes unchecked, and numbers outside 1
                // to 35 match no box.
                checkBoxRights[i].Checked = rights.Contains(i + 1);
            }
        }

        public List<int> getRightList()
        {
            var result = new List<int>();
            for (int i = 0; i < checkBoxRights.Length; i++)
            {
                if (checkBoxRights[i].Checked)
                {
                    result.Add(i + 1);
                }
            }
            return result;
        }
    }
}
