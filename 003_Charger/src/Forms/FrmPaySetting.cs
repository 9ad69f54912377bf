using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 10 writes this class
    public class FrmPaySetting : Form
    {
        public FrmPaySetting()
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
