/*
 * Saves, lists, deletes and finds Expense records through the DbEntry API, selecting single
 * records by the Id column.
 */
using System.Collections.Generic;
using System.Linq;
using Lephone.Data;
namespace charger.DAL
{
    class ExpenseDAL : IExpense
    {
        public void AddExpense(Expense expense)
        {
            DbEntry.Save(expense);
        }
        public List<Expense> GetAllRecord()
        {
            // EmptyCondition applies no filter, so every expense row is returned.
            return DbEntry.From<Expense>().Where(WhereCondition.EmptyCondition).Select();
        }
        public void DeleteRecord(long id)
        {
            Expense expense = DbEntry.GetObject<Expense>(CK.K["Id"] == id);
            // An id with no matching record is ignored rather than raising an error.
            if (expense != null)
            {
                DbEntry.Delete(expense);
            }
        }
        public List<Expense> GetRecordById(long id)
        {
            return DbEntry.From<Expense>().Where(CK.K["Id"] == id).Select();
        }
    }
}
