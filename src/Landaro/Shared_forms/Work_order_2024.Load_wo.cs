/*
 * Loads the current work order into the form for editing. It shows a wait form if none is open and
 * can first pull data from the mobile app. It then fills the details, header and lines from
 * CurrentWo_TmpHeader and checks for mobile sync locks and user locks. Depending on those checks
 * it brings an already open window forward, opens the order and claims its lock for the current
 * user, or shows a warning. The running step text goes to the error log if any part fails, and the
 * document-folder controls and wait form are handled afterwards either way.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Landaro.ThirdParty.Apacta;
using System.IO;
using Landaro.ThirdParty.Reeft;
using System.ComponentModel;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Parameters;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        #region load_wo

        void Load_wo(string camefrom, bool AddLineIfNone, bool ReloadFromMobil)
        {
            bool subWaitSmall = false;
            // A small wait form is created only when the shared one is missing or disposed. The
            // subWaitSmall flag records this so the form is closed and disposed at the end, and a
            // wait form owned by the caller is left open.
            if (_runWaitForm == null || _runWaitForm.IsDisposed)
            {
                subWaitSmall = true;
                _runWaitForm = new Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
            }
            // The loader text is updated at each phase below, so a hang shows which phase it
            // stopped in.
            _runWaitForm.SetLoaderText("Indlæser.. [ Arbejdsordre ]..");

            // The ArkaMobile pull runs before the order is read, and only when the sync checkbox
            // is ticked, a reload is asked for, mobile sync is on and the background loop is off.
            // The provider name is compared in lower case, so "ArkaMobile" also matches.
            if (checkbox_sync_to_mobil.Checked && (ReloadFromMobil == true) && !company_settings.arkamobil_background_loop && company_settings.mobil_app_status && company_settings.mobil_app_provider.ToLower() == "arkamobile")
            {
                mobil_app_to_landaro_single();
            }
            

            // Each label falls back to "Tekst N" when its translation is null or empty.
            LblAlfa1.Text = string.IsNullOrEmpty(workorder_translate.Text1) ? "Tekst 1" : workorder_translate.Text1;
            LblAlfa2.Text = string.IsNullOrEmpty(workorder_translate.Text2) ? "Tekst 2" : workorder_translate.Text2;
            LblAlfa3.Text = string.IsNullOrEmpty(workorder_translate.Text3) ? "Tekst 3" : workorder_translate.Text3;
            LblAlfa4.Text = string.IsNullOrEmpty(workorder_translate.Text4) ? "Tekst 4" : workorder_translate.Text4;
            LblAlfa5.Text = string.IsNullOrEmpty(workorder_translate.Text5) ? "Tekst 5" : workorder_translate.Text5;

            // The step text is overwritten as the method advances and is passed with camefrom to
            // the error log in the catch block. A failure report then names the last step reached,
            // for example "step 5.3".
            string step = "step 1";
            try
            {
                // Everything inside the following block depends on CurrentWo_TmpHeader, which is
                // read just after this call. When it is null, loading is skipped, but the folder
                // controls and wait-form cleanup after the try block still run.
                Get_current_wo(0, true);

                step = "step 1.1";

                step = "step 1.1 CurrentWo_TmpHeader isnull = " + (CurrentWo_TmpHeader == null).ToString();
                if (CurrentWo_TmpHeader != null)
                {
                    _runWaitForm.SetLoaderText("Validere linjerne..");
                    Validate_InvoiceLines(false, false);

                    int _BookedBy;

                    // The change handlers are detached so that filling the controls below does not
                    // fire them. The same three pairs are re-attached only when the open window is
                    // brought forward or the order is opened for editing.
                    Cb_planned_start_time.ValueChanged -= Cb_planned_start_time_ValueChanged;
                    Cb_planned_start_time.ValueChanged -= Cb_planned_end_time_ValueChanged;
                    Cb_responsible.ValueChanged -= Cb_responsible_ValueChanged;
                    step = "step 2";
                    _runWaitForm.SetLoaderText("Indlæser.. [ Detaljer ]..");
                    // Details, header and lines are refreshed in this order. Each call is tagged
                    // with "load_wo/" plus the caller's source.
                    Build_wo_details("load_wo/" + camefrom);

                    step = "step 3";
                    _runWaitForm.SetLoaderText("Indlæser.. [ Hoved ]..");
                    Refresh_wo_header_detail("load_wo/" + camefrom);

                    step = "step 4";
                    _runWaitForm.SetLoaderText("Indlæser.. [ Linjer ]..");
                    Refresh_wo_lines_detail("load_wo/" + camefrom);

                    step = "step 5";
                    _runWaitForm.SetLoaderText("Gemmer.. [ Arbejdsordre ]..");
                    DateTime modified_date1 = new DateTime();
                    DataTable dt_handl_fra_mobil = new DataTable();
                    bool wo_locked = false;
                    string wo_locked_by = "";

                    int thisBilagsNr = 0;
                    string debtor_no = "";


                    step = "step 5.1";
                    step = "step 5.1 CurrentWo_TmpHeader isnull = " + (CurrentWo_TmpHeader == null).ToString();
                    // hvis null da sæt modified = oprettelsesdato, ellers nu
                    if (CurrentWo_TmpHeader.m_date == null)
                    {
                        // After these two checks m_date always has a value: the creation date if
                        // that exists, otherwise the current time. Reading .Value below therefore
                        // cannot fail.
                        if (CurrentWo_TmpHeader.c_date != null) CurrentWo_TmpHeader.m_date = CurrentWo_TmpHeader.c_date;
                    }
                    if (CurrentWo_TmpHeader.m_date == null) CurrentWo_TmpHeader.m_date = DateTime.Now;
                    step = "step 5.2";
                    modified_date1 = CurrentWo_TmpHeader.m_date.Value;


                    step = "step 5.3";
                    // If the id does not parse, wo_hvd_id becomes 0, and the Reeft lock check
                    // below is then skipped.
                    Int32.TryParse(Convert.ToString(CurrentWo_TmpHeader.Id), out wo_hvd_id);

                    step = "step 5.4";
                    // An unparsable or missing Locked value counts as unlocked.
                    Boolean.TryParse(Convert.ToString(CurrentWo_TmpHeader.Locked), out wo_locked);
                    step = "step 5.5";
                    wo_locked_by = CurrentWo_TmpHeader.LockedBy;
                    step = "step 5.6";
                    step = "step 5.7";
                    thisBilagsNr = CurrentWo_TmpHeader.BilagsNr;
                    step = "step 5.8";
                    debtor_no = CurrentWo_TmpHeader.FakKundeNr;
                    step = "step 6";
                    // The creator id is looked up in dt_appusers by its "id" column. If no user
                    // matches, Tbx_BookBy keeps its previous text.
                    Int32.TryParse(Convert.ToString(CurrentWo_TmpHeader.c_by), out _BookedBy);
                    var appuser = dt_appusers.AsEnumerable().Where(b => b.Field<Int32>("id") == _BookedBy).Select(b => new { Loginname = b.Field<string>("Loginname") }).ToList().FirstOrDefault();
                    if (appuser != null) Tbx_BookBy.Text = appuser.Loginname;


                    step = "step 6.5";
                    // Any provider check that sets this flag stops all of step 7. The order is
                    // then neither opened nor locked.
                    Boolean wo_locked_mobil_app = false;
                    if (checkbox_sync_to_mobil.Checked && (ReloadFromMobil == true) 
                            && company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                    {
                        // For Apacta with auto-detail mode 3, the project is fetched again by the
                        // order's mobil_id and the list view is refreshed. This branch never sets
                        // the mobile lock flag.
                        if (company_settings.mobil_app_provider.ToLower() == "apacta" && company_settings.mobil_app_auto_get_detail == 3)
                        {
                            runs.get_apacta_projects(_runWaitForm, false, CurrentWo_TmpHeader.mobil_id, true, false, false, company_settings.mobil_app_get_days_back);

                            Refresh_wo_listview("open_wo Apacta");
                        }
                        else if (company_settings.mobil_app_provider.ToLower() == "reeft")
                        {
                            using (db_conn conn = new db_conn(this.Name))
                            {
                                if (wo_hvd_id >0)
                                {
                                    // Any lock row for this header id blocks loading. The warning
                                    // text uses the file name, provider and sync date from the
                                    // first row only.
                                    dt_handl_fra_mobil = Landaro.DAL.db_mobile_provider_func.get_mobile_provider_lock_by_hvd_id(conn.da, wo_hvd_id);
                                    if (dt_handl_fra_mobil.Rows.Count > 0)
                                    {
                                        wo_locked_mobil_app = true;
                                        string wo_locked_mobil_app_filename = dt_handl_fra_mobil.Rows[0]["file_name"].ToString();
                                        string wo_locked_mobil_app_provider = dt_handl_fra_mobil.Rows[0]["mobile_provider"].ToString();

                                        // The sync date stays at 2000-01-01 when try_sync_date is
                                        // missing or does not parse.
                                        DateTime wo_locked_mobil_app_provider_date = new DateTime(2000, 1, 1);

                                        DateTime parsed_sync_date;
                                        if (DateTime.TryParse(dt_handl_fra_mobil.Rows[0]["try_sync_date"].ToString(), out parsed_sync_date)) wo_locked_mobil_app_provider_date = parsed_sync_date;

                                        if (dt_handl_fra_mobil.Rows.Count == 1)
                                        {
                                            LandaroMessageBox.Show($"Mobile synkronisering har en eller flere låse filer!\n\nBilag {CurrentWo_TmpHeader.BilagsNr} har forsøgt synkronisering d. {wo_locked_mobil_app_provider_date.ToShortDateString()}, men der opstod en låse fejl\n{wo_locked_mobil_app_provider} låse filoplysninger: {wo_locked_mobil_app_filename}\n\nHandling: Gem og udlæs arbejdsordre {CurrentWo_TmpHeader.BilagsNr}\nefter gem og udlæs vil Landaro2Reeft synkronisering automatisk prøve indlæsning igen!\n\nHvis låsningsfejl fortsætter så, kontakt din Landaro Business+ administrator\nOplys [ {wo_locked_mobil_app_provider} synkronicering låsefejl! ]", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else if (dt_handl_fra_mobil.Rows.Count > 1)
                                        {
                                            // The multi-lock message is the single-lock text plus
                                            // the total row count, for example "3 i alt" for three
                                            // rows.
                                            int antal = dt_handl_fra_mobil.Rows.Count;
                                            LandaroMessageBox.Show($"Mobile synkronisering har en eller flere låse filer!\n\nBilag {CurrentWo_TmpHeader.BilagsNr} har forsøgt synkronisering d. {wo_locked_mobil_app_provider_date.ToShortDateString()}, men der opstod en låse fejl\n{wo_locked_mobil_app_provider} låse filoplysninger: {wo_locked_mobil_app_filename}\n\nHandling: Gem og udlæs arbejdsordre {CurrentWo_TmpHeader.BilagsNr}\nefter gem og udlæs vil Landaro2Reeft synkronisering automatisk prøve indlæsning igen!\nBemærk: Der er flere låsninger: {antal.ToString()} i alt\n\nHvis låsningsfejl fortsætter så, kontakt din Landaro Business+ administrator\nOplys [ {wo_locked_mobil_app_provider} synkronicering låsefejl! ]", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                        }
                                    }

                                    // The folder check runs only when no lock row was found, so at
                                    // most one warning is shown.
                                    if (!wo_locked_mobil_app)
                                    {
                                        // The search pattern for order 1234 is "SBS_1234-*.txt".
                                        string filNavn = "SBS_" + CurrentWo_TmpHeader.BilagsNr.ToString() + @"-*.txt";
                                        // Both folder checks run only when a Processing subfolder
                                        // exists under the Reeft-to-Landaro folder. The base
                                        // folder is checked first, then Processing.
                                        if (Directory.Exists(workorder_settings.wo_reeft_2_landaro_folder + @"\Processing\"))
                                        { 
                                            if (!landaro_2_reeft.IsDirectoryEmpty(workorder_settings.wo_reeft_2_landaro_folder + @"\", filNavn))
                                            {
                                                wo_locked_mobil_app = true;
                                                LandaroMessageBox.Show($"Reeft Mobile synkronisering har en eller flere ventende filer!.\nBilag {CurrentWo_TmpHeader.BilagsNr} mangler indlæsning fra Reeft til Landaro Business+.\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer.\n\nHandling: Vent et øjeblik, for at prøve igen!\n\nBemærk: Hvis problemet fortsætter\nTjek om Landaro2Reeft synkronicering er startet!.\nellers kontakt din Landaro Business+ administrator og\noplys [ Reeft synkronicering, mangler at indlæse filer ]", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                            // Processing is checked only if the base folder did
                                            // not already block the order, so the same warning
                                            // never appears twice.
                                            if (!wo_locked_mobil_app && !landaro_2_reeft.IsDirectoryEmpty(workorder_settings.wo_reeft_2_landaro_folder + @"\Processing\", filNavn))
                                            {
                                                wo_locked_mobil_app = true;
                                                LandaroMessageBox.Show($"Reeft Mobile synkronisering har en eller flere ventende filer!.\nBilag {CurrentWo_TmpHeader.BilagsNr} mangler indlæsning fra Reeft til Landaro Business+.\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer.\n\nHandling: Vent et øjeblik, for at prøve igen!\n\nBemærk: Hvis problemet fortsætter\nTjek om Landaro2Reeft synkronicering er startet!.\nellers kontakt din Landaro Business+ administrator og\noplys [ Reeft synkronicering, mangler at indlæse filer ]", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                
                                            }
                                        }
                                    }

                                }
                                
                            }
                        }
                    }

                    step = "step 7";
                    if (wo_locked_mobil_app == false)
                    {
                        // The third rate output is discarded. Only dt_valuta and
                        // CustomerCurrencyRate keep the result of the lookup.
                        decimal dummy_rate = 1.00m;
                        Landaro.Functions.GlobalFunctionsFunc.ExistValutaGetKurs(CustomerCurrency, dt_valuta, out dt_valuta, out CustomerCurrencyRate, out dummy_rate);

                        if (GridLines.DisplayLayout.Bands[0].Columns.Exists("Pris"))
                        {
                            GridLines.DisplayLayout.Bands[0].Columns["PrisRV"].Header.Caption = "Pris (" + DisplayCurrency + ")";
                        }
                        if (GridLines.DisplayLayout.Bands[0].Columns.Exists("Ialt"))
                        {
                            GridLines.DisplayLayout.Bands[0].Columns["IaltRV"].Header.Caption = "I alt (" + DisplayCurrency + ")";
                        }

                        // The 2000-01-01 default marks "not parsed". While it keeps year 2000, the
                        // warning below is skipped.
                        DateTime d_max_forced_lock = new DateTime(2000, 1, 1);
                        // For a locked order the compare date is parsed back from the text form of
                        // modified_date1.
                        if (wo_locked)
                            DateTime.TryParse(Convert.ToString(modified_date1), out d_max_forced_lock);

                        // The warning shows only when the parsed date is outside year 2000 and
                        // falls on a different day from modified_date1.
                        if (modified_date1.Date != d_max_forced_lock.Date && d_max_forced_lock.Year != 2000)
                        {
                            LandaroMessageBox.Show(
                              $"Arbejdsordre {thisBilagsNr} er blevet ændret og skal opdateres"
                              + $"\n\nHandling:\nTryk på (Refresh) knap!"
                                ,"Advarsel",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // Loading is allowed when the order is unlocked, locked by the current
                            // user, or locked with an empty owner. Any other owner gets the lock
                            // message at the bottom.
                            if (wo_locked == false || (wo_locked == true && wo_locked_by == GlobalVar._CurrentUser) || (wo_locked == true && string.IsNullOrEmpty(wo_locked_by)))
                            {
                                _thisFormText = this.Text;
                                // The lookup finds an open form by the title "<form text> -
                                // Bilagnr. <number>", using the number still in tbBilagsNr.
                                Form isopen = form_tools.DoFormExist(_thisFormText + @" - Bilagnr. " + tbBilagsNr.Text);
                                // If the current user already holds the lock and that window is
                                // open, it is brought to the front. The edit setup below is
                                // skipped.
                                if (wo_locked == true && wo_locked_by == GlobalVar._CurrentUser && isopen != null)
                                {
                                    Cb_planned_start_time.ValueChanged += Cb_planned_start_time_ValueChanged;
                                    Cb_planned_start_time.ValueChanged += Cb_planned_end_time_ValueChanged;
                                    Cb_responsible.ValueChanged += Cb_responsible_ValueChanged;
                                    isopen.BringToFront();
                                }
                                else
                                {
                                    // Tab 1 is selected first, so the active tab is never one
                                    // about to be disabled. Tab 0 is then disabled and tabs 1 to 5
                                    // are enabled, which needs at least six tabs.
                                    if (mcTab.SelectedTab.Index != 1)
                                    {
                                        mcTab.SelectedTab = mcTab.Tabs[1];
                                        mcTab.ActiveTab = mcTab.Tabs[1];
                                    }
                                    mcTab.Tabs[0].Enabled = false;
                                    mcTab.Tabs[1].Enabled = true;
                                    mcTab.Tabs[2].Enabled = true;
                                    mcTab.Tabs[3].Enabled = true;
                                    mcTab.Tabs[4].Enabled = true;
                                    mcTab.Tabs[5].Enabled = true;

                                    if (tcThisBilag.SelectedTab.Index != 0)
                                    {
                                        tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                                        tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                                    }

                                    using (db_conn conn = new db_conn(this.Name))
                                    {
                                        // The grid is unbound before the invoice table for this
                                        // annex number is replaced, then bound to the new table.
                                        gridInvoices.DataSource = null;
                                        dt_invoice_workorder = Landaro.DAL.db_work_order_func.get_workorder_invoice_by_annex_no(thisBilagsNr, conn.da);
                                        gridInvoices.DataSource = dt_invoice_workorder;
                                    }

                                    // The customer popup note is only raised when no header
                                    // desktop alert is already open. Failures in the customer
                                    // lookup are swallowed so they cannot stop the order from
                                    // loading.
                                    if (!DesktopAlert_header.HasOpenWindows)
                                    {
                                        try
                                        {
                                            var debitors = InMemoryLists.Customers(false);
                                            var customerList = debitors.Where(w => w.DebitorNr == debtor_no).FirstOrDefault();
                                            // Notes that are null, empty or only whitespace
                                            // produce no alert.
                                            if ((customerList != null) && (customerList.PopupNotat != null) && (!string.IsNullOrEmpty(customerList.PopupNotat.Trim())))
                                            {
                                                string _PopUpNotat = customerList.PopupNotat;
                                                string magdebitornr = customerList.DebitorNr;
                                                string magnavn = customerList.Navn;
                                                GlobalFunctionsFunc.create_desktop_alert(DesktopAlert_header, "Debitor/faktura BEMÆRK!", _PopUpNotat
                                                    , "(" + magdebitornr + ")  " + magnavn, magdebitornr);
                                            }
                                        }
                                        catch { }

                                    }

                                    // The form Tag gets a fresh stamp each time an order is opened
                                    // here.
                                    Tag = tools.UnikFormStamp().ToString();
                                    // Toolbar tool keys are passed as two pipe-separated groups to
                                    // the toolbar manager.
                                    Landaro.Functions.MenuClass.ToolbarManagerEnableDisable("book|udlæs|refresh|print draft|printlabel|arkivere|exitform|salesdb|wo_orderpickinglist",
                                                                            "add|delline|indlæs|printoversigt",
                                                                            ultraToolbarsManager1);
                                    Setcontrols(true);
                                    cbFakKundeNr.ReadOnly = true;
                                    pLinjer02.Visible = true;
                                    Cb_planned_start_time.ValueChanged += Cb_planned_start_time_ValueChanged;
                                    Cb_planned_start_time.ValueChanged += Cb_planned_end_time_ValueChanged;
                                    Cb_responsible.ValueChanged += Cb_responsible_ValueChanged;
                                    // Only an unlocked order is claimed, so a lock with an empty
                                    // owner is left as it is. The lock is set on the matching
                                    // wo_HeaderList entry and on CurrentWo_TmpHeader before
                                    // saving. First() needs that id to be present in the list.
                                    if (wo_locked == false)
                                    {
                                        wo_HeaderList.Where(wo => wo.Id == CurrentWo_TmpHeader.Id).First().Locked = true;
                                        wo_HeaderList.Where(wo => wo.Id == CurrentWo_TmpHeader.Id).First().LockedBy = GlobalVar._CurrentUser;
                                        CurrentWo_TmpHeader.Locked = true;
                                        CurrentWo_TmpHeader.LockedBy = GlobalVar._CurrentUser;
                                        SaveWorkOrderContext();
                                    }
                                    // BilagsNr becomes 0 when the text box does not hold a whole
                                    // number.
                                    Int32.TryParse(tbBilagsNr.Text, out BilagsNr);

                                    // Totals are recalculated, and the status index and the list
                                    // grid's active row are recorded. The row index is 0 when no
                                    // row is active.
                                    Calc_and_upd_header_total("load_wo", true);
                                    WoStatusSelectedIndex = Cb_wo_status.SelectedIndex;
                                    activerow_visible_index = Grid_list.ActiveRow != null ? Grid_list.ActiveRow.VisibleIndex : 0;
                                    this_order_processing = order_processing.none;
                                    GridLines.Enabled = true;
                                    // The temporary line is removed before the row count, so the
                                    // count is taken on the grid as left by that call.
                                    RemoveTmpLine(true);
                                    if (GridLines.Rows.Count == 0)
                                    {
                                        // An empty grid gets a new line only when the caller asked
                                        // for one with AddLineIfNone.
                                        if (AddLineIfNone)
                                        {
                                            InsertNewLine();
                                        }
                                    }
                                    else
                                    {
                                        // marker den sidste aktivrække
                                        GridFunction.select_last_row(GridLines);
                                    }
                                }
                            }
                            else
                            {
                                LandaroMessageBox.Show("Bilaget er låst af " + wo_locked_by + "!" + Environment.NewLine + "Du kan ikke indlæse det, før det bliver frigivet/udlæst!"
                                    + Environment.NewLine + "Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "Arbejdsordre er låst", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }

                        }
                    } 
                    step = "step 8";
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the folder and wait-form steps
                // still run. The log name comes from the current time with "/" and " " changed to
                // "_" and ":" removed, so "10:15:30" becomes "101530".
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs IndlaesBilag (#FULL)", ex, this.Get_error_detail(step + Environment.NewLine + camefrom));
            }

            // Without the customer document-folder setting, all four folder controls are hidden.
            if (!developer_settings.CustomerSettingLormebexDocFolder)
            {
                LblDocFolderPath.Visible = false;
                TbxDocFolderPath.Visible = false;
                BtnChangeDocPath.Visible = false;
                BtnOpenDocFolder.Visible = false;
            }
            else
            {
                // The path returned through the ref argument is not used after the call.
                string wo_file_path_show = "";
                FolderControlReadOnlyStatus(ref wo_file_path_show);
            }

            // Only a wait form created by this method is closed and disposed. One passed in by the
            // caller stays open.
            if (subWaitSmall)
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }/*IndlaesBilag/load_wo*/
    }
}
#endregion
