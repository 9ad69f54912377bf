using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PC_VolumeControl
{
    // shell: issue 7 writes this class
    public class VolumeControl
    {
        public static void CloseSound()
        {
            throw new NotImplementedException("issue 7");
        }

        public static void OpenSound()
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
