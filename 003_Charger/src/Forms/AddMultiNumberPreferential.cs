using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 7 writes this class
    public class AddMultiNumberPreferential : Form
    {
        public AddMultiNumberPreferential()
        {
            throw new NotImplementedException("issue 7");
        }

        public multiNumConfigDataType getDate()
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
