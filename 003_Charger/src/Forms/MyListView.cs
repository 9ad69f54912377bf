using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MyListView
{
    // shell: issue 7 writes this class
    public class MyListView : ListView
    {
        public MyListView()
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
