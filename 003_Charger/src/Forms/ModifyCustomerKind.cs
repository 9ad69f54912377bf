using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 10 writes this class
    public class ModifyCustomerKind : Form
    {
        public ModifyCustomerKind()
        {
            throw new NotImplementedException("issue 10");
        }

        public void SetCustomer(CustomerKind kind)
        {
            throw new NotImplementedException("issue 10");
        }

        public CustomerKind GetCustomer()
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
