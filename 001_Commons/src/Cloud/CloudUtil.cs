/*
 * Wraps the cloud-storage web service in static calls: each method packs its arguments into a
 * Parameters object under fixed field names and posts the resulting string to one of the endpoint
 * URLs declared at the bottom. Replies come back as raw text from HttpUtil, or pass through a
 * JSONResult helper that reduces them to a bool, a detail, a bucket name or a URL. Nothing is kept
 * between calls, so the access and secret keys travel with every request. Two upload variants
 * follow a successful upload with a getfileUrl request, and randomNameWithCreate checks the keys,
 * then tries bucket names until createBucket accepts one.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace Commons.Cloud
{
    /// <summary>
    /// All members are static except a few readonly instance URL fields near the end, which can
    /// only be read through an object.
    /// </summary>
    public class CloudUtil
    {
        /// <summary>
        /// Returns the service's reply text unchanged, or an empty string when
        /// HttpUtil.doPostWithResult fails; the caller does the parsing.
        /// </summary>
        public static string getAllFile(string acckey, string seckey, string bucketName, string folderName)
        {
            Parameters param = new Parameters();
            // Each method sends its field names exactly as written, and the spellings differ from
            // one method to another, so changing a spelling here changes what the service
            // receives.
            param.set("acccessKey", acckey);
            param.set("secretKey", seckey);
            param.set("bucketName", bucketName);
            param.set("folderName", folderName);
            return HttpUtil.doPostWithResult(URL_ALL_FILE, param.ToString());
        }
        /// <summary>
        /// Returns the KeyResult parsed from the reply, or null when the request or the parsing
        /// fails (see JSONResult.getKeys).
        /// </summary>
        public static KeyResult getKeys(string userName, string password)
        {
            Parameters param1=new Parameters();
            param1.set("userName",userName);
            param1.set("password",password);
            return JSONResult.getKeys(URL_GET_KEY, param1.ToString());
        }
        /// <summary>
        /// True only when the reply parses and its result field is "0". A failed request or an
        /// unparsable reply also gives false, so false doesn't say which of these happened.
        /// </summary>
        public static bool deleteFile(string acckey, string seckey, string bucketName, string keyName)
        {
            Parameters param = new Parameters();
            param.set("acccessKey", acckey);
            param.set("secretKey", seckey);
            param.set("bucketName", bucketName);
            param.set("keyName", keyName);
            return JSONResult.postReturnBoolean(URL_DELETE_FILE, param.ToString());
        }
        /// <summary>
        /// An empty or null parentFolder is sent as the root "/", the same default that
        /// createFolder, fileRename and folderRename apply; the folder name itself goes under the
        /// key floderName.
        /// </summary>
        public static bool deleteFolder(string acckey, string seckey, string bucketName, string folderName, string parentFolder)
        {
            Parameters param = new Parameters();
            param.set("accessKey", acckey);
            param.set("secretKey", seckey);
            param.set("bucketName", bucketName);
            param.set("floderName", folderName);
            if (!string.IsNullOrEmpty(parentFolder))
            {
                param.set("fileNamePrefix", parentFolder);
            }
            else
            {
                param.set("fileNamePrefix", "/");
            }
            return JSONResult.postReturnBoolean(URL_DELETE_FOLDER, param.ToString());
        }
        public static bool deleteBucket(string acckey, string seckey, string bucketName)
        {
            Parameters param = new Parameters();
            param.set("accessKey", acckey);
            param.set("secretKey", seckey);
            param.set("bucketName", bucketName);
            return JSONResult.postReturnBoolean(URL_DELETE_BUCKET, param.ToString());
        }
        /// <summary>
        /// randomNameWithCreate uses this as a gate: only a true result here lets it try to create
        /// buckets.
        /// </summary>
        public static bool checkUser(string acckey, string seckey)
        {
            Parameters param = new Parameters();
            param.set("acccessKey", acckey);
            param.set("secretKey", seckey);
            return JSONResult.postReturnBoolean(URL_CHECK_KEY, param.ToString());
        }
        public static bool checkBucket(string acckey, string seckey, string bucketName)
        {
            Parameters param = new Parameters();
            param.set("accessKey", acckey);
            param.set("secretKey", seckey);
            param.set("bucketName", bucketName);
            return JSONResult.postReturnBoolean(URL_IS_BUCKET_EXITS, param.ToString());
        }
        /// <summary>
        /// Returns the reply's detail whether result is "0" or not, so the return value alone
        /// doesn't separate success from an error text; it is an empty string when the request or
        /// parsing fails.
        /// </summary>
        public static string checkBucketAcl(string acckey, string seckey, string bucketName)
        {

            Parameters param = new Parameters();
            param.set("accessKey", acckey);
            param.set("secretKey", seckey);
            param.set("bucketName", bucketName);
            return JSONResult.postReturnDetail(URL_CHECK_BUCKET_ACL, param.ToString());
        }
        /// <summary>
        /// Returns the bucketName field of a "0" reply, otherwise an empty string.
        /// </summary>
        public static string webBackup(string acckey, string seckey, string userName)
        {
            Parameters param = new Parameters();
            param.set("accessKey", acckey);
            param.set("secretKey", seckey);
            param.set("userName", userName);
            return JSONResult.postReturnBucketName(URL_WEB_BACKUP, param.ToString());
        }
        public static string getUserQuota(string acckey, string seckey)
        {
            Parameters param = new Parameters();
            param.set("accessKey", acckey);
            param.set("secretKey", seckey);
            return HttpUtil.doPostWithResult(URL_GET_USER_QUOTA, param.ToString());
        }
        /// <summary>
        /// Unlike the other calls, this needs no keys and treats a result of "true", not "0", as
        /// success; it returns the bucket name in that case and an empty string otherwise.
        /// </summary>
        public static string getDomainBind(string domain)
        {
            Parameters param = new Parameters();
            param.set("domain", domain);
            return JSONResult.postReturnBucketNameOnTrue(URL_CHECK_DOMAIN_BIND, param.ToString());
        }
        public static string getBucketList(string acckey, string seckey)
        {
            Parameters param = new Parameters();
            param.set("acccessKey", acckey);
            param.set("secretKey", seckey);
            return HttpUtil.doPostWithResult(URL_GET_BUCKETS, param.ToString());
        }
        /// <summary>
        /// parentFolder defaults to an empty string and is sent as it is under folderName, without
        /// the "/" substitution that createFolder does.
        /// </summary>
        public static string getFolderList(string acckey, string seckey, string bucketName, string parentFolder = "")
        {
            Parameters param = new Parameters();
            param.set("acccessKey", acckey);
            param.set("secretKey", seckey);
            param.set("bucketName", bucketName);
            param.set("folderName", parentFolder);
            return HttpUtil.doPostWithResult(URL_GET_FOLDERS, param.ToString());
        }
        /// <summary>
        /// The bucket name is lowercased before sending, and randomNameWithCreate lowercases too,
        /// so both paths send the same form. GetIP runs a blocking web request first, which can add
        /// up to its 10-second timeout to each call. bucketAcl is always sent as "2".
        /// </summary>
        public static bool createBucket(string acckey, string seckey, string bucketName)
        {
            Parameters param = new Parameters();
            param.set("accessKey", acckey);
            param.set("secretKey", seckey);
            param.set("bucketName", bucketName.ToLower());
            param.set("source", GetIP());
            param.set("bucketAcl", "2");
            return JSONResult.postReturnBoolean(URL_CREATE_BUCKET_NEW, param.ToString());
        }
        /// <summary>
        /// An empty or null parentName becomes "/" before it is sent as fileNamePrefix, so a folder
        /// with no parent is created at the root.
        /// </summary>
        public static bool createFolder(string acckey, string seckey, string bucketName, string folderName, string parentName = "")
        {
            if (string.IsNullOrEmpty(parentName)) parentName = "/";
            Parameters param = new Parameters();
            param.set("acccessKey", acckey);
            param.set("secretKey", seckey);
            param.set("bucketName", bucketName);
            param.set("fileNamePrefix", parentName);

            param.set("folderName", folderName);
            return JSONResult.postReturnBoolean(URL_CREATE_FOLDER, param.ToString());
        }
        public static bool uploadFile(string acckey, string seckey, string bucketName, string fullPath, string fileName, string folderName)
        {
            string keyName = string.Empty;
            // Key of the stored object: folderName "img" with fileName "a.png" gives "img/a.png",
            // and an empty folder gives just "a.png". In that case the folder field below gets "/"
            // instead.
            if (string.IsNullOrEmpty(folderName)) keyName = fileName; else keyName = folderName + "/" + fileName;

            Parameters param = new Parameters();
            param.set("acccessKey", acckey);
            param.set("secretKey", seckey);
            param.set("bucketName", bucketName);
            param.set("fileName", fileName);
            if (!string.IsNullOrEmpty(folderName))
            {
                param.set("folder", folderName);
            }
            else
            {
                param.set("folder", "/");
            }
            // Here ToString is given the upload endpoint, unlike the other calls, because
            // HttpUtil.httpUpload sends only the file bytes as the body and takes the request
            // fields through this one string.
            bool flag = JSONResult.upload(param.ToString(URL_UPLOAD_FILE), fullPath);
            // The file URL is requested for the key only after a successful upload, and the method
            // returns that second call's result, so true means both steps succeeded.
            if (flag)
            {
                flag = getfileUrl(acckey, seckey, bucketName, keyName);
            }
            return flag;
        }
        //上传文件获取完成情况
        public static int uploadFile(string acckey, string seckey, string bucketName, string fullPath, string fileName, string folderName, out string message)
        {
            // Returns 0 when the upload and the URL request both succeed and 1 on any failure. It
            // returns 999 when the service answered with result "999" and the error log could be
            // opened. message carries the service error, the logged text or an exception text.
            string keyName = string.Empty;
            if (string.IsNullOrEmpty(folderName)) keyName = fileName; else keyName = folderName + "/" + fileName;

            Parameters param = new Parameters();
            param.set("acccessKey", acckey);
            param.set("secretKey", seckey);
            param.set("bucketName", bucketName);
            param.set("fileName", fileName);
            if (!string.IsNullOrEmpty(folderName))
            {
                param.set("folder", folderName);
            }
            else
            {
                param.set("folder", "/");
            }
            // Null means the upload succeeded; any other value is the error text, "999", or an
            // exception message from JSONResult.uploadReturnError.
            string error = JSONResult.uploadReturnError(param.ToString(URL_UPLOAD_FILE), fullPath);
            message = error;
            int status = 0;
            if (error == null)
            {
                // If the upload succeeds but the URL request fails, status is 1 and message is
                // still null.
                if (!getfileUrl(acckey, seckey, bucketName, keyName)) status = 1;
            }
            else
            {
                status = 1;
                // On failure an error entry is appended to a log file in the directory named on
                // the first line of desktop.txt, which sits in the application's base directory.
                string desktop = null;
                try
                {
                    string exePath = AppDomain.CurrentDomain.BaseDirectory;
                    // The second argument turns off byte-order-mark detection, so the file is read
                    // with the reader's default UTF-8 encoding.
                    StreamReader SR = new StreamReader(exePath + @"\desktop.txt", false);
                    desktop = SR.ReadLine();
                    SR.Close();
                    // An empty first line, or an empty file, falls back to the C: drive root.
                    if (string.IsNullOrEmpty(desktop))
                    {
                        desktop = "C:";
                    } 
                    // FileMode.Append creates the log file if it is missing and adds each entry
                    // after the existing ones.
                    using (FileStream fs = new FileStream((desktop + "\\图片加速错误日志.txt"), FileMode.Append))
                    {
                        string ss = System.DateTime.Now + "错误详情\r\n";
                        // The 999 code is recognised only here, after desktop.txt was read and the
                        // log opened; if either of those throws, the catch below leaves status at
                        // 1.
                        if (error == "999")
                        {
                            status = 999;
                            error = "上传失败，空间已满，请尽快扩容";
                        }
                        ss += error;
                        ss += "\r\n";
                        // message is replaced by the log path, a separator and the logged text, so
                        // the caller learns where the error was written.
                        message = (desktop + "\\图片加速错误日志.txt"+"------"+ss);
                        //开始写入
                        byte[] data = System.Text.Encoding.Default.GetBytes(ss);
                        //开始写入
                        fs.Write(data, 0, data.Length);
                        //清空缓冲区、关闭流
                        fs.Flush();
                        fs.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Logging errors are not rethrown; message then holds the exception's text
                    // instead of the service error.
                    message = ex.Message;
                }
            }
            return status;
        }
        /// <summary>
        /// Uploads like uploadFile but skips the URL request. It returns the object key on success
        /// (folder/file, or just the file when folderName is empty) and an empty string on failure.
        /// </summary>
        public static string uploadFileNoGetUrl(string acckey, string seckey, string bucketName, string fullPath, string fileName, string folderName)
        {
            string keyName=string.Empty;
            if (string.IsNullOrEmpty(folderName)) keyName = fileName; else keyName = folderName + "/" + fileName;

            Parameters param=new Parameters();
            param.set("acccessKey", acckey);
            param.set("secretKey", seckey);
            param.set("bucketName", bucketName);
            param.set("fileName", fileName);
            if (!string.IsNullOrEmpty(folderName))
            {
                param.set("folder", folderName);
            }
            else
            {
                param.set("folder", "/");
            }
            bool flag = JSONResult.upload(param.ToString(URL_UPLOAD_FILE), fullPath);
            if (flag)
            {
                return keyName;
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// An empty or null parentFolder is sent as "/"; both names go unchanged under oldfileName
        /// and newfileName.
        /// </summary>
        public static bool fileRename(string acckey, string seckey, string bucketName, string oldFileName, string newFileName, string parentFolder)
        {
            Parameters param = new Parameters();
            param.set("accessKey", acckey);
            param.set("secretKey", seckey);
            param.set("bucketName", bucketName);
            param.set("oldfileName", oldFileName);
            param.set("newfileName", newFileName);
            if(!string.IsNullOrEmpty(parentFolder))
            {
                param.set("fileNamePrefix", parentFolder);
            }
            else{
                param.set("fileNamePrefix", "/");
            }
            return JSONResult.postReturnBoolean(URL_RENAME_FILE, param.ToString());
        }
        /// <summary>
        /// Sends the same fields as fileRename, with the folder names under the oldfileName and
        /// newfileName keys; only the endpoint differs.
        /// </summary>
        public static bool folderRename(string acckey, string seckey, string bucketName, string oldFolderName, string newFolderName, string parentFolder)
        {
            Parameters param = new Parameters();
            param.set("accessKey", acckey);
            param.set("secretKey", seckey);
            param.set("bucketName", bucketName);
            param.set("oldfileName", oldFolderName);
            param.set("newfileName", newFolderName);
            if (!string.IsNullOrEmpty(parentFolder))
            {
                param.set("fileNamePrefix", parentFolder);
            }
            else
            {
                param.set("fileNamePrefix", "/");
            }
            return JSONResult.postReturnBoolean(URL_RENAME_FOLDER, param.ToString());
        }
        /// <summary>
        /// Asks the service for the object's URL but reports only whether the reply's result was
        /// "0"; getfileUrlString below returns the URL itself.
        /// </summary>
        public static bool getfileUrl(string acckey, string seckey, string bucketName, string keyName)
        {
            Parameters param = new Parameters();
            param.set("acccessKey", acckey);
            param.set("secretKey", seckey);
            param.set("bucketName", bucketName);
            param.set("keyName", keyName);
            return JSONResult.postReturnBoolean(URL_GET_FILE_URL, param.ToString());
        }
        /// <summary>
        /// Sends the same request as getfileUrl and returns the url field of a "0" reply, otherwise
        /// an empty string.
        /// </summary>
        public static string getfileUrlString(string acckey, string seckey, string bucketName, string keyName)
        {
            Parameters param = new Parameters();
            param.set("acccessKey", acckey);
            param.set("secretKey", seckey);
            param.set("bucketName", bucketName);
            param.set("keyName", keyName);
            return JSONResult.postReturnUrl(URL_GET_FILE_URL, param.ToString());
        }
        /// <summary>
        /// status is sent as the given string; success is a "0" result, as with the other boolean
        /// calls.
        /// </summary>
        public static bool sendMail(string acckey, string seckey, string username, string status)
        {
            Parameters param = new Parameters();
            param.set("accessKey", acckey);
            param.set("secretKey", seckey);
            param.set("username", username);
            param.set("status", status);
            return JSONResult.postReturnBoolean(URL_SEND_EMAIL, param.ToString());
        }

        /// <summary>
        /// Each character is drawn from 26 lowercase letters and 10 digits, so random(6) yields one
        /// of 36^6 (about 2.2 billion) strings. A length of 0 or less returns an empty string.
        /// </summary>
        public static string random(int length)
        {
            Random rd = new Random();
            string chs = "abcdefghijklmnopqrstuvwxyz0123456789";
            StringBuilder ret = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                ret.Append(chs[rd.Next(chs.Length)]);
            }
            return ret.ToString();
        }
        public static string randomName(params string[] randomSeeds)
        {
            try
            {
                string prefix = "site";
                // Null or empty seeds are skipped; the first non-empty one wins and later ones are
                // ignored.
                if (randomSeeds != null && randomSeeds.Length > 0 )
                {
                    foreach (string str in randomSeeds)
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            prefix = str;
                            break;
                        }
                    }
                }
                System.Text.RegularExpressions.Regex reg1 = new System.Text.RegularExpressions.Regex(@"[^a-zA-Z0-9\.]+");
                prefix = reg1.Replace(prefix, "");
                prefix = prefix.Replace("www.", "");
                // Only the part after the last dot is cut, so "a.b.c" keeps "a.b". A dot at index
                // 0 is left in place because the test is > 0.
                if (prefix.LastIndexOf('.') > 0) prefix = prefix.Substring(0, prefix.LastIndexOf('.'));
                prefix = prefix.Replace(" ", "");
                // Cleaning can empty a seed such as "***", so the default is applied again here.
                if (string.IsNullOrEmpty(prefix))
                {
                    prefix = "site";
                }
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^\d");
                // A name starting with a digit gets an "s" in front, so "9lives" becomes
                // "s9lives".
                if (reg.IsMatch(prefix))
                {
                    prefix = "s" + prefix;
                }
                return "1|" + prefix + "-" + random(6);
            }
            catch (Exception ex)
            {
                return "0|" + ex.Message;
            }

        }
        /// <summary>
        /// Returns "1|" plus the created bucket name, or "0|" plus a reason or exception message.
        /// The prefix is cleaned the same way as in randomName, and the keys are checked first so
        /// that no bucket is attempted with keys the service rejects.
        /// </summary>
        public static string randomNameWithCreate(string acckey, string seckey, params string[] randomSeeds)
        {
            try
            {
                if (CloudUtil.checkUser(acckey, seckey))
                {
                    string prefix = "site";
                    if (randomSeeds != null && randomSeeds.Length > 0 )
                    {
                        foreach (string str in randomSeeds)
                        {
                            if (!string.IsNullOrEmpty(str))
                            {
                                prefix = str;
                                break;
                            }
                        }
                    }
                    System.Text.RegularExpressions.Regex reg1 = new System.Text.RegularExpressions.Regex(@"[^a-zA-Z0-9\.]+");
                    prefix = reg1.Replace(prefix, "");
                    prefix = prefix.Replace("www.", "");
                    if (prefix.LastIndexOf('.') > 0) prefix = prefix.Substring(0, prefix.LastIndexOf('.'));
                    prefix = prefix.Replace(" ", "");
                    if (string.IsNullOrEmpty(prefix))
                    {
                        prefix = "site";
                    }
                    System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^\d");
                    if (reg.IsMatch(prefix))
                    {
                        prefix = "s" + prefix;
                    }
                    string bucketName = null;
                    int cnt = 0;
                    // Each pass makes a fresh random suffix and calls createBucket. cnt allows at
                    // most two creation attempts: passes 1 and 2 try, and the third pass returns
                    // before trying.
                    do
                    {
                        bucketName = (prefix + "-" + random(6));
                        // Lowercased so the returned name matches what createBucket sends.
                        bucketName = bucketName.ToLower();
                        cnt++;
                        if (cnt > 2)
                        {
                            // Neither try created it.
                            return "0|创建存储空间失败";
                        }
                    }
                    while (!CloudUtil.createBucket(acckey, seckey, bucketName));
                    return "1|" + bucketName;
                }
                else return "0|您的登录信息有误";
            }
            catch (Exception ex)
            {
                // Any exception is returned as a "0|" string instead of being thrown.
                return "0|" + ex.Message;
            }
        }
        /// <summary>
        /// Needs no keys; returns the raw reply text, or an empty string when the request fails.
        /// </summary>
        public static string refreshUrl(string url)
        {
            Parameters param = new Parameters();
            param.set("refreshUrl", url);
            return HttpUtil.doPostWithResult(URL_REFRESH, param.ToString());
        }
        /// <summary>
        /// Returns the reply's detail whatever the result is, like checkBucketAcl.
        /// </summary>
        public static string getBindDomain(string acckey, string seckey, string bucketName)
        {
            Parameters param = new Parameters();
            param.set("accessKey", acckey);
            param.set("secretKey", seckey);
            param.set("bucketName", bucketName);
            return JSONResult.postReturnDetail(URL_GET_Host, param.ToString());
        }
        /// <summary>
        /// Finds this machine's public address by fetching a fixed web page and taking the first
        /// text in it shaped like an IPv4 address (octets 0 to 255, the last one 1 to 255).
        /// </summary>
        public static string GetIP()
        {
            // This default is returned when the request or the reading fails, since the empty
            // catch swallows every exception.
            string ip = "127.0.0.1";
            try
            {
                System.Net.WebRequest request = System.Net.WebRequest.Create("http://ip.qq.com/");
                // Timeout in milliseconds, so 10 seconds.
                request.Timeout = 10000;
                using (System.Net.WebResponse response = request.GetResponse())
                {
                    Stream responseStream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(responseStream, Encoding.Default);
                    string html = reader.ReadToEnd();
                    System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"((25[0-5]|2[0-4]\d|1\d\d|[1-9]\d|\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]\d|[1-9])", System.Text.RegularExpressions.RegexOptions.None);
                    System.Text.RegularExpressions.Match match = reg.Match(html);
                    // If the page holds no such address, the failed match's value is an empty
                    // string, and that is returned instead of the default.
                    ip = match.Groups[0].Value;
                    responseStream.Close();
                    reader.Close();
                }
            }
            catch (Exception)
            {
            }
            return ip;
        }
        /// <summary>
        /// These are instance fields, unlike the static URLs below, so reading them needs a
        /// CloudUtil object.
        /// </summary>
        public readonly string URL_GET_PRICE = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/sumPrice";
        public readonly string URL_GET_yIP = "203.0.113.22";
        public readonly string URL_GET_zIP = "www.hosting-portal.example";
        public readonly string URL_GET_PROCESSORDER = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/processOrder";
        public readonly string URL_GET_USERINFO = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/userInfo";
        public readonly string URL_GET_ModEmail = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/updateEmail";
        public readonly string URL_GET_DelBUCKET = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/fastDeleteBucket";
        public readonly string URL_GET_BUYTRANSFER = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/WeChatPayment";
        /// <summary>
        /// Static endpoint URLs, one per service operation; the methods above post to these.
        /// </summary>
        public static readonly string URL_ALL_FILE = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/getAllFile";
        public static readonly string URL_GET_KEY = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/getUserKeys";
        public static readonly string URL_CHECK_KEY = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/checkKey";
        public static readonly string URL_IS_BUCKET_EXITS = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/isBucketExit";
        public static readonly string URL_CHECK_BUCKET_ACL = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/checkBucketAcl";
        public static readonly string URL_CHECK_DOMAIN_BIND = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/getymbucket";
        public static readonly string URL_CREATE_FOLDER = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/createFolder";
        public static readonly string URL_CREATE_BUCKET_NEW = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/createBucketNew";
        public static readonly string URL_GET_BUCKETS = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/bucketList";
        public static readonly string URL_GET_FOLDERS = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/fileList";
        public static readonly string URL_GET_USER_QUOTA = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/getUserQuota";
        public static readonly string URL_WEB_BACKUP = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/webBackup";
        public static readonly string URL_UPLOAD_FILE = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/uploadfile";
        public static readonly string URL_RENAME_FOLDER = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/renamefloder";
        public static readonly string URL_RENAME_FILE = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/renamefile";
        public static readonly string URL_GET_FILE_URL = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/getFileUrl";
        public static readonly string URL_GET_ALL_FILE_URL = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/getAllFileUrl";
        public static readonly string URL_SEND_EMAIL = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/sendEmail";
        public static readonly string URL_DELETE_FILE = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/deleteFile";
        public static readonly string URL_DELETE_FOLDER = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/deletefloder";
        public static readonly string URL_DELETE_BUCKET = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/deletebucket";
        public static readonly string URL_REFRESH = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/refreshUrl";
        public static readonly string URL_GET_Host = "http://cloudstorageapi.cdn-storage.example/api/cloudstorage/getHostString";
    }
}
