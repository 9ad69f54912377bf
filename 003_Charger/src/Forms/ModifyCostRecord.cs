using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 9 writes this class
    public class ModifyCostRecord : Form
    {
        public CostInfo costRecord
        {
            get { throw new NotImplementedException("issue 9"); }
            set { throw new NotImplementedException("issue 9"); }
        }

        public ModifyCostRecord()
        {
            throw new NotImplementedException("issue 9");
        }

        public void SetByCostrecord()
        {
            throw new NotImplementedException("issue 9");
        }

        public CostInfo GetCostRecord()
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
