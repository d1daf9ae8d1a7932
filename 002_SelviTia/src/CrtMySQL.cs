using System;
using System.Windows.Forms;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 创建MySQL数据库及其管理用户
    /// </summary>
    public partial class CrtMySQL : Form
    {
        HelperClass hc = new HelperClass();

        public CrtMySQL()
        {
            InitializeComponent();
            cmbCharset.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // CreateMysqlDataBase checks the input and keeps MySqlList.xml; its message is shown as it is.
            string msg = hc.CreateMysqlDataBase(txtUser.Text.Trim(), txtPwd.Text.Trim(), cmbCharset.Text, txtDb.Text.Trim(), chkRemote.Checked);
            MessageBox.Show(msg);
            if (msg.StartsWith("恭喜"))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
