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
        // A proxy on 127.0.0.1 that answers one request: the code's URLs stay as they are.
        internal static string Answer(string body, Func<string> call, out string requestLine, out string received)
        {
            HttpListener l = new HttpListener();
            int port = new Random().Next(20000, 40000);
            l.Prefixes.Add("http://+:" + port + "/");
            l.Start();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            Task<HttpListenerContext> ctx = l.GetContextAsync();
            Task<string> result = Task.Run(call);
            HttpListenerContext c = ctx.Result;
            requestLine = c.Request.RawUrl;
            received = new StreamReader(c.Request.InputStream).ReadToEnd();
            byte[] b = Encoding.UTF8.GetBytes(body);
            c.Response.OutputStream.Write(b, 0, b.Length);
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
            Assert.Equal("acccessKey=a+k&secretKey=s%261", body);
            Assert.Equal("False", Answer("{\"result\":\"1\"}", () => CloudUtil.checkUser("a", "s").ToString(), out url, out body));
            Assert.Equal("", Answer("{\"result\":\"1\",\"url\":\"x\"}", () => CloudUtil.getfileUrl2("a", "s", "b", "k/x.jpg"), out url, out body));
        }
    }
}
