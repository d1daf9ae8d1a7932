/*
 * Drives the main window's event handlers directly, without showing the window, and checks the
 * messages, grids and files they leave behind. xUnit builds a new instance for each test, so every
 * test gets its own HelperMain and a fresh backup.xml beside the program. That file holds two
 * sites, shop and blog, and backrule.xml is removed before and after each test so rule tests start
 * empty. Controls are reached by field name through Ctl, and Dispose closes the window before
 * deleting both files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using SelviTia;
using SelviTia.Helper;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window's handlers reaching their parts; the window is built but not shown (its Load does the start-up work).
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        HelperMain main = new HelperMain();
        HelperClass hc = new HelperClass();
        /// <summary>
        /// Both paths are in the program's start-up folder, so the test and the window read and
        /// write the same files.
        /// </summary>
        string backup = Application.StartupPath + "\\backup.xml";
        string rules = Application.StartupPath + "\\backrule.xml";
        /// <summary>
        /// A GUID in N format gives a unique name per instance; nothing in this class creates the
        /// folder itself.
        /// </summary>
        string dir = Path.Combine(Path.GetTempPath(), "main-" + Guid.NewGuid().ToString("N"));

        public MainWindowTests()
        {
            // File.Delete does nothing when the file is absent, so this also runs cleanly on a
            // first run.
            File.Delete(rules);
            // blog lists two comma-separated domains, one of them news.test, and starts with
            // isicc=1 (acceleration on); shop starts with isicc=0.
            File.WriteAllText(backup, "<configurations><WebSiteList>"
                + "<WebSite sid=\"1\" siteName=\"shop\" dns=\"www.shop.test\" dnslist=\"www.shop.test\" path=\"" + dir + "\" isicc=\"0\" />"
                + "<WebSite sid=\"2\" siteName=\"blog\" dns=\"www.blog.test\" dnslist=\"www.blog.test,news.test\" path=\"" + dir + "\" isicc=\"1\" iccs=\"已开启\" />"
                + "</WebSiteList><records /><rules /></configurations>");
        }

        public void Dispose()
        {
            // The window is closed first, then both files go, so the next test's constructor
            // starts from its fixture alone.
            main.Dispose();
            File.Delete(backup);
            File.Delete(rules);
        }

        /// <summary>
        /// Typed access to a window control by its field name, so tests can set text, checks and
        /// selections before calling a handler.
        /// </summary>
        T Ctl<T>(string name)
        {
            return Ui.Field<T>(main, name);
        }

        // Clicks a cell of the grid as a user would: it becomes the current cell, then the grid's CellClick handler runs.
        List<string> ClickCell(string grid, int row, string column)
        {
            DataGridView g = Ctl<DataGridView>(grid);
            g.CurrentCell = g.Rows[row].Cells[column];
            return Ui.Call(main, grid + "_CellClick", new DataGridViewCellEventArgs(g.Columns[column].Index, row));
        }

        /// <summary>
        /// Reads one column from every row as strings; a null cell value would throw, so it is used
        /// only on columns the window fills.
        /// </summary>
        static IEnumerable<string> Column(DataGridView grid, string column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString());
        }

        [Fact]
        public void SiteSearchFiltersAndImageAccelerationWaitsForCloudStorage()
        {
            DataGridView grid = Ctl<DataGridView>("dataGridView5");
            // With the default search option, news occurs only in blog's domain list, so only blog
            // remains.
            Ctl<TextBox>("txtInput").Text = "news";
            Ui.Call(main, "btnSearch_Click", EventArgs.Empty);
            Assert.Equal(new[] { "blog" }, Column(grid, "siteName1"));
            // With the site-name option the partial text sho matches shop alone.
            Ctl<RadioButton>("rdsite").Checked = true;
            Ctl<TextBox>("txtInput").Text = "sho";
            Ui.Call(main, "btnSearch_Click", EventArgs.Empty);
            Assert.Equal(new[] { "shop" }, Column(grid, "siteName1"));
            // No cloud storage bound: turning acceleration on is refused and the site stays off.
            Assert.Equal(new[] { "云存储尚未开通或已到期，请先配置云存储。" }, ClickCell("dataGridView5", 0, "isOpen"));
            // The file is reread from disk to show that the refused toggle left shop's stored flag
            // at 0.
            Assert.Contains("isicc=\"0\"", File.ReadAllText(backup));
            // Nor are the pictures that failed uploaded again.
            Assert.Equal(new[] { "云存储尚未开通或已到期，请先配置云存储。" }, Ui.Call(main, "llbrefresh_LinkClicked", null));
            // After the refresh link, the grid again lists both sites in file order.
            Assert.Equal(new[] { "shop", "blog" }, Column(grid, "siteName1"));
            // Turning it off needs no cloud storage and shows 未开启.
            ClickCell("dataGridView5", 1, "isOpen");
            Assert.Equal("未开启", grid.Rows[1].Cells["isOpen"].Value);
        }

        [Fact]
        public void FirewallTurnsOffAndOnAndPortsAreAddedListedAndDeleted()
        {
            const string rdp = @"SYSTEM\CurrentControlSet\Control\Terminal Server\WinStations\RDP-Tcp";
            // The firewall state and whether the remote desktop key exists are recorded first, so
            // the finally block can put both back as they were.
            bool wasOn = hc.GetFirewallManager(), rdpMade = Registry.LocalMachine.OpenSubKey(rdp) == null;
            // The old port is read only when the key exists, because OpenSubKey returns null
            // otherwise.
            object rdpPort = rdpMade ? null : Registry.LocalMachine.OpenSubKey(rdp).GetValue("PortNumber");
            DataGridView grid = Ctl<DataGridView>("dgvNetFw");
            // fill is captured by the call lambda, so assigning it later changes how the next
            // dialog is answered without rebuilding call.
            Action<Form> fill = null;
            Func<string, List<string>> call = handler => Ui.Call(main, handler, null, fill);
            try
            {
                Ctl<CheckBox>("chkclose").Checked = true;
                Assert.Equal(new[] { "防火墙已关闭。" }, call("btnOK_Click"));
                Assert.False(hc.GetFirewallManager());
                Ctl<CheckBox>("chkopen").Checked = true;
                Assert.Equal(new[] { "防火墙已开启。" }, call("btnOK_Click"));
                Assert.True(hc.GetFirewallManager());

                // The port dialog, filled and confirmed as a user would.
                Func<string[], Action<Form>> answer = values => f => { ((InputDialog)f).SetValues(values); Ui.Click(f, "btnOK_Click"); };
                // The three values go to the name, port and protocol boxes in that order;
                // lowercase udp is shown back as UDP.
                fill = answer(new[] { "web", "8123", "udp" });
                Assert.Empty(call("llbaddport_LinkClicked"));
                // The row is found by port because the grid can also list ports that already exist
                // on the machine.
                int row = Column(grid, "fwPort").ToList().IndexOf("8123");
                Assert.Equal("web UDP", grid.Rows[row].Cells["fwName"].Value + " " + grid.Rows[row].Cells["fwCol"].Value);
                ClickCell("dgvNetFw", row, "delFwPort");
                Assert.DoesNotContain("8123", Column(grid, "fwPort"));
                // The firewall's own list is checked, not just the grid, to show that the delete
                // reached the rules.
                Assert.DoesNotContain(hc.NetFwExPortList(), p => p.fwPort == "8123");

                // The remote desktop port: written where Windows keeps it and opened in the firewall.
                fill = answer(new[] { "3390" });
                Assert.Equal(new[] { "远程连接端口已改为3390，重启服务器后生效。" }, call("ModPort_Click"));
                // The registry returns a DWORD as a boxed int, so the value is compared with 3390,
                // not "3390".
                Assert.Equal(3390, Registry.LocalMachine.OpenSubKey(rdp).GetValue("PortNumber"));
                Assert.Contains(hc.NetFwExPortList(), p => p.fwPort == "3390" && p.fwCol == "TCP" && p.fwName == "远程桌面");
            }
            finally
            {
                // This runs even after a failed assertion: the firewall state is restored and both
                // test ports are removed.
                hc.SetFirewall(wasOn);
                hc.DelFwPort("8123", "UDP");
                hc.DelFwPort("3390", "TCP");
                // A key this test created is deleted whole; otherwise the earlier port is written
                // back as a DWORD.
                if (rdpMade)
                    Registry.LocalMachine.DeleteSubKeyTree(rdp, false);
                else if (rdpPort != null)
                    using (RegistryKey k = Registry.LocalMachine.CreateSubKey(rdp))
                        k.SetValue("PortNumber", rdpPort, RegistryValueKind.DWord);
            }
        }

        [Fact]
        public void BackupRuleSavedIsListedAndRemovedFromTheGrid()
        {
            // The rule names the shop site, takes the first frequency option and a 02:00 time, and
            // targets the temporary folder.
            Ctl<TextBox>("txtsitelist").Text = "shop";
            Ctl<ComboBox>("cmbpl").SelectedIndex = 0;
            Ctl<ComboBox>("combtime").Text = "02:00";
            Ctl<CheckBox>("ckbla").Checked = true;
            Ctl<TextBox>("txtpath").Text = dir;
            Assert.Equal(new[] { "保存成功！" }, Ui.Call(main, "btnsaverule_Click", EventArgs.Empty));
            DataGridView day = Ctl<DataGridView>("dgvday");
            Assert.Equal(new[] { "shop 02:00" }, day.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["siteName"].Value + " " + r.Cells["backTime"].Value));
            ClickCell("dgvday", 0, "delrule");
            Assert.Equal(0, day.Rows.Count);
            // The helper's rule list is empty too, so the grid's delete also reached the stored
            // rules.
            Assert.Empty(hc.GetRuleList("0"));
        }
    }
}
