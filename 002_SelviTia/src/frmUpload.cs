using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Commons.Backup;
using Commons.Cloud;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 数据库云备份：逐个导出数据库，压缩后上传到云存储的备份空间（目录：库名+"数据库备份"）
    /// </summary>
    public partial class frmUpload : Form
    {
        HelperClass hc = new HelperClass();
        string[] dbs;
        string[] names;
        int type;
        string user;
        string pwd;

        /// <param name="type">1:mssql，2:mysql</param>
        public frmUpload(string[] dbs, string[] names, int type, string user, string pwd)
        {
            InitializeComponent();
            this.dbs = dbs;
            this.names = names;
            this.type = type;
            this.user = user;
            this.pwd = pwd;
        }

        private void frmUpload_Shown(object sender, EventArgs e)
        {
            bgwUpload.RunWorkerAsync();
        }

        private void bgwUpload_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = Upload();
        }

        private void bgwUpload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            lbmsg.Text = (string)e.UserState;
        }

        private void bgwUpload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lbmsg.Text = (string)e.Result;
            // 批量备份（"Don't Window"）不弹出提示
            if (names == null || names.Length == 0 || names[0] != "Don't Window")
            {
                MessageBox.Show((string)e.Result);
            }
            Close();
        }

        public string Upload()
        {
            string[] binding = hc.readBind().Split(';');
            if (binding.Length < 4)
            {
                return "云存储尚未开通";
            }
            string bucket = CloudUtil.webBackup(binding[2], binding[3], binding[1]);
            if (string.IsNullOrEmpty(bucket))
            {
                return "获取备份空间失败";
            }
            for (int i = 0; i < dbs.Length; i++)
            {
                string db = dbs[i];
                bgwUpload.ReportProgress(i * 100 / dbs.Length, db + " 备份中。。");
                string dir = Application.StartupPath + "\\temp\\" + db;
                string zip = dir + DateTime.Now.ToString("-yyyyMMddHHmm") + ".zip";
                try
                {
                    Directory.CreateDirectory(dir);
                    if (type == 1)
                    {
                        hc.BackSqlToLocal(db, dir);
                    }
                    else
                    {
                        hc.BakMySQLLocal(user, pwd, db, dir);
                    }
                    string[] files = Directory.GetFiles(dir);
                    if (files.Length == 0)
                    {
                        return db + "备份失败";
                    }
                    string file = files[0];
                    if (type == 1)
                    {
                        // reMSSQLCloud 还原时读取 库名.bak
                        file = dir + "\\" + db + ".bak";
                        File.Move(files[0], file);
                    }
                    ZipHelper.Zip(file, zip);
                    bgwUpload.ReportProgress(i * 100 / dbs.Length, db + " 上传中。。");
                    if (!CloudUtil.uploadFile(binding[2], binding[3], bucket, zip, Path.GetFileName(zip), db + "数据库备份"))
                    {
                        return db + "上传失败";
                    }
                }
                finally
                {
                    if (Directory.Exists(dir)) Directory.Delete(dir, true);
                    if (File.Exists(zip)) File.Delete(zip);
                }
            }
            bgwUpload.ReportProgress(100, "备份成功");
            return "备份成功";
        }
    }
}
