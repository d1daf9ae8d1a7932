using System;
using System.IO;
using System.Text.RegularExpressions;

namespace ImageCloudService
{
    public class Default
    {
        /// <summary>
        /// The program's folder, ending with a separator: backup.xml, bind.txt and waitUpload.txt are here.
        /// </summary>
        public static string BASEPATH = AppDomain.CurrentDomain.BaseDirectory;
        public static string ACCESSKEY;
        public static string SECRETKEY;
        /// <summary>
        /// Extensions of the pictures that are uploaded and redirected.
        /// </summary>
        public const string IMAGES = "jpg|jpeg|png|gif|bmp";
        public static readonly Regex IMAGEFILTER = new Regex(@"\.(" + IMAGES + ")$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Reads the keys from bind.txt, the binding the panel saves: "orderId;signs;accessKey;secretKey".
        /// </summary>
        public static void readBind()
        {
            string[] bind = File.ReadAllText(BASEPATH + "bind.txt").Trim().Split(';');
            ACCESSKEY = bind[2];
            SECRETKEY = bind[3];
        }
    }
}
