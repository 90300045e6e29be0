// The strongly typed resources of NorraRix.Properties: the images its forms read, from Resources.resx beside
// this file (blank placeholder pictures under the names the code uses).
namespace NorraRix.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("NorraRix.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap Delete_16bit
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Delete_16bit", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Move_16bit
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Move_16bit", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap move_blue_16bit
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("move_blue_16bit", resourceCulture); }
        }
    }
}
