using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 10 writes this class
    public class AddPresentForm : Form
    {
        public AddPresentForm()
        {
            throw new NotImplementedException("issue 10");
        }

        public PresentInfo GetPresent()
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
