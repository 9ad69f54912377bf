/*
 * Persistent DbEntry entity holding only a service name of up to 512 characters.
 */
using Lephone.Data;
using Lephone.Data.Definition;
using System.Reflection;
using System.Drawing.Design;

namespace charger
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public class UnSaleServiceDataType : DbObject
    {
        [Lephone.Data.Definition.Length(512)]
        public string serviceName { get; set; }
    }
}
