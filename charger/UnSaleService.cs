/*
 * A pricing plug-in for services on the no-discount list. It sets agio to 100 and recomputes money
 * as price times number, e.g. 80 × 1.5 = 120, which drops any earlier discount.
 */
using System.Collections.Generic;
using PlugsInInterface;

namespace charger
{
    public class UnSaleService : IGetInfo, IOperDate
    {
        public string getInfo()
        {
            return "设置为不打折的服务项目,按原价计算应收金额";
        }

        public string getName()
        {
            return "不打折项目";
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
            return 2000;
        }

        public ServiceInfo operdate(ServiceInfo s)
        {
            List<UnSaleServiceDataType> unSaleList = UnSaleServiceConfig.getConfig();
            // A null or empty list leaves the service unchanged; duplicate names just repeat the
            // same assignment.
            if (unSaleList == null) return s;
            foreach (UnSaleServiceDataType config in unSaleList)
            {
                if (config.serviceName == s.ServiceName)
                {
                    s.agio = 100;
                    s.money = s.price * s.number;
                }
            }
            return s;
        }
    }
}
