using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 9 writes this class
    public class FindBusinessState
    {
        public FindBusinessState()
        {
            throw new NotImplementedException("issue 9");
        }

        public void TodayBussness()
        {
            throw new NotImplementedException("issue 9");
        }

        public void yesterdayBussness()
        {
            throw new NotImplementedException("issue 9");
        }

        public void MonthBusiness()
        {
            throw new NotImplementedException("issue 9");
        }

        public void LastMonthBusiness()
        {
            throw new NotImplementedException("issue 9");
        }

        public void TimeBusiness()
        {
            throw new NotImplementedException("issue 9");
        }

        public void StaffWorkStatistics()
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
