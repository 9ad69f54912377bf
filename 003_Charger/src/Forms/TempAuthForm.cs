using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 7 writes this class
    public class TempAuthForm : Form
    {
        public bool IsAllowed
        {
            get { throw new NotImplementedException("issue 7"); }
            set { throw new NotImplementedException("issue 7"); }
        }

        public TempAuthForm(string message)
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
