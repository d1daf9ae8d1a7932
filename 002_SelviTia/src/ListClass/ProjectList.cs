/*
 * Mutable record for one project: number, name, domain, port, site path, FTP account type and
 * password, and PHP version. Each is a string backed by a private field with no checks. Several
 * members parallel SiteList (proDns, proPort and proPath against siteDns, sitePort and sitePath),
 * but no mapping between the two types is defined here.
 */
namespace SelviTia.ListClass
{
    public class ProjectList
    {
        private string _proNum;

        /// <summary>
        /// 项目编号
        /// </summary>
        public string proNum
        {
            get { return _proNum; }
            set { _proNum = value; }
        }
        private string _proName;

        /// <summary>
        /// 项目名称
        /// </summary>
        public string proName
        {
            get { return _proName; }
            set { _proName = value; }
        }
        private string _proDns;

        /// <summary>
        ///项目域名
        /// </summary>
        public string proDns
        {
            get { return _proDns; }
            set { _proDns = value; }
        }
        /// <summary>
        /// The port is text, so a value such as "8080" must be parsed by the caller before it is
        /// used as a number, and its range is not checked.
        /// </summary>
        private string _proPort;

        /// <summary>
        /// 项目端口
        /// </summary>
        public string proPort
        {
            get { return _proPort; }
            set { _proPort = value; }
        }
        private string _proPath;

        /// <summary>
        ///项目站点路径
        /// </summary>
        public string proPath
        {
            get { return _proPath; }
            set { _proPath = value; }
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



        private string _ftpPwd;

        /// <summary>
        ///FTP站点账号密码
        /// </summary>
        public string ftpPwd
        {
            get { return _ftpPwd; }
            set { _ftpPwd = value; }
        }


        /// <summary>
        /// Any version string is accepted; nothing restricts it to the codes listed on
        /// SiteList.phpVersions.
        /// </summary>
        private string _phpVer;

        /// <summary>
        ///phpVer项目php版本
        /// </summary>
        public string phpVer
        {
            get { return _phpVer; }
            set { _phpVer = value; }
        }
    }
}
