/*
 * Collects a new site's name, bindings, directory, FTP password, PHP version and pool and passes
 * them to HelperClass.crtSite. Only when that returns a non-empty result does the form write the
 * panel's site record, optionally create a MySQL database of the same name, show the combined
 * message and close with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 新建站点：IIS站点、系统账户、站点目录（含默认首页）、站点记录，可选同名MySQL数据库
    /// </summary>
    public partial class CrtSite : Form
    {
        protected HelperClass hc = new HelperClass();

        public CrtSite()
        {
            InitializeComponent();
            cmbPhp.SelectedIndex = 0;
            // The comma-joined pool names are split with RemoveEmptyEntries, so an empty string
            // (IIS unreachable or no pools) adds no blank item to the combo.
            cmbPool.Items.AddRange(hc.AppPoolNameList().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
        }

        private void txtSite_TextChanged(object sender, EventArgs e)
        {
            txtPath.Text = hc.getDisk() + "webroot\\" + txtSite.Text.Trim();
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            txtPath.Text = hc.SelectSitePath(txtPath.Text);
        }

        protected virtual void btnOK_Click(object sender, EventArgs e)
        {
            string site = txtSite.Text.Trim();
            if (site == "")
            {
                MessageBox.Show("请输入站点名！");
                return;
            }
            // crtSite shows why it refused and then returns "".
            string r = hc.crtSite(site, txtIP.Text.Trim(), HelperClass.DomainLines(txtDomain.Lines), txtPort.Text.Trim(), txtPath.Text.Trim(), "", "", "", txtFtpPwd.Text, cmbPhp.Text, ckbDb.Checked, site, cmbPool.Text.Trim());
            if (r == "")
            {
                return;
            }
            hc.WriteSiteRecord(site, cmbPhp.Text, txtFtpPwd.Text);
            // crtSite returns "s" when every step worked and "spu" when only the PHP handler step
            // threw, so the site exists in both cases.
            string msg = r.Contains("pu") ? "站点创建成功，PHP版本设置失败。" : "站点创建成功。";
            if (ckbDb.Checked)
            {
                msg += hc.CreateMysqlDataBase(site, txtFtpPwd.Text, "utf8", site, false);
            }
            MessageBox.Show(msg);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
