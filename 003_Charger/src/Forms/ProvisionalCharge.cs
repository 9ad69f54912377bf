using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 7 writes this class
    public class ProvisionalCharge : Form
    {
        public ProvisionalCharge()
        {
            throw new NotImplementedException("issue 7");
        }

        public List<Expenditure> GetExpenditureList()
        {
            throw new NotImplementedException("issue 7");
        }

        public double getMoney()
        {
            throw new NotImplementedException("issue 7");
        }

        public DataForPrint getDataForPrint()
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
