using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Commons.Backup;
using SelviTia.Helper;
using Xunit;

namespace Tests
{
    public class BackupRuleTests
    {
        HelperClass hc = new HelperClass();
        string backup = Application.StartupPath + "\\backup.xml";
        string rules = Application.StartupPath + "\\backrule.xml";
        string dir = Path.Combine(Path.GetTempPath(), "rules-" + Guid.NewGuid().ToString("N")) + "/";

        // Sites with a page each in the site store, the backups going to dir/out; cleaned afterwards.
        void Sites(Action test, params string[] names)
        {
            File.Delete(rules);
            string list = "";
            foreach (string n in names)
            {
                Directory.CreateDirectory(dir + n);
                File.WriteAllText(dir + n + "/index.html", n);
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
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void RuleSavedListedRemovedAndBackedUpNow()
        {
            Sites(() =>
            {
                string to = dir + "out";
                Assert.Equal("0", new BackupXml().backRule("a,b", "0", "", "01:00", "baklocal", to, "false"));
                Assert.Equal(new[] { "a", "b" }, hc.GetRuleList("0").Select(r => r.siteName));
                new BackupXml().delRuleTarget("a", "0");
                Assert.Equal("1:b:01:00:" + to, string.Join(":", hc.GetRuleList("0").Select(r => r.siteNum + ":" + r.siteName + ":" + r.backTime + ":" + r.backTo)));
                // An older backup of b, past MaxSave once the new one is recorded: its file goes.
                Directory.CreateDirectory(to);
                File.WriteAllText(to + "/b-old.zip", "old");
                BackupXml x = new BackupXml(backup);
                x.putBackupRecord("b", "baklocal", "old", to + "\\b-old.zip", "");
                x.save();
                BackupXml.MaxSave = 1;
                try
                {
                    Assert.Equal("b：备份成功", hc.BackupRuleNow("0"));
                }
                finally
                {
                    BackupXml.MaxSave = 7;
                }
                string zip = Directory.GetFiles(to).Single();
                Assert.Matches(@"/b-\d{12}\.zip$", zip);
                Assert.True(new FileInfo(zip).Length > 0);
                BackupRecord record = new BackupXml(backup).getBackupRecords("b", "baklocal").Single();
                Assert.Equal(to + "\\" + Path.GetFileName(zip), record.path);
            }, "a", "b");
        }

        [Fact]
        public void DueRuleRunsInTheService()
        {
            Sites(() =>
            {
                if (DateTime.Now.Second > 50)
                    Thread.Sleep((61 - DateTime.Now.Second) * 1000);
                DateTime now = DateTime.Now;
                string time = now.ToString("HH:mm"), to = dir + "out";
                new BackupXml().backRule("c", "1", new BackupXml().ToChineseWeekday(now.DayOfWeek.ToString()), time, "baklocal", to, "false");
                new BackupXml().backRule("d", "2", now.AddDays(1).Day + "号", time, "baklocal", to, "false");
                new BackupXml().backRule("e", "0", "", now.AddMinutes(1).ToString("HH:mm"), "baklocal", to, "false");
                ImageCloudService.Default.BASEPATH = dir;
                File.WriteAllText(dir + "bind.txt", "o;s;ak;sk");
                ImageCloudService.Program.start();
                try
                {
                    for (int i = 0; i < 100 && new BackupXml(backup).getBackupRecords("c", "baklocal") == null; i++)
                        Thread.Sleep(100);
                }
                finally
                {
                    ImageCloudService.Program.rules.Dispose();
                }
                Assert.Matches(@"/c-\d{12}\.zip$", Directory.GetFiles(to).Single());
            }, "c", "d", "e");
        }
    }
}
