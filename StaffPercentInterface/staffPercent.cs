/*
 * Holds one staff member's work figures for one service and declares an interface whose
 * implementations describe themselves and compute percentages over a list of these records.
 */
namespace StaffPercentInterface{
    using System.Collections.Generic;
    public class StaffWorkInfo{
        public string staffId;
        public string service;
        /// <summary>
        /// Assign, turn and noturn each have an amount, a money figure, an int mode and a
        /// percentage, all starting at zero.
        /// </summary>
        public double assign = 0;
        public double assignGetMoney = 0;
        public double turn = 0;
        public double turnGetMoney = 0;
        public double noturn = 0;
        public double noturnGetMoney = 0;
        public int assignMode = 0;
        public double assignPercentage = 0;
        public int turnMode = 0;
        public double turnPercentage = 0;
        public int noturnMode = 0;
        public double noturnPercentage = 0;
        public double allPercentage =0;
    }
    public interface IStaffPercentInterface{
        string getInfo();
        /// <summary>
        /// Takes a list of records and returns a list.
        /// </summary>
        List<StaffWorkInfo> countStaffPercentage(List<StaffWorkInfo> staffWorkInfo);
    }
}
