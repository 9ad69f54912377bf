/*
 * Computes commission for a list of staff records in two passes, updating the list in place and
 * returning it. The first pass adds to all three percentages of each record the amount of the
 * highest tier for that record's service that its combined count reaches. CountStaffPercentage
 * then combines counts or money with those percentages into a total.
 */
using System;
using System.Collections.Generic;
using StaffPercentInterface;

namespace countstaffPercent
{
    public class countstaffPercent : IStaffPercentInterface
    {
        public List<StaffWorkInfo> countStaffPercentage(List<StaffWorkInfo> staffWorkInfo)
        {
            foreach (StaffWorkInfo staffWork in staffWorkInfo)
            {
                // The file is loaded again for each record because the filter below removes
                // entries from the loaded list.
                countPercentConfig config = countPercentConfig.LoadConfig("percentconfig.xml");

                #region 过滤无用类型
                for (int j = 0; j < config.DataTypeList.Count; j++)
                {
                    if (staffWork.service != config.DataTypeList[j].ServiceName)
                    {
                        // Decrementing j keeps the loop on the entry that moved into slot j.
                        config.DataTypeList.RemoveAt(j);
                        j--;
                    }
                }
                #endregion

                dataTypeSort numberSort = new dataTypeSort();
                config.DataTypeList.Sort(numberSort.Compare);

                #region 计算提成百分比
                double totalNumber = staffWork.assign + staffWork.noturn + staffWork.turn;


                // Scanning the ascending list from its end picks the highest threshold reached.
                // For example, tiers 10 and 20 with a total of 15 skip 20 and apply 10. A total
                // below every threshold adds nothing. Because of +=, existing percentages are
                // raised, not replaced.
                for (int j = config.DataTypeList.Count - 1; j >= 0; j--)
                {
                    if (totalNumber >= config.DataTypeList[j].Number)
                    {
                        staffWork.assignPercentage += config.DataTypeList[j].extended;
                        staffWork.noturnPercentage += config.DataTypeList[j].extended;
                        staffWork.turnPercentage += config.DataTypeList[j].extended;
                        break;
                    }
                }

                #endregion

            }
            CountStaffPercentage(staffWorkInfo);
            return staffWorkInfo; 
        }

        public string getInfo()
        {
            throw new NotImplementedException();
        }

        public void CountStaffPercentage(List<StaffWorkInfo> staffWorkList)
        {
            foreach (var staffWork in staffWorkList)
            {
                staffWork.allPercentage = 0;

                // Mode 1 pays per item: assign 5 at percentage 2 gives 10. Any other mode takes a
                // percent of the money: 3 of 200 gives 6. The two blocks below do the same for
                // turn and noturn.
                if (staffWork.assignMode == 1)
                {
                    staffWork.allPercentage += (staffWork.assign * staffWork.assignPercentage);
                }
                else
                {
                    staffWork.allPercentage += ((staffWork.assignPercentage / 100) * staffWork.assignGetMoney);
                }

                if (staffWork.turnMode == 1)
                {
                    staffWork.allPercentage += (staffWork.turn * staffWork.turnPercentage);
                }
                else
                {
                    staffWork.allPercentage += ((staffWork.turnPercentage / 100) * staffWork.turnGetMoney);
                }

                if (staffWork.noturnMode == 1)
                {
                    staffWork.allPercentage += (staffWork.noturn * staffWork.noturnPercentage);
                }
                else
                {
                    staffWork.allPercentage += ((staffWork.noturnPercentage / 100) * staffWork.noturnGetMoney);
                }
            }
        }

        /// <summary>
        /// Orders tiers by ascending Number. List.Sort is unstable, so tiers with equal Number have
        /// no fixed order.
        /// </summary>
        private class dataTypeSort : IComparer<countPercentConfigDataType>
        {
            public int Compare(countPercentConfigDataType x, countPercentConfigDataType y)
            {
                if (x.Number > y.Number)
                {
                    return 1;
                }
                else if (x.Number < y.Number)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }
    }
}
