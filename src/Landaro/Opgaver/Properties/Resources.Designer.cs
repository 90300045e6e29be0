namespace Landaro.Opgaver.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    [DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    internal class Resources
    {
        private static System.Globalization.CultureInfo resourceCulture;
        private static System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static Bitmap _blank
        {
            get
            {
                object obj2 = ResourceManager.GetObject("_blank", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap book
        {
            get
            {
                object obj2 = ResourceManager.GetObject("book", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap change
        {
            get
            {
                object obj2 = ResourceManager.GetObject("change", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap Delete_16bit
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Delete_16bit", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap Move_16bit
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Move_16bit", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap move_blue_16bit
        {
            get
            {
                object obj2 = ResourceManager.GetObject("move_blue_16bit", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(Landaro.Opgaver.Properties.Resources.resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("Landaro.Opgaver.Properties.Resources", typeof(Resources).Assembly);
                    Landaro.Opgaver.Properties.Resources.resourceMan = manager;
                }
                return Landaro.Opgaver.Properties.Resources.resourceMan;
            }
        }

        internal static Bitmap web_help_icon
        {
            get
            {
                object obj2 = ResourceManager.GetObject("web_help_icon", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static global::System.Drawing.Bitmap popup
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("popup", resourceCulture); }
        }
    }
}
