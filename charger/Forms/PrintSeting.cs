/*
 * Edits receipt print settings. On load it reads printConfig.xml and a SystemSet, and fills the
 * text boxes and check boxes from the first config entry when one exists. The OK button writes the
 * print switch back through SystemSet and replaces the config entries with a single entry built
 * from the form. The click handler uses pConfig and system, which Load creates, so Load must run
 * first.
 */
using System;
using System.Windows.Forms;

namespace charger
{
    public partial class PrintSeting : Form
    {
        public PrintSeting()
        {
            InitializeComponent();
        }

        PrintConfig pConfig;

        SystemSet system;

        private void PrintSeting_Load(object sender, EventArgs e)
        {
            pConfig = PrintConfig.LoadConfig("printConfig.xml");
            system = new SystemSet();
            if (pConfig.DataTypeList.Count >= 1)
            {
                this.txb_caption.Text = pConfig.DataTypeList[0].caption;
                this.txb_firstLine.Text = pConfig.DataTypeList[0].firstLine;
                this.txb_lastLine.Text = pConfig.DataTypeList[0].lastLine;
                this.ckb_showCharger.Checked = pConfig.DataTypeList[0].showCharger;
                this.ckb_showTime.Checked = pConfig.DataTypeList[0].showTime;
            }
            this.ckb_isPrint.Checked = system.IsPrint;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            system.IsPrint = ckb_isPrint.Checked;
            system.saveSystemset();

            // The list is cleared first so the saved file holds exactly one entry, the one
            // posPrint reads as DataTypeList[0].
            pConfig.DataTypeList.Clear();
            PrintConfigDataType dataType = new PrintConfigDataType();
            dataType.caption = this.txb_caption.Text;
            dataType.firstLine = this.txb_firstLine.Text;
            dataType.lastLine = this.txb_lastLine.Text;
            dataType.showCharger = this.ckb_showCharger.Checked;
            dataType.showTime = this.ckb_showTime.Checked;
            pConfig.DataTypeList.Add(dataType);
            pConfig.SaveConfig("printConfig.xml");
        }
    }
}
