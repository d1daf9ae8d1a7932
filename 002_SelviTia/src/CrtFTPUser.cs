/*
 * Creates or edits an FTP account on FileZilla Server or IIS FTP and records it in the FTP list.
 * The three-argument constructor sets modName, fills the fields and locks the name, so editing
 * keeps the same account. SaveFTP validates the input and writes both the server configuration and
 * the list. It returns null or a message, and btnOK_Click shows any message and leaves the form
 * open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 新建FTP账户（FileZilla Server或IIS FTP）；带参数打开时修改账户的密码和目录
    /// </summary>
    public partial class CrtFTPUser : Form
    {
        HelperClass hc = new HelperClass();
        //修改的账户，新建时为null
        string modName;

        public CrtFTPUser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 修改账户的密码和目录
        /// </summary>
        public CrtFTPUser(string ftpName, string ftpPwd, string ftpPath) : this()
        {
            modName = ftpName;
            txtName.Text = ftpName;
            txtName.ReadOnly = true;
            txtPwd.Text = ftpPwd;
            txtPath.Text = ftpPath;
            Text = "修改FTP账户";
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            txtPath.Text = hc.SelectSitePath(txtPath.Text);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string msg = SaveFTP();
            if (msg != null)
            {
                MessageBox.Show(msg);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 写入FTP服务器的配置和FTPList.xml；成功返回null，否则返回原因
        /// </summary>
        public string SaveFTP()
        {
            string name = txtName.Text.Trim();
            string pwd = txtPwd.Text.Trim();
            string path = txtPath.Text.Trim();
            if (name == "" || pwd == "" || path == "")
            {
                return "账号、密码和目录不允许为空！";
            }
            // A type of 1 selects FileZilla; any other value takes the IIS branches.
            bool fz = hc.FTPType() == 1;
            // Duplicates are checked only when creating, against both the saved list and the
            // server's own users.
            if (modName == null && (hc.IsFtpName(name, fz ? "FileZilla" : "FTPSVC") || (fz ? hc.ExistfzUser(name) : hc.ExistWinUser(name))))
            {
                return "FTP账号已存在，请换一个账号！";
            }
            try
            {
                Directory.CreateDirectory(path);
                if (fz)
                {
                    if (modName == null)
                        hc.AddFzUser(hc.FZXmlPath(), name, pwd, path);
                    else
                        hc.ModFzUser(hc.FZXmlPath(), name, pwd, path);
                    hc.SaveFTPList(name, pwd, path, "fz");
                    // ReloadFZ runs only after both the configuration and the list have been
                    // written.
                    hc.ReloadFZ();
                }
                else if (modName == null)
                {
                    string err = hc.CreateFtpUser(name, pwd);
                    if (err != null)
                        return err;
                    // If the virtual directory cannot be set, the Windows user just created is
                    // deleted before the error is returned.
                    if (!hc.SetFtpVirDir(name, path))
                    {
                        hc.DeleteWinUser(name);
                        return "IIS里没有21端口的FTP站点！";
                    }
                    // The list entry is tagged "ms" for IIS, where FileZilla entries use "fz".
                    hc.SaveFTPList(name, pwd, path, "ms");
                }
                else
                {
                    hc.ModFTPPath(name, pwd, path);
                    hc.SaveFTPList(name, pwd, path, "ms");
                }
                return null;
            }
            catch (Exception ex)
            {
                // Any exception becomes the returned message.
                return ex.Message;
            }
        }
    }
}
