namespace SelviTia.Properties
{
    /// <summary>
    /// Strongly-typed access to Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("SelviTia.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap logo2_01
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("logo2_01", resourceCulture); }
        }

        internal static System.Drawing.Bitmap logo2_11
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("logo2_11", resourceCulture); }
        }

        internal static System.Drawing.Bitmap logo2_22
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("logo2_22", resourceCulture); }
        }

        internal static System.Drawing.Bitmap logo2_31
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("logo2_31", resourceCulture); }
        }

        internal static System.Drawing.Bitmap logo2_62
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("logo2_62", resourceCulture); }
        }
    }
}
