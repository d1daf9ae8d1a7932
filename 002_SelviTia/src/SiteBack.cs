/*
 * Backs up one site either into a local folder or to the cloud, depending on which radio button is
 * checked. The name and path given to the constructor go straight to BackSiteLocal or
 * BackSiteCloud, and the dialog shows the message that comes back.
 */
using System;
using System.Windows.Forms;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 备份站点：站点目录打包到本地文件夹（并记录），或上传到云备份空间
    /// </summary>
    public partial class SiteBack : Form
    {
        HelperClass hc = new HelperClass();
        public string SiteName;
        public string SitePath;

        public SiteBack(string name, string path)
        {
            InitializeComponent();
            SiteName = name;
            SitePath = path;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            txtFolder.Text = hc.SelectSitePath(txtFolder.Text);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                // The folder is required only for the local choice; the cloud branch never reads
                // the text box.
                if (rdLocal.Checked && txtFolder.Text.Trim() == "")
                {
                    MessageBox.Show("请选择备份文件夹！");
                    return;
                }
                string r = rdLocal.Checked ? hc.BackSiteLocal(SiteName, SitePath, txtFolder.Text.Trim()) : hc.BackSiteCloud(SiteName, SitePath);
                MessageBox.Show(r);
                // Only a message containing 备份成功 closes the dialog with OK; any other message, or
                // an exception shown by the catch, leaves the dialog open.
                if (r.Contains("备份成功"))
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
