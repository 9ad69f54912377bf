/*
 * Builds the ordered chain of pricing plug-ins and runs a charge through it. The constructor reads
 * each plug-in's on/off switch from SystemSet. It then instantiates every concrete IOperDate class
 * in the executing assembly whose simple name is switched on, and sorts them by ascending
 * getPriority. CountMoney passes a ServiceInfo through the plug-ins in that order, each plug-in
 * receiving the previous one's result.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using PlugsInInterface;

namespace charger
{
    /// <summary>
    /// 插件管理:找出程序中的计费插件,按系统设置启用,按优先级从小到大依次计算
    /// </summary>
    public class PlugsAdmin
    {
        private List<IOperDate> plugs = new List<IOperDate>();

        public PlugsAdmin()
        {
            SystemSet st = new SystemSet();
            Dictionary<string, bool> used = new Dictionary<string, bool>();
            used.Add("CountNumer", st.IsUseCountNum);
            used.Add("UnSaleService", st.IsUseUnSaleService);
            used.Add("MultiNumberPreferential", st.IsUseMultiNumberPreferential);
            used.Add("TimeSale", st.IsUseTimeSale);
            used.Add("roundingMoneyMin", st.IsUseRoundingMoneyMin);
            used.Add("roundingMoneyMax", st.IsUseRoundingMoneyMax);
            used.Add("roundingMoneyHalf", st.IsUseRoundingMoneyHalf);
            foreach (Type t in Assembly.GetExecutingAssembly().GetTypes())
            {
                // Matching is on t.Name, compared exactly as spelled in the keys above; a class
                // with an unlisted name is never loaded. Activator.CreateInstance needs a public
                // parameterless constructor, and any exception it raises escapes the constructor.
                if (typeof(IOperDate).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract
                    && used.ContainsKey(t.Name) && used[t.Name])
                    plugs.Add((IOperDate)Activator.CreateInstance(t));
            }
            // List.Sort is not stable, so plug-ins with equal priority run in no guaranteed
            // relative order.
            plugs.Sort(delegate(IOperDate a, IOperDate b) { return a.getPriority().CompareTo(b.getPriority()); });
        }

        public ServiceInfo CountMoney(ServiceInfo s)
        {
            // With no enabled plug-ins, s is returned unchanged.
            foreach (IOperDate plug in plugs)
                s = plug.operdate(s);
            return s;
        }
    }
}
