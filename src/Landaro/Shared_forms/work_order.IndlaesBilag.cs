/*
 * Loads the work order selected in the list grid into the detail tab and claims a database lock on
 * it for the current user. Change handlers on the planned-date and responsible controls are
 * detached first and reattached only on the paths that bring a form to the front or load the
 * detail. When mobile sync is on, a provider-specific step runs first: either a fetch and list
 * refresh, or checks for lock rows and pending sync files that stop the load. Otherwise it
 * re-reads the header from the database and compares modification time and lock owner. A stale row
 * or a lock held by another user gives a message; if this user already holds the lock and a
 * matching form is open, that form is raised. In the remaining case the tabs, invoices, debtor
 * alert, toolbar, lock and line grid are set up, and any exception is logged with the order id and
 * number.
 */
namespace Landaro.Shared_forms
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinTabControl;
    using Z.BulkOperations;


    using ToolLib;

    using Landaro.Utilities;
    using Landaro.DAL;
    using Landaro.Functions;
    using Landaro.Parameters;
    using Landaro.ThirdParty.Reeft;
    
    using SplashScreen;

    using MenuToolLib;           //maintoolbarmanager
    


    public partial class work_order : Form
    {
        #region public функции

        /// <summary>
        /// The adapter passed in is handed on to every database helper the method calls, so all
        /// header, lock, provider and invoice reads share it.
        /// </summary>
        private void IndlaesBilag(SqlDataAdapter da)
        {
            // Exceptions from any step end up in the outer catch, which only logs them, so a
            // failure partway leaves the screen in whatever state it had reached.
            try
            {
                // The handlers come off before refresh_detail so that filling these controls does
                // not run their change logic; they go back on at 243 or at 310.
                this.cbPlanlagtStart_date.ValueChanged -= new System.EventHandler(this.cbPlanlagtStart_date_ValueChanged);
                this.cbPlanlagtStart_time.ValueChanged -= new System.EventHandler(this.start_stop_date_ValueChanged);
                this.cbPlanlagtSlut_date.ValueChanged -= new System.EventHandler(this.cbPlanlagtSlut_date_ValueChanged);
                this.cbPlanlagtSlut_time.ValueChanged -= new System.EventHandler(this.start_stop_date_ValueChanged);
                this.cbResponsible.ValueChanged -= new System.EventHandler(cbResponsible_ValueChanged);
                
                refresh_detail(da);

                // 2000-01-01 is the "no date" value here; the later check on currentTime.Year
                // relies on it to tell a missing database date from a real one.
                DateTime o_m_date = new DateTime(2000, 1, 1);

                int o_workorder = 0;
                DataTable _dtRsLockfil = new DataTable();
                bool temp_reeft_lock = false;

                // The current header row and its index in the header table are used later to read
                // m_date and FakKundeNr and to write Locked and LockedBy back to that same row.
                DataRow dr_selected_wo_header = ((DataRowView)bs_headers.Current).Row;
                int i_selected_wo_header = ds_headers.Tables[header_tbl_name].Rows.IndexOf(dr_selected_wo_header);
                int selected_wo_header = this.bs_headers.Position;

                o_workorder = 0;
                // A DBNull cell becomes an empty string, so TryParse leaves 0; a 0 id later
                // switches the database read to the type-and-number lookup.
                int.TryParse(grid_list.ActiveRow.Cells["id"].Value.ToString(), out o_workorder);

                int selected_order_type = 0, wo_no = 0;
                // Any exception while reading type or number sets both to 0 instead of ending the
                // whole load.
                try
                {
                    int.TryParse(grid_list.ActiveRow.Cells["BilagsType"].Value.ToString(), out selected_order_type);
                    int.TryParse(grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out wo_no);
                }
                catch
                {
                    selected_order_type = 0;
                    wo_no = 0;
                }

                string m_user = "";

                // In archive mode the grid modification date stays at the 2000-01-01 default and
                // all mobile sync checks are skipped.
                if (!is_archive)
                {
                    if (ds_headers.Tables[header_tbl_name].Rows[i_selected_wo_header]["m_date"] != System.DBNull.Value)
                        DateTime.TryParse(ds_headers.Tables[header_tbl_name].Rows[i_selected_wo_header]["m_date"].ToString(), out o_m_date);

                    // syncronize with mobil app, if active
                    if (cb_sync_to_mobil.Checked)
                    { 
                        // Sync work needs both the status flag and a non-empty provider name; the
                        // name is compared in lower case.
                        if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                        {
                            // Apacta debitor
                            if (company_settings.mobil_app_provider.ToLower() == "apacta" && company_settings.mobil_app_auto_get_detail == 3)
                            {
                                // With auto-detail setting 3, the row's mobil_id is fetched from
                                // the provider within the configured days-back window and the list
                                // grid is refreshed; this branch never sets temp_reeft_lock, so
                                // loading goes on.
                                ThirdParty.Apacta.runs.get_apacta_projects(_runWaitForm, grid_list.ActiveRow.Cells["mobil_id"].Value.ToString(), true, false, false, company_settings.mobil_app_get_days_back);
                                this.refresh_grid(true, true, "IndlaesBilag Apacta");
                            }
                            // Reeft  debitor tjekker om må arbejde på arbejdsordren / der eksistere en låse fil?
                            else if (company_settings.mobil_app_provider.ToLower() == "reeft")
                            {
                                // Lock rows are only looked up for a real id; with id 0 the
                                // lock-row check is skipped and so are the pending-file checks
                                // inside this block.
                                if (o_workorder > 0)
                                {
                                    _dtRsLockfil = db_mobile_provider_func.get_mobile_provider_lock_by_hvd_id(da, o_workorder);

                                    // Any lock row for this order blocks loading; the message
                                    // shows only the first row's file name, provider and attempt
                                    // date.
                                    if (_dtRsLockfil.Rows.Count > 0)
                                    {
                                        temp_reeft_lock = true;

                                        string annex_file_name = _dtRsLockfil.Rows[0]["file_name"].ToString();
                                        string annex_mobile_provider = _dtRsLockfil.Rows[0]["mobile_provider"].ToString();
                                        DateTime annex_try_sync_date = new DateTime(2000, 1, 1);
                                        // An unparsable attempt date is shown as the 2000-01-01
                                        // default rather than failing.
                                        if (!DateTime.TryParse(_dtRsLockfil.Rows[0]["try_sync_date"].ToString(), out annex_try_sync_date)) annex_try_sync_date = new DateTime(2000, 1, 1);

                                        // One lock row and several lock rows give the same text,
                                        // except that the second form adds the total count of lock
                                        // rows.
                                        if (_dtRsLockfil.Rows.Count == 1)
                                        { 
                                            MessageBoxLandaroUtil.Show("Advarsel!", "Mobile synkronisering har en eller flere låse filer!\n\n" 
                                                + "Bilag " + wo_no + " har forsøgt synkronisering d. " + annex_try_sync_date.ToShortDateString() + ", men der opstod en låse fejl\n"
                                                + annex_mobile_provider + " låse filoplysninger: " + annex_file_name + "\n"
                                                + "\nHandling: Gem og udlæs arbejdsordre " + wo_no.ToString() + "\n" 
                                                + "efter gem og udlæs vil Landaro2Reeft synkronisering automatisk prøve indlæsning igen!"
                                                + "\n\n" 
                                                + "Hvis låsningsfejl fortsætter så, kontakt din Landaro Business+ administrator\nOplys [ " 
                                                + annex_mobile_provider + " synkronicering låsefejl! ]", 
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                        else if (_dtRsLockfil.Rows.Count > 1)
                                        {
                                            int _totalcount = _dtRsLockfil.Rows.Count;

                                            MessageBoxLandaroUtil.Show("Advarsel!", "Mobile synkronisering har en eller flere låse filer!\n\n" 
                                                + "Bilag " + wo_no + " har forsøgt synkronisering d. " + annex_try_sync_date.ToShortDateString() + ", men der opstod en låse fejl\n"
                                                + annex_mobile_provider + " låse filoplysninger: " + annex_file_name + "\n"
                                                + "\nHandling: Gem og udlæs arbejdsordre " + wo_no.ToString() + "\n" 
                                                + "efter gem og udlæs vil Landaro2Reeft synkronisering automatisk prøve indlæsning igen!\n" 
                                                + "Bemærk: Der er flere låsninger: " + _totalcount.ToString() + " i alt"
                                                + "\n\n" 
                                                + "Hvis låsningsfejl fortsætter så, kontakt din Landaro Business+ administrator\nOplys [ " 
                                                + annex_mobile_provider + " synkronicering låsefejl! ]"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }

                                    // For Reeft and Landaro2Reeft synchronisering
                                    if (!temp_reeft_lock)
                                    {
                                        // Only sync files named for this annex number count; for
                                        // example, wo_no 1234 gives the pattern "SBS_1234-*.txt".
                                        string value_filter = "SBS_" + wo_no.ToString() + "-*.txt";

                                        //Ia. vi er i brugerens folder, hvis vi har set alle filer i denne bruger folder? 
                                        //... og er der filer tilbage i syncfolder eller i processingFolder?
                                        if (Directory.Exists(workorder_settings.wo_reeft_2_landaro_folder + @"\Processing\"))
                                        {
                                            // The base folder is searched first; the Processing
                                            // folder is searched only when the base folder had no
                                            // match, so at most one pending-file message appears.
                                            if (!landaro_2_reeft.IsDirectoryEmpty(workorder_settings.wo_reeft_2_landaro_folder + @"\", value_filter))
                                            {
                                                temp_reeft_lock = true;

                                                MessageBoxLandaroUtil.Show("Advarsel!", "Reeft Mobile synkronisering har en eller flere ventende filer!."
                                                    + "\nBilag " + wo_no.ToString() + " mangler indlæsning fra Reeft til Landaro Business+.\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer."
                                                    + "\n\nHandling: Vent et øjeblik, for at prøve igen!"
                                                    + "\n\nBemærk: Hvis problemet fortsætter\nTjek om Landaro2Reeft synkronicering er startet!."
                                                    + "\nellers kontakt din Landaro Business+ administrator og\noplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }

                                            if (!temp_reeft_lock)
                                            {
                                                if (!landaro_2_reeft.IsDirectoryEmpty(workorder_settings.wo_reeft_2_landaro_folder + @"\Processing\", value_filter))
                                                {
                                                    temp_reeft_lock = true;
                                                    MessageBoxLandaroUtil.Show("Advarsel!", "Reeft Mobile synkronisering har en eller flere ventende filer!."
                                                        + "\nBilag " + wo_no.ToString() + " mangler indlæsning fra Reeft til Landaro Business+.\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer."
                                                        + "\n\nHandling: Vent et øjeblik, for at prøve igen!"
                                                        + "\n\nBemærk: Hvis problemet fortsætter\nTjek om Landaro2Reeft synkronicering er startet!."
                                                        + "\nellers kontakt din Landaro Business+ administrator og\noplys [ Reeft synkronicering, mangler at indlæse filer ]",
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

                // Everything that loads the order runs only when no sync lock or pending file was
                // found; in that other case the method ends after the message.
                if (!temp_reeft_lock)
                {
                    // An empty Valuta cell falls back to the active standard currency, and the
                    // code chosen names both the rate lookup and the column captions.
                    kurs_label = grid_list.ActiveRow.Cells["Valuta"].Value.ToString() != "" ? grid_list.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta;
                    _valuta_Kurs = 100.00m;
                    _valuta_KursDecimal = 1.00m;

                    _debitorValuta = kurs_label;

                    // The helper returns the currency table and both rate values through its out
                    // parameters.
                    GlobalFunctionsFunc.ExistValutaGetKurs(kurs_label, this._dtValuta, out _dtValuta, out _valuta_Kurs, out _valuta_KursDecimal);

                    // The price and total headers show the chosen currency code, for example "Pris
                    // (EUR)".
                    grid_lines.DisplayLayout.Bands[0].Columns["Pris"].Header.Caption = "Pris (" + kurs_label + ")";
                    grid_lines.DisplayLayout.Bands[0].Columns["Ialt"].Header.Caption = "I alt (" + kurs_label + ")";

                    // The rate is copied into kurs by formatting it as text and parsing it back.
                    decimal.TryParse(_valuta_Kurs.ToString(), out kurs);

                    DataTable o_dataColumns = new DataTable();
                    // The header is re-read from the database by id, or by order type and annex
                    // number when the grid gave id 0.
                    if (o_workorder > 0)
                        o_dataColumns = db_work_order_func.get_OPGHVD_TMP_by_id(o_workorder, da);
                    else
                        o_dataColumns = db_work_order_func.get_opghvd_tmp_on_annex_no(selected_order_type, wo_no, da);

                    bool locked_currently = false;
                    string locked_by_currently = "";
                    DateTime currentTime = new DateTime(2000, 1, 1);

                    // Only a single matching row is used; zero or several rows leave the order
                    // unlocked, with no owner and the 2000-01-01 time.
                    if (o_dataColumns.Rows.Count == 1)
                    {
                        if (o_dataColumns.Rows[0]["m_date"] != System.DBNull.Value)
                            DateTime.TryParse(o_dataColumns.Rows[0]["m_date"].ToString(), out currentTime);

                        if (o_dataColumns.Rows[0]["Locked"] != System.DBNull.Value)
                            bool.TryParse(o_dataColumns.Rows[0]["Locked"].ToString(), out locked_currently);

                        if (o_dataColumns.Rows[0]["LockedBy"] != System.DBNull.Value)
                            locked_by_currently = o_dataColumns.Rows[0]["LockedBy"].ToString();
                    }
                    
                    // Warns when the grid's modification time differs from the database's, for
                    // example 10:00 in the grid against 10:05 stored; a null database date keeps
                    // year 2000 and gives no warning.
                    if (o_m_date != currentTime && currentTime.Year != 2000 && !is_archive)
                    {
                        MessageBoxLandaroUtil.Show("Advarsel", "Arbejdsordre " + wo_no.ToString() +
                            " er blevet ændret og skal opdateres" +
                            "\n\nHandling:" +
                            "\nTryk på (Refresh) knap!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (locked_currently && locked_by_currently != GlobalVar._CurrentUser && !string.IsNullOrEmpty(locked_by_currently))
                    {
                        System.Windows.Forms.MessageBox.Show("Bilaget er låst af " + locked_by_currently + "!" +
                            "\nDu kan ikke indlæse det, før det bliver frigivet/udlæst!" +
                            "\n\nHvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!",
                            "www.support.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    else
                    {
                        #region om allerede viser bilag på en anden tab og allerede fandet form
                        // Håndtere procesen, hvis brugeren allerede arbejder på arbejdsordren i en anden grid eller form ...

                        // Defence name/stamp to avoid same form is opened all ready ...
                        _thisFormText = this.Text;

                        // The lookup name is this form's text plus " - Bilagnr. " and the annex
                        // number in tbBilagsNr, which lets an open form for the same order be
                        // found.
                        string FormExistName = _thisFormText + " - Bilagnr. " + this.tbBilagsNr.Text;
                        Form AllReadyOpen = form_tools.DoFormExist(FormExistName);

                        // hvis er brugeren samme med låsning selv og formen eksiterende er...!
                        if (locked_currently && locked_by_currently == GlobalVar._CurrentUser && AllReadyOpen != null)
                        {
                            this.cbPlanlagtStart_date.ValueChanged += new System.EventHandler(this.cbPlanlagtStart_date_ValueChanged);
                            this.cbPlanlagtStart_time.ValueChanged += new System.EventHandler(this.start_stop_date_ValueChanged);
                            this.cbPlanlagtSlut_date.ValueChanged += new System.EventHandler(this.cbPlanlagtSlut_date_ValueChanged);
                            this.cbPlanlagtSlut_time.ValueChanged += new System.EventHandler(this.start_stop_date_ValueChanged);
                            this.cbResponsible.ValueChanged += new System.EventHandler(cbResponsible_ValueChanged);
                            AllReadyOpen.BringToFront();
                        }
                        else
                        {
                            // Detail tab 1 is selected at once if not already, tabs 1 to 3 are
                            // enabled and tab 0 is disabled while an order is loaded.
                            if (mcTab.SelectedTab.Index != 1)
                            {
                                mcTab.SelectedTab = mcTab.Tabs[1]; // selected tab med det samme! 
                                mcTab.ActiveTab = mcTab.Tabs[1];
                            }
                            mcTab.Tabs[1].Enabled = true;
                            mcTab.Tabs[2].Enabled = true;
                            mcTab.Tabs[3].Enabled = true;
                            mcTab.Tabs[0].Enabled = false;

                            // The inner annex tab control is reset to its first tab.
                            if (tcThisBilag.SelectedTab.Index != 0)
                            {
                                tcThisBilag.SelectedTab = tcThisBilag.Tabs[0]; // selected tab med det samme! 
                                tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                            }

                            // ser til evt. faktura koblinger
                            this.gridInvoices.DataSource = null;
                            _dtInvoice_workorder = db_work_order_func.get_workorder_invoice_by_annex_no(wo_no, da);
                            this.gridInvoices.DataSource = _dtInvoice_workorder;

                            // desktop alert
                            if (!ultraDesktopAlert1.HasOpenWindows && !is_archive)
                            {
                                try
                                {
                                    // Check if debitor has popup notat ...
                                    DataRow currentDebitor = GetDebFromDataTableByDebNo(_dtDebitor, ds_headers.Tables[header_tbl_name].Rows[i_selected_wo_header]["FakKundeNr"].ToString());

                                    // An empty PopupNotat means no alert; otherwise the note
                                    // becomes the alert text, labelled with debtor number and
                                    // name.
                                    if (currentDebitor["PopupNotat"].ToString() != "")
                                    {
                                        string caption = currentDebitor["PopupNotat"].ToString();
                                        string debitor_nr = currentDebitor["DebitorNr"].ToString();
                                        string debitor_navn = currentDebitor["Navn"].ToString();

                                        if (!is_archive)
                                            GlobalFunctionsFunc.create_desktop_alert(ultraDesktopAlert1, "Debitor/faktura BEMÆRK!", caption, "(" + debitor_nr + ")  " + debitor_navn, debitor_nr);

                                    }
                                }
                                catch
                                {
                                }

                            }

                            // Each load stores a fresh unique stamp in the form's Tag.
                            this.Tag = tools.UnikFormStamp().ToString();

                            // Items in the first |-separated list are enabled and those in the
                            // second disabled, matching an order that is open for editing.
                            MenuToolLib.MenuClass.ToolbarManagerEnableDisable(
                                "book|udlæs|refresh|print draft|printlabel|arkivere|exitform|salesdb", "add|delline|indlæs|printoversigt", ultraToolbarsManager1
                                );

                            setcontrols(true);

                            // The invoice customer number cannot be changed once an order is
                            // loaded.
                            cbFakKundeNr.ReadOnly = true;

                            pLinjer.Visible = true;

                            this.cbPlanlagtStart_date.ValueChanged += new System.EventHandler(this.cbPlanlagtStart_date_ValueChanged);
                            this.cbPlanlagtStart_time.ValueChanged += new System.EventHandler(this.start_stop_date_ValueChanged);
                            this.cbPlanlagtSlut_date.ValueChanged += new System.EventHandler(this.cbPlanlagtSlut_date_ValueChanged);
                            this.cbPlanlagtSlut_time.ValueChanged += new System.EventHandler(this.start_stop_date_ValueChanged);
                            this.cbResponsible.ValueChanged += new System.EventHandler(cbResponsible_ValueChanged);

                            // Ia. creating a LOCK, when was click IndlaesBilag / this is free form processing  !
                            // column Locked is automatiske up date with OnEndEdit, Workstation and LockedBy 
                            if (!locked_currently && !is_archive)
                            {
                                ds_headers.Tables[header_tbl_name].Rows[i_selected_wo_header]["Locked"] = true;
                                ds_headers.Tables[header_tbl_name].Rows[i_selected_wo_header]["LockedBy"] = GlobalVar._CurrentUser;
                                // The in-memory header row gets Locked and LockedBy, and then
                                // DoUpdate writes that row, keyed on "id", to the database.
                                int return_value = ToolLib.DbFunctionsAll.DoUpdate(ds_headers.Tables[header_tbl_name], i_selected_wo_header, 1, true, "id"); 
                            }

                            // Ok. we are here this id_bilag are not locked at all, and we also have done the LOCK for our self(s)!,
                            // so let's continnue ...
                            // (eller vi er i archive)
                            int.TryParse(tbBilagsNr.Text, out BilagsNr);
                            // Totals are recomputed from the active list row before the lines are
                            // edited.
                            CalcAndUpdateFakTotal(grid_list.ActiveRow);

                            //this instantly are setting after post back
                            _currentStatus = -1;

                            // do not add row for entered to the grid, click add a new row instead ...
                            activerow_visible_index = grid_list.ActiveRow.VisibleIndex;

                            // In archive mode the lines grid loses its key handler.
                            if (is_archive) { this.grid_lines.KeyDown -= new KeyEventHandler(gridFakLin_KeyDown); }

                            // Line processing starts in the no-detail state for every load.
                            this_order_processing = order_processing.no_detail_here_yet;
                            grid_lines.Enabled = true;

                            // An empty lines grid outside archive gets one blank row to start
                            // with.
                            if (grid_lines.Rows.Count == 0 && !is_archive)
                            {
                                InsertNewRowIntoGrid();
                            }
                            else
                            {
                                // With an active line the last row is activated, for example row 4
                                // of five; with no active line but some rows, the first row is.
                                if (grid_lines.ActiveRow != null)
                                {
                                    grid_lines.Rows[grid_lines.Rows.Count - 1].Activate();
                                    grid_lines.Rows[grid_lines.Rows.Count - 1].Selected = true;
                                    grid_lines.Focus();
                                }
                                else if (grid_lines.Rows.Count > 0)
                                {
                                    grid_lines.Rows[0].Activate();
                                    grid_lines.Rows[0].Selected = true;
                                    grid_lines.Focus();
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception Ex)
            {
                // The id and number are read again, each in a catch that swallows errors, so the
                // log is still written even when the grid has no active row.
                int o_work_order = 0, bilags_nr = 0;
                try
                {
                    int.TryParse(grid_list.ActiveRow.Cells["id"].Value.ToString(), out o_work_order);
                    int.TryParse(grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilags_nr);
                }
                catch
                { }

                // The timestamp is made safe for a file name by turning "/" and spaces into "_"
                // and removing ":", so a time of 14:07:09 becomes "140709".
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs IndlaesBilag (#FULL)", Ex, 
                    "is_archive: " + is_archive.ToString() + Environment.NewLine +
                    "wo_id: " + o_work_order + Environment.NewLine +
                    "wo_no: " + bilags_nr + Environment.NewLine);
            }
        }
        #endregion
    }
}
