using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Web.Administration;
using MySql.Data.MySqlClient;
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

        [Fact]
        public void CmdRunsItsLinesInOrder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cmd" + DateTime.Now.Ticks);
            string win = dir.Replace('/', '\\');
            Directory.CreateDirectory(dir);
            HelperClass.Cmd(new[] { "echo one> " + win + "\\a.txt", "copy " + win + "\\a.txt " + win + "\\b.txt", "del " + win + "\\a.txt" });
            Assert.False(File.Exists(dir + "/a.txt"));
            Assert.Equal("one", File.ReadAllText(dir + "/b.txt").Trim());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SiteIsCreatedWithItsUserAndATakenNameIsRefused()
        {
            string users = "/var/lib/selvitia-stubs/users.xml";
            string usersBefore = File.Exists(users) ? File.ReadAllText(users) : null;
            string configBefore = File.Exists(ServerManager.ConfigPath) ? File.ReadAllText(ServerManager.ConfigPath) : null;
            string site = "s" + DateTime.Now.Ticks;
            string path = Path.Combine(Path.GetTempPath(), site);
            bool ownModel = !Directory.Exists("model");
            Directory.CreateDirectory("model");
            File.WriteAllText("model/index.html", "hello");
            try
            {
                Assert.Equal(10, hc.GetIISVersion());
                Assert.Equal("s", hc.crtSite(site, "*", "a.test", "80", path, "21", "", "", "pw1", "", false, "", site));
                Assert.True(hc.ExistWinUser(site));
                Assert.True(hc.updatePassWord(site, "pw2"));
                Assert.False(hc.updatePassWord(site + "x", "pw2"));
                Assert.Equal("hello", File.ReadAllText(path + "/index.html"));
                Assert.False(hc.GetSiteEnavaible(site));
                // A taken name: crtSite says so in a message box, closed here as a user would, and makes nothing.
                Ui.Shown(() => Assert.Equal("", hc.crtSite(site, "*", "b.test", "80", path, "21", "", "", "pw1", "", false, "", site)));
            }
            finally
            {
                if (usersBefore == null) File.Delete(users); else File.WriteAllText(users, usersBefore);
                if (configBefore == null) File.Delete(ServerManager.ConfigPath); else File.WriteAllText(ServerManager.ConfigPath, configBefore);
                Directory.Delete(path, true);
                if (ownModel) Directory.Delete("model", true);
            }
        }

        [Fact]
        public void MariaDbDatabaseIsExportedWithMysqldump()
        {
            string conf = Application.StartupPath + "\\dbconf.txt";
            string confBefore = File.Exists(conf) ? File.ReadAllText(conf) : null;
            string db = "t" + DateTime.Now.Ticks;
            string dir = Path.Combine(Path.GetTempPath(), db);
            Directory.CreateDirectory(dir);
            using (MySqlConnection c = new MySqlConnection("server=localhost;user id=root;password=selvitia"))
            {
                c.Open();
                MySqlCommand create = new MySqlCommand("create database " + db + "; create table " + db + ".notes (txt varchar(20)); insert into " + db + ".notes values (@txt)", c);
                create.Parameters.AddWithValue("@txt", "kept");
                create.ExecuteNonQuery();
                try
                {
                    Assert.Null(hc.saveRoot("selvitia"));
                    Assert.Equal("/usr/", hc.getMysqlPath("root", "selvitia"));
                    Assert.Equal("ok", hc.ExportSqlDB(db, dir));
                    Assert.Contains("('kept')", File.ReadAllText(Directory.GetFiles(dir, db + "-db-*.sql").Single()));
                }
                finally
                {
                    new MySqlCommand("drop database " + db, c).ExecuteNonQuery();
                    if (confBefore == null) File.Delete(conf); else File.WriteAllText(conf, confBefore);
                    Directory.Delete(dir, true);
                }
            }
        }
    }
}
