/*
 * Customer administration business logic: each instance creates its own data-access objects from
 * DalFactory, and every method works through them. Lookup methods hand their argument straight to
 * the customer store and return its list unchanged. Methods that write to more than one store run
 * those writes inside one DbEntry.UsingTransaction delegate, so a customer change and its cost or
 * operation records are written as one unit. Customer updates and deletes locate the customer by
 * card number, so the card number on a Customer object must be that of an existing customer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using charger.DAL;
using Lephone.Data;
namespace charger.BLL
{
    /// <summary>
    /// 客户管理业务逻辑层
    /// </summary>
    class CustomerAdminBLL
    {
        // 数据访问层实例化
        ICustomer Customer_ = DalFactory.CreateCustomer();
        /// <summary>
        /// These stores are shared by all methods of the instance; each CustomerAdminBLL gets fresh
        /// instances from DalFactory at construction.
        /// </summary>
        ICostRecord CostRecord_ = DalFactory.CreateCostRecord();
        ICustomerKind customerKindDAL_ = DalFactory.CreateCustomerKind();
        IOperRecord OperRecord_ = DalFactory.CreateOperRecord();
        IUnRecordCharge UnRecordCharge_ = DalFactory.CreateUnRecordCharge();

        public CustomerAdminBLL()
        {
        }

        /// <summary>
        /// 添加新客户,通过事务
        /// </summary>
        /// <param name="customer">客户信息</param>
        /// <param name="cost">消费记录（首次充值）</param>
        /// <param name="op">操作记录</param>
        public void AddNewCustomer(Customer customer,CostInfo cost,OperRecord op)
        {
           
            // The new customer, its first top-up cost record and the operation log entry are
            // grouped in one transaction rather than written separately.
            DbEntry.UsingTransaction(delegate()
            {
               

                Customer_.AddCustomer(customer);
               
                CostRecord_.AddCostRecord(cost);
                OperRecord_.AddRecord(op);
            });


        }

        /// <summary>
        /// 返回所有客户信息
        /// </summary>
        /// <returns></returns>
        public List<Customer> GetAllCustomer()
        {
            // Passes through to the customer store with no filtering or sorting here.
            return Customer_.GetAllCustomer();
        }

        /// <summary>
        /// 根据客户名返回客户信息，若无该客户，返回null
        /// </summary>
        /// <param name="customerName"></param>
        /// <returns></returns>
        public List<Customer> FindCustomerByName(string customerName)
        {
            // The search methods from here down only forward their argument and return whatever
            // list the customer store produces.
            return Customer_.FindCustomerByName(customerName);
        }

        /// <summary>
        /// 根据卡号返回客户信息，若无该客户，返回null
        /// </summary>
        /// <param name="cardNo"></param>
        /// <returns></returns>
        public List<Customer> FindCustomerByCardNo(string cardNo)
        {
            return Customer_.FindCustomerByCardNo(cardNo);
        }

        /// <summary>
        /// 根据电话号码返回客户信息，若无该客户，返回null
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public List<Customer> FindCustomerByPhone(string phone)
        {
            return Customer_.FindCustomerByPhone(phone);
        }

        /// <summary>
        /// 根据公司返回客户信息，若无该客户，返回null
        /// </summary>
        /// <param name="company"></param>
        /// <returns></returns>
        public List<Customer> FindCustomerByCompany(string company)
        {
            return Customer_.FindCustomerByCompany(company);
        }

        /// <summary>
        /// 根据地址返回客户信息，若无该客户，返回null
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public List<Customer> FindCustomerByAddress(string address)
        {
            return Customer_.FindCustomerByAddress(address);
        }

        /// <summary>
        /// 根据其他信息返回客户信息，若无该客户，返回null
        /// </summary>
        /// <param name="others"></param>
        /// <returns></returns>
        public List<Customer> FindCustomerByOthers(string others)
        {
            return Customer_.FindCustomerByOthers(others);
        }

        /// <summary>
        /// 根据客户类型Id查找所属该类型的所有用户
        /// </summary>
        /// <param name="customerKind"></param>
        /// <returns></returns>
        public List<Customer> FindCustomerByCustomerKind(long customerKind)
        {
            return Customer_.FindCustomerByCustomerKind(customerKind);
        }

        /// <summary>
        /// 消费
        /// </summary>
        /// <param name="customer"></param>
        /// <param name="cost"></param>
        /// <param name="op"></param>
        public void ModifyCustomerInfo(Customer customer, CostInfo cost, OperRecord op)
        {
            DbEntry.UsingTransaction(delegate()
            {
                // The update is matched on customer.cardNo, so the card number itself cannot be
                // changed this way; ChangeCardNo handles that.
                Customer_.ModifyCustomerByCardNo(customer);

                CostRecord_.AddCostRecord(cost);

                OperRecord_.AddRecord(op);
            });

        }

        /// <summary>
        /// 更换卡号
        /// </summary>
        /// <param name="oldCardNo"></param>
        /// <param name="newCardNo"></param>
        /// <param name="cost"></param>
        /// <param name="op"></param>
        public void ChangeCardNo(string oldCardNo, string newCardNo, CostInfo cost, OperRecord op)
        {
            // The duplicate check runs before the transaction is opened, and nothing is written if
            // the new number is taken.
            List<Customer> customerList = Customer_.FindCustomerByCardNo(newCardNo);
            if (customerList.Count == 0)
            {
                DbEntry.UsingTransaction(delegate()
                {
                    // The customer and its existing cost records are renamed to the new card in
                    // the same transaction, so past history follows the card. Then the change's
                    // own cost and operation records are appended.
                    Customer_.ChangeCardNo(oldCardNo, newCardNo);
                    CostRecord_.ChangeCardNo(oldCardNo, newCardNo);

                    CostRecord_.AddCostRecord(cost);


                    OperRecord_.AddRecord(op);
                });
            }
            else
            {
                // Reached when any customer already holds newCardNo; no store is touched.
                throw new Exception("此卡号已存在");
            }
        }

        /// <summary>
        /// Charges one customer for a list of expenditures inside a single transaction, writing an
        /// updated balance, an operation record and a cost record for each item.
        /// </summary>
        public void ModifyCustomerInfo(Customer customer,List<Expenditure> ExpendituretList)
        {
            DbEntry.UsingTransaction(delegate()
            {
                // The kind is looked up once, and its name and agio are copied into every cost
                // record written below.
                CustomerKind cKind =customerKindDAL_.FindCustomerKindByKindId(customer.customerKindId);
                string customerKindName = "";
                double agio = 0;

                if (cKind!=null) 
                {
                    customerKindName = cKind.KindName;
                    agio = cKind.agio;
                }
                else
                {
                    // With no matching kind, the fallback name 未知类型 and agio 100 are stored
                    // instead.
                    customerKindName = "未知类型";
                    agio = 100;
                }

                foreach (Expenditure exp in ExpendituretList)
                {
                    // Deductions accumulate on the same object. For example, a balance of 100 with
                    // items of 30 and 20 is saved as 70 and then 50. The first detail text reads
                    // 账户余额 100 收费 30 余额 70.
                    double lastMoney = customer.money;
                    customer.money -= exp.money;

                    Customer_.ModifyCustomerByCardNo(customer);

                    string ThingString = "收费";
                    string detail = "卡号 " + customer.cardNo + " 账户余额 " + lastMoney.ToString() + " 收费 " + exp.money.ToString() + " 余额 " + customer.money.ToString();
                    // The operation is logged under the currently signed-in user name from
                    // ThisUserRight.
                    OperRecord op = new OperRecord(ThisUserRight.UserName, ThingString, detail, DateTime.Now);

                    // The cost record carries the balance after this item's deduction, the staff
                    // and expenditure fields of the item, and a final argument of 0.
                    CostInfo cost = new CostInfo(customer.customerName, customer.cardNo, customerKindName, agio, "收费", ThisUserRight.UserName, exp.staffId, exp.staffName, exp.Id, exp.number, exp.money, customer.money, DateTime.Now, exp.Appraisal, exp.mode, 0);

                    OperRecord_.AddRecord(op);
                    CostRecord_.AddCostRecord(cost);
                }
            });
            
        }

        /// <summary>
        /// 修改客户信息，且加入未记录的收费记录
        /// </summary>
        /// <param name="customer">客户信息</param>
        /// <param name="record">未记录收费</param>
        public void ModifyCustomerInfo(Customer customer, UnRecordCharge record)
        {
            DbEntry.UsingTransaction(delegate()
            {
                // Saves the customer and stores the unrecorded charge in one transaction.
                Customer_.ModifyCustomerByCardNo(customer);

                UnRecordCharge_.AddRecord(record);
            });
        }

        /// <summary>
        /// 修改客户信息
        /// </summary>
        /// <param name="customer">客户信息</param>
        /// <param name="op">操作记录</param>
        public void ModifyCustomerInfo(Customer customer, OperRecord op)
        {
            DbEntry.UsingTransaction(delegate()
            {
                // Saves the customer and logs the operation together.
                Customer_.ModifyCustomerByCardNo(customer);

                OperRecord_.AddRecord(op);
            });
        }

        /// <summary>
        /// 根据卡号删除客户
        /// </summary>
        /// <param name="cardNo">卡号</param>
        public void DeleteCustomerByCardNo(string cardNo,OperRecord op)
        {
            DbEntry.UsingTransaction(delegate()
            {
                // Only the customer row is removed; that card's cost records stay in place, unlike
                // in DeleteCustomerAndRecord.
                Customer_.DeleteCustomerByCardNo(cardNo);

                OperRecord_.AddRecord(op);
            });
        }

        /// <summary>
        /// 根据卡号删除客户与该客户的消费记录
        /// </summary>
        /// <param name="cardNo"></param>
        public void DeleteCustomerAndRecord(string cardNo, OperRecord op)
        {
            DbEntry.UsingTransaction(delegate()
            {
                // Removes the customer and every cost record for the card, then logs the
                // operation, all in one transaction.
                Customer_.DeleteCustomerByCardNo(cardNo);

                CostRecord_.DeleteRecordByCardNo(cardNo);

                OperRecord_.AddRecord(op);
            });
        }
    }
}
