// Plays the part of the host program that loads the countstaffPercent plug-in (part 004).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using StaffPercentInterface;

/// <summary>
/// Loads a plug-in assembly from beside the executable, creates an instance of each type that
/// implements IStaffPercentInterface, and hands each one the same two sample work rows. It then
/// prints every row the plug-in returns.
/// </summary>
static class Program
{
    static void Main()
    {
        // The path is built from the base directory, not the working directory, so the DLL must
        // sit next to the program.
        string dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "countstaffPercent.dll");
        foreach (Type t in Assembly.LoadFrom(dll).GetTypes())
        {
            if (!typeof(IStaffPercentInterface).IsAssignableFrom(t)) continue;
            IStaffPercentInterface plugin = (IStaffPercentInterface)Activator.CreateInstance(t);
            List<StaffWorkInfo> rows = new List<StaffWorkInfo>
            {
                new StaffWorkInfo { staffId = "001", service = "足疗", assign = 6, assignMode = 1, assignPercentage = 10,
                                    turn = 4, turnGetMoney = 200, turnMode = 2, turnPercentage = 20 },
                new StaffWorkInfo { staffId = "002", service = "足疗", turn = 2, turnGetMoney = 100, turnMode = 2, turnPercentage = 20 },
            };
            // The count shown adds assign, turn and noturn. The commission is printed with two
            // decimals.
            foreach (StaffWorkInfo w in plugin.countStaffPercentage(rows))
                Console.WriteLine("{0} {1}: {2} 次, 提成 {3:0.00}", w.staffId, w.service, w.assign + w.turn + w.noturn, w.allPercentage);
        }
    }
}
