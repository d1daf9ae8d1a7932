/*
 * Runs ImageCloudService's site watcher on a temp tree to show that pictures reach the bucket only
 * once the account is paid. The test writes backup.xml and bind.txt under BASEPATH and starts the
 * service with Program.start, which returns the FileSystemWatchers it made. It then reads each
 * site's iccs status back out of backup.xml. Until polls a condition every 100 ms for about 10 s
 * and returns its last value, so a slow sync shows up as a failed assertion instead of a hang.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Commons.Cloud;
using ImageCloudService;
using Xunit;

namespace Tests
{
    public class ImageCloudServiceTests
    {
        static bool Until(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
                Thread.Sleep(100);
            return done();
        }

        [Fact]
        public void WatchedSitePicturesGoToCloudOnlyForPaidAccount()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ics-" + Guid.NewGuid().ToString("N")) + "/";
            string site = dir + "site", data = dir + "cloud";
            Directory.CreateDirectory(site + "/img");
            File.WriteAllText(site + "/img/a.jpg", "jpeg");
            File.WriteAllText(site + "/b.txt", "text");
            // isicc="1" turns syncing on for the site; the bucket name is given in bucekt.
            File.WriteAllText(dir + "backup.xml", "<configurations><WebSiteList><WebSite sid=\"1\" path=\"" + site
                + "\" isicc=\"1\" iccs=\"\" bucekt=\"bkt\" /></WebSiteList></configurations>");
            Default.BASEPATH = dir;
            // n sites of backup.xml have the status.
            Func<string, int, bool> state = (s, n) => File.ReadAllText(dir + "backup.xml").Split(new[] { "iccs=\"" + s + "\"" }, StringSplitOptions.None).Length == n + 1;
            try
            {
                Ui.Cloud(data, () =>
                {
                    string order = Ui.Order("10", "1");
                    // Bound to an order that is not paid yet.
                    File.WriteAllText(dir + "bind.txt", order + ";s1;ak;sk");
                    // Unpaid: the picture in the subfolder fails, the failure is queued, nothing reaches the cloud, the
                    // record or a redirect.
                    List<FileSystemWatcher> watchers = Program.start();
                    Assert.True(Until(() => state("未成功", 1)));
                    watchers.ForEach(w => w.Dispose());
                    // The queued line holds the bucket, full path, object name and subfolder.
                    Assert.Contains("bkt," + site + "/img/a.jpg,a.jpg,img", File.ReadAllText(dir + "waitUpload.txt"));
                    Assert.False(Directory.Exists(data + "/bkt"));
                    // The img folder's .imgacc record lists nothing for bkt.
                    Assert.Empty(Util.getfolderInfo(site + "/img\\.imgacc", "bkt"));
                    Assert.False(File.Exists(site + "/web.config"));

                    // Paid now, with the bucket made, so syncs can succeed from here on.
                    Stubs.CloudService.setPaid(order, "s1", "ak", "sk");
                    Assert.True(CloudUtil.createBucket("ak", "sk", "bkt"));
                    // Three more sites, whose first syncs run at the same time: each ends with its own status.
                    for (int i = 2; i < 5; i++)
                    {
                        Directory.CreateDirectory(dir + "site" + i);
                        File.WriteAllText(dir + "site" + i + "/d" + i + ".gif", "gif");
                        // Sites 2 to 4 are spliced into backup.xml with no iccs attribute yet.
                        File.WriteAllText(dir + "backup.xml", File.ReadAllText(dir + "backup.xml").Replace("</WebSiteList>", "<WebSite sid=\"" + i + "\" path=\""
                            + dir + "site" + i + "\" isicc=\"1\" bucekt=\"bkt\" /></WebSiteList>"));
                    }
                    watchers = Program.start();
                    // The count of 4 includes the first site, whose failed status changes once it
                    // syncs.
                    Assert.True(Until(() => state("已开启", 4)));
                    // Moved in whole, so the watcher never meets the picture half written.
                    File.WriteAllText(dir + "c.png", "png");
                    File.Move(dir + "c.png", site + "/c.png");
                    // The new file is in the bucket and the site root's .imgacc record has one
                    // entry.
                    Assert.True(Until(() => File.Exists(data + "/bkt/c.png") && Util.getfolderInfo(site + "\\.imgacc", "bkt").Count == 1));
                    watchers.ForEach(w => w.Dispose());
                    Assert.Equal("jpeg", File.ReadAllText(data + "/bkt/img/a.jpg"));
                    // d4.gif lands at the bucket's top level, as it sat in its site's root.
                    Assert.Equal("gif", File.ReadAllText(data + "/bkt/d4.gif"));
                    // The site now has a web.config rewrite rule sending requests to the bucket.
                    Assert.Contains("http://bkt.lorsanex.com/bkt/{R:1}", File.ReadAllText(site + "/web.config"));
                });
            }
            finally
            {
                // A second for work still running before the rules are disposed and the tree is
                // deleted.
                Thread.Sleep(1000);
                Program.rules.Dispose();
                Directory.Delete(dir, true);
            }
        }
    }
}
