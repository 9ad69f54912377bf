/*
 * Database entity for one service record in the ServiceState table, with public fields as its
 * columns. They hold the serial, staff, service, times, pricing, and whether the service has
 * ended.
 */
using System;
using System.Reflection;
using Lephone.Data.Definition;
using Lephone.Data;

namespace charger
{
    [DbTable("ServiceState")]
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public class ServiceState : DbObject
    {
        public int Serial ;
        public long recordId ;
        public string serviceName ;
        public double time ;
        public int chargerMode;
        public double serviceTime;
        public double money ;
        public double price ;
        public double agio;
        public long serviceId;
        public string staffId;
        public int serviceMode;
        public DateTime StartTime;
        public DateTime EndTime;
        public bool isEnd;

        public ServiceState()
        {
        }

        /// <summary>
        /// Fills only the serial, service id, staff, mode, time, and end-flag fields; recordId,
        /// serviceName, time, chargerMode, serviceTime, and the money fields keep their defaults.
        /// </summary>
        public ServiceState(int _Serial, long _serviceId, string _staffId, int _serviceMode, DateTime _StartTime, DateTime _EndTime, bool _isEnd)
        {
            Serial = _Serial;
            serviceId = _serviceId;
            staffId = _staffId;
            serviceMode = _serviceMode;
            StartTime = _StartTime;
            EndTime = _EndTime;
            isEnd = _isEnd;
        }
    }
}
