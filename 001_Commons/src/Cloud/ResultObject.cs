/*
 * A plain data holder with four settable string properties and no behaviour.
 */
namespace Commons.Cloud
{
    public class ResultObject
    {
        public string result { get; set; }
        public string detail { get; set; }
        public string url { get; set; }
        public string bucketName { get; set; }
    }
}
