/*
 * Holds a static database setup hook, Initializedb, whose body is empty.
 */
using Lephone.Data;
using System.Windows.Forms;

namespace charger.DAL
{
   public class Initialize
    {

        public static void Initializedb()
        {
        }
    }
}
