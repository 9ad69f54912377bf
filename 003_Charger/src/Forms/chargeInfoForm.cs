using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 7 writes this class
    public class chargeInfoForm : Form
    {
        public chargeInfoForm()
        {
            throw new NotImplementedException("issue 7");
        }

        public void SetByListviewitem(ServiceState item)
        {
            throw new NotImplementedException("issue 7");
        }

        public double getNumber()
        {
            throw new NotImplementedException("issue 7");
        }

        public double getMoney()
        {
            throw new NotImplementedException("issue 7");
        }

        public string getAppraisai()
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
