/*
 * Opens the work order held in CurrentWo_TmpHeader for editing and lets the current user claim its
 * lock. load_wo detaches three change handlers, rebuilds the header and line views, and copies the
 * header's date, id, lock, number and debtor into locals. When mobile sync is on, it may refresh
 * provider data or look for lock records and waiting files; any such finding stops the load.
 * Otherwise it refuses, warns, brings an already open form forward, or enables the editing UI,
 * reattaches the handlers and saves the lock. Paths that stop early, or that throw, leave the
 * handlers detached. ClearEmployees empties the employee list view while its check-state handler
 * is detached.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Landaro.ThirdParty.Reeft;
using Landaro.Utilities;
using Landaro.Utilities.Enities.PurchaseEnities;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Landaro.Utilities.EF;
using Landaro.ThirdParty.Foraaja;
using Landaro.Functions;
using Landaro.DAL;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {
        /// <summary>
        /// camefrom is passed on to the three build and refresh calls and into the error log.
        /// AddLineIfNone decides whether an order with no lines gets a first line inserted.
        /// grid_list.ActiveRow and CurrentWo_TmpHeader must both be non-null when they are read;
        /// otherwise the exception is caught and logged by the catch below.
        /// </summary>
        private void load_wo(string camefrom, bool AddLineIfNone)
        {
            // These translation calls run before the try block, so an exception here is not logged
            // by this method and goes to the caller.
            Landaro.Parameters.workorder_translate.get_translation(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            LblAlfa1.Text = Landaro.Parameters.workorder_translate.Text1;
            LblAlfa2.Text = Landaro.Parameters.workorder_translate.Text2;
            LblAlfa3.Text = Landaro.Parameters.workorder_translate.Text3;
            LblAlfa4.Text = Landaro.Parameters.workorder_translate.Text4;
            LblAlfa5.Text = Landaro.Parameters.workorder_translate.Text5;

            // step is overwritten before each stage, and its last value goes into the error log,
            // which shows how far the load got before a failure.
            string step = "step 1";

            try
            {
                // Detaching stops these handlers from reacting to the values that the rebuild sets
                // in code. Both removals target Cb_planned_start_time, the same control that the
                // later reattachments use.
                Cb_planned_start_time.ValueChanged -= this.Cb_planned_start_time_ValueChanged;
                Cb_planned_start_time.ValueChanged -= this.Cb_planned_end_time_ValueChanged;
                Cb_responsible.ValueChanged -= Cb_responsible_ValueChanged;

                step = "step 2";
                // The three calls run in this order, and each receives "load_wo/" plus camefrom as
                // its caller tag.
                build_wo_details("load_wo/" + camefrom);
                step = "step 3";
                refresh_wo_header_detail("load_wo/" + camefrom);
                step = "step 4";
                refresh_wo_lines_detail("load_wo/" + camefrom);


                step = "step 5";
                // These locals hold one snapshot of header values, and every later check reads
                // from them.
                DateTime worderdate = new DateTime();
                DataTable dt_mobil_provider_locks_wo = new DataTable();
                bool IsLocked = false;
                string LockedBy = "";
                int _BilagsNr = 0;
                string debtor_no = "";

                step = "step 5.1";
                // The step text records whether the header is null, so a NullReferenceException on
                // the next line is logged with "True".
                step = "step 5.1 CurrentWo_TmpHeader isnull = " + (CurrentWo_TmpHeader == null).ToString();
                // A missing m_date falls back to c_date, or to DateTime.Now when both are null.
                // The header's m_date is set in memory, so worderdate always gets a value.
                if (CurrentWo_TmpHeader.m_date == null && CurrentWo_TmpHeader.c_date != null)
                    CurrentWo_TmpHeader.m_date = CurrentWo_TmpHeader.c_date;
                else if (CurrentWo_TmpHeader.m_date == null)
                    CurrentWo_TmpHeader.m_date = DateTime.Now;

                step = "step 5.2";
                worderdate = CurrentWo_TmpHeader.m_date.Value;
                step = "step 5.3";
                // Id and Locked pass through a string and TryParse. If parsing fails, the field
                // wo_hvd_id becomes 0 and IsLocked becomes false, and a zero id skips the
                // lock-record lookup below.
                Int32.TryParse(Convert.ToString(CurrentWo_TmpHeader.Id), out wo_hvd_id);
                step = "step 5.4";
                Boolean.TryParse(Convert.ToString(CurrentWo_TmpHeader.Locked), out IsLocked);
                step = "step 5.5";
                LockedBy = CurrentWo_TmpHeader.LockedBy;
                step = "step 5.6";
                step = "step 5.7";
                _BilagsNr = CurrentWo_TmpHeader.BilagsNr;
                step = "step 5.8";
                debtor_no = CurrentWo_TmpHeader.FakKundeNr;

                step = "step 6";
                int _BookedBy = 0;
                // The booking user's id comes from the active list row's c_by cell, and unparsable
                // text gives 0. If no dt_appusers row has that id, Tbx_BookBy keeps its previous
                // text.
                Int32.TryParse(Convert.ToString(grid_list.ActiveRow.Cells["c_by"].Value), out _BookedBy);
                var customerInfo = dt_appusers.AsEnumerable()
                    .Where(b => b.Field<int>("id") == _BookedBy)
                    .Select(b => new { Loginname = b.Field<string>("Loginname") }).ToList().FirstOrDefault();
                if (customerInfo != null)
                    Tbx_BookBy.Text = customerInfo.Loginname;

                step = "step 6.5";

                // ProceedWithReeft set to true means a pending sync condition was found. The whole
                // opening block under step 7 is then skipped, and the order is not loaded.
                bool ProceedWithReeft = false;
                string reeft_file_name = "";
                // Provider checks run only when the sync checkbox is ticked, the mobile app is
                // enabled and a provider is configured. Provider names are compared after ToLower,
                // so case does not matter.
                if (checkbox_sync_to_mobil.Checked)
                {
                    if (Landaro.Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider))
                    {
                        // In this branch, with auto-get-detail mode 3, projects are fetched for
                        // the header's mobil_id and the list view is refreshed. ProceedWithReeft
                        // is never set here, so loading continues.
                        if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta" && Landaro.Parameters.company_settings.mobil_app_auto_get_detail == 3)
                        {
                            Landaro.ThirdParty.Apacta.runs.get_apacta_projects(_runWaitForm, CurrentWo_TmpHeader.mobil_id, true, false, false, Landaro.Parameters.company_settings.mobil_app_get_days_back);
                            refresh_wo_listview(true, true, "open_wo Apacta", true);
                        }
                        else if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "reeft")
                        {
                            // The connection is disposed when the using block ends. Both the
                            // lock-record lookup and the file checks run only for a positive
                            // wo_hvd_id.
                            using (db_conn conn = new db_conn(Name))
                            {
                                if (wo_hvd_id > 0)
                                {
                                    // Any lock record for this header id blocks the load. The
                                    // warning uses only the first row's file name, provider and
                                    // try_sync_date. With more than one row it also states the
                                    // total, so three rows give a warning about the first row plus
                                    // the count 3.
                                    dt_mobil_provider_locks_wo = db_mobile_provider_func.get_mobile_provider_lock_by_hvd_id(conn.da, wo_hvd_id);
                                    if (dt_mobil_provider_locks_wo.Rows.Count > 0)
                                    {
                                        ProceedWithReeft = true;

                                        string _reeft_file_name = dt_mobil_provider_locks_wo.Rows[0]["file_name"].ToString();
                                        string _Mobil_Locked_SyncProvider = dt_mobil_provider_locks_wo.Rows[0]["mobile_provider"].ToString();
                                        DateTime dt_date = new DateTime(2000, 1, 1);
                                        DateTime.TryParse(dt_mobil_provider_locks_wo.Rows[0]["try_sync_date"].ToString(), out dt_date);
                                        if (dt_mobil_provider_locks_wo.Rows.Count == 1)
                                        {
                                            MessageBoxLandaroUtil.Show("Advarsel!", "Mobile synkronisering har en eller flere låse filer!\n\nBilag " + CurrentWo_TmpHeader.BilagsNr + " har forsøgt synkronisering d. " + dt_date.ToShortDateString() + ", men der opstod en låse fejl\n" + _Mobil_Locked_SyncProvider + " låse filoplysninger: " + _reeft_file_name + "\n\nHandling: Gem og udlæs arbejdsordre " + CurrentWo_TmpHeader.BilagsNr + "\nefter gem og udlæs vil Landaro2Reeft synkronisering automatisk prøve indlæsning igen!\n\nHvis låsningsfejl fortsætter så, kontakt din Landaro Business+ administrator\nOplys [ " + _Mobil_Locked_SyncProvider + " synkronicering låsefejl! ]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else if (dt_mobil_provider_locks_wo.Rows.Count > 1)
                                        {
                                            int ct_dt_mobil_provider_locks_wo = dt_mobil_provider_locks_wo.Rows.Count;
                                            MessageBoxLandaroUtil.Show("Advarsel!", "Mobile synkronisering har en eller flere låse filer!\n\nBilag " + CurrentWo_TmpHeader.BilagsNr + " har forsøgt synkronisering d. " + dt_date.ToShortDateString() + ", men der opstod en låse fejl\n" + _Mobil_Locked_SyncProvider + " låse filoplysninger: " + _reeft_file_name + "\n\nHandling: Gem og udlæs arbejdsordre " + CurrentWo_TmpHeader.BilagsNr + "\nefter gem og udlæs vil Landaro2Reeft synkronisering automatisk prøve indlæsning igen!\nBemærk: Der er flere låsninger: " + ct_dt_mobil_provider_locks_wo.ToString() + " i alt\n\nHvis låsningsfejl fortsætter så, kontakt din Landaro Business+ administrator\nOplys [ " + _Mobil_Locked_SyncProvider + " synkronicering låsefejl! ]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                    // With no lock records, waiting files are looked for by the
                                    // pattern SBS_<BilagsNr>-*.txt, for example SBS_1234-*.txt for
                                    // number 1234. The base folder is checked first and the
                                    // Processing subfolder second, and only when Processing
                                    // exists. The first false result from IsDirectoryEmpty blocks
                                    // the load and shows the waiting-files warning.
                                    if (ProceedWithReeft == false)
                                    {
                                        string PATTERN = "SBS_" + CurrentWo_TmpHeader.BilagsNr + "-*.txt";
                                        if (Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Processing\"))
                                        {
                                            // Check for Bilag.txt
                                            if (landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\", PATTERN) == false)
                                            {
                                                ProceedWithReeft = true;
                                                MessageBoxLandaroUtil.Show("Advarsel!", "Reeft Mobile synkronisering har en eller flere ventende filer!.\nBilag " + CurrentWo_TmpHeader.BilagsNr + " mangler indlæsning fra Reeft til Landaro Business+.\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer.\n\nHandling: Vent et øjeblik, for at prøve igen!\n\nBemærk: Hvis problemet fortsætter\nTjek om Landaro2Reeft synkronicering er startet!.\nellers kontakt din Landaro Business+ administrator og\noplys [ Reeft synkronicering, mangler at indlæse filer ]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                            // Check for Bilag.txt in processing folder
                                            if (ProceedWithReeft == false)
                                            {
                                                if (landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Processing\", PATTERN) == false)
                                                {
                                                    ProceedWithReeft = true;
                                                    MessageBoxLandaroUtil.Show("Advarsel!", "Reeft Mobile synkronisering har en eller flere ventende filer!.\nBilag " + CurrentWo_TmpHeader.BilagsNr + " mangler indlæsning fra Reeft til Landaro Business+.\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer.\n\nHandling: Vent et øjeblik, for at prøve igen!\n\nBemærk: Hvis problemet fortsætter\nTjek om Landaro2Reeft synkronicering er startet!.\nellers kontakt din Landaro Business+ administrator og\noplys [ Reeft synkronicering, mangler at indlæse filer ]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                step = "step 7";
                if (ProceedWithReeft == false)
                {
                    decimal _CustomerCurrencyRate = 100 / 100;
                    // Refreshes dt_valuta and the CustomerCurrencyRate field for CustomerCurrency
                    // before captions and totals are shown.
                    GlobalFunctionsFunc.ExistValutaGetKurs(CustomerCurrency, dt_valuta, out dt_valuta, out CustomerCurrencyRate, out _CustomerCurrencyRate);

                    // Each caption is set only when the Pris or Ialt column exists in band 0. The
                    // caption then ends with DisplayCurrency in brackets, for example "Pris
                    // (EUR)".
                    if (grid_lines.DisplayLayout.Bands[0].Columns.Exists("Pris"))
                        grid_lines.DisplayLayout.Bands[0].Columns["PrisRV"].Header.Caption = "Pris (" + DisplayCurrency + ")";
                    if (grid_lines.DisplayLayout.Bands[0].Columns.Exists("Ialt"))
                        grid_lines.DisplayLayout.Bands[0].Columns["IaltRV"].Header.Caption = "I alt (" + DisplayCurrency + ")";

                    // An unlocked order keeps the year-2000 value, which the next condition treats
                    // as having no timestamp, so the changed-order warning is skipped. A locked
                    // order parses db_timestamp from the string form of worderdate.
                    DateTime db_timestamp = new DateTime(2000, 1, 1);
                    if (IsLocked) DateTime.TryParse(Convert.ToString(worderdate), out db_timestamp);

                    if (worderdate.Date != db_timestamp.Date && db_timestamp.Year != 2000)
                    {
                        MessageBoxLandaroUtil.Show("Advarsel", "Arbejdsordre " + _BilagsNr + " er blevet ændret og skal opdateres\n\nHandling:\nTryk på (Refresh) knap!", MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    }
                    else if ((IsLocked == false) || (IsLocked && LockedBy == GlobalVar._CurrentUser) || (IsLocked && String.IsNullOrEmpty(LockedBy)))
                    {
                        _thisFormText = Text;
                        // The lookup key is the form text plus " - Bilagnr. " plus the number box,
                        // for example "X - Bilagnr. 1234". If the current user holds the lock and
                        // such a form exists, the handlers are restored and that form is brought
                        // forward instead of reloading.
                        string thisBilag = _thisFormText + " - Bilagnr. " + tbBilagsNr.Text;
                        Form frmBilagIsAllreadyOpen = form_tools.DoFormExist(thisBilag);
                        if (IsLocked && LockedBy == GlobalVar._CurrentUser && frmBilagIsAllreadyOpen != null)
                        {
                            Cb_planned_start_time.ValueChanged += this.Cb_planned_start_time_ValueChanged;
                            Cb_planned_start_time.ValueChanged += this.Cb_planned_end_time_ValueChanged;
                            Cb_responsible.ValueChanged += Cb_responsible_ValueChanged;
                            frmBilagIsAllreadyOpen.BringToFront();
                        }
                        else
                        {
                            // Switches to the Workorder tab. Tab 0 is then disabled and tabs 1 to
                            // 4 are enabled, and the inner bilag tab control returns to its first
                            // tab.
                            if (mcTab.SelectedTab.Index != (int) WO_tabs.Workorder)
                            {
                                mcTab.SelectedTab = mcTab.Tabs[(int) WO_tabs.Workorder];
                                mcTab.ActiveTab = mcTab.Tabs[(int) WO_tabs.Workorder];
                            }

                            mcTab.Tabs[0].Enabled = false;
                            mcTab.Tabs[1].Enabled = true;
                            mcTab.Tabs[2].Enabled = true;
                            mcTab.Tabs[3].Enabled = true;
                            mcTab.Tabs[4].Enabled = true;

                            if (tcThisBilag.SelectedTab.Index != 0)
                            {
                                tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                                tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                            }

                            using (db_conn conn = new db_conn(Name))
                            {
                                // The DataSource is cleared before assignment so the grid rebinds
                                // to the invoice table fetched for this number.
                                gridInvoices.DataSource = null;
                                dt_invoice_workorder = db_work_order_func.get_workorder_invoice_by_annex_no(_BilagsNr, conn.da);
                                gridInvoices.DataSource = dt_invoice_workorder;
                            }

                            // The debtor popup appears only when no desktop alert window is open
                            // and the note is not blank after trimming. If no debtor matches
                            // FakKundeNr, FirstOrDefault returns null. The exception that follows
                            // is swallowed by the empty catch, so no alert appears.
                            if (!ultraDesktopAlert1.HasOpenWindows)
                            {
                                try
                                {
                                    var debtor = list_debtors.Where(deb => deb.DebitorNr == debtor_no).FirstOrDefault();
                                    if (!String.IsNullOrEmpty(debtor.PopupNotat) && !String.IsNullOrEmpty(debtor.PopupNotat.Trim()))
                                    {
                                        string desktop_debtor_popup_note = debtor.PopupNotat;
                                        string desktop_debtor_popup_debtor_nr = debtor.DebitorNr;
                                        string desktop_debtor_popup_debtor_name = debtor.Navn;
                                        GlobalFunctionsFunc.create_desktop_alert(ultraDesktopAlert1, "Debitor/faktura BEMÆRK!", desktop_debtor_popup_note, "(" + desktop_debtor_popup_debtor_nr + ")  " + desktop_debtor_popup_debtor_name, desktop_debtor_popup_debtor_nr);
                                    }
                                }
                                catch
                                {
                                }
                            }

                            // Tag receives a fresh stamp from UnikFormStamp each time an order is
                            // opened here.
                            Tag = tools.UnikFormStamp().ToString();

                            // Two pipe-separated lists of tool keys are passed to
                            // ToolbarManagerEnableDisable, which switches the toolbar to the set
                            // used while an order is open.
                            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("book|udlæs|refresh|print draft|printlabel|arkivere|exitform|salesdb", "add|delline|indlæs|printoversigt", ultraToolbarsManager1);

                            setcontrols(true);
                            cbFakKundeNr.ReadOnly = true;
                            pLinjer.Visible = true;

                            // The handlers are reattached only on this opening path, after the
                            // tab, grid and control setup above.
                            Cb_planned_start_time.ValueChanged += this.Cb_planned_start_time_ValueChanged;
                            Cb_planned_start_time.ValueChanged += this.Cb_planned_end_time_ValueChanged;
                            Cb_responsible.ValueChanged += Cb_responsible_ValueChanged;

                            // The lock is claimed only when the order was unlocked. Both the
                            // matching wo_HeaderList entry and CurrentWo_TmpHeader are updated
                            // before SaveChanges persists the change. First throws if no list
                            // entry has this Id, and that exception is caught and logged. An order
                            // already locked by this user or with an empty owner is left as it is.
                            if (!IsLocked)
                            {
                                wo_HeaderList.Where(wo => wo.Id == CurrentWo_TmpHeader.Id).First().Locked = true;
                                wo_HeaderList.Where(wo => wo.Id == CurrentWo_TmpHeader.Id).First().LockedBy = GlobalVar._CurrentUser;
                                CurrentWo_TmpHeader.Locked = true;
                                CurrentWo_TmpHeader.LockedBy = GlobalVar._CurrentUser;

                                WorkOrdersContext.SaveChanges();
                            }

                            // The BilagsNr field is parsed from the number box, becoming 0 on
                            // failure, before the header totals are recalculated.
                            Int32.TryParse(tbBilagsNr.Text, out BilagsNr);
                            Calc_and_upd_header_total("load_wo");

                            // Resets _currentStatus to -1, remembers the list row's visible index,
                            // and marks processing Complete before the lines grid is enabled.
                            _currentStatus = -1;

                            activerow_visible_index = grid_list.ActiveRow.VisibleIndex;

                            this_order_processing = order_processing.Complete;
                            grid_lines.Enabled = true;
                            // An order with no lines gets a new line only when AddLineIfNone is
                            // true. Otherwise the last line is selected.
                            if (grid_lines.Rows.Count == 0)
                            {
                                if (AddLineIfNone) Insert_new_line();
                            }
                            else
                            {
                                GridFunction.select_last_row(grid_lines);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Bilaget er låst af " + LockedBy + "!\nDu kan ikke indlæse det, før det bliver frigivet/udlæst!\n\nHvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }

                step = "step 8";
            }
            catch (Exception err)
            {
                // The exception is logged, not rethrown, so the form stays as far as the load got.
                // The timestamp turns slashes and spaces into underscores and drops colons. The
                // detail text joins step and camefrom.
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "work_order_2021.cs IndlaesBilag (#FULL)", err,
                    get_error_detail(step + Environment.NewLine + camefrom));
            }
        }

        /// <summary>
        /// The handler is detached so that unchecking each item does not run
        /// Lv_employees_ItemCheckStateChanged. Each item is unchecked before the list is cleared
        /// and refreshed, and then the handler is reattached.
        /// </summary>
        private void ClearEmployees()
        {
            Lv_employees.ItemCheckStateChanged -= Lv_employees_ItemCheckStateChanged;
            foreach (var item in Lv_employees.Items)
            {
                item.CheckState = CheckState.Unchecked;
            }

            Lv_employees.Items.Clear();
            Lv_employees.Refresh();
            Lv_employees.ItemCheckStateChanged += Lv_employees_ItemCheckStateChanged;
        }

    }
}
