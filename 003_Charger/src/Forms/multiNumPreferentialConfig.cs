using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace charger
{
    // shell: issue 7 writes this class
    public class multiNumPreferentialConfig
    {
        public static List<multiNumConfigDataType> getConfig()
        {
            throw new NotImplementedException("issue 7");
        }

        public static void saveConfig(List<multiNumConfigDataType> list)
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
