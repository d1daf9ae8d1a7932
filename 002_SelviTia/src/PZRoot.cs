using System;
using System.Windows.Forms;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 配置MySQL Root密码
    /// </summary>
    public partial class PZRoot : Form
    {
        HelperClass hc = new HelperClass();

        public PZRoot()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPwd.Text))
            {
                MessageBox.Show("请输入Root密码！");
                return;
            }
            string msg = hc.saveRoot(txtPwd.Text);
            if (msg != null)
            {
                MessageBox.Show(msg);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
