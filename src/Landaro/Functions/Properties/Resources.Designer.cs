// The strongly typed resources of Landaro.Functions.Properties: the images its forms read, from Resources.resx beside
// this file (blank placeholder pictures under the names the code uses).
namespace Landaro.Functions.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("Landaro.Functions.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap ArrowGrey_L
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ArrowGrey_L", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ArrowGrey_R
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ArrowGrey_R", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Cancel
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Cancel", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap DeleteRed
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DeleteRed", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Delete_16bit
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Delete_16bit", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Edit
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Edit", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Export_L
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Export_L", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Import_R
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Import_R", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Save
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Save", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap book
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("book", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap icon_error_message_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_error_message_16", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap icon_mandatory_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_mandatory_16", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap move_blue_16bit
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("move_blue_16bit", resourceCulture); }
        }
    }
}
