using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 6 writes this class
    public class NewCustomer : Form
    {
        public NewCustomer()
        {
            throw new NotImplementedException("issue 6");
        }

        public Customer GetNewCustomer()
        {
            throw new NotImplementedException("issue 6");
        }

        public bool IsOldCard()
        {
            throw new NotImplementedException("issue 6");
        }

        public DataForPrint getData()
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
