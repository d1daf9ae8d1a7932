/*
 * Database backup dialog whose path is chosen by the type field: 2 takes the MySQL calls, and any
 * other value takes the MSSQL one. A local backup needs a folder from the text box or the browse
 * dialog and shows a message built from the helper's answer. A cloud backup first passes
 * CloudOpen, then hands everything to bakSQLToCloud and closes. MySqlBackUp and MSSqlBackUp only
 * fix the type, and the MSSQL one passes null user and password.
 */
using System;
using System.Windows.Forms;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 数据库备份：到本地目录或云存储。type 1:mssql，2:mysql
    /// </summary>
    public partial class SqlBackUp : Form
    {
        HelperClass hc = new HelperClass();
        int type;
        string user;
        string pwd;
        string db;

        public SqlBackUp(int type, string user, string pwd, string db)
        {
            InitializeComponent();
            this.type = type;
            this.user = user;
            this.pwd = pwd;
            this.db = db;
        }

        /// <summary>
        /// The subscription check of the cloud parts: cloud storage open and not expired.
        /// </summary>
        internal static bool CloudOpen(HelperClass hc)
        {
            // The space counts as open only when IsMaturity returns true; on false the user is
            // told and btnCloud_Click does nothing further.
            if (hc.IsMaturity())
            {
                return true;
            }
            MessageBox.Show("您还未开通云存储空间或已到期，请先开通云存储空间。", "温馨提示");
            return false;
        }

        private void btnbro_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void btnLocal_Click(object sender, EventArgs e)
        {
            string path = txtPath.Text.Trim();
            string msg;
            try
            {
                if (path == "")
                {
                    msg = "请选择备份保存路径";
                }
                else if (type == 2)
                {
                    // The MySQL helper returns a bool, so the text is chosen here, while
                    // BackSqlToLocal returns its own message; an exception from either becomes the
                    // message instead.
                    msg = hc.BakMySQLLocal(user, pwd, db, path) ? "数据库备份成功" : "数据库备份失败";
                }
                else
                {
                    msg = hc.BackSqlToLocal(db, path);
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
            MessageBox.Show(msg);
        }

        private void btnCloud_Click(object sender, EventArgs e)
        {
            if (CloudOpen(hc))
            {
                // frmUpload backs up, zips and uploads; it shows its own result.
                hc.bakSQLToCloud(user, type, pwd, db, "");
                Close();
            }
        }
    }

    public class MySqlBackUp : SqlBackUp
    {
        public MySqlBackUp(string user, string pwd, string db) : base(2, user, pwd, db) { }
    }

    public class MSSqlBackUp : SqlBackUp
    {
        public MSSqlBackUp(string db) : base(1, null, null, db) { }
    }
}
