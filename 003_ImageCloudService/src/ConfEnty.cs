namespace ImageCloudService
{
    /// <summary>
    /// One accelerated site: its bucket and its folder (matched exactly against backup.xml WebSite@path).
    /// </summary>
    public class ConfEnty
    {
        public string BucketName;
        public string ImagePath;
    }

    /// <summary>
    /// The image filter: true for a path or bare file name that is uploaded.
    /// </summary>
    public delegate bool Compiled(string path);
}
