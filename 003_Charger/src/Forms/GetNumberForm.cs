using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 8 writes this class
    public class GetNumberForm : Form
    {
        public GetNumberForm()
        {
            throw new NotImplementedException("issue 8");
        }

        public double getNumber()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
