using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 10 writes this class
    public class AddStaff : Form
    {
        public AddStaff()
        {
            throw new NotImplementedException("issue 10");
        }

        public Staff GetStaff()
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
