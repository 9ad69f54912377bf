using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 8 writes this class
    public class addAppointmentForm : Form
    {
        public addAppointmentForm()
        {
            throw new NotImplementedException("issue 8");
        }

        public void SetCaption(string caption)
        {
            throw new NotImplementedException("issue 8");
        }

        public DateTime getAppointmentTime()
        {
            throw new NotImplementedException("issue 8");
        }

        public string getAppointment()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
