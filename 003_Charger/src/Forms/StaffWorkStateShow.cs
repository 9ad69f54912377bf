using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 9 writes this class
    public class StaffWorkStateShow : Form
    {
        public StaffWorkStateShow()
        {
            throw new NotImplementedException("issue 9");
        }

        public void SetByRecordList(List<string> list)
        {
            throw new NotImplementedException("issue 9");
        }

        public void SetCaption(string caption)
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
