using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 9 writes this class
    public class BusinessState : Form
    {
        public BusinessState()
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
