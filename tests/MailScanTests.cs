using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using SelviTia;
using SelviTia.Helper;
using Xunit;

namespace Tests
{
    public class MailScanTests
    {
        HelperClass hc = new HelperClass();
        string dir = Application.StartupPath;

        static void Set(Form f, string name, string text)
        {
            f.Controls[name].Text = text;
        }

        static void WriteSites(params string[] sites)
        {
            File.WriteAllText(Application.StartupPath + "\\backup.xml", "<configurations><WebSiteList>" + string.Join("", sites) + "</WebSiteList><records/><rules/></configurations>");
        }

        static string Site(string dns, string email, int days)
        {
            return "<WebSite siteName='" + dns + "' dns='" + dns + "' emaildz='" + email + "' duedate='" + DateTime.Today.AddDays(days).ToString("yyyy-MM-dd") + "'/>";
        }

        // An SMTP server on 127.0.0.1 that takes one connection and returns what the client sent.
        static Task<string> Listen(TcpListener listener)
        {
            return Task.Run(() =>
            {
                using (TcpClient c = listener.AcceptTcpClient())
                using (StreamReader r = new StreamReader(c.GetStream()))
                using (StreamWriter w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                {
                    string all = "", line;
                    bool data = false;
                    w.WriteLine("220 test");
                    while ((line = r.ReadLine()) != null)
                    {
                        all += line + "\n";
                        if (data)
                        {
                            data = line != ".";
                            if (!data) w.WriteLine("250 ok");
                            continue;
                        }
                        data = line == "DATA";
                        w.WriteLine(data ? "354 go" : line == "QUIT" ? "221 bye" : "250 ok");
                        if (line == "QUIT") break;
                    }
                    return all;
                }
            });
        }

        [Fact]
        public void TemplateIsSavedReloadedAndRemindsTheDueSite()
        {
            MailTemp form = new MailTemp();
            form.Show();
            Set(form, "txtAddresser", "not-an-address");
            Assert.Equal("您输入的邮箱格式不正确！", form.BuildMessage());
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            Set(form, "txtAddresser", "panel@example.com");
            Set(form, "txtPwd", "code1");
            Set(form, "txtName", "Panel");
            Set(form, "txTitle", "@X expires");
            Set(form, "txtsmtp", "127.0.0.1");
            Set(form, "textport", port);
            Set(form, "htmlTextBoxBody", "<p>@X: @Y days left</p>");
            Assert.Contains("保存成功", form.BuildMessage());
            form.Close();

            MailTemp again = new MailTemp();
            again.Show();
            Assert.Equal("panel@example.com", again.Controls["txtAddresser"].Text);
            Assert.Equal(port, again.Controls["textport"].Text);
            Assert.True(((RadioButton)again.Controls["rbday3"]).Checked);
            Assert.Equal("<p>@X: @Y days left</p>", again.Controls["htmlTextBoxBody"].Text);
            again.Close();

            WriteSites(Site("a.test", "owner@a.test", 3), Site("b.test", "owner@b.test", 4));
            Task<string> got = Listen(listener);
            Assert.Equal(1, hc.sendRemindMail(DateTime.Today));
            string mail = got.Result;
            listener.Stop();
            Assert.Contains("RCPT TO:<owner@a.test>", mail);
            Assert.Contains("a.test: 3 days left", mail);
            File.Delete(dir + "\\backup.xml");
            File.Delete(dir + "\\EmailXml.xml");
            File.Delete(dir + "\\EmailXml.html");
        }

        [Fact]
        public void DueSitesAreThoseWithAnAddressDueInExactlyTheTemplateDays()
        {
            WriteSites(Site("in3.test", "o@in3.test", 3), Site("in2.test", "o@in2.test", 2), Site("in4.test", "o@in4.test", 4), Site("noaddr.test", "", 3),
                "<WebSite siteName='nodate.test' emaildz='o@nodate.test' duedate=''/>");
            List<string> due = hc.dueSites(3, DateTime.Today).ConvertAll(s => s.dns);
            Assert.Equal(new List<string> { "in3.test" }, due);
            File.Delete(dir + "\\backup.xml");
        }

        [Fact]
        public void ScanListsTheFileWithAnAddedSignatureUntilItIsDeleted()
        {
            File.Delete(dir + "\\Featurelibrary.xml");
            string root = Path.Combine(Path.GetTempPath(), "scan" + DateTime.Now.Ticks);
            Directory.CreateDirectory(root + "/sub");
            File.WriteAllText(root + "/sub/shell.php", "<?php\n$x = MyShellCall($_GET['c']);\n");
            Assert.Equal("succeed", hc.appendFeature("MyShellCall("));
            Assert.Equal("该特征码已存在！", hc.appendFeature("myshellcall("));
            Assert.Equal(9, hc.readfeaturelibraryxml().Count);
            Assert.Equal(1, Scan(root));
            Assert.Equal("succeed", hc.DelFeature("myshellcall("));
            Assert.Equal("该特征码不存在！", hc.DelFeature("myshellcall("));
            Assert.Equal(0, Scan(root));
            Directory.Delete(root, true);
            File.Delete(dir + "\\Featurelibrary.xml");
        }

        static int Scan(string root)
        {
            TrojanScanForm form = new TrojanScanForm();
            form.Show();
            form.ErgodicFile(root, "*.php;*.inc");
            int n = ((ListView)form.Controls["lvTrojanScan"]).Items.Count;
            form.Close();
            return n;
        }
    }
}
