using System;
using System.Windows.Forms;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 创建SQL Server数据库及其管理用户
    /// </summary>
    public partial class CrtMSSQL : Form
    {
        HelperClass hc = new HelperClass();

        public CrtMSSQL()
        {
            InitializeComponent();
            txtPath.Text = hc.getSqlServerPath();
        }

        private void btnbro_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // crtMSSQL checks the service and the input first; the server's error comes back as its message.
            string msg = hc.crtMSSQL(txtDb.Text, txtUser.Text, txtPwd.Text, txtPath.Text);
            MessageBox.Show(msg);
            if (msg.StartsWith("数据库创建成功"))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
