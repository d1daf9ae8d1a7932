/*
 * Mutable record for one database entry with the same five string properties as MSSQLList. Each
 * property simply stores and returns its backing field, so nothing is validated and unset values
 * stay null.
 */
namespace SelviTia.ListClass
{
    public class MySQLList
    {
        /// <summary>
        /// dbNum is a string rather than a number, so ordering or comparing entries by it follows
        /// text rules; for example, "10" sorts before "9".
        /// </summary>
        private string _dbNum;

        /// <summary>
        /// 数据库编号
        /// </summary>
        public string dbNum
        {
            get { return _dbNum; }
            set { _dbNum = value; }
        }

        private string _dbName;
        /// <summary>
        /// 数据库名称
        /// </summary>
        public string dbName
        {
            get { return _dbName; }
            set { _dbName = value; }
        }

        private string _userName;
        /// <summary>
        /// 账户
        /// </summary>
        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }


        private string _userPwd;
        /// <summary>
        /// 密码
        /// </summary>
        public string userPwd
        {
            get { return _userPwd; }
            set { _userPwd = value; }
        }


        private string _dbpath;
        /// <summary>
        /// 数据库路径
        /// </summary>
        public string dbpath
        {
            get { return _dbpath; }
            set { _dbpath = value; }
        }
    }
}
