using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 6 writes this class
    public class CustomerInfoShow : Form
    {
        public CustomerInfoShow()
        {
            throw new NotImplementedException("issue 6");
        }

        public void setCustomerInfo(Customer customer)
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
