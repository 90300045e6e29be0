/*
 * Toolbar actions for the work order form: archiving a finished work order, opening its documents
 * dialog, opening the sales overview, and printing a pick list. All four work on the order held in
 * CurrentWo_TmpHeader, and each calls WorkOrdersContext.SaveChanges before passing control to
 * other code, so pending edits reach the database first. Archiving runs in this order: status and
 * batch/serial checks, then confirmation, then saving the header as completed, then the move to
 * the archive tables. After that, inventory transactions are deleted and rebuilt, inventory is
 * updated, temporary records are deleted and the mobile-app project is updated. Last, the tabs and
 * toolbar are reset and the list is refreshed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using System.Data.Entity;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.Shared_forms;
using Landaro.Reports;
using Landaro.Parameters;
using Landaro.DAL;
using Landaro.BusinessLogic;
using MenuToolLib;
using static Landaro.BusinessLogic.Reports.LandaroReportParam;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {
        #region Toolbox
        /// <summary>
        /// Nothing happens when the grid is empty or has no active row; any other order that is not
        /// marked finished with _isAllLinesOk true only gets a desktop alert.
        /// </summary>
        private void ToolClick_to_archive()
        {
            if (grid_list.Rows.Count > 0 && grid_list.ActiveRow != null)
            {
                bool SendToAchive_ok = false;
                bool SendToAchive_states = false;

                int Tmp_BilagType = 0;
                int Tmp_BilagNr = 0;

                // Convert.ToInt32 throws on text that is not a whole number, for example an empty
                // box, and the catch then sets the number to 0; the type index is read the same
                // way on both paths.
                try
                {
                    Tmp_BilagType = cbBilagsType.SelectedIndex;
                    Tmp_BilagNr = Convert.ToInt32(tbBilagsNr.Text);
                }
                catch
                {
                    Tmp_BilagType = cbBilagsType.SelectedIndex;
                    Tmp_BilagNr = 0;
                }

                this.tcThisBilag.Focus();

                OpgaveStatusTypes ThisWoStatus = default(OpgaveStatusTypes);
                // The cast requires Cb_wo_status.Value to hold an OpgaveStatusTypes value, and it
                // runs outside the try blocks of this method.
                ThisWoStatus = (OpgaveStatusTypes)Cb_wo_status.Value;

                if (ThisWoStatus == OpgaveStatusTypes.Færdig && _isAllLinesOk == true)
                {
                    bool ok_to_archive = true;

                    #region Check om der er linjer uden batch/serie nr. BatchSerie_new_way
                    // Without the batch/serial licence the line scan is skipped and archiving may
                    // go ahead.
                    if (LicenseUtils.ModBatchSerie == true) // Der kontrolleres kun hvis licencen indholder disse funktioner
                    {
                        bool check_tmp = false;
                        OPGLIN_TMP error_row = new OPGLIN_TMP();

                        // Stops at the first temporary line that is not yet sent to invoice and
                        // still has a serial number or a batch number; e.g. an open line with only
                        // a batch number set is enough to set check_tmp.
                        foreach (OPGLIN_TMP linie in CurrentWo_TmpHeader.WoLineTmp)
                        {
                            if (linie.is_sendt_to_invoice == false && (!string.IsNullOrEmpty(linie.serial_number) || !string.IsNullOrEmpty(linie.batch_number)))
                            {
                                check_tmp = true;
                                error_row = linie;
                                break;
                            }
                        }

                        if (check_tmp == false)
                            ok_to_archive = true;
                        else
                        {
                            if (check_tmp == true)
                            {
                                // Archiving is blocked only when GlobalVar.BatchSerie_new_way is
                                // on; when it is off, such a line leaves ok_to_archive at its
                                // initial true value and archiving continues.
                                if (GlobalVar.BatchSerie_new_way)
                                {
                                    ok_to_archive = false;
                                    MessageBoxLandaroUtil.Show("Advarsel", "Der er åbne linjer med batch/serie -nr. angivet." + Environment.NewLine + "For at arkivere arbejdsordren skal batch/serie -nr. fjernes fra se linjer.",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                    else
                        ok_to_archive = true;
                    #endregion

                    // Covers the confirmation and every archive step, so an exception at any point
                    // reaches the catch at the end; earlier database writes stay in place.
                    try
                    {
                        if (ok_to_archive == true)
                        {
                            // The default button is No, so pressing Enter does not archive.
                            DialogResult dlgres = MessageBox.Show("Er du sikker på du vil arkivere denne opgave?", "ARKIVERE opgave", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (dlgres == DialogResult.Yes)
                            {
                                OpgaveStatusTypes checkOrderStatus = default(OpgaveStatusTypes);
                                checkOrderStatus = OpgaveStatusTypes.Fuldført;


                                #region Note (move finish to archive)
                                /*
                                    202002: Da entity frameworket har problemer med at lave relationelt update af child linjer ved edit af parent 
                                    har jeg måtte lave denne 2 delte proces der også håndterer Inven_transactions og Inventar (lager)
                                     1: Først skrives der på TMP tabellerne med entity framework (opdaterbare) oplysninger
                                        Her kan der mucked med InfraGrid UI (bagruden, hvor der kan ændres i beløb med mere.)
                                     2: Når kun ændre i tmp (work_order) records lukkes/bjælkes work_orderen
                                        Ved lukning af wo flyttes records fra work_order tabellerne til opgave/fakturering tabellerne (OPGHVD og OPGLIN)
                                 */
                                #endregion

                                CurrentWo_TmpHeader.Locked = false;
                                // The header is unlocked, set to Fuldført with today as planned
                                // end date and stamped with the user and time, then saved through
                                // the context before the move step, which gets only the header id.
                                CurrentWo_TmpHeader.LockedBy = "";
                                CurrentWo_TmpHeader.OpgStatus = (int)checkOrderStatus;
                                CurrentWo_TmpHeader.OpgPlanSlutDate = DateTime.Today;
                                CurrentWo_TmpHeader.m_date = DateTime.Now;
                                CurrentWo_TmpHeader.m_by = GlobalVar._CurrentUserId;
                                WorkOrdersContext.SaveChanges(); // Flyttes tilbage til INFRAGisten, hvor alle ændringer i Infralistgrid er mappet til Entitymodel

                                // The da and cn members of this connection object are passed to
                                // every table call in the block; the object is disposed when the
                                // block ends, after the mobile-app update.
                                using (var cmd_do_move = new db_conn(this.Name))
                                {
                                    #region Forklaring på Q&A ifm flyt til arkivering
                                    /*  Q: Hvorfor OPGLIN skal flyttes
                                     *      :Jo ved oprettelse af WO kan der angives lageraktiviteter (rykkesgning til og fra)
                                     *       dette er f.eks én løsning på arbejdsordre, hvor der skal leveres til kontor-lokale før levering til kunde
                                     *       ved oprettelse og angivelse af forbrug ændres linjen og lageret med forbrug, de tilbagestående lagerflytninger
                                     *       bliver angivet til 0 og der oprettes en ny lagertransaktion, som flyttker det angivet forbrug til kunden
                                     *       dette er standard lagerhåndtering ved levering til kunde.
                                     *       Da der i infragrid er en rU (relation Up) mellem parent and child, som det ikke er muligt at rydde.
                                     *       Er det denne løsning der anvendes for at rydde infragrid tabellen (OPGLIN) for at koden i infragrid kan arbejde normalt igen.*/
                                    #endregion
                                    int newArchiveOrderId = 0;
                                    // On success newArchiveOrderId holds the id of the new archive
                                    // header, and that id drives every lookup below. On false, the
                                    // inventory and delete steps are skipped, but the mobile-app
                                    // update and the form reset still run.
                                    if (DBOpgavebilagFunc.MoveToFinishToArcive(CurrentWo_TmpHeader.Id, false, ref newArchiveOrderId) == true)
                                    {
                                        // Reads the temporary lines of this header; the same table
                                        // is later passed to the inventory update as the set of
                                        // removed transactions.
                                        DataTable dt_inven_transact_del = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(CurrentWo_TmpHeader.Id, cmd_do_move.da);
                                        if (dt_inven_transact_del.Rows.Count > 0)
                                        {
                                            foreach (DataRow dr in dt_inven_transact_del.Rows)
                                            {
                                                long tmp_inven_transact_ident_id = 0;
                                                // A null or non-numeric identification_id parses to
                                                // 0, and such lines get no delete, since only ids
                                                // above 0 are used.
                                                long.TryParse(dr["identification_id"].ToString(), out tmp_inven_transact_ident_id);
                                                String IntrnalVareNr = "";
                                                IntrnalVareNr = dr["VareNr"].ToString();

                                                if (tmp_inven_transact_ident_id > 0)
                                                {
                                                    // Denne newwwww: 21-01-2018 sletter inven_transactions på identifikations id, 
                                                    // så undgår man at få oprettet flere lagerflytninger tilbage
                                                    this.dt_inven_transact = new DataTable();
                                                    // Deleting by identification id removes the
                                                    // transactions made while the order was open, so the
                                                    // archive lines below can create new ones without
                                                    // leaving duplicate inventory moves.
                                                    dt_inven_transact = db_inven_transactions_func.delete_inven_transactions_by_identification_id(tmp_inven_transact_ident_id, cmd_do_move.da);
                                                }
                                            }
                                        }

                                        // ------------------
                                        // Opret lagerflytningen tilbage, tmp_inven_transact_ident_id = 0 !!!!!!!!!!!!!!!
                                        DataTable dt_OPGHVD = db_work_order_func.get_OPGHVD_by_id(newArchiveOrderId, cmd_do_move.da);// Ny arkivereing
                                        // Header values come from the first row of the archived
                                        // header: the discount percent and tax code fall back to 0
                                        // when not parseable, and an empty currency falls back to
                                        // GlobalVar.ActiveStdValuta.
                                        if (dt_OPGHVD.Rows.Count > 0)
                                        {
                                            decimal tmp_BundRabatPct = 0;
                                            decimal.TryParse(Convert.ToString(dt_OPGHVD.Rows[0]["BundRabatPct"]), out tmp_BundRabatPct);
                                            String FakKundeNr = dt_OPGHVD.Rows[0]["FakKundeNr"].ToString();
                                            String FakKundeNavn = dt_OPGHVD.Rows[0]["FakKundeNavn"].ToString();
                                            String ValutaCode = dt_OPGHVD.Rows[0]["Valuta"].ToString() != "" ? dt_OPGHVD.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;

                                            int tmp_tax_code = 0;
                                            int.TryParse(Convert.ToString(dt_OPGHVD.Rows[0]["tax_code"]), out tmp_tax_code);

                                            DataTable dt_OPGLIN = db_work_order_func.get_OPGLIN_by_wo_head_id(newArchiveOrderId, false, cmd_do_move.da);//Ny arkivering
                                            if (dt_OPGLIN.Rows.Count > 0)
                                            {
                                                foreach (DataRow row in dt_OPGLIN.Rows)
                                                {
                                                    // Beregn linje datoer
                                                    // OrdreLinieDato og OIDato sættes til idag og VareLevDato til Opg_PlanStartTid
                                                    bool UpdateLinieDate = true;

                                                    long temp_ident_id = 0;

                                                    int LinieTypeTemp = 0;
                                                    // An empty or non-numeric LinieType parses to 0
                                                    // before the cast; only lines whose type is
                                                    // FakturaLineTypes.Vare get new inventory
                                                    // transactions, all other lines are left unchanged.
                                                    int.TryParse(Convert.ToString(row["LinieType"]), out LinieTypeTemp);
                                                    FakturaLineTypes LinieTypeOne = (FakturaLineTypes)LinieTypeTemp;
                                                    if (LinieTypeOne == FakturaLineTypes.Vare)
                                                    {
                                                        // The id is reset for every line, so each
                                                        // transaction starts from 0 and the id it receives
                                                        // comes back through the ref argument.
                                                        temp_ident_id = 0; // Gældende fra 22-03-2016

                                                        // Builds the inventory transaction for this archive
                                                        // line from the header discount, invoice customer,
                                                        // currency and tax code, using the move connection.
                                                        bool create_ok = module_functions.create_inven_transactions_from_order_lines(row, UpdateLinieDate, this_order_processing,
                                                            tmp_BundRabatPct, ref temp_ident_id, FakKundeNr, FakKundeNavn, 4, CustomerCurrency, CustomerCurrencyRate,
                                                            tmp_tax_code, cmd_do_move.da, cmd_do_move.cn, false);

                                                        // 21-06-2017 Opdaterede identifikations id ved oprettelse i opgaver også, pga illustration må jeg flytte identifikationen med til
                                                        // fakturaerne også.
                                                        row["m_date"] = DateTime.Now;
                                                        // The row is stamped, gets the identification id
                                                        // just returned, and has line_action set to 0 so the
                                                        // written line links to its new transaction.
                                                        row["m_by"] = GlobalVar._CurrentUserId;
                                                        row["identification_id"] = temp_ident_id;
                                                        row["line_action"] = 0;

                                                        // Opdater linjerne hos fakturaen!!!!!!!!!!!!!!! Hele rækken skal opdateres SKAL I ORDRE
                                                        // og da db_order_oeblin_functions.GetOrderLines() ikke er tilgængelig og der skal opdateres OFBLIN, 
                                                        // ser jeg mig nødsaget til at lave denne lappe løsning
                                                        DataTable dt_tmp_OPGLIN = dt_OPGLIN.Clone();
                                                        dt_tmp_OPGLIN.Rows.Clear();
                                                        dt_tmp_OPGLIN.Rows.Add(row.ItemArray);

                                                        // Requires the id column to hold a value convertible
                                                        // to int, or Convert.ToInt32 throws into the outer
                                                        // catch.
                                                        int LastId = Convert.ToInt32(dt_tmp_OPGLIN.Rows[0]["id"]);

                                                        // The single-row table is written back with "id" as
                                                        // the key column, so only this archive line is
                                                        // updated.
                                                        int opdater = ToolLib.DbFunctionsAll.DoUpdate(dt_tmp_OPGLIN, 0, 1, true, new string[] { "id" });
                                                    }
                                                }
                                            }
                                        } // End If dt_OPGHVD.Rows.Count > 0
                                        // ------------------

                                        // 01-06-2017: Lageropdatering i forhold til de 2 lagertabeller 'tmp_inven_transactions' og 'tmp_inventar'
                                        module_functions.update_inventory_from_inven_transactions(newArchiveOrderId, "OPGLIN", cmd_do_move.da);
                                        module_functions.update_inventory_from_inven_transactions(dt_inven_transact_del, cmd_do_move.da);

                                        // The temporary records are deleted only after the
                                        // inventory steps, because the removed-transaction table
                                        // was read from them earlier.
                                        DBOpgavebilagFunc.SletTempBilagOpgave(CurrentWo_TmpHeader.Id);
                                        
                                        // 202003: Sletter linjer i tabellen OPGLIN_DEL)
                                        db_work_order_func.delete_OPGLIN_DEL_on_wo_head_id(CurrentWo_TmpHeader.Id, cmd_do_move.da, cmd_do_move.cn);
                                    }

                                    #region Opdater i Apacta (sæt som løst og luk projektet)
                                    // The mobile-app update has its own try, so a failure there is
                                    // logged and mailed but never reaches the outer catch, and the
                                    // archived order stays archived.
                                    try
                                    {
                                        // Kun hvis projektet findes
                                        if (company_settings.mobil_app_status == true && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                                        {
                                            // The provider name is compared lower-cased, so letter
                                            // case in the setting does not matter; the call gets
                                            // the header's mobil_id, its id and the
                                            // mobil_app_data_06 setting.
                                            if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                                Landaro.ThirdParty.Apacta.runs.upd_project_status(CurrentWo_TmpHeader.mobil_id, CurrentWo_TmpHeader.Id, company_settings.mobil_app_data_06);
                                        }
                                    }
                                    catch (Exception d)
                                    {
                                        // The timestamp for the log name turns "/" and spaces into
                                        // "_" and drops ":", so a time such as "10:05:09" becomes
                                        // "100509".
                                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                            "work_order_2021.cs ultraToolbarsManager1_ToolClick (#Arkiv Apacta lukke ved afslut arbejdsordre)", d,
                                            Environment.NewLine + "BilagsNr: " + CurrentWo_TmpHeader.BilagsNr);
                                    }
                                    #endregion
                                }

                                // After archiving, both tab controls return to their first tab, so
                                // no step page of the archived order stays open.
                                if (mcTab.SelectedTab.Index == 1)
                                {
                                    mcTab.SelectedTab = mcTab.Tabs[0];
                                    mcTab.ActiveTab = mcTab.Tabs[0];
                                }

                                if (tcThisBilag.SelectedTab.Index != 0)
                                {
                                    tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                                    tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                                }

                                // The tool keys go in as two pipe-separated lists; the second list
                                // includes the archive key itself.
                                MenuClass.ToolbarManagerEnableDisable(
                                    "add|indlæs|delline|refresh|printoversigt", //Tools Access
                                    "book|udlæs|print draft|printlabel|arkivere", // Tools sec
                                    ultraToolbarsManager1); // Toolbar name);

                                /* Nulstil steps og tabs i fakturering */
                                this.mcTab.SelectedTab = this.mcTab.Tabs[0]; this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                                this.mcTab.SelectedTab = this.mcTab.Tabs[0]; this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                                // Only the first step tab stays enabled; this line needs mcTab to
                                // have at least five tabs, or the index throws.
                                this.mcTab.Tabs[0].Enabled = true; this.mcTab.Tabs[1].Enabled = false; this.mcTab.Tabs[2].Enabled = false; this.mcTab.Tabs[3].Enabled = false; this.mcTab.Tabs[4].Enabled = false;

                                // The list is refreshed after the tabs are reset, so the grid is
                                // reloaded from the database after the move.
                                refresh_wo_listview(true, true, "ToolClick_to_archive", true);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure during archiving is logged and shown to the user. Steps
                        // already done are not undone.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs this.ToolClick_to_archive (#SendToAchive_ok = true)", ex, "");
                        MessageBox.Show("Arkivering af arbejdsordren fejlede og er muligvis kun delvist udført." + Environment.NewLine + ex.Message,
                            "ARKIVERE opgave", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Send til arkiv",
                        "Arbejdsordre skal være status færdig, før den kan blive arkiveres!", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
                }

            }
        }
        #region Documents
        /// <summary>
        /// Without the documents licence only a desktop alert is shown.
        /// </summary>
        private void ToolClick_documents()
        {
            if (LicenseUtils.ModDocuments == true)
            {                
                #region Docs vars
                int BilagsNr = 0;
                String kNr = "";
                String kNavn = "";

                bool mobil_id_exists = false;
                bool is_sync_to_mobil = false;
                #endregion

                // When no header is loaded, get_current_wo(0, true) loads one; SaveChanges then
                // writes pending edits before the dialog reads the order.
                if (CurrentWo_TmpHeader == null)
                    get_current_wo(0, true);

                WorkOrdersContext.SaveChanges(); //Flyttes tilbage til INFRAGisten, hvor alle ændringer i Infralistgrid er mappet til Entitymodel

                // Number and customer are read from the header before the active-row check below,
                // so they come from whichever header is loaded.
                BilagsNr = CurrentWo_TmpHeader.BilagsNr; ;
                kNr = CurrentWo_TmpHeader.FakKundeNr;
                kNavn = CurrentWo_TmpHeader.FakKundeNavn;

                // Both flags go through a string and Boolean.TryParse, so a null value gives ""
                // and the flag stays false.
                Boolean.TryParse(Convert.ToString(CurrentWo_TmpHeader.sync_to_mobil), out mobil_id_exists);
                Boolean.TryParse(Convert.ToString(CurrentWo_TmpHeader.is_sync_to_mobil), out is_sync_to_mobil);

                // The dialog opens only with an active grid row at index 0 or above.
                if (grid_list.ActiveRow != null && grid_list.ActiveRow.Index >= 0)
                {
                    // Three cases follow: the first provider name, the second provider name and no
                    // mobile app; if the app is on but the name matches neither, no dialog opens.
                    if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                    {
                        // For this provider the dialog uses the shorter constructor, which takes
                        // no manual-add argument.
                        if (company_settings.mobil_app_provider.ToLower() == "apacta")
                        {
                            Documents standardDoc = new Documents(DocumentFromModule.Opgave, DocumentFromSubModule.Opgave_OPGHVD, kNr, Convert.ToString(BilagsNr), false);
                            standardDoc.lNavnDocumentFrom.Text = "Dokumenter: Arbejdsordre nr. " + BilagsNr + "  - Debitor: (" + kNr + ") " + kNavn;
                            standardDoc.ShowDialog(this);
                            // A form shown with ShowDialog is hidden, not disposed, on close, so
                            // it is disposed here.
                            standardDoc.Dispose();

                            // The list is refreshed after the dialog closes, to pick up document
                            // changes.
                            refresh_wo_listview(true, true, "ultraToolbarsManager1_ToolClick documents", true);
                        }
                        else if (company_settings.mobil_app_provider.ToLower() == "reeft")
                        {
                            // Manual adding is allowed only when the order both has sync_to_mobil
                            // and is_sync_to_mobil true; e.g. true and false gives false.
                            bool allow_manual_add = false;
                            if (mobil_id_exists == true && is_sync_to_mobil == true)
                                allow_manual_add = true;
                            else
                                allow_manual_add = false;

                            Documents standardDoc = new Documents(DocumentFromModule.Opgave, DocumentFromSubModule.Opgave_OPGHVD, kNr, Convert.ToString(BilagsNr), false, false, allow_manual_add);
                            standardDoc.lNavnDocumentFrom.Text = "Dokumenter: Arbejdsordre nr. " + BilagsNr + "  - Debitor: (" + kNr + ") " + kNavn;

                            standardDoc.ShowDialog(this);
                            standardDoc.Dispose();

                            refresh_wo_listview(true, true, "ultraToolbarsManager1_ToolClick documents", true);
                        }
                    }
                    else
                    {
                        // With no mobile app the standard dialog opens, as with the first
                        // provider.
                        Documents standardDoc = new Documents(DocumentFromModule.Opgave, DocumentFromSubModule.Opgave_OPGHVD, kNr, Convert.ToString(BilagsNr), false);
                        standardDoc.lNavnDocumentFrom.Text = "Dokumenter: Arbejdsordre nr. " + BilagsNr + "  - Debitor: (" + kNr + ") " + kNavn;
                        standardDoc.ShowDialog(this);
                        standardDoc.Dispose();

                        refresh_wo_listview(true, true, "ultraToolbarsManager1_ToolClick documents", true);
                    }
                }

            }
            else
            {
                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Licens til dokumenter",
                    "Licens til dokumenter kræves til dette menupunkt!\n\n" +
                    "Kontakt din LANDARO forhandler for yderligere information", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
            }
        }
        #endregion
        /// <summary>
        /// Runs only with an active row and exactly one selected row.
        /// </summary>
        private void ToolClick_salesdb()
        {
            if (grid_list.ActiveRow != null && grid_list.Selected.Rows.Count == 1)
            {
                int SelectDebIndex = 0;

                ShowDBType ThisAdmType = default(ShowDBType);
                ThisAdmType = ShowDBType.Fakturering;

                decimal tmp_WoSubTotal = 0.00M;
                // The subtotal goes through a string; null or unparseable text gives 0, and only a
                // subtotal other than 0, negative included, opens the overview.
                decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.Subtotal), out tmp_WoSubTotal);

                if (tmp_WoSubTotal != 0.00M)
                {
                    Sales_overview frmOne = null;
                    frmOne = new Sales_overview(ThisAdmType, CurrentWo_TmpHeader.BilagsNr, CurrentWo_TmpHeader.BilagsType, SelectDebIndex);
                    frmOne.ShowDialog(this);
                    // The flag is read before Dispose, while the form's field is still reachable.
                    bool returnAntvarkFlag = frmOne._checkVareTypeFejl;
                    frmOne.Dispose();

                    // Nothing is refreshed unless the overview set the flag.
                    if (returnAntvarkFlag == true)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        // The selection is checked again after the dialog; only with one selected
                        // row are the header totals recalculated after the refresh.
                        if (grid_list.ActiveRow != null && grid_list.Selected.Rows.Count == 1)
                        {
                            refresh_wo_listview(true, true, "ToolClick_salesdb 01", true);
                            Calc_and_upd_header_total("ToolClick_salesdb");
                        }
                        else
                        {
                            refresh_wo_listview(true, true, "ToolClick_salesdb 02", true);
                        }

                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    // A subtotal of 0 or a missing subtotal ends here with a warning and no
                    // dialog.
                    MessageBoxLandaro.Show("Ingen linjer", "Arbejdsordre indeholder ingen linjer eller subtotal er 0,00 " + Environment.NewLine +
                        ", så denne funktion er ikke tilrådighed!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Runs only when Validate_InvoiceLines returns true; it then shows the second step tab and
        /// the first bilag tab before printing.
        /// </summary>
        private void ToolClick_pick_list()
        {
            bool ok_to_book = false;
            if (Validate_InvoiceLines() == true)
            {
                if (this.mcTab.SelectedTab.Index != 1)
                {
                    this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                    this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                }

                if (tcThisBilag.SelectedTab.Index != 0)
                {
                    tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                    tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                }

                // this.Tag gets a new value from tools.UnikFormStamp() every time a pick list is
                // printed.
                this.Tag = tools.UnikFormStamp().ToString();

                int orderheadId = 0;
                // OkToBook is set before the save and print, so print_wo_order_pluk_list runs with
                // it already true.
                OkToBook = true;
                WorkOrdersContext.SaveChanges(); //Flyttes tilbage til INFRAGisten, hvor alle ændringer i Infralistgrid er mappet til Entitymodel
                ok_to_book = print_wo_order_pluk_list();
            }
        }
        #endregion
    }
}
