/*
 * Loads icons embedded as manifest resources and hands them out as bitmaps cached per group and
 * size. GetBitmap fills an empty cache slot by calling GetIcon, which resolves the resource
 * relative to a chosen form type's namespace, then keeps the bitmap and disposes the icon. Cached
 * bitmaps stay owned here and are released only through Dispose.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;

namespace MenuToolLib
{
    public class IconManager : IDisposable
    {
        private static readonly int iconGroupCount = 17;
        private static readonly int iconSizeCount = 17;
        private static readonly string iconFolderName = "Icons";
        public const int baseSize = 16;
        private System.Windows.Forms.Form owningForm = null;
        private Bitmap[,] bitmaps = new Bitmap[iconGroupCount, iconSizeCount];
        public IconManager(System.Windows.Forms.Form form)
        {
            owningForm = form;
        }

        private Icon GetIcon(IconGroup iconGroup, IconSize iconSize)
        {
            Icon result = null;

            Type formType = null;
            System.IO.Stream manifestResourceStream = new MemoryStream();
            // The enum's numeric value serves as the pixel size in the resource name, e.g. group X
            // with size 32 gives Icons.X32.ico.
            int pictureSize = (int)iconSize;
            string iconName = string.Format("{0}.ico", pictureSize);
            String rootPath = String.Format("{0}.{1}{2}", iconFolderName, iconGroup.ToString(), iconName); ;

            try
            {
                // Prefers the type of an open form with a fixed name; if several match the last
                // wins, and errors while walking open forms are swallowed.
                foreach (System.Windows.Forms.Form frm in System.Windows.Forms.Application.OpenForms)
                {
                    if (frm.Name == "GolfSuiteMenu")
                    {
                        formType = frm.GetType();
                    }
                }
            }
            catch
            {
            }
            if (formType == null)
            {
                formType = owningForm.GetType();
            }

            manifestResourceStream = formType.Module.Assembly.GetManifestResourceStream(formType, rootPath);
            if (manifestResourceStream != null)
            {
                result = new Icon(manifestResourceStream);
                manifestResourceStream.Close();
            }
            return result;
        }
        public Bitmap GetBitmap(IconGroup iconGroup, IconSize iconSize)
        {
            // The group's numeric value is the row index directly, so it must stay below
            // iconGroupCount.
            int ig = (int)iconGroup;
            // Maps size to a slot by its position among the IconSize values, so each size gets
            // its own slot. At most iconSizeCount values fit, or the index is out of range.
            int isz = Array.IndexOf(Enum.GetValues(typeof(IconSize)), iconSize);
            // A slot stays null when the resource is missing, so later calls search again.
            if (bitmaps[ig, isz] == null)
            {
                Icon icon = GetIcon(iconGroup, iconSize);
                if (icon != null)
                {
                    bitmaps[ig, isz] = icon.ToBitmap();
                    icon.Dispose();
                }
            }
            return bitmaps[ig, isz];
        }
        /// <summary>
        /// Explicit implementation: callers must cast to IDisposable to free the bitmaps.
        /// </summary>
        void IDisposable.Dispose()
        {
            for (int ig = 0; ig < iconGroupCount; ig++)
            {
                for (int isz = 0; isz < iconSizeCount; isz++)
                {
                    if (bitmaps[ig, isz] != null)
                    {
                        bitmaps[ig, isz].Dispose();
                        bitmaps[ig, isz] = null;
                    }
                }
            }
        }
    }
}
