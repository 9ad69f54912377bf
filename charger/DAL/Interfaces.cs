/*
 * Declares the data-access contracts that the business layer calls through. DalFactory supplies
 * one concrete class for each interface except IVersion. Most contracts follow the same pattern of
 * add, modify, delete by key and query returning a list. Searches return lists and lookups by id
 * return single objects. Delete methods are keyed in different ways: by record id, by a string
 * staff id, by card number or, for present-money records, by kind name.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace charger.DAL
{
    interface IStaff
    {
        void AddStaff(Staff staff);
        void DeleteStaff(string staffId);
        void ModifyStaff(Staff staff);
        List<Staff> GetAllStaff();
        Staff FindStaffById(string id);
    }

    interface IStaffState
    {
        void AddStaffState(StaffState staffState);
        void DeleteStaffState(long recordId);
        void ModifyStaffState(StaffState staffState);
        List<StaffState> getAllRecord();
        long findRecordIdByStaffIdAndIsshadow(string staffId, bool isShadow);
        void RemoveStaff(string staffId);
        void ClearStaff();
        StaffState getRecordByStaffId(string staffId);
    }

    interface IServiceState
    {
        void AddRecord(ServiceState serviceState);
        void DeleteRecord(long recordId);
        void ModifyRecord(ServiceState serviceState);
        List<ServiceState> GetAllRecord();
        List<ServiceState> GetAllRecordForSerial(int serial);
        void DeleteRecordBySerial(int serial);
        List<ServiceState> GetAllRecordForRecord(long recordId);
        void DeleteRecordByRecordId(long recordId);
        ServiceState FindServiceStateById(long recordId);
    }

    interface IExpense
    {
        void AddExpense(Expense expense);
        List<Expense> GetAllRecord();
        void DeleteRecord(long id);
        List<Expense> GetRecordById(long id);
    }

    interface IUnRecordCharge
    {
        List<UnRecordCharge> GetAllRecord();
        void AddRecord(UnRecordCharge record);
        void DeleteRecordById(long id);
    }

    interface ITurnInMoney
    {
        void AddRecord(TurnInMoney record);
        List<TurnInMoney> GetAllRecord();
    }

    interface IVersion
    {
        /// <summary>
        /// Both methods take a DbCommand from the caller, so version reads and writes run on
        /// whatever connection and transaction that command carries.
        /// </summary>
        void AddVersion(string version, DbCommand cmd);
        string GetVersion(DbCommand cmd);
    }

    interface ICustomer
    {
        void AddCustomer(Customer customer);
        List<Customer> GetAllCustomer();
        List<Customer> FindCustomerByName(string customerName);
        /// <summary>
        /// Returns a list because the shown implementation matches the card number by equality and
        /// does not enforce uniqueness.
        /// </summary>
        List<Customer> FindCustomerByCardNo(string cardNo);
        List<Customer> FindCustomerByPhone(string phone);
        List<Customer> FindCustomerByCompany(string company);
        List<Customer> FindCustomerByAddress(string address);
        List<Customer> FindCustomerByOthers(string others);
        List<Customer> FindCustomerByCustomerKind(long customerKindId);
        /// <summary>
        /// The customer to update is found by its cardNo. In CustomerDAL the stored row must exist,
        /// or the call throws.
        /// </summary>
        void ModifyCustomerByCardNo(Customer customer);
        void ChangeCardNo(string oldCardNo, string newCardNo);
        void DeleteCustomerByCardNo(string cardNo);
    }

    interface ICostRecord
    {
        void AddCostRecord(CostInfo cost);
        void ChangeCardNo(string oldCardNo, string newCardNo);
        void DeleteRecordByCardNo(string cardNo);
        List<CostInfo> GetCostRecord(string cardNo);
        /// <summary>
        /// In CostRecordDAL both ends of the range are inclusive.
        /// </summary>
        List<CostInfo> GetCostRecordInTime(DateTime from, DateTime to);
        List<CostInfo> GetAllCostRecord();
        CostInfo FindCostRecordByRecordId(long recordId);
        void DeleteRecordByRecordId(long recordId);
        void ModifyRecord(CostInfo cost);
    }

    interface ICustomerKind
    {
        void AddCustomerKind(CustomerKind cust);
        bool CheckCustomerKind(string kindName);
        void DeleteCustomerKindByKindId(long kindId);
        CustomerKind FindCustomerKindByKindId(long kindId);
        CustomerKind FindCustomerKindByKindName(string kindName);
        List<CustomerKind> GetAllCustomerKind();
        void ModifyCustomerKind(CustomerKind cust);
    }

    interface IPresentMoney
    {
        void addrecord(PresentMoney record);
        bool IsRecordExist(long customerKindId, double reachMoney);
        /// <summary>
        /// Takes the customer kind name, not its id. In PresentMoneyDAL an unknown name deletes
        /// nothing.
        /// </summary>
        void DeleteRecord(string customerKind, double reachMoney);
        List<PresentMoney> GetAllRecord();
        void DeleteRecordByCustomerkindId(long customerKindId);
    }

    interface IStaffPercentage
    {
        void AddRecord(StaffPercentage record);
        bool CanDoTheService(string staffId, long serviceId);
        /// <summary>
        /// In StaffPercentageDAL this removes only a row that exists and does nothing for a missing
        /// id.
        /// </summary>
        void DeleteRecordByRecordId(long recordId);
        void DeleteRecordByServiceId(long serviceKindId);
        void DeleteRecordByStaffId(string staffId);
        /// <summary>
        /// In StaffPercentageDAL all three values must match for a row to be returned.
        /// </summary>
        List<StaffPercentage> FindPercentageByCondition(string staffId, long serviceKindId, int mode);
        StaffPercentage FindPercentageByRecordId(long recordId);
        List<StaffPercentage> FindRecordByStaffId(string staffId);
        List<StaffPercentage> GetAllRecord();
        void ModifyStaffPercentage(StaffPercentage record);
    }

    interface IOperRecord
    {
        void AddRecord(OperRecord record);
        List<OperRecord> GetAllRecord();
        List<OperRecord> FindRecordByUserName(string userName);
        void DeleteRecord(long recordId);
    }
}
