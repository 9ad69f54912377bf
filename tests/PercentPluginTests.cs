/*
 * Writes a tiered percentage config into a fresh temp working directory, runs the plugin over two
 * staff records of one service, and checks the raised percentages and totals. The working
 * directory is switched only for the test and restored afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using StaffPercentInterface;
using Xunit;

namespace charger.Tests
{
    public class PercentPluginTests
    {
        [Fact]
        public void TierReachedRaisesPercentagesAndModesCountDifferently()
        {
            string dir = Path.Combine(Path.GetTempPath(), "percent-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string old = Directory.GetCurrentDirectory();
            // The config file is written by relative path, so the current directory must be the
            // empty temp folder before writing and running the plugin.
            Directory.SetCurrentDirectory(dir);
            try
            {
                File.WriteAllText("percentconfig.xml",
                    "<countPercentConfig><DataTypeList>" +
                    "<countPercentConfigDataType ServiceName=\"足疗\" Number=\"5\" extended=\"5\" />" +
                    "<countPercentConfigDataType ServiceName=\"足疗\" Number=\"10\" extended=\"10\" />" +
                    "<countPercentConfigDataType ServiceName=\"推拿\" Number=\"1\" extended=\"50\" />" +
                    "</DataTypeList></countPercentConfig>");
                // Assign 6 plus turn 4 gives 10, matching the Number 10 tier; mode 1 yields 6 x 20
                // = 120, mode 2 yields 30% of 200 = 60.
                var busy = new StaffWorkInfo { staffId = "1", service = "足疗", assign = 6, assignMode = 1, assignPercentage = 10,
                                               turn = 4, turnGetMoney = 200, turnMode = 2, turnPercentage = 20 };
                var idle = new StaffWorkInfo { staffId = "2", service = "足疗", turn = 2, turnGetMoney = 100, turnMode = 2, turnPercentage = 20 };
                IStaffPercentInterface plugin = new countstaffPercent.countstaffPercent();
                plugin.countStaffPercentage(new List<StaffWorkInfo> { busy, idle });

                // 10 services reach the tier of 10 (+10), not the one of 5 nor the other service's
                Assert.Equal(20, busy.assignPercentage);
                Assert.Equal(30, busy.turnPercentage);
                // mode 1: count x value; otherwise value % of the money
                Assert.Equal(6 * 20 + 0.30 * 200, busy.allPercentage, 6);
                // 2 services reach no tier
                Assert.Equal(20, idle.turnPercentage);
                Assert.Equal(20, idle.allPercentage, 6);
            }
            finally
            {
                // Restoring the directory keeps later tests out of the temp folder, which stays on
                // disk.
                Directory.SetCurrentDirectory(old);
            }
        }
    }
}
