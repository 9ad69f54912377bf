/*
 * Saves and lists TurnInMoney records through DbEntry for the ITurnInMoney interface, with one
 * save per record and an unfiltered select.
 */
using System.Collections.Generic;
using System.Data;
using Lephone.Data;

namespace charger.DAL
{
    class TurnInMoneyDAL : ITurnInMoney
    {
        public TurnInMoneyDAL(){ }

        public void AddRecord(TurnInMoney record)
        {
            DbEntry.Save(record);
        }

        public List<TurnInMoney> GetAllRecord()
        {
            // EmptyCondition applies no filter, so every stored record is returned.
            return DbEntry.From<TurnInMoney>().Where(WhereCondition.EmptyCondition).Select();
        }
    }


    
}
