using System;
using System.IO;
using System.Windows.Forms;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 新增或修改Apache（type 0）、Nginx（type 1）站点：写服务器的虚拟主机配置和面板的站点列表，再重启服务器
    /// </summary>
    public partial class NewAddSite : Form
    {
        HelperClass hc = new HelperClass();
        int type;
        string serverPath;
        string serviceName;
        bool modify = false;

        public NewAddSite(int type, string serverPath, string serviceName)
        {
            InitializeComponent();
            this.type = type;
            this.serverPath = serverPath;
            this.serviceName = serviceName;
        }

        public NewAddSite(int type, string serverPath, string serviceName, string siteName, string ftpPwd, string sitePath, string port, string dns) : this(type, serverPath, serviceName)
        {
            modify = true;
            txtname.Text = siteName;
            txtname.ReadOnly = true;
            txtftppwd.Text = ftpPwd;
            txtpath.Text = sitePath;
            txtport.Text = port;
            txtdns.Text = dns.Replace(",", "\r\n");
            Text = "修改站点";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = txtname.Text.Trim();
            string port = txtport.Text.Trim();
            string dns = HelperClass.DomainLines(txtdns.Lines);
            if (name == "" || (port != "" && !hc.IsIPPort(port)))
            {
                lbmsg.Text = "请输入站点名称，端口号为0到65535之间数字";
                return;
            }
            try
            {
                // A new site may not take a name the server's config or the panel's list already holds.
                bool taken = HelperClass.findProject(hc.readapachexml(HelperClass.ProXml[type]), name) != null;
                if (!modify && (taken || (type == 0 ? hc.SiteExists(serverPath, name) : hc.nginxserver(serverPath, name) != null)))
                {
                    lbmsg.Text = "站点名称已存在";
                    return;
                }
                // site: name, folder, port as the server's config now holds them.
                string[] site;
                if (type == 0)
                {
                    hc.IsInclude(serverPath);
                    hc.crtconf(serverPath, name, txtpath.Text.Trim(), port, dns);
                    site = hc.getnode(serverPath, name).Split(',');
                }
                else
                {
                    hc.crtnginxconf(serverPath, name, txtpath.Text.Trim(), port, dns);
                    site = hc.nginxserver(serverPath, name);
                }
                Directory.CreateDirectory(site[1]);
                hc.appendapachexml(name, dns == "" ? "localhost:" + site[2] : dns.Replace("\r\n", ","), site[2], site[1], "", txtftppwd.Text.Trim(), null, HelperClass.ProXml[type]);
                if (type == 0)
                {
                    HelperClass.Cmd(new string[] { "net stop " + serviceName, "net start " + serviceName });
                }
                else
                {
                    hc.restartNginx(serverPath);
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                lbmsg.Text = ex.Message;
            }
        }
    }
}
