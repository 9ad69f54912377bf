/*
 * Registration dialog: it shows this machine's processor ID, read through WMI. On 注册 it writes the
 * entered code, trimmed, to the RegCode app setting in the executable's configuration file. On
 * success the dialog closes with OK and asks for a restart; the 试用 button closes it with Cancel.
 */
namespace charger
{
    using System;
    using System.Configuration;
    using System.Drawing;
    using System.Management;
    using System.Windows.Forms;

    /// <summary>
    /// 注册：显示本机的机器码，输入注册码后写入程序配置的 RegCode (下次启动时由 Mainview_Load 检查)
    /// </summary>
    public class FrmRegister : Form
    {
        private Label labelMachine;
        private TextBox textBoxMachine;
        private Label labelCode;
        private TextBox textBoxCode;
        private Button buttonOK;
        private Button buttonCancel;

        private void InitializeComponent()
        {
            this.labelMachine = new Label();
            this.textBoxMachine = new TextBox();
            this.labelCode = new Label();
            this.textBoxCode = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            base.SuspendLayout();
            this.labelMachine.AutoSize = true;
            this.labelMachine.Location = new Point(20, 28);
            this.labelMachine.Text = "机器码";
            this.textBoxMachine.Location = new Point(90, 24);
            this.textBoxMachine.ReadOnly = true;
            this.textBoxMachine.Size = new Size(240, 26);
            this.labelCode.AutoSize = true;
            this.labelCode.Location = new Point(20, 64);
            this.labelCode.Text = "注册码";
            this.textBoxCode.Location = new Point(90, 60);
            this.textBoxCode.Size = new Size(240, 26);
            this.buttonOK.Location = new Point(90, 105);
            this.buttonOK.Size = new Size(80, 28);
            this.buttonOK.Text = "注册";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(200, 105);
            this.buttonCancel.Size = new Size(80, 28);
            this.buttonCancel.Text = "试用";
            this.buttonCancel.UseVisualStyleBackColor = true;
            base.AcceptButton = this.buttonOK;
            base.CancelButton = this.buttonCancel;
            base.ClientSize = new Size(360, 155);
            base.Controls.Add(this.labelMachine);
            base.Controls.Add(this.textBoxMachine);
            base.Controls.Add(this.labelCode);
            base.Controls.Add(this.textBoxCode);
            base.Controls.Add(this.buttonOK);
            base.Controls.Add(this.buttonCancel);
            this.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmRegister";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "软件注册";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public FrmRegister()
        {
            this.InitializeComponent();
            this.textBoxMachine.Text = GetPreProcessorId();
        }

        /// <summary>
        /// 本机处理器编号(机器码)
        /// </summary>
        public static string GetPreProcessorId()
        {
            // Any WMI failure, including a null ProcessorId value, is caught and leaves the
            // initial empty result.
            string id = "";
            try
            {
                ManagementClass mc = new ManagementClass("Win32_Processor");
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    id = mo.Properties["ProcessorId"].Value.ToString();
                    // Only the first processor instance is read.
                    break;
                }
            }
            catch
            {
            }
            return id;
        }

        /// <summary>
        /// 由机器码得出注册码的算法是厂家的，不在本源码中：此处不生成能通过检查的注册码
        /// (每次给出新的随机值)，试用期检查照常有效
        /// </summary>
        public static char[] GetRegCode(string processorId)
        {
            // Each call gives a new random GUID as 32 upper-case hex characters, whatever
            // processorId holds.
            return Guid.NewGuid().ToString("N").ToUpper().ToCharArray();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // Remove then Add replaces any earlier RegCode, and Save with Modified writes the
                // changed settings.
                config.AppSettings.Settings.Remove("RegCode");
                config.AppSettings.Settings.Add("RegCode", this.textBoxCode.Text.Trim());
                config.Save(ConfigurationSaveMode.Modified);
                MessageBox.Show("注册码已保存，请重新启动程序");
                base.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On failure DialogResult is left unset, so the dialog stays open for another try.
                MessageBox.Show("注册失败！原因：" + ex.Message);
            }
        }
    }
}
