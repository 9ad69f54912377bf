/*
 * Loads and replaces the whole timeout configuration table through DbEntry.
 */
using System.Collections.Generic;
using charger;
using Lephone.Data;

namespace charger
{
    public static class TimeOutConfig
    {
        /// <summary>
        /// 获取配置
        /// </summary>
       public static List<TimeOutSetDataType> getConfig() 
        {
            return DbEntry.From<TimeOutSetDataType>().Where(WhereCondition.EmptyCondition).Select();
        }
        public static void saveConfig(List<TimeOutSetDataType> list) 
        {
            // Deleting every row and saving the list happen in one transaction, so a failure
            // leaves the previous set in place.
            DbEntry.UsingTransaction(()=>{
                DbEntry.Delete<TimeOutSetDataType>(WhereCondition.EmptyCondition);
                foreach (TimeOutSetDataType it in list)
                {
                    // Resetting Id to 0 makes Save insert each entry as a new row rather than
                    // update the deleted one.
                    it.Id = 0;
                    DbEntry.Save(it);
                }
            });
        }
    }
}
