using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelviTia.Helper;
using SelviTia.ListClass;

namespace SelviTia
{
    /// <summary>
    /// 修改站点：绑定（IP、端口、域名）、路径和PHP版本，用新建站点的窗体（站点名不可改）
    /// </summary>
    public class ModSite : CrtSite
    {
        public ModSite(string siteName)
        {
            this.Text = "修改站点";
            btnOK.Text = "保存修改";
            txtSite.Text = siteName;
            txtSite.ReadOnly = true;
            txtFtpPwd.Enabled = cmbPool.Enabled = ckbDb.Enabled = false;
            List<string> bindings = hc.GetSiteBindings(siteName);
            foreach (SiteList site in hc.GetSiteList())
            {
                if (bindings.Count == 0 || site.siteName != siteName)
                {
                    continue;
                }
                txtIP.Text = bindings[0].Split(':')[0];
                txtPort.Text = bindings[0].Split(':')[1];
                txtDomain.Text = site.siteDnsList.Replace(",", "\r\n");
                txtPath.Text = site.sitePath;
                cmbPhp.SelectedItem = site.phpVersions;
            }
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            string r = hc.modSite(txtSite.Text, hc.bindingList(txtIP.Text.Trim(), txtPort.Text.Trim(), HelperClass.DomainLines(txtDomain.Lines)), txtPath.Text.Trim(), cmbPhp.Text);
            MessageBox.Show(r == null ? "站点修改成功。" : r);
            if (r == null)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
