using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 9 writes this class
    public class FindProvisionalRecord
    {
        public FindProvisionalRecord()
        {
            throw new NotImplementedException("issue 9");
        }

        public void RecordForToday()
        {
            throw new NotImplementedException("issue 9");
        }

        public void ThisMonthRecord()
        {
            throw new NotImplementedException("issue 9");
        }

        public void RecordForTime()
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
