/*
 * Plain holder that pairs a site name with its path. Both properties store and return strings
 * unchanged, with no validation, and stay null until they are set.
 */
namespace SelviTia.ListClass
{
    public class BackSiteList
    {
        private string _siteName;

        /// <summary>
        /// 站点名称
        /// </summary>
        public string siteName
        {
            get { return _siteName; }
            set { _siteName = value; }
        }

        private string _sitePath;
        /// <summary>
        /// 路径
        /// </summary>
        public string sitePath
        {
            get { return _sitePath; }
            set { _sitePath = value; }
        }
    }
}
