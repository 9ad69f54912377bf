/*
 * A pricing plug-in that takes a fixed amount off a service's money once its count reaches a
 * configured threshold for that service. Each rule can be limited to members, to cash customers or
 * apply to both.
 */
using System.Collections.Generic;
using PlugsInInterface;

namespace charger
{
    public class MultiNumberPreferential : IGetInfo, IOperDate
    {
        public string getInfo()
        {
            return "同一服务项目达到设定的钟数时,减去设定的优惠金额";
        }

        public string getName()
        {
            return "多钟打折";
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
            return 5000;
        }

        public ServiceInfo operdate(ServiceInfo s)
        {
            List<multiNumConfigDataType> mulList = multiNumPreferentialConfig.getConfig();
            if (mulList == null) return s;
            multiNumConfigDataType best = null;
            foreach (multiNumConfigDataType config in mulList)
            {
                //1 对会员有效 2 对现金有效 其他 均有效
                if (config.limit == 1 && !s.IsMember || config.limit == 2 && s.IsMember)
                    continue;
                // Only one rule applies: the matching one with the largest threshold not above
                // s.number. With rules of 2 giving 10 off and 3 giving 25 off, a count of 3.5
                // takes 25 off.
                if (config.serviceName == s.ServiceName && s.number >= config.Number
                    && (best == null || config.Number > best.Number))
                    best = config;
            }
            if (best != null)
                s.money -= best.Preferential;
            return s;
        }
    }
}
