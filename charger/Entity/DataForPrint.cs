/*
 * Receipt and scoring contracts: DataForPrint carries header fields, display flags, a total and a
 * list of chargeInfoForPrint lines to an IPrint implementation, which can also take a receipt as
 * plain text lines. ScoreStrategy maps a ChargeInfo to a points value.
 */
using System;
using System.Collections.Generic;

namespace charger
{
    /// <summary>
    /// 小票数据；costkind 1 消费，2 充值，3 开卡
    /// </summary>
    public class DataForPrint
    {
        public bool isMember;
        public bool ShowCharger;
        public bool ShowTime;
        public int costkind;
        public DateTime Time;
        public string userName;
        public string cardNo;
        public string customerName;
        public string CustomerKind;
        public string Caption;
        public string firstLine;
        public string lastLine;
        /// <summary>
        /// No constructor creates this list, so it is null until a caller assigns one.
        /// </summary>
        public List<chargeInfoForPrint> chargeInfo;
        public double Money;
    }

    /// <summary>
    /// 小票上的一条收费明细
    /// </summary>
    public class chargeInfoForPrint
    {
        public string serviceKindName;
        public string staff;
        public string mode;
        public string appraisai;
        public double price;
        public double Number;
        public double money;
    }

    public interface IPrint
    {
        void printDetail(DataForPrint data);
        void printDetail(List<string> record);
    }

    /// <summary>
    /// 积分计算策略
    /// </summary>
    public interface ScoreStrategy
    {
        double GetScore(ChargeInfo ci);
    }
}
