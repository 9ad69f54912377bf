using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 9 writes this class
    public class StaffWorkStatistics : Form
    {
        public StaffWorkStatistics()
        {
            throw new NotImplementedException("issue 9");
        }

        public void SetCaption(string caption)
        {
            throw new NotImplementedException("issue 9");
        }

        public void setListViewByList(List<StaffWorkCount> list)
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
