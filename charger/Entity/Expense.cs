/*
 * A stored money record holding an amount, time text, description, user name and an isExpense
 * flag; the DbObject base supplies Id. The five-argument constructor leaves Id at its default. The
 * six-argument one sets Id for a record that already has one.
 */
using Lephone.Data.Definition;
using System.Reflection;
using Lephone.Data;

namespace charger
{
    [Obfuscation(ApplyToMembers = true, Feature = "renaming")]
    public class Expense : DbObject
    {
        public double money;
        /// <summary>
        /// Length(512) sets the mapped size of each string column to 512.
        /// </summary>
        [Length(512)]
        public string time;
        [Length(512)]
        public string description;
        [Length(512)]
        public string userName;
        public bool isExpense;

        public Expense() { }
        public Expense(double _money, string _time, string _description, string _userName, bool _isExpense)
        {
            this.money = _money;
            this.time = _time;
            this.description = _description;
            this.userName = _userName;
            this.isExpense = _isExpense;
        }

        public Expense(long _recordId, double _money, string _time, string _description, string _userName, bool _isExpense)
        {
            this.Id = _recordId;
            this.money = _money;
            this.time = _time;
            this.description = _description;
            this.userName = _userName;
            this.isExpense = _isExpense;
        }
    }
}
