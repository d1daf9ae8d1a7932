/*
 * Checks the MySQL dialogs and helper methods against a local server reached as root, and the SQL
 * Server dialogs with the service absent or only registered. Each test starts and ends by dropping
 * the two test databases and the test user for both host forms. Dumps go to a shared temporary
 * folder. Tests in which the program must act as root store the password through saveRoot first,
 * since CreateMysqlDataBase refuses to work without it. Dispose also deletes the password and list
 * files the program writes beside itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using MySql.Data.MySqlClient;
using SelviTia;
using SelviTia.Helper;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    // MariaDB's root password is the one stubs/setup gives it.
    public class SqlDialogTests : IDisposable
    {
        /// <summary>
        /// This is used for the class's own connections and is handed to the program through
        /// saveRoot and the password dialog.
        /// </summary>
        const string Root = "selvitia";
        /// <summary>
        /// The name is static and fixed, so every instance shares it; the folder is created per
        /// test and deleted whole in Dispose.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "sv_sql");
        HelperClass hc = new HelperClass();

        public SqlDialogTests()
        {
            Directory.CreateDirectory(Dir);
            Clean();
        }

        public void Dispose()
        {
            Clean();
            Directory.Delete(Dir, true);
            // These files are removed so that state written by one test does not reach the next.
            foreach (string f in new[] { "dbconf.txt", "MySqlList.xml", "MSSqlList.xml" })
            {
                File.Delete(Application.StartupPath + "\\" + f);
            }
        }

        static void Clean()
        {
            // if exists lets cleanup run whether or not a test got as far as creating them; the
            // user is dropped for both '%' and localhost, either of which may have been made.
            Sql("drop database if exists sv_a; drop database if exists sv_b; drop user if exists sv_user@'%'; drop user if exists sv_user@localhost");
        }

        /// <summary>
        /// Each call opens a fresh root connection and runs the text as one command; ExecuteScalar
        /// returns the first column of the first row, or null when nothing is returned.
        /// </summary>
        static object Sql(string sql)
        {
            using (MySqlConnection c = new MySqlConnection("server=localhost;user id=root;password=" + Root))
            {
                c.Open();
                return new MySqlCommand(sql, c).ExecuteScalar();
            }
        }

        [Fact]
        public void PZRootStoresRightPasswordAndRefusesWrong()
        {
            // A wrong password gets the refusal message and stores nothing.
            Assert.Equal(new[] { "密码不正确" }, Ui.Click(new PZRoot(), "btnOK", "txtPwd", "wrong"));
            // One the connection string cannot hold is refused the same way.
            Assert.Equal(new[] { "密码不正确" }, Ui.Click(new PZRoot(), "btnOK", "txtPwd", "it's"));
            // Neither refused attempt left a stored password.
            Assert.Null(hc.getRoot());
            PZRoot pr = new PZRoot();
            // The right password shows no message, closes the dialog with OK, and is what getRoot
            // then returns.
            Assert.Empty(Ui.Click(pr, "btnOK", "txtPwd", Root));
            Assert.Equal(DialogResult.OK, pr.DialogResult);
            Assert.Equal(Root, hc.getRoot());
        }

        [Fact]
        public void CreateMysqlDataBaseChecksItsInput()
        {
            // Before saveRoot, the first check is the missing root password; the later lines make
            // one input invalid at a time.
            Assert.Equal("请输入您的ROOT密码", hc.CreateMysqlDataBase("sv_user", "Pwd_1", "utf8", "sv_a", true));
            hc.saveRoot(Root);
            Assert.Equal("新用户名不能为 root ", hc.CreateMysqlDataBase("root", "Pwd_1", "utf8", "sv_a", true));
            // sv is two characters, below the four-character minimum.
            Assert.Equal("用户名不能小于4位", hc.CreateMysqlDataBase("sv", "Pwd_1", "utf8", "sv_a", true));
            // 1pwd starts with a digit and sv-a contains a hyphen, so each breaks its rule of
            // starting with a letter and holding only letters, digits and underscores.
            Assert.Equal("数据库密码须以字母开头，只能包含字母、数字、下划线！", hc.CreateMysqlDataBase("sv_user", "1pwd", "utf8", "sv_a", true));
            Assert.Equal("数据库名须以字母开头，只能包含字母、数字、下划线！", hc.CreateMysqlDataBase("sv_user", "Pwd_1", "utf8", "sv-a", true));
            Assert.Equal("请选择数据库编码", hc.CreateMysqlDataBase("sv_user", "Pwd_1", "", "sv_a", true));
            // A user the server cannot create: its error, not success.
            Assert.Contains("too long", hc.CreateMysqlDataBase(new string('u', 200), "Pwd_1", "utf8", "sv_a", true));
            // A failed create writes no list file.
            Assert.False(File.Exists(Application.StartupPath + "\\MySqlList.xml"));
        }

        [Fact]
        public void CrtMySQLCreatesDatabaseListedThenDeleted()
        {
            hc.saveRoot(Root);
            string xml = Application.StartupPath + "\\MySqlList.xml";
            Assert.Equal(new[] { "恭喜，您的MySQL数据库创建成功。" }, Ui.Click(new CrtMySQL(), "btnOK", "txtDb", "sv_a", "txtUser", "sv_user", "txtPwd", "Pwd_1"));
            // The same database name a second time is refused before anything is made.
            Assert.Equal(new[] { "数据库已存在" }, Ui.Click(new CrtMySQL(), "btnOK", "txtDb", "sv_a", "txtUser", "sv_user", "txtPwd", "Pwd_1"));
            // A second database for the same user keeps the user's stored password (local-only access would
            // run the given UPDATE of mysql.user, which MariaDB refuses).
            Assert.Equal(new[] { "恭喜，您的MySQL数据库创建成功。 创建管理用户失败，原因是管理用户已存在，现已关联管理用户。" }, Ui.Click(new CrtMySQL(), "btnOK", "txtDb", "sv_b", "txtUser", "sv_user", "txtPwd", "Other_2", "chkRemote", "true"));
            // The listed row for sv_b keeps the first password, Pwd_1, not Other_2.
            var row = hc.GetMySqlList("root", Root).Single(r => r.dbName == "sv_b");
            Assert.Equal(new[] { "sv_user", "Pwd_1" }, new[] { row.userName, row.userPwd });
            // In the main window's list, a click on the header of 删除 or on a row's header deletes nothing.
            using (HelperMain main = new HelperMain())
            {
                // MySQLList is private, so reflection fills the grid without the window's start-up
                // work.
                typeof(HelperMain).GetMethod("MySQLList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(main, null);
                DataGridView grid = Ui.Field<DataGridView>(main, "dataGridView1");
                grid.CurrentCell = grid.Rows[0].Cells["dbName"];
                // The del column with row -1 is a header click, and column -1 with row 0 is a
                // row-header click; neither shows a message.
                Assert.Empty(Ui.Call(main, "dataGridView1_CellClick", new DataGridViewCellEventArgs(grid.Columns["del"].Index, -1)));
                Assert.Empty(Ui.Call(main, "dataGridView1_CellClick", new DataGridViewCellEventArgs(-1, 0)));
            }
            // Substring(1) drops the first character of joinMySQL's text, leaving a
            // comma-separated list of database names.
            Assert.Contains("sv_a", hc.joinMySQL("root", Root).Substring(1).Split(','));
            string res = null;
            // The confirmation question is the only message shown, and res keeps what delMySQL
            // returned.
            Assert.Equal(new[] { "确定要删除该数据库？" }, Ui.Shown(() => res = hc.delMySQL("root", Root, "sv_a")));
            Assert.Equal("数据库删除成功。", res);
            Assert.DoesNotContain("sv_a", hc.joinMySQL("root", Root).Substring(1).Split(','));
            XmlDocument doc = new XmlDocument();
            doc.Load(xml);
            // The list file keeps sv_b and loses only the deleted sv_a.
            List<string> listed = doc.SelectNodes("MySqlList/MySqlNode").Cast<XmlElement>().Select(e => e.GetAttribute("dbname")).ToList();
            Assert.Contains("sv_b", listed);
            Assert.DoesNotContain("sv_a", listed);
        }

        [Fact]
        public void MySqlBackUpToFolderAndRestoreIntoDroppedDatabase()
        {
            hc.saveRoot(Root);
            // Several statements run in one command to set up a table holding the single value 7.
            Sql("create database sv_a; create table sv_a.t(x int); insert into sv_a.t values (7)");
            Assert.Equal(new[] { "数据库备份成功" }, Ui.Click(new MySqlBackUp("root", Root, "sv_a"), "btnLocal", "txtPath", Dir));
            // The dump is named after the database with a dash after it; Single fails if more than
            // one file matches.
            string dump = Directory.GetFiles(Dir, "sv_a-*.sql").Single();
            // A database the dump cannot find is not reported as backed up, alone or among others.
            Assert.Equal(new[] { "数据库备份失败" }, Ui.Click(new MySqlBackUp("root", Root, "sv_none"), "btnLocal", "txtPath", Dir));
            // A batch with a missing database reports false as a whole, although sv_a alone would
            // succeed.
            Assert.False(hc.PLBakMySQLLocal("sv_a,sv_none", Dir));
            // The cloud parts stay behind the subscription check: no binding, no cloud backup.
            Assert.Equal(new[] { "您还未开通云存储空间或已到期，请先开通云存储空间。" }, Ui.Click(new MySqlBackUp("root", Root, "sv_a"), "btnCloud"));
            // Dropping the database before the restore shows that the dump recreates it, and the 7
            // shows that the data came back.
            Sql("drop database sv_a");
            Assert.Equal(new[] { "数据库还原成功" }, Ui.Click(new MySqlRestore("root", Root, "sv_a"), "btnLocal", "txtFile", dump));
            Assert.Equal(7, Convert.ToInt32(Sql("select x from sv_a.t")));
        }

        [Fact]
        public void ExportSqlThenImport()
        {
            hc.saveRoot(Root);
            Sql("create database sv_a; create table sv_a.t(x int); insert into sv_a.t values (8)");
            Assert.Equal(new[] { "数据库导出成功" }, Ui.Click(new ExportSql(), "btnExport", "cmbdb", "sv_a", "txtpath", Dir));
            string file = Directory.GetFiles(Dir, "sv_a-db-*.sql").Single();
            Sql("drop database sv_a");
            // ImportSqlDB receives only the file, yet sv_a reappears, so the exported dump itself
            // names its database.
            Assert.Equal("ok", hc.ImportSqlDB(file));
            Assert.Equal(8, Convert.ToInt32(Sql("select x from sv_a.t")));
        }
    

        [Fact]
        public void MSSqlDialogsShowTheServersAbsence()
        {
            // Name and value pairs for the three text boxes, reused across the calls below.
            string[] input = { "txtDb", "sv_a", "txtUser", "sv_user", "txtPwd", "Pwd_1" };
            Assert.Equal(new[] { "SQL Server 尚未正确配置，请及时进行安装。" }, Ui.Click(new CrtMSSQL(), "btnOK", input));
            // With the service registered the gate passes and the connection fails with SqlClient's message.
            string key = @"SYSTEM\CurrentControlSet\Services\MSSQLSERVER";
            // An empty key under Services is enough to pass the installed check; finally removes
            // it.
            Registry.LocalMachine.CreateSubKey(key).Dispose();
            try
            {
                // With the check passed, the database name is required first and the storage path
                // second.
                Assert.Equal(new[] { "请输入要创建的数据库名！" }, Ui.Click(new CrtMSSQL(), "btnOK"));
                Assert.Equal(new[] { "请选择数据库存放路径！" }, Ui.Click(new CrtMSSQL(), "btnOK", input));
                // absent holds the connection error; the modify, backup and restore dialogs are
                // expected to show the same text.
                string absent = Ui.Click(new CrtMSSQL(), "btnOK", input.Concat(new[] { "txtPath", Dir }).ToArray()).Single();
                Assert.DoesNotContain("数据库创建成功", absent);
                // No list entry is written for a database that was never created.
                Assert.False(File.Exists(Application.StartupPath + "\\MSSqlList.xml"));
                Assert.Equal(new[] { "请输入密码！" }, Ui.Click(new MSSqlMod("sv_a", "sv_user"), "btnOK"));
                Assert.Equal(new[] { absent }, Ui.Click(new MSSqlMod("sv_a", "sv_user"), "btnOK", "txtPwd", "Pwd_1"));
                Assert.Equal(new[] { absent }, Ui.Click(new MSSqlBackUp("sv_a"), "btnLocal", "txtPath", Dir));
                // A restore with no file chosen is refused before any connection is tried.
                Assert.Equal(new[] { "没选择文件" }, Ui.Click(new MSSqlRestore("sv_a"), "btnLocal"));
                Assert.Equal(new[] { absent }, Ui.Click(new MSSqlRestore("sv_a"), "btnLocal", "txtFile", Dir + "/sv_a.bak"));
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(key);
            }
        }

        [Fact]
        public void MSSqlListKeepsOneEntryPerDatabase()
        {
            // crtmssqlXml starts the list with d1; CheckmssqlXML then adds or replaces entries by
            // database name.
            hc.crtmssqlXml("d1", "u1", "p1", false);
            // u1 already exists and is listed: its stored password is kept.
            hc.CheckmssqlXML("d2", "u1", "p2", true);
            // d1's old entry is replaced by a new one added at the end, which is why d2 now comes
            // first: d2 u1 p1, then d1 u3 p3.
            hc.CheckmssqlXML("d1", "u3", "p3", false);
            XmlDocument doc = new XmlDocument();
            doc.Load(Application.StartupPath + "\\MSSqlList.xml");
            Assert.Equal(new[] { "d2 u1 p1", "d1 u3 p3" }, doc.SelectNodes("MSSqlList/MSSqlNode").Cast<XmlElement>().Select(e => e.GetAttribute("dbname") + " " + e.GetAttribute("dbuser") + " " + e.GetAttribute("dbuserpwd")));
        }
    }
}
