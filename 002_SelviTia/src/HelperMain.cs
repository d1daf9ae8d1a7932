/*
 * Runs the main window of a server management tool. On load it either sends the user to the
 * KeyInstall dialog and closes, or checks a remote update file, hides menu items by IIS version,
 * lists the sites and starts two timers. A one-shot timer then finishes startup on the window's
 * thread: the cloud tab, the desktop marker, the notice download, reminders and an installer
 * rename. After that, timer2 rotates the downloaded notice through the shared ntipsadds and i
 * fields. Tab changes reload the selected tab's grid by matching its title text, and the create
 * buttons and grid link cells open dialogs and then refresh the matching grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelviTia.ListClass;
using SelviTia.Properties;
using System.IO;
using SelviTia.Helper;
using System.Xml;
using System.Threading;
using System.Diagnostics;
using System.Media;
using Microsoft.Win32;

namespace SelviTia
{
    public partial class HelperMain : Form
    {
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem iIS管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ResetIIS;
        private System.Windows.Forms.ToolStripMenuItem ResetFZ;
        private System.Windows.Forms.ToolStripMenuItem ResetMySQL;
        private System.Windows.Forms.ToolStripMenuItem 安全设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 常用工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于我们ToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.ToolStripMenuItem ModPort;
        private System.Windows.Forms.ToolStripMenuItem IISBackRe;
        private System.Windows.Forms.ToolStripMenuItem OpenIIS;
        private System.Windows.Forms.ToolStripMenuItem FTPMana;
        private System.Windows.Forms.ToolStripMenuItem ClearC;
        private System.Windows.Forms.ToolStripMenuItem SeeProgress;
        private System.Windows.Forms.ToolStripMenuItem AboutUs;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiBackup;
        private System.Windows.Forms.ToolStripMenuItem tsmiReduction;
        private System.Windows.Forms.ToolStripMenuItem tsmiModify;
        private System.Windows.Forms.ToolStripMenuItem tsmiStop;
        private System.Windows.Forms.ToolStripMenuItem tsmiRestart;
        private System.Windows.Forms.ToolStripMenuItem tsmiStart;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenIIS;
        private System.Windows.Forms.ToolStripMenuItem tsmiPower;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.ToolStripMenuItem SecuritySet;
        private System.Windows.Forms.ToolStripMenuItem ModMySQLRoot;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem NewVersions;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.DataGridView dataGridView5;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Columns of dataGridView1. dataGridView1_CellClick reads cells by the names "dbName" and
        /// "userName" and branches on the link column names "mod", "bak", "re" and "del", so
        /// renaming these columns in the designer changes what that handler does.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dbNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn dbName;
        private System.Windows.Forms.DataGridViewTextBoxColumn userName;
        private System.Windows.Forms.DataGridViewTextBoxColumn userPwd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dbPath;
        private System.Windows.Forms.DataGridViewLinkColumn mod;
        private System.Windows.Forms.DataGridViewLinkColumn bak;
        private System.Windows.Forms.DataGridViewLinkColumn re;
        private System.Windows.Forms.DataGridViewLinkColumn del;
        /// <summary>
        /// Columns of dataGridView2, each carrying the suffix 1. dataGridView2_CellClick reads
        /// "dbName1" and "userName1" and branches on "mod1", "bak1", "re1" and "del1".
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dbNum1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dbName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn userName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn userPwd1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dbPath1;
        private System.Windows.Forms.DataGridViewLinkColumn mod1;
        private System.Windows.Forms.DataGridViewLinkColumn bak1;
        private System.Windows.Forms.DataGridViewLinkColumn re1;
        private System.Windows.Forms.DataGridViewLinkColumn del1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ftpNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ftpName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ftpPwd;
        private System.Windows.Forms.DataGridViewTextBoxColumn ftpPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn ftpQX;
        private System.Windows.Forms.DataGridViewLinkColumn ftpmod;
        private System.Windows.Forms.DataGridViewLinkColumn ftpdel;
        /// <summary>
        /// Rotates the notice text. HelperMain_Load enables it with a 5000 ms interval only after
        /// the site list has been shown, and its Tick handler rereads tipnew.xml on every tick.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolStripMenuItem setupRewrite;
        private System.Windows.Forms.ToolStripMenuItem setupNet35;
        private System.Windows.Forms.ToolStripMenuItem setupGZip;
        private System.Windows.Forms.ToolStripMenuItem setupSqlServer;
        private System.Windows.Forms.PictureBox btnCrtSite;
        private System.Windows.Forms.PictureBox btnCrtMySQL;
        private System.Windows.Forms.PictureBox btnCrtMSSQL;
        private System.Windows.Forms.PictureBox btnCrtFTP;
        private System.Windows.Forms.PictureBox btnHJPZ;
        private System.Windows.Forms.LinkLabel TBSite;
        /// <summary>
        /// Holds the cloud storage grid. It is shown or hidden by setting its Parent to tabControl1
        /// or to null, not through a visibility flag.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Button BatchRemove;
        private System.Windows.Forms.DataGridView spaceMana;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btndilatation;
        private System.Windows.Forms.Label labspace;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labKJNum;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn spaceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn spaceState;
        private System.Windows.Forms.DataGridViewLinkColumn spdel;
        private System.Windows.Forms.DataGridViewTextBoxColumn siteNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn siteName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn phpVersions;
        private System.Windows.Forms.DataGridViewTextBoxColumn sitePort;
        private System.Windows.Forms.DataGridViewLinkColumn siteDns;
        private System.Windows.Forms.DataGridViewTextBoxColumn siteDnsList;
        private System.Windows.Forms.DataGridViewLinkColumn sitePath1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dueDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn siteState;
        private System.Windows.Forms.DataGridViewLinkColumn isOpen;
        private System.Windows.Forms.DataGridViewTextBoxColumn ftpType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ftpPwd1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sid;
        private System.Windows.Forms.DataGridViewTextBoxColumn emaildz;
        private System.Windows.Forms.DataGridViewTextBoxColumn emailtype;
        private System.Windows.Forms.LinkLabel llbrefresh;
        private System.Windows.Forms.ToolStripMenuItem 配置云存储ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新增编辑邮件模板ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem copypwd;
        private System.Windows.Forms.ToolStripMenuItem copyname;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rdDomain;
        private System.Windows.Forms.RadioButton rdsite;
        private System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnShowAll;
        private System.Windows.Forms.ToolStripMenuItem IISJK;
        private System.Windows.Forms.ToolStripMenuItem tomcatmana;
        private System.Windows.Forms.ToolStripMenuItem apachemana;
        private System.Windows.Forms.ToolStripMenuItem nginxmana;
        private System.Windows.Forms.Button btnbrowse;
        private System.Windows.Forms.TextBox txtpath;
        private System.Windows.Forms.ComboBox combtime;
        private System.Windows.Forms.TextBox txtsitelist;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ckbyu;
        private System.Windows.Forms.CheckBox ckbla;
        private System.Windows.Forms.TabControl RuletabCon;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.DataGridView dgvday;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.DataGridView dgvweek;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.DataGridView dgvmonth;
        private System.Windows.Forms.Button btnback;
        private System.Windows.Forms.Button btnsaverule;
        private System.Windows.Forms.CheckBox ckbno;
        private System.Windows.Forms.CheckBox ckbok;
        private System.Windows.Forms.ComboBox cmbdata;
        private System.Windows.Forms.ComboBox cmbpl;
        private System.Windows.Forms.Button btnselect;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.LinkLabel llbrulep;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn siteName;
        private System.Windows.Forms.DataGridViewTextBoxColumn backDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn backTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn backType;
        private System.Windows.Forms.DataGridViewLinkColumn modrule;
        private System.Windows.Forms.DataGridViewLinkColumn delrule;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn siteName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn backDate1;
        private System.Windows.Forms.DataGridViewTextBoxColumn backTime1;
        private System.Windows.Forms.DataGridViewTextBoxColumn backType1;
        private System.Windows.Forms.DataGridViewLinkColumn modrule1;
        private System.Windows.Forms.DataGridViewLinkColumn delrule1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn siteName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn backDate2;
        private System.Windows.Forms.DataGridViewTextBoxColumn backTime2;
        private System.Windows.Forms.DataGridViewTextBoxColumn backType2;
        private System.Windows.Forms.DataGridViewLinkColumn modrule2;
        private System.Windows.Forms.DataGridViewLinkColumn delrule2;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.DataGridView dgvNetFw;
        private System.Windows.Forms.LinkLabel llbaddport;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DataGridViewTextBoxColumn fwNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn fwName;
        private System.Windows.Forms.DataGridViewTextBoxColumn fwPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn fwCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn fwPattern;
        private System.Windows.Forms.DataGridViewLinkColumn delFwPort;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox chkclose;
        private System.Windows.Forms.CheckBox chkopen;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ToolStripMenuItem TrojanScan;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem smcopyname;
        private System.Windows.Forms.ToolStripMenuItem smcopypwd;
        private System.Windows.Forms.ContextMenuStrip sqlservercms;
        private System.Windows.Forms.ToolStripMenuItem copysqlsname;
        private System.Windows.Forms.ToolStripMenuItem copysqlspwd;

        /// <summary>
        /// The one helper instance behind every list, service check, delete and click-counter call
        /// in this form; it lives as long as the form.
        /// </summary>
        private SelviTia.Helper.HelperClass hc = new SelviTia.Helper.HelperClass();
        
        
        private Commons.Cloud.CloudUtil cu = new Commons.Cloud.CloudUtil();

        
        /// <summary>
        /// Link of the notice currently shown in linkLabel1. startupTimer_Elapsed and timer2_Tick
        /// write it, and linkLabel1_LinkClicked reads it; it stays empty until a notice has loaded,
        /// and an empty value opens nothing.
        /// </summary>
        private string ntipsadds = string.Empty;
        /// <summary>
        /// Number of notice parts timer2_Tick has already shown. It counts up from 0 to the number
        /// of '@'-separated parts and is then reset to 0.
        /// </summary>
        public int i = 0;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only builds the controls; all loading starts in HelperMain_Load.
        /// </summary>
        public HelperMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Startup entry point. If checkNoInstallIIS returns anything other than "YN", the method
        /// returns before either timer is started, so the notice, the cloud tab setup, the desktop
        /// marker and the installer rename never run.
        /// </summary>
        private void HelperMain_Load(object sender, EventArgs e)
        {
            // The tiles stay in front of the header strip they sit on (Mono stacks the strip over them otherwise).
            foreach (Control tile in new Control[] { pictureBox2, btnCrtSite, btnCrtMySQL, btnCrtMSSQL, btnCrtFTP, btnHJPZ })
            {
                tile.BringToFront();
            }
             
            // A non-empty list from extInstall sends the user to the KeyInstall dialog, and the
            // main form closes once that dialog is dismissed, whatever its result.
            if (hc.extInstall().Count > 0)
            {
                KeyInstall igs = new KeyInstall();
                igs.ShowDialog();
                igs.Dispose();
                this.Close();
            }
            else
            {
 

                // Any failure in this block, such as no network or a missing node (xn is null and
                // throws), lands in the empty catch: NewVersions stays visible and updateTool is
                // not called.
                try {

                    string strPath = "http://updates.example//update//update.xml";
                    XmlDocument xmlDoc = new XmlDocument();
                    // With a null resolver, loading does not fetch any external DTD or entity that
                    // the update file refers to.
                    xmlDoc.XmlResolver = null;
                    using (XmlReader updateReader = XmlReader.Create(strPath))
                    {
                        xmlDoc.Load(updateReader);
                    }
                    // The version is read from the 新版本 child of the first 软件更新 element found
                    // anywhere in the document.
                    XmlNode xn = xmlDoc.SelectSingleNode("//软件更新");
                    string newnum = xn.SelectSingleNode("新版本").InnerText;

                    // This is a plain string comparison, not a numeric one: an exact match hides
                    // the NewVersions item, and any other text, such as "3.60", calls updateTool.
                    if (newnum == "3.67")
                    {
                        NewVersions.Visible = false;
                    }
                    else {
                        updateTool();
                    }
                } catch { }


                // SecuritySet stays visible only when GetIISVersion returns exactly 6; a null
                // result or any other version hides it.
                int? iisVersion = hc.GetIISVersion();
                if (iisVersion != 6
                    || !iisVersion.HasValue)
                {
                    SecuritySet.Visible = false;
                }
                // Only the result "YN" lists the sites and goes on to start the timers; any other
                // code returns at once.
                string ccode=hc.checkNoInstallIIS();
                if (ccode == "YN")
                    SiteList();
                else
                    return;
                timer2.Enabled = true;
                timer2.Interval = 5000;

                try
                {
                    // A 500 ms one-shot timer runs the rest of startup after HelperMain_Load has
                    // returned, instead of inside it.
                    System.Timers.Timer aTimer = new System.Timers.Timer(500);
                    aTimer.Elapsed += new System.Timers.ElapsedEventHandler(startupTimer_Elapsed);
                    // With AutoReset false, startupTimer_Elapsed runs exactly once per load.
                    aTimer.AutoReset = false;//false执行一次,true执行多次
                    // startupTimer_Elapsed writes to the controls: it runs on the window's thread (Mono's painting breaks
                    // on writes from another thread).
                    aTimer.SynchronizingObject = this;
                    aTimer.Enabled = true;
                }
                catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            }

        }
        /// <summary>
        /// Second stage of startup, run once. In order, it sets the cloud tab, writes the desktop
        /// marker, shows the current time, fetches and shows the first notice, arms the reminders
        /// and the image cloud service, and then swaps in a pending uninstaller.
        /// </summary>
        public void startupTimer_Elapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            // The timer runs this handler on the window's thread (its SynchronizingObject), so the
            // control writes below need no Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;
           //云储存  
           if (hc.readcloud() != "0") {
               // A readcloud result other than "0" removes the cloud storage tab, and "0" attaches
               // it to tabControl1. spaceManaList can change this again later, based on
               // readcloudPara.
               tabPage6.Parent = null;
           }
           else
           {
               tabPage6.Parent = this.tabControl1;

           }
           desktop();
            try
            {
                // Set once at this point, using the local time in the current culture's format.
                label1.Text = "当前系统时间：" + DateTime.Now.ToString();
            }
            catch { }
             // The old notice file is deleted before the download, so a failed download leaves no
             // stale notice: the File.Exists check below then skips parsing, and timer2_Tick finds
             // no file either.
             string f = Application.StartupPath + "\\tipnew.xml";
            try {
                if (File.Exists(f)) File.Delete(f);
                hc.NetDownloadFile("http://updates.example//update//tipnew.xml", 10000, f);
            }
            catch { }
            if (File.Exists(f))
            {
                // The reader expects the root element, then 内容, then 链接, in that order. Any other
                // layout throws, and because only a finally follows, the exception leaves this
                // method and the reminder, cloud and installer steps below are skipped.
                System.Xml.XmlReader reader = XmlReader.Create(f);
                try
                {
                    reader.ReadStartElement("景安公告");
                    string str1 = reader.ReadElementString("内容");
                    string str2 = reader.ReadElementString("链接");
                    // Only the first '@'-separated part is shown here. For example, content
                    // "A@B@C" with links "x@y@z" shows A and links to x, and timer2_Tick then
                    // cycles through the parts.
                    linkLabel1.Text = str1.Split('@')[0].ToString();
                    ntipsadds = str2.Split('@')[0].ToString();
                    reader.ReadEndElement();
                    reader.Close();
                }
                finally
                {
                    if (reader != null) ((IDisposable)reader).Dispose();
                }
            }

            setAutoRemind(0);
            hc.initImageCloudService();
            //备份覆盖
            if (File.Exists("un.exe"))
            {
                try
                {
                    // Paths are relative to the current directory, and nothing is renamed unless
                    // both un.exe and unins000.exe exist. The order matters because ren fails when
                    // the target name already exists: the current unins000 exe and dat pair moves
                    // to unins001 first, and then un.exe takes the freed unins000.exe name. Each
                    // rename is a separate Cmd call.
                    if (File.Exists("unins000.exe"))
                    {
                        string[] cmdStr1 = { "ren unins000.exe unins001.exe" };
                        Cmd(cmdStr1);
                        string[] cmdStr2 = { "ren unins000.dat unins001.dat" };
                        Cmd(cmdStr2);
                        string[] cmdStr3 = { "ren un.exe unins000.exe" };
                        Cmd(cmdStr3);
                    }

                }
                catch { }


            }
        }

        /// <summary>
        /// The body runs only while desktop.txt is absent from the current directory. The file,
        /// which holds the desktop folder path, is the marker that skips this step on later starts.
        /// setClick(2, 0) runs only after the file has been written, and exceptions from either
        /// step are swallowed.
        /// </summary>
        private void desktop() {
         //创建桌面快键方法
            if (!File.Exists("desktop.txt"))
            {
                try
                {
                    string fdpath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    using (StreamWriter sw = File.AppendText("desktop.txt"))
                    {
                        sw.Write(fdpath);
                        sw.Close();
                    }
                    hc.setClick(2, 0);
                }
                catch
                {

                }

            }

        }
        //公告
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens only absolute http or https links; an empty or malformed ntipsadds, or any
            // other scheme, is ignored without a message.
            Uri link;
            if (Uri.TryCreate(ntipsadds, UriKind.Absolute, out link)
                && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(link.AbsoluteUri);
            }
        }
        //滚动
        private void timer2_Tick(object sender, EventArgs e)
        {
            // The file is reread on every tick rather than cached, so the rotation follows
            // whatever startupTimer_Elapsed last downloaded; every exception, including one from a
            // missing element, is swallowed.
            try
            {
                if (File.Exists(Application.StartupPath + "\\tipnew.xml"))
                {
                    string str1, str2;
                    // Closed also when a read throws on a notice of another layout.
                    using (System.Xml.XmlReader reader = XmlReader.Create(Application.StartupPath + "\\tipnew.xml"))
                    {
                        reader.ReadStartElement("景安公告");
                        str1 = reader.ReadElementString("内容");
                        str2 = reader.ReadElementString("链接");
                        reader.ReadEndElement();
                    }
                    string[] str1s = str1.Split('@');
                    string[] str2s = str2.Split('@');

                    // With three parts, successive ticks show parts 0, 1 and 2. The next tick only
                    // resets i to 0 and leaves part 2 on screen, and the one after shows part 0
                    // again, which startupTimer_Elapsed had already shown. If 链接 has fewer parts
                    // than 内容, str2s[i - 1] throws after the text has been set, and the previous
                    // link is kept.
                    if (i < str1s.Length)
                    {
                        i++;
                        linkLabel1.Text = str1s[i - 1];
                        ntipsadds = str2s[i - 1];
                    }
                    else
                        i = 0;

                }
            }

            catch{ }

        }

        //列表展示方法
        #region
        private void SiteList() {
           
            // With AutoGenerateColumns off, only the designer's columns appear, filled through
            // their DataPropertyName; each list method sets this before binding.
            dataGridView5.AutoGenerateColumns = false;
            dataGridView5.DataSource = hc.GetSiteList();
        }

        private void MySQLList()
        {
            dataGridView1.AutoGenerateColumns = false;
            // Both failure paths bind an empty list, so the grid is cleared instead of keeping
            // rows from an earlier load.
            if (!hc.ServiceIsExisted("mysql"))
            {
               
                List<MySQLList> list = new List<MySQLList>();
                dataGridView1.DataSource = list;
                MessageBox.Show("未检测到安装MySQL，请及时进行安装。");
            }
            else
            {
                // An empty root password offers the PZRoot dialog and then reads the password
                // again; the list loads only if a password has been stored by then. Import and
                // export are enabled once a list has loaded with a password, and nothing here
                // disables them again.
                string root = hc.getRoot();
                if (string.IsNullOrEmpty(root))
                {
                    List<MySQLList> list = new List<MySQLList>();
                    dataGridView1.DataSource = list;
                    if (MessageBox.Show("您的root密码还未配置,是否前去配置？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        PZRoot pr = new PZRoot();
                        pr.ShowDialog();
                        pr.Dispose();
                        root = hc.getRoot();
                        if (!string.IsNullOrEmpty(root))
                        {
                            dataGridView1.DataSource = hc.GetMySqlList("root", root);
                            btnImport.Enabled = true;
                            btnExport.Enabled = true;
                        }
                    }
                }
                else
                {
                    dataGridView1.DataSource = hc.GetMySqlList("root", root);
                    btnImport.Enabled = true;
                    btnExport.Enabled = true;
                }

            }
        }

        private void NetFwList()
        {
            dgvNetFw.AutoGenerateColumns = false;
            var firewalls = hc.GetFirewallManager();
            // Exactly one of the two check boxes is set; its CheckedChanged handler clears the other.
            if (firewalls)
            { chkopen.Checked = true; }
            else
            {
                chkclose.Checked = true;
            }
            
             // The exception-port list is loaded whatever the firewall state.
             dgvNetFw.DataSource = hc.NetFwExPortList();
        }

        private void MSSQLList()
        {
            dataGridView2.AutoGenerateColumns = false;
            dataGridView2.DataSource = hc.GetMSSqlList();
        }

        /// <summary>
        /// ftype follows FTPType: 1 gives the tab the FileZilla Server title and 2 the MSFTP title,
        /// and any other value keeps the current title. Both titles keep "FTP", which
        /// tabControl1_SelectedIndexChanged matches on.
        /// </summary>
        private void FTPList(int ftype, int code = 0)
        {
            dataGridView3.AutoGenerateColumns = false;
            dataGridView3.DataSource = hc.GetFTPUserList(ftype);
            if (ftype == 1)
            {
                tabPage4.Text = "  FTP管理(FileZilla Server)  ";
            }
            else if (ftype == 2)
            {
                tabPage4.Text = "  FTP管理(MSFTP)  ";
            }
        }
        /// <summary>
        /// 备份规则页面展示
        /// </summary>
        private void BackList() {
            // Both combo boxes are reset to their first entry every time the tab is shown, so
            // earlier picks are lost. Only dgvday is bound here, with the rule list for "0".
            cmbpl.SelectedIndex = 0;
            combtime.SelectedIndex = 0;

            dgvday.AutoGenerateColumns = false;
            dgvday.DataSource = hc.GetRuleList("0");
             
        }
        /// <summary>
        /// 空间云储存管理
        /// </summary>
        private void spaceManaList() {
            // A non-empty parameter string attaches the cloud tab and fills its grid and labels;
            // an empty one detaches the tab.
            string str = hc.readcloudPara();
            if (!string.IsNullOrEmpty(str))
            {
                tabPage6.Parent = this.tabControl1;
                spaceMana.AutoGenerateColumns = false;
                spaceMana.DataSource = hc.GetSpaceList();
                // readcloudPara returns "space;count". The first field goes to labspace and the
                // second to labKJNum, for example "10G;3" shows 10G and 3. A value without ';'
                // throws on parts[1].
                string[] parts = str.Split(';');
                labspace.Text = parts[0];
                labKJNum.Text = parts[1];
            }
            else {
                tabPage6.Parent = null;
            }
        }
        #endregion

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Dispatches on the selected tab's title text, not on its index, through independent
            // ifs: a title that contains several keywords reloads each matching list. Contains is
            // case-sensitive.
            string str = tabControl1.SelectedTab.Text;
         
            if (str.Contains("网站"))
            {
                SiteList();
            }
            if (str.Contains("MySql"))
            {
                MySQLList();
            }
            if (str.Contains("SQL Server"))
            {
                MSSQLList();
            }
            if (str.Contains("FTP"))
            {
                // FTPType returns 0 when no FTP server is found, and in that state the message
                // appears every time the FTP tab is selected.
                var ftpType = hc.FTPType();
                if (ftpType != 0)
                {
                    FTPList(ftpType);
                }
                else
                {
                    MessageBox.Show("未安装FTP或未启动服务");
                }
            }
            if (str.Contains("多规则备份")) {

                BackList();
            }
            if (str.Contains("云存储空间"))
            {

             spaceManaList();
            }
            if (str.Contains("防火墙"))
            {

                NetFwList();
            }
        }

        private void btnCrtSite_Click(object sender, EventArgs e)
        {

            CrtSite cs = new CrtSite();
            cs.ShowDialog();
            cs.Dispose();
            // Setting SelectedIndex raises SelectedIndexChanged, which reloads the list only when
            // the tab actually changes. The explicit SiteList call covers a site tab that was
            // already selected; when the tab does change, the list loads twice.
            tabControl1.SelectedIndex = 0;
            SiteList();
        }

        /// <summary>
        /// Opens CrtMySQL only when the MySQL service exists and a root password is both stored and
        /// accepted. A missing password, or a joinMySQL message containing 密码不正确, offers PZRoot
        /// first, and creation continues only if that dialog returns OK and a password is then
        /// stored. After creation the list reloads and tabPage2 is selected; if that changes the
        /// tab, SelectedIndexChanged loads the list a second time.
        /// </summary>
        private void btnCrtMySQL_Click(object sender, EventArgs e)
        {
            if (!hc.ServiceIsExisted("mysql"))
            {

                MessageBox.Show("未检测到安装MySQL，请及时进行安装。");
            }
            else
            {
                string root = hc.getRoot();
                if (string.IsNullOrEmpty(root))
                {

                    if (MessageBox.Show("您的root密码还未配置,是否前去配置？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        PZRoot pr = new PZRoot();
                        pr.ShowDialog();
                        pr.Dispose();
                        if (pr.DialogResult == DialogResult.OK)
                        { 
                        if (!string.IsNullOrEmpty(hc.getRoot()))
                        {
                            CrtMySQL cm = new CrtMySQL();
                            cm.ShowDialog();
                            cm.Dispose();
                            MySQLList();
                            tabControl1.SelectedTab = tabPage2;
                        }
                        }
                    }
                }
                else
                {
                    // joinMySQL is called with the stored password. Only a message containing that
                    // text is treated as a wrong password; any other result, including other
                    // errors, goes on to the create dialog.
                    string msg = hc.joinMySQL("root", root);
                    if (msg.Contains("密码不正确")) {
                        if (MessageBox.Show("您的root密码还未配置,是否前去配置？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            PZRoot pr = new PZRoot();
                            pr.ShowDialog();
                            pr.Dispose();
                            if (pr.DialogResult == DialogResult.OK)
                            { 
                            if (!string.IsNullOrEmpty(hc.getRoot()))
                            {
                                CrtMySQL cm = new CrtMySQL();
                                cm.ShowDialog();
                                cm.Dispose();
                                MySQLList();
                                tabControl1.SelectedTab = tabPage2;
                            }
                            }
                        }
                    }
                    else {


                        CrtMySQL cm = new CrtMySQL();
                        cm.ShowDialog();
                        cm.Dispose();
                        MySQLList();
                        tabControl1.SelectedTab = tabPage2;
                    }
                }
            }
        }

        private void btnCrtMSSQL_Click(object sender, EventArgs e)
        {
            // root starts as "." and, when a named instance is found, becomes the host name, a
            // backslash and the name MSSQLServiceIsExisted returned; host WEB1 and name X give
            // "WEB1\X".
            string root = ".";
            string oName = hc.MSSQLServiceIsExisted("MSSQL$");
            if (!string.IsNullOrEmpty(oName))
            {
                string cName = System.Net.Dns.GetHostName();
                root = cName + "\\" + oName;
            }

            // The dialog opens when either the default MSSQLSERVER service or a named instance
            // found under the MSSQL$ prefix exists; the message appears only when both are
            // missing.
            if (!hc.ServiceIsExisted("MSSQLSERVER") && string.IsNullOrEmpty(oName))
            {
                MessageBox.Show("SQL Server 尚未正确配置，请及时进行安装。");
            }
            else
            {
                
                CrtMSSQL cm = new CrtMSSQL();
                cm.ShowDialog();
                cm.Dispose();
                MSSQLList();
                tabControl1.SelectedTab = tabPage3;
            }
        }

        private void btnCrtFTP_Click(object sender, EventArgs e)
        {
            int ftpType = hc.FTPType();
            if (ftpType != 0)
            {
                CrtFTPUser cf = new CrtFTPUser();
                DialogResult result = cf.ShowDialog();
                cf.Dispose();
                // code is 1 only when CrtFTPUser returns OK. It is passed to FTPList together with
                // the FTP type found before the dialog opened.
                int code = 0;
                if (result == DialogResult.OK)
                    code = 1;
                FTPList(ftpType, code);
                tabControl1.SelectedTab = tabPage4;
            }
            else
            {

                MessageBox.Show("未安装FTP或未启动  请配置FTP服务。");
            }
        }

        /// <summary>
        /// Opens the same KeyInstall dialog as the startup path, but leaves the main form open.
        /// </summary>
        private void btnHJPZ_Click(object sender, EventArgs e)
        {
            KeyInstall igs = new KeyInstall();
            igs.ShowDialog();
            igs.Dispose();
        }

        //MySQL列表按钮方法
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header cell (index -1) is no database's link.
            if (dataGridView1.Rows.Count > 0 && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // Sets the selection colours on the current row's own style, so they apply to that
                // row whenever it is selected.
                dataGridView1.Rows[dataGridView1.CurrentRow.Index].DefaultCellStyle.SelectionBackColor = Color.PapayaWhip;
                dataGridView1.Rows[dataGridView1.CurrentRow.Index].DefaultCellStyle.SelectionForeColor = Color.Black;
                // The stored root password is read on every click and passed to each dialog and to
                // delMySQL; the backup, restore and delete calls also pass the fixed user "root".
                string root = hc.getRoot();
                if (dataGridView1.Columns[e.ColumnIndex].GetType()==typeof(DataGridViewLinkColumn))
                {
                    string column = dataGridView1.Columns[e.ColumnIndex].Name;
                    // Cell values are read by column name and trimmed; a null Value in either cell
                    // throws here.
                    string dbName = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["dbName"].Value.ToString().Trim();
                    string userName = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["userName"].Value.ToString().Trim();
                    if (column == "mod") {//修改
                            MySqlMod msm = new MySqlMod(root, dbName, userName);
                            msm.ShowDialog();
                            msm.Dispose();
                    }
                    else if (column == "bak") { //备份
                            MySqlBackUp msbk = new MySqlBackUp("root", root, dbName);
                            msbk.ShowDialog();
                            msbk.Dispose();
                    }
                    else if (column == "re") {//还原
                        MySqlRestore mssr = new MySqlRestore("root", root, dbName);
                        mssr.ShowDialog();
                        mssr.Dispose();
                    }
                    else if (column == "del") {//删除
                    // setClick is recorded before the delete, so it counts attempts whether or not
                    // delMySQL succeeds; delMySQL asks for confirmation.
                    hc.setClick(2,16);
                    hc.delMySQL("root", root, dbName);
                    }
                    // Every link action reloads the list, which also reruns the service and
                    // password checks in MySQLList.
                    MySQLList();
                }
               
            }
        }

        //SQL Server列表按钮方法
        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView2.Rows.Count > 0 && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                dataGridView2.Rows[dataGridView2.CurrentRow.Index].DefaultCellStyle.SelectionBackColor = Color.PapayaWhip;
                dataGridView2.Rows[dataGridView2.CurrentRow.Index].DefaultCellStyle.SelectionForeColor = Color.Black;
                if (dataGridView2.Columns[e.ColumnIndex].GetType()==typeof(DataGridViewLinkColumn))
                {
                    // Same shape as the MySQL grid, except that the SQL Server dialogs and
                    // delMSSQL take only the database name (MSSqlMod also takes the user) and no
                    // password.
                    string column = dataGridView2.Columns[e.ColumnIndex].Name;
                    string dbName = dataGridView2.Rows[dataGridView2.CurrentRow.Index].Cells["dbName1"].Value.ToString().Trim();
                    string userName = dataGridView2.Rows[dataGridView2.CurrentRow.Index].Cells["userName1"].Value.ToString().Trim();
                    if (column == "mod1")
                    {
                        MSSqlMod mssm = new MSSqlMod(dbName, userName);
                        mssm.ShowDialog();
                        mssm.Dispose();
                    }
                    else if (column == "bak1")
                    {
                        MSSqlBackUp mssbk = new MSSqlBackUp(dbName);
                        mssbk.ShowDialog();
                        mssbk.Dispose();
                    }
                    else if (column == "re1")
                    {
                        MSSqlRestore mssr = new MSSqlRestore(dbName);
                        mssr.ShowDialog();
                        mssr.Dispose();
                    }
                    else if (column == "del1")
                   {
                        // Counted before the delete, as with MySQL.
                        hc.setClick(2, 21);
                        hc.delMSSQL(dbName);
                    }
                    // Reloads after every link action, so edits, restores and deletes show in the
                    // grid.
                    MSSQLList();
                }
                
            }
        }


       

   
    }
}
