using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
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
            Directory.CreateDirectory(site);
            File.WriteAllText(site + "/a.jpg", "jpeg");
            File.WriteAllText(site + "/b.txt", "text");
            File.WriteAllText(dir + "backup.xml", "<configurations><WebSiteList><WebSite sid=\"1\" path=\"" + site
                + "\" isicc=\"1\" iccs=\"\" bucekt=\"bkt\" /></WebSiteList></configurations>");
            File.WriteAllText(dir + "bind.txt", "o1;s1;ak;sk");
            Default.BASEPATH = dir;
            int port = new Random().Next(20000, 40000);
            Stubs.CloudService.start(port, data);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            Func<string, bool> state = s => File.ReadAllText(dir + "backup.xml").Contains("iccs=\"" + s + "\"");
            try
            {
                // Unpaid: the sync fails, the failure is queued, nothing reaches the cloud or the record.
                List<FileSystemWatcher> watchers = Program.start();
                Assert.True(Until(() => state("未成功")));
                watchers.ForEach(w => w.Dispose());
                Assert.Contains("bkt," + site + "/a.jpg,a.jpg,", File.ReadAllText(dir + "waitUpload.txt"));
                Assert.False(Directory.Exists(data + "/bkt"));
                Assert.Empty(Util.getfolderInfo(site + "\\.imgacc", "bkt"));

                Stubs.CloudService.setPaid("o1", "s1", "ak", "sk");
                Assert.True(CloudUtil.createBucket("ak", "sk", "bkt"));
                watchers = Program.start();
                Assert.True(Until(() => state("已开启")));
                // Moved in whole, so the watcher never meets the picture half written.
                File.WriteAllText(dir + "c.png", "png");
                File.Move(dir + "c.png", site + "/c.png");
                Assert.True(Until(() => File.Exists(data + "/bkt/c.png") && Util.getfolderInfo(site + "\\.imgacc", "bkt").Count == 2));
                watchers.ForEach(w => w.Dispose());
                Assert.Equal(new[] { "a.jpg", "c.png" }, Directory.GetFiles(data + "/bkt").Select(Path.GetFileName).OrderBy(n => n));
                Assert.Contains("http://bkt.lorsanex.com/bkt/{R:1}", File.ReadAllText(site + "/web.config"));
            }
            finally
            {
                Thread.Sleep(1000);
                Program.rules.Dispose();
                Stubs.CloudService.stop();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ImageFilterTakesPicturesByExtension()
        {
            Compiled compiled = Default.IMAGEFILTER.IsMatch;
            Assert.True(compiled("/site/a/b.JPG") && compiled("x.jpeg") && compiled("x.png") && compiled("x.gif") && compiled("x.bmp"));
            Assert.False(compiled("x.txt") || compiled("web.config") || compiled(".imgacc") || compiled("jpg") || compiled("x.jpg.bak"));
        }

        [Fact]
        public void SyncRecordSkipsOnlyUnchangedFileOfSameBucket()
        {
            string record = Path.GetTempFileName();
            object sync = new object();
            List<string> info = Util.getfolderInfo(record, "bkt");
            Util.add(info, "a.jpg", "100", sync);
            Util.add(info, "b.jpg", "200", sync);
            Util.remove(info, "b.jpg", sync);
            Util.fulshInfo(info, record, "bkt", sync);
            info = Util.getfolderInfo(record, "bkt");
            Assert.Equal(new[] { "a.jpg" }, info);
            Assert.True(Util.ishavesync(info, "a.jpg", "100"));
            Assert.False(Util.ishavesync(info, "a.jpg", "101"));
            Assert.Empty(Util.getfolderInfo(record, "other"));
            File.Delete(record);
        }
    }
}
