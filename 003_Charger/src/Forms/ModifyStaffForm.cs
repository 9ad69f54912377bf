using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 10 writes this class
    public class ModifyStaffForm : Form
    {
        public ModifyStaffForm()
        {
            throw new NotImplementedException("issue 10");
        }

        public void SetInfoByStaff(Staff staff)
        {
            throw new NotImplementedException("issue 10");
        }

        public Staff GetStaff()
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
