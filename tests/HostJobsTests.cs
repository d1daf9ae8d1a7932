using SelviTia.Helper;
using Xunit;

namespace Tests
{
    // The Windows host jobs of HelperClass, run against the stand-ins and MariaDB that tests/run sets up (stubs/setup).
    public class HostJobsTests
    {
        HelperClass hc = new HelperClass();

        [Fact]
        public void MySqlServiceIsFoundAndRestartedThroughCmd()
        {
            Assert.True(hc.ServiceIsExisted("MySQL"));
            Assert.False(hc.ServiceIsExisted("NeverRegistered"));
            HelperClass.Cmd(new[] { "net stop MySQL" });
            Assert.False(hc.IsServiceStart("MySQL"));
            Assert.Equal("MySQL重启成功！", hc.reMySQL());
            Assert.True(hc.IsServiceStart("MySQL"));
        }
    }
}
