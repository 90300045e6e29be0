// The strongly typed resources of Landaro.Plugin.Properties: the images its forms read, from Resources.resx beside
// this file (blank placeholder pictures under the names the code uses).
namespace Landaro.Plugin.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("Landaro.Plugin.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap Cancel
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Cancel", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Save
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Save", resourceCulture); }
        }
    }
}
