/*
 * Restores one database from a local backup file or from a cloud backup. Type 2 takes the MySQL
 * calls and any other type takes the SQL Server calls. The browse button fills the path box with a
 * picker suited to the type, and the local button sends that path to the helper and shows its
 * reply or the exception message. The cloud button needs two clicks: while the list is empty it
 * fetches the bucket and file names and fills cmbBak, and the next click builds a download URL for
 * the chosen name, restores it and closes the form. The two subclasses only fix the type and the
 * credentials.
 */
using System;
using System.Windows.Forms;
using Commons.Cloud;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 数据库还原：从本地备份文件或云端备份。type 1:mssql（.bak），2:mysql（.sql）
    /// </summary>
    public partial class SqlRestore : Form
    {
        HelperClass hc = new HelperClass();
        int type;
        string user;
        string pwd;
        string db;
        /// <summary>
        /// Stays null until the first cloud click sets it from the part of getBkt's reply before
        /// '#'; the second click reads it to build the URL.
        /// </summary>
        string bucket;

        public SqlRestore(int type, string user, string pwd, string db)
        {
            InitializeComponent();
            this.type = type;
            this.user = user;
            this.pwd = pwd;
            this.db = db;
        }

        private void btnbro_Click(object sender, EventArgs e)
        {
            // Type 2 picks a .sql file and any other type picks a .bak file; the picker's return
            // replaces the box text as it is.
            txtFile.Text = type == 2 ? hc.selectSQL() : hc.selectBak();
        }

        private void btnLocal_Click(object sender, EventArgs e)
        {
            string file = txtFile.Text.Trim();
            string msg;
            try
            {
                // A path that is empty after Trim stops here and no helper is called.
                if (file == "")
                {
                    msg = "没选择文件";
                }
                else if (type == 2)
                {
                    msg = hc.ImportSqlDB(file);
                    // Only ImportSqlDB's exact "ok" becomes the success text; any other string is
                    // shown as it was returned.
                    msg = msg == "ok" ? "数据库还原成功" : msg;
                }
                else
                {
                    msg = hc.RestoreDatabase(db, file);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from either helper become the message, so exactly one box is shown
                // per click.
                msg = ex.Message;
            }
            MessageBox.Show(msg);
        }

        private void btnCloud_Click(object sender, EventArgs e)
        {
            // Nothing changes when CloudOpen returns false, and the list keeps whatever it held.
            if (!SqlBackUp.CloudOpen(hc))
            {
                return;
            }
            // The first click lists the cloud backups ("bucket#file1;file2"), the next one restores the chosen file.
            if (cmbBak.Items.Count == 0)
            {
                string[] bkt = hc.getBkt(db).Split('#');
                // For example, "b1#x.zip;y.zip" gives bucket "b1" and two list entries. A reply
                // with no '#', or nothing after it, leaves the list empty, so the next click asks
                // the cloud again.
                if (bkt.Length < 2 || bkt[1] == "")
                {
                    MessageBox.Show("云端没有该数据库的备份");
                    return;
                }
                bucket = bkt[0];
                cmbBak.Items.AddRange(bkt[1].Split(';'));
                // Selecting the first entry gives the second click a name even when the user picks
                // none.
                cmbBak.SelectedIndex = 0;
                MessageBox.Show("请选择要还原的云端备份，再点击从云端备份还原");
                return;
            }
            // The binding string must hold at least four ';'-separated parts; its third and fourth
            // parts go to getfileUrlString.
            string[] binding = hc.readBind().Split(';');
            string bkname = cmbBak.Text;
            string url = CloudUtil.getfileUrlString(binding[2], binding[3], bucket, db + "数据库备份/" + bkname);
            if (type == 2)
            {
                // ImportOrExport downloads, unzips, imports and shows its result.
                hc.reMySQLCloud(user, pwd, db, url, bkname);
            }
            else
            {
                MessageBox.Show(hc.reMSSQLCloud(db, url, bkname));
            }
            // The form closes after either restore path, whatever the result was.
            Close();
        }
    }

    public class MySqlRestore : SqlRestore
    {
        public MySqlRestore(string user, string pwd, string db) : base(2, user, pwd, db) { }
    }

    public class MSSqlRestore : SqlRestore
    {
        /// <summary>
        /// Type 1 with null user and password, which no SQL Server call in this form reads.
        /// </summary>
        public MSSqlRestore(string db) : base(1, null, null, db) { }
    }
}
