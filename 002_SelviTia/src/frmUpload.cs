/*
 * Backs up a list of databases to cloud storage on a background worker, which starts as soon as
 * the form is shown. Upload runs on the worker thread and calls bakDbToCloud for each database in
 * order, reporting a percentage and a label before each one. The first non-null return stops the
 * loop and becomes the result. The progress and completed handlers update the bar and the label,
 * show the result unless names[0] is "Don't Window", and close the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 数据库云备份：逐个导出数据库，压缩后上传到云存储的备份空间（目录：库名+"数据库备份"）
    /// </summary>
    public partial class frmUpload : Form
    {
        HelperClass hc = new HelperClass();
        /// <summary>
        /// Must not be null. An empty array skips the loop and reports 100 and success at once.
        /// </summary>
        string[] dbs;
        /// <summary>
        /// Only names[0] is read, as the flag that suppresses the message box.
        /// </summary>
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
            // e.Error is set when Upload throws, and in that case the result is not read.
            string msg = e.Error != null ? e.Error.Message : (string)e.Result;
            lbmsg.Text = msg;
            // 批量备份（"Don't Window"）不弹出提示
            if (names == null || names.Length == 0 || names[0] != "Don't Window")
            {
                MessageBox.Show(msg);
            }
            Close();
        }

        public string Upload()
        {
            for (int i = 0; i < dbs.Length; i++)
            {
                // Integer division: 4 databases report 0, 25, 50 and 75 before each upload, and 3
                // databases report 0, 33 and 66; the final 100 comes after the loop.
                bgwUpload.ReportProgress(i * 100 / dbs.Length, dbs[i] + " 备份上传中。。");
                string err = hc.bakDbToCloud(dbs[i], type, user, pwd);
                // Null means this database succeeded. Any string is taken as the error and ends
                // the batch, so later databases are not backed up.
                if (err != null)
                {
                    return err;
                }
            }
            bgwUpload.ReportProgress(100, "备份成功");
            return "备份成功";
        }
    }
}
