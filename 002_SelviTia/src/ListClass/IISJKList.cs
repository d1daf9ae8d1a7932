/*
 * Holds one snapshot of IIS monitoring figures for a single site as a mutable record. Only the
 * identifier is numeric. Every counter, from byte totals to request and error counts, is kept as a
 * string, so callers must parse values before comparing or summing them. No property computes or
 * checks anything: webTotal is not derived from webSent and webReceived here, and filesTransferred
 * is not derived from the sent and received file counts, so whoever fills the object must keep
 * them consistent.
 */
namespace SelviTia.ListClass
{
    public class IISJKList
    {
        /// <summary>
        /// Because this is an int, it defaults to 0 on a new instance, while every string property
        /// below defaults to null.
        /// </summary>
        private int _iisNum;

        /// <summary>
        /// IIS监控编号
        /// </summary>
        public int iisNum
        {
            get { return _iisNum; }
            set { _iisNum = value; }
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

        private string _dqNum;
        /// <summary>
        ///  当前活动连接数
        /// </summary>
        public string dqNum
        {
            get { return _dqNum; }
            set { _dqNum = value; }
        }

        private string _maxNum;
        /// <summary>
        ///  最大连接数
        /// </summary>
        public string maxNum
        {
            get { return _maxNum; }
            set { _maxNum = value; }
        }

        private string _webSent;
        /// <summary>
        /// 最近发送的字节数
        /// </summary>
        public string webSent
        {
            get { return _webSent; }
            set { _webSent = value; }
        }

        private string _webReceived;
        /// <summary>
        /// 最近接收的字节数
        /// </summary>
        public string webReceived
        {
            get { return _webReceived; }
            set { _webReceived = value; }
        }


        /// <summary>
        /// Stored on its own; setting webSent or webReceived does not update this value.
        /// </summary>
        private string _webTotal;
        /// <summary>
        /// 发送和接收的总字节数
        /// </summary>
        public string webTotal
        {
            get { return _webTotal; }
            set { _webTotal = value; }
        }

        private string _tGet;
        /// <summary>
        /// 使用 get 命令发送的请求
        /// </summary>
        public string tGet
        {
            get { return _tGet; }
            set { _tGet = value; }
        }

        private string _tPost;
        /// <summary>
        /// Undocumented counterpart of tGet, stored as a string in the same way as the other
        /// request counts.
        /// </summary>
        public string tPost
        {
            get { return _tPost; }
            set { _tPost = value; }
        }


        private string _filesSent;
        /// <summary>
        /// 发送的文件数
        /// </summary>
        public string filesSent
        {
            get { return _filesSent; }
            set { _filesSent = value; }
        }

        private string _filesReceived;
        /// <summary>
        ///接收的文件数
        /// </summary>
        public string filesReceived
        {
            get { return _filesReceived; }
            set { _filesReceived = value; }
        }

        private string _filesTransferred;
        /// <summary>
        /// 传输的文件数
        /// </summary>
        public string filesTransferred
        {
            get { return _filesTransferred; }
            set { _filesTransferred = value; }
        }

        private string _notFoundErrors;
        /// <summary>
        /// 未找到错误请求的数目
        /// </summary>
        public string notFoundErrors
        {
            get { return _notFoundErrors; }
            set { _notFoundErrors = value; }
        }


        /// <summary>
        /// Kept as a string of seconds; any conversion to a time span is left to the caller.
        /// </summary>
        private string _sUptime;
        /// <summary>
        /// 从服务器上次启动到登录/人工查询时间秒数
        /// </summary>
        public string sUptime
        {
            get { return _sUptime; }
            set { _sUptime = value; }
        }
    }
}
