/*
 * Maintenance and diagnostic handlers for a developer form. One handler asks for a date range and
 * removes offsets on closed posts of the single debtor typed into TbxOnlyThis. A static routine
 * recomputes each product's last sales and purchase dates with one SQL update. Other handlers dump
 * open forms and the form tracker into text boxes, and save, clear or show the memory log.
 * Database work goes through Entity Framework contexts built from EF_Tools.ChangeConnStr, and most
 * queries are filtered by GlobalVar.ActiveId.
 */
using Landaro.Utilities.EF;
using Landaro.Utilities;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Landaro.Functions;
using System.Data.SqlClient;
using System.Data.Entity;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.FormattedLinkLabel;
using Landaro.Utilities.Diagnostics;

using SelectFromToDates = GlobalFormLib.SelectFromToDates;
namespace Landaro
{
    public partial class DataBase_check : Form
    {
        private void ultraButton49_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the debtor whose number matches this text in the active company is
                // processed.
                string _KontoNummer = Convert.ToString(TbxOnlyThis.Text);

                SelectFromToDates _SelectFromToDates = new SelectFromToDates();
                // The dialog defaults to the range from the start of last month to today, with
                // both extra checkboxes hidden and unchecked.
                _SelectFromToDates.dtpListStartDate.DateTime = ToolLib.DatesClass.GetStartOfLastMonth();
                _SelectFromToDates.dtpListSlutDate.DateTime = DateTime.Today;
                _SelectFromToDates.cb_01.Visible = false;
                _SelectFromToDates.cb_01.Checked = false;
                _SelectFromToDates.cb_02.Visible = false;
                _SelectFromToDates.cb_02.Checked = false;

                _SelectFromToDates._thisMode = "thismonth";

                DateTime _ThisYearStart;
                // If GlobalVar.FromYear does not parse, TryParse leaves _ThisYearStart at
                // DateTime.MinValue.
                DateTime.TryParse(GlobalVar.FromYear, out _ThisYearStart);
                _SelectFromToDates.ThisFiscalYear_start = _ThisYearStart;

                DialogResult _idkResult = _SelectFromToDates.ShowDialog();
                if (_idkResult == DialogResult.OK)
                {
                    string caption = "Ophæv alle udligninger.";
                    // The confirmation shows the chosen range as dd.MM.yyyy, and only a Yes answer
                    // goes on to change data.
                    if (PromptMsg_doublecheck.yes_no(caption, "Er du sikker på du vil ophæve ALLE udligning i den angivet periode?" + Environment.NewLine + $@"({_SelectFromToDates.dtpListStartDate.DateTime.Date.ToString("dd.MM.yyyy")}-{_SelectFromToDates.dtpListSlutDate.DateTime.Date.ToString("dd.MM.yyyy")})") == DialogResult.Yes)
                    {
                        _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                        _runWaitForm.Show();
                        DateTime _startDate = _SelectFromToDates.dtpListStartDate.DateTime.Date;
                        // One day is added so the range's upper bound can be exclusive and still
                        // cover the whole last day: an end of 31.03 becomes a filter of Dato <
                        // 01.04 00:00.
                        DateTime _endDate = _SelectFromToDates.dtpListSlutDate.DateTime.Date.AddDays(1);
                        using (LandaroFinanceEntities _context = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                        {
                            _runWaitForm.SetLoaderText("Henter debitor.");
                            var CustomerItem = _context.Debitor.Where(w => w.Company == GlobalVar.ActiveId && w.DebitorNr == _KontoNummer).FirstOrDefault();
                            if (CustomerItem != null)
                            {
                                // The text is set only when it differs from the current text.
                                if (_runWaitForm.lWaitText1.Text != "Tjekker for poster.") _runWaitForm.SetLoaderText("Tjekker for poster.");

                                // Gruppe is read as an int; if it does not parse,
                                // _checkStdCustomer is 0.
                                Int32.TryParse(Convert.ToString(CustomerItem.Gruppe), out int _checkStdCustomer);
                                // Only closed posts dated inside the half-open range [_startDate,
                                // _endDate) are loaded.
                                var _Debpost = _context.Debpost.Where(w => w.Company == GlobalVar.ActiveId && w.KontoNr == CustomerItem.DebitorNr && w.Closed == true && w.Dato >= _startDate && w.Dato < _endDate).ToList();
                                // RemoveCustomerOffset runs only when at least one matching post
                                // exists, and it receives the same range and the wait form so it
                                // can report progress.
                                if (_Debpost.Count > 0)
                                {
                                    Landaro.Functions.FinancialOffsetClasses.RemoveCustomerOffset(_Debpost, _startDate, _endDate, CustomerItem.DebitorNr, _checkStdCustomer, _runWaitForm, false);
                                }
                            }
                        }
                        // If the debtor is not found or has no posts, the wait form is still
                        // closed here.
                        _runWaitForm.CloseWaitForm();
                        _runWaitForm.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();
                // The timestamp is made safe for a name by turning slashes and spaces into
                // underscores and dropping colons.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs BtnRemoveCustomerOffset_Click (#FULL)", ex, "");
            }
        }

        private void BtnMemoryOpenForms_Click(object sender, EventArgs e)
        {
            TbxMemoryOpenForms.Text = DumpOpenForms();

        }

        /// <summary>
        /// Builds a header with the open-form count and a timestamp, then one line per form in
        /// Application.OpenForms. Negative widths such as {f.Name,-25} left-align each value in a
        /// fixed column so the lines stay aligned.
        /// </summary>
        public static string DumpOpenForms()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine($"OpenForms count: {Application.OpenForms.Count}");
            sb.AppendLine($"Timestamp: {DateTime.Now}");
            sb.AppendLine(new string('-', 80));

            foreach (Form f in Application.OpenForms)
            {
                sb.AppendLine(
                    $"Name={f.Name,-25} " +
                    $"Type={f.GetType().Name,-30} " +
                    $"Disposed={f.IsDisposed,-5} " +
                    $"Visible={f.Visible,-5} " +
                    $"Handle={f.IsHandleCreated,-5} " +
                    $"MDI={f.IsMdiChild,-5}"
                );
            }

            sb.AppendLine(new string('-', 80));

            return sb.ToString();
        }

