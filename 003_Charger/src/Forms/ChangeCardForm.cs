using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 6 writes this class
    public class ChangeCardForm : Form
    {
        public Customer customer
        {
            get { throw new NotImplementedException("issue 6"); }
            set { throw new NotImplementedException("issue 6"); }
        }

        public ChangeCardForm()
        {
            throw new NotImplementedException("issue 6");
        }

        public string getoldCardNo()
        {
            throw new NotImplementedException("issue 6");
        }

        public string getnewCardNo()
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
