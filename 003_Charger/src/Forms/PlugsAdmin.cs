using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 7 writes this class
    public class PlugsAdmin
    {
        public PlugsAdmin()
        {
            throw new NotImplementedException("issue 7");
        }

        public PlugsInInterface.ServiceInfo CountMoney(PlugsInInterface.ServiceInfo info)
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
