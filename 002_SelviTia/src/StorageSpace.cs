/*
 * Shows the state of the user's cloud storage. The constructor reads the stored binding and asks
 * HelperClass for the account. On result "0" it shows panel1 with usage, dates, identifier, email
 * and space count, using two further CloudUtil queries. Any other result, or no binding, shows
 * panel2, which offers to open or activate storage. An exception in that path hides both panels
 * and shows an error. Each button and link closes this form and then opens another dialog modally.
 */
using Commons.Cloud;
using SelviTia.Helper;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SelviTia
{
    /// <summary>
    /// 云存储空间
    /// </summary>
    public class StorageSpace : Form
    {
        private Panel panel1;
        private Button btnrenew;
        private Button btndilatation;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label1;
        private Panel panel2;
        private Label label6;
        private LinkLabel linkactivation;
        private LinkLabel linkopen;
        private Label label7;
        private Label starttime;
        private Label endtime;
        private Label secretkey;
        private Label label8;
        private Label label9;
        private Label label2;
        private LinkLabel linkcopy;
        private Label labemail;
        private Label label10;
        private TextBox hidsigns;
        private Label labKJNum;
        private Label label11;
        private Label labspace;
        /// <summary>
        /// Supplies both the stored binding and the account lookup used by the constructor.
        /// </summary>
        HelperClass hc = new HelperClass();
        CloudUtil cu = new CloudUtil();
        /// <summary>
        /// Filled only when the account loads, before the bucket query runs; the email and
        /// expansion buttons do nothing while it is empty.
        /// </summary>
        string signs = string.Empty;
        string ipaddress = string.Empty;
        private IContainer components = null;
        public StorageSpace()
        {
            this.InitializeComponent();
            // An empty binding means no storage is tied to this install, so panel2 is shown
            // without a network call.
            string testbind = hc.readBind();
            if (!string.IsNullOrEmpty(testbind))
            {
                // This call sits outside the try, so an exception thrown here is not caught by the
                // catch below.
                DealResultObject info = hc.getCloudAccount(testbind);
                try
                {
                    // Everything from here is inside the try, so a null info
                    // (NullReferenceException) also ends in the catch.
                    if (info.result == "0")
                    {
                        panel2.Visible = false;
                        panel1.Visible = true;
                        string quota = info.userinfo.quota;
                        string used = Commons.Cloud.CloudUtil.getUserQuota(info.userinfo.accessKey, info.userinfo.secretKey);
                        // The usage answer is ';'-separated and its first field is the amount
                        // used. For example, "1.5;…" with quota "2" shows "1.5 / 2 GB". An empty
                        // answer yields "" here rather than throwing, and is rejected below.
                        string usedquota = used.Split(';')[0].ToString();
                        labspace.Text = string.Format("{0} / {1} GB", usedquota, quota);
                        starttime.Text = info.userinfo.createTime.ToString();
                        endtime.Text = info.userinfo.endTime.ToString();
                        secretkey.Text = info.userinfo.signs.ToString();
                        hidsigns.Text = info.userinfo.signs.ToString();
                        signs = info.userinfo.signs.ToString();
                        labemail.Text = info.userinfo.email.ToString();
                        // Carries its own unit suffix, so the format below adds none.
                        string namlenum = info.userinfo.bucketNum + "  个";
                        string BucketList = Commons.Cloud.CloudUtil.getBucketList(info.userinfo.accessKey, info.userinfo.secretKey);
                        // An empty answer is a failed query: no figure is shown as if it were real.
                        if (used == "" || BucketList == "")
                        {
                            throw new System.Net.WebException();
                        }
                        // A marker text in the list means no spaces exist, so the count stays "0".
                        string numk = "0";
                        if (!BucketList.Contains("无文件夹"))
                        {
                            // The trailing ';' is trimmed first so it adds no empty entry. For
                            // example, "a;b;c;" becomes "a;b;c", which splits into 3.
                            string newstr = BucketList.TrimEnd(';');
                            numk = newstr.Split(';').Length.ToString();
                        }
                        labKJNum.Text = string.Format("{0} / {1}", numk, namlenum);

                    }
                    else
                    {
                        panel2.Visible = true;
                        panel1.Visible = false;
                    }

                }
                catch
                {
                    // No answer, or not in full: neither the details nor the choice to open is shown.
                    panel2.Visible = false;
                    panel1.Visible = false;
                    MessageBox.Show("获取云存储信息失败，请稍后再试。");
                }
            }
            else
            {
                panel2.Visible = true;
                panel1.Visible = false;
            }
        }
        /// <summary>
        /// 打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkopen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This window is closed before the next dialog opens modally, so the user cannot
            // return to it.
            this.Close();
            // ShowDialog blocks until that dialog closes, and only then is it disposed.
            Parameter par = new Parameter("open");
            par.ShowDialog();
            par.Dispose();
        }
        /// <summary>
        /// 激活
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkactivation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Close();
            Activation activation = new Activation();
            activation.ShowDialog();
            activation.Dispose();
        }
        /// <summary>
        /// 修改邮箱
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnrenew_Click(object sender, EventArgs e)
        {
            // Guards against opening the dialog without an identifier, which happens when the
            // account failed to load.
            if (!string.IsNullOrEmpty(signs))
            {
                this.Close();
                ModEmail modE = new ModEmail(signs);
                modE.ShowDialog();
                modE.Dispose();
            }
        }
        /// <summary>
        /// 扩容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btndilatation_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(signs))
            {
                this.Close();
                RenewDilatation arger = new RenewDilatation(signs);
                arger.ShowDialog();
                arger.Dispose();
            }
        }
        private void linkcopy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Copies from the hidden hidsigns box, which holds the same value as the visible
            // label. An empty label means nothing loaded, so nothing is copied.
            if (!string.IsNullOrEmpty(secretkey.Text.Trim()))
            {
                try
                {
                    hidsigns.SelectAll();
                    System.Windows.Forms.Clipboard.SetDataObject(hidsigns.SelectedText);
                    MessageBox.Show("复制成功");
                }
                catch (Exception error)
                {
                    // A clipboard failure is reported to the user rather than thrown.
                    MessageBox.Show(error.Message);
                }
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

        /// <summary>
        /// Builds both panels and adds them to the form. Which one shows is decided afterwards in
        /// the constructor. Design-time texts remain only where loading does not overwrite them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StorageSpace));
            this.panel1 = new Panel();
            this.labspace = new Label();
            this.labKJNum = new Label();
            this.label11 = new Label();
            this.hidsigns = new TextBox();
            this.linkcopy = new LinkLabel();
            this.labemail = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label2 = new Label();
            this.label8 = new Label();
            this.starttime = new Label();
            this.endtime = new Label();
            this.secretkey = new Label();
            this.label7 = new Label();
            this.btnrenew = new Button();
            this.btndilatation = new Button();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.panel2 = new Panel();
            this.linkopen = new LinkLabel();
            this.label6 = new Label();
            this.linkactivation = new LinkLabel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labspace);
            this.panel1.Controls.Add(this.labKJNum);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.hidsigns);
            this.panel1.Controls.Add(this.linkcopy);
            this.panel1.Controls.Add(this.labemail);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.starttime);
            this.panel1.Controls.Add(this.endtime);
            this.panel1.Controls.Add(this.secretkey);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.btnrenew);
            this.panel1.Controls.Add(this.btndilatation);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(21, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(423, 295);
            this.panel1.TabIndex = 0;
            // 
            // labspace
            // 
            this.labspace.AutoSize = true;
            this.labspace.Location = new Point(145, 41);
            this.labspace.Name = "labspace";
            this.labspace.Size = new Size(47, 12);
            this.labspace.TabIndex = 19;
            this.labspace.Text = "1M/2 GB";
            // 
            // labKJNum
            // 
            this.labKJNum.AutoSize = true;
            this.labKJNum.Location = new Point(148, 159);
            this.labKJNum.Name = "labKJNum";
            this.labKJNum.Size = new Size(35, 12);
            this.labKJNum.TabIndex = 16;
            this.labKJNum.Text = "10 个";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(8, 159);
            this.label11.Name = "label11";
            this.label11.Size = new Size(131, 12);
            this.label11.TabIndex = 15;
            this.label11.Text = "已添加/最大空间数量：";
            // 
            // hidsigns
            // 
            this.hidsigns.Enabled = false;
            this.hidsigns.Location = new Point(364, 3);
            this.hidsigns.Name = "hidsigns";
            this.hidsigns.Size = new Size(24, 21);
            this.hidsigns.TabIndex = 14;
            this.hidsigns.Visible = false;
            // 
            // linkcopy
            // 
            this.linkcopy.ActiveLinkColor = Color.DodgerBlue;
            this.linkcopy.AutoSize = true;
            this.linkcopy.ForeColor = Color.DodgerBlue;
            this.linkcopy.LinkColor = Color.DodgerBlue;
            this.linkcopy.Location = new Point(349, 137);
            this.linkcopy.Name = "linkcopy";
            this.linkcopy.Size = new Size(29, 12);
            this.linkcopy.TabIndex = 13;
            this.linkcopy.TabStop = true;
            this.linkcopy.Text = "复制";
            this.linkcopy.VisitedLinkColor = Color.DodgerBlue;
            this.linkcopy.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkcopy_LinkClicked);
            // 
            // labemail
            // 
            this.labemail.AutoSize = true;
            this.labemail.Location = new Point(145, 114);
            this.labemail.Name = "labemail";
            this.labemail.Size = new Size(29, 12);
            this.labemail.TabIndex = 12;
            this.labemail.Text = "未知";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(50, 114);
            this.label10.Name = "label10";
            this.label10.Size = new Size(89, 12);
            this.label10.TabIndex = 11;
            this.label10.Text = "到期提醒邮箱：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Red;
            this.label9.Location = new Point(37, 264);
            this.label9.Name = "label9";
            this.label9.Size = new Size(317, 12);
            this.label9.TabIndex = 10;
            this.label9.Text = "不续费的话，我们将清除您保存在云存储空间的所有数据。";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(18, 242);
            this.label2.Name = "label2";
            this.label2.Size = new Size(347, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "*  请注意您的到期时间，如果您购买的存储空间到期，超过两天";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new Point(4, 10);
            this.label8.Name = "label8";
            this.label8.Size = new Size(112, 14);
            this.label8.TabIndex = 8;
            this.label8.Text = "当前配置参数：";
            // 
            // starttime
            // 
            this.starttime.AutoSize = true;
            this.starttime.Location = new Point(145, 66);
            this.starttime.Name = "starttime";
            this.starttime.Size = new Size(77, 12);
            this.starttime.TabIndex = 5;
            this.starttime.Text = "2016年6月6日";
            // 
            // endtime
            // 
            this.endtime.AutoSize = true;
            this.endtime.Location = new Point(145, 91);
            this.endtime.Name = "endtime";
            this.endtime.Size = new Size(83, 12);
            this.endtime.TabIndex = 6;
            this.endtime.Text = "2016年11月6日";
            // 
            // secretkey
            // 
            this.secretkey.AutoSize = true;
            this.secretkey.Location = new Point(145, 137);
            this.secretkey.Name = "secretkey";
            this.secretkey.Size = new Size(197, 12);
            this.secretkey.TabIndex = 7;
            this.secretkey.Text = "YOUR_USER_SIGNS";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.Red;
            this.label7.Location = new Point(16, 220);
            this.label7.Name = "label7";
            this.label7.Size = new Size(359, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "*  请牢记该用户唯一标识，它可用于您助手重装后云存储空间激活";
            // 
            // btnrenew
            // 
            this.btnrenew.Location = new Point(213, 179);
            this.btnrenew.Name = "btnrenew";
            this.btnrenew.Size = new Size(102, 32);
            this.btnrenew.TabIndex = 6;
            this.btnrenew.Text = "修改邮箱";
            this.btnrenew.UseVisualStyleBackColor = true;
            this.btnrenew.Click += new EventHandler(this.btnrenew_Click);
            // 
            // btndilatation
            // 
            this.btndilatation.Location = new Point(76, 178);
            this.btndilatation.Name = "btndilatation";
            this.btndilatation.Size = new Size(106, 32);
            this.btndilatation.TabIndex = 5;
            this.btndilatation.Text = "扩容/续费";
            this.btndilatation.UseVisualStyleBackColor = true;
            this.btndilatation.Click += new EventHandler(this.btndilatation_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(50, 137);
            this.label5.Name = "label5";
            this.label5.Size = new Size(89, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "用户唯一标识：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(74, 91);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "到期时间：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(74, 66);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "开通时间：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(44, 41);
            this.label1.Name = "label1";
            this.label1.Size = new Size(95, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "已使用/总大小：";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.linkopen);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.linkactivation);
            this.panel2.Location = new Point(12, 22);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(447, 266);
            this.panel2.TabIndex = 1;
            // 
            // linkopen
            // 
            this.linkopen.AutoSize = true;
            this.linkopen.Location = new Point(219, 137);
            this.linkopen.Name = "linkopen";
            this.linkopen.Size = new Size(77, 12);
            this.linkopen.TabIndex = 2;
            this.linkopen.TabStop = true;
            this.linkopen.Text = "是，立刻开启";
            this.linkopen.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkopen_LinkClicked);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(29, 101);
            this.label6.Name = "label6";
            this.label6.Size = new Size(227, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "您还未开启云存储空间，是否现在开启？ ";
            // 
            // linkactivation
            // 
            this.linkactivation.AutoSize = true;
            this.linkactivation.Location = new Point(219, 171);
            this.linkactivation.Name = "linkactivation";
            this.linkactivation.Size = new Size(137, 12);
            this.linkactivation.TabIndex = 0;
            this.linkactivation.TabStop = true;
            this.linkactivation.Text = "否，我已开启，现在激活";
            this.linkactivation.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkactivation_LinkClicked);
            // 
            // StorageSpace
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(471, 319);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new Font("新宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StorageSpace";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "云存储空间配置属性";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
