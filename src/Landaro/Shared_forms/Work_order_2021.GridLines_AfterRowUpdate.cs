/*
 * Handles the grid's after-row-update event for work order lines. It reads the active header and
 * line rows, may recalculate a missing cost price, and stamps the line with user and time. It then
 * branches on the entity change tracker. Added lines get inventory postings, a save and, under the
 * batch/serial license, a chooser dialog whose results are written in one tracked transaction.
 * Modified lines get their inventory transactions reposted or deleted. Finally it saves, expands
 * kit items through GetSamleVare with this handler detached, and recalculates header totals, while
 * error_step records progress for the error log.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.ImportDef.common;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.inven_class;
using Landaro.Utilities.Enities.WorkOrder;
using GlobalFormLib;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Dynamic;
using System.Linq;
using System.Windows.Forms;
using static GlobalFormLib.GL_CustomerMyCompany_Functions;
using static GlobalFormLib.GL_InventoryFunctions;
using static GlobalFormLib.GL_ItemFunctions;
using EntityState = System.Data.Entity.EntityState;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
using InventoryTypes = Landaro.Utilities.LagerVareTyper;
using Varetype_orculate = Landaro.Utilities.LagerVareTyper;
using arkaplus_module_type = Landaro.Utilities.batch_seriel_line_module_type;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        /// <summary>
        /// Runs after the user commits a row in GridLines. Nothing is returned, and any exception
        /// thrown in the body is caught and logged by the final catch rather than passed back to
        /// the grid.
        /// </summary>
        private void GridLines_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // Progress marker updated before each stage. The outer catch passes its last value to
            // Get_error_detail so the log shows how far the handler got. Keep the values distinct
            // when adding stages, or two stages read the same in the log.
            string error_step = "error_step: 1";
            // n_linie_type_org is filled only in the modified branch, from the entity's original
            // values. n_linie_type is reused, first for the grid cell value and later for the
            // entity's LinieType.
            int n_linie_type_org = 0;
            int n_linie_type = 0;
            int n_LagerKode = 0;
            // Parsed from the tbBundRabatPct text box below and later handed to GetSamleVare. It
            // stays 0.00 when no rows are active or the text does not parse.
            decimal tbBundRabatPct_decimal = 0.00M;
            // Customer number and name stay empty unless a header row is active, and they reach
            // GetSamleVare as they are.
            string cell_Kundenr = "";
            // Links the line to its inventory transactions. It is passed by ref to
            // inven_transactions_from_order_lines_list, and whatever that call leaves here is
            // copied into CurrentWo_TmpLine.identification_id.
            long inven_trans_identification_id = 0;
            string cell_debitor_name = "";
            // Filled from the header's Kurs cell. Decimal.TryParse leaves it 0 when the cell is
            // empty or not a number, so a missing rate reads as zero instead of throwing.
            decimal currency_factor = 0.0M;
            try
            {
                error_step = "error_step: 2";
                // skal opdatere total-felterne i kravhoved!!
                error_step = "error_step: 3";
                // Grid_list supplies the header row and GridLines the line row. The active row of
                // each is the source of the customer, rate and line type read below.
                UltraGridRow akt_ugr = Grid_list.ActiveRow;
                UltraGridRow akt_ugr_line = GridLines.ActiveRow;

                error_step = "error_step: 4";
                // Both rows must be active for this block. Without them the grid-derived values
                // keep their defaults and _fakturaLineTypes_current keeps whatever it held before.
                // The change-tracker section after this block still runs against CurrentWo_TmpLine
                // either way.
                if (akt_ugr != null && akt_ugr_line != null)
                {
                    // Convert.ToString turns a null or DBNull cell into an empty string, so
                    // missing header values give empty text here rather than an exception.
                    cell_Kundenr = Convert.ToString(akt_ugr.Cells["FakKundeNr"].Value);
                    cell_debitor_name = Convert.ToString(akt_ugr.Cells["FakKundeNavn"].Value);
                    Decimal.TryParse(Convert.ToString(akt_ugr.Cells["Kurs"].Value), out currency_factor);
                    string cell_currency = Convert.ToString(akt_ugr.Cells["Valuta"].Value);

                    error_step = "error_step: 5";
                    // Parsed with the current culture, so the decimal separator typed by the user
                    // must match it. On failure the discount stays 0.
                    Decimal.TryParse(tbBundRabatPct.Text, out tbBundRabatPct_decimal);

                    error_step = "error_step: 5.1";
                    // Reset first so that a missing or unreadable LinieType cell leaves the line
                    // type at 0 instead of a value from an earlier row.
                    n_linie_type = 0;
                    error_step = "error_step: 5.11";
                    if (akt_ugr_line.Cells["LinieType"] != null)
                    {// if header is not written no linetype exists at this point!
                        error_step = "error_step: 5.12";

                        var xx = akt_ugr_line.Cells["LinieType"].Value;
                        error_step = "error_step: 5.13";

                        // DBNull converts to an empty string and TryParse then yields 0. A cell
                        // value of 1 parses to 1.
                        Int32.TryParse(Convert.ToString(xx), out n_linie_type);
                    }
                    error_step = "error_step: 5.2";
                    // The int is cast straight to SalesLineTypes, so even an undefined number
                    // gives an enum value. This field later decides which inventory branch runs.
                    _fakturaLineTypes_current = (SalesLineTypes)n_linie_type;
                    error_step = "error_step: 6";
                    string cell_VareType_UGR_line = Convert.ToString(akt_ugr_line.Cells["VareNr"].Value);

                    error_step = "error_step: 7";
                    // This inner try keeps the cost-price check separate. A null or non-numeric
                    // Varetype in int.Parse, or a cell value that is not a boxed decimal in the
                    // unboxing cast, is logged here. The handler then carries on with stamping and
                    // saving.
                    try
                    {
                        // Only lines whose Varetype is 5 and whose VareKøbsPris cell is exactly
                        // zero are checked. Any other line type, or a nonzero cost on the grid,
                        // skips the whole block.
                        if (int.Parse(Convert.ToString(CurrentWo_TmpLine.Varetype)) == 5
                            && ((decimal)GridLines.ActiveRow.Cells["VareKøbsPris"].Value == 0.00M))
                        {
                            // generally_settings.auto_recalc_stykliste chooses between two
                            // actions. When set, the cost is recalculated from the item's
                            // structure. Otherwise the user is only told that the line will be
                            // posted without a cost price.
                            if (generally_settings.auto_recalc_stykliste)
                            {
                                decimal calculation = 0.0M;

                                // CalculateKostPrisStykliste gets the line's item number. Its
                                // result is written to the line only when it is above zero.
                                calculation = GlobalFunctionsFunc.CalculateKostPrisStykliste(CurrentWo_TmpLine.VareNr);
                                // new decimal(0, 0, 0, false, 2) is zero with two decimal places,
                                // so this test is calculation > 0. A result of 1234.5 is written
                                // and shown with #,##0.00, for example as 1,234.50 under a culture
                                // with comma grouping. A result of 0 or less leaves VareKøbsPris
                                // unchanged.
                                if (calculation > new decimal(0, 0, 0, false, 2))
                                {
                                    // Set on the entity rather than on the grid cell, so the new
                                    // cost becomes part of the tracked changes examined below.
                                    CurrentWo_TmpLine.VareKøbsPris = calculation;

                                    MessageBoxLandaro_popup.Show(
                                        DesktopAlert_header,
                                        "Kostpris",
                                        "Kostpris er beregnet og linje opdateret til: " + calculation.ToString("#,##0.00"),
                                        "Arbejdsordre",
                                        "Arbejdsordre",
                                        new System.Drawing.Size(300, 200)
                                    );
                                }
                                else
                                {
                                    // Zero or negative result: the popup shows the computed value
                                    // and asks that the item's structure be checked before
                                    // invoicing. The line keeps its existing cost.
                                    MessageBoxLandaro_popup.Show(
                                        DesktopAlert_header,
                                        "Kostpris",
                                        "Kostpris er beregnet og beregning viser " + calculation.ToString("#,##0.00") + "\n\nHandling:\nStykliste på varenummer " + CurrentWo_TmpLine.VareNr + " bør tjekkes, før fakturering!",
                                        "Arbejdsordre",
                                        "Arbejdsordre",
                                        new System.Drawing.Size(300, 200)
                                    );
                                }
                            }
                            else
                            {
                                // Recalculation is switched off, so the user is only told that the
                                // line may be posted without a cost price. Nothing on the line
                                // changes.
                                MessageBoxLandaro_popup.Show(
                                        DesktopAlert_header,
                                        "Uden kostpris",
                                        "Du har valgt at linjen kan bogføres uden kostpris!",
                                        "",
                                        "Arbejdsordre",
                                        new System.Drawing.Size(300, 200)
                                    );
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logs with a location tag naming the structure-cost section and an empty
                        // detail. Entries from this catch can therefore be told apart from the
                        // outer catch, which sends error_step detail instead.
                        string log_parm_1 = "TryCatch";
                        DateTime d = DateTime.Now;
                        // The timestamp text loses its slashes and colons, and its spaces become
                        // underscores. The starting text follows the current culture's date
                        // format, so the result differs between machines.
                        string log_parm_2 = d.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                        string log_parm_3 = "work_order_2021.cs this.GridLines_AfterRowUpdate (#Stykliste)";
                        Exception log_parm_4 = ex;
                        string log_parm_5 = "";
                        Log_files.Error_log_email(log_parm_1, log_parm_2, log_parm_3, log_parm_4, log_parm_5);
                    }

                    error_step = "error_step: 8";
                    // opdater data fra UltraGridRow_list til DataSourceRow! uden at rette nogle rows på grid
                    CurrentWo_TmpLine.m_date = DateTime.Now;
                    // Stamping m_by (and m_date just above) changes the line entity. A line that
                    // was otherwise unchanged can therefore appear as Modified in the tracker
                    // query below and take the modified branch.
                    CurrentWo_TmpLine.m_by = GlobalVar._CurrentUserId;
                    error_step = "error_step: 9";

                    error_step = "error_step: 10";
                }

                // tjek dataset om der er tilføjet eller fjernet eller rettet nogle rows!
                var addedEntities = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Added).ToList();
                // Both lists come from the tracker at nearly the same moment. They cover every
                // tracked entity in WorkOrdersContext, yet both branches act only on
                // CurrentWo_TmpLine. Added entries take priority, so a pass with a new line and an
                // edited line runs only the added case.
                var modifiedEntities = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Modified).ToList();

                // Added path: post inventory for item lines, save the context, then, under the
                // batch/serial license, let the user assign batch and serial numbers.
                if (addedEntities.Count != 0)
                {
                    error_step = "error_step: 10.1";
                    string bat_no = "";
                    string serie_no = "";
                    n_linie_type = 0;
                    // The line type is read again from the entity here and replaces the
                    // grid-derived value. TryParse leaves 0 when LinieType is null.
                    Int32.TryParse(Convert.ToString(CurrentWo_TmpLine.LinieType), out n_linie_type);// only if inven_transactions instataneously is to hapen!
                    _fakturaLineTypes_current = (SalesLineTypes)0;
                    _fakturaLineTypes_current = (SalesLineTypes)n_linie_type;
                    n_LagerKode = 0;
                    // LagerKode is parsed the same way and cast to Lagerkoder. Only Lager and
                    // Stykliste_lager lead into batch/serial handling further down.
                    Int32.TryParse(Convert.ToString(CurrentWo_TmpLine.LagerKode), out n_LagerKode);
                    Lagerkoder c_LagerKode = (Lagerkoder)0;
                    c_LagerKode = (Lagerkoder)n_LagerKode;
                    error_step = "error_step: 10.2";
                    // Only item lines (SalesLineTypes.Vare) create inventory transactions on this
                    // path. Other line types go straight to the save.
                    if (_fakturaLineTypes_current == SalesLineTypes.Vare)
                    {
                        // db_conn is disposed when the using block ends, so the connection is held
                        // only for the lookup and the posting call.
                        using (db_conn conn_ = new db_conn(this.Name))
                        {
                            dt_inven_transact = new System.Data.DataTable();
                            // Existing transactions for the identification id are loaded first, so
                            // the posting function works against what is already posted. The
                            // returned table replaces the empty DataTable created on the line
                            // before.
                            dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn_.da, inven_trans_identification_id);
                            int WO_status_current = 0;
                            // OpgStatus is parsed to an int, giving 0 when it is null or
                            // non-numeric. That int is passed on as the work order status the
                            // posting uses.
                            Int32.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgStatus), out WO_status_current);
                            InventoryFunctions.inven_transactions_from_order_lines_list(CurrentWo_TmpHeader, CurrentWo_TmpLine, dt_inven_transact, this_order_processing,
                                    null, WO_status_current, ref inven_trans_identification_id, org_wo_line_product, org_wo_line_location, conn_.da, conn_.cn);
                        }
                        // Whatever id the posting left in the ref variable is stored on the line,
                        // linking the line to its transactions.
                        CurrentWo_TmpLine.identification_id = inven_trans_identification_id;
                    }
                    error_step = "error_step: 10.3";
                    // The context is saved before the batch step, which requires
                    // CurrentWo_TmpLine.Id > 0 and uses that Id in the temp-row key. A line whose
                    // Id is still 0 after this point skips batch handling entirely.
                    SaveWorkOrderContext();
                    error_step = "error_step: 10.4";
                    // All batch/serial work needs LicenseUtils.BatchSerie to be true. Without the
                    // license, the added line has already been saved and processing moves on to
                    // the kit and total steps.
                    if (LicenseUtils.BatchSerie)
                    {
                        // A line with an empty VareNr gets no dialog, even when it is saved and
                        // licensed.
                        if (CurrentWo_TmpLine.Id > 0 && CurrentWo_TmpLine.VareNr != "")
                        {
                            // This connection is used for the temp-row delete, the closed-entry
                            // delete and the in-stock-date update. The create and update calls
                            // inside the tracked transaction are not given it.
                            using (db_conn conn = new db_conn(this.Name))
                            {
                                Varetype_orculate lineType_varetype = (Varetype_orculate)CurrentWo_TmpLine.Varetype;

                                if (_fakturaLineTypes_current == SalesLineTypes.Vare)
                                {//sales linetype is item!!

                                    if (c_LagerKode == Lagerkoder.Lager || c_LagerKode == Lagerkoder.Stykliste_lager)
                                    {// has inventory! to know if batch/serie-/posting is to be made!

                                        string cell_item_no = CurrentWo_TmpLine.VareNr;
                                        int wo_order_line_index = 0;
                                        int wo_order_no = CurrentWo_TmpHeader.Id;
                                        if (CurrentWo_TmpLine.Id == 0)
                                        {
                                            wo_order_line_index = CurrentWo_TmpLine.Id;
                                            CurrentWo_TmpLine.identification_id = inven_trans_identification_id;
                                            CurrentWo_TmpLine.line_action = 0;
                                        }
                                        else if (CurrentWo_TmpLine.Id != 0)
                                        {
                                            // wo_order_line_index takes the line's database Id. It
                                            // is passed to the chooser dialog and also used to
                                            // build the temp-row key.
                                            wo_order_line_index = CurrentWo_TmpLine.Id;
                                        }

                                        if (cell_item_no != "")
                                        {
                                            if (LicenseUtils.BatchSerie)
                                            {
                                                if (this.CurrentWo_TmpLines != null && CurrentWo_TmpLine.Id > 0)
                                                {
                                                    string bat_no_org = "", serie_no_org = "";
                                                    if (CurrentWo_TmpLine.VareNr != "")
                                                    {
                                                        wo_order_line_index = CurrentWo_TmpLine.Id;
                                                        // LagerKode.Value throws when LagerKode is null.
                                                        // Only the outer catch handles that, so the rest of
                                                        // the handler is skipped, including the final save,
                                                        // kit expansion and total recalculation.
                                                        c_LagerKode = (Lagerkoder)CurrentWo_TmpLine.LagerKode.Value;

                                                        // check_if_line_has_to_use_batch_serie decides
                                                        // whether the dialog is needed, from the work order
                                                        // module type and the item's codes in
                                                        // _item_batch_no_code and _item_serie_no_code. When
                                                        // it answers no, the user gets a message that this
                                                        // line needs no batch.
                                                        if (module_functions.check_if_line_has_to_use_batch_serie(
                                                            batch_seriel_line_module_type.is_workorder,
                                                            _item_batch_no_code,
                                                            _item_serie_no_code))
                                                        {
                                                            bat_no = CurrentWo_TmpLine.batch_number;
                                                            serie_no = CurrentWo_TmpLine.serial_number;

                                                            // The line's batch and serial numbers are saved
                                                            // before the dialog can change bat_no and serie_no.
                                                            // This lets the code tell afterwards whether the
                                                            // line had any batch or serial number to begin with.
                                                            bat_no_org = bat_no;
                                                            serie_no_org = serie_no;
                                                            //---------------------------------------------
                                                            decimal antal = 0.00M;
                                                            // Antal is read through its text form, so a null
                                                            // quantity becomes 0. The user is then told the
                                                            // quantity must not be zero, and the dialog does not
                                                            // open.
                                                            Decimal.TryParse(Convert.ToString(CurrentWo_TmpLine.Antal), out antal);
                                                            if (antal != 0.00M)
                                                            {
                                                                // The header Id goes to the dialog as the module
                                                                // line number and the line Id as the line index. The
                                                                // line's current batch and serial numbers go with
                                                                // them, so the dialog starts from the present
                                                                // assignment.
                                                                int module_line_no = CurrentWo_TmpHeader.Id;
                                                                batch_serie_no_choose_form frm_global_batch_serie_exe_form_2021 = new batch_serie_no_choose_form(
                                                                   MainModuls.WorkOrder, CurrentWo_TmpLine.VareNr, CurrentWo_TmpLine.Betegnelse, antal,
                                                                   module_line_no, wo_order_line_index,
                                                                    CurrentWo_TmpHeader.BilagsNr,
                                                                    bat_no, serie_no, _item_batch_no_code, _item_serie_no_code
                                                                );
                                                                // Only an OK result writes anything. On any other
                                                                // result the line's batch fields and the database
                                                                // stay as they were, but the closed-entry cleanup
                                                                // and Dispose below still run.
                                                                if (frm_global_batch_serie_exe_form_2021.ShowDialog() == DialogResult.OK)
                                                                {
                                                                    bat_no = "";
                                                                    serie_no = "";

                                                                    // A batch number is stored on the line only when
                                                                    // exactly one batch was chosen. With none or
                                                                    // several, bat_no stays empty and only the batch
                                                                    // rows written below record the choice.
                                                                    if (frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line.Count() == 1)
                                                                    {
                                                                        bat_no = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[0].batch_no;

                                                                    }
                                                                    // Serial entries with empty text are dropped, and
                                                                    // serie_no_list_to_string joins the rest into the
                                                                    // line's single serial_number field. If every entry
                                                                    // is empty, serie_no stays empty.
                                                                    if (frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line.Count() > 0)
                                                                    {
                                                                        List<string> serie_no_list = new List<string>();

                                                                        foreach (inven_serie_no_Enities ln in frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line)
                                                                        {
                                                                            if (ln.serie_number != "")
                                                                            {
                                                                                serie_no_list.Add(ln.serie_number);
                                                                            }
                                                                        }
                                                                        if (serie_no_list.Count() > 0)
                                                                        {
                                                                            serie_no = module_functions.serie_no_list_to_string(serie_no_list);
                                                                        }
                                                                    }
                                                                    // The line's batch and serial fields take the dialog
                                                                    // result here, before the database writes. They keep
                                                                    // it even if those writes fail and are rolled back.
                                                                    CurrentWo_TmpLine.batch_number = bat_no;
                                                                    CurrentWo_TmpLine.serial_number = serie_no;
                                                                    // On two specific machine names, or when
                                                                    // GlobalVar.MasterInfo.MasterStatus is true, a
                                                                    // summary of the six list counts from the dialog is
                                                                    // shown. The names are compared after lowercasing
                                                                    // both sides, and the summary only reads the lists.
                                                                    if (Environment.MachineName.ToLower() == "workstation-a.example".ToLower() || Environment.MachineName.ToLower() == "WORKSTATION-B.example".ToLower() || GlobalVar.MasterInfo.MasterStatus == true)
                                                                    {
                                                                        LandaroMessageBox.Show(
                                                                            "Batch...............: " + frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line.Count().ToString()
                                                                            + "\nBatch remove........: " + frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_removed.Count().ToString()
                                                                            + "\n\nBatch_more..........: " + frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more.Count().ToString()
                                                                            + "\nBatch_more remove...: " + frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more_removed.Count().ToString()
                                                                            + "\n\nSerie...............: " + frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line.Count().ToString()
                                                                            + "\nSerie remove........: " + frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line_removed.Count().ToString(),
                                                                            "Gemme!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                                    }
                                                                    // Temp rows are deleted only when the line had a
                                                                    // batch or serial number before the dialog. A line
                                                                    // that started with both empty skips the delete.
                                                                    if (bat_no_org != "" || serie_no_org != "")
                                                                    {
                                                                        // The key joins BilagsNr and the line index with a
                                                                        // pipe. For example, BilagsNr 1042 and line Id 7
                                                                        // give "1042|7", which together with the header Id
                                                                        // identifies the temp rows to remove.
                                                                        string module_line_id = Convert.ToString(CurrentWo_TmpHeader.BilagsNr) + "|" + wo_order_line_index.ToString();

                                                                        int module_id = CurrentWo_TmpHeader.Id;
                                                                        DataTable dt_batch_serie_could_be_orphans = new DataTable();
                                                                        db_batch_serie_func.delete_inven_serie_no_tmp(module_line_id, module_id, conn.da);
                                                                    }

                                                                    // all_success gates every region below. The first
                                                                    // failed create or update breaks its loop, each
                                                                    // later region is skipped, and the whole set is
                                                                    // rolled back instead of committed.
                                                                    bool all_success = true;

                                                                    // The batch and serial database work is skipped only
                                                                    // when Antal is present and negative. An empty Antal
                                                                    // still takes the transactional path.
                                                                    if (!(!string.IsNullOrEmpty(Convert.ToString(CurrentWo_TmpLine.Antal)) && CurrentWo_TmpLine.Antal < 0))
                                                                    {
                                                                        try
                                                                        {
                                                                            // StartTrackingOpen begins the tracked transaction
                                                                            // that CommitTransAction or RollBackTracking ends
                                                                            // below. Every way out of this try, an exception
                                                                            // included, reaches one of them.
                                                                            SqlTracking.StartTrackingOpen();

                                                                            #region remove_batch_no!
                                                                            // The regions run in a fixed order: removed batches,
                                                                            // removed extra batches, new batches, new extra
                                                                            // batches, removed serials, new serials. A failure
                                                                            // stops every region after it in that order.
                                                                            if (all_success && frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_removed.Count() > 0)
                                                                            {
                                                                                for (int x = 0; x < frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_removed.Count(); x++)
                                                                                {
                                                                                    // Purchase and invoice dates are cleared on each
                                                                                    // removed entry before it is written back through
                                                                                    // update_inven_serie_no_TA. Every list below gets
                                                                                    // the same clearing.
                                                                                    frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_removed[x].purch_date = null;
                                                                                    frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_removed[x].invoice_date = null;

                                                                                    if (all_success && !db_batch_serie_func.update_inven_serie_no_TA(frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_removed[x]))
                                                                                    {
                                                                                        // A false return from the update marks the
                                                                                        // transaction as failed and leaves the loop, so
                                                                                        // nothing more is written in this pass.
                                                                                        all_success = false;
                                                                                        break;
                                                                                    }
                                                                                }
                                                                            }
                                                                            #endregion

                                                                            #region remove_batch_no_more!
                                                                            // Extra batch entries the user removed are written
                                                                            // back with null dates, the same way as the plain
                                                                            // removed batches above.
                                                                            if (all_success && frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more_removed.Count() > 0)
                                                                            {
                                                                                for (int x = 0; x < frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more_removed.Count(); x++)
                                                                                {
                                                                                    frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more_removed[x].purch_date = null;
                                                                                    frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more_removed[x].invoice_date = null;

                                                                                    if (all_success && !db_batch_serie_func.update_inven_serie_no_TA(frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more_removed[x]))
                                                                                    {
                                                                                        all_success = false;
                                                                                        break;
                                                                                    }
                                                                                }
                                                                            }
                                                                            #endregion

                                                                            #region insert_new_batch!
                                                                            if (all_success && frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line.Count() > 0)
                                                                            {
                                                                                for (int x = 0; x < frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line.Count(); x++)
                                                                                {
                                                                                    //---------------------------------------------
                                                                                    bool isreturn = false;
                                                                                    //---------------------------------------------
                                                                                    // first we need to enter all newly created inven_serie_no tmp-rows to actuel inven_serie_no table! as the two comming tables needs to for refence it!

                                                                                    frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].purch_date = null;
                                                                                    frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].invoice_date = null;

                                                                                    // A new inven_serie_no row is built from the chosen
                                                                                    // entry. id 0 marks it as new, and invoice_id
                                                                                    // carries the chosen entry's own id. line_module set
                                                                                    // here is then overwritten by the check just below.
                                                                                    inven_serie_no_Enities tmp = new inven_serie_no_Enities
                                                                                    {
                                                                                        batch_no = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].batch_no,
                                                                                        Company = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].Company,
                                                                                        creditor_no = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].creditor_no,
                                                                                        debitor_no = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].debitor_no,
                                                                                        id = 0,
                                                                                        invoice_date = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].invoice_date,
                                                                                        invoice_id = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].id,
                                                                                        invoice_no = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].invoice_no,
                                                                                        item_no = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].item_no,
                                                                                        line_module = (short)batch_seriel_line_module_type.is_workorder


                                                                                    };
                                                                                    // A null line_module counts as 0.
                                                                                    // arkaplus_module_type is a using alias for
                                                                                    // batch_seriel_line_module_type, so this test and
                                                                                    // the one in the serial loop compare against the
                                                                                    // same value.
                                                                                    if((short)(frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].line_module ?? 0) == (short)batch_seriel_line_module_type.is_cash_register)
                                                                                    {
                                                                                        tmp.line_module = (short)arkaplus_module_type.is_cash_register;
                                                                                        // For an entry from the cash-register module, the
                                                                                        // new row keeps that module. isreturn then skips the
                                                                                        // clearing update, so the chosen entry keeps its
                                                                                        // sales id and customer number.
                                                                                        isreturn = true;
                                                                                    } else
                                                                                    {
                                                                                        tmp.line_module = (short)batch_seriel_line_module_type.is_workorder;
                                                                                    }

                                                                                    // The remaining fields are copied one by one.
                                                                                    // purch_date and invoice_date were set to null on
                                                                                    // the chosen entry just above, so the new row also
                                                                                    // gets null dates.
                                                                                    tmp.line_type = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].line_type;
                                                                                    tmp.mps_date = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].mps_date;
                                                                                    tmp.mps_id = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].mps_id;
                                                                                    tmp.mps_no = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].mps_no;
                                                                                    tmp.mps_quantity = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].mps_quantity;
                                                                                    tmp.purch_date = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].purch_date;
                                                                                    tmp.purch_id = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].purch_id;
                                                                                    tmp.purch_no = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].purch_no;
                                                                                    tmp.purch_quantity = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].purch_quantity;
                                                                                    tmp.rest_quantity = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].rest_quantity;
                                                                                    tmp.sales_id = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].sales_id;
                                                                                    tmp.sales_quantity = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].sales_quantity;
                                                                                    tmp.serie_number = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].serie_number;
                                                                                    tmp.trans_akt = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].trans_akt;

                                                                                    // If create_inven_serie_no_TA returns false, the
                                                                                    // loop ends and the transaction is marked for
                                                                                    // rollback.
                                                                                    if (!db_batch_serie_func.create_inven_serie_no_TA(tmp))
                                                                                    {
                                                                                        all_success = false;
                                                                                        break;
                                                                                    }

                                                                                    //---------------------------------------------
                                                                                    if (all_success && !isreturn)
                                                                                    {
                                                                                        // Once the new row exists, the chosen entry itself
                                                                                        // is written back with sales_id 0 and an empty
                                                                                        // debitor_no.
                                                                                        frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].sales_id = 0;
                                                                                        frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x].debitor_no = "";


                                                                                        if (!db_batch_serie_func.update_inven_serie_no_TA(frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line[x]))
                                                                                        {
                                                                                            all_success = false;
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                    //---------------------------------------------
                                                                                }
                                                                            }
                                                                            #endregion

                                                                            #region insert_new_batch_more!
                                                                            // Extra batch entries follow the same
                                                                            // create-then-clear pattern without a cash-register
                                                                            // test. The new row always gets the work order
                                                                            // module, and the source entry is always cleared.
                                                                            if (all_success && frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more.Count() > 0)
                                                                            {
                                                                                for (int x = 0; x < frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more.Count(); x++)
                                                                                {
                                                                                    //---------------------------------------------
                                                                                    frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].purch_date = null;
                                                                                    frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].invoice_date = null;
                                                                                    //---------------------------------------------
                                                                                    // first we need to enter all newly created inven_serie_no tmp-rows to actuel inven_serie_no table! as the two comming tables needs to for refence it!
                                                                                    if (!db_batch_serie_func.create_inven_serie_no_TA(new inven_serie_no_Enities
                                                                                    {
                                                                                        batch_no = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].batch_no,
                                                                                        Company = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].Company,
                                                                                        creditor_no = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].creditor_no,
                                                                                        debitor_no = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].debitor_no,
                                                                                        id = 0,
                                                                                        invoice_date = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].invoice_date,
                                                                                        invoice_id = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].id,
                                                                                        invoice_no = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].invoice_no,

                                                                                        item_no = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].item_no,
                                                                                        line_module = (short)batch_seriel_line_module_type.is_workorder,
                                                                                        line_type = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].line_type,
                                                                                        mps_date = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].mps_date,
                                                                                        mps_id = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].mps_id,
                                                                                        mps_no = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].mps_no,
                                                                                        mps_quantity = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].mps_quantity,
                                                                                        purch_date = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].purch_date,
                                                                                        purch_id = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].purch_id,
                                                                                        purch_no = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].purch_no,
                                                                                        purch_quantity = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].purch_quantity,
                                                                                        rest_quantity = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].rest_quantity,
                                                                                        sales_id = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].sales_id,
                                                                                        sales_quantity = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].sales_quantity,
                                                                                        serie_number = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].serie_number,
                                                                                        trans_akt = frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].trans_akt

                                                                                    }))
                                                                                    {
                                                                                        // A failure of either the create or the clearing
                                                                                        // update stops this loop and blocks the serial
                                                                                        // regions that follow.
                                                                                        all_success = false;
                                                                                        break;
                                                                                    }
                                                                                    //---------------------------------------------
                                                                                    if (all_success)
                                                                                    {
                                                                                        frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].sales_id = 0;
                                                                                        frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x].debitor_no = "";

                                                                                        if (!db_batch_serie_func.update_inven_serie_no_TA(frm_global_batch_serie_exe_form_2021.list_batch_no_choosed_to_line_more[x]))
                                                                                        {
                                                                                            all_success = false;
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                    //---------------------------------------------
                                                                                }
                                                                            }
                                                                            #endregion

                                                                            #region remove_serial_no!
                                                                            // Removed serial entries are written back with null
                                                                            // dates, like the removed batches. This region runs
                                                                            // only if every batch write before it succeeded.
                                                                            if (all_success && frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line_removed.Count() > 0)
                                                                            {
                                                                                for (int x = 0; x < frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line_removed.Count(); x++)
                                                                                {
                                                                                    frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line_removed[x].purch_date = null;
                                                                                    frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line_removed[x].invoice_date = null;

                                                                                    if (!db_batch_serie_func.update_inven_serie_no_TA(frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line_removed[x]))
                                                                                    {
                                                                                        all_success = false;
                                                                                        break;
                                                                                    }
                                                                                }
                                                                            }
                                                                            #endregion

                                                                            #region insert_new_serial_no!
                                                                            // New serial numbers mirror the new-batch loop:
                                                                            // build a row, set its module from the cash-register
                                                                            // test, create it, then clear the source entry's
                                                                            // sales id and customer number unless it came from
                                                                            // the cash register.
                                                                            if (all_success && frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line.Count() > 0)
                                                                            {
                                                                                for (int x = 0; x < frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line.Count(); x++)
                                                                                {
                                                                                    bool isreturn = false;
                                                                                    frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].purch_date = null;
                                                                                    frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].invoice_date = null;
                                                                                    // Unlike the batch loop, line_module is not set in
                                                                                    // this initializer. It is assigned only by the
                                                                                    // branch that follows.
                                                                                    inven_serie_no_Enities tmp = new inven_serie_no_Enities
                                                                                    {
                                                                                        batch_no = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].batch_no,
                                                                                        Company = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].Company,
                                                                                        creditor_no = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].creditor_no,
                                                                                        debitor_no = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].debitor_no,
                                                                                        id = 0,
                                                                                        invoice_date = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].invoice_date,
                                                                                        invoice_id = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].id,
                                                                                        invoice_no = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].invoice_no,
                                                                                        item_no = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].item_no


                                                                                    };
                                                                                    if ((short)(frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].line_module ?? 0) == (short)arkaplus_module_type.is_cash_register)
                                                                                    {
                                                                                        tmp.line_module = (short)arkaplus_module_type.is_cash_register;
                                                                                        isreturn = true;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        tmp.line_module = (short)batch_seriel_line_module_type.is_workorder;
                                                                                    }
                                                                                    tmp.line_type = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].line_type;
                                                                                    tmp.mps_date = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].mps_date;
                                                                                    tmp.mps_id = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].mps_id;
                                                                                    tmp.mps_no = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].mps_no;
                                                                                    tmp.mps_quantity = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].mps_quantity;
                                                                                    tmp.purch_date = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].purch_date;
                                                                                    tmp.purch_id = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].purch_id;
                                                                                    tmp.purch_no = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].purch_no;
                                                                                    tmp.purch_quantity = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].purch_quantity;
                                                                                    tmp.rest_quantity = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].rest_quantity;
                                                                                    tmp.sales_id = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].sales_id;
                                                                                    tmp.sales_quantity = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].sales_quantity;
                                                                                    tmp.serie_number = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].serie_number;
                                                                                    tmp.trans_akt = frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].trans_akt;

                                                                                    //---------------------------------------------
                                                                                    // first we need to enter all newly created inven_serie_no tmp-rows to actual inven_serie_no table! as the two comming tables needs to for refence it!
                                                                                    if (!db_batch_serie_func.create_inven_serie_no_TA(tmp))
                                                                                    {
                                                                                        all_success = false;
                                                                                        break;
                                                                                    }
                                                                                    //---------------------------------------------
                                                                                    if (all_success && !isreturn)
                                                                                    {
                                                                                        frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].sales_id = 0;
                                                                                        frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x].debitor_no = "";


                                                                                        if (!db_batch_serie_func.update_inven_serie_no_TA(frm_global_batch_serie_exe_form_2021.list_serie_no_choosed_to_line[x]))
                                                                                        {
                                                                                            all_success = false;
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                    //---------------------------------------------
                                                                                }
                                                                            }
                                                                            #endregion

                                                                            // When every write succeeded, the tracked
                                                                            // transaction is committed. A single false return
                                                                            // rolls back all batch and serial changes from this
                                                                            // pass together.
                                                                            if (all_success)
                                                                            {
                                                                                SqlTracking.CommitTransAction();
                                                                            }
                                                                            else
                                                                            {
                                                                                SqlTracking.RollBackTracking();
                                                                            }
                                                                        }
                                                                        catch
                                                                        {
                                                                            // An exception from any write also leads to
                                                                            // rollback. It is not logged here, so the handler
                                                                            // continues without an error entry for it.
                                                                            all_success = false;
                                                                            SqlTracking.RollBackTracking();
                                                                        }
                                                                        // Runs after the commit or rollback, on the form's
                                                                        // own connection, whenever the quantity test above
                                                                        // let the transactional block run.
                                                                        db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(conn.da, conn.cn);
                                                                    }
                                                                    //---------------------------------------------
                                                                    if (all_success)
                                                                    {
                                                                        // Removing and then adding the AfterCellUpdate
                                                                        // handler leaves it attached exactly once if it was
                                                                        // attached once or not at all. A successful save
                                                                        // therefore never ends with that handler missing,
                                                                        // nor with an extra copy added.
                                                                        this.GridLines.AfterCellUpdate -= new CellEventHandler(this.GridLines_AfterCellUpdate);
                                                                        this.GridLines.AfterCellUpdate += new CellEventHandler(this.GridLines_AfterCellUpdate);
                                                                    }

                                                                }
                                                                // The delete needs exactly one closed entry. With
                                                                // none or several, nothing is deleted, whatever the
                                                                // dialog result was.
                                                                if (frm_global_batch_serie_exe_form_2021._closed_by_another_user == false && frm_global_batch_serie_exe_form_2021.list_inven_serie_no_closed.Count() == 1)
                                                                {// we have to delete closed, if form closed by buttons ok or cancel!, but not, if closed by another user!!!
                                                                    db_batch_serie_func.delete_inven_serie_no_closed_by_id_WOC(frm_global_batch_serie_exe_form_2021.list_inven_serie_no_closed[0].id, conn.cn);
                                                                }
                                                                // A form shown with ShowDialog is not disposed when
                                                                // it closes, so Dispose is called here after its
                                                                // lists have been read.
                                                                frm_global_batch_serie_exe_form_2021.Dispose();
                                                            }
                                                            else
                                                            {
                                                                // Reached when Antal is zero or missing. No dialog
                                                                // opens, and the line keeps its batch and serial
                                                                // fields.
                                                                LandaroMessageBox.Show("Antal på linje/vare skal <> 0.00", "Batch/Serie nummer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Shown when the module check finds the item needs
                                                            // no batch or serial numbers. Nothing is written for
                                                            // this line.
                                                            LandaroMessageBox.Show("Denne linje/vare skal ikke have angivet batch", "Batch", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                LandaroMessageBox.Show("Mangler licens til Batch-/Serie- nummer styring\nKontakt din Landaro Business+ forhandler for yderlige information!", "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    error_step = "error_step: 10.5";
                } else if (modifiedEntities.Count != 0 && addedEntities.Count == 0)
                {
                    // Modified path, taken only when nothing is added. An item line has its
                    // inventory transactions reposted, and a line that stopped being an item line
                    // has them deleted.
                    error_step = "error_step: 10.6";// update stock when work_order is closed to 
                    n_linie_type = 0;
                    Int32.TryParse(Convert.ToString(CurrentWo_TmpLine.LinieType), out n_linie_type);
                    // OriginalValues gives LinieType as it was when loaded or last saved. This
                    // lets the code tell a line that used to be an item from one that still is. A
                    // null original parses to 0.
                    Int32.TryParse(Convert.ToString(WorkOrdersContext.Entry(CurrentWo_TmpLine).OriginalValues["LinieType"]), out n_linie_type_org);
                    _fakturaLineTypes_orginal = (SalesLineTypes)n_linie_type_org;
                    inven_trans_identification_id = 0;
                    // The stored identification id is reloaded from the line. TryParse leaves 0
                    // when it is null, and the delete branch treats 0 as nothing to remove.
                    long.TryParse(Convert.ToString(CurrentWo_TmpLine.identification_id), out inven_trans_identification_id);
                    error_step = "error_step: 10.7";

                    // _fakturaLineTypes_current still holds the value cast from the grid's
                    // LinieType cell near the top, or its earlier value when no rows were active.
                    // n_linie_type read from the entity above is not assigned to it.
                    if (_fakturaLineTypes_current == SalesLineTypes.Vare)
                    {
                        error_step = "error_step: 10.8";
                        string cell_varenr = "";
                        cell_varenr = CurrentWo_TmpLine.VareNr;

                        using (db_conn conn = new db_conn(this.Name))
                        {
                            dt_inven_transact = new System.Data.DataTable();
                            // This is the same repost as on the added path, but keyed by the
                            // line's stored identification id. The posting function therefore sees
                            // the transactions already written for this line.
                            dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, inven_trans_identification_id);
                            int WO_status_current = 0;
                            Int32.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgStatus), out WO_status_current);
                            InventoryFunctions.inven_transactions_from_order_lines_list(CurrentWo_TmpHeader, CurrentWo_TmpLine, dt_inven_transact, this_order_processing,
                                    null, WO_status_current, ref inven_trans_identification_id, org_wo_line_product, org_wo_line_location, conn.da, conn.cn);
                        }
                        error_step = "error_step: 10.9";


                    }
                    else if (_fakturaLineTypes_current != SalesLineTypes.Vare && _fakturaLineTypes_orginal == SalesLineTypes.Vare)
                    {
                        //Linie er von Artikel zu was anderem und warr verkauft
                        // wo lines updated to either account or etc.
                        error_step = "error_step: 10.10";
                        // Only a line with a stored id has transactions to delete. Afterwards the
                        // item's stock summary is recomputed from the remaining transactions, so
                        // the removed quantities no longer count.
                        if (inven_trans_identification_id > 0)
                        {
                            string cell_varenr = "";
                            cell_varenr = CurrentWo_TmpLine.VareNr;
                            using (db_conn conn = new db_conn(this.Name))
                            {
                                dt_inven_transact = new System.Data.DataTable();
                                dt_inven_transact = db_inven_transactions_func.delete_inven_transactions_by_identification_id(inven_trans_identification_id, conn.da);
                                InventoryFunctions.update_invensum_from_inven_transactions_one_product(cell_varenr, conn.da, false, false);
                            }
                            // Reset so that the line stored below no longer points at deleted
                            // transactions.
                            inven_trans_identification_id = 0;
                        }

                        error_step = "error_step: 10.11";
                    }


                    // A line that is not an item line and was not one before takes neither branch,
                    // so its reloaded id is written back unchanged. line_action is cleared in
                    // every case on this path.
                    CurrentWo_TmpLine.identification_id = inven_trans_identification_id;
                    CurrentWo_TmpLine.line_action = 0;
                }

                error_step = "error_step: 11";
                // This SaveWorkOrderContext call is reached on every path that did not throw,
                // whether or not a branch above ran. The stamping and cost-price changes are
                // therefore included even when no inventory work happened.
                SaveWorkOrderContext();
                error_step = "error_step: 12";

                // salemethod starts as enum value 0 and is replaced from inventory_settings only
                // for kit lines.
                assemble_product_salesprice_method salemethod = 0;
                salemethod = (assemble_product_salesprice_method)(0);
                error_step = "error_step: 13";
                // find ud af om linjen er en samlevare i vareliste
                if (int.Parse(Convert.ToString(CurrentWo_TmpLine.Varetype)) == (int)InventoryTypes.Kit)
                {
                    error_step = "error_step: 13.1";
                    if (CurrentWo_TmpLine.Varetype == (int)InventoryTypes.Kit)
                    {
                        error_step = "error_step: 13.2";

                        // The kit pricing method comes from inventory_settings. GetSamleVare
                        // receives it together with the discount and the customer number and name
                        // read from the header row.
                        salemethod = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;
                        // The handler detaches itself so that row updates GetSamleVare triggers on
                        // GridLines do not re-enter this method while it runs.
                        GridLines.AfterRowUpdate -= new Infragistics.Win.UltraWinGrid.RowEventHandler(GridLines_AfterRowUpdate);
                        try
                        {
                            error_step = "error_step: 13.3";
                            GetSamleVare(CurrentWo_TmpLine.VareNr, CurrentWo_TmpLine, salemethod, tbBundRabatPct_decimal, cell_Kundenr, cell_debitor_name);
                        }
                        finally
                        {
                            // The handler is reattached whether GetSamleVare returns or throws. An
                            // exception is then logged by the catch below.
                            GridLines.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(GridLines_AfterRowUpdate);
                        }
                    }
                    error_step = "error_step: 13.4";
                }

                error_step = "error_step: 14";
                // Header totals are recalculated last, after the save and the kit expansion, with
                // the handler's name passed as the caller tag.
                Calc_and_upd_header_total("GridLines_AfterRowUpdate");
                error_step = "error_step: 15";
            }
            catch (Exception ex)
            {
                // Logs the failure with error_step turned into detail text by Get_error_detail, so
                // the entry shows the last stage reached. The exception does not propagate to the
                // grid.
                string log_parm_1 = "TryCatch";
                DateTime d = DateTime.Now;
                string log_parm_2 = d.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                string log_parm_3 = "work_order_2021.cs this.GridLines_AfterRowUpdate (#FULL)";
                Exception log_parm_4 = ex;
                string log_parm_5 = Get_error_detail(error_step);
                Log_files.Error_log_email(log_parm_1, log_parm_2, log_parm_3, log_parm_4, log_parm_5);
            }
        }
    }
}
