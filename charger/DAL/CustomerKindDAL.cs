/*
 * Implements ICustomerKind over CustomerKind rows through DbEntry. Kinds are looked up either by
 * Id or by the KindName column, and a lookup that finds nothing returns null.
 */
using System.Collections.Generic;
using Lephone.Data;

namespace charger.DAL
{
    class CustomerKindDAL : ICustomerKind
    {
        public void AddCustomerKind(CustomerKind cust)
        {
            DbEntry.Save(cust);
        }

        public bool CheckCustomerKind(string kindName)
        {
            // Reports true when a kind with exactly this name already exists.
            return FindCustomerKindByKindName(kindName) != null;
        }

        public void DeleteCustomerKindByKindId(long kindId)
        {
            CustomerKind kind = FindCustomerKindByKindId(kindId);
            if (kind != null)
            {
                DbEntry.Delete(kind);
            }
        }

        public CustomerKind FindCustomerKindByKindId(long kindId)
        {
            return DbEntry.GetObject<CustomerKind>(CK.K["Id"] == kindId);
        }

        public CustomerKind FindCustomerKindByKindName(string kindName)
        {
            // Matches the KindName column with exact equality.
            return DbEntry.GetObject<CustomerKind>(CK.K["KindName"] == kindName);
        }

        public List<CustomerKind> GetAllCustomerKind()
        {
            return DbEntry.From<CustomerKind>().Where(WhereCondition.EmptyCondition).Select();
        }

        public void ModifyCustomerKind(CustomerKind cust)
        {
            DbEntry.Save(cust);
        }
    }
}
