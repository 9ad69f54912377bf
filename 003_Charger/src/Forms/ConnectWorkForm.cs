using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 8 writes this class
    public class ConnectWorkForm : Form
    {
        public ConnectWorkForm()
        {
            throw new NotImplementedException("issue 8");
        }

        public void SetByList(List<ConnectWorkRecord> list)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
