using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 10 writes this class
    public class ClearDateForm : Form
    {
        public ClearDateForm()
        {
            throw new NotImplementedException("issue 10");
        }

        public int GetMoneyCostRecordClearInfo()
        {
            throw new NotImplementedException("issue 10");
        }

        public int GetMemberCostRecordClearInfo()
        {
            throw new NotImplementedException("issue 10");
        }

        public int GetOperRecordClearInfo()
        {
            throw new NotImplementedException("issue 10");
        }

        public int GetConnectWorkRecordClearInfo()
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
