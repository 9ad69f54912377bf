/*
 * Checks user accounts against a database reset by TestDb.Fresh. A login succeeds only when the
 * card number matches, and it returns the user's right numbers. Adding a second user under a name
 * already in use throws.
 */
using System;
using System.Collections.Generic;
using charger.BLL;
using Xunit;

namespace charger.Tests
{
    public class Issue4DataTests
    {
        [Fact]
        public void LoginChecksTheCardNumberAndAUserNameIsTakenOnce()
        {
            TestDb.Fresh();
            var users = new UserAdminBLL();
            users.AddNewUser(new User("cashier", "pw", "", 2, "收银员", "", "", 0, "C1"), new List<int> { 1, 2, 16 });

            Assert.Equal(new[] { 1, 2, 16 }, users.UserLogin("cashier", "pw", "C1"));
            Assert.Throws<Exception>(() => users.UserLogin("cashier", "pw", "C2"));

            // The refused duplicate asks for right 3, so the unchanged rights checked next show
            // that the failed add stored nothing.
            Assert.Throws<Exception>(() => users.AddNewUser(new User("cashier", "p2", "", 1, "", "", "", 0, ""), new List<int> { 3 }));
            Assert.Equal(new[] { 1, 2, 16 }, users.GetRightByUserName("cashier"));
        }
    }
}
