namespace SelviTia.ListClass
{
    /// <summary>
    /// One backup rule for a site. Every field, codes and times included, is held as a string, so
    /// nothing here checks that a value is in range or well formed.
    /// </summary>
    public class BackRuleList
    {
        private string _siteNum;

        /// <summary>
        /// 站点备份规则编号
        /// </summary>
        public string siteNum
        {
            get { return _siteNum; }
            set { _siteNum = value; }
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
        /// Holds the code as text, so a caller compares against "1" or "2" rather than a number.
        /// </summary>
        private string _backType;
        /// <summary>
        /// 备份规则类型（1本地磁盘   2.远程ftp）
        /// </summary>
        public string backType
        {
            get { return _backType; }
            set { _backType = value; }
        }

        /// <summary>
        /// What this string means depends on backType: a path when it is "1", an FTP address when
        /// it is "2".
        /// </summary>
        private string _backTo;
        /// <summary>
        /// 备份至应用环境  如果是1  则为路径   如果是2 则为FTP连接IP地址
        /// </summary>
        public string backTo
        {
            get { return _backTo; }
            set { _backTo = value; }
        }

        private string _backDb;
        /// <summary>
        /// 备数据库周期（1每天  2每周  3 每月）
        /// </summary>
        public string backDb
        {
            get { return _backDb; }
            set { _backDb = value; }
        }

        private string _backData;
        /// <summary>
        /// 备份站点周期（1每天  2每周  3 每月）
        /// </summary>
        public string backData
        {
            get { return _backData; }
            set { _backData = value; }
        }

        /// <summary>
        /// Stored as text; any HH:mm:ss parsing and validation happens outside this class.
        /// </summary>
        private string _backTime;
        /// <summary>
        /// 备份执行时间  24小时制    HH:mm:ss
        /// </summary>
        public string backTime
        {
            get { return _backTime; }
            set { _backTime = value; }
        }
    }
}
