/*
 * Base class for menu-style dialogs made of a vertical column of buttons. Subclasses call
 * AddButton for each entry. They then call InitializeMenu, which appends the "返回上级菜单" button and
 * sizes the form from the number of controls. That order matters, because positions and the final
 * height are both computed from Controls.Count.
 */
using System;
using System.Windows.Forms;

namespace charger
{
    /// <summary>
    /// 查询选择界面: 一列按钮, 最后是"返回上级菜单"(如 StaffWorkStateFind)
    /// </summary>
    public class MenuDialog : Form
    {
        private Button buttonExit;

        /// <summary>
        /// 在下一行加一个按钮
        /// </summary>
        protected Button AddButton(string name, string text, EventHandler click)
        {
            Button button = new Button();
            button.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // The position comes from the number of controls already on the form, so it assumes
            // the form holds only these buttons. The third button (two controls present) goes to y
            // 92.
            button.Location = new System.Drawing.Point(45, 24 + 34 * Controls.Count);
            button.Name = name;
            button.Size = new System.Drawing.Size(177, 28);
            button.TabIndex = Controls.Count;
            button.Text = text;
            button.UseVisualStyleBackColor = true;
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        /// <summary>
        /// 加上"返回上级菜单"并设置窗体
        /// </summary>
        protected void InitializeMenu(string caption)
        {
            // Passing a null click handler is harmless. The button closes the form through its
            // Cancel DialogResult.
            this.buttonExit = AddButton("buttonExit", "返回上级菜单", null);
            this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // The height fits every button plus a margin. Three entries plus the exit button (4
            // controls) give 32 + 136 = 168.
            this.ClientSize = new System.Drawing.Size(267, 32 + 34 * Controls.Count);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonExit;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = caption;
        }
    }
}
