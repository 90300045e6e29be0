/*
 * Handles the work-order form's local-menu actions: importing work-order lines from a file into
 * the current temporary work order, and syncing work orders and registrations between this system
 * and the mobile and clocking apps. The import goes from the menu prompt to ImportWoLines, which
 * loads the company's import profile and reads the file into a DataTable. It validates one row,
 * clears the temporary lines, then builds one line per row and adds each to CurrentWo_TmpLines and
 * the grid's binding source. Each mobile sync logs in, syncs, logs out and refreshes the list. The
 * import and the mobile syncs share the _runWaitForm field to show progress text.
 */
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.ThirdParty;
using Landaro.ThirdParty.LandaroKomOgGaa;
using Landaro.ThirdParty.LandaroMobile;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.EInvoice;
using Landaro.Utilities.Loader;
using FastReport;
using FastReport.Export.Pdf;
using static Landaro.Utilities.ProductEnities;
using GlobalFormLib;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using ColumnSettings = Landaro.GemDocuments.ColumnSettings;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        #region Local functions

        /// <summary>
        /// Starts the bulk app-to-system sync only when the mobile app is enabled and its provider
        /// is "arkamobile", compared after ToLower; otherwise nothing happens.
        /// </summary>
        private void LocalMenu_MobilAppToLandaroAll()
        {
            try
            {
                // The IsNullOrEmpty test comes before ToLower so that a missing provider name does
                // not throw.
                if (Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Parameters.company_settings.mobil_app_provider) && Parameters.company_settings.mobil_app_provider.ToLower() == "arkamobile")
                {
                    mobil_app_to_landaro_all();
                }
            }
            catch (Exception Ex)
            {
                // The timestamp passed to the log has slashes and spaces replaced by underscores
                // and colons removed, so it can be used as a name fragment.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs local_menu_ItemClick (#mobil_app_to_landaro_all)", Ex, "");
            }
        }

        /// <summary>
        /// Does nothing unless the grid has an active row whose index is not -1;
        /// mobil_app_to_landaro_single relies on this check because it reads the active row itself.
        /// </summary>
        private void LocalMenu_MobilAppToLandaroSingle()
        {
            if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index != -1)
            {
                try
                {
                    // The document number is read here only for the popup text shown when syncing
                    // is turned off.
                    String BilagsNr = Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Value);
                    if (Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Parameters.company_settings.mobil_app_provider) && Parameters.company_settings.mobil_app_provider.ToLower() == "arkamobile")
                    {
                        // The per-order sync checkbox gates the pull; when it is unchecked the
                        // user gets a popup instead of a sync.
                        if (checkbox_sync_to_mobil.Checked)
                        {
                            mobil_app_to_landaro_single();
                        }
                        else
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Mobil App synkronisering", "Arbejdsordre er ikke sat til at skulle synkronisere med mobil App.", "Arbejdsordre: " + BilagsNr, "Arbejdsordre", new Size(300, 200));
                        }
                    }
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs local_menu_ItemClick (#mobil_app_to_landaro_single)", Ex, "");
                }
            }
        }

        /// <summary>
        /// Opens the file prompt only when a temporary work-order header is loaded. On OK, the
        /// prompt's file path is passed straight to ImportWoLines; on cancel nothing changes.
        /// </summary>
        private void LocalMenu_ImportLines()
        {
            if (CurrentWo_TmpHeader != null)
            {
                try
                {
                    PromptImportWoLines Prompt = new PromptImportWoLines();
                    if (Prompt.ShowDialog() == DialogResult.OK)
                    {
                        String FilePath = Prompt.TbxImportFile.Text;
                        ImportWoLines(FilePath);
                    }
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs Local_menu_ItemClick (#import_lines)", Ex, "");
                }
            }
        }

        private void Local_menu_Leave(object sender, EventArgs e)
        {

        }
        #endregion

        #region Import lines

        private void ImportWoLines(String FilePath)
        {
            if (CurrentWo_TmpHeader != null)
            {
                // The entity context lives for the whole import, including the line-creation loop.
                using (var DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    int ImportType = 12;
                    // Import type 12 picks this company's work-order line profile. If no profile
                    // exists, nothing is imported and the existing lines are kept.
                    Landaro.Utilities.EF.ImportDef ImportDef = DataContext.ImportDef
                        .Where(w => w.Company == GlobalVar.ActiveId && w.ImportType == ImportType)
                        .FirstOrDefault();
                    if (ImportDef != null)
                    {
                        // Profile settings are resolved from the profile id and the chosen file
                        // before the file data is built from them.
                        Landaro.GemDocuments.FilProfileSettings FilProfileSettings = ImportFunctions.FilProfileSettings(ImportDef.Id, FilePath);
                        // Columnsettings i brugerprofil
                        List<ColumnSettings> ColumnSettingsList = new List<ColumnSettings>();
                        // Build filedata beriget med informationer om kolonner
                        DataTable Dt = ImportFunctions.BuildFileData(FilePath, FilProfileSettings, ref ColumnSettingsList);
                        product_static_list DefaultProduct = ProductTools.GetStaticProduct(ImportDef.DefaultVareNr);
                        // Without a valid default product there is nothing to fall back on for
                        // unknown products, so the import stops before any line is created. The
                        // existing temporary lines are kept.
                        if (DefaultProduct == null) { return; }

                        // An empty file or a null column list ends the import without touching the
                        // current lines.
                        if (Dt.Rows.Count > 0 && ColumnSettingsList != null)
                        {
                            foreach (ColumnSettings Column in ColumnSettingsList)
                            {
                                if (Column.ToFeltNavn == "VareNr")
                                {
                                    if (Column.DataToColoumn)
                                    {
                                        string FixedProductNumber = Column.FromFeltNavn;
                                    }
                                }
                            }

                            #region Validering
                            int PageSize = 1000;
                            int rows = Dt.Rows.Count;
                            int pageCount = (int)Math.Floor((double)(rows / PageSize));
                            int rowCount = 0;
                            // Picks which row is validated: index 1 when the file has more than
                            // one row, otherwise index 0. For example, with 5 rows Dt.Rows[1] is
                            // checked, and with a single row Dt.Rows[0] is.
                            if (rows > 1) { rowCount = 1; }

                            List<MsgList> MsgList = null;
                            // Only this one row is validated, against "VareNr" as the product
                            // field; messages come back through MsgList by ref. If validation
                            // fails, the import ends here.
                            if (Dt.Rows.Count > 0 && ImportFunctions.WorkOrderLines_ValidateFileProfil(Dt.Rows[rowCount], ImportDef, ColumnSettingsList, FilePath, true, "", "VareNr", ref MsgList))
                            {
                                // Work-order and sales settings are reloaded for the active
                                // company and current user before any line is built.
                                workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                                // Runs only after validation has passed, so every earlier exit
                                // leaves the existing temporary lines as they are.
                                RemoveTmpLine(true);

                                // The try/finally closes and disposes the wait form even if
                                // building a line throws.
                                _runWaitForm = new WaitFormSmall();
                                _runWaitForm.Show();
                                try
                                {
                                int i = 1;
                                foreach (DataRow row in Dt.Rows)
                                {
                                    // Post-increment makes the first row show as 1; for example,
                                    // the third of 10 rows shows "Oprettet linje 3/10".
                                    _runWaitForm.SetLoaderText("Oprettet linje " + i++.ToString() + "/" + Dt.Rows.Count.ToString());
                                    OPGLIN_TMP Line = new OPGLIN_TMP();
                                    Line.LinieType = 1;
                                    // Column A holds the customer's product number and column B
                                    // the quantity, by position rather than through the column
                                    // settings.
                                    String InputProductNr = Convert.ToString(row["A"]);
                                    String ProductNr = InputProductNr;
                                    // Only an underscore after at least one character triggers the
                                    // rewrite. "4711_B" becomes "20-4711", while "_4711" and
                                    // "4711" are looked up unchanged.
                                    if (InputProductNr.IndexOf("_") > 0)
                                    {
                                        ProductNr = "20-" + InputProductNr.Substring(0, InputProductNr.IndexOf("_"));
                                    }
                                    // An unknown product falls back to the default product, and
                                    // the description keeps both the derived number and the
                                    // customer's original number so the line can be corrected
                                    // later.
                                    product_static_list _Product = ProductTools.GetStaticProduct(ProductNr);
                                    if (_Product != null)
                                    {
                                        Line.VareNr = _Product.VareNr;
                                    }
                                    else
                                    {
                                        Line.VareNr = DefaultProduct.VareNr;
                                        Line.Betegnelse = "Produkt " + ProductNr + " findes ikke." + Environment.NewLine + "Kundens produktnummer " + InputProductNr + ".";
                                    }

                                    decimal Thousand = 0M;
                                    // A quantity that fails to parse under the current culture, or
                                    // parses as zero, becomes 1. For example, "abc" and "0" both
                                    // give 1, while a negative value is kept.
                                    Decimal.TryParse(Convert.ToString(row["B"]), out Thousand);
                                    if (Thousand == 0.0M) { Thousand = 1.00M; }
                                    Line.Antal = Thousand;

                                    string ErrMsg = "";
                                    // Line is passed by ref, so the object stored below is
                                    // whatever CreateWorkOrderLine leaves in it.
                                    WoFunctions.CreateWorkOrderLine(CurrentWo_TmpHeader, ref Line, ref ErrMsg, true);
                                    // Each line is added both to the in-memory list and to the
                                    // binding source, and the grid is redrawn after every row.
                                    CurrentWo_TmpLines.Add(Line);

                                    bs_CurrentWo_Lines.Add(Line);
                                    GridLines.Refresh();
                                }
                                }
                                finally
                                {
                                    _runWaitForm.CloseWaitForm();
                                    _runWaitForm.Dispose();
                                }
                            }
                            #endregion Validering
                        }
                    }
                }
            }
        }

        #endregion

        #region Mobile App

        /// <summary>
        /// Runs login, bulk sync and logout one after another, each on a thread-pool task and each
        /// awaited. The Progress&lt;string&gt; is created on the UI thread, so its callback posts
        /// text back to that thread's wait form.
        /// </summary>
        private async void mobil_app_to_landaro_all()
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Opdater.. [ Mobil reg. ]..");

            var progress = new Progress<string>(progress_text =>
            {
                _runWaitForm.SetLoaderText(progress_text);
            });
            try
            {
                await Task.Run(() => LandaroMobileFunctions.ApiLogin(progress));
                await Task.Run(() => LandaroMobileFunctions.WorkOrderAppToLandaro_All(progress));
                await Task.Run(() => LandaroMobileFunctions.ApiLogout(progress));
                // The list refresh and the success text are reached only when all three calls
                // succeed; an exception skips them, is logged, and the finally still closes the
                // form.
                Refresh_wo_listview("localmenu mobil_app_to_landaro_all");

                _runWaitForm.SetLoaderText("Opdater.. Succesfuldt..  [ 'ok' ]");
            }
            catch (Exception Ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs mobil_app_to_landaro_all", Ex, "");
            }
            finally
            {
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Pulls app data for the loaded header's mobil_id; the active grid row supplies only the
        /// document number shown in the wait text. The three calls are not awaited and run on the
        /// calling thread in order.
        /// </summary>
        private async void mobil_app_to_landaro_single()
        {
            if (CurrentWo_TmpHeader != null)
            {
                // The wait form is reused unless it is missing or has been disposed.
                if (_runWaitForm == null || _runWaitForm.IsDisposed) { _runWaitForm = new WaitFormSmall(); }
                _runWaitForm.Show();
                String BilagsNr = Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Value);
                _runWaitForm.SetLoaderText("Opdater " + BilagsNr + " [ Mobil reg. ]..");

                var progress = new Progress<string>(progress_text =>
                {
                    _runWaitForm.SetLoaderText(progress_text);
                });

                LandaroMobileFunctions.ApiLogin(progress);
                LandaroMobileFunctions.WorkOrderAppToLandaro_Single(CurrentWo_TmpHeader.mobil_id, false, progress);
                LandaroMobileFunctions.ApiLogout(progress);
                Refresh_wo_listview("localmenu apacta_refresh_single");

                _runWaitForm.SetLoaderText("Opdater.. Succesfuldt..  [ 'ok' ]");
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Pushes the loaded header to the app with the same login, sync and logout sequence,
        /// always creating a new wait form; the grid row only supplies the number in the wait text.
        /// </summary>
        private async void landaro_to_mobil_app_single()
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            String BilagsNr = Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Value);
            _runWaitForm.SetLoaderText("Opdater " + BilagsNr + " [ Mobil reg. ]..");
            var progress = new Progress<string>(progress_text =>
            {
                _runWaitForm.SetLoaderText(progress_text);
            });

            LandaroMobileFunctions.ApiLogin(progress);
            LandaroMobileFunctions.WorkOrderLandaroToApp_Single(CurrentWo_TmpHeader, progress);
            LandaroMobileFunctions.ApiLogout(progress);

            _runWaitForm.SetLoaderText("Opdater.. Succesfuldt..  [ 'ok' ]");
            _runWaitForm.CloseWaitForm();
            _runWaitForm.Dispose();
        }

        /// <summary>
        /// Syncs one work order with the clocking app: it finds the app company by the configured
        /// API key and loads its users, then pushes the work order. When enabled, it pulls each
        /// session not yet marked as seen, one awaited call at a time, so sessions are handled in
        /// order. The configured key and clocking_id must both be valid Guid strings, or the Guid
        /// constructor throws.
        /// </summary>
        private async void LandaroClocking(string clocking_id)
        {
            var progress = new Progress<string>(progress_text =>
            {
            });

            using (var DataContext = new KomOgGaaEntities())
            {

                // Find app_company.
                Guid ClockingApiKey = new Guid(Parameters.company_settings.landaro_clocking_api_key);
                // If no company matches the key, the sync is skipped but the list is still
                // refreshed.
                company Company = DataContext.company.Where(w => w.api_key == ClockingApiKey).FirstOrDefault();
                if (Company != null)
                {
                    Guid ClockingCompanyId = Company.company_id;
                    // List of app_users.
                    List<users> ClockingUsers = DataContext.users.Where(w => w.company_id == ClockingCompanyId).ToList();

                    // A company whose id is Guid.Empty is treated like a missing one.
                    if (ClockingCompanyId != Guid.Empty)
                    {
                        Guid ClockingWorkOrderId = new Guid(clocking_id);

                        // Opdater workorder til mobilen.
                        await Task.Run(() => LandaroKomOgGaaFunctions.WorkorderLandaroToApp(ClockingCompanyId, ClockingWorkOrderId, progress));

                        // Opdater mobil registreringer på fil.
                        if (Parameters.company_settings.landaro_clocking_workorder_reg)
                        {
                            // Workorder registering på fil.
                            List<worksessions> WorkSessions = DataContext.worksessions.Where(w => w.company_id == ClockingCompanyId && w.workorder_id == ClockingWorkOrderId && w.seen != true).ToList();

                            foreach (var Item in WorkSessions)
                            {
                                await Task.Run(() => LandaroKomOgGaaFunctions.WorkSessionsAppToLandaro(Item, ClockingUsers, progress));
                            }
                        }
                    }
                }
            }

            // Runs on every path that does not throw, including when no company was found.
            Refresh_wo_listview("LandaroClocking");
        }

        #endregion

    }
}
