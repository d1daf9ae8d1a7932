/*
 * Manages local MySQL databases and a cloud backup account for this desktop tool. The saved root
 * password is kept encrypted in dbconf.txt, written by saveRoot and modifyRoot and read by
 * getRoot, and nearly every root-level operation needs it, so it must be saved first.
 * CreateMysqlDataBase, delMySQL, ModMySQL and GetDBUser keep MySqlList.xml, beside the executable,
 * in step with the server: one element per database, holding its managing user and password.
 * Backups locate mysqldump through @@basedir, and bakDbToCloud zips a dump and uploads it; cloud
 * account state comes from bind.txt, posted to an account service. Failures come back as returned
 * message strings rather than exceptions, and null or a success sentence means the operation went
 * through.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Management;            //WMI管理程序
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;
using System.ServiceProcess;
using Commons;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using SelviTia.Helper;

namespace SelviTia.Helper
{
    public partial class HelperClass
    {

        #region MySQL管理

        /// <summary>
        /// 创建MySQL
        /// </summary>
        /// <param name="user">数据库用户名</param>
        /// <param name="pwd">数据库密码</param>
        /// <param name="charset">数据库编码</param>
        /// <param name="db">数据库名称</param>
        /// <param name="chk">远程访问</param>
        /// <returns></returns>
        public string CreateMysqlDataBase(string user, string pwd, string charset, string db, bool chk)
        {
            // One pattern checks both the password and the database name. The first character must
            // be a letter, and the rest may be letters, digits, '_', '!', '#' or '%'. So "shop_1"
            // passes and "1shop" fails; empty values are already caught by the checks above.
            Regex reg = new Regex(@"^[a-zA-Z][a-zA-Z0-9_!#%]*$");
            #region 判断输入
            //判断root密码是否为空
            string rootpwd = getRoot();
            // The checks run in a fixed order and the first failing one returns its message. Bad
            // input therefore never throws and never reaches the server.
            if (rootpwd == "" || rootpwd == null)
            {
                return "请输入您的ROOT密码";
            }
            if (user == "" || user == null)
            {
                return "请输入管理该数据库的新用户名";
            }
            if (user == "root")
            {
                return "新用户名不能为 root ";
            }
            // The user name is only checked for length and for not being root, not against the
            // pattern: "abc" is rejected, "abcd" passes.
            if (user.Length < 4)
            {
                return "用户名不能小于4位";
            }
            if (pwd == "" || pwd == null)
            {
                return "请输入用户的密码";
            }
            if (!reg.IsMatch(pwd))
            {
                return "数据库密码须以字母开头，只能包含字母、数字、下划线！";
            }
            if (db == "" || db == null)
            {
                return "请输入要创建的数据库名";
            }
            if (!reg.IsMatch(db))
            {
                return "数据库名须以字母开头，只能包含字母、数字、下划线！";
            }
            //判断charset是否正确
            if (charset == null || charset == "")
            {
                return "请选择数据库编码";
            }
            #endregion

            // joinMySQL returns "0" followed by comma-joined names on success. Substring(1) drops
            // that marker, so for example "0db1,shop" becomes the list db1, shop.
            string dbList = joinMySQL("root", rootpwd);
            dbList = dbList.Substring(1);
            string[] dbs = dbList.Split(new char[] { ',' });
            int i;
            for (i = 0; i < dbs.Length; i++)
            {
                if (db == dbs[i])
                {
                    return "数据库已存在";
                }
            }

            // existsUser is set when the server reports the user already exists. It is handed to
            // the XML writers, and crtmysqlXml then resets that user's password to pwd.
            bool existsUser = false;
            // Holds an extra note appended to the success message when an existing user was linked
            // instead of created.
            string sUserExists = "";
            //设置连接字符串
            string connectionstr = "Server=localhost;User Id=root;Charset=" + charset + "; Password='" + rootpwd + "'; Persist Security Info=True ;";
            //创建语句
            MySql.Data.MySqlClient.MySqlConnection conn = null;
            // The outer try opens the connection and creates the database. The inner try handles
            // user creation separately, so a failure there is classified without losing the
            // database already created.
            try
            {
                conn = new MySql.Data.MySqlClient.MySqlConnection(connectionstr);
                // Backticks in the name are doubled so it stays a single quoted identifier.
                // charset is inserted unquoted, so it must be a character set name the server
                // accepts.
                string sql1 = "create database if not exists `" + db.Replace("`", "``") + "` character set=" + charset + ";";
                // The new account is created with host '%', and the name passes through
                // EscapeString before being placed inside the quotes.
                string sql2 = "create user '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(user) + "'@'%' identified by '" + pwd + "';";
                string sql3 = "grant all privileges on `" + db.Replace("`", "``") + "`.* to '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(user) + "'@'%' ;";
                //对数据库进行操作
                conn.Open();
                // "set names" runs first on the same connection so the session uses the chosen
                // charset. "if not exists" keeps the create from failing, but the duplicate check
                // above already returned for names that joinMySQL listed.
                MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand("set names " + charset + ";" + sql1, conn);
                command.ExecuteNonQuery();
                try
                {
                    // Creation and grant go to the server as one command text. The catch below
                    // compares CommandText with this same text to tell which step failed.
                    command = new MySql.Data.MySqlClient.MySqlCommand(sql2 + sql3, conn);
                    command.ExecuteNonQuery();
                    // Without remote access, every mysql.user row for this name gets host
                    // 'localhost', and FLUSH PRIVILEGES makes the change take effect.
                    if (!chk)
                    {
                        // 修改权限，允许本地连接mysql
                        string sql4 = "update mysql.user set host='localhost' where user=@user; FLUSH PRIVILEGES;";
                        command = new MySql.Data.MySqlClient.MySqlCommand(sql4, conn);
                        command.Parameters.AddWithValue("@user", user);
                        command.ExecuteNonQuery();
                    }
                }
                catch (Exception ex1)
                {
                    // Errors are told apart only by message text. An existing user is granted on
                    // its current host; other failures from the creation batch return the server
                    // message; any other error falls through and the method still reports success.
                    if (ex1.Message.Contains("Operation CREATE USER failed for"))
                    {
                        existsUser = true;
                        // getPower is true when the user's first host row is '%', or when no row
                        // is found. The grant then targets 'user'@'%', otherwise
                        // 'user'@'localhost', so it matches an account that really exists.
                        bool power = getPower(user);
                        string host = "localhost";
                        if (power)
                        {
                            host = "%";
                        }
                        else
                        {
                            host = "localhost";
                        }
                        sql3 = "grant all privileges on `" + db.Replace("`", "``") + "`.* to '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(user) + "'@'" + host + "' ;";
                        command = new MySql.Data.MySqlClient.MySqlCommand(sql3, conn);
                        command.ExecuteNonQuery();
                        if (!chk)
                        {
                            // 修改权限，允许本地连接mysql
                            string sql4 = "update mysql.user set host='localhost' where user=@user; FLUSH PRIVILEGES;";
                            command = new MySql.Data.MySqlClient.MySqlCommand(sql4, conn);
                            command.Parameters.AddWithValue("@user", user);
                            command.ExecuteNonQuery();
                        }
                        sUserExists = " 创建管理用户失败，原因是管理用户已存在，现已关联管理用户。";
                    }
                    else if (command.CommandText == sql2 + sql3)
                    {
                        // The user could not be created or granted: the database has no user to manage it.
                        return ex1.Message;
                    }
                }

            }
            catch (Exception ex2)
            {
                // IndexOf > 0 means "password" appears somewhere after the first character. That
                // is read as a wrong root password; every other error is returned verbatim.
                if (ex2.Message.IndexOf("password") > 0)
                {
                    return "您输入的密码不正确";
                }
                else
                {
                    return ex2.Message;
                }
            }
            finally
            {
                //关闭SqlConnection对象
                if (conn != null)
                    conn.Close();
            }



            // 保存配置文件
            if (!File.Exists(Application.StartupPath + "\\MySqlList.xml"))
            {
                // When the list file is missing, a fresh one holding only this database is
                // written. Otherwise CheckMYSQLXML receives the same values.
                crtmysqlXml(rootpwd, db, user, pwd, existsUser);
            }
            else
            {
                CheckMYSQLXML(rootpwd, db, user, pwd, existsUser);
            }

            // Success message, with the linked-user note appended when the account already
            // existed.
            return "恭喜，您的MySQL数据库创建成功。" + sUserExists;
        }



        #region 连接MYSQL
        /// <summary>
        /// Lists the databases visible to the given login, skipping information_schema,
        /// performance_schema, mysql and test. Success returns "0" plus comma-joined names, for
        /// example "0db1,shop", or just "0" when none remain. On failure it returns a message with
        /// no "0" marker, but callers strip the first character without checking it.
        /// </summary>
        public string joinMySQL(string name, string pwd)
        {
            string dblist = "";
            // Both name and password are placed directly into the connection string, the password
            // inside single quotes.
            string connectionstr = "server = localhost; user id = " + name + "; password = '" + pwd + "';";
            MySql.Data.MySqlClient.MySqlConnection conn = null;
            try
            {
                conn = new MySql.Data.MySqlClient.MySqlConnection(connectionstr);
                //创建语句                
                string sql = "show databases";
                MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(sql);
                cmd.Connection = conn;
                conn.Open();
                using (MySql.Data.MySqlClient.MySqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        // The system schemas and "test" are filtered out here. A database with one
                        // of these names is therefore never reported as existing by callers that
                        // use this list.
                        if (r[0].ToString() != "information_schema" && r[0].ToString() != "performance_schema" && r[0].ToString() != "mysql" && r[0].ToString() != "test")
                            dblist = dblist + r[0].ToString() + ",";
                    }
                }
            }
            catch (Exception ex)
            {
                // A message containing "password" after its first character becomes a short
                // wrong-password text; other errors are returned as they are.
                if (ex.Message.IndexOf("password") > 0)
                {
                    return "密码不正确";
                }
                else
                {
                    return ex.Message;
                }
            }
            finally
            {
                //关闭SqlConnection对象
                if (conn != null)
                    conn.Close();
            }
            // Removes the trailing comma added by the loop: "db1,shop," becomes "db1,shop".
            if (dblist != "" && dblist != null)
            {
                dblist = dblist.Substring(0, dblist.Length - 1);
            }
            return "0" + dblist;
        }
        #endregion

        #region 删除MySQL
        /// <summary>
        /// Drops a database with the caller's credentials after a Yes/No confirmation, then removes
        /// its entries from MySqlList.xml. It returns null when the user answers No, the server
        /// message or a permission text on failure, and a success text otherwise.
        /// </summary>
        public string delMySQL(string user, string pwd, string db)
        {
            // The confirmation dialog is modal, so this must run on the UI thread.
            if (MessageBox.Show("确定要删除该数据库？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Uses the caller's login rather than the saved root password, so the server's own
                // permissions decide whether the drop is allowed.
                string connectionstr = "Server=localhost;User Id=" + user + ";Password='" + pwd + "';Persist Security Info=True";
                MySql.Data.MySqlClient.MySqlConnection conn = null;
                string sql;

                //创建连接             
                try
                {
                    //创建连接             
                    conn = new MySql.Data.MySqlClient.MySqlConnection(connectionstr);
                    //创建语句
                    sql = "drop database `" + db.Replace("`", "``") + "`; ";
                    //对数据库进行操作
                    conn.Open();
                    MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand(sql, conn);
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // "Access denied " with its trailing space is matched anywhere in the message
                    // and turned into a no-permission text.
                    if (ex.Message.IndexOf("Access denied ") >= 0)
                    {
                        return "您没有权限删除该数据库";
                    }
                    else
                    {
                        return ex.Message;
                    }
                }
                finally
                {
                    //关闭SqlConnection对象
                    if (conn != null)
                        conn.Close();
                }

                // A missing list file still counts as success, because the drop itself already
                // succeeded.
                if (!File.Exists(Application.StartupPath + "\\MySqlList.xml"))
                    return "数据库删除成功。";
                XmlDocument doc = new XmlDocument();
                doc.Load(Application.StartupPath + "\\MySqlList.xml");
                XmlNode node = doc.SelectSingleNode("//MySqlList");
                XmlNodeList nodelist = node.ChildNodes;            //获得所有子节点
                // From the last node back, so that a removal does not end the walk.
                for (int i = nodelist.Count - 1; i >= 0; i--)
                {
                    XmlNode xn = nodelist[i];
                    XmlElement xe = (XmlElement)xn;
                    // Every entry whose dbname matches is removed, so duplicate entries for the
                    // same database all go.
                    if (xe.GetAttribute("dbname") == db)
                    {
                        xn.ParentNode.RemoveChild(xn);
                    }
                }
                // The file is saved only after the whole walk, so the list is rewritten once.
                doc.Save(Application.StartupPath + "\\MySqlList.xml");
                return "数据库删除成功。";
            }

            return null;
        }
        #endregion

        #region 判断MYSQL已存在
        /// <summary>
        /// 判断MYSQL已存在，存在则删除
        /// </summary>
        /// <param name="uname"></param>
        /// <param name="upwd"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public string DropMySQLDBIfExists(string uname, string upwd, string db)
        {
            // Checks existence through joinMySQL with the same login and drops only a listed name.
            // Names filtered by joinMySQL, such as "test", report "数据库不存在". Unlike delMySQL, it
            // asks no confirmation and leaves MySqlList.xml untouched.
            string dblist = joinMySQL(uname, upwd);
            // Strips the "0" success marker before splitting, as CreateMysqlDataBase does.
            dblist = dblist.Substring(1);
            string[] dblistz = dblist.Split(new char[] { ',' });
            for (int i = 0; i < dblistz.Length; i++)
            {
                if (db == dblistz[i])
                {
                    string connectionstr = "Server=localhost;User Id=" + uname + ";Password='" + upwd + "';Persist Security Info=True";
                    MySql.Data.MySqlClient.MySqlConnection conn = null;
                    string sql;

                    //创建连接             
                    try
                    {
                        //创建连接             
                        conn = new MySql.Data.MySqlClient.MySqlConnection(connectionstr);
                        //创建语句
                        sql = "drop database `" + db.Replace("`", "``") + "`;";
                        //对数据库进行操作
                        conn.Open();
                        MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand(sql, conn);
                        command.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.IndexOf("Access denied ") >= 0)
                        {
                            return "您没有权限删除该数据库";
                        }
                        else
                        {
                            return ex.Message;
                        }
                    }
                    finally
                    {
                        //关闭SqlConnection对象
                        if (conn != null)
                            conn.Close();
                    }

                    // Returns right after the first match, since a database name appears at most
                    // once in the list.
                    return "删除成功";
                }
            }
            return "数据库不存在";
        }
        #endregion

        #region 获取与保存ROOT密码
        /// <summary>
        /// Reads dbconf.txt as UTF-8, trims the newline that saveRoot and modifyRoot write, and
        /// decrypts the text with DesCipher under a fixed key string. Those two methods encrypt
        /// with the same key, so all three must change together.
        /// </summary>
        public string getRoot()
        {
            Commons.Backup.DesCipher myKey = new Commons.Backup.DesCipher();
            if (File.Exists(Application.StartupPath + "\\dbconf.txt"))
            {
                string rootpwd = System.IO.File.ReadAllText(Application.StartupPath + "\\dbconf.txt", System.Text.Encoding.UTF8).Trim();
                rootpwd = myKey.DecryptDES(rootpwd, "CHANGEME");
                return rootpwd;
            }
            // null means no password is saved. Callers treat null the same as an empty password.
            return null;
        }

        //重启MYSQL
        public string reMySQL()
        {
            // If no service named "MySQL" exists, it offers the installer dialog and returns null.
            // Otherwise it restarts the service.
            if (!ServiceIsExisted("MySQL"))
            {
                if (MessageBox.Show("MySQL尚未配置。是否需要现在进行安装配置？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                {
                    // KeyInstall is shown modally and disposed once it closes.
                    KeyInstall kt = new KeyInstall();
                    kt.ShowDialog();
                    kt.Dispose();
                }
                return null;
            }
            else
            {
                //启动或停止服务
                string[] arrCommand = new String[2];
                // Stop must come before start. Cmd waits for each command, so start only begins
                // after stop ends, and the success text is returned without inspecting either
                // result.
                arrCommand[0] = "net stop MySQL";
                arrCommand[1] = "net start MySQL";
                Cmd(arrCommand);
                return "MySQL重启成功！";
            }
        }
        //保存ROOT密码
        public string saveRoot(string msg)
        {
            //测试密码是否正确
            string connectionstr = "server = localhost; user id = root; password = '" + msg + "';";
            MySql.Data.MySqlClient.MySqlConnection conn = null;
            string sql;            //创建语句   
            MySql.Data.MySqlClient.MySqlCommand cmd;
            // The password counts as correct as soon as a root connection opens. Only then is it
            // written to dbconf.txt.
            try
            {
                //创建连接             
                conn = new MySql.Data.MySqlClient.MySqlConnection(connectionstr);
                //创建语句                
                sql = "show databases";
                cmd = new MySql.Data.MySqlClient.MySqlCommand(sql);
                cmd.Connection = conn;
                conn.Open();
            }
            catch (Exception ex)
            {
                // Connection failures are recognised by their English or Chinese message text. Any
                // other failure, including an authentication error, is reported as a wrong
                // password.
                if (ex.Message.Contains("Unable to connect to") || ex.Message.Contains("无法连接到"))
                {
                    return "无法连接到任何指定MySQL的主机";
                }
                else
                {
                    return "密码不正确";
                }
            }
            finally
            {
                //关闭SqlConnection对象
                if (conn != null)
                    conn.Close();
            }

            //保存密码
            try
            {
                // StreamWriter overwrites dbconf.txt. WriteLine adds a newline, which getRoot
                // removes with Trim.
                using (StreamWriter sw = new StreamWriter(Application.StartupPath + "\\dbconf.txt"))
                {
                    Commons.Backup.DesCipher mykey = new Commons.Backup.DesCipher();
                    string data = mykey.EncryptDES(msg, "CHANGEME");
                    sw.WriteLine(data);
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            // null means the password was verified and saved.
            return null;
        }
        //检查mysql用户的外网权限
        public bool getPower(string user)
        {
            // Reports whether the user's host is '%'. With no saved root password it returns false
            // without touching the server.
            string rootpwd = getRoot();
            if (rootpwd == "" || rootpwd == null)
            {
                return false;
            }
            string connectionstr = "server = localhost; user id = root; password = '" + rootpwd + "';";
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(connectionstr);
            string sql = "select host from mysql.user where user=@user";
            MySql.Data.MySqlClient.MySqlCommand scom = new MySql.Data.MySqlClient.MySqlCommand(sql);
            scom.Parameters.AddWithValue("@user", user);
            try
            {
                scom.Connection = conn;
                conn.Open();
                // ExecuteScalar returns only the first row's host, so a user with several host
                // rows is judged by that first row.
                object o = scom.ExecuteScalar();
                // No matching row yields true, the same as '%'.
                if (o == null)
                {
                    return true;
                }
                if (o.ToString() != "%")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                // Any connection or query error reads as "not remote".
                return false;
            }
            finally
            {
                //关闭SqlConnection对象
                conn.Close();
            }
        }
        //转变mysql用户外网权限
        public string setPower(string user, string power)
        {
            // Sets every mysql.user row of the user to host power, for example "%" or "localhost",
            // then flushes privileges.
            string rootpwd = getRoot();
            // Returns null with no saved root password, the same as for an error or when no rows
            // changed, so callers cannot tell these cases apart.
            if (string.IsNullOrEmpty(rootpwd))
            {
                return null;
            }
            string connectionstr = "server = localhost; user id = root; password = '" + rootpwd + "';";
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(connectionstr);
            string sql = "update mysql.user set host=@host where user=@user; FLUSH PRIVILEGES;";
            MySql.Data.MySqlClient.MySqlCommand scom = new MySql.Data.MySqlClient.MySqlCommand(sql);
            scom.Parameters.AddWithValue("@host", power);
            scom.Parameters.AddWithValue("@user", user);
            try
            {
                scom.Connection = conn;
                conn.Open();
                int x = scom.ExecuteNonQuery();
                // The success text is returned only when the update reports at least one affected
                // row.
                if (x > 0)
                {
                    return "用户权限已变更完成。";
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                //关闭SqlConnection对象
                conn.Close();
            }
        }
        // 重置root密码
        public string resetRoot()
        {
            // Needs a service named "mysql"; without one it returns a message and changes nothing.
            bool exist = ServiceIsExisted("mysql");
            if (!exist)
            {
                return "未检测到安装MySQL，无法重置密码";
            }
            else
            {
                try
                {
                    //重置
                    string[] arrCommand = new String[1];
                    // mysqld is force-killed first, and Cmd waits for taskkill before the batch
                    // files start.
                    arrCommand[0] = "taskkill /im mysqld.exe /f";
                    Cmd(arrCommand);

                    // reroot1.bat and reroot2.bat must sit in the startup folder. Process.Start
                    // does not wait for them, so the one-second sleeps are the only pauses before
                    // modifyRoot connects.
                    Process.Start(Application.StartupPath + "\\reroot1.bat");
                    System.Threading.Thread.Sleep(1000);
                    Process.Start(Application.StartupPath + "\\reroot2.bat");
                    System.Threading.Thread.Sleep(1000);
                    // The same fixed value is passed as current, new and confirmation password.
                    // modifyRoot returns null on success and an error text otherwise, which is
                    // passed back here.
                    string msg = modifyRoot("dravadex123", "dravadex123", "dravadex123");
                    if (msg != null)
                    {
                        return msg;
                    }
                    return "重置成功";
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            }
        }
        // 修改root密码
        public string modifyRoot(string p1, string p2, string p3)
        {
            // p2 and p3 must match before anything touches the server.
            if (p2 != p3)
            {
                return "两次输入的密码不一致";
            }

            //检查原密码是否正确
            //测试服务器是否连接与验证用户名和密码
            int flag = 0;
            string connectionstr = "server = localhost; user id = root; password = '" + p1 + "';";
            MySql.Data.MySqlClient.MySqlConnection conn = null;
            try
            {
                conn = new MySql.Data.MySqlClient.MySqlConnection(connectionstr);
                //创建语句
                string sql = "flush privileges";
                MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(sql);
                cmd.Connection = conn;
                conn.Open();
            }
            catch
            {
                flag = 1;
            }
            finally
            {
                //关闭SqlConnection对象
                if (conn != null)
                    conn.Close();
            }
            if (flag == 1)
            {
                return "密码不正确";
            }


            try
            {
                //获取Mysql的安装路径
                string mysqlbase = getMysqlPath("root", p1);
                if (mysqlbase == "")
                {
                    return "ROOT密码输入不正确";
                }
                ProcessStartInfo adminInfo = new ProcessStartInfo(mysqlbase + "\\bin\\mysqladmin.exe");
                adminInfo.WorkingDirectory = mysqlbase + "\\bin\\";
                // Each value is passed through QuoteArgument so spaces, quotes and backslashes
                // reach mysqladmin intact. For example p1 = ab"c becomes the argument "-pab\"c".
                adminInfo.Arguments = QuoteArgument("-uroot") + " " + QuoteArgument("-p" + p1)
                    + " password " + QuoteArgument(p2);
                adminInfo.UseShellExecute = false;
                adminInfo.CreateNoWindow = true;
                using (Process adminProcess = Process.Start(adminInfo))
                {
                    adminProcess.WaitForExit();
                    // A non-zero exit from mysqladmin returns a failure text, and dbconf.txt keeps
                    // the old password.
                    if (adminProcess.ExitCode != 0)
                    {
                        return "ROOT密码修改失败";
                    }
                }

                try
                {
                    // The new password is written encrypted only after mysqladmin succeeded, so
                    // getRoot returns the value now active on the server.
                    using (StreamWriter sw = new StreamWriter(Application.StartupPath + "\\dbconf.txt"))
                    {
                        Commons.Backup.DesCipher mykey = new Commons.Backup.DesCipher();
                        string data = mykey.EncryptDES(p2, "CHANGEME");
                        sw.WriteLine(data);
                        sw.Close();
                    }
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }

            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return null;
        }
        #endregion

        #region 使用cmd在指定目录下执行命令
        /// <summary>
        /// Starts cmd.exe in workingDirectory, types the command and then "exit" into its standard
        /// input. It returns without waiting, so the command may still be running when control
        /// comes back.
        /// </summary>
        public static void StartCmd(string workingDirectory, string command)
        {
            Process p = new Process();
            p.StartInfo.FileName = "cmd.exe";                       //设置启动的应用程序
            p.StartInfo.WorkingDirectory = workingDirectory;        //设置启动的工作目录
            p.StartInfo.UseShellExecute = false;                    //不使用操作系统的Shell启动进程
            p.StartInfo.RedirectStandardInput = true;               //重定向输入
            p.StartInfo.RedirectStandardOutput = true;                      //重定向输出
            p.StartInfo.RedirectStandardError = true;               //重定向错误信息
            p.StartInfo.CreateNoWindow = true;                      //不显示程序窗口
            p.Start();//启动程序
            //向cmd窗口发送输入信息
            p.StandardInput.WriteLine(command);
            p.StandardInput.WriteLine("exit");
        }

        /// <summary>
        /// 依次执行命令行，每条执行完再执行下一条
        /// </summary>
        public static void Cmd(string[] commands)
        {
            // Each command gets its own cmd.exe. WaitForExit makes the list run strictly in order,
            // for example "net stop" finishes before "net start" begins.
            foreach (string command in commands)
            {
                using (Process p = new Process())
                {
                    p.StartInfo.FileName = "cmd.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardInput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.Start();
                    // The line goes in as typed (as StartCmd does): as an argument Mono's parsing drops its backslashes.
                    p.StandardInput.WriteLine(command);
                    p.StandardInput.WriteLine("exit");
                    p.WaitForExit();
                }
            }
        }

        /// <summary>
        /// Wraps one argument in double quotes following the usual Windows command-line parsing
        /// rules. Backslashes stay literal unless a quote follows; before a quote they are doubled
        /// and one more is added. Trailing backslashes are doubled because the closing quote
        /// follows. C:\dir\ becomes "C:\dir\\", a\"b becomes "a\\\"b", and null becomes "".
        /// </summary>
        private static string QuoteArgument(string arg)
        {
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in arg ?? string.Empty)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                // Flushes the pending backslashes before an ordinary character: one each for a
                // normal char, twice plus one before a quote so it stays literal.
                sb.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                backslashes = 0;
                sb.Append(c);
            }
            // Backslashes still pending at the end are doubled so the closing quote is not
            // escaped.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }
        #endregion

        #region 查询Mysql的安装路径
        public string getMysqlPath(string username, string password)
        {
            string connectionstr = "server = localhost; user id = " + username + "; password = '" + password + "';";
            MySql.Data.MySqlClient.MySqlConnection conn = null;
            string basePath = string.Empty;
            try
            {
                //创建连接             
                conn = new MySql.Data.MySqlClient.MySqlConnection(connectionstr);
                //创建语句                
                string sql = "select @@basedir as basePath from dual ";
                MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(sql);
                cmd.Connection = conn;
                conn.Open();
                using (MySql.Data.MySqlClient.MySqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        basePath = r[0].ToString();
                    }
                    r.Close();
                }
            }
            catch
            {
                // The return sits inside the catch. If basePath was already read before the error,
                // the catch falls through and that value is returned.
                if (string.IsNullOrEmpty(basePath))
                    return string.Empty;
            }
            finally
            {
                //关闭SqlConnection对象
                if (conn != null)
                    conn.Close();
            }
            return basePath;
        }
        #endregion

        #region GetDBUser
        /// <summary>
        /// Returns "user,password" for dbname from the list file, for example "u1,p1". When the
        /// file has no entry, it asks the server for a user and caches it with an empty password,
        /// giving "u1,". It returns "" when no user is found. Any sqltype other than "MySQL" uses
        /// MSSqlList.xml instead.
        /// </summary>
        public string GetDBUser(string sqltype, string dbname, string rootpwd)
        {
            string dbUser = string.Empty;
            string dbUserPwd = string.Empty;
            XmlDocument doc = new XmlDocument();
            XmlNode node;
            if (sqltype == "MySQL")
            {
                // A missing list file is first created empty by crtdbXml, so the Load below always
                // has a file.
                if (!File.Exists(Application.StartupPath + "\\MySqlList.xml"))
                {
                    crtdbXml(sqltype);
                }
                doc.Load(Application.StartupPath + "\\MySqlList.xml");
                node = doc.SelectSingleNode("//MySqlList");
            }
            else
            {
                if (!File.Exists(Application.StartupPath + "\\MSSqlList.xml"))
                {
                    crtdbXml(sqltype);
                }
                doc.Load(Application.StartupPath + "\\MSSqlList.xml");
                node = doc.SelectSingleNode("//MSSqlList");
            }
            int flag = 0;
            XmlNodeList nodelist = node.ChildNodes;            //获得所有子节点
            // The first entry whose dbname matches wins, and the loop stops there.
            foreach (XmlNode xn in nodelist)
            {
                string db1 = xn.Attributes["dbname"].Value;
                if (db1 == dbname)
                {
                    dbUser = xn.Attributes["dbuser"].Value;
                    dbUserPwd = xn.Attributes["dbuserpwd"].Value;
                    flag = 1;
                    break;
                }
            }
            XmlElement xe;
            if (flag == 0)
            {
                if (sqltype == "MySQL")
                {
                    // Falls back to whoever holds privileges on the database in mysql.db, queried
                    // as root with rootpwd.
                    dbUser = getMySqlUserName(dbname, "root", rootpwd);
                    if (!string.IsNullOrEmpty(dbUser))
                    {
                        xe = doc.CreateElement("MySqlNode");
                        xe.SetAttribute("dbname", dbname);
                        xe.SetAttribute("dbuser", dbUser);
                        // dbUserPwd is still empty here, so the cached entry has no password until
                        // ModMySQL or CreateMysqlDataBase writes one.
                        xe.SetAttribute("dbuserpwd", dbUserPwd);
                        node.AppendChild(xe);
                        doc.Save(Application.StartupPath + "\\MySqlList.xml");
                    }
                }
                else
                {
                    // For SQL Server the user comes from getSqlDataUserName, and the entry is
                    // cached the same way.
                    dbUser = getSqlDataUserName(dbname);
                    if (!string.IsNullOrEmpty(dbUser))
                    {
                        xe = doc.CreateElement("MSSqlNode");
                        xe.SetAttribute("dbname", dbname);
                        xe.SetAttribute("dbuser", dbUser);
                        xe.SetAttribute("dbuserpwd", dbUserPwd);
                        node.AppendChild(xe);
                        doc.Save(Application.StartupPath + "\\MSSqlList.xml");
                    }
                }

            }

            if (!string.IsNullOrEmpty(dbUser))
            {
                return dbUser + "," + dbUserPwd;
            }
            else
            {
                return "";
            }
        }
        #region getMySqlUserName
        /// <summary>
        /// Returns a user listed in mysql.db for the database. When several users hold privileges,
        /// the last row read wins. It returns "" on any error that happens before a name was read.
        /// </summary>
        public string getMySqlUserName(string dbname, string username, string password)
        {
            string connectionstr = "server = localhost; user id = " + username + "; password = '" + password + "';";
            MySql.Data.MySqlClient.MySqlConnection conn = null;
            string userName = string.Empty;
            try
            {
                //创建连接             
                conn = new MySql.Data.MySqlClient.MySqlConnection(connectionstr);
                //创建语句                
                string sql = "SELECT user FROM  mysql.db WHERE Db=@db";
                MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(sql);
                cmd.Parameters.AddWithValue("@db", dbname);
                cmd.Connection = conn;
                conn.Open();
                using (MySql.Data.MySqlClient.MySqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        userName = r[0].ToString();
                    }
                    r.Close();
                }
            }
            catch
            {
                if (string.IsNullOrEmpty(userName))
                    return string.Empty;
            }
            finally
            {
                //关闭SqlConnection对象
                if (conn != null)
                    conn.Close();
            }
            return userName;
        }
        #endregion

        #region getMySqlUserRoot
        public string getMySqlUserRoot(string dbname, string username, string password)
        {
            string connectionstr = "server = localhost; user id = " + username + "; password = '" + password + "';";
            MySql.Data.MySqlClient.MySqlConnection conn = null;
            string userName = string.Empty;
            try
            {
                //创建连接             
                conn = new MySql.Data.MySqlClient.MySqlConnection(connectionstr);
                //创建语句                
                string sql = "select Host from mysql.user where User=@user";
                MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(sql);
                cmd.Parameters.AddWithValue("@user", dbname);
                cmd.Connection = conn;
                conn.Open();
                using (MySql.Data.MySqlClient.MySqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        userName = r[0].ToString();
                    }
                    r.Close();
                }
            }
            catch
            {
                if (string.IsNullOrEmpty(userName))
                    return string.Empty;
            }
            finally
            {
                //关闭SqlConnection对象
                if (conn != null)
                    conn.Close();
            }
            return userName;
        }
        #endregion
        #endregion

        #region 本地备份
        public bool BakMySQLLocal(string username, string password, string dbName, string dbpath)
        {
            try
            {
                string path = dbpath;
                DateTime dt = DateTime.Now;
                string connectionstr = "server = localhost; user id = " + username + "; password = '" + password + "';";
                MySql.Data.MySqlClient.MySqlConnection conn = null;
                string basePath = string.Empty;
                try
                {
                    //创建连接             
                    conn = new MySql.Data.MySqlClient.MySqlConnection(connectionstr);
                    //创建语句                
                    string sql = "select @@basedir as basePath from dual ";
                    MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(sql);
                    cmd.Connection = conn;
                    conn.Open();
                    using (MySql.Data.MySqlClient.MySqlDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            basePath = r[0].ToString();
                        }
                        r.Close();
                    }
                }
                catch
                {
                    // Fails early only when the folder was never read; a value read before a later
                    // error is still used.
                    if (string.IsNullOrEmpty(basePath))
                        return false;
                }
                finally
                {
                    //关闭SqlConnection对象
                    if (conn != null)
                        conn.Close();
                }

                // A trailing backslash is added so "bin\\mysqldump.exe" can be appended directly.
                if (!basePath.EndsWith(@"\"))
                    basePath += @"\";
                // The file name is the database name, a dash and twelve digits of year, month,
                // day, hour and minute, then ".sql". Two dumps within the same minute overwrite
                // each other.
                string filepath = path + "\\" +
                       dbName + dt.ToString("-yyyyMMddHHmm") + ".sql"; ;
                ProcessStartInfo dumpInfo = new ProcessStartInfo(basePath + "bin\\mysqldump.exe");
                // --databases makes the dump include the CREATE DATABASE and USE statements.
                // --lock-tables=false skips table locks, and --result-file writes the file
                // directly.
                dumpInfo.Arguments = QuoteArgument("-u" + username)
                    + " " + QuoteArgument("-p" + password)
                    + " --databases " + QuoteArgument(dbName) + " --lock-tables=false "
                    + QuoteArgument("--result-file=" + filepath);
                dumpInfo.UseShellExecute = false;
                dumpInfo.CreateNoWindow = true;
                using (Process dumpProcess = Process.Start(dumpInfo))
                {
                    dumpProcess.WaitForExit();
                    return dumpProcess.ExitCode == 0;
                }
            }
            catch
            { }
            return false;
        }
        #endregion

        #region 批量本地备份
        /// <summary>
        /// Backs up each comma-separated name as root into savepath. It keeps going after a failure
        /// but returns false if any single backup failed or no root password is saved.
        /// </summary>
        public bool PLBakMySQLLocal(string dbList, string savepath)
        {
            try
            {
                string rootpwd = getRoot();
                bool ok = !string.IsNullOrEmpty(rootpwd);
                if (ok)
                {
                    string[] list = dbList.Split(new char[] { ',' });
                    for (int i = 0; i < list.Length; i++)
                    {
                        // The result is folded into ok instead of returning, so the remaining
                        // databases are still dumped.
                        if (!BakMySQLLocal("root", rootpwd, list[i], savepath))
                        {
                            ok = false;
                        }
                    }
                }
                return ok;
            }
            catch
            { }
            return false;
        }
        #endregion

        #region 批量云备份
        /// <summary>
        /// Opens an upload form for each comma-separated name. It returns true whenever no
        /// exception is thrown, including when no root password is saved and nothing is uploaded.
        /// </summary>
        public bool PLBakMySQLCloud(string dbList)
        {
            try
            {
                string rootpwd = getRoot();
                if (!string.IsNullOrEmpty(rootpwd))
                {
                    string[] list = dbList.Split(new char[] { ',' });
                    for (int i = 0; i < list.Length; i++)
                    {
                        bakSQLToCloud("root", 2, rootpwd, list[i], "duo");
                    }
                }
                return true;
            }
            catch
            { }
            return false;
        }
        /// <summary>
        /// 备份到云主机
        /// </summary>
        /// <param name="type">类型1:mssql，2:mysql</param>
        /// <param name="name">数据库登录名</param>
        /// <param name="pwd">数据库密码</param>
        /// <param name="db">数据库名称</param>
        /// <param name="bkt">Bucket名</param>
        public void bakSQLToCloud(string name, int type, string pwd, string db, string bkt)
        {
            // The database name is the only entry in filepaths. frmUpload gets it together with
            // type and the login, and does its own export.
            string[] filepaths = { db };
            string[] filenames = null;
            // filenames gets a fixed single entry only for bucket "duo"; any other bkt leaves it
            // null.
            if (bkt == "duo")
            {
                filenames = new string[] { "Don't Window" };
            }
            frmUpload fu = new frmUpload(filepaths, filenames, type, name, pwd);
            // Show is non-modal, so this returns at once while the upload form keeps running.
            fu.Show();
        }

        /// <summary>
        /// 导出数据库（type 1:mssql，2:mysql），压缩后上传到云备份空间的“库名数据库备份”目录；成功为null，否则为原因
        /// </summary>
        public string bakDbToCloud(string db, int type, string user, string pwd)
        {
            // cloudBackupBucket returning null means no usable cloud space, and the method stops
            // before exporting anything.
            string[] c = cloudBackupBucket();
            if (c == null)
            {
                return "您还未开通云存储空间或已到期";
            }
            // Works in a temp folder named after the database, which the finally block deletes
            // whatever the outcome.
            string dir = Path.Combine(Path.GetTempPath(), db);
            try
            {
                Directory.CreateDirectory(dir);
                // Type 1 exports through BackSqlToLocal; anything else goes through BakMySQLLocal.
                // Neither result is checked here; success is judged by whether a file appeared.
                if (type == 1)
                {
                    BackSqlToLocal(db, dir);
                }
                else
                {
                    BakMySQLLocal(user, pwd, db, dir);
                }
                string[] files = Directory.GetFiles(dir);
                if (files.Length == 0)
                {
                    return db + "备份失败";
                }
                // The first file in the folder is taken, so the folder must hold only this export.
                string file = files[0];
                if (type == 1)
                {
                    // reMSSQLCloud 还原时读取 库名.bak
                    file = Path.Combine(dir, db + ".bak");
                    File.Move(files[0], file);
                }
                // The zip is named db-yyyyMMddHHmm.zip and goes into the "db数据库备份" folder, the
                // same folder getBkt lists. null means uploaded.
                return zipToCloud(c, file, db + DateTime.Now.ToString("-yyyyMMddHHmm") + ".zip", db + "数据库备份") ? null : db + "上传失败";
            }
            finally
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }
        #endregion

        #region 获取云备份信息
        /// <summary>
        /// 获取云备份信息
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public string getBkt(string db)
        {
            // Returns "bucket#name1;name2" listing the backup zips for db. It returns "bucket#"
            // when listing fails or finds nothing, and "" on any error or missing bucket.
            string text = "";
            string accessKey = null;
            string secretKey = null;
            string signs = null;
            try
            {
                string str = readBind();
                string[] binding = str.Split(new char[] { ';' });
                if (binding == null)
                {
                    return "";
                }
                // The binding needs at least four ';'-separated parts. Fewer parts, for example an
                // empty bind.txt, throw here, and the catch returns "".
                signs = binding[1];
                accessKey = binding[2];
                secretKey = binding[3];

                string bucket = Commons.Cloud.CloudUtil.webBackup(accessKey, secretKey, signs);                
                string files = Commons.Cloud.CloudUtil.getAllFile(accessKey, secretKey, bucket, db + "数据库备份");

                // Checked after getAllFile has already run, so an empty bucket name only decides
                // the result.
                if (string.IsNullOrEmpty(bucket))
                {
                    return "";
                }

                if (files != null)
                {
                    // A reply containing "获取失败" means the listing failed, and the names are left
                    // empty.
                    if (files.IndexOf("获取失败") < 0)
                    {
                        string[] keys;
                        keys = files.Split(new char[] { ';' });
                        foreach (string key in keys)
                        {
                            // Keeps what follows the first '/': "shop数据库备份/shop-x.zip" becomes
                            // "shop-x.zip".
                            string name = key.Substring(key.IndexOf(@"/") + 1);
                            text = text + name + ";";
                        }
                        // Drops the trailing ';' added in the loop.
                        text = text.Substring(0, text.Length - 1);
                    }
                }

                return bucket + "#" + text;
            }
            catch
            {
                return "";
            }
        }
        #endregion

        /// <summary>
        /// 读取云存储绑定信息：orderId;signs;accessKey;secretKey，未绑定时为空
        /// </summary>
        public string readBind()
        {
            // Returns the trimmed contents of bind.txt, or "" when the file is missing.
            string file = Application.StartupPath + "\\bind.txt";
            return File.Exists(file) ? File.ReadAllText(file).Trim() : "";
        }

        /// <summary>
        /// 保存云存储绑定信息（readBind读取的bind.txt）
        /// </summary>
        public void saveBind(string orderId, string signs, string accessKey, string secretKey)
        {
            // Fields are joined with ';' in the order readBind's callers index them, so none of
            // the four values may contain ';'.
            File.WriteAllText(Application.StartupPath + "\\bind.txt", string.Join(";", orderId, signs, accessKey, secretKey));
        }

        /// <summary>
        /// 云存储空间管理页的参数："已用 / 总大小 GB;空间数 / 最大空间数  个"，未开通时为空
        /// </summary>
        public string readcloudPara()
        {
            // Only an account whose result is "0" gets a summary; anything else, including no
            // binding, returns "".
            Commons.Cloud.DealResultObject info = getCloudAccount(readBind());
            if (info == null || info.result != "0")
            {
                return "";
            }
            // The quota reply is ';'-separated, and its first part is taken as the used amount.
            string used = Commons.Cloud.CloudUtil.getUserQuota(info.userinfo.accessKey, info.userinfo.secretKey).Split(';')[0];
            // For example 1.2 used, quota 10, two spaces and bucketNum 5 give "1.2 / 10 GB;2 / 5
            // 个". GetSpaceList makes its own network calls here.
            return string.Format("{0} / {1} GB;{2} / {3}  个", used, info.userinfo.quota, GetSpaceList().Count, info.userinfo.bucketNum);
        }

        /// <summary>
        /// 云存储的空间（bucket）列表；是否使用：有站点的图片加速用它
        /// </summary>
        public List<ListClass.SpaceList> GetSpaceList()
        {
            List<ListClass.SpaceList> list = new List<ListClass.SpaceList>();
            // With fewer than four binding parts there are no keys, so an empty list is returned.
            string[] binding = readBind().Split(';');
            if (binding.Length < 4)
            {
                return list;
            }
            string buckets = Commons.Cloud.CloudUtil.getBucketList(binding[2], binding[3]);
            // "无文件夹" in the reply means the account has no buckets.
            if (string.IsNullOrEmpty(buckets) || buckets.Contains("无文件夹"))
            {
                return list;
            }
            List<Commons.Backup.WebSiteInfo> sites = new Commons.Backup.BackupXml(Application.StartupPath + "\\backup.xml").getAllWebSite();
            // A trailing ';' is trimmed first so no empty bucket name is produced.
            foreach (string name in buckets.TrimEnd(';').Split(';'))
            {
                ListClass.SpaceList space = new ListClass.SpaceList();
                // spaceNum counts from 1 in reply order.
                space.spaceNum = (list.Count + 1).ToString();
                space.spaceName = name;
                space.spaceState = "否";
                foreach (Commons.Backup.WebSiteInfo w in sites)
                {
                    // A bucket counts as in use ("是") when any site in backup.xml names it.
                    if (w.bucket == name)
                    {
                        space.spaceState = "是";
                    }
                }
                list.Add(space);
            }
            return list;
        }

        /// <summary>
        /// 云存储是否开通："0" 已开通（账户服务返回 result 0）
        /// </summary>
        public string readcloud()
        {
            // "0" when the account service answers result "0", otherwise "1". No binding or a
            // failed request also gives "1".
            Commons.Cloud.DealResultObject info = getCloudAccount(readBind());
            return info != null && info.result == "0" ? "0" : "1";
        }

        /// <summary>
        /// 云存储是否在有效期内（已开通且未到期）
        /// </summary>
        public bool IsMaturity()
        {
            Commons.Cloud.DealResultObject info = getCloudAccount(readBind());
            DateTime end;
            // endTime is read with DateTime.TryParse under the current culture, and an unparsable
            // value counts as expired.
            return info != null && info.result == "0" && DateTime.TryParse(info.userinfo.endTime, out end) && end > DateTime.Now;
        }

        /// <summary>
        /// 按绑定信息（orderId;signs…）向账户服务查询账户（没有signs时按订单号），失败为null
        /// </summary>
        public Commons.Cloud.DealResultObject getCloudAccount(string bind)
        {
            try
            {
                // A bind string with fewer than two parts, "" for example, yields null without any
                // request.
                string[] arr = bind.Split(';');
                if (arr.Length < 2)
                {
                    return null;
                }
                Commons.Cloud.CloudUtil cu = new Commons.Cloud.CloudUtil();
                Commons.Cloud.Parameters param = new Commons.Cloud.Parameters();
                string url = cu.URL_GET_USERINFO;
                // With no signs, the order id is sent to the process-order URL instead of the
                // user-info URL.
                if (string.IsNullOrEmpty(arr[1]))
                {
                    param.set("orderId", arr[0]);
                    url = cu.URL_GET_PROCESSORDER;
                }
                else
                {
                    param.set("signs", arr[1]);
                }
                param.set("ip", GetIP());
                // The request gets a 15-second timeout. PostRequest returns "" on failure;
                // deserialising it yields null or throws, and the catch also gives null.
                string json = PostRequest(url, param.ToString(), 15000, Encoding.UTF8, Encoding.UTF8);
                return (Commons.Cloud.DealResultObject)Newtonsoft.Json.JsonConvert.DeserializeObject(json, typeof(Commons.Cloud.DealResultObject));
            }
            catch
            {
                return null;
            }
        }

        public string GetIP()
        {
            return Commons.Cloud.CloudUtil.GetIP();
        }

        /// <summary>
        /// POST表单，返回应答文本；失败为空
        /// </summary>
        public string PostRequest(string url, string data, int timeout, Encoding requestEncoding, Encoding responseEncoding)
        {
            try
            {
                // ContentLength must be set from the encoded byte count before the body is
                // written.
                byte[] body = requestEncoding.GetBytes(data);
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                request.Method = "POST";
                request.Timeout = timeout;
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = body.Length;
                using (Stream s = request.GetRequestStream())
                {
                    s.Write(body, 0, body.Length);
                }
                using (System.Net.WebResponse response = request.GetResponse())
                using (StreamReader r = new StreamReader(response.GetResponseStream(), responseEncoding))
                {
                    return r.ReadToEnd();
                }
            }
            catch
            {
                // Any failure returns "", including a timeout or an error status, since
                // GetResponse throws for those.
                return "";
            }
        }

        #region 导入文件
        public void reMySQLCloud(string user, string pwd, string db, string url, string bkname)
        {
            // The install folder may be "" if the lookup fails; ImportOrExport receives it as is
            // and runs modally, then is disposed.
            string mysqlbase = getMysqlPath(user, pwd);
            ImportOrExport fm = new ImportOrExport(user, pwd, db, url, bkname, mysqlbase);
            fm.ShowDialog();
            fm.Dispose();
        }
        #endregion

        #region 修改MYSQL
        /// <summary>
        /// Sets the user's password on the server with PASSWORD() as root, then copies pwd into
        /// every MySqlList.xml entry for that user. It returns the server message on failure.
        /// </summary>
        public string ModMySQL(string rootpwd, string db, string user, string pwd)
        {
            string connectionstr = "Server=localhost;User Id=root;Password='" + rootpwd + "';Persist Security Info=True";
            MySql.Data.MySqlClient.MySqlConnection conn = null;
            string sql;            //创建语句

            //创建连接             
            try
            {
                //创建连接             
                conn = new MySql.Data.MySqlClient.MySqlConnection(connectionstr);
                //创建语句
                sql = "use mysql; UPDATE user SET password=PASSWORD(@pwd) WHERE user=@user; FLUSH PRIVILEGES;";
                sql = sql.TrimEnd(new char[] { '-' });
                //对数据库进行操作
                conn.Open();
                MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand(sql, conn);
                command.Parameters.AddWithValue("@pwd", pwd);
                command.Parameters.AddWithValue("@user", user);
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                //关闭SqlConnection对象
                if (conn != null)
                    conn.Close();
            }

            XmlDocument doc = new XmlDocument();
            // Loads MySqlList.xml without checking that it exists; crtmysqlXml, which calls this,
            // has just written it.
            doc.Load(Application.StartupPath + "\\MySqlList.xml");
            XmlNode node = doc.SelectSingleNode("//MySqlList");
            XmlNodeList nodelist = node.ChildNodes;            //获得所有子节点
            foreach (XmlNode xn in nodelist)
            {
                XmlElement xe = (XmlElement)xn;
                // Matched by user, so every database entry sharing this user gets the new
                // password.
                if (xe.GetAttribute("dbuser") == user)
                {
                    xe.SetAttribute("dbuserpwd", pwd);
                }
            }
            doc.Save(Application.StartupPath + "\\MySqlList.xml");
            return "数据库用户密码修改成功";
        }
        #endregion

        #region 创建dbXml
        /// <summary>
        /// Writes an empty list file with an XML declaration, replacing any existing file of that
        /// name: MySqlList.xml for "MySQL", MSSqlList.xml otherwise.
        /// </summary>
        public void crtdbXml(string type)
        {
            //创建xml文档
            XmlDocument doc = new XmlDocument();
            //创建xml声明节点
            XmlNode decl = doc.CreateXmlDeclaration("1.0", "utf-8", "");
            //添加到第1行
            doc.AppendChild(decl);
            //创建根节点
            XmlNode root;
            if (type == "MySQL")
            {
                root = doc.CreateElement("MySqlList");
                doc.AppendChild(root);
                doc.Save(Application.StartupPath + "\\MySqlList.xml");
            }
            else
            {
                root = doc.CreateElement("MSSqlList");
                doc.AppendChild(root);
                doc.Save(Application.StartupPath + "\\MSSqlList.xml");
            }
        }
        #endregion

        #region 创建MySQLXml
        /// <summary>
        /// Writes a new MySqlList.xml holding only this database's entry, replacing any existing
        /// file.
        /// </summary>
        public void crtmysqlXml(string rootpwd, string dbname, string dbuser, string dbuserpwd, bool existsUser)
        {
            //创建xml文档
            XmlDocument doc = new XmlDocument();
            //创建xml声明节点
            XmlNode decl = doc.CreateXmlDeclaration("1.0", "utf-8", "");
            //添加到第1行
            doc.AppendChild(decl);
            //创建根节点
            XmlNode root = doc.CreateElement("MySqlList");
            doc.AppendChild(root);

            // SelectSingleNode finds the root element just appended, and the new entry is added
            // under it.
            XmlNode rootForXml = doc.SelectSingleNode("MySqlList");
            XmlNodeList childNodes = rootForXml.ChildNodes;//获取根节点下面的子节点
            XmlElement xe = doc.CreateElement("MySqlNode");
            xe.SetAttribute("dbname", dbname);
            xe.SetAttribute("dbuser", dbuser);
            xe.SetAttribute("dbuserpwd", dbuserpwd);
            rootForXml.AppendChild(xe);
            doc.Save(Application.StartupPath + "\\MySqlList.xml");

            // For a user that already existed, ModMySQL sets the server password to dbuserpwd, so
            // the stored password matches the server. ModMySQL then loads and saves the same file
            // again.
            if (existsUser)
            {
                ModMySQL(rootpwd, dbname, dbuser, dbuserpwd);
            }
        }
        #endregion


        #endregion
    }
}
