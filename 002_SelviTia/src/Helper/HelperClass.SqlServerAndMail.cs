/*
 * Manages local SQL Server databases over Windows-authenticated connections, imports and exports
 * MySQL databases through command lines, keeps a keyword list in Featurelibrary.xml, and sends
 * expiry reminder mails. Each SQL Server method first asks MSSQLServiceIsExisted for a named
 * instance and, when it returns one, rewrites the shared mssqlInstance field to host\instance
 * before building its connection string. Database records (name, login, password) live in
 * MSSqlList.xml and MySqlList.xml in the startup folder. crtMSSQL writes them through crtmssqlXml
 * or CheckmssqlXML, ModMSSQL updates them and delMSSQL removes them. Restores run reMSSQLCloud,
 * which downloads and unzips, then RestoreDatabase, which ends sessions, reads logical and
 * physical file names and restores with MOVE.
 */
using System;
using System.Collections;
using System.Web;
using System.IO;
using System.Web.SessionState;
using System.Runtime.InteropServices;
using System.Management;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using McDull.Windows.Forms;
using Commons;
using System.ServiceProcess;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using System.Net.NetworkInformation;
using System.Data.Sql;
using System.Data.Common;
using System.Net;
using System.Security.Principal;
using System.Security.AccessControl;
using Microsoft.Win32;
using SelviTia.ListClass;


namespace SelviTia.Helper
{
    public partial class HelperClass
    {
        #region  MIS管理系统
       
        #region  MYSQL数据库安装简化运维辅助程序

        #region 创建mysql数据库
        /// <summary>
        /// Rewrites the MySqlList.xml record for dbname and may reset the user's password through
        /// ModMySQL. The file must already exist with a MySqlList element, or Load throws to the
        /// caller.
        /// </summary>
        public void CheckMYSQLXML(string rootpwd, string dbname, string dbuser, string dbuserpwd, bool existsUser)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, Load fetches no external DTDs or entities named in the file.
            doc.XmlResolver = null;
            doc.Load(System.Windows.Forms.Application.StartupPath + "\\MySqlList.xml");
            // The "//" path finds the MySqlList element at any depth, and its children are the
            // MySqlNode records.
            XmlNode xmlNode = doc.SelectSingleNode("//MySqlList");
            XmlNodeList xmlNodeList = xmlNode.ChildNodes;

            // This flag stays true when existsUser is false, so ModMySQL is skipped. When
            // existsUser is true it turns false and becomes true again only if a record for the
            // same dbuser is found. So ModMySQL runs only for a user said to exist but with no
            // stored record.
            bool notexistsUsered = true;//是否重新创建数据库用户
            //如果存在用户
            if (existsUser)
            {
                notexistsUsered = false;
                foreach (XmlNode xnf in xmlNodeList)
                {
                    // The cast assumes each child of the root is an element. A comment or text
                    // node there would throw InvalidCastException.
                    XmlElement xe = (XmlElement)xnf;
                    if (xe.GetAttribute("dbuser") == dbuser)
                    {
                        // Reusing the stored password keeps the new record in line with the
                        // password the existing login already has, in place of the one the caller
                        // passed.
                        dbuserpwd = xe.GetAttribute("dbuserpwd");
                        notexistsUsered = true;
                        break;
                    }
                }
            }

            // Drops the old records for this database name, so the node appended below stands in
            // for them and each database keeps one entry.
            foreach (XmlNode xn in xmlNodeList)
            {
                XmlElement xe = (XmlElement)xn;
                if (xe.GetAttribute("dbname") == dbname)
                {
                    xn.ParentNode.RemoveChild(xn);
                }
            }
            // The new record holds the name, user and password as plain attributes.
            XmlElement xc = doc.CreateElement("MySqlNode");
            xc.SetAttribute("dbname", dbname);//XML文档中节点名称为dbname的节点的dbname属性赋值
            xc.SetAttribute("dbuser", dbuser);//XML文档中节点名称为dbname的节点的dbuser属性赋值
            xc.SetAttribute("dbuserpwd", dbuserpwd);//XML文档中节点名称为dbname的节点的dbuserpwd属性赋值
            // Appending puts the record last, so the file's order follows the order of the latest
            // writes.
            xmlNode.AppendChild(xc);
            //保存到XML文件中
            doc.Save(System.Windows.Forms.Application.StartupPath + "\\MySqlList.xml");

            //调用数据库接口设置用户密码
            if (!notexistsUsered)
            {
                // Here dbuserpwd is still the caller's value, because no stored record replaced
                // it. It is passed with rootpwd so ModMySQL can act for that user.
                ModMySQL(rootpwd, dbname, dbuser, dbuserpwd);
            }
        }
        #endregion


        /// <summary>
        /// 获取SQL Server数据库列表
        /// </summary>
        /// <returns></returns>
        public List<MSSQLList> GetMSSqlList()
        {
            // Any exception leaves the list as built so far. An empty list therefore means no
            // databases, a failure, or a condition already shown in a message box.
            List<MSSQLList> drlist = new List<MSSQLList>();
            try
            {
                // joinMSSQL answers with a code. "1" means no SQL Server service, "2" means the
                // server could not be reached, and text starting with "0" is a success followed by
                // comma-separated names. Any other text is an error message.
                string sqlList = joinMSSQL();//获取数据库列表
                if (sqlList == "1")
                {
                    // The message boxes run on the calling thread, so this method expects to be
                    // called from the UI.
                    MessageBox.Show("SQL Server 尚未正确配置，请及时进行安装。");
                }
                else if (sqlList == "2")
                {
                    MessageBox.Show("请检查你的SQL Server服务是否开启。");
                }
                else if (!sqlList.StartsWith("0"))
                {
                    // The list could not be read: joinMSSQL returned the error text.
                    MessageBox.Show(sqlList);
                }
                else if (sqlList != "0")
                {
                    // Strips the success marker. For example "0Shop,Blog" becomes "Shop,Blog" and
                    // gives two entries numbered "1" and "2". A bare "0" never gets here and
                    // leaves the list empty.
                    sqlList = sqlList.Substring(1);
                    string[] arr = sqlList.Split(',');
                    int i = 1;
                    // A database name containing a comma would be split into two entries here,
                    // because the list travels as a comma-joined string.
                    for (int n = 0; n < arr.Length; n++)
                    {
                        MSSQLList mysql = new MSSQLList();
                        mysql.dbNum = i.ToString();//总数
                        // getSqlDataPath opens a separate connection for each database, so a long
                        // list costs one round trip per name.
                        string dbpath = getSqlDataPath(arr[n]);

                        string dbuser = "";
                        string dbuserpwd = "";
                        //获取数据库链接账号与密码
                        string dbarr = GetDBUser("MSSQL", arr[n], "");
                        // GetDBUser is expected to give "user,password". Empty text leaves both
                        // fields blank.
                        if (!string.IsNullOrEmpty(dbarr))
                        {
                            string[] array = dbarr.Split(',');
                            // Text with no comma makes array[1] throw. The outer catch then
                            // returns the entries already added.
                            dbuser = array[0]; dbuserpwd = array[1];
                        }
                        mysql.dbName = arr[n];
                        mysql.userName = dbuser;
                        mysql.userPwd = dbuserpwd;
                        mysql.dbpath = dbpath;

                        i++;
                        drlist.Add(mysql);
                    }
                }
            }
            catch
            {

            }
            return drlist;
        }

