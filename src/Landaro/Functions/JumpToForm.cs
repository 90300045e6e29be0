using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.Functions
{
    /// <summary>
    /// Opens a register from a line of another screen (the product catalogue on a product number,
    /// the chart of accounts on an account number), as a window of the main form.
    /// </summary>
    public static class JumpToForm
    {
        private static Form MainForm => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsMdiContainer);

        internal static void ShowInMain(Form f, string text)
        {
            f.Text = text;
            f.Tag = tools.UnikFormStamp();
            f.MdiParent = MainForm;
            f.StartPosition = FormStartPosition.Manual;
            f.Top = 0;
            f.Left = 0;
            f.Show();
        }

        public static void ProductCatalogue(int _importDef, active_status _show_on_list = active_status.both, string user_hovedvare_productnr_special_number = "", bool programal_clear_filter = true)
        {
            ShowInMain(new Landaro.Vare.FormProductCatalog(_importDef, _show_on_list, user_hovedvare_productnr_special_number, programal_clear_filter), "(LAGER) Varekartotek");
        }

        public static void ChartOfAccountsCatalogue(string _finans_no)
        {
            NorraRix.ChartOfAccounts f = new NorraRix.ChartOfAccounts();
            ShowInMain(f, "Kontoplan");
            f.Active_Records(_finans_no);
        }
    }
}
