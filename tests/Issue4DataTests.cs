using System;
using System.Collections.Generic;
using charger.BLL;
using Xunit;

namespace charger.Tests
{
    public class Issue4DataTests
    {
        static Customer NewCustomer(string cardNo, double money, long kindId)
        {
            return new Customer("李四", 1, cardNo, money, money, 0, false, "", 1, "13800000000", "", DateTime.Parse("1900-01-01"),
                "", "", "", kindId, DateTime.Parse("1900-01-01"));
        }

        static void Open(CustomerAdminBLL bll, Customer c)
        {
            bll.AddNewCustomer(c, new CostInfo(c.customerName, c.cardNo, "普通卡", 100, "开户", "admin", c.money, c.money, DateTime.Now, 0),
                new OperRecord("admin", "开户", "卡号 " + c.cardNo, DateTime.Now));
        }

        [Fact]
        public void NewCustomerIsStoredWithItsCostRecordAndADuplicateCardWritesNothing()
        {
            TestDb.Fresh();
            var bll = new CustomerAdminBLL();
            Open(bll, NewCustomer("0001", 200, 1));

            Assert.ThrowsAny<Exception>(() => Open(bll, NewCustomer("0001", 500, 1)));

            Assert.Equal(200, Assert.Single(bll.FindCustomerByCardNo("0001")).money);
            Assert.Equal("开户", Assert.Single(new CostRecordBLL().GetCostRecord("0001")).operationKind);
            Assert.Single(new OperRecordBLL().getAllRecord());
            Assert.Empty(bll.FindCustomerByCardNo("0002"));
        }

        [Fact]
        public void ChargeDeductsEachLineAndRecordsIt()
        {
            TestDb.Fresh();
            ThisUserRight.UserName = "admin";
            var kind = new CustomerKind("金卡", 80);
            new CustomerKindBLL().AddCustomerKind(kind);
            var bll = new CustomerAdminBLL();
            Open(bll, NewCustomer("0001", 200, kind.Id));
            Customer c = bll.FindCustomerByCardNo("0001")[0];

            bll.ModifyCustomerInfo(c, new List<Expenditure> {
                new Expenditure { Id = 3, number = 1, money = 50, staffId = "01", staffName = "王五", mode = 2, Appraisal = 1 },
                new Expenditure { Id = 4, number = 2, money = 30, staffId = "02", staffName = "赵六", mode = 1, Appraisal = 2 } });

            Assert.Equal(120, bll.FindCustomerByCardNo("0001")[0].money);
            List<CostInfo> charges = new CostRecordBLL().GetCostRecord("0001").FindAll(r => r.operationKind == "收费");
            Assert.Equal(new[] { 150.0, 120.0 }, charges.ConvertAll(r => r.leftMoney));
            Assert.Equal(new[] { "02", "金卡", "admin" }, new[] { charges[1].staffId, charges[1].CustomerKind, charges[1].userName });
            Assert.Equal(80, charges[1].agio);
            Assert.Equal(2, new OperRecordBLL().getAllRecord().FindAll(r => r.opKind == "收费").Count);
        }

        [Fact]
        public void LoginReturnsTheUsersRightsAndRefusesWrongCredentials()
        {
            TestDb.Fresh();
            var users = new UserAdminBLL();
            users.AddNewUser(new User("cashier", "pw", "", 2, "收银员", "", "", 0, "C1"), new List<int> { 1, 2, 16 });
            users.AddNewUser(new User("other", "x", "", 1, "", "", "", 0, ""), new List<int> { 9 });

            Assert.Equal(new[] { 1, 2, 16 }, users.UserLogin("cashier", "pw"));
            Assert.Equal(new[] { 1, 2, 16 }, users.UserLogin("cashier", "pw", "C1"));
            Assert.Throws<Exception>(() => users.UserLogin("cashier", "wrong"));
            Assert.Throws<Exception>(() => users.UserLogin("nobody", "pw"));
            Assert.Throws<Exception>(() => users.UserLogin("cashier", "pw", "C2"));
            Assert.False(users.CheckuserPassWord("cashier", "wrong"));
            Assert.False(users.CheckuserPassWord("nobody", "pw"));
            Assert.True(users.CheckuserPassWord("cashier", "pw"));

            Assert.Throws<Exception>(() => users.AddNewUser(new User("cashier", "p2", "", 1, "", "", "", 0, ""), new List<int> { 3 }));
            Assert.Equal(new[] { 1, 2, 16 }, users.GetRightByUserName("cashier"));
        }

