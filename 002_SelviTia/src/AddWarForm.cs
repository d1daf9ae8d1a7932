/*
 * Adds a Tomcat project by copying a chosen .war into the webapps folder as name.war, then
 * recording the name, domain, port and path in tomcatpro.xml through appendapachexml. The second
 * constructor opens modify mode for an existing project, where the name stays fixed and a new war
 * is optional. The webapps path must end with a backslash, because file paths and the Tomcat
 * folder are built from it by plain joining and trimming.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 添加或更新Tomcat项目：war包复制到webapps，项目（名称、域名）记入tomcatpro.xml
    /// </summary>
    public partial class AddWarForm : Form
    {
        HelperClass hc = new HelperClass();
        string webapps;
        string warName;

        public AddWarForm(string webappsFolder)
        {
            InitializeComponent();
            webapps = webappsFolder;
        }

        /// <summary>
        /// Keeps the war path up to and including its last backslash, so D:\tomcat\webapps\shop.war
        /// gives D:\tomcat\webapps\.
        /// </summary>
        public AddWarForm(string warName, string dns, string warPath) : this(warPath.Substring(0, warPath.LastIndexOf('\\') + 1))
        {
            this.warName = warName;
            txtdns.Text = dns;
            Text = "修改项目 " + warName;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "war包|*.war";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txtwar.Text = ofd.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string war = txtwar.Text.Trim();
            // Adding needs a war; modifying keeps the deployed one unless another is picked.
            if ((warName == null || war != "") && (!war.EndsWith(".war", StringComparison.OrdinalIgnoreCase) || !File.Exists(war)))
            {
                lbmsg.Text = "请选择war包";
                return;
            }
            // When adding, the name comes from the file, so shop.war gives shop, and a clash with
            // an existing project is refused.
            string name = warName == null ? Path.GetFileNameWithoutExtension(war) : warName;
            if (warName == null && HelperClass.findProject(hc.GetProjectList(), name) != null)
            {
                lbmsg.Text = "项目" + name + "已存在";
                return;
            }
            try
            {
                if (war != "")
                {
                    File.Copy(war, webapps + name + ".war", true);
                }
                // Cuts the trailing webapps\ to reach the Tomcat folder, for example D:\tomcat\.
                // An empty domain then becomes localhost:port.
                string port = hc.selecttomcatport(webapps.Substring(0, webapps.Length - "webapps\\".Length));
                string dns = txtdns.Text.Trim();
                hc.appendapachexml(name, dns == "" ? "localhost:" + port : dns, port, webapps + name, "", "", null, "tomcatpro.xml");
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
