/*
 * Loads one work order into this form and decides whether it may be opened for editing. It
 * detaches several change handlers, rebuilds the order's details, header and lines, then reads the
 * date, id, lock state, currency, document number and customer number from either the archive
 * header or the temporary header, depending on is_archive. For a non-archive order with mobile
 * sync on, it may first fetch data from the mobile provider, or stop the load when lock rows or
 * waiting files exist for this order. If the load is not stopped, it sets currency captions and
 * the rate, then opens the order, brings an already open window for it forward, or reports who
 * holds the lock. Any exception is logged together with the last _step marker and camefrom.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using SplashScreen;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Reports;
using Landaro.Parameters;
using System.Threading;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Landaro.ThirdParty.Apacta;
using Data_class = Landaro.Utilities.Data_class;

namespace Landaro.Opgaver
{
    public partial class work_order_2019 : Form
    {
        /// <summary>
        /// camefrom names the caller; it is passed on to the refresh methods and included in the
        /// error log detail.
        /// </summary>
        private void load_wo(string camefrom)
        {
            // _step is updated as the method moves on, so the error log shows how far the load got
            // before an exception.
            string _step = "step 1";

            try
            {
                // These handlers are detached so that filling the controls during the load does
                // not fire them. They are reattached further down only on the paths that open the
                // order or bring its window forward.
                tcThisBilag.SelectedTabChanged -= tcThisBilag_SelectedTabChanged;
                tcThisBilag.Click -= tcThisBilag_Click;
                this.Cb_planned_start_time.ValueChanged -= Cb_planned_start_time_ValueChanged;
                this.Cb_planned_end_time.ValueChanged -= Cb_planned_end_time_ValueChanged;
                this.Cb_responsible.ValueChanged -= Cb_responsible_ValueChanged;

                _step = "step 2";
                // Each of these three calls gets "load_wo/" plus camefrom, so the called method
                // can tell which path reached it.
                build_wo_details("load_wo/" + camefrom);

                _step = "step 3";
                refresh_wo_header_detail("load_wo/" + camefrom);

                _step = "step 4";
                refresh_wo_lines_detail("load_wo/" + camefrom);

               
                _step = "step 5";
                DateTime wo_date = new DateTime();
                DataTable dtx = new DataTable();
                bool boolLocked = false;
                string _lockedBy = "";
                string _tmp_valuta = "";
                int _tmp_BilagsNr = 0;
                string debtor_no = "";
                // Archive orders read from current_wo_header and others from
                // current_wo_tmp_header; both branches collect the same seven values.
                if (is_archive == true)
                {
                    // m_date falls back to c_date, and to the current time when both are null, so
                    // the DateTime cast below always has a value to unbox.
                    if (current_wo_header.m_date == null && current_wo_header.c_date != null)
                        current_wo_header.m_date = current_wo_header.c_date;
                    else if (current_wo_header.m_date == null)
                        current_wo_header.m_date = DateTime.Now;

                    wo_date = (DateTime)current_wo_header.m_date;

                    // TryParse leaves wo_hvd_id at 0 when Id is null or not a number, and 0 turns
                    // off the lock-row lookup further down.
                    Int32.TryParse(Convert.ToString(current_wo_header.Id), out wo_hvd_id);
                    // boolLocked stays false when Locked cannot be parsed, so an unreadable lock
                    // flag counts as unlocked.
                    Boolean.TryParse(Convert.ToString(current_wo_header.Locked), out boolLocked);
                    _lockedBy = current_wo_header.LockedBy;
                    _tmp_valuta = current_wo_header.Valuta;
                    _tmp_BilagsNr = current_wo_header.BilagsNr;
                    debtor_no = current_wo_header.FakKundeNr;
                }
                else
                {
                    // The finer 5.x markers pinpoint which header field was being read if one of
                    // these reads throws.
                    _step = "step 5.1";
                    if (current_wo_tmp_header.m_date == null && current_wo_tmp_header.c_date != null)
                        current_wo_tmp_header.m_date = current_wo_tmp_header.c_date;
                    else if (current_wo_tmp_header.m_date == null)
                        current_wo_tmp_header.m_date = DateTime.Now;

                    _step = "step 5.2";
                    wo_date = (DateTime)current_wo_tmp_header.m_date;

                    _step = "step 5.3";
                    Int32.TryParse(Convert.ToString(current_wo_tmp_header.Id), out wo_hvd_id);

                    _step = "step 5.4";
                    Boolean.TryParse(Convert.ToString(current_wo_tmp_header.Locked), out boolLocked);

                    _step = "step 5.5";
                    _lockedBy = current_wo_tmp_header.LockedBy;

                    _step = "step 5.6";
                    _tmp_valuta = current_wo_tmp_header.Valuta;

                    _step = "step 5.7";
                    _tmp_BilagsNr = current_wo_tmp_header.BilagsNr;

                    _step = "step 5.8";
                    debtor_no = current_wo_tmp_header.FakKundeNr;
                }


                _step = "step 6";

                // ignoreLoad is set only by the second provider branch below; when true, the whole
                // opening block is skipped.
                bool ignoreLoad = false;
                string Status = "";
                if (is_archive == false)
                {
                    // The provider handling runs only when the form's sync checkbox is ticked,
                    // mobile app status is on in company settings and a provider name is set.
                    if (checkbox_sync_to_mobil.Checked)
                    {
                        if (company_settings.mobil_app_status)
                        {
                            if (!String.IsNullOrEmpty(company_settings.mobil_app_provider))
                            {
                                // ToLower makes the provider comparison case-insensitive. This
                                // first provider runs only when its auto-get setting equals 3; it
                                // calls the fetch on runs with this order's mobil_id and the
                                // days-back setting, then refreshes the order list view. It never
                                // blocks the load.
                                if (company_settings.mobil_app_provider.ToLower() == "apacta" && company_settings.mobil_app_auto_get_detail == 3)
                                {
                                    runs.get_apacta_projects(_runWaitForm, current_wo_tmp_header.mobil_id, true, false, false, company_settings.mobil_app_get_days_back);
                                    refresh_wo_listview(true, true, "open_wo Apacta", true);
                                }
                                else if (company_settings.mobil_app_provider.ToLower() == "reeft")
                                {
                                    //Først check for lås fejl!
                                    using (db_conn conn_orders = new db_conn(this.Name))
                                    {
                                        // The lock-row lookup needs a positive header id; with
                                        // wo_hvd_id at 0 the lock and file checks are both
                                        // skipped.
                                        if (wo_hvd_id > 0)
                                        {
                                            // Any returned row means a lock error was recorded for
                                            // this order, so loading is blocked and the user is
                                            // told how to recover.
                                            dtx = db_mobile_provider_func.get_mobile_provider_lock_by_hvd_id(conn_orders.da, wo_hvd_id);
                                            if (dtx.Rows.Count > 0)
                                            {
                                                ignoreLoad = true;
                                                // The message shows only the first row's file name,
                                                // provider and try date, even when several rows
                                                // exist.
                                                String filename = dtx.Rows[0]["file_name"].ToString();
                                                String mobile_provider = dtx.Rows[0]["mobile_provider"].ToString();
                                                // If try_sync_date does not parse, tryTime is the
                                                // 2000-01-01 fallback.
                                                DateTime tryTime = new DateTime(2000, 1, 1);
                                                if (!DateTime.TryParse(dtx.Rows[0]["try_sync_date"].ToString(), out tryTime)) tryTime = new DateTime(2000, 1, 1);

                                                // One row gives the basic warning; more than one
                                                // adds the total count, e.g. 3 rows add a line
                                                // saying there are 3 locks.
                                                if (dtx.Rows.Count == 1)
                                                {
                                                    MessageBoxLandaroUtil.Show("Advarsel!", "Mobile synkronisering har en eller flere låse filer!" +
                                                       "\n\n" +
                                                       "Bilag " + current_wo_tmp_header.BilagsNr + " har forsøgt synkronisering d. " + tryTime.ToShortDateString() + ", men der opstod en låse fejl" +
                                                       "\n" + mobile_provider + " låse filoplysninger: " + filename + "\n\n" +
                                                       "Handling: Gem og udlæs arbejdsordre " + current_wo_tmp_header.BilagsNr +
                                                       "\n" +
                                                       "efter gem og udlæs vil Landaro2Reeft synkronisering automatisk prøve indlæsning igen!" +
                                                       "\n\n" +
                                                       "Hvis låsningsfejl fortsætter så, kontakt din Landaro Business+ administrator" +
                                                       "\n" +
                                                       "Oplys [ " + mobile_provider + " synkronicering låsefejl! ]"

                                                       , MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                                else if (dtx.Rows.Count > 1)
                                                {
                                                    int antal = dtx.Rows.Count;

                                                    MessageBoxLandaroUtil.Show("Advarsel!", "Mobile synkronisering har en eller flere låse filer!" +
                                                        "\n\n" +
                                                        "Bilag " + current_wo_tmp_header.BilagsNr + " har forsøgt synkronisering d. " + tryTime.ToShortDateString() + ", men der opstod en låse fejl" +
                                                        "\n" + mobile_provider + " låse filoplysninger: " + filename + "\n\n" +
                                                        "Handling: Gem og udlæs arbejdsordre " + current_wo_tmp_header.BilagsNr +
                                                        "\n" +
                                                        "efter gem og udlæs vil Landaro2Reeft synkronisering automatisk prøve indlæsning igen!" +
                                                        "\n" +
                                                        "Bemærk: Der er flere låsninger: " + antal.ToString() + " i alt" +
                                                        "\n\n" +
                                                        "Hvis låsningsfejl fortsætter så, kontakt din Landaro Business+ administrator" +
                                                        "\n" +
                                                        "Oplys [ " + mobile_provider + " synkronicering låsefejl! ]"

                                                        , MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                            }

                                            if (!ignoreLoad)
                                            {
                                                // The mask matches the provider's files for this
                                                // document, e.g. document number 1234 gives
                                                // "SBS_1234-*.txt".
                                                string mask = "SBS_" + current_wo_tmp_header.BilagsNr + "-*.txt";
                                                // Both file checks run only when the Processing
                                                // subfolder exists under the configured folder.
                                                if (Directory.Exists(workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\"))
                                                {
                                                    // Files matching the mask in the main folder block
                                                    // the load, unless IsDirectoryEmpty reports none for
                                                    // the mask. The user is asked to wait while the sync
                                                    // picks them up.
                                                    if (!ThirdParty.Reeft.landaro_2_reeft.IsDirectoryEmpty(workorder_settings.wo_reeft_2_landaro_folder + "\\", mask))
                                                    {
                                                        ignoreLoad = true;

                                                        MessageBoxLandaroUtil.Show("Advarsel!", "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                                        "\n" +
                                                                        "Bilag " + current_wo_tmp_header.BilagsNr + " mangler indlæsning fra Reeft til Landaro Business+." +
                                                                        "\n" +
                                                                        "Landaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                                        "\n\n" +
                                                                        "Handling: Vent et øjeblik, for at prøve igen!" +
                                                                        "\n\n" +
                                                                        "Bemærk: Hvis problemet fortsætter" +
                                                                        "\n" +
                                                                        "Tjek om Landaro2Reeft synkronicering er startet!." +
                                                                        "\n" +
                                                                        "ellers kontakt din Landaro Business+ administrator og" +
                                                                        "\n" +
                                                                        "oplys [ Reeft synkronicering, mangler at indlæse filer ]"
                                                                        , MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }

                                                    if (!ignoreLoad)
                                                    {
                                                        // The Processing subfolder is checked only when the
                                                        // main folder check did not already block, so the
                                                        // user sees at most one waiting-files warning.
                                                        if (!ThirdParty.Reeft.landaro_2_reeft.IsDirectoryEmpty(workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\", mask))
                                                        {
                                                            ignoreLoad = true;

                                                            MessageBoxLandaroUtil.Show("Advarsel!", "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                                            "\n" +
                                                                            "Bilag " + current_wo_tmp_header.BilagsNr + " mangler indlæsning fra Reeft til Landaro Business+." +
                                                                            "\n" +
                                                                            "Landaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                                            "\n\n" +
                                                                            "Handling: Vent et øjeblik, for at prøve igen!" +
                                                                            "\n\n" +
                                                                            "Bemærk: Hvis problemet fortsætter" +
                                                                            "\n" +
                                                                            "Tjek om Landaro2Reeft synkronicering er startet!." +
                                                                            "\n" +
                                                                            "ellers kontakt din Landaro Business+ administrator og" +
                                                                            "\n" +
                                                                            "oplys [ Reeft synkronicering, mangler at indlæse filer ]"
                                                                            , MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                }


                _step = "step 7";
                // Everything from here to the end of the try runs only when no lock row or waiting
                // file stopped the load.
                if (!ignoreLoad)
                {
                    //this is only a dummy
                    _valuta_Kurs = Convert.ToDecimal(0100.00);
                    _valuta_KursDecimal = Convert.ToDecimal(0001.00);
                    // _debitorValuta takes kurs_label, the same label used for the rate lookup in
                    // the next call.
                    _debitorValuta = kurs_label;

                    // ExistValutaGetKurs looks up kurs_label in dt_valuta and writes back the
                    // table, the rate and the decimal factor through its out parameters.
                    bool returnValue = GlobalFunctionsFunc.ExistValutaGetKurs(kurs_label, dt_valuta, out dt_valuta, out _valuta_Kurs, out _valuta_KursDecimal);

                    if (grid_lines.DisplayLayout.Bands[0].Columns.Exists("Pris"))
                        grid_lines.DisplayLayout.Bands[0].Columns["Pris"].Header.Caption = "Pris (" + _tmp_valuta + ")";

                    if (grid_lines.DisplayLayout.Bands[0].Columns.Exists("Ialt"))
                        grid_lines.DisplayLayout.Bands[0].Columns["Ialt"].Header.Caption = "I alt (" + _tmp_valuta + ")";

                    // kurs receives the looked-up rate by formatting and parsing it again in the
                    // current culture.
                    decimal.TryParse(_valuta_Kurs.ToString(), out kurs);

                    // mod_date keeps this fallback unless the order is locked, and the check below
                    // skips the fallback by its year.
                    DateTime mod_date = new DateTime(2000, 1, 1);
                    //Date, when its been processed for the last time
                    if (boolLocked == true)
                        DateTime.TryParse(Convert.ToString(wo_date), out mod_date);

                    //check if date has been changed
                    if (wo_date.Date != mod_date.Date && mod_date.Year != 2000 && is_archive == false)
                    {
                        MessageBoxLandaroUtil.Show("Advarsel", "Arbejdsordre " + _tmp_BilagsNr + " er blevet ændret og skal opdateres" +
                            "\n\n" +
                            "Handling:" +
                            "\n" +
                            "Tryk på (Refresh) knap!"

                            , MessageBoxButtons.OK, MessageBoxIcon.Information);


                    }
                    else
                    {
                        //kan det åbnes (Locked=false) eller (LockedBy=_CurrentUser) eller (LockedBy="" og boollocked=false)
                        if ((boolLocked && _lockedBy == GlobalVar._CurrentUser) ||
                            (boolLocked == false || (boolLocked == true && String.IsNullOrEmpty(_lockedBy))))
                        {
                            //No one or me that has it, so open it or reopen it!

                            _thisFormText = this.Text;
                            // The title combines the form text with the document number box, and
                            // DoFormExist is asked for a form with that title.
                            string _title = _thisFormText + " - Bilagnr. " + tbBilagsNr.Text;
                            Form is_thisBilag = form_tools.DoFormExist(_title);

                            // When this user already holds the lock and a window with that title
                            // exists, only the three value-changed handlers are reattached and
                            // that window is brought forward; the tab handlers stay detached on
                            // this path.
                            if (boolLocked && _lockedBy == GlobalVar._CurrentUser && is_thisBilag != null)
                            {
                                this.Cb_planned_start_time.ValueChanged += Cb_planned_start_time_ValueChanged;
                                this.Cb_planned_end_time.ValueChanged += Cb_planned_end_time_ValueChanged;
                                this.Cb_responsible.ValueChanged += Cb_responsible_ValueChanged;
                                is_thisBilag.BringToFront();
                            }
                            else
                            {
                                //Build form and fill data
                                if (is_archive == false)
                                {
                                    // For non-archive orders the main tab control moves to index
                                    // 1. Tabs 1 to 3 are enabled and tab 0 is disabled, so the
                                    // user cannot go back to tab 0 while the order is open.
                                    if (mcTab.SelectedTab.Index != 1)
                                    {
                                        mcTab.SelectedTab = mcTab.Tabs[1];
                                        mcTab.ActiveTab = mcTab.Tabs[1];
                                    }

                                    mcTab.Tabs[1].Enabled = true;// en aktiv/vis
                                    mcTab.Tabs[2].Enabled = true;// en aktiv/vis
                                    mcTab.Tabs[3].Enabled = true;// en aktiv/vis
                                    mcTab.Tabs[0].Enabled = false;// en aktiv/vis
                                }

                                // The order's own tab control is reset to its first tab while its
                                // handlers are still detached, so this change does not fire them.
                                if (tcThisBilag.SelectedTab.Index != 0)
                                {
                                    tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                                    tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                                }



                                //Now get invoices!
                                //Get all related invoices
                                using (db_conn conn_workorders = new db_conn(this.Name))
                                {
                                    // Clearing DataSource first makes the grid rebind to the new
                                    // invoice table for this document number instead of keeping
                                    // the old binding.
                                    gridInvoices.DataSource = null;
                                    dt_invoice_workorder = db_work_order_func.get_workorder_invoice_by_annex_no(_tmp_BilagsNr, conn_workorders.da);
                                    gridInvoices.DataSource = dt_invoice_workorder;
                                }


                                // A debtor popup is raised only when no desktop alert window is
                                // open already and the order is not archived.
                                if (!ultraDesktopAlert1.HasOpenWindows && !is_archive)
                                {
                                    try
                                    {
                                        // If no debtor matches debtor_no, the null reference below
                                        // throws and the empty catch skips the popup; any other
                                        // failure in this block is swallowed the same way.
                                        Data_class.WO.Debitor debtor = list_debtors
                                        .Where(deb => deb.DebitorNr == debtor_no)
                                        .FirstOrDefault();
                                        // The note must contain more than whitespace, e.g. a note
                                        // of "   " shows no alert.
                                        if (!String.IsNullOrEmpty(debtor.PopupNotat) && !String.IsNullOrEmpty(debtor.PopupNotat.Trim()))
                                        {
                                            string msg = debtor.PopupNotat;
                                            string debitorNr = debtor.DebitorNr;
                                            string name = debtor.Navn;

                                            if (!is_archive)
                                                GlobalFunctionsFunc.create_desktop_alert(ultraDesktopAlert1, "Debitor/faktura BEMÆRK!", msg, "(" + debitorNr + ")  " + name, debitorNr);
                                        }
                                    }
                                    catch
                                    { }
                                }

                                // The form Tag gets a fresh value from tools.UnikFormStamp each
                                // time an order is opened in this window.
                                this.Tag = tools.UnikFormStamp().ToString();
                                // Two pipe-separated lists of toolbar tool keys are passed; which
                                // group is enabled and which disabled is decided inside
                                // ToolbarManagerEnableDisable.
                                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("book|udlæs|refresh|print draft|printlabel|arkivere|exitform|salesdb",
                                    "add|delline|indlæs|printoversigt",
                                    ultraToolbarsManager1);
                                setcontrols(true);
                                // The invoice customer number is made read-only once an order is
                                // loaded.
                                cbFakKundeNr.ReadOnly = true;
                                pLinjer.Visible = true;

                                // The value-changed handlers are reattached here, after the
                                // controls are filled, so later user edits reach them.
                                this.Cb_planned_start_time.ValueChanged += Cb_planned_start_time_ValueChanged;
                                this.Cb_planned_end_time.ValueChanged += Cb_planned_end_time_ValueChanged;
                                this.Cb_responsible.ValueChanged += Cb_responsible_ValueChanged;

                                // Only an unlocked, non-archive order is locked here. The matching
                                // entry in list_work_ordre_tmp and the current header both get
                                // Locked and the current user before submit_changes is called with
                                // wo_detail. First throws when no list entry has this Id, and the
                                // outer catch then logs it.
                                if (!boolLocked && !is_archive)
                                {
                                    //Lock it
                                    list_work_ordre_tmp.Where(wo => wo.Id == current_wo_tmp_header.Id).First().Locked = true;
                                    list_work_ordre_tmp.Where(wo => wo.Id == current_wo_tmp_header.Id).First().LockedBy = GlobalVar._CurrentUser;

                                    current_wo_tmp_header.Locked = true;
                                    current_wo_tmp_header.LockedBy = GlobalVar._CurrentUser;

                                    submit_changes(wo_detail);
                                }
                                // BilagsNr is read back from the text box; TryParse sets it to 0
                                // when the box is not a number.
                                int.TryParse(tbBilagsNr.Text, out BilagsNr);

                                Calc_and_upd_header_total();

                                _currentStatus = -1;
                                // The active row of the order list must exist here; a null
                                // ActiveRow throws and ends the load in the outer catch.
                                activerow_visible_index = grid_list.ActiveRow.VisibleIndex;

                                // Archived orders lose the line grid's KeyDown handler. A new
                                // delegate for the same method removes the attached one, because
                                // delegates compare by target and method.
                                if (is_archive)
                                    grid_lines.KeyDown -= new KeyEventHandler(grid_lines_KeyDown);

                                tcThisBilag.Select();                                
                                // The tab handlers are reattached only after the tab changes
                                // above, so those programmatic changes never reached them.
                                tcThisBilag.SelectedTabChanged += tcThisBilag_SelectedTabChanged;
                                tcThisBilag.Click += tcThisBilag_Click;


                                this_order_processing = order_processing.idle;
                                grid_lines.Enabled = true;

                                // An empty non-archive order gets a first line inserted; an empty
                                // archived order keeps an empty grid.
                                if (grid_lines.Rows.Count == 0 && !is_archive)
                                {
                                    Insert_new_line();
                                }
                                else if (grid_lines.Rows.Count > 0)
                                {
                                    // In both cases the last row is activated, selected and
                                    // focused, e.g. with 5 rows the row at index 4.
                                    if (grid_lines.ActiveRow != null)
                                    {
                                        //Activate Last line!
                                        grid_lines.Rows[grid_lines.Rows.Count - 1].Activate();
                                        grid_lines.Rows[grid_lines.Rows.Count - 1].Selected = true;
                                        grid_lines.Focus();
                                    }
                                    else
                                    {
                                        grid_lines.Rows[grid_lines.Rows.Count - 1].Activate();
                                        grid_lines.Rows[grid_lines.Rows.Count - 1].Selected = true;
                                        grid_lines.Focus();
                                    }
                                }

                            }
                        }
                        else
                        {
                            // Another user holds the lock, and the message names that user, taken
                            // from _lockedBy.
                            System.Windows.Forms.MessageBox.Show("Bilaget er låst af " + _lockedBy + "!\n" +
                            "Du kan ikke indlæse det, før det bliver frigivet/udlæst!" +
                            "\n\n" +
                            "Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!"
                            , "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                // Reaching step 8 means the load finished without an exception.
                _step = "step 8";
            }
            catch (Exception er)
            {
                // The second argument is the current time with "/" and spaces turned into "_" and
                // colons removed, e.g. a time of 14:22:10 becomes 142210. The detail passed on
                // holds the last _step and camefrom on separate lines.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "work_order_2019.cs IndlaesBilag (#FULL)", er, get_error_detail(_step + Environment.NewLine + camefrom));
            }
        }
    }
}
