// The strongly typed resources of TouchKeyBoard.Properties: the images its forms read, from Resources.resx beside
// this file (blank placeholder pictures under the names the code uses).
namespace TouchKeyBoard.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("TouchKeyBoard.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap Archive
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Archive", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Key110
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Key110", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Key140x140
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Key140x140", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Key55
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Key55", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Key70x140
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Key70x140", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Key70x70px
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Key70x70px", resourceCulture); }
        }
    }
}
