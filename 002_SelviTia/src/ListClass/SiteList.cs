/*
 * Mutable record for one hosted site, combining identity, PHP version, port, domain bindings,
 * path, expiry, enable flags, FTP credentials and notification email settings. Each public
 * property reads and writes a private string field directly. There is no validation, parsing or
 * default value, so unset members are null. Values such as the port, the expiry time and the flags
 * are therefore text, and any conversion to numbers, dates or booleans is done by the code that
 * uses the object.
 */
namespace SelviTia.ListClass
{
    public class SiteList
    {
        private string _siteNum;

        /// <summary>
        /// 站点编号
        /// </summary>
        public string siteNum
        {
            get { return _siteNum; }
            set { _siteNum = value; }
        }
        private string _sid;

        /// <summary>
        /// 站点SID
        /// </summary>
        public string sid
        {
            get { return _sid; }
            set { _sid = value; }
        }
        private string _siteName;

        /// <summary>
        /// 站点名称
        /// </summary>
        public string siteName
        {
            get { return _siteName; }
            set { _siteName = value; }
        }


        /// <summary>
        /// The setter accepts any text; the listed codes are not enforced, so an unknown version
        /// string is stored as it is.
        /// </summary>
        private string _phpVersions;

        /// <summary>
        /// Php版本：默认php56  Php_v5.6 php70  Php_v7.0 php71  Php_v7.1 php72  Php_v7.2 php73  Php_v7.3 尽量使用php74
        /// </summary>
        public string phpVersions
        {
            get { return _phpVersions; }
            set { _phpVersions = value; }
        }


        private string _sitePort;

        /// <summary>
        /// 站点端口
        /// </summary>
        public string sitePort
        {
            get { return _sitePort; }
            set { _sitePort = value; }
        }
        private string _siteDns;

        /// <summary>
        ///主绑定域名
        /// </summary>
        public string siteDns
        {
            get { return _siteDns; }
            set { _siteDns = value; }
        }


        /// <summary>
        /// Holds all extra domains in one string. No separator is defined here, so splitting it
        /// depends on the code that builds and reads it.
        /// </summary>
        private string _siteDnsList;

        /// <summary>
        ///其他绑定域名
        /// </summary>
        public string siteDnsList
        {
            get { return _siteDnsList; }
            set { _siteDnsList = value; }
        }
        private string _sitePath;

        /// <summary>
        /// 站点路径
        /// </summary>
        public string sitePath
        {
            get { return _sitePath; }
            set { _sitePath = value; }
        }
        /// <summary>
        /// Kept as a string with no date parsing, so comparing expiry dates means converting them
        /// first. Plain string comparison only orders correctly if every value uses the same
        /// fixed-width format.
        /// </summary>
        private string _dueDate;

        /// <summary>
        /// 到期时间
        /// </summary>
        public string dueDate
        {
            get { return _dueDate; }
            set { _dueDate = value; }
        }

        private string _isOpen;

        /// <summary>
        /// 是否启用（1启用，0禁用）
        /// </summary>
        public string siteState
        {
            get { return _siteState; }
            set { _siteState = value; }
        }


        private string _siteState;

        /// <summary>
        /// 是否停止（1启用，0禁用）
        /// </summary>
        public string isOpen
        {
            get { return _isOpen; }
            set { _isOpen = value; }
        }

        private string _ftpType;

        /// <summary>
        ///FTP站点账号类型
        /// </summary>
        public string ftpType
        {
            get { return _ftpType; }
            set { _ftpType = value; }
        }

       
        private string _ftpPwd1;

        /// <summary>
        ///FTP站点账号密码
        /// </summary>
        public string ftpPwd1
        {
            get { return _ftpPwd1; }
            set { _ftpPwd1 = value; }
        }

        /// <summary>
        /// Stored as given; the address format is not checked.
        /// </summary>
        private string _emaildz;

        /// <summary>
        ///通知email地址
        /// </summary>
        public string emaildz
        {
            get { return _emaildz; }
            set { _emaildz = value; }
        }

        private string _emailtype;

        /// <summary>
        ///通知email类型（管理端登录登出通知）
        /// </summary>
        public string emailtype
        {
            get { return _emailtype; }
            set { _emailtype = value; }
        }

        
    }
}
