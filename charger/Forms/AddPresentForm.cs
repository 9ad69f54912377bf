/*
 * Collects a score threshold and the present's text through InputForm helpers; GetPresent returns
 * them as a PresentInfo.
 */
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 添加赠品规则：积分与赠品
    /// </summary>
    public class AddPresentForm : InputForm
    {
        private TextBox textBoxScore;
        private TextBox textBoxPresent;

        public AddPresentForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.textBoxScore = Row(0, "所需积分");
            this.textBoxPresent = Row(1, "赠品");
            SetDialog("添加赠品", 80, 310);
            this.ResumeLayout(false);
        }

        public PresentInfo GetPresent()
        {
            return new PresentInfo { score = Number(textBoxScore), present = textBoxPresent.Text };
        }

        protected override bool CheckInput()
        {
            // Both parts must hold; Fail is reached only when the score is not numeric or the
            // present text is empty.
            return (IsNumber(textBoxScore) && textBoxPresent.Text != "") || Fail("积分必须是有效的数字，赠品不能为空");
        }
    }
}
