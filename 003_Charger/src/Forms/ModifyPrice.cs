using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 10 writes this class
    public class ModifyPrice : Form
    {
        public ModifyPrice()
        {
            throw new NotImplementedException("issue 10");
        }

        public double getNewPrice()
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
