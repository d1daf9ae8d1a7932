// Stand-in for the vendor's servers the code calls over HTTP: the cloud-storage API
// (cloudstorageapi.cdn-storage.example/api/cloudstorage/...), its billing and account endpoints, the buckets'
// public file URLs (<bucket>.lorsanex.com/<bucket>/<key>), the update feed (updates.example//update//...) and the
// software downloads (downloads.example/..., from the soft folder beside this program: what it holds, else 404).
// The program reaches it as its http_proxy, so each request line carries the full URL.
// Buckets are folders under the data folder, each kept with the account that made it; the update feed is the update
// folder beside this program. Billing prices orders and hands out payment codes, the order keeping the size and years
// bought, but answers unpaid: only setPaid, a test's own in-process call, makes an order's account paid, with that size
// and end date. Storage calls need the keys of a paid account before its end date.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;

namespace Stubs
{
    public class CloudService
    {
        static HttpListener listener;
        static string root;
        // Orders handed out: orderId, then the size (GB) and years bought.
        static readonly Dictionary<string, int[]> orders = new Dictionary<string, int[]>();
        // Paid accounts: orderId, signs, accessKey, secretKey, email, createTime, quota (GB), endTime.
        static readonly List<string[]> paid = new List<string[]>();
        // Buckets and the accessKey of the account that made each.
        static readonly Dictionary<string, string> owners = new Dictionary<string, string>();

        static void Main(string[] args)
        {
            int port = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("CLOUDSERVICE_PORT") ?? "8089");
            string data = args.Length > 1 ? args[1] : AppDomain.CurrentDomain.BaseDirectory + "data";
            start(port, data);
            Console.WriteLine("CloudService on 127.0.0.1:{0}, buckets in {1}", port, data);
            Thread.Sleep(Timeout.Infinite);
        }

