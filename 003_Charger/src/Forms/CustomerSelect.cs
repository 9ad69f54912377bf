using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 6 writes this class
    public class CustomerSelect : Form
    {
        public CustomerSelect()
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
