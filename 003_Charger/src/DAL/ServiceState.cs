using System.Reflection;
using Lephone.Data.Definition;
using Lephone.Util.Text;
using Lephone.Data.Common;
using Lephone.Data;

namespace charger
{
    [DbTable("ServiceState")]
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public class ServiceState : DbObject
    {
        public int serial ;
        public long recordId ;
        public string serviceName ;
        public double time ;
        public int chargerMode;
        public double serviceTime;
        public double money ;
        public double price ;
        public double agio;

        public ServiceState()
        {
        }
    }
}
