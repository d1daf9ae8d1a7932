/*
 * Tests site creation, listing, restart, backup, restore and modification against the machine's
 * IIS configuration and the panel's own record file. Field initializers run before the constructor
 * body, so the IIS configuration text is read before the constructor deletes the file. Each test
 * therefore starts with no IIS sites and no backup.xml. Dispose writes the kept configuration back
 * and deletes the temporary root along with every site folder made under it. Site builds an IIS
 * site with two host headers and an index.html reading v1; tests that need the panel's records
 * then sync them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Web.Administration;
using SelviTia;
using SelviTia.Helper;
using Xunit;

namespace Tests
{
    public class SiteTests : IDisposable
    {
        HelperClass hc = new HelperClass();
        /// <summary>
        /// Ticks make the folder unique per instance, since xUnit builds a new instance for each
        /// test.
        /// </summary>
        string root = Path.Combine(Path.GetTempPath(), "sitetest" + DateTime.Now.Ticks);
        /// <summary>
        /// This is read before the constructor body deletes the file; Dispose restores the
        /// machine's configuration from this text.
        /// </summary>
        string config = File.ReadAllText(ServerManager.ConfigPath);

        public SiteTests()
        {
            File.Delete(ServerManager.ConfigPath);
            File.Delete(Application.StartupPath + "\\backup.xml");
            Directory.CreateDirectory(root);
        }

        public void Dispose()
        {
            File.WriteAllText(ServerManager.ConfigPath, config);
            File.Delete(Application.StartupPath + "\\backup.xml");
            Directory.Delete(root, true);
        }

        // An IIS site as crtSite makes it, then synced into the panel's records.
        string Site(string name)
        {
            string path = Path.Combine(root, name);
            Directory.CreateDirectory(path);
            File.WriteAllText(Path.Combine(path, "index.html"), "v1");
            // A null result is success; the site gets one port-80 binding each for a.<name> and
            // b.<name> and runs as NetworkService in the integrated pipeline.
            Assert.Null(hc.createSiteIIS7(name, "http", new List<string> { "*:80:a." + name, "*:80:b." + name }, path, true, name, ProcessModelIdentityType.NetworkService, null, null, ManagedPipelineMode.Integrated, null));
            return path;
        }

        [Fact]
        public void SiteCreatedWithTwoDomainsIsListedAndDeletedWithItsUser()
        {
            string path = Path.Combine(root, "s7");
            CrtSite crt = new CrtSite();
            Ui.Field<TextBox>(crt, "txtSite").Text = "s7";
            // Domains are entered one per CRLF line; they come back comma-joined in the record and
            // as one *:80: binding each.
            Ui.Field<TextBox>(crt, "txtDomain").Text = "a.s7\r\nb.s7";
            Ui.Field<TextBox>(crt, "txtPath").Text = path;
            Ui.Field<TextBox>(crt, "txtFtpPwd").Text = "pw";
            Ui.Field<ComboBox>(crt, "cmbPhp").Text = "PHP5.2";
            Assert.Equal(new List<string> { "站点创建成功。" }, Ui.Click(crt, "btnOK_Click"));
            // IIS 7 and later run PHP through its CGI program.
            Assert.Contains(@"php\php5.2\php-cgi.exe", File.ReadAllText(ServerManager.ConfigPath));
            Assert.Equal("a.s7,b.s7", hc.GetSiteList().Find(s => s.siteName == "s7").siteDnsList);
            Assert.Equal(new List<string> { "*:80:a.s7", "*:80:b.s7" }, hc.GetSiteBindings("s7"));
            Assert.True(File.Exists(Path.Combine(path, "index.html")));
            Assert.True(hc.ExistWinUser("s7"));
            CrtSite again = new CrtSite();
            // Upper-case S7 is refused as well, so the existence check ignores case.
            Ui.Field<TextBox>(again, "txtSite").Text = "S7";
            Assert.Contains("站点已经存在", Ui.Click(again, "btnOK_Click")[0]);
            DelSite del = new DelSite("s7", path);
            // Both boxes ask the dialog to remove the site folder and the application pool along
            // with the site.
            Ui.Field<CheckBox>(del, "ckbpath").Checked = true;
            Ui.Field<CheckBox>(del, "ckbpool").Checked = true;
            using (Form owner = new Form())
            {
                // The owner is shown first, so the modal dialog has a visible window to disable
                // and then hand control back to.
                owner.Show();
                Ui.Shown(() => del.ShowDialog(owner), DialogResult.Yes, f => Ui.Field<Button>(f, "btnDel").PerformClick());
                // The window that opened the dialog takes clicks again.
                Assert.True(owner.Enabled);
            }
            Assert.False(hc.ExistWinUser("s7"));
            Assert.False(Directory.Exists(path));
            Assert.Empty(hc.GetSiteList());
            // True here means the name is free again, the same result as for a name never used.
            Assert.True(hc.GetSiteEnavaible("s7"));
            XmlDocument doc = new XmlDocument();
            doc.Load(ServerManager.ConfigPath);
            // The configuration is parsed as XML to show that the pool and any location entry went
            // too, not only the site.
            Assert.Null(doc.SelectSingleNode("//applicationPools/add[@name='s7']"));
            Assert.Null(doc.SelectSingleNode("//location[@path='s7']"));
        }

        [Fact]
        public void RestartFromTheSecondRowRestartsThatSiteOnly()
        {
            Site("s8");
            Site("s9");
            // The records are synced so the main window's grid lists s8 and s9, in rows 0 and 1.
            hc.appendSiteName();
            using (HelperMain main = new HelperMain())
            {
                Ui.Call(main, "btnSearch_Click", EventArgs.Empty);
                // Right-click on a row, then the context menu's item.
                Action<int, string> menu = (row, item) =>
                {
                    // A right button press on a cell of the given row comes before each menu item,
                    // the order a user's right-click and choice produce.
                    Ui.Call(main, "dataGridView5_CellMouseDown", new DataGridViewCellMouseEventArgs(1, row, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
                    Ui.Call(main, item, EventArgs.Empty);
                };
                // Row 0 is stopped and then row 1 restarted; the final states show the restart
                // touched only s9, leaving s8 stopped.
                menu(0, "tsmiStop_Click");
                menu(1, "tsmiRestart_Click");
            }
            Assert.Equal(new[] { "s8 已停止", "s9 运行中" }, hc.GetSiteList().Select(s => s.siteName + " " + s.siteState));
        }

        [Fact]
        public void EnterInTheDomainBoxGoesToTheBoxNotToTheCreateButton()
        {
            using (CrtSite crt = new CrtSite())
            {
                crt.Show();
                TextBox domain = Ui.Field<TextBox>(crt, "txtDomain");
                // The message is addressed to the domain box's own handle, so it goes through that
                // control's PreProcessMessage as a typed key would.
                Message enter = Message.Create(domain.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
                // Not taken as a dialog key: the form's AcceptButton (创建站点, whose checks show a message) stays unpressed.
                Assert.Empty(Ui.Shown(() => Assert.False(domain.PreProcessMessage(ref enter))));
            }
        }

        [Fact]
        public void SyncListsIisSitesWithTheirDomains()
        {
            string path = Site("s1");
            // Showing the sync window fills the records for tbsite; they are read right after.
            new SynchroData("tbsite").Show();
            SelviTia.ListClass.SiteList s = hc.GetSiteList().Find(x => x.siteName == "s1");
            // s1 is number 1 because the constructor emptied the IIS configuration; the first
            // binding's host becomes siteDns, all hosts form siteDnsList, and the port comes from
            // the bindings.
            Assert.Equal("1", s.siteNum);
            Assert.Equal("a.s1", s.siteDns);
            Assert.Equal("a.s1,b.s1", s.siteDnsList);
            Assert.Equal("80", s.sitePort);
            Assert.Equal(path, s.sitePath);
            Assert.Equal("运行中", s.siteState);
            Assert.Equal(path, hc.GetBackList()[0].sitePath);
        }

        [Fact]
        public void SiteBackedUpAndRestoredFromTheZip()
        {
            string path = Site("s2");
            // A file in a subfolder makes the restore rebuild nested paths, not only top-level
            // files.
            Directory.CreateDirectory(Path.Combine(path, "img"));
            File.WriteAllText(Path.Combine(path, "img", "a.txt"), "a");
            Assert.Equal("同步成功", hc.appendSiteName());
            SiteBack back = new SiteBack("s2", path);
            Ui.Field<TextBox>(back, "txtFolder").Text = Path.Combine(root, "bak");
            Assert.Contains("备份成功", Ui.Click(back, "btnBack_Click")[0]);
            string zip = Directory.GetFiles(Path.Combine(root, "bak"))[0];
            // The restore must undo both changes: the edited index.html and the deleted nested
            // file.
            File.WriteAllText(Path.Combine(path, "index.html"), "changed");
            File.Delete(Path.Combine(path, "img", "a.txt"));
            UploadFTP ftp = new UploadFTP("download", "s2", "");
            // The zip is passed as a file: URI, so the download step reads it from the local disk.
            Ui.Field<TextBox>(ftp, "txtUrl").Text = new Uri(zip).AbsoluteUri;
            Assert.Contains("还原成功", Ui.Click(ftp, "btnDownload_Click")[0]);
            Assert.Equal("v1", File.ReadAllText(Path.Combine(path, "index.html")));
            Assert.Equal("a", File.ReadAllText(Path.Combine(path, "img", "a.txt")));
        }

        [Fact]
        public void CrtSiteRefusesAnEmptyPasswordAndMakesNothing()
        {
            string r = null;
            // crtSite is called on the helper with empty text fields; the message shown is
            // captured, and its return value is checked next.
            Assert.Contains("密码不能为空", Ui.Shown(() => r = hc.crtSite("s4", "*", "", "80", root, "", "", "", "", "暂无", false, "", ""))[0]);
            Assert.Equal("", r);
            // Nothing was created: the name is still free and no Windows user exists.
            Assert.True(hc.GetSiteEnavaible("s4"));
            Assert.False(hc.ExistWinUser("s4"));
        }

        [Fact]
        public void ModifiedSiteGetsNewBindingsPathAndDeniedIPs()
        {
            Site("s5");
            hc.appendSiteName();
            ModSite mod = new ModSite("s5");
            // The modify form loads the current bindings as CRLF-separated domains.
            Assert.Equal("a.s5\r\nb.s5", Ui.Field<TextBox>(mod, "txtDomain").Text);
            Ui.Field<TextBox>(mod, "txtPort").Text = "8080";
            // Replacing both domains and the port leaves one binding, for the single domain line
            // on the new port.
            Ui.Field<TextBox>(mod, "txtDomain").Text = "c.s5";
            Ui.Field<TextBox>(mod, "txtPath").Text = root;
            Ui.Click(mod, "btnOK_Click");
            Assert.Equal(new List<string> { "*:8080:c.s5" }, hc.GetSiteBindings("s5"));
            SelviTia.ListClass.SiteList s = hc.GetSiteList()[0];
            Assert.Equal("8080", s.sitePort);
            Assert.Equal(root, s.sitePath);
            SitePower power = new SitePower("s5");
            // A line that is not an IP address makes the save refuse and name that line; the two
            // valid addresses are then stored in order.
            Ui.Field<TextBox>(power, "txtIPs").Text = "1.2.3.4\r\nbad";
            Assert.Contains("bad", Ui.Click(power, "btnSave_Click")[0]);
            Ui.Field<TextBox>(power, "txtIPs").Text = "1.2.3.4\r\n5.6.7.8";
            Ui.Click(power, "btnSave_Click");
            Assert.Equal(new List<string> { "1.2.3.4", "5.6.7.8" }, hc.GetDenyIP("s5"));
        }
    }
}
