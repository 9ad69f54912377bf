/*
 * Compares customers by the days left until their next birthday, so the soonest birthday sorts
 * first.
 */
using System;

namespace charger
{
    /// <summary>
    /// 按生日先后排列即将过生日的会员
    /// </summary>
    public class customersort
    {
        public int Compare(Customer x, Customer y)
        {
            return Days(x.birthday).CompareTo(Days(y.birthday));
        }

        private static int Days(DateTime birthday)
        {
            DateTime today = DateTime.Today;
            // A 29 February birthday becomes the 28th in a non-leap year, which avoids building an
            // invalid date.
            int day = Math.Min(birthday.Day, DateTime.DaysInMonth(today.Year, birthday.Month));
            DateTime next = new DateTime(today.Year, birthday.Month, day);
            if (next < today)
            {
                next = next.AddYears(1);
            }
            return (next - today).Days;
        }
    }
}
