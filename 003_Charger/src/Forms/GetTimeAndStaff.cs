using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 9 writes this class
    public class GetTimeAndStaff : Form
    {
        public TextBox DateTimeFromText
        {
            get { throw new NotImplementedException("issue 9"); }
            set { throw new NotImplementedException("issue 9"); }
        }

        public TextBox DateTimeToText
        {
            get { throw new NotImplementedException("issue 9"); }
            set { throw new NotImplementedException("issue 9"); }
        }

        public GetTimeAndStaff()
        {
            throw new NotImplementedException("issue 9");
        }

        public string getStaffId()
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
