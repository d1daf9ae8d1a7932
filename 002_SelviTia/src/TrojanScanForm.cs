/*
 * Scans a chosen folder tree on a background worker for files whose text contains any entry of a
 * feature list, and lists each hit in a grid. At load the form builds a lazily filled folder tree
 * (a root holding the fixed drives, plus the personal documents folder), picks an extension set,
 * tries to preselect a top folder named webroot and reads the feature list. Start passes the
 * selected node's path and the extension pattern to the worker. The worker walks the folders depth
 * first through ErgodicFile and sends progress and hits back to the window thread through
 * showScan. The worker, Stop and the completion handler share the stop flag and foundCount: stop
 * ends the walk early and is cleared when the worker finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelviTia.Helper;
using System.IO;

namespace SelviTia
{
    /// <summary>
    /// 木马扫描formC
    /// 用于木马文件的扫描
    /// </summary>
    public class TrojanScanForm : Form
    {

        //主辅助类
        HelperClass hc = new HelperClass();
        //木马文件库
        List<string> features = new List<string>();
        //木马文件的个数
        int foundCount = 0;
        //线程中止的标示符
        bool stop = false;
        /// <summary>
        /// Grid row index of the current selection; both context menu handlers set it just before
        /// reading that row's path column.
        /// </summary>
        int Index = 0;
        /// <summary>
        /// Only builds the designer controls; the tree, the combo choice and the feature list are
        /// set up later in TrojanScanForm_Load.
        /// </summary>
        public TrojanScanForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TrojanScanForm_Load(object sender, EventArgs e)
        {
            //绑定文件夹到节点
            directoryTreeBind();
            //给文件下拉框选择限制类型
            cmbtype.SelectedIndex = 5;
            // Must run after directoryTreeBind, since it expands drive nodes that must already
            // exist under the root.
            selectnode();
            //读取木马特征库
            features = hc.featurelibraryXml();
            // Only null disables scanning. An empty list leaves Start enabled, and a scan then
            // lists no files because no line can match.
            if (features == null)
            {
                lbfilepath.Text = "特征库为空，无法扫描文件，请先添加特征";
                btnscann.Enabled = false;
            }

        }

        /// <summary>
        /// 选择节点
        /// </summary>
        public void selectnode()
        {
            // Searches only two levels: each drive under the root and that drive's top folders.
            // Expanding a node fires BeforeExpand, which replaces its placeholder with the real
            // subfolders, so each level is expanded before its Nodes are walked. The first top
            // folder named webroot in any letter case, such as D:\WebRoot, becomes the selection.
            // If there is none, nothing is selected and Start asks for a folder. Any exception
            // ends the search silently.
            try
            {
                foreach (TreeNode tn in directoryTree.Nodes)
                {
                    // The personal folder node sits beside this root, not under it, so it is never
                    // searched here.
                    if (tn.Text.Equals("我的电脑"))
                    {
                        foreach (TreeNode tn1 in tn.Nodes)
                        {
                            tn1.Expand();
                            foreach (TreeNode tn2 in tn1.Nodes)
                            {
                                tn2.Expand();
                                if (tn2.Text.ToLower().Equals("webroot"))
                                {
                                    directoryTree.SelectedNode = tn2;
                                    directoryTree.Focus();
                                    return;
                                }
                                // Folders that do not match are collapsed again, so only the path
                                // to a match stays open.
                                tn2.Collapse();
                            }
                            tn1.Collapse();
                        }
                    }
                }
            }
            catch
            {

            }

        }


        #region 扫描文件

        /// <summary>
        /// 扫描文件的方法
        /// </summary>
        /// <param name="path">要扫描的路径</param>
        /// <param name="filetype">扫描文件的类型</param>
        public void ErgodicFile(string path, string filetype)
        {
            // A folder that cannot be listed ends its own walk; the calling level goes on with the
            // next sibling folder. A file that cannot be read is skipped.
            try
            {
                DirectoryInfo di = new DirectoryInfo(path);
                // Files are handled before subfolders, so each folder's own files are scanned
                // before the walk descends.
                FileInfo[] files = di.GetFiles();
                //遍历文件
                foreach (FileInfo file in files)
                {
                    // btnstop_Click sets this flag on the window thread. It is checked before each
                    // file and each subfolder, so a file already being read is finished first.
                    if (stop)
                    {
                        return;
                    }
                    // Stripping the asterisks turns "*.asp;*.aspx;*.php;*.html" into {".asp",
                    // ".aspx", ".php", ".html"}. The extension is lowered, so "A.PHP" is scanned too.
                    string[] extensions = filetype.Replace("*", "").Split(';');
                    if (Array.IndexOf(extensions, file.Extension.ToLower()) == -1)
                    {
                        continue;
                    }
                    // The status is written before the file is opened, so it also shows a file
                    // that then fails to open.
                    showScan("正在扫描文件： " + file.FullName, null);
                    try
                    {
                        // Each line is decoded as UTF-8 and tested on its own, so a feature split
                        // across two lines is not found.
                        FileStream fs = new FileStream(file.FullName, FileMode.Open, FileAccess.Read);
                        StreamReader sr = new StreamReader(fs, System.Text.Encoding.UTF8);
                        string s = sr.ReadLine();
                        //读取文件内容
                        while (s != null)
                        {
                            int hits = 0;
                            for (int i = 0; i < features.Count; i++)
                            {
                                // The line is lowered but the feature is not, so only features
                                // written in lower case can match. Features are tried in list
                                // order, and the first match is the one reported. For example,
                                // with features {"world", "hello"} the line "Hello World" lowers
                                // to "hello world" and reports "world".
                                if (s.ToLower().Contains(features[i]))
                                {
                                    hits++;
                                    // 创建一个新的 ListViewItem
                                    ListViewItem item = new ListViewItem();
                                    // Rows are numbered from 1, and after the scan foundCount is the count
                                    // of listed files.
                                    foundCount++;
                                    // 添加一个子 Items
                                    item.SubItems[0].Text = foundCount.ToString();
                                    item.SubItems.Add(file.Name);
                                    item.SubItems.Add(features[i]);
                                    item.SubItems.Add(file.FullName);
                                    showScan(null, item);
                                    // Leaves the feature loop at the first match, so a line adds
                                    // at most one row.
                                    break;
                                }
                            }
                            s = sr.ReadLine();
                            // The next line has already been read but is dropped once a hit is
                            // set. Reading stops at the first matching line, so each file adds at
                            // most one row.
                            if (hits > 0)
                            {
                                break;
                            }
                        }
                        sr.Close();
                        fs.Close();
                    }
                    catch (Exception)
                    {
                        // A locked or unreadable file: the other files and the subfolders are still scanned.
                    }
                }
                //读取文件夹内的文件
                DirectoryInfo[] dis = di.GetDirectories();
                foreach (DirectoryInfo d in dis)
                {
                    if (stop)
                    {
                        return;
                    }

                    // Recursion goes one call per subfolder. An exception inside a subfolder is
                    // caught by that call's own catch, so the remaining sibling folders are still
                    // walked.
                    ErgodicFile(d.FullName, filetype);
                }

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 在窗口线程上显示扫描进度：item为null时写正在扫描的文件，否则把可疑文件加到列表
        /// </summary>
        private void showScan(string text, ListViewItem item)
        {
            // ErgodicFile runs on the worker thread, where controls must not be touched. Invoke
            // reruns this method on the window thread and waits for it, so rows appear in the
            // order files are found.
            if (InvokeRequired)
            {
                Invoke(new Action<string, ListViewItem>(showScan), text, item);
                return;
            }
            // Callers fill one argument at a time: a status update passes null for item, and a hit
            // passes null for text.
            if (item == null)
            {
                lbfilepath.Text = text;
            }
            else
            {
                lvTrojanScan.Items.Add(item);
            }
        }
        #endregion

        #region 绑定目录树的方法

        //绑定文件夹到节点
        private void directoryTreeBind()
        {
            //创建一个新的树节点作为顶级节点  
            TreeNode mycom = new TreeNode("我的电脑", IconIndexes.MyComputer, IconIndexes.MyComputer);
            // This Tag marks the root so that TreeViewItems.Add leaves its drive nodes alone.
            // selectnode finds the root by Text instead.
            mycom.Tag = "我的电脑";
            mycom.Text = "我的电脑";
            // The root gets no placeholder child because its drive children are added directly
            // below.
            directoryTree.Nodes.Add(mycom);

            //获取我的文档目录    
            string mydoc = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            //创建一个新的子节点表示我的文档     
            TreeNode mydocument = new TreeNode(mydoc);
            // The folder is its Name, as for the other nodes; TreeViewItems.Add also takes it from
            // Environment when it sees this Tag.
            mydocument.Name = mydoc;
            // TreeViewItems.Add checks this Tag to pick the folder path; the shown Text is the
            // same label.
            mydocument.Tag = "我的文档";
            mydocument.Text = "我的文档";
            mydocument.ImageIndex = IconIndexes.MyDocuments;
            mydocument.SelectedImageIndex = IconIndexes.MyDocuments;
            directoryTree.Nodes.Add(mydocument);
            // An empty child gives the node an expand sign. BeforeExpand clears it and loads the
            // real folders when the node is opened.
            mydocument.Nodes.Add("");

            //获取当前文件系统的逻辑驱动器（我的电脑中显示的所有内容）      

            string[] drives = Environment.GetLogicalDrives();

            //处理每个逻辑驱动器     
            foreach (string drive in drives)
            {
                DriveInfo di = new DriveInfo(drive);
                DriveType type = di.DriveType;
                //忽略光驱
                if (type != DriveType.Fixed)
                {
                    // Only Fixed drives are listed, so removable, network and optical drives never
                    // appear.
                    continue;
                }
                //创建节点表示每一个驱动器      
                TreeNode drivenode = new TreeNode(di.Name.Split(':')[0]);
                // A drive name such as "C:\" gives Text "C" and Name "C:\". Name is the path used
                // when the drive is expanded or scanned.
                drivenode.Name = di.Name;
                drivenode.Tag = drivenode.Name;      //驱动器盘符（eg:C:/） 
                drivenode.ImageIndex = IconIndexes.FixedDrive;
                drivenode.SelectedImageIndex = IconIndexes.FixedDrive;
                mycom.Nodes.Add(drivenode);
                drivenode.Nodes.Add("");
            }
            // Expanding the root fires BeforeExpand, which skips the root by its Tag, so the drive
            // nodes stay as built here.
            mycom.Expand();
        }

        #endregion

        #region 双击树状图，扩展目录,显示目录下的所有文件

        /// <summary>
        /// 双击树状图，扩展目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void directoryTree_AfterExpand(object sender, TreeViewEventArgs e)
        {
            e.Node.Expand();
        }

        /// <summary>
        /// 展开节点前，加载目录下的所有文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void directoryTree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // This fires for every expand, including the calls in selectnode and
            // directoryTreeBind, so a node's folders are read again each time it opens.
            TreeViewItems.Add(e.Node);
        }

        #endregion

        #region 开始扫描

        /// <summary>
        /// 开始扫描按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnscann_Click(object sender, EventArgs e)
        {
            // Nothing is selected when selectnode found no webroot folder and no node has been
            // clicked.
            if (directoryTree.SelectedNode == null)
            {
                lbfilepath.Text = "请选择要扫描的文件夹";
                return;
            }
            //清除扫描结果
            lvTrojanScan.Items.Clear();
            //木马文件的个数重置0
            foundCount = 0;
            //开始按钮变灰不可用
            btnscann.Enabled = false;
            //停止按钮变亮
            btnstop.Enabled = true;
            //开始进程
            // Name, not Text, holds the full path. A drive node stores "C:\" while showing "C", and a
            // folder node stores DirectoryInfo.FullName.
            bgwOneKey.RunWorkerAsync(new string[] { directoryTree.SelectedNode.Name, cmbtype.SelectedItem.ToString() });
        }



        private void btnstop_Click(object sender, EventArgs e)
        {
            try
            {
                //进程中止
                bgwOneKey.WorkerSupportsCancellation = true;
                // CancelAsync only sets CancellationPending. DoWork checks that once, before the
                // walk starts, so the stop flag set below is what ends a walk already running.
                bgwOneKey.CancelAsync();
                btnstop.Enabled = false;
                // Start comes back when the worker has ended (RunWorkerCompleted).
                btnscann.Enabled = !bgwOneKey.IsBusy;
                if (bgwOneKey.CancellationPending)
                {
                    if (bgwOneKey.IsBusy)
                    {
                        // The flag is set only while the worker still runs. RunWorkerCompleted
                        // reads it to choose the stopped message and then clears it.
                        stop = true;
                    }
                }
            }
            catch
            {

            }
        }
        #endregion

        #region 自定义特征码按钮

        /// <summary>
        /// 自定义特征码按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddTZ_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so this handler waits until it closes. Scans keep using the
            // list read in TrojanScanForm_Load; nothing here reads it again.
            FeaturesCode fc = new FeaturesCode();
            fc.ShowDialog();
            fc.Dispose();
        }
        #endregion

        #region 右键打开文件所在路径

        private void openitem_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvTrojanScan.SelectedItems.Count > 0)
                {
                    Index = lvTrojanScan.SelectedItems[0].Index;
                    // Column 3 (the fourth) holds file.FullName, as written by ErgodicFile.
                    // Explorer's /select, switch opens the containing folder with that file
                    // highlighted.
                    string s = lvTrojanScan.Items[Index].SubItems[3].Text;
                    System.Diagnostics.Process.Start("Explorer.exe", "/select," + s);
                }
            }
            catch
            {
            }

        }

        #endregion

        #region 右键用记事本查看文件内容

        private void seeitem_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvTrojanScan.SelectedItems.Count > 0)
                {
                    Index = lvTrojanScan.SelectedItems[0].Index;
                    // Opens the same path column as openitem_Click, this time in Notepad.
                    string editfile = lvTrojanScan.Items[Index].SubItems[3].Text;
                    System.Diagnostics.Process.Start("notepad.exe", editfile);
                }
            }
            catch
            {
            }

        }
        #endregion

        /// <summary>
        /// 自绘节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void directoryTree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // If the node is selected Then paint it 
            // manually without the color... 
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                // Draw the background and node text for a selected node.
                e.Graphics.FillRectangle(Brushes.DarkBlue, e.Node.Bounds);
                // The tree is OwnerDrawText, so only the text area is painted here. A node without
                // its own font uses the tree's font.
                Font nodeFont = e.Node.NodeFont;
                if (nodeFont == null)
                    nodeFont = ((TreeView)sender).Font;
                // Inflate by (2, 0) widens the text rectangle by 2 pixels on each side and keeps
                // its height.
                e.Graphics.DrawString(e.Node.Text, nodeFont, Brushes.White, Rectangle.Inflate(e.Bounds, 2, 0));
            }
            else
            {
                // Let the tree handle the painting for non-selected nodes
                e.DrawDefault = true;
            }
            if ((e.State & TreeNodeStates.Focused) != 0)
            {
                // Indicate that the node has focus, if it does.
                using (Pen focusPen = new Pen(Color.Black))
                {
                    focusPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    Rectangle focusBounds = e.Node.Bounds;
                    // Shrinking by 1 keeps the dotted rectangle's right and bottom edges inside
                    // the node bounds, because DrawRectangle draws one pixel past Width and
                    // Height.
                    focusBounds.Size = new Size(focusBounds.Width - 1,
                       focusBounds.Height - 1);
                    e.Graphics.DrawRectangle(focusPen, focusBounds);
                    e.Graphics.DrawString(e.Node.Text, directoryTree.Font, Brushes.White, e.Bounds);
                }
            }

        }

        /// <summary>
        /// 扫描文件夹里面的文件
        /// </summary>
        private void bgwOneKey_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Cancellation is checked only here, before the walk; later stops go through the
                // stop flag.
                if (bgwOneKey.CancellationPending)
                {
                    // e.Cancel marks the result as cancelled, but RunWorkerCompleted picks its
                    // message from the stop flag, not e.Cancelled.
                    e.Cancel = true;
                    return;
                }
                // This is the array built in btnscann_Click: [0] is the folder path from the
                // node's Name, [1] is the combo's extension pattern.
                string[] scan = (string[])e.Argument;
                //开始路径
                ErgodicFile(scan[0], scan[1]);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 结束后恢复按钮的可用性
        /// </summary>
        private void bgwOneKey_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Because DoWork catches everything, every end of a scan (finished, stopped or failed)
            // arrives here as a normal completion and resets both buttons.
            btnscann.Enabled = true;
            btnstop.Enabled = false;
            if (stop)
            {
                lbfilepath.Text = "文件扫描终止，截止终止时间共发现" + foundCount + "个可疑文件。";
            }
            else
            {
                lbfilepath.Text = "文件扫描完成，共发现" + foundCount + "个可疑文件。";
            }
            // The flag must be cleared here; left true, the next scan's ErgodicFile would return
            // at its first file or subfolder.
            stop = false;
        }

        #region 单击树和双击树遍历所有

        /// <summary>
        /// 单击树和双击树遍历所有
        /// </summary>
        public static class TreeViewItems
        {
            /// <summary>
            /// 点击节点显示节点下的文件夹
            /// </summary>
            /// <param name="e"></param>
            public static void Add(TreeNode e)
            {
                try
                {
                    // The root's children are the drives built once in directoryTreeBind and are
                    // never reloaded. Every other node is cleared and refilled from disk on each
                    // expand, which also removes the empty placeholder.
                    if (e.Tag.ToString() != "我的电脑")
                    {
                        e.Nodes.Clear(); // 重新加载本节点子节点 
                        TreeNode subNode = e;
                        // 读取文件夹    
                        string node = subNode.Name;
                        if (e.Tag.ToString() == "我的文档")
                        {
                            // Replaces the node's Name for the personal folder node; both hold the
                            // same path.
                            node = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        }


                        // If the folder cannot be listed, the exception is caught after
                        // Nodes.Clear, so the node is left with no children.
                        string[] s = Directory.GetDirectories(node);   //读取文件夹               

                        foreach (string s1 in s)
                        {
                            TreeNode rn = new TreeNode(new DirectoryInfo(s1).Name);
                            // Text is the folder's own name, and Name is its full path, which
                            // btnscann_Click passes to the scan. Tag copies the path, so it
                            // differs from both special tags checked above.
                            rn.Name = new DirectoryInfo(s1).FullName;
                            rn.Tag = rn.Name;
                            rn.ImageIndex = IconIndexes.Folder;
                            rn.SelectedImageIndex = IconIndexes.Folder;
                            subNode.Nodes.Add(rn);
                            // Same placeholder as the drive nodes, so each folder can be opened
                            // and filled on demand.
                            rn.Nodes.Add("");       //怎节点加上空字符            
                        }
                    }
                }
                catch (Exception)
                {
                }

            }
        }

        #endregion

        #region 图标索引

        /// <summary>
        /// These are positions in directoryIcons and follow the SetKeyName order in
        /// InitializeComponent (0 MyComputer, 1 Folder, 2 FixedDrive, 3 MyDocuments). Reordering
        /// the image list means changing these too.
        /// </summary>
        private class IconIndexes
        {
            public const int MyComputer = 0;
            public const int Folder = 1;
            public const int FixedDrive = 2;
            public const int MyDocuments = 3;
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnscann;
        private System.Windows.Forms.Button btnstop;
        private System.Windows.Forms.ComboBox cmbtype;
        private System.Windows.Forms.Button btnAddTZ;
        private System.Windows.Forms.TreeView directoryTree;
        private System.Windows.Forms.ImageList directoryIcons;
        private System.ComponentModel.BackgroundWorker bgwOneKey;
        private System.Windows.Forms.ListView lvTrojanScan;
        private System.Windows.Forms.ColumnHeader tsNum1;
        private System.Windows.Forms.ColumnHeader tsName;
        private System.Windows.Forms.ColumnHeader tsFeatures;
        private System.Windows.Forms.ColumnHeader tsPath;
        private System.Windows.Forms.ContextMenuStrip RightClickMenu;
        private System.Windows.Forms.ToolStripMenuItem openitem;
        private System.Windows.Forms.ToolStripMenuItem seeitem;
        private System.Windows.Forms.TextBox lbfilepath;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the image list and context menu created with this.components. The
            // form's child controls are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrojanScanForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnscann = new System.Windows.Forms.Button();
            this.btnstop = new System.Windows.Forms.Button();
            this.cmbtype = new System.Windows.Forms.ComboBox();
            this.btnAddTZ = new System.Windows.Forms.Button();
            this.directoryTree = new System.Windows.Forms.TreeView();
            this.directoryIcons = new System.Windows.Forms.ImageList(this.components);
            this.bgwOneKey = new System.ComponentModel.BackgroundWorker();
            this.lvTrojanScan = new System.Windows.Forms.ListView();
            this.tsNum1 = new System.Windows.Forms.ColumnHeader();
            this.tsName = new System.Windows.Forms.ColumnHeader();
            this.tsFeatures = new System.Windows.Forms.ColumnHeader();
            this.tsPath = new System.Windows.Forms.ColumnHeader();
            this.RightClickMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openitem = new System.Windows.Forms.ToolStripMenuItem();
            this.seeitem = new System.Windows.Forms.ToolStripMenuItem();
            this.lbfilepath = new System.Windows.Forms.TextBox();
            this.RightClickMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "|| 扫描路径";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 169);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "|| 文件类型";
            // 
            // btnscann
            // 
            this.btnscann.Location = new System.Drawing.Point(433, 521);
            this.btnscann.Name = "btnscann";
            this.btnscann.Size = new System.Drawing.Size(100, 34);
            this.btnscann.TabIndex = 18;
            this.btnscann.Text = "开始扫描";
            this.btnscann.UseVisualStyleBackColor = true;
            this.btnscann.Click += new System.EventHandler(this.btnscann_Click);
            // 
            // btnstop
            // 
            this.btnstop.Enabled = false;
            this.btnstop.Location = new System.Drawing.Point(567, 521);
            this.btnstop.Name = "btnstop";
            this.btnstop.Size = new System.Drawing.Size(97, 33);
            this.btnstop.TabIndex = 19;
            this.btnstop.Text = "停止扫描";
            this.btnstop.UseVisualStyleBackColor = true;
            this.btnstop.Click += new System.EventHandler(this.btnstop_Click);
            // 
            // cmbtype
            // 
            this.cmbtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbtype.FormattingEnabled = true;
            this.cmbtype.Items.AddRange(new object[] {
            "*.txt",
            "*.jsp",
            "*.asp;*.aspx;*.ascx",
            "*.php;*.inc",
            "*.htm;*.html;*.shtml",
            "*.asp;*.aspx;*.php;*.html"});
            this.cmbtype.Location = new System.Drawing.Point(31, 194);
            this.cmbtype.Name = "cmbtype";
            this.cmbtype.Size = new System.Drawing.Size(763, 20);
            this.cmbtype.TabIndex = 20;
            this.cmbtype.Tag = "";
            // 
            // btnAddTZ
            // 
            this.btnAddTZ.Location = new System.Drawing.Point(695, 520);
            this.btnAddTZ.Name = "btnAddTZ";
            this.btnAddTZ.Size = new System.Drawing.Size(97, 33);
            this.btnAddTZ.TabIndex = 23;
            this.btnAddTZ.Text = "自定义特征码";
            this.btnAddTZ.UseVisualStyleBackColor = true;
            this.btnAddTZ.Click += new System.EventHandler(this.btnAddTZ_Click);
            // 
            // directoryTree
            // 
            this.directoryTree.BackColor = System.Drawing.SystemColors.Window;
            this.directoryTree.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.directoryTree.HideSelection = false;
            this.directoryTree.ImageIndex = 0;
            this.directoryTree.ImageList = this.directoryIcons;
            this.directoryTree.Location = new System.Drawing.Point(31, 32);
            this.directoryTree.Name = "directoryTree";
            this.directoryTree.SelectedImageIndex = 0;
            this.directoryTree.Size = new System.Drawing.Size(763, 126);
            this.directoryTree.TabIndex = 24;
            this.directoryTree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.directoryTree_BeforeExpand);
            this.directoryTree.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.directoryTree_AfterExpand);
            this.directoryTree.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.directoryTree_DrawNode);
            // 
            // directoryIcons
            // 
            this.directoryIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("directoryIcons.ImageStream")));
            this.directoryIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.directoryIcons.Images.SetKeyName(0, "MyComputer.ico");
            this.directoryIcons.Images.SetKeyName(1, "Folder.ico");
            this.directoryIcons.Images.SetKeyName(2, "FixedDrive.ico");
            this.directoryIcons.Images.SetKeyName(3, "MyDocuments.ico");
            // 
            // bgwOneKey
            // 
            this.bgwOneKey.WorkerReportsProgress = true;
            this.bgwOneKey.WorkerSupportsCancellation = true;
            this.bgwOneKey.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwOneKey_DoWork);
            this.bgwOneKey.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwOneKey_RunWorkerCompleted);
            // 
            // lvTrojanScan
            // 
            this.lvTrojanScan.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.tsNum1,
            this.tsName,
            this.tsFeatures,
            this.tsPath});
            this.lvTrojanScan.ContextMenuStrip = this.RightClickMenu;
            this.lvTrojanScan.FullRowSelect = true;
            this.lvTrojanScan.GridLines = true;
            this.lvTrojanScan.Location = new System.Drawing.Point(31, 220);
            this.lvTrojanScan.Name = "lvTrojanScan";
            this.lvTrojanScan.Size = new System.Drawing.Size(761, 274);
            this.lvTrojanScan.TabIndex = 25;
            this.lvTrojanScan.UseCompatibleStateImageBehavior = false;
            this.lvTrojanScan.View = System.Windows.Forms.View.Details;
            // 
            // tsNum1
            // 
            this.tsNum1.Text = "编号";
            this.tsNum1.Width = 85;
            // 
            // tsName
            // 
            this.tsName.Text = "文件名称";
            this.tsName.Width = 200;
            // 
            // tsFeatures
            // 
            this.tsFeatures.Text = "特征";
            this.tsFeatures.Width = 150;
            // 
            // tsPath
            // 
            this.tsPath.Text = "文件路径";
            this.tsPath.Width = 320;
            // 
            // RightClickMenu
            // 
            this.RightClickMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openitem,
            this.seeitem});
            this.RightClickMenu.Name = "RightClickMenu";
            this.RightClickMenu.Size = new System.Drawing.Size(173, 48);
            this.RightClickMenu.Text = "右键菜单";
            // 
            // openitem
            // 
            this.openitem.Name = "openitem";
            this.openitem.Size = new System.Drawing.Size(172, 22);
            this.openitem.Text = "打开文件所在路径";
            this.openitem.Click += new System.EventHandler(this.openitem_Click);
            // 
            // seeitem
            // 
            this.seeitem.Enabled = false;
            this.seeitem.Name = "seeitem";
            this.seeitem.Size = new System.Drawing.Size(172, 22);
            this.seeitem.Text = "记事本查看文件";
            this.seeitem.Visible = false;
            this.seeitem.Click += new System.EventHandler(this.seeitem_Click);
            // 
            // lbfilepath
            // 
            this.lbfilepath.BackColor = System.Drawing.SystemColors.Control;
            this.lbfilepath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbfilepath.Location = new System.Drawing.Point(31, 498);
            this.lbfilepath.Name = "lbfilepath";
            this.lbfilepath.Size = new System.Drawing.Size(761, 14);
            this.lbfilepath.TabIndex = 26;
            // 
            // TrojanScanForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(827, 562);
            this.Controls.Add(this.lbfilepath);
            this.Controls.Add(this.lvTrojanScan);
            this.Controls.Add(this.directoryTree);
            this.Controls.Add(this.btnAddTZ);
            this.Controls.Add(this.cmbtype);
            this.Controls.Add(this.btnstop);
            this.Controls.Add(this.btnscann);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "TrojanScanForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WEB网页木马扫描";
            this.Load += new System.EventHandler(this.TrojanScanForm_Load);
            this.RightClickMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
