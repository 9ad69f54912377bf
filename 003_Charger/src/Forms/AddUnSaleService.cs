using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 7 writes this class
    public class AddUnSaleService : Form
    {
        public AddUnSaleService()
        {
            throw new NotImplementedException("issue 7");
        }

        public UnSaleServiceDataType GetDate()
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
