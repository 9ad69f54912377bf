using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 9 writes this class
    public class FindOperRecord
    {
        public FindOperRecord()
        {
            throw new NotImplementedException("issue 9");
        }

        public void ShowOperRecord()
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
