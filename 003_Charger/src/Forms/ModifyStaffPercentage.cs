using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 10 writes this class
    public class ModifyStaffPercentage : Form
    {
        public ModifyStaffPercentage()
        {
            throw new NotImplementedException("issue 10");
        }

        public void setByPercentage(StaffPercentage percentage)
        {
            throw new NotImplementedException("issue 10");
        }

        public StaffPercentage getPercentage()
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
