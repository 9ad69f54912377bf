using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 7 writes this class
    public class AddTimeSaleSet : Form
    {
        public AddTimeSaleSet()
        {
            throw new NotImplementedException("issue 7");
        }

        public timeSaleConfigDataType GetDate()
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
