/*
 * Mirrors a watched image folder to a cloud bucket: each instance carries one file-system event in
 * e plus the site's configuration, and its handlers upload, rename or record the affected file,
 * while initupload walks the whole folder tree. A record of file names and last-write stamps
 * decides what counts as already synced: the event handlers update the shared folderInfo list, and
 * the tree walk loads, edits and flushes one .imgacc record per folder. Uploads that fail, or
 * whose cache refresh throws, are appended to waitUpload.txt for a later manual pass. The tree
 * walk also writes the site's status into backup.xml before and after, under a static lock shared
 * by all instances.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace ImageCloudService
{
    public class FswProc
    {
        /// <summary>
        /// Lock object handed to every Util.add, Util.remove and Util.flushInfo call, so record
        /// edits from different handler threads are serialised through it.
        /// </summary>
        public object sync_info;
        /// <summary>
        /// The file-system event this instance handles. The handlers read it here rather than from
        /// their object parameter, so it must be set before a handler runs.
        /// </summary>
        public object e;
        /// <summary>
        /// Site configuration supplying the bucket name and the local image root (ImagePath).
        /// </summary>
        public ConfEnty conf;
        /// <summary>
        /// Full paths of files whose upload is pending, keyed by FileSystemEventArgs.FullPath; the
        /// upload handlers remove their entry under SyncRoot once the upload call returns, whatever
        /// its result.
        /// </summary>
        public System.Collections.Hashtable creating;

        /// <summary>
        /// In-memory sync record of bare file names used by the event handlers; the handlers do
        /// nothing when it is null.
        /// </summary>
        public List<string> folderInfo;

        /// <summary>
        /// File filter invoked with a full path or a file name; the tree walk skips any file, and
        /// any record entry, for which it returns false.
        /// </summary>
        public Compiled compiled;
        /// <summary>
        /// Held from each load of backup.xml to its save, so the sites' first syncs neither collide nor save over each other.
        /// </summary>
        static readonly object backupXml = new object();
        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="o"></param>

        public void oncreate(object o)
        {
            // Both the event and the record are required; without either, nothing is uploaded and
            // nothing is logged.
            if (e == null)
                return;
            if (folderInfo == null)
                return;
            
            var args = (FileSystemEventArgs)this.e;
            // The event name is relative to the watched root and may contain folders. For example
            // "a\b\c.png" becomes "a/b/c.png", then parentFolder "a/b" and path "c.png"; a name
            // with no separator leaves parentFolder empty.
            String path = args.Name.Replace("\\", "/");
            String parentFolder = string.Empty;
            if (path.Contains("/"))
            {
                int index = path.LastIndexOf('/');
                parentFolder = path.Substring(0, index);
                path = path.Substring(index + 1);
            }
            String message = null;
            // A return value of 0 means success; any other value is treated as failure and queued
            // in waitUpload.txt.
            int val = Commons.Cloud.CloudUtil.uploadFile(
                Default.ACCESSKEY,
            Default.SECRETKEY,
            
            conf.BucketName, args.FullPath, path, parentFolder, out message);

            Util.log(val + "..." + message);

            // The pending entry is cleared before the result is checked, so a failed upload is no
            // longer marked as pending.
            if (creating != null)
            {
                lock (creating.SyncRoot)
                {
                    creating.Remove(args.FullPath);
                }
            }
            if (val == 0)
            {
                try
                {
                    //以最后修改时间为文件唯一确定
                    var writeTime = new FileInfo(args.FullPath).LastWriteTime.ToBinary();
                    Util.add(folderInfo, path, writeTime.ToString(), sync_info);

                    string bindDomain = Commons.Cloud.CloudUtil.getBindDomain(
                        Default.ACCESSKEY,
                    Default.SECRETKEY,

                    conf.BucketName);

                    string folderPrefix = parentFolder == string.Empty ? string.Empty : parentFolder + "/";
                    string url = null;
                    if (bindDomain != null)
                        url = string.Format("http://{0}/{1}{2}",bindDomain, folderPrefix, path);
                    else
                        url = string.Format("http://{0}.lorsanex.com/{0}/{1}{2}",conf.BucketName, folderPrefix, path);
                    Commons.Cloud.CloudUtil.refreshUrl(url);
                }
                catch (Exception ex)
                {
                    // Any exception after a successful upload (reading the file time, the record
                    // update, the domain lookup or the refresh) queues the same line used for
                    // upload failures.
                    Util.log(ex.Message +", 等待手动刷新");
                    // Queue line format: bucket, full local path, file name, parent folder,
                    // comma-separated, matching the lines built in sync_all_to_cloud.
                    var saveres = conf.BucketName + ","
                        + args.FullPath + ","
                        + path + ","
                        + parentFolder;
                    saveUpload(saveres);
                }
                

            }
            else
            {
                var saveres = conf.BucketName + ","
                    + args.FullPath + ","
                    + path + ","
                    + parentFolder;
                saveUpload(saveres);
                Util.log(string.Format("上传失败，记录下等待手动刷新:{0}", args.FullPath));
            }
        }

        /// <summary>
        /// Handles a save/change event exactly as oncreate handles a create, except that the
        /// pending entry is cleared before the result is logged.
        /// </summary>
        public void onsavedata(object o)
        {
            if (e == null)
                return;
            if (folderInfo == null)
                return;
            var args = (FileSystemEventArgs)this.e;
            String path = args.Name.Replace("\\", "/");
            String parentFolder = string.Empty;
            if (path.Contains("/"))
            {
                int index = path.LastIndexOf('/');
                parentFolder = path.Substring(0, index);
                path = path.Substring(index + 1);
            }

            String message = null;


            int val = Commons.Cloud.CloudUtil.uploadFile(
                Default.ACCESSKEY,
            Default.SECRETKEY,
            conf.BucketName, args.FullPath, path, parentFolder, out message);

            if (creating != null)
            {
                lock (creating.SyncRoot)
                {
                    creating.Remove(args.FullPath);
                }
            }
            Util.log(val + "..." + message);

            if (val == 0)
            {
                try { 
                    //以最后修改时间为文件唯一确定
                    var writeTime = new FileInfo(args.FullPath).LastWriteTime.ToBinary();
                    Util.add(folderInfo, path, writeTime.ToString(), sync_info);

                    string bindDomain = Commons.Cloud.CloudUtil.getBindDomain(
                        Default.ACCESSKEY,
                    Default.SECRETKEY,

                    conf.BucketName);

                    string folderPrefix = parentFolder == string.Empty ? string.Empty : parentFolder + "/";
                    string url = null;
                    if (bindDomain != null)
                        url = string.Format("http://{0}/{1}{2}", bindDomain, folderPrefix, path);
                    else
                        url = string.Format("http://{0}.lorsanex.com/{0}/{1}{2}", conf.BucketName, folderPrefix, path);
                    Commons.Cloud.CloudUtil.refreshUrl(url);
                }
                catch (Exception ex)
                {
                    Util.log(ex.Message + ", 等待手动刷新");
                    var saveres = conf.BucketName + ","
                        + args.FullPath + ","
                        + path + ","
                        + parentFolder;
                    saveUpload(saveres);
                }
            }
            else
            {
                var saveres = conf.BucketName + ","
                    + args.FullPath + ","
                    + path + ","
                    + parentFolder;
                saveUpload(saveres);
                Util.log(string.Format("上传失败，记录下等待手动刷新:{0}", args.FullPath));
            }
        }

        /// <summary>
        /// Appends one queue line to BASEPATH\waitUpload.txt unless the file's current text already
        /// contains it. The check is a substring test over the whole file, not a line-by-line
        /// comparison.
        /// </summary>
        private void saveUpload(string saveres)
        {
            try
            {
                string ores = null;
                // If the file cannot be read, for example because it does not exist yet, the error
                // is swallowed and the append still runs; FileMode.Append creates the file.
                try
                {
                    using (StreamReader sw = new StreamReader(Default.BASEPATH + "\\waitUpload.txt"))
                    {
                        ores = sw.ReadToEnd();
                    }
                    if (ores.Contains(saveres))
                        return;
                }
                catch { }
                using (FileStream fs = new FileStream(Default.BASEPATH + "\\waitUpload.txt", FileMode.Append))
                {
                    string text = saveres + "\r\n";
                    // Encoding.Default is the system's active code page, so the file must be read
                    // back with the same encoding for non-ASCII paths to survive.
                    byte[] buffer = System.Text.Encoding.Default.GetBytes(text);
                    fs.Write(buffer, 0, buffer.Length);
                    fs.Flush();
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                // Failing to queue is only logged; the caller does not learn about it.
                Util.log("保存手动刷新内容失败： "+ ex.Message);
            }
        }

        /// <summary>
        /// 重命名
        /// </summary>
        /// <param name="o"></param>
        public void onrename(object o)
        {
            if (e == null)
                return;
            if (folderInfo == null)
                return;
            // The cast requires e to be a RenamedEventArgs; any other event type throws
            // InvalidCastException here.
            var args = (RenamedEventArgs)this.e;
            String oldpath= args.OldName.Replace("\\", "/");
            String path = args.Name.Replace("\\", "/");
            String parentFolder = string.Empty;
            if (path.Contains("/"))
            {
                int index = path.LastIndexOf('/');
                parentFolder = path.Substring(0, index);
                path = path.Substring(index + 1);
            }
            // Only the old file name is kept: the cloud rename reuses the new name's parent folder
            // for both names, so the rename is expected to happen within one folder.
            if (oldpath.Contains("/"))
            {
                int index = oldpath.LastIndexOf('/');
                oldpath = oldpath.Substring(index + 1);
            }

            bool renamed = Commons.Cloud.CloudUtil.fileRename(
                Default.ACCESSKEY,
                Default.SECRETKEY,

            conf.BucketName,oldpath,path,parentFolder);

            if (renamed)
            {
                // Stamp of the renamed file, read from its new full path.
                var writeTime = new FileInfo(args.FullPath).LastWriteTime.ToBinary();
                // The record holds bare file names: the old one goes, the new one comes.
                Util.remove(folderInfo, oldpath, sync_info);
                Util.add(folderInfo, path, writeTime.ToString(), sync_info);
            }
            else
            {
                // On failure the record is left untouched, so it still lists the old name.
                Util.log(string.Format("云端重命名失败:{0}", args.FullPath));
            }


         
        }
        /// <summary>
        /// 文件重命名
        /// </summary>
        /// <param name="o"></param>
        public void onfrename(object o)
        {
            // Same cloud rename as onrename, but it does not need folderInfo and never updates the
            // record; a failure is only logged.
            if (e == null)
                return;
            var args = (RenamedEventArgs)this.e;
            String oldpath = args.OldName.Replace("\\", "/");
            String path = args.Name.Replace("\\", "/");
            String parentFolder = string.Empty;
            if (path.Contains("/"))
            {
                int index = path.LastIndexOf('/');
                parentFolder = path.Substring(0, index);
                path = path.Substring(index + 1);
            }
            if (oldpath.Contains("/"))
            {
                int index = oldpath.LastIndexOf('/');
                oldpath = oldpath.Substring(index + 1);
            }

            bool renamed = Commons.Cloud.CloudUtil.fileRename(

                Default.ACCESSKEY,
                Default.SECRETKEY,
            conf.BucketName, oldpath, path, parentFolder );

            if (!renamed)
            {
                Util.log(string.Format("云端重命名失败:{0}", args.FullPath));
            }



        }

        /// <summary>
        /// Turns an absolute folder path into the bucket-relative folder. For example, with
        /// ImagePath "D:\site\img", "D:\site\img\a\b\" becomes "D:\site\img\a\b", then "\a\b", then
        /// "/a/b", and finally "a/b"; the root folder itself gives "". Replace removes every
        /// occurrence of ImagePath, not just a leading one.
        /// </summary>
        private String getParentFolder(String folderPath)
        {
            if (folderPath.EndsWith("\\"))
                folderPath = folderPath.Substring(0, folderPath.Length - 1);
            folderPath = folderPath.Replace(conf.ImagePath, string.Empty);
            folderPath = folderPath.Replace("\\", "/");
            if (folderPath.StartsWith("/"))
                folderPath = folderPath.Substring(1);
            return folderPath;
        }
        /// <summary>
        /// 上传所有
        /// </summary>
        /// <param name="o"></param>
        public void initupload(object o)
        {
            try
            {
                // The static lock covers only the load and save of backup.xml, not the sync
                // itself, so two sites can walk their trees at once but cannot interleave their
                // backup.xml edits.
                lock (backupXml)
                using (Commons.Backup.BackupXml bxml = new Commons.Backup.BackupXml(Default.BASEPATH + "backup.xml"))
                {
                    Commons.Backup.WebSiteInfo winfo = new Commons.Backup.WebSiteInfo();
                    winfo.path = conf.ImagePath;
                    // Selects the site entries matching this image root; each one is marked with
                    // the in-progress status before the walk starts.
                    var websl = bxml.getWebSite(winfo);
                    foreach (var w in websl)
                    {
                        w.iccs = "同步中";
                        bxml.WriteWebSite(w);
                    }

                }


                DirectoryInfo rootDir = new DirectoryInfo(conf.ImagePath);
                // Zero is the value the recursive walk returns; only then is the redirect set and
                // the success status written, and any other value writes the failure status.
                if (sync_all_to_cloud(rootDir) == 0)
                {
                    Util.log(Default.ACCESSKEY + "," + conf.BucketName);
                    String bindDomain = Commons.Cloud.CloudUtil.getBindDomain(
                        Default.ACCESSKEY,
                    Default.SECRETKEY,

                    conf.BucketName);
                    Util.log(string.Format("设置重定向http://{0}",bindDomain));
                    // The redirect target mirrors the URL rule used by the handlers: the bound
                    // domain if there is one, otherwise the bucket host plus the bucket-name path
                    // segment.
                    if(bindDomain== null)
                        Util.setRedirect(conf.ImagePath, conf.BucketName + ".lorsanex.com/" + conf.BucketName);
                    else
                        Util.setRedirect(conf.ImagePath, bindDomain);
                    lock (backupXml)
                    using (Commons.Backup.BackupXml bxml = new Commons.Backup.BackupXml(Default.BASEPATH + "backup.xml"))
                    {
                        Commons.Backup.WebSiteInfo winfo = new Commons.Backup.WebSiteInfo();
                        winfo.path = conf.ImagePath;
                        var websl = bxml.getWebSite(winfo);
                        foreach (var w in websl)
                        {
                            w.iccs = "已开启";
                            bxml.WriteWebSite(w);
                        }
                    }
                   

                }
                else
                {
                    lock (backupXml)
                    using (Commons.Backup.BackupXml bxml = new Commons.Backup.BackupXml(Default.BASEPATH + "backup.xml"))
                    {
                        Commons.Backup.WebSiteInfo winfo = new Commons.Backup.WebSiteInfo();
                        winfo.path = conf.ImagePath;
                        var websl = bxml.getWebSite(winfo);
                        foreach (var w in websl)
                        {
                            w.iccs = "未成功";
                            bxml.WriteWebSite(w);
                        }
                    }


                    
                }
                

            }
            catch (Exception ex)
            {
                // Exceptions from backup.xml, the walk's domain lookup or the redirect are logged,
                // and the end-of-sync message is still written afterwards.
                Util.log(ex.ToString());
            }
            Util.log("同步图片结束!");
            // Forces a garbage collection after the walk, which may have loaded many per-folder
            // records.
            GC.Collect();
           

        }

        /// <summary>
        /// Syncs one folder and then recurses into its subfolders. It returns 0 when nothing
        /// failed, 999 as soon as any upload reports that storage is full (ending the whole walk),
        /// 1 when an exception occurs in this folder, and otherwise the last nonzero code seen.
        /// </summary>
        private int sync_all_to_cloud(DirectoryInfo fdir)
        {
            int result =0;
            try
            {
                FileInfo[] fls = fdir.GetFiles();
                // Folders with no files have their record neither loaded nor flushed, but their
                // subfolders are still visited.
                if (fls != null && fls.Length > 0)
                {
                    var recordPath = fdir.FullName + "\\.imgacc";
                    // This local record shadows the folderInfo field: each folder has its own
                    // .imgacc file, keyed by bucket.
                    var folderInfo = Util.getfolderInfo(
                        recordPath,conf.BucketName);

                    var compareFile = new List<String>();
                    
                    foreach (var fl in fls)
                    {
                        if (!compiled(fl.FullName))
                            continue;
                        // Every file that passes the filter is listed, synced or not, so that the
                        // removal pass below keeps its record entry.
                        compareFile.Add(fl.Name);

                        var writeTime = fl.LastWriteTime.ToBinary();

                        // A file is re-uploaded when its name is missing from the record or its
                        // stored stamp differs, so an edited file, which has a new LastWriteTime,
                        // is uploaded again.
                        if (!Util.isSynced(folderInfo, fl.Name,writeTime.ToString()))
                        {
                            String message = null;
                            var parentf = getParentFolder(fl.DirectoryName);

                            string saveres = conf.BucketName + ","
                                    + fl.FullName + ","
                                    + fl.Name + ","
                                    + parentf;

                            // The result is overwritten by each upload, so after the loop it holds
                            // the code of the most recent upload in this folder.
                            result = Commons.Cloud.CloudUtil.uploadFile(
                                Default.ACCESSKEY,
                            Default.SECRETKEY,
                            conf.BucketName, fl.FullName, fl.Name, parentf, out message
                            );
                            
                            if (result == 0)
                            {
                                Util.add(folderInfo, fl.Name, writeTime.ToString(), sync_info);
                            }
                            else
                            {
                                Util.log(string.Format("上传失败：{0}", fl.FullName));
                                if (result == 999)
                                {
                                    Util.log("存储空间已满，同步结束，请清除多余文件或购买存储空间！");
                                    // Returning here skips the rest of this folder and its record
                                    // flush; the 999 code propagates up through every caller.
                                    return result;
                                }
                                else
                                {
                                    Util.log(string.Format("上传失败：{0}", fl.FullName));
                                    saveUpload(saveres);
                                }
                            }

                        }
                        else
                        {
                            // Even for a file the record marks as synced, the public URL is
                            // probed, and the file is uploaded again if the URL does not respond.
                            String message = null;
                             //判断云端是否存在 可用性，部分上传存在问题的事件
                            var parentf = getParentFolder(fl.DirectoryName);

                            string saveres = conf.BucketName + ","
                                    + fl.FullName + ","
                                    + fl.Name + ","
                                    + parentf;

                            string url = string.Empty;
                            string bindDomain = Commons.Cloud.CloudUtil.getBindDomain(
                                Default.ACCESSKEY,
                        Default.SECRETKEY,

                        conf.BucketName);

                            if (parentf == "")
                            {
                                if (bindDomain != null)
                                    url = string.Format("http://{0}/{1}", bindDomain, fl.Name);
                                else
                                    url = string.Format("http://{0}.lorsanex.com/{1}/{2}",conf.BucketName,conf.BucketName, fl.Name);
                            }
                            else
                            {
                                if (bindDomain != null)
                                    url = string.Format("http://{0}/{1}/{2}",bindDomain, parentf, fl.Name);
                                else
                                    url = string.Format("http://{0}.lorsanex.com/{1}/{2}/{3}",conf.BucketName,conf.BucketName, parentf, fl.Name);
                            }
                            if (!Commons.Cloud.HttpUtil.testUrl(url))
                            {
                                result = Commons.Cloud.CloudUtil.uploadFile(
                                        Default.ACCESSKEY,
                                    Default.SECRETKEY,
                                    conf.BucketName, fl.FullName, fl.Name, parentf, out message
                                    );

                                // A successful re-upload does not touch the record; its entry and
                                // stamp are already current.
                                if (result != 0)
                                {
                                    Util.log(string.Format("上传失败：{0}", fl.FullName));
                                    if (result == 999)
                                    {
                                        Util.log("存储空间已满，同步结束，请清除多余文件或购买存储空间！");
                                        return result;
                                    }
                                    else
                                    {
                                        Util.log(string.Format("上传失败：{0}", fl.FullName));
                                        saveUpload(saveres);
                                    }
                                }
                            }
                        }
                        
                        

                    }
                    // Record entries that pass the filter but match no file seen in this pass
                    // belong to deleted files and are dropped from the record.
                    var needRemove = new List<String>();
                    //找到那些已删除
                    foreach (var gf in folderInfo)
                    {
                        if(!compiled(gf))
                            continue;
                        if (!compareFile.Contains(gf))
                            needRemove.Add(gf);

                    }
                    //开始批量删除
                    foreach (var r in needRemove)
                    {
                        if (compiled(r))
                        {

                            if (compareFile.Contains(r))
                                continue;
                            Util.remove(folderInfo, r, sync_info);
                        }
                    }
                    // Writes the edited record back to this folder's .imgacc file.
                    Util.flushInfo(folderInfo, recordPath, conf.BucketName, sync_info);
                }

                DirectoryInfo[] subdirs = fdir.GetDirectories();
                if (subdirs != null && subdirs.Length > 0)
                {
                    foreach (var fs in subdirs)
                    {
                        // A subfolder's failure is this folder's failure too.
                        int sub = sync_all_to_cloud(fs);
                        // A successful subfolder never resets an earlier failure code, but a later
                        // failing subfolder overwrites the code of an earlier one.
                        if (sub != 0)
                        {
                            result = sub;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Util.log(String.Format("目录检索错误:{0}", ex.ToString()));
                // Any exception, including one raised in a subfolder that was not caught there,
                // makes this folder report 1.
                return 1;
            }

            return result;

        }
        /// <summary>
        /// Logs an error code, adding the file path when the object is a FileSystemEventArgs, which
        /// includes RenamedEventArgs.
        /// </summary>
        private void printerr(object e, int v)
        {
            if (e is FileSystemEventArgs)
            {
                var args = (FileSystemEventArgs)e;
                Util.log("发生错误：" + args.FullPath + "错误信息：" + v);
            }
            else
            {
                Util.log("发生错误：错误信息：" + v);
            }

        }


    }

}
