/*
 * Two thin subclasses of SiteRestore that add only a constructor; each takes path before name and
 * passes them to the base in the order name, path.
 */
namespace SelviTia
{
    /// <summary>
    /// 还原Apache、Nginx站点目录（从备份zip）：站点还原窗口作用于给定目录
    /// </summary>
    public class RestoreApacheSite : SiteRestore
    {
        public RestoreApacheSite(string path, string name) : base(name, path)
        {
        }
    }

    /// <summary>
    /// 还原Tomcat项目目录（从备份zip）
    /// </summary>
    public class RestoreForm : SiteRestore
    {
        public RestoreForm(string path, string name) : base(name, path)
        {
        }
    }
}
