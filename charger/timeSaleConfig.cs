/*
 * Reads the full timeSaleConfigDataType list and replaces it wholesale. saveConfig clears every
 * stored row, then saves each given entry, all inside one DbEntry transaction, so an empty list
 * leaves the table empty.
 */
using System.Collections.Generic;
using Lephone.Data;
using Lephone.Data.Definition;
namespace charger
{
   public static class timeSaleConfig
    {

        public static List<timeSaleConfigDataType> getConfig()
        {

            return DbEntry.From<timeSaleConfigDataType>().Where(WhereCondition.EmptyCondition).Select();
        }

        public static void saveConfig(List<timeSaleConfigDataType> list)
        {

            DbEntry.UsingTransaction(
               delegate
               {
                   DbEntry.Delete<timeSaleConfigDataType>(WhereCondition.EmptyCondition);
                   foreach (timeSaleConfigDataType dataType in list)
                   {
                       // Zeroing Id makes each entry save as a fresh row after the clear.
                       dataType.Id = 0;
                       DbEntry.Save(dataType);
                   }

               });
        }
    }
}
