/*
 * Sits between HttpUtil and the callers: each post or upload method sends a request, deserializes
 * the reply text into a ResultObject with Json.NET, and reduces it to one value. The checkResult
 * methods read the result field, where "0" means success, except
 * checkResultReturnBucketNameOnTrue, which looks for "true". They throw on an empty or non-JSON
 * reply, because the deserialized object is null or parsing fails. The wrappers catch that and
 * return false, an empty string, null or the exception message.
 */
using Newtonsoft.Json;
namespace Commons.Cloud
{
    public class JSONResult
    {
        /// <summary>
        /// False covers a missing file, a failed request and a non-"0" result alike.
        /// </summary>
        public static bool upload(string url, string path)
        {
            try
            {
                string resultString = HttpUtil.httpUpload(url, path);
                return checkResultReturnBoolean(resultString);
            }
            catch
            {
                return false;
            }
        }
        public static string uploadReturnError(string url, string path)
        {
            try
            {
                string resultString = HttpUtil.httpUpload(url, path);
                return checkResultReturnError(resultString);
            }
            catch (System.Exception ex)
            {
                // Not null, which is success: no answer, or one that is not a result.
                return ex.Message;
            }
        }
        /// <summary>
        /// Most CloudUtil calls go through here. doPostWithResult already returns an empty string
        /// on failure, so the catch handles what parsing that text throws.
        /// </summary>
        public static bool postReturnBoolean(string url, string data)
        {
            try
            {
                string resultString = HttpUtil.doPostWithResult(url, data);
                return checkResultReturnBoolean(resultString);
            }
            catch
            {
                return false;
            }
        }
        public static string postReturnBucketNameOnTrue(string url, string data)
        {
            try
            {
                string resultString = HttpUtil.doPostWithResult(url, data);
                return checkResultReturnBucketNameOnTrue(resultString);
            }
            catch
            {
                return string.Empty;
            }
        }
        public static string postReturnBucketName(string url, string data)
        {
            try
            {
                string resultString = HttpUtil.doPostWithResult(url, data);
                return checkResultReturnBucketName(resultString);
            }
            catch
            {
                return string.Empty;
            }
        }
        public static string postReturnDetail(string url, string data)
        {
            try
            {
                string resultString = HttpUtil.doPostWithResult(url, data);
                return checkResultReturnDetail(resultString);
            }
            catch
            {
                return string.Empty;
            }
        }
        public static string postReturnUrl(string url, string data)
        {
            try
            {
                string resultString = HttpUtil.doPostWithResult(url, data);
                return checkResultReturnUrl(resultString);
            }
            catch
            {
                return string.Empty;
            }
        }
        public static bool checkResultReturnBoolean(string resultString)
        {
            ResultObject resultObj=(ResultObject)JsonConvert.DeserializeObject(resultString, typeof(ResultObject));
            // Only the exact string "0" counts; "00" or a missing result field gives false.
            if (resultObj.result == "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static string checkResultReturnDetail(string resultString)
        {
            // Both branches return detail, so the result code doesn't affect the value.
            ResultObject resultObj = (ResultObject)JsonConvert.DeserializeObject(resultString, typeof(ResultObject));
            if (resultObj.result == "0")
            {
                return resultObj.detail;
            }
            else
            {
                return resultObj.detail;
            }
        }
        public static string checkResultReturnError(string resultString)
        {
            // Three outcomes: null for "0", the literal "999" for that code (uploadFile turns it
            // into status 999), and the detail text for any other result.
            ResultObject resultObj = (ResultObject)JsonConvert.DeserializeObject(resultString, typeof(ResultObject));
            if (resultObj.result != "0")
            {
                if (resultObj.result == "999") 
                {
                    return "999";
                }
                else return resultObj.detail;
            }
            else
            {
                return null;
            }
        }
        public static string checkResultReturnUrl(string resultString)
        {
            
            ResultObject resultObj = (ResultObject)JsonConvert.DeserializeObject(resultString, typeof(ResultObject));
            if (resultObj.result == "0")
            {
                return resultObj.url;
            }
            else
            {
                return string.Empty;
            }
        }
        public static string checkResultReturnBucketName(string resultString)
        {

            ResultObject resultObj = (ResultObject)JsonConvert.DeserializeObject(resultString, typeof(ResultObject));
            if (resultObj.result == "0")
            {
                return resultObj.bucketName;
            }
            else
            {
                return string.Empty;
            }
        }
        public static string checkResultReturnBucketNameOnTrue(string resultString)
        {
            ResultObject resultObj = (ResultObject)JsonConvert.DeserializeObject(resultString, typeof(ResultObject));
            // Compares with the string "true", not "0"; a result holding anything else yields an
            // empty string.
            if (resultObj.result == "true")
            {
                return resultObj.bucketName;
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Deserializes straight to KeyResult, so the empty reply of a failed request becomes null
        /// without throwing; invalid JSON throws and is also turned into null.
        /// </summary>
        public static KeyResult getKeys(string url, string data)
        {
            try
            {
                string resultString = HttpUtil.doPostWithResult(url, data);
                KeyResult resultObj = (KeyResult)JsonConvert.DeserializeObject(resultString, typeof(KeyResult));
                return resultObj;
            }
            catch
            {
                return null;
            }
        }
    }
}
