using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 9 writes this class
    public class StaffWorkDetailShow : Form
    {
        public DateTime timeFrom
        {
            get { throw new NotImplementedException("issue 9"); }
            set { throw new NotImplementedException("issue 9"); }
        }

        public DateTime timeTo
        {
            get { throw new NotImplementedException("issue 9"); }
            set { throw new NotImplementedException("issue 9"); }
        }

        public StaffWorkDetailShow()
        {
            throw new NotImplementedException("issue 9");
        }

        public void SetCaption(string caption)
        {
            throw new NotImplementedException("issue 9");
        }

        public void setListViewByList(List<string> list)
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
