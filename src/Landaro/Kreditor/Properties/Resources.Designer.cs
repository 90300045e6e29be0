// The strongly typed resources of Landaro.Kreditor.Properties: the images its forms read, from Resources.resx beside
// this file (blank placeholder pictures under the names the code uses).
namespace Landaro.Kreditor.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("Landaro.Kreditor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap get_data_16x16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("get_data_16x16", resourceCulture); }
        }
    }
}
