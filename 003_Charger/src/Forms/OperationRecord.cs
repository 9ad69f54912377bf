using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 9 writes this class
    public class OperationRecord : Form
    {
        public OperationRecord()
        {
            throw new NotImplementedException("issue 9");
        }

        public void setListViewByOp(OperRecord record)
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
