using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 10 writes this class
    public class UserAdd : Form
    {
        public List<int> rights
        {
            get { throw new NotImplementedException("issue 10"); }
            set { throw new NotImplementedException("issue 10"); }
        }

        public UserAdd()
        {
            throw new NotImplementedException("issue 10");
        }

        public User getUser()
        {
            throw new NotImplementedException("issue 10");
        }

        public void SetUserInfo(User user)
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
