/*
 * Plain data holders: DealResultObject carries a result, a detail and a nested userinfo, and
 * userinfo carries account fields, all as strings. Every property only reads and writes its own
 * private backing field, with no checks or conversion.
 */
namespace Commons.Cloud
{
    public class DealResultObject
    {
        private string _result;
        private string _detail;
        /// <summary>
        /// Null until set; DealResultObject never creates a userinfo itself.
        /// </summary>
        private userinfo _userinfo;
        public string result
        {
            get { return _result; }
            set { _result = value; }
        }
        public string detail
        {
            get { return _detail; }
            set { _detail = value; }
        }
        public userinfo userinfo
        {
            get { return _userinfo; }
            set { _userinfo = value; }
        }
    }
    /// <summary>
    /// Keys, quota, times and the bucket count are all stored as text, so any parsing or date
    /// handling is left to the caller.
    /// </summary>
    public class userinfo
    {
        private string _ip;
        private string _signs;
        private string _quota;
        private string _accessKey;
        private string _secretKey;
        private string _createTime;
        private string _endTime;
        private string _email;
        private string _bucketNum;
        public string ip
        {
            get { return _ip; }
            set { _ip = value; }
        }
        public string signs
        {
            get { return _signs; }
            set { _signs = value; }
        }
        public string quota
        {
            get { return _quota; }
            set { _quota = value; }
        }
        public string accessKey
        {
            get { return _accessKey; }
            set { _accessKey = value; }
        }
        public string secretKey
        {
            get { return _secretKey; }
            set { _secretKey = value; }
        }
        public string createTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }
        public string endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }
        public string bucketNum
        {
            get { return _bucketNum; }
            set { _bucketNum = value; }
        }
    }
}
