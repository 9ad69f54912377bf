/*
 * A plug-in that raises the money to the next whole number when it has a fraction.
 */
using System;
using PlugsInInterface;
namespace charger
{
    public class roundingMoneyMax : IGetInfo,IOperDate
    {
        public string getInfo()
        {
            return "调整金额的格式，小数点后有小数时进为整数";
        }

        public string getName()
        {
            return "金额向上取整";
        }

        public int getPriority()
        {
            return 10000;
        }

        public string getVersions()
        {
            return "c#.1.000";
        }

        public void Opertion()
        {
        }

        public PlugsInInterface.ServiceInfo operdate(PlugsInInterface.ServiceInfo s)
        {
            // Math.Ceiling: 12.01 gives 13, 12.0 stays as it is, and −12.5 gives −12.
            s.money = Math.Ceiling(s.money);
            return s;
        }
    }
}
