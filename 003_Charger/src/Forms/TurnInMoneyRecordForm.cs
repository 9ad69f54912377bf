using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 8 writes this class
    public class TurnInMoneyRecordForm : Form
    {
        public TurnInMoneyRecordForm()
        {
            throw new NotImplementedException("issue 8");
        }

        public void SetByList(List<TurnInMoney> list)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
