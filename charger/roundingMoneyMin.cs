/*
 * A plug-in that drops the fraction from a ServiceInfo's money, describing itself through IGetInfo
 * and making the change in operdate.
 */
using PlugsInInterface;
namespace charger
{
    public class roundingMoneyMin : IGetInfo,IOperDate
    {
        public string getInfo()
        {
            return "调整金额的格式，舍弃小数点后的小数";
        }

        public string getName()
        {
            return "金额向下取整";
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
            // The int cast truncates toward zero, so 12.7 becomes 12 and -12.7 becomes -12.
            s.money = (int)s.money;
            return s;
        }
    }
}
