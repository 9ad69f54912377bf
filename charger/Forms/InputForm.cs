/*
 * Base class for the setting dialogs. Subclasses lay out one labelled control per row with Row or
 * Choice. They then call SetDialog to add the OK/Cancel buttons and size the window. OK closes the
 * dialog only when the overridable CheckInput returns true. The static helpers let subclasses
 * write checks such as "return Fail(message)" and parse numeric boxes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 设置窗口各输入对话框的共同部分：一行一个标签和输入控件，确定/取消按钮；确定时 CheckInput 不通过则不关闭
    /// </summary>
    public class InputForm : Form
    {
        protected Button buttonOk;
        protected Button buttonCancel;

        /// <summary>第 row 行：标签 text，右边放 control</summary>
        protected T Row<T>(int row, string text, T control) where T : Control
        {
            // Rows are 30 pixels apart, and the label sits 3 pixels lower than its control to line
            // up the text. For example row 2 puts the label at y 83 and the control at (130, 80).
            this.Controls.Add(new Label { AutoSize = true, Text = text, Location = new Point(30, 23 + row * 30) });
            control.Location = new Point(130, 20 + row * 30);
            control.Size = new Size(150, 21);
            this.Controls.Add(control);
            return control;
        }

        protected TextBox Row(int row, string text)
        {
            return Row(row, text, new TextBox());
        }

        protected ComboBox Choice(int row, string text, params object[] items)
        {
            // DropDownList limits the choice to the supplied items.
            ComboBox box = Row(row, text, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            box.Items.AddRange(items);
            if (items.Length > 0)
            {
                // Preselects the first item so the box is never empty. With no items it stays
                // unselected.
                box.SelectedIndex = 0;
            }
            return box;
        }

        /// <summary>确定/取消按钮放在 y 处，并设好对话框的样式</summary>
        protected void SetDialog(string title, int y, int width)
        {
            // The buttons are centred around width/2. For a width of 300, OK is at x 60 and Cancel
            // at x 165.
            this.buttonOk = new Button { Location = new Point(width / 2 - 90, y), Size = new Size(75, 23), Text = "确定" };
            // No DialogResult is set when CheckInput fails, so the dialog stays open.
            this.buttonOk.Click += delegate { if (CheckInput()) { DialogResult = DialogResult.OK; } };
            this.buttonCancel = new Button { DialogResult = DialogResult.Cancel, Location = new Point(width / 2 + 15, y), Size = new Size(75, 23), Text = "取消" };
            this.Controls.AddRange(new Control[] { this.buttonOk, this.buttonCancel });
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            // The client height leaves 45 pixels below the button row.
            this.ClientSize = new Size(width, y + 45);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = title;
        }

        /// <summary>
        /// The default accepts everything. Subclasses override it to validate their rows.
        /// </summary>
        protected virtual bool CheckInput()
        {
            return true;
        }

        protected static bool Fail(string message)
        {
            MessageBox.Show(message);
            return false;
        }

        protected static bool IsNumber(TextBox box)
        {
            double number;
            return double.TryParse(Communal.StringReplace(box.Text), out number);
        }

        /// <summary>
        /// Throws on text that does not parse. Check with IsNumber first.
        /// </summary>
        protected static double Number(TextBox box)
        {
            return double.Parse(Communal.StringReplace(box.Text));
        }
    }
}
