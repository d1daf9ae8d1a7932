/*
 * Base dialog for one cloud-account input. It submits the value when OK is pressed and closes only
 * if submit returns null; otherwise the reason shows in a red label below and the dialog stays
 * open. Activation checks an entered identifier and saves its keys, and ModEmail posts a new
 * reminder email for a given identifier.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Commons.Cloud;
using Newtonsoft.Json;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 云存储账户的一项输入：确定后提交，成功则关闭，失败则在下方显示原因
    /// </summary>
    public abstract class CloudInput : InputDialog
    {
        protected HelperClass hc = new HelperClass();
        protected CloudUtil cu = new CloudUtil();
        Label labmsg = new Label();

        protected CloudInput(string title, string label) : base(title, label)
        {
            labmsg.AutoSize = true;
            labmsg.ForeColor = Color.Red;
            // The label is placed at the old bottom edge before the height grows by 24, so this
            // order puts it inside the added strip.
            labmsg.Location = new Point(16, ClientSize.Height);
            ClientSize = new Size(ClientSize.Width, ClientSize.Height + 24);
            Controls.Add(labmsg);
        }

        /// <summary>
        /// 提交输入的值，成功为null，否则为原因
        /// </summary>
        protected abstract string submit(string value);

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            string msg = DialogResult == DialogResult.OK ? submit(Values[0]) : null;
            if (msg != null)
            {
                labmsg.Text = msg;
                // Resetting DialogResult and cancelling the close keep the modal dialog open for
                // another try.
                DialogResult = DialogResult.None;
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }
    }

    /// <summary>
    /// 激活：重装后输入用户唯一标识，账户有效时保存绑定信息
    /// </summary>
    public class Activation : CloudInput
    {
        public Activation() : base("激活云存储空间", "用户唯一标识：")
        {
        }

        protected override string submit(string signs)
        {
            // An empty identifier fails without a request; otherwise success needs result "0".
            DealResultObject info = signs == "" ? null : hc.getCloudAccount(";" + signs);
            if (info == null || info.result != "0")
            {
                return "激活失败：用户唯一标识无效或未开通";
            }
            hc.saveBind("", signs, info.userinfo.accessKey, info.userinfo.secretKey);
            return null;
        }
    }

    /// <summary>
    /// 修改到期提醒邮箱
    /// </summary>
    public class ModEmail : CloudInput
    {
        string signs;

        public ModEmail(string signs) : base("修改到期提醒邮箱", "新邮箱：")
        {
            this.signs = signs;
        }

        protected override string submit(string email)
        {
            Parameters param = new Parameters();
            param.set("signs", signs);
            param.set("email", email);
            DealResult r = JsonConvert.DeserializeObject<DealResult>(hc.PostRequest(cu.URL_GET_ModEmail, param.ToString(), 15000, Encoding.UTF8, Encoding.UTF8));
            // Code "0" means success. If nothing deserializes, a fixed failure text is returned,
            // and any other code returns the reply's info.
            return r != null && r.code == "0" ? null : r == null ? "修改失败" : r.info;
        }
    }
}
