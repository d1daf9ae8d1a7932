/*
 * Buys cloud storage by quoting a price, issuing a payment code and checking the resulting order.
 * Each change of space or years clears the stored order id and code, then posts the selection to
 * the price URL. The pay button posts the same fields to the transfer URL and keeps the returned
 * info as the order id, which the check button then queries. Only "open" mode saves the returned
 * keys; RenewDilatation fixes the mode to "renew".
 */
using System;
using System.Text;
using System.Windows.Forms;
using Commons.Cloud;
using Newtonsoft.Json;
using SelviTia.Helper;

namespace SelviTia
{
    /// <summary>
    /// 购买云存储：所选空间和年限的价格、微信支付码、支付后的订单查询；开通成功时保存绑定信息
    /// </summary>
    public partial class Parameter : Form
    {
        HelperClass hc = new HelperClass();
        CloudUtil cu = new CloudUtil();
        string mode;
        string signs;
        /// <summary>
        /// An empty value means no code exists for the current selection, so the check reports
        /// unpaid without calling the service.
        /// </summary>
        string orderId = "";

        /// <param name="mode">"open" 开通；"renew" 扩容/续费</param>
        /// <param name="signs">续费账户的用户唯一标识</param>
        public Parameter(string mode, string signs = "")
        {
            InitializeComponent();
            this.mode = mode;
            this.signs = signs;
            Text = mode == "open" ? "开通云存储空间" : "云存储扩容/续费";
            cmbyear.SelectedIndex = 0;
            cmbspace.SelectedIndex = 0;
        }

        /// <summary>
        /// 向计费服务提交所选空间和年限，失败为null
        /// </summary>
        private DealResult post(string url)
        {
            Parameters param = new Parameters();
            param.set("space", cmbspace.Text);
            param.set("year", cmbyear.Text);
            param.set("signs", signs);
            param.set("ip", hc.GetIP());
            try
            {
                // Any failure, such as a request error, a timeout after 15000 ms or unparsable
                // JSON, becomes null.
                return JsonConvert.DeserializeObject<DealResult>(hc.PostRequest(url, param.ToString(), 15000, Encoding.UTF8, Encoding.UTF8));
            }
            catch
            {
                return null;
            }
        }

        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // One box can still be -1, for example after the constructor has set only cmbyear.
            if (cmbspace.SelectedIndex < 0 || cmbyear.SelectedIndex < 0)
            {
                return;
            }
            // 换了空间或年限，原支付码作废
            orderId = "";
            txtqrcode.Text = "";
            DealResult price = post(cu.URL_GET_PRICE);
            // Code "0" means info holds the price, shown with " 元"; otherwise info is shown as the
            // error.
            labprice.Text = price == null ? "获取价格失败" : price.code == "0" ? price.info + " 元" : price.info;
        }

        private void btnpay_Click(object sender, EventArgs e)
        {
            DealResult pay = post(cu.URL_GET_BUYTRANSFER);
            // Both the outer result and the nested qrcode must report "0".
            if (pay == null || pay.code != "0" || pay.qrcode == null || pay.qrcode.code != "0")
            {
                labmsg.Text = pay == null ? "获取支付码失败" : pay.info;
                return;
            }
            orderId = pay.info;
            txtqrcode.Text = pay.qrcode.info;
            labmsg.Text = "请用微信打开支付码支付，支付后点击“我已支付”";
        }

        private void btncheck_Click(object sender, EventArgs e)
        {
            // The order id is sent with ";" appended.
            DealResultObject order = orderId == "" ? null : hc.getCloudAccount(orderId + ";");
            if (order == null || order.result != "0")
            {
                labmsg.Text = "尚未支付";
                return;
            }
            if (mode == "open")
            {
                hc.saveBind(orderId, order.userinfo.signs, order.userinfo.accessKey, order.userinfo.secretKey);
            }
            labmsg.Text = "支付成功，到期时间：" + order.userinfo.endTime;
        }
    }

    /// <summary>
    /// 扩容/续费：Parameter的续费方式
    /// </summary>
    public class RenewDilatation : Parameter
    {
        public RenewDilatation(string signs) : base("renew", signs)
        {
        }
    }
}
