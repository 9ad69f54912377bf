/*
 * Implements ICustomer over Customer rows through DbEntry. Each text search is an exact equality
 * match on one column and returns a list, which may be empty. Updates by card number copy the
 * stored row's Id onto the given object, so the save replaces that row. Card changes and deletes
 * act on every row with the card number.
 */
using System.Collections.Generic;
using Lephone.Data;

namespace charger.DAL
{
    class CustomerDAL : ICustomer
    {
        public void AddCustomer(Customer customer)
        {
            DbEntry.Save(customer);
        }

        public List<Customer> GetAllCustomer()
        {
            return DbEntry.From<Customer>().Where(WhereCondition.EmptyCondition).Select();
        }

        /// <summary>
        /// Shared helper for the string searches, where column is the mapped column name compared
        /// with ==.
        /// </summary>
        List<Customer> FindBy(string column, string value)
        {
            return DbEntry.From<Customer>().Where(CK.K[column] == value).Select();
        }

        public List<Customer> FindCustomerByName(string customerName) { return FindBy("customerName", customerName); }
        public List<Customer> FindCustomerByCardNo(string cardNo) { return FindBy("cardNo", cardNo); }
        public List<Customer> FindCustomerByPhone(string phone) { return FindBy("phone", phone); }
        public List<Customer> FindCustomerByCompany(string company) { return FindBy("company", company); }
        public List<Customer> FindCustomerByAddress(string address) { return FindBy("address", address); }
        /// <summary>
        /// This search matches the column named "other".
        /// </summary>
        public List<Customer> FindCustomerByOthers(string others) { return FindBy("other", others); }
        /// <summary>
        /// Customer kind is compared as a long, so this query cannot use the string-only FindBy
        /// helper.
        /// </summary>
        public List<Customer> FindCustomerByCustomerKind(long customerKindId) { return DbEntry.From<Customer>().Where(CK.K["customerKindId"] == customerKindId).Select(); }

        public void ModifyCustomerByCardNo(Customer customer)
        {
            Customer old = DbEntry.GetObject<Customer>(CK.K["cardNo"] == customer.cardNo);
            // Copying the stored Id makes Save update the existing row with every field of the
            // given object. A customer with this card number must already exist, because a null
            // result here throws.
            customer.Id = old.Id;
            DbEntry.Save(customer);
        }

        public void ChangeCardNo(string oldCardNo, string newCardNo)
        {
            foreach (Customer customer in FindCustomerByCardNo(oldCardNo))
            {
                customer.cardNo = newCardNo;
                DbEntry.Save(customer);
            }
        }

        public void DeleteCustomerByCardNo(string cardNo)
        {
            foreach (Customer customer in FindCustomerByCardNo(cardNo))
            {
                DbEntry.Delete(customer);
            }
        }
    }
}
