/*
 * A fixed explanatory dialog whose only action, the button, closes it.
 */
using System;
using System.Windows.Forms;

namespace SelviTia
{
    /// <summary>
    /// 说明什么是邮箱的SMTP授权码（邮件模板里的链接打开）
    /// </summary>
    public partial class CodeExplain : Form
    {
        public CodeExplain()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
