/*
 * Finds an Nginx install, reads its site root and lists its sites in a grid whose link cells open,
 * back up, restore, edit or delete a site. The constructor builds a default exe path from the
 * first letter of hc.getDisk(). Load then picks ngpath from the running nginx process, then that
 * drive, then C:, and derives siteRoot from it. Every button and ProjectList work from the ngpath
 * that Load sets. After each dialog that can change sites, ProjectList rebinds the grid from
 * hc.GetNginxsiteList.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SelviTia.Helper;
using System.Diagnostics;
using System.IO;

namespace SelviTia
{
    public partial class NginxManaForm : Form
    {
        /// <summary>
        /// Drive letter plus a fixed folder: if getDisk() starts with "D", this becomes
        /// "D:\webroot\zzidcconf\".
        /// </summary>
        public string path = string.Empty;
        public string nginxpath = string.Empty;
        /// <summary>
        /// Nginx folder chosen in Load. It stays empty when Load returns early, and the
        /// IsNullOrEmpty checks in the restart and sync handlers catch that case.
        /// </summary>
        public string ngpath = string.Empty;
        /// <summary>
        /// Comes from hc.selectnginxconf(ngpath) and may be rewritten to ngpath\html in Load.
        /// </summary>
        public string siteRoot = string.Empty;

        HelperClass hc = new HelperClass();
        public NginxManaForm()
        {
            InitializeComponent();
            // Only the first character of getDisk() is kept; the rest of the path is fixed text.
            path = hc.getDisk().Substring(0, 1);
            path += @":\webroot\zzidcconf\";
            nginxpath = path + "nginx-1.10.2\\nginx.exe";
        }

        private void NginxManaForm_Load(object sender, EventArgs e)
        {
            btnmodpord.Enabled = true;
            // The second test swaps the first two characters for "C:", so with path on D: it
            // checks "C:\webroot\zzidcconf\nginx-1.10.2\nginx.exe".
            if (!File.Exists(nginxpath) && !File.Exists(nginxpath.Replace(nginxpath.Substring(0,2),"C:")))
            {
                // With neither exe present and no nginx process running, all four buttons are
                // disabled and ngpath stays empty, so the grid is never filled.
                if (!(Process.GetProcessesByName("nginx").Length > 0))
                {
                    btnsync.Enabled = false;
                    btnRestart.Enabled = false;
                    btnmodpord.Enabled = false;
                    BtnNewAdd.Enabled = false;
                    return;
                }
            }
            // A running process takes priority over either file: its exe path is cut at the last
            // backslash, so "E:\ng\nginx.exe" gives "E:\ng". The local nginxpath here hides the
            // field of the same name.
            if (Process.GetProcessesByName("nginx").Length > 0)
            {
                string nginxpath = hc.getProcessPath("nginx");
                ngpath = nginxpath.Substring(0, nginxpath.LastIndexOf("\\"));
            }
            else if (File.Exists(nginxpath))
            {
                ngpath = path + "nginx-1.10.2";
            }
            else
            {
                // Installed on C: only.
                ngpath = "C" + path.Substring(1) + "nginx-1.10.2";
            }
            siteRoot = hc.selectnginxconf(ngpath);
            // When the helper returns the literal "html", siteRoot becomes the html folder under
            // ngpath.
            if (siteRoot == "html")
            {
                siteRoot = ngpath + "\\html";
            }
            lbpath.Text = ngpath;
            ProjectList();
        }

        private void ProjectList()
        {
            // Turning off auto-generation keeps only the designer's columns, which bind to list
            // items through their DataPropertyName.
            dgwProjectList.AutoGenerateColumns = false;
            dgwProjectList.DataSource = hc.GetNginxsiteList(ngpath);
        }

        private void btnRestart_Click(object sender, EventArgs e)
        {
            // Restart needs both ngpath and siteRoot; otherwise the not-installed message is
            // shown.
            if (!string.IsNullOrEmpty(ngpath) && !string.IsNullOrEmpty(siteRoot))
            {
                hc.restartNginx(ngpath);
            }
            else
            {
                MessageBox.Show("您还未安装Nginx", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private void btnsync_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(ngpath))
            {
                // An empty vhosts.conf is created if it is missing before syncing.
                if (!File.Exists(ngpath + "\\conf\\vhosts.conf"))
                {
                    using (FileStream fs = new FileStream(ngpath + "\\conf\\vhosts.conf", FileMode.Create))
                    {
                        fs.Flush();
                        fs.Close();
                    }
                }
                if (!string.IsNullOrEmpty(siteRoot))
                {
                    string msg = hc.syncnginxxml(siteRoot, ngpath);
                    // Only this exact string counts as success and refreshes the grid; any other
                    // return is shown as-is.
                    if (msg == "同步成功")
                    {
                        ProjectList();
                    }
                    else
                    {
                        MessageBox.Show(msg);
                    }
                }
            }
            else
            {
                MessageBox.Show("您还未安装Nginx", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void dgwProjectList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header cell (index -1) is no site's link.
                if (dgwProjectList.Rows.Count > 0 && e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {

                    // The exact type test means only link columns act: proDns, propath and the
                    // four action columns. Clicks on text columns do nothing.
                    if (dgwProjectList.Columns[e.ColumnIndex].GetType() == typeof(DataGridViewLinkColumn))
                    {
                        string columnname = dgwProjectList.Columns[e.ColumnIndex].Name;
                        // Values come from CurrentRow, not e.RowIndex. A null cell Value throws
                        // here, and the catch below shows the error.
                        string proname = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["proName"].Value.ToString().Trim();
                        string prodns = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["proDns"].Value.ToString().Trim();
                        string proport = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["proPort"].Value.ToString().Trim();
                        string propath = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["propath"].Value.ToString().Trim();
                        string ftppwd = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["ftppwd"].Value.ToString().Trim();
                        // Example: with proport "8080" and prodns "a.com,b.com", dns becomes
                        // "a.com". With an empty prodns it stays "localhost:8080".
                        string dns = "localhost:" + proport;
                        if (!string.IsNullOrEmpty(prodns) && !prodns.Contains("localhost:"))
                        {
                            if (prodns.Contains(","))
                            {
                                dns = prodns.Split(',')[0];
                            }
                            else
                            {
                                dns = prodns;
                            }
                        }
                        if (columnname == "proDns")
                        {
                            if (dns.Contains("localhost"))
                            {
                                Process.Start("http://" + dns+ "/");
                            }
                            else
                            {
                                Process.Start("http://" + dns + ":" + proport + "/");
                            }
                        }
                        if (columnname == "propath")
                        {
                            hc.openExplorer(propath);
                        }
                        if (columnname == "btnbak")
                        {
                            SiteBack sb = new SiteBack(proname, propath);
                            sb.ShowDialog();
                            sb.Dispose();
                        }
                        if(columnname == "btnre")
                        {
                            RestoreApacheSite ras = new RestoreApacheSite(propath, proname);
                            ras.ShowDialog();
                            ras.Dispose();
                        }
                        if (columnname == "btnmod")
                        {
                            // The localhost placeholder is cleared so the edit dialog receives an
                            // empty domain.
                            if (prodns.Contains("localhost:"))
                            {
                                prodns = "";
                            }
                            NewAddSite nas = new NewAddSite(1, ngpath, "", proname, ftppwd, propath, proport, prodns);
                            nas.ShowDialog();
                            nas.Dispose();
                            ProjectList();
                        }
                        if (columnname == "btndel")
                        {
                            DialogResult result = MessageBox.Show("您确认要删除该站点吗？", "提示", MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                            {
                                // Subfolders are deleted first, then the root itself recursively.
                                // The site's entries are removed through DelnginxXml and
                                // removenginxnode whether or not the folder existed.
                                DirectoryInfo root = new DirectoryInfo(propath);
                                if (root.Exists)
                                {
                                    DirectoryInfo[] dirs = root.GetDirectories();
                                    foreach (DirectoryInfo dir in dirs)
                                    {
                                        dir.Delete(true);
                                    }
                                    root.Delete(true);
                                }
                                hc.DelnginxXml(proname);
                                hc.removenginxnode(ngpath, proname);
                                ProjectList();
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception from reading cells, starting processes, the dialogs or the
                // deletions ends up here as a message box.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnmodpord_Click(object sender, EventArgs e)
        {
            ModNginxPort mnp = new ModNginxPort(ngpath);
            mnp.ShowDialog();
            mnp.Dispose();
            // state is read once the dialog has closed. Nginx is restarted and the list reloaded
            // only when it is true.
            if (mnp.state)
            {
                hc.restartNginx(ngpath);
                ProjectList();
            }
        }

        private void BtnNewAdd_Click(object sender, EventArgs e)
        {
            // The grid is refreshed after the dialog closes, whatever the user did in it.
            NewAddSite nas = new NewAddSite(1, ngpath, "");
            nas.ShowDialog();
            nas.Dispose();
            ProjectList();
        }
    }
}
