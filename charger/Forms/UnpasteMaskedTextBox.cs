/*
 * Stops pasting into a MaskedTextBox in two ways. ProcessCmdKey swallows Ctrl+V and Shift+Insert,
 * and WndProc drops any WM_PASTE message before the base control can handle it.
 */
using System.Windows.Forms;

namespace NewComponet
{
    /// <summary>
    /// 不允许粘贴的卡号输入框,卡号只能由读卡器或键盘输入
    /// </summary>
    public class UnpasteMaskedTextBox : MaskedTextBox
    {
        private const int WM_PASTE = 0x0302;

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks the key as handled, so the base control never sees it.
            if (keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert))
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PASTE)
                return;
            base.WndProc(ref m);
        }
    }
}
