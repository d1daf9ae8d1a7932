/*
 * Restores a MySQL database from a cloud backup. Once the form is shown, Restore downloads the
 * archive named bkname from url into a per-database temp folder under the startup path. It then
 * unzips the archive and feeds the first .sql file it finds to the mysql client through
 * HelperClass.Cmd. Every outcome comes back as a string: success, download failure, a missing sql
 * file, or an exception's message. The Shown handler shows that string in a message box and then
 * closes the form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Commons.Backup;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 从云备份还原MySQL数据库：下载备份压缩包，解压后用mysql客户端导入
    /// </summary>
    public partial class ImportOrExport : Form
    {
        string user;
        string pwd;
        string db;
        string url;
        string bkname;
        string mysqlbase;

        public ImportOrExport(string user, string pwd, string db, string url, string bkname, string mysqlbase)
        {
            InitializeComponent();
            this.user = user;
            this.pwd = pwd;
            this.db = db;
            this.url = url;
            this.bkname = bkname;
            this.mysqlbase = mysqlbase;
        }

        private void ImportOrExport_Shown(object sender, EventArgs e)
        {
            // Processes pending messages so the label can paint before Restore blocks the UI
            // thread.
            Application.DoEvents();
            MessageBox.Show(Restore());
            Close();
        }

        public string Restore()
        {
            string dir = Application.StartupPath + "\\temp\\" + db;
            try
            {
                Directory.CreateDirectory(dir);
                string zip = dir + "\\" + bkname;
                if (!new HelperClass().NetDownloadFile(url, 600000, zip))
                {
                    return "下载云端备份失败";
                }
                ZipHelper.UnZip(zip, dir);
                // Only sqls[0] is imported, so with several .sql files the pick follows
                // Directory.GetFiles ordering.
                string[] sqls = Directory.GetFiles(dir, "*.sql");
                if (sqls.Length == 0)
                {
                    return "备份文件中没有找到sql文件";
                }
                // mysqlbase is joined directly to bin\mysql, so it must end with a backslash, and
                // the dump reaches the client through input redirection.
                HelperClass.Cmd(new string[] { string.Format("\"{0}\" --host=localhost --user={1}  --password=\"{2}\"  --default-character-set=utf8 \"{3}\" < \"{4}\"", mysqlbase + "bin\\mysql", user, pwd, db, sqls[0]) });
                return "还原成功";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }
    }
}
