/*
 * Loads and replaces the whole UnSaleServiceDataType list. Saving deletes every stored row and
 * writes the given list back, all within one DbEntry transaction.
 */
using System.Collections.Generic;
using Lephone.Data;
using Lephone.Data.Definition;
namespace charger
{
   public static class UnSaleServiceConfig
    {

        public static List<UnSaleServiceDataType> getConfig()
        {
            return DbEntry.From<UnSaleServiceDataType>().Where(WhereCondition.EmptyCondition).Select();
        }

        public static void saveConfig(List<UnSaleServiceDataType> list)
        {
            DbEntry.UsingTransaction(
    delegate
    {
        DbEntry.Delete<UnSaleServiceDataType>(WhereCondition.EmptyCondition);
        foreach (UnSaleServiceDataType dataType in list)
        {
            // Id is zeroed so each entry is saved as a new row after the delete.
            dataType.Id = 0;
            DbEntry.Save(dataType);
        }
    });
        }
    }
}
