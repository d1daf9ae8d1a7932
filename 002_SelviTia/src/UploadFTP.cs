/*
 * Downloads a site backup zip into the temp folder, using the FTP address, user and password typed
 * into the form. It then passes the zip, the site name and the path to ReplaceFile, deletes the
 * zip and shows the result. The form closes with OK only when that result contains "还原成功".
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 从FTP备份还原（mode "download"）：从用户给的FTP地址取回站点备份zip，再还原站点目录；
    /// path为空时按站点名找站点目录
    /// </summary>
    public partial class UploadFTP : Form
    {
        HelperClass hc = new HelperClass();
        public string Mode;
        public string SiteName;
        public string SitePath;

        public UploadFTP(string mode, string name, string path)
        {
            InitializeComponent();
            Mode = mode;
            SiteName = name;
            SitePath = path;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // The name is fixed per site, so a later download for the same site overwrites this
            // file.
            string zip = Path.Combine(Path.GetTempPath(), SiteName + "_ftp.zip");
            string r;
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Credentials = new NetworkCredential(txtUser.Text.Trim(), txtPwd.Text);
                    wc.DownloadFile(txtUrl.Text.Trim(), zip);
                }
                // Any exception from the download, ReplaceFile or the delete goes to the catch, so
                // the zip is not deleted in that case.
                r = hc.ReplaceFile(SiteName, zip, SitePath);
                File.Delete(zip);
            }
            catch (Exception ex)
            {
                r = "下载FTP备份失败：" + ex.Message;
            }
            MessageBox.Show(r);
            if (r.Contains("还原成功"))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
