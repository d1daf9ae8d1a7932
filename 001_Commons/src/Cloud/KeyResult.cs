namespace Commons.Cloud
{
    public class KeyResult
    {
        private string result1;
        private string detail1;
        private string accessKey1;
        private string secretKey1;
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
    }
}
