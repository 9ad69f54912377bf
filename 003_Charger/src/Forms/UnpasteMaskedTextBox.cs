using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NewComponet
{
    // shell: issue 7 writes this class
    public class UnpasteMaskedTextBox : MaskedTextBox
    {
        public UnpasteMaskedTextBox()
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
