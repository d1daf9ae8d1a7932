namespace SelviTia.ListClass
{
    /// <summary>
    /// One FTP account record. All fields are plain strings and start out null.
    /// </summary>
    public class FTPUserList
    {
        private string _ftpNum;

        /// <summary>
        /// ftp账户编号
        /// </summary>
        public string ftpNum
        {
            get { return _ftpNum; }
            set { _ftpNum = value; }
        }

        private string _ftpName;
        /// <summary>
        /// ftp账户  username
        /// </summary>
        public string ftpName
        {
            get { return _ftpName; }
            set { _ftpName = value; }
        }

        private string _ftpPwd;
        /// <summary>
        /// ftp账户 密码
        /// </summary>
        public string ftpPwd
        {
            // The password is kept as given, with no transformation in this class.
            get { return _ftpPwd; }
            set { _ftpPwd = value; }
        }

        private string _ftpPath;
        /// <summary>
        /// ftp对应路径
        /// </summary>
        public string ftpPath
        {
            get { return _ftpPath; }
            set { _ftpPath = value; }
        }

        /// <summary>
        /// Holds one of the permission words from the comment below as free text; any other string
        /// is accepted without error.
        /// </summary>
        private string _ftpQX;
        /// <summary>
        /// ftp权限    all  所有用户     读写权限（国内管理项目站点权限）   write   匿名用户    read  只读权限（服务器查看及可下载文件）
        /// </summary>
        public string ftpQX
        {
            get { return _ftpQX; }
            set { _ftpQX = value; }
        }
    }
}
