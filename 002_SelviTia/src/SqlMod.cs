/*
 * Changes a database user's password and, for MySQL, whether the user may connect from any host.
 * The constructor shows the database and user, reads the current remote setting through getPower
 * for MySQL, and hides the checkbox for MSSQL. The button sends only what the user filled in or
 * changed and shows the helper's replies.
 */
using System;
using System.Windows.Forms;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 修改数据库用户：新密码（MySQL还有远程访问）。type 1:mssql，2:mysql
    /// </summary>
    public partial class SqlMod : Form
    {
        HelperClass hc = new HelperClass();
        int type;
        string rootpwd;
        string db;
        string user;
        /// <summary>
        /// This holds the remote setting as read at load, and the button compares the checkbox
        /// against it to tell whether the user changed it.
        /// </summary>
        bool power;

        public SqlMod(int type, string rootpwd, string db, string user)
        {
            InitializeComponent();
            this.type = type;
            this.rootpwd = rootpwd;
            this.db = db;
            this.user = user;
            lbDb.Text = db;
            lbUser.Text = user;
            if (type == 2)
            {
                power = hc.getPower(user);
                chkRemote.Checked = power;
            }
            else
            {
                chkRemote.Visible = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string pwd = txtPwd.Text.Trim();
            string msg = "";
            if (type == 1)
            {
                msg = pwd == "" ? "请输入密码！" : hc.ModMSSQL(db, user, pwd);
            }
            else
            {
                // The password and the remote access change each on their own; the server's answers are shown together.
                if (pwd != "")
                {
                    msg = hc.ModMySQL(rootpwd, db, user, pwd);
                }
                if (chkRemote.Checked != power)
                {
                    // A checked box maps to host "%" and an unchecked one to "localhost". The
                    // leading space joins this reply to a password reply, and the Trim before
                    // showing removes it when it stands alone.
                    msg += " " + hc.setPower(user, chkRemote.Checked ? "%" : "localhost");
                }
                // An empty message here means no password was typed and the remote setting was not
                // changed, so nothing was sent.
                if (msg == "")
                {
                    msg = "请输入密码！";
                }
            }
            MessageBox.Show(msg.Trim());
        }
    }

    public class MySqlMod : SqlMod
    {
        public MySqlMod(string rootpwd, string db, string user) : base(2, rootpwd, db, user) { }
    }

    public class MSSqlMod : SqlMod
    {
        public MSSqlMod(string db, string user) : base(1, null, db, user) { }
    }
}
