/*
 * Server-side helpers for the panel: FTP account bookkeeping in FTPList.xml and FileZilla Server's
 * own XML, Windows service and account queries, downloads with progress, firewall exceptions in
 * the registry, IIS site creation and editing (ServerManager for IIS7+, ADSI for IIS6), the site
 * records in backup.xml kept through BackupXml, local and cloud backups, and rule-driven backups.
 * Most state lives in files next to the executable (FTPList.xml, backup.xml, click.txt,
 * ImageCloudService.pid) and in IIS's applicationHost.config, so each method loads, edits and
 * saves on its own. FTPType() decides which FTP list and server a call touches. Site creation runs
 * crtSite first and WriteSiteRecord after it, because the record is read back from the committed
 * IIS site.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.DirectoryServices;
using System.Net;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Net.NetworkInformation;
using System.Xml;
using System.Data;
using System.Data.Sql;
using Microsoft.Web.Administration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.Win32;
using SelviTia.ListClass;
using Commons.Backup;
using Commons.Cloud;
using Application = System.Windows.Forms.Application;

namespace SelviTia.Helper {
  public partial class HelperClass {

    #region 新增接口
    /// <summary>
    /// 保存到配置文件里
    /// </summary>
    /// <param name="FTPName"></param>
    /// <param name="FTPPwd"></param>
    /// <param name="FTPPath"></param>
    /// <param name="FTPQX"></param>
    /// <param name="FTPType"></param>
    public void CheckFTPList(string FTPName, string FTPPwd, string FTPPath, string FTPQX, string FTPType) {
      // Appends one account node under FTPSVCList when FTPType is "FTPSVC" and under FileZillaList
      // for any other value; no duplicate check is made here, so SaveFTPList asks IsFtpName first.
      // Any failure, including a missing FTPList.xml, is swallowed and nothing is written.
      try {
        XmlDocument xnxml = new XmlDocument();
        xnxml.Load(Application.StartupPath + "\\FTPList.xml");      //加载xml文件
        XmlNode xnode;
        if (FTPType == "FTPSVC") {
          // The "//" search finds the list at any depth, which matters because crtFTPListXml makes
          // the first list the document root and the other kind is later nested inside it.
          xnode = xnxml.SelectSingleNode("//FTPSVCList");     //定义根节点变量，从根目录开始，
          if (xnode != null) {
            XmlElement xe = xnxml.CreateElement("FTPSVCNode");
            xe.SetAttribute("FTPName", FTPName);
            xe.SetAttribute("FTPPwd", FTPPwd);
            xe.SetAttribute("FTPPath", FTPPath);
            xe.SetAttribute("FTPQX", FTPQX);
            xnode.AppendChild(xe);
            xnxml.Save(Application.StartupPath + "\\FTPList.xml");
          } else {
            // The missing list is created under whatever the root is; when the root is the other
            // kind of list (for example FTPSVCList), FileZillaList ends up as its child and the
            // "//" lookups still reach it.
            XmlNode xn = xnxml.CreateElement("FTPSVCList");
            xnxml.DocumentElement.AppendChild(xn);
            XmlNode xn1 = xnxml.SelectSingleNode("//FTPSVCList");
            XmlElement xe = xnxml.CreateElement("FTPSVCNode");
            xe.SetAttribute("FTPName", FTPName);
            xe.SetAttribute("FTPPwd", FTPPwd);
            xe.SetAttribute("FTPPath", FTPPath);
            xe.SetAttribute("FTPQX", FTPQX);
            xn1.AppendChild(xe);
            xnxml.Save(Application.StartupPath + "\\FTPList.xml");
          }

        } else {
          xnode = xnxml.SelectSingleNode("//FileZillaList");     //定义根节点变量，从根目录开始，
          if (xnode != null) {
            XmlElement xe = xnxml.CreateElement("FileZillaNode");
            xe.SetAttribute("FTPName", FTPName);
            xe.SetAttribute("FTPPwd", FTPPwd);
            xe.SetAttribute("FTPPath", FTPPath);
            xe.SetAttribute("FTPQX", FTPQX);
            xnode.AppendChild(xe);
            xnxml.Save(Application.StartupPath + "\\FTPList.xml");
          } else {
            XmlNode xn = xnxml.CreateElement("FileZillaList");
            xnxml.DocumentElement.AppendChild(xn);
            XmlNode xn1 = xnxml.SelectSingleNode("//FileZillaList");
            XmlElement xe = xnxml.CreateElement("FileZillaNode");
            xe.SetAttribute("FTPName", FTPName);
            xe.SetAttribute("FTPPwd", FTPPwd);
            xe.SetAttribute("FTPPath", FTPPath);
            xe.SetAttribute("FTPQX", FTPQX);
            xn1.AppendChild(xe);
            xnxml.Save(Application.StartupPath + "\\FTPList.xml");
          }

        }
      } catch {
      }
    }

    /// <summary>
    /// 删除指定节点
    /// </summary>
    /// <param name="vDirName">要删除的节点</param>
    public void DelXMLNode(string vDirName) {
      // The list to clean is chosen from the FTP service that is running now: FileZilla when
      // FTPType() is 1, otherwise FTPSVC, which also covers 0 (no FTP service running). Nothing
      // happens when FTPList.xml does not exist.
      try {
        int type = FTPType();
        if (type == 1) {
          if (File.Exists(Application.StartupPath + "\\FTPList.xml")) {
            DelFtpXmlNode(vDirName, "FileZilla");
          }
        } else {
          if (File.Exists(Application.StartupPath + "\\FTPList.xml")) {
            DelFtpXmlNode(vDirName, "FTPSVC");
          }
        }
      } catch {
      }

    }

    /// <summary>
    /// 从xml文件里删除节点
    /// </summary>
    /// <param name="NodeName"></param>
    /// <param name="ftptype"></param>
    public void DelFtpXmlNode(string NodeName, string ftptype) {
      // Loads FTPList.xml, walks the children of the chosen list and removes the nodes whose
      // FTPName equals NodeName, then saves. Comparison is exact and case-sensitive.
      try {
        XmlDocument xnxml = new XmlDocument();
        xnxml.Load(Application.StartupPath + "\\FTPList.xml");
        XmlNode xnode;
        if (ftptype == "FTPSVC") {
          xnode = xnxml.SelectSingleNode("//FTPSVCList");     //定义根节点变量，从根目录开始，
          // If the list element is missing, xnode is null, the access throws into the empty catch
          // and the file is left unsaved.
          XmlNodeList xnList = xnode.ChildNodes;    //通过子节点集合，访问到每个节点

          //遍历每个节点
          foreach (XmlNode xn in xnList) {
            XmlElement xe = (XmlElement)xn;

            //通过GetAttribute方法获取指定属性的属性值
            if (xe.GetAttribute("FTPName") == NodeName) {
              xn.ParentNode.RemoveChild(xn);
            }
          }
        } else {
          xnode = xnxml.SelectSingleNode("//FileZillaList");     //定义根节点变量，从根目录开始，
          XmlNodeList xnList = xnode.ChildNodes;    //通过子节点集合，访问到每个节点
          //遍历每个节点
          foreach (XmlNode xn in xnList) {
            XmlElement xe = (XmlElement)xn;

            //通过GetAttribute方法获取指定属性的属性值
            if (xe.GetAttribute("FTPName") == NodeName) {

              xn.ParentNode.RemoveChild(xn);

            }
          }
        }
        // A single save after the scan, so the file is written once however many nodes were
        // removed.
        xnxml.Save(Application.StartupPath + "\\FTPList.xml");
      } catch {
      }
    }

    /// <summary>
    /// 修改目录
    /// </summary>
    /// <param name="ftpxmlfile"></param>
    /// <param name="fname"></param>
    /// <param name="fpwd"></param>
    /// <param name="fpath"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    public bool ModFzUser(string ftpxmlfile, string fname, string fpwd, string fpath, int type = 0) {
      // Edits FileZilla Server's own XML file (ftpxmlfile), not FTPList.xml: for the User whose
      // Name equals fname it replaces the Pass option with the FzPass hash when fpwd is non-empty
      // and points the first permission at fpath. Any exception, such as a missing file, returns
      // false without saving.
      try {
        XmlDocument xnxml = new XmlDocument();
        xnxml.Load(ftpxmlfile);
        // An XPath without "//" is relative to the document node, so this matches only when the
        // root element is FileZillaServer.
        XmlNode xnode = xnxml.SelectSingleNode("FileZillaServer");     //定义根节点变量，从根目录开始，
        XmlNodeList xnList = xnode.ChildNodes;
        foreach (XmlNode xn in xnList) {
          XmlElement xe = (XmlElement)xn;
          if (xe.Name == "Users") {
            XmlNodeList xnl = xe.ChildNodes;
            foreach (XmlNode nn in xnl) {
              XmlElement nel = (XmlElement)nn;
              if (nel.GetAttribute("Name") == fname) {
                XmlNodeList ll = nel.ChildNodes;
                foreach (XmlNode kk in ll) {
                  XmlElement kel = (XmlElement)kk;
                  if (kel.Name == "Option" && kel.GetAttribute("Name") == "Pass" && fpwd != "") {
                    // The stored value is FzPass's lowercase hex MD5, the same form AddFzUser
                    // writes, so the two stay comparable.
                    kel.InnerText = FzPass(fpwd);
                  }
                  if (kel.Name == "Permissions") {
                    XmlNodeList jl = kel.ChildNodes;
                    // Only the first child of Permissions gets the new Dir; AddFzUser writes
                    // exactly one Permission, the home directory, so that is the one changed.
                    XmlElement ttl = (XmlElement)jl[0];
                    ttl.SetAttribute("Dir", fpath);
                  }
                }
              }
            }
          }
        }
        xnxml.Save(ftpxmlfile);
        return true;
      } catch {
        return false;
      }
    }

    /// <summary>
    /// 判断FTP名称是否存在
    /// </summary>
    /// <param name="FTPName"></param>
    /// <returns></returns>
    public bool IsFtpName(string FTPName, string FTPType) {
      // True only when the chosen list has a node whose FTPName matches exactly (case-sensitive).
      // A missing file or list throws into the catch and reads as false, so callers treat "cannot
      // tell" the same as "absent".
      bool b = false;
      try {
        XmlDocument xnxml = new XmlDocument();
        xnxml.Load(Application.StartupPath + "\\FTPList.xml");      //加载xml文件
        XmlNode xnode;
        if (FTPType == "FTPSVC") {
          xnode = xnxml.SelectSingleNode("//FTPSVCList");     //定义根节点变量，从根目录开始，
          XmlNodeList xnList = xnode.ChildNodes;
          foreach (XmlNode xn in xnList) {
            XmlElement xe = (XmlElement)xn;
            if (xe.GetAttribute("FTPName") == FTPName) {
              b = true;
              break;
            }
          }
        } else {
          xnode = xnxml.SelectSingleNode("//FileZillaList");     //定义根节点变量，从根目录开始，
          XmlNodeList xnList = xnode.ChildNodes;
          foreach (XmlNode xn in xnList) {
            XmlElement xe = (XmlElement)xn;
            if (xe.GetAttribute("FTPName") == FTPName) {
              b = true;
              break;
            }
          }
        }
      } catch {
        b = false;
      }
      return b;
    }

    /// <summary>
    /// 判断系统服务是否运行
    /// </summary>
    /// <param name="servername"></param>
    /// <returns></returns>
    public bool IsServiceStart(string servername) {
      // Matches the service name case-insensitively and is true only when that service is Running;
      // stopped, paused or pending states give false, as does any error from GetServices.
      try {
        ServiceController[] services = ServiceController.GetServices();
        bool status = false;
        for (int i = 0; i < services.Length; i++) {
          if (services[i].ServiceName.ToUpper().Equals(servername.ToUpper())) {
            if (services[i].Status == ServiceControllerStatus.Running) {
              status = true;
              break;
            }
          }
        }
        return status;
      } catch {
        return false;
      }
    }

    /// <summary>
    /// 系统服务名列表（不论是否运行）
    /// </summary>
    private List<string> ServiceNames() {
      // Snapshot of every installed service name, whatever its state; on failure an empty list, so
      // the lookups below answer "not found" instead of throwing.
      try {
        List<string> names = new List<string>();
        foreach (ServiceController s in ServiceController.GetServices()) {
          names.Add(s.ServiceName);
        }
        return names;
      } catch {
        return new List<string>();
      }
    }

    /// <summary>
    /// 判断系统服务是否存在（不论是否运行）
    /// </summary>
    public bool ServiceIsExisted(string serviceName) {
      // Exact, case-insensitive name match against all installed services, running or not; for
      // example "mysql" finds a service named MySQL.
      foreach (string s in ServiceNames()) {
        if (s.ToUpper() == serviceName.ToUpper()) {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// 名称中含有namePart的系统服务名（如Tomcat、Tomcat7）
    /// </summary>
    public List<string> IsExistedService(string namePart) {
      // Substring match, case-insensitive, returning every hit: "tom" would return both "Tomcat"
      // and "Tomcat7". An empty namePart matches every service.
      List<string> found = new List<string>();
      foreach (string s in ServiceNames()) {
        if (s.ToUpper().Contains(namePart.ToUpper())) {
          found.Add(s);
        }
      }
      return found;
    }

    /// <summary>
    /// 返回以prefix开头的SQL Server命名实例名，没有时为空
    /// </summary>
    public string MSSQLServiceIsExisted(string prefix) {
      // Returns the rest of the first service name that starts with prefix, keeping the service's
      // own casing: prefix "ab" and service "ABcd" give "cd". A service named exactly prefix gives
      // "", the same as no match.
      foreach (string s in ServiceNames()) {
        if (s.ToUpper().StartsWith(prefix.ToUpper())) {
          return s.Substring(prefix.Length);
        }
      }
      return "";
    }

    /// <summary>
    /// 服务的命令行（注册表ImagePath），没有时为空
    /// </summary>
    public string GetServicePath(string serviceName) {
      // Returns ImagePath as stored, which can include surrounding quotes and arguments; a missing
      // service key gives "" because Convert.ToString turns null into an empty string.
      using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + serviceName)) {
        return key == null ? "" : Convert.ToString(key.GetValue("ImagePath"));
      }
    }

    /// <summary>
    /// 重启服务（先停再启，以加载应用）
    /// </summary>
    public void RestartService(string serviceName) {
      // Both commands go to Cmd in this order; the name is quoted so service names with spaces
      // work.
      Cmd(new string[] { "net stop \"" + serviceName + "\"", "net start \"" + serviceName + "\"" });
    }

    /// <summary>
    /// 运行中进程的程序完整路径，没有时为空
    /// </summary>
    public string getProcessPath(string processName) {
      // Takes the first process with that name; none found (index out of range) or access denied
      // to MainModule both end in "".
      try {
        return Process.GetProcessesByName(processName)[0].MainModule.FileName;
      } catch {
        return "";
      }
    }

    public void openExplorer(string path) {
      Process.Start("explorer.exe", path);
    }

    /// <summary>
    /// 端口号是否为0到65535之间的数字
    /// </summary>
    public bool IsIPPort(string port) {
      int p;
      // int.TryParse accepts surrounding spaces and leading zeros, so " 080" is port 80, while
      // "80.0" or "70000" is rejected. 0 is accepted.
      return int.TryParse(port, out p) && p >= 0 && p <= 65535;
    }

    /// <summary>
    /// 64位系统返回"64"
    /// </summary>
    public string OsBits() {
      return Environment.Is64BitOperatingSystem ? "64" : "32";
    }

    /// <summary>
    /// 已安装的jre版本（如1.8.0_187），没有时为空
    /// </summary>
    public string JreInstalledVersion() {
      // Reads the JRE subkeys in the registry view of the running process and keeps the last one
      // whose name has exactly three dot-separated parts: of "1.8" and "1.8.0_187" only the second
      // qualifies. No key gives "".
      using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\JavaSoft\Java Runtime Environment")) {
        string ver = "";
        if (key != null) {
          foreach (string n in key.GetSubKeyNames()) {
            if (n.Split('.').Length == 3) {
              ver = n;
            }
          }
        }
        return ver;
      }
    }

    public bool JreInstalled() {
      return JreInstalledVersion() != "";
    }

    /// <summary>
    /// 递归删除目录
    /// </summary>
    public void DeleteDirectory(string dir) {
      // Delegates to DeleteSiteFile, so a missing directory is silently ignored.
      DeleteSiteFile(dir);
    }

    /// <summary>
    /// 内网下载镜像的地址（app.config的MirrorIP）
    /// </summary>
    public static string MirrorIP = System.Configuration.ConfigurationManager.AppSettings["MirrorIP"];

    /// <summary>
    /// 安装包的备用下载服务器（app.config的ManagerIP）
    /// </summary>
    public static string ManagerIP = System.Configuration.ConfigurationManager.AppSettings["ManagerIP"];

    public bool NetDownloadFile(string url, int timeout, string path) {
      // Same download with no progress display.
      return NetDownloadFile(url, timeout, path, null, null);
    }

    /// <summary>
    /// 下载文件到path，有进度条时显示进度；失败返回false
    /// </summary>
    public bool NetDownloadFile(string url, int timeout, string path, ProgressBar bar, Label label) {
      // Creates the target folder, streams the body in 8 KB blocks and updates the progress bar
      // and percent label when a bar is given. On any failure the partial file is deleted and
      // false is returned.
      try {
        // GetFullPath resolves a relative path against the current directory before its folder is
        // taken, so a bare file name does not yield an empty folder name.
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
        // HttpWebRequest.Timeout covers waiting for the response; reading the body is governed by
        // ReadWriteTimeout, which is left at its default.
        request.Timeout = timeout;
        using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
        using (Stream stream = response.GetResponseStream())
        using (FileStream fs = new FileStream(path, FileMode.Create)) {
          // ContentLength is -1 when the server sends no length, so total > 0 below skips progress
          // instead of dividing by zero.
          long total = response.ContentLength, done = 0;
          byte[] buffer = new byte[8192];
          int n;
          while ((n = stream.Read(buffer, 0, buffer.Length)) > 0) {
            fs.Write(buffer, 0, n);
            done += n;
            if (bar != null && total > 0) {
              // done * 100 is computed as long so large files do not overflow: 4096 of 16384 bytes
              // gives 409600 / 16384 = 25.
              Show(bar, (int)(done * 100 / total));
              Show(label, (int)(done * 100 / total) + "%");
            }
          }
        }
        return true;
      } catch {
        // The delete also removes a file that was at path before the call, so after a failed
        // attempt nothing stale remains for File.Exists to find.
        if (File.Exists(path)) {
          File.Delete(path);
        }
        return false;
      }
    }

    /// <summary>
    /// 写控件的文字：在后台线程里（下载、安装）时交给控件所在的窗口线程写
    /// </summary>
    public static void Show(Control c, string text) {
      // Invoke runs this same method on the control's UI thread, where InvokeRequired is false and
      // the text is set; Invoke waits, so the worker continues only after the label changed.
      if (c.InvokeRequired) {
        c.Invoke(new Action<Control, string>(Show), c, text);
        return;
      }
      c.Text = text;
    }

    /// <summary>
    /// 写进度条的值，同样在它的窗口线程上
    /// </summary>
    public static void Show(ProgressBar bar, int value) {
      // Same marshalling for the progress bar; a value outside the bar's Minimum..Maximum would
      // throw when set.
      if (bar.InvokeRequired) {
        bar.Invoke(new Action<ProgressBar, int>(Show), bar, value);
        return;
      }
      bar.Value = value;
    }

    /// <summary>
    /// 备用下载（不限超时）
    /// </summary>
    public void DownloadFile(string url, string path, ProgressBar bar, Label label) {
      // No timeout at all, used as the last fallback; the bool result is dropped because
      // DownloadSoft judges success by File.Exists.
      NetDownloadFile(url, System.Threading.Timeout.Infinite, path, bar, label);
    }

    /// <summary>
    /// 下载安装包hz.exe到fname：内网镜像ping得通时先从镜像下，否则先从官网下，再不成用备用地址；下载到了为true
    /// </summary>
    public bool DownloadSoft(string hz, string fname, ProgressBar progressBar1, Label label12) {
      // Tries sources in order: with the mirror answering a one-second ping, the mirror (3 s
      // timeout) then the public download path; otherwise the public path (3 s) then the ManagerIP
      // server. A null or unreachable MirrorIP makes Ping throw, which is caught and leaves mirror
      // false.
      bool mirror = false;
      try {
        mirror = new Ping().Send(MirrorIP, 1000).Status == IPStatus.Success;
      } catch {
      }
      if (mirror) {
        if (!NetDownloadFile(@"http://" + MirrorIP + ":8888/" + hz + ".exe", 3000, fname, progressBar1, label12)) {
          DownloadFile(@"http://downloads.example/most/web/" + hz + ".exe", fname, progressBar1, label12);
        }
      } else if (!NetDownloadFile("http://downloads.example/most/web/" + hz + ".exe", 3000, fname, progressBar1, label12)) {
        DownloadFile("http://" + ManagerIP + "/manager/" + hz + ".exe", fname, progressBar1, label12);
      }
      // Because NetDownloadFile deletes fname on every failed attempt, an existing file means the
      // last attempt finished without an exception.
      return File.Exists(fname);
    }

    /// <summary>
    /// 一键安装的组件是否已安装
    /// </summary>
    public Dictionary<string, bool> installedParts() {
      // Builds the components folder on the webroot drive, e.g. getDisk() "D:\" gives
      // "D:\webroot\zzidcconf\". Each key is detected differently: mysql and filezilla by exact
      // service name, apache by any service containing the word, php by folder, nginx by
      // executable.
      string zzidc = getDisk().Substring(0, 1) + ":\\webroot\\zzidcconf\\";
      Dictionary<string, bool> parts = new Dictionary<string, bool>();
      parts["mysql"] = ServiceIsExisted("MySQL");
      parts["filezilla"] = ServiceIsExisted("FileZilla Server");
      parts["php"] = Directory.Exists(zzidc + "php");
      parts["apache"] = IsExistedService("Apache").Count > 0;
      parts["nginx"] = File.Exists(zzidc + "nginx-1.10.2\\nginx.exe");
      return parts;
    }

    /// <summary>
    /// 上次一键安装没有完成的组件：安装包已下载到SoftMgr，组件还没装好
    /// </summary>
    public List<string> extInstall() {
      // The keys of installedParts double as installer names: a part not detected whose
      // "<key>.exe" still sits in SoftMgr is listed, e.g. SoftMgr\php.exe present but no php
      // folder gives "php".
      List<string> parts = new List<string>();
      foreach (KeyValuePair<string, bool> p in installedParts()) {
        if (!p.Value && File.Exists(Application.StartupPath + "\\SoftMgr\\" + p.Key + ".exe")) {
          parts.Add(p.Key);
        }
      }
      return parts;
    }

    /// <summary>
    /// 启动图片加速服务（与面板同目录的ImageCloudService.exe）；上次启动的（进程号记在ImageCloudService.pid）先停止，
    /// 只留一个，让它重新读取配置
    /// </summary>
    public void initImageCloudService() {
      // Kills the process whose id is stored in the pid file, then starts ImageCloudService.exe
      // and stores the new id, so only one copy runs. A missing or unreadable pid file or an
      // already-exited process is ignored; if the start throws, the pid file keeps its old
      // content.
      string pid = Path.Combine(Application.StartupPath, "ImageCloudService.pid");
      try {
        Process.GetProcessById(int.Parse(File.ReadAllText(pid))).Kill();
      } catch {
      }
      try {
        File.WriteAllText(pid, Process.Start(Path.Combine(Application.StartupPath, "ImageCloudService.exe")).Id.ToString());
      } catch {
      }
    }

    /// <summary>
    /// 检测IIS："YN" 已安装IIS，可以继续
    /// </summary>
    public string checkNoInstallIIS() {
      // GetIISVersion gives -1 when the IIS metabase cannot be read, so "YN" means a positive
      // major version was found; otherwise the message is shown and "NN" returned.
      if (GetIISVersion() > 0) {
        return "YN";
      }
      MessageBox.Show("未检测到IIS，请先安装IIS。");
      return "NN";
    }

    /// <summary>
    /// 功能使用次数统计（click.txt，每行 "type,id=次数"）
    /// </summary>
    public void setClick(int type, int id) {
      // Reads every "key=count" line, increments key "type,id" and rewrites the whole file: with
      // line "2,5=3", setClick(2, 5) writes "2,5=4"; a new key starts at 1. One malformed line
      // makes int.Parse or the index throw and the whole update is silently skipped.
      try {
        string file = Application.StartupPath + "\\click.txt";
        Dictionary<string, int> counts = new Dictionary<string, int>();
        if (File.Exists(file)) {
          foreach (string line in File.ReadAllLines(file)) {
            string[] kv = line.Split('=');
            counts[kv[0]] = int.Parse(kv[1]);
          }
        }
        string key = type + "," + id;
        counts[key] = (counts.ContainsKey(key) ? counts[key] : 0) + 1;
        List<string> lines = new List<string>();
        foreach (KeyValuePair<string, int> kv in counts) {
          lines.Add(kv.Key + "=" + kv.Value);
        }
        File.WriteAllLines(file, lines.ToArray());
      } catch {
      }
    }

    /// <summary>
    /// FTP服务类型：0 没有运行的FTP服务，1 FileZilla Server，2 IIS FTP
    /// </summary>
    public int FTPType() {
      // FileZilla is checked first, so when both servers run the answer is 1; IIS FTP counts under
      // either service name, and only running services count.
      if (IsServiceStart("FileZilla Server")) {
        return 1;
      }
      if (IsServiceStart("FTPSVC") || IsServiceStart("MSFTPSVC")) {
        return 2;
      }
      return 0;
    }

    /// <summary>
    /// 新建FTPList.xml，写入第一个账户
    /// </summary>
    public void crtFTPListXml(string FTPName, string FTPPwd, string FTPPath, string FTPQX, string FTPType) {
      // Creates a fresh FTPList.xml whose root is the list itself, e.g. "FTPSVC" gives root
      // FTPSVCList with one FTPSVCNode; an existing file is overwritten.
      XmlDocument doc = new XmlDocument();
      XmlElement root = doc.CreateElement(FTPType + "List");
      doc.AppendChild(root);
      XmlElement xe = doc.CreateElement(FTPType + "Node");
      xe.SetAttribute("FTPName", FTPName);
      xe.SetAttribute("FTPPwd", FTPPwd);
      xe.SetAttribute("FTPPath", FTPPath);
      xe.SetAttribute("FTPQX", FTPQX);
      root.AppendChild(xe);
      doc.Save(Application.StartupPath + "\\FTPList.xml");
    }

    /// <summary>
    /// 修改FTPList.xml里的账户
    /// </summary>
    public void ModFTPList(string FTPName, string FTPPwd, string FTPPath, string FTPQX, string FTPType) {
      XmlDocument doc = new XmlDocument();
      doc.Load(Application.StartupPath + "\\FTPList.xml");
      // The path requires nodes directly under the list element, and every node with that FTPName
      // is updated. No try here: a missing file throws to the caller (SaveFTPList catches it).
      foreach (XmlElement xe in doc.SelectNodes("//" + FTPType + "List/" + FTPType + "Node")) {
        if (xe.GetAttribute("FTPName") == FTPName) {
          xe.SetAttribute("FTPPwd", FTPPwd);
          xe.SetAttribute("FTPPath", FTPPath);
          xe.SetAttribute("FTPQX", FTPQX);
        }
      }
      doc.Save(Application.StartupPath + "\\FTPList.xml");
    }

    /// <summary>
    /// 修改FTPList.xml里IIS FTP账户的密码，密码为空时不改
    /// </summary>
    public void modUserNamePwd(string fname, string fpwd) {
      // Only IIS FTP accounts are updated; an empty password or an unknown name returns early, and
      // since IsFtpName swallows errors, a missing file also just returns.
      if (string.IsNullOrEmpty(fpwd) || !IsFtpName(fname, "FTPSVC")) {
        return;
      }
      XmlDocument doc = new XmlDocument();
      doc.Load(Application.StartupPath + "\\FTPList.xml");
      foreach (XmlElement xe in doc.SelectNodes("//FTPSVCList/FTPSVCNode")) {
        if (xe.GetAttribute("FTPName") == fname) {
          xe.SetAttribute("FTPPwd", fpwd);
        }
      }
      doc.Save(Application.StartupPath + "\\FTPList.xml");
    }

    /// <summary>
    /// IIS7 FTP绑定：ip:port:host 对应站点
    /// </summary>
    public Dictionary<string, ConfigurationElement> GetIIS7FtpBindingsInfo(ConfigurationElementCollection sites) {
      // Maps each FTP binding string "ip:port:host" (e.g. "*:21:") to its site; if two sites share
      // a binding string, the later one in the collection wins.
      Dictionary<string, ConfigurationElement> dic = new Dictionary<string, ConfigurationElement>();
      foreach (ConfigurationElement site in sites) {
        foreach (ConfigurationElement binding in site.GetCollection("bindings")) {
          if ((string)binding["protocol"] == "ftp") {
            dic[(string)binding["bindingInformation"]] = site;
          }
        }
      }
      return dic;
    }

    /// <summary>
    /// 按标签名和属性值查找配置元素，没有时为null
    /// </summary>
    public ConfigurationElement FindElement(ConfigurationElementCollection collection, string elementTagName, params string[] keyValues) {
      // keyValues are attribute name/value pairs compared case-insensitively: FindElement(sites,
      // "site", "name", "blog") also matches name="Blog". With no pairs the first element with
      // that tag is returned; an odd count makes keyValues[i + 1] throw.
      foreach (ConfigurationElement element in collection) {
        if (string.Equals(element.ElementTagName, elementTagName, StringComparison.OrdinalIgnoreCase)) {
          bool matches = true;
          for (int i = 0; i < keyValues.Length; i += 2) {
            object o = element[keyValues[i]];
            if (o == null || !string.Equals(o.ToString(), keyValues[i + 1], StringComparison.OrdinalIgnoreCase)) {
              matches = false;
              break;
            }
          }
          if (matches) {
            return element;
          }
        }
      }
      return null;
    }

    /// <summary>
    /// 判断系统账户是否存在
    /// </summary>
    /// <param name="username"></param>
    /// <returns></returns>
    public bool ExistWinUser(string username) {
      try {
        // DirectoryEntries.Find throws when the account does not exist rather than returning null,
        // so the catch is the normal "not found" path.
        using (DirectoryEntry entry = new DirectoryEntry("WinNT://" + System.Environment.MachineName + ",computer")) {
          DirectoryEntry user = entry.Children.Find(username, "user");
          return user != null;
        }
      } catch {
        return false;
      }
    }

    /// <summary>
    /// 判断账户是否存在
    /// </summary>
    /// <param name="fname"></param>
    /// <returns></returns>
    public bool ExistfzUser(string fname) {
      try {
        XmlDocument xnxml = new XmlDocument();
        // A missing FileZilla Server service key leaves key null; the resulting exception lands in
        // the catch and the answer is false.
        RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\FileZilla Server", true);
        // The service path is cut after its last backslash and the XML name appended:
        // "\"C:\FZ\FileZilla Server.exe\"" becomes "\"C:\FZ" plus "\FileZilla Server.xml\"", and
        // the Replace below strips the quotes.
        string filepath = key.GetValue("ImagePath").ToString().Substring(0, key.GetValue("ImagePath").ToString().LastIndexOf(@"\")) + "\\FileZilla Server.xml\"";
        key.Close();
        string fpath = filepath.Replace("\"", "");
        xnxml.Load(fpath);     //加载xml文件 
        XmlNode xnode = xnxml.SelectSingleNode("FileZillaServer");     //定义根节点变量，从根目录开始，
        XmlNodeList xnList = xnode.ChildNodes;
        foreach (XmlNode xn in xnList) {
          XmlElement xe = (XmlElement)xn;
          if (xe.Name == "Users") {
            XmlNodeList xnl = xe.ChildNodes;
            foreach (XmlNode nn in xnl) {
              XmlElement nel = (XmlElement)nn;
              if (nel.GetAttribute("Name") == fname) {
                return true;
              }
            }
          }
        }
        return false;
      } catch (Exception ex) {
        return false;
      }
    }

    /// <summary>
    /// 创建普通系统用户
    /// </summary>
    /// <param name="sys_username"></param>
    /// <param name="sys_passwd"></param>
    /// <returns></returns>
    public string CreateSiteUser(string sys_username, string sys_passwd) {
      // Creates the local account, sets password, description and UserFlags, commits, then adds it
      // to IIS_IUSRS; if that lookup throws, IIS_WPG is tried instead. Returns null on success or
      // the exception text, which crtSite shows as is.
      try {
        DirectoryEntry sys = new DirectoryEntry("WinNT://" + System.Environment.MachineName + ",computer");
        DirectoryEntry newuser = sys.Children.Add(sys_username, "user");
        newuser.Invoke("SetPassword", new object[] { sys_passwd });
        newuser.Invoke("Put", new object[] { "Description", "网站'" + sys_username + "'的独立用户" });
        newuser.Invoke("Put", new object[] { "UserFlags", 66049 });
        // The account must be committed before it can be added to a group, so CommitChanges comes
        // before the group step.
        newuser.CommitChanges();
        //添加权限
        try {
          DirectoryEntry grp;
          grp = sys.Children.Find("IIS_IUSRS", "group");
          if (grp != null) {
            grp.Invoke("Add", new object[] { newuser.Path.ToString() });
          }
        } catch {
          DirectoryEntry grp;
          grp = sys.Children.Find("IIS_WPG", "group");
          if (grp != null) {
            grp.Invoke("Add", new object[] { newuser.Path.ToString() });
          }
        }
        return null;
      } catch (Exception e) {
        return e.Message;
      }
    }


    /// <summary>
    /// 创建FTP系统用户
    /// </summary>
    /// <param name="sys_username"></param>
    /// <param name="sys_passwd"></param>
    /// <returns></returns>
    public string CreateFtpUser(string sys_username, string sys_passwd) {
      // Like CreateSiteUser but joins the Users group. If the group step throws, the account has
      // already been committed and stays in place while the message is returned.
      try {
        DirectoryEntry sys = new DirectoryEntry("WinNT://" + System.Environment.MachineName + ",computer");
        DirectoryEntry newuser = sys.Children.Add(sys_username, "user");
        newuser.Invoke("SetPassword", new object[] { sys_passwd });
        newuser.Invoke("Put", new object[] { "Description", "网站'" + sys_username + "'的独立用户" });
        newuser.Invoke("Put", new object[] { "UserFlags", 66049 });
        newuser.CommitChanges();
        DirectoryEntry grp;
        grp = sys.Children.Find("Users", "group");
        if (grp != null) {
          grp.Invoke("Add", new object[] { newuser.Path.ToString() });
        }
        return null;
      } catch (Exception e) {
        return e.Message;
      }
    }

    /// <summary>
    /// 修改系统用户密码
    /// </summary>
    /// <param name="userName"></param>
    /// <param name="password"></param>
    /// <returns></returns>
    public bool updatePassWord(string userName, string password) {
      // Find throws for an unknown account, giving false; any SetPassword failure, such as a
      // password policy rejection, also gives false.
      try {
        DirectoryEntry sys = new DirectoryEntry("WinNT://" + System.Environment.MachineName + ",computer");
        DirectoryEntry user = sys.Children.Find(userName, "User");
        user.Invoke("SetPassword", new object[] { password });
        return true;
      } catch (Exception e) {
        return false;
      }
    }

    /// <summary>
    /// 返回电脑用户列表
    /// </summary>
    /// <returns></returns>
    public List<String> GetSysUserNames() {
      // Calls NetUserEnum once for the whole list, copies entriesread USER_INFO_0 structures out
      // of the native buffer and frees it. On an exception, the names collected so far are
      // returned.
      List<String> ss = new List<String>();
      try {
        int entriesread;
        int totalentries;
        int resume_handle;
        System.IntPtr bufptr;
        HelperClass.NetUserEnum(null, 0, 2, out bufptr, -1, out entriesread, out totalentries, out resume_handle);
        if (entriesread > 0) {
          HelperClass.USER_INFO_0[] users = new HelperClass.USER_INFO_0[entriesread];
          System.IntPtr iter = bufptr;
          for (int i = 0; i < entriesread; i++) {
            users[i] = (HelperClass.USER_INFO_0)System.Runtime.InteropServices.Marshal.PtrToStructure(iter, typeof(HelperClass.USER_INFO_0));
            // Pointer arithmetic goes through ToInt64 so the stride works for both 32- and 64-bit
            // processes.
            iter = new System.IntPtr(iter.ToInt64() + System.Runtime.InteropServices.Marshal.SizeOf(typeof(HelperClass.USER_INFO_0)));
            ss.Add(users[i].Username);
          }
          HelperClass.NetApiBufferFree(bufptr);
        }
        return ss;
      } catch {
        return ss;
      }
    }

    /// <summary>
    /// 获取IIS版本
    /// </summary>
    /// <returns></returns>
    public int? GetIISVersion() {
      // Reads MajorIISVersionNumber through the IIS metabase ADSI path; any failure leaves -1, so
      // the result is never null and callers compare against 6 or 0.
      int? iisver = new int?(-1);
      try {
        DirectoryEntry rootEntry = new DirectoryEntry("IIS://localhost/W3SVC/INFO");
        if (rootEntry != null) {
          iisver = new int?(int.Parse(rootEntry.Properties["MajorIISVersionNumber"].Value.ToString()));
        }
      } catch {
      }
      return iisver;
    }

    /// <summary>
    /// 判断FTPSERVER是否安装
    /// </summary>
    /// <returns></returns>
    public bool IsInstallFtp() {
      // True when either IIS FTP service is installed, whatever its state.
      bool isft = false;
      if (ServiceIsExisted("FTPSVC") || ServiceIsExisted("MSFTPSVC")) {
        isft = true;
      }
      return isft;
    }

    /// <summary>
    /// 判断FILEZILLA是否未安装
    /// </summary>
    /// <returns></returns>
    public string getFilez() {
      // Returns "1" when the FileZilla Server service is absent and "0" when present.
      if (!ServiceIsExisted("FileZilla Server")) {
        return "1";
      }
      return "0";
    }

    /// <summary>
    ///打开FTP
    /// </summary>
    public void openftp() {
      // Without the service it offers the KeyInstall dialog and disposes it after ShowDialog
      // returns; with it, it starts the interface program found in the same folder as the service
      // executable. Errors are shown as a message box.
      try {
        if (!ServiceIsExisted("FileZilla Server")) {
          if (MessageBox.Show("FileZilla Server尚未配置。是否需要现在进行安装配置？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes) {
            KeyInstall td = new KeyInstall();
            td.ShowDialog();
            td.Dispose();
          }
        } else {
          RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\FileZilla Server", true);
          string filepath = key.GetValue("ImagePath").ToString();
          key.Close();
          filepath = filepath.Substring(0, filepath.LastIndexOf(@"\")) + "\\FileZilla Server Interface.exe";
          Process.Start(filepath);
        }
      } catch (Exception e) {
        MessageBox.Show(e.Message);
      }
    }

    /// <summary>
    /// 修改账户密码
    /// </summary>
    /// <param name="fname"></param>
    /// <param name="fpwd"></param>
    /// <param name="fpath"></param>
    public void ModFTPPath(string fname, string fpwd, string fpath) {
      // Updates the Windows password and the FTPList.xml password when one is given, then moves
      // the account's FTP virtual directory to fpath: on IIS7+ within the first FTP site bound to
      // port 21, otherwise in the first MSFTPSVC site. Every error is swallowed.
      try {
        if (fpwd != "")
          updatePassWord(fname, fpwd);
        modUserNamePwd(fname, fpwd);
        System.Nullable<int> iisver = GetIISVersion();
        // GetIISVersion gives -1 when IIS cannot be read, and -1 > 6 is false, so that case also
        // takes the ADSI branch.
        if (iisver > 6) {
          string site_name = "";
          using (ServerManager serverManager = new ServerManager()) {
            Configuration config = serverManager.GetApplicationHostConfiguration();
            ConfigurationSection sitesSection = config.GetSection("system.applicationHost/sites");
            ConfigurationElementCollection sitesCollection = sitesSection.GetCollection();
            ConfigurationElement siteElement = null;
            Dictionary<string, ConfigurationElement> dic_ftp = GetIIS7FtpBindingsInfo(sitesCollection);
            foreach (KeyValuePair<string, ConfigurationElement> w in dic_ftp) {
              var rd = w.Key;
              string[] data = rd.Split(':');
              // A binding "*:21:" splits into "*", "21" and "", so data[1] is the port and only
              // port 21 qualifies.
              if (data.Length == 3 && data[1] == "21") {
                siteElement = (ConfigurationElement)w.Value;
                site_name = siteElement.Attributes["name"].Value.ToString();
                break;
              }
            }
            if (!string.IsNullOrEmpty(site_name)) {
              ConfigurationElement siteElement2 = FindElement(sitesCollection, "site", new string[]
              {
                                "name",
                                site_name
              });
              if (siteElement2 != null) {
                ConfigurationElementCollection sitePortsCollection = siteElement.GetCollection();
                ConfigurationElement applicationElement = FindElement(sitePortsCollection, "application", new string[]
                {
                                  "path",
                                  "/"
                });
                if (applicationElement != null) {
                  ConfigurationElementCollection unionElementsCollection = applicationElement.GetCollection();
                  ConfigurationElement virDirElement = FindElement(unionElementsCollection, "virtualDirectory", new string[]
                  {
                                      "path",
                                      string.Format("/{0}", fname)
                  });
                  if (virDirElement != null) {
                    // The directory is removed and recreated with the same path rather than
                    // edited; only an existing virtual directory is moved, none is created here.
                    unionElementsCollection.Remove(virDirElement);
                    virDirElement = unionElementsCollection.CreateElement("virtualDirectory");
                    virDirElement["path"] = string.Format("/{0}", fname);
                    virDirElement["physicalPath"] = fpath;
                    unionElementsCollection.Add(virDirElement);
                  }
                }
                serverManager.CommitChanges();
              }
            }
          }
        } else {
          // The metabase root of FTP site 1; only IIsFtpVirtualDir children named exactly fname
          // are changed.
          DirectoryEntry root = new DirectoryEntry("IIS://localhost/MSFTPSVC/1/Root");
          foreach (DirectoryEntry dic_entry in root.Children) {
            if (dic_entry.SchemaClassName == "IIsFtpVirtualDir") {
              if (dic_entry.Name == fname) {
                try {
                  dic_entry.Properties["Path"][0] = fpath;
                  dic_entry.CommitChanges();
                } catch {
                }
              }
            }
          }
        }
      } catch {
      }
    }

    /// <summary>
    /// 保存FTP信息
    /// </summary>
    /// <param name="ftpaccount"></param>
    /// <param name="ftppwd"></param>
    /// <param name="ftppath"></param>
    /// <param name="type"></param>
    public void SaveFTPList(string ftpaccount, string ftppwd, string ftppath, string type) {
      // type "ms" means IIS FTP and "fz" FileZilla; when empty it follows FTPType() (1 gives "fz",
      // anything else "ms"). Without FTPList.xml the file is created with this account; otherwise
      // an existing name is updated and a new name appended. The permission label stored is always
      // the fixed read-write label.
      try {
        if (string.IsNullOrEmpty(type)) {
          int tp = FTPType();
          if (tp == 1) {
            type = "fz";
          } else {
            type = "ms";
          }
        }
        if (type == "ms") {
          if (!File.Exists(Application.StartupPath + "\\FTPList.xml")) {
            crtFTPListXml(ftpaccount, ftppwd, ftppath, "读-写", "FTPSVC");
          } else {
            bool isftp = IsFtpName(ftpaccount, "FTPSVC");
            if (isftp) {
              //修改FTP账户
              ModFTPList(ftpaccount, ftppwd, ftppath, "读-写", "FTPSVC");
            } else {
              //新增FTP账户
              CheckFTPList(ftpaccount, ftppwd, ftppath, "读-写", "FTPSVC");
            }
          }
        } else {
          if (!File.Exists(Application.StartupPath + "\\FTPList.xml")) {
            // FileZilla uses the list name "FileZilla", matching the FileZillaList/FileZillaNode
            // elements read elsewhere.
            crtFTPListXml(ftpaccount, ftppwd, ftppath, "读-写", "FileZilla");
          } else {
            bool isftp = IsFtpName(ftpaccount, "FileZilla");
            if (isftp) {
              //修改FTP账户
              ModFTPList(ftpaccount, ftppwd, ftppath, "读-写", "FileZilla");
            } else {
              //新增FTP账户
              CheckFTPList(ftpaccount, ftppwd, ftppath, "读-写", "FileZilla");
            }
          }
        }
      } catch {
      }
    }

    /// <summary>
    /// FTP账户列表（FTPList.xml）：type为1时FileZilla的账户，否则IIS FTP的账户
    /// </summary>
    public List<FTPUserList> GetFTPUserList(int type) {
      // Rows are numbered from 1 in document order; a missing or unreadable file yields an empty
      // list.
      List<FTPUserList> list = new List<FTPUserList>();
      string ftype = type == 1 ? "FileZilla" : "FTPSVC";
      try {
        XmlDocument doc = new XmlDocument();
        doc.Load(Application.StartupPath + "\\FTPList.xml");
        foreach (XmlElement xe in doc.SelectNodes("//" + ftype + "List/" + ftype + "Node")) {
          list.Add(new FTPUserList { ftpNum = (list.Count + 1).ToString(), ftpName = xe.GetAttribute("FTPName"), ftpPwd = xe.GetAttribute("FTPPwd"), ftpPath = xe.GetAttribute("FTPPath"), ftpQX = xe.GetAttribute("FTPQX") });
        }
      } catch {
      }
      return list;
    }

    /// <summary>
    /// FileZilla Server的程序路径（服务的ImagePath）
    /// </summary>
    public string FZExePath() {
      // Strips quotes from ImagePath but keeps any arguments; a missing service makes key null and
      // the call throws to the caller.
      RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\FileZilla Server");
      return key.GetValue("ImagePath").ToString().Replace("\"", "");
    }

    /// <summary>
    /// FileZilla Server.xml的路径（程序所在目录）
    /// </summary>
    public string FZXmlPath() {
      // The XML sits beside the executable: "C:\FZ\FileZilla Server.exe" gives "C:\FZ\FileZilla
      // Server.xml".
      string exe = FZExePath();
      return exe.Substring(0, exe.LastIndexOf(@"\")) + "\\FileZilla Server.xml";
    }

    /// <summary>
    /// 让FileZilla Server重新读取配置
    /// </summary>
    public void ReloadFZ() {
      // AddFzUser, DelFzUser and ModFzUser only edit the file, so this reload is what makes a
      // running server use the change.
      Cmd(new string[] { "\"" + FZExePath() + "\" /reload-config" });
    }

    /// <summary>
    /// FileZilla保存的密码（MD5）
    /// </summary>
    public string FzPass(string pwd) {
      // Hashes the UTF-8 bytes with MD5 and turns "0A-1B-…" into "0a1b…", 32 lowercase hex
      // characters, the form written into the Pass option.
      using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create()) {
        return BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(pwd))).Replace("-", "").ToLower();
      }
    }

    /// <summary>
    /// 在FileZilla Server.xml里新增账户：密码和可读写的主目录
    /// </summary>
    public void AddFzUser(string ftpxmlfile, string fname, string fpwd, string fpath) {
      // Appends a User with the hashed password, Enabled 1 and one home Permission on fpath with
      // all file and directory rights on and AutoCreate off, then saves. There is no duplicate
      // check: calling it twice for one name leaves two User elements.
      XmlDocument doc = new XmlDocument();
      doc.Load(ftpxmlfile);
      // Relative to the document node, so the root must be FileZillaServer; a missing Users
      // element is created under the root.
      XmlNode users = doc.SelectSingleNode("FileZillaServer/Users");
      if (users == null) {
        users = doc.DocumentElement.AppendChild(doc.CreateElement("Users"));
      }
      XmlElement user = doc.CreateElement("User");
      user.SetAttribute("Name", fname);
      AddFzOption(user, "Pass", FzPass(fpwd));
      AddFzOption(user, "Enabled", "1");
      XmlElement perm = doc.CreateElement("Permission");
      perm.SetAttribute("Dir", fpath);
      foreach (string name in new string[] { "FileRead", "FileWrite", "FileDelete", "FileAppend", "DirCreate", "DirDelete", "DirList", "DirSubdirs", "IsHome" }) {
        AddFzOption(perm, name, "1");
      }
      AddFzOption(perm, "AutoCreate", "0");
      user.AppendChild(doc.CreateElement("Permissions")).AppendChild(perm);
      users.AppendChild(user);
      doc.Save(ftpxmlfile);
    }

    /// <summary>
    /// FileZilla账户的一项设置：Option元素，Name为name，内容为value
    /// </summary>
    void AddFzOption(XmlElement parent, string name, string value) {
      // The element is created by the parent's own document, because XmlNode.AppendChild rejects
      // nodes from another document.
      XmlElement option = parent.OwnerDocument.CreateElement("Option");
      option.SetAttribute("Name", name);
      option.InnerText = value;
      parent.AppendChild(option);
    }

    /// <summary>
    /// 从FileZilla Server.xml里删除账户
    /// </summary>
    public void DelFzUser(string ftpxmlfile, string fname) {
      // Removes the first User with a matching Name and saves even when none matched.
      XmlDocument doc = new XmlDocument();
      doc.Load(ftpxmlfile);
      foreach (XmlElement user in doc.SelectNodes("FileZillaServer/Users/User")) {
        if (user.GetAttribute("Name") == fname) {
          user.ParentNode.RemoveChild(user);
          // Leaving the loop right after the removal means the node list is not walked again after
          // the document changed.
          break;
        }
      }
      doc.Save(ftpxmlfile);
    }

    /// <summary>
    /// IIS里21端口FTP站点下账户的虚拟目录：fpath为null时删除，否则新建（已有则替换）；没有FTP站点时返回false
    /// </summary>
    public bool SetFtpVirDir(string fname, string fpath) {
      // Works on the first FTP site (in dictionary order) that has a port-21 binding and a root
      // application: any existing "/fname" directory is removed and, unless fpath is null,
      // recreated at fpath. Returns false when no such site exists, without committing.
      using (ServerManager serverManager = new ServerManager()) {
        ConfigurationElementCollection sites = serverManager.GetApplicationHostConfiguration().GetSection("system.applicationHost/sites").GetCollection();
        foreach (KeyValuePair<string, ConfigurationElement> w in GetIIS7FtpBindingsInfo(sites)) {
          string[] data = w.Key.Split(':');
          ConfigurationElement app = FindElement(w.Value.GetCollection(), "application", "path", "/");
          // A binding such as "*:2121:" has data[1] "2121" and is skipped.
          if (data.Length == 3 && data[1] == "21" && app != null) {
            ConfigurationElementCollection dirs = app.GetCollection();
            ConfigurationElement dir = FindElement(dirs, "virtualDirectory", "path", "/" + fname);
            if (dir != null) {
              dirs.Remove(dir);
            }
            if (fpath != null) {
              dir = dirs.CreateElement("virtualDirectory");
              dir["path"] = "/" + fname;
              dir["physicalPath"] = fpath;
              dirs.Add(dir);
            }
            serverManager.CommitChanges();
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// 删除FTP账户：服务器配置里的账户（FileZilla的账户并重新加载；IIS FTP的虚拟目录）和FTPList.xml里的记录
    /// </summary>
    public string DelFTPUser(string fname) {
      // The FTPList.xml record goes first; then FileZilla gets its user removed and its config
      // reloaded, or IIS FTP loses the virtual directory and the Windows account. If a later step
      // throws, the list record is already gone and the exception text is returned.
      try {
        DelXMLNode(fname);
        if (FTPType() == 1) {
          DelFzUser(FZXmlPath(), fname);
          ReloadFZ();
        } else {
          SetFtpVirDir(fname, null);
          DeleteWinUser(fname);
        }
        return "删除成功";
      } catch (Exception ex) {
        return ex.Message;
      }
    }

    #endregion

    #region 防火墙
    // Windows防火墙策略在注册表里：EnableFirewall，以及例外端口 "端口:协议" = "端口:协议:范围:模式:名称"
    const string firewallKey = @"SYSTEM\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\StandardProfile";

    /// <summary>
    /// 防火墙是否开启
    /// </summary>
    public bool GetFirewallManager() {
      // True only when EnableFirewall reads 1; a missing key or value gives false.
      using (RegistryKey key = Registry.LocalMachine.OpenSubKey(firewallKey)) {
        return key != null && Convert.ToInt32(key.GetValue("EnableFirewall", 0)) == 1;
      }
    }

    /// <summary>
    /// 开启或关闭防火墙
    /// </summary>
    public void SetFirewall(bool open) {
      // CreateSubKey opens the policy key or creates it when missing; the value is written as a
      // DWORD 1 or 0.
      using (RegistryKey key = Registry.LocalMachine.CreateSubKey(firewallKey)) {
        key.SetValue("EnableFirewall", open ? 1 : 0, RegistryValueKind.DWord);
      }
    }

    /// <summary>
    /// 防火墙例外端口列表
    /// </summary>
    public List<NetFwList> NetFwExPortList() {
      // Each value's data is "port:protocol:scope:mode:name"; the scope part (v[2]) is not shown.
      // Data with fewer than five parts throws to the caller.
      List<NetFwList> list = new List<NetFwList>();
      using (RegistryKey key = Registry.LocalMachine.OpenSubKey(firewallKey + "\\GloballyOpenPorts\\List")) {
        if (key != null) {
          foreach (string name in key.GetValueNames()) {
            string[] v = key.GetValue(name).ToString().Split(':');
            NetFwList fw = new NetFwList();
            fw.fwNum = (list.Count + 1).ToString();
            fw.fwPort = v[0];
            fw.fwCol = v[1];
            fw.fwPattern = v[3];
            // A name that itself contains ':' is cut: "8080:TCP:*:Enabled:a:b" gives name "a".
            fw.fwName = v[4];
            list.Add(fw);
          }
        }
      }
      return list;
    }

    /// <summary>
    /// 添加例外端口（protocol：TCP或UDP）
    /// </summary>
    public void AddFwPort(string name, string port, string protocol) {
      using (RegistryKey key = Registry.LocalMachine.CreateSubKey(firewallKey + "\\GloballyOpenPorts\\List")) {
        // The value name is "port:protocol", so AddFwPort("web", "8080", "TCP") writes "8080:TCP"
        // = "8080:TCP:*:Enabled:web" and replaces an earlier entry for the same port and protocol.
        key.SetValue(port + ":" + protocol, port + ":" + protocol + ":*:Enabled:" + name);
      }
    }

    /// <summary>
    /// 删除例外端口
    /// </summary>
    public void DelFwPort(string port, string protocol) {
      using (RegistryKey key = Registry.LocalMachine.CreateSubKey(firewallKey + "\\GloballyOpenPorts\\List")) {
        // The false argument makes deleting an absent entry a no-op instead of an exception;
        // CreateSubKey also creates the list key if it is missing.
        key.DeleteValue(port + ":" + protocol, false);
      }
    }
    #endregion

    #region 站点管理

    /// <summary>
    /// 设置主机
    /// </summary>
    /// <param name="htmlDoc"></param>
    public void Init(HtmlDocument htmlDoc) {
      // Keeps the document in the html field for later use by this class.
      html = htmlDoc;
    }

    /// <summary>
    /// 选择目录
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public string SelectSitePath(string path) {
      FolderBrowserDialog fbd = new FolderBrowserDialog();
      // The dialog opens at the current path only when it exists; on cancel the input is returned
      // unchanged, so callers such as CrtSite can assign the result unconditionally.
      if (Directory.Exists(path)) {
        fbd.SelectedPath = path;
      }
      DialogResult ds = fbd.ShowDialog();
      if (ds == DialogResult.OK) {
        return fbd.SelectedPath;
      } else {
        return path;
      }
    }

    /// <summary>
    /// 安装
    /// </summary>
    public void Install() {
    }

    /// <summary>
    /// 应用程序池
    /// </summary>
    /// <returns></returns>
    public string AppPoolNameList() {
      // Joins the IIS metabase pool names with commas, e.g. pools A and B give "A,B"; any failure
      // returns what was gathered, usually "".
      string mystr = "";
      try {
        DirectoryEntry app = new DirectoryEntry("IIS://localhost/W3SVC/AppPools");
        foreach (DirectoryEntry entry in app.Children) {
          mystr += entry.Name + ",";
        }
        // Drops the trailing comma left by the loop.
        if (mystr != "") {
          mystr = mystr.Substring(0, mystr.Length - 1);
        }
      } catch {
      }
      return mystr;
    }

    /// <summary>
    /// 排除空
    /// </summary>
    /// <param name="ym"></param>
    /// <returns></returns>
    public string[] GetString(string[] ym) {
      // Drops null and "" entries but keeps whitespace such as " ", which later code trims or uses
      // as given.
      List<String> tt = new List<String>();
      for (int i = 0; i < ym.Length; i++) {
        if (!string.IsNullOrEmpty(ym[i]))
          tt.Add(ym[i]);
      }
      return tt.ToArray();
    }

    /// <summary>
    /// 建站方法
    /// </summary>
    /// <param name="site">网站名称</param>
    /// <param name="ip">IP地址</param>
    /// <param name="domain">域名</param>
    /// <param name="port">端口</param>
    /// <param name="path">物理路径</param>
    /// <param name="dk">FTP端口</param>
    /// <param name="cpu">cpu</param>
    /// <param name="nc">流量</param>
    /// <param name="ftppwd">FTP密码</param>
    /// <param name="php">PHPVersion</param>
    /// <param name="db">是否有数据库</param>
    /// <param name="database">数据库名</param>
    /// <param name="apppoolname">程序池</param>
    /// <returns></returns>
    public string crtSite(string site, string ip, string domain, string port, string path, string dk, string cpu, string nc, string ftppwd, string php, bool db, string database, string apppoolname) {
      // Refuses (message, return "") if the site name exists, the password is empty, the directory
      // cannot be created, or the account cannot be made. Then it copies a default page, builds
      // one binding per domain, creates the IIS site and sets the PHP handler. "s" means success
      // and "spu" means only the PHP step threw. Earlier steps are not undone on a later refusal,
      // so the account and directory can remain.
      if (!GetSiteEnavaible(site)) {
        MessageBox.Show("站点已经存在，请修改站点名重新创建！");
        return "";
      }
      string result = "s";
      string[] my = null;
      if (domain != "" && domain != null) {
        // DomainLines gives "a.com\r\nb.com", which becomes "a.com,b.com" and then { "a.com",
        // "b.com" }.
        domain = domain.Replace("\r\n", ",");
        my = domain.Split(',');
        my = GetString(my);
      } else {
        // With no domain the array holds that one null or empty value, which the binding step
        // turns into a host-less binding.
        my = new string[] { domain };
      }
      if (string.IsNullOrEmpty(ftppwd)) {
        MessageBox.Show("密码不能为空，请输入密码！");
        return "";
      }
      // Creating the directory is tried even for an empty path; Directory.CreateDirectory("")
      // throws, which ends in the "directory does not exist" message.
      if (string.IsNullOrEmpty(path) || !Directory.Exists(path)) {
        try {
          Directory.CreateDirectory(path);
        } catch (Exception ex) {
          MessageBox.Show("站点目录不存在，请选择已存在目录！");
          return "";
        }
      }
      //检查账户是否存在
      if (!ExistWinUser(site)) {
        string isok = CreateSiteUser(site, ftppwd);
        if (isok != null) {
          MessageBox.Show(isok);
          return "";
        }
      }
      // The default page is copied for every site except "phpmyadmin", from the relative path
      // model\index.html, and only when the directory has no index.html, so existing content is
      // kept.
      if (site != "phpmyadmin") {
        string[] exsslist = new string[] { "copy model\\index.html \"" + path + "\"" };
        if (!File.Exists(path + "\\index.html")) {
          Cmd(exsslist);
        }
      }
      string[] multiDomain = my;
      List<String> domain2List = new List<String>();
      // With ip "*", port "80" and domains a.com and b.com this yields "*:80:a.com" and
      // "*:80:b.com"; no domain yields the single "*:80:".
      if (multiDomain.Length > 0) {
        if (string.IsNullOrEmpty(multiDomain[0])) {
          domain2List.Add(ip + ":" + port + ":");
        } else {
          for (int i = 0; i < multiDomain.Length; i++) {
            if (multiDomain[i] != null && multiDomain[i] != "") {
              domain2List.Add(ip + ":" + port + ":" + multiDomain[i]);
            }
          }
        }
      } else {
        // Reached when filtering left no entries, for example a domain text of only separators,
        // and gives the host-less binding.
        domain2List.Add(ip + ":" + port + ":");
      }
      System.Nullable<int> iisver = GetIISVersion();
      // IIS6 goes through ADSI plus Cacls; every other version (including -1) goes through
      // ServerManager.
      if (iisver == 6) {
        try {
          CreateWebSite(site, domain2List, path, port, apppoolname, ftppwd, dk, cpu, nc);
          //磁盘权限管理
          string ftppath = string.Format(@"{0}\inetpub\ftproot", System.Environment.SystemDirectory.Substring(0, System.Environment.SystemDirectory.IndexOf('\\')));

          // Cacls with /t recurses, /e edits the ACL instead of replacing it and /c continues past
          // errors; the site account gets full control of the site folder and of the system
          // drive's inetpub\ftproot, e.g. "C:\inetpub\ftproot".
          string[] oslist = new string[] { "Cacls \"" + path + "\" /t /e /c /g \"" + site + "\":f", "Cacls \"" + path + "\" /t /e /c /g \"NETWORK SERVICE\":r", "Cacls \"" + path + "\" /t /e /c /g IIS_WPG:C", "Cacls \"" + ftppath + "\" /t /e /c /g \"" + site + "\":f" };
          Cmd(oslist);
          //磁盘权限管理
          string[] oslist2 = new string[] { "Cacls \"" + path + "\" /t /e /r  \"CREATOR OWNER\" ", "Cacls \"" + path + "\" /t /e /r  Users ", "Cacls \"" + path + "\" /t /e /r  System " };
          // The second batch revokes the CREATOR OWNER, Users and System entries on the site
          // folder.
          Cmd(oslist2);
        } catch (Exception ex) {
          MessageBox.Show(ex.Message);
          return "";
        }
      } else {
        try {
          // The pool runs as NetworkService in Integrated mode with the default runtime; a
          // non-null return is the error text.
          string bk = createSiteIIS7(site, "http", domain2List, path, true, apppoolname, ProcessModelIdentityType.NetworkService, null, null, ManagedPipelineMode.Integrated, null);
          if (bk != null) {
            MessageBox.Show(bk);
            return "";
          }
          HasDefaultDocument(site);
          // addDefaultDocument adds only the names that are not yet present, so running it on a
          // site that already has some leaves those alone.
          addDefaultDocument(site);
        } catch (Exception ex) {
          MessageBox.Show(ex.Message);
          return "";
        }
      }
      // The first combo item means no PHP; any other text, including an unknown one, picks a
      // handler below.
      if (php != "" && php != "暂无") {
        try {
            // Takes the drive letter of getDisk(), e.g. "D:\" becomes "D:\webroot\zzidcconf\".
            string phdiskpath = getDisk().Substring(0, 1);
            phdiskpath += ":\\webroot\\zzidcconf\\";
            iisver = GetIISVersion();
            if (iisver == 6) {
              // IIS6 uses fcgiext.dll and knows only 5.3 and 5.4; every other choice, such as
              // PHP5.6, falls back to the php5.2 folder.
              if (php == "PHP5.3") {
                string phppath = phdiskpath + @"php\php5.3\fcgiext.dll";
                if (File.Exists(phppath)) {
                  changePhpVersion(site, phppath);
                } else {
                  // When the file is not on the webroot drive the drive prefix is swapped for C:,
                  // e.g. "D:\webroot\…\fcgiext.dll" becomes "C:\webroot\…\fcgiext.dll"; on C:
                  // itself the path stays the same.
                  changePhpVersion(site, phppath.Replace(phppath.Substring(0, 2), "C:"));
                }
              } else if (php == "PHP5.4") {
                string phppath = phdiskpath + @"php\php5.4\fcgiext.dll";
                if (File.Exists(phppath)) {
                  changePhpVersion(site, phppath);
                } else {
                  changePhpVersion(site, phppath.Replace(phppath.Substring(0, 2), "C:"));
                }
              } else {
                string phppath = phdiskpath + @"php\php5.2\fcgiext.dll";
                if (File.Exists(phppath)) {
                  changePhpVersion(site, phppath);
                } else {
                  changePhpVersion(site, phppath.Replace(phppath.Substring(0, 2), "C:"));
                }
              }
            } else {
              // IIS7+ uses php-cgi.exe in the version's folder; an unmatched choice falls back to
              // php5.2.
              if (php == "PHP5.3") {
                string phppath = phdiskpath + @"php\php5.3\php-cgi.exe";
                if (File.Exists(phppath)) {
                  changePhpVersion(site, phppath);
                } else {
                  changePhpVersion(site, phppath.Replace(phppath.Substring(0, 2), "C:"));
                }
              } else if (php == "PHP5.4") {
                string phppath = phdiskpath + @"php\php5.4\php-cgi.exe";
                if (File.Exists(phppath)) {
                  changePhpVersion(site, phppath);
                } else {
                  changePhpVersion(site, phppath.Replace(phppath.Substring(0, 2), "C:"));
                }
              } else if (php == "PHP5.5") {
                string phppath = phdiskpath + @"php\php5.5\php-cgi.exe";
                if (File.Exists(phppath)) {
                  changePhpVersion(site, phppath);
                } else {
                  changePhpVersion(site, phppath.Replace(phppath.Substring(0, 2), "C:"));
                }
              } else if (php == "PHP5.6") {
                string phppath = phdiskpath + @"php\php5.6\php-cgi.exe";
                if (File.Exists(phppath)) {
                  changePhpVersion(site, phppath);
                } else {
                  changePhpVersion(site, phppath.Replace(phppath.Substring(0, 2), "C:"));
                }
              } else if (php == "PHP7.0") {
                string phppath = phdiskpath + @"php\php7.0\php-cgi.exe";
                if (File.Exists(phppath)) {
                  changePhpVersion(site, phppath);
                } else {
                  changePhpVersion(site, phppath.Replace(phppath.Substring(0, 2), "C:"));
                }
              } else {
                string phppath = phdiskpath + @"php\php5.2\php-cgi.exe";
                if (File.Exists(phppath)) {
                  changePhpVersion(site, phppath);
                } else {
                  changePhpVersion(site, phppath.Replace(phppath.Substring(0, 2), "C:"));
                }
              }
            }
        } catch {
          // Any exception while setting the handler only marks the result; the site created above
          // stays in place.
          result += "pu";
        }
      }
      return result;
    }

    /// <summary>
    /// 站点名是否可用（IIS里还没有这个站点）
    /// </summary>
    public bool GetSiteEnavaible(string site) {
      // True when applicationHost.config has no site with that name, compared case-insensitively
      // by FindElement.
      using (ServerManager sm = new ServerManager()) {
        ConfigurationElementCollection sites = sm.GetApplicationHostConfiguration().GetSection("system.applicationHost/sites").GetCollection();
        return FindElement(sites, "site", "name", site) == null;
      }
    }

    /// <summary>
    /// IIS6建站（ADSI）
    /// </summary>
    public void CreateWebSite(string site, List<string> bindings, string path, string port, string apppoolname, string ftppwd, string dk, string cpu, string nc) {
      // Creates an IIS6 site through ADSI, using one more than the highest numeric IIsWebServer id
      // (sites 1 and 3 give 4), with the bindings, auto-start and a Root virtual directory. An
      // empty pool name falls back to DefaultAppPool.
      DirectoryEntry w3svc = new DirectoryEntry("IIS://localhost/W3SVC");
      int id = 1;
      foreach (DirectoryEntry e in w3svc.Children) {
        int n;
        if (e.SchemaClassName == "IIsWebServer" && int.TryParse(e.Name, out n) && n >= id) {
          id = n + 1;
        }
      }
      DirectoryEntry server = w3svc.Children.Add(id.ToString(), "IIsWebServer");
      server.Properties["ServerComment"][0] = site;
      // IIS6 ServerBindings use the same "ip:port:host" strings that crtSite builds.
      server.Properties["ServerBindings"].Value = bindings.ToArray();
      server.Properties["ServerAutoStart"][0] = true;
      // The server is committed before its Root child is added, so the child is created under an
      // existing metabase entry.
      server.CommitChanges();
      DirectoryEntry root = server.Children.Add("Root", "IIsWebVirtualDir");
      root.Properties["Path"][0] = path;
      root.Properties["AppPoolId"][0] = string.IsNullOrEmpty(apppoolname) ? "DefaultAppPool" : apppoolname;
      root.Properties["AccessRead"][0] = true;
      root.Properties["AccessScript"][0] = true;
      // AppCreate turns Root into an application so it can run in the pool set on AppPoolId.
      root.Invoke("AppCreate", true);
      root.CommitChanges();
    }

    /// <summary>
    /// IIS7建站：程序池、站点、绑定、根应用和虚拟目录，成功返回null
    /// </summary>
    public string createSiteIIS7(string siteName, string protocol, List<string> bindings, string physicalPath, bool autoStart, string appPoolName,
      ProcessModelIdentityType identityType, string userName, string password, ManagedPipelineMode pipelineMode, string runtimeVersion) {
      // Adds the pool (when missing), the site with the next id, its root application and
      // directory, and one binding per entry, all in one CommitChanges. Returns null on success or
      // the exception text, in which case nothing was committed.
      try {
        using (ServerManager sm = new ServerManager()) {
          Configuration config = sm.GetApplicationHostConfiguration();
          // An empty pool name, which is what CrtSite passes when the pool combo is left blank,
          // gives a pool named after the site.
          if (string.IsNullOrEmpty(appPoolName)) {
            appPoolName = siteName;
          }
          ConfigurationElementCollection pools = config.GetSection("system.applicationHost/applicationPools").GetCollection();
          // An existing pool is reused unchanged; pipeline mode, runtime version and identity are
          // applied only to a pool created here.
          if (FindElement(pools, "add", "name", appPoolName) == null) {
            ConfigurationElement pool = pools.Add(pools.CreateElement("add"));
            pool["name"] = appPoolName;
            pool["managedPipelineMode"] = pipelineMode;
            if (runtimeVersion != null) {
              pool["managedRuntimeVersion"] = runtimeVersion;
            }
            pool.GetChildElement("processModel")["identityType"] = identityType;
          }
          ConfigurationElementCollection sites = config.GetSection("system.applicationHost/sites").GetCollection();
          // The new id is one more than the largest id that parses: sites 1, 2 and 5 give 6.
          int id = 1;
          foreach (ConfigurationElement s in sites) {
            int n;
            if (int.TryParse((string)s["id"], out n) && n >= id) {
              id = n + 1;
            }
          }
          ConfigurationElement site = sites.Add(sites.CreateElement("site"));
          site["name"] = siteName;
          site["id"] = id;
          site["serverAutoStart"] = autoStart;
          ConfigurationElementCollection apps = site.GetCollection();
          ConfigurationElement app = apps.Add(apps.CreateElement("application"));
          app["path"] = "/";
          app["applicationPool"] = appPoolName;
          ConfigurationElementCollection dirs = app.GetCollection();
          ConfigurationElement dir = dirs.Add(dirs.CreateElement("virtualDirectory"));
          dir["path"] = "/";
          dir["physicalPath"] = physicalPath;
          // Each binding gets the same protocol, e.g. "http" with "*:80:a.com".
          ConfigurationElementCollection bs = site.GetCollection("bindings");
          foreach (string b in bindings) {
            ConfigurationElement binding = bs.Add(bs.CreateElement("binding"));
            binding["protocol"] = protocol;
            binding["bindingInformation"] = b;
          }
          sm.CommitChanges();
        }
        return null;
      } catch (Exception ex) {
        return ex.Message;
      }
    }

    /// <summary>
    /// Default documents in the order addDefaultDocument appends them.
    /// </summary>
    static readonly string[] defaultDocuments = { "index.html", "index.htm", "index.php", "default.aspx", "default.html" };

    /// <summary>
    /// 站点是否已有默认文档
    /// </summary>
    public bool HasDefaultDocument(string site) {
      using (ServerManager sm = new ServerManager()) {
        // Opens the defaultDocument section at the site's location and reports whether its files
        // collection has any entry.
        return sm.GetApplicationHostConfiguration().GetSection("system.webServer/defaultDocument", site).GetCollection("files").Count > 0;
      }
    }

    /// <summary>
    /// 为站点添加默认文档
    /// </summary>
    public void addDefaultDocument(string site) {
      using (ServerManager sm = new ServerManager()) {
        ConfigurationElementCollection files = sm.GetApplicationHostConfiguration().GetSection("system.webServer/defaultDocument", site).GetCollection("files");
        foreach (string doc in defaultDocuments) {
          // Names already listed (compared case-insensitively) are skipped, so repeated calls add
          // no duplicates and the new names follow the existing ones.
          if (FindElement(files, "add", "value", doc) == null) {
            files.Add(files.CreateElement("add"))["value"] = doc;
          }
        }
        // Committing writes the list into a location block for the site in applicationHost.config.
        sm.CommitChanges();
      }
    }

    /// <summary>
    /// 设置站点的PHP FastCGI处理程序
    /// </summary>
    public void changePhpVersion(string site, string handlerPath) {
      using (ServerManager sm = new ServerManager()) {
        ConfigurationElementCollection handlers = sm.GetApplicationHostConfiguration().GetSection("system.webServer/handlers", site).GetCollection();
        // Any existing handler with this name is removed first, so after the call the site has
        // exactly one, pointing at handlerPath.
        ConfigurationElement old = FindElement(handlers, "add", "name", "PHP_via_FastCGI");
        if (old != null) {
          handlers.Remove(old);
        }
        // The handler sends every verb for *.php through FastCgiModule to handlerPath;
        // resourceType Either serves both files and directories.
        ConfigurationElement h = handlers.Add(handlers.CreateElement("add"));
        h["name"] = "PHP_via_FastCGI";
        h["path"] = "*.php";
        h["verb"] = "*";
        h["modules"] = "FastCgiModule";
        h["scriptProcessor"] = handlerPath;
        h["resourceType"] = "Either";
        sm.CommitChanges();
      }
    }

    /// <summary>
    /// 网站根目录所在的盘（有webroot目录的盘，默认C盘）
    /// </summary>
    public string getDisk() {
      foreach (DriveInfo d in DriveInfo.GetDrives()) {
        // Returns the first fixed drive, in GetDrives order, with a webroot folder at its root,
        // e.g. "D:\"; the result always ends with a backslash so callers append "webroot\…"
        // directly.
        if (d.DriveType == DriveType.Fixed && Directory.Exists(d.Name + "webroot")) {
          return d.Name;
        }
      }
      // Falls back to C: even when C: has no webroot folder.
      return "C:\\";
    }

    #region 站点列表、同步、备份、还原、删除

    /// <summary>
    /// 面板的站点记录（backup.xml的WebSite）
    /// </summary>
    static string SiteXml { get { return Application.StartupPath + "\\backup.xml"; } }

    ConfigurationElementCollection iisSites(ServerManager sm) {
      // Returns the sites collection of the given manager; edits made through it must be committed
      // with that same manager.
      return sm.GetApplicationHostConfiguration().GetSection("system.applicationHost/sites").GetCollection();
    }

    /// <summary>
    /// 站点的http/https绑定（ip:port:host）
    /// </summary>
    List<string> siteBindings(ConfigurationElement site) {
      List<string> list = new List<string>();
      foreach (ConfigurationElement b in site.GetCollection("bindings")) {
        // Protocols beginning with "http" cover both http and https; FTP bindings are left out.
        if (Convert.ToString(b["protocol"]).StartsWith("http")) {
          list.Add((string)b["bindingInformation"]);
        }
      }
      return list;
    }

    /// <summary>
    /// IIS里站点的http/https绑定，没有该站点时为空
    /// </summary>
    public List<string> GetSiteBindings(string siteName) {
      using (ServerManager sm = new ServerManager()) {
        ConfigurationElement site = FindElement(iisSites(sm), "site", "name", siteName);
        // An unknown site gives an empty list instead of null.
        return site == null ? new List<string>() : siteBindings(site);
      }
    }

    /// <summary>
    /// 站点根应用的根虚拟目录
    /// </summary>
    ConfigurationElement siteRootDir(ConfigurationElement site) {
      // Walks site, root application "/", root virtual directory "/"; a site without a "/"
      // application makes the inner lookup null and this throws.
      return FindElement(FindElement(site.GetCollection(), "application", "path", "/").GetCollection(), "virtualDirectory", "path", "/");
    }

    /// <summary>
    /// 多行域名框的域名：去掉空白和空行，每行一个，以\r\n分隔（crtSite、crtconf读的格式）
    /// </summary>
    public static string DomainLines(string[] lines) {
      List<string> domains = new List<string>();
      foreach (string line in lines) {
        // Trims each line and drops blank ones: { " a.com ", "", "b.com" } gives "a.com\r\nb.com".
        if (line.Trim() != "") {
          domains.Add(line.Trim());
        }
      }
      return string.Join("\r\n", domains.ToArray());
    }

    /// <summary>
    /// 绑定列表：每个域名一条 ip:port:host，没有域名时一条 ip:port:（与crtSite相同）
    /// </summary>
    public List<string> bindingList(string ip, string port, string domains) {
      // ("*", "80", "a.com\r\nb.com") gives "*:80:a.com" and "*:80:b.com"; a whitespace-only entry
      // survives GetString but is trimmed here to a host-less binding.
      List<string> hosts = new List<string>(GetString(domains.Replace("\r\n", ",").Split(',')));
      if (hosts.Count == 0) {
        // With no domains one empty host is added, giving the single "*:80:".
        hosts.Add("");
      }
      List<string> list = new List<string>();
      foreach (string h in hosts) {
        list.Add(ip + ":" + port + ":" + h.Trim());
      }
      return list;
    }

    /// <summary>
    /// 按IIS里的站点（编号、名称、绑定、根目录、状态）写backup.xml的站点记录；记录里的其他信息保留，php、ftppwd为null时不改
    /// </summary>
    void putSiteRecord(BackupXml bx, ConfigurationElement site, string php, string ftppwd) {
      string sid = (string)site["id"];
      // The record is matched by IIS site id, so renaming a site in IIS updates the same record.
      List<WebSiteInfo> found = bx.getWebSite(new WebSiteInfo { sid = sid });
      WebSiteInfo w = found.Count > 0 ? found[0] : null;
      if (w == null) {
        // A new record starts with image acceleration off, no PHP version and the FTP type running
        // now (1 gives "fz", otherwise "ms").
        w = new WebSiteInfo { sid = sid, isicc = "0", iccs = "未开启", phpver = "暂无", ftptype = FTPType() == 1 ? "fz" : "ms" };
        // Only new records get a creation date; existing ones keep theirs and every other field
        // not set below.
        w.crtdate = DateTime.Now.ToString("yyyy-MM-dd");
      }
      List<string> bindings = siteBindings(site);
      List<string> hosts = new List<string>();
      foreach (string b in bindings) {
        // The host is the third part: "*:80:a.com" gives "a.com"; host-less bindings add nothing.
        if (b.Split(':')[2] != "") {
          hosts.Add(b.Split(':')[2]);
        }
      }
      w.siteName = (string)site["name"];
      // The port comes from the first http/https binding; a site with none throws here, which is
      // why appendSiteName skips such sites.
      w.port = bindings[0].Split(':')[1];
      w.dns = hosts.Count > 0 ? hosts[0] : "";
      // dns is the first host and dnslist all hosts joined with commas, e.g. "a.com,b.com".
      w.dnslist = string.Join(",", hosts);
      w.path = (string)siteRootDir(site)["physicalPath"];
      // The record says stopped only when serverAutoStart reads "false", otherwise running.
      w.status = string.Equals((string)site["serverAutoStart"], "false", StringComparison.OrdinalIgnoreCase) ? "已停止" : "运行中";
      // Null php or ftppwd keeps the values already in the record, which is how syncing leaves
      // them untouched.
      if (php != null) {
        w.phpver = php;
      }
      if (ftppwd != null) {
        w.ftppwd = ftppwd;
      }
      bx.WriteWebSite(w);
    }

    /// <summary>
    /// 把IIS里的一个站点写进站点记录（建站、修改站点后）
    /// </summary>
    public void WriteSiteRecord(string siteName, string php, string ftppwd) {
      using (ServerManager sm = new ServerManager())
      using (BackupXml bx = new BackupXml(SiteXml)) {
        // Must run after the site is committed to IIS; an unknown name makes FindElement return
        // null and putSiteRecord throws.
        putSiteRecord(bx, FindElement(iisSites(sm), "site", "name", siteName), php, ftppwd);
      }
    }

    /// <summary>
    /// 站点列表
    /// </summary>
    public List<SiteList> GetSiteList() {
      List<SiteList> list = new List<SiteList>();
      foreach (WebSiteInfo w in new BackupXml(SiteXml).getAllWebSite()) {
        // Rows are numbered from 1 in record order, and the grid fields are copied from the stored
        // record, not read from IIS.
        SiteList s = new SiteList { siteNum = (list.Count + 1).ToString(), sid = w.sid, siteName = w.siteName, phpVersions = w.phpver };
        s.sitePort = w.port;
        s.siteDns = w.dns;
        s.siteDnsList = w.dnslist;
        s.sitePath = w.path;
        s.dueDate = w.duedate;
        s.siteState = w.status;
        s.isOpen = w.iccs;
        s.ftpType = w.ftptype;
        s.ftpPwd1 = w.ftppwd;
        s.emaildz = w.emaildz;
        s.emailtype = w.emailtype;
        list.Add(s);
      }
      return list;
    }

    /// <summary>
    /// 站点记录里名为name的站点，没有时为null
    /// </summary>
    WebSiteInfo siteRecord(string name) {
      foreach (WebSiteInfo w in new BackupXml(SiteXml).getAllWebSite()) {
        // Exact, case-sensitive name match; the first record found wins.
        if (w.siteName == name) {
          return w;
        }
      }
      return null;
    }

    /// <summary>
    /// 备份规则可选的站点
    /// </summary>
    public List<BackSiteList> GetBackList() {
      List<BackSiteList> list = new List<BackSiteList>();
      foreach (WebSiteInfo w in new BackupXml(SiteXml).getAllWebSite()) {
        list.Add(new BackSiteList { siteName = w.siteName, sitePath = w.path });
      }
      return list;
    }

    /// <summary>
    /// 同步IIS里的网站到站点记录
    /// </summary>
    public string appendSiteName() {
      try {
        using (ServerManager sm = new ServerManager())
        using (BackupXml bx = new BackupXml(SiteXml)) {
          foreach (ConfigurationElement site in iisSites(sm)) {
            // Sites with no http/https binding (for example FTP-only) are skipped; the others get
            // their record created or refreshed without touching PHP or FTP password.
            if (siteBindings(site).Count > 0) {
              putSiteRecord(bx, site, null, null);
            }
          }
        }
        return "同步成功";
      } catch (Exception ex) {
        return ex.Message;
      }
    }

    /// <summary>
    /// PHP版本（如PHP5.6）对应的FastCGI程序
    /// </summary>
    string phpHandler(string php) {
      string p = getDisk().Substring(0, 1) + ":\\webroot\\zzidcconf\\php\\" + php.ToLower() + "\\php-cgi.exe";
      // "PHP5.6" maps to "<webroot drive>:\webroot\zzidcconf\php\php5.6\php-cgi.exe", and to the
      // same path on C: when that file is missing.
      return File.Exists(p) ? p : "C:" + p.Substring(2);
    }

    /// <summary>
    /// 修改站点的绑定、根目录和PHP版本，并更新站点记录；成功返回null
    /// </summary>
    public string modSite(string siteName, List<string> bindings, string path, string php) {
      try {
        using (ServerManager sm = new ServerManager()) {
          // Returns a message when the site is unknown, otherwise null on success or the exception
          // text.
          ConfigurationElement site = FindElement(iisSites(sm), "site", "name", siteName);
          if (site == null) {
            return "站点不存在";
          }
          ConfigurationElementCollection bs = site.GetCollection("bindings");
          foreach (ConfigurationElement b in bs) {
            // Only plain http bindings are replaced; https and ftp bindings stay as they were.
            if ((string)b["protocol"] == "http") {
              bs.Remove(b);
            }
          }
          foreach (string b in bindings) {
            ConfigurationElement binding = bs.Add(bs.CreateElement("binding"));
            binding["protocol"] = "http";
            binding["bindingInformation"] = b;
          }
          // The new root directory and bindings are committed together before the PHP handler,
          // which uses its own ServerManager.
          siteRootDir(site)["physicalPath"] = path;
          sm.CommitChanges();
        }
        // The no-PHP choice leaves the current handler in place rather than removing it.
        if (php != "暂无") {
          changePhpVersion(siteName, phpHandler(php));
        }
        // The record is refreshed from IIS afterwards, storing the new PHP version and keeping the
        // FTP password.
        WriteSiteRecord(siteName, php, null);
        return null;
      } catch (Exception ex) {
        return ex.Message;
      }
    }

    /// <summary>
    /// 站点禁止访问的IP（ipSecurity里allowed=false的条目）
    /// </summary>
    public List<string> GetDenyIP(string siteName) {
      using (ServerManager sm = new ServerManager()) {
        List<string> ips = new List<string>();
        // Reads the ipAddress of each entry in the site's ipSecurity collection.
        foreach (ConfigurationElement e in sm.GetApplicationHostConfiguration().GetSection("system.webServer/security/ipSecurity", siteName).GetCollection()) {
          ips.Add((string)e["ipAddress"]);
        }
        return ips;
      }
    }

    /// <summary>
    /// 设置站点禁止访问的IP
    /// </summary>
    public void SetDenyIP(string siteName, List<string> ips) {
      using (ServerManager sm = new ServerManager()) {
        ConfigurationElementCollection c = sm.GetApplicationHostConfiguration().GetSection("system.webServer/security/ipSecurity", siteName).GetCollection();
        foreach (ConfigurationElement e in c) {
          c.Remove(e);
        }
        foreach (string ip in ips) {
          ConfigurationElement e = c.Add(c.CreateElement("add"));
          e["ipAddress"] = ip;
          e["allowed"] = "false";
        }
        sm.CommitChanges();
      }
    }

    /// <summary>
    /// 站点目录打包到本地文件夹并记录；超出保存份数的旧备份文件删除
    /// </summary>
    public string BackSiteLocal(string name, string path, string folder) {
      string time = DateTime.Now.ToString("yyyyMMddHHmmss");
      // The archive is named "<site>_<yyyyMMddHHmmss>.zip" inside folder, so backups taken in
      // different seconds never collide.
      string zip = Path.Combine(folder, name + "_" + time + ".zip");
      ZipHelper.Zip(path, zip);
      using (BackupXml bx = new BackupXml(SiteXml)) {
        // putBackupRecord stores the new backup and returns the older records over the retention
        // limit, or null; their files are deleted here.
        List<BackupRecord> old = bx.putBackupRecord(name, "site", time, folder, zip);
        if (old != null) {
          foreach (BackupRecord r in old) {
            File.Delete(r.cfile);
          }
        }
      }
      return "站点" + name + "备份成功：" + zip;
    }

    /// <summary>
    /// 云备份空间 {accessKey, secretKey, bucket}；未开通、已到期或取不到时为null
    /// </summary>
    string[] cloudBackupBucket() {
      if (!IsMaturity()) {
        return null;
      }
      // Splits readBind's semicolon-separated text; fields 2 and 3 become the access and secret
      // key and, with field 1, go to CloudUtil.webBackup to get the bucket.
      string[] b = readBind().Split(';');
      string bucket = CloudUtil.webBackup(b[2], b[3], b[1]);
      // An empty bucket means no usable space, reported as null like an expired one.
      return string.IsNullOrEmpty(bucket) ? null : new string[] { b[2], b[3], bucket };
    }

    /// <summary>
    /// 站点目录打包上传到云备份空间（文件夹“站点名站点备份”）
    /// </summary>
    public string BackSiteCloud(string name, string path) {
      string[] c = cloudBackupBucket();
      if (c == null) {
        return "您还未开通云存储空间或已到期";
      }
      // The cloud folder is "<site>" plus the site-backup suffix, the same folder
      // GetCloudSiteBackups and RestoreSiteCloud use.
      bool ok = zipToCloud(c, path, name + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip", name + "站点备份");
      return ok ? "站点" + name + "备份成功" : "站点" + name + "上传云端失败";
    }

    /// <summary>
    /// source打包为临时的zipName，上传到云备份空间c的folder文件夹；上传成功为true
    /// </summary>
    bool zipToCloud(string[] c, string source, string zipName, string folder) {
      string zip = Path.Combine(Path.GetTempPath(), zipName);
      try {
        ZipHelper.Zip(source, zip);
        // The zip is built in the temp folder under its final name and uploaded with that name
        // into folder.
        return CloudUtil.uploadFile(c[0], c[1], c[2], zip, zipName, folder);
      } finally {
        // The temporary zip is deleted whether the upload succeeded, failed or threw; an exception
        // still reaches the caller.
        File.Delete(zip);
      }
    }

    /// <summary>
    /// 站点在云备份空间里的备份文件名
    /// </summary>
    public List<string> GetCloudSiteBackups(string name) {
      List<string> list = new List<string>();
      string[] c = cloudBackupBucket();
      string all = c == null ? null : CloudUtil.getAllFile(c[0], c[1], c[2], name + "站点备份");
      // Results come as one semicolon-separated string; an empty string or the failure marker text
      // gives an empty list.
      if (!string.IsNullOrEmpty(all) && !all.Contains("获取失败")) {
        foreach (string key in GetString(all.Split(';'))) {
          list.Add(key.Substring(key.IndexOf('/') + 1));
        }
      }
      return list;
    }

    /// <summary>
    /// 取回云端的站点备份并还原（sitePath为空时按站点名找目录）
    /// </summary>
    public string RestoreSiteCloud(string name, string file, string sitePath) {
      string[] c = cloudBackupBucket();
      if (c == null) {
        return "您还未开通云存储空间或已到期";
      }
      string url = CloudUtil.getfileUrlString(c[0], c[1], c[2], name + "站点备份/" + file);
      string zip = Path.Combine(Path.GetTempPath(), file);
      // The download may take up to 600000 ms (ten minutes) to respond; a missing URL or failed
      // download stops before the site directory is touched.
      if (string.IsNullOrEmpty(url) || !NetDownloadFile(url, 600000, zip)) {
        return "下载云端备份失败";
      }
      // The temporary zip is deleted after the restore whatever its outcome, since ReplaceFile
      // returns text instead of throwing.
      string r = ReplaceFile(name, zip, sitePath);
      File.Delete(zip);
      return r;
    }

    /// <summary>
    /// 选择站点备份文件
    /// </summary>
    public string selectZIP() {
      OpenFileDialog op = new OpenFileDialog();
      op.Title = "请选择文件";
      op.Filter = "ZIP文件|*.zip";
      // Cancelling returns "", which callers take as "no file chosen".
      return op.ShowDialog() == DialogResult.OK ? op.FileName : "";
    }

    /// <summary>
    /// 用备份zip还原站点目录
    /// </summary>
    public string ReplaceFile(string siteName, string zipPath) {
      return ReplaceFile(siteName, zipPath, null);
    }

    /// <summary>
    /// 用备份zip还原目录sitePath（为空时取站点记录里的目录）；成功时含“还原成功”
    /// </summary>
    public string ReplaceFile(string siteName, string zipPath, string sitePath) {
      try {
        // Without an explicit directory the site record's path is used; an unknown site returns a
        // message without unzipping.
        if (string.IsNullOrEmpty(sitePath)) {
          WebSiteInfo w = siteRecord(siteName);
          if (w == null) {
            return "站点" + siteName + "不存在";
          }
          sitePath = w.path;
        }
        // Extracts into the site directory; any exception becomes the failure text.
        ZipHelper.UnZip(zipPath, sitePath);
        return "站点" + siteName + "还原成功";
      } catch (Exception ex) {
        return "站点" + siteName + "还原失败：" + ex.Message;
      }
    }

    /// <summary>
    /// 关闭站点目录的图片加速（图片加速服务只监控isicc为1的站点目录）
    /// </summary>
    public void stopImageCloud(string sitePath) {
      using (BackupXml bx = new BackupXml(SiteXml)) {
        // Every record BackupXml.getWebSite returns for that path has isicc set to "0" and is
        // written back.
        foreach (WebSiteInfo w in bx.getWebSite(new WebSiteInfo { path = sitePath })) {
          w.isicc = "0";
          bx.WriteWebSite(w);
        }
      }
    }

    /// <summary>
    /// 删除站点根应用所用的程序池（别的站点不用它时）
    /// </summary>
    public void deleteWebSitePool(string site) {
      using (ServerManager sm = new ServerManager()) {
        ConfigurationElement s = FindElement(iisSites(sm), "site", "name", site);
        ConfigurationElement app = s == null ? null : FindElement(s.GetCollection(), "application", "path", "/");
        // The pool is taken from the site's root application; an unknown site or one without a
        // root application returns without changes.
        string pool = app == null ? null : (string)app["applicationPool"];
        if (pool == null) {
          return;
        }
        // If any application of another site uses the same pool, the pool is kept. This must run
        // before DeleteIIS, since afterwards the site and its pool name can no longer be found.
        foreach (ConfigurationElement o in iisSites(sm)) {
          foreach (ConfigurationElement a in o.GetCollection()) {
            if ((string)o["name"] != site && (string)a["applicationPool"] == pool) {
              return;
            }
          }
        }
        // The pool is removed and committed only when it still exists.
        ConfigurationElementCollection pools = sm.GetApplicationHostConfiguration().GetSection("system.applicationHost/applicationPools").GetCollection();
        ConfigurationElement p = FindElement(pools, "add", "name", pool);
        if (p != null) {
          pools.Remove(p);
          sm.CommitChanges();
        }
      }
    }

    /// <summary>
    /// 删除站点记录
    /// </summary>
    public void deleteSiteRecord(string site) {
      using (BackupXml bx = new BackupXml(SiteXml)) {
        foreach (WebSiteInfo w in bx.getAllWebSite()) {
          // Records for the name are removed by sid; records with an empty sid are left in place.
          if (w.siteName == site && w.sid != "") {
            bx.delWebSite(new WebSiteInfo { sid = w.sid });
          }
        }
      }
    }

    /// <summary>
    /// 删除站点的FTP：FTP列表里的账户和IIS FTP站点下的同名虚拟目录
    /// </summary>
    public void deleteSiteFtp(string site) {
      DelXMLNode(site);
      using (ServerManager sm = new ServerManager()) {
        // Removes the "/<site>" virtual directory from the root application of every FTP site; a
        // site listed under several FTP bindings is visited again and simply has nothing left to
        // remove.
        foreach (ConfigurationElement ftp in GetIIS7FtpBindingsInfo(iisSites(sm)).Values) {
          ConfigurationElement app = FindElement(ftp.GetCollection(), "application", "path", "/");
          ConfigurationElement dir = app == null ? null : FindElement(app.GetCollection(), "virtualDirectory", "path", "/" + site);
          if (dir != null) {
            app.GetCollection().Remove(dir);
          }
        }
        // Commits even when nothing was removed.
        sm.CommitChanges();
      }
    }

    /// <summary>
    /// 删除CreateUser建的站点系统用户
    /// </summary>
    public void DeleteWinUser(string site) {
      try {
        DirectoryEntry sys = new DirectoryEntry("WinNT://" + System.Environment.MachineName + ",computer");
        // Find throws for a missing account, which is swallowed, so deleting an absent user does
        // nothing.
        sys.Children.Remove(sys.Children.Find(site, "user"));
      } catch {
      }
    }

    /// <summary>
    /// 从IIS删除站点和它的站点级配置
    /// </summary>
    public void DeleteIIS(string site) {
      using (ServerManager sm = new ServerManager()) {
        ConfigurationElementCollection sites = iisSites(sm);
        ConfigurationElement s = FindElement(sites, "site", "name", site);
        if (s != null) {
          sites.Remove(s);
        }
        // Removing the location path also drops the site-level settings written under the site's
        // name, such as handlers, default documents and ipSecurity; the pool is handled by
        // deleteWebSitePool.
        sm.GetApplicationHostConfiguration().RemoveLocationPath(site);
        sm.CommitChanges();
      }
    }

    /// <summary>
    /// 删除站点目录
    /// </summary>
    public void DeleteSiteFile(string sitePath) {
      if (Directory.Exists(sitePath)) {
        // Recursive delete; a file that cannot be removed throws to the caller and the remaining
        // content stays.
        Directory.Delete(sitePath, true);
      }
    }

    #endregion

    public bool existsPHP() {
      bool result = false;
      XmlDocument xnxml = new XmlDocument();
      // Parses applicationHost.config directly as XML; a missing or unreadable file throws to the
      // caller.
      xnxml.Load(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System) + "\\inetsrv\\config\\applicationHost.config");      //加载xml文件
      XmlNode xnode = xnxml.SelectSingleNode("//system.webServer");     //定义根节点变量，从根目录开始， 
      if (xnode != null) {
        // SelectSingleNode with "//" searches the whole document, so the first defaultDocument and
        // files elements in document order are the ones examined.
        XmlNode defaultDocument_xn = xnode.SelectSingleNode("//defaultDocument");     //定义根节点变量，从根目录开始， 
        if (defaultDocument_xn != null) {
          XmlNode files_xn = xnode.SelectSingleNode("//files");
          XmlNodeList xnList = files_xn.ChildNodes;      //通过子节点集合，访问到每个节点
          foreach (XmlNode xn in xnList) {
            XmlElement xe = (XmlElement)xn;
            if (xe.Name == "add") {
              // True once any add entry there has the value index.php.
              if (xn.Attributes["value"].Value == "index.php") {
                result = true;
              }
            }
          }
        }
      }
      return result;
    }
    #endregion

    #region 多规则备份
    /// <summary>
    /// 某备份频率（"0"每天、"1"每周、其他每月）下的规则列表
    /// </summary>
    public List<BackRuleList> GetRuleList(string backfre) {
      List<BackRuleList> list = new List<BackRuleList>();
      // backfre "0" is daily, "1" weekly and other values monthly; rows are numbered from 1 in
      // rule order.
      foreach (SiteRuleList r in BackupXml.readrulelist(backfre)) {
        BackRuleList rule = new BackRuleList { siteNum = (list.Count + 1).ToString(), siteName = r.siteName, backType = r.backType };
        rule.backTo = r.backTo;
        rule.backDb = r.backDb;
        rule.backData = r.backData;
        rule.backTime = r.backTime;
        list.Add(rule);
      }
      return list;
    }

    /// <summary>
    /// 立即备份：执行某备份频率下的全部规则，每个站点一行结果
    /// </summary>
    public string BackupRuleNow(string backfre) {
      List<string> msgs = new List<string>();
      foreach (SiteRuleList t in BackupXml.readrulelist(backfre)) {
        msgs.Add(BackupRuleTarget(t));
      }
      // One result line per rule, joined with CRLF; a frequency without rules gives the fixed "no
      // backup rules" text.
      return msgs.Count == 0 ? "没有备份规则" : string.Join("\r\n", msgs);
    }

    /// <summary>
    /// 备份规则进程每分钟调用：执行时间（每周的星期、每月的几号）到了的规则，返回各自的结果
    /// </summary>
    public List<string> RunDueRules(DateTime now) {
      List<string> msgs = new List<string>();
      // days is indexed by frequency: index 0 is unused (daily rules ignore the day), 1 holds the
      // weekday text from ToChineseWeekday and 2 the day of month with its suffix, e.g. the 15th
      // gives "15号".
      string[] days = { "", new BackupXml().ToChineseWeekday(now.DayOfWeek.ToString()), now.Day + "号" };
      for (int fre = 0; fre < 3; fre++) {
        foreach (SiteRuleList t in BackupXml.readrulelist(fre.ToString())) {
          DateTime time;
          // Only hour and minute are compared, so one call per minute runs each due rule once and
          // two calls in the same minute run it twice; an unparseable backTime never runs. Only
          // frequencies 0 to 2 are checked.
          if (DateTime.TryParse(t.backTime, out time) && time.Hour == now.Hour && time.Minute == now.Minute && (fre == 0 || t.backData == days[fre])) {
            msgs.Add(BackupRuleTarget(t));
          }
        }
      }
      return msgs;
    }

    /// <summary>
    /// 按一条规则备份一个站点：站点目录打包到本地目录（BackSiteLocal：记入备份记录，删除超出MaxSave的旧包）
    /// 或云备份空间（BackSiteCloud）；backdb为"true"时同名MySQL数据库导出到同一处（云端为“库名数据库备份”）
    /// </summary>
    public string BackupRuleTarget(SiteRuleList t) {
      try {
        WebSiteInfo site = siteRecord(t.siteName);
        if (site == null) {
          return "站点" + t.siteName + "不存在";
        }
        bool cloud = t.backType == "bakcloud";
        // backType "bakcloud" uploads to the cloud space; any other value zips into the local
        // folder backTo, which also prunes old archives.
        string r = cloud ? BackSiteCloud(t.siteName, site.path) : BackSiteLocal(t.siteName, site.path, t.backTo);
        if (t.backDb == "true") {
          // The database named after the site is exported with the root account; the cloud call
          // counts as a success when it returns null.
          bool ok = cloud ? bakDbToCloud(t.siteName, 2, "root", getRoot()) == null : BakMySQLLocal("root", getRoot(), t.siteName, t.backTo);
          r += ok ? "，数据库备份成功" : "，数据库备份失败";
        }
        return r;
      } catch (Exception ex) {
        return "站点" + t.siteName + "备份失败：" + ex.Message;
      }
    }

    /// <summary>
    /// 重启备份规则进程（执行定时规则的ImageCloudService：注册为服务时经服务管理器，否则重启面板启动的进程）
    /// </summary>
    public string restartRuleService() {
      // A registered ImageCloudService is restarted through net stop/start; otherwise the process
      // started by the panel is killed and started again through its pid file.
      if (ServiceIsExisted("ImageCloudService")) {
        Cmd(new string[] { "net stop ImageCloudService", "net start ImageCloudService" });
      } else {
        initImageCloudService();
      }
      // The success text is returned in every case; the outcome of the commands is not checked.
      return "备份规则进程重启成功！";
    }
    #endregion
  }
}
