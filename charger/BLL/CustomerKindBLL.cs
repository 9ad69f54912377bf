/*
 * Wraps a customer-kind data-access object from DalFactory and passes each call straight through
 * to it. The only rule it adds is that a new kind is refused when the data layer reports its name
 * as already present.
 */
namespace charger.BLL
{
    using charger;
    using charger.DAL;
    using System;
    using System.Collections.Generic;

    internal class CustomerKindBLL
    {
        private ICustomerKind customerKindDal_ = null;

        public CustomerKindBLL()
        {
            this.customerKindDal_ = charger.DAL.DalFactory.CreateCustomerKind();
        }

        public void AddCustomerKind(CustomerKind cust)
        {
            // The name check runs before the insert. Any match aborts the add with a plain
            // Exception that has no message, so callers only learn that the add failed.
            if (this.customerKindDal_.CheckCustomerKind(cust.KindName))
            {
                throw new Exception();
            }
            this.customerKindDal_.AddCustomerKind(cust);
        }

        /// <summary>
        /// Deletion takes an int id while the lookup below takes a long; both ids go to the data
        /// layer unchanged.
        /// </summary>
        public void DeleteCustomerKindByKindId(int KindId)
        {
            this.customerKindDal_.DeleteCustomerKindByKindId(KindId);
        }

        public CustomerKind FindCustomerKindByKindId(long KindId)
        {
            return this.customerKindDal_.FindCustomerKindByKindId(KindId);
        }

        public CustomerKind FindCustomerKindByKindName(string KindName)
        {
            return this.customerKindDal_.FindCustomerKindByKindName(KindName);
        }

        public List<CustomerKind> GetAllCustomerKind()
        {
            return this.customerKindDal_.GetAllCustomerKind();
        }

        public void ModifyCustomerKind(CustomerKind cust)
        {
            this.customerKindDal_.ModifyCustomerKind(cust);
        }
    }
}
