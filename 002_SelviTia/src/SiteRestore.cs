/*
 * Offers three ways to restore one site: from a local zip, from cloud storage, or over FTP, though
 * the designer hides the FTP button. The constructor stores the site name and starts a one-shot
 * 500 ms timer whose handler disables the cloud button when hc.IsMaturity returns false. The
 * second constructor chains to the first and then sets SitePath, and every restore path passes
 * this path on together with SiteName. With the one-argument constructor SitePath stays null.
 */
using System;
using Commons.Cloud;
using SelviTia.Helper;
using System.Windows.Forms;
using System.ServiceProcess;
using McDull.Windows.Forms;
using System.Timers;

namespace SelviTia
{
    public partial class SiteRestore : Form
    {
        public SiteRestore(string sname)
        {
            InitializeComponent();
            SiteName = sname;
            try
            {
                // AutoReset false makes it fire once; System.Timers.Timer raises Elapsed on a
                // thread-pool thread, after the constructor has returned.
                System.Timers.Timer t = new System.Timers.Timer(500);
                t.Elapsed += theout;
                t.AutoReset = false;//执行一次
                t.Enabled = true;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }

        }

        /// <summary>
        /// Restores the given folder instead of the site's recorded one (sites the panel keeps
        /// elsewhere, such as Apache's).
        /// </summary>
        public SiteRestore(string sname, string spath) : this(sname)
        {
            SitePath = spath;
        }

        //定时显示效果
        public void theout(object source, ElapsedEventArgs e)
        {
            // Only ever disables the button; nothing in the form enables it again.
            if (!hc.IsMaturity())
            {
                btnCloud.Enabled = false;
            }

        }

        public string SiteName;
        /// <summary>
        /// Null unless the two-argument constructor was used.
        /// </summary>
        public string SitePath;
        HelperClass hc = new HelperClass();
        CloudUtil cu = new CloudUtil();
        #region 本地恢复
        private void btnLocal_Click(object sender, EventArgs e)
        {
            // A null or empty result means no zip was chosen, and nothing happens.
            string wupath = hc.selectZIP();
            if (!string.IsNullOrEmpty(wupath))
            {
                hc.setClick(2, 10);
                string c = hc.ReplaceFile(SiteName, wupath, SitePath);
                // Success is judged only by this text inside the returned message; any other
                // message is shown and the form stays open for another try.
                if (c.Contains("还原成功"))
                {
                    DialogResult result = MessageBox.Show(c, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (result == DialogResult.OK)
                    {
                        this.Close();
                    }
                }
                else
                {
                    MessageBox.Show(c);
                }
            }
        }
        #endregion
        #region 从云端还原
        private void btnCloud_Click(object sender, EventArgs e)
        {
            try
            {
                // A result of "0" opens the cloud restore dialog in "baksite" mode; any other
                // value offers to open storage through Parameter("open") instead.
                if (hc.readcloud() == "0")
                {
                    RestoreCloud fm = new RestoreCloud("baksite", SiteName, SitePath);
                    fm.ShowDialog();
                    fm.Dispose();
                }
                else
                {
                    //存储空间
                    if (MessageBox.Show("您还未开通云存储空间，是否开启？", "温馨提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        Parameter from = new Parameter("open");
                        from.ShowDialog();
                        from.Dispose();
                    }
                }
                // Reached whether the user restored, opened storage or declined; only an exception
                // keeps the form open.
                this.Close();
            }
            catch (Exception t)
            {
                MessageBox.Show(t.Message);
            }
        }
        #endregion
        #region FTP还原
        private void btnFTP_Click(object sender, EventArgs e)
        {
            try
            {
                // The FTP dialog runs in "download" mode with the same name and path, and the form
                // then closes.
                UploadFTP fm = new UploadFTP("download", SiteName, SitePath);
                fm.ShowDialog();
                fm.Dispose();
                this.Close();
            }
            catch (Exception t)
            {
                MessageBox.Show(t.Message);
            }
        }
        #endregion
    }
}
