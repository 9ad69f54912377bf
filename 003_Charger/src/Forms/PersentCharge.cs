using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 6 writes this class
    public class PersentCharge
    {
        public static void Charge(ref string cardNo)
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
