using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 10 writes this class
    public class PresentMoneyForm : Form
    {
        public PresentMoneyForm()
        {
            throw new NotImplementedException("issue 10");
        }

        public PresentMoney GetRecord()
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
