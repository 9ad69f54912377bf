/*
 * Entry point: stores the executable's folder in WorkPath.path, which other code uses for file
 * paths such as temp.tmp, then runs the main window.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace charger
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            WorkPath.path = Path.GetDirectoryName(Application.ExecutablePath);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Mainview());
        }
    }
}
