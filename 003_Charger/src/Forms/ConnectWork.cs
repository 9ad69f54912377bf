using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 8 writes this class
    public class ConnectWork : Form
    {
        public ConnectWork()
        {
            throw new NotImplementedException("issue 8");
        }

        public bool isLogin()
        {
            throw new NotImplementedException("issue 8");
        }

        public ConnectWorkRecord getConnectWorkRecord()
        {
            throw new NotImplementedException("issue 8");
        }

        public string getUserName()
        {
            throw new NotImplementedException("issue 8");
        }

        public string getPassWord()
        {
            throw new NotImplementedException("issue 8");
        }

        public string getCardNo()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
