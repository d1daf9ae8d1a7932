/*
 * Event handlers for the main window's menus, buttons, links and grids, grouped into server tools,
 * sites, databases and FTP, cloud space, multi-rule backup and the firewall. Most handlers read
 * the selected row through Cell, call hc or open a dialog with ShowModal, and then reload the
 * affected grid (SiteList, FTPList, spaceManaList, RuleList, NetFwList) so the view matches the
 * new state. Site and image-acceleration changes go through backup.xml in the startup folder. That
 * file is opened, edited for each record matching a sid, saved and disposed inside one using
 * block. Shell work goes through Cmd, and the CloudUtil calls take fields 2 and 3 of Binding() as
 * their first two arguments.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices;
using System.IO;
using System.Windows.Forms;
using Commons.Backup;
using Commons.Cloud;
using Microsoft.Web.Administration;
using Microsoft.Win32;
using SelviTia.Helper;
using SelviTia.ListClass;

namespace SelviTia
{
    /// <summary>
    /// 主窗口的菜单、按钮和链接
    /// </summary>
    public partial class HelperMain
    {
        /// <summary>
        /// Passes the command lines unchanged to HelperClass.Cmd, and every shell action in this
        /// file goes through here.
        /// </summary>
        private static void Cmd(string[] commands)
        {
            HelperClass.Cmd(commands);
        }

        /// <summary>
        /// 模态打开对话框，关闭后释放
        /// </summary>
        private static void ShowModal(Form f)
        {
            // The form is disposed as soon as ShowDialog returns, so callers cannot read results
            // from it afterwards. Handlers that need a result, such as btnselect_Click, show and
            // dispose their dialog themselves.
            using (f)
            {
                f.ShowDialog();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick rewrites the clock label with the current local time in the culture's
            // default format.
            label1.Text = "当前系统时间：" + DateTime.Now.ToString();
        }

        /// <summary>
        /// 有新版本时显示升级菜单
        /// </summary>
        private void updateTool()
        {
            NewVersions.Visible = true;
        }

        /// <summary>
        /// A one-shot timer, since its period is InfiniteTimeSpan. Each firing of remind schedules
        /// the next one by having setAutoRemind create a new timer.
        /// </summary>
        private System.Threading.Timer remindTimer;

        /// <summary>
        /// 站点到期邮件提醒：在days天后（0为今天）模板设定的时间发送，之后每天一次；没有模板时不提醒
        /// </summary>
        private void setAutoRemind(int days)
        {
            try
            {
                // The template string is split on the full-width ＃, and field 4 is parsed as the
                // time of day. For example, days 0 and a field of "09:30" give today at 09:30. A
                // missing template, too few fields or an unparsable time all land in the empty
                // catch, so no reminder is scheduled.
                DateTime at = DateTime.Today.AddDays(days).Add(TimeSpan.Parse(hc.readEmailXml().Split('＃')[4]));
                // If the moment has already passed, for example it is 10:00 and the target is
                // 09:30, the target moves one day ahead. This keeps the due time positive, because
                // the Timer constructor rejects negative due times other than -1 ms.
                if (at < DateTime.Now)
                {
                    at = at.AddDays(1);
                }
                // The due time is the gap until at, and InfiniteTimeSpan as the period makes the
                // callback run only once.
                remindTimer = new System.Threading.Timer(remind, null, at - DateTime.Now, System.Threading.Timeout.InfiniteTimeSpan);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 发出今天的到期提醒，再约好明天的
        /// </summary>
        private void remind(object state)
        {
            try
            {
                // This runs on a thread-pool timer thread, not the UI thread. A failed send is
                // swallowed so that the next day still gets scheduled.
                hc.sendRemindMail(DateTime.Today);
            }
            catch
            {
            }
            // days = 1 targets tomorrow at the template time, which produces the once-a-day cycle.
            setAutoRemind(1);
        }

        private void NewVersions_Click(object sender, EventArgs e)
        {
            string f = Application.StartupPath + "\\SoftMgr\\update.exe";
            // The updater is started only when the download call returns true. Otherwise a message
            // asks the user to retry later.
            if (hc.NetDownloadFile("http://updates.example//update//update.exe", 10000, f))
            {
                // With start, the empty first quoted argument is taken as the window title, so the
                // quoted path runs as the program.
                Cmd(new string[] { "start \"\" \"" + f + "\"" });
            }
            else
            {
                MessageBox.Show("升级文件下载失败，请稍后再试。");
            }
        }

        private void AboutUs_Click(object sender, EventArgs e)
        {
            // Shows the window caption (Text) as the body of the about box.
            MessageBox.Show(Text, "关于我们");
        }

        /// <summary>
        /// 当前行某列的值
        /// </summary>
        private static string Cell(DataGridView grid, string column)
        {
            // When there is no current row, for example in an empty grid, the result is "", the
            // same as for a null cell. Callers therefore test for "" rather than null.
            if (grid.CurrentRow == null)
            {
                return "";
            }
            object v = grid.CurrentRow.Cells[column].Value;
            return v == null ? "" : v.ToString().Trim();
        }

        private static void Copy(DataGridView grid, string column)
        {
            string v = Cell(grid, column);
            // An empty value skips the clipboard, because Clipboard.SetText throws on an empty
            // string.
            if (v != "")
            {
                Clipboard.SetText(v);
            }
        }

        #region 服务与工具菜单
        private void RestartService(string service, string name)
        {
            // service is the Windows service name given to net stop/start, and name is only the
            // text shown to the user. If the existence check returns false, the method stops here.
            if (!hc.ServiceIsExisted(service))
            {
                MessageBox.Show(name + "尚未安装。");
                return;
            }
            // Stop runs before start, as two commands in one Cmd call.
            Cmd(new string[] { "net stop \"" + service + "\"", "net start \"" + service + "\"" });
            MessageBox.Show(name + "重启成功！");
        }

        private void ResetIIS_Click(object sender, EventArgs e)
        {
            RestartService("W3SVC", "IIS");
        }

        private void ResetFZ_Click(object sender, EventArgs e)
        {
            RestartService("FileZilla Server", "FileZilla Server");
        }

        private void ResetMySQL_Click(object sender, EventArgs e)
        {
            // A null result means there is nothing to report, and any other string is shown as it
            // is.
            string msg = hc.reMySQL();
            if (msg != null)
            {
                MessageBox.Show(msg);
            }
        }

        private void SecuritySet_Click(object sender, EventArgs e)
        {
            // 基本安全设置：关闭目录浏览
            using (ServerManager sm = new ServerManager())
            {
                // This changes applicationHost.config server-wide rather than for one site, and
                // takes effect only when CommitChanges writes it.
                sm.GetApplicationHostConfiguration().GetSection("system.webServer/directoryBrowse")["enabled"] = false;
                sm.CommitChanges();
            }
            MessageBox.Show("基本安全设置完成：已关闭目录浏览。");
        }

        private void ModPort_Click(object sender, EventArgs e)
        {
            const string rdp = @"SYSTEM\CurrentControlSet\Control\Terminal Server\WinStations\RDP-Tcp";
            InputDialog d = new InputDialog("修改远程连接端口", "新端口：");
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(rdp))
            {
                // Prefills the current port, using 3389 when the key is missing or has no
                // PortNumber value.
                d.SetValues(key == null ? "3389" : key.GetValue("PortNumber", 3389).ToString());
            }
            int port;
            if (d.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Only integers from 1 to 65535 are accepted. For example, "70000" or "abc" shows the
            // range message and changes nothing.
            if (!int.TryParse(d.Values[0], out port) || port < 1 || port > 65535)
            {
                MessageBox.Show("请输入1-65535之间的端口！");
                return;
            }
            // CreateSubKey opens the key for writing and creates it if absent. The port is stored
            // as a DWORD.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(rdp))
            {
                key.SetValue("PortNumber", port, RegistryValueKind.DWord);
            }
            // Opens the new port as a TCP rule through AddFwPort, the same call the firewall tab
            // uses.
            hc.AddFwPort("远程桌面", port.ToString(), "TCP");
            MessageBox.Show("远程连接端口已改为" + port + "，重启服务器后生效。");
        }

        private void ModMySQLRoot_Click(object sender, EventArgs e)
        {
            InputDialog d = new InputDialog("修改MySQL Root密码", "原密码：", "新密码：", "确认新密码：");
            if (d.ShowDialog() == DialogResult.OK)
            {
                // The old, new and confirmation values are passed in dialog order. null means
                // success, and any other string is the error to show.
                string msg = hc.modifyRoot(d.Values[0], d.Values[1], d.Values[2]);
                MessageBox.Show(msg == null ? "修改成功！" : msg);
            }
        }

        private void OpenIIS_Click(object sender, EventArgs e)
        {
            Cmd(new string[] { "start inetmgr" });
        }

        private void tsmiOpenIIS_Click(object sender, EventArgs e)
        {
            OpenIIS_Click(sender, e);
        }

        private void IISBackRe_Click(object sender, EventArgs e)
        {
            string dir = Application.StartupPath + "\\IISBackup";
            // Yes backs up, No restores, and Cancel or closing the box does nothing.
            DialogResult r = MessageBox.Show("是：备份IIS配置\r\n否：从备份还原IIS配置", "IIS备份/还原", MessageBoxButtons.YesNoCancel);
            if (r == DialogResult.Yes)
            {
                Directory.CreateDirectory(dir);
                // The yyyyMMddHHmmss stamp gives each backup a distinct name that sorts by time.
                string f = dir + "\\applicationHost-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".config";
                File.Copy(ServerManager.ConfigPath, f);
                MessageBox.Show("已备份到" + f);
            }
            else if (r == DialogResult.No)
            {
                OpenFileDialog op = new OpenFileDialog();
                op.InitialDirectory = dir;
                op.Filter = "IIS配置|*.config";
                if (op.ShowDialog() == DialogResult.OK)
                {
                    // overwrite is true, so the chosen file replaces the config at
                    // ServerManager.ConfigPath.
                    File.Copy(op.FileName, ServerManager.ConfigPath, true);
                    MessageBox.Show("IIS配置已还原。");
                }
            }
        }

        private void IISJK_Click(object sender, EventArgs e)
        {
            try
            {
                // A throwaway form holding a filled, read-only grid bound to GetIISJKList.
                // ShowModal disposes it when it closes.
                Form f = new Form();
                f.Text = "IIS监控";
                f.Size = new System.Drawing.Size(900, 400);
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.DataSource = hc.GetIISJKList();
                f.Controls.Add(grid);
                ShowModal(f);
            }
            catch (Exception ex)
            {
                // Any exception from building the list or showing the form ends up here.
                MessageBox.Show("无法读取IIS性能计数器：" + ex.Message);
            }
        }

        private void FTPMana_Click(object sender, EventArgs e)
        {
            // 1 calls openftp, 2 falls back to IIS Manager, and any other value shows the
            // not-installed or not-running message.
            int type = hc.FTPType();
            if (type == 1)
            {
                hc.openftp();
            }
            else if (type == 2)
            {
                OpenIIS_Click(sender, e);
            }
            else
            {
                MessageBox.Show("未安装FTP或未启动服务");
            }
        }

        private void ClearC_Click(object sender, EventArgs e)
        {
            int n = 0;
            // GetFiles walks the temp folder recursively and collects the whole list before any
            // deletion starts.
            foreach (string f in Directory.GetFiles(Path.GetTempPath(), "*", SearchOption.AllDirectories))
            {
                try
                {
                    // Files that throw on delete, such as ones in use, are skipped silently. n
                    // counts only successful deletes, and emptied folders are left in place.
                    File.Delete(f);
                    n++;
                }
                catch
                {
                }
            }
            MessageBox.Show("已清理临时文件" + n + "个。");
        }

        private void SeeProgress_Click(object sender, EventArgs e)
        {
            Cmd(new string[] { "start taskmgr" });
        }

        private void setupRewrite_Click(object sender, EventArgs e)
        {
            MessageBox.Show(new KeyInstall().Install(new List<string> { "rewrite" }));
        }

        private void setupNet35_Click(object sender, EventArgs e)
        {
            // /all also enables the parent features NetFx3 depends on.
            Cmd(new string[] { "dism /online /enable-feature /featurename:NetFx3 /all" });
            MessageBox.Show(".Net3.5配置完成。");
        }

        private void setupGZip_Click(object sender, EventArgs e)
        {
            using (ServerManager sm = new ServerManager())
            {
                // Turns on static and dynamic compression server-wide in urlCompression, and the
                // change applies only after CommitChanges.
                ConfigurationSection s = sm.GetApplicationHostConfiguration().GetSection("system.webServer/urlCompression");
                s["doStaticCompression"] = true;
                s["doDynamicCompression"] = true;
                sm.CommitChanges();
            }
            MessageBox.Show("GZip已开启。");
        }

        private void setupSqlServer_Click(object sender, EventArgs e)
        {
            Process.Start("http://" + cu.URL_GET_zIP);
        }

        private void StorageSpace_Click(object sender, EventArgs e)
        {
            ShowModal(new StorageSpace());
            // After the dialog closes, tabPage6 is attached to tabControl1 when readcloud returns
            // "0" and detached (Parent = null) otherwise. This is how the tab is shown or hidden.
            tabPage6.Parent = hc.readcloud() == "0" ? tabControl1 : null;
        }

        private void MailTemp_Click(object sender, EventArgs e)
        {
            ShowModal(new MailTemp());
        }

        private void TrojanScan_Click(object sender, EventArgs e)
        {
            ShowModal(new TrojanScanForm());
        }

        private void tomcatmana_Click(object sender, EventArgs e)
        {
            ShowModal(new TomcatManaForm());
        }

        private void apachemana_Click(object sender, EventArgs e)
        {
            ShowModal(new ApacheManaForm());
        }

        private void nginxmana_Click(object sender, EventArgs e)
        {
            ShowModal(new NginxManaForm());
        }
        #endregion

        #region 网站
        private void TBSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowModal(new SynchroData("tbsite"));
            SiteList();
        }

        private void btnShowAll_Click(object sender, EventArgs e)
        {
            SiteList();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string key = txtInput.Text.Trim();
            dataGridView5.AutoGenerateColumns = false;
            List<SiteList> found = new List<SiteList>();
            foreach (SiteList s in hc.GetSiteList())
            {
                // Domain mode matches the key as a substring of siteDns or siteDnsList, and name
                // mode matches it in siteName. Adding "" turns null fields into empty strings.
                // Contains is case-sensitive, and an empty key matches every site.
                bool match = rdDomain.Checked ? (s.siteDns + "").Contains(key) || (s.siteDnsList + "").Contains(key) : (s.siteName + "").Contains(key);
                if (match)
                {
                    found.Add(s);
                }
            }
            dataGridView5.DataSource = found;
        }

        private void dataGridView5_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                // A right-click moves the current cell to the clicked row so the context menu acts
                // on that site. A click on the row header (column -1) selects column 1 instead.
                dataGridView5.CurrentCell = dataGridView5.Rows[e.RowIndex].Cells[e.ColumnIndex < 0 ? 1 : e.ColumnIndex];
            }
        }

        private void dataGridView5_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            string col = dataGridView5.Columns[e.ColumnIndex].Name;
            // The action depends on the clicked column: open the domain in a browser, open the
            // folder, or toggle image acceleration.
            if (col == "siteDns" && Cell(dataGridView5, "siteDns") != "")
            {
                Process.Start("http://" + Cell(dataGridView5, "siteDns"));
            }
            else if (col == "sitePath1")
            {
                hc.openExplorer(Cell(dataGridView5, "sitePath1"));
            }
            else if (col == "isOpen")
            {
                // Toggles by sid and then reloads the grid to show the new state.
                ToggleImageCloud(Cell(dataGridView5, "sid"));
                SiteList();
            }
        }

        /// <summary>
        /// 开启或关闭站点的图片云加速（backup.xml的isicc、iccs、bucekt），再重启加速服务
        /// </summary>
        private void ToggleImageCloud(string sid)
        {
            string[] b = Binding();
            using (BackupXml x = new BackupXml(Application.StartupPath + "\\backup.xml"))
            {
                WebSiteInfo filter = new WebSiteInfo();
                filter.sid = sid;
                // Every record whose sid matches the filter is toggled and written back.
                foreach (WebSiteInfo w in x.getWebSite(filter))
                {
                    if (w.isicc == "1")
                    {
                        w.isicc = "0";
                        w.iccs = "未开启";
                    }
                    else
                    {
                        // Turning acceleration on needs the maturity check to pass. Returning here
                        // leaves the using block without calling save or initImageCloudService, so
                        // nothing is persisted.
                        if (!hc.IsMaturity())
                        {
                            MessageBox.Show("云存储尚未开通或已到期，请先配置云存储。");
                            return;
                        }
                        if (string.IsNullOrEmpty(w.bucket))
                        {
                            // A bucket is created only the first time. The reply is split on '|':
                            // status "1" puts the bucket name in r[1], and any other status puts
                            // an error text there to show.
                            string[] r = CloudUtil.randomNameWithCreate(b[2], b[3], w.dns, w.siteName).Split('|');
                            if (r[0] != "1")
                            {
                                MessageBox.Show(r[1]);
                                return;
                            }
                            w.bucket = r[1];
                        }
                        w.isicc = "1";
                        w.iccs = "同步中";
                    }
                    // Records are written back one at a time, and nothing reaches the file until
                    // save.
                    x.WriteWebSite(w);
                }
                x.save();
            }
            // Runs only after the file is saved and closed, on every path that did not return
            // early.
            hc.initImageCloudService();
        }

        /// <summary>
        /// 重新上传图片加速失败的文件（waitUpload.txt：bucket,fullPath,name,parentFolder），成功的从列表去掉
        /// </summary>
        private void llbrefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!hc.IsMaturity())
            {
                MessageBox.Show("云存储尚未开通或已到期，请先配置云存储。");
                return;
            }
            string file = Application.StartupPath + "\\waitUpload.txt";
            string[] b = Binding();
            // At least four fields are required, because b[2] and b[3] are passed to uploadFile.
            if (!File.Exists(file) || b.Length < 4)
            {
                MessageBox.Show("没有需要刷新的图片。");
                return;
            }
            List<string> left = new List<string>();
            int done = 0;
            // Each line holds bucket, full path, name and parent folder separated by commas, and
            // is read in the system default encoding.
            foreach (string line in File.ReadAllLines(file, System.Text.Encoding.Default))
            {
                string[] v = line.Split(',');
                string param;
                // A line counts as done, and is dropped, when it has fewer than four fields, its
                // file no longer exists, or uploadFile returns 0. Any other result keeps the line.
                // For example, three lines with one nonzero upload keep one line and report 2 done
                // and 1 failed.
                if (v.Length < 4 || !File.Exists(v[1]) || CloudUtil.uploadFile(b[2], b[3], v[0], v[1], v[2], v[3], out param) == 0)
                {
                    done++;
                }
                else
                {
                    left.Add(line);
                }
            }
            // Rewrites the file with only the kept lines in the same encoding, so a run where
            // everything succeeds leaves it empty.
            File.WriteAllLines(file, left.ToArray(), System.Text.Encoding.Default);
            MessageBox.Show("已刷新" + done + "个，失败" + left.Count + "个。");
        }

        private void dataGridView5_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Double-clicking a data row opens the same edit dialog as the context menu.
                tsmiModify_Click(sender, e);
            }
        }

        private void tsmiBackup_Click(object sender, EventArgs e)
        {
            // If no row is current, Cell passes "" for both the name and the path.
            ShowModal(new SiteBack(Cell(dataGridView5, "siteName1"), Cell(dataGridView5, "sitePath1")));
        }

        private void tsmiReduction_Click(object sender, EventArgs e)
        {
            ShowModal(new SiteRestore(Cell(dataGridView5, "siteName1")));
        }

        private void tsmiModify_Click(object sender, EventArgs e)
        {
            ShowModal(new ModSite(Cell(dataGridView5, "siteName1")));
            SiteList();
        }

        private void tsmiPower_Click(object sender, EventArgs e)
        {
            ShowModal(new SitePower(Cell(dataGridView5, "siteName1")));
        }

        /// <summary>
        /// 停止（WebSiteInfo.stopWebSite）或启动站点（IIS），并记下站点状态
        /// </summary>
        private void SetSiteState(string sid, bool start)
        {
            using (BackupXml x = new BackupXml(Application.StartupPath + "\\backup.xml"))
            {
                WebSiteInfo filter = new WebSiteInfo();
                filter.sid = sid;
                foreach (WebSiteInfo w in x.getWebSite(filter))
                {
                    if (!start)
                    {
                        // Stopping goes through WebSiteInfo.stopWebSite on the record itself.
                        w.stopWebSite();
                    }
                    else
                    {
                        try
                        {
                            // Starts the site through the ADSI IIS provider, using sid as the site
                            // id. status becomes running only if Invoke does not throw.
                            using (DirectoryEntry de = new DirectoryEntry("IIS://localhost/w3svc/" + w.sid))
                            {
                                de.Invoke("Start", new object[0]);
                            }
                            w.status = "运行中";
                        }
                        catch (Exception ex)
                        {
                            // After a failed start the error is shown, but the record is still
                            // written back with its previous status.
                            MessageBox.Show(ex.Message);
                        }
                    }
                    x.WriteWebSite(w);
                }
                x.save();
            }
            SiteList();
        }

        private void tsmiStop_Click(object sender, EventArgs e)
        {
            SetSiteState(Cell(dataGridView5, "sid"), false);
        }

        private void tsmiStart_Click(object sender, EventArgs e)
        {
            SetSiteState(Cell(dataGridView5, "sid"), true);
        }

        private void tsmiRestart_Click(object sender, EventArgs e)
        {
            string sid = Cell(dataGridView5, "sid");
            // A restart is a full stop pass followed by a start pass. Each pass opens, saves and
            // closes backup.xml and reloads the grid.
            SetSiteState(sid, false);
            SetSiteState(sid, true);
        }

        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            ShowModal(new DelSite(Cell(dataGridView5, "siteName1"), Cell(dataGridView5, "sitePath1")));
            SiteList();
        }
        #endregion

        #region MySQL、SQL Server、FTP
        private void btnExport_Click(object sender, EventArgs e)
        {
            ShowModal(new ExportSql());
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            string file = hc.selectSQL();
            // An empty return from selectSQL skips the import and the reload.
            if (file != "")
            {
                string msg = hc.ImportSqlDB(file);
                // "ok" is the success marker, and any other text is shown as the error. The MySQL
                // list is reloaded in both cases.
                MessageBox.Show(msg == "ok" ? "导入成功！" : msg);
                MySQLList();
            }
        }

        private void smcopyname_Click(object sender, EventArgs e)
        {
            // These copy handlers copy one column of the current row. Empty cells or no selection
            // leave the clipboard unchanged.
            Copy(dataGridView1, "userName");
        }

        private void smcopypwd_Click(object sender, EventArgs e)
        {
            Copy(dataGridView1, "userPwd");
        }

        private void copysqlsname_Click(object sender, EventArgs e)
        {
            Copy(dataGridView2, "userName1");
        }

        private void copysqlspwd_Click(object sender, EventArgs e)
        {
            Copy(dataGridView2, "userPwd1");
        }

        private void copyname_Click(object sender, EventArgs e)
        {
            Copy(dataGridView3, "ftpName");
        }

        private void copypwd_Click(object sender, EventArgs e)
        {
            Copy(dataGridView3, "ftpPwd");
        }

        private void dataGridView3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            string col = dataGridView3.Columns[e.ColumnIndex].Name;
            string name = Cell(dataGridView3, "ftpName");
            if (col == "ftpmod")
            {
                ShowModal(new CrtFTPUser(name, Cell(dataGridView3, "ftpPwd"), Cell(dataGridView3, "ftpPath")));
            }
            else if (col == "ftpdel")
            {
                if (MessageBox.Show("确定删除FTP账户" + name + "？", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
                MessageBox.Show(hc.DelFTPUser(name));
            }
            else
            {
                // Clicks on other columns return before the FTP list is reloaded, so only edit and
                // delete clicks refresh it.
                return;
            }
            FTPList(hc.FTPType());
        }
        #endregion

        #region 云存储空间
        private string[] Binding()
        {
            // The read result is split on ';'. Index 1 is passed to RenewDilatation, and indices 2
            // and 3 go to the CloudUtil calls.
            return hc.readBind().Split(';');
        }

        private void btndilatation_Click(object sender, EventArgs e)
        {
            string[] b = Binding();
            // Falls back to "" when there is no second field.
            ShowModal(new RenewDilatation(b.Length > 1 ? b[1] : ""));
            spaceManaList();
        }

        private void DeleteSpace(string name)
        {
            string[] b = Binding();
            // Too few fields and a false return from deleteBucket both report failure.
            // Short-circuiting keeps b[2] and b[3] from being read out of range.
            if (b.Length < 4 || !CloudUtil.deleteBucket(b[2], b[3], name))
            {
                MessageBox.Show("删除空间" + name + "失败！");
            }
        }

        private void BatchRemove_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in spaceMana.Rows)
            {
                // Convert.ToBoolean returns false for a null, never-ticked cell, so only checked
                // rows are deleted, one at a time. The list reloads once at the end.
                if (Convert.ToBoolean(row.Cells["dataGridViewCheckBoxColumn1"].Value))
                {
                    DeleteSpace(row.Cells["spaceName"].Value.ToString());
                }
            }
            spaceManaList();
        }

        private void spaceMana_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && spaceMana.Columns[e.ColumnIndex].Name == "spdel")
            {
                string name = Cell(spaceMana, "spaceName");
                if (MessageBox.Show("确定删除空间" + name + "？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    DeleteSpace(name);
                    spaceManaList();
                }
            }
        }
        #endregion

        #region 多规则备份
        private void btnselect_Click(object sender, EventArgs e)
        {
            // Prefilled with the current list. It is disposed by hand because slist is read after
            // ShowDialog, which ShowModal would not allow.
            SiteListForm f = new SiteListForm(txtsitelist.Text);
            f.ShowDialog();
            // An empty slist leaves the current text as it is.
            if (f.slist != "")
            {
                txtsitelist.Text = f.slist;
            }
            f.Dispose();
        }

        private void btnbrowse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtpath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void cmbpl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 (daily) leaves cmbdata empty and hidden, index 1 lists the weekdays, and
            // index 2 lists days 1 to 31. When the list is filled, its first item is selected.
            cmbdata.Items.Clear();
            if (cmbpl.SelectedIndex == 1)
            {
                cmbdata.Items.AddRange(new object[] { "周一", "周二", "周三", "周四", "周五", "周六", "周日" });
            }
            else if (cmbpl.SelectedIndex == 2)
            {
                for (int d = 1; d <= 31; d++)
                {
                    cmbdata.Items.Add(d + "号");
                }
            }
            cmbdata.Visible = cmbdata.Items.Count > 0;
            if (cmbdata.Visible)
            {
                cmbdata.SelectedIndex = 0;
            }
        }

        private void ckbla_CheckedChanged(object sender, EventArgs e)
        {
            // Local and cloud exclude each other, but both may be off. The path controls follow
            // the local box.
            if (ckbla.Checked)
            {
                ckbyu.Checked = false;
            }
            txtpath.Enabled = btnbrowse.Enabled = ckbla.Checked;
        }

        private void ckbyu_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked to false inside its own handler re-enters it once with Checked
            // false, and that second call does nothing.
            if (ckbyu.Checked && !hc.IsMaturity())
            {
                ckbyu.Checked = false;
                MessageBox.Show("云存储尚未开通或已到期，不能备份到云存储。");
            }
            else if (ckbyu.Checked)
            {
                ckbla.Checked = false;
            }
        }

        private void ckbok_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbok.Checked)
            {
                // ckbok and ckbno form a pair where at most one is ticked, and both may be off.
                // ckbok alone decides the saved "true" or "false".
                ckbno.Checked = false;
            }
        }

        private void ckbno_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbno.Checked)
            {
                ckbok.Checked = false;
            }
        }

        private void btnsaverule_Click(object sender, EventArgs e)
        {
            // Checks run in order: sites chosen, a destination chosen, then a folder when the
            // destination is local.
            if (txtsitelist.Text.Trim() == "")
            {
                MessageBox.Show("请选择站点！");
                return;
            }
            if (!ckbla.Checked && !ckbyu.Checked)
            {
                MessageBox.Show("请选择备份到本地或云存储！");
                return;
            }
            if (ckbla.Checked && txtpath.Text.Trim() == "")
            {
                MessageBox.Show("请选择本地备份目录！");
                return;
            }
            // The frequency index (0 day, 1 week, 2 month, matching the rule tabs) is saved as
            // text. The day is sent only when cmbdata is visible.
            string backfre = cmbpl.SelectedIndex.ToString();
            // The type is "baklocal" or "bakcloud", the path is sent only for local, and the
            // database flag is "true" or "false". A reply of "0" means the rule was saved.
            string msg = new BackupXml().backRule(txtsitelist.Text.Trim(), backfre, cmbdata.Visible ? cmbdata.Text : "", combtime.Text,
                ckbla.Checked ? "baklocal" : "bakcloud", ckbla.Checked ? txtpath.Text.Trim() : "", ckbok.Checked ? "true" : "false");
            MessageBox.Show(msg == "0" ? "保存成功！" : msg);
            // Switches to the tab of the saved frequency. If the index is unchanged,
            // SelectedIndexChanged does not fire, so RuleList is called explicitly.
            RuletabCon.SelectedIndex = cmbpl.SelectedIndex;
            RuleList();
        }

        private DataGridView[] RuleGrids()
        {
            // The order must match the tab order of RuletabCon, because RuleList indexes this
            // array with SelectedIndex.
            return new DataGridView[] { dgvday, dgvweek, dgvmonth };
        }

        /// <summary>
        /// 按当前频率页显示规则
        /// </summary>
        private void RuleList()
        {
            DataGridView grid = RuleGrids()[RuletabCon.SelectedIndex];
            grid.AutoGenerateColumns = false;
            // The tab index also serves as the frequency key passed to GetRuleList.
            grid.DataSource = hc.GetRuleList(RuletabCon.SelectedIndex.ToString());
        }

        private void RuletabCon_SelectedIndexChanged(object sender, EventArgs e)
        {
            RuleList();
        }

        /// <summary>
        /// 规则列表的修改和移除链接
        /// </summary>
        private void RuleCellClick(DataGridView grid, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            string col = grid.Columns[e.ColumnIndex].Name;
            // Each row's bound item is a BackRuleList from the list that RuleList bound.
            BackRuleList rule = (BackRuleList)grid.Rows[e.RowIndex].DataBoundItem;
            // StartsWith lets the three grids use different column names that share only the
            // prefix.
            if (col.StartsWith("modrule"))
            {
                txtsitelist.Text = rule.siteName;
                // Setting cmbpl fires its handler, which refills cmbdata before backData is
                // written into it.
                cmbpl.SelectedIndex = RuletabCon.SelectedIndex;
                cmbdata.Text = rule.backData;
                combtime.Text = rule.backTime;
                // The two boxes get opposite values, and their handlers keep them exclusive. A
                // cloud rule shows with the cloud box off when the maturity check fails.
                ckbyu.Checked = rule.backType == "bakcloud";
                ckbla.Checked = rule.backType != "bakcloud";
                txtpath.Text = rule.backTo;
                ckbok.Checked = rule.backDb == "true";
                ckbno.Checked = rule.backDb != "true";
            }
            else if (col.StartsWith("delrule"))
            {
                // Removes the rule by site name and the current frequency index, then reloads that
                // tab.
                new BackupXml().delRuleTarget(rule.siteName, RuletabCon.SelectedIndex.ToString());
                RuleList();
            }
        }

        private void dgvday_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            RuleCellClick(dgvday, e);
        }

        private void dgvweek_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            RuleCellClick(dgvweek, e);
        }

        private void dgvmonth_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            RuleCellClick(dgvmonth, e);
        }

        private void btnback_Click(object sender, EventArgs e)
        {
            // Runs the rules for the current tab's frequency immediately and shows the returned
            // text.
            MessageBox.Show(hc.BackupRuleNow(RuletabCon.SelectedIndex.ToString()));
        }

        private void llbrulep_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show(hc.restartRuleService());
        }
        #endregion

        #region 防火墙
        private void chkopen_CheckedChanged(object sender, EventArgs e)
        {
            // Each box sets the other to its opposite. The second handler then assigns a value the
            // first box already has, so the chain of events stops there.
            chkclose.Checked = !chkopen.Checked;
        }

        private void chkclose_CheckedChanged(object sender, EventArgs e)
        {
            chkopen.Checked = !chkclose.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The firewall state follows chkopen alone.
            hc.SetFirewall(chkopen.Checked);
            MessageBox.Show(chkopen.Checked ? "防火墙已开启。" : "防火墙已关闭。");
            NetFwList();
        }

        private void llbaddport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InputDialog d = new InputDialog("添加例外端口", "名称：", "端口：", "协议(TCP/UDP)：");
            d.SetValues("", "", "TCP");
            if (d.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string[] v = d.Values;
            int port;
            // Upper-casing lets "tcp" or "udp" pass the check.
            string protocol = v[2].ToUpper();
            // Requires a name, a port from 1 to 65535, and TCP or UDP. For example, "Web", "8080",
            // "udp" passes and adds a UDP rule for 8080.
            if (v[0] == "" || !int.TryParse(v[1], out port) || port < 1 || port > 65535 || (protocol != "TCP" && protocol != "UDP"))
            {
                MessageBox.Show("请输入名称、1-65535之间的端口和协议TCP或UDP！");
                return;
            }
            hc.AddFwPort(v[0], port.ToString(), protocol);
            NetFwList();
        }

        private void dgvNetFw_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && dgvNetFw.Columns[e.ColumnIndex].Name == "delFwPort")
            {
                // Deletes by the row's port and protocol columns, then reloads the firewall list.
                hc.DelFwPort(Cell(dgvNetFw, "fwPort"), Cell(dgvNetFw, "fwCol"));
                NetFwList();
            }
        }
        #endregion
    }
}
