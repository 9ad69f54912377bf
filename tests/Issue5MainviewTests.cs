using System;
using System.Windows.Forms;
using Xunit;

namespace charger.Tests
{
    public class Issue5MainviewTests
    {
        [Fact]
        public void LogIn()
        {
            Mainview mv = TestApp.Start();
            Assert.Equal("admin", ThisUserRight.UserName);
            Assert.True(ThisUserRight.canCharge);
        }
    }
}
