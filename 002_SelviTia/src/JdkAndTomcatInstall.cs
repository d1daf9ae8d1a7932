/*
 * Lets the user pick one JRE package and one Tomcat package, then downloads any missing installer
 * into the SoftMgr folder and runs it silently on a background worker. The constructor asks
 * HelperClass which JRE version and which Tomcat services already exist, unchecks and disables the
 * matching boxes, and lists them in lbtxt. The click handler builds the selection through
 * getInstallItem, confirms it and hands the list to bgwOneKey. DoWork picks Install64 or Install32
 * by the OS bitness, and both walk the list in order: download if absent, run the installer
 * through a cmd line, and for Tomcat also set the service to auto start and start it. The two
 * version boxes in each group are kept mutually exclusive by their CheckedChanged handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Net.NetworkInformation;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// Jdk和Tomcat一键安装详细信息窗口
    /// </summary>
    public partial class JdkAndTomcatInstall : Form
    {
        /// <summary>
        /// One helper instance serves the constructor's detection, the click handler's JRE check
        /// and both install routines, including the calls made from the worker thread.
        /// </summary>
        HelperClass hc = new HelperClass();
        /// <summary>
        /// Set to true only in the Tomcat branches of Install64 and Install32, after the installer
        /// and the service commands have run; the JRE branches never set it.
        /// </summary>
        public bool installed = false;
        public JdkAndTomcatInstall()
        {
            // Accumulates the "already installed" text shown in lbtxt; it stays empty when neither
            // a JRE nor a Tomcat service is found.
            string strVersion = "";
            InitializeComponent();
            string strjre = hc.JreInstalledVersion();
            #region
            // Only one JRE box is disabled, and "1.7.0" is tested first. A version string such as
            // "1.8.0_101" disables jre8 and leaves jre7 checked. An unchecked, disabled box is
            // left out by getInstallItem, so an already present version is never queued.
            if (strjre.Contains("1.7.0"))
            {
                jre7.Checked = false;
                jre7.Enabled = false;
            }
            else if (strjre.Contains("1.8.0"))
            {
                jre8.Checked = false;
                jre8.Enabled = false;
            }
            
            // The version text is appended whenever the string is non-empty, even if it matched
            // neither 1.7.0 nor 1.8.0.
            if (!string.IsNullOrEmpty(strjre))
            {
                strVersion = strVersion + "您已安装过jre，版本为：jre-" + strjre + "\r\n";
            }
            // The result is treated as a collection of service names, and only the names "tomcat7"
            // and "tomcat8" (in any letter case) change a checkbox. Any other returned name is
            // still listed in the text.
            var Instances = hc.IsExistedService("Tomcat");
            if (Instances.Count > 0)
            { 
                strVersion += "您已安装过Tomcat，版本为： ";
                foreach (string serName in Instances)
                {
                    // Compared in lower case, so a service named "Tomcat7", which is the name the
                    // install routines start, matches. For example, the list ["Tomcat7"] disables
                    // tomcat7 and appends "Tomcat7 " to the message.
                    if (serName.ToLower() == "tomcat7")
                    {
                        tomcat7.Checked = false;
                        tomcat7.Enabled = false;
                    }
                    else if (serName.ToLower() == "tomcat8")
                    {
                        tomcat8.Checked = false;
                        tomcat8.Enabled = false;
                    }
                    strVersion = strVersion + serName + " ";
                }
            }
            #endregion
            lbtxt.Text = strVersion;
        }

        private void JdkAndTomcatInstall_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 开始抽取zip文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInstall_Click(object sender, EventArgs e)
        {
            // Yields the names of the checked, enabled packages in a fixed order, with the JRE
            // before Tomcat.
            List<string> lstInstall = getInstallItem(0);
            if (lstInstall.Count == 0)
            {
                MessageBox.Show("没有选择任何需要安装的软件。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Starts as null. C# string concatenation treats null as empty, so
            // ["jre1.7","apache-tomcat-7.0.72"] becomes "\njre1.7\napache-tomcat-7.0.72", one
            // package per line in the confirmation box.
            string strserfail = null;
            foreach (string strname in lstInstall)
            {
                strserfail = strserfail + "\n" + strname;
            }
            DialogResult dg = MessageBox.Show("需要一键安装的程序有：" + strserfail + "\n点击确认进行下载安装\n安装过程中请勿关闭此窗口。", "温馨提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dg == DialogResult.OK)
            {
                // Both JRE boxes are unchecked here, so the selection is Tomcat only. It must then
                // rely on a JRE that is already installed, and the method returns before the
                // button is disabled or the worker starts.
                if (jre7.Checked == false && jre8.Checked == false)
                {
                    bool jf = hc.JreInstalled();
                    if (!jf)
                    {
                        MessageBox.Show("您还未安装过jre文件，无法直接安装tomcat，如需继续，请勾选安装jre！");
                        return;
                    }
                }
                // Read here, on the window's thread; the installation runs on the worker thread.
                btnInstall.Enabled = false;
                // The list travels to the worker as its argument, and DoWork casts it back. The
                // button is re-enabled only in RunWorkerCompleted.
                bgwOneKey.RunWorkerAsync(lstInstall);
            }

        }
        /// <summary>
        /// 返回需要安装、卸载的项目
        /// </summary>
        /// <param name="type">0 安装，1 卸载</param>
        /// <returns></returns>
        public List<string> getInstallItem(int type)
        {
            // The type parameter does not change the list. Each name returned here must match a
            // switch case in Install64 and Install32, and a JRE name must also match its
            // downloadable file (before the -x64 or -x86 suffix).
            List<string> lstInstall = new List<string>();
            if (jre7.Checked)
            {
                lstInstall.Add("jre1.7");
            }
            if (jre8.Checked)
            {
                lstInstall.Add("jre187");
            }
            if (tomcat7.Checked)
            {
                lstInstall.Add("apache-tomcat-7.0.72");
            }
            if (tomcat8.Checked)
            {
                lstInstall.Add("apache-tomcat-8.5.5");
            }

            return lstInstall;
        }

        /// <summary>
        /// The four handlers make each group behave like radio buttons that can also be left empty.
        /// Checking jre7 unchecks jre8. That raises jre8_CheckedChanged with Checked false, which
        /// does nothing, so the two handlers never bounce back and forth.
        /// </summary>
        private void jre7_CheckedChanged(object sender, EventArgs e)
        {
            if (jre7.Checked)
            {
                jre8.Checked = false;
            }
        }

        private void jre8_CheckedChanged(object sender, EventArgs e)
        {
            if (jre8.Checked)
            {
                jre7.Checked = false;
            }
        }

        private void tomcat7_CheckedChanged(object sender, EventArgs e)
        {
            if (tomcat7.Checked)
            {
                tomcat8.Checked = false;
            }
        }

        private void tomcat8_CheckedChanged(object sender, EventArgs e)
        {
            if (tomcat8.Checked)
            {
                tomcat7.Checked = false;
            }
        }

        /// <summary>
        /// The worker body receives the list queued by btnInstall_Click.
        /// </summary>
        private void bgwOneKey_DoWork(object sender, DoWorkEventArgs e)
        {
            List<string> lstInstall = (List<string>)e.Argument;
            string OsBits = hc.OsBits();
            // Only the exact string "64" selects the 64-bit packages. Any other value, including
            // an empty one, falls through to the 32-bit routine.
            if (OsBits == "64")
            {
                Install64(lstInstall);
            }
            else
            {
                Install32(lstInstall);
            }
        }

        /// <summary>
        /// Runs on the window's thread once DoWork returns. Both install routines catch their own
        /// exceptions, so this handler also runs after a failed install and lets the user retry.
        /// </summary>
        private void bgwOneKey_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnInstall.Enabled = true;
        }
        /// <summary>
        /// Processes the items strictly in list order. Because getInstallItem puts the JRE first, a
        /// JRE installed earlier in the same run is seen by the jreInstalled check made before a
        /// Tomcat item.
        /// </summary>
        public void Install64(List<string> list)
        {
            try
            {

                foreach (string item in list)
                {
                    // Only JRE names get an architecture suffix: "jre1.7" becomes "jre1.7-x64",
                    // giving StartupPath\SoftMgr\jre1.7-x64.exe. Tomcat names are used as they
                    // are.
                    string hz = item;
                    if (item.Contains("jre"))
                    { hz = item + "-x64"; }
                    string fname = Application.StartupPath + "\\SoftMgr\\" + hz + ".exe";
                    string soft = Application.StartupPath + "\\SoftMgr";
                    // The download is skipped when the file is already present, so a cached
                    // installer is reused on later runs.
                    if (!File.Exists(fname))
                    {
                        HelperClass.Show(lbmsg, item + " 下载中，请稍后。。");
                        hc.DownloadSoft(hz, fname, progressBar1, label12);
                    }
                    // Queried again for every item, after any earlier item of the list has run.
                    bool jreInstalled = hc.JreInstalled();

                    // Quotes the part of the folder path after the first backslash so that the cmd
                    // line keeps a path with spaces together. For example, "C:\Program
                    // Files\X\SoftMgr" becomes C:\"Program Files\X\SoftMgr", and the installer
                    // path becomes C:\"Program Files\X\SoftMgr"\jre1.7-x64.exe.
                    if (soft.IndexOf(" ") >= 0)
                    {
                        string d = soft.Substring(0, soft.IndexOf('\\') + 1);
                        soft = soft.Substring(soft.IndexOf('\\') + 1);
                        soft = d + "\"" + soft + "\"";
                    }
                    // Every branch advances the bar in fixed stages around the commands rather
                    // than following the installer's real progress. The label shows j% while the
                    // bar is at j+1, and the final "100%" is written after the loop.
                    switch (item)
                    {
                        #region 安装jre
                        case "jre1.7":
                            HelperClass.Show(lbmsg, "大约需要2、3分钟，请耐心等待。。。");
                            HelperClass.Show(progressBar1, 0);
                            progressBar1.Minimum = 0;
                            progressBar1.Maximum = 100;
                            HelperClass.Show(lbmsg, item + " 安装中。。");
                            for (int j = 0; j < 50; j++)
                            {
                                HelperClass.Show(progressBar1, j + 1);
                                HelperClass.Show(label12, j + "%");
                            }
                            // start /WAIT makes cmd wait until the installer process exits, so the
                            // bar reaches 100 only after the JRE setup has finished.
                            string[] cmd = new string[] { "start /WAIT " + soft + "\\" + hz + ".exe  /qn /s /norestart /v " };
                            HelperClass.Cmd(cmd);
                            for (int i = 50; i < 100; i++)
                            {
                                HelperClass.Show(progressBar1, i + 1);
                                HelperClass.Show(label12, i + "%");
                            }
                            break;
                        #endregion
                        #region 安装jre
                        // Same steps as jre1.7, using the jre187 package file.
                        case "jre187":
                            HelperClass.Show(lbmsg, "大约需要2、3分钟，请耐心等待。。。");
                            HelperClass.Show(progressBar1, 0);
                            progressBar1.Minimum = 0;
                            progressBar1.Maximum = 100;
                            HelperClass.Show(lbmsg, item + " 安装中。。");
                            for (int j = 0; j < 50; j++)
                            {
                                HelperClass.Show(progressBar1, j + 1);
                                HelperClass.Show(label12, j + "%");
                            }
                            string[] cmd1 = new string[] { "start /WAIT " + soft + "\\" + hz + ".exe  /qn /s /norestart /v " };
                            HelperClass.Cmd(cmd1);
                            for (int i = 50; i < 100; i++)
                            {
                                HelperClass.Show(progressBar1, i + 1);
                                HelperClass.Show(label12, i + "%");
                            }
                            break;
                        #endregion
                        #region 安装Tomcat
                        // continue leaves the switch and skips to the next list item. The Tomcat
                        // install, the service commands and the installed flag are all bypassed
                        // for this item.
                        case "apache-tomcat-7.0.72":
                            if (!jreInstalled)
                            {
                                MessageBox.Show("您还未安装过jre文件，无法直接安装tomcat，如需继续，请勾选安装jre！");
                                continue;
                            }
                            HelperClass.Show(lbmsg, "大约需要3、4分钟，请耐心等待。。。");
                            HelperClass.Show(progressBar1, 0);
                            progressBar1.Minimum = 0;
                            progressBar1.Maximum = 100;
                            HelperClass.Show(lbmsg, item + " 安装中。。");
                            for (int j = 0; j < 50; j++)
                            {
                                HelperClass.Show(progressBar1, j + 1);
                                HelperClass.Show(label12, j + "%");
                            }

                            // Same start /WAIT pattern, with the silent switches passed to the
                            // Tomcat installer.
                            string[] cmd2 = new string[] { "start /WAIT " + soft + "\\" + hz + ".exe  /qn /s  /S " };
                            HelperClass.Cmd(cmd2);
                            for (int i = 50; i < 80; i++)
                            {
                                HelperClass.Show(progressBar1, i + 1);
                                HelperClass.Show(label12, i + "%");
                            }
                            // sc requires the space after "start=", and >nul discards its output.
                            // The service is then started with net start under the name Tomcat7,
                            // the same name the constructor detects. The two commands are passed
                            // together in one call, in this order.
                            string[] cmd3 = new string[] { " sc config Tomcat7 start= auto>nul", "net start Tomcat7" };
                            HelperClass.Cmd(cmd3);
                            for (int i = 80; i < 100; i++)
                            {
                                HelperClass.Show(progressBar1, i + 1);
                                HelperClass.Show(label12, i + "%");
                            }
                            installed = true;
                            break;
                        #endregion
                        #region 安装Tomcat
                        // Mirrors the Tomcat 7 branch, but configures and starts the Tomcat8
                        // service.
                        case "apache-tomcat-8.5.5":
                            if (!jreInstalled)
                            {
                                MessageBox.Show("您还未安装过jre文件，无法直接安装tomcat，如需继续，请勾选安装jre！");
                                continue;
                            }
                            HelperClass.Show(lbmsg, "大约需要3、4分钟，请耐心等待。。。");
                            HelperClass.Show(progressBar1, 0);
                            progressBar1.Minimum = 0;
                            progressBar1.Maximum = 100;
                            HelperClass.Show(lbmsg, item + " 安装中。。");
                            for (int j = 0; j < 50; j++)
                            {
                                HelperClass.Show(progressBar1, j + 1);
                                HelperClass.Show(label12, j + "%");
                            }

                            string[] cmd13 = new string[] { "start /WAIT " + soft + "\\" + hz + ".exe  /qn /s /S " };
                            HelperClass.Cmd(cmd13);
                            for (int i = 50; i < 80; i++)
                            {
                                HelperClass.Show(progressBar1, i + 1);
                                HelperClass.Show(label12, i + "%");
                            }
                            string[] cmd5 = new string[] { " sc config Tomcat8 start= auto>nul", "net start Tomcat8" };
                            HelperClass.Cmd(cmd5);
                            for (int i = 80; i < 100; i++)
                            {
                                HelperClass.Show(progressBar1, i + 1);
                                HelperClass.Show(label12, i + "%");
                            }
                            installed = true;
                            break;
                        #endregion
                        // Only a name outside the four that getInstallItem produces reaches this
                        // case; its installer would still have been downloaded but never run.
                        default:
                            break;

                    }
                }
                // Reached only when no item threw. An exception from any item skips the remaining
                // items, leaves this completion text unset and shows the exception message
                // instead.
                HelperClass.Show(label12, "100%");
                HelperClass.Show(lbmsg, "安装完成");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Identical to Install64 except that JRE packages use the -x86 suffix, so both routines
        /// must be changed together when a package or a step changes.
        /// </summary>
        public void Install32(List<string> list)
        {
            try
            {
                foreach (string item in list)
                {
                    string hz = item;
                    // For example, "jre187" becomes "jre187-x86", so the file is
                    // StartupPath\SoftMgr\jre187-x86.exe.
                    if (item.Contains("jre"))
                    { hz = item + "-x86"; }
                    string fname = Application.StartupPath + "\\SoftMgr\\" + hz + ".exe";
                    string soft = Application.StartupPath + "\\SoftMgr";
                    #region 下载
                    if (!File.Exists(fname))
                    {
                        HelperClass.Show(lbmsg, item + " 下载中，请稍后。。");
                        hc.DownloadSoft(hz, fname, progressBar1, label12);
                    }
                    #endregion
                    // As in Install64, this is checked again for each item, so a JRE installed
                    // earlier in the list satisfies a later Tomcat item.
                    bool jreInstalled = hc.JreInstalled();
                    // Same folder quoting as in Install64, splitting at the first backslash.
                    if (soft.IndexOf(" ") >= 0)
                    {
                        string d = soft.Substring(0, soft.IndexOf('\\') + 1);
                        soft = soft.Substring(soft.IndexOf('\\') + 1);
                        soft = d + "\"" + soft + "\"";
                    }
                    switch (item)
                    {
                        #region 安装jre
                        case "jre1.7":
                            HelperClass.Show(lbmsg, "大约需要2、3分钟，请耐心等待。。。");
                            HelperClass.Show(progressBar1, 0);
                            progressBar1.Minimum = 0;
                            progressBar1.Maximum = 100;
                            HelperClass.Show(lbmsg, item + " 安装中。。");
                            for (int j = 0; j < 50; j++)
                            {
                                HelperClass.Show(progressBar1, j + 1);
                                HelperClass.Show(label12, j + "%");
                            }
                            // start /WAIT keeps the bar at 50 until the 32-bit JRE installer
                            // exits.
                            string[] cmd = new string[] { "start /WAIT " + soft + "\\" + hz + ".exe  /qn /s /norestart /v " };
                            HelperClass.Cmd(cmd);
                            for (int i = 50; i < 100; i++)
                            {
                                HelperClass.Show(progressBar1, i + 1);
                                HelperClass.Show(label12, i + "%");
                            }
                            break;
                        #endregion
                        #region 安装jre
                        case "jre187":
                            HelperClass.Show(lbmsg, "大约需要2、3分钟，请耐心等待。。。");
                            HelperClass.Show(progressBar1, 0);
                            progressBar1.Minimum = 0;
                            progressBar1.Maximum = 100;
                            HelperClass.Show(lbmsg, item + " 安装中。。");
                            for (int j = 0; j < 50; j++)
                            {
                                HelperClass.Show(progressBar1, j + 1);
                                HelperClass.Show(label12, j + "%");
                            }
                            string[] cmd1 = new string[] { "start /WAIT " + soft + "\\" + hz + ".exe  /qn /s /norestart /v " };
                            HelperClass.Cmd(cmd1);
                            for (int i = 50; i < 100; i++)
                            {
                                HelperClass.Show(progressBar1, i + 1);
                                HelperClass.Show(label12, i + "%");
                            }
                            break;
                        #endregion
                        #region 安装Tomcat
                        // Without a JRE, this item is skipped and the loop goes on to any item
                        // that remains.
                        case "apache-tomcat-7.0.72":
                            if (!jreInstalled)
                            {
                                MessageBox.Show("您还未安装过jre文件，无法直接安装tomcat，如需继续，请勾选安装jre！");
                                continue;
                            }
                            HelperClass.Show(lbmsg, "大约需要3、4分钟，请耐心等待。。。");
                            HelperClass.Show(progressBar1, 0);
                            progressBar1.Minimum = 0;
                            progressBar1.Maximum = 100;
                            HelperClass.Show(lbmsg, item + " 安装中。。");
                            for (int j = 0; j < 50; j++)
                            {
                                HelperClass.Show(progressBar1, j + 1);
                                HelperClass.Show(label12, j + "%");
                            }

                            string[] cmd2 = new string[] { "start /WAIT " + soft + "\\" + hz + ".exe  /qn /s /S " };
                            HelperClass.Cmd(cmd2);
                            for (int i = 50; i < 80; i++)
                            {
                                HelperClass.Show(progressBar1, i + 1);
                                HelperClass.Show(label12, i + "%");
                            }
                            // Makes Tomcat7 start automatically with Windows, then starts it now.
                            string[] cmd3 = new string[] { " sc config Tomcat7 start= auto>nul", "net start Tomcat7" };
                            HelperClass.Cmd(cmd3);
                            for (int i = 80; i < 100; i++)
                            {
                                HelperClass.Show(progressBar1, i + 1);
                                HelperClass.Show(label12, i + "%");
                            }
                            installed = true;
                            break;
                        #endregion
                        #region 安装Tomcat
                        case "apache-tomcat-8.5.5":
                            if (!jreInstalled)
                            {
                                MessageBox.Show("您还未安装过jre文件，无法直接安装tomcat，如需继续，请勾选安装jre！");
                                continue;
                            }
                            HelperClass.Show(lbmsg, "大约需要3、4分钟，请耐心等待。。。");
                            HelperClass.Show(progressBar1, 0);
                            progressBar1.Minimum = 0;
                            progressBar1.Maximum = 100;
                            HelperClass.Show(lbmsg, item + " 安装中。。");
                            for (int j = 0; j < 50; j++)
                            {
                                HelperClass.Show(progressBar1, j + 1);
                                HelperClass.Show(label12, j + "%");
                            }

                            string[] cmd13 = new string[] { "start /WAIT " + soft + "\\" + hz + ".exe  /qn /s /S " };
                            HelperClass.Cmd(cmd13);
                            for (int i = 50; i < 80; i++)
                            {
                                HelperClass.Show(progressBar1, i + 1);
                                HelperClass.Show(label12, i + "%");
                            }
                            // Same two service steps for Tomcat8.
                            string[] cmd5 = new string[] { " sc config Tomcat8 start= auto>nul", "net start Tomcat8" };
                            HelperClass.Cmd(cmd5);
                            for (int i = 80; i < 100; i++)
                            {
                                HelperClass.Show(progressBar1, i + 1);
                                HelperClass.Show(label12, i + "%");
                            }
                            installed = true;
                            break;
                        #endregion
                        default:
                            break;

                    }
                }
                // As in Install64, this status is reached only when every item finished without
                // throwing.
                HelperClass.Show(label12, "100%");
                HelperClass.Show(lbmsg, "安装完成");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
