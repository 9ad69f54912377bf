using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 10 writes this class
    public class AddServiceKindForm : Form
    {
        public AddServiceKindForm()
        {
            throw new NotImplementedException("issue 10");
        }

        public ServiceKind GetServiceKind()
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
