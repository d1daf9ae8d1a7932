using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace ImageCloudService
{
    public class Util
    {
        /// <summary>
        /// The sync record of one folder: bare file names, each with the last-write ticks it was synced at.
        /// </summary>
        class Record : List<string>
        {
            public Dictionary<string, string> ticks = new Dictionary<string, string>();
        }

        public static void log(string message)
        {
            Console.WriteLine("[{0}] {1}", DateTime.Now.ToString("HH:mm:ss"), message);
            try { Commons.Backup.BackupXml.log(message); } catch { }
        }

        /// <summary>
        /// Reads a folder's record: first line the bucket, then "name|ticks" lines. A record of another bucket
        /// reads as empty, so the folder is synced again.
        /// </summary>
        public static List<string> getfolderInfo(string recordPath, string bucket)
        {
            Record r = new Record();
            if (!File.Exists(recordPath))
                return r;
            string[] lines = File.ReadAllLines(recordPath, Encoding.UTF8);
            if (lines.Length == 0 || lines[0] != bucket)
                return r;
            for (int i = 1; i < lines.Length; i++)
            {
                string[] f = lines[i].Split('|');
                r.Add(f[0]);
                r.ticks[f[0]] = f[1];
            }
            return r;
        }

        public static void add(List<string> list, string name, string ticks, object lockObj)
        {
            lock (lockObj)
            {
                if (!list.Contains(name))
                    list.Add(name);
                ((Record)list).ticks[name] = ticks;
            }
        }

        public static void remove(List<string> list, string name, object lockObj)
        {
            lock (lockObj)
            {
                list.Remove(name);
                ((Record)list).ticks.Remove(name);
            }
        }

        /// <summary>
        /// True when the record holds the file with the same last-write ticks: the file is unchanged since its upload.
        /// </summary>
        public static bool isSynced(List<string> list, string name, string ticks)
        {
            string t;
            return ((Record)list).ticks.TryGetValue(name, out t) && t == ticks;
        }

        public static void flushInfo(List<string> list, string recordPath, string bucket, object lockObj)
        {
            lock (lockObj)
            {
                StringBuilder sb = new StringBuilder(bucket + "\r\n");
                foreach (string name in list)
                    sb.Append(name + "|" + ((Record)list).ticks[name] + "\r\n");
                File.WriteAllText(recordPath, sb.ToString(), Encoding.UTF8);
            }
        }

        /// <summary>
        /// Redirects the site's pictures to the cloud: a rewrite rule "imgacc" in the folder's web.config sends
        /// "a/x.jpg" to "http://host/prefix/a/x.jpg".
        /// </summary>
        public static void setRedirect(string imagePath, string target)
        {
            string file = imagePath + "\\web.config";
            XmlDocument doc = new XmlDocument();
            if (File.Exists(file))
                doc.Load(file);
            else
                doc.LoadXml("<configuration />");
            XmlElement rules = child(child(child(doc.DocumentElement, "system.webServer"), "rewrite"), "rules");
            XmlNode old = rules.SelectSingleNode("rule[@name='imgacc']");
            if (old != null)
                rules.RemoveChild(old);
            XmlDocumentFragment rule = doc.CreateDocumentFragment();
            rule.InnerXml = string.Format("<rule name=\"imgacc\" stopProcessing=\"true\"><match url=\"^(.*\\.({0}))$\" ignoreCase=\"true\" />"
                + "<action type=\"Redirect\" url=\"http://{1}/{{R:1}}\" redirectType=\"Found\" /></rule>", Default.IMAGES, target);
            rules.PrependChild(rule);
            doc.Save(file);
        }

        private static XmlElement child(XmlElement parent, string name)
        {
            XmlElement e = parent[name];
            if (e == null)
                e = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
            return e;
        }
    }
}
