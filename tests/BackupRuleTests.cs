/*
 * Runs backup rules end to end against real files. Each test writes a site list into backup.xml
 * that points at throwaway folders under dir. It then either runs a rule at once through
 * BackupRuleNow or lets ImageCloudService's scheduler fire one. Sites owns setup and teardown,
 * deleting backrule.xml before and after so rules from earlier tests never carry over. The first
 * test also needs a MySQL server on localhost, where it creates and drops a database named after
 * the site. The second depends on wall-clock minutes, so its timing guards matter.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Commons.Backup;
using MySql.Data.MySqlClient;
using SelviTia.Helper;
using Xunit;

namespace Tests
{
    public class BackupRuleTests
    {
        HelperClass hc = new HelperClass();
        string backup = Application.StartupPath + "\\backup.xml";
        string rules = Application.StartupPath + "\\backrule.xml";
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own folder. The trailing
        /// slash lets names be appended by plain concatenation.
        /// </summary>
        string dir = Path.Combine(Path.GetTempPath(), "rules-" + Guid.NewGuid().ToString("N")) + "/";

        // Sites with a page each in the site store, the backups going to dir/out; cleaned afterwards.
        void Sites(Action test, params string[] names)
        {
            // Deleted first so the only rules present are the ones the test adds.
            File.Delete(rules);
            string list = "";
            foreach (string n in names)
            {
                Directory.CreateDirectory(dir + n);
                File.WriteAllText(dir + n + "/index.html", n);
                // Each site's path has no trailing slash, and the tests use the site name n as the
                // rule name too.
                list += "<WebSite siteName=\"" + n + "\" path=\"" + dir + n + "\" />";
            }
            File.WriteAllText(backup, "<configurations><WebSiteList>" + list + "</WebSiteList><records /><rules /></configurations>");
            try
            {
                test();
            }
            finally
            {
                File.Delete(rules);
                File.Delete(backup);
                // One recursive delete removes every site folder and the out folder, since all of
                // them live under dir.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void RuleBackedUpNowWithItsDatabase()
        {
            // b's database has the site's name: backdb dumps it beside the zip.
            string b = "r" + DateTime.Now.Ticks, conf = Application.StartupPath + "\\dbconf.txt";
            // The database name comes from ticks, so reruns never collide with a leftover
            // database.
            MySqlConnection c = new MySqlConnection("server=localhost;user id=root;password=selvitia");
            c.Open();
            new MySqlCommand("create database " + b, c).ExecuteNonQuery();
            hc.saveRoot("selvitia");
            Sites(() =>
            {
                string to = dir + "out";
                // backRule answers "0" when the rule is stored; the test never waits for 01:00 but
                // runs it through BackupRuleNow below.
                Assert.Equal("0", new BackupXml().backRule(b, "0", "", "01:00", "baklocal", to, "true"));
                // An older backup of b, past MaxSave once the new one is recorded: its file goes.
                Directory.CreateDirectory(to);
                File.WriteAllText(to + "/old.zip", "old");
                BackupXml x = new BackupXml(backup);
                x.putBackupRecord(b, "site", "old", to, to + "/old.zip");
                x.save();
                // MaxSave is static, so it is set back to 7 in finally, before any later test
                // reads it.
                BackupXml.MaxSave = 1;
                try
                {
                    // The site backup success comes first and the database success last, with
                    // whatever follows the colon in between.
                    Assert.Matches("^站点" + b + "备份成功：.*，数据库备份成功$", hc.BackupRuleNow("0"));
                }
                finally
                {
                    BackupXml.MaxSave = 7;
                    // Dropped before the files are checked, so an assertion failing below cannot
                    // leave the database behind.
                    new MySqlCommand("drop database " + b, c).ExecuteNonQuery();
                    c.Close();
                    File.Delete(conf);
                }
                // Only two files may remain: the new zip, named with 14 digits (yyyyMMddHHmmss),
                // and the dump, named with 12. The absence of old.zip is what proves the prune
                // happened.
                string[] files = Directory.GetFiles(to);
                string zip = files.Single(f => f.EndsWith(".zip"));
                Assert.Matches("/" + b + @"_\d{14}\.zip$", zip);
                Assert.Matches("/" + b + @"-\d{12}\.sql$", files.Single(f => f != zip));
                using (ICSharpCode.SharpZipLib.Zip.ZipFile z = new ICSharpCode.SharpZipLib.Zip.ZipFile(zip))
                    Assert.NotNull(z.GetEntry("index.html"));
                // The record list for b holds only the new zip, so the old record went along with
                // its file.
                Assert.Equal(zip, new BackupXml(backup).getBackupRecords(b, "site").Single().cfile);
            }, b);
        }

        [Fact]
        public void DueRuleRunsInTheService()
        {
            Sites(() =>
            {
                // With fewer than ten seconds left in the minute, it waits into the next one so
                // setup cannot straddle a boundary. For example, at :55 it sleeps (61-55)=6 s.
                if (DateTime.Now.Second > 50)
                    Thread.Sleep((61 - DateTime.Now.Second) * 1000);
                // The service (re)started inside e's minute checks first at the next one, when c is due.
                DateTime next = DateTime.Now.AddMinutes(1);
                string time = next.ToString("HH:mm"), to = dir + "out";
                // c gets the next minute's weekday, so it is due at time. d gets tomorrow's day of
                // the month, so it is not due then.
                new BackupXml().backRule("c", "1", new BackupXml().ToChineseWeekday(next.DayOfWeek.ToString()), time, "baklocal", to, "false");
                new BackupXml().backRule("d", "2", next.AddDays(1).Day + "号", time, "baklocal", to, "false");
                // e's time is the current minute, which has already begun when the service starts.
                new BackupXml().backRule("e", "0", "", DateTime.Now.ToString("HH:mm"), "baklocal", to, "false");
                ImageCloudService.Default.BASEPATH = dir;
                File.WriteAllText(dir + "bind.txt", "o;s;ak;sk");
                ImageCloudService.Program.start();
                try
                {
                    // Polls every 100 ms, up to 700 tries (70 s), until a site record for c
                    // appears.
                    for (int i = 0; i < 700 && new BackupXml(backup).getBackupRecords("c", "site") == null; i++)
                        Thread.Sleep(100);
                }
                finally
                {
                    // Disposed in finally whatever the polling did, so nothing scheduled keeps
                    // running into later tests.
                    ImageCloudService.Program.rules.Dispose();
                }
                // Single: exactly one file, c's zip, so neither d nor e produced a backup.
                Assert.Matches(@"/c_\d{14}\.zip$", Directory.GetFiles(to).Single());
            }, "c", "d", "e");
        }
    }
}
