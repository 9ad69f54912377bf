using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 9 writes this class
    public class FindAssignStaffWork
    {
        public FindAssignStaffWork()
        {
            throw new NotImplementedException("issue 9");
        }

        public void todayOperRecord()
        {
            throw new NotImplementedException("issue 9");
        }

        public void YestdayOperRecord()
        {
            throw new NotImplementedException("issue 9");
        }

        public void TimeOperRecord()
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
