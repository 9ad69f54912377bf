/*
 * Static DbEntry access to TotalPresentagePay rows: listing them, optionally ordered by count,
 * testing for an existing row, and saving or deleting one.
 */
using System.Collections.Generic;
using System.Linq;
using Lephone.Data;
using charger.Model;

namespace charger.DAL
{
   public static class TotalPresentagePayDal
    {
       public static List<TotalPresentagePay> GetAll()
       {
           return DbEntry.From<TotalPresentagePay>().Where(WhereCondition.EmptyCondition).Select();
       }

       public static List<TotalPresentagePay> GetAllByCount()
       {
           return DbEntry.From<TotalPresentagePay>().Where(WhereCondition.EmptyCondition).OrderBy("count").Select();
       }

       public static bool IsExist(TotalPresentagePay tpp)
       {
           // A row counts as existing when it matches both ServiceKindId and count; other fields
           // are ignored, and all matches are loaded only to be counted.
           WhereCondition wc = CK.K["ServiceKindId"] == tpp.ServiceKindId && CK.K["count"] == tpp.count;
           return DbEntry.From<TotalPresentagePay>().Where(wc).Select().Count > 0;
                
       }

       public static void Add(TotalPresentagePay tpp)
       {
         DbEntry.Save(tpp);
       }

       public static void Del(TotalPresentagePay tpp)
       {
         DbEntry.Delete(tpp);
       }
    }
}
