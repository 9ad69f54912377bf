/*
 * Passes expense record operations straight through to a data-access object obtained from
 * DalFactory, adding no checks of its own.
 */
using System.Collections.Generic;
using charger.DAL;

namespace charger.BLL
{
    /// <summary>
    /// 业务项目付账BLL
    /// </summary>
    class ExpenseBLL
    {
        IExpense expenseDAL;

        public ExpenseBLL()
        {
            // DalFactory chooses the concrete IExpense implementation each time an ExpenseBLL is
            // built.
            expenseDAL = DalFactory.CreateExpense();
        }

        public void AddRecord(Expense expense)
        {
            expenseDAL.AddExpense(expense);
        }

        public List<Expense> GetAllRecord()
        {
            return expenseDAL.GetAllRecord();
        }

        public void DeleteRecord(long id)
        {
            expenseDAL.DeleteRecord(id);
        }

        public List<Expense> GetRecordById(long id)
        {
            return expenseDAL.GetRecordById(id);
        }
    }
}
