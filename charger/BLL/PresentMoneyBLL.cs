/*
 * Passes present-money records straight through to an IPresentMoney data-access object that
 * DalFactory creates once per instance. Each method forwards its arguments and result unchanged,
 * so the existence check, the deletes and the full load behave exactly as that implementation
 * does.
 */
using System.Collections.Generic;
using charger.Model;
using charger.DAL;
using System.Windows.Forms;

namespace charger.BLL
{
    class PresentMoneyBLL
    {
        IPresentMoney presentDAL_;

        public PresentMoneyBLL()
        {
            // Every method below uses this one instance.
            presentDAL_ = DalFactory.CreatePresentMoney();
        }

        public void addrecord(PresentMoney record)
        {
            presentDAL_.addrecord(record);
        }

        public bool IsRecordExist(long customerKindId, double reachMoney)
        {
            return presentDAL_.IsRecordExist(customerKindId, reachMoney);
        }
        public void DeleteRecord(string customerKind, double reachMoney)
        {
            presentDAL_.DeleteRecord(customerKind, reachMoney);
        }
        //一次加载出会员特惠设定界面
        public List<PresentMoney> GetAllRecord()
        {
            return presentDAL_.GetAllRecord();
        }
        public void DeleteRecordByCustomerkindId(long customerKindId)
        {
            presentDAL_.DeleteRecordByCustomerkindId(customerKindId);
        }
    }
}
