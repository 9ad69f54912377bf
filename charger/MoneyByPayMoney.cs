/*
 * Works out what a customer gets for a payment: the payment plus bonus money, or a number of bonus
 * valid days. The tiers come from the PresentMoney records that match the customer kind. Each
 * result is turned off by its own SystemSet flag, which is read fresh on every call. Both methods
 * sort the tiers ascending with PresentMoneycomparison and then walk them from the highest
 * threshold down. At each tier they take as many whole multiples of the threshold as fit and pass
 * the remainder on to lower tiers.
 */
using System;
using System.Collections.Generic;
using charger.BLL;

namespace charger
{
    class MoneyByPayMoney
    {
        /// <summary>
        /// 根据收费金额和客户类型Id，取得相应应付金额（给客户的金额）
        /// </summary>
        /// <param name="payMoney">实付金额</param>
        /// <param name="customerKindId">客户类型Id</param>
        /// <returns></returns>
        public static double getMoneyByPayMoney(double payMoney,long customerKindId)
        {
            // When bonus money is disabled, the payment is returned as is.
            SystemSet senv = new SystemSet();
            if (senv.IsPresentMoney)
            {
                charger.BLL.PresentMoneyBLL logic = new PresentMoneyBLL();
                List<charger.PresentMoney> sortedPresentMoney = new List<charger.PresentMoney>();


                //取得客户所属类型的赠送金额
                foreach (charger.PresentMoney rec in logic.GetAllRecord())
                {
                    if (rec.customerKindId == customerKindId)
                    {
                        sortedPresentMoney.Add(rec);

                    }
                }

                PresentMoneycomparison compare = new PresentMoneycomparison();
                // Sorting ascending means the reverse loop below visits the largest threshold
                // first.
                sortedPresentMoney.Sort(compare.Compare);

                double money = payMoney;

                double interval = payMoney;

                // Greedy example: with tiers 100 giving 20 and 50 giving 5, a payment of 260 takes
                // 2×100 for +40 (remainder 60), then 1×50 for +5 (remainder 10). The result is
                // 305; a remainder below the smallest threshold earns nothing.
                for (int i = sortedPresentMoney.Count - 1; i >= 0; i--)
                {
                    if (interval >= sortedPresentMoney[i].reachMoney)//当剩余金额大于等于该种类客户某级别金额
                    {
                        money += (int)(interval / sortedPresentMoney[i].reachMoney) * sortedPresentMoney[i].presentMoney;
                        interval -= (int)(interval / sortedPresentMoney[i].reachMoney) * sortedPresentMoney[i].reachMoney;
                    }

                }

                return money;
            }
            else
            {
                return payMoney;
            }
        }


        /// <summary>
        /// 根据收费金额和客户类型Id，取得相应赠送的有效天数
        /// 允许赠送时间则读取数据库数据，不允许为0
        /// 数据库没有，但赠送时间也为0
        /// </summary>
        /// <param name="payMoney">实付金额</param>
        /// <param name="customerKindId">客户类型Id</param>
        /// <returns></returns>
        public static double getTimeByPayMoney(double payMoney, long customerKindId)
        {
            SystemSet senv = new SystemSet();
            // Returns 0 days whenever valid-time bonuses are disabled, whatever the tiers hold.
            if (senv.isUseUsefulTime)
            {
                double getUsefulDay = 0;
                charger.BLL.PresentMoneyBLL logic = new PresentMoneyBLL();
                List<charger.PresentMoney> sortedPresentMoney = new List<charger.PresentMoney>();


                //取得客户所属类型的赠送时间
                foreach (charger.PresentMoney rec in logic.GetAllRecord())
                {
                    if (rec.customerKindId == customerKindId)
                    {
                        sortedPresentMoney.Add(rec);

                    }
                }

                PresentMoneycomparison compare = new PresentMoneycomparison();
                sortedPresentMoney.Sort(compare.Compare);

                double interval = payMoney;

                // Same greedy walk, but it accumulates usefulDay. With tiers 100 giving 30 days
                // and 50 giving 10, a payment of 260 yields 2×30 + 1×10 = 70 days.
                for (int i = sortedPresentMoney.Count - 1; i >= 0; i--)
                {
                    if (interval >= sortedPresentMoney[i].reachMoney)//当剩余金额大于等于该种类客户某级别金额
                    {
                        getUsefulDay += (int)(interval / sortedPresentMoney[i].reachMoney) * sortedPresentMoney[i].usefulDay;
                        interval -= (int)(interval / sortedPresentMoney[i].reachMoney) * sortedPresentMoney[i].reachMoney;
                    }
                }

                return getUsefulDay;
            }
            else
            {
                return 0;
            }
        }
    }

    /// <summary>
    /// Orders tiers ascending by reachMoney. Ties return 0, and List.Sort is not stable, so tiers
    /// with equal thresholds end up in no defined order.
    /// </summary>
    public class PresentMoneycomparison : IComparer<charger.PresentMoney>	
    {

        public int Compare(charger.PresentMoney x, charger.PresentMoney y)
        { 
            if(x.reachMoney<y.reachMoney)
                return -1; 
            else if(x.reachMoney==y.reachMoney)
                return 0;
            else 
                return 1;
        }

   
 
    }
}
