/*
 * Shows the VareImportLev form as a modal dialog, then disposes it once the user closes it.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using Landaro.VareImportLev;
using Landaro.ImportDef.Classes;

namespace Landaro.Vare
{
    public static class BlaBla
    {
        public static void BlaBla_show()
        {
            VareImportLev blabla = new VareImportLev();
            blabla.ShowDialog();
            // ShowDialog does not dispose the form when it closes, so Dispose is called here to
            // free it.
            blabla.Dispose();
        }
    }
}
