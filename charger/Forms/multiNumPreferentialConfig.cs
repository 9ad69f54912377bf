/*
 * Reads the stored list of multi-count discount rules, and replaces it as a whole.
 */
using System.Collections.Generic;
using Lephone.Data;

namespace charger
{
    /// <summary>
    /// 多钟打折配置
    /// </summary>
    public static class multiNumPreferentialConfig
    {
        public static List<multiNumConfigDataType> getConfig()
        {
            return DbEntry.From<multiNumConfigDataType>().Where(WhereCondition.EmptyCondition).Select();
        }

        public static void saveConfig(List<multiNumConfigDataType> list)
        {
            // The delete and the re-inserts run in one transaction, so a failure partway leaves
            // the old rules in place.
            DbEntry.UsingTransaction(delegate
            {
                DbEntry.Delete<multiNumConfigDataType>(WhereCondition.EmptyCondition);
                foreach (multiNumConfigDataType dataType in list)
                {
                    // Zeroing Id lets each item be saved as a new row; this changes the caller's
                    // objects in place.
                    dataType.Id = 0;
                    DbEntry.Save(dataType);
                }
            });
        }
    }
}
