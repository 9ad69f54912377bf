using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 10 writes this class
    public class SameStaffPercentageSet : Form
    {
        public SameStaffPercentageSet()
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
