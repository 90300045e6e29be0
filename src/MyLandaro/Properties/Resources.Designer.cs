// The strongly typed resources of MyLandaro.Properties: the images its forms read, from Resources.resx beside
// this file (blank placeholder pictures under the names the code uses).
namespace MyLandaro.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("MyLandaro.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap PowerOff
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PowerOff", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap PowerOff1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PowerOff1", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Refresh
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Refresh", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Refresh1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Refresh1", resourceCulture); }
        }
    }
}
