using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 8 writes this class
    public class TurnInMoneyForm : Form
    {
        public TurnInMoneyForm()
        {
            throw new NotImplementedException("issue 8");
        }

        public string GetUserName()
        {
            throw new NotImplementedException("issue 8");
        }

        public string GetPassWord()
        {
            throw new NotImplementedException("issue 8");
        }

        public string GetCardNo()
        {
            throw new NotImplementedException("issue 8");
        }

        public TurnInMoney GetTurnInMoney()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
