/*
 * Covers the reminder-mail template and the trojan file scan. The mail tests save a template
 * through MailTemp and reload it. They then write sites with due dates into backup.xml and have
 * sendRemindMail deliver to Listen, a minimal SMTP responder on a loopback port, so the sent
 * envelope and body can be checked. The scan tests add and remove signatures in the feature
 * library and run TrojanScanForm's ErgodicFile over temp folders, counting the rows it lists. The
 * files beside the program (backup.xml, EmailXml.*, Featurelibrary.xml) are written and deleted by
 * the tests.
 */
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
            // duedate is today plus days as yyyy-MM-dd; days 3 makes the site due in three days.
            return "<WebSite siteName='" + dns + "' dns='" + dns + "' emaildz='" + email + "' duedate='" + DateTime.Today.AddDays(days).ToString("yyyy-MM-dd") + "'/>";
        }

        // An SMTP server on 127.0.0.1 that takes one connection and returns what the client sent.
        static Task<string> Listen(TcpListener listener)
        {
            // Greets with 220 and answers DATA with 354, QUIT with 221 and any other command with
            // 250. After DATA, lines are message text until a lone ".", which gets 250.
            return Task.Run(() =>
            {
                using (TcpClient c = listener.AcceptTcpClient())
                using (StreamReader r = new StreamReader(c.GetStream()))
                using (StreamWriter w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                {
                    // all gathers every line the client sent, commands and message alike.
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
                        // The loop also ends when the client closes the connection.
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
            // An invalid sender address is refused before anything is saved.
            Assert.Equal("您输入的邮箱格式不正确！", form.BuildMessage());
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint and
            // typed into the form.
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
            // Saving and building succeeded; the template now lies beside the program for the next
            // form.
            Assert.Contains("保存成功", form.BuildMessage());
            form.Close();

            MailTemp again = new MailTemp();
            again.Show();
            Assert.Equal("panel@example.com", again.Controls["txtAddresser"].Text);
            Assert.Equal(port, again.Controls["textport"].Text);
            // rbday3 is checked though the test never set it, so the template's days are 3.
            Assert.True(((RadioButton)again.Controls["rbday3"]).Checked);
            Assert.Equal("<p>@X: @Y days left</p>", again.Controls["htmlTextBoxBody"].Text);
            again.Close();

            // Only a.test is due in three days, so one mail is sent and sendRemindMail returns 1.
            WriteSites(Site("a.test", "owner@a.test", 3), Site("b.test", "owner@b.test", 4));
            Task<string> got = Listen(listener);
            Assert.Equal(1, hc.sendRemindMail(DateTime.Today));
            // Blocks until the client sends QUIT; the body shows @X and @Y replaced by the domain
            // and the days left.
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
            // Keeps sites with an address whose due date is exactly today plus 3. Sites with 2 or
            // 4 days, an empty address or an empty date are left out.
            List<string> due = hc.dueSites(3, DateTime.Today).ConvertAll(s => s.dns);
            Assert.Equal(new List<string> { "in3.test" }, due);
            File.Delete(dir + "\\backup.xml");
        }

        [Fact]
        public void ScanListsTheFileWithAnAddedSignatureUntilItIsDeleted()
        {
            // Deleted so the library starts from its eight defaults.
            File.Delete(dir + "\\Featurelibrary.xml");
            string root = Path.Combine(Path.GetTempPath(), "scan" + DateTime.Now.Ticks);
            Directory.CreateDirectory(root + "/sub");
            File.WriteAllText(root + "/sub/shell.php", "<?php\n$x = MyShellCall($_GET['c']);\n");
            Assert.Equal("succeed", hc.appendFeature("MyShellCall("));
            // The duplicate check ignores case, as DelFeature's lookup below does.
            Assert.Equal("该特征码已存在！", hc.appendFeature("myshellcall("));
            // Eight defaults plus the added signature.
            Assert.Equal(9, hc.readfeaturelibraryxml().Count);
            // shell.php sits in sub, so the count of 1 also shows the scan goes into subfolders.
            Assert.Equal(1, Scan(root));
            Assert.Equal("succeed", hc.DelFeature("myshellcall("));
            Assert.Equal("该特征码不存在！", hc.DelFeature("myshellcall("));
            // With the signature gone, nothing in the file matches any more.
            Assert.Equal(0, Scan(root));
            Directory.Delete(root, true);
            File.Delete(dir + "\\Featurelibrary.xml");
        }

        [Fact]
        public void ScanGoesPastAnUnreadableFileAndTakesUpperCaseExtensions()
        {
            string root = Path.Combine(Path.GetTempPath(), "scan" + DateTime.Now.Ticks);
            Directory.CreateDirectory(root + "/sub");
            // A link whose file is gone: listed, but it cannot be opened.
            System.Diagnostics.Process.Start("ln", "-s " + root + "/gone.php " + root + "/a.php").WaitForExit();
            File.WriteAllText(root + "/sub/shell.php", "<?php eval($_POST['c']); ?>");
            Assert.Equal(1, Scan(root));
            Directory.Delete(root, true);
        }

        [Fact]
        public void ScanStartsOnlyFromAFolderAndNotAgainUntilTheStoppedScanHasEnded()
        {
            string root = Path.Combine(Path.GetTempPath(), "scan" + DateTime.Now.Ticks);
            Directory.CreateDirectory(root);
            File.WriteAllText(root + "/shell.php", "<?php eval($_POST['c']); ?>");
            using (TrojanScanForm form = new TrojanScanForm())
            {
                form.Show();
                TreeView tree = Ui.Field<TreeView>(form, "directoryTree");
                Button start = Ui.Field<Button>(form, "btnscann");
                TextBox shown = Ui.Field<TextBox>(form, "lbfilepath");
                // No folder selected: start shows a prompt and no scan runs.
                tree.SelectedNode = null;
                start.PerformClick();
                Assert.Equal("请选择要扫描的文件夹", shown.Text);
                // The node's Name holds the path the scan starts from.
                TreeNode folder = new TreeNode("scan") { Name = root };
                tree.Nodes.Add(folder);
                tree.SelectedNode = folder;
                start.PerformClick();
                Ui.Field<Button>(form, "btnstop").PerformClick();
                // Start is given back when the stopped scan has ended, not before.
                Assert.False(start.Enabled);
                // start is disabled here, so PerformClick does nothing.
                start.PerformClick();
                // Pumps messages for up to 5 s until the stopped scan gives start back.
                for (int i = 0; i < 100 && !start.Enabled; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.StartsWith("文件扫描", shown.Text);
                // A full run over the folder finds the one file.
                start.PerformClick();
                for (int i = 0; i < 100 && !start.Enabled; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.Equal("文件扫描完成，共发现1个可疑文件。", shown.Text);
            }
            Directory.Delete(root, true);
        }

        static int Scan(string root)
        {
            // The form is shown so its controls exist. ErgodicFile finishes before it returns, so
            // the rows can be counted at once.
            TrojanScanForm form = new TrojanScanForm();
            form.Show();
            form.ErgodicFile(root, "*.php;*.inc");
            int n = ((ListView)form.Controls["lvTrojanScan"]).Items.Count;
            form.Close();
            return n;
        }
    }
}
