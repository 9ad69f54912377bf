using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 9 writes this class
    public class getExpenseRecord
    {
        public getExpenseRecord()
        {
            throw new NotImplementedException("issue 9");
        }

        public void todayExpenseRecord()
        {
            throw new NotImplementedException("issue 9");
        }

        public void yesterdayExpenseRecord()
        {
            throw new NotImplementedException("issue 9");
        }

        public void monthExpenseRecord()
        {
            throw new NotImplementedException("issue 9");
        }

        public void lastMonthExpenseRecord()
        {
            throw new NotImplementedException("issue 9");
        }

        public void ExpenseInTime()
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