        private void BtnMemoryFormTracker_Click(object sender, EventArgs e)
        {
            TbxMemoryFormTracker.Text = FormTracker.Dump();
        }

        // Function to update the last sales and purchase dates on all Products 
        public static void UpdProductLastDates(bool activeOnly)
        {
            try
            {
                using (LandaroStdDirectoriesEntities _context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // A timeout of 0 lets this set-based update run as long as it needs.
                    _context.Database.CommandTimeout = 0;
                    // The CTE takes, for each item, the newest trans_date with line_action 0 as
                    // the sales date and with line_action 1 as the purchase date. The LEFT JOIN
                    // gives NULL dates to products with no transactions. ISNULL(...,'19000101')
                    // lets NULLs compare as equal, so only rows whose dates actually change are
                    // written. For example, a product with stored NULL and no transactions is
                    // skipped.
                    string _sql = @"
                    SET NOCOUNT ON;

                    ;WITH LastMovement AS
                    (
                        SELECT
                            item_number,
                            MAX(CASE WHEN line_action = 0 THEN trans_date END) AS LastSalesDate,
                            MAX(CASE WHEN line_action = 1 THEN trans_date END) AS LastPurchaseDate
                        FROM InvenTransactions
                        WHERE Company = @Company
                        GROUP BY item_number
                    )

                    UPDATE V
                    SET 
                        V.Sidstesalgsdato = LM.LastSalesDate,
                        V.Sidstekobsdato  = LM.LastPurchaseDate
                    FROM Vare V
                    LEFT JOIN LastMovement LM
                        ON LM.item_number = V.VareNr
                    WHERE V.Company = @Company
                    AND (@ActiveOnly = 0 OR V.is_active = 1)
                    AND (
                           ISNULL(V.Sidstesalgsdato,'19000101') <> ISNULL(LM.LastSalesDate,'19000101')
                        OR ISNULL(V.Sidstekobsdato ,'19000101') <> ISNULL(LM.LastPurchaseDate,'19000101')
                    );";

                    // When activeOnly is false, the @ActiveOnly = 0 test passes and every product
                    // of the company is considered; when true, only rows with is_active = 1 are
                    // considered.
                    _context.Database.ExecuteSqlCommand(_sql,
                        new SqlParameter("@Company", GlobalVar.ActiveId),
                        new SqlParameter("@ActiveOnly", activeOnly)
                    );
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so callers get no exception.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs UpdProductLastDates (#FULL)", ex, "");
            }
        }


        private void CbxDevLogMemory_CheckedChanged(object sender, EventArgs e)
        {
            // Each toggle of the checkbox saves the developer settings at once.
            SaveDeveloperSettings();
        }

        private void BtnLogMemoryReset_Click(object sender, EventArgs e)
        {
            // TRUNCATE empties the whole LandaroLogMemory table with no company filter, so it runs
            // only after OK.
            if (LandaroMessageBox.Show("Vil du slette ALLE poster i LandaroMemoryLog ?", "Slet LandaroMemoryLog", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                using (LandaroStdDirectoriesEntities _context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    _context.Database.ExecuteSqlCommand("TRUNCATE TABLE LandaroLogMemory");
                }
            }

        }

        private void BtnUpdLandaroMemoryLog_Click(object sender, EventArgs e)
        {
            using (LandaroStdDirectoriesEntities _context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // Entries for the active company are listed newest first.
                var _logMemory = _context.LandaroLogMemory
                    .Where(w => w.company == GlobalVar.ActiveId)
                    .OrderByDescending(ob => ob.logged_at)
                    .ToList();

                // The data source is cleared before the new list is bound, so the grid rebuilds
                // from the fresh query.
                GridLandaroMemoryLog.DataSource = null;
                GridLandaroMemoryLog.SetDataBinding(_logMemory, "");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, before the base form
            // releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
