using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Landaro.Vare.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Landaro.Vare.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap Add
        {
            get { return GetBitmap("Add"); }
        }

        internal static Bitmap btn_blue_120_40
        {
            get { return GetBitmap("btn_blue_120_40"); }
        }

        internal static Bitmap Cancel
        {
            get { return GetBitmap("Cancel"); }
        }

        internal static Bitmap DeleteRed
        {
            get { return GetBitmap("DeleteRed"); }
        }

        internal static Bitmap Edit
        {
            get { return GetBitmap("Edit"); }
        }

        internal static Bitmap Export_L
        {
            get { return GetBitmap("Export_L"); }
        }

        internal static Bitmap First
        {
            get { return GetBitmap("First"); }
        }

        internal static Bitmap Import_R
        {
            get { return GetBitmap("Import_R"); }
        }

        internal static Bitmap Last
        {
            get { return GetBitmap("Last"); }
        }

        internal static Bitmap Move_16bit
        {
            get { return GetBitmap("Move_16bit"); }
        }

        internal static Bitmap Next
        {
            get { return GetBitmap("Next"); }
        }

        internal static Bitmap popup_dialog
        {
            get { return GetBitmap("popup_dialog"); }
        }

        internal static Bitmap Preivous
        {
            get { return GetBitmap("Preivous"); }
        }

        internal static Bitmap Save
        {
            get { return GetBitmap("Save"); }
        }

        private static Bitmap GetBitmap(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, resourceCulture);
        }
            internal static global::System.Drawing.Bitmap excel
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("excel", resourceCulture); }
        }
    }
}
