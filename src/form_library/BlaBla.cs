/*
 * Opens a VareImportLev form as a modal dialog and disposes it once closed.
 */
using System.Windows.Forms;

namespace form_library
{
    public static class BlaBla
    {
        public static void BlaBla_show()
        {
            using (VareImportLev slask = new VareImportLev())
            {
                slask.ShowDialog();
            }
        }
    }
}
