/*
 * Loads icons embedded as manifest resources and caches them as bitmaps by icon group and size.
 * GetBitmap checks its cache and, on a miss, calls GetIcon. GetIcon builds the resource name and
 * resolves it against the type of the open form named by GlobalCacheMenu, falling back to the
 * owning form. Cached bitmaps live until Dispose frees them, and Dispose is reachable only through
 * IDisposable.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.IO;

namespace MenuToolLib
{
    public class MenuManager : IDisposable
    {
        public const int baseSize = 16;
        static readonly int menuIconGroupCount = 22;
        static readonly int menuIconSizeCount = 22;
        static readonly string menuIconFolderName = "MenuIcons";
        Form owningForm = null;
        /// <summary>
        /// Filled lazily by GetBitmap. A slot stays null while its resource is missing, so every
        /// request for it retries the lookup.
        /// </summary>
        Bitmap[,] bitmaps = new Bitmap[menuIconGroupCount, menuIconSizeCount];

        public MenuManager(Form form)
        {
            owningForm = form;
        }

        Icon GetIcon(MenuIconGroup MenuIconGroup, MenuIconSize MenuIconSize)
        {
            int indexI = (int)MenuIconGroup;
            int indexJ = ((int)MenuIconSize / baseSize) - 1;
            Icon icon = null;
            Type type = null;
            Stream s = new MemoryStream();

            int Size = (int)MenuIconSize;
            string size = string.Format("{0}.ico", Size);
            // With Add and Large this gives MenuIcons.Add32.ico.
            string resourceName = string.Format("{0}.{1}{2}", menuIconFolderName, MenuIconGroup.ToString(), size);

            try
            {
                // If several open forms match, the last one's type wins. Any exception during the
                // scan is swallowed, and the owning form is used instead.
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Name == GlobalCacheMenu.Instance._thisMainForm)
                    {
                        type = f.GetType();
                    }
                }
            
            }
            catch { }

            if (type == null)
            {
                type = owningForm.GetType();
            }
            // The name is resolved relative to the type's namespace. A missing resource yields a
            // null stream and so a null icon.
            s = type.Module.Assembly.GetManifestResourceStream(type, resourceName);

            if (s != null) icon = new Icon(s);
            if (s != null) s.Close();

            return icon;
        }

        /// <summary>
        /// The bitmap stays owned by this manager and is disposed with it, so callers must not
        /// dispose it. The second index is the position of the size among the MenuIconSize
        /// values, so Small (16) maps to 0 and each larger size gets its own slot.
        /// </summary>
        public Bitmap GetBitmap(MenuIconGroup MenuIconGroup, MenuIconSize MenuIconSize)
        {
            int indexI = (int)MenuIconGroup;
            int indexJ = Array.IndexOf(Enum.GetValues(typeof(MenuIconSize)), MenuIconSize);
            if (bitmaps[indexI, indexJ] == null)
            {
                Icon icon = GetIcon(MenuIconGroup, MenuIconSize);
                if (icon != null)
                {
                    bitmaps[indexI, indexJ] = icon.ToBitmap();
                    // ToBitmap makes a separate bitmap, so the icon can be freed at once.
                    icon.Dispose();
                }

            }
            return bitmaps[indexI, indexJ];

        }

        /// <summary>
        /// This is an explicit implementation, so callers must hold the manager as IDisposable (or
        /// use a using block) to reach it.
        /// </summary>
        void IDisposable.Dispose()
        {
            for (int i = 0; i < menuIconGroupCount; i++)
            {
                for (int j = 0; j < menuIconSizeCount; j++)
                {
                    if (bitmaps[i, j] != null)
                    {
                        bitmaps[i, j].Dispose();
                        bitmaps[i, j] = null;
                    }
                }
            }
        }
    }
}
