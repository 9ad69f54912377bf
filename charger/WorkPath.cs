/*
 * One static path string shared across the whole process, null until something assigns it.
 */
using System;
using System.Windows.Forms;
namespace charger
{
   public class WorkPath
    {
        public static String path ;
    }
}