        /// <summary>
        /// SQL Server 实例：默认实例为"."，有命名实例时为 主机名\实例名
        /// </summary>
        public string mssqlInstance = ".";

        /// <summary>
        /// 连接SQL Server 
        /// </summary>
        /// <returns></returns>
        public string joinMSSQL()
        {
            // For a default instance this stays empty. The exclusion list then names
            // 'ReportServer$' and 'ReportServer$TempDB', which match no real database.
            string instance = "";
            //检查其他的实例名服务器
            string mssqlName = @"MSSQL$";
            // A non-empty result is treated as the named instance to connect to. Empty means only
            // the default instance is considered.
            string MSSQLName = MSSQLServiceIsExisted(mssqlName);
            //判断实例名为 MSSQLSERVER的服务器是否存在
            bool rstOne = ServiceIsExisted("MSSQLSERVER");
            // Code "1" only when neither the default service nor a named instance was found.
            if (!rstOne && string.IsNullOrEmpty(MSSQLName))
            {
                return "1";
            }
            else
            {
                //获取实例名称， 服务器按实例名称 启动
                if (!string.IsNullOrEmpty(MSSQLName))
                {
                    string HostName = System.Net.Dns.GetHostName();

                    instance = MSSQLName;
                    // mssqlInstance is a shared field. It is overwritten only when a named instance
                    // service is found; otherwise it keeps whatever value it already had. Every
                    // method below repeats this same step before building its connection string.
                    mssqlInstance = HostName + "\\" + MSSQLName;
                }
                //连接SQL数据库

                string dbNames = "";
                // Integrated Security signs in as the Windows account running this process, so
                // that account needs rights on the server.
                string connString = "Data Source=" + mssqlInstance + ";Integrated Security=True";
                SqlConnection conn = new SqlConnection(connString);
                // Lists user databases from sysdatabases and leaves out system and Reporting
                // Services databases. With instance SQLEXPRESS, for example, it also leaves out
                // 'ReportServer$SQLEXPRESS' and 'ReportServer$SQLEXPRESSTempDB'.
                string sqlStr = "select name from sysdatabases where name not in('master','tempdb','model','msdb','ReportServer','ReportServerTempDB','ReportServer$" + instance + "','ReportServer$" + instance + "TempDB')";
                try
                {
                    conn.Open();
                }
                catch (Exception ex)
                {
                    // Only a connection error whose text contains this localized server-not-found
                    // phrase gives "2". Any other open failure returns "0", which GetMSSqlList
                    // reads as an empty list.
                    if (ex.Message.Contains("未找到或无法访问服务器"))
                    { return "2"; }
                    else
                    { return "0"; }
                }
                //执行SQL
                SqlCommand cmd = new SqlCommand(sqlStr, conn);
                cmd.CommandType = CommandType.Text;
                try
                {
                    // The reader is not closed on its own. Closing the connection afterwards
                    // closes it as well.
                    SqlDataReader rd = cmd.ExecuteReader();
                    while (rd.Read())
                    {
                        // Each name is followed by a comma, for example "Shop,Blog,".
                        dbNames = dbNames + rd[0].ToString() + ",";
                    }
                    conn.Close();
                }
                catch (Exception ex)
                {
                    conn.Close();
                    // The raw error text is returned. GetMSSqlList shows it because it does not
                    // start with "0".
                    return ex.Message;
                }
                if (dbNames != "" && dbNames != null)
                {
                    // Removes the trailing comma, so "Shop,Blog," becomes "Shop,Blog".
                    dbNames = dbNames.Substring(0, dbNames.Length - 1);
                }
                // The leading "0" marks success, so no user databases gives just "0".
                return "0" + dbNames;
            }
        }

