/*
 * Manages a Tomcat Windows service and the war packages deployed under it from one window. On load
 * it asks HelperClass for services matching Tomcat, picks a running one or else the first, trims
 * that service's path down to the install directory, and binds the project list into the grid. The
 * shared fields servername and serverpath feed every later action. Grid link cells back up,
 * restore, edit, delete or browse a package under serverpath plus webapps, and the buttons start,
 * stop, uninstall or re-sync through shell commands and helper calls. Install and uninstall rerun
 * the load handler to rebuild this state.
 */
using SelviTia.Helper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace SelviTia
{
    public class TomcatManaForm : Form
    {
        private Button btnsync;
        private Button btnaddwar;
        private DataGridViewLinkColumn btndel;
        private DataGridViewLinkColumn btnmod;
        private DataGridViewLinkColumn btnre;
        private DataGridViewLinkColumn btnbak;
        private DataGridViewLinkColumn proDns;
        private Button btnmodpord;
        private DataGridViewTextBoxColumn proName;
        private DataGridView dgwProjectList;
        private DataGridViewTextBoxColumn proNum;
        private Label label1;
        private Label lbpath;
        private Button btnstop;
        private Button btnstar;
        private Button btnUninstall;
        private Button btninstall;
        /// <summary>
        /// Service name quoted into every net start and net stop command and passed to
        /// RestartService; it is empty until a service is found.
        /// </summary>
        public string servername = string.Empty;
        /// <summary>
        /// After load this ends with a backslash, so callers append "webapps\" directly; empty
        /// means no usable install was found.
        /// </summary>
        public string serverpath = string.Empty; //搜索到Tomcat的安装路径
        /// <summary>
        /// Single helper instance behind the service lookups, path lookups and project-record
        /// calls; shell commands go through the static HelperClass.Cmd instead.
        /// </summary>
        private HelperClass hc = new HelperClass();
        private System.ComponentModel.IContainer components = null;
       
        public TomcatManaForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Also called directly with null arguments after install and uninstall, so it must not
        /// read sender or e. The no-service branch leaves lbpath and the grid as they are.
        /// </summary>
        private void TomcatManaForm_Load(object sender, EventArgs e)
        {
            #region
            this.btnUninstall.Enabled = true;
            this.btnmodpord.Enabled = true;
            this.btnsync.Enabled = true;
            this.btnaddwar.Enabled = true;
            //获取Tomcat服务，有两种服务名称Tomcat/Tomcat7 如果通过.exe安装的TomcatXX，如果bat命令行安装Tomcat
            List<string> arrayservice = hc.IsExistedService("Tomcat");
            if (arrayservice.Count == 0)
            {
                btnsync.Enabled = false; //同步项目 禁用
                btnaddwar.Enabled = false;//添加项目 禁用
                btnUninstall.Enabled = false;
                btnstar.Enabled = false;
                btnstop.Enabled = false;
                btnmodpord.Enabled = false;
            }
            else
            {
                bool tag = false;
                // Default choice, kept when no listed service is running.
                servername = arrayservice[0];
                // The first running service wins and ends the scan. If none is running, servername
                // stays the first service found and serverpath is its path.
                foreach (string item in arrayservice)
                {
                    // When no service is running the loop ends with the last service's path, which
                    // is why serverpath is fetched again below for servername.
                    serverpath = hc.GetServicePath(item);
                    bool isS = hc.IsServiceStart(item);
                    if (isS)
                    {
                        tag = true;
                        servername = item;
                        this.btnstar.Enabled = false;
                        this.btnstop.Enabled = true;
                        break;
                    }
                }
                if (!tag)
                {
                    serverpath = hc.GetServicePath(servername);
                    this.btnstar.Enabled = true;
                    this.btnstop.Enabled = false;
                }

                //Tomcat路径处理,将bin去掉
                int serverIndex;
                if (!string.IsNullOrEmpty(serverpath))
                {
                    // Example: "E:\CS\Tomcat8.0.53\bin\tomcat8.exe" gives index 18, and
                    // Substring(0, 19) keeps "E:\CS\Tomcat8.0.53\" with its trailing backslash. An
                    // unquoted path without "\bin" gives index -1 and an empty result.
                    serverIndex = serverpath.LastIndexOf("\\bin", StringComparison.OrdinalIgnoreCase);
                    if (serverpath.StartsWith("\""))
                    {
                        // A leading quote shifts every character by one, so starting at 1 with
                        // length serverIndex again ends just after the backslash before bin.
                        serverpath = serverpath.Substring(1, serverIndex);
                    }
                    else
                    {
                        serverpath = serverpath.Substring(0, serverIndex + 1);//bin文件夹前面的部分 “E:\CS\Tomcat8.0.53”webapp目录
                    }
                }

                //如果找到Tomcat路径，将此路径更改至Text
                this.lbpath.Text = serverpath;

                ///判断程序执行的目录是否存在tomcatpro.xml , 作用：防止用户误还项目时备份文件tomcatpro.xml被删除情况
                bool tag1 = File.Exists(Application.StartupPath + @"\tomcatpro.xml");
                // The record file in the startup folder is only created when missing, so an
                // existing one is never rebuilt here; the sync button does that on request.
                if (!tag1)
                {
                    hc.settomcatxml(serverpath);
                }

                //加载项目列表
                ProjectList();
            }
            #endregion
        }

        private void ProjectList()
        {
            // Only the designer columns appear; proNum, proName and proDns bind by
            // DataPropertyName, and the four action columns show their fixed link text.
            dgwProjectList.AutoGenerateColumns = false;
            dgwProjectList.DataSource = hc.GetProjectList();
        }

        private void dgwProjectList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header cell (index -1) is no war package's link.
                if (dgwProjectList.Rows.Count > 0 && e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    // Only link columns act; a click on the number or name column does nothing.
                    if (this.dgwProjectList.Columns[e.ColumnIndex].GetType() == typeof(DataGridViewLinkColumn))
                    {
                        var name = this.dgwProjectList.Columns[e.ColumnIndex].Name;//获取列名
                        // Reads the row through CurrentRow rather than e.RowIndex; a null cell
                        // value throws here and ends in the message box below.
                        var proDir = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["proName"].Value.ToString().Trim();//获取当前行war包名称
                        var proDns = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["proDns"].Value.ToString().Trim();//获取当前行war包DNS
                        if (name == "proDns")
                        {
                            System.Diagnostics.Process.Start("http://" + proDns + "/" + proDir + "/");
                        }
                        else if (name == "btnbak")
                        {
                            SiteBack fb = new SiteBack(proDir, serverpath + @"webapps\" + proDir);
                            fb.ShowDialog();
                            fb.Dispose();
                        }
                        else if (name == "btnre")
                        {
                            // The restore dialog takes the folder path first and the name second,
                            // the reverse of the backup dialog; the service is restarted whatever
                            // the dialog result.
                            RestoreForm rf = new RestoreForm(serverpath + @"webapps\" + proDir, proDir);
                            rf.ShowDialog();
                            rf.Dispose();
                            //还原完成后启动Tomcat服务
                            hc.RestartService(servername);
                        }
                        else if (name == "btnmod")
                        {
                            AddWarForm aw = new AddWarForm(proDir, proDns, serverpath + @"webapps\" + proDir + ".war");
                            var awDialog = aw.ShowDialog();
                            aw.Dispose();
                            // Unlike adding a package, a cancelled edit neither restarts the
                            // service nor reloads the list.
                            if (awDialog == DialogResult.OK)
                            {
                                hc.RestartService(servername);
                                ProjectList();
                            }
                        }
                        else if (name == "btndel")
                        {
                            if (MessageBox.Show("您确认要删除该war包文件吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                //删除war包及文件夹
                                string warname = serverpath + @"webapps\" + proDir + ".war"; //获取当前项目(war)绝对路径
                                // When the war file exists only it is removed; the expanded folder
                                // is deleted only when no war file is left.
                                if (File.Exists(warname))//如果项目war包存在
                                {
                                    File.Delete(warname);//删除此war包
                                }
                                else
                                {
                                    //删除war包时框架会自动生成同名的文件夹，如果企业版中解压后生成文件夹，也要一并删除
                                    DirectoryInfo directoryInfo = new DirectoryInfo(serverpath + "webapps\\" + proDir); //获取路径生成该类的新实例
                                    if (directoryInfo.Exists) //如果war包解压后文件夹存在
                                    {
                                        //递归删除共享目录
                                        DirectoryInfo[] dii = directoryInfo.GetDirectories();
                                        foreach (DirectoryInfo d in dii)
                                        {
                                            d.Delete(true);//递归删除子目录及文件
                                        }
                                        directoryInfo.Delete(true);//删除该文件夹
                                    }
                                }
                                // The record entry is dropped even if neither the war nor the
                                // folder existed, and the list is rebuilt from the records.
                                hc.DeltomcatXml(proDir);
                                ProjectList();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the branches above, including those from the dialogs, ends
                // here as a plain message.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void btnsync_Click(object sender, EventArgs e)
        {
            // An empty serverpath would build a relative "webapps\" path, so these actions stop
            // first.
            if (string.IsNullOrEmpty(serverpath))
            {
                MessageBox.Show("您还未安装Tomcat或服务未开启", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string message = hc.synctomcatxml(serverpath);
            // Only this exact success text reloads the list; any other returned text is shown as
            // an error.
            if (message == "同步成功")
            {
                ProjectList();
            }
            else
            {
                MessageBox.Show(message);
            }
        }

        //添加war包
        private void btnaddwar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(serverpath))
            {
                MessageBox.Show("您还未安装Tomcat或服务未开启", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string savepath = serverpath + @"webapps\";
            AddWarForm bs = new AddWarForm(savepath);
            // The dialog result is ignored: the service is restarted and the list reloaded even if
            // the user cancelled.
            bs.ShowDialog();
            bs.Dispose();
            //关闭tomcat在启动服务，以加载应用程序
            hc.RestartService(servername);
            ProjectList();
        }

        //安装Tomcat
        private void btninstall_Click(object sender, EventArgs e)
        {
            #region
            JdkAndTomcatInstall JATI = new JdkAndTomcatInstall();
            JATI.ShowDialog();
            JATI.Dispose();
            // The flag is read after Dispose; on success the whole load logic reruns to find the
            // new service.
            if (JATI.installed)
            {
                TomcatManaForm_Load(null, null);
            }
            #endregion
        }

        //删除Tomcat
        private void btnUninstall_Click(object sender, EventArgs e)
        {
            #region
            try
            {
                if (MessageBox.Show(@"卸载后Tomcat中war包数据将一并删除,您确认要卸载Tomcat吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    //停服务，要判断是点击bat安装的还是exe安装的
                    bool unbat = File.Exists(serverpath + @"Uninstall.exe");
                    string unexepath = serverpath + @"Uninstall.exe";
                    string delepath = serverpath; //Tomcat.exe卸载成功，Tomcat文件夹还存在，此时强制删除
                    if (serverpath.IndexOf(" ") >= 0)
                    {
                        // Example: "C:\Program Files\Tomcat 8\" becomes " "C:\Program Files\Tomcat
                        // 8\Uninstall.exe"" so the space does not split the command.
                        unexepath = " " + "\"" + serverpath + @"Uninstall.exe" + "\"";//去掉路径中间的空格，加个双引号

                        var serverpre = serverpath.Substring(0, serverpath.IndexOf(@"\") + 1);
                        var serverlats = serverpath.TrimEnd('\\').Substring(serverpath.IndexOf(@"\") + 1);
                        delepath = serverpre + "\"" + serverlats + "\"";
                    }
                    if (unbat)//exe文件卸载
                    {
                        // Stops the service, then force-kills its process by the lower-cased
                        // service name, e.g. "Tomcat8" becomes "tomcat8.exe", before running the
                        // uninstaller silently for that service name.
                        string[] cmdStringA = { @"net stop " + "\"" + servername + "\"", @"taskkill /im " + "\"" + servername.ToLower() + ".exe" + "\"" + " /f" };
                        HelperClass.Cmd(cmdStringA);

                        string[] cmdString = { unexepath + " /qn /s /S " + "-ServiceName=" + servername };
                        HelperClass.Cmd(cmdString);
                    }
                    else
                    {
                        string[] cmdString = { @"net stop " + "\"" + servername + "\"", "\"" + serverpath + @"bin\service.bat"" remove>nul" }; //>nul 去掉命令行中显示的提示语句
                        HelperClass.Cmd(cmdString);
                    }

                    // Gives the stop and removal commands two seconds before the registration
                    // check below.
                    System.Threading.Thread.Sleep(2000);//睡眠2秒 防止报错。
                    // A service still registered was not removed: its folder stays.
                    if (hc.ServiceIsExisted(servername))
                    {
                        MessageBox.Show("卸载失败！");
                        return;
                    }
                    System.Windows.Forms.MessageBox.Show("卸载成功！");

                    // The folder and its war packages go only after the service is confirmed gone.
                    hc.DeleteDirectory(serverpath.TrimEnd('\\')); //删除Tomcat目录

                    // Load's no-service branch does not touch the label, grid or fields, so they
                    // are reset here before it runs and disables the buttons.
                    File.Delete(Application.StartupPath + @"\tomcatpro.xml");
                    servername = string.Empty;
                    serverpath = string.Empty;
                    dgwProjectList.DataSource = null;
                    lbpath.Text = "服务器中未安装Tomcat服务，请安装。";
                    TomcatManaForm_Load(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            #endregion
        }

        //启动Tomcat
        private void btnstar_Click(object sender, EventArgs e)
        {
            #region
            try
            {
                // The buttons flip once Cmd returns without throwing; an exception leaves them
                // unchanged and is ignored.
                string[] cmdString = { "net start " + "\"" + servername + "\"" };
                HelperClass.Cmd(cmdString);
                this.btnstar.Enabled = false;
                this.btnstop.Enabled = true;
            }
            catch
            { }
            #endregion
        }

        //停止Tomcat
        private void btnstop_Click(object sender, EventArgs e)
        {
            #region
            try
            {
                // Same pattern as start: the buttons flip once Cmd returns, and an exception is
                // swallowed with the buttons unchanged.
                string[] cmdString = { "net stop " + "\"" + servername + "\"" };
                HelperClass.Cmd(cmdString);
                this.btnstar.Enabled = true;
                this.btnstop.Enabled = false;
            }
            catch
            { }
            #endregion
        }

        private void btnmodpord_Click(object sender, EventArgs e)
        {
            ModTomcatPort mtp = new ModTomcatPort(serverpath,servername);
            mtp.ShowDialog();
            mtp.Dispose();
            // The dialog's state flag, read after Dispose, decides whether the project list is
            // reloaded.
            if (mtp.state)
            {
                ProjectList();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region WinForm 生成代码

        /// <summary>
        /// Designer layout; the column Name values set here are the strings the cell-click handler
        /// matches, and the Load event is wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TomcatManaForm));
            this.btnsync = new System.Windows.Forms.Button();
            this.btnaddwar = new System.Windows.Forms.Button();
            this.btndel = new System.Windows.Forms.DataGridViewLinkColumn();
            this.btnmod = new System.Windows.Forms.DataGridViewLinkColumn();
            this.btnre = new System.Windows.Forms.DataGridViewLinkColumn();
            this.btnbak = new System.Windows.Forms.DataGridViewLinkColumn();
            this.proDns = new System.Windows.Forms.DataGridViewLinkColumn();
            this.btnmodpord = new System.Windows.Forms.Button();
            this.proName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgwProjectList = new System.Windows.Forms.DataGridView();
            this.proNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.lbpath = new System.Windows.Forms.Label();
            this.btnstop = new System.Windows.Forms.Button();
            this.btnstar = new System.Windows.Forms.Button();
            this.btnUninstall = new System.Windows.Forms.Button();
            this.btninstall = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgwProjectList)).BeginInit();
            // The columns join the grid before their link colours are set (Mono's link column needs its grid for that).
            this.dgwProjectList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.proNum,
            this.proName,
            this.proDns,
            this.btnbak,
            this.btnre,
            this.btnmod,
            this.btndel});
            this.SuspendLayout();
            // 
            // btnsync
            // 
            this.btnsync.Location = new System.Drawing.Point(516, 368);
            this.btnsync.Name = "btnsync";
            this.btnsync.Size = new System.Drawing.Size(105, 34);
            this.btnsync.TabIndex = 19;
            this.btnsync.Text = "同步项目";
            this.btnsync.UseVisualStyleBackColor = true;
            this.btnsync.Click += new System.EventHandler(this.btnsync_Click);
            // 
            // btnaddwar
            // 
            this.btnaddwar.Location = new System.Drawing.Point(638, 367);
            this.btnaddwar.Name = "btnaddwar";
            this.btnaddwar.Size = new System.Drawing.Size(114, 35);
            this.btnaddwar.TabIndex = 17;
            this.btnaddwar.Text = "添加项目war包";
            this.btnaddwar.UseVisualStyleBackColor = true;
            this.btnaddwar.Click += new System.EventHandler(this.btnaddwar_Click);
            // 
            // btndel
            // 
            this.btndel.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.btndel.DefaultCellStyle = dataGridViewCellStyle1;
            this.btndel.HeaderText = "删除";
            this.btndel.LinkColor = System.Drawing.Color.DodgerBlue;
            this.btndel.Name = "btndel";
            this.btndel.ReadOnly = true;
            this.btndel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.btndel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.btndel.Text = "删除";
            this.btndel.UseColumnTextForLinkValue = true;
            this.btndel.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.btndel.Width = 60;
            // 
            // btnmod
            // 
            this.btnmod.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.btnmod.DefaultCellStyle = dataGridViewCellStyle2;
            this.btnmod.HeaderText = "修改";
            this.btnmod.LinkColor = System.Drawing.Color.DodgerBlue;
            this.btnmod.Name = "btnmod";
            this.btnmod.ReadOnly = true;
            this.btnmod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.btnmod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.btnmod.Text = "修改";
            this.btnmod.UseColumnTextForLinkValue = true;
            this.btnmod.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.btnmod.Width = 60;
            // 
            // btnre
            // 
            this.btnre.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.btnre.DefaultCellStyle = dataGridViewCellStyle3;
            this.btnre.HeaderText = "还原";
            this.btnre.LinkColor = System.Drawing.Color.DodgerBlue;
            this.btnre.Name = "btnre";
            this.btnre.ReadOnly = true;
            this.btnre.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.btnre.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.btnre.Text = "还原";
            this.btnre.UseColumnTextForLinkValue = true;
            this.btnre.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.btnre.Width = 60;
            // 
            // btnbak
            // 
            this.btnbak.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.btnbak.DefaultCellStyle = dataGridViewCellStyle4;
            this.btnbak.HeaderText = "备份";
            this.btnbak.LinkColor = System.Drawing.Color.DodgerBlue;
            this.btnbak.Name = "btnbak";
            this.btnbak.ReadOnly = true;
            this.btnbak.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.btnbak.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.btnbak.Text = "备份";
            this.btnbak.UseColumnTextForLinkValue = true;
            this.btnbak.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.btnbak.Width = 60;
            // 
            // proDns
            // 
            this.proDns.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.proDns.DataPropertyName = "proDns";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.proDns.DefaultCellStyle = dataGridViewCellStyle5;
            this.proDns.HeaderText = "域名";
            this.proDns.LinkColor = System.Drawing.Color.DodgerBlue;
            this.proDns.Name = "proDns";
            this.proDns.ReadOnly = true;
            this.proDns.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.proDns.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.proDns.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.proDns.Width = 260;
            // 
            // btnmodpord
            // 
            this.btnmodpord.Location = new System.Drawing.Point(615, 422);
            this.btnmodpord.Name = "btnmodpord";
            this.btnmodpord.Size = new System.Drawing.Size(123, 38);
            this.btnmodpord.TabIndex = 18;
            this.btnmodpord.Text = "修改Tomcat端口号";
            this.btnmodpord.UseVisualStyleBackColor = true;
            this.btnmodpord.Click += new System.EventHandler(this.btnmodpord_Click);
            // 
            // proName
            // 
            this.proName.DataPropertyName = "proName";
            this.proName.HeaderText = "war包名称";
            this.proName.Name = "proName";
            this.proName.ReadOnly = true;
            this.proName.Width = 150;
            // 
            // dgwProjectList
            // 
            this.dgwProjectList.AllowUserToAddRows = false;
            this.dgwProjectList.AllowUserToDeleteRows = false;
            this.dgwProjectList.BackgroundColor = System.Drawing.Color.White;
            this.dgwProjectList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwProjectList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgwProjectList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwProjectList.Location = new System.Drawing.Point(19, 24);
            this.dgwProjectList.MultiSelect = false;
            this.dgwProjectList.Name = "dgwProjectList";
            this.dgwProjectList.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwProjectList.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgwProjectList.RowHeadersVisible = false;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            this.dgwProjectList.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgwProjectList.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgwProjectList.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            this.dgwProjectList.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgwProjectList.RowTemplate.Height = 23;
            this.dgwProjectList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwProjectList.Size = new System.Drawing.Size(733, 337);
            this.dgwProjectList.TabIndex = 16;
            this.dgwProjectList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwProjectList_CellClick);
            // 
            // proNum
            // 
            this.proNum.DataPropertyName = "proNum";
            this.proNum.HeaderText = "序号";
            this.proNum.Name = "proNum";
            this.proNum.ReadOnly = true;
            this.proNum.Width = 80;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 378);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 15;
            this.label1.Text = "Tomcat安装路径：";
            // 
            // lbpath
            // 
            this.lbpath.AutoSize = true;
            this.lbpath.Location = new System.Drawing.Point(130, 379);
            this.lbpath.Name = "lbpath";
            this.lbpath.Size = new System.Drawing.Size(209, 12);
            this.lbpath.TabIndex = 14;
            this.lbpath.Text = "服务器中未安装Tomcat服务，请安装。";
            // 
            // btnstop
            // 
            this.btnstop.Location = new System.Drawing.Point(469, 422);
            this.btnstop.Name = "btnstop";
            this.btnstop.Size = new System.Drawing.Size(114, 38);
            this.btnstop.TabIndex = 13;
            this.btnstop.Text = "停止Tomcat";
            this.btnstop.UseVisualStyleBackColor = true;
            this.btnstop.Click += new System.EventHandler(this.btnstop_Click);
            // 
            // btnstar
            // 
            this.btnstar.Location = new System.Drawing.Point(317, 423);
            this.btnstar.Name = "btnstar";
            this.btnstar.Size = new System.Drawing.Size(114, 38);
            this.btnstar.TabIndex = 12;
            this.btnstar.Text = "启动Tomcat";
            this.btnstar.UseVisualStyleBackColor = true;
            this.btnstar.Click += new System.EventHandler(this.btnstar_Click);
            // 
            // btnUninstall
            // 
            this.btnUninstall.Location = new System.Drawing.Point(165, 422);
            this.btnUninstall.Name = "btnUninstall";
            this.btnUninstall.Size = new System.Drawing.Size(114, 38);
            this.btnUninstall.TabIndex = 11;
            this.btnUninstall.Text = "卸载Tomcat";
            this.btnUninstall.UseVisualStyleBackColor = true;
            this.btnUninstall.Click += new System.EventHandler(this.btnUninstall_Click);
            // 
            // btninstall
            // 
            this.btninstall.Location = new System.Drawing.Point(19, 422);
            this.btninstall.Name = "btninstall";
            this.btninstall.Size = new System.Drawing.Size(114, 38);
            this.btninstall.TabIndex = 10;
            this.btninstall.Text = "安装Tomcat";
            this.btninstall.UseVisualStyleBackColor = true;
            this.btninstall.Click += new System.EventHandler(this.btninstall_Click);
            // 
            // TomcatManaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(769, 483);
            this.Controls.Add(this.btnsync);
            this.Controls.Add(this.btnaddwar);
            this.Controls.Add(this.btnmodpord);
            this.Controls.Add(this.dgwProjectList);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbpath);
            this.Controls.Add(this.btnstop);
            this.Controls.Add(this.btnstar);
            this.Controls.Add(this.btnUninstall);
            this.Controls.Add(this.btninstall);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "TomcatManaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tomcat 站点管理";
            this.Load += new System.EventHandler(this.TomcatManaForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgwProjectList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
