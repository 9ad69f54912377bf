/*
 * Rounds the money to the nearest half unit.
 */
using System;
using PlugsInInterface;
namespace charger
{
    public class roundingMoneyHalf : IGetInfo,IOperDate
    {
        public string getInfo()
        {
            return "调整金额的格式，精确到0.5元";
        }

        public string getName()
        {
            return "金额精确到0.5";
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
            // Doubling, rounding to a whole number and halving gives steps of 0.5: 12.2 becomes
            // 24.4, then 24, then 12.0. A tie such as 12.25 becomes 24.5, is rounded away from
            // zero to 25, and ends as 12.5.
            s.money = Math.Round(s.money * 2, MidpointRounding.AwayFromZero) / 2;
            return s;
        }
    }
}
