/*
 * Sends the HTTP requests behind the cloud calls with HttpWebRequest: a form-encoded POST that
 * returns the reply text, a raw file upload streamed in 4 KB chunks, and a HEAD check of a URL.
 * Request failures become an empty string or false rather than exceptions, so an empty string
 * stands for any failed request. Responses are closed in finally blocks whether or not reading
 * succeeded.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Commons.Cloud
{
    public class HttpUtil
    {
        public static string doPostWithResult(string url, string data)
        {
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                // The 6000 ms limit applies to getting the request stream and to waiting for the
                // response.
                request.Timeout = 6000;
                request.ContentType = "application/x-www-form-urlencoded";// 设置请求的ContentType
                // The length is the UTF-8 byte count rather than data.Length, so a character like
                // 中 counts as 3 bytes. Null data throws here and ends as an empty string.
                request.ContentLength = Encoding.UTF8.GetByteCount(data);
                Stream myRequestStream = request.GetRequestStream();
                // The body in the encoding its length was counted in.
                StreamWriter myStreamWriter = new StreamWriter(myRequestStream, new UTF8Encoding(false));
                myStreamWriter.Write(data);
                myStreamWriter.Close();
                response = (HttpWebResponse)request.GetResponse();
                Stream responseStream = response.GetResponseStream();
                StreamReader myStreamReader = new StreamReader(responseStream, Encoding.GetEncoding("utf-8"));
                string retString = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                responseStream.Close();
                return retString;
            }
            catch
            {
                // Any failure returns an empty string, including a non-success HTTP status, for
                // which GetResponse throws.
                return string.Empty;
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }
            }
        }
        public static string httpUpload(string url,string fullPath)
        {
            // A missing file returns an empty string without sending a request. The file is opened
            // before the try, so an existing file that can't be opened throws to the caller, where
            // JSONResult catches it.
            if (File.Exists(fullPath))
            {
                FileStream fileStream = new FileStream(fullPath, FileMode.Open, FileAccess.Read);
                BinaryReader r = new BinaryReader(fileStream); //以流的形式打开文件

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(url));

                WebResponse webResponse = null;
                httpWebRequest.Method = "POST";
                // With buffering off, ContentLength must be set before the body is written, and
                // the bytes written must add up to it; the loop below sends exactly the file's
                // length.
                httpWebRequest.AllowWriteStreamBuffering = false;
                // 2,000,000 ms, about 33 minutes.
                httpWebRequest.Timeout = 2000000;
                // The body is the file's bytes as they are (the other fields go in the URL).
                httpWebRequest.ContentType = "application/octet-stream";

                long length = fileStream.Length;
                httpWebRequest.ContentLength = length;

                try
                {
                    //文件上传时，创建流的字节数     
                    int bufferLength = 4096;
                    byte[] buffer = new byte[bufferLength];
                    // Reads and sends 4096 bytes at a time until Read returns 0 at end of file, so
                    // an empty file sends no bytes.
                    int size = r.Read(buffer, 0, bufferLength);
                    using (Stream postStream = httpWebRequest.GetRequestStream())
                    {
                        while (size > 0)
                        {
                            postStream.Write(buffer, 0, size);
                            size = r.Read(buffer, 0, bufferLength);
                        }
                    }

                    //读取服务器端返回的消息                    
                    webResponse = httpWebRequest.GetResponse();
                    Stream stream2 = webResponse.GetResponseStream();
                    // The reply is read with the StreamReader default, UTF-8.
                    StreamReader reader2 = new StreamReader(stream2);
                    string retString = reader2.ReadToEnd();
                    stream2.Close();
                    reader2.Close();
                    return retString;
                }
                catch
                {
                    return string.Empty;
                }
                finally
                {
                    fileStream.Close();
                    r.Close();
                    if (webResponse != null)
                    {
                        webResponse.Close();
                    }
                }
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// True only for a 200 reply to a HEAD request; error statuses make GetResponse throw and
        /// give false, as do network failures.
        /// </summary>
        public static bool testUrl(string url)
        {
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "HEAD";
                request.ContentType = "application/x-www-form-urlencoded";
                response = (HttpWebResponse)request.GetResponse();
                return response.StatusCode == HttpStatusCode.OK;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }
            }
        }
    }
}
