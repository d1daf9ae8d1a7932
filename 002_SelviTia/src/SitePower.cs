/*
 * Edits a site's denied IP list. The constructor loads the current list from GetDenyIP one per
 * line, and saving checks every line and writes the whole list back through SetDenyIP.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 限制IP访问：站点禁止访问的IP列表（IIS的ipSecurity），一行一个IP
    /// </summary>
    public partial class SitePower : Form
    {
        HelperClass hc = new HelperClass();
        public string SiteName;

        public SitePower(string sname)
        {
            InitializeComponent();
            SiteName = sname;
            txtIPs.Text = string.Join("\r\n", hc.GetDenyIP(sname));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            List<string> ips = new List<string>();
            IPAddress ip;
            // Lines are normalised to "\n" before splitting, so text with either "\r\n" or bare
            // "\n" breaks yields one entry per line, and the result goes through hc.GetString
            // before being checked.
            foreach (string s in hc.GetString(txtIPs.Text.Replace("\r\n", "\n").Split('\n')))
            {
                // One line that fails IPAddress.TryParse stops the save before SetDenyIP, so a
                // partly valid list is never written.
                if (!IPAddress.TryParse(s.Trim(), out ip))
                {
                    MessageBox.Show("IP地址格式不正确：" + s);
                    return;
                }
                ips.Add(s.Trim());
            }
            hc.SetDenyIP(SiteName, ips);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
