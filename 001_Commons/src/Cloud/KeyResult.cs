/*
 * Holds the reply of the get-keys call: a result code, a detail text and the access and secret
 * keys, each a string property over a private field with no checks.
 */
namespace Commons.Cloud
{
    public class KeyResult
    {
        private string _result;
        private string _detail;
        private string _accessKey;
        private string _secretKey;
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
    }
}
