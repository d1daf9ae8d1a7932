/*
 * Keeps a backup configuration as XML in memory and also edits several files in the program
 * folder. The loaded document holds WebSiteList, records and rules sections, while backup.xml,
 * backrule.xml and statistical.xml are each loaded, changed and saved within a single method call.
 * A caller loads the document, either directly or through the constructor, calls the read and
 * write methods, and then saves once, usually by disposing. The migration methods copy the default
 * rule from statistical.xml into this document and from backup.xml into backrule.xml, where
 * backRule groups site targets under rules elements keyed by a backfre value. Many methods swallow
 * exceptions and return null, an empty list or an error string instead of throwing, and log
 * appends timestamped lines to a daily file under a process-wide lock.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Threading;
using System.Collections.Generic;

namespace Commons.Backup
{
    /// <summary>
    /// Each instance wraps one XmlDocument and the path it came from. The backrule.xml and
    /// backup.xml helpers load their own XmlDocument on each call and never touch document.
    /// </summary>
    public class BackupXml : IDisposable
    {
        /// <summary>
        /// 最大保存备份记录, 此值尽量不要大于随人站生成的值
        /// </summary>
        public static int MaxSave = 7;
        /// <summary>
        /// XML对象
        /// </summary>
        public XmlDocument document { get; set; }
        /// <summary>
        /// XML文件路径
        /// </summary>
        string path { get; set; }

        /// <summary>
        /// 内部用, 保存防止重复写入数据
        /// </summary>
        bool cansave = false;
        /// <summary>
        /// 创建一个新的XML操作对象
        /// </summary>
        public BackupXml()
        {
            // Without a call to load, path stays null and cansave stays false, so save and Dispose
            // write nothing for an object built this way.
            document = new XmlDocument();
        }
        /// <summary>
        /// 创建一个新的XML操作对象并加载
        /// </summary>
        /// <param name="xmlFilePath">XML文件路径</param>
        public BackupXml(string xmlFilePath)
        {
            // The document exists before load runs because load's failure path rebuilds the
            // skeleton inside this same object.
            document = new XmlDocument();
            // After this call cansave is true whatever the state of the file, so disposing the
            // object always writes a file at xmlFilePath.
            load(xmlFilePath);
        }
        /// <summary>
        /// 加载xml文件
        /// </summary>
        /// <param name="xmlFilePath">xml文件路径</param>
        public void load(string xmlFilePath)
        {
            // path is stored before the load attempt, so save writes back to this location even
            // when the file was missing or unreadable and the catch block below built a fresh
            // document.
            path = xmlFilePath;
            try
            {
                // Load throws on a missing file or malformed XML. Either case goes to the catch
                // block, which replaces the content with an empty skeleton instead of passing the
                // error on.
                document.Load(xmlFilePath);
                // cansave is set as soon as the file parses, so any section added below is written
                // by the next save even if the caller changes nothing else.
                cansave = true;
                //倒退新版节点
                if (document.SelectSingleNode("//WebSiteList") == null)
                {
                    // Each section is searched anywhere in the document (//) but appended under
                    // the top-level configurations element. If that element is absent,
                    // SelectSingleNode returns null, AppendChild throws, and the catch block
                    // discards the loaded content and rebuilds the skeleton.
                    XmlNode webSiteListNode = document.CreateElement("WebSiteList");
                    document.SelectSingleNode("configurations").AppendChild(webSiteListNode);
                }
                // The same repair for records, which putBackupRecord and getBackupRecords look up.
                if (document.SelectSingleNode("//records") == null)
                {
                    XmlNode recordsNode = document.CreateElement("records");
                    document.SelectSingleNode("configurations").AppendChild(recordsNode);
                }
                // And for rules. Without it, the rules lookup in setBackupRule and getBackupRule
                // would return null, and both would fall into their empty catch blocks.
                if (document.SelectSingleNode("//rules") == null)
                {
                    XmlNode rulesNode = document.CreateElement("rules");
                    document.SelectSingleNode("configurations").AppendChild(rulesNode);
                }
            }
            catch
            {
                // RemoveAll clears whatever a failed load or repair left, so the document ends up
                // with one declaration, one comment and one root. Data that was in the file is
                // gone from memory, and the next save overwrites the file with this skeleton.
                document.RemoveAll();
                //xml头
                document.AppendChild(document.CreateXmlDeclaration("1.0", "UTF-8", ""));
                //讲话
                document.AppendChild(document.CreateComment("配置文件 \r\n请不要手动修改, 若要修改请您做好备份 \r\n若损坏请删除此文件"));
                //主节点
                XmlNode configurationNode = document.CreateElement("configurations");
                XmlNode webSiteListNode = document.CreateElement("WebSiteList");
                XmlNode recordsNode = document.CreateElement("records");
                XmlNode rulesNode = document.CreateElement("rules");
                // The three sections start empty, matching what the success path guarantees, so
                // later lookups of //WebSiteList, //records and //rules find a node.
                configurationNode.AppendChild(webSiteListNode);
                configurationNode.AppendChild(recordsNode);
                configurationNode.AppendChild(rulesNode);
                document.AppendChild(configurationNode);
                // cansave is set here too, so a failed load still produces a file on the next
                // save.
                cansave = true;
            }
        }
        /// <summary>
        /// 保存写入的修改会覆盖加载的xml
        /// </summary>
        public void save()
        {
            // cansave works as a one-shot flag. It becomes true only in load and is cleared after
            // writing, so a second save, or Dispose after an explicit save, does nothing until
            // load is called again. Edits made after the first save are therefore not written by
            // later saves.
            if (cansave)
            {
                // Save overwrites the file at path. If it throws, the exception propagates before
                // the flag is cleared, so cansave stays true.
                document.Save(path);
                cansave = false;
            }
        }
        /// <summary>
        /// 自动保存
        /// </summary>
        public void Dispose()
        {
            // Disposing writes the document once through save, so a using block around load and
            // edits persists them. No other resource is released here.
            this.save();
        }

        #region old
        /// <summary>
        /// Replaces the single rule named default under rules. Any existing default rule is removed
        /// first, and a new one is built only when weekdays is non-empty, so an empty weekdays
        /// clears the rule. The other arguments are stored as attributes unchanged, and enabled is
        /// set to 1. sites is comma-separated: for example "a,b" adds two target children with type
        /// website, named a and b. Any exception is swallowed, and the document keeps whatever
        /// changes were made before it.
        /// </summary>
        public void setBackupRule(String weekdays, String time, String sites, String baktype, String bakto, String backdb)
        {
            try
            {
                XmlNode rulesNode = document.SelectSingleNode("//rules");
                // Only the first rule named default is found and removed, so a document with two
                // of them keeps the second.
                XmlNode defaultNode = rulesNode.SelectSingleNode("rule[@name='default']");
                if (defaultNode != null)
                {
                    rulesNode.RemoveChild(defaultNode);
                }
                if (!string.IsNullOrEmpty(weekdays))
                {
                    XmlElement defaultRuleNode = document.CreateElement("rule");
                    defaultRuleNode.SetAttribute("name", "default");
                    defaultRuleNode.SetAttribute("weekdays", weekdays);
                    defaultRuleNode.SetAttribute("baktype", baktype);
                    defaultRuleNode.SetAttribute("bakto", bakto);
                    defaultRuleNode.SetAttribute("time", time);
                    defaultRuleNode.SetAttribute("backdb", backdb);
                    defaultRuleNode.SetAttribute("enabled", "1");
                    // The comment is appended before the targets, so the rule's first child is not
                    // an element. getBackupRule's inner try/catch is what skips it when reading.
                    defaultRuleNode.AppendChild(document.CreateComment("默认定时备份规则"));
                    rulesNode.AppendChild(defaultRuleNode);
                    if (!string.IsNullOrEmpty(sites))
                    {
                        string[] sitenames = sites.Split(',');
                        if (sitenames.Length > 0)
                        {
                            foreach (string name in sitenames)
                            {
                                XmlElement node = document.CreateElement("target");
                                node.SetAttribute("name", name);
                                node.SetAttribute("type", "website");
                                defaultRuleNode.AppendChild(node);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the default rule back into a BackupConfig, the reverse of setBackupRule. It
        /// returns null when rules or the default rule is missing, or when weekdays, time, baktype,
        /// bakto or backdb is absent. Reading Value on a missing attribute throws, and the outer
        /// catch swallows that.
        /// </summary>
        public BackupConfig getBackupRule()
        {
            try
            {
                XmlNode rulesNode = document.SelectSingleNode("//rules");
                XmlNode defaultNode = rulesNode.SelectSingleNode("rule[@name='default']");
                if (defaultNode != null)
                {
                    BackupConfig config = new BackupConfig();
                    // 获取星期
                    String dw = defaultNode.Attributes["weekdays"].Value;
                    // weekdays is split on commas, so "Monday,Friday" becomes a two-item list, and
                    // an empty attribute gives a list holding one empty string.
                    config.weekdays = new List<string>(dw.Split(','));
                    // 获取时间
                    config.time = defaultNode.Attributes["time"].Value;
                    // 获取备份类型
                    config.baktype = defaultNode.Attributes["baktype"].Value;
                    // 获取备份地址
                    config.bakto = defaultNode.Attributes["bakto"].Value;
                    // 获取备份数据库
                    config.backdb = defaultNode.Attributes["backdb"].Value;
                    // 获取规则内容
                    XmlNodeList nodeList = defaultNode.ChildNodes;
                    // When the rule has no children, sites is not assigned and keeps whatever
                    // value BackupConfig starts with.
                    if (nodeList != null && nodeList.Count > 0)
                    {
                        List<string> sites = new List<string>();
                        foreach (XmlNode node in nodeList)
                        {
                            // A comment node has null Attributes, and a target without type or
                            // name throws too. This inner catch skips such nodes one at a time
                            // instead of abandoning the whole rule.
                            try
                            {
                                if (node.Attributes["type"].Value == "website")
                                {
                                    sites.Add(node.Attributes["name"].Value);
                                }
                            }
                            catch
                            {
                            }
                        }
                        // The list may be empty when the rule holds only its comment and no
                        // website targets.
                        config.sites = sites;
                    }
                    return config;
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// 写入备份记录
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <param name="time"></param>
        /// <param name="path"></param>
        /// <param name="cfile"></param>
        /// <returns>若由于数量不够, 删除的节点, 删除文件以便节省磁盘空间</returns>
        public List<BackupRecord> putBackupRecord(String name, String type, String time, String path, string cfile)
        {
            // Appends one bkfile entry under the record keyed by name and type, creating that
            // record on first use, and then trims the record to the newest MaxSave entries.
            try
            {
                XmlNode recordsNode = document.SelectSingleNode("//records");
                // The record is matched on both name and type, so the same name under two types
                // keeps two separate histories.
                XmlNode node = recordsNode.SelectSingleNode("record[@name='" + name + "' and @type='" + type + "']");
                if (node == null)
                {
                    // A new record starts with a comment child. The trimming below ignores it
                    // because it selects only bkfile elements.
                    node = document.CreateElement("record");
                    ((XmlElement)node).SetAttribute("name", name);
                    ((XmlElement)node).SetAttribute("type", type);
                    node.AppendChild(document.CreateComment(name + "的备份记录"));
                    recordsNode.AppendChild(node);
                }
                XmlElement timeNode = document.CreateElement("bkfile");
                timeNode.SetAttribute("time", time);
                timeNode.SetAttribute("path", path);
                timeNode.SetAttribute("cfile", cfile);
                // Entries are appended, so document order is oldest first. The trimming below and
                // the reversal in getBackupRecords both rely on that order.
                node.AppendChild(timeNode);
                XmlNodeList nodes = node.SelectNodes("bkfile");
                // With MaxSave at 7, adding an eighth entry gives 8 > 7, so count is 1 and the
                // first, oldest entry is removed and returned. MaxSave is static, so changing it
                // affects every instance. The method returns null when nothing was trimmed, and
                // also when any step throws.
                if (nodes.Count > MaxSave)
                {
                    List<BackupRecord> list = new List<BackupRecord>();
                    int count = nodes.Count - MaxSave;
                    for (int i = 0; i < count; i++)
                    {
                        // Each returned record carries time, path and cfile of a trimmed entry, so
                        // the caller can deal with the files behind it. name and type are left
                        // unset on these records.
                        BackupRecord record = new BackupRecord();
                        record.time = nodes[i].Attributes["time"].Value;
                        record.path = nodes[i].Attributes["path"].Value;
                        record.cfile = nodes[i].Attributes["cfile"].Value;
                        list.Add(record);
                        node.RemoveChild(nodes[i]);
                    }
                    return list;
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// 获取备份记录
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<BackupRecord> getBackupRecords(string name, string type)
        {
            // Returns every bkfile entry of the record keyed by name and type, newest first. It
            // returns null when the record is missing, has no entries, or an entry lacks time,
            // path or cfile.
            try
            {
                XmlNode recordsNode = document.SelectSingleNode("//records");
                XmlNode node = recordsNode.SelectSingleNode("record[@name='" + name + "' and @type='" + type + "']");
                if (node != null)
                {
                    XmlNodeList timeNodes = node.SelectNodes("bkfile");
                    if (timeNodes != null && timeNodes.Count > 0)
                    {
                        List<BackupRecord> list = new List<BackupRecord>();
                        // Walking from the last index down reverses document order, so entries
                        // appended at times t1, t2, t3 come back as t3, t2, t1.
                        for (int i = timeNodes.Count - 1; i >= 0; i--)
                        {
                            BackupRecord record = new BackupRecord();
                            // Unlike the list returned by putBackupRecord, these records also
                            // carry name and type, copied from the arguments.
                            record.name = name;
                            record.type = type;
                            record.time = timeNodes[i].Attributes["time"].Value;
                            record.path = timeNodes[i].Attributes["path"].Value;
                            record.cfile = timeNodes[i].Attributes["cfile"].Value;
                            list.Add(record);
                        }
                        return list;
                    }
                }
            }
            catch
            {
            }
            return null;
        }
        #endregion

        #region new
        /// <summary>
        /// 读取全部网站信息
        /// </summary>
        /// <returns></returns>
        public List<WebSiteInfo> getAllWebSite()
        {
            //初始化
            List<WebSiteInfo> result = new List<WebSiteInfo>();
            //获取节点
            XmlNode websiteNode = document.SelectSingleNode("//WebSiteList");
            // Nothing is caught here. load adds WebSiteList when it is missing, but with the
            // parameterless constructor and no load the document is empty, websiteNode is null,
            // and this line throws.
            XmlNodeList nodeList = websiteNode.ChildNodes;
            if (nodeList != null && nodeList.Count > 0)
            {
                // Every child is read as a site without checking its element name. A comment or
                // text child has null Attributes, so the indexer below would throw for it.
                foreach (XmlNode node in nodeList)
                {
                    WebSiteInfo wsInfo = new WebSiteInfo();
                    // A missing attribute becomes an empty string rather than null, so callers can
                    // test every field with string.IsNullOrEmpty.
                    wsInfo.sid = (node.Attributes["sid"] == null ? string.Empty : node.Attributes["sid"].Value);
                    wsInfo.path = (node.Attributes["path"] == null ? string.Empty : node.Attributes["path"].Value);
                    wsInfo.status = (node.Attributes["status"] == null ? string.Empty : node.Attributes["status"].Value);
                    wsInfo.isicc = (node.Attributes["isicc"] == null ? string.Empty : node.Attributes["isicc"].Value);
                    wsInfo.iccs = (node.Attributes["iccs"] == null ? string.Empty : node.Attributes["iccs"].Value);
                    // The bucket field is stored under the attribute name bucekt, the same
                    // spelling used in getWebSite, delWebSite and WriteWebSite. Changing it in
                    // only one place would split reads from writes.
                    wsInfo.bucket = (node.Attributes["bucekt"] == null ? string.Empty : node.Attributes["bucekt"].Value);
                    wsInfo.closet = (node.Attributes["closet"] == null ? string.Empty : node.Attributes["closet"].Value);
                    wsInfo.phpver = (node.Attributes["phpver"] == null ? string.Empty : node.Attributes["phpver"].Value);
                    wsInfo.ftptype = (node.Attributes["ftptype"] == null ? string.Empty : node.Attributes["ftptype"].Value);
                    wsInfo.ftppwd = (node.Attributes["ftppwd"] == null ? string.Empty : node.Attributes["ftppwd"].Value);
                    wsInfo.duedate = (node.Attributes["duedate"] == null ? string.Empty : node.Attributes["duedate"].Value);
                    wsInfo.siteName = (node.Attributes["siteName"] == null ? string.Empty : node.Attributes["siteName"].Value);
                    wsInfo.port = (node.Attributes["port"] == null ? string.Empty : node.Attributes["port"].Value);
                    wsInfo.dns = (node.Attributes["dns"] == null ? string.Empty : node.Attributes["dns"].Value);
                    wsInfo.dnslist = (node.Attributes["dnslist"] == null ? string.Empty : node.Attributes["dnslist"].Value);
                    wsInfo.emaildz = (node.Attributes["emaildz"] == null ? string.Empty : node.Attributes["emaildz"].Value);
                    wsInfo.emailtype = (node.Attributes["emailtype"] == null ? string.Empty : node.Attributes["emailtype"].Value);
                    result.Add(wsInfo);
                }
            }
            //返回
            return result;
        }
        /// <summary>
        /// 获取紧张的网站信息
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public List<WebSiteInfo> getWebSite(WebSiteInfo filter)
        {
            //初始化
            List<WebSiteInfo> result = new List<WebSiteInfo>();
            //初始化查询配置
            StringBuilder builder = new StringBuilder("//WebSiteList/WebSite[");
            // isNeedSplitChar stays true until the first condition is written, and every later
            // condition is preceded by " and ". With sid 3 and status 1, the path becomes
            // //WebSiteList/WebSite[@sid='3' and @status='1'].
            bool isNeedSplitChar = true;
            // Only ten fields, sid through ftppwd, take part in the filter. crtdate, duedate,
            // siteName, port, dns, dnslist, emaildz and emailtype are ignored even when set.
            // filter itself is read without a null check, and nothing here catches the exception.
            if (!string.IsNullOrEmpty(filter.sid))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                builder.Append("@sid='" + filter.sid + "'");
                isNeedSplitChar = false;
            }
            if (!string.IsNullOrEmpty(filter.path))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                builder.Append("@path='" + filter.path + "'");
                isNeedSplitChar = false;
            }
            if (!string.IsNullOrEmpty(filter.status))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                builder.Append("@status='" + filter.status + "'");
                isNeedSplitChar = false;
            }
            if (!string.IsNullOrEmpty(filter.isicc))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                builder.Append("@isicc='" + filter.isicc + "'");
                isNeedSplitChar = false;
            }
            if (!string.IsNullOrEmpty(filter.iccs))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                builder.Append("@iccs='" + filter.iccs + "'");
                isNeedSplitChar = false;
            }
            if (!string.IsNullOrEmpty(filter.bucket))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                // The filter's bucket is matched against the bucekt attribute.
                builder.Append("@bucekt='" + filter.bucket + "'");
                isNeedSplitChar = false;
            }
            if (!string.IsNullOrEmpty(filter.closet))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                builder.Append("@closet='" + filter.closet + "'");
                isNeedSplitChar = false;
            }
            if (!string.IsNullOrEmpty(filter.phpver))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                builder.Append("@phpver='" + filter.phpver + "'");
                isNeedSplitChar = false;
            }
            if (!string.IsNullOrEmpty(filter.ftptype))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                builder.Append("@ftptype='" + filter.ftptype + "'");
                isNeedSplitChar = false;
            }
            if (!string.IsNullOrEmpty(filter.ftppwd))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                builder.Append("@ftppwd='" + filter.ftppwd + "'");
                isNeedSplitChar = false;
            }
            builder.Append("]");
            //获取节点
            string xpath = builder.ToString();
            // With no field set, the builder yields //WebSiteList/WebSite[], which is not valid
            // XPath. Removing the empty brackets turns it into a query for every WebSite element,
            // so an empty filter returns all sites.
            xpath = xpath.Replace("[]", string.Empty);
            // The query starts with //, so WebSite elements under any WebSiteList match, not only
            // under the first.
            XmlNodeList nodeList = document.SelectNodes(xpath);
            if (nodeList != null && nodeList.Count > 0)
            {
                // Only WebSite elements reach this loop, since the path names them, and this copy
                // also reads crtdate.
                foreach (XmlNode node in nodeList)
                {
                    WebSiteInfo wsInfo = new WebSiteInfo();
                    wsInfo.sid = (node.Attributes["sid"] == null ? string.Empty : node.Attributes["sid"].Value);
                    wsInfo.path = (node.Attributes["path"] == null ? string.Empty : node.Attributes["path"].Value);
                    wsInfo.status = (node.Attributes["status"] == null ? string.Empty : node.Attributes["status"].Value);
                    wsInfo.isicc = (node.Attributes["isicc"] == null ? string.Empty : node.Attributes["isicc"].Value);
                    wsInfo.iccs = (node.Attributes["iccs"] == null ? string.Empty : node.Attributes["iccs"].Value);
                    wsInfo.bucket = (node.Attributes["bucekt"] == null ? string.Empty : node.Attributes["bucekt"].Value);
                    wsInfo.closet = (node.Attributes["closet"] == null ? string.Empty : node.Attributes["closet"].Value);
                    wsInfo.phpver = (node.Attributes["phpver"] == null ? string.Empty : node.Attributes["phpver"].Value);
                    wsInfo.ftptype = (node.Attributes["ftptype"] == null ? string.Empty : node.Attributes["ftptype"].Value);
                    wsInfo.ftppwd = (node.Attributes["ftppwd"] == null ? string.Empty : node.Attributes["ftppwd"].Value);
                    wsInfo.crtdate = (node.Attributes["crtdate"] == null ? string.Empty : node.Attributes["crtdate"].Value);
                    wsInfo.duedate = (node.Attributes["duedate"] == null ? string.Empty : node.Attributes["duedate"].Value);
                    wsInfo.siteName = (node.Attributes["siteName"] == null ? string.Empty : node.Attributes["siteName"].Value);
                    wsInfo.port = (node.Attributes["port"] == null ? string.Empty : node.Attributes["port"].Value);
                    wsInfo.dns = (node.Attributes["dns"] == null ? string.Empty : node.Attributes["dns"].Value);
                    wsInfo.dnslist = (node.Attributes["dnslist"] == null ? string.Empty : node.Attributes["dnslist"].Value);
                    wsInfo.emaildz = (node.Attributes["emaildz"] == null ? string.Empty : node.Attributes["emaildz"].Value);
                    wsInfo.emailtype = (node.Attributes["emailtype"] == null ? string.Empty : node.Attributes["emailtype"].Value);
                    result.Add(wsInfo);
                }
            }
            // An unmatched filter gives an empty list, not null.
            return result;
        }
        /// <summary>
        /// 删除符合条件的网站信息, 条件为空表示全部
        /// </summary>
        /// <param name="filter">过滤条件</param>
        public void delWebSite(WebSiteInfo filter)
        {
            //初始化查询配置
            StringBuilder builder = new StringBuilder("//WebSiteList/WebSite[");
            // Builds the same XPath as getWebSite, field for field, so a filter selects the same
            // nodes in both. Keep the two builders in step when changing either.
            bool isNeedSplitChar = true;
            if (!string.IsNullOrEmpty(filter.sid))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                builder.Append("@sid='" + filter.sid + "'");
                isNeedSplitChar = false;
            }
            if (!string.IsNullOrEmpty(filter.path))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                builder.Append("@path='" + filter.path + "'");
                isNeedSplitChar = false;
            }
            if (!string.IsNullOrEmpty(filter.status))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                builder.Append("@status='" + filter.status + "'");
                isNeedSplitChar = false;
            }
            if (!string.IsNullOrEmpty(filter.isicc))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                builder.Append("@isicc='" + filter.isicc + "'");
                isNeedSplitChar = false;
            }
            if (!string.IsNullOrEmpty(filter.iccs))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                builder.Append("@iccs='" + filter.iccs + "'");
                isNeedSplitChar = false;
            }
            if (!string.IsNullOrEmpty(filter.bucket))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                builder.Append("@bucekt='" + filter.bucket + "'");
                isNeedSplitChar = false;
            }
            if (!string.IsNullOrEmpty(filter.closet))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                builder.Append("@closet='" + filter.closet + "'");
                isNeedSplitChar = false;
            }
            if (!string.IsNullOrEmpty(filter.phpver))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                builder.Append("@phpver='" + filter.phpver + "'");
                isNeedSplitChar = false;
            }
            if (!string.IsNullOrEmpty(filter.ftptype))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                builder.Append("@ftptype='" + filter.ftptype + "'");
                isNeedSplitChar = false;
            }
            if (!string.IsNullOrEmpty(filter.ftppwd))
            {
                if (!isNeedSplitChar)
                {
                    builder.Append(" and ");
                }
                builder.Append("@ftppwd='" + filter.ftppwd + "'");
                isNeedSplitChar = false;
            }
            builder.Append("]");
            //获取节点
            string xpath = builder.ToString();
            // This empty-bracket removal is what makes an empty filter select, and then delete,
            // every WebSite element.
            xpath = xpath.Replace("[]", string.Empty);
            XmlNodeList nodeList = document.SelectNodes(xpath);
            if (nodeList != null && nodeList.Count > 0)
            {
                // Matches are removed from the first WebSiteList found. With a single WebSiteList,
                // as load's repair and skeleton produce, every match is a child of it.
                XmlNode mainNode = document.SelectSingleNode("//WebSiteList");
                foreach (XmlNode node in nodeList)
                {
                    mainNode.RemoveChild(node);
                }
            }
        }
        /// <summary>
        /// 更新网站信息, 若没有则插入一条新的数据
        /// </summary>
        /// <param name="siteInfo"></param>
        public void WriteWebSite(WebSiteInfo siteInfo)
        {
            //1.先读取以前的
            XmlNode mainNode = document.SelectSingleNode("//WebSiteList");
            // Sites are keyed by sid alone. An existing WebSite with the same sid is updated in
            // place; otherwise a new element is appended. The sid is inserted into the path as
            // given.
            XmlElement node = (XmlElement)mainNode.SelectSingleNode(string.Format("WebSite[@sid='{0}']", siteInfo.sid));
            //不存在则创建一个
            if (node == null)
            {
                // A new element gets all eighteen attributes at once, so later reads find each of
                // them present.
                node = document.CreateElement("WebSite");
                node.SetAttribute("sid", siteInfo.sid);
                node.SetAttribute("isicc", siteInfo.isicc);
                node.SetAttribute("iccs", siteInfo.iccs);
                node.SetAttribute("bucekt", siteInfo.bucket);
                node.SetAttribute("status", siteInfo.status);
                node.SetAttribute("path", siteInfo.path);
                node.SetAttribute("closet", siteInfo.closet);
                node.SetAttribute("phpver", siteInfo.phpver);
                node.SetAttribute("ftptype", siteInfo.ftptype);
                node.SetAttribute("ftppwd", siteInfo.ftppwd);
                node.SetAttribute("crtdate", siteInfo.crtdate);
                node.SetAttribute("duedate", siteInfo.duedate);
                node.SetAttribute("siteName", siteInfo.siteName);
                node.SetAttribute("port", siteInfo.port);
                node.SetAttribute("dns", siteInfo.dns);
                node.SetAttribute("dnslist", siteInfo.dnslist);
                node.SetAttribute("emaildz", siteInfo.emaildz);
                node.SetAttribute("emailtype", siteInfo.emailtype);
                mainNode.AppendChild(node);
            }
            //已存在则修改
            if (node != null)
            {
                // This block also runs right after creation, since node is no longer null, and
                // rewrites the same values. On an update every field is written, sid and crtdate
                // included, so a field left empty in siteInfo replaces the stored value. Pass a
                // complete record, for example one read first with getWebSite.
                node.SetAttribute("sid", siteInfo.sid);
                node.SetAttribute("isicc", siteInfo.isicc);
                node.SetAttribute("iccs", siteInfo.iccs);
                node.SetAttribute("bucekt", siteInfo.bucket);
                node.SetAttribute("status", siteInfo.status);
                node.SetAttribute("path", siteInfo.path);
                node.SetAttribute("closet", siteInfo.closet);
                node.SetAttribute("phpver", siteInfo.phpver);
                node.SetAttribute("ftptype", siteInfo.ftptype);
                node.SetAttribute("ftppwd", siteInfo.ftppwd);
                node.SetAttribute("crtdate", siteInfo.crtdate);
                node.SetAttribute("duedate", siteInfo.duedate);
                node.SetAttribute("siteName", siteInfo.siteName);
                node.SetAttribute("port", siteInfo.port);
                node.SetAttribute("dns", siteInfo.dns);
                node.SetAttribute("dnslist", siteInfo.dnslist);
                node.SetAttribute("emaildz", siteInfo.emaildz);
                node.SetAttribute("emailtype", siteInfo.emailtype);
            }
        }
        #endregion

        //转化新版的节点
        public void turnOldToNewConfig()
        {
            // In the program folder, whatever the working directory.
            string basePath = AppDomain.CurrentDomain.BaseDirectory;
            // statistical.xml holds the old default rule. If it is missing or unreadable, Load
            // throws, and the catch ends the method with neither document changed.
            string file = basePath + "statistical.xml";
            XmlDocument baf = new XmlDocument();
            try
            {
                // 加载配置文档
                baf.Load(file);

                // 开始读取配置
                XmlNode root = baf.SelectSingleNode("//statistical");
                // A file without a statistical element is left untouched.
                if (root != null)
                {
                    DesCipher k = new DesCipher();
                    XmlNode node = root.SelectSingleNode("browser");
                    // Without a browser node there is nothing to migrate. Returning here also
                    // skips saving statistical.xml.
                    if (node == null) return;
                    // bktname and folder are looked up only so they can be removed below; their
                    // content is not used.
                    XmlNode userName = root.SelectSingleNode("bktname");
                    XmlNode password = root.SelectSingleNode("folder");
                    XmlNode date = root.SelectSingleNode("day");
                    XmlNode time = root.SelectSingleNode("time");

                    // browser, day and time hold encrypted text, each decrypted with the same key.
                    // A missing day or time node makes InnerText throw before setBackupRule runs,
                    // so nothing is migrated in that case.
                    string sites = k.DecryptDES(node.InnerText, "YOUR_KEY");
                    string week = k.DecryptDES(date.InnerText, "YOUR_KEY");
                    string time2 = k.DecryptDES(time.InnerText, "YOUR_KEY");
                    // The decrypted values become sites, weekdays and time, with fixed baktype
                    // bakcloud, empty bakto and backdb false. The rule goes into this object's
                    // document, which is not saved here.
                    setBackupRule(week, time2, sites, "bakcloud", "", "false");
                    // 验证通过, 将信息解析完
                    root.RemoveChild(node);
                    // The nodes are removed only after setBackupRule, so statistical.xml keeps its
                    // data if decryption fails. If bktname or folder is absent, RemoveChild throws
                    // and statistical.xml is not saved, but the default rule is already in
                    // document.
                    root.RemoveChild(userName);
                    root.RemoveChild(password);
                    root.RemoveChild(date);
                    root.RemoveChild(time);
                    // After this save, a second call finds no browser node and returns early, so
                    // the migration runs once per file.
                    baf.Save(file);
                }
            }
            catch
            {
            }
        }
        //测试旧配置文件转新配置文件
        //这个是从旧配置文件中读取backup.xml中把读取到的数据写入到新的数据库中
        private string ruleResult = "";
        
        /// <summary>
        /// Moves the default rule from backup.xml in the startup folder into backrule.xml through
        /// backRule. If all seven weekdays are listed, each site becomes a daily target (backfre 0,
        /// empty backdata). Otherwise each listed weekday is added per site as a weekly target
        /// (backfre 1), with the Chinese day name as backdata. Errors are logged rather than
        /// thrown.
        /// </summary>
        public void OldToNewBackup()
        {
            // read is declared outside the try so the finally block can close it on every path.
            XmlReader read = null;
            XmlDocument doc = new XmlDocument();
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // Comments are skipped while reading, so the comment that setBackupRule puts in
                // the default rule is not loaded and the Attributes lookups below don't meet it.
                // As a result, the file saved below no longer contains any of backup.xml's
                // comments.
                settings.IgnoreComments = true;

                read = XmlReader.Create(Application.StartupPath + "\\backup.xml", settings);
                doc.Load(read);
                // If backup.xml has no rules section, node is null and the next line throws; the
                // catch logs the message.
                XmlNode node = doc.SelectSingleNode("//rules");//根节点
                XmlNode node1 = node.SelectSingleNode("rule[@name='default']");
                // With no default rule, nothing is migrated and the file is not saved.
                if (node1 != null)
                {
                    String weekday = node1.Attributes["weekdays"].Value;
                    if (!string.IsNullOrEmpty(weekday))
                    {
                        List<string> list = new List<string>(weekday.Split(','));
                        //读出节点之后开始重新创建属性值
                        string time = node1.Attributes["time"].Value;
                        string baktype = node1.Attributes["baktype"].Value;
                        string bakto = node1.Attributes["bakto"].Value;
                        string backdb = node1.Attributes["backdb"].Value;
                        // backRule is reached only when the rule has children.
                        XmlNodeList nlist = node1.ChildNodes;
                        if (nlist != null && nlist.Count > 0)
                        {
                            // Seven entries are read as every day. Sunday through Saturday becomes
                            // one daily target per site, while Monday,Friday becomes weekly
                            // targets tagged 周一 and 周五.
                            if (list.Count == 7)
                            {
                                foreach (XmlNode nodes in nlist)
                                {
                                    //这里写入一个方法读取节点里面的子节点即需要备份的网站名
                                    if (nodes.Attributes["type"].Value == "website")
                                    {
                                        string siteName = nodes.Attributes["name"].Value;//表示网站名
                                        // Each site goes to backRule on its own, although backRule
                                        // also accepts a comma-separated list.
                                        ruleResult = backRule(siteName, "0", "", time, baktype, bakto, backdb);
                                    }
                                    
                                }
                            }
                            else
                            {
                                // The outer loop runs over weekdays and the inner loop over
                                // targets, so two days and three sites make six backRule calls.
                                // Each call loads and saves backrule.xml.
                                foreach (string week in list)
                                {
                                    foreach (XmlNode nodes in nlist)
                                    {
                                        //这里写入一个方法读取节点里面的子节点即需要备份的网站名
                                        if (nodes.Attributes["type"].Value == "website")
                                        {
                                            string siteName = nodes.Attributes["name"].Value;//表示网站名
                                            // ToChineseWeekday maps the English day name stored in
                                            // backup.xml, and turns any name it does not recognise
                                            // into 周一.
                                            ruleResult = backRule(siteName, "1", ToChineseWeekday(week), time, baktype, bakto, backdb);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The outcome is logged before the check below, so the log shows the value
                    // that decides whether the rule is deleted.
                    log("规则添加状态： " + ruleResult);
                    // ruleResult holds only the result of the last backRule call and keeps its value
                    // between calls. When no website target is found, it still holds the earlier
                    // value, which is empty on first use. The old default rule is removed only
                    // when that value is "0".
                    // The reader still holds backup.xml open, so it is closed before Save
                    // below rewrites that file. The finally block closes it a second time.
                    read.Close();
                    if (ruleResult == "0")
                    {
                        // node1.ParentNode is the rules element selected above, so this removes
                        // the default rule from doc only. The file changes when the save that
                        // follows runs.
                        node1.ParentNode.RemoveChild(node1);
                    }
                    // backup.xml is rewritten even when ruleResult is not "0", in which case the
                    // rule stays in place.
                    doc.Save(Application.StartupPath + "\\backup.xml");
                }
                
            }
            catch (Exception ex)
            {
                //必须添加成功
                log("出错了： " + ex.Message);
            }
            finally
            {
                if (read != null)
                {
                    // Close on an already closed XmlReader does nothing, so this runs on both the
                    // normal path and the error path.
                    read.Close();
                }
            }
        }
        #region Log
        /// <summary>
        /// Appends one line to a file named after today's date in the log folder under the
        /// program's base directory, prefixed with the current time as [HH:mm:ss]. The folder must
        /// already exist: FileStream does not create directories, and its exception reaches the
        /// caller.
        /// </summary>
        public static void log(string message)
        {
            // string.Intern returns the same instance for equal text within the process, so every
            // call locks on one shared object and lines from different threads don't interleave.
            // Any other code that locks on the same interned text shares this lock.
            Monitor.Enter(string.Intern(AppDomain.CurrentDomain.BaseDirectory + "log"));
            try
            {
                string file = string.Format("{0}\\{1}.log", AppDomain.CurrentDomain.BaseDirectory + "log", DateTime.Now.ToString("yyyy-MM-dd"));
                // FileMode.Append creates the file if it is missing and writes at its end, so each
                // day starts a new file and later calls add to it.
                FileStream fs = new FileStream(file, FileMode.Append);
                string data = string.Format("[{0}] {1}", DateTime.Now.ToString("HH:mm:ss"), message);
                StreamWriter streamWriter = new StreamWriter(fs);
                streamWriter.WriteLine(data);
                streamWriter.Flush();
                // Closing the writer also closes the FileStream underneath it.
                streamWriter.Close();
                streamWriter.Dispose();
            }
            finally
            {
                // The lock is released in finally, so an exception while opening or writing the
                // file doesn't leave later log calls waiting.
                Monitor.Exit(string.Intern(AppDomain.CurrentDomain.BaseDirectory + "log"));
            }
        }
        #endregion

        #region 转换新版的backup.xml里面的节点
        /// <summary>
        /// Deletes the default rule from backup.xml and saves the file.
        /// </summary>
        public void Delnode()
        {
            try
            {
                // The file is loaded fresh here, separate from document and from OldToNewBackup's
                // copy, so this sees only what is on disk.
                XmlDocument doc = new XmlDocument();
                doc.Load(Application.StartupPath + "\\backup.xml");//加载文档
                XmlNode nodes = doc.SelectSingleNode("//rules");//根节点
                XmlNode node = nodes.SelectSingleNode("rule[@name='default']");
                if (node != null)
                {
                    log("开始移除节点 ");
                    node.ParentNode.RemoveChild(node);
                    // The second lookup removes one more default rule if the file held two. The
                    // file is rewritten even when none was found.
                    XmlNode node1 = nodes.SelectSingleNode("rule[@name='default']");
                    if (node1 != null)
                    {
                        log("节点没有移除");
                        node1.ParentNode.RemoveChild(node1);
                    }
                }
                doc.Save(Application.StartupPath + "\\backup.xml");
            }
            catch (Exception ex)
            {
                // A missing file or rules section ends here with a log line, and the file is left
                // unchanged.
                log("移除节点出现异常： " + ex.Message);
            }
        }
        #endregion
        //这里是用来读取列表中各种备份方式数量和是那些备份方式
        public static List<string> ruleFrequencies()
        {
            // Lists the backfre value of each child of backrule in backrule.xml, in document
            // order. GetAttribute yields an empty string for a child without backfre. A missing
            // file gives an empty list, and a non-element child fails the cast, leaving only the
            // values read before it.
            List<string> list = new List<string>();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(Application.StartupPath + "\\backrule.xml");//载入配置文档
                XmlNode main = doc.SelectSingleNode("//backrule");//根节点
                XmlNodeList m_list = main.ChildNodes;
                foreach (XmlNode node in m_list)
                {
                    XmlElement element = (XmlElement)node;
                    string frequency = element.GetAttribute("backfre");
                    list.Add(frequency);
                }
            }
            catch
            {
            }
            return list;
        }
        //读取指定备份频率下的备份规则
        public static List<SiteRuleList> readrulelist(string rule)
        {
            // Returns the targets of the first rules element whose backfre equals rule, one
            // SiteRuleList per child. The break stops at that first match, so a second element
            // with the same backfre is never read. No match or a missing file gives an empty list;
            // an exception part way through gives the entries read so far.
            List<SiteRuleList> list = new List<SiteRuleList>();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(Application.StartupPath + "\\backrule.xml");//载入配置文档
                XmlNode main = doc.SelectSingleNode("//backrule");//根节点
                XmlNodeList m_list = main.ChildNodes;
                foreach (XmlNode node in m_list)
                {
                    XmlElement element = (XmlElement)node;
                    string frequency = element.GetAttribute("backfre");
                    if (frequency == rule)
                    {
                        XmlNodeList m = node.ChildNodes;
                        foreach (XmlNode nod in m)
                        {
                            SiteRuleList model = new SiteRuleList();
                            XmlElement e = (XmlElement)nod;
                            // A target missing any of these attributes gets an empty string for it
                            // from GetAttribute.
                            model.siteName = e.GetAttribute("sitename");
                            model.backType = e.GetAttribute("backtype");
                            model.backTo = e.GetAttribute("backto");
                            model.backDb = e.GetAttribute("backdb");
                            model.backData = e.GetAttribute("backdata");
                            model.backTime = e.GetAttribute("backtime");
                            list.Add(model);
                        }
                        break;
                    }
                }
                
            }
            catch
            {
            }
            return list;
        }
        //增量备份规则
        public string backRule(string sitename, string backfre, 
            string backdata, string backtime, string backtype, string backto, string backdb)
        {
            // Adds targets for the comma-separated sitename list under the rules element whose
            // backfre matches, creating backrule.xml or that element when missing. It returns "0"
            // on success or an exception message. For example, backRule("a,b", "1", "周一", ...) on
            // a file without a backfre 1 element appends a rules element named week with two
            // target children. When the matching element exists but sitename is empty, nothing is
            // saved and "0" is still returned.
            try
            {
                if (File.Exists(Application.StartupPath + "\\backrule.xml"))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(Application.StartupPath + "\\backrule.xml");//载入配置文档
                    XmlNode main = doc.SelectSingleNode("//backrule");//根节点
                    XmlNodeList mainlist = main.ChildNodes;
                    // state records whether a rules element with this backfre was found, which
                    // decides between updating it and appending a new one.
                    bool state = false;//用来判断节点是否已经存在
                    foreach (XmlNode node in mainlist)
                    {
                        XmlElement element = (XmlElement)node;
                        string frequency = element.GetAttribute("backfre");
                        if (frequency == backfre)
                        {
                            state = true;
                            XmlNodeList list = node.ChildNodes;
                            if (!string.IsNullOrEmpty(sitename))
                            {
                                string[] sitenames = sitename.Split(',');
                                foreach (string name in sitenames)
                                {
                                    // Any target found here with the same sitename is removed
                                    // before a new target for that name is appended.
                                    foreach (XmlNode nods in list)
                                    {
                                        XmlElement testele = (XmlElement)nods;
                                        if (testele.GetAttribute("sitename") == name)
                                        {
                                            nods.ParentNode.RemoveChild(nods);
                                        }
                                    }
                                    XmlElement ele = doc.CreateElement("target");
                                    ele.SetAttribute("sitename", name);
                                    ele.SetAttribute("backtype", backtype);
                                    ele.SetAttribute("backto", backto);
                                    ele.SetAttribute("backdb", backdb);
                                    ele.SetAttribute("backdata", backdata);
                                    ele.SetAttribute("backtime", backtime);
                                    node.AppendChild(ele);
                                }
                                doc.Save(Application.StartupPath + "\\backrule.xml");
                            }
                            // Only the first matching rules element is changed.
                            break;
                        }
                    }
                    //表示这个节点不存在则创建新的节点
                    if (!state)
                    {
                        //节点不存在创建新节点
                        XmlElement testele = doc.CreateElement("rules");
                        //判断数值创建相应的节点
                        if (backfre == "0")
                        {
                            // The name follows backfre: "0" gives day, "1" gives week, and any
                            // other value, empty included, gives month.
                            testele.SetAttribute("name", "day");
                        }
                        else if (backfre == "1")
                        {
                            testele.SetAttribute("name", "week");
                        }
                        else
                        {
                            testele.SetAttribute("name", "month");
                        }
                        testele.SetAttribute("backfre", backfre);
                        // mainlist is main's live ChildNodes, so the element appended here is
                        // visible to the loop below, which finds it by backfre and adds the
                        // targets to it.
                        main.AppendChild(testele);
                        if (!string.IsNullOrEmpty(sitename))
                        {
                            foreach (XmlNode node in mainlist)
                            {
                                XmlElement element = (XmlElement)node;
                                string frequency = element.GetAttribute("backfre");
                                if (frequency == backfre)
                                {
                                    string[] sitenames = sitename.Split(',');
                                    foreach (string name in sitenames)
                                    {
                                        XmlElement ele = doc.CreateElement("target");
                                        ele.SetAttribute("sitename", name);
                                        ele.SetAttribute("backtype", backtype);
                                        ele.SetAttribute("backto", backto);
                                        ele.SetAttribute("backdb", backdb);
                                        ele.SetAttribute("backdata", backdata);
                                        ele.SetAttribute("backtime", backtime);
                                        node.AppendChild(ele);
                                    }
                                }
                            }
                        }
                        // This save also runs when sitename is empty, leaving an empty rules
                        // element for that frequency.
                        doc.Save(Application.StartupPath + "\\backrule.xml");
                    }
                }
                else
                {
                    try
                    {
                        //不存在则创建一个新的节点
                        XmlDocument doc = new XmlDocument();
                        // With no backrule.xml, a new document is built holding only the root and
                        // the one rules element for this call.
                        XmlNode xmls = doc.CreateXmlDeclaration("1.0", "utf-8", "");//添加头文件
                        doc.AppendChild(xmls);
                        XmlElement root = doc.CreateElement("backrule");
                        doc.AppendChild(root);
                        XmlElement ele = doc.CreateElement("rules");
                        //判断数值创建相应的节点
                        if (backfre == "0")
                        {
                            ele.SetAttribute("name", "day");
                        }
                        else if (backfre == "1")
                        {
                            ele.SetAttribute("name", "week");
                        }
                        else
                        {
                            ele.SetAttribute("name", "month");
                        }
                        ele.SetAttribute("backfre", backfre);
                        root.AppendChild(ele);
                        if (!string.IsNullOrEmpty(sitename))
                        {
                            // root has only this one rules child, so selecting rules finds the
                            // element created just above.
                            XmlNode nodes = root.SelectSingleNode("rules");
                            string[] sitenames = sitename.Split(',');
                            foreach (string name in sitenames)
                            {
                                XmlElement node = doc.CreateElement("target");
                                node.SetAttribute("sitename", name);
                                node.SetAttribute("backtype", backtype);
                                node.SetAttribute("backto", backto);
                                node.SetAttribute("backdb", backdb);
                                node.SetAttribute("backdata", backdata);
                                node.SetAttribute("backtime", backtime);
                                nodes.AppendChild(node);
                            }
                        }
                        doc.Save(Application.StartupPath + "\\backrule.xml");
                    }
                    catch (Exception ex)
                    {
                        // The file was not made: not "0", so the old rule is kept.
                        return ex.Message;
                    }
                }
                // "0" is the success marker that OldToNewBackup checks before it deletes the old
                // rule.
                return "0";//表示成功
            }
            catch (Exception ex)
            {
                // Any other failure, such as a malformed backrule.xml or a non-element child under
                // backrule failing the cast, returns the exception message instead of "0".
                return ex.Message;
            }
        }



        //移除规则中一个站点的备份目标
        public void delRuleTarget(string sitename, string backfre)
        {
            // Removes the target for sitename under the rules element with this backfre and saves
            // backrule.xml only if one was found. Nothing is caught here, so a missing or
            // malformed file throws to the caller.
            XmlDocument doc = new XmlDocument();
            doc.Load(Application.StartupPath + "\\backrule.xml");
            // The path fixes both frequency and site, so the same site under other frequencies is
            // left alone, and SelectSingleNode removes only the first match.
            XmlNode node = doc.SelectSingleNode("//backrule/rules[@backfre='" + backfre + "']/target[@sitename='" + sitename + "']");
            if (node != null)
            {
                node.ParentNode.RemoveChild(node);
                doc.Save(Application.StartupPath + "\\backrule.xml");
            }
        }

        //转换星期几
        public string ToChineseWeekday(string weekName)
        {
            // The starting value 周一 is also the result for any input not listed, including null,
            // lower-case names and the Chinese names themselves.
            string w = "周一";
            switch (weekName)
            {
                // Matching is case-sensitive on the full English day name.
                case "Sunday":
                    w = "周日";
                    break;
                case "Monday":
                    w = "周一";
                    break;
                case "Tuesday":
                    w = "周二";
                    break;
                case "Wednesday":
                    w = "周三";
                    break;
                case "Thursday":
                    w = "周四";
                    break;
                case "Friday":
                    w = "周五";
                    break;
                case "Saturday":
                    w = "周六";
                    break;

            }
            return w;
        }
    }
}
