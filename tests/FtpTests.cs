/*
 * Exercises FTP account management for both server kinds HelperClass handles. FileZilla Server is
 * chosen by pointing its service's ImagePath registry value at a temp folder with a minimal
 * FileZilla Server.xml. IIS FTP is chosen by starting FTPSVC and rewriting the IIS configuration
 * at ServerManager.ConfigPath. FTPType reports which kind is active (1 or 2), and GetFTPUserList
 * takes that number to pick accounts from FTPList.xml. The tests change machine-wide state
 * (registry, services, IIS configuration) and put each back in finally, so they rely on tests not
 * running in parallel.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Web.Administration;
using Microsoft.Win32;
using SelviTia;
using SelviTia.Helper;
using SelviTia.ListClass;
using Xunit;

namespace Tests
{
    public class FtpTests
    {
        HelperClass hc = new HelperClass();
        string list = Application.StartupPath + "\\FTPList.xml";

        /// <summary>
        /// Fills the form's text boxes directly; SaveFTP then returns null on success or the
        /// message it would show.
        /// </summary>
        static CrtFTPUser Dialog(CrtFTPUser form, string name, string pwd, string path)
        {
            form.Controls["txtName"].Text = name;
            form.Controls["txtPwd"].Text = pwd;
            form.Controls["txtPath"].Text = path;
            return form;
        }

        [Fact]
        public void FileZillaAccountIsCreatedRefusedModifiedAndDeleted()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fz" + DateTime.Now.Ticks);
            Directory.CreateDirectory(dir);
            File.WriteAllText(dir + "/FileZilla Server.xml", "<FileZillaServer><Settings/><Groups/><Users/></FileZillaServer>");
            RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\FileZilla Server");
            // The old value is kept so finally can put it back, or an empty one if there was none.
            object image = key.GetValue("ImagePath");
            // The quoted path to an exe in dir leads the panel to the FileZilla Server.xml written
            // there.
            key.SetValue("ImagePath", "\"" + dir.Replace('/', '\\') + "\\FileZilla Server.exe\"");
            HelperClass.Cmd(new[] { "net start \"FileZilla Server\"" });
            File.Delete(list);
            try
            {
                Assert.Equal(1, hc.FTPType());
                Assert.Null(Dialog(new CrtFTPUser(), "u1", "p1", dir + "/u1").SaveFTP());
                // A second create of u1 is refused, whatever its password and path.
                Assert.Equal("FTP账号已存在，请换一个账号！", Dialog(new CrtFTPUser(), "u1", "p2", dir + "/x").SaveFTP());
                // The three-argument constructor opens the form on the existing account; saving
                // replaces its password and path.
                Assert.Null(Dialog(new CrtFTPUser("u1", "p1", dir + "/u1"), "u1", "p3", dir + "/new").SaveFTP());
                FTPUserList row = hc.GetFTPUserList(1).Single();
                // The list row carries the modified values and the read-write permission text.
                Assert.Equal(new[] { "u1", "p3", dir + "/new", "读-写" }, new[] { row.ftpName, row.ftpPwd, row.ftpPath, row.ftpQX });
                XmlDocument doc = new XmlDocument();
                doc.Load(dir + "/FileZilla Server.xml");
                Assert.Equal(dir + "/new", doc.SelectSingleNode("//User[@Name='u1']/Permissions/Permission/@Dir").Value);
                // The server file holds FzPass of the password, not the password as typed.
                Assert.Equal(hc.FzPass("p3"), doc.SelectSingleNode("//User[@Name='u1']/Option[@Name='Pass']").InnerText);
                Assert.Equal("删除成功", hc.DelFTPUser("u1"));
                // Deleting clears both FTPList.xml and the server's user.
                Assert.Empty(hc.GetFTPUserList(1));
                Assert.False(hc.ExistfzUser("u1"));
            }
            finally
            {
                // Opened again: under Mono, closing any handle of a key (the panel closes its own) ends the others.
                using (RegistryKey again = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\FileZilla Server"))
                {
                    again.SetValue("ImagePath", image ?? "");
                }
                Directory.Delete(dir, true);
                File.Delete(list);
            }
        }

        [Fact]
        public void IisFtpAccountIsRefusedWithoutAPort21SiteThenCreatedAndDeletedWithItsUser()
        {
            string dir = Path.Combine(Path.GetTempPath(), "iisftp" + DateTime.Now.Ticks), config = File.ReadAllText(ServerManager.ConfigPath);
            Directory.CreateDirectory(dir);
            // Stops FileZilla and registers and starts FTPSVC so that FTPType gives 2.
            HelperClass.Cmd(new[] { "net stop \"FileZilla Server\"", "sc create FTPSVC binPath= ftpsvc.dll", "net start FTPSVC" });
            // An IIS configuration with no sites at all.
            File.WriteAllText(ServerManager.ConfigPath, "<configuration><system.applicationHost><sites /></system.applicationHost></configuration>");
            File.Delete(list);
            try
            {
                Assert.Equal(2, hc.FTPType());
                Assert.Equal("IIS里没有21端口的FTP站点！", Dialog(new CrtFTPUser(), "u2", "p1", dir).SaveFTP());
                // The refusal comes before any Windows user is created.
                Assert.False(hc.ExistWinUser("u2"));
                // One FTP site bound to port 21, rooted at dir.
                File.WriteAllText(ServerManager.ConfigPath, "<configuration><system.applicationHost><sites><site name=\"ftp\" id=\"9\"><bindings><binding protocol=\"ftp\" bindingInformation=\"*:21:\" /></bindings>"
                    + "<application path=\"/\"><virtualDirectory path=\"/\" physicalPath=\"" + dir + "\" /></application></site></sites></system.applicationHost></configuration>");
                Assert.Null(Dialog(new CrtFTPUser(), "u2", "p1", dir + "/u2").SaveFTP());
                Assert.True(hc.ExistWinUser("u2"));
                // The new account gets a virtual directory /u2 mapped to its folder under that
                // site.
                Assert.Contains("<virtualDirectory path=\"/u2\" physicalPath=\"" + dir + "/u2\"", File.ReadAllText(ServerManager.ConfigPath));
                Assert.Equal("删除成功", hc.DelFTPUser("u2"));
                // Deleting also removes the Windows user.
                Assert.False(hc.ExistWinUser("u2"));
                Assert.Empty(hc.GetFTPUserList(2));
            }
            finally
            {
                HelperClass.Cmd(new[] { "net stop FTPSVC", "net start \"FileZilla Server\"" });
                File.WriteAllText(ServerManager.ConfigPath, config);
                Directory.Delete(dir, true);
                File.Delete(list);
            }
        }

        [Fact]
        public void FtpListKeepsBothServerTypesApartInOneFile()
        {
            File.Delete(list);
            // The last argument, fz or ms, is stored with the account and decides which server
            // type's list it is in.
            hc.SaveFTPList("fz1", "p", "/a", "fz");
            hc.SaveFTPList("ms1", "p", "/b", "ms");
            hc.SaveFTPList("fz2", "p", "/c", "fz");
            // Names come back in the order they were saved.
            Assert.Equal(new[] { "fz1", "fz2" }, hc.GetFTPUserList(1).Select(u => u.ftpName));
            Assert.Equal(new[] { "ms1:读-写" }, hc.GetFTPUserList(2).Select(u => u.ftpName + ":" + u.ftpQX));
            // IsFtpName looks only among FileZilla accounts, so ms1 is not found there.
            Assert.False(hc.IsFtpName("ms1", "FileZilla"));
            hc.DelFtpXmlNode("fz1", "FileZilla");
            Assert.Equal(new[] { "fz2" }, hc.GetFTPUserList(1).Select(u => u.ftpName));
            // Deleting from the FileZilla list leaves the other list untouched.
            Assert.Single(hc.GetFTPUserList(2));
            File.Delete(list);
        }
    }
}
