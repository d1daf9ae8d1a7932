/*
 * Runs the Apache, Nginx and Tomcat site dialogs and helper calls against throwaway install
 * folders, then checks the config and list files they leave. Install builds a folder from path and
 * text pairs and deletes it, together with the server's list file, on Dispose, so each using block
 * stands alone. Most calls pass the folder root to the helper, which reads or edits httpd.conf,
 * vhosts.conf, nginx.conf or server.xml under it. A few tests change the machine's services or
 * registry keys and restore them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.IO;
using System.Windows.Forms;
using SelviTia;
using SelviTia.Helper;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Apache, Nginx and Tomcat site management on install folders made here (the forms' dialogs through their handlers).
    /// </summary>
    public class WebServerTests
    {
        HelperClass hc = new HelperClass();

        /// <summary>
        /// An install folder with the given files (ROOT in a text is the folder), deleted with the panel's list file.
        /// </summary>
        sealed class Install : IDisposable
        {
            /// <summary>
            /// The path ends in a forward slash so file names can be appended by plain
            /// concatenation; Windows accepts the mixed slashes.
            /// </summary>
            public string Root = Path.Combine(Path.GetTempPath(), "selvitia-web-" + Guid.NewGuid().ToString("N")) + "/";
            string list;

            public Install(string list, params string[] filesAndTexts)
            {
                // The list file sits in the program's start-up folder and is deleted first, so no
                // entries from an earlier run appear.
                this.list = Application.StartupPath + "\\" + list;
                File.Delete(this.list);
                // Arguments alternate between a path and its text, so the loop steps by two and
                // expects an even count.
                for (int i = 0; i < filesAndTexts.Length; i += 2)
                {
                    // Parent folders are made for every file, so nested paths such as
                    // htdocs/old/index.html work.
                    Directory.CreateDirectory(Path.GetDirectoryName(Root + filesAndTexts[i]));
                    // Only the file text is rewritten: DocumentRoot "ROOThtdocs" becomes the
                    // install's htdocs, while a path such as webapps/ROOT keeps its name.
                    File.WriteAllText(Root + filesAndTexts[i], filesAndTexts[i + 1].Replace("ROOT", Root));
                }
            }

            public void Dispose()
            {
                Directory.Delete(Root, true);
                File.Delete(list);
            }
        }

        [Fact]
        public void ApacheSiteWithTwoDomainsIsAddedAndDeletedAndANamePresentIsRefused()
        {
            // vhosts.conf starts empty and htdocs/old exists, so the list starts with a single
            // site named after that folder.
            using (Install install = new Install("apachepro.xml", "conf/httpd.conf", "Listen 80\r\nDocumentRoot \"ROOThtdocs\"\r\nInclude conf/vhosts.conf\r\n", "conf/vhosts.conf", "", "htdocs/old/index.html", ""))
            {
                string root = install.Root;
                Assert.Equal("old", Assert.Single(hc.GetApachesiteList(root)).proName);
                // Two domains a line each, as a multi-line box under Mono gives them (\n between).
                Ui.Click(new NewAddSite(0, root, "Apache"), "btnOK_Click", "txtname", "s1", "txtport", "8081", "txtdns", "a.test\n b.test\n");
                string vhosts = File.ReadAllText(root + "conf/vhosts.conf");
                // The new port gets its own Listen line in vhosts.conf, written with a trailing
                // space.
                Assert.Contains("Listen 8081 ", vhosts);
                // The first domain becomes ServerName, and the alias line repeats it with the
                // second; the space before b.test is dropped.
                Assert.Contains("  ServerName a.test \r\n  ServerAlias a.test b.test \r\n", vhosts);
                // With no path given, the site folder is htdocs/<name>.
                Assert.True(Directory.Exists(root + "htdocs/s1"));
                SelviTia.ListClass.ProjectList site = hc.GetApachesiteList(root).Find(p => p.proName == "s1");
                Assert.Equal("8081", site.proPort);
                Assert.Equal("a.test,b.test", site.proDns);

                NewAddSite again = new NewAddSite(0, root, "Apache");
                Ui.Click(again, "btnOK_Click", "txtname", "s1");
                // A duplicate name is reported in the form's label, and vhosts.conf is left
                // exactly as it was.
                Assert.Equal("站点名称已存在", Ui.Field<Label>(again, "lbmsg").Text);
                Assert.Equal(vhosts, File.ReadAllText(root + "conf/vhosts.conf"));
                // The port dialog with an empty service name still edits the main port, which
                // selectconfport reads back.
                Assert.Equal(new List<string> { "修改成功！" }, Ui.Click(new ModApachePort(root, ""), "btnOK_Click", "txtnewport", "8080"));
                Assert.Equal("8080", hc.selectconfport(root));

                // Deleted as the site list's 删除 does: its whole block goes, with the Listen lines of its own port.
                hc.DelapacheXml("s1");
                // DelapacheXml removes the panel's record and removenode removes the block in
                // vhosts.conf; s1 was the only site, so the file ends empty.
                hc.removenode(root, "s1");
                Assert.Equal("", File.ReadAllText(root + "conf/vhosts.conf"));
                Assert.DoesNotContain(hc.GetApachesiteList(root), p => p.proName == "s1");
            }
            // httpd.conf without the Include line gets it; the sites vhosts.conf already holds stay.
            using (Install install = new Install("apachepro.xml", "conf/httpd.conf", "Listen 80\r\nDocumentRoot \"ROOThtdocs\"\r\n", "conf/vhosts.conf", "<VirtualHost *:80>\r\n  ServerName old.test \r\n</VirtualHost>\r\n"))
            {
                // Given only a name, the dialog appends the Include line to httpd.conf and adds
                // the new block beside old.test, with the site name as ServerAdmin.
                Ui.Click(new NewAddSite(0, install.Root, "Apache"), "btnOK_Click", "txtname", "s2");
                Assert.Contains("Include conf/vhosts.conf", File.ReadAllText(install.Root + "conf/httpd.conf"));
                string vhosts = File.ReadAllText(install.Root + "conf/vhosts.conf");
                Assert.Contains("ServerName old.test", vhosts);
                Assert.Contains("ServerAdmin s2", vhosts);
            }
        }

        [Fact]
        public void ApacheSyncKeepsASiteOutsideHtdocsWithItsDomain()
        {
            using (Install install = new Install("apachepro.xml", "conf/httpd.conf", "Listen 80\r\nDocumentRoot \"ROOThtdocs\"\r\nInclude conf/vhosts.conf\r\n", "conf/vhosts.conf", "", "htdocs/index.html", ""))
            {
                string root = install.Root;
                Assert.Empty(hc.GetApachesiteList(root));
                // The site folder lies outside htdocs, so sync has to keep it from vhosts.conf,
                // domain included.
                Ui.Click(new NewAddSite(0, root, "Apache"), "btnOK_Click", "txtname", "s1", "txtpath", root + "www/s1", "txtdns", "o.test");
                Assert.Equal("同步成功", hc.syncapachexml(hc.selecthttpdconf(root), root));
                SelviTia.ListClass.ProjectList site = Assert.Single(hc.GetApachesiteList(root));
                Assert.Equal("s1 o.test", site.proName + " " + site.proDns);
            }
        }

        [Fact]
        public void ApacheListTakesRowLinksOnlyAndAHeaderClickDeletesNothing()
        {
            using (ApacheManaForm form = new ApacheManaForm())
            {
                form.Show();
                // The machine's real Apache folder is used, so the test site has its own name and
                // is deleted by the test.
                string root = Ui.Field<Label>(form, "lbpath").Text;
                Ui.Click(new NewAddSite(0, root, "Apache"), "btnOK_Click", "txtname", "hdrtest");
                // Load is run again so the grid includes the site just added.
                Ui.Call(form, "ApacheManaForm_Load", EventArgs.Empty);
                DataGridView grid = Ui.Field<DataGridView>(form, "dgwProjectList");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["proName"].Value == "hdrtest");
                string folder = (string)row.Cells["propath"].Value;
                grid.CurrentCell = row.Cells["proName"];
                // A header click and a row-header click show nothing, and the site folder is still
                // there.
                Assert.Empty(Ui.Call(form, "dgwProjectList_CellClick", new DataGridViewCellEventArgs(grid.Columns["btndel"].Index, -1)));
                Assert.Empty(Ui.Call(form, "dgwProjectList_CellClick", new DataGridViewCellEventArgs(-1, row.Index)));
                Assert.True(Directory.Exists(folder));
                // The row's own 删除 link, confirmed.
                Assert.Single(Ui.Call(form, "dgwProjectList_CellClick", new DataGridViewCellEventArgs(grid.Columns["btndel"].Index, row.Index)));
                Assert.False(Directory.Exists(folder));
                Assert.DoesNotContain(hc.GetApachesiteList(root), p => p.proName == "hdrtest");
            }
        }

        [Fact]
        public void PortDialogStartsTheServiceAgainWhenTheEditFails()
        {
            // A temporary path that is never created, so neither httpd.conf nor server.xml can be
            // found.
            string none = Path.Combine(Path.GetTempPath(), "selvitia-none") + "/";
            // No httpd.conf: the edit fails.
            Assert.Equal(new List<string> { "修改失败！" }, Ui.Click(new ModApachePort(none, "Apache"), "btnOK_Click", "txtnewport", "8080"));
            // The named service is running afterwards, although the edit failed.
            Assert.True(hc.IsServiceStart("Apache"));
            // No server.xml: the edit throws, and its error is shown.
            Assert.DoesNotContain("修改成功！", Assert.Single(Ui.Click(new ModTomcatPort(none, "Tomcat8"), "btnOK_Click", "txtnewport", "8080")));
            Assert.True(hc.IsServiceStart("Tomcat8"));
        }

        [Fact]
        public void TomcatFormTakesNameAndFolderFromOneServiceWhenNoneRuns()
        {
            string key = @"SYSTEM\CurrentControlSet\Services\Tomcat7";
            string tc7 = Path.Combine(Path.GetTempPath(), "selvitia-tc7");
            Directory.CreateDirectory(tc7 + "/webapps");
            // A Tomcat7 service entry is written whose ImagePath lies inside a temporary folder
            // holding webapps.
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(key))
            {
                k.SetValue("ImagePath", tc7.Replace('/', '\\') + "\\bin\\Tomcat7.exe //RS//Tomcat7");
            }
            // Tomcat8 is stopped so that no Tomcat service runs, the case this form must handle.
            HelperClass.Cmd(new[] { "net stop Tomcat8" });
            try
            {
                using (TomcatManaForm form = new TomcatManaForm())
                {
                    form.Show();
                    // Two services match the Tomcat prefix: Tomcat8 and the Tomcat7 key added
                    // here.
                    Assert.Equal(2, hc.IsExistedService("Tomcat").Count);
                    // The form's folder is a prefix of its chosen service's image path, so the
                    // name and the folder come from the same service.
                    Assert.StartsWith(form.serverpath, hc.GetServicePath(form.servername));
                }
            }
            finally
            {
                // The key, the Tomcat8 state, the list file and the folder are restored even when
                // an assertion fails.
                Registry.LocalMachine.DeleteSubKeyTree(key);
                HelperClass.Cmd(new[] { "net start Tomcat8" });
                File.Delete(Application.StartupPath + "\\tomcatpro.xml");
                Directory.Delete(tc7, true);
            }
        }

        [Fact]
        public void NginxSiteIsAddedSyncedDeletedAndItsPortChanged()
        {
            using (Install install = new Install("nginxpro.xml", "conf/nginx.conf", "http {\n    server {\n        listen       80;\n        location / {\n            root   ROOThtml;\n        }\n    }\n    include vhosts.conf;\n}\n", "conf/vhosts.conf", "", "html/index.html", ""))
            {
                // The Nginx helpers take the root without its trailing slash, while file checks
                // use the slashed form.
                string ng = install.Root.TrimEnd('/');
                string root = install.Root;
                Assert.Empty(hc.GetNginxsiteList(ng));
                // Kind 1 selects Nginx in NewAddSite; kind 0 was Apache.
                Ui.Click(new NewAddSite(1, ng, ""), "btnOK_Click", "txtname", "s1", "txtport", "8082", "txtdns", "n.test");
                string[] site = Assert.Single(hc.nginxservers(ng));
                // Each server comes back as name, folder, port and domain; backslashes are turned
                // into forward slashes before comparing.
                Assert.Equal(new[] { "s1", root + "html/s1", "8082", "n.test" }, new[] { site[0], site[1].Replace('\\', '/'), site[2], site[3] });
                Assert.True(Directory.Exists(root + "html/s1"));
                Assert.Equal("n.test", Assert.Single(hc.GetNginxsiteList(ng)).proDns);

                // Sync follows the site folders: s1's folder gone, s2's new, s3's outside html kept.
                Ui.Click(new NewAddSite(1, ng, ""), "btnOK_Click", "txtname", "s3", "txtpath", root + "www/s3");
                // s3 lies outside html, s1's folder is removed and s2's appears, so sync must drop
                // s1, keep s3 and add s2.
                Directory.Delete(root + "html/s1");
                Directory.CreateDirectory(root + "html/s2");
                Assert.Equal("同步成功", hc.syncnginxxml(hc.nginxroot(ng), ng));
                Assert.Equal(new[] { "s3", "s2" }, hc.nginxservers(ng).ConvertAll(sv => sv[0]));
                // After sync both sites show localhost:80 in the list; s3 was added without a
                // domain.
                Assert.Equal(new[] { "s3 localhost:80", "s2 localhost:80" }, hc.GetNginxsiteList(ng).ConvertAll(p => p.proName + " " + p.proDns));

                // Kind 1 edits nginx.conf's listen line in place and keeps its spacing.
                Assert.True(hc.modport(1, ng, "8088"));
                Assert.Equal("8088", hc.selectnginxport(ng));
                Assert.Contains("        listen       8088;", File.ReadAllText(root + "conf/nginx.conf"));
            }
        }

        [Fact]
        public void TomcatWarIsAddedModifiedAndSyncFollowsWebapps()
        {
            // server.xml has an AJP connector on 8009 and an HTTP one on 8080; only the HTTP port
            // is meant to change later.
            using (Install install = new Install("tomcatpro.xml", "conf/server.xml", "<Server port=\"8005\">\n  <Service name=\"Catalina\">\n    <Connector port=\"8009\" protocol=\"AJP/1.3\" />\n    <Connector port=\"8080\" protocol=\"HTTP/1.1\" />\n  </Service>\n</Server>\n", "webapps/ROOT/index.jsp", "", "upload/app.war", "war"))
            {
                string root = install.Root;
                // The list is built from webapps, so ROOT is the only project.
                hc.settomcatxml(root);
                Assert.Equal("ROOT", Assert.Single(hc.GetProjectList()).proName);
                // In add mode the form takes the webapps folder and copies the war there; it is
                // listed as localhost with the HTTP port, 8080.
                AddWarForm add = new AddWarForm(root + "webapps\\");
                Ui.Click(add, "btnOK_Click", "txtwar", root + "upload/app.war");
                Assert.Equal(DialogResult.OK, add.DialogResult);
                Assert.Equal("war", File.ReadAllText(root + "webapps/app.war"));
                Assert.Equal("localhost:8080", hc.GetProjectList().Find(p => p.proName == "app").proDns);
                // In modify mode the form takes the name, domain and war path; only the domain is
                // changed here.
                AddWarForm mod = new AddWarForm("app", "localhost:8080", root + "webapps\\app.war");
                Ui.Click(mod, "btnOK_Click", "txtdns", "t.test");
                Assert.Equal("t.test", hc.GetProjectList().Find(p => p.proName == "app").proDns);

                // Sync adds what webapps holds and drops what it lost.
                File.Delete(root + "webapps/app.war");
                Directory.CreateDirectory(root + "webapps/shop");
                Assert.Equal("同步成功", hc.synctomcatxml(root));
                Assert.Equal(new[] { "ROOT", "shop" }, hc.GetProjectList().ConvertAll(p => p.proName).ToArray());

                // Kind 2 is Tomcat: 8090 replaces the HTTP connector's port, and the AJP line
                // stays identical.
                Assert.True(hc.modport(2, root, "8090"));
                Assert.Equal("8090", hc.selecttomcatport(root));
                Assert.Contains("<Connector port=\"8009\" protocol=\"AJP/1.3\" />", File.ReadAllText(root + "conf/server.xml"));
            }
        }
    
        [Fact]
        public void InstallerOffersWhatIsMissingAndDownloadsThroughTheCloudStandIn()
        {
            // Tomcat8 is a service (stubs/setup registers it; made here when missing), no JRE is installed.
            string service = @"SYSTEM\CurrentControlSet\Services\Tomcat8";
            // This is recorded so that only a key made here is deleted afterwards; CreateSubKey
            // just opens the key when it exists.
            bool made = Registry.LocalMachine.OpenSubKey(service) == null;
            Registry.LocalMachine.CreateSubKey(service).Close();
            // The installer file is written under the base folder's soft/most/web with known text,
            // which is compared after the download.
            string soft = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "soft/most/web/");
            string got = Application.StartupPath + "/SoftMgr/jre187-x64.exe";
            Directory.CreateDirectory(soft);
            File.WriteAllText(soft + "jre187-x64.exe", "jre installer");
            // MirrorIP is static, so this value stays set for the rest of the run.
            HelperClass.MirrorIP = "127.0.0.1";
            try
            {
                Ui.Cloud(Path.GetTempPath() + "selvitia-web-cloud", () =>
                {
                    JdkAndTomcatInstall form = new JdkAndTomcatInstall();
                    // Tomcat8 is already a service, so its box is disabled; no JRE is installed,
                    // so jre8 is offered.
                    Assert.False(Ui.Field<CheckBox>(form, "tomcat8").Enabled);
                    Assert.True(Ui.Field<CheckBox>(form, "jre8").Enabled);
                    // The mirror (MirrorIP:8888) does not answer; the download comes through the proxy, the cloud stand-in.
                    form.Install64(new List<string> { "jre187" });
                    Assert.Equal("安装完成", Ui.Field<Label>(form, "lbmsg").Text);
                    Assert.Equal("jre installer", File.ReadAllText(got));
                    // Through the button: it cannot start the install again while the first one runs.
                    Ui.Field<CheckBox>(form, "tomcat7").Checked = false;
                    Ui.Field<CheckBox>(form, "jre8").Checked = true;
                    Button install = Ui.Field<Button>(form, "btnInstall");
                    form.Show();
                    // The click starts the install, and the button is disabled right after it.
                    Ui.Shown(() => install.PerformClick(), DialogResult.OK);
                    Assert.False(install.Enabled);
                    // Messages are pumped for up to 200 × 50 ms, about 10 seconds, until the
                    // button is enabled again.
                    for (int i = 0; i < 200 && !install.Enabled; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                    Assert.Equal("安装完成", Ui.Field<Label>(form, "lbmsg").Text);
                    form.Dispose();
                });
            }
            finally
            {
                // The soft tree and the downloaded copy are removed, and the service key only if
                // this test created it.
                Directory.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "soft"), true);
                File.Delete(got);
                if (made)
                {
                    Registry.LocalMachine.DeleteSubKey(service);
                }
            }
        }
    }
}
