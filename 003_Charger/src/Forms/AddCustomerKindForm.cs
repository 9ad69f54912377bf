using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 10 writes this class
    public class AddCustomerKindForm : Form
    {
        public AddCustomerKindForm()
        {
            throw new NotImplementedException("issue 10");
        }

        public CustomerKind getCustomer()
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
