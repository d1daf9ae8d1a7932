// Stand-in for IIS's configuration API (Microsoft.Web.Administration): IIS can't run here and the
// package is not served for this target. It reads and writes the one applicationHost.config file
// that HelperClass.existsPHP also reads, with only the members the panel calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Microsoft.Web.Administration
{
    public enum ProcessModelIdentityType { LocalSystem, LocalService, NetworkService, SpecificUser, ApplicationPoolIdentity }

    public enum ManagedPipelineMode { Integrated, Classic }

    public class ServerManager : IDisposable
    {
        public static string ConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\inetsrv\\config\\applicationHost.config";
        private readonly XmlDocument doc = new XmlDocument();

        public ServerManager()
        {
            if (File.Exists(ConfigPath)) doc.Load(ConfigPath);
            else doc.LoadXml("<configuration><system.applicationHost><applicationPools /><sites /></system.applicationHost><system.webServer /></configuration>");
        }

        public Configuration GetApplicationHostConfiguration()
        {
            return new Configuration(doc);
        }

        public void CommitChanges()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(ConfigPath)));
            doc.Save(ConfigPath);
        }

        public void Dispose() { }
    }

    public class Configuration
    {
        private readonly XmlDocument doc;

        internal Configuration(XmlDocument doc) { this.doc = doc; }

        /// <summary>The section at a path such as "system.applicationHost/sites", made when missing.</summary>
        public ConfigurationSection GetSection(string sectionPath)
        {
            return Walk(doc.DocumentElement, sectionPath);
        }

        /// <summary>The section for one site: under location[@path=locationPath], made when missing.</summary>
        public ConfigurationSection GetSection(string sectionPath, string locationPath)
        {
            XmlElement location = (XmlElement)doc.DocumentElement.SelectSingleNode("location[@path='" + locationPath.Replace("'", "") + "']");
            if (location == null)
            {
                location = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("location"));
                location.SetAttribute("path", locationPath);
            }
            return Walk(location, sectionPath);
        }

        /// <summary>Removes the location[@path=locationPath] sections (a site's own settings).</summary>
        public void RemoveLocationPath(string locationPath)
        {
            foreach (XmlNode n in doc.DocumentElement.SelectNodes("location[@path='" + locationPath.Replace("'", "") + "']")) doc.DocumentElement.RemoveChild(n);
        }

        private static ConfigurationSection Walk(XmlElement e, string sectionPath)
        {
            foreach (string part in sectionPath.Split('/')) e = ConfigurationElement.Child(e, part);
            return new ConfigurationSection(e);
        }
    }

    public class ConfigurationElement
    {
        internal readonly XmlElement Element;

        internal ConfigurationElement(XmlElement element) { Element = element; }

        public string ElementTagName { get { return Element.Name; } }

        public ConfigurationAttributeCollection Attributes { get { return new ConfigurationAttributeCollection(Element); } }

        public object this[string attributeName]
        {
            // Values come back as strings, or null when the attribute is unset, in this stub. The
            // IIS API returns them in their schema type, such as long or bool, and gives the
            // schema default for an unset attribute.
            get { return Element.HasAttribute(attributeName) ? Element.GetAttribute(attributeName) : null; }
            // Convert.ToString writes true as "True" here, while the IIS API writes booleans in
            // lowercase as "true".
            set { Element.SetAttribute(attributeName, Convert.ToString(value)); }
        }

        /// <summary>The element's default collection: its own child elements.</summary>
        public ConfigurationElementCollection GetCollection() { return new ConfigurationElementCollection(Element); }

        /// <summary>The collection held in the child element of that name, made when missing.</summary>
        public ConfigurationElementCollection GetCollection(string collectionName) { return new ConfigurationElementCollection(Child(Element, collectionName)); }

        public ConfigurationElement GetChildElement(string elementName) { return new ConfigurationElement(Child(Element, elementName)); }

        internal static XmlElement Child(XmlElement parent, string name)
        {
            XmlElement e = parent[name];
            if (e == null) e = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
            return e;
        }
    }

    public class ConfigurationSection : ConfigurationElement
    {
        internal ConfigurationSection(XmlElement element) : base(element) { }
    }

    public class ConfigurationAttribute
    {
        private readonly XmlElement element;
        public string Name { get; private set; }

        internal ConfigurationAttribute(XmlElement element, string name) { this.element = element; Name = name; }

        public object Value
        {
            get { return element.HasAttribute(Name) ? element.GetAttribute(Name) : null; }
            set { element.SetAttribute(Name, Convert.ToString(value)); }
        }
    }

    public class ConfigurationAttributeCollection
    {
        private readonly XmlElement element;

        internal ConfigurationAttributeCollection(XmlElement element) { this.element = element; }

        public ConfigurationAttribute this[string name] { get { return new ConfigurationAttribute(element, name); } }
    }

    public class ConfigurationElementCollection : ConfigurationElement, IEnumerable<ConfigurationElement>
    {
        internal ConfigurationElementCollection(XmlElement element) : base(element) { }

        public int Count { get { return Items().Count; } }

        public ConfigurationElement CreateElement(string elementTagName)
        {
            return new ConfigurationElement(Element.OwnerDocument.CreateElement(elementTagName));
        }

        public ConfigurationElement Add(ConfigurationElement element)
        {
            Element.AppendChild(element.Element);
            return element;
        }

        public void Remove(ConfigurationElement element)
        {
            if (element.Element.ParentNode == Element) Element.RemoveChild(element.Element);
        }

        private List<ConfigurationElement> Items()
        {
            List<ConfigurationElement> list = new List<ConfigurationElement>();
            foreach (XmlNode n in Element.ChildNodes)
                if (n is XmlElement) list.Add(new ConfigurationElement((XmlElement)n));
            return list;
        }

        public IEnumerator<ConfigurationElement> GetEnumerator() { return Items().GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
