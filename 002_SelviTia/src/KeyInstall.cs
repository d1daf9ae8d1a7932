using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 环境配置：一键安装面板需要而本机缺少的组件
    /// </summary>
    public partial class KeyInstall : Form
    {
        HelperClass hc = new HelperClass();

        public KeyInstall()
        {
            InitializeComponent();
            Dictionary<string, bool> parts = hc.installedParts();
            foreach (CheckBox chk in new CheckBox[] { chkMySQL, chkFileZilla, chkPHP, chkApache, chkNginx })
            {
                Offer(chk, parts[(string)chk.Tag]);
            }
        }

        /// <summary>
        /// 已安装的组件不可选
        /// </summary>
        private static void Offer(CheckBox chk, bool installed)
        {
            chk.Checked = !installed;
            chk.Enabled = !installed;
            if (installed)
            {
                chk.Text += "（已安装）";
            }
        }

        private void btnInstall_Click(object sender, EventArgs e)
        {
            List<string> list = new List<string>();
            foreach (CheckBox chk in new CheckBox[] { chkMySQL, chkFileZilla, chkPHP, chkApache, chkNginx })
            {
                if (chk.Enabled && chk.Checked)
                {
                    list.Add((string)chk.Tag);
                }
            }
            if (list.Count == 0)
            {
                MessageBox.Show("请选择要安装的组件！");
                return;
            }
            btnInstall.Enabled = false;
            bgwOneKey.RunWorkerAsync(list);
        }

        private void bgwOneKey_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = Install((List<string>)e.Argument);
        }

        private void bgwOneKey_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lbmsg.Text = (string)e.Result;
            btnInstall.Enabled = true;
        }

        /// <summary>
        /// 下载到SoftMgr（先内网镜像，再官网），再静默安装
        /// </summary>
        public string Install(List<string> list)
        {
            string soft = Application.StartupPath + "\\SoftMgr";
            foreach (string item in list)
            {
                string fname = soft + "\\" + item + ".exe";
                if (!File.Exists(fname))
                {
                    HelperClass.Show(lbmsg, item + " 下载中，请稍后。。");
                    if (!hc.DownloadSoft(item, fname, progressBar1, label12))
                    {
                        return item + " 下载失败";
                    }
                }
                HelperClass.Show(lbmsg, item + " 安装中。。");
                HelperClass.Cmd(new string[] { "start /WAIT \"\" \"" + fname + "\" /S" });
            }
            return "安装完成";
        }
    }
}
