/*
 * Gathers the endpoint addresses that a client uses to reach a cloud storage HTTP API and two
 * related services; the class holds no logic. Eight are readonly instance fields, so code needs a
 * CloudUtil1 object to read them, while the rest are static readonly and are read through the
 * type. Most entries share one host, port and base path and differ only in the final action
 * segment. Moving that service therefore means editing every such line.
 */
using System.Net.NetworkInformation;
using Newtonsoft.Json.Linq;
using System.ServiceProcess;
using System.DirectoryServices;
using System.Net.Mail;


namespace Commons.Cloud
{
    public class CloudUtil1
    {
        /// <summary>
        /// These instance entries are named for price totals, order processing, user info, email
        /// change and bucket deletion, and each holds a full address with its scheme.
        /// </summary>
        public readonly string URL_GET_PRICE = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/sumPrice";
        public readonly string URL_GET_PROCESSORDER = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/processOrder";
        public readonly string URL_GET_USERINFO = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/userInfo";
        public readonly string URL_GET_ModEmail = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/updateEmail";
        public readonly string URL_GET_DelBUCKET = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/fastDeleteBucket";
        /// <summary>
        /// Unlike the entries above, this value and the two below carry no scheme, and the two
        /// below are bare hosts with no port or path. Callers must add whatever is missing before
        /// using any of them as a request address.
        /// </summary>
        public readonly string URL_GET_BUYTRANSFER = "192.168.103.212:8080/WeChatPayment";
        public readonly string URL_GET_yIP = "192.168.66.107";
        public readonly string URL_GET_zIP = "192.168.101.112";

        /// <summary>
        /// The static entries are named for file, folder and bucket actions, key and access checks,
        /// domain binding, quota, web backup, upload, rename, file links and email. All of them
        /// point at the same service base as the instance entries that carry a scheme.
        /// </summary>
        public static readonly string URL_ALL_FILE = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/getAllFile";
        public static readonly string URL_GET_KEY = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/getUserKeys";
        public static readonly string URL_CHECK_KEY = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/checkKey";
        public static readonly string URL_IS_BUCKET_EXITS = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/isBucketExit";
        public static readonly string URL_CHECK_BUCKET_ACL = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/checkBucketAcl";
        public static readonly string URL_CHECK_DOMAIN_BIND = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/getymbucket";
        public static readonly string URL_CREATE_FOLDER = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/createFolder";
        public static readonly string URL_CREATE_BUCKET_NEW = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/createBucketNew";
        public static readonly string URL_GET_BUCKETS = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/bucketList";
        public static readonly string URL_GET_FOLDERS = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/fileList";
        public static readonly string URL_GET_USER_QUOTA = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/getUserQuota";
        public static readonly string URL_WEB_BACKUP = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/webBackup";
        public static readonly string URL_UPLOAD_FILE = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/uploadfile";
        public static readonly string URL_RENAME_FOLDER = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/renamefloder";
        public static readonly string URL_RENAME_FILE = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/renamefile";
        public static readonly string URL_GET_FILE_URL = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/getFileUrl";
        public static readonly string URL_GET_ALL_FILE_URL = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/getAllFileUrl";
        public static readonly string URL_SEND_EMAIL = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/sendEmail";
        public static readonly string URL_DELETE_FILE = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/deleteFile";
        public static readonly string URL_DELETE_FOLDER = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/deletefloder";
        public static readonly string URL_DELETE_BUCKET = "http://192.168.66.107:8380/CloudStorageApi/prileto/cloudstorage/deletebucket";
    }
}