        /// <summary>
        /// 创建Sqlserver数据库
        /// </summary>
        /// <param name="db">数据库名</param>
        /// <param name="user">数据库用户</param>
        /// <param name="pwd">数据库密码</param>
        /// <param name="path">数据库所在路径</param>
        /// <returns></returns>
        public string crtMSSQL(string db, string user, string pwd, string path)
        {
            //检查其他的实例名服务器
            string mssqlName = @"MSSQL$";
            // The instance is resolved before the checks below, so mssqlInstance can change even
            // when the method then returns a validation message.
            string MSSQLName = MSSQLServiceIsExisted(mssqlName);
            //判断实例名为 MSSQLSERVER的服务器是否存在
            if (!string.IsNullOrEmpty(MSSQLName))
            {
                string HostName = System.Net.Dns.GetHostName();
                mssqlInstance = HostName + "\\" + MSSQLName;
            }

            bool rstOne = ServiceIsExisted("MSSQLSERVER");
            // The checks run in order and the first failure returns its message. They sit outside
            // the try, so a null argument makes Trim throw NullReferenceException to the caller.
            if (!rstOne && string.IsNullOrEmpty(MSSQLName))
            {
                return "SQL Server 尚未正确配置，请及时进行安装。";
            }
            else if (string.IsNullOrEmpty(db.Trim()))
            {
                return "请输入要创建的数据库名！";
            }
            else if (string.IsNullOrEmpty(user.Trim()))
            {
                return "请输入用户名！";
            }
            else if (string.IsNullOrEmpty(pwd.Trim()))
            {
                return "请输入密码！";
            }
            else if (string.IsNullOrEmpty(path.Trim()))
            {
                return "请选择数据库存放路径！";
            }


            DataSet dled = new DataSet();

            // One connection serves every command below, so the database change made by the use
            // command carries over to the grant commands.
            string connString = "Data Source=" + mssqlInstance + ";Integrated Security=True";
            SqlConnection conn = new SqlConnection(connString);

            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                SqlCommand cmd1 = new SqlCommand();
                SqlCommand cmd2 = new SqlCommand();
                SqlCommand cmd3 = new SqlCommand();

                // CREATE DATABASE takes no parameters, so the name is bracket-quoted and the file
                // names are escaped as literals. For db "Shop" and path "D:\Data" it creates
                // logical files Shop and Shop_log in D:\Data\Shop.mdf and D:\Data\Shop_log.ldf.
                cmd.CommandText = "create database " + QuoteName(db) +
                                  " on primary (name='" + EscapeLiteral(db) +
                                  "',filename='" + EscapeLiteral(path + "\\" + db) +
                                  ".mdf') log on (name='" + EscapeLiteral(db) + "_log',filename='" + EscapeLiteral(path + "\\" + db) + "_log.ldf')";
                // sp_addlogin takes the login name, its password and its default database, here
                // the new database.
                cmd1.CommandText = "exec sp_addlogin @user, @pwd, @db";
                cmd1.Parameters.AddWithValue("@user", user);
                cmd1.Parameters.AddWithValue("@pwd", pwd);
                cmd1.Parameters.AddWithValue("@db", db);
                // Switches the connection into the new database, so the grant and role calls act
                // there and not in the default database.
                cmd2.CommandText = "use " + QuoteName(db);
                // Two EXEC statements go in one batch: the first gives the login access to the
                // database, the second adds it to db_owner.
                cmd3.CommandText = "exec sp_grantdbaccess @user    exec sp_addrolemember 'db_owner', @user";
                cmd3.Parameters.AddWithValue("@user", user);


                cmd.Connection = conn;
                cmd1.Connection = conn;
                cmd2.Connection = conn;
                cmd3.Connection = conn;


                // The database is created outside the inner try. If creation fails, control goes
                // straight to the outer catch and no XML record is written.
                cmd.ExecuteNonQuery();
                bool existsLogin = false;
                string errmessage = "";
                // A failure in the login or grant steps leaves the new database in place, and only
                // the message reports the problem.
                try
                {
                    cmd1.ExecuteNonQuery();
                    cmd2.ExecuteNonQuery();
                    cmd3.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    // A password-complexity rejection shows the rules in a message box. errmessage
                    // stays empty, so the caller gets plain success text and the record is still
                    // written with the rejected password.
                    if (e.Message.Contains("密码不够复杂"))
                    {
                        MessageBox.Show("数据库创建成功，创建管理用户失败，原因是：" + e.Message + "\n\n检测到您系统的密码要求规则如下： \n   不能包含用户的帐户名，\n   不能包含用户姓名中超过两个连续字符的部分\n   至少有六个字符长\n   包含以下四类字符中的三类字符:\n   英文大写字母(A 到 Z)\n   英文小写字母(a 到 z)\n   10 个基本数字(0 到 9)\n   非字母字符(例如 !、$、#、%)\n   在更改或创建密码时执行复杂性要求。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (e.Message.Contains("服务器主体"))
                    {
                        // An existing-login error means the login is reused. Only the use and
                        // grant steps are rerun, and existsLogin tells the XML step that the login
                        // was already there.
                        existsLogin = true;
                        // If these reruns throw, the outer catch returns the error and the XML
                        // record is not written.
                        cmd2.ExecuteNonQuery();
                        cmd3.ExecuteNonQuery();
                        errmessage = ",创建管理用户失败，原因是管理用户已存在，现已关联管理用户。";
                    }
                    else
                    {
                        // Other failures are only reported. existsLogin stays false, so the record
                        // keeps the given password.
                        errmessage = ",创建管理用户失败，原因是：" + e.Message;
                    }
                }
                // With no file, crtmssqlXml writes a fresh one holding only this record. Otherwise
                // CheckmssqlXML replaces this database's entry in the existing file.
                if (!File.Exists(Application.StartupPath + ("\\MSSqlList.xml")))
                {
                    crtmssqlXml(db, user, pwd, existsLogin);
                }
                else
                {
                    CheckmssqlXML(db, user, pwd, existsLogin);
                }

                // The success text is followed by any note about the login step, for example
                // "数据库创建成功,创建管理用户失败，原因是：..." when the login failed.
                return "数据库创建成功" + errmessage;
            }
            catch (Exception ex)
            {
                string tag = ex.Message;
                // Errors whose text contains this keyword phrase get a fixed message. Other errors
                // are returned as their raw message.
                if (tag.Contains("关键字"))
                {
                    tag = "存在关键字，数据库创建失败！";
                }
                return "" + tag;
            }
            finally
            {
                // The finally block runs on every path out of the try, including both returns, so
                // the connection is always closed and disposed.
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 获取SQLServer数据保存路径
        /// </summary>
        /// <returns></returns>
        public string getSqlServerPath()
        {
            //检查其他的实例名服务器
            string mssqlName = @"MSSQL$";
            // Same instance lookup as the other methods, so this call can also change
            // mssqlInstance for later calls.
            string MSSQLName = MSSQLServiceIsExisted(mssqlName);
            if (!string.IsNullOrEmpty(MSSQLName))
            {
                string HostName = System.Net.Dns.GetHostName();

                mssqlInstance = HostName + "\\" + MSSQLName;
            }

            string connString = "Data Source=" + mssqlInstance + ";Integrated Security=True";
            SqlConnection conn = new SqlConnection(connString);
            string sqlPath = string.Empty;
            string sqlstr = string.Empty;
            try
            {
                // xp_instance_regread maps the generic Setup key onto the current instance's
                // registry hive. Its result row holds the value name in column 0 and the data in
                // column 1.
                sqlstr = " exec master..xp_instance_regread N'HKEY_LOCAL_MACHINE', N'SOFTWARE\\Microsoft\\MSSQLServer\\Setup', N'SQLPath'  ";

                SqlCommand cmd = new SqlCommand(sqlstr);
                cmd.Connection = conn;
                conn.Open();
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        // If several rows come back, the last one wins.
                        sqlPath = rd[1].ToString();
                    }
                    rd.Close();
                }
            }
            catch
            {
                // A failure with nothing read returns empty at once and skips the fallback below.
                if (string.IsNullOrEmpty(sqlPath)) return string.Empty;
            }
            finally
            {
                conn.Close();
            }
            // Falls back to a fixed SQLEXPRESS registry key and its SQLDataRoot value when the
            // first read gave no path.
            if (string.IsNullOrEmpty(sqlPath))
            {
                try
                {
                    sqlstr = " exec master..xp_regread 'HKEY_LOCAL_MACHINE','SOFTWARE\\Microsoft\\Microsoft SQL Server\\MSSQL10.SQLEXPRESS\\Setup','SQLDataRoot'  ";

                    SqlCommand cmd = new SqlCommand(sqlstr);
                    cmd.Connection = conn;
                    // A closed SqlConnection can be opened again, so the same object is reused for
                    // the second query.
                    conn.Open();
                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            sqlPath = rd[1].ToString();
                        }
                        rd.Close();
                    }
                }
                catch
                {
                    if (string.IsNullOrEmpty(sqlPath)) return string.Empty;
                }
                finally
                {
                    conn.Close();
                }

            }
            // Gives the install or data root folder, or empty when neither registry read gave a
            // value.
            return sqlPath;
        }

        /// <summary>
        /// 将数据库备份到某个路径下
        /// </summary>
        /// <param name="db">数据库名称</param>
        /// <param name="path">备份存放的目录</param>
        /// <returns></returns>
        public string BackSqlToLocal(string db, string path)
        {
            //检查其他的实例名服务器
            string mssqlName = @"MSSQL$";
            string MSSQLName = MSSQLServiceIsExisted(mssqlName);
            if (!string.IsNullOrEmpty(MSSQLName))
            {
                string HostName = System.Net.Dns.GetHostName();

                mssqlInstance = HostName + "\\" + MSSQLName;
            }

            string connString = "Data Source=" + mssqlInstance + ";Integrated Security=True";
            SqlConnection conn = new SqlConnection(connString);
            // An empty or null folder returns "没选择文件" before any connection is opened.
            if (!string.IsNullOrEmpty(path))
            {
                // BACKUP DATABASE accepts variables for the database and the target file, so both
                // are passed as parameters.
                string sqlstr = "use master;backup database @db to disk = @disk;";
                // The timestamp in the file name keeps repeated backups from overwriting each
                // other. db "Shop" and path "D:\Bak" give "D:\Bak\Shop_<timestamp>.bak".
                string time = DateTime.Now.ToString("yyyyMMddhhmmss");
                string codepath = db + "_" + time;
                string sqlpath;
                if (!string.IsNullOrEmpty(path))
                {
                    // The file path is interpreted by the SQL Server service on this machine, so
                    // the service account needs write access to the folder.
                    sqlpath = path + "\\" + codepath + ".bak";
                }
                else
                {
                    sqlpath = codepath + ".bak";
                }
                // Open is outside the try, so a connection failure throws to the caller and is not
                // turned into a message.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sqlstr, conn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@db", db);
                cmd.Parameters.AddWithValue("@disk", sqlpath);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    string tag = ex.Message;
                    // An access-denied error gets a short fixed message. Any other error returns
                    // its raw text.
                    if (tag.Contains("拒绝访问"))
                    {
                        conn.Close();
                        return "路径被拒绝访问";
                    }
                    conn.Close();
                    return tag;
                }
                conn.Close();
                return "数据库备份成功";
            }
            else
            {
                return "没选择文件";
            }

        }

        /// <summary>
        /// 修改Sqlserver密码
        /// </summary>
        /// <param name="db"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public string ModMSSQL(string db, string user, string pwd)
        {
            //检查其他的实例名服务器
            string mssqlName = @"MSSQL$";
            string MSSQLName = MSSQLServiceIsExisted(mssqlName);
            if (!string.IsNullOrEmpty(MSSQLName))
            {
                string HostName = System.Net.Dns.GetHostName();

                mssqlInstance = HostName + "\\" + MSSQLName;
            }

            string connString = "Data Source=" + mssqlInstance + ";Integrated Security=True";
            SqlConnection conn = new SqlConnection(connString);
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                // sp_password takes the old password, the new password and the login. NULL as the
                // old password lets an administrator connection set it without knowing it. A null
                // argument is sent as an empty string.
                cmd.CommandText = " EXEC sp_password NULL, @pwd, @user";
                cmd.Parameters.AddWithValue("@pwd", pwd ?? string.Empty);
                cmd.Parameters.AddWithValue("@user", user ?? string.Empty);
                cmd.Connection = conn;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // On failure the XML file is left unchanged, so stored and real passwords stay the
                // same.
                return ex.Message.ToString();
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
            //更改xml数据库密码
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // The file must exist. Load is outside any try, so a missing file throws to the caller
            // even though the password has already changed on the server.
            doc.Load(System.Windows.Forms.Application.StartupPath + "\\MSSqlList.xml");
            XmlNode xmlNode = doc.SelectSingleNode("//MSSqlList");
            XmlNodeList xmlNodeList = xmlNode.ChildNodes;
            foreach (XmlNode xn in xmlNodeList)
            {
                XmlElement xe = (XmlElement)xn;
                // Every record with this login is updated, because one login may be listed for
                // several databases.
                if (xe.GetAttribute("dbuser") == user)
                {
                    xe.SetAttribute("dbuserpwd", pwd);//XML文档中节点名称为dbname的节点的dbuserpwd属性赋值
                }
            }
            doc.Save(System.Windows.Forms.Application.StartupPath + "\\MSSqlList.xml");
            // Success is reported only after both the server and the XML file are updated.
            return "数据库用户密码修改成功";
        }

        /// <summary>
        /// 还原Sqlserver数据库
        /// </summary>
        /// <param name="dbname">数据库名</param>
        /// <param name="url">下载文件地址</param>
        /// <param name="bkname">下载后保存文件名</param>
        /// <returns></returns>
        public string reMSSQLCloud(string dbname, string url, string bkname)
        {
            try
            {
                //sqlserver数据原始路径
                string dataPath = getSqlDataPath(dbname);
                string etcpath = dataPath + "\\" + bkname;
                string etcpath1 = dataPath + "\\";
                // The zip is expected to unpack to <dbname>.bak directly in that folder, because
                // this is the path handed to RestoreDatabase.
                string etcpath2 = dataPath + "\\" + dbname + ".bak";

                HttpWebRequest cnlq = (HttpWebRequest)WebRequest.Create(url);
                // The 5000 ms timeout applies to getting the response. Reading the body has its
                // own separate timeout on HttpWebRequest.
                cnlq.Timeout = 5000;
                using (HttpWebResponse Response = (HttpWebResponse)cnlq.GetResponse())
                using (Stream downloadStream = Response.GetResponseStream())
                using (Stream newStream = new FileStream(etcpath, FileMode.Create))
                {
                    // Copies the response in 1 KB chunks until Read returns 0, which marks the end
                    // of the stream.
                    byte[] Buffer = new byte[1024];
                    int ReadSize = downloadStream.Read(Buffer, 0, Buffer.Length);
                    while (ReadSize > 0)
                    {
                        // DoEvents lets the window process messages during the copy, which runs on
                        // the calling UI thread.
                        Application.DoEvents();
                        newStream.Write(Buffer, 0, ReadSize);
                        ReadSize = downloadStream.Read(Buffer, 0, Buffer.Length);
                        Application.DoEvents();
                    }
                }

                //解压zip到数据原始路径
                Commons.Backup.ZipHelper.UnZip(etcpath, etcpath1);

                // Restores from the unzipped .bak file into the same database name.
                string err = RestoreDatabase(dbname, etcpath2);
                // The downloaded and unzipped files are deleted only after a successful restore,
                // so on failure both stay in the data folder.
                if (err == "还原成功")
                {
                    File.Delete(etcpath);
                    File.Delete(etcpath2);
                }
                return err;
            }
            catch (Exception ex)
            {
                // Download, unzip and restore errors all come back as the exception message.
                return ex.Message;
            }
        }

        /// <summary>
        ///  恢复数据库
        /// </summary>
        /// <param name="dbname">还原数据库名称</param>
        /// <param name="backfile">bak数据文件路径</param>
        /// <returns></returns>
        public string RestoreDatabase(string dbname, string backfile)
        {
            // An empty path returns "没选择文件" without touching the server.
            if (!string.IsNullOrEmpty(backfile))
            {
                string returnvalue = "";
                //检查其他的实例名服务器
                string mssqlName = @"MSSQL$";
                string MSSQLName = MSSQLServiceIsExisted(mssqlName);
                if (!string.IsNullOrEmpty(MSSQLName))
                {
                    string HostName = System.Net.Dns.GetHostName();
                    mssqlInstance = HostName + "\\" + MSSQLName;
                }

                // This connection is opened outside any try, so a connection failure throws to the
                // caller.
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = "Data Source=" + mssqlInstance + ";Integrated Security=True";
                conn.Open();
                // Finds the sessions using the target database, because RESTORE needs the database
                // free of other connections.
                string sqlstr = "SELECT spid FROM master..sysprocesses ,sysdatabases WHERE sysprocesses.dbid=sysdatabases.dbid AND sysdatabases.Name=@dbname";
                SqlCommand cmd = new SqlCommand(sqlstr, conn);
                cmd.Parameters.AddWithValue("@dbname", dbname ?? string.Empty);
                SqlDataReader reader;
                ArrayList sqllist = new ArrayList();
                try
                {
                    reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // spid is a smallint column, which is why it is read with GetInt16.
                        sqllist.Add(reader.GetInt16(0));
                    }
                    reader.Close();
                }
                catch (Exception ex)
                {
                    // A failure here is recorded, but the restore result below overwrites
                    // returnvalue, so only a restore outcome reaches the caller.
                    returnvalue = ex.ToString();
                }
                finally
                {
                    conn.Close();
                }
                // Each KILL opens and closes the connection again. Its own session is not using
                // the target database, so it is not in the list.
                for (int n = 0; n < sqllist.Count; n++)
                {
                    conn.Open();
                    // KILL takes no parameter, so the spid is formatted into the text. It is a
                    // number read back from the server.
                    cmd = new SqlCommand(string.Format("KILL {0}", sqllist[n].ToString()), conn);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlException)
                    {
                        // The session ended before its KILL: the database is free of it all the same.
                    }
                    conn.Close();
                }

                //连接数据库字符串
                string SQLconnectionString = "Data Source=" + mssqlInstance + ";Integrated Security=True";
                string Restorename = dbname;
                string RestorePath = backfile;

                // Logical file names inside the backup in file order, for example "Shop,Shop_log".
                // The data name is at index 0 and the log name at index 1.
                string sqlNames = getSqlDataBackName(backfile);
                string[] dataArr = sqlNames.Split(',');

                // Physical files of the current database in sysfiles order, for example
                // "D:\Data\Shop.mdf,D:\Data\Shop_log.ldf". If the database does not exist this is
                // empty, and reading index 1 below throws to the caller.
                string paths = getSqlDataFiles(dbname);
                string[] pathsArr = paths.Split(',');

                // WITH REPLACE overwrites the existing database. The MOVE clauses place the
                // backup's data and log files onto the current database's file paths, so only the
                // first two files of each list are mapped.
                sqlstr = "  USE master;  RESTORE DATABASE @dbname FROM DISK = @backfile  with replace, MOVE @dataName TO @dataPath, MOVE @logName TO @logPath  ";
                SqlConnection SqlConn = new SqlConnection(SQLconnectionString);
                SqlCommand SqlCmd = new SqlCommand(sqlstr, SqlConn);
                SqlCmd.Parameters.AddWithValue("@dbname", Restorename ?? string.Empty);
                SqlCmd.Parameters.AddWithValue("@backfile", RestorePath);
                SqlCmd.Parameters.AddWithValue("@dataName", dataArr[0]);
                SqlCmd.Parameters.AddWithValue("@dataPath", pathsArr[0]);
                SqlCmd.Parameters.AddWithValue("@logName", dataArr[1]);
                SqlCmd.Parameters.AddWithValue("@logPath", pathsArr[1]);
                // Open is outside the try, so a failure here throws to the caller and skips the
                // message mapping.
                SqlConn.Open();
                try
                {
                    SqlCmd.ExecuteNonQuery();
                    // This exact text is what reMSSQLCloud checks before deleting its temporary
                    // files.
                    returnvalue = "还原成功";
                }
                catch (Exception ex)
                {
                    // Known localized error texts are turned into short messages: a catalog lookup
                    // failure, a file that cannot be overwritten, and access denied. Anything else
                    // returns the full exception text with its stack trace.
                    if (ex.Message.Contains("目录查找失败"))
                    {
                        returnvalue = "备份文件与数据库文件不是同一数据库无法还原";
                    }
                    else if (ex.Message.Contains("无法覆盖文件"))
                    {
                        returnvalue = "要还原的备份文件与数据库备份不符合";
                    }
                    else if (ex.Message.Contains("拒绝访问"))
                    {
                        returnvalue = "路径被拒绝访问";
                    }
                    else
                    {
                        returnvalue = ex.ToString();
                    }
                }
                finally
                {
                    SqlConn.Close();
                }
                return returnvalue;

            }
            else
            {
                return "没选择文件";
            }

        }
        /// <summary>
        /// 获取SQLServer数据保存路径
        /// </summary>
        /// <returns></returns>
        public string getSqlDataFiles(string dataname)
        {
            // Returns the physical file names of a database, comma-joined. RestoreDatabase splits
            // this for its MOVE targets.
            string sqlPath = string.Empty;
            //检查其他的实例名服务器
            string mssqlName = @"MSSQL$";
            string MSSQLName = MSSQLServiceIsExisted(mssqlName);
            if (!string.IsNullOrEmpty(MSSQLName))
            {
                string HostName = System.Net.Dns.GetHostName();

                mssqlInstance = HostName + "\\" + MSSQLName;
            }
            string connString = "Data Source=" + mssqlInstance + ";Integrated Security=True";
            SqlConnection conn = new SqlConnection(connString);

            try
            {
                // The database name is bracket-quoted and read as db..sysfiles, which lists that
                // database's files with default schema resolution.
                string sqlstr = string.Format("select filename from  {0}..sysfiles", QuoteName(dataname));
                SqlCommand cmd = new SqlCommand(sqlstr);
                cmd.Connection = conn;
                conn.Open();
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        sqlPath = sqlPath + rd[0].ToString() + ",";
                    }
                    // Drops the trailing comma, so "a.mdf,b.ldf," becomes "a.mdf,b.ldf".
                    sqlPath = sqlPath.TrimEnd(',');
                    rd.Close();
                }
            }
            catch
            {
                // A failure before any row was read returns empty. Rows read before a later
                // failure are returned as collected, still ending in a comma.
                if (string.IsNullOrEmpty(sqlPath)) return string.Empty;
            }
            finally
            {
                conn.Close();
            }
            return sqlPath;
        }

        /// <summary>
        /// 获取备份文件中的逻辑文件名
        /// </summary>
        /// <returns></returns>
        public string getSqlDataBackName(string backdatapath)
        {
            string sqlPath = string.Empty;
            //检查其他的实例名服务器
            string mssqlName = @"MSSQL$";
            string MSSQLName = MSSQLServiceIsExisted(mssqlName);
            if (!string.IsNullOrEmpty(MSSQLName))
            {
                string HostName = System.Net.Dns.GetHostName();

                mssqlInstance = HostName + "\\" + MSSQLName;
            }
            string connString = "Data Source=" + mssqlInstance + ";Integrated Security=True";
            SqlConnection conn = new SqlConnection(connString);

            try
            {
                // RESTORE FILELISTONLY returns one row per file in the backup, and column 0 is the
                // logical file name.
                string sqlstr = " restore filelistonly from disk=@disk";
                SqlCommand cmd = new SqlCommand(sqlstr);
                cmd.Parameters.AddWithValue("@disk", backdatapath ?? string.Empty);
                cmd.Connection = conn;
                conn.Open();
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        // Joins the logical names in backup order, for example "Shop,Shop_log",
                        // which RestoreDatabase reads as data then log.
                        sqlPath = sqlPath + rd[0].ToString() + ",";
                    }
                    sqlPath = sqlPath.TrimEnd(',');
                    rd.Close();
                }
            }
            catch
            {
                if (string.IsNullOrEmpty(sqlPath)) return string.Empty;
            }
            finally
            {
                conn.Close();
            }
            return sqlPath;
        }



        /// <summary>
        /// 删除Sqlserver数据库
        /// </summary>
        /// <param name="dbname"></param>
        /// <returns></returns>
        public string delMSSQL(string dbname)
        {
            DataSet dled = new DataSet();

            //检查其他的实例名服务器
            string mssqlName = @"MSSQL$";
            string MSSQLName = MSSQLServiceIsExisted(mssqlName);
            if (!string.IsNullOrEmpty(MSSQLName))
            {
                string HostName = System.Net.Dns.GetHostName();

                mssqlInstance = HostName + "\\" + MSSQLName;
            }

            string connString = "Data Source=" + mssqlInstance + ";Integrated Security=True";

            SqlConnection conn = new SqlConnection(connString);
            try
            {
                // Asks for confirmation first. Choosing No skips the try body and reaches the
                // final return null.
                DialogResult dr = MessageBox.Show("确定要删除该数据库？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr == DialogResult.Yes)
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand();
                    // DROP DATABASE takes no parameters, so the name is bracket-quoted. If the
                    // drop fails, the XML file is left unchanged.
                    cmd.CommandText = "drop database " + QuoteName(dbname);
                    cmd.Connection = conn;
                    cmd.ExecuteNonQuery();
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    // A missing MSSqlList.xml makes Load throw after the drop. The catch then
                    // returns the error text although the database is already gone.
                    doc.Load(System.Windows.Forms.Application.StartupPath + "\\MSSqlList.xml");
                    XmlNode xmlNode = doc.SelectSingleNode("//MSSqlList");
                    XmlNodeList xmlNodeList = xmlNode.ChildNodes;
                    foreach (XmlNode xn in xmlNodeList)
                    {
                        XmlElement xe = (XmlElement)xn;
                        if (xe.GetAttribute("dbname") == dbname)
                        {
                            // Removes the record for the dropped database so GetDBUser-style
                            // lookups no longer list it.
                            xn.ParentNode.RemoveChild(xn);
                        }
                    }
                    doc.Save(System.Windows.Forms.Application.StartupPath + "\\MSSqlList.xml");
                    return "数据库已经删除";
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
            // null means the user declined, which the caller must tell apart from the message
            // strings.
            return null;
        }
        /// <summary>
        /// 获取sqlserver数据库链接保存数据地址
        /// </summary>
        /// <param name="dataname"></param>
        /// <returns></returns>
        public string getSqlDataPath(string dataname)
        {
            string sqlPath = string.Empty;

            //检查其他的实例名服务器
            string mssqlName = @"MSSQL$";
            string MSSQLName = MSSQLServiceIsExisted(mssqlName);
            if (!string.IsNullOrEmpty(MSSQLName))
            {
                string HostName = System.Net.Dns.GetHostName();

                mssqlInstance = HostName + "\\" + MSSQLName;
            }

            string connString = "Data Source=" + mssqlInstance + ";Integrated Security=True";
            SqlConnection conn = new SqlConnection(connString);

            try
            {
                // Reads the file paths of the named database through its sysfiles view.
                string sqlstr = string.Format("select filename from  {0}..sysfiles", QuoteName(dataname));
                SqlCommand cmd = new SqlCommand(sqlstr);
                cmd.Connection = conn;
                conn.Open();
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        // Keeps only the folder of each file, so "D:\Data\Shop_log.ldf" becomes
                        // "D:\Data". With several rows the last file's folder wins.
                        sqlPath = rd[0].ToString();
                        int n = sqlPath.LastIndexOf('\\');
                        sqlPath = sqlPath.Substring(0, n);
                    }
                    rd.Close();
                }
            }
            catch
            {
                // Returns empty when no row was read, for example when the database does not
                // exist.
                if (string.IsNullOrEmpty(sqlPath)) return string.Empty;
            }
            finally
            {
                conn.Close();
            }
            return sqlPath;
        }
        /// <summary>
        /// 获取数据库用户
        /// </summary>
        public string getSqlDataUserName(string dataname)
        {
            string tag = "";
            //检查其他的实例名服务器
            string mssqlName = @"MSSQL$";
            string MSSQLName = MSSQLServiceIsExisted(mssqlName);
            if (!string.IsNullOrEmpty(MSSQLName))
            {
                string HostName = System.Net.Dns.GetHostName();

                mssqlInstance = HostName + "\\" + MSSQLName;
            }

            string connString = "Data Source=" + mssqlInstance + ";Integrated Security=True";
            SqlConnection conn = new SqlConnection(connString);
            // Lists database users that are also server logins, matched by name against
            // sys.syslogins.
            string sqlstr = string.Format("Select name FROM {0}..Sysusers where islogin='1'and name in(select name from sys.syslogins)", QuoteName(dataname));
            try
            {
                conn.Open();
            }
            catch (Exception ex)
            {
                // A connection failure returns the exception text in place of a user name.
                return ex.Message;
            }
            SqlCommand cmd = new SqlCommand(sqlstr, conn);
            cmd.CommandType = CommandType.Text;
            SqlDataReader myReader = null;
            try
            {
                myReader = cmd.ExecuteReader();
                while (myReader.Read())
                {
                    tag = tag + myReader[0].ToString() + ",";
                }
                conn.Close();
            }
            catch (Exception)
            {
                conn.Close();
                // A query failure returns empty text.
                return "";
            }
            if (!string.IsNullOrEmpty(tag))
            {
                // Removes the trailing comma, so "shopuser," becomes "shopuser".
                tag = tag.Substring(0, tag.Length - 1);//去掉最后的逗号
            }
            // Only a single matching user is returned. Two or more, for example "dbo,shopuser",
            // give empty text.
            bool exists = tag.Contains(",");
            if (exists)
            {
                tag = "";
            }
            return tag;
        }

        /// <summary>
        /// 将数据库名转为带方括号的标识符
        /// </summary>
        private static string QuoteName(string name)
        {
            // Doubles each closing bracket and wraps the name, so "a]b" becomes "[a]]b]" and null
            // becomes "[]".
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            // Doubles single quotes so the value stays inside a quoted literal, so "O'Neil"
            // becomes "O''Neil". null becomes empty.
            return (value ?? string.Empty).Replace("'", "''");
        }

        #region  新增Mssql数据库

        #region 创建数据库
        /// <summary>
        /// Builds a new MSSqlList.xml holding one record, overwriting any file already at that
        /// path. crtMSSQL calls it only when the file is missing.
        /// </summary>
        public void crtmssqlXml(string dbname, string dbuser, string dbuserpwd, bool existsUser)
        {
            XmlDocument doc = new XmlDocument();

            // XML的声明部分
            XmlNode node = doc.CreateXmlDeclaration("1.0", "utf-8", "");
            doc.AppendChild(node);

            //创建根节点
            node = doc.CreateElement("MSSqlList");
            doc.AppendChild(node);

            // A path without "//" is resolved from the document itself and finds the root element
            // just appended.
            XmlNode xmlNode = doc.SelectSingleNode("MSSqlList");
            XmlNodeList xmlNodeList = xmlNode.ChildNodes;

            //创建子节点
            XmlElement child1 = doc.CreateElement("MSSqlNode");
            child1.SetAttribute("dbname", dbname);//XML文档中节点名称为dbname的节点的dbname属性赋值
            child1.SetAttribute("dbuser", dbuser);//XML文档中节点名称为dbname的节点的dbuser属性赋值
            child1.SetAttribute("dbuserpwd", dbuserpwd);//XML文档中节点名称为dbname的节点的dbuserpwd属性赋值

            xmlNode.AppendChild(child1);
            //保存到XML文件中
            doc.Save(System.Windows.Forms.Application.StartupPath + "\\MSSqlList.xml");

            //调用数据库接口设置用户密码
            if (existsUser)
            {
                ModMSSQL(dbname, dbuser, dbuserpwd);
            }
        }
        /// <summary>
        /// Replaces this database's record in the existing MSSqlList.xml. The logic matches
        /// CheckMYSQLXML: a stored password for an existing login is reused, and ModMSSQL runs only
        /// when the login existed but no record for it was found.
        /// </summary>
        public void CheckmssqlXML(string dbname, string dbuser, string dbuserpwd, bool existsUser)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // The file must already exist. crtMSSQL calls this only after checking that it does.
            doc.Load(System.Windows.Forms.Application.StartupPath + "\\MSSqlList.xml");
            XmlNode xmlNode = doc.SelectSingleNode("//MSSqlList");
            XmlNodeList xmlNodeList = xmlNode.ChildNodes;

            bool notexistsUsered = true;//是否重新创建数据库用户
            //如果存在用户
            if (existsUser)
            {
                notexistsUsered = false;
                foreach (XmlNode xnf in xmlNodeList)
                {
                    XmlElement xe = (XmlElement)xnf;
                    if (xe.GetAttribute("dbuser") == dbuser)
                    {
                        // The stored password goes into the new record, so all records for one
                        // login keep the same password.
                        dbuserpwd = xe.GetAttribute("dbuserpwd");
                        notexistsUsered = true;
                        break;
                    }
                }
            }

            foreach (XmlNode xn in xmlNodeList)
            {
                XmlElement xe = (XmlElement)xn;
                if (xe.GetAttribute("dbname") == dbname)
                {
                    // Removes the old entry or entries for dbname so the appended node replaces
                    // them.
                    xn.ParentNode.RemoveChild(xn);
                }
            }
            XmlElement xc = doc.CreateElement("MSSqlNode");
            xc.SetAttribute("dbname", dbname);//XML文档中节点名称为dbname的节点的dbname属性赋值
            xc.SetAttribute("dbuser", dbuser);//XML文档中节点名称为dbname的节点的dbuser属性赋值
            xc.SetAttribute("dbuserpwd", dbuserpwd);//XML文档中节点名称为dbname的节点的dbuserpwd属性赋值
            xmlNode.AppendChild(xc);
            //保存到XML文件中
            doc.Save(System.Windows.Forms.Application.StartupPath + "\\MSSqlList.xml");

            //调用数据库接口设置用户密码
            if (!notexistsUsered)
            {
                // The login existed without a stored record, so its server password is set to the
                // caller's value to match what was just saved.
                ModMSSQL(dbname, dbuser, dbuserpwd);
            }
        }


        #endregion
        #endregion
        #region 数据库导入导出

        /// <summary>
        /// Opens a picker for .sql files and returns the chosen path, or "" on cancel. Multiselect
        /// is on, but only FileName, the first chosen file, is returned.
        /// </summary>
        public string selectSQL()
        {
            OpenFileDialog op = new OpenFileDialog();
            op.Multiselect = true;
            op.Title = "请选择文件";
            op.Filter = "SQL文件|*.sql";
            if (op.ShowDialog() == DialogResult.OK)
            {
                return op.FileName;
            }
            else
                return "";
        }
        /// <summary>
        /// Same picker for .bak files, for example as input to RestoreDatabase. A cancel gives "".
        /// </summary>
        public string selectBak()
        {
            OpenFileDialog op = new OpenFileDialog();
            op.Multiselect = true;
            op.Title = "请选择文件";
            op.Filter = "BAK文件|*.bak";
            if (op.ShowDialog() == DialogResult.OK)
            {
                return op.FileName;
            }
            else
                return "";
        }



        /// <summary>
        /// 导入数据库
        /// </summary>
        /// <param name="sqlpath">sql地址</param>
        /// <returns></returns>
        public string ImportSqlDB(string sqlpath)
        {
            // The path is placed inside quotes on a command line, so characters that could close
            // the quotes or end the line are refused first.
            if (HasCommandLineBreak(sqlpath))
            {
                return "文件路径包含无效字符";
            }
            // The root password is fetched and used both to locate the MySQL install and to sign
            // in the mysql client.
            string rootpwd = getRoot();
            string path = getMysqlPath("root", rootpwd);
            try
            {
                //MYSQL导入数据库语句
                string str = string.Format("\"{0}\" --host=localhost --user={1}  --password=\"{2}\"  --default-character-set=utf8 < \"{3}\" ", path + "bin\\mysql", "root", rootpwd, sqlpath);
                // The built line runs "<mysql path>bin\mysql" as root against localhost and feeds
                // the .sql file through "<" input redirection, which is shell syntax.
                string[] filesPlus = new string[] { str };
                Cmd(filesPlus);
                // "ok" means only that Cmd returned without throwing. Whether the import itself
                // succeeded is not checked here.
                return "ok";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 导出sql数据库
        /// </summary>
        /// <param name="dbname"></param>
        /// <param name="savepath"></param>
        /// <returns></returns>
        public string ExportSqlDB(string dbname, string savepath)
        {
            // The database name and save folder are both placed on the command line, so both get
            // the same character check.
            if (HasCommandLineBreak(dbname) || HasCommandLineBreak(savepath))
            {
                return "数据库名或保存路径包含无效字符";
            }
            string rootpwd = getRoot();
            string path = getMysqlPath("root", rootpwd);
            // Builds the output file name. Database "Shop" and folder "D:\Bak" give
            // "D:\Bak\Shop-db-<yyyyMMddHHmm>.sql".
            savepath += "\\" + dbname + "-db-" + DateTime.Now.ToString("yyyyMMddHHmm") + ".sql";
            try
            {
                //MYSQL备份数据库语句
                string str = string.Format("\"{0}\" --host=localhost --user={1}  --password=\"{2}\"  --routines --default-character-set=utf8 --databases  \"{3}\"  --lock-tables=false >\"{4}\"", path + "bin\\mysqldump", "root", rootpwd, dbname, savepath);
                string[] filesPlus = new string[] { str };
                // mysqldump with --databases and --routines writes the CREATE DATABASE statement
                // and stored routines. Output goes to the file through ">" redirection.
                Cmd(filesPlus);
                return "ok";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 判断参数是否含有会结束命令行引号或换行的字符
        /// </summary>
        private static bool HasCommandLineBreak(string value)
        {
            // null passes. A double quote would close the quoting around the argument, a line
            // break would end the command line, and % starts variable expansion in cmd.exe command
            // lines.
            return value != null && value.IndexOfAny(new char[] { '"', '\r', '\n', '%' }) >= 0;
        }

        #endregion
        #region 关键字库管理
        //关键字管理
        public List<string> featurelibraryXml()
        {
            // Creates the default keyword file on first use, then reads it. Any exception gives
            // null, not an empty list.
            try
            {
                bool exists = File.Exists(System.Windows.Forms.Application.StartupPath + ("\\Featurelibrary.xml"));
                if (!exists)
                {
                    setfeaturelibraryxml();
                }
                return readfeaturelibraryxml();
            }
            catch
            {
                return null;
            }
        }


        //读取关键字库
        public List<string> readfeaturelibraryxml()
        {
            // Read errors are swallowed, so a missing or broken file gives an empty or partial
            // list.
            List<string> list = new List<string>();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(System.Windows.Forms.Application.StartupPath + "\\Featurelibrary.xml");
                // Each Feature element under the Featurelibrary root contributes its tzname
                // attribute.
                foreach (XmlElement e in doc.SelectNodes("Featurelibrary/Feature"))
                {
                    list.Add(e.GetAttribute("tzname"));
                }
            }
            catch
            { }
            return list;
        }

        //默认创建关键字库
        public void setfeaturelibraryxml()
        {
            try
            {
                XmlDocument doc = new XmlDocument();

                // XML的声明部分
                XmlNode node = doc.CreateXmlDeclaration("1.0", "utf-8", "");
                doc.AppendChild(node);

                //创建根节点
                XmlElement root = doc.CreateElement("Featurelibrary");
                doc.AppendChild(root);

                // This lookup returns the root element just appended. The keyword entries are
                // added under it.
                XmlNode xmlNodeList = doc.SelectSingleNode("Featurelibrary");

                // Eight lowercase default entries, so the lowercased input in appendFeature can
                // match them.
                string[] featurelibraryArr = new string[8] { "exec(", "system(", "eval($", "assert($", "proc_open", "base64_decode", "load_file", "gzinflate" };
                for (int n = 0; n < featurelibraryArr.Length; n++)
                {
                    XmlElement child1 = doc.CreateElement("Feature");
                    child1.SetAttribute("tzname", featurelibraryArr[n]);
                    xmlNodeList.AppendChild(child1);
                }
                doc.Save(System.Windows.Forms.Application.StartupPath + "\\Featurelibrary.xml");
            }
            catch
            { }

        }

        //添加特征码（统一小写，已有的不重复添加）
        public string appendFeature(string code)
        {
            try
            {
                // New entries are stored in lowercase. A null code throws here, and the catch
                // returns the message.
                code = code.ToLower();
                // featurelibraryXml also creates the file when it is missing, so the Load below
                // finds it. If it returned null, Contains would throw into the catch.
                if (featurelibraryXml().Contains(code))
                {
                    return "该特征码已存在！";
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(System.Windows.Forms.Application.StartupPath + "\\Featurelibrary.xml");
                XmlElement child = doc.CreateElement("Feature");
                child.SetAttribute("tzname", code);
                // Appends under the document's root element, the same Featurelibrary element that
                // readfeaturelibraryxml reads from.
                doc.DocumentElement.AppendChild(child);
                doc.Save(System.Windows.Forms.Application.StartupPath + "\\Featurelibrary.xml");
                return "succeed";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        //删除特征码
        public string DelFeature(string code)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(System.Windows.Forms.Application.StartupPath + "\\Featurelibrary.xml");
                foreach (XmlElement e in doc.SelectNodes("Featurelibrary/Feature"))
                {
                    // An exact, case-sensitive match. code is not lowercased here, so "EXEC(" does
                    // not remove a stored "exec(".
                    if (e.GetAttribute("tzname") == code)
                    {
                        e.ParentNode.RemoveChild(e);
                        // Only the first match is removed and saved. Returning at once keeps the
                        // loop from running on after the document changed.
                        doc.Save(System.Windows.Forms.Application.StartupPath + "\\Featurelibrary.xml");
                        return "succeed";
                    }
                }
                // Reached when no entry matched. The file is not saved.
                return "该特征码不存在！";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        #endregion

        #region 邮件模板与到期提醒
        //邮箱格式
        public bool IsEmail(string email)
        {
            // The local part allows word characters, dots, plus and hyphen. The domain needs at
            // least one dot-separated label after the first, so a host with no dot fails. A null
            // email makes IsMatch throw ArgumentNullException.
            return System.Text.RegularExpressions.Regex.IsMatch(email, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }

        //保存邮件模板：设置存EmailXml.xml，邮件内容存EmailXml.html
        public string crtEmailXml(string addresser, string pwd, string days, string body, string name, string time, string title, string smtp, string port)
        {
            // Settings are stored as attributes on a single root element, with no XML declaration.
            // Each save replaces both files.
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("EmailXml");
                root.SetAttribute("addresser", addresser);
                // The mail password or authorization code is saved as a plain attribute value, as
                // given.
                root.SetAttribute("pwd", pwd);
                root.SetAttribute("days", days);
                root.SetAttribute("name", name);
                root.SetAttribute("time", time);
                root.SetAttribute("title", title);
                root.SetAttribute("smtp", smtp);
                root.SetAttribute("port", port);
                doc.AppendChild(root);
                doc.Save(System.Windows.Forms.Application.StartupPath + "\\EmailXml.xml");
                // The HTML body goes into its own file so its markup stays out of the XML
                // attributes.
                File.WriteAllText(System.Windows.Forms.Application.StartupPath + "\\EmailXml.html", body);
                return "保存成功";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        //读取邮件模板：发件人＃授权码＃天数＃显示名称＃时间＃主题＃SMTP＃端口
        public string readEmailXml()
        {
            XmlDocument doc = new XmlDocument();
            // A missing EmailXml.xml makes Load throw. Nothing here catches it, so sendRemindMail
            // fails with it too.
            doc.Load(System.Windows.Forms.Application.StartupPath + "\\EmailXml.xml");
            XmlElement root = doc.DocumentElement;
            // This order fixes the indexes sendRemindMail uses: 0 sender, 1 password, 2 days, 3
            // display name, 4 time, 5 subject, 6 SMTP host, 7 port.
            string[] fields = { "addresser", "pwd", "days", "name", "time", "title", "smtp", "port" };
            string[] values = new string[fields.Length];
            for (int i = 0; i < fields.Length; i++)
            {
                // A missing attribute gives "", so the joined string always has eight fields.
                values[i] = root.GetAttribute(fields[i]);
            }
            // The separator is the full-width ＃, so an ordinary '#' inside a value does not split
            // it. A value containing ＃ would shift every later index.
            return string.Join("＃", values);
        }

        //读取邮件内容
        public string readEmailHtml()
        {
            return File.ReadAllText(System.Windows.Forms.Application.StartupPath + "\\EmailXml.html");
        }

        //到期日正好在days天后、填了通知邮箱的网站（backup.xml）
        public List<Commons.Backup.WebSiteInfo> dueSites(int days, DateTime today)
        {
            // Sites are read from backup.xml in the startup folder through
            // BackupXml.getAllWebSite.
            List<Commons.Backup.WebSiteInfo> due = new List<Commons.Backup.WebSiteInfo>();
            foreach (Commons.Backup.WebSiteInfo s in new Commons.Backup.BackupXml(System.Windows.Forms.Application.StartupPath + "\\backup.xml").getAllWebSite())
            {
                DateTime d;
                // A site qualifies only with a non-empty notification address, a parseable due
                // date, and a calendar-day gap of exactly days. With days 7 and a due date a week
                // after today it is included, while 6 or 8 days away it is not. Time of day is
                // ignored through .Date.
                if (s.emaildz != "" && DateTime.TryParse(s.duedate, out d) && (d.Date - today.Date).Days == days)
                {
                    due.Add(s);
                }
            }
            return due;
        }

        //按邮件模板给到期的网站各发一封提醒邮件（@X域名，@Y剩余天数），返回发出的封数
        public int sendRemindMail(DateTime today)
        {
            // Splits the saved template into the eight indexed fields described in readEmailXml.
            string[] t = readEmailXml().Split('＃');
            string body = readEmailHtml();
            int count = 0;
            // An empty port falls back to 25. A non-numeric port makes int.Parse throw before any
            // mail is sent.
            using (System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(t[6], t[7] == "" ? 25 : int.Parse(t[7])))
            {
                // Signs in to the SMTP server with the saved sender address and password.
                client.Credentials = new NetworkCredential(t[0], t[1]);
                // The days field is parsed as an int, so it must hold a whole number. Only sites
                // exactly that many days from expiry get mail.
                foreach (Commons.Backup.WebSiteInfo site in dueSites(int.Parse(t[2]), today))
                {
                    // The DNS name is preferred, and the site name is used when it is empty.
                    string domain = site.dns == "" ? site.siteName : site.dns;
                    System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage(new System.Net.Mail.MailAddress(t[0], t[3]), new System.Net.Mail.MailAddress(site.emaildz));
                    // @X becomes the domain and @Y the configured day count. A subject "@X expires
                    // in @Y days" for site "site1" with days 7 becomes "site1 expires in 7 days".
                    mail.Subject = t[5].Replace("@X", domain).Replace("@Y", t[2]);
                    mail.Body = body.Replace("@X", domain).Replace("@Y", t[2]);
                    mail.IsBodyHtml = true;
                    // Send is synchronous. A failure stops the loop and propagates, so mails
                    // already sent are not reported through the return value.
                    client.Send(mail);
                    count++;
                }
            }
            // The number of reminders sent. It is 0 when no site is due.
            return count;
        }
        #endregion
        #endregion
        #endregion
    }
}
