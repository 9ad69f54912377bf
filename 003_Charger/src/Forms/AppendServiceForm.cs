using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 8 writes this class
    public class AppendServiceForm : Form
    {
        public AppendServiceForm()
        {
            throw new NotImplementedException("issue 8");
        }

        public long getServiceId()
        {
            throw new NotImplementedException("issue 8");
        }

        public double getNumber()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
