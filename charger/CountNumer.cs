/*
 * Plug-in step that turns a service's start and end times into a billable count and charge. It
 * measures the elapsed minutes and finds the timeout allowance configured for the service's name.
 * When the leftover minutes exceed that allowance, the count is rounded up by a whole unit in mode
 * 1 and by half an hour otherwise.
 */
using System.Collections.Generic;
using PlugsInInterface;
using charger;

namespace charger
{
    public class CountNumer : IGetInfo, IOperDate
    {

        public string getInfo()
        {
            return "根据项目单独设置的超时限制,计算小时次数";
        }

        public string getName()
        {
            return "计算小时次数";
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
            return 1000;
        }

        /// <summary>
        /// If the config list is null, only Time is updated. If no entry matches the name, number
        /// keeps its incoming value, but money is still recomputed from it. A later matching entry
        /// overrides an earlier one.
        /// </summary>
        public ServiceInfo operdate(ServiceInfo s)
        {
            List<TimeOutSetDataType> LimitList = TimeOutConfig.getConfig();
            s.Time = (s.TimeTo - s.TimeFrom).TotalMinutes;

            if (LimitList == null)
                return s;

            double LimitTime;
            if (s.chargerMode == 1)
            {              
                LimitTime = 0;
                foreach (TimeOutSetDataType config in LimitList)
                {
                    if (config.name == s.ServiceName)
                    {
                        LimitTime = config.TimeOut;
                        // Example: 100 minutes with serviceTime 30 and a 5-minute allowance gives
                        // 3 units, with 10 minutes left over; 10 > 5, so the count becomes 4.
                        s.number = (int)(s.Time / s.serviceTime);
                        if (s.Time - s.number * s.serviceTime > LimitTime)
                        {
                            s.number++;
                        }
                    }
                }
                s.money = s.price * s.number * (s.agio / 100);
            }
            else
            { 
              LimitTime = 0;
              foreach (TimeOutSetDataType config in LimitList)
              {
                  if (config.name == s.ServiceName)
                  {
                      LimitTime = config.TimeOut;
                      // Example: 130 minutes gives 2 hours, and the 10 leftover minutes beyond a
                      // 5-minute allowance add 0.5, so the count is 2.5.
                      s.number = (int)(s.Time / 60);
                      if (s.Time - s.number * 60 > LimitTime)
                          s.number =s.number + 0.5;
                  }                     
              }
              s.money = s.price * s.number *(s.agio / 100);                         
            }

            return s;
        }
    }
}