        public static void start(int port, string dataFolder)
        {
            root = dataFolder;
            Directory.CreateDirectory(root);
            listener = new HttpListener();
            listener.Prefixes.Add("http://+:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try { serve(listener.GetContext()); } catch { }
                }
            }) { IsBackground = true }.Start();
        }

        public static void stop()
        {
            listener.Close();
            lock (paid)
            {
                orders.Clear();
                paid.Clear();
                owners.Clear();
            }
        }

        // The order (one WeChatPayment handed out) paid, its account opened on created (default today) for the size and
        // years bought.
        public static void setPaid(string orderId, string signs, string accessKey, string secretKey, DateTime? created = null)
        {
            DateTime start = created ?? DateTime.Now;
            lock (paid)
            {
                int[] terms = orders[orderId];
                paid.Add(new[] { orderId, signs, accessKey, secretKey, "", start.ToString("yyyy-MM-dd"), terms[0].ToString(), start.AddYears(terms[1]).ToString("yyyy-MM-dd") });
            }
        }

        // 10 yuan a GB a year.
        static int price(NameValueCollection p)
        {
            return int.Parse(p["space"]) * int.Parse(p["year"]) * 10;
        }

        static string[] account(int field, string value)
        {
            lock (paid) return paid.FirstOrDefault(a => a[field] == value);
        }

        static void serve(HttpListenerContext c)
        {
            HttpListenerRequest r = c.Request;
            int status = 200;
            string text = null;
            string file = null;
            if (!IPAddress.IsLoopback(r.RemoteEndPoint.Address))
                status = 403;
            else
            {
                Uri u = new Uri(r.RawUrl);
                string[] path = u.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
                if (u.Host == "cloudstorageapi.cdn-storage.example" && path.Length == 3)
                {
                    NameValueCollection p = HttpUtility.ParseQueryString(u.Query);
                    if (path[2] != "uploadfile")
                        p = HttpUtility.ParseQueryString(new StreamReader(r.InputStream).ReadToEnd());
                    try { text = api(path[2], p, r.InputStream); }
                    catch (Exception ex) { text = result(false, ex.Message); }
                }
                else if (u.Host == "updates.example")
                    file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.Join("/", path));
                else if (u.Host == "downloads.example")
                    file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "soft", string.Join("/", path));
                else if (u.Host.EndsWith(".lorsanex.com"))
                    file = Path.Combine(root, string.Join("/", path));
                if (text == null && (file == null || !File.Exists(file)))
                    status = 404;
            }
            c.Response.StatusCode = status;
            byte[] body = status != 200 ? new byte[0] : file != null ? File.ReadAllBytes(file) : Encoding.UTF8.GetBytes(text);
            c.Response.ContentLength64 = body.Length;
            if (r.HttpMethod != "HEAD")
                c.Response.OutputStream.Write(body, 0, body.Length);
            c.Response.Close();
        }

        static string json(object o)
        {
            return JsonConvert.SerializeObject(o);
        }

        static string result(bool ok, string detail = null)
        {
            return json(new { result = ok ? "0" : "1", detail = detail });
        }

        static string userinfo(string[] a)
        {
            if (a == null)
                return json(new { result = "1", detail = "未支付" });
            return json(new
            {
                result = "0", detail = "",
                userinfo = new { ip = "127.0.0.1", signs = a[1], quota = a[6], accessKey = a[2], secretKey = a[3], createTime = a[5], endTime = a[7], email = a[4], bucketNum = "10" }
            });
        }

        static string api(string name, NameValueCollection p, Stream body)
        {
            switch (name)
            {
                case "userInfo": return userinfo(account(1, p["signs"]));
                case "processOrder": return userinfo(account(0, p["orderId"]));
                case "sumPrice": return json(new { code = "0", info = price(p).ToString() });
                case "WeChatPayment":
                    // A new order for the size and years chosen, unpaid until setPaid names it.
                    string order = "o" + DateTime.Now.Ticks;
                    lock (paid) orders[order] = new[] { int.Parse(p["space"]), int.Parse(p["year"]) };
                    return json(new { code = "0", info = order, qrcode = new { code = "0", info = "weixin://wxpay/bizpayurl?pr=" + order + "&fee=" + price(p) } });
                case "updateEmail":
                    string[] e = account(1, p["signs"]);
                    if (e != null) e[4] = p["email"];
                    return json(new { code = e == null ? "1" : "0", info = e == null ? "未支付" : "修改成功" });
            }
            string[] a = account(2, p["accessKey"] ?? p["acccessKey"]);
            if (a == null || a[3] != p["secretKey"] || DateTime.Parse(a[7]) <= DateTime.Now)
                return result(false, "未支付或密钥错误");
            string bucket = p["bucketName"] == null ? root : Path.Combine(root, p["bucketName"]);
            string prefix = p["fileNamePrefix"] == "/" ? "" : p["fileNamePrefix"];
            switch (name)
            {
                case "checkKey":
                case "refreshUrl": return result(true);
                case "getHostString": return result(false);
                case "createBucketNew":
                    if (Directory.Exists(bucket)) return result(false, "已存在");
                    Directory.CreateDirectory(bucket);
                    lock (paid) owners[p["bucketName"]] = a[2];
                    return result(true);
                case "webBackup":
                    string backup = "backup-" + a[1].ToLower();
                    Directory.CreateDirectory(Path.Combine(root, backup));
                    lock (paid) owners[backup] = a[2];
                    return json(new { result = "0", bucketName = backup });
                case "bucketList":
                    string names = string.Concat(buckets(a).Select(b => b + ";"));
                    return names == "" ? "无文件夹" : names;
                case "getAllFile":
                    string folder = Path.Combine(bucket, p["folderName"] ?? "");
                    if (!Directory.Exists(folder)) return "获取失败";
                    return string.Join(";", Directory.GetFiles(folder).Select(f => p["folderName"] + "/" + Path.GetFileName(f)));
                case "getUserQuota":
                    long used = buckets(a).SelectMany(b => Directory.GetFiles(Path.Combine(root, b), "*", SearchOption.AllDirectories)).Sum(f => new FileInfo(f).Length);
                    return (used / 1073741824.0).ToString("0.00") + ";" + a[6];
                case "uploadfile":
                    if (!Directory.Exists(bucket)) return result(false, "空间不存在");
                    string to = Path.Combine(bucket, p["folder"] == "/" ? "" : p["folder"]);
                    Directory.CreateDirectory(to);
                    using (FileStream fs = File.Create(Path.Combine(to, p["fileName"])))
                        body.CopyTo(fs);
                    return result(true);
                case "renamefile":
                    string from = Path.Combine(bucket, prefix, p["oldfileName"]);
                    if (!File.Exists(from)) return result(false, "不存在");
                    File.Move(from, Path.Combine(bucket, prefix, p["newfileName"]));
                    return result(true);
                case "getFileUrl":
                    if (!File.Exists(Path.Combine(bucket, p["keyName"]))) return result(false, "不存在");
                    return json(new { result = "0", url = string.Format("http://{0}.lorsanex.com/{0}/{1}", p["bucketName"], p["keyName"]) });
                case "deletebucket":
                    if (!Directory.Exists(bucket)) return result(false, "不存在");
                    Directory.Delete(bucket, true);
                    lock (paid) owners.Remove(p["bucketName"]);
                    return result(true);
            }
            return result(false, "未知接口");
        }

        // The account's buckets that still exist.
        static List<string> buckets(string[] a)
        {
            lock (paid) return owners.Where(o => o.Value == a[2] && Directory.Exists(Path.Combine(root, o.Key))).Select(o => o.Key).ToList();
        }
    }
}
