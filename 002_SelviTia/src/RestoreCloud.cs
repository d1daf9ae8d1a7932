/*
 * Lists the site's cloud backups once, when the dialog is built, and on the button hands the
 * chosen entry's text, the site name and the path to HelperClass.RestoreSiteCloud, then shows
 * whatever message comes back.
 */
using System;
using System.Windows.Forms;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 从云端备份还原：列出站点在云备份空间里的备份，取回选中的一份并还原站点目录。
    /// type "baksite"：站点备份；path为空时按站点名找站点目录
    /// </summary>
    public partial class RestoreCloud : Form
    {
        HelperClass hc = new HelperClass();
        public string Type;
        public string SiteName;
        public string SitePath;

        public RestoreCloud(string type, string name, string path)
        {
            InitializeComponent();
            Type = type;
            SiteName = name;
            SitePath = path;
            lstFiles.Items.AddRange(hc.GetCloudSiteBackups(name).ToArray());
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            if (lstFiles.SelectedItem == null)
            {
                MessageBox.Show("请选择要还原的备份！");
                return;
            }
            string r = hc.RestoreSiteCloud(SiteName, lstFiles.SelectedItem.ToString(), SitePath);
            MessageBox.Show(r);
            // Success is read from the returned text alone: only a message containing 还原成功 closes
            // the dialog with OK, and any other message leaves it open for another choice.
            if (r.Contains("还原成功"))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
