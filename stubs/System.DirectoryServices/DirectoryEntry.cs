// Stand-in for ADSI (System.DirectoryServices), for the paths the panel uses:
//   WinNT://<machine>,computer   local users and groups, kept in /var/lib/selvitia-stubs/users.xml;
//   IIS://localhost/W3SVC/INFO, W3SVC/AppPools, W3SVC/<site id>, MSFTPSVC/<site id>/Root   IIS 10, shown from
//   the IIS configuration file applicationHost.config (the one existsPHP and the IIS configuration stand-in read).
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace System.DirectoryServices {
  public class DirectoryEntry : IDisposable {
    const string UsersFile = "/var/lib/selvitia-stubs/users.xml";
    // A missing applicationHost.config reads as IIS with no pools and no sites, as the IIS configuration stand-in has it.
    const string EmptyIis = "<configuration><system.applicationHost><applicationPools /><sites /></system.applicationHost><system.webServer /></configuration>";
    static readonly string IisFile = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\inetsrv\\config\\applicationHost.config";

    internal XmlElement node;
    internal string file;
    internal bool isNew;

    public string Path { get; }
    public string Name { get; internal set; }
    public string SchemaClassName { get; internal set; }

    internal DirectoryEntry parent;

    // A child: a user or group of the computer, an application pool, a virtual directory of an FTP site's root.
    internal DirectoryEntry(DirectoryEntry parent, XmlElement node) {
      this.parent = parent;
      this.node = node;
      file = parent.file;
      Name = (node.GetAttribute("name") + node.GetAttribute("path")).TrimStart('/');
      Path = parent.Path.Replace(",computer", "") + "/" + Name;
      SchemaClassName = node.LocalName == "user" ? "User" : node.LocalName == "group" ? "Group" : node.LocalName == "add" ? "IIsApplicationPool" : "IIsFtpVirtualDir";
    }

    public DirectoryEntry(string path) {
      Path = path;
      string[] p = path.Split('/');
      if (path.StartsWith("WinNT://", StringComparison.OrdinalIgnoreCase) && path.EndsWith(",computer", StringComparison.OrdinalIgnoreCase)) {
        file = UsersFile;
        node = Load("<users><group name=\"Administrators\"/><group name=\"Users\"/><group name=\"IIS_IUSRS\"/></users>");
        SchemaClassName = "Computer";
      } else if (path.StartsWith("IIS://localhost/W3SVC/", StringComparison.OrdinalIgnoreCase) && p.Length == 5) {
        file = IisFile;
        XmlElement root = Load(EmptyIis);
        node = p[4].Equals("INFO", StringComparison.OrdinalIgnoreCase) ? Load(root.OwnerDocument, "<info MajorIISVersionNumber=\"10\"/>")
          : p[4].Equals("AppPools", StringComparison.OrdinalIgnoreCase) ? (XmlElement)root.SelectSingleNode("system.applicationHost/applicationPools")
          : (XmlElement)root.SelectSingleNode("system.applicationHost/sites/site[@id='" + int.Parse(p[4]) + "']");
      } else if (path.StartsWith("IIS://localhost/MSFTPSVC/", StringComparison.OrdinalIgnoreCase) && p.Length == 6 && p[5] == "Root") {
        file = IisFile;
        node = (XmlElement)Load(EmptyIis).SelectSingleNode("system.applicationHost/sites/site[@id='" + int.Parse(p[4]) + "' and bindings/binding/@protocol='ftp']/application[@path='/']");
      }
      if (node == null) {
        // This stub throws for an unknown path as soon as the entry is constructed. The real
        // DirectoryEntry binds lazily and throws on first use.
        throw new COMException("Unknown error (0x80005000)", unchecked((int)0x80005000));
      }
      Name = p[p.Length - 1];
    }

    // The file's root element, read anew; a missing file is the given empty one (users: the machine's built-in groups).
    XmlElement Load(string empty) {
      XmlDocument doc = new XmlDocument();
      if (File.Exists(file)) {
        using (FileStream s = File.OpenRead(file)) {
          doc.Load(s);
        }
      } else {
        doc.LoadXml(empty);
      }
      return doc.DocumentElement;
    }

    static XmlElement Load(XmlDocument doc, string xml) {
      XmlDocument d = new XmlDocument();
      d.LoadXml(xml);
      return (XmlElement)doc.ImportNode(d.DocumentElement, true);
    }

    public PropertyCollection Properties => new PropertyCollection(this);

    public DirectoryEntries Children => new DirectoryEntries(this);

    public object Invoke(string methodName, params object[] args) {
      switch (methodName) {
        case "SetPassword":
          using (SHA256 sha = SHA256.Create()) {
            // SetPassword here only stores a SHA-256 hash in the stub's file; the real call sets
            // the Windows account's password.
            node.SetAttribute("password", Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes((string)args[0]))));
          }
          break;
        case "Put":
          node.SetAttribute((string)args[0], Convert.ToString(args[1]));
          return null;
        case "Add":
          if (node.ChildNodes.Cast<XmlElement>().Any(m => m.InnerText.Equals((string)args[0], StringComparison.OrdinalIgnoreCase))) {
            throw new COMException("The specified account name is already a member of the group.", unchecked((int)0x80070562));
          }
          node.AppendChild(node.OwnerDocument.CreateElement("member")).InnerText = (string)args[0];
          break;
        case "Start":
        case "Stop":
          // Start and Stop only set serverAutoStart here; the real calls also start or stop the
          // running site or pool.
          node.SetAttribute("serverAutoStart", methodName == "Start" ? "true" : "false");
          break;
        default:
          throw new COMException("Unknown name.", unchecked((int)0x80020006));
      }
      if (!isNew) {
        Save();
      }
      return null;
    }

    // Writes what was set (and a new entry added by Children.Add) to the file.
    public void CommitChanges() {
      if (isNew) {
        if (parent.Children.Contains(Name)) {
          throw new COMException("The account already exists.", unchecked((int)0x800708B0));
        }
        parent.node.AppendChild(node);
        isNew = false;
      }
      Save();
    }

    internal void Save() {
      Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file.Replace('\\', '/')));
      using (FileStream s = File.Create(file)) {
        node.OwnerDocument.Save(s);
      }
    }

    public void Dispose() {
    }
  }

  public class DirectoryEntries : IEnumerable {
    readonly DirectoryEntry parent;

    internal DirectoryEntries(DirectoryEntry parent) {
      this.parent = parent;
    }

    public IEnumerator GetEnumerator() {
      return parent.node.ChildNodes.OfType<XmlElement>()
        .Where(e => e.LocalName != "virtualDirectory" || e.GetAttribute("path") != "/")
        .Select(e => new DirectoryEntry(parent, e))
        .GetEnumerator();
    }

    internal bool Contains(string name) {
      return this.Cast<DirectoryEntry>().Any(d => d.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
    }

    public DirectoryEntry Find(string name, string schemaClassName) {
      DirectoryEntry found = this.Cast<DirectoryEntry>().FirstOrDefault(d => d.Name.Equals(name, StringComparison.OrdinalIgnoreCase) && d.SchemaClassName.Equals(schemaClassName, StringComparison.OrdinalIgnoreCase));
      if (found == null) {
        throw new COMException("The " + schemaClassName.ToLower() + " name could not be found.", unchecked((int)0x800708AD));
      }
      return found;
    }

    // Removes a user (and its group memberships) or another child, and writes the file.
    public void Remove(DirectoryEntry entry) {
      foreach (XmlElement m in parent.node.SelectNodes("group/member").OfType<XmlElement>().Where(m => m.InnerText == entry.Path).ToList()) {
        m.ParentNode.RemoveChild(m);
      }
      entry.node.ParentNode.RemoveChild(entry.node);
      parent.Save();
    }

    public DirectoryEntry Add(string name, string schemaClassName) {
      XmlElement e = parent.node.OwnerDocument.CreateElement(schemaClassName.ToLower());
      e.SetAttribute("name", name);
      return new DirectoryEntry(parent, e) { isNew = true };
    }
  }

  public class PropertyCollection {
    readonly DirectoryEntry entry;

    internal PropertyCollection(DirectoryEntry entry) {
      this.entry = entry;
    }

    public PropertyValueCollection this[string propertyName] => new PropertyValueCollection(entry.node, entry.SchemaClassName == "IIsFtpVirtualDir" && propertyName == "Path" ? "physicalPath" : propertyName);
  }

  // One value per property: the attribute of the entry's element.
  public class PropertyValueCollection {
    readonly XmlElement node;
    readonly string attribute;

    internal PropertyValueCollection(XmlElement node, string attribute) {
      this.node = node;
      this.attribute = attribute;
    }

    public object Value {
      get => node.HasAttribute(attribute) ? node.GetAttribute(attribute) : null;
      set => node.SetAttribute(attribute, Convert.ToString(value));
    }

    public object this[int index] {
      // Every index gives the single value in this stub. The real collection returns the value at
      // that index and throws past its end.
      get => Value;
      set => Value = value;
    }
  }
}