        [Fact]
        public void SettingsAreSavedAndReadBackFromTheParamRows()
        {
            TestApp.Start();
            var admin = new ParamAdmin();
            Assert.ThrowsAny<Exception>(() => admin.AddParam(new Param("IsUseOldCard", "0")));

            var set = new SystemSet();
            Assert.False(set.CostScore);
            Assert.Equal("示例盲人按摩管理系统", set.caption);
            Assert.Equal("admin", set.LastUser);
            set.CostScore = true;
            set.Cost = 2.5;
            set.LastUser = "张三";
            set.lastLoginTime = new DateTime(2026, 3, 4, 5, 6, 7);
            set.serial = 12;
            set.saveSystemset();

            var back = new SystemSet();
            Assert.True(back.CostScore);
            Assert.Equal(2.5, back.Cost);
            Assert.Equal("张三", back.LastUser);
            Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 7), back.lastLoginTime);
            Assert.Equal(12, back.serial);
            Assert.False(back.IsUseOldCard);
            var row = new List<Param> { new Param("isCostScore", null) };
            admin.GetValue(row);
            Assert.Equal("1", row[0].Value);
        }

        [Fact]
        public void TurnMovesTheStaffToTheEndOfTheQueueAndCancelPutsItBack()
        {
            TestDb.Fresh();
            var percent = new StaffPercentageBLL();
            var staff = new List<Staff>();
            foreach (string id in new[] { "01", "02", "03" })
            {
                staff.Add(new Staff { staffId = id, staffName = "员工" + id });
                percent.AddRecord(new StaffPercentage { staffId = id, serviceKindId = 7, mode = 2, percentageMode = 1, percentage = 10 });
            }
            var work = new StaffAssignWork();
            work.addStaffToList(staff);
            work.addStaffToList(staff);

            work.Turn("01", 7, 1);
            List<StaffState> queue = work.getallStaffState();
            Assert.Equal(new[] { "02", "03", "01" }, queue.ConvertAll(s => s.StaffId));
            Assert.Equal(new[] { 2, 2, 1 }, queue.ConvertAll(s => s.state));
            Assert.Equal("02", work.FindNextStaff(7, new List<Staffwork>()));

            work.CancelWork("01");
            queue = work.getallStaffState();
            Assert.Equal(new[] { "01", "02", "03" }, queue.ConvertAll(s => s.StaffId));
            Assert.Equal(StaffStateEnum.rest, queue[0].state);
            Assert.Equal(DateTime.Parse("1900-01-01"), queue[0].TimeStart);
        }
        [Fact]
        public void DuplicateStaffIdGiftScoreAndTopUpRuleAreRefused()
        {
            TestDb.Fresh();
            new StaffBLL().AddStaff(new Staff { staffId = "01", staffName = "甲" });
            Assert.ThrowsAny<Exception>(() => new StaffBLL().AddStaff(new Staff { staffId = "01", staffName = "乙" }));
            new PresentBLL().AddPresent(new PresentInfo { score = 100, present = "毛巾" });
            Assert.ThrowsAny<Exception>(() => new PresentBLL().AddPresent(new PresentInfo { score = 100, present = "茶杯" }));
            new PresentMoneyBLL().addrecord(new PresentMoney(1000, 100, 0, 1));
            new PresentMoneyBLL().addrecord(new PresentMoney(1000, 50, 0, 2));
            Assert.ThrowsAny<Exception>(() => new PresentMoneyBLL().addrecord(new PresentMoney(1000, 200, 0, 1)));

            Assert.Equal("甲", Assert.Single(new StaffBLL().GetAllStaff()).staffName);
            Assert.Equal("毛巾", Assert.Single(new PresentBLL().GetAllPresent()).present);
            Assert.Equal(new[] { 100.0, 50.0 }, new PresentMoneyBLL().GetAllRecord().ConvertAll(r => r.presentMoney));
        }

        [Fact]
        public void LookupsOfNothingGiveNullOrAnEmptyListAndTimeRangesIncludeBothEnds()
        {
            TestDb.Fresh();
            Assert.Null(new ServiceKindBLL().FindServiceKindById(0));
            Assert.Null(new CustomerKindBLL().FindCustomerKindByKindId(5));
            Assert.Empty(new CustomerAdminBLL().FindCustomerByName("无此人"));

            DateTime from = new DateTime(2026, 1, 1, 8, 0, 0), to = new DateTime(2026, 1, 31, 22, 0, 0);
            var costs = new CostRecordBLL();
            foreach (DateTime t in new[] { from.AddSeconds(-1), from, to, to.AddSeconds(1) })
            {
                charger.DAL.DalFactory.CreateCostRecord().AddCostRecord(new CostInfo("", "x", "", 100, "充值", "", 10, 10, t, 0));
            }
            Assert.Equal(new[] { from, to }, costs.GetCostRecordInTime(from, to).ConvertAll(c => c.time));
        }
    }
}
