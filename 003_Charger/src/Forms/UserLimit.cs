using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 10 writes this class
    public class UserLimit : Form
    {
        public UserLimit()
        {
            throw new NotImplementedException("issue 10");
        }

        public void SetRight(List<int> rights)
        {
            throw new NotImplementedException("issue 10");
        }

        public List<int> getRightList()
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
