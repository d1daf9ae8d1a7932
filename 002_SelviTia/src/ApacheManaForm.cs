/*
 * Manages the websites hosted by a local Apache Windows service. On load it asks the helper for
 * services matching "Apache", picks one and turns its registered executable path into an install
 * root. It then binds the site list that the helper reads from that root to the grid. The fields
 * servername and serverpath are set only in the load handler, and every other handler uses them.
 * The buttons start, stop or restart the service with "net" commands, sync the site configuration,
 * change the port or add a site. The grid's link columns open a site, its folder or its backup,
 * restore, edit and delete actions, and most changes end by calling ProjectList to rebind the
 * grid.
 */
using SelviTia.Helper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SelviTia
{
    public partial class ApacheManaForm : Form
    {
        private DataGridView dgwProjectList;

        private Button btnsync;

        private Label label1;

        private Label lbpath;

        private Button btnmodpord;

        private Button btnstop;

        private Button btnstar;

        private Label label2;

        private FolderBrowserDialog folderBrowserDialog1;

        private Button BtnNewAdd;

        private DataGridViewTextBoxColumn proNum;

        private DataGridViewTextBoxColumn proName;

        private DataGridViewLinkColumn proDns;

        private DataGridViewTextBoxColumn proPort;

        private DataGridViewLinkColumn propath;

        private DataGridViewLinkColumn btnbak;

        private DataGridViewLinkColumn btnre;

        private DataGridViewLinkColumn btnmod;

        private DataGridViewLinkColumn btndel;

        private DataGridViewTextBoxColumn ftppwd;

        /// <summary>
        /// Service name passed to "net start"/"net stop" and to the port and site dialogs; stays
        /// empty when no Apache service exists.
        /// </summary>
        public string servername = string.Empty;

        /// <summary>
        /// Apache install root, kept with a trailing backslash so that "conf\\vhosts.conf" can be
        /// appended directly.
        /// </summary>
        public string serverpath = string.Empty;

        private HelperClass hc = new HelperClass();

        public ApacheManaForm()
        {
            InitializeComponent();
        }

        private void ApacheManaForm_Load(object sender, EventArgs e)
        {
            // Enabled up front so that only the no-service branch below turns it off.
            btnmodpord.Enabled = true;
            List<string> list = hc.IsExistedService("Apache");
            // With no matching service every action button is disabled, lbpath keeps its designer
            // warning text and the grid stays unbound.
            if (list.Count == 0)
            {
                btnsync.Enabled = false;
                btnstar.Enabled = false;
                btnstop.Enabled = false;
                btnmodpord.Enabled = false;
                BtnNewAdd.Enabled = false;
            }
            else
            {
                // The first running service found supplies both the name and the path, and the
                // loop stops there. If none is running, the name and path are the first listed
                // service's and Start is offered instead of Stop.
                bool flag = false;
                servername = list[0];
                foreach (string item in list)
                {
                    serverpath = hc.GetServicePath(item);
                    if (hc.IsServiceStart(item))
                    {
                        flag = true;
                        servername = item;
                        btnstar.Enabled = false;
                        btnstop.Enabled = true;
                        break;
                    }
                }
                if (!flag)
                {
                    serverpath = hc.GetServicePath(servername);
                    btnstar.Enabled = true;
                    btnstop.Enabled = false;
                }
                if (!string.IsNullOrEmpty(serverpath))
                {
                    // Cuts the service command line back to the folder above bin. For
                    // "\"C:\\Apache24\\bin\\httpd.exe\" -k runservice", num points at the
                    // backslash before "bin", and Substring(1, num) skips the opening quote and
                    // ends on that backslash, giving "C:\\Apache24\\".
                    int num = serverpath.LastIndexOf("\\bin", StringComparison.OrdinalIgnoreCase);
                    if (serverpath.StartsWith("\""))
                    {
                        serverpath = serverpath.Substring(1, num);
                    }
                    else
                    {
                        // The unquoted form starts at index 0, so num + 1 characters are needed to
                        // keep the backslash at num; "C:\\Apache24\\bin\\httpd.exe" gives
                        // "C:\\Apache24\\".
                        serverpath = serverpath.Substring(0, num + 1);
                    }
                }
                lbpath.Text = serverpath;
                ProjectList();
            }
        }

        private void ProjectList()
        {
            // Only the designer columns are shown, each filled through its DataPropertyName. The
            // hidden ftppwd column still carries a value for the edit dialog.
            dgwProjectList.AutoGenerateColumns = false;
            dgwProjectList.DataSource = hc.GetApachesiteList(serverpath);
        }

        private void btnsync_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(serverpath))
            {
                // Creates an empty vhosts.conf under the install root when none exists, before the
                // helper reads the configuration for syncing.
                if (!File.Exists(serverpath + "conf\\vhosts.conf"))
                {
                    FileStream fileStream = new FileStream(serverpath + "conf\\vhosts.conf", FileMode.Create);
                    fileStream.Flush();
                    fileStream.Close();
                }
                string sitepath = hc.selecthttpdconf(serverpath);
                // When the helper returns no site path, nothing is synced and no message appears.
                if (!string.IsNullOrEmpty(sitepath))
                {
                    string msg = hc.syncapachexml(sitepath, serverpath);
                    // Success is detected by exact comparison with the helper's message text. Only
                    // then is the service restarted and the grid reloaded, but the message is
                    // shown either way.
                    if (msg == "同步成功")
                    {
                        // Stop runs before start, so the pair restarts the service under the name
                        // chosen at load.
                        HelperClass.Cmd(new string[1]
                        {
                            "net stop " + servername
                        });
                        HelperClass.Cmd(new string[1]
                        {
                            "net start " + servername
                        });
                        ProjectList();
                    }
                    MessageBox.Show(msg);
                }
            }
            else
            {
                MessageBox.Show("您还未安装Apache或服务未开启", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnstar_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception is swallowed. The buttons flip only if Cmd returns without
                // throwing, and the service's real state is not checked.
                HelperClass.Cmd(new string[1]
                {
                    "net start " + servername
                });
                btnstar.Enabled = false;
                btnstop.Enabled = true;
            }
            catch
            {
            }
        }

        private void btnstop_Click(object sender, EventArgs e)
        {
            try
            {
                HelperClass.Cmd(new string[1]
                {
                    "net stop " + servername
                });
                btnstar.Enabled = true;
                btnstop.Enabled = false;
            }
            catch
            {
            }
        }

        private void btnmodpord_Click(object sender, EventArgs e)
        {
            ModApachePort modApachePort = new ModApachePort(serverpath, servername);
            modApachePort.ShowDialog();
            modApachePort.Dispose();
            // The grid is reloaded only when the port dialog reports a change through its state
            // member.
            if (modApachePort.state)
            {
                ProjectList();
            }
        }

        private void dgwProjectList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header cell (index -1) is no site's link.
                if (dgwProjectList.Rows.Count <= 0 || e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // Only link columns react; clicks on plain text cells do nothing.
                if (dgwProjectList.Columns[e.ColumnIndex].GetType() == typeof(DataGridViewLinkColumn))
                {
                    string name = dgwProjectList.Columns[e.ColumnIndex].Name;
                    // Values are read from the current row rather than e.RowIndex. A null cell
                    // value throws here and ends up in the catch below.
                    string proname = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["proName"].Value.ToString().Trim();
                    string prodns = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["proDns"].Value.ToString().Trim();
                    string proport = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["proPort"].Value.ToString().Trim();
                    string propath = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["propath"].Value.ToString().Trim();
                    string ftppwd = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["ftppwd"].Value.ToString().Trim();
                    // The address defaults to localhost on the site's port. A real domain list
                    // replaces it with its first entry: prodns "x.test,y.test" with proport "8080"
                    // gives "x.test".
                    string dns = "localhost:" + proport;
                    if (!string.IsNullOrEmpty(prodns) && !prodns.Contains("localhost:"))
                    {
                        dns = ((!prodns.Contains(",")) ? prodns : prodns.Split(',')[0]);
                    }
                    if (name == "proDns")
                    {
                        if (dns.Contains("localhost"))
                        {
                            System.Diagnostics.Process.Start("http://" + dns + "/");
                        }
                        else
                        {
                            System.Diagnostics.Process.Start("http://" + dns + ":" + proport + "/");
                        }
                    }
                    if (name == "propath")
                    {
                        hc.openExplorer(propath);
                        return;
                    }
                    if (name == "btnbak")
                    {
                        SiteBack siteBack = new SiteBack(proname, propath);
                        siteBack.ShowDialog();
                        siteBack.Dispose();
                        return;
                    }
                    if (name == "btnre")
                    {
                        RestoreApacheSite restoreApacheSite = new RestoreApacheSite(propath, proname);
                        restoreApacheSite.ShowDialog();
                        restoreApacheSite.Dispose();
                        return;
                    }
                    if (name == "btnmod")
                    {
                        // The "localhost:" placeholder is cleared so that the edit dialog gets an
                        // empty domain instead of it.
                        if (prodns.Contains("localhost:"))
                        {
                            prodns = "";
                        }
                        using (NewAddSite nas = new NewAddSite(0, serverpath, servername, proname, ftppwd, propath, proport, prodns))
                        {
                            nas.ShowDialog();
                        }
                        // Rebinds after the edit dialog closes, however it was closed.
                        ProjectList();
                        return;
                    }
                    // Delete is the only action that asks for confirmation; answering No leaves
                    // everything unchanged.
                    if (name == "btndel" && MessageBox.Show("您确认要删除该站点吗？删除后站点文件将一并删除", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(propath);
                        if (directoryInfo.Exists)
                        {
                            // Child folders are removed first, then the site root recursively; a
                            // missing folder is skipped.
                            DirectoryInfo[] directories = directoryInfo.GetDirectories();
                            foreach (DirectoryInfo directoryInfo2 in directories)
                            {
                                directoryInfo2.Delete(true);
                            }
                            directoryInfo.Delete(true);
                        }
                        // The site's helper records are removed by name and the grid is rebound,
                        // even if the folder was already gone.
                        hc.DelapacheXml(proname);
                        hc.removenode(serverpath, proname);
                        ProjectList();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the handler, including a failed process launch or deletion, is
                // shown as a plain message box.
                MessageBox.Show(ex.Message);
            }
        }

        private void BtnNewAdd_Click(object sender, EventArgs e)
        {
            // Same dialog as editing but without site details, so it opens empty for a new site;
            // the grid is rebound afterwards.
            using (NewAddSite nas = new NewAddSite(0, serverpath, servername))
            {
                nas.ShowDialog();
            }
            ProjectList();
        }
    }
}
