using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 9 writes this class
    public class GetCondition : Form
    {
        public TextBox CardNoTextBox
        {
            get { throw new NotImplementedException("issue 9"); }
            set { throw new NotImplementedException("issue 9"); }
        }

        public TextBox DateTimeFromText
        {
            get { throw new NotImplementedException("issue 9"); }
            set { throw new NotImplementedException("issue 9"); }
        }

        public TextBox DateTimeToText
        {
            get { throw new NotImplementedException("issue 9"); }
            set { throw new NotImplementedException("issue 9"); }
        }

        public Label labelCardNo
        {
            get { throw new NotImplementedException("issue 9"); }
            set { throw new NotImplementedException("issue 9"); }
        }

        public Label labelDateTimeFrom
        {
            get { throw new NotImplementedException("issue 9"); }
            set { throw new NotImplementedException("issue 9"); }
        }

        public Label labelDateTimeTo
        {
            get { throw new NotImplementedException("issue 9"); }
            set { throw new NotImplementedException("issue 9"); }
        }

        public GetCondition()
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
