using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 10 writes this class
    public class AddStaffPercentageForm : Form
    {
        public AddStaffPercentageForm()
        {
            throw new NotImplementedException("issue 10");
        }

        public List<StaffPercentage> GetStaffPercentage()
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
