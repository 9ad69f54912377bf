using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 7 writes this class
    public class MemberCharge : Form
    {
        public Customer customer
        {
            get { throw new NotImplementedException("issue 7"); }
            set { throw new NotImplementedException("issue 7"); }
        }

        public MemberCharge()
        {
            throw new NotImplementedException("issue 7");
        }

        public bool IsRegLoss()
        {
            throw new NotImplementedException("issue 7");
        }

        public double GetMoney()
        {
            throw new NotImplementedException("issue 7");
        }

        public List<Expenditure> GetExpenditureList()
        {
            throw new NotImplementedException("issue 7");
        }

        public DataForPrint getDataForPrint()
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
