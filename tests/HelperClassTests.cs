using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Web.Administration;
using SelviTia.Helper;
using Xunit;

namespace Tests
{
    public class HelperClassTests
    {
        HelperClass hc = new HelperClass();

        [Fact]
        public void FtpListKeepsAccountsInTheProgramFolder()
        {
            string file = Application.StartupPath + "\\FTPList.xml";
            File.Delete(file);
            hc.SaveFTPList("u1", "p1", "/srv/u1", "fz");
            hc.SaveFTPList("u2", "p2", "/srv/u2", "fz");
            hc.SaveFTPList("u1", "p9", "/srv/new", "fz");
            Assert.True(hc.IsFtpName("u2", "FileZilla"));
            Assert.False(hc.IsFtpName("u3", "FileZilla"));
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlNodeList nodes = doc.SelectNodes("FileZillaList/FileZillaNode");
            Assert.Equal(2, nodes.Count);
            Assert.Equal("/srv/new", ((XmlElement)nodes[0]).GetAttribute("FTPPath"));
            Assert.Equal("p9", ((XmlElement)nodes[0]).GetAttribute("FTPPwd"));
            File.Delete(file);
        }

        [Fact]
        public void FeatureLibraryIsCreatedWithDefaultsAndRead()
        {
            File.Delete(Application.StartupPath + "\\Featurelibrary.xml");
            List<string> list = hc.featurelibraryXml();
            Assert.Equal(8, list.Count);
            Assert.Contains("eval($", list);
        }

        [Fact]
        public void Iis7SiteIsWrittenToApplicationHostConfig()
        {
            string config = File.ReadAllText(ServerManager.ConfigPath);
            File.Delete(ServerManager.ConfigPath);
            try
            {
                string site = "t" + System.DateTime.Now.Ticks;
                Assert.True(hc.GetSiteEnavaible(site));
                Assert.Null(hc.createSiteIIS7(site, "http", new List<string> { "*:80:a.test", "*:80:b.test" }, "/tmp/" + site, true, site, ProcessModelIdentityType.NetworkService, null, null, ManagedPipelineMode.Integrated, null));
                Assert.False(hc.existsMRWD(site));
                hc.addDefaultDocument(site);
                Assert.True(hc.existsMRWD(site));
                Assert.False(hc.GetSiteEnavaible(site));
                Assert.True(hc.existsPHP());
                XmlDocument doc = new XmlDocument();
                doc.Load(ServerManager.ConfigPath);
                XmlElement e = (XmlElement)doc.SelectSingleNode("//sites/site[@name='" + site + "']");
                Assert.Equal(2, e.SelectNodes("bindings/binding[@protocol='http']").Count);
                Assert.Equal("/tmp/" + site, ((XmlElement)e.SelectSingleNode("application/virtualDirectory")).GetAttribute("physicalPath"));
                Assert.NotNull(doc.SelectSingleNode("//applicationPools/add[@name='" + site + "']"));
            }
            finally
            {
                File.WriteAllText(ServerManager.ConfigPath, config);
            }
        }
    }
}
