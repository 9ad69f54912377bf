using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 6 writes this class
    public class Modify : Form
    {
        public Modify()
        {
            throw new NotImplementedException("issue 6");
        }

        public void setValueByCustomer(Customer customer)
        {
            throw new NotImplementedException("issue 6");
        }

        public Customer GetNewCustomer()
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
