using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 7 writes this class
    public class UnRecordChargeRecord : Form
    {
        public UnRecordChargeRecord()
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
