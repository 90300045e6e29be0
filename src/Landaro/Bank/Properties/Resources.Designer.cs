// The strongly typed resources of Landaro.Bank.Properties: the images its forms read, from Resources.resx beside
// this file (blank placeholder pictures under the names the code uses).
namespace Landaro.Bank.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("Landaro.Bank.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap Add
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Add", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Orange_20x20_1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Orange_20x20_1", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Orange_20x20_2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Orange_20x20_2", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Orange_20x20_3
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Orange_20x20_3", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Orange_20x20_4
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Orange_20x20_4", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Orange_20x20_5
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Orange_20x20_5", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Orange_20x20_6
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Orange_20x20_6", resourceCulture); }
        }
    }
}
