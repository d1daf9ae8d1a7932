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
        static void runRules()
        {
            try
            {
                object hc = Activator.CreateInstance(Type.GetType("SelviTia.Helper.HelperClass, SelviTia", true));
                ((List<string>)hc.GetType().GetMethod("RunDueRules").Invoke(hc, new object[] { DateTime.Now })).ForEach(Util.log);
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
            // The backup rules of backrule.xml: each minute, the rules whose time has come (also without a cloud binding).
            rules?.Dispose();
            rules = new Timer(o => runRules(), null, 0, 60000);
            Default.readBind();
            List<FileSystemWatcher> watchers = new List<FileSystemWatcher>();
            foreach (Commons.Backup.WebSiteInfo w in new Commons.Backup.BackupXml(Default.BASEPATH + "backup.xml").getAllWebSite())
            {
                if (w.isicc != "1")
                    continue;
                FswProc site = new FswProc();
                site.conf = new ConfEnty { BucketName = w.bucekt, ImagePath = w.path };
                site.compiled = Default.IMAGEFILTER.IsMatch;
                site.sync_info = new object();
                site.creatting = new Hashtable();
                FileSystemWatcher fsw = new FileSystemWatcher(w.path);
                fsw.IncludeSubdirectories = true;
                fsw.Created += (s, e) => queue(site, e, p => p.oncreate(null));
                fsw.Changed += (s, e) => queue(site, e, p => p.onsavedata(null));
                fsw.Renamed += (s, e) => queue(site, e, p => p.onfrename(null));
                fsw.EnableRaisingEvents = true;
                watchers.Add(fsw);
                Util.log("监控目录：" + w.path);
                ThreadPool.QueueUserWorkItem(site.initupload);
            }
            return watchers;
        }

        /// <summary>
        /// Runs one event of a picture on the thread pool with the record of its folder, then writes the record.
        /// A path already in progress is skipped.
        /// </summary>
        static void queue(FswProc site, FileSystemEventArgs e, Action<FswProc> job)
        {
            if (!site.compiled(e.FullPath))
                return;
            lock (site.creatting.SyncRoot)
            {
                if (site.creatting.Contains(e.FullPath))
                    return;
                site.creatting.Add(e.FullPath, e);
            }
            ThreadPool.QueueUserWorkItem(o =>
            {
                string record = Path.GetDirectoryName(e.FullPath) + "\\.imgacc";
                try
                {
                    lock (site)
                    {
                        FswProc p = new FswProc { conf = site.conf, compiled = site.compiled, sync_info = site.sync_info, creatting = site.creatting, e = e };
                        p.folderInfo = Util.getfolderInfo(record, site.conf.BucketName);
                        job(p);
                        Util.fulshInfo(p.folderInfo, record, site.conf.BucketName, site.sync_info);
                    }
                }
                catch (Exception ex)
                {
                    Util.log(ex.Message);
                }
                lock (site.creatting.SyncRoot)
                    site.creatting.Remove(e.FullPath);
            });
        }
    }
}
