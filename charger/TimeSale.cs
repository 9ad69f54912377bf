/*
 * Implements IOperDate and IGetInfo to discount a service's money when its time span falls inside
 * a configured period for that service name. operdate reads the configuration list, subtracts
 * number times sales for each matching entry, and returns the same ServiceInfo.
 */
using System;
using System.Collections.Generic;
using PlugsInInterface;

namespace charger
{
    public class TimeSale : IOperDate, IGetInfo
    {
        #region IGetInfo 成员

        public string getInfo()
        {
            return "根据设置的优惠时段,计算应收金额";
        }

        #endregion

        #region IOperDate 成员

        public string getName()
        {
            return "时段优惠";
        }

        public string getVersions()
        {
            return "c#.1.000";
        }

        public void Opertion()
        {
        }

        public int getPriority()
        {
            return 7000;
        }

        public ServiceInfo operdate(ServiceInfo s)
        {
            List<timeSaleConfigDataType> timeConfigList = timeSaleConfig.getConfig();
            if (timeConfigList == null) return s;
            foreach (timeSaleConfigDataType config in timeConfigList)
            {
                // Only the time of day is compared, so dates are ignored: 09:00–10:00 matches an
                // 08:00–12:00 entry, and every matching entry subtracts again.
                if (s.ServiceName == config.serviceName && s.TimeFrom.TimeOfDay >= config.start.TimeOfDay && s.TimeTo.TimeOfDay <= config.end.TimeOfDay)
                {
                    s.money -= s.number * config.sales;
                }
            }
            return s;
        }

        #endregion
    }
}
