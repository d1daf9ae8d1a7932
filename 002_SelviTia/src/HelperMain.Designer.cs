using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelviTia
{
	public partial class HelperMain : Form
	{
		/// <summary>
		/// Designer layout; grid columns bind by DataPropertyName, so renaming breaks binding.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle50 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle55 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle56 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle57 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle58 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle59 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle60 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle61 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle62 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle63 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle64 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle65 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle66 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle67 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle68 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle69 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle70 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle71 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle72 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle73 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle74 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle75 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelperMain));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.iIS管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ResetIIS = new System.Windows.Forms.ToolStripMenuItem();
			this.ResetFZ = new System.Windows.Forms.ToolStripMenuItem();
			this.ResetMySQL = new System.Windows.Forms.ToolStripMenuItem();
			this.安全设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SecuritySet = new System.Windows.Forms.ToolStripMenuItem();
			this.ModPort = new System.Windows.Forms.ToolStripMenuItem();
			this.ModMySQLRoot = new System.Windows.Forms.ToolStripMenuItem();
			this.配置云存储ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.新增编辑邮件模板ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tomcatmana = new System.Windows.Forms.ToolStripMenuItem();
			this.apachemana = new System.Windows.Forms.ToolStripMenuItem();
			this.nginxmana = new System.Windows.Forms.ToolStripMenuItem();
			this.常用工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenIIS = new System.Windows.Forms.ToolStripMenuItem();
			this.IISBackRe = new System.Windows.Forms.ToolStripMenuItem();
			this.IISJK = new System.Windows.Forms.ToolStripMenuItem();
			this.FTPMana = new System.Windows.Forms.ToolStripMenuItem();
			this.ClearC = new System.Windows.Forms.ToolStripMenuItem();
			this.SeeProgress = new System.Windows.Forms.ToolStripMenuItem();
			this.setupRewrite = new System.Windows.Forms.ToolStripMenuItem();
			this.setupNet35 = new System.Windows.Forms.ToolStripMenuItem();
			this.setupGZip = new System.Windows.Forms.ToolStripMenuItem();
			this.setupSqlServer = new System.Windows.Forms.ToolStripMenuItem();
			this.TrojanScan = new System.Windows.Forms.ToolStripMenuItem();
			this.关于我们ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AboutUs = new System.Windows.Forms.ToolStripMenuItem();
			this.NewVersions = new System.Windows.Forms.ToolStripMenuItem();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.TBSite = new System.Windows.Forms.LinkLabel();
			this.llbrefresh = new System.Windows.Forms.LinkLabel();
			this.btnShowAll = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.rdDomain = new System.Windows.Forms.RadioButton();
			this.rdsite = new System.Windows.Forms.RadioButton();
			this.txtInput = new System.Windows.Forms.TextBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.dataGridView5 = new System.Windows.Forms.DataGridView();
			this.siteNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.siteName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.phpVersions = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sitePort = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.siteDns = new System.Windows.Forms.DataGridViewLinkColumn();
			this.siteDnsList = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sitePath1 = new System.Windows.Forms.DataGridViewLinkColumn();
			this.dueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.siteState = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.isOpen = new System.Windows.Forms.DataGridViewLinkColumn();
			this.ftpType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ftpPwd1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sid = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.emaildz = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.emailtype = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiBackup = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiReduction = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiModify = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiStop = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiRestart = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiStart = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiOpenIIS = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiPower = new System.Windows.Forms.ToolStripMenuItem();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.btnExport = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.dbNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dbName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.userName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.userPwd = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dbPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mod = new System.Windows.Forms.DataGridViewLinkColumn();
			this.bak = new System.Windows.Forms.DataGridViewLinkColumn();
			this.re = new System.Windows.Forms.DataGridViewLinkColumn();
			this.del = new System.Windows.Forms.DataGridViewLinkColumn();
			this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.smcopyname = new System.Windows.Forms.ToolStripMenuItem();
			this.smcopypwd = new System.Windows.Forms.ToolStripMenuItem();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.dataGridView2 = new System.Windows.Forms.DataGridView();
			this.dbNum1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dbName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.userName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.userPwd1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dbPath1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mod1 = new System.Windows.Forms.DataGridViewLinkColumn();
			this.bak1 = new System.Windows.Forms.DataGridViewLinkColumn();
			this.re1 = new System.Windows.Forms.DataGridViewLinkColumn();
			this.del1 = new System.Windows.Forms.DataGridViewLinkColumn();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.dataGridView3 = new System.Windows.Forms.DataGridView();
			this.ftpNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ftpName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ftpPwd = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ftpPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ftpQX = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ftpmod = new System.Windows.Forms.DataGridViewLinkColumn();
			this.ftpdel = new System.Windows.Forms.DataGridViewLinkColumn();
			this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copyname = new System.Windows.Forms.ToolStripMenuItem();
			this.copypwd = new System.Windows.Forms.ToolStripMenuItem();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.llbrulep = new System.Windows.Forms.LinkLabel();
			this.btnbrowse = new System.Windows.Forms.Button();
			this.txtpath = new System.Windows.Forms.TextBox();
			this.combtime = new System.Windows.Forms.ComboBox();
			this.txtsitelist = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.ckbyu = new System.Windows.Forms.CheckBox();
			this.ckbla = new System.Windows.Forms.CheckBox();
			this.RuletabCon = new System.Windows.Forms.TabControl();
			this.tabPage9 = new System.Windows.Forms.TabPage();
			this.dgvday = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.siteName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.backDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.backTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.backType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.modrule = new System.Windows.Forms.DataGridViewLinkColumn();
			this.delrule = new System.Windows.Forms.DataGridViewLinkColumn();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.dgvweek = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.siteName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.backDate1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.backTime1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.backType1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.modrule1 = new System.Windows.Forms.DataGridViewLinkColumn();
			this.delrule1 = new System.Windows.Forms.DataGridViewLinkColumn();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.dgvmonth = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.siteName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.backDate2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.backTime2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.backType2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.modrule2 = new System.Windows.Forms.DataGridViewLinkColumn();
			this.delrule2 = new System.Windows.Forms.DataGridViewLinkColumn();
			this.btnback = new System.Windows.Forms.Button();
			this.btnsaverule = new System.Windows.Forms.Button();
			this.ckbno = new System.Windows.Forms.CheckBox();
			this.ckbok = new System.Windows.Forms.CheckBox();
			this.cmbdata = new System.Windows.Forms.ComboBox();
			this.cmbpl = new System.Windows.Forms.ComboBox();
			this.btnselect = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.labKJNum = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.labspace = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.btndilatation = new System.Windows.Forms.Button();
			this.BatchRemove = new System.Windows.Forms.Button();
			this.spaceMana = new System.Windows.Forms.DataGridView();
			this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.spaceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.spaceState = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.spdel = new System.Windows.Forms.DataGridViewLinkColumn();
			this.label7 = new System.Windows.Forms.Label();
			this.tabPage10 = new System.Windows.Forms.TabPage();
			this.btnOK = new System.Windows.Forms.Button();
			this.chkclose = new System.Windows.Forms.CheckBox();
			this.chkopen = new System.Windows.Forms.CheckBox();
			this.label16 = new System.Windows.Forms.Label();
			this.llbaddport = new System.Windows.Forms.LinkLabel();
			this.label15 = new System.Windows.Forms.Label();
			this.dgvNetFw = new System.Windows.Forms.DataGridView();
			this.fwNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fwName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fwPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fwCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fwPattern = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.delFwPort = new System.Windows.Forms.DataGridViewLinkColumn();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.btnHJPZ = new System.Windows.Forms.PictureBox();
			this.btnCrtFTP = new System.Windows.Forms.PictureBox();
			this.btnCrtMSSQL = new System.Windows.Forms.PictureBox();
			this.btnCrtMySQL = new System.Windows.Forms.PictureBox();
			this.btnCrtSite = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.sqlservercms = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copysqlsname = new System.Windows.Forms.ToolStripMenuItem();
			this.copysqlspwd = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.contextMenuStrip3.SuspendLayout();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
			this.tabPage4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
			this.contextMenuStrip2.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.RuletabCon.SuspendLayout();
			this.tabPage9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvday)).BeginInit();
			this.tabPage7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvweek)).BeginInit();
			this.tabPage8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvmonth)).BeginInit();
			this.tabPage6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spaceMana)).BeginInit();
			this.tabPage10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvNetFw)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnHJPZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCrtFTP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCrtMSSQL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCrtMySQL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCrtSite)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.sqlservercms.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iIS管理ToolStripMenuItem,
            this.安全设置ToolStripMenuItem,
            this.常用工具ToolStripMenuItem,
            this.TrojanScan,
            this.关于我们ToolStripMenuItem,
            this.NewVersions});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(943, 25);
			this.menuStrip1.TabIndex = 2;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// iIS管理ToolStripMenuItem
			// 
			this.iIS管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ResetIIS,
            this.ResetFZ,
            this.ResetMySQL});
			this.iIS管理ToolStripMenuItem.Name = "iIS管理ToolStripMenuItem";
			this.iIS管理ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
			this.iIS管理ToolStripMenuItem.Text = "重启服务";
			// 
			// ResetIIS
			// 
			this.ResetIIS.Name = "ResetIIS";
			this.ResetIIS.Size = new System.Drawing.Size(142, 22);
			this.ResetIIS.Text = "重启IIS";
			this.ResetIIS.Click += new System.EventHandler(this.ResetIIS_Click);
			// 
			// ResetFZ
			// 
			this.ResetFZ.Name = "ResetFZ";
			this.ResetFZ.Size = new System.Drawing.Size(142, 22);
			this.ResetFZ.Text = "重启FileZilla";
			this.ResetFZ.Click += new System.EventHandler(this.ResetFZ_Click);
			// 
			// ResetMySQL
			// 
			this.ResetMySQL.Name = "ResetMySQL";
			this.ResetMySQL.Size = new System.Drawing.Size(142, 22);
			this.ResetMySQL.Text = "重启MySQL";
			this.ResetMySQL.Click += new System.EventHandler(this.ResetMySQL_Click);
			// 
			// 安全设置ToolStripMenuItem
			// 
			this.安全设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SecuritySet,
            this.ModPort,
            this.ModMySQLRoot,
            this.配置云存储ToolStripMenuItem,
            this.新增编辑邮件模板ToolStripMenuItem,
            this.tomcatmana,
            this.apachemana,
            this.nginxmana});
			this.安全设置ToolStripMenuItem.Name = "安全设置ToolStripMenuItem";
			this.安全设置ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
			this.安全设置ToolStripMenuItem.Text = "配置相关";
			// 
			// SecuritySet
			// 
			this.SecuritySet.Name = "SecuritySet";
			this.SecuritySet.Size = new System.Drawing.Size(197, 22);
			this.SecuritySet.Text = "基本安全设置";
			this.SecuritySet.Click += new System.EventHandler(this.SecuritySet_Click);
			// 
			// ModPort
			// 
			this.ModPort.Name = "ModPort";
			this.ModPort.Size = new System.Drawing.Size(197, 22);
			this.ModPort.Text = "修改远程连接端口";
			this.ModPort.Click += new System.EventHandler(this.ModPort_Click);
			// 
			// ModMySQLRoot
			// 
			this.ModMySQLRoot.Name = "ModMySQLRoot";
			this.ModMySQLRoot.Size = new System.Drawing.Size(197, 22);
			this.ModMySQLRoot.Text = "修改MySQL Root密码";
			this.ModMySQLRoot.Click += new System.EventHandler(this.ModMySQLRoot_Click);
			// 
			// 配置云存储ToolStripMenuItem
			// 
			this.配置云存储ToolStripMenuItem.Name = "配置云存储ToolStripMenuItem";
			this.配置云存储ToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
			this.配置云存储ToolStripMenuItem.Text = "配置云存储";
			this.配置云存储ToolStripMenuItem.Click += new System.EventHandler(this.StorageSpace_Click);
			// 
			// 新增编辑邮件模板ToolStripMenuItem
			// 
			this.新增编辑邮件模板ToolStripMenuItem.Name = "新增编辑邮件模板ToolStripMenuItem";
			this.新增编辑邮件模板ToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
			this.新增编辑邮件模板ToolStripMenuItem.Text = "新增/编辑邮件模板";
			this.新增编辑邮件模板ToolStripMenuItem.Click += new System.EventHandler(this.MailTemp_Click);
			// 
			// tomcatmana
			// 
			this.tomcatmana.Name = "tomcatmana";
			this.tomcatmana.Size = new System.Drawing.Size(197, 22);
			this.tomcatmana.Text = "Tomcat 站点管理";
			this.tomcatmana.Click += new System.EventHandler(this.tomcatmana_Click);
			// 
			// apachemana
			// 
			this.apachemana.Name = "apachemana";
			this.apachemana.Size = new System.Drawing.Size(197, 22);
			this.apachemana.Text = "Apache 站点管理";
			this.apachemana.Click += new System.EventHandler(this.apachemana_Click);
			// 
			// nginxmana
			// 
			this.nginxmana.Name = "nginxmana";
			this.nginxmana.Size = new System.Drawing.Size(197, 22);
			this.nginxmana.Text = "Nginx站点管理";
			this.nginxmana.Click += new System.EventHandler(this.nginxmana_Click);
			// 
			// 常用工具ToolStripMenuItem
			// 
			this.常用工具ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenIIS,
            this.IISBackRe,
            this.IISJK,
            this.FTPMana,
            this.ClearC,
            this.SeeProgress,
            this.setupRewrite,
            this.setupNet35,
            this.setupGZip,
            this.setupSqlServer});
			this.常用工具ToolStripMenuItem.Name = "常用工具ToolStripMenuItem";
			this.常用工具ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
			this.常用工具ToolStripMenuItem.Text = "常用工具";
			// 
			// OpenIIS
			// 
			this.OpenIIS.Name = "OpenIIS";
			this.OpenIIS.Size = new System.Drawing.Size(220, 22);
			this.OpenIIS.Text = "打开IIS管理器";
			this.OpenIIS.Click += new System.EventHandler(this.OpenIIS_Click);
			// 
			// IISBackRe
			// 
			this.IISBackRe.Name = "IISBackRe";
			this.IISBackRe.Size = new System.Drawing.Size(220, 22);
			this.IISBackRe.Text = "IIS备份/还原";
			this.IISBackRe.Click += new System.EventHandler(this.IISBackRe_Click);
			// 
			// IISJK
			// 
			this.IISJK.Name = "IISJK";
			this.IISJK.Size = new System.Drawing.Size(220, 22);
			this.IISJK.Text = "IIS监控";
			this.IISJK.Click += new System.EventHandler(this.IISJK_Click);
			// 
			// FTPMana
			// 
			this.FTPMana.Name = "FTPMana";
			this.FTPMana.Size = new System.Drawing.Size(220, 22);
			this.FTPMana.Text = "FTP管理";
			this.FTPMana.Click += new System.EventHandler(this.FTPMana_Click);
			// 
			// ClearC
			// 
			this.ClearC.Name = "ClearC";
			this.ClearC.Size = new System.Drawing.Size(220, 22);
			this.ClearC.Text = "清理C盘";
			this.ClearC.Click += new System.EventHandler(this.ClearC_Click);
			// 
			// SeeProgress
			// 
			this.SeeProgress.Name = "SeeProgress";
			this.SeeProgress.Size = new System.Drawing.Size(220, 22);
			this.SeeProgress.Text = "查看进程详情";
			this.SeeProgress.Click += new System.EventHandler(this.SeeProgress_Click);
			// 
			// setupRewrite
			// 
			this.setupRewrite.Name = "setupRewrite";
			this.setupRewrite.Size = new System.Drawing.Size(220, 22);
			this.setupRewrite.Text = "一键配置IIS伪静态";
			this.setupRewrite.Click += new System.EventHandler(this.setupRewrite_Click);
			// 
			// setupNet35
			// 
			this.setupNet35.Name = "setupNet35";
			this.setupNet35.Size = new System.Drawing.Size(220, 22);
			this.setupNet35.Text = "一键配置.Net3.5";
			this.setupNet35.Click += new System.EventHandler(this.setupNet35_Click);
			// 
			// setupGZip
			// 
			this.setupGZip.Name = "setupGZip";
			this.setupGZip.Size = new System.Drawing.Size(220, 22);
			this.setupGZip.Text = "一键开启GZip";
			this.setupGZip.Click += new System.EventHandler(this.setupGZip_Click);
			// 
			// setupSqlServer
			// 
			this.setupSqlServer.Name = "setupSqlServer";
			this.setupSqlServer.Size = new System.Drawing.Size(220, 22);
			this.setupSqlServer.Text = "SQLServer下载及安装教程";
			this.setupSqlServer.Click += new System.EventHandler(this.setupSqlServer_Click);
			// 
			// TrojanScan
			// 
			this.TrojanScan.Name = "TrojanScan";
			this.TrojanScan.Size = new System.Drawing.Size(119, 21);
			this.TrojanScan.Text = "WEB网页木马扫描";
			this.TrojanScan.Click += new System.EventHandler(this.TrojanScan_Click);
			// 
			// 关于我们ToolStripMenuItem
			// 
			this.关于我们ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AboutUs});
			this.关于我们ToolStripMenuItem.Name = "关于我们ToolStripMenuItem";
			this.关于我们ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
			this.关于我们ToolStripMenuItem.Text = "关于我们";
			// 
			// AboutUs
			// 
			this.AboutUs.Name = "AboutUs";
			this.AboutUs.Size = new System.Drawing.Size(124, 22);
			this.AboutUs.Text = "关于我们";
			this.AboutUs.Click += new System.EventHandler(this.AboutUs_Click);
			// 
			// NewVersions
			// 
			this.NewVersions.Name = "NewVersions";
			this.NewVersions.Size = new System.Drawing.Size(92, 21);
			this.NewVersions.Text = "点我升级版本";
			this.NewVersions.Click += new System.EventHandler(this.NewVersions_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Controls.Add(this.tabPage10);
			this.tabControl1.Location = new System.Drawing.Point(2, 94);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(941, 435);
			this.tabControl1.TabIndex = 15;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.TBSite);
			this.tabPage1.Controls.Add(this.llbrefresh);
			this.tabPage1.Controls.Add(this.btnShowAll);
			this.tabPage1.Controls.Add(this.label10);
			this.tabPage1.Controls.Add(this.label9);
			this.tabPage1.Controls.Add(this.rdDomain);
			this.tabPage1.Controls.Add(this.rdsite);
			this.tabPage1.Controls.Add(this.txtInput);
			this.tabPage1.Controls.Add(this.btnSearch);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.dataGridView5);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(933, 409);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "    网站管理    ";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// TBSite
			// 
			this.TBSite.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			this.TBSite.AutoSize = true;
			this.TBSite.ForeColor = System.Drawing.Color.DodgerBlue;
			this.TBSite.LinkColor = System.Drawing.Color.DodgerBlue;
			this.TBSite.Location = new System.Drawing.Point(865, 11);
			this.TBSite.Name = "TBSite";
			this.TBSite.Size = new System.Drawing.Size(53, 12);
			this.TBSite.TabIndex = 25;
			this.TBSite.TabStop = true;
			this.TBSite.Text = "同步站点";
			this.TBSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.TBSite_LinkClicked);
			// 
			// llbrefresh
			// 
			this.llbrefresh.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			this.llbrefresh.AutoSize = true;
			this.llbrefresh.ForeColor = System.Drawing.Color.DodgerBlue;
			this.llbrefresh.LinkColor = System.Drawing.Color.DodgerBlue;
			this.llbrefresh.Location = new System.Drawing.Point(749, 11);
			this.llbrefresh.Name = "llbrefresh";
			this.llbrefresh.Size = new System.Drawing.Size(101, 12);
			this.llbrefresh.TabIndex = 25;
			this.llbrefresh.TabStop = true;
			this.llbrefresh.Text = "刷新图片加速缓存";
			this.llbrefresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbrefresh_LinkClicked);
			// 
			// btnShowAll
			// 
			this.btnShowAll.Location = new System.Drawing.Point(500, 6);
			this.btnShowAll.Name = "btnShowAll";
			this.btnShowAll.Size = new System.Drawing.Size(75, 23);
			this.btnShowAll.TabIndex = 27;
			this.btnShowAll.Text = "显示全部";
			this.btnShowAll.UseVisualStyleBackColor = true;
			this.btnShowAll.Click += new System.EventHandler(this.btnShowAll_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.ForeColor = System.Drawing.Color.Red;
			this.label10.Location = new System.Drawing.Point(600, 11);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(77, 12);
			this.label10.TabIndex = 26;
			this.label10.Text = "支持模糊查询";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(27, 12);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(65, 12);
			this.label9.TabIndex = 25;
			this.label9.Text = "搜索条件：";
			// 
			// rdDomain
			// 
			this.rdDomain.AutoSize = true;
			this.rdDomain.Checked = true;
			this.rdDomain.Location = new System.Drawing.Point(160, 9);
			this.rdDomain.Name = "rdDomain";
			this.rdDomain.Size = new System.Drawing.Size(47, 16);
			this.rdDomain.TabIndex = 24;
			this.rdDomain.TabStop = true;
			this.rdDomain.Text = "域名";
			this.rdDomain.UseVisualStyleBackColor = true;
			// 
			// rdsite
			// 
			this.rdsite.AutoSize = true;
			this.rdsite.Location = new System.Drawing.Point(95, 9);
			this.rdsite.Name = "rdsite";
			this.rdsite.Size = new System.Drawing.Size(59, 16);
			this.rdsite.TabIndex = 23;
			this.rdsite.Text = "站点名";
			this.rdsite.UseVisualStyleBackColor = true;
			// 
			// txtInput
			// 
			this.txtInput.Location = new System.Drawing.Point(226, 9);
			this.txtInput.Name = "txtInput";
			this.txtInput.Size = new System.Drawing.Size(169, 21);
			this.txtInput.TabIndex = 22;
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(409, 6);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(75, 23);
			this.btnSearch.TabIndex = 19;
			this.btnSearch.Text = "搜索";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.ForeColor = System.Drawing.Color.Red;
			this.label6.Location = new System.Drawing.Point(6, 394);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(923, 12);
			this.label6.TabIndex = 18;
			this.label6.Text = "说明：站点的备份、还原、启动、停止、修改、删除及IP限制等操作请在对应站点右击选择！          如果您已开启云存储空间，请选择配置相关-配置云存储，重新激活。";
			// 
			// dataGridView5
			// 
			this.dataGridView5.AllowUserToAddRows = false;
			this.dataGridView5.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridView5.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dataGridView5.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.siteNum,
            this.siteName1,
            this.phpVersions,
            this.sitePort,
            this.siteDns,
            this.siteDnsList,
            this.sitePath1,
            this.dueDate,
            this.siteState,
            this.isOpen,
            this.ftpType,
            this.ftpPwd1,
            this.sid,
            this.emaildz,
            this.emailtype});
			this.dataGridView5.ContextMenuStrip = this.contextMenuStrip1;
			this.dataGridView5.GridColor = System.Drawing.SystemColors.ScrollBar;
			this.dataGridView5.Location = new System.Drawing.Point(6, 36);
			this.dataGridView5.MultiSelect = false;
			this.dataGridView5.Name = "dataGridView5";
			this.dataGridView5.ReadOnly = true;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dataGridView5.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridView5.RowHeadersVisible = false;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridView5.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridView5.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridView5.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			this.dataGridView5.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.dataGridView5.RowTemplate.Height = 26;
			this.dataGridView5.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView5.Size = new System.Drawing.Size(924, 352);
			this.dataGridView5.TabIndex = 17;
			this.dataGridView5.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView5_CellClick);
			this.dataGridView5.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView5_CellDoubleClick);
			this.dataGridView5.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView5_CellMouseDown);
			// 
			// siteNum
			// 
			this.siteNum.DataPropertyName = "siteNum";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
			this.siteNum.DefaultCellStyle = dataGridViewCellStyle4;
			this.siteNum.HeaderText = "编号";
			this.siteNum.Name = "siteNum";
			this.siteNum.ReadOnly = true;
			this.siteNum.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.siteNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.siteNum.Width = 50;
			// 
			// siteName1
			// 
			this.siteName1.DataPropertyName = "siteName";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
			this.siteName1.DefaultCellStyle = dataGridViewCellStyle5;
			this.siteName1.HeaderText = "站点名称";
			this.siteName1.Name = "siteName1";
			this.siteName1.ReadOnly = true;
			this.siteName1.Width = 150;
			// 
			// phpVersions
			// 
			this.phpVersions.DataPropertyName = "phpVersions";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
			this.phpVersions.DefaultCellStyle = dataGridViewCellStyle6;
			this.phpVersions.HeaderText = "PHP版本";
			this.phpVersions.Name = "phpVersions";
			this.phpVersions.ReadOnly = true;
			this.phpVersions.Width = 75;
			// 
			// sitePort
			// 
			this.sitePort.DataPropertyName = "sitePort";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
			this.sitePort.DefaultCellStyle = dataGridViewCellStyle7;
			this.sitePort.HeaderText = "端口";
			this.sitePort.Name = "sitePort";
			this.sitePort.ReadOnly = true;
			this.sitePort.Width = 55;
			// 
			// siteDns
			// 
			this.siteDns.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			this.siteDns.DataPropertyName = "siteDns";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.DodgerBlue;
			this.siteDns.DefaultCellStyle = dataGridViewCellStyle8;
			this.siteDns.HeaderText = "域名";
			this.siteDns.LinkColor = System.Drawing.Color.DodgerBlue;
			this.siteDns.Name = "siteDns";
			this.siteDns.ReadOnly = true;
			this.siteDns.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.siteDns.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.siteDns.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.siteDns.Width = 130;
			// 
			// siteDnsList
			// 
			this.siteDnsList.DataPropertyName = "siteDnsList";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.siteDnsList.DefaultCellStyle = dataGridViewCellStyle9;
			this.siteDnsList.HeaderText = "域名集合";
			this.siteDnsList.Name = "siteDnsList";
			this.siteDnsList.ReadOnly = true;
			this.siteDnsList.Visible = false;
			// 
			// sitePath1
			// 
			this.sitePath1.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			this.sitePath1.DataPropertyName = "sitePath";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.DodgerBlue;
			this.sitePath1.DefaultCellStyle = dataGridViewCellStyle10;
			this.sitePath1.HeaderText = "路径";
			this.sitePath1.LinkColor = System.Drawing.Color.DodgerBlue;
			this.sitePath1.Name = "sitePath1";
			this.sitePath1.ReadOnly = true;
			this.sitePath1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.sitePath1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.sitePath1.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.sitePath1.Width = 190;
			// 
			// dueDate
			// 
			this.dueDate.DataPropertyName = "dueDate";
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
			this.dueDate.DefaultCellStyle = dataGridViewCellStyle11;
			this.dueDate.HeaderText = "网站到期时间";
			this.dueDate.Name = "dueDate";
			this.dueDate.ReadOnly = true;
			this.dueDate.Width = 115;
			// 
			// siteState
			// 
			this.siteState.DataPropertyName = "siteState";
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Black;
			this.siteState.DefaultCellStyle = dataGridViewCellStyle12;
			this.siteState.HeaderText = "站点状态";
			this.siteState.Name = "siteState";
			this.siteState.ReadOnly = true;
			this.siteState.Width = 80;
			// 
			// isOpen
			// 
			this.isOpen.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			this.isOpen.DataPropertyName = "isOpen";
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.DodgerBlue;
			this.isOpen.DefaultCellStyle = dataGridViewCellStyle13;
			this.isOpen.HeaderText = "云加速";
			this.isOpen.LinkColor = System.Drawing.Color.DodgerBlue;
			this.isOpen.Name = "isOpen";
			this.isOpen.ReadOnly = true;
			this.isOpen.Text = "";
			this.isOpen.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.isOpen.Width = 75;
			// 
			// ftpType
			// 
			this.ftpType.DataPropertyName = "ftpType";
			this.ftpType.HeaderText = "FTP类型";
			this.ftpType.Name = "ftpType";
			this.ftpType.ReadOnly = true;
			this.ftpType.Visible = false;
			// 
			// ftpPwd1
			// 
			this.ftpPwd1.DataPropertyName = "ftpPwd1";
			this.ftpPwd1.HeaderText = "FTP密码";
			this.ftpPwd1.Name = "ftpPwd1";
			this.ftpPwd1.ReadOnly = true;
			this.ftpPwd1.Visible = false;
			// 
			// sid
			// 
			this.sid.DataPropertyName = "sid";
			this.sid.HeaderText = "站点ID";
			this.sid.Name = "sid";
			this.sid.ReadOnly = true;
			this.sid.Visible = false;
			// 
			// emaildz
			// 
			this.emaildz.DataPropertyName = "emaildz";
			this.emaildz.HeaderText = "邮箱地址";
			this.emaildz.Name = "emaildz";
			this.emaildz.ReadOnly = true;
			this.emaildz.Visible = false;
			// 
			// emailtype
			// 
			this.emailtype.DataPropertyName = "emailtype";
			this.emailtype.HeaderText = "站点到期邮箱提醒";
			this.emailtype.Name = "emailtype";
			this.emailtype.ReadOnly = true;
			this.emailtype.Visible = false;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBackup,
            this.tsmiReduction,
            this.tsmiModify,
            this.tsmiStop,
            this.tsmiRestart,
            this.tsmiStart,
            this.tsmiDelete,
            this.tsmiOpenIIS,
            this.tsmiPower});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(160, 202);
			// 
			// tsmiBackup
			// 
			this.tsmiBackup.Name = "tsmiBackup";
			this.tsmiBackup.Size = new System.Drawing.Size(159, 22);
			this.tsmiBackup.Text = "备份站点";
			this.tsmiBackup.Click += new System.EventHandler(this.tsmiBackup_Click);
			// 
			// tsmiReduction
			// 
			this.tsmiReduction.Name = "tsmiReduction";
			this.tsmiReduction.Size = new System.Drawing.Size(159, 22);
			this.tsmiReduction.Text = "还原站点";
			this.tsmiReduction.Click += new System.EventHandler(this.tsmiReduction_Click);
			// 
			// tsmiModify
			// 
			this.tsmiModify.Name = "tsmiModify";
			this.tsmiModify.Size = new System.Drawing.Size(159, 22);
			this.tsmiModify.Text = "修改站点";
			this.tsmiModify.Click += new System.EventHandler(this.tsmiModify_Click);
			// 
			// tsmiStop
			// 
			this.tsmiStop.Name = "tsmiStop";
			this.tsmiStop.Size = new System.Drawing.Size(159, 22);
			this.tsmiStop.Text = "停止站点";
			this.tsmiStop.Click += new System.EventHandler(this.tsmiStop_Click);
			// 
			// tsmiRestart
			// 
			this.tsmiRestart.Name = "tsmiRestart";
			this.tsmiRestart.Size = new System.Drawing.Size(159, 22);
			this.tsmiRestart.Text = "重启站点";
			this.tsmiRestart.Click += new System.EventHandler(this.tsmiRestart_Click);
			// 
			// tsmiStart
			// 
			this.tsmiStart.Name = "tsmiStart";
			this.tsmiStart.Size = new System.Drawing.Size(159, 22);
			this.tsmiStart.Text = "启动站点";
			this.tsmiStart.Click += new System.EventHandler(this.tsmiStart_Click);
			// 
			// tsmiDelete
			// 
			this.tsmiDelete.Name = "tsmiDelete";
			this.tsmiDelete.Size = new System.Drawing.Size(159, 22);
			this.tsmiDelete.Text = "删除站点";
			this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
			// 
			// tsmiOpenIIS
			// 
			this.tsmiOpenIIS.Name = "tsmiOpenIIS";
			this.tsmiOpenIIS.Size = new System.Drawing.Size(159, 22);
			this.tsmiOpenIIS.Text = "打开IIS管理器";
			this.tsmiOpenIIS.Click += new System.EventHandler(this.tsmiOpenIIS_Click);
			// 
			// tsmiPower
			// 
			this.tsmiPower.Name = "tsmiPower";
			this.tsmiPower.Size = new System.Drawing.Size(159, 22);
			this.tsmiPower.Text = "添加限制IP访问";
			this.tsmiPower.Click += new System.EventHandler(this.tsmiPower_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.btnExport);
			this.tabPage2.Controls.Add(this.btnImport);
			this.tabPage2.Controls.Add(this.label18);
			this.tabPage2.Controls.Add(this.label17);
			this.tabPage2.Controls.Add(this.dataGridView1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(933, 409);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "    MySql管理    ";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// btnExport
			// 
			this.btnExport.Enabled = false;
			this.btnExport.Location = new System.Drawing.Point(266, 361);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(131, 36);
			this.btnExport.TabIndex = 44;
			this.btnExport.Text = "导出数据库";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// btnImport
			// 
			this.btnImport.Enabled = false;
			this.btnImport.Location = new System.Drawing.Point(99, 361);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(131, 36);
			this.btnImport.TabIndex = 43;
			this.btnImport.Text = "导入数据库";
			this.btnImport.UseVisualStyleBackColor = true;
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label18.Location = new System.Drawing.Point(6, 338);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(137, 12);
			this.label18.TabIndex = 42;
			this.label18.Text = "|| MySQL数据库导入导出";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label17.Location = new System.Drawing.Point(6, 12);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(101, 12);
			this.label17.TabIndex = 41;
			this.label17.Text = "|| MySQL列表管理";
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle14.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle14.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dbNum,
            this.dbName,
            this.userName,
            this.userPwd,
            this.dbPath,
            this.mod,
            this.bak,
            this.re,
            this.del});
			this.dataGridView1.ContextMenuStrip = this.contextMenuStrip3;
			this.dataGridView1.GridColor = System.Drawing.SystemColors.ScrollBar;
			this.dataGridView1.Location = new System.Drawing.Point(3, 34);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridView1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			this.dataGridView1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.dataGridView1.RowTemplate.Height = 26;
			this.dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Size = new System.Drawing.Size(924, 286);
			this.dataGridView1.TabIndex = 13;
			this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
			// 
			// dbNum
			// 
			this.dbNum.DataPropertyName = "dbNum";
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.Black;
			this.dbNum.DefaultCellStyle = dataGridViewCellStyle15;
			this.dbNum.HeaderText = "编号";
			this.dbNum.Name = "dbNum";
			this.dbNum.ReadOnly = true;
			this.dbNum.Width = 80;
			// 
			// dbName
			// 
			this.dbName.DataPropertyName = "dbName";
			dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.Black;
			this.dbName.DefaultCellStyle = dataGridViewCellStyle16;
			this.dbName.HeaderText = "数据库名";
			this.dbName.Name = "dbName";
			this.dbName.ReadOnly = true;
			this.dbName.Width = 150;
			// 
			// userName
			// 
			this.userName.DataPropertyName = "userName";
			dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.Black;
			this.userName.DefaultCellStyle = dataGridViewCellStyle17;
			this.userName.HeaderText = "用户名";
			this.userName.Name = "userName";
			this.userName.ReadOnly = true;
			this.userName.Width = 120;
			// 
			// userPwd
			// 
			this.userPwd.DataPropertyName = "userPwd";
			dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.Black;
			this.userPwd.DefaultCellStyle = dataGridViewCellStyle18;
			this.userPwd.HeaderText = "密码";
			this.userPwd.Name = "userPwd";
			this.userPwd.ReadOnly = true;
			this.userPwd.Width = 110;
			// 
			// dbPath
			// 
			this.dbPath.DataPropertyName = "dbPath";
			dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.Black;
			this.dbPath.DefaultCellStyle = dataGridViewCellStyle19;
			this.dbPath.HeaderText = "数据库路径";
			this.dbPath.Name = "dbPath";
			this.dbPath.ReadOnly = true;
			this.dbPath.Width = 220;
			// 
			// mod
			// 
			this.mod.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.Black;
			this.mod.DefaultCellStyle = dataGridViewCellStyle20;
			this.mod.HeaderText = "修改";
			this.mod.LinkColor = System.Drawing.Color.DodgerBlue;
			this.mod.Name = "mod";
			this.mod.ReadOnly = true;
			this.mod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.mod.Text = "修改";
			this.mod.UseColumnTextForLinkValue = true;
			this.mod.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.mod.Width = 60;
			// 
			// bak
			// 
			this.bak.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.Black;
			this.bak.DefaultCellStyle = dataGridViewCellStyle21;
			this.bak.HeaderText = "备份";
			this.bak.LinkColor = System.Drawing.Color.DodgerBlue;
			this.bak.Name = "bak";
			this.bak.ReadOnly = true;
			this.bak.Text = "备份";
			this.bak.UseColumnTextForLinkValue = true;
			this.bak.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.bak.Width = 60;
			// 
			// re
			// 
			this.re.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.Black;
			this.re.DefaultCellStyle = dataGridViewCellStyle22;
			this.re.HeaderText = "还原";
			this.re.LinkColor = System.Drawing.Color.DodgerBlue;
			this.re.Name = "re";
			this.re.ReadOnly = true;
			this.re.Text = "还原";
			this.re.UseColumnTextForLinkValue = true;
			this.re.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.re.Width = 60;
			// 
			// del
			// 
			this.del.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.Black;
			this.del.DefaultCellStyle = dataGridViewCellStyle23;
			this.del.HeaderText = "删除";
			this.del.LinkColor = System.Drawing.Color.DodgerBlue;
			this.del.Name = "del";
			this.del.ReadOnly = true;
			this.del.Text = "删除";
			this.del.UseColumnTextForLinkValue = true;
			this.del.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.del.Width = 60;
			// 
			// contextMenuStrip3
			// 
			this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smcopyname,
            this.smcopypwd});
			this.contextMenuStrip3.Name = "contextMenuStrip3";
			this.contextMenuStrip3.Size = new System.Drawing.Size(137, 48);
			// 
			// smcopyname
			// 
			this.smcopyname.Name = "smcopyname";
			this.smcopyname.Size = new System.Drawing.Size(136, 22);
			this.smcopyname.Text = "复制用户名";
			this.smcopyname.Click += new System.EventHandler(this.smcopyname_Click);
			// 
			// smcopypwd
			// 
			this.smcopypwd.Name = "smcopypwd";
			this.smcopypwd.Size = new System.Drawing.Size(136, 22);
			this.smcopypwd.Text = "复制密码";
			this.smcopypwd.Click += new System.EventHandler(this.smcopypwd_Click);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.dataGridView2);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(933, 409);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "  SQL Server管理  ";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// dataGridView2
			// 
			this.dataGridView2.AllowUserToAddRows = false;
			this.dataGridView2.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle24.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle24.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle24;
			this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dbNum1,
            this.dbName1,
            this.userName1,
            this.userPwd1,
            this.dbPath1,
            this.mod1,
            this.bak1,
            this.re1,
            this.del1});
			this.dataGridView2.ContextMenuStrip = this.sqlservercms;
			this.dataGridView2.GridColor = System.Drawing.SystemColors.ScrollBar;
			this.dataGridView2.Location = new System.Drawing.Point(4, 3);
			this.dataGridView2.MultiSelect = false;
			this.dataGridView2.Name = "dataGridView2";
			this.dataGridView2.ReadOnly = true;
			this.dataGridView2.RowHeadersVisible = false;
			this.dataGridView2.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridView2.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
			this.dataGridView2.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			this.dataGridView2.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.dataGridView2.RowTemplate.Height = 26;
			this.dataGridView2.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView2.Size = new System.Drawing.Size(924, 403);
			this.dataGridView2.TabIndex = 14;
			this.dataGridView2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellClick);
			// 
			// dbNum1
			// 
			this.dbNum1.DataPropertyName = "dbNum";
			dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.Black;
			this.dbNum1.DefaultCellStyle = dataGridViewCellStyle25;
			this.dbNum1.HeaderText = "编号";
			this.dbNum1.Name = "dbNum1";
			this.dbNum1.ReadOnly = true;
			this.dbNum1.Width = 80;
			// 
			// dbName1
			// 
			this.dbName1.DataPropertyName = "dbName";
			dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle26.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle26.SelectionForeColor = System.Drawing.Color.Black;
			this.dbName1.DefaultCellStyle = dataGridViewCellStyle26;
			this.dbName1.HeaderText = "数据库名";
			this.dbName1.Name = "dbName1";
			this.dbName1.ReadOnly = true;
			this.dbName1.Width = 150;
			// 
			// userName1
			// 
			this.userName1.DataPropertyName = "userName";
			dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle27.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle27.SelectionForeColor = System.Drawing.Color.Black;
			this.userName1.DefaultCellStyle = dataGridViewCellStyle27;
			this.userName1.HeaderText = "用户名";
			this.userName1.Name = "userName1";
			this.userName1.ReadOnly = true;
			this.userName1.Width = 120;
			// 
			// userPwd1
			// 
			this.userPwd1.DataPropertyName = "userPwd";
			dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle28.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle28.SelectionForeColor = System.Drawing.Color.Black;
			this.userPwd1.DefaultCellStyle = dataGridViewCellStyle28;
			this.userPwd1.HeaderText = "密码";
			this.userPwd1.Name = "userPwd1";
			this.userPwd1.ReadOnly = true;
			this.userPwd1.Width = 110;
			// 
			// dbPath1
			// 
			this.dbPath1.DataPropertyName = "dbPath";
			dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle29.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle29.SelectionForeColor = System.Drawing.Color.Black;
			this.dbPath1.DefaultCellStyle = dataGridViewCellStyle29;
			this.dbPath1.HeaderText = "数据库路径";
			this.dbPath1.Name = "dbPath1";
			this.dbPath1.ReadOnly = true;
			this.dbPath1.Width = 220;
			// 
			// mod1
			// 
			this.mod1.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle30.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle30.SelectionForeColor = System.Drawing.Color.Black;
			this.mod1.DefaultCellStyle = dataGridViewCellStyle30;
			this.mod1.HeaderText = "修改";
			this.mod1.LinkColor = System.Drawing.Color.DodgerBlue;
			this.mod1.Name = "mod1";
			this.mod1.ReadOnly = true;
			this.mod1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.mod1.Text = "修改";
			this.mod1.UseColumnTextForLinkValue = true;
			this.mod1.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.mod1.Width = 60;
			// 
			// bak1
			// 
			this.bak1.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle31.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle31.SelectionForeColor = System.Drawing.Color.Black;
			this.bak1.DefaultCellStyle = dataGridViewCellStyle31;
			this.bak1.HeaderText = "备份";
			this.bak1.LinkColor = System.Drawing.Color.DodgerBlue;
			this.bak1.Name = "bak1";
			this.bak1.ReadOnly = true;
			this.bak1.Text = "备份";
			this.bak1.UseColumnTextForLinkValue = true;
			this.bak1.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.bak1.Width = 60;
			// 
			// re1
			// 
			this.re1.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle32.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle32.SelectionForeColor = System.Drawing.Color.Black;
			this.re1.DefaultCellStyle = dataGridViewCellStyle32;
			this.re1.HeaderText = "还原";
			this.re1.LinkColor = System.Drawing.Color.DodgerBlue;
			this.re1.Name = "re1";
			this.re1.ReadOnly = true;
			this.re1.Text = "还原";
			this.re1.UseColumnTextForLinkValue = true;
			this.re1.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.re1.Width = 60;
			// 
			// del1
			// 
			this.del1.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle33.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle33.SelectionForeColor = System.Drawing.Color.Black;
			this.del1.DefaultCellStyle = dataGridViewCellStyle33;
			this.del1.HeaderText = "删除";
			this.del1.LinkColor = System.Drawing.Color.DodgerBlue;
			this.del1.Name = "del1";
			this.del1.ReadOnly = true;
			this.del1.Text = "删除";
			this.del1.UseColumnTextForLinkValue = true;
			this.del1.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.del1.Width = 60;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.dataGridView3);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(933, 409);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "    FTP 管理     ";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// dataGridView3
			// 
			this.dataGridView3.AllowUserToAddRows = false;
			this.dataGridView3.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridView3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle34.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle34.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle34.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle34.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			dataGridViewCellStyle34.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle34.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle34.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle34;
			this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ftpNum,
            this.ftpName,
            this.ftpPwd,
            this.ftpPath,
            this.ftpQX,
            this.ftpmod,
            this.ftpdel});
			this.dataGridView3.ContextMenuStrip = this.contextMenuStrip2;
			this.dataGridView3.GridColor = System.Drawing.SystemColors.ScrollBar;
			this.dataGridView3.Location = new System.Drawing.Point(5, 3);
			this.dataGridView3.MultiSelect = false;
			this.dataGridView3.Name = "dataGridView3";
			this.dataGridView3.ReadOnly = true;
			this.dataGridView3.RowHeadersVisible = false;
			this.dataGridView3.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridView3.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			this.dataGridView3.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.dataGridView3.RowTemplate.Height = 26;
			this.dataGridView3.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView3.Size = new System.Drawing.Size(924, 403);
			this.dataGridView3.TabIndex = 15;
			this.dataGridView3.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView3_CellClick);
			// 
			// ftpNum
			// 
			this.ftpNum.DataPropertyName = "ftpNum";
			dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle35.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle35.SelectionForeColor = System.Drawing.Color.Black;
			this.ftpNum.DefaultCellStyle = dataGridViewCellStyle35;
			this.ftpNum.HeaderText = "编号";
			this.ftpNum.Name = "ftpNum";
			this.ftpNum.ReadOnly = true;
			this.ftpNum.Width = 80;
			// 
			// ftpName
			// 
			this.ftpName.DataPropertyName = "ftpName";
			dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle36.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle36.SelectionForeColor = System.Drawing.Color.Black;
			this.ftpName.DefaultCellStyle = dataGridViewCellStyle36;
			this.ftpName.HeaderText = "FTP账号";
			this.ftpName.Name = "ftpName";
			this.ftpName.ReadOnly = true;
			this.ftpName.Width = 150;
			// 
			// ftpPwd
			// 
			this.ftpPwd.DataPropertyName = "ftpPwd";
			dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle37.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle37.SelectionForeColor = System.Drawing.Color.Black;
			this.ftpPwd.DefaultCellStyle = dataGridViewCellStyle37;
			this.ftpPwd.HeaderText = "账号密码";
			this.ftpPwd.Name = "ftpPwd";
			this.ftpPwd.ReadOnly = true;
			this.ftpPwd.Width = 150;
			// 
			// ftpPath
			// 
			this.ftpPath.DataPropertyName = "ftpPath";
			dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle38.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle38.SelectionForeColor = System.Drawing.Color.Black;
			this.ftpPath.DefaultCellStyle = dataGridViewCellStyle38;
			this.ftpPath.HeaderText = "FTP目录";
			this.ftpPath.Name = "ftpPath";
			this.ftpPath.ReadOnly = true;
			this.ftpPath.Width = 260;
			// 
			// ftpQX
			// 
			this.ftpQX.DataPropertyName = "ftpQX";
			dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle39.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle39.SelectionForeColor = System.Drawing.Color.Black;
			this.ftpQX.DefaultCellStyle = dataGridViewCellStyle39;
			this.ftpQX.HeaderText = "读写权限";
			this.ftpQX.Name = "ftpQX";
			this.ftpQX.ReadOnly = true;
			this.ftpQX.Width = 150;
			// 
			// ftpmod
			// 
			this.ftpmod.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle40.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle40.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle40.SelectionForeColor = System.Drawing.Color.Black;
			this.ftpmod.DefaultCellStyle = dataGridViewCellStyle40;
			this.ftpmod.HeaderText = "修改";
			this.ftpmod.LinkColor = System.Drawing.Color.DodgerBlue;
			this.ftpmod.Name = "ftpmod";
			this.ftpmod.ReadOnly = true;
			this.ftpmod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ftpmod.Text = "修改";
			this.ftpmod.UseColumnTextForLinkValue = true;
			this.ftpmod.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.ftpmod.Width = 65;
			// 
			// ftpdel
			// 
			this.ftpdel.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle41.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle41.SelectionForeColor = System.Drawing.Color.Black;
			this.ftpdel.DefaultCellStyle = dataGridViewCellStyle41;
			this.ftpdel.HeaderText = "删除";
			this.ftpdel.LinkColor = System.Drawing.Color.DodgerBlue;
			this.ftpdel.Name = "ftpdel";
			this.ftpdel.ReadOnly = true;
			this.ftpdel.Text = "删除";
			this.ftpdel.UseColumnTextForLinkValue = true;
			this.ftpdel.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.ftpdel.Width = 65;
			// 
			// contextMenuStrip2
			// 
			this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyname,
            this.copypwd});
			this.contextMenuStrip2.Name = "contextMenuStrip2";
			this.contextMenuStrip2.Size = new System.Drawing.Size(125, 48);
			// 
			// copyname
			// 
			this.copyname.Name = "copyname";
			this.copyname.Size = new System.Drawing.Size(124, 22);
			this.copyname.Text = "复制账号";
			this.copyname.Click += new System.EventHandler(this.copyname_Click);
			// 
			// copypwd
			// 
			this.copypwd.Name = "copypwd";
			this.copypwd.Size = new System.Drawing.Size(124, 22);
			this.copypwd.Text = "复制密码";
			this.copypwd.Click += new System.EventHandler(this.copypwd_Click);
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.llbrulep);
			this.tabPage5.Controls.Add(this.btnbrowse);
			this.tabPage5.Controls.Add(this.txtpath);
			this.tabPage5.Controls.Add(this.combtime);
			this.tabPage5.Controls.Add(this.txtsitelist);
			this.tabPage5.Controls.Add(this.label2);
			this.tabPage5.Controls.Add(this.ckbyu);
			this.tabPage5.Controls.Add(this.ckbla);
			this.tabPage5.Controls.Add(this.RuletabCon);
			this.tabPage5.Controls.Add(this.btnback);
			this.tabPage5.Controls.Add(this.btnsaverule);
			this.tabPage5.Controls.Add(this.ckbno);
			this.tabPage5.Controls.Add(this.ckbok);
			this.tabPage5.Controls.Add(this.cmbdata);
			this.tabPage5.Controls.Add(this.cmbpl);
			this.tabPage5.Controls.Add(this.btnselect);
			this.tabPage5.Controls.Add(this.label3);
			this.tabPage5.Controls.Add(this.label5);
			this.tabPage5.Controls.Add(this.label4);
			this.tabPage5.Controls.Add(this.label12);
			this.tabPage5.Controls.Add(this.label13);
			this.tabPage5.Controls.Add(this.label14);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(933, 409);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "  多规则备份  ";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// llbrulep
			// 
			this.llbrulep.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			this.llbrulep.AutoSize = true;
			this.llbrulep.LinkColor = System.Drawing.Color.DodgerBlue;
			this.llbrulep.Location = new System.Drawing.Point(795, 74);
			this.llbrulep.Name = "llbrulep";
			this.llbrulep.Size = new System.Drawing.Size(101, 12);
			this.llbrulep.TabIndex = 61;
			this.llbrulep.TabStop = true;
			this.llbrulep.Text = "重启备份规则进程";
			this.llbrulep.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.llbrulep.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbrulep_LinkClicked);
			// 
			// btnbrowse
			// 
			this.btnbrowse.Location = new System.Drawing.Point(366, 175);
			this.btnbrowse.Name = "btnbrowse";
			this.btnbrowse.Size = new System.Drawing.Size(46, 23);
			this.btnbrowse.TabIndex = 60;
			this.btnbrowse.Text = "浏览";
			this.btnbrowse.UseVisualStyleBackColor = true;
			this.btnbrowse.Click += new System.EventHandler(this.btnbrowse_Click);
			// 
			// txtpath
			// 
			this.txtpath.Enabled = false;
			this.txtpath.Location = new System.Drawing.Point(244, 176);
			this.txtpath.Name = "txtpath";
			this.txtpath.Size = new System.Drawing.Size(127, 21);
			this.txtpath.TabIndex = 59;
			// 
			// combtime
			// 
			this.combtime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combtime.FormattingEnabled = true;
			this.combtime.Items.AddRange(new object[] {
            "01:00",
            "02:00",
            "03:00",
            "04:00",
            "05:00",
            "06:00",
            "07:00",
            "08:00",
            "09:00",
            "10:00",
            "11:00",
            "12:00",
            "13:00",
            "14:00",
            "15:00",
            "16:00",
            "17:00",
            "18:00",
            "19:00",
            "20:00",
            "21:00",
            "22:00",
            "23:00",
            "00:00"});
			this.combtime.Location = new System.Drawing.Point(158, 146);
			this.combtime.Name = "combtime";
			this.combtime.Size = new System.Drawing.Size(122, 20);
			this.combtime.TabIndex = 56;
			// 
			// txtsitelist
			// 
			this.txtsitelist.Enabled = false;
			this.txtsitelist.Location = new System.Drawing.Point(158, 79);
			this.txtsitelist.Name = "txtsitelist";
			this.txtsitelist.Size = new System.Drawing.Size(121, 21);
			this.txtsitelist.TabIndex = 55;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label2.Location = new System.Drawing.Point(453, 34);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(71, 12);
			this.label2.TabIndex = 53;
			this.label2.Text = "|| 规则列表";
			// 
			// ckbyu
			// 
			this.ckbyu.AutoSize = true;
			this.ckbyu.Location = new System.Drawing.Point(159, 209);
			this.ckbyu.Name = "ckbyu";
			this.ckbyu.Size = new System.Drawing.Size(96, 16);
			this.ckbyu.TabIndex = 57;
			this.ckbyu.Text = "备份到云存储";
			this.ckbyu.UseVisualStyleBackColor = true;
			this.ckbyu.CheckedChanged += new System.EventHandler(this.ckbyu_CheckedChanged);
			// 
			// ckbla
			// 
			this.ckbla.AutoSize = true;
			this.ckbla.Checked = true;
			this.ckbla.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbla.Location = new System.Drawing.Point(159, 180);
			this.ckbla.Name = "ckbla";
			this.ckbla.Size = new System.Drawing.Size(84, 16);
			this.ckbla.TabIndex = 58;
			this.ckbla.Text = "备份到本地";
			this.ckbla.UseVisualStyleBackColor = true;
			this.ckbla.CheckedChanged += new System.EventHandler(this.ckbla_CheckedChanged);
			// 
			// RuletabCon
			// 
			this.RuletabCon.Controls.Add(this.tabPage9);
			this.RuletabCon.Controls.Add(this.tabPage7);
			this.RuletabCon.Controls.Add(this.tabPage8);
			this.RuletabCon.Location = new System.Drawing.Point(452, 71);
			this.RuletabCon.Name = "RuletabCon";
			this.RuletabCon.SelectedIndex = 0;
			this.RuletabCon.Size = new System.Drawing.Size(459, 268);
			this.RuletabCon.TabIndex = 54;
			this.RuletabCon.SelectedIndexChanged += new System.EventHandler(this.RuletabCon_SelectedIndexChanged);
			// 
			// tabPage9
			// 
			this.tabPage9.Controls.Add(this.dgvday);
			this.tabPage9.Location = new System.Drawing.Point(4, 22);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage9.Size = new System.Drawing.Size(451, 242);
			this.tabPage9.TabIndex = 0;
			this.tabPage9.Text = "按天备份站点";
			this.tabPage9.UseVisualStyleBackColor = true;
			// 
			// dgvday
			// 
			this.dgvday.AllowUserToAddRows = false;
			this.dgvday.AllowUserToDeleteRows = false;
			this.dgvday.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvday.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle42.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle42.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle42.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle42.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			dataGridViewCellStyle42.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle42.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgvday.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle42;
			this.dgvday.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvday.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.siteName,
            this.backDate,
            this.backTime,
            this.backType,
            this.modrule,
            this.delrule});
			this.dgvday.GridColor = System.Drawing.SystemColors.ScrollBar;
			this.dgvday.Location = new System.Drawing.Point(6, 6);
			this.dgvday.MultiSelect = false;
			this.dgvday.Name = "dgvday";
			this.dgvday.ReadOnly = true;
			dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle43.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle43.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle43.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle43.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle43.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgvday.RowHeadersDefaultCellStyle = dataGridViewCellStyle43;
			this.dgvday.RowHeadersVisible = false;
			dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dgvday.RowsDefaultCellStyle = dataGridViewCellStyle44;
			this.dgvday.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dgvday.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			this.dgvday.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvday.RowTemplate.Height = 26;
			this.dgvday.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvday.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvday.Size = new System.Drawing.Size(439, 230);
			this.dgvday.TabIndex = 40;
			this.dgvday.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvday_CellClick);
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.DataPropertyName = "siteNum";
			dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle45.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle45.SelectionForeColor = System.Drawing.Color.Black;
			this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle45;
			this.dataGridViewTextBoxColumn3.HeaderText = "编号";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewTextBoxColumn3.Visible = false;
			this.dataGridViewTextBoxColumn3.Width = 50;
			// 
			// siteName
			// 
			this.siteName.DataPropertyName = "siteName";
			dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle46.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle46.SelectionForeColor = System.Drawing.Color.Black;
			this.siteName.DefaultCellStyle = dataGridViewCellStyle46;
			this.siteName.HeaderText = "站点名称";
			this.siteName.Name = "siteName";
			this.siteName.ReadOnly = true;
			this.siteName.Width = 110;
			// 
			// backDate
			// 
			this.backDate.DataPropertyName = "backData";
			this.backDate.HeaderText = "频率";
			this.backDate.Name = "backDate";
			this.backDate.ReadOnly = true;
			this.backDate.Width = 62;
			// 
			// backTime
			// 
			this.backTime.DataPropertyName = "backTime";
			this.backTime.HeaderText = "时间";
			this.backTime.Name = "backTime";
			this.backTime.ReadOnly = true;
			this.backTime.Width = 62;
			// 
			// backType
			// 
			this.backType.DataPropertyName = "backType";
			dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle47.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle47.SelectionForeColor = System.Drawing.Color.Black;
			this.backType.DefaultCellStyle = dataGridViewCellStyle47;
			this.backType.HeaderText = "备份到";
			this.backType.Name = "backType";
			this.backType.ReadOnly = true;
			this.backType.Width = 70;
			// 
			// modrule
			// 
			this.modrule.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle48.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle48.SelectionForeColor = System.Drawing.Color.DodgerBlue;
			this.modrule.DefaultCellStyle = dataGridViewCellStyle48;
			this.modrule.HeaderText = "修改规则";
			this.modrule.LinkColor = System.Drawing.Color.DodgerBlue;
			this.modrule.Name = "modrule";
			this.modrule.ReadOnly = true;
			this.modrule.Text = "修改";
			this.modrule.UseColumnTextForLinkValue = true;
			this.modrule.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.modrule.Width = 70;
			// 
			// delrule
			// 
			this.delrule.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			this.delrule.HeaderText = "移除";
			this.delrule.LinkColor = System.Drawing.Color.DodgerBlue;
			this.delrule.Name = "delrule";
			this.delrule.ReadOnly = true;
			this.delrule.Text = "移除";
			this.delrule.UseColumnTextForLinkValue = true;
			this.delrule.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.delrule.Width = 60;
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.dgvweek);
			this.tabPage7.Location = new System.Drawing.Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage7.Size = new System.Drawing.Size(451, 242);
			this.tabPage7.TabIndex = 1;
			this.tabPage7.Text = "按周备份站点";
			this.tabPage7.UseVisualStyleBackColor = true;
			// 
			// dgvweek
			// 
			this.dgvweek.AllowUserToAddRows = false;
			this.dgvweek.AllowUserToDeleteRows = false;
			this.dgvweek.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvweek.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle49.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle49.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle49.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle49.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			dataGridViewCellStyle49.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle49.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgvweek.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle49;
			this.dgvweek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvweek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.siteName0,
            this.backDate1,
            this.backTime1,
            this.backType1,
            this.modrule1,
            this.delrule1});
			this.dgvweek.GridColor = System.Drawing.SystemColors.ScrollBar;
			this.dgvweek.Location = new System.Drawing.Point(6, 6);
			this.dgvweek.MultiSelect = false;
			this.dgvweek.Name = "dgvweek";
			this.dgvweek.ReadOnly = true;
			dataGridViewCellStyle50.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle50.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle50.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle50.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle50.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle50.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgvweek.RowHeadersDefaultCellStyle = dataGridViewCellStyle50;
			this.dgvweek.RowHeadersVisible = false;
			dataGridViewCellStyle51.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dgvweek.RowsDefaultCellStyle = dataGridViewCellStyle51;
			this.dgvweek.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dgvweek.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			this.dgvweek.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvweek.RowTemplate.Height = 26;
			this.dgvweek.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvweek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvweek.Size = new System.Drawing.Size(439, 230);
			this.dgvweek.TabIndex = 41;
			this.dgvweek.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvweek_CellClick);
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "siteNum";
			dataGridViewCellStyle52.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle52.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle52.SelectionForeColor = System.Drawing.Color.Black;
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle52;
			this.dataGridViewTextBoxColumn1.HeaderText = "编号";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewTextBoxColumn1.Visible = false;
			this.dataGridViewTextBoxColumn1.Width = 50;
			// 
			// siteName0
			// 
			this.siteName0.DataPropertyName = "siteName";
			dataGridViewCellStyle53.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle53.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle53.SelectionForeColor = System.Drawing.Color.Black;
			this.siteName0.DefaultCellStyle = dataGridViewCellStyle53;
			this.siteName0.HeaderText = "站点名称";
			this.siteName0.Name = "siteName0";
			this.siteName0.ReadOnly = true;
			this.siteName0.Width = 110;
			// 
			// backDate1
			// 
			this.backDate1.DataPropertyName = "backData";
			this.backDate1.HeaderText = "频率";
			this.backDate1.Name = "backDate1";
			this.backDate1.ReadOnly = true;
			this.backDate1.Width = 62;
			// 
			// backTime1
			// 
			this.backTime1.DataPropertyName = "backTime";
			this.backTime1.HeaderText = "时间";
			this.backTime1.Name = "backTime1";
			this.backTime1.ReadOnly = true;
			this.backTime1.Width = 62;
			// 
			// backType1
			// 
			this.backType1.DataPropertyName = "backType";
			dataGridViewCellStyle54.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle54.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle54.SelectionForeColor = System.Drawing.Color.Black;
			this.backType1.DefaultCellStyle = dataGridViewCellStyle54;
			this.backType1.HeaderText = "备份到";
			this.backType1.Name = "backType1";
			this.backType1.ReadOnly = true;
			this.backType1.Width = 70;
			// 
			// modrule1
			// 
			this.modrule1.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			dataGridViewCellStyle55.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle55.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle55.SelectionForeColor = System.Drawing.Color.DodgerBlue;
			this.modrule1.DefaultCellStyle = dataGridViewCellStyle55;
			this.modrule1.HeaderText = "修改规则";
			this.modrule1.LinkColor = System.Drawing.Color.DodgerBlue;
			this.modrule1.Name = "modrule1";
			this.modrule1.ReadOnly = true;
			this.modrule1.Text = "修改";
			this.modrule1.UseColumnTextForLinkValue = true;
			this.modrule1.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.modrule1.Width = 70;
			// 
			// delrule1
			// 
			this.delrule1.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			this.delrule1.HeaderText = "移除";
			this.delrule1.LinkColor = System.Drawing.Color.DodgerBlue;
			this.delrule1.Name = "delrule1";
			this.delrule1.ReadOnly = true;
			this.delrule1.Text = "移除";
			this.delrule1.UseColumnTextForLinkValue = true;
			this.delrule1.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.delrule1.Width = 60;
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.dgvmonth);
			this.tabPage8.Location = new System.Drawing.Point(4, 22);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage8.Size = new System.Drawing.Size(451, 242);
			this.tabPage8.TabIndex = 2;
			this.tabPage8.Text = "按月备份站点";
			this.tabPage8.UseVisualStyleBackColor = true;
			// 
			// dgvmonth
			// 
			this.dgvmonth.AllowUserToAddRows = false;
			this.dgvmonth.AllowUserToDeleteRows = false;
			this.dgvmonth.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvmonth.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle56.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle56.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle56.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle56.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle56.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			dataGridViewCellStyle56.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle56.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgvmonth.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle56;
			this.dgvmonth.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvmonth.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn4,
            this.siteName2,
            this.backDate2,
            this.backTime2,
            this.backType2,
            this.modrule2,
            this.delrule2});
			this.dgvmonth.GridColor = System.Drawing.SystemColors.ScrollBar;
			this.dgvmonth.Location = new System.Drawing.Point(6, 6);
			this.dgvmonth.MultiSelect = false;
			this.dgvmonth.Name = "dgvmonth";
			this.dgvmonth.ReadOnly = true;
			dataGridViewCellStyle57.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle57.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle57.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle57.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle57.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle57.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgvmonth.RowHeadersDefaultCellStyle = dataGridViewCellStyle57;
			this.dgvmonth.RowHeadersVisible = false;
			dataGridViewCellStyle58.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dgvmonth.RowsDefaultCellStyle = dataGridViewCellStyle58;
			this.dgvmonth.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dgvmonth.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			this.dgvmonth.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvmonth.RowTemplate.Height = 26;
			this.dgvmonth.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvmonth.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvmonth.Size = new System.Drawing.Size(439, 230);
			this.dgvmonth.TabIndex = 41;
			this.dgvmonth.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvmonth_CellClick);
			// 
			// dataGridViewTextBoxColumn4
			// 
			this.dataGridViewTextBoxColumn4.DataPropertyName = "siteNum";
			dataGridViewCellStyle59.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle59.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle59.SelectionForeColor = System.Drawing.Color.Black;
			this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle59;
			this.dataGridViewTextBoxColumn4.HeaderText = "编号";
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn4.ReadOnly = true;
			this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewTextBoxColumn4.Visible = false;
			this.dataGridViewTextBoxColumn4.Width = 50;
			// 
			// siteName2
			// 
			this.siteName2.DataPropertyName = "siteName";
			dataGridViewCellStyle60.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle60.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle60.SelectionForeColor = System.Drawing.Color.Black;
			this.siteName2.DefaultCellStyle = dataGridViewCellStyle60;
			this.siteName2.HeaderText = "站点名称";
			this.siteName2.Name = "siteName2";
			this.siteName2.ReadOnly = true;
			this.siteName2.Width = 110;
			// 
			// backDate2
			// 
			this.backDate2.DataPropertyName = "backData";
			this.backDate2.HeaderText = "频率";
			this.backDate2.Name = "backDate2";
			this.backDate2.ReadOnly = true;
			this.backDate2.Width = 62;
			// 
			// backTime2
			// 
			this.backTime2.DataPropertyName = "backTime";
			this.backTime2.HeaderText = "时间";
			this.backTime2.Name = "backTime2";
			this.backTime2.ReadOnly = true;
			this.backTime2.Width = 62;
			// 
			// backType2
			// 
			this.backType2.DataPropertyName = "backType";
			dataGridViewCellStyle61.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle61.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle61.SelectionForeColor = System.Drawing.Color.Black;
			this.backType2.DefaultCellStyle = dataGridViewCellStyle61;
			this.backType2.HeaderText = "备份到";
			this.backType2.Name = "backType2";
			this.backType2.ReadOnly = true;
			this.backType2.Width = 70;
			// 
			// modrule2
			// 
			this.modrule2.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			dataGridViewCellStyle62.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle62.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle62.SelectionForeColor = System.Drawing.Color.DodgerBlue;
			this.modrule2.DefaultCellStyle = dataGridViewCellStyle62;
			this.modrule2.HeaderText = "修改规则";
			this.modrule2.LinkColor = System.Drawing.Color.DodgerBlue;
			this.modrule2.Name = "modrule2";
			this.modrule2.ReadOnly = true;
			this.modrule2.Text = "修改";
			this.modrule2.UseColumnTextForLinkValue = true;
			this.modrule2.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.modrule2.Width = 70;
			// 
			// delrule2
			// 
			this.delrule2.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			this.delrule2.HeaderText = "移除";
			this.delrule2.LinkColor = System.Drawing.Color.DodgerBlue;
			this.delrule2.Name = "delrule2";
			this.delrule2.ReadOnly = true;
			this.delrule2.Text = "移除";
			this.delrule2.UseColumnTextForLinkValue = true;
			this.delrule2.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.delrule2.Width = 60;
			// 
			// btnback
			// 
			this.btnback.Location = new System.Drawing.Point(287, 279);
			this.btnback.Name = "btnback";
			this.btnback.Size = new System.Drawing.Size(107, 34);
			this.btnback.TabIndex = 52;
			this.btnback.Text = "立即备份";
			this.btnback.UseVisualStyleBackColor = true;
			this.btnback.Click += new System.EventHandler(this.btnback_Click);
			// 
			// btnsaverule
			// 
			this.btnsaverule.Location = new System.Drawing.Point(157, 279);
			this.btnsaverule.Name = "btnsaverule";
			this.btnsaverule.Size = new System.Drawing.Size(105, 34);
			this.btnsaverule.TabIndex = 51;
			this.btnsaverule.Text = "保存规则";
			this.btnsaverule.UseVisualStyleBackColor = true;
			this.btnsaverule.Click += new System.EventHandler(this.btnsaverule_Click);
			// 
			// ckbno
			// 
			this.ckbno.AutoSize = true;
			this.ckbno.Location = new System.Drawing.Point(244, 237);
			this.ckbno.Name = "ckbno";
			this.ckbno.Size = new System.Drawing.Size(36, 16);
			this.ckbno.TabIndex = 50;
			this.ckbno.Text = "否";
			this.ckbno.UseVisualStyleBackColor = true;
			this.ckbno.CheckedChanged += new System.EventHandler(this.ckbno_CheckedChanged);
			// 
			// ckbok
			// 
			this.ckbok.AutoSize = true;
			this.ckbok.Checked = true;
			this.ckbok.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbok.Location = new System.Drawing.Point(159, 237);
			this.ckbok.Name = "ckbok";
			this.ckbok.Size = new System.Drawing.Size(36, 16);
			this.ckbok.TabIndex = 49;
			this.ckbok.Text = "是";
			this.ckbok.UseVisualStyleBackColor = true;
			this.ckbok.CheckedChanged += new System.EventHandler(this.ckbok_CheckedChanged);
			// 
			// cmbdata
			// 
			this.cmbdata.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbdata.FormattingEnabled = true;
			this.cmbdata.Location = new System.Drawing.Point(289, 115);
			this.cmbdata.Name = "cmbdata";
			this.cmbdata.Size = new System.Drawing.Size(82, 20);
			this.cmbdata.TabIndex = 48;
			this.cmbdata.Visible = false;
			// 
			// cmbpl
			// 
			this.cmbpl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbpl.FormattingEnabled = true;
			this.cmbpl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cmbpl.Items.AddRange(new object[] {
            "每天",
            "每周",
            "每月"});
			this.cmbpl.Location = new System.Drawing.Point(159, 113);
			this.cmbpl.Name = "cmbpl";
			this.cmbpl.Size = new System.Drawing.Size(121, 20);
			this.cmbpl.TabIndex = 47;
			this.cmbpl.SelectedIndexChanged += new System.EventHandler(this.cmbpl_SelectedIndexChanged);
			// 
			// btnselect
			// 
			this.btnselect.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnselect.Location = new System.Drawing.Point(278, 78);
			this.btnselect.Name = "btnselect";
			this.btnselect.Size = new System.Drawing.Size(25, 23);
			this.btnselect.TabIndex = 46;
			this.btnselect.Text = "+";
			this.btnselect.UseVisualStyleBackColor = true;
			this.btnselect.Click += new System.EventHandler(this.btnselect_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(28, 238);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(125, 12);
			this.label3.TabIndex = 45;
			this.label3.Text = "是否备份同名数据库：";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(100, 184);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(53, 12);
			this.label5.TabIndex = 44;
			this.label5.Text = "备份到：";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(88, 154);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(65, 12);
			this.label4.TabIndex = 43;
			this.label4.Text = "备份时间：";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(88, 121);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(65, 12);
			this.label12.TabIndex = 42;
			this.label12.Text = "备份频率：";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(88, 82);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(65, 12);
			this.label13.TabIndex = 41;
			this.label13.Text = "选择站点：";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label14.Location = new System.Drawing.Point(27, 34);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(95, 12);
			this.label14.TabIndex = 40;
			this.label14.Text = "|| 添加备份规则";
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.labKJNum);
			this.tabPage6.Controls.Add(this.label11);
			this.tabPage6.Controls.Add(this.labspace);
			this.tabPage6.Controls.Add(this.label8);
			this.tabPage6.Controls.Add(this.btndilatation);
			this.tabPage6.Controls.Add(this.BatchRemove);
			this.tabPage6.Controls.Add(this.spaceMana);
			this.tabPage6.Controls.Add(this.label7);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage6.Size = new System.Drawing.Size(933, 409);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "云存储空间管理";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// labKJNum
			// 
			this.labKJNum.AutoSize = true;
			this.labKJNum.ForeColor = System.Drawing.Color.DarkGreen;
			this.labKJNum.Location = new System.Drawing.Point(834, 11);
			this.labKJNum.Name = "labKJNum";
			this.labKJNum.Size = new System.Drawing.Size(35, 12);
			this.labKJNum.TabIndex = 31;
			this.labKJNum.Text = "10 个";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(704, 11);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(131, 12);
			this.label11.TabIndex = 30;
			this.label11.Text = "已添加/最大空间数量：";
			// 
			// labspace
			// 
			this.labspace.AutoSize = true;
			this.labspace.ForeColor = System.Drawing.Color.DarkGreen;
			this.labspace.Location = new System.Drawing.Point(609, 11);
			this.labspace.Name = "labspace";
			this.labspace.Size = new System.Drawing.Size(47, 12);
			this.labspace.TabIndex = 29;
			this.labspace.Text = "1M/2 GB";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(517, 11);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(95, 12);
			this.label8.TabIndex = 28;
			this.label8.Text = "已使用/总大小：";
			// 
			// btndilatation
			// 
			this.btndilatation.Location = new System.Drawing.Point(244, 367);
			this.btndilatation.Name = "btndilatation";
			this.btndilatation.Size = new System.Drawing.Size(115, 36);
			this.btndilatation.TabIndex = 27;
			this.btndilatation.Text = "扩容/续费";
			this.btndilatation.UseVisualStyleBackColor = true;
			this.btndilatation.Click += new System.EventHandler(this.btndilatation_Click);
			// 
			// BatchRemove
			// 
			this.BatchRemove.Location = new System.Drawing.Point(21, 367);
			this.BatchRemove.Name = "BatchRemove";
			this.BatchRemove.Size = new System.Drawing.Size(131, 36);
			this.BatchRemove.TabIndex = 22;
			this.BatchRemove.Text = "批量删除";
			this.BatchRemove.UseVisualStyleBackColor = true;
			this.BatchRemove.Click += new System.EventHandler(this.BatchRemove_Click);
			// 
			// spaceMana
			// 
			this.spaceMana.AllowUserToAddRows = false;
			this.spaceMana.BackgroundColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle63.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle63.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle63.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle63.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle63.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			dataGridViewCellStyle63.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle63.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle63.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.spaceMana.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle63;
			this.spaceMana.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.spaceMana.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.spaceName,
            this.spaceState,
            this.spdel});
			this.spaceMana.GridColor = System.Drawing.SystemColors.ScrollBar;
			this.spaceMana.Location = new System.Drawing.Point(5, 36);
			this.spaceMana.MultiSelect = false;
			this.spaceMana.Name = "spaceMana";
			this.spaceMana.RowHeadersVisible = false;
			dataGridViewCellStyle64.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.spaceMana.RowsDefaultCellStyle = dataGridViewCellStyle64;
			this.spaceMana.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.spaceMana.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			this.spaceMana.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.spaceMana.RowTemplate.Height = 26;
			this.spaceMana.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.spaceMana.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.spaceMana.Size = new System.Drawing.Size(924, 325);
			this.spaceMana.TabIndex = 21;
			this.spaceMana.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.spaceMana_CellClick);
			// 
			// dataGridViewCheckBoxColumn1
			// 
			dataGridViewCellStyle65.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle65.NullValue = false;
			dataGridViewCellStyle65.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle65.SelectionForeColor = System.Drawing.Color.Black;
			this.dataGridViewCheckBoxColumn1.DefaultCellStyle = dataGridViewCellStyle65;
			this.dataGridViewCheckBoxColumn1.HeaderText = "选择";
			this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
			this.dataGridViewCheckBoxColumn1.Width = 150;
			// 
			// spaceName
			// 
			this.spaceName.DataPropertyName = "spaceName";
			dataGridViewCellStyle66.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle66.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle66.SelectionForeColor = System.Drawing.Color.Black;
			this.spaceName.DefaultCellStyle = dataGridViewCellStyle66;
			this.spaceName.HeaderText = "空间名称";
			this.spaceName.Name = "spaceName";
			this.spaceName.ReadOnly = true;
			this.spaceName.Width = 420;
			// 
			// spaceState
			// 
			this.spaceState.DataPropertyName = "spaceState";
			dataGridViewCellStyle67.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle67.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle67.SelectionForeColor = System.Drawing.Color.Black;
			this.spaceState.DefaultCellStyle = dataGridViewCellStyle67;
			this.spaceState.HeaderText = "是否使用";
			this.spaceState.Name = "spaceState";
			this.spaceState.ReadOnly = true;
			this.spaceState.Width = 200;
			// 
			// spdel
			// 
			this.spdel.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			dataGridViewCellStyle68.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle68.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle68.SelectionForeColor = System.Drawing.Color.Black;
			this.spdel.DefaultCellStyle = dataGridViewCellStyle68;
			this.spdel.HeaderText = "删除";
			this.spdel.LinkColor = System.Drawing.Color.DodgerBlue;
			this.spdel.Name = "spdel";
			this.spdel.Text = "删除";
			this.spdel.UseColumnTextForLinkValue = true;
			this.spdel.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.spdel.Width = 150;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 11);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(65, 12);
			this.label7.TabIndex = 20;
			this.label7.Text = "||快云存储";
			// 
			// tabPage10
			// 
			this.tabPage10.Controls.Add(this.btnOK);
			this.tabPage10.Controls.Add(this.chkclose);
			this.tabPage10.Controls.Add(this.chkopen);
			this.tabPage10.Controls.Add(this.label16);
			this.tabPage10.Controls.Add(this.llbaddport);
			this.tabPage10.Controls.Add(this.label15);
			this.tabPage10.Controls.Add(this.dgvNetFw);
			this.tabPage10.Location = new System.Drawing.Point(4, 22);
			this.tabPage10.Name = "tabPage10";
			this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage10.Size = new System.Drawing.Size(933, 409);
			this.tabPage10.TabIndex = 6;
			this.tabPage10.Text = "  防火墙设置  ";
			this.tabPage10.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(465, 356);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(86, 37);
			this.btnOK.TabIndex = 66;
			this.btnOK.Text = "确认";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// chkclose
			// 
			this.chkclose.AutoSize = true;
			this.chkclose.Location = new System.Drawing.Point(251, 367);
			this.chkclose.Name = "chkclose";
			this.chkclose.Size = new System.Drawing.Size(138, 16);
			this.chkclose.TabIndex = 65;
			this.chkclose.Text = "关闭 Windows 防火墙";
			this.chkclose.UseVisualStyleBackColor = true;
			this.chkclose.CheckedChanged += new System.EventHandler(this.chkclose_CheckedChanged);
			// 
			// chkopen
			// 
			this.chkopen.AutoSize = true;
			this.chkopen.Location = new System.Drawing.Point(65, 367);
			this.chkopen.Name = "chkopen";
			this.chkopen.Size = new System.Drawing.Size(138, 16);
			this.chkopen.TabIndex = 64;
			this.chkopen.Text = "开启 Windows 防火墙";
			this.chkopen.UseVisualStyleBackColor = true;
			this.chkopen.CheckedChanged += new System.EventHandler(this.chkopen_CheckedChanged);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label16.Location = new System.Drawing.Point(11, 335);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(125, 12);
			this.label16.TabIndex = 63;
			this.label16.Text = "|| Windows防火墙状态";
			// 
			// llbaddport
			// 
			this.llbaddport.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			this.llbaddport.AutoSize = true;
			this.llbaddport.LinkColor = System.Drawing.Color.DodgerBlue;
			this.llbaddport.Location = new System.Drawing.Point(836, 12);
			this.llbaddport.Name = "llbaddport";
			this.llbaddport.Size = new System.Drawing.Size(77, 12);
			this.llbaddport.TabIndex = 62;
			this.llbaddport.TabStop = true;
			this.llbaddport.Text = "添加例外端口";
			this.llbaddport.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.llbaddport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbaddport_LinkClicked);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label15.Location = new System.Drawing.Point(12, 11);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(131, 12);
			this.label15.TabIndex = 41;
			this.label15.Text = "|| 防火墙例外端口列表";
			// 
			// dgvNetFw
			// 
			this.dgvNetFw.AllowUserToAddRows = false;
			this.dgvNetFw.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvNetFw.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle69.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle69.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle69.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle69.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle69.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			dataGridViewCellStyle69.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle69.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle69.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvNetFw.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle69;
			this.dgvNetFw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvNetFw.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fwNum,
            this.fwName,
            this.fwPort,
            this.fwCol,
            this.fwPattern,
            this.delFwPort});
			this.dgvNetFw.GridColor = System.Drawing.SystemColors.ScrollBar;
			this.dgvNetFw.Location = new System.Drawing.Point(4, 35);
			this.dgvNetFw.MultiSelect = false;
			this.dgvNetFw.Name = "dgvNetFw";
			this.dgvNetFw.ReadOnly = true;
			this.dgvNetFw.RowHeadersVisible = false;
			this.dgvNetFw.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dgvNetFw.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			this.dgvNetFw.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvNetFw.RowTemplate.Height = 26;
			this.dgvNetFw.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvNetFw.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvNetFw.Size = new System.Drawing.Size(924, 287);
			this.dgvNetFw.TabIndex = 16;
			this.dgvNetFw.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNetFw_CellClick);
			// 
			// fwNum
			// 
			this.fwNum.DataPropertyName = "fwNum";
			dataGridViewCellStyle70.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle70.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle70.SelectionForeColor = System.Drawing.Color.Black;
			this.fwNum.DefaultCellStyle = dataGridViewCellStyle70;
			this.fwNum.HeaderText = "编号";
			this.fwNum.Name = "fwNum";
			this.fwNum.ReadOnly = true;
			// 
			// fwName
			// 
			this.fwName.DataPropertyName = "fwName";
			dataGridViewCellStyle71.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle71.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle71.SelectionForeColor = System.Drawing.Color.Black;
			this.fwName.DefaultCellStyle = dataGridViewCellStyle71;
			this.fwName.HeaderText = "名称";
			this.fwName.Name = "fwName";
			this.fwName.ReadOnly = true;
			this.fwName.Width = 270;
			// 
			// fwPort
			// 
			this.fwPort.DataPropertyName = "fwPort";
			dataGridViewCellStyle72.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle72.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle72.SelectionForeColor = System.Drawing.Color.Black;
			this.fwPort.DefaultCellStyle = dataGridViewCellStyle72;
			this.fwPort.HeaderText = "端口号";
			this.fwPort.Name = "fwPort";
			this.fwPort.ReadOnly = true;
			this.fwPort.Width = 150;
			// 
			// fwCol
			// 
			this.fwCol.DataPropertyName = "fwCol";
			dataGridViewCellStyle73.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle73.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle73.SelectionForeColor = System.Drawing.Color.Black;
			this.fwCol.DefaultCellStyle = dataGridViewCellStyle73;
			this.fwCol.HeaderText = "协议";
			this.fwCol.Name = "fwCol";
			this.fwCol.ReadOnly = true;
			this.fwCol.Width = 150;
			// 
			// fwPattern
			// 
			this.fwPattern.DataPropertyName = "fwPattern";
			dataGridViewCellStyle74.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle74.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle74.SelectionForeColor = System.Drawing.Color.Black;
			this.fwPattern.DefaultCellStyle = dataGridViewCellStyle74;
			this.fwPattern.HeaderText = "模式";
			this.fwPattern.Name = "fwPattern";
			this.fwPattern.ReadOnly = true;
			this.fwPattern.Width = 150;
			// 
			// delFwPort
			// 
			this.delFwPort.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			dataGridViewCellStyle75.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle75.SelectionBackColor = System.Drawing.Color.PapayaWhip;
			dataGridViewCellStyle75.SelectionForeColor = System.Drawing.Color.Black;
			this.delFwPort.DefaultCellStyle = dataGridViewCellStyle75;
			this.delFwPort.HeaderText = "操作";
			this.delFwPort.LinkColor = System.Drawing.Color.DodgerBlue;
			this.delFwPort.Name = "delFwPort";
			this.delFwPort.ReadOnly = true;
			this.delFwPort.Text = "删除";
			this.delFwPort.UseColumnTextForLinkValue = true;
			this.delFwPort.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			// 
			// linkLabel1
			// 
			this.linkLabel1.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.DisabledLinkColor = System.Drawing.Color.DodgerBlue;
			this.linkLabel1.ForeColor = System.Drawing.Color.DodgerBlue;
			this.linkLabel1.LinkColor = System.Drawing.Color.DodgerBlue;
			this.linkLabel1.Location = new System.Drawing.Point(258, 541);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(0, 12);
			this.linkLabel1.TabIndex = 17;
			this.linkLabel1.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// linkLabel2
			// 
			this.linkLabel2.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			this.linkLabel2.AutoSize = true;
			this.linkLabel2.ForeColor = System.Drawing.Color.DodgerBlue;
			this.linkLabel2.LinkColor = System.Drawing.Color.DodgerBlue;
			this.linkLabel2.Location = new System.Drawing.Point(780, 541);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(131, 12);
			this.linkLabel2.TabIndex = 18;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "意见反馈群: 100000000";
			this.linkLabel2.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 541);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(0, 12);
			this.label1.TabIndex = 19;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(789, 530);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(150, 10);
			this.progressBar1.TabIndex = 20;
			this.progressBar1.Visible = false;
			// 
			// timer2
			// 
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// btnHJPZ
			// 
			this.btnHJPZ.BackColor = System.Drawing.Color.White;
			this.btnHJPZ.BackgroundImage = global::SelviTia.Properties.Resources.logo2_31;
			this.btnHJPZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnHJPZ.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnHJPZ.Location = new System.Drawing.Point(724, 26);
			this.btnHJPZ.Name = "btnHJPZ";
			this.btnHJPZ.Size = new System.Drawing.Size(88, 64);
			this.btnHJPZ.TabIndex = 24;
			this.btnHJPZ.TabStop = false;
			this.btnHJPZ.Click += new System.EventHandler(this.btnHJPZ_Click);
			// 
			// btnCrtFTP
			// 
			this.btnCrtFTP.BackColor = System.Drawing.Color.White;
			this.btnCrtFTP.BackgroundImage = global::SelviTia.Properties.Resources.logo2_22;
			this.btnCrtFTP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnCrtFTP.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCrtFTP.Location = new System.Drawing.Point(602, 26);
			this.btnCrtFTP.Name = "btnCrtFTP";
			this.btnCrtFTP.Size = new System.Drawing.Size(88, 64);
			this.btnCrtFTP.TabIndex = 23;
			this.btnCrtFTP.TabStop = false;
			this.btnCrtFTP.Click += new System.EventHandler(this.btnCrtFTP_Click);
			// 
			// btnCrtMSSQL
			// 
			this.btnCrtMSSQL.BackColor = System.Drawing.Color.White;
			this.btnCrtMSSQL.BackgroundImage = global::SelviTia.Properties.Resources.logo2_62;
			this.btnCrtMSSQL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnCrtMSSQL.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCrtMSSQL.Location = new System.Drawing.Point(482, 26);
			this.btnCrtMSSQL.Name = "btnCrtMSSQL";
			this.btnCrtMSSQL.Size = new System.Drawing.Size(88, 64);
			this.btnCrtMSSQL.TabIndex = 22;
			this.btnCrtMSSQL.TabStop = false;
			this.btnCrtMSSQL.Click += new System.EventHandler(this.btnCrtMSSQL_Click);
			// 
			// btnCrtMySQL
			// 
			this.btnCrtMySQL.BackColor = System.Drawing.Color.White;
			this.btnCrtMySQL.BackgroundImage = global::SelviTia.Properties.Resources.logo2_01;
			this.btnCrtMySQL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnCrtMySQL.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCrtMySQL.Location = new System.Drawing.Point(366, 26);
			this.btnCrtMySQL.Name = "btnCrtMySQL";
			this.btnCrtMySQL.Size = new System.Drawing.Size(88, 64);
			this.btnCrtMySQL.TabIndex = 21;
			this.btnCrtMySQL.TabStop = false;
			this.btnCrtMySQL.Click += new System.EventHandler(this.btnCrtMySQL_Click);
			// 
			// btnCrtSite
			// 
			this.btnCrtSite.BackColor = System.Drawing.Color.White;
			this.btnCrtSite.BackgroundImage = global::SelviTia.Properties.Resources.logo2_11;
			this.btnCrtSite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnCrtSite.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCrtSite.Location = new System.Drawing.Point(250, 27);
			this.btnCrtSite.Name = "btnCrtSite";
			this.btnCrtSite.Size = new System.Drawing.Size(88, 64);
			this.btnCrtSite.TabIndex = 19;
			this.btnCrtSite.TabStop = false;
			this.btnCrtSite.Click += new System.EventHandler(this.btnCrtSite_Click);
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.ImageLocation = "";
			this.pictureBox2.Location = new System.Drawing.Point(7, 26);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(188, 64);
			this.pictureBox2.TabIndex = 9;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.pictureBox1.Location = new System.Drawing.Point(0, 24);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(943, 69);
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			// 
			// sqlservercms
			// 
			this.sqlservercms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copysqlsname,
            this.copysqlspwd});
			this.sqlservercms.Name = "sqlservercms";
			this.sqlservercms.Size = new System.Drawing.Size(137, 48);
			// 
			// copysqlsname
			// 
			this.copysqlsname.Name = "copysqlsname";
			this.copysqlsname.Size = new System.Drawing.Size(136, 22);
			this.copysqlsname.Text = "复制用户名";
			this.copysqlsname.Click += new System.EventHandler(this.copysqlsname_Click);
			// 
			// copysqlspwd
			// 
			this.copysqlspwd.Name = "copysqlspwd";
			this.copysqlspwd.Size = new System.Drawing.Size(136, 22);
			this.copysqlspwd.Text = "复制密码";
			this.copysqlspwd.Click += new System.EventHandler(this.copysqlspwd_Click);
			// 
			// HelperMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(943, 560);
			this.Controls.Add(this.btnHJPZ);
			this.Controls.Add(this.btnCrtFTP);
			this.Controls.Add(this.btnCrtMSSQL);
			this.Controls.Add(this.btnCrtMySQL);
			this.Controls.Add(this.btnCrtSite);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.linkLabel2);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.menuStrip1);
			this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "HelperMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "快云小助手 （共享版）V3.67 Beta";
			this.Load += new System.EventHandler(this.HelperMain_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.contextMenuStrip3.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
			this.tabPage4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
			this.contextMenuStrip2.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.RuletabCon.ResumeLayout(false);
			this.tabPage9.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvday)).EndInit();
			this.tabPage7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvweek)).EndInit();
			this.tabPage8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvmonth)).EndInit();
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spaceMana)).EndInit();
			this.tabPage10.ResumeLayout(false);
			this.tabPage10.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvNetFw)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnHJPZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCrtFTP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCrtMSSQL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCrtMySQL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCrtSite)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.sqlservercms.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
