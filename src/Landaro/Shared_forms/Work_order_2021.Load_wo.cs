/*
 * Loads the current work order into the editing view of the work order form, for a first load, an
 * open or a refresh. It fills the header when none is set, rebuilds the header and line views,
 * and, when the caller asks for a mobile reload, pulls from or checks the configured mobile
 * provider. A Reeft lock record or a waiting Reeft sync file stops the open with a warning.
 * Otherwise the order opens only if it is unlocked, locked by the current user, or locked with no
 * user name. On open it switches tabs, binds invoices, shows the customer's popup note, sets the
 * toolbar and claims the lock for the current user. Every step runs inside one try block whose
 * progress marker goes into the error log.
 */
using Landaro.Utilities;
using System;

using Infragistics.Win.UltraWinTabControl;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
using Landaro.Utilities.Loader;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities.EF;
using Landaro.Parameters;
using Landaro.Utilities.Enities.fImport_order_w_edi_Entities;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using System.Data.SqlClient;
using Infragistics.Win.Misc;
using System.IO;
using Z.BulkOperations;
using Landaro.ThirdParty.Apacta.v3;
using Landaro.ThirdParty.Reeft;
using Infragistics.Win;
using Landaro.Utilities.Enites;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        #region work_order_code_415
        /// <summary>
        /// Method for Load of work order:
        /// Use when:
        /// 1. on load
        /// 2. Open
        /// 3. Refresh
        /// 
        /// When Booking the Form will be reloaded with:
        /// Load_wo("load af bilag efter book (BookIt)", false, false);
        /// 
        /// </summary>
        private void Load_wo(string camefrom, bool AddLineIfNone, bool ReloadFromMobil)
        {
            // The document folder label, text box and button are shown only when the customer
            // setting is on; this method never sets them back to visible.
            if (!Landaro.Parameters.developer_settings.CustomerSettingLormebexDocFolder)
            {
                LblDocFolderPath.Visible = false;
                TbxDocFolderPath.Visible = false;
                BtnOpenDocFolder.Visible = false;
            }

            bool runCloseWaitForm = false;
            // If the shared wait form was disposed, a new one is created and shown, and this call
            // then owns closing it at the end; a wait form that is still alive is reused and left
            // open for its owner.
            if (_runWaitForm.IsDisposed) { runCloseWaitForm = true; _runWaitForm = new WaitFormSmall(); _runWaitForm.Show(); }
            _runWaitForm.SetLoaderText("Indlæser.. [ Arbejdsordre ]..");


            // The LandaroMobile pull runs inline only when the background loop is off and the
            // mobile app is enabled, so it does not duplicate the loop's own sync.
            if (checkbox_sync_to_mobil.Checked && ReloadFromMobil)
            {
                if (!Landaro.Parameters.company_settings.arkamobil_background_loop && Landaro.Parameters.company_settings.mobil_app_status)
                {
                    // Only the "arkamobile" provider triggers the single-order pull here, compared
                    // in lower case so any casing matches.
                    if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "arkamobile") { mobil_app_to_landaro_single(); }
                }
            }

            // The five generic label captions are refreshed from the translation object on every
            // load.
            LblAlfa1.Text = workorder_translate.Text1;
            LblAlfa2.Text = workorder_translate.Text2;
            LblAlfa3.Text = workorder_translate.Text3;
            LblAlfa4.Text = workorder_translate.Text4;
            LblAlfa5.Text = workorder_translate.Text5;

            // The step marker is updated before each stage and passed to the error log, so a
            // logged exception shows the last stage reached, for example "step 6" when the active
            // grid row cannot be read.
            string TryGetSQLString = "step 1";
            try
            {

                // default, do not delete this is needed!!!
                if (CurrentWo_TmpHeader == null)
                {
                    // When no header is set, the header is fetched first; if it is still null
                    // afterwards, the whole load body is skipped and only the wait form and status
                    // flag are handled.
                    Get_current_wo(0);
                }

                TryGetSQLString = "step 1.1";
                TryGetSQLString = $"step 1.1 CurrentWo_TmpHeader isnull = " + (CurrentWo_TmpHeader == null).ToString();
                if (CurrentWo_TmpHeader != null)
                {
                    int wo_id = CurrentWo_TmpHeader.Id;

                    int BookedBy;
                    Validate_InvoiceLines(false, false);

                    // These handlers are detached before the refresh steps so the updates made to
                    // these controls do not fire them; only the two "available" branches further
                    // down attach them again, and the paths that end with a lock warning, a mobile
                    // lock or an exception leave them detached.
                    Cb_planned_start_time.ValueChanged -= Cb_planned_start_time_ValueChanged;
                    Cb_planned_start_time.ValueChanged -= Cb_planned_end_time_ValueChanged;
                    Cb_responsible.ValueChanged -= Cb_responsible_ValueChanged;


                    TryGetSQLString = "step 2";
                    // Each refresh gets the caller tag with a prefix, so camefrom "Refresh" is
                    // passed on as "load_wo/Refresh".
                    Build_wo_details($"load_wo/{camefrom}");

                    TryGetSQLString = "step 3";
                    Refresh_wo_header_detail($"load_wo/{camefrom}");

                    TryGetSQLString = "step 4";
                    Refresh_wo_lines_detail($"load_wo/{camefrom}");

                    TryGetSQLString = "step 5";
                    DateTime cuDate = new DateTime();
                    DataTable tmp_hvd = new DataTable();

                    bool CurrentWoLocked = false;
                    string CurrentWoLockedBy = "";
                    int CurrentWoNo = 0;
                    string debtor_no = "";


                    TryGetSQLString = "step 5.1";
                    TryGetSQLString = $"step 5.1 CurrentWo_TmpHeader isnull = " + (CurrentWo_TmpHeader == null).ToString();

                    // Modified date fallback: m_date is used when set, otherwise c_date, otherwise
                    // the current time, so cuDate always has a value below.
                    if (!CurrentWo_TmpHeader.m_date.HasValue)
                    {
                        if (CurrentWo_TmpHeader.c_date.HasValue)
                        {
                            CurrentWo_TmpHeader.m_date = CurrentWo_TmpHeader.c_date;
                        }
                    }
                    if (!CurrentWo_TmpHeader.m_date.HasValue)
                    {
                        CurrentWo_TmpHeader.m_date = DateTime.Now;
                    }
                    TryGetSQLString = "step 5.2";
                    cuDate = CurrentWo_TmpHeader.m_date.Value;
                    TryGetSQLString = "step 5.3";
                    // The header Id is stored in the wo_hvd_id field, which the Reeft lock lookup
                    // below needs to be greater than zero.
                    int.TryParse(Convert.ToString(CurrentWo_TmpHeader.Id), out wo_hvd_id);
                    TryGetSQLString = "step 5.4";
                    // The lock flag goes through a string, so a null Locked value becomes an empty
                    // string and parses to false, and the order counts as unlocked.
                    bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.Locked), out CurrentWoLocked);
                    TryGetSQLString = "step 5.5";
                    CurrentWoLockedBy = CurrentWo_TmpHeader.LockedBy;
                    TryGetSQLString = "step 5.6";

                    TryGetSQLString = "step 5.7";
                    CurrentWoNo = CurrentWo_TmpHeader.BilagsNr;
                    TryGetSQLString = "step 5.8";
                    debtor_no = CurrentWo_TmpHeader.FakKundeNr;

                    TryGetSQLString = "step 6";

                    // The booking user id comes from the active row of the order list, not from
                    // the header; a non-numeric cell leaves BookedBy at 0.
                    int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["c_by"].Value), out BookedBy);
                    // Looks up the login name for that id in the app user table; with no match the
                    // booked-by text box keeps its previous text.
                    var AppUserFirst = dt_appusers.AsEnumerable().Where(b => b.Field<int>("id") == BookedBy).ToList()
                        .Select(b => new { Loginname = b.Field<string>("Loginname") }).FirstOrDefault();
                    if (AppUserFirst != null) { Tbx_BookBy.Text = AppUserFirst.Loginname; }

                    TryGetSQLString = "step 6.5";
                    bool mobilWOisLocked = false;
                    // The mobile checks below run under the same two conditions as the pull at the
                    // top of the method: the sync checkbox is checked and the caller asked for a
                    // mobile reload.
                    if (checkbox_sync_to_mobil.Checked && ReloadFromMobil)
                    {
                        if (Landaro.Parameters.company_settings.mobil_app_status)
                        {
                            if (!string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider))
                            {
                                if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                                {
                                    if (Landaro.Parameters.company_settings.mobil_app_auto_get_detail == 3)
                                    {
                                        // The Apacta fetch runs only when the auto-detail setting
                                        // equals 3; it uses the order's mobile id and the
                                        // configured days-back value, then refreshes the list
                                        // view.
                                        Landaro.ThirdParty.Apacta.runs.get_apacta_projects(_runWaitForm, false, CurrentWo_TmpHeader.mobil_id, true, false, false, Landaro.Parameters.company_settings.mobil_app_get_days_back);
                                        Refresh_wo_listview("open_wo Apacta");
                                    }
                                }

                                else if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "reeft")
                                {
                                    using (db_conn conn = new db_conn(this.Name))
                                    {
                                        // The Reeft checks run only for an order with a positive
                                        // id; when the id is zero or less, mobilWOisLocked stays
                                        // false and the order opens normally.
                                        if (wo_hvd_id > 0)
                                        {
                                            // Any lock row for this order sets mobilWOisLocked,
                                            // which skips the whole open in step 7; the warning
                                            // shows the file name, provider and try-sync date of
                                            // the first row only.
                                            tmp_hvd = db_mobile_provider_func.get_mobile_provider_lock_by_hvd_id(conn.da, wo_hvd_id);
                                            if (tmp_hvd.Rows.Count > 0)
                                            {
                                                mobilWOisLocked = true;
                                                string thisFilename = tmp_hvd.Rows[0]["file_name"].ToString();
                                                string mobil_provider = tmp_hvd.Rows[0]["mobile_provider"].ToString();
                                                var thisStatusDate = new DateTime(2000, 1, 1);
                                                // If parsing fails, the 2000-01-01 start value is
                                                // kept.
                                                if (!DateTime.TryParse(tmp_hvd.Rows[0]["try_sync_date"].ToString(), out thisStatusDate)) thisStatusDate = new DateTime(2000, 1, 1);

                                                // One lock row gives the plain warning; several rows
                                                // give the same text plus the total count of locks.
                                                if (tmp_hvd.Rows.Count == 1)
                                                {
                                                    LandaroMessageBox.Show($"Mobile synkronisering har en eller flere låse filer!" +
                                                        $"\n\n" +
                                                        $"Bilag {CurrentWo_TmpHeader.BilagsNr.ToString()} har forsøgt synkronisering d. {thisStatusDate.ToShortDateString()}, men der opstod en låse fejl\n" +
                                                        $"{mobil_provider} låse filoplysninger: {thisFilename}" +
                                                        $"\n\n" +
                                                        $"Handling: Gem og udlæs arbejdsordre {CurrentWo_TmpHeader.BilagsNr.ToString()}" +
                                                        $"\nefter gem og udlæs vil Landaro2Reeft synkronisering automatisk prøve indlæsning igen!" +
                                                        $"\n\n" +
                                                        $"Hvis låsningsfejl fortsætter så, kontakt din Landaro Business+ administrator\n" +
                                                        $"Oplys [ {mobil_provider} synkronicering låsefejl! ]",
                                                     "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                                else if (tmp_hvd.Rows.Count > 1)
                                                {
                                                    var cnt = tmp_hvd.Rows.Count;
                                                    LandaroMessageBox.Show($"Mobile synkronisering har en eller flere låse filer!" +
                                                      $"\n\n" +
                                                      $"Bilag {CurrentWo_TmpHeader.BilagsNr.ToString()} har forsøgt synkronisering d. {thisStatusDate.ToShortDateString()}, men der opstod en låse fejl\n" +
                                                      $"{mobil_provider} låse filoplysninger: {thisFilename}" +
                                                      $"\n\n" +
                                                      $"Handling: Gem og udlæs arbejdsordre {CurrentWo_TmpHeader.BilagsNr.ToString()}" +
                                                      $"\nefter gem og udlæs vil Landaro2Reeft synkronisering automatisk prøve indlæsning igen!" +
                                                      $"\nBemærk: Der er flere låsninger: {cnt.ToString()} i alt" +
                                                      $"\n\n" +
                                                      $"Hvis låsningsfejl fortsætter så, kontakt din Landaro Business+ administrator\n" +
                                                      $"Oplys [ {mobil_provider} synkronicering låsefejl! ]",
                                                      "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                            }
                                            // File checks are made only when no lock row was
                                            // found, so the user gets at most one lock warning per
                                            // load.
                                            if (!mobilWOisLocked)
                                            {
                                                // Sync files for the order are matched by its
                                                // voucher number, so voucher 1234 gives the pattern
                                                // "SBS_1234-*.txt".
                                                var FilePattern = $"SBS_{CurrentWo_TmpHeader.BilagsNr.ToString()}-*.txt";
                                                string LokalwoRootFolder = Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder;
                                                string LokalwoReeftFileSearchFolderRoot = $"{LokalwoRootFolder}\\Processing\\";
                                                // The search runs only when the Processing subfolder
                                                // exists under the configured Reeft folder; if it is
                                                // missing, neither the root folder nor the
                                                // Processing folder is checked.
                                                if (Directory.Exists(LokalwoReeftFileSearchFolderRoot))
                                                {
                                                    // tjek i root folder
                                                    if (!landaro_2_reeft.IsDirectoryEmpty($"{LokalwoRootFolder}\\", FilePattern))
                                                    {
                                                        // A matching file in the root folder means the sync
                                                        // has not yet read it, so the open is blocked and
                                                        // the Processing check below is skipped.
                                                        mobilWOisLocked = true;
                                                        LandaroMessageBox.Show($"Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                                $"\nBilag { CurrentWo_TmpHeader.BilagsNr.ToString()} mangler indlæsning fra Reeft til Landaro Business+." +
                                                                $"\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                                $"\n\n" +
                                                                $"Handling: Vent et øjeblik, for at prøve igen!" +
                                                                $"\n\n" +
                                                                $"Bemærk: Hvis problemet fortsætter" +
                                                                $"\nTjek om Landaro2Reeft synkronicering er startet!." +
                                                                $"\nellers kontakt din Landaro Business+ administrator og" +
                                                                $"\noplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                                "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    }
                                                    // tjek i Processing folder
                                                    if (!mobilWOisLocked)
                                                    {
                                                        // The Processing folder is checked only when the
                                                        // root folder had no match, so the user sees at most
                                                        // one waiting-files warning.
                                                        if (!landaro_2_reeft.IsDirectoryEmpty($"{LokalwoRootFolder}\\Processing\\", FilePattern))
                                                        {
                                                            mobilWOisLocked = true;
                                                            LandaroMessageBox.Show($"Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                                    $"\nBilag { CurrentWo_TmpHeader.BilagsNr.ToString()} mangler indlæsning fra Reeft til Landaro Business+." +
                                                                    $"\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                                    $"\n\n" +
                                                                    $"Handling: Vent et øjeblik, for at prøve igen!" +
                                                                    $"\n\n" +
                                                                    $"Bemærk: Hvis problemet fortsætter" +
                                                                    $"\nTjek om Landaro2Reeft synkronicering er startet!." +
                                                                    $"\nellers kontakt din Landaro Business+ administrator og" +
                                                                    $"\noplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                                    "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        }
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    TryGetSQLString = "step 7";
                    // A lock row or a waiting file from any of the checks above skips the rest of
                    // the load, so the order is not opened, not locked and its invoices are not
                    // bound.
                    if (!mobilWOisLocked)
                    {
                        decimal tmpRateFactor = 1.00m;
                        // Refreshes the currency table and the customer currency rate field for
                        // CustomerCurrency before the line grid captions are set.
                        GlobalFunctionsFunc.ExistValutaGetKurs(CustomerCurrency, dt_valuta, out dt_valuta, out CustomerCurrencyRate, out tmpRateFactor);

                        // The price and total column captions get the display currency code added,
                        // for example "Pris (EUR)".
                        if (GridLines.DisplayLayout.Bands[0].Columns.Exists("Pris"))
                        { GridLines.DisplayLayout.Bands[0].Columns["PrisRV"].Header.Caption = "Pris (" + DisplayCurrency + ")"; }
                        if (GridLines.DisplayLayout.Bands[0].Columns.Exists("Ialt"))
                        { GridLines.DisplayLayout.Bands[0].Columns["IaltRV"].Header.Caption = "I alt (" + DisplayCurrency + ")"; }

                        DateTime logindate = new DateTime(2000, 1, 1);
                        // logindate stays at 2000-01-01 unless the order is locked; in that case
                        // it is parsed back from cuDate's own string form.
                        if (CurrentWoLocked) { DateTime.TryParse(Convert.ToString(cuDate), out logindate); }

                        // When the order is not locked, logindate keeps the year 2000, so the
                        // second test keeps this warning off and the open goes on.
                        if (cuDate.Date != logindate.Date && logindate.Year != 2000)
                        {
                            LandaroMessageBox.Show("Arbejdsordre " + CurrentWoNo.ToString() + " er blevet ændret og skal opdateres" +
                                                "\n\nHandling:" +
                                                "\nTryk på (Refresh) knap!", "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // Opens the order when it is unlocked, when the current user holds the
                            // lock, or when it is locked with an empty or null user name; any
                            // other holder gets the lock message at the end.
                            if (!CurrentWoLocked || (CurrentWoLocked && CurrentWoLockedBy == GlobalVar._CurrentUser) || (CurrentWoLocked && String.IsNullOrEmpty(CurrentWoLockedBy))) // bilag is available
                            {
                                _thisFormText = this.Text;
                                // Looks for an open form whose title is this form's title plus " -
                                // Bilagnr. " and the voucher number from the text box.
                                Form frmExists = form_tools.DoFormExist(_thisFormText + $" - Bilagnr. {tbBilagsNr.Text}");
                                // When the current user already holds the lock and such a form is
                                // open, that form is brought to the front with handlers
                                // re-attached, and none of the open steps below are run.
                                if (CurrentWoLocked && CurrentWoLockedBy == GlobalVar._CurrentUser && frmExists != null)
                                {
                                    Cb_planned_start_time.ValueChanged += new EventHandler(Cb_planned_start_time_ValueChanged);
                                    Cb_planned_start_time.ValueChanged += new EventHandler(Cb_planned_end_time_ValueChanged);
                                    Cb_responsible.ValueChanged += new EventHandler(Cb_responsible_ValueChanged);
                                    frmExists.BringToFront();
                                }
                                else
                                {
                                    // Editing view: tab 1 is selected, tab 0 is disabled, tabs 1
                                    // to 4 are enabled and the order's own tab strip is reset to
                                    // its first tab.
                                    if (mcTab.SelectedTab.Index != 1) { mcTab.SelectedTab = mcTab.Tabs[1]; mcTab.ActiveTab = mcTab.Tabs[1]; }
                                    mcTab.Tabs[0].Enabled = false;
                                    mcTab.Tabs[1].Enabled = true;
                                    mcTab.Tabs[2].Enabled = true;
                                    mcTab.Tabs[3].Enabled = true;
                                    mcTab.Tabs[4].Enabled = true;
                                    if (tcThisBilag.SelectedTab.Index != 0) { tcThisBilag.SelectedTab = tcThisBilag.Tabs[0]; tcThisBilag.ActiveTab = tcThisBilag.Tabs[0]; }

                                    using (db_conn conn = new db_conn(this.Name))
                                    {
                                        // The data source is cleared before the new invoice table
                                        // is assigned, so the grid is bound fresh to the table
                                        // read by voucher number.
                                        this.gridInvoices.DataSource = null;
                                        dt_invoice_workorder = db_work_order_func.get_workorder_invoice_by_annex_no(CurrentWoNo, conn.da);
                                        this.gridInvoices.DataSource = dt_invoice_workorder;
                                    }

                                    // Desktop alert header
                                    if (!DesktopAlert_header.HasOpenWindows)
                                    {
                                        try
                                        {
                                            // The customer is matched by the order's invoice
                                            // debtor number; a missing customer or a note that is
                                            // empty or only whitespace shows no alert.
                                            var Debitors = InMemoryLists.Customers().Where(w => w.DebitorNr == debtor_no);
                                            var Debitor = Debitors.FirstOrDefault();
                                            if (Debitor != null && !String.IsNullOrEmpty(Debitor.PopupNotat) && !String.IsNullOrEmpty(Debitor.PopupNotat.Trim()))
                                            {
                                                var popup_notat = Debitor.PopupNotat;
                                                var debitor = Debitor.DebitorNr;
                                                var debitor_navn = Debitor.Navn;
                                                Landaro.Functions.GlobalFunctionsFunc.create_desktop_alert(DesktopAlert_header, "Debitor/faktura BEMÆRK!", popup_notat, $"({debitor})  " + debitor_navn, debitor);
                                            }
                                        }
                                        catch { }
                                    }
                                    // default
                                    this.Tag = tools.UnikFormStamp().ToString();
                                    // Sets the toolbar state with two pipe-separated lists of tool
                                    // keys: booking, output, refresh, print and archive tools in
                                    // the first list, and add, delete line, import and overview
                                    // print in the second.
                                    MenuClass.ToolbarManagerEnableDisable("book|udlæs|refresh|print draft|printlabel|arkivere|exitform|salesdb|wo_orderpickinglist", "add|delline|indlæs|printoversigt", ultraToolbarsManager1);

                                    // Generic ..#GEN_452
                                    Setcontrols(true);
                                    // After the generic controls are set, the invoice customer
                                    // number is made read-only so the customer of an open order
                                    // cannot be changed here.
                                    cbFakKundeNr.ReadOnly = true;

                                    // default
                                    pLinjer02.Visible = true;

                                    Cb_planned_start_time.ValueChanged += new EventHandler(Cb_planned_start_time_ValueChanged);
                                    Cb_planned_start_time.ValueChanged += new EventHandler(Cb_planned_end_time_ValueChanged);
                                    Cb_responsible.ValueChanged += new EventHandler(Cb_responsible_ValueChanged);

                                    // The lock is claimed only when the order was unlocked; an
                                    // order already locked by this user or with an empty name is
                                    // left as it is and not saved again.
                                    if (!CurrentWoLocked)
                                    {
                                        //LOCK the record !!!
                                        wo_HeaderList.Where(wo => wo.Id == CurrentWo_TmpHeader.Id).First().Locked = true;
                                        wo_HeaderList.Where(wo => wo.Id == CurrentWo_TmpHeader.Id).First().LockedBy = GlobalVar._CurrentUser;
                                        CurrentWo_TmpHeader.Locked = true;
                                        CurrentWo_TmpHeader.LockedBy = GlobalVar._CurrentUser;
                                        SaveWorkOrderContext();
                                    }

                                    // The BilagsNr field is set from the voucher text box and
                                    // becomes 0 when the text is not a number.
                                    int.TryParse(tbBilagsNr.Text, out BilagsNr);

                                    // Header totals are recalculated after the lines are
                                    // refreshed, so the totals match the lines now shown.
                                    Calc_and_upd_header_total("load_wo");

                                    // The status is reset to -1 and the active list row's visible
                                    // index is saved for later use by other handlers.
                                    _currentStatus = -1;
                                    activerow_visible_index = Grid_list.ActiveRow.VisibleIndex;

                                    this_order_processing = order_processing.none; // default
                                    GridLines.Enabled = true;
                                    // The temporary line is removed before the line count check,
                                    // so it is not counted as a real line.
                                    RemoveTmpLine();

                                    // With no lines, a new line is added only when the caller
                                    // asked for one; otherwise the last existing line is selected.
                                    if (GridLines.Rows.Count == 0)
                                    {
                                        if (AddLineIfNone) { InsertNewLine(); }
                                    }
                                    else
                                    {
                                        GridFunction.select_last_row(GridLines);
                                    }
                                }
                            }
                            else
                            {
                                // Shown when another named user holds the lock; nothing is opened
                                // or changed, and the form stays as it was.
                                LandaroMessageBox.Show($"Bilaget er låst af {CurrentWoLockedBy}!{Environment.NewLine}" +
                                $"Du kan ikke indlæse det, før det bliver frigivet/udlæst!{Environment.NewLine}" +
                                $"Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!",
                                "Arbejdsordre er låst", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    TryGetSQLString = "step 8";
                }
            }
            catch (Exception ex)
            {
                // The timestamp argument is the current time with slashes and colons removed and
                // spaces turned into underscores; the detail carries the last step marker and the
                // caller tag.
                Log_files.Error_log_email("TryCatch", $"{DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")}", $"work_order_2021.cs IndlaesBilag (#FULL)", ex, Get_error_detail($"{TryGetSQLString}{Environment.NewLine}{camefrom}"));
            }

            // The status-changed flag is set on every path, including errors and blocked opens.
            RunStatusChanged = true;
            // The wait form is closed and disposed only when this call created it at the top of
            // the method.
            if (runCloseWaitForm) { _runWaitForm.CloseWaitForm(200); _runWaitForm.Dispose(); }
        }
        #endregion
    }
}
