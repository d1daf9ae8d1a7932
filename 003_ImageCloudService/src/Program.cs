using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace ImageCloudService
{
    public class Program
    {
        static void Main(string[] args)
        {
            List<FileSystemWatcher> watchers = null;
            try
            {
                watchers = start();
            }
            catch (Exception ex)
            {
                Util.log("启动失败：" + ex.Message);
            }
            Thread.Sleep(Timeout.Infinite);
            GC.KeepAlive(watchers);
        }

        public static Timer rules;

        /// <summary>
        /// Runs the due backup rules through the panel's HelperClass (SelviTia, which ships this program in its folder).
        /// </summary>
        static void runRules(object state)
        {
            try
            {
                object hc = Activator.CreateInstance(Type.GetType("SelviTia.Helper.HelperClass, SelviTia", true));
                foreach (string msg in (List<string>)hc.GetType().GetMethod("RunDueRules").Invoke(hc, new object[] { DateTime.Now }))
                {
                    Util.log(msg);
                }
            }
            catch (Exception ex)
            {
                Util.log("备份规则：" + ex.Message);
            }
        }

        /// <summary>
        /// Watches the folder of each site of backup.xml with image acceleration on (WebSite@isicc "1", bucket in
        /// @bucekt) and queues its first full sync.
        /// </summary>
        public static List<FileSystemWatcher> start()
        {
            // The backup rules of backrule.xml: each minute from the next whole one (a restart inside a rule's minute
            // runs it no second time), the rules whose time has come (also without a cloud binding).
            if (rules != null)
                rules.Dispose();
            DateTime now = DateTime.Now;
            rules = new Timer(runRules, null, 60000 - now.Second * 1000 - now.Millisecond, 60000);
            Default.readBind();
            List<FileSystemWatcher> watchers = new List<FileSystemWatcher>();
            foreach (Commons.Backup.WebSiteInfo w in new Commons.Backup.BackupXml(Default.BASEPATH + "backup.xml").getAllWebSite())
            {
                if (w.isicc != "1")
                    continue;
                FswProc site = new FswProc();
                site.conf = new ConfEnty { BucketName = w.bucket, ImagePath = w.path };
                site.compiled = Default.IMAGEFILTER.IsMatch;
                site.sync_info = new object();
                site.creating = new Hashtable();
                FileSystemWatcher fsw = new FileSystemWatcher(w.path);
                fsw.IncludeSubdirectories = true;
                SiteEvents events = new SiteEvents(site);
                fsw.Created += new FileSystemEventHandler(events.queue);
                fsw.Changed += new FileSystemEventHandler(events.queue);
                fsw.Renamed += new RenamedEventHandler(events.queue);
                fsw.EnableRaisingEvents = true;
                watchers.Add(fsw);
                Util.log("监控目录：" + w.path);
                ThreadPool.QueueUserWorkItem(site.initupload);
            }
            return watchers;
        }

        /// <summary>
        /// A site's picture events: each runs on the thread pool with the record of its folder, then writes the record.
        /// A path already in progress is skipped.
        /// </summary>
        class SiteEvents
        {
            FswProc site;

            public SiteEvents(FswProc site)
            {
                this.site = site;
            }

            public void queue(object sender, FileSystemEventArgs e)
            {
                if (!site.compiled(e.FullPath))
                    return;
                lock (site.creating.SyncRoot)
                {
                    if (site.creating.Contains(e.FullPath))
                        return;
                    site.creating.Add(e.FullPath, e);
                }
                ThreadPool.QueueUserWorkItem(run, new FswProc { conf = site.conf, compiled = site.compiled, sync_info = site.sync_info, creating = site.creating, e = e });
            }

            void run(object job)
            {
                FswProc p = (FswProc)job;
                FileSystemEventArgs e = (FileSystemEventArgs)p.e;
                string record = Path.GetDirectoryName(e.FullPath) + "\\.imgacc";
                try
                {
                    lock (site)
                    {
                        p.folderInfo = Util.getfolderInfo(record, site.conf.BucketName);
                        if (e.ChangeType == WatcherChangeTypes.Created)
                            p.oncreate(null);
                        else if (e.ChangeType == WatcherChangeTypes.Renamed)
                            p.onfrename(null);
                        else
                            p.onsavedata(null);
                        Util.flushInfo(p.folderInfo, record, site.conf.BucketName, site.sync_info);
                    }
                }
                catch (Exception ex)
                {
                    Util.log(ex.Message);
                }
                lock (site.creating.SyncRoot)
                    site.creating.Remove(e.FullPath);
            }
        }
    }
}
