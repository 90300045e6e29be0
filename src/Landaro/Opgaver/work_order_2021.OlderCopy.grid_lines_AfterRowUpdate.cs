/*
 * Finishes an edit of a work-order line in the lines grid. First it reads the customer, rate and
 * footer discount from the selected order header, offers to recalculate a zero cost price on
 * parts-list items, and stamps the line with the editing user and time. It then reads the Entity
 * Framework change tracker. When any entry is Added, an item line gets stock transactions booked
 * and is saved. If batch and serial tracking is licensed and switched on, modal dialogs then let
 * the user pick or create batch and serial numbers, which are written on a second connection. When
 * only Modified entries exist, the line's stock transactions are rebooked, or deleted once the
 * line stops being an item line. Each run that does not throw ends with a second save, expansion
 * of assembled products through GetSamleVare, and a recalculation of the header totals, with
 * error_step recording progress for the error log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Drawing.Printing;
using GlobalFormLib;
using Landaro.Utilities;
using Landaro.Utilities.Color;
using Landaro.Utilities.Enities.wo_class;
using System.Data.Entity.Infrastructure;
using Landaro.Utilities.Enities.gl_class;
using static Landaro.Utilities.Enities.inven_class;
using Landaro.Utilities.Enities.db_dtos;
using Infragistics.Win.UltraWinGrid;
using Landaro.Shared_forms;
using Landaro.Functions;
using Landaro.Utilities.Enities.db_dtos.Inventory;


namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {
        #region user methods
        /// <summary>
        /// Events update method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_lines_AfterRowUpdate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            // Holds the last step reached inside the method. The outer catch passes it to
            // get_error_detail, so the error log shows how far the update got before it failed.
            // Keep these markers ahead of each risky call when adding steps, or the log will point
            // at the wrong place.
            string error_step = "error_step: 1";
            // Everything below runs inside this one try. Only two inner handlers stop an exception
            // earlier. The cost-price block logs the error and carries on, and the batch/serial
            // transaction block rolls back and carries on. Any other exception jumps straight to
            // the outer catch. The second SaveChanges, the assembled-product expansion and the
            // header totals are then skipped for this edit, while anything already saved or
            // written to the database by earlier steps stays as it is.
            try
            {
                // The line type arrives as an int parsed from the grid or entity and is cast to
                // FakturaLineTypes afterwards. If the parse fails it stays 0, which is what the
                // cast then sees.
                int _fakturaLineTypes_current_u = 0;
                // Nothing below assigns this, so it is always 0 when it is cast into
                // _fakturaLineTypes_orginal in the modified branch.
                int _fakturaLineTypes_orginal_u = 0;
                // The footer discount percent is read once here and handed to GetSamleVare at the
                // end. If the text box does not parse, the assembled product is priced with 0 %.
                decimal _pct_disc_start = 0.00M;
                // Filled from the VareNr cell of the active line row through Convert.ToString.
                // That turns a null or DBNull cell value into an empty string instead of throwing,
                // so an empty item cell does not stop the update at this point.
                string _var_nr_str = "";
                // Starts at 0 for a new line. The booking call receives it by ref and writes back
                // the identification id of the stock transactions it created, and that id is then
                // stored on the line.
                long _identification_id = 0;
                // Set only in the modified branch, to the line's item number. After the line's
                // stock transactions are deleted, it tells
                // update_invensum_from_inven_transactions_one_product which product's stock total
                // has to be rebuilt from the transactions that remain.
                string _item_no_in = "";
                // Reused later to hold the order's BilagsNr when the old temporary serial rows are
                // deleted.
                int _add_more_seriel_nos_int = 0;
                // Exchange rate of the order header. It keeps its 0 default whenever either grid
                // has no active row, because the only read happens inside the active-row block
                // further down.
                decimal kurs = 0.00M;
                // Customer number and name of the order. They are handed to GetSamleVare at the
                // end of the method. When the active-row block is skipped, both reach GetSamleVare
                // as empty strings.
                string sellToCustomerNo = "";
                string sellToCustomerName = "";
                // Currency code of the order header. Like the customer fields, it keeps its empty
                // default when either grid has no active row at the time the event fires.
                string valuta = "";
                error_step = "error_step: 2";

                // If reading either ActiveRow fails, the log shows step 3. Step 2 cannot be the
                // value seen by the outer catch, because nothing between the two assignments is
                // able to throw.
                error_step = "error_step: 3";
                // Two grids are involved. grid_list holds the order headers and grid_lines holds
                // the lines of the selected order. Customer, rate and currency come from the
                // header row, and the line type comes from the line row.
                UltraGridRow currentRow = grid_list.ActiveRow;
                // The event argument e is not read. The committed line is taken from
                // grid_lines.ActiveRow, so every value this method reads from the lines grid comes
                // from whichever row is active when the event fires.
                UltraGridRow grid_line_current_row = grid_lines.ActiveRow;
                error_step = "error_step: 4";
                // If either grid has no active row, the header fields stay empty and the
                // cost-price check is skipped. The save, booking and totals steps below still run
                // for CurrentWo_TmpLine, because they sit outside this block.
                if (currentRow != null && grid_line_current_row != null)
                {
                    // Value.ToString() is called directly, so a null cell value throws here and
                    // the outer catch logs it at step 4.
                    sellToCustomerNo = currentRow.Cells["FakKundeNr"].Value.ToString();
                    // A DBNull cell does not throw on this call, because DBNull.Value.ToString()
                    // returns an empty string. Only a cell whose Value is a null reference throws
                    // and ends the update at step 4.
                    sellToCustomerName = currentRow.Cells["FakKundeNavn"].Value.ToString();
                    // The rate is parsed through Convert.ToString, so a DBNull or empty cell
                    // leaves kurs at 0 instead of throwing.
                    decimal.TryParse(Convert.ToString(currentRow.Cells["Kurs"].Value), out kurs);
                    // Read in the same way as the customer fields, so a DBNull currency cell gives
                    // an empty string and a null reference throws.
                    valuta = currentRow.Cells["Valuta"].Value.ToString();
                    error_step = "error_step: 5";
                    // decimal.TryParse uses the current culture, so the footer text is read with
                    // that culture's decimal and group separators. The same text can give a
                    // different number under a culture that uses '.' for grouping instead of
                    // decimals. Any text that does not parse leaves the discount at 0, and
                    // GetSamleVare then prices the assembled product without a footer discount.
                    decimal.TryParse(tbBundRabatPct.Text, out _pct_disc_start);
                    ////start
                    error_step = "error_step: 5.1";
                    // Cleared before the parse so that a missing, null or non-numeric LinieType
                    // cell always ends as 0, and not as a value left over from an earlier step.
                    _fakturaLineTypes_current_u = 0;
                    error_step = "error_step: 5.11";
                    // Indexing Cells by a column key that does not exist throws before the null
                    // check is reached, so this check only helps when the indexer itself returns
                    // null.
                    if (grid_line_current_row.Cells["LinieType"] != null)
                    {
                        error_step = "error_step: 5.12";
                        // The raw cell value can be a number, a string or DBNull. Convert.ToString
                        // turns both DBNull and null into an empty string, which int.TryParse
                        // rejects, so those cases give line type 0.
                        var cell_LinieType_Value = grid_line_current_row.Cells["LinieType"].Value;
                        error_step = "error_step: 5.13";
                        // A missing or non-numeric line type leaves 0, and that value is then
                        // treated as FakturaLineTypes with value 0.
                        int.TryParse(Convert.ToString(cell_LinieType_Value), out _fakturaLineTypes_current_u);
                    }
                    // Marker 5.2 covers the cast into the form field. Casting an int to an enum
                    // never throws in C#, even when the number is not a defined FakturaLineTypes
                    // value, so an unknown type code passes through unchanged.
                    error_step = "error_step: 5.2";
                    // This stores the type in a form field. The added-row branch below re-reads it
                    // from CurrentWo_TmpLine.LinieType, and the modified branch tests this field
                    // directly.
                    _fakturaLineTypes_current = (FakturaLineTypes)_fakturaLineTypes_current_u;
                    ////end
                    error_step = "error_step: 6";
                    _var_nr_str = "";
                    _var_nr_str = Convert.ToString(grid_line_current_row.Cells["VareNr"].Value);
                    error_step = "error_step: 7";
                    // The cost-price recalculation has its own try/catch. A failure here is logged
                    // under "#Stykliste" and the save and booking of the line still go on.
                    try
                    {
                        error_step = "error_step: 7.13";
                        // int.Parse throws on a null Varetype, because Convert.ToString gives an
                        // empty string. That exception is caught by the inner catch and skips only
                        // the parts-list cost check.
                        int varetype_s = int.Parse(Convert.ToString(CurrentWo_TmpLine.Varetype));
                        error_step = "error_step: 7.14";
                        // Only parts-list products get the offer to recalculate the cost price.
                        // Every other product type goes straight on to the save.
                        if (varetype_s == (int)SProdukttype.Stykliste)
                        {
                            //Stykliste
                            if ((decimal)grid_lines.ActiveRow.Cells["VareKøbsPris"].Value == 00.00M)
                            {
                                // The cost price is read from the active grid row, but the new
                                // value is written to CurrentWo_TmpLine. Both must refer to the
                                // same line for the grid to show the change.
                                error_step = "error_step: 8.15";
                                //aller område
                                DialogResult dialog_result = MessageBox.Show(
                                                    "Kostpris er 0.00" +
                                                    "\n\nØnskes kostpris efterberegnet og opdateret fra styklisten?",
                                                        "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                // The message box is modal, so the rest of the update, including
                                // the save and the stock booking, waits until the user answers.
                                error_step = "error_step: 8.16";
                                // Any answer other than Yes leaves the cost price at 0. The user
                                // is then told the line may be posted without a cost price.
                                if (dialog_result == DialogResult.Yes)
                                {
                                    // Markers 8.15 to 8.21 sit under step 8 but are set inside the
                                    // cost-price try. The inner catch does not pass error_step to
                                    // the log, so these values only become visible if a later
                                    // failure reaches the outer catch. By then, step 8 has
                                    // normally overwritten them.
                                    error_step = "error_step: 8.17";
                                    decimal _newCalc_KostPris = 00.00M;
                                    error_step = "error_step: 8.18";
                                    // The recalculation is done from the parts list of the item
                                    // number on the line.
                                    _newCalc_KostPris = GlobalFunctionsFunc.CalculateKostPrisStykliste(CurrentWo_TmpLine.VareNr);
                                    error_step = "error_step: 8.19";
                                    // A result of zero or less is not written back. The line keeps
                                    // 0 and the user is warned to check the parts list before
                                    // invoicing.
                                    if (_newCalc_KostPris > 00.00M)
                                    {
                                        // Setting the property on the tracked entity marks it
                                        // Modified. The ChangeTracker query below then picks it up
                                        // and the later SaveChanges persists it.
                                        CurrentWo_TmpLine.VareKøbsPris = _newCalc_KostPris;
                                        // The popup shows the new cost with grouping and two
                                        // decimals. For example, 1234.5 appears as "1,234.50"
                                        // under an English culture and as "1.234,50" under a
                                        // Danish one, because "#,##0.00" follows the current
                                        // culture.
                                        MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Kostpris",
                                                                 "Kostpris er beregnet og linje opdateret til: " +
                                                                    _newCalc_KostPris.ToString("#,##0.00"),
                                                                    "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
                                    }
                                    else
                                    {
                                        //ordinær aller
                                        error_step = "error_step: 8.20";
                                        // The computed value is shown even though it was not
                                        // stored on the line. The item number is also named, so
                                        // the user knows which parts list to look at before
                                        // invoicing.
                                        MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Kostpris",
                                                                "Kostpris er beregnet og beregning viser " +
                                                                _newCalc_KostPris.ToString("#,##0.00") +
                                                                "\n\nHandling:\nStykliste på varenummer " + CurrentWo_TmpLine.VareNr + " bør tjekkes, før fakturering!",
                                                                "Arbejdsordre", "Arbejdsordre" , new Size(300, 200));
                                    }
                                }
                                else
                                {
                                    //ultimo
                                    error_step = "error_step: 8.21";
                                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Uden kostpris",
                                                                "Du har valgt at linjen kan bogføres uden kostpris!",
                                                                    "", "Arbejdsordre", new Size(300, 200));
                                }
                            }
                        }
                    }
                    catch (Exception hob_e)
                    {
                        /*error*/
                        Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "work_order_2021.cs this.grid_lines_AfterRowUpdate (#Stykliste)", hob_e, "");
                    }
                    ////end stykliste
                    error_step = "error_step: 8";
                    // The change stamp is set on every row update, even when no field really
                    // changed. This means an unchanged line still ends up Modified in the
                    // ChangeTracker.
                    CurrentWo_TmpLine.m_date = DateTime.Now;
                    // Records the current user as the last editor of the line.
                    CurrentWo_TmpLine.m_by = GlobalVar._CurrentUserId;
                    // Markers 9 and 10 are set inside the active-row block. When no row is active,
                    // the whole block is skipped and error_step is still 4. A failure in the
                    // ChangeTracker queries that follow is then logged as step 4, not as step 10.
                    error_step = "error_step: 9";
                    error_step = "error_step: 10";
                }
                //check if not added
                List<DbEntityEntry> added = WorkOrdersContext.ChangeTracker.Entries()
                     .Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Added).ToList();
                //check if modified
                List<DbEntityEntry> modified = WorkOrdersContext.ChangeTracker.Entries()
                    .Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Modified).ToList();
                // Case 1 Create new regel_tmp records
                if (added.Count > 0)
                {
                    // The added and modified lists hold every entry the WorkOrdersContext tracks,
                    // not only CurrentWo_TmpLine. This branch runs whenever anything in the
                    // context is Added, for example a new header or another new line, and it
                    // always works on CurrentWo_TmpLine. When both Added and Modified entries
                    // exist, only this branch runs and the modified branch is skipped.
                    error_step = "error_step: 10.1";
                    // Working text for the tracking code below. The first variable holds at most
                    // one batch number. The second holds serial numbers, either one at a time or
                    // joined with '|', depending on which tracking path runs.
                    string _item_batch_no_or_serie_no_batches = "";
                    string _item_batch_no_or_serie_no_series = "";
                    // Cleared before the re-read, so a failed parse gives 0 and not the type that
                    // was parsed from the grid cell in the active-row block.
                    _fakturaLineTypes_current_u = 0;
                    // The line type is re-read from the entity rather than the grid, because the
                    // grid block above may have been skipped when no row was active.
                    int.TryParse(Convert.ToString(CurrentWo_TmpLine.LinieType), out _fakturaLineTypes_current_u);
                    _fakturaLineTypes_current = 0;
                    // The form field is overwritten here. Every check in this branch uses the type
                    // taken from the entity, not the value the grid block stored a moment earlier.
                    _fakturaLineTypes_current = (FakturaLineTypes)_fakturaLineTypes_current_u;
                    // The stock code is read and cast before the line type is checked. A text line
                    // with a null LagerKode therefore also throws on the cast below, and this
                    // branch's SaveChanges is then skipped for that line as well.
                    Lagerkoder _item_lager_kode_in_out = 0;
                    long? _lager_kode_stil = CurrentWo_TmpLine.LagerKode;
                    // LagerKode is a nullable long cast to Lagerkoder. A null value throws
                    // InvalidOperationException here, which the outer catch logs at step 10.1.
                    _item_lager_kode_in_out = (Lagerkoder)_lager_kode_stil;
                    error_step = "error_step: 10.2";
                    // Only item lines move stock. Text and other line types are saved without any
                    // inventory transaction.
                    if (_fakturaLineTypes_current == FakturaLineTypes.Item)
                    {
                        //create inventory posteringer
                        using (DAL.db_conn dbCon = new DAL.db_conn(this.Name))
                        {
                            //get inven_transact
                            dt_inven_transact = new DataTable();
                            // _identification_id is still 0 for a new line, so this lookup is for
                            // id 0. The booking call then creates the transactions and returns the
                            // new id by ref.
                            dt_inven_transact = DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(
                               dbCon.da, _identification_id);

                            // The result of the booking is not checked, so the line is saved
                            // whether or not the transactions were created. The original product
                            // and location fields are passed along with the line.
                            if (BusinessLogic.BookingFuncs.inven_transactions_from_order_lines_list(
                                    CurrentWo_TmpLine, dt_inven_transact, this_order_processing,
                                    ref _identification_id, org_wo_line_product, org_wo_line_location,
                                    dbCon.da, dbCon.cn))
                            {
                                //new line created
                            }
                        }
                        // Links the line to its stock transactions. The modified branch uses this
                        // id later to find, update or delete them.
                        CurrentWo_TmpLine.identification_id = _identification_id;
                    }
                    // SaveChanges runs after the booking, so the identification_id set just above
                    // is stored in the same save as the new line. When the key is generated by the
                    // database, Entity Framework also writes the new Id back to CurrentWo_TmpLine
                    // here. The tracking checks that follow depend on that (Id > 0).
                    error_step = "error_step: 10.3";
                    //save Case1
                    this.WorkOrdersContext.SaveChanges();
                    // No further markers are set inside the tracking block. Any exception from the
                    // dialogs or database calls below is logged as step 10.4, and the line keeps
                    // the state it was saved with at step 10.3, because the second save near the
                    // end is not reached.
                    error_step = "error_step: 10.4";
                    //check if item tracking needed
                    if (GlobalVar.BatchSerie_new_way)
                    {
                        // Tracking is asked for only with the module licence, a saved line (Id >
                        // 0) and an item number. Without these the line is kept as it is, with no
                        // batch or serial number.
                        if (LicenseUtils.ModBatchSerie &&
                            CurrentWo_TmpLine.Id > 0 &&
                            CurrentWo_TmpLine.VareNr != "")
                        {
                            // A second connection, separate from the dbCon used for booking,
                            // serves every batch and serial read and write below. It is disposed
                            // at the end of this using block, after all dialogs in this section
                            // have closed.
                            using (DAL.db_conn db_other_con = new DAL.db_conn(this.Name))
                            {
                                // This value is derived from Varetype and not read afterwards in
                                // this method.
                                LagerVareTyper lvt = 0;
                                lvt = 0;
                                short? val_1 = CurrentWo_TmpLine.Varetype;
                                // A null Varetype makes this cast throw. The exception is logged
                                // by the outer catch.
                                lvt = (LagerVareTyper)val_1;
                                // Batch and serial numbers are asked for only on item lines that
                                // take stock out (Afgang) or take it back in (Retur_in). Other
                                // stock codes are saved without tracking.
                                if (_fakturaLineTypes_current == FakturaLineTypes.Item &&
                                    (_item_lager_kode_in_out == Lagerkoder.Retur_in || _item_lager_kode_in_out == Lagerkoder.Afgang))
                                {
                                    // Local copy of the item number. It is used for the non-empty
                                    // check below and as the item key in the batch and serial
                                    // lookups.
                                    string _item_nr_no = CurrentWo_TmpLine.VareNr;
                                    int _fktab = 0;
                                    // Set to the line Id. It then serves as fak_line_id on every
                                    // link row, as part of the key for deleting temporary serial
                                    // rows, and as the line key handed to the dialogs and lookups.
                                    int _inven_seriel_no_batch_no_id_tmp = 0;
                                    // The order header Id becomes fak_table_id on every batch and
                                    // serial row written below.
                                    _fktab = CurrentWo_TmpHeader.Id;
                                    // The enclosing check already requires Id > 0, so the Id != 0
                                    // branch is the one that runs.
                                    if (CurrentWo_TmpLine.Id == 0)
                                    {
                                        _inven_seriel_no_batch_no_id_tmp = CurrentWo_TmpLine.Id;
                                        CurrentWo_TmpLine.identification_id = _identification_id;
                                        CurrentWo_TmpLine.line_action = 0;
                                    }
                                    else if (CurrentWo_TmpLine.Id != 0)
                                    {
                                        // The saved line Id is used as fak_line_id for every
                                        // tracking row and for the dialog.
                                        _inven_seriel_no_batch_no_id_tmp = CurrentWo_TmpLine.Id;
                                    }
                                    //check if batch_no or serie_nr are in use
                                    if (_item_nr_no != "")
                                    {
                                        // Repeats the outer checks so that the licence message
                                        // below belongs to this branch. The old-way branch runs
                                        // only when BatchSerie_new_way is false.
                                        if (GlobalVar.BatchSerie_new_way)
                                        {
                                            if (LicenseUtils.ModBatchSerie)
                                            {
                                                //new way here sale/lager/createwodocument
                                                if (CurrentWo_TmpHeader.WoLineTmp != null)
                                                {
                                                    if (CurrentWo_TmpLine.Id > 0)
                                                    {
                                                        // These keep the batch and serial numbers the line
                                                        // had before the dialog. If either was set, the
                                                        // temporary serial rows stored for this line are
                                                        // deleted after the dialog returns OK.
                                                        string _last_batch_number_wo = "";
                                                        string _last_serial_number_wo = "";

                                                        // A null VareNr is not equal to "" and passes this
                                                        // test. Only an empty string is stopped.
                                                        if (CurrentWo_TmpLine.VareNr != "")
                                                        {
                                                            // Set again to the line Id, the same value chosen
                                                            // above, just before it goes to the dialog as
                                                            // fakturaline_id.
                                                            _inven_seriel_no_batch_no_id_tmp = CurrentWo_TmpLine.Id;
                                                            Lagerkoder _item_lager_kode_in_out_as_batch = 0;
                                                            // LagerKode is read again for this branch. As with
                                                            // the earlier cast, a null value throws here, and
                                                            // the outer catch logs it as step 10.4.
                                                            long? _lager_kode = CurrentWo_TmpLine.LagerKode;
                                                            _item_lager_kode_in_out_as_batch = (Lagerkoder)_lager_kode;

                                                                // Decides from the item's batch and serial codes
                                                                // whether this line type needs tracking. If it does
                                                                // not, the user only gets an information message.
                                                                if (module_functions.check_if_line_has_to_use_batch_serie(batch_seriel_line_module_type.InvenSalesWorkOrderTempLine,
                                                                                                                                        _item_batch_no_code, _item_serie_no_code))
                                                                {
                                                                    // The current values are passed to the dialog so it
                                                                    // can show what is already chosen on the line.
                                                                    _item_batch_no_or_serie_no_batches = CurrentWo_TmpLine.batch_number;
                                                                    _item_batch_no_or_serie_no_series = CurrentWo_TmpLine.serial_number;

                                                                    _last_batch_number_wo = _item_batch_no_or_serie_no_batches;
                                                                    _last_serial_number_wo = _item_batch_no_or_serie_no_series;

                                                                    decimal _line_antal_tmp = 00.00M;
                                                                    // Parsed through Convert.ToString, so an unparseable
                                                                    // quantity counts as 0 and gets the "must be <>
                                                                    // 0.00" message instead of opening the dialog.
                                                                    decimal.TryParse(Convert.ToString(CurrentWo_TmpLine.Antal), out _line_antal_tmp);
                                                                    // Zero quantity is blocked. Negative quantities open
                                                                    // the dialog, but the stock updates further down are
                                                                    // skipped for them.
                                                                    if (_line_antal_tmp != 0.00M)
                                                                    {
                                                                        // The dialog receives the line Id as fakturaline_id
                                                                        // and BilagsNr as table_bilagsNr. The chosen, added
                                                                        // and removed lists are read back from its public
                                                                        // fields after it closes.
                                                                        batch_serie_no_choose_form batch_serie_no_choose = new batch_serie_no_choose_form(
                                                                         /*maintype*/ MainModuls.BusinessWO,
                                                                                     /*item_no*/ CurrentWo_TmpLine.VareNr,
                                                                                     /*item_description*/ CurrentWo_TmpLine.Betegnelse,
                                                                                     /*item_qty*/   _line_antal_tmp,
                                                                                     /*fakturatable_id*/ CurrentWo_TmpHeader.Id,
                                                                                     /*fakturaline_id*/ _inven_seriel_no_batch_no_id_tmp,
                                                                                     /*table_bilagsNr*/ CurrentWo_TmpHeader.BilagsNr,
                                                                                     /*item_batch_no*/  _item_batch_no_or_serie_no_batches,
                                                                                     /*item_serie no*/  _item_batch_no_or_serie_no_series,
                                                                                     /*batch no code */ _item_batch_no_code,
                                                                                     /*serie no code */ _item_serie_no_code);

                                                                        // This is a modal dialog. Everything below reads its
                                                                        // result lists, so the form must not be disposed
                                                                        // until after the lock cleanup further down.
                                                                        DialogResult dialog_result_batch_serie_no = batch_serie_no_choose.ShowDialog();
                                                                        // Only OK leads to any writing. On Cancel or any
                                                                        // other result, the block below is skipped, but the
                                                                        // lock cleanup and the Dispose that follow it still
                                                                        // run.
                                                                        if (dialog_result_batch_serie_no == DialogResult.OK)
                                                                        {
                                                                            // The values are rebuilt only from the dialog's
                                                                            // result. A cancelled dialog leaves the line's
                                                                            // earlier batch and serial numbers unchanged.
                                                                            _item_batch_no_or_serie_no_batches = "";
                                                                            _item_batch_no_or_serie_no_series = "";
                                                                            // A batch number is written to the line only when
                                                                            // exactly one batch was chosen. With two or more
                                                                            // batches the line's batch field is left empty.
                                                                            if (batch_serie_no_choose.list_batch_no_choosed_to_line.Count() == 1)
                                                                            {
                                                                                // Index 0 is safe here, because the count has just
                                                                                // been checked to be exactly one.
                                                                                _item_batch_no_or_serie_no_batches =
                                                                                   batch_serie_no_choose.list_batch_no_choosed_to_line[0].batch_no;
                                                                            }
                                                                            // Serial numbers with an empty text are dropped
                                                                            // before they are joined, so the stored list never
                                                                            // holds empty entries.
                                                                            if (batch_serie_no_choose.list_serie_no_choosed_to_line.Count() > 0)
                                                                            {
                                                                                // Collects the non-empty serial numbers in the order
                                                                                // the dialog returned them, before they are turned
                                                                                // into one string by serie_no_list_to_string.
                                                                                List<string> serie_no = new List<string>();
                                                                                foreach (inven_serie_no serie_number_ in batch_serie_no_choose.list_serie_no_choosed_to_line)
                                                                                {
                                                                                    if (serie_number_.serie_number != "")
                                                                                        serie_no.Add(serie_number_.serie_number);
                                                                                }
                                                                                // If every chosen serial number was empty, nothing
                                                                                // is added, the series text stays empty from the
                                                                                // reset above, and the line's serial_number is
                                                                                // cleared.
                                                                                if (serie_no.Count() > 0)
                                                                                    _item_batch_no_or_serie_no_series =
                                                                                        module_functions.serie_no_list_to_string(serie_no);
                                                                            }
                                                                            // Both fields are overwritten even when the dialog
                                                                            // returned nothing, so OK with no choices clears the
                                                                            // line's batch and serial numbers. These values
                                                                            // reach the database through the second SaveChanges
                                                                            // near the end of the method, not through the
                                                                            // tracked transaction below.
                                                                            CurrentWo_TmpLine.batch_number = _item_batch_no_or_serie_no_batches;
                                                                            CurrentWo_TmpLine.serial_number = _item_batch_no_or_serie_no_series;

                                                                            // The count summary is shown only on the listed
                                                                            // machines or when MasterStatus is set. Other users
                                                                            // see no message here.
                                                                            if (Environment.MachineName.ToLower() == "dev-pc-1.example" ||
                                                                                Environment.MachineName.ToLower() == "DEV-PC-2.example".ToLower() ||
                                                                                GlobalVar.MasterInfo.MasterStatus)
                                                                            {
                                                                                // Shows the size of each of the six result lists the
                                                                                // dialog returns. The transaction below works
                                                                                // through these same six lists.
                                                                                MessageBoxLandaroUtil.Show("Gemme!",
                                                                                         "Batch...............: " +
                                                                                         batch_serie_no_choose.list_batch_no_choosed_to_line.Count() +
                                                                                         "\nBatch remove........: " +
                                                                                         batch_serie_no_choose.list_batch_no_choosed_to_line_removed.Count() +
                                                                                         "\n\nBatch_more..........: " +
                                                                                         batch_serie_no_choose.list_batch_no_choosed_to_line_more.Count() +
                                                                                         "\nBatch_more remove...: " +
                                                                                         batch_serie_no_choose.list_batch_no_choosed_to_line_more_removed.Count() +
                                                                                         "\n\nSerie...............: " +
                                                                                         batch_serie_no_choose.list_serie_no_choosed_to_line.Count() +
                                                                                         "\nSerie remove........: " +
                                                                                         batch_serie_no_choose.list_serie_no_choosed_to_line_removed.Count(),
                                                                                         MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                                            }

                                                                            // If the line already had a batch or serial number,
                                                                            // the old temporary serial rows are removed before
                                                                            // the new choices are written.
                                                                            if (_last_batch_number_wo != "" || _last_serial_number_wo != "")
                                                                            {
                                                                                _add_more_seriel_nos_int = CurrentWo_TmpHeader.BilagsNr;
                                                                                // The delete key is built as "BilagsNr|lineId". For
                                                                                // example, BilagsNr 1045 and line Id 17 give
                                                                                // "1045|17".
                                                                                string _bilagsNr_and_fak_line_id_str = _add_more_seriel_nos_int.ToString() + "|" + _inven_seriel_no_batch_no_id_tmp.ToString();
                                                                                var _fak_enity_tab_id = CurrentWo_TmpHeader.Id;
                                                                                DataTable _dt_inven_serie_no_tmp_temp = new DataTable();
                                                                                // The delete runs on db_other_con's data adapter
                                                                                // before StartTrackingOpen is called below. It also
                                                                                // runs for return lines with a negative quantity,
                                                                                // which skip the tracked updates.
                                                                                _dt_inven_serie_no_tmp_temp = DAL.db_batch_serie_func.delete_inven_serie_no_tmp(_bilagsNr_and_fak_line_id_str,
                                                                                        _fak_enity_tab_id, db_other_con.da);
                                                                            }

                                                                            // Starts true so the first release block runs. Every
                                                                            // later block tests it, so the steps stop at the
                                                                            // first failed call and go straight to the rollback.
                                                                            bool transOk = true;
                                                                            // Convert.ToString of a decimal is never empty, so
                                                                            // only the sign matters. Any negative quantity,
                                                                            // such as -2.0 or -0.5, counts as a return.
                                                                            if (!string.IsNullOrEmpty(Convert.ToString(CurrentWo_TmpLine.Antal)) &&
                                                                                CurrentWo_TmpLine.Antal < 0)
                                                                            {
                                                                                // For return lines (negative quantity) the inventory
                                                                                // serial/batch records are not touched, and transOk
                                                                                // stays true so the grid is still refreshed.
                                                                                transOk = true; //return items
                                                                            }
                                                                            else
                                                                            {
                                                                                try
                                                                                {
                                                                                    // Every update and create in the _TA calls below
                                                                                    // runs between StartTrackingOpen and either
                                                                                    // CommitTransAction or RollBackTracking. One failed
                                                                                    // call rolls back all the batch and serial changes
                                                                                    // of this line.
                                                                                    Landaro.Utilities.SqlTracking.StartTrackingOpen();
                                                                                    //first return non sold items
                                                                                    if (transOk)
                                                                                    {
                                                                                        // The six blocks run in a fixed order: batch
                                                                                        // releases, extra-batch releases, new batch copies,
                                                                                        // new extra-batch copies, serial releases, then new
                                                                                        // serial copies.
                                                                                        if (batch_serie_no_choose.list_batch_no_choosed_to_line_removed.Count() > 0)
                                                                                        {
                                                                                            //update
                                                                                            for (int i = 0; i < batch_serie_no_choose.list_batch_no_choosed_to_line_removed.Count(); i++)
                                                                                            {
                                                                                                // Purchase and invoice dates are cleared on each
                                                                                                // released record before it is written back.
                                                                                                batch_serie_no_choose.list_batch_no_choosed_to_line_removed[i].purch_date = null;
                                                                                                batch_serie_no_choose.list_batch_no_choosed_to_line_removed[i].invoice_date = null;
                                                                                                if (transOk)
                                                                                                {
                                                                                                    // The first failed update stops the loop and sets
                                                                                                    // transOk to false, so every later block is skipped
                                                                                                    // and the tracked work is rolled back.
                                                                                                    if (!DAL.db_batch_serie_func.update_inven_serie_no_TA(batch_serie_no_choose.list_batch_no_choosed_to_line_removed[i]))
                                                                                                    {
                                                                                                        transOk = false;
                                                                                                        break;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    // Same release step for the extra batches the dialog
                                                                                    // reported as removed from the line.
                                                                                    if (transOk)
                                                                                    {
                                                                                        if (batch_serie_no_choose.list_batch_no_choosed_to_line_more_removed.Count() > 0)
                                                                                        {
                                                                                            //update
                                                                                            for (int i = 0; i < batch_serie_no_choose.list_batch_no_choosed_to_line_more_removed.Count(); i++)
                                                                                            {
                                                                                                batch_serie_no_choose.list_batch_no_choosed_to_line_more_removed[i].purch_date = null;
                                                                                                batch_serie_no_choose.list_batch_no_choosed_to_line_more_removed[i].invoice_date = null;
                                                                                                if (transOk)
                                                                                                {
                                                                                                    if (!DAL.db_batch_serie_func.update_inven_serie_no_TA(batch_serie_no_choose.list_batch_no_choosed_to_line_more_removed[i]))
                                                                                                    {
                                                                                                        transOk = false;
                                                                                                        break;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    // For each chosen batch a new inven_serie_no record
                                                                                    // is written for this work-order line. Then the
                                                                                    // source record is updated so it can no longer be
                                                                                    // chosen.
                                                                                    if (transOk)
                                                                                    {
                                                                                        if (batch_serie_no_choose.list_batch_no_choosed_to_line.Count() > 0)
                                                                                        {
                                                                                            for (int i = 0; i < batch_serie_no_choose.list_batch_no_choosed_to_line.Count(); i++)
                                                                                            {
                                                                                                // Set to true when the source record came from a
                                                                                                // return. Such sources are copied but are not
                                                                                                // cleared afterwards.
                                                                                                bool isisfromsales = false;
                                                                                                // The dates are cleared on the source record in
                                                                                                // memory first. The copy below takes purch_date and
                                                                                                // invoice_date from that source, so the new record
                                                                                                // also gets null for both.
                                                                                                batch_serie_no_choose.list_batch_no_choosed_to_line[i].purch_date = null;
                                                                                                batch_serie_no_choose.list_batch_no_choosed_to_line[i].invoice_date = null;
                                                                                                // A new record for the work-order line. Every field
                                                                                                // is copied one by one from the chosen source
                                                                                                // record, except id, invoice_id and line_module,
                                                                                                // which are set separately.
                                                                                                inven_serie_no new_inven_serie = new inven_serie_no();

                                                                                                // The batch number is copied unchanged, so the
                                                                                                // work-order record shows the same batch as the
                                                                                                // stock record it was taken from.
                                                                                                new_inven_serie.batch_no =
                                                                                                    batch_serie_no_choose.list_batch_no_choosed_to_line[i].batch_no;
                                                                                                new_inven_serie.Company = batch_serie_no_choose.list_batch_no_choosed_to_line[i].Company;
                                                                                                new_inven_serie.creditor_no = batch_serie_no_choose.list_batch_no_choosed_to_line[i].creditor_no;
                                                                                                // debitor_no is copied before the source is cleared
                                                                                                // further down, so the new record keeps the customer
                                                                                                // number the source had.
                                                                                                new_inven_serie.debitor_no = batch_serie_no_choose.list_batch_no_choosed_to_line[i].debitor_no;
                                                                                                // id 0 marks the copy as a new record for
                                                                                                // create_inven_serie_no_TA.
                                                                                                new_inven_serie.id = 0;
                                                                                                new_inven_serie.invoice_date = batch_serie_no_choose.list_batch_no_choosed_to_line[i].invoice_date;
                                                                                                // invoice_id points to the id of the source record,
                                                                                                // which ties the new line record back to the stock
                                                                                                // entry it came from.
                                                                                                new_inven_serie.invoice_id = batch_serie_no_choose.list_batch_no_choosed_to_line[i].id;
                                                                                                new_inven_serie.invoice_no = batch_serie_no_choose.list_batch_no_choosed_to_line[i].invoice_no;
                                                                                                new_inven_serie.item_no = batch_serie_no_choose.list_batch_no_choosed_to_line[i].item_no;
                                                                                                // Default module for the copy. It is replaced just
                                                                                                // below when the source came from returns.
                                                                                                new_inven_serie.line_module = (short)batch_seriel_line_module_type.InvenSalesWorkOrderTempLine;
                                                                                                // The source module is a nullable int. A null value
                                                                                                // does not equal BusinessReturns, so such a source
                                                                                                // is treated as an ordinary stock record and is
                                                                                                // cleared after the copy.
                                                                                                int? _int_line_module_type = batch_serie_no_choose.list_batch_no_choosed_to_line[i].line_module;
                                                                                                // Items that came from a return keep the returns
                                                                                                // module on the copy.
                                                                                                if (_int_line_module_type == (int)MainModuls.BusinessReturns)
                                                                                                {
                                                                                                    new_inven_serie.line_module = (short)MainModuls.BusinessReturns;
                                                                                                    isisfromsales = true;
                                                                                                }
                                                                                                else
                                                                                                    new_inven_serie.line_module = (short)batch_seriel_line_module_type.InvenSalesWorkOrderTempLine;

                                                                                                new_inven_serie.line_type = batch_serie_no_choose.list_batch_no_choosed_to_line[i].line_type;
                                                                                                new_inven_serie.mps_date = batch_serie_no_choose.list_batch_no_choosed_to_line[i].mps_date;
                                                                                                new_inven_serie.mps_id = batch_serie_no_choose.list_batch_no_choosed_to_line[i].mps_id;
                                                                                                new_inven_serie.mps_no = batch_serie_no_choose.list_batch_no_choosed_to_line[i].mps_no;
                                                                                                new_inven_serie.mps_quantity = batch_serie_no_choose.list_batch_no_choosed_to_line[i].mps_quantity;
                                                                                                new_inven_serie.purch_date = batch_serie_no_choose.list_batch_no_choosed_to_line[i].purch_date;
                                                                                                new_inven_serie.purch_id = batch_serie_no_choose.list_batch_no_choosed_to_line[i].purch_id;
                                                                                                new_inven_serie.purch_no = batch_serie_no_choose.list_batch_no_choosed_to_line[i].purch_no;
                                                                                                new_inven_serie.purch_quantity = batch_serie_no_choose.list_batch_no_choosed_to_line[i].purch_quantity;
                                                                                                // rest_quantity and sales_quantity are copied as
                                                                                                // they are. This block changes the stock counts of
                                                                                                // neither the new record nor the source.
                                                                                                new_inven_serie.rest_quantity = batch_serie_no_choose.list_batch_no_choosed_to_line[i].rest_quantity;
                                                                                                // sales_id is copied before the source's own
                                                                                                // sales_id is set to 0 further down, so the new
                                                                                                // record keeps the value the source had.
                                                                                                new_inven_serie.sales_id = batch_serie_no_choose.list_batch_no_choosed_to_line[i].sales_id;
                                                                                                new_inven_serie.sales_quantity = batch_serie_no_choose.list_batch_no_choosed_to_line[i].sales_quantity;
                                                                                                new_inven_serie.serie_number = batch_serie_no_choose.list_batch_no_choosed_to_line[i].serie_number;
                                                                                                new_inven_serie.trans_akt = batch_serie_no_choose.list_batch_no_choosed_to_line[i].trans_akt;
                                                                                                // If the create fails, the loop stops and everything
                                                                                                // done under this transaction is rolled back.
                                                                                                if (!DAL.db_batch_serie_func.create_inven_serie_no_TA(new_inven_serie))
                                                                                                {
                                                                                                    transOk = false;
                                                                                                    break;
                                                                                                }
                                                                                                else //ok createn nyt record i inven_serie_no
                                                                                                {
                                                                                                    if (transOk)
                                                                                                    {
                                                                                                        // Only sources that did not come from a return are
                                                                                                        // cleared (sales_id 0, empty debitor_no). This stops
                                                                                                        // the same stock entry from being chosen again.
                                                                                                        if (!isisfromsales)
                                                                                                        {
                                                                                                            //update eksisterende record i inven_serie_no for at det ikke kan vælges igen
                                                                                                            batch_serie_no_choose.list_batch_no_choosed_to_line[i].sales_id = 0;
                                                                                                            batch_serie_no_choose.list_batch_no_choosed_to_line[i].debitor_no = "";
                                                                                                            if (!DAL.db_batch_serie_func.update_inven_serie_no_TA(
                                                                                                                    batch_serie_no_choose.list_batch_no_choosed_to_line[i]))
                                                                                                            {
                                                                                                                transOk = false;
                                                                                                                break;
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    // The extra batches are copied the same way as the
                                                                                    // chosen batches. The difference is that the copy
                                                                                    // always gets the work-order line module, and the
                                                                                    // source is always cleared, with no exception for
                                                                                    // returns.
                                                                                    if (transOk)
                                                                                    {
                                                                                        if (batch_serie_no_choose.list_batch_no_choosed_to_line_more.Count() > 0)
                                                                                        {
                                                                                            for (int i = 0; i < batch_serie_no_choose.list_batch_no_choosed_to_line_more.Count(); i++)
                                                                                            {
                                                                                                batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].purch_date = null;
                                                                                                batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].invoice_date = null;
                                                                                                // Built the same way as the chosen-batch copy. id is
                                                                                                // set to 0, invoice_id to the source id, and the
                                                                                                // dates come from the source after they were
                                                                                                // cleared.
                                                                                                inven_serie_no new_inven_serie = new inven_serie_no();

                                                                                                new_inven_serie.batch_no =
                                                                                                    batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].batch_no;
                                                                                                new_inven_serie.Company = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].Company;
                                                                                                new_inven_serie.creditor_no = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].creditor_no;
                                                                                                new_inven_serie.debitor_no = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].debitor_no;
                                                                                                new_inven_serie.id = 0;
                                                                                                new_inven_serie.invoice_date = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].invoice_date;
                                                                                                // As with the chosen batches, invoice_id points back
                                                                                                // to the source id, so each extra-batch record can
                                                                                                // be traced to the stock record it came from.
                                                                                                new_inven_serie.invoice_id = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].id;
                                                                                                new_inven_serie.invoice_no = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].invoice_no;
                                                                                                new_inven_serie.item_no = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].item_no;
                                                                                                // No returns check is made here, so an extra batch
                                                                                                // copied from a return is still cleared at the
                                                                                                // source.
                                                                                                new_inven_serie.line_module = (short)batch_seriel_line_module_type.InvenSalesWorkOrderTempLine;
                                                                                                new_inven_serie.line_type = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].line_type;
                                                                                                new_inven_serie.mps_date = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].mps_date;
                                                                                                new_inven_serie.mps_id = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].mps_id;
                                                                                                new_inven_serie.mps_no = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].mps_no;
                                                                                                new_inven_serie.mps_quantity = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].mps_quantity;
                                                                                                new_inven_serie.purch_date = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].purch_date;
                                                                                                new_inven_serie.purch_id = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].purch_id;
                                                                                                new_inven_serie.purch_no = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].purch_no;
                                                                                                new_inven_serie.purch_quantity = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].purch_quantity;
                                                                                                new_inven_serie.rest_quantity = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].rest_quantity;
                                                                                                new_inven_serie.sales_id = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].sales_id;
                                                                                                new_inven_serie.sales_quantity = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].sales_quantity;
                                                                                                new_inven_serie.serie_number = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].serie_number;
                                                                                                new_inven_serie.trans_akt = batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].trans_akt;
                                                                                                if (!DAL.db_batch_serie_func.create_inven_serie_no_TA(new_inven_serie))
                                                                                                {
                                                                                                    transOk = false;
                                                                                                    break;
                                                                                                }
                                                                                                else //ok createn nyt record i inven_serie_no
                                                                                                {
                                                                                                    if (transOk)
                                                                                                    {
                                                                                                        //update eksisterende record i inven_serie_no for at det ikke kan vælges igen
                                                                                                        batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].sales_id = 0;
                                                                                                        batch_serie_no_choose.list_batch_no_choosed_to_line_more[i].debitor_no = "";
                                                                                                        if (!DAL.db_batch_serie_func.update_inven_serie_no_TA(
                                                                                                                batch_serie_no_choose.list_batch_no_choosed_to_line_more[i]))
                                                                                                        {
                                                                                                            transOk = false;
                                                                                                            break;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    // Serial numbers removed from the line are released
                                                                                    // before the newly chosen serial numbers are
                                                                                    // created.
                                                                                    if (transOk)
                                                                                    {
                                                                                        if (batch_serie_no_choose.list_serie_no_choosed_to_line_removed.Count() > 0)
                                                                                        {
                                                                                            //update
                                                                                            for (int i = 0; i < batch_serie_no_choose.list_serie_no_choosed_to_line_removed.Count(); i++)
                                                                                            {
                                                                                                batch_serie_no_choose.list_serie_no_choosed_to_line_removed[i].purch_date = null;
                                                                                                batch_serie_no_choose.list_serie_no_choosed_to_line_removed[i].invoice_date = null;
                                                                                                // Unlike the batch release loops, there is no inner
                                                                                                // transOk test here. The block is entered only when
                                                                                                // transOk is true, and the loop breaks at the first
                                                                                                // failed update.
                                                                                                if (!DAL.db_batch_serie_func.update_inven_serie_no_TA(batch_serie_no_choose.list_serie_no_choosed_to_line_removed[i]))
                                                                                                {
                                                                                                    transOk = false;
                                                                                                    break;
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    // The chosen serial numbers are copied the same way
                                                                                    // as the chosen batches, including the exception for
                                                                                    // returns.
                                                                                    if (transOk)
                                                                                    {
                                                                                        if (batch_serie_no_choose.list_serie_no_choosed_to_line.Count() > 0)
                                                                                        {
                                                                                            // Each chosen serial number gets its own new record,
                                                                                            // linked back to its source through invoice_id.
                                                                                            for (int i = 0; i < batch_serie_no_choose.list_serie_no_choosed_to_line.Count(); i++)
                                                                                            {
                                                                                                bool isisfromsales = false;
                                                                                                batch_serie_no_choose.list_serie_no_choosed_to_line[i].purch_date = null;
                                                                                                batch_serie_no_choose.list_serie_no_choosed_to_line[i].invoice_date = null;
                                                                                                inven_serie_no new_inven_serie = new inven_serie_no();

                                                                                                new_inven_serie.batch_no =
                                                                                                    batch_serie_no_choose.list_serie_no_choosed_to_line[i].batch_no;
                                                                                                new_inven_serie.Company = batch_serie_no_choose.list_serie_no_choosed_to_line[i].Company;
                                                                                                new_inven_serie.creditor_no = batch_serie_no_choose.list_serie_no_choosed_to_line[i].creditor_no;
                                                                                                new_inven_serie.debitor_no = batch_serie_no_choose.list_serie_no_choosed_to_line[i].debitor_no;
                                                                                                new_inven_serie.id = 0;
                                                                                                new_inven_serie.invoice_date = batch_serie_no_choose.list_serie_no_choosed_to_line[i].invoice_date;
                                                                                                new_inven_serie.invoice_id = batch_serie_no_choose.list_serie_no_choosed_to_line[i].id;
                                                                                                new_inven_serie.invoice_no = batch_serie_no_choose.list_serie_no_choosed_to_line[i].invoice_no;
                                                                                                new_inven_serie.item_no = batch_serie_no_choose.list_serie_no_choosed_to_line[i].item_no;
                                                                                                int? _int_line_module_type = batch_serie_no_choose.list_serie_no_choosed_to_line[i].line_module;
                                                                                                if (_int_line_module_type == (int)MainModuls.BusinessReturns)
                                                                                                {
                                                                                                    new_inven_serie.line_module = (short)MainModuls.BusinessReturns;
                                                                                                    isisfromsales = true;
                                                                                                }
                                                                                                else
                                                                                                    new_inven_serie.line_module = (short)batch_seriel_line_module_type.InvenSalesWorkOrderTempLine;
                                                                                                new_inven_serie.line_type = batch_serie_no_choose.list_serie_no_choosed_to_line[i].line_type;
                                                                                                new_inven_serie.mps_date = batch_serie_no_choose.list_serie_no_choosed_to_line[i].mps_date;
                                                                                                new_inven_serie.mps_id = batch_serie_no_choose.list_serie_no_choosed_to_line[i].mps_id;
                                                                                                new_inven_serie.mps_no = batch_serie_no_choose.list_serie_no_choosed_to_line[i].mps_no;
                                                                                                new_inven_serie.mps_quantity = batch_serie_no_choose.list_serie_no_choosed_to_line[i].mps_quantity;
                                                                                                new_inven_serie.purch_date = batch_serie_no_choose.list_serie_no_choosed_to_line[i].purch_date;
                                                                                                new_inven_serie.purch_id = batch_serie_no_choose.list_serie_no_choosed_to_line[i].purch_id;
                                                                                                new_inven_serie.purch_no = batch_serie_no_choose.list_serie_no_choosed_to_line[i].purch_no;
                                                                                                new_inven_serie.purch_quantity = batch_serie_no_choose.list_serie_no_choosed_to_line[i].purch_quantity;
                                                                                                new_inven_serie.rest_quantity = batch_serie_no_choose.list_serie_no_choosed_to_line[i].rest_quantity;
                                                                                                new_inven_serie.sales_id = batch_serie_no_choose.list_serie_no_choosed_to_line[i].sales_id;
                                                                                                new_inven_serie.sales_quantity = batch_serie_no_choose.list_serie_no_choosed_to_line[i].sales_quantity;
                                                                                                new_inven_serie.serie_number = batch_serie_no_choose.list_serie_no_choosed_to_line[i].serie_number;
                                                                                                new_inven_serie.trans_akt = batch_serie_no_choose.list_serie_no_choosed_to_line[i].trans_akt;
                                                                                                if (!DAL.db_batch_serie_func.create_inven_serie_no_TA(new_inven_serie))
                                                                                                {
                                                                                                    transOk = false;
                                                                                                    break;
                                                                                                }
                                                                                                else //ok createn nyt record i inven_serie_no
                                                                                                {
                                                                                                    if (transOk)
                                                                                                    {
                                                                                                        if (!isisfromsales)
                                                                                                        {
                                                                                                            //update eksisterende record i inven_serie_no for at det ikke kan vælges igen
                                                                                                            batch_serie_no_choose.list_serie_no_choosed_to_line[i].sales_id = 0;
                                                                                                            batch_serie_no_choose.list_serie_no_choosed_to_line[i].debitor_no = "";
                                                                                                            if (!DAL.db_batch_serie_func.update_inven_serie_no_TA(
                                                                                                                    batch_serie_no_choose.list_serie_no_choosed_to_line[i]))
                                                                                                            {
                                                                                                                transOk = false;
                                                                                                                break;
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }

                                                                                    // Commit and rollback depend only on transOk. A
                                                                                    // false result from any _TA call undoes the whole
                                                                                    // batch/serial change for this line.
                                                                                    if (transOk)
                                                                                        Landaro.Utilities.SqlTracking.CommitTransAction();
                                                                                    else
                                                                                        Landaro.Utilities.SqlTracking.RollBackTracking();
                                                                                }
                                                                                catch
                                                                                {
                                                                                    // Any exception from the tracked calls lands here.
                                                                                    // transOk becomes false, so the grid handler below
                                                                                    // is not re-attached, and the tracked work is rolled
                                                                                    // back. The line keeps the batch and serial text
                                                                                    // that was set on it before the try.
                                                                                    transOk = false;
                                                                                    Landaro.Utilities.SqlTracking.RollBackTracking();
                                                                                }

                                                                                //update the number to enter in next time
                                                                                DAL.db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(db_other_con.da, db_other_con.cn);
                                                                            }

                                                                            //Update label on grid
                                                                            if (transOk) //only refresh the grid if it is ok
                                                                            {
                                                                                // Removing and then adding the handler leaves
                                                                                // exactly one subscription when there was at most
                                                                                // one before. Adding alone could make
                                                                                // grid_lines_AfterCellUpdate fire twice for each
                                                                                // cell change.
                                                                                grid_lines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                                grid_lines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                            }
                                                                        }

                                                                        // The lock on the chosen records is released only
                                                                        // when the dialog was not closed by another user.
                                                                        // Otherwise the other user's lock is left in place.
                                                                        if (batch_serie_no_choose._closed_by_another_user == false) //remove the lock
                                                                        {
                                                                            //clear all user locks on inven_serie_no_table_check
                                                                            if (batch_serie_no_choose.list_inven_serie_no_closed.Count() == 1)
                                                                            {
                                                                                // Only a list with exactly one lock entry is
                                                                                // cleared. With no entry there is nothing to remove,
                                                                                // and with two or more entries none of them is
                                                                                // deleted here.
                                                                                DAL.db_batch_serie_func.delete_inven_serie_no_closed_by_id_WOC(batch_serie_no_choose.list_inven_serie_no_closed[0].id, db_other_con.cn);
                                                                            }
                                                                        }
                                                                        // The dialog is disposed only after its result lists
                                                                        // and lock list have been read.
                                                                        batch_serie_no_choose.Dispose();
                                                                    }
                                                                    else
                                                                    {
                                                                        // Reached when the quantity is 0, or when it could
                                                                        // not be parsed.
                                                                        MessageBoxLandaroUtil.Show("Batch/Serie nummer", "Antal på linje/vare skal <> 0.00", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Shown when check_if_line_has_to_use_batch_serie
                                                                    // returns false. Nothing above has touched the
                                                                    // line's batch or serial fields on this path, so the
                                                                    // line is saved with the values it already had.
                                                                    MessageBoxLandaroUtil.Show("Batch", "Denne linje/vare skal ikke have angivet batch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                                }
                                                        }

                                                    }
                                                }
                                            }
                                            else
                                            {
                                                MessageBoxLandaroUtil.Show("Licenstjek", "Mangler licens til Batch-/Serie- nummer styring\nKontakt din Landaro Business+ forhandler for yderlige information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                        else
                                        {
                                            //old way
                                            if (!(_item_batch_no_code != Landaro.Utilities.LagerBatch_SerieNrkoder.Try_Batch_no_create_in_inven_first &&
                                                _item_batch_no_code != Landaro.Utilities.LagerBatch_SerieNrkoder.Try_Batch_no_create_in_inven_second &&
                                                _item_serie_no_code != LagerBatch_SerieNrkoder.Try_Serie_no_create_in_inven_first) ||
                                                _item_serie_no_code == LagerBatch_SerieNrkoder.Try_Serie_no_create_in_inven_second)
                                            {
                                                // Batch first. If the item creates batches, a batch
                                                // is chosen or created for this line, and the serial
                                                // numbers for that batch follow.
                                                if (_item_batch_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Try_Batch_no_create_in_inven_first ||
                                                   _item_batch_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Try_Batch_no_create_in_inven_second)
                                                {
                                                    ///////////anv///////////////
                                                    DataTable _dt_exists_batch_serie_line = new DataTable();
                                                    // The existing batch rows for this line. Its schema
                                                    // is also reused to build the new row inserted
                                                    // below.
                                                    _dt_exists_batch_serie_line = DAL.db_batch_serie_func.get_SalesLine_batch_TMP(
                                                        _inven_seriel_no_batch_no_id_tmp, db_other_con.da);
                                                    // A batch is asked for only when the line has none
                                                    // yet. A line that already has a batch row is left
                                                    // unchanged on this path.
                                                    if (_dt_exists_batch_serie_line.Rows.Count == 0)
                                                    {
                                                        DataTable _dt_inven_seriel_no_batch_no_item = new DataTable();
                                                        // Batches of this item that can cover the line
                                                        // quantity. An empty result means a new batch has to
                                                        // be created.
                                                        _dt_inven_seriel_no_batch_no_item = DAL.db_batch_serie_func.get_inven_batch_no_by_item_no_from_sales(
                                                            _item_nr_no, CurrentWo_TmpLine.Antal, db_other_con.da);
                                                        if (_dt_inven_seriel_no_batch_no_item.Rows.Count == 0)
                                                        {
                                                            //ingen hits på serie_batch_item_no -> oprettes til aktuelle batch_no
                                                            //aktuelle batch_no er _item_batch_no_or_serie_no_batches

                                                            decimal qty_to_create_tmp2 = CurrentWo_TmpLine.Antal;
                                                            // The quantity is rounded up to a whole count of
                                                            // serial numbers. 2.3 rounds to 2, and since 2 < 2.3
                                                            // it becomes 3. 2.5 rounds to even 2 and becomes 3.
                                                            // 3.0 stays 3. The result goes into a global, so the
                                                            // dialogs opened below read the same value.
                                                            GlobalVar.quantity_seriel_no_to_take = (int)Math.Round(qty_to_create_tmp2, MidpointRounding.ToEven);
                                                            // A negative quantity is raised toward zero too.
                                                            // -1.5 rounds to -2, and -2 < -1.5, so the count
                                                            // becomes -1. The cast to int throws
                                                            // OverflowException if the rounded quantity is
                                                            // outside the int range.
                                                            if (GlobalVar.quantity_seriel_no_to_take < qty_to_create_tmp2)
                                                                GlobalVar.quantity_seriel_no_to_take += 1;

                                                            // Opens the create-batch dialog for one batch
                                                            // (quantity 1.00), with the line Id and the header
                                                            // Id as the keys for the new record.
                                                            batch_serie_number_create new_batch_serie_form =
                                                            new batch_serie_number_create(inven_batch_or_seriel_no_type.new_batch_no_only,
                                                            1.00M,
                                                            _inven_seriel_no_batch_no_id_tmp,
                                                            _fktab,
                                                            Landaro.Utilities.inven_batch_or_seriel_no_from.kun_serie_numre_no_batch_seriel,
                                                            true,
                                                            _item_nr_no,
                                                            GlobalVar.quantity_seriel_no_to_take,
                                                            "");
                                                            // A copy is handed to the dialog, so the dialog's
                                                            // changes do not touch this method's table.
                                                            new_batch_serie_form._dt_batch_serie = _dt_inven_seriel_no_batch_no_item.Copy();
                                                            new_batch_serie_form.Text = "Angiv (1) batch nummer";
                                                            new_batch_serie_form.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                            new_batch_serie_form.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 50 tegn i batch)";
                                                            // Modal. The method waits here until the user saves
                                                            // or closes the create-batch dialog.
                                                            DialogResult dialog_result_batch = new_batch_serie_form.ShowDialog();
                                                            if (dialog_result_batch == DialogResult.OK)
                                                            {
                                                                // A positive return value is the id of the created
                                                                // record. Zero or less means nothing was created,
                                                                // and the line keeps no batch.
                                                                int first_rec_id_to_use_in_next_slice_in_new_batch = new_batch_serie_form._return_value_create;
                                                                // The dialog is disposed as soon as its return value
                                                                // is read, because nothing else from it is needed on
                                                                // this path.
                                                                new_batch_serie_form.Dispose();
                                                                if (first_rec_id_to_use_in_next_slice_in_new_batch > 0)
                                                                {
                                                                    _dt_inven_seriel_no_batch_no_item = new DataTable();
                                                                    // Reloads the batch just created for this item,
                                                                    // header and line, so its batch_no and id can be
                                                                    // stored on the line.
                                                                    _dt_inven_seriel_no_batch_no_item = DAL.db_batch_serie_func.get_inven_batch_no_by_item_no_from_sales_created(
                                                                        _item_nr_no, _fktab, _inven_seriel_no_batch_no_id_tmp, db_other_con.da);
                                                                    // If the reload finds nothing, no link row is
                                                                    // written, the serial step is skipped and the line's
                                                                    // batch and serial fields are left as they were.
                                                                    if (_dt_inven_seriel_no_batch_no_item.Rows.Count > 0)
                                                                    {
                                                                        _item_batch_no_or_serie_no_batches = "";
                                                                        // Only the first row returned is used, even if the
                                                                        // reload returns several batches for the same item,
                                                                        // header and line.
                                                                        _item_batch_no_or_serie_no_batches =
                                                                            _dt_inven_seriel_no_batch_no_item.Rows[0]["batch_no"].ToString();
                                                                        int inven_serie_no_tabel_id = 0;
                                                                        // A DBNull or non-numeric id leaves 0, and the check
                                                                        // below then stops the link row from being written.
                                                                        int.TryParse(_dt_inven_seriel_no_batch_no_item.Rows[0]["id"].ToString(), out inven_serie_no_tabel_id);
                                                                        // The link row is written only when the new batch
                                                                        // has both a number and a record id.
                                                                        if (_item_batch_no_or_serie_no_batches != "" &&
                                                                            inven_serie_no_tabel_id > 0)
                                                                        {
                                                                            // The new row is built from the table returned by
                                                                            // get_SalesLine_batch_TMP, so its columns match what
                                                                            // DoInsert_WOC writes.
                                                                            DataRow _new_dr = _dt_exists_batch_serie_line.NewRow();
                                                                            // The link row is stamped with the active company
                                                                            // id, the same value the other link rows in this
                                                                            // method use.
                                                                            _new_dr["Company"] = GlobalVar.ActiveId;
                                                                            _new_dr["fak_line_id"] = _inven_seriel_no_batch_no_id_tmp;
                                                                            _new_dr["batch_no"] = _item_batch_no_or_serie_no_batches;
                                                                            _new_dr["fak_table_id"] = _fktab;
                                                                            // inven_serie_no_id ties the link row to the
                                                                            // inventory batch record that was just reloaded.
                                                                            _new_dr["inven_serie_no_id"] = inven_serie_no_tabel_id;
                                                                            _dt_exists_batch_serie_line.Rows.Add(_new_dr);
                                                                            // AcceptChanges runs before the insert. DoInsert_WOC
                                                                            // is therefore given the row by index (the last row)
                                                                            // rather than finding it through its Added state.
                                                                            _dt_exists_batch_serie_line.AcceptChanges();
                                                                            int result_insert = ToolLib.DbFunctionsAll.DoInsert_WOC(_dt_exists_batch_serie_line,
                                                                                                                _dt_exists_batch_serie_line.Rows.Count - 1, 1, true, db_other_con.cn);
                                                                            // Collects the serial numbers linked on this path,
                                                                            // joined with '|'. It stays empty when the item's
                                                                            // serial code asks for no new serial numbers, and
                                                                            // the line's serial_number is then cleared.
                                                                            string _item_serie_no_or_batch_no_list = "";
                                                                            // After the batch, serial numbers are asked for only
                                                                            // when the item's serial code asks to create them.
                                                                            if (_item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Try_Serie_no_create_in_inven_first ||
                                                                               _item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Try_Serie_no_create_in_inven_second)
                                                                            {
                                                                                DataTable _dt_nye_serier = new DataTable();
                                                                                _dt_nye_serier = DAL.db_batch_serie_func.get_SalesLine_serie_TMP(
                                                                                    _inven_seriel_no_batch_no_id_tmp, db_other_con.da);
                                                                                // Serial numbers are added only if the line has none
                                                                                // yet.
                                                                                if (_dt_nye_serier.Rows.Count == 0)
                                                                                {
                                                                                    DataTable _dt_inven_seriel_no_serier_list = new DataTable();
                                                                                    // Looks up serial numbers of this item stored under
                                                                                    // the batch just created. When none are found, the
                                                                                    // create dialog below opens. When some exist,
                                                                                    // nothing is linked on this path.
                                                                                    _dt_inven_seriel_no_serier_list = DAL.db_batch_serie_func.get_inven_seriel_no_by_item_and_batch_no_from_sales(
                                                                                        _item_nr_no, _item_batch_no_or_serie_no_batches, db_other_con.da);
                                                                                    // No serial numbers exist for this batch, so the
                                                                                    // user creates quantity_seriel_no_to_take new ones.
                                                                                    if (_dt_inven_seriel_no_serier_list.Rows.Count == 0)
                                                                                    {
                                                                                        // Unlike the batch dialog above, this call passes
                                                                                        // the new batch number as its last argument instead
                                                                                        // of an empty string.
                                                                                        new_batch_serie_form = new batch_serie_number_create(inven_batch_or_seriel_no_type.new_serie_no_only,
                                                                                            1.00M,
                                                                                            _inven_seriel_no_batch_no_id_tmp,
                                                                                            _fktab,
                                                                                            Landaro.Utilities.inven_batch_or_seriel_no_from.kun_serie_numre_no_batch_seriel,
                                                                                            true,
                                                                                            _item_nr_no,
                                                                                            GlobalVar.quantity_seriel_no_to_take,
                                                                                            _item_batch_no_or_serie_no_batches);
                                                                                        new_batch_serie_form._dt_batch_serie = _dt_inven_seriel_no_serier_list.Copy();
                                                                                        // The title shows the rounded-up count. Quantity 2.3
                                                                                        // gives "Angiv (3) serie nummer(e)".
                                                                                        new_batch_serie_form.Text = "Angiv (" + GlobalVar.quantity_seriel_no_to_take + ") serie nummer(e)";
                                                                                        new_batch_serie_form.l_angiv_batch_or_serie.Text = "Tast serienummer og tryk gem knap (F3)";
                                                                                        new_batch_serie_form.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 100 tegn i serienummer)";

                                                                                        DialogResult dialog_result_serie = new_batch_serie_form.ShowDialog();


                                                                                        if (dialog_result_serie == DialogResult.OK)
                                                                                        {
                                                                                            //Insert serie
                                                                                            _dt_inven_seriel_no_serier_list.Rows.Clear();
                                                                                            // The dialog's table of created serial numbers
                                                                                            // replaces the local list, and each row in it
                                                                                            // becomes a link row for this line.
                                                                                            _dt_inven_seriel_no_serier_list = new_batch_serie_form._dt_batch_serie.Copy();
                                                                                            // Disposed right after its table is copied. The copy
                                                                                            // stays usable, because DataTable.Copy makes a
                                                                                            // separate table with its own rows.
                                                                                            new_batch_serie_form.Dispose();
                                                                                            // The created count is shown only when MasterStatus
                                                                                            // is set. Other users get no confirmation here.
                                                                                            if (GlobalVar.MasterInfo.MasterStatus)
                                                                                            {
                                                                                                MessageBoxLandaroUtil.Show("Tilbage", "Serienummer er oprettet = antal: " + _dt_inven_seriel_no_serier_list.Rows.Count);
                                                                                            }
                                                                                            if (_dt_inven_seriel_no_serier_list.Rows.Count > 0)
                                                                                            {
                                                                                                // Checked once before the loop. Rows added to
                                                                                                // _dt_nye_serier inside the loop do not stop it.
                                                                                                if (_dt_nye_serier.Rows.Count == 0)
                                                                                                {
                                                                                                    foreach (DataRow drw_ in _dt_inven_seriel_no_serier_list.Rows)
                                                                                                    {
                                                                                                        _item_batch_no_or_serie_no_series = drw_["serie_number"].ToString();
                                                                                                        int.TryParse(drw_["id"].ToString(), out inven_serie_no_tabel_id);
                                                                                                        // Rows without an id or a serial number are skipped,
                                                                                                        // so the pipe list and the link table stay in step.
                                                                                                        if (inven_serie_no_tabel_id > 0 && _item_batch_no_or_serie_no_series != "")
                                                                                                        {
                                                                                                            // Each link row is added, accepted and inserted on
                                                                                                            // its own, so the row index handed to DoInsert_WOC
                                                                                                            // is always the last row.
                                                                                                            DataRow _new_dr2 = _dt_nye_serier.NewRow();
                                                                                                            _new_dr2["Company"] = GlobalVar.ActiveId;
                                                                                                            _new_dr2["fak_line_id"] = _inven_seriel_no_batch_no_id_tmp;
                                                                                                            _new_dr2["serie_no"] = _item_batch_no_or_serie_no_series;
                                                                                                            _new_dr2["fak_table_id"] = _fktab;
                                                                                                            _new_dr2["inven_serie_no_id"] = inven_serie_no_tabel_id;
                                                                                                            _dt_nye_serier.Rows.Add(_new_dr2);
                                                                                                            _dt_nye_serier.AcceptChanges();
                                                                                                            int result_insert3 = ToolLib.DbFunctionsAll.DoInsert_WOC(_dt_nye_serier,
                                                                                                                                       _dt_nye_serier.Rows.Count - 1, 1, true, db_other_con.cn);
                                                                                                            // Serial numbers are joined with '|'. For example,
                                                                                                            // A1 then A2 gives "A1|A2".
                                                                                                            if (_item_serie_no_or_batch_no_list == "")
                                                                                                                _item_serie_no_or_batch_no_list = _item_batch_no_or_serie_no_series;
                                                                                                            else
                                                                                                                _item_serie_no_or_batch_no_list = _item_serie_no_or_batch_no_list + "|" + _item_batch_no_or_serie_no_series;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            new_batch_serie_form.Dispose();
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            // The line gets the batch and the joined serial
                                                                            // numbers. The serial list is empty when no serial
                                                                            // numbers were created.
                                                                            CurrentWo_TmpLine.batch_number = _item_batch_no_or_serie_no_batches;
                                                                            CurrentWo_TmpLine.serial_number = _item_serie_no_or_batch_no_list;
                                                                            // The handler is re-attached only on this successful
                                                                            // path. When the create dialog is cancelled, or no
                                                                            // batch comes back, it is left as it was.
                                                                            grid_lines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                            grid_lines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                                new_batch_serie_form.Dispose();
                                                        }
                                                        else if (_dt_inven_seriel_no_batch_no_item.Rows.Count > 0)
                                                        {
                                                            //hits på serie_batch_item_no -> 
                                                            batch_serie_number_create new_batch_serie_form =
                                                            new batch_serie_number_create(inven_batch_or_seriel_no_type.new_batch_no_only,
                                                            1.00M,
                                                            _inven_seriel_no_batch_no_id_tmp,
                                                            _fktab,
                                                            Landaro.Utilities.inven_batch_or_seriel_no_from.from_inven_serie_no_item);
                                                            // Built with the shorter constructor and the
                                                            // from_inven_serie_no_item source. Its table holds
                                                            // the batches found for the item, which the user
                                                            // chooses from.
                                                            new_batch_serie_form._dt_batch_serie = _dt_inven_seriel_no_batch_no_item.Copy();
                                                            new_batch_serie_form.Text = "Vælg (1) batch nummer";
                                                            new_batch_serie_form.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                            new_batch_serie_form.l_angiv_batch_or_serie_max_info.Text = "";
                                                            DialogResult dialog_result_batch = new_batch_serie_form.ShowDialog();
                                                            if (dialog_result_batch == DialogResult.OK)
                                                            {
                                                                // If the dialog closed with OK but no row selected,
                                                                // no batch is written and the line fields are not
                                                                // changed.
                                                                if (new_batch_serie_form.grid_batch_serie_no.ActiveRow != null)
                                                                {
                                                                    if (GlobalVar.MasterInfo.MasterStatus)
                                                                        MessageBox.Show(new_batch_serie_form.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString());
                                                                    _item_batch_no_or_serie_no_batches = "";
                                                                    // A DBNull batch_no gives an empty string here,
                                                                    // which the check below rejects. Only a null
                                                                    // reference throws, and that is then logged at step
                                                                    // 10.4.
                                                                    _item_batch_no_or_serie_no_batches = new_batch_serie_form.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString();
                                                                    int inven_serie_no_tabel_id = 0;
                                                                    // Both values are read before Dispose, because the
                                                                    // grid belongs to the dialog.
                                                                    int.TryParse(new_batch_serie_form.grid_batch_serie_no.ActiveRow.Cells["id"].Value.ToString(), out inven_serie_no_tabel_id);

                                                                    new_batch_serie_form.Dispose();

                                                                    // If the chosen row has no batch number or no id,
                                                                    // nothing is linked, the stock counters stay as they
                                                                    // were, and the line's batch and serial fields are
                                                                    // not changed.
                                                                    if (_item_batch_no_or_serie_no_batches != "" &&
                                                                        inven_serie_no_tabel_id > 0)
                                                                    {
                                                                        DataRow _new_dr = _dt_exists_batch_serie_line.NewRow();
                                                                        _new_dr["Company"] = GlobalVar.ActiveId;
                                                                        _new_dr["fak_line_id"] = _inven_seriel_no_batch_no_id_tmp;
                                                                        _new_dr["batch_no"] = _item_batch_no_or_serie_no_batches;
                                                                        _new_dr["fak_table_id"] = _fktab;
                                                                        _new_dr["inven_serie_no_id"] = inven_serie_no_tabel_id;
                                                                        _dt_exists_batch_serie_line.Rows.Add(_new_dr);
                                                                        _dt_exists_batch_serie_line.AcceptChanges();
                                                                        int result_insert = ToolLib.DbFunctionsAll.DoInsert_WOC(_dt_exists_batch_serie_line,
                                                                                                            _dt_exists_batch_serie_line.Rows.Count - 1, 1, true, db_other_con.cn);
                                                                        int index_row = -1;
                                                                        // The chosen batch is looked up by id in the table
                                                                        // that was shown, so its stock counters can be
                                                                        // updated.
                                                                        string filter_ = "id='" + inven_serie_no_tabel_id + "'";
                                                                        // The id is quoted in the filter text. Select
                                                                        // returns every matching row, and only the first one
                                                                        // is used.
                                                                        DataRow[] foundRows2 = _dt_inven_seriel_no_batch_no_item.Select(filter_);
                                                                        if (foundRows2.Count() > 0)
                                                                        {
                                                                            // IndexOf gives the row's position in the table,
                                                                            // which DoUpdate_WOC needs as its row index.
                                                                            index_row = _dt_inven_seriel_no_batch_no_item.Rows.IndexOf(foundRows2[0]);
                                                                            if (index_row >= 0)
                                                                            {
                                                                                decimal tmp_restqty = 0.00M;
                                                                                decimal tmp_salesqty = 0.00M;
                                                                                if (_dt_inven_seriel_no_batch_no_item.Rows[index_row]["rest_quantity"] != DBNull.Value)
                                                                                    decimal.TryParse(_dt_inven_seriel_no_batch_no_item.Rows[index_row]["rest_quantity"].ToString(), out tmp_restqty);
                                                                                if (_dt_inven_seriel_no_batch_no_item.Rows[index_row]["sales_quantity"] != DBNull.Value)
                                                                                    decimal.TryParse(_dt_inven_seriel_no_batch_no_item.Rows[index_row]["sales_quantity"].ToString(), out tmp_salesqty);

                                                                                // The line quantity is moved from rest to sold. Rest
                                                                                // 10 and sold 0 with quantity 3 give rest 7 and sold
                                                                                // 3. A DBNull counter counts as 0.
                                                                                _dt_inven_seriel_no_batch_no_item.Rows[index_row]["rest_quantity"] = (tmp_restqty - CurrentWo_TmpLine.Antal);
                                                                                // The subtraction has no lower bound. Rest 2 with
                                                                                // quantity 5 gives rest -3 and sold 5.
                                                                                _dt_inven_seriel_no_batch_no_item.Rows[index_row]["sales_quantity"] = (tmp_salesqty + CurrentWo_TmpLine.Antal);
                                                                                // AcceptChanges marks the edited row Unchanged
                                                                                // before the update, which is why DoUpdate_WOC is
                                                                                // given the row index instead of working from row
                                                                                // state.
                                                                                _dt_inven_seriel_no_batch_no_item.AcceptChanges();

                                                                                // Writes back only the changed row, matched on the
                                                                                // "id" column.
                                                                                result_insert = ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_inven_seriel_no_batch_no_item,
                                                                                    index_row, 1, true, "id", db_other_con.cn);
                                                                            }
                                                                        }
                                                                        bool _item_serials_created = false;
                                                                        string _item_serie_no_or_batch_no_list = "";
                                                                        // What happens after choosing an existing batch
                                                                        // depends on the item's serial code. The two create
                                                                        // codes link or create serial numbers for the line.
                                                                        // Active and Inactive take existing serial numbers
                                                                        // automatically, up to the line quantity. Any other
                                                                        // code leaves the line with the batch only.
                                                                        if (_item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Try_Serie_no_create_in_inven_first ||
                                                                           _item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Try_Serie_no_create_in_inven_second)
                                                                        {
                                                                            DataTable _dt_nye_serier = new DataTable();
                                                                            _dt_nye_serier = DAL.db_batch_serie_func.get_SalesLine_serie_TMP(
                                                                                _inven_seriel_no_batch_no_id_tmp, db_other_con.da);
                                                                            // Serial numbers for the chosen batch are handled
                                                                            // only when the line has none linked yet.
                                                                            if (_dt_nye_serier.Rows.Count == 0)
                                                                            {
                                                                                DataTable _dt_inven_seriel_no_serier_list = new DataTable();
                                                                                // Serial numbers of this item under the chosen
                                                                                // batch. When some exist, the user picks from them.
                                                                                // When none exist, new ones are created through the
                                                                                // create dialog.
                                                                                _dt_inven_seriel_no_serier_list = DAL.db_batch_serie_func.get_inven_seriel_no_by_item_and_batch_no_from_sales(
                                                                                    _item_nr_no, _item_batch_no_or_serie_no_batches, db_other_con.da);
                                                                                // Serial numbers exist for this batch. The user
                                                                                // picks them from a two-list selector, and nothing
                                                                                // new is created.
                                                                                if (_dt_inven_seriel_no_serier_list.Rows.Count > 0)
                                                                                {
                                                                                    //ok der er oprettet serie
                                                                                    decimal qty_to_create_tmp2 = CurrentWo_TmpLine.Antal;
                                                                                    GlobalVar.quantity_seriel_no_to_take = (int)Math.Round(qty_to_create_tmp2, MidpointRounding.ToEven);
                                                                                    // -2.3 rounds to -2, and -2 < -2.3 is false, so the
                                                                                    // count stays -2 and the selector below does not
                                                                                    // open.
                                                                                    if (GlobalVar.quantity_seriel_no_to_take < qty_to_create_tmp2)
                                                                                        GlobalVar.quantity_seriel_no_to_take += 1;

                                                                                    // This is false only when the rounded-up quantity is
                                                                                    // 0 or less, for example a negative line quantity.
                                                                                    if (GlobalVar.quantity_seriel_no_to_take > 0)
                                                                                    {
                                                                                        DataTable _dt_inven_seriel_no_batch_no_item_select = new DataTable();
                                                                                        _dt_inven_seriel_no_batch_no_item_select = _dt_inven_seriel_no_serier_list.Copy();
                                                                                        // An empty table with the same columns as the
                                                                                        // available list. It receives the user's choices.
                                                                                        _dt_inven_seriel_no_batch_no_item_select.Clear();

                                                                                        QueryForm_2 qf = new QueryForm_2("serie_number", true, true);
                                                                                        // The label tells the user how many serial numbers
                                                                                        // to choose. Quantity 2 gives "( Vælg ( 2 )
                                                                                        // serienumre )".
                                                                                        qf.ultraLabel2.Text = "Dobbeltklik eller tryk enter på det ønsket valg fra listen. ( Vælg ( "
                                                                                            + GlobalVar.quantity_seriel_no_to_take + " ) serienumre )";
                                                                                        qf._dt_list1 = _dt_inven_seriel_no_serier_list;
                                                                                        qf._dt_list2 = _dt_inven_seriel_no_batch_no_item_select;
                                                                                        qf.lbl_list1.Text = "Tilgængelige serienumre";
                                                                                        qf.lbl_list2.Text = "Valgte serienumre";
                                                                                        DialogResult dialog_result_batch_query2 = qf.ShowDialog();
                                                                                        if (dialog_result_batch_query2 == DialogResult.OK)
                                                                                        {
                                                                                            // The wait cursor covers the inserts and updates
                                                                                            // below and is reset after them. If the user cancels
                                                                                            // the selector, the cursor is not changed.
                                                                                            Cursor.Current = Cursors.WaitCursor;
                                                                                            // The selected count is not compared with
                                                                                            // quantity_seriel_no_to_take. Any number of selected
                                                                                            // serial numbers is linked.
                                                                                            int rowIndex_number_of_records_selected = qf._dt_list2.Rows.Count;

                                                                                            //if ok so proceed
                                                                                            if (GlobalVar.MasterInfo.MasterStatus)
                                                                                            {
                                                                                                MessageBoxLandaroUtil.Show("Tilbage!", "Antal serienumre valgt: "
                                                                                                + qf._dt_list2.Rows.Count);
                                                                                            }
                                                                                            if (rowIndex_number_of_records_selected > 0)
                                                                                            {
                                                                                                DataTable _dt_oppdated_from_inven_serie_no = new DataTable();
                                                                                                // A copy of the selection is used for the counter
                                                                                                // updates, so the row index of the loop lines up
                                                                                                // with the row written by DoUpdate_WOC.
                                                                                                _dt_oppdated_from_inven_serie_no = qf._dt_list2.Copy();
                                                                                                // Starts at -1 and is raised at the top of each
                                                                                                // pass. It therefore equals the current row's index
                                                                                                // in both _dt_list2 and its copy, including for rows
                                                                                                // the check below skips.
                                                                                                int rowScriprIndex = -1;
                                                                                                foreach (DataRow drw_dt_list in qf._dt_list2.Rows)
                                                                                                {
                                                                                                    rowScriprIndex++;
                                                                                                    _item_batch_no_or_serie_no_series = drw_dt_list["serie_number"].ToString();
                                                                                                    int.TryParse(drw_dt_list["id"].ToString(), out inven_serie_no_tabel_id);
                                                                                                    if (inven_serie_no_tabel_id > 0 && _item_batch_no_or_serie_no_series != "")
                                                                                                    {
                                                                                                        DataRow _new_dr2 = _dt_nye_serier.NewRow();
                                                                                                        _new_dr2["Company"] = GlobalVar.ActiveId;
                                                                                                        _new_dr2["fak_line_id"] = _inven_seriel_no_batch_no_id_tmp;
                                                                                                        _new_dr2["serie_no"] = _item_batch_no_or_serie_no_series;
                                                                                                        _new_dr2["fak_table_id"] = _fktab;
                                                                                                        _new_dr2["inven_serie_no_id"] = inven_serie_no_tabel_id;
                                                                                                        _dt_nye_serier.Rows.Add(_new_dr2);
                                                                                                        _dt_nye_serier.AcceptChanges();

                                                                                                        int result_insert3 = ToolLib.DbFunctionsAll.DoInsert_WOC(_dt_nye_serier,
                                                                                                                                _dt_nye_serier.Rows.Count - 1, 1, true, db_other_con.cn);
                                                                                                        _item_serials_created = true;
                                                                                                        if (_item_serie_no_or_batch_no_list == "")
                                                                                                            _item_serie_no_or_batch_no_list = _item_batch_no_or_serie_no_series;
                                                                                                        else
                                                                                                            _item_serie_no_or_batch_no_list = _item_serie_no_or_batch_no_list + "|" + _item_batch_no_or_serie_no_series;

                                                                                                        if (rowScriprIndex >= 0)
                                                                                                        {
                                                                                                            decimal tmp_restqty = 0.00M;
                                                                                                            decimal tmp_salesqty = 0.00M;
                                                                                                            if (_dt_oppdated_from_inven_serie_no.Rows[rowScriprIndex]["rest_quantity"] != DBNull.Value)
                                                                                                                decimal.TryParse(_dt_oppdated_from_inven_serie_no.Rows[rowScriprIndex]["rest_quantity"].ToString(), out tmp_restqty);
                                                                                                            if (_dt_oppdated_from_inven_serie_no.Rows[rowScriprIndex]["sales_quantity"] != DBNull.Value)
                                                                                                                decimal.TryParse(_dt_oppdated_from_inven_serie_no.Rows[rowScriprIndex]["sales_quantity"].ToString(), out tmp_salesqty);

                                                                                                            // Each serial number is one unit, so it is set fully
                                                                                                            // sold (rest 0, sold 1) no matter what the previous
                                                                                                            // counters were.
                                                                                                            _dt_oppdated_from_inven_serie_no.Rows[rowScriprIndex]["rest_quantity"] = (0.00M);
                                                                                                            _dt_oppdated_from_inven_serie_no.Rows[rowScriprIndex]["sales_quantity"] = (1.00M);
                                                                                                            _dt_oppdated_from_inven_serie_no.AcceptChanges();

                                                                                                            // Writes the row at the same index in the copy,
                                                                                                            // matched on id, so each selected serial number is
                                                                                                            // updated in the inventory table once.
                                                                                                            result_insert = ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_oppdated_from_inven_serie_no,
                                                                                                                rowScriprIndex, 1, true, "id", db_other_con.cn);
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                            Cursor.Current = Cursors.Default;
                                                                                        }
                                                                                        // The selector is disposed after both OK and cancel,
                                                                                        // once its selection list has been read.
                                                                                        qf.Dispose();
                                                                                    }
                                                                                }
                                                                                else if (_dt_inven_seriel_no_serier_list.Rows.Count == 0)
                                                                                {
                                                                                    if (_item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Try_Serie_no_create_in_inven_first ||
                                                                                        _item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Try_Serie_no_create_in_inven_second)
                                                                                    {
                                                                                        decimal qty_to_create_tmp2 = CurrentWo_TmpLine.Antal;
                                                                                        GlobalVar.quantity_seriel_no_to_take = (int)Math.Round(qty_to_create_tmp2, MidpointRounding.ToEven);
                                                                                        // Quantity 0.4 rounds to 0, and 0 < 0.4, so one
                                                                                        // serial number is asked for.
                                                                                        if (GlobalVar.quantity_seriel_no_to_take < qty_to_create_tmp2)
                                                                                            GlobalVar.quantity_seriel_no_to_take += 1;

                                                                                        new_batch_serie_form = new batch_serie_number_create(inven_batch_or_seriel_no_type.new_serie_no_only,
                                                                                            1.00M,
                                                                                            _inven_seriel_no_batch_no_id_tmp,
                                                                                            _fktab,
                                                                                            Landaro.Utilities.inven_batch_or_seriel_no_from.kun_serie_numre_no_batch_seriel,
                                                                                            true,
                                                                                            _item_nr_no,
                                                                                            GlobalVar.quantity_seriel_no_to_take,
                                                                                            _item_batch_no_or_serie_no_batches);
                                                                                        // The create dialog starts from the empty list found
                                                                                        // above for this batch.
                                                                                        new_batch_serie_form._dt_batch_serie = _dt_inven_seriel_no_serier_list.Copy();
                                                                                        new_batch_serie_form.Text = "Angiv (" + GlobalVar.quantity_seriel_no_to_take + ") serie nummer(e)";
                                                                                        new_batch_serie_form.l_angiv_batch_or_serie.Text = "Tast serienummer og tryk gem knap (F3)";
                                                                                        new_batch_serie_form.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 100 tegn i serienummer)";

                                                                                        DialogResult dialog_result_serie = new_batch_serie_form.ShowDialog();

                                                                                        if (dialog_result_serie == DialogResult.OK)
                                                                                        {
                                                                                            //Insert serie
                                                                                            _dt_inven_seriel_no_serier_list.Rows.Clear();
                                                                                            _dt_inven_seriel_no_serier_list = new_batch_serie_form._dt_batch_serie.Copy();
                                                                                            new_batch_serie_form.Dispose();
                                                                                            if (GlobalVar.MasterInfo.MasterStatus)
                                                                                            {
                                                                                                MessageBoxLandaroUtil.Show("Tilbage", "Serienummer er oprettet = antal: " + _dt_inven_seriel_no_serier_list.Rows.Count);
                                                                                            }
                                                                                            if (_dt_inven_seriel_no_serier_list.Rows.Count > 0)
                                                                                            {
                                                                                                if (_dt_nye_serier.Rows.Count == 0)
                                                                                                {
                                                                                                    foreach (DataRow drw_ in _dt_inven_seriel_no_serier_list.Rows)
                                                                                                    {
                                                                                                        _item_batch_no_or_serie_no_series = drw_["serie_number"].ToString();
                                                                                                        int.TryParse(drw_["id"].ToString(), out inven_serie_no_tabel_id);
                                                                                                        if (inven_serie_no_tabel_id > 0 && _item_batch_no_or_serie_no_series != "")
                                                                                                        {
                                                                                                            DataRow _new_dr2 = _dt_nye_serier.NewRow();
                                                                                                            _new_dr2["Company"] = GlobalVar.ActiveId;
                                                                                                            _new_dr2["fak_line_id"] = _inven_seriel_no_batch_no_id_tmp;
                                                                                                            _new_dr2["serie_no"] = _item_batch_no_or_serie_no_series;
                                                                                                            _new_dr2["fak_table_id"] = _fktab;
                                                                                                            _new_dr2["inven_serie_no_id"] = inven_serie_no_tabel_id;
                                                                                                            _dt_nye_serier.Rows.Add(_new_dr2);
                                                                                                            _dt_nye_serier.AcceptChanges();
                                                                                                            int result_insert3 = ToolLib.DbFunctionsAll.DoInsert_WOC(_dt_nye_serier,
                                                                                                                _dt_nye_serier.Rows.Count - 1, 1, true, db_other_con.cn);
                                                                                                            _item_serials_created = true;
                                                                                                            if (_item_serie_no_or_batch_no_list == "")
                                                                                                                _item_serie_no_or_batch_no_list = _item_batch_no_or_serie_no_series;
                                                                                                            else
                                                                                                                _item_serie_no_or_batch_no_list = _item_serie_no_or_batch_no_list + "|" + _item_batch_no_or_serie_no_series;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                            new_batch_serie_form.Dispose();
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        else if (_item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Active ||
                                                                                 _item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Inactive)
                                                                        {
                                                                            // For the Active and Inactive serial codes no dialog
                                                                            // is shown. Existing serial numbers of the chosen
                                                                            // batch are linked automatically.
                                                                            DataTable _dt_inven_seriel_no_serier_list = new DataTable();
                                                                            _dt_inven_seriel_no_serier_list = DAL.db_batch_serie_func.get_inven_seriel_no_by_item_and_batch_no_from_sales(
                                                                                _item_nr_no, _item_batch_no_or_serie_no_batches, db_other_con.da);
                                                                            // With no serial numbers under the batch, nothing is
                                                                            // linked and the line gets the batch only.
                                                                            if (_dt_inven_seriel_no_serier_list.Rows.Count > 0)
                                                                            {
                                                                                // Counts down once for each linked serial number. A
                                                                                // fractional quantity such as 2.5 links three
                                                                                // numbers, because 2.5, 1.5 and 0.5 are all above 0
                                                                                // before each decrement.
                                                                                decimal qty_to_assign = CurrentWo_TmpLine.Antal;
                                                                                DataTable _dt_nye_serier = new DataTable();
                                                                                _dt_nye_serier = DAL.db_batch_serie_func.get_SalesLine_serie_TMP(
                                                                                    _inven_seriel_no_batch_no_id_tmp, db_other_con.da);
                                                                                // Serial numbers are assigned only if the line has
                                                                                // none yet and the quantity is positive.
                                                                                if (_dt_nye_serier.Rows.Count == 0 && qty_to_assign > 0.00M)
                                                                                {
                                                                                    DataTable _dt_oppdated_from_inven_serie_no = new DataTable();
                                                                                    _dt_oppdated_from_inven_serie_no = _dt_inven_seriel_no_serier_list.Copy();
                                                                                    int rowScriprIndex = -1;
                                                                                    // Walks the serial numbers in the order the lookup
                                                                                    // returned them, so the first valid ones in that
                                                                                    // order are taken.
                                                                                    foreach (DataRow drw_ in _dt_inven_seriel_no_serier_list.Rows)
                                                                                    {
                                                                                        rowScriprIndex++;
                                                                                        // One serial number is taken for each unit of
                                                                                        // quantity. With quantity 3 and five listed serial
                                                                                        // numbers, the first three valid ones are linked.
                                                                                        if (qty_to_assign <= 0.00M)
                                                                                            break;
                                                                                        _item_batch_no_or_serie_no_series = drw_["serie_number"].ToString();
                                                                                        int.TryParse(drw_["id"].ToString(), out inven_serie_no_tabel_id);
                                                                                        if (inven_serie_no_tabel_id > 0 && _item_batch_no_or_serie_no_series != "")
                                                                                        {
                                                                                            DataRow _new_dr2 = _dt_nye_serier.NewRow();
                                                                                            _new_dr2["Company"] = GlobalVar.ActiveId;
                                                                                            _new_dr2["fak_line_id"] = _inven_seriel_no_batch_no_id_tmp;
                                                                                            _new_dr2["serie_no"] = _item_batch_no_or_serie_no_series;
                                                                                            _new_dr2["fak_table_id"] = _fktab;
                                                                                            _new_dr2["inven_serie_no_id"] = inven_serie_no_tabel_id;
                                                                                            _dt_nye_serier.Rows.Add(_new_dr2);
                                                                                            _dt_nye_serier.AcceptChanges();
                                                                                            int result_insert3 = ToolLib.DbFunctionsAll.DoInsert_WOC(_dt_nye_serier,
                                                                                                _dt_nye_serier.Rows.Count - 1, 1, true, db_other_con.cn);
                                                                                            if (_item_serie_no_or_batch_no_list == "")
                                                                                                _item_serie_no_or_batch_no_list = _item_batch_no_or_serie_no_series;
                                                                                            else
                                                                                                _item_serie_no_or_batch_no_list = _item_serie_no_or_batch_no_list + "|" + _item_batch_no_or_serie_no_series;

                                                                                            // The same row index in the copy is marked as fully
                                                                                            // sold (rest 0, sold 1).
                                                                                            if (rowScriprIndex >= 0)
                                                                                            {
                                                                                                decimal tmp_restqty = 0.00M;
                                                                                                decimal tmp_salesqty = 0.00M;
                                                                                                if (_dt_oppdated_from_inven_serie_no.Rows[rowScriprIndex]["rest_quantity"] != DBNull.Value)
                                                                                                    decimal.TryParse(_dt_oppdated_from_inven_serie_no.Rows[rowScriprIndex]["rest_quantity"].ToString(), out tmp_restqty);
                                                                                                if (_dt_oppdated_from_inven_serie_no.Rows[rowScriprIndex]["sales_quantity"] != DBNull.Value)
                                                                                                    decimal.TryParse(_dt_oppdated_from_inven_serie_no.Rows[rowScriprIndex]["sales_quantity"].ToString(), out tmp_salesqty);

                                                                                                _dt_oppdated_from_inven_serie_no.Rows[rowScriprIndex]["rest_quantity"] = (0.00M);
                                                                                                _dt_oppdated_from_inven_serie_no.Rows[rowScriprIndex]["sales_quantity"] = (1.00M);
                                                                                                _dt_oppdated_from_inven_serie_no.AcceptChanges();

                                                                                                result_insert = ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_oppdated_from_inven_serie_no,
                                                                                                    rowScriprIndex, 1, true, "id", db_other_con.cn);
                                                                                            }
                                                                                            // Counts down only for rows that were actually
                                                                                            // linked. Skipped invalid rows do not use up
                                                                                            // quantity.
                                                                                            qty_to_assign--;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        // The batch and the joined serial numbers are
                                                                        // written to the line, and the grid handler is then
                                                                        // re-attached once.
                                                                        CurrentWo_TmpLine.batch_number = _item_batch_no_or_serie_no_batches;
                                                                        // The line gets the chosen batch. The serial text is
                                                                        // whatever was collected above, which is empty when
                                                                        // none were linked.
                                                                        CurrentWo_TmpLine.serial_number = _item_serie_no_or_batch_no_list;
                                                                        grid_lines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                        grid_lines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                    }
                                                                }
                                                                else
                                                                    new_batch_serie_form.Dispose();
                                                            }
                                                            else if (dialog_result_batch != DialogResult.OK)
                                                            {
                                                                new_batch_serie_form.Dispose();
                                                            }
                                                        }
                                                    }
                                                    ///////////slut anv//////////////
                                                }

                                                // Serial numbers without batch. The item's batch
                                                // code is Active or Inactive, but its serial code
                                                // asks to create serial numbers, so they are chosen
                                                // or created with no batch.
                                                if ((_item_batch_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Inactive ||
                                                    _item_batch_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Active)
                                                    &&
                                                      (_item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Try_Serie_no_create_in_inven_first ||
                                                       _item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Try_Serie_no_create_in_inven_second)
                                                    )
                                                {
                                                    // Diagnostic message shown only when MasterStatus is
                                                    // set.
                                                    if (GlobalVar.MasterInfo.MasterStatus)
                                                        MessageBoxLandaroUtil.Show("Information!", "Serienummer only!!!!");
                                                    DataTable _dt_related_inven_seriel_no_list = new DataTable();
                                                    // The serial numbers already linked to this line.
                                                    // Its schema is reused for the new link rows.
                                                    _dt_related_inven_seriel_no_list = DAL.db_batch_serie_func.get_SalesLine_serie_TMP(
                                                                    _inven_seriel_no_batch_no_id_tmp, db_other_con.da);
                                                    // Nothing happens if the line already has serial
                                                    // numbers linked.
                                                    if (_dt_related_inven_seriel_no_list.Rows.Count == 0)
                                                    {
                                                        // Shared by the selector path and the create path
                                                        // below to hold each serial number's record id.
                                                        int inven_serie_no_tabel_id = 0;
                                                        DataTable _dt_inven_seriel_no_serier_list = new DataTable();
                                                        // The empty batch argument asks for serial numbers
                                                        // of this item that are stored without a batch.
                                                        _dt_inven_seriel_no_serier_list = DAL.db_batch_serie_func.get_inven_seriel_no_by_item_and_batch_no_from_sales(
                                                           _item_nr_no, "", db_other_con.da);
                                                        if (_dt_inven_seriel_no_serier_list.Rows.Count > 0)
                                                        {
                                                            decimal qty_to_create_tmp2 = CurrentWo_TmpLine.Antal;
                                                            GlobalVar.quantity_seriel_no_to_take = (int)Math.Round(qty_to_create_tmp2, MidpointRounding.ToEven);
                                                            if (GlobalVar.quantity_seriel_no_to_take < qty_to_create_tmp2)
                                                                GlobalVar.quantity_seriel_no_to_take += 1;

                                                            // Only a positive rounded-up quantity opens the
                                                            // selector.
                                                            if (GlobalVar.quantity_seriel_no_to_take > 0)
                                                            {
                                                                DataTable _dt_inven_seriel_no_batch_no_item_select = new DataTable();
                                                                _dt_inven_seriel_no_batch_no_item_select = _dt_inven_seriel_no_serier_list.Copy();
                                                                _dt_inven_seriel_no_batch_no_item_select.Clear();

                                                                QueryForm_2 qf = new QueryForm_2("serie_number", true, true);
                                                                qf.ultraLabel2.Text = "Dobbeltklik eller tryk enter på det ønsket valg fra listen. ( Vælg ( "
                                                                    + GlobalVar.quantity_seriel_no_to_take + " ) serienumre )";
                                                                qf._dt_list1 = _dt_inven_seriel_no_serier_list;
                                                                qf._dt_list2 = _dt_inven_seriel_no_batch_no_item_select;
                                                                qf.lbl_list1.Text = "Tilgængelige serienumre";
                                                                qf.lbl_list2.Text = "Valgte serienumre";
                                                                DialogResult dialog_result_batch_query2 = qf.ShowDialog();
                                                                if (dialog_result_batch_query2 == DialogResult.OK)
                                                                {
                                                                    // Declared inside the OK branch, so a cancelled
                                                                    // selector leaves the line's batch and serial fields
                                                                    // untouched.
                                                                    bool _item_serials_created = false;
                                                                    string _item_serie_no_or_batch_no_list = "";
                                                                    Cursor.Current = Cursors.WaitCursor;
                                                                    int rowIndex_number_of_records_selected = qf._dt_list2.Rows.Count;
                                                                    //if ok so proceed
                                                                    if (GlobalVar.MasterInfo.MasterStatus)
                                                                    {
                                                                        MessageBoxLandaroUtil.Show("Tilbage!", "Antal serienumre valgt: "
                                                                        + qf._dt_list2.Rows.Count);
                                                                    }
                                                                    // Each selected serial number is linked to the line
                                                                    // and marked as fully sold.
                                                                    if (rowIndex_number_of_records_selected > 0)
                                                                    {
                                                                        DataTable _dt_oppdated_from_inven_serie_no = new DataTable();
                                                                        _dt_oppdated_from_inven_serie_no = qf._dt_list2.Copy();
                                                                        int rowScriprIndex = -1;
                                                                        foreach (DataRow drw_dt_list in qf._dt_list2.Rows)
                                                                        {
                                                                            rowScriprIndex++;
                                                                            _item_batch_no_or_serie_no_series = drw_dt_list["serie_number"].ToString();
                                                                            int.TryParse(drw_dt_list["id"].ToString(), out inven_serie_no_tabel_id);
                                                                            if (inven_serie_no_tabel_id > 0 && _item_batch_no_or_serie_no_series != "")
                                                                            {
                                                                                // Link rows are built from the schema of the line's
                                                                                // existing serial link table, fetched at the start
                                                                                // of this path.
                                                                                DataRow _new_dr2 = _dt_related_inven_seriel_no_list.NewRow();
                                                                                _new_dr2["Company"] = GlobalVar.ActiveId;
                                                                                _new_dr2["fak_line_id"] = _inven_seriel_no_batch_no_id_tmp;
                                                                                _new_dr2["serie_no"] = _item_batch_no_or_serie_no_series;
                                                                                _new_dr2["fak_table_id"] = _fktab;
                                                                                _new_dr2["inven_serie_no_id"] = inven_serie_no_tabel_id;
                                                                                _dt_related_inven_seriel_no_list.Rows.Add(_new_dr2);
                                                                                _dt_related_inven_seriel_no_list.AcceptChanges();
                                                                                int result_insert3 = ToolLib.DbFunctionsAll.DoInsert_WOC(_dt_related_inven_seriel_no_list,
                                                                                                        _dt_related_inven_seriel_no_list.Rows.Count - 1, 1, true, db_other_con.cn);
                                                                                _item_serials_created = true;
                                                                                if (_item_serie_no_or_batch_no_list == "")
                                                                                    _item_serie_no_or_batch_no_list = _item_batch_no_or_serie_no_series;
                                                                                else
                                                                                    _item_serie_no_or_batch_no_list = _item_serie_no_or_batch_no_list + "|" + _item_batch_no_or_serie_no_series;

                                                                                if (rowScriprIndex >= 0)
                                                                                {
                                                                                    decimal tmp_restqty = 0.00M;
                                                                                    decimal tmp_salesqty = 0.00M;
                                                                                    if (_dt_oppdated_from_inven_serie_no.Rows[rowScriprIndex]["rest_quantity"] != DBNull.Value)
                                                                                        decimal.TryParse(_dt_oppdated_from_inven_serie_no.Rows[rowScriprIndex]["rest_quantity"].ToString(), out tmp_restqty);
                                                                                    if (_dt_oppdated_from_inven_serie_no.Rows[rowScriprIndex]["sales_quantity"] != DBNull.Value)
                                                                                        decimal.TryParse(_dt_oppdated_from_inven_serie_no.Rows[rowScriprIndex]["sales_quantity"].ToString(), out tmp_salesqty);

                                                                                    _dt_oppdated_from_inven_serie_no.Rows[rowScriprIndex]["rest_quantity"] = (0.00M);
                                                                                    _dt_oppdated_from_inven_serie_no.Rows[rowScriprIndex]["sales_quantity"] = (1.00M);
                                                                                    _dt_oppdated_from_inven_serie_no.AcceptChanges();

                                                                                    result_insert3 = ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_oppdated_from_inven_serie_no,
                                                                                        rowScriprIndex, 1, true, "id", db_other_con.cn);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    Cursor.Current = Cursors.Default;

                                                                    // _item_batch_no_or_serie_no_batches is still empty
                                                                    // on this path, so the line ends up with serial
                                                                    // numbers only.
                                                                    CurrentWo_TmpLine.batch_number = _item_batch_no_or_serie_no_batches;
                                                                    CurrentWo_TmpLine.serial_number = _item_serie_no_or_batch_no_list;
                                                                    grid_lines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                    grid_lines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                }
                                                                qf.Dispose();
                                                            }
                                                        }
                                                        else if (_dt_inven_seriel_no_serier_list.Rows.Count == 0)
                                                        {
                                                            // Worked out before the create dialog opens. The
                                                            // dialog receives the count and shows it in its
                                                            // title.
                                                            decimal qty_to_create_tmp2 = CurrentWo_TmpLine.Antal;
                                                            GlobalVar.quantity_seriel_no_to_take = (int)Math.Round(qty_to_create_tmp2, MidpointRounding.ToEven);
                                                            if (GlobalVar.quantity_seriel_no_to_take < qty_to_create_tmp2)
                                                                GlobalVar.quantity_seriel_no_to_take += 1;

                                                            if (_dt_related_inven_seriel_no_list.Rows.Count == 0)
                                                            {
                                                                if (_dt_inven_seriel_no_serier_list.Rows.Count == 0)
                                                                {
                                                                    //make new
                                                                    batch_serie_number_create new_batch_serie_form =
                                                                    new batch_serie_number_create(inven_batch_or_seriel_no_type.new_serie_no_only,
                                                                    1.00M,
                                                                    _inven_seriel_no_batch_no_id_tmp,
                                                                    _fktab,
                                                                    Landaro.Utilities.inven_batch_or_seriel_no_from.kun_serie_numre_no_batch_seriel,
                                                                    true,
                                                                    _item_nr_no,
                                                                    GlobalVar.quantity_seriel_no_to_take,
                                                                    "");
                                                                    new_batch_serie_form._dt_batch_serie = _dt_inven_seriel_no_serier_list.Copy();
                                                                    new_batch_serie_form.Text = "Angiv (" + GlobalVar.quantity_seriel_no_to_take + ") serie nummer(e)";
                                                                    new_batch_serie_form.l_angiv_batch_or_serie.Text = "Tast serienummer og tryk gem knap (F3)";
                                                                    new_batch_serie_form.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 100 tegn i serienummer)";

                                                                    DialogResult dialog_result_serie = new_batch_serie_form.ShowDialog();
                                                                    bool _item_serials_created = false;
                                                                    if (dialog_result_serie == DialogResult.OK)
                                                                    {
                                                                        //Insert serie
                                                                        _dt_inven_seriel_no_serier_list.Rows.Clear();
                                                                        _dt_inven_seriel_no_serier_list = new_batch_serie_form._dt_batch_serie.Copy();
                                                                        new_batch_serie_form.Dispose();
                                                                        if (GlobalVar.MasterInfo.MasterStatus)
                                                                        {
                                                                            MessageBoxLandaroUtil.Show("Tilbage", "Serienummer er oprettet = antal: " + _dt_inven_seriel_no_serier_list.Rows.Count);
                                                                        }
                                                                        // Starts empty for each create dialog, so the line's
                                                                        // serial_number holds only the numbers created this
                                                                        // time.
                                                                        string _item_serie_no_or_batch_no_list = "";
                                                                        if (_dt_inven_seriel_no_serier_list.Rows.Count > 0)
                                                                        {
                                                                            if (_dt_related_inven_seriel_no_list.Rows.Count == 0)
                                                                            {
                                                                                foreach (DataRow drw_ in _dt_inven_seriel_no_serier_list.Rows)
                                                                                {
                                                                                    _item_batch_no_or_serie_no_series = drw_["serie_number"].ToString();
                                                                                    int.TryParse(drw_["id"].ToString(), out inven_serie_no_tabel_id);
                                                                                    if (inven_serie_no_tabel_id > 0 && _item_batch_no_or_serie_no_series != "")
                                                                                    {
                                                                                        DataRow _new_dr2 = _dt_related_inven_seriel_no_list.NewRow();
                                                                                        _new_dr2["Company"] = GlobalVar.ActiveId;
                                                                                        _new_dr2["fak_line_id"] = _inven_seriel_no_batch_no_id_tmp;
                                                                                        _new_dr2["serie_no"] = _item_batch_no_or_serie_no_series;
                                                                                        _new_dr2["fak_table_id"] = _fktab;
                                                                                        _new_dr2["inven_serie_no_id"] = inven_serie_no_tabel_id;
                                                                                        _dt_related_inven_seriel_no_list.Rows.Add(_new_dr2);
                                                                                        _dt_related_inven_seriel_no_list.AcceptChanges();
                                                                                        int result_insert3 = ToolLib.DbFunctionsAll.DoInsert_WOC(_dt_related_inven_seriel_no_list,
                                                                                                                   _dt_related_inven_seriel_no_list.Rows.Count - 1, 1, true, db_other_con.cn);
                                                                                        _item_serials_created = true;
                                                                                        if (_item_serie_no_or_batch_no_list == "")
                                                                                            _item_serie_no_or_batch_no_list = _item_batch_no_or_serie_no_series;
                                                                                        else
                                                                                            _item_serie_no_or_batch_no_list = _item_serie_no_or_batch_no_list + "|" + _item_batch_no_or_serie_no_series;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        // The line gets the created serial numbers joined
                                                                        // with '|'. The list stays empty if the dialog
                                                                        // returned no rows.
                                                                        CurrentWo_TmpLine.batch_number = _item_batch_no_or_serie_no_batches;
                                                                        CurrentWo_TmpLine.serial_number = _item_serie_no_or_batch_no_list;
                                                                        grid_lines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                        grid_lines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                    }
                                                                    else
                                                                    {
                                                                        // A cancelled create dialog changes nothing on the
                                                                        // line. Only the form is disposed.
                                                                        new_batch_serie_form.Dispose();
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
                        }
                    }
                    // Reached after the tracking code for each new line, whether or not tracking
                    // ran. The second save further down writes any batch and serial fields that
                    // were set.
                    error_step = "error_step: 10.5";
                }
                else if (modified.Count != 0 && added.Count == 0)
                {
                    // Entries of any entity type count, so a modified header alone also sends
                    // CurrentWo_TmpLine through this branch.
                    error_step = "error_step: 10.6";
                    _fakturaLineTypes_current_u = 0;
                    // The line type is read from the entity again, as in the added branch, so this
                    // branch does not depend on the grid block having run.
                    int.TryParse(Convert.ToString(CurrentWo_TmpLine.LinieType), out _fakturaLineTypes_current_u);
                    _fakturaLineTypes_current = (FakturaLineTypes)_fakturaLineTypes_current_u;

                    // Always gives the FakturaLineTypes value 0, because
                    // _fakturaLineTypes_orginal_u is never assigned.
                    _fakturaLineTypes_orginal = (FakturaLineTypes)_fakturaLineTypes_orginal_u;
                    // Reset first, so a missing or unparseable identification_id gives 0. The
                    // transaction lookup below then uses 0 as its key.
                    _identification_id = 0;
                    // The saved link to the line's stock transactions. Zero means the line has
                    // none.
                    long.TryParse(Convert.ToString(CurrentWo_TmpLine.identification_id), out _identification_id);
                    error_step = "error_step: 10.7";
                    // This tests the form field, which now holds the value just parsed from the
                    // entity.
                    if (_fakturaLineTypes_current == FakturaLineTypes.Item)
                    {
                        error_step = "error_step: 10.8";
                        _item_no_in = "";
                        _item_no_in = CurrentWo_TmpLine.VareNr;
                        // A new connection is opened for each update and disposed when the booking
                        // call returns.
                        using (DAL.db_conn dbCon = new DAL.db_conn(this.Name))
                        {
                            //get inven_transact with identification_id
                            dt_inven_transact = new DataTable();
                            // Loads the current transactions of this line, so the booking call can
                            // change them in place instead of adding new ones.
                            dt_inven_transact = DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(
                               dbCon.da, _identification_id);
                            // The returned id may differ from the one passed in. It is written
                            // back to the line below.
                            if (BusinessLogic.BookingFuncs.inven_transactions_from_order_lines_list(
                                    CurrentWo_TmpLine, dt_inven_transact, this_order_processing,
                                    ref _identification_id, org_wo_line_product, org_wo_line_location,
                                    dbCon.da, dbCon.cn))
                            {
                                //line updated OK
                            }
                        }
                        error_step = "error_step: 10.9";
                    }
                    else if (_fakturaLineTypes_current != FakturaLineTypes.Item && _fakturaLineTypes_orginal == FakturaLineTypes.Item)
                    {
                        // Reached when the line's current type is not Item while the stored
                        // original type is Item.
                        error_step = "error_step: 10.10";
                        // Without a linked id there is nothing to delete. The line simply keeps id
                        // 0.
                        if (_identification_id > 0)
                        {
                            _item_no_in = "";
                            _item_no_in = CurrentWo_TmpLine.VareNr;
                            using (DAL.db_conn dbCon = new DAL.db_conn(this.Name))
                            {
                                //get inven_transact
                                dt_inven_transact = new DataTable();
                                // Deletes by identification id. The item's stock total is then
                                // recalculated from the remaining transactions.
                                dt_inven_transact = Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(
                                    _identification_id, dbCon.da);
                                // Runs right after the delete, so the item's stock total no longer
                                // counts this line.
                                Landaro.Functions.module_functions.update_invensum_from_inven_transactions_one_product(_item_no_in, dbCon.da, false);
                            }
                            // The line is unlinked so that a later edit does not look for the
                            // deleted transactions.
                            _identification_id = 0;
                        }
                        error_step = "error_step: 10.11";
                    }
                    // Written back in every case of this branch: the booked id for item lines, 0
                    // after a delete, or the parsed id unchanged for other lines.
                    CurrentWo_TmpLine.identification_id = _identification_id;
                    // line_action is reset once the line's stock state has been handled.
                    CurrentWo_TmpLine.line_action = 0;
                }

                // Step 11 covers the save shared by all paths. For the modified branch, and when
                // neither list has entries, this is the only save in the method.
                error_step = "error_step: 11";
                // Runs for every branch. For a new line this is the second save, which stores the
                // batch and serial fields set after the first save.
                this.WorkOrdersContext.SaveChanges();
                error_step = "error_step: 12";
                // Defaults to 0 and is replaced only for assembled products.
                assemble_product_salesprice_method method = 0;
                method = 0;
                error_step = "error_step: 13";
                // Throws on a null Varetype. The outer catch then logs step 13, and the totals are
                // not recalculated.
                int varetype_s_a = int.Parse(Convert.ToString(CurrentWo_TmpLine.Varetype));
                // Only assembled products (Samlevare) are expanded. Every other product type goes
                // straight on to the header totals.
                if (varetype_s_a == (int)SProdukttype.Samlevare)
                {

                    // The pricing method for assembled products comes from the inventory settings
                    // and is cast to the enum.
                    method = (assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;
                    // The row-update handler is detached while GetSamleVare works, because it
                    // changes grid rows and would otherwise run this method again for each of
                    // them. If GetSamleVare throws, the handler stays detached.
                    grid_lines.AfterRowUpdate -= new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_lines_AfterRowUpdate);
                    // GetSamleVare receives the line entity itself, the footer discount and the
                    // customer read from the header. The discount and customer are 0 or empty when
                    // no rows were active.
                    GetSamleVare(CurrentWo_TmpLine.VareNr, CurrentWo_TmpLine, method, _pct_disc_start,
                                                sellToCustomerNo, sellToCustomerName);
                    grid_lines.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_lines_AfterRowUpdate);
                }
                error_step = "error_step: 14";
                // The header totals are recalculated last, after every line change and every
                // assembled-product expansion has been saved.
                Calc_and_upd_header_total("grid_lines_AfterRowUpdate");
                // Reached only when no step above threw. This last marker is set after the header
                // totals are done.
                error_step = "error_step: 15";
            }
            catch (Exception exception)
            {
                // Every failure in the method ends here. It is logged together with the last
                // error_step and not shown to the user, so the edit may be only partly applied.
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "work_order_2021.cs this.grid_lines_AfterRowUpdate (#FULL)", exception, get_error_detail(error_step));
            }
        }

        #endregion
    }
}
