/*
 * Checks the HTTP layer under the cloud helpers and the removal of the old default backup rule.
 * Answer starts a one-shot HttpListener and routes every WebRequest through it as a proxy.
 * CloudUtil therefore keeps its real URLs, while the test sees the raw URL, content type and body
 * and replies with text of its choosing. The assembly attribute turns off parallel tests, which
 * the files beside the program, the process-wide default proxy and the static contentType all
 * need.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Commons.Cloud;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class CommonsTests
    {
        // The content type of the last request Answer took.
        static string contentType;

        // A proxy on 127.0.0.1 that answers one request: the code's URLs stay as they are.
        internal static string Answer(string body, Func<string> call, out string requestLine, out string received)
        {
            HttpListener l = new HttpListener();
            // Random.Next excludes its upper bound, so the port is 20000 to 39999; if that port is
            // taken, Start throws.
            int port = new Random().Next(20000, 40000);
            // "+" takes every host name, so a proxied request for any host reaches this listener.
            l.Prefixes.Add("http://+:" + port + "/");
            l.Start();
            // DefaultWebProxy is process-wide: every later WebRequest without its own proxy goes
            // to this port.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            Task<HttpListenerContext> ctx = l.GetContextAsync();
            Task<string> result = Task.Run(call);
            // Fails after 10 s if call never makes a request.
            Assert.True(ctx.Wait(10000), "no request came");
            HttpListenerContext c = ctx.Result;
            // A request through a proxy names the full URL, which is why it can equal
            // CloudUtil.URL_CHECK_KEY.
            requestLine = c.Request.RawUrl;
            contentType = c.Request.ContentType;
            received = new StreamReader(c.Request.InputStream).ReadToEnd();
            byte[] b = Encoding.UTF8.GetBytes(body);
            c.Response.OutputStream.Write(b, 0, b.Length);
            // Closing the response ends it, so call can read the body and finish before
            // result.Result blocks on it.
            c.Response.Close();
            string r = result.Result;
            l.Stop();
            return r;
        }

        [Fact]
        public void CloudCallSendsFormAndReadsResult()
        {
            string url, body;
            Assert.Equal("True", Answer("{\"result\":\"0\"}", () => CloudUtil.checkUser("a k", "s&1").ToString(), out url, out body));
            Assert.Equal(CloudUtil.URL_CHECK_KEY, url);
            // Form encoding turns the space into "+" and "&" into "%26".
            Assert.Equal("acccessKey=a+k&secretKey=s%261", body);
            // A result other than "0" makes checkUser false.
            Assert.Equal("False", Answer("{\"result\":\"1\"}", () => CloudUtil.checkUser("a", "s").ToString(), out url, out body));
            // With result "1" the url in the reply is ignored and the answer is empty.
            Assert.Equal("", Answer("{\"result\":\"1\",\"url\":\"x\"}", () => CloudUtil.getfileUrlString("a", "s", "b", "k/x.jpg"), out url, out body));
            // Text beyond ASCII arrives whole, in the encoding its length was counted in.
            Assert.Equal("ok", Answer("ok", () => HttpUtil.doPostWithResult(CloudUtil.URL_CHECK_KEY, "name=张三"), out url, out body));
            Assert.Equal("name=张三", body);
            // An upload's body is the file as it is, and its type says so.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "jpeg");
            Assert.Equal("ok", Answer("ok", () => HttpUtil.httpUpload(CloudUtil.URL_CHECK_KEY, file), out url, out body));
            Assert.Equal("jpeg", body);
            Assert.Equal("application/octet-stream", contentType);
            File.Delete(file);
        }

        [Fact]
        public void OldDefaultRuleIsRemovedAndTheOtherRulesStay()
        {
            string backup = System.Windows.Forms.Application.StartupPath + "\\backup.xml";
            // The log folder beside the program, as an installed one has it.
            string log = AppDomain.CurrentDomain.BaseDirectory + "log";
            // The log folder is removed afterwards only if this test created it.
            bool made = !Directory.Exists(log);
            Directory.CreateDirectory(log);
            File.WriteAllText(backup, "<configurations><rules><rule name=\"default\" /><rule name=\"r2\" /></rules></configurations>");
            new Commons.Backup.BackupXml().Delnode();
            string xml = File.ReadAllText(backup);
            // The file is deleted before asserting, so a failed assertion cannot leave it for
            // other tests.
            File.Delete(backup);
            if (made)
                Directory.Delete(log, true);
            Assert.DoesNotContain("default", xml);
            Assert.Contains("r2", xml);
        }
    }
}
