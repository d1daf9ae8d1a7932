namespace Commons.Cloud
{
    public class DealResultObject
    {
        private string result1;
        private string detail1;
        private userinfo userinfo1;
        public string result
        {
            get { return result1; }
            set { result1 = value; }
        }
        public string detail
        {
            get { return detail1; }
            set { detail1 = value; }
        }
        public userinfo userinfo
        {
            get { return userinfo1; }
            set { userinfo1 = value; }
        }
    }
    public class userinfo
    {
        private string ip1;
        private string signs1;
        private string quota1;
        private string accessKey1;
        private string secretKey1;
        private string createTime1;
        private string endTime1;
        private string email1;
        private string bucketNum1;
        public string ip
        {
            get { return ip1; }
            set { ip1 = value; }
        }
        public string signs
        {
            get { return signs1; }
            set { signs1 = value; }
        }
        public string quota
        {
            get { return quota1; }
            set { quota1 = value; }
        }
        public string accessKey
        {
            get { return accessKey1; }
            set { accessKey1 = value; }
        }
        public string secretKey
        {
            get { return secretKey1; }
            set { secretKey1 = value; }
        }
        public string createTime
        {
            get { return createTime1; }
            set { createTime1 = value; }
        }
        public string endTime
        {
            get { return endTime1; }
            set { endTime1 = value; }
        }
        public string email
        {
            get { return email1; }
            set { email1 = value; }
        }
        public string bucketNum
        {
            get { return bucketNum1; }
            set { bucketNum1 = value; }
        }
    }
}
