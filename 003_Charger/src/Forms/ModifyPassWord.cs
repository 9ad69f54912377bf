using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 10 writes this class
    public class ModifyPassWord : Form
    {
        public ModifyPassWord()
        {
            throw new NotImplementedException("issue 10");
        }

        public string GetNewPassWord()
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
