/*
 * Loads the current work order into the form's detail view and decides whether it may be opened
 * for editing. It first resolves the shared CurrentWo_TmpHeader and rebuilds the details, header
 * fields and lines from it. Next it checks the mobile-sync lock rows and pending sync files, and
 * finally the order's own lock. The load runs with RunStatusChanged off and three value-changed
 * handlers detached, and it reads and writes fields shared across the partial class, such as
 * wo_hvd_id, wo_HeaderList and the grid_list active row. When the order is free, or held by the
 * current user, it switches to the detail tabs, binds related invoices, locks the order for this
 * user and saves.
 */
#define DEBUG
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Landaro.Utilities;
using System.Linq;
using SplashScreen;
using System.Data.Linq;
using Landaro.ThirdParty; 
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Timers;
using Landaro.DAL;
using Infragistics.Documents.Excel;

namespace Landaro.Shared_forms
{
    partial class work_order_2021
    {
        /// <summary>
        /// Entry point for showing one order: camefrom is appended to the refresh calls and the
        /// error log to identify the caller, and AddLineIfNone decides whether an empty order gets
        /// a fresh blank line. Any exception inside is logged and swallowed, so callers never see a
        /// failure.
        /// </summary>
        private void load_wo(string camefrom, bool AddLineIfNone)
        {
            // Paired with the reset at the end of the method, after the catch block, so
            // status-change handling is turned back on even when loading throws.
            RunStatusChanged = false; // disables state changed while load

            // Fetches captions for the active company and current user, then copies the five
            // translated texts onto the free-text labels before any data is shown.
            Landaro.Parameters.workorder_translate.get_translation(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            LblAlfa1.Text = Landaro.Parameters.workorder_translate.Text1;
            LblAlfa2.Text = Landaro.Parameters.workorder_translate.Text2;
            LblAlfa3.Text = Landaro.Parameters.workorder_translate.Text3;
            LblAlfa4.Text = Landaro.Parameters.workorder_translate.Text4;
            LblAlfa5.Text = Landaro.Parameters.workorder_translate.Text5;

            // extra_msg is a breadcrumb that is overwritten at each stage and included in the
            // error log, so a logged exception shows the last stage reached.
            string extra_msg = "step 1";
            try
            {

                // If no header is loaded yet, get_current_wo tries to resolve one; if it still
                // stays null, the whole load body is skipped and only the flag reset runs.
                if (CurrentWo_TmpHeader == null)
                    get_current_wo(0, true);

                extra_msg = "step 1.1";
                extra_msg = "step 1.1 CurrentWo_TmpHeader isnull = " + (CurrentWo_TmpHeader == null).ToString();
                if (CurrentWo_TmpHeader != null) {
                    // Invoice lines are validated before the details are rebuilt, so the grids
                    // built below work from validated data.
                    Validate_InvoiceLines(false, false);
                    #region Begin updating
                    // These handlers are detached so that filling the planned-time and responsible
                    // controls does not trigger their change logic. Only the two open-for-editing
                    // branches further down attach them again.
                    this.Cb_planned_start_time.ValueChanged -= new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
                    this.Cb_planned_start_time.ValueChanged -= new System.EventHandler(this.Cb_planned_end_time_ValueChanged);
                    this.Cb_responsible.ValueChanged -= new System.EventHandler(this.Cb_responsible_ValueChanged);
                    extra_msg = "step 2";

                    // The order is fixed: build the details, then refresh the header fields, then
                    // the lines, each tagged with this method and its caller for tracing.
                    build_wo_details("load_wo/" + camefrom);
                    extra_msg = "step 3";

                    refresh_wo_header_detail("load_wo/" + camefrom);
                    extra_msg = "step 4";

                    refresh_wo_lines_detail("load_wo/" + camefrom);
                    extra_msg = "step 5";

                    DateTime ThisPrDD = new DateTime();
                    DataTable dt_reeft_l = new DataTable();
                    bool isLocked = false;
                    string isLockedBy = "";
                    int Order_bilagsnr = 0;
                    string debtor_no = "";
                    extra_msg = "step 5.1";
                    extra_msg = "step 5.1 CurrentWo_TmpHeader isnull = " + (CurrentWo_TmpHeader == null).ToString();
                    // The modified date falls back to the creation date, and then to the current
                    // time, so the DateTime cast below never meets a null.
                    if (CurrentWo_TmpHeader.m_date == null && CurrentWo_TmpHeader.c_date != null)
                        CurrentWo_TmpHeader.m_date = CurrentWo_TmpHeader.c_date;
                    else if (CurrentWo_TmpHeader.m_date == null)
                        CurrentWo_TmpHeader.m_date = DateTime.Now;

                    extra_msg = "step 5.2";
                    ThisPrDD = (DateTime)CurrentWo_TmpHeader.m_date;

                    extra_msg = "step 5.3";
                    // Stores the header id in the shared wo_hvd_id field. A value that does not
                    // parse leaves 0, which later skips the lock-table lookup in the mobile-sync
                    // branch.
                    Int32.TryParse(Convert.ToString(CurrentWo_TmpHeader.Id), out wo_hvd_id);//hvis jeg står i et bilag!        

                    extra_msg = "step 5.4";
                    // Going through a string and TryParse turns a missing lock value into false
                    // instead of throwing.
                    Boolean.TryParse(Convert.ToString(CurrentWo_TmpHeader.Locked), out isLocked);
                    extra_msg = "step 5.5";
                    isLockedBy = CurrentWo_TmpHeader.LockedBy;
                    extra_msg = "step 5.6";

                    extra_msg = "step 5.7";
                    Order_bilagsnr = CurrentWo_TmpHeader.BilagsNr;
                    extra_msg = "step 5.8";
                    debtor_no = CurrentWo_TmpHeader.FakKundeNr;

                    extra_msg = "step 6";
                    int _BookedBy = 0;
                    // Reads the booking user's id from the active list row; a non-numeric cell
                    // gives 0. The LINQ query then looks up that id in the cached user table.
                    Int32.TryParse(Convert.ToString(grid_list.ActiveRow.Cells["c_by"].Value), out _BookedBy);
                    var matches = (from appuser in dt_appusers.AsEnumerable()
                                   where appuser.Field<int>("id") == _BookedBy
                                   select new { Loginname = appuser.Field<string>("Loginname") }).ToList();
                    // If no user matches, the booked-by text box keeps whatever text it already
                    // had.
                    var user = matches.FirstOrDefault();
                    if (user != null)
                        this.Tbx_BookBy.Text = user.Loginname;


                    extra_msg = "step 6.5";
                    // bool_reload_page becomes true whenever a sync lock or a waiting sync file is
                    // found for this order; that stops the whole editing load in step 7.
                    bool bool_reload_page = false;
                    string mobil_error_msg = "";
                    // Mobile checks run only when sync is ticked for this order, the company has
                    // the mobile app enabled and a provider name is set.
                    if (checkbox_sync_to_mobil.Checked)
                    {
                        if (Landaro.Parameters.company_settings.mobil_app_status
                            && !String.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider))
                        {

                            //apacta update of order
                            if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta"
                                && Landaro.Parameters.company_settings.mobil_app_auto_get_detail == 3) // 3= first in, get all
                            {
                                // fetch projects in own function
                                Landaro.ThirdParty.Apacta.runs.get_apacta_projects(_runWaitForm, CurrentWo_TmpHeader.mobil_id, true, false, false, Landaro.Parameters.company_settings.mobil_app_get_days_back);
                                // After fetching provider projects for this order's mobile id, the
                                // order list is rebuilt with all statuses.
                                refresh_wo_listview(true, true,"open_wo Apacta",true); // we want full list of all status!
                            }
                            else if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "reeft")
                            {
                                // For this provider, the order is refused if the provider lock
                                // table has rows for this header id, or if sync files are still
                                // waiting for this order number.
                                using (db_conn dc = new db_conn(this.Name))
                                {
                                    if (wo_hvd_id > 0) // are order updated set editable = no, we know it's saved
                                    {

                                        // Each returned row is one lock recorded against this
                                        // header id; only the first row's file name, provider and
                                        // try date go into the message.
                                        dt_reeft_l = db_mobile_provider_func.get_mobile_provider_lock_by_hvd_id(dc.da, wo_hvd_id);
                                        if (dt_reeft_l.Rows.Count > 0)
                                        {
                                            bool_reload_page = true;
                                            string file_name = dt_reeft_l.Rows[0]["file_name"].ToString();
                                            string mob_prov = dt_reeft_l.Rows[0]["mobile_provider"].ToString();
                                            DateTime try_sync_date = new DateTime(2000, 1, 1);
                                            // A missing or unparsable try date falls back to
                                            // 2000-01-01, so the message always has a date to
                                            // show.
                                            if (!DateTime.TryParse(dt_reeft_l.Rows[0]["try_sync_date"].ToString(), out try_sync_date)) try_sync_date = new DateTime(2000, 1, 1);

                                            // One lock row gives the basic warning; more rows give
                                            // the same warning plus the total count, for example 3
                                            // rows adds a count of 3.
                                            if (dt_reeft_l.Rows.Count == 1)
                                            {
                                                Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel!", "Mobile synkronisering har en eller flere låse filer!" +
                                                    "\n\nBilag " + CurrentWo_TmpHeader.BilagsNr + " har forsøgt synkronisering d. " + try_sync_date.ToShortDateString()
                                                    + ", men der opstod en låse fejl\n" + mob_prov + " låse filoplysninger: " + file_name +
                                                    "\n\nHandling: Gem og udlæs arbejdsordre " + CurrentWo_TmpHeader.BilagsNr + "\nefter gem og udlæs vil Landaro2Reeft synkronisering automatisk prøve indlæsning igen!" +
                                                    "\n\nHvis låsningsfejl fortsætter så, kontakt din Landaro Business+ administrator" +
                                                    "\nOplys [ " + mob_prov + " synkronicering låsefejl! ]",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                            else
                                            {
                                                int count_lock = dt_reeft_l.Rows.Count;
                                                Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel!", "Mobile synkronisering har en eller flere låse filer!" +
                                                   "\n\nBilag " + CurrentWo_TmpHeader.BilagsNr + " har forsøgt synkronisering d. " + try_sync_date.ToShortDateString()
                                                   + ", men der opstod en låse fejl\n" + mob_prov + " låse filoplysninger: " + file_name +
                                                   "\n\nHandling: Gem og udlæs arbejdsordre " + CurrentWo_TmpHeader.BilagsNr + "\nefter gem og udlæs vil Landaro2Reeft synkronisering automatisk prøve indlæsning igen!" +
                                                   "\nBemærk: Der er flere låsninger: " + count_lock.ToString() + " i alt" +
                                                   "\n\nHvis låsningsfejl fortsætter så, kontakt din Landaro Business+ administrator" +
                                                   "\nOplys [ " + mob_prov + " synkronicering låsefejl! ]",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Information);

                                            }
                                        }

                                        // The waiting-file checks run only if no lock row was
                                        // found. Both file checks need the Processing subfolder to
                                        // exist; if it does not, neither folder is scanned.
                                        if (!bool_reload_page)
                                        {
                                            // The pattern matches sync files for this order
                                            // number; for order number 1234 it is SBS_1234-*.txt.
                                            string wait_file_pattern = "SBS_" + CurrentWo_TmpHeader.BilagsNr + "-*.txt";
                                            if (System.IO.Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\"))
                                            {
                                                // The inbound root folder is checked first. A match
                                                // there shows the wait message and skips the
                                                // Processing folder check.
                                                if (!Landaro.ThirdParty.Reeft.landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + "\\", wait_file_pattern))
                                                {
                                                    bool_reload_page = true;
                                                    Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel!", "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                        "\nBilag " + CurrentWo_TmpHeader.BilagsNr + " mangler indlæsning fra Reeft til Landaro Business+." +
                                                        "\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                        "\n\nHandling: Vent et øjeblik, for at prøve igen!" +
                                                        "\n\nBemærk: Hvis problemet fortsætter" +
                                                        "\nTjek om Landaro2Reeft synkronicering er startet!." +
                                                        "\nellers kontakt din Landaro Business+ administrator og" +
                                                        "\noplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }

                                                if (!bool_reload_page)
                                                {
                                                    // Same pattern, now in the Processing subfolder, so
                                                    // files already being processed also block opening
                                                    // the order.
                                                    if (!Landaro.ThirdParty.Reeft.landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\", wait_file_pattern))
                                                    {
                                                        bool_reload_page = true;
                                                        Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel!", "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                            "\nBilag " + CurrentWo_TmpHeader.BilagsNr + " mangler indlæsning fra Reeft til Landaro Business+." +
                                                            "\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                            "\n\nHandling: Vent et øjeblik, for at prøve igen!" +
                                                            "\n\nBemærk: Hvis problemet fortsætter" +
                                                            "\nTjek om Landaro2Reeft synkronicering er startet!." +
                                                            "\nellers kontakt din Landaro Business+ administrator og" +
                                                            "\noplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    extra_msg = "step 7";

                    //need reload unvalidated data!
                    if (!bool_reload_page)
                    {
                        #region convert currency data from CurrentWo_TmpHeader
                        // The four-argument-plus-scale constructor gives 100 with scale 2, which
                        // is 1.00. ExistValutaGetKurs then supplies the customer rate and
                        // refreshes the currency table through its out parameters.
                        decimal rate = new decimal(100,0,0,false,2);
                        Landaro.Functions.GlobalFunctionsFunc.ExistValutaGetKurs(CustomerCurrency
                            , dt_valuta, out dt_valuta, out CustomerCurrencyRate, out rate);

                        //set display coloumn header
                        if (grid_lines.DisplayLayout.Bands[0].Columns.Exists("Pris"))
                            this.grid_lines.DisplayLayout.Bands[0].Columns["PrisRV"].Header.Caption =
                               "Pris (" + DisplayCurrency + ")";
                        // Each check asks for one column name, and the caption is then set on the
                        // matching RV column, labelled with the display currency.
                        if (grid_lines.DisplayLayout.Bands[0].Columns.Exists("Ialt"))
                            this.grid_lines.DisplayLayout.Bands[0].Columns["IaltRV"].Header.Caption =
                               "I alt (" + DisplayCurrency + ")";


                        #endregion
                        // NullDate starts at 2000-01-01 and changes only when the order is locked.
                        // Unlocked: the year is still 2000, so no warning. Locked: it becomes
                        // ThisPrDD through a string round trip, the dates match, and again no
                        // warning. The warning fires only if the parse fails and leaves NullDate
                        // at its default.
                        DateTime NullDate = new DateTime(2000, 01, 01);
                        if (isLocked) DateTime.TryParse(Convert.ToString(ThisPrDD), out NullDate);
                        if (ThisPrDD.Date != NullDate.Date && NullDate.Year != 2000)
                        {
                            // blev ændret og skal rettes
                            Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel", "Arbejdsordre " + Order_bilagsnr + " er blevet ændret og skal opdateres" +
                                        "\n\nHandling:\nTryk på (Refresh) knap!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (System.Convert.ToBoolean(isLocked) == false || (System.Convert.ToBoolean(isLocked) == true && isLockedBy == GlobalVar._CurrentUser) || (System.Convert.ToBoolean(isLocked) == true &&
                                                                         System.String.IsNullOrEmpty(isLockedBy)))
                        {

                            // The form title plus the order number form the window name used to
                            // look for an already open form for this same order.
                            _thisFormText = this.Text;

                            string thisFormName = _thisFormText + " - Bilagnr. " + this.tbBilagsNr.Text;
                            Form checkForm = form_tools.DoFormExist(thisFormName);

                            // If the current user already holds the lock and such a form exists,
                            // that form is brought to the front and nothing else in this form is
                            // loaded.
                            if (System.Convert.ToBoolean(isLocked) == true && isLockedBy == GlobalVar._CurrentUser && checkForm != null) // if form is allready open bring form to front
                            {

                                this.Cb_planned_start_time.ValueChanged += new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
                                this.Cb_planned_start_time.ValueChanged += new System.EventHandler(this.Cb_planned_end_time_ValueChanged);
                                this.Cb_responsible.ValueChanged += new System.EventHandler(this.Cb_responsible_ValueChanged);

                                checkForm.BringToFront();
                            }
                            else
                            {
                                // Switch to detailpage og disable Tabpage1
                                if (this.mcTab.SelectedTab.Index != 1)
                                {
                                    // Setting both SelectedTab and ActiveTab moves the view and
                                    // the focus to the detail tab.
                                    this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                                    this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                                }

                                // The list tab is disabled while an order is open, so another
                                // order cannot be picked from it until this one is released.
                                this.mcTab.Tabs[0].Enabled = false;
                                this.mcTab.Tabs[1].Enabled = true;
                                this.mcTab.Tabs[2].Enabled = true;
                                this.mcTab.Tabs[3].Enabled = true;
                                this.mcTab.Tabs[4].Enabled = true;

                                if (this.tcThisBilag.SelectedTab.Index != 0)
                                {
                                    this.tcThisBilag.SelectedTab = this.tcThisBilag.Tabs[0];
                                    this.tcThisBilag.ActiveTab = this.tcThisBilag.Tabs[0];
                                }

                                // henter fakturaer der er relateret til aktuelle arb.ordre.
                                using (db_conn dc = new db_conn(this.Name))
                                {
                                    // The grid is unbound before the new invoice table is set, so
                                    // it rebinds to the fresh rows for this order number.
                                    gridInvoices.DataSource = null;
                                    dt_invoice_workorder = db_work_order_func.get_workorder_invoice_by_annex_no(Order_bilagsnr, dc.da);
                                    gridInvoices.DataSource = dt_invoice_workorder;
                                }

                                //test for notat og vis
                                if (!ultraDesktopAlert1.HasOpenWindows)
                                {
                                    try
                                    {
                                        // If no debtor has this number, reading the note throws;
                                        // the empty catch below simply skips the alert.
                                        var debt = list_debtors.Where(deb => deb.DebitorNr == debtor_no).FirstOrDefault();
                                        if (!string.IsNullOrEmpty(debt.PopupNotat)
                                           && !string.IsNullOrEmpty(debt.PopupNotat.Trim()))
                                        {
                                            string message = debt.PopupNotat;
                                            string title = debt.DebitorNr;
                                            string caption = debt.Navn;

                                            Landaro.Functions.GlobalFunctionsFunc.create_desktop_alert(ultraDesktopAlert1, "Debitor/faktura BEMÆRK!", message, "(" + title + ")  " + caption, title);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                // adds untillid id to this form.
                                this.Tag = tools.UnikFormStamp().ToString();

                                // Passes two pipe-separated lists of toolbar tool keys to the
                                // shared helper, which switches the toolbar to its editing state.
                                Landaro.Functions.MenuClass.ToolbarManagerEnableDisable("book|udlæs|refresh|print draft|printlabel|arkivere|exitform|salesdb",
                                 "add|delline|indlæs|printoversigt", ultraToolbarsManager1);
                                setcontrols(true);
                                this.cbFakKundeNr.ReadOnly = true;
                                this.pLinjer.Visible = true;

                                this.Cb_planned_start_time.ValueChanged += new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
                                this.Cb_planned_start_time.ValueChanged += new System.EventHandler(this.Cb_planned_end_time_ValueChanged);
                                this.Cb_responsible.ValueChanged += new System.EventHandler(this.Cb_responsible_ValueChanged);

                                // Only an order that was not locked gets locked here. Both the
                                // matching list entry and the current header are marked with the
                                // current user before the context is saved. First throws if the id
                                // is missing from the list, which ends the load through the outer
                                // catch.
                                if (!(bool)isLocked)
                                {
                                    wo_HeaderList.Where(wo => wo.Id == CurrentWo_TmpHeader.Id).First().Locked = true;
                                    wo_HeaderList.Where(wo => wo.Id == CurrentWo_TmpHeader.Id).First().LockedBy = GlobalVar._CurrentUser;
                                    CurrentWo_TmpHeader.Locked = true;
                                    CurrentWo_TmpHeader.LockedBy = GlobalVar._CurrentUser;
                                    SaveWorkOrderContext();
                                }

                                // Resets per-order state: the order number parsed from the text
                                // box, recalculated totals, a current status of -1, the active row
                                // index and the processing state.
                                Int32.TryParse(this.tbBilagsNr.Text, out BilagsNr);
                                Calc_and_upd_header_total("load_wo");
                                _currentStatus = -1;
                                activerow_visible_index = this.grid_list.ActiveRow.VisibleIndex;
                                this_order_processing = default(order_processing);
                                grid_lines.Enabled = true;

                                // Temporary lines are removed before the line count is checked, so
                                // the count reflects only real lines. An empty order gets a new
                                // line only when AddLineIfNone is set; otherwise the last existing
                                // line is selected.
                                RemoveTmpLine();

                                if (this.grid_lines.Rows.Count == 0)
                                {
                                    if (AddLineIfNone)
                                        InsertNewLine();
                                }
                                else
                                {
                                    GridFunction.select_last_row(grid_lines);
                                }

                            }
                        }
                        else
                        {
                            // The order is locked by another user: it is not loaded, and the
                            // handlers detached earlier stay detached.
                            System.Windows.Forms.MessageBox.Show("Bilaget er låst af " + isLockedBy + "!\nDu kan ikke indlæse det, før det bliver frigivet/udlæst!" +
                                                                 "\n\nHvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.landaro.example",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    extra_msg = "step 8";

                    #endregion 
                }
            }
            catch (Exception exp)
            {
                // The log call passes the current timestamp with slashes, spaces and colons
                // removed, and adds the breadcrumb and caller to the error detail.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs IndlaesBilag (#FULL)", exp, get_error_detail(extra_msg + Environment.NewLine + camefrom));
            }
            RunStatusChanged = true;

        }
        /// <summary>
        /// Clears the employee list without firing its check handler. The handler is detached,
        /// every item is unchecked and the list is cleared and redrawn before the handler is
        /// attached again.
        /// </summary>
        private void ClearEmployees() { this.Lv_employees.ItemCheckStateChanged -= new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.Lv_employees_ItemCheckStateChanged); foreach (var emp_chek in this.Lv_employees.Items) { emp_chek.CheckState = CheckState.Unchecked; }; this.Lv_employees.Items.Clear(); this.Lv_employees.Refresh(); this.Lv_employees.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.Lv_employees_ItemCheckStateChanged); }
    }
}
