using System;
using System.Collections.Generic;
using StaffPercentInterface;

namespace countstaffPercent
{
    public class countstaffPercent : IStaffPercentInterface
    {
        public List<StaffWorkInfo> countStaffPercentage(List<StaffWorkInfo> staffWorkInfo)
        {
            foreach (StaffWorkInfo item1 in staffWorkInfo)
            {
                countPercentConfig config = countPercentConfig.LoadConfig("percentconfig.xml");

                #region 过滤无用类型
                for (int j = 0; j < config.DataTypeList.Count; j++)
                {
                    if (item1.service != config.DataTypeList[j].ServiceName)
                    {
                        config.DataTypeList.RemoveAt(j);
                        j--;
                    }
                }
                #endregion

                dateTypeSort timeSort = new dateTypeSort();
                config.DataTypeList.Sort(timeSort.Compare);

                #region 计算提成百分比
                double calcalNumber = item1.assign + item1.noturn + item1.turn;


                for (int j = config.DataTypeList.Count - 1; j >= 0; j--)
                {
                    if (calcalNumber >= config.DataTypeList[j].Number)
                    {
                        item1.assignPercentage += config.DataTypeList[j].extended;
                        item1.noturnPercentage += config.DataTypeList[j].extended;
                        item1.turnPercentage += config.DataTypeList[j].extended;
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

        private class dateTypeSort : System.Collections.Generic.IComparer<countPercentConfigDataType>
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
