/*
 * Handles the grid's after-row-update event for a work-order line and keeps the line entity, its
 * stock transactions and its batch or serial numbers in step with the edit. Customer, discount and
 * line type are read from the active rows of Grid_list and GridLines, and cost and audit fields go
 * onto the CurrentWo_TmpLine entity. Control then branches on the WorkOrdersContext change
 * tracker. When Added entries exist, stock transactions are created, the context is saved to give
 * the line an Id, and a modal dialog may collect batch or serial numbers that are written inside
 * one SQL transaction. When only Modified entries exist, stock transactions are rebuilt, or
 * deleted when the line stops being a stock line. Both paths end with a save, an optional
 * GetSamleVare expansion with the handler detached, and a header total recalculation, while one
 * outer catch logs the last error_step.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.inven_class;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EntityState = System.Data.Entity.EntityState;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        #region private Grid_list_InitializeLayout()

        /// <summary>
        /// Runs after a work-order line has been edited in the grid. It updates cost and audit
        /// fields, posts the line's stock transactions, lets the user pick batch or serial numbers,
        /// saves the order, expands assembled items and refreshes the totals.
        /// </summary>
        private async void GridLines_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // error_step records the last step reached so the log shows where a failure happened.
            // The numbers are only labels and do not need to be consecutive.
            string error_step = "error_step: 1";
            try
            {
                // Stays 0 unless the Modified branch reads the tracked original LinieType. It
                // feeds _fakturaLineTypes_orginal, which decides whether stock transactions are
                // removed.
                int _LinieType_orginal = 0;
                // Filled twice: first from the grid cell for the current line type, then again
                // from the entity inside each tracker branch.
                int _LinieType = 0;
                // Raw stock code parsed from the line entity in the Added branch, then cast to
                // Lagerkoder to choose batch or serial handling.
                int _LagerKode = 0;
                // The discount is passed unchanged to GetSamleVare at the end. It stays 0 when the
                // order row or the line row is not active.
                decimal _input_rabat = 0.00m;
                string varenr_curr = "";
                // Starts at 0 and is passed by ref to the stock transaction call, which can
                // replace it. It is always written back to the line's identification_id.
                long _identification_id = 0;
                // Customer number and name are read from the order grid and used only as arguments
                // to GetSamleVare.
                string FakKundeNr = "";
                string FakKundeNavn = "";
                decimal _valuta_kurs = 0.00m;
                string _valuta_str = "";

                error_step = "error_step: 2";
                error_step = "error_step: 3";

                // The cast passes a null ActiveRow straight through, so the null check below
                // covers the case where nothing is selected in the order list.
                UltraGridRow activeGridRow_list = (UltraGridRow)this.Grid_list.ActiveRow;
                // Line values come from the grid's active row, not from e.Row. When the two
                // differ, the active row is the one that is read.
                UltraGridRow activeGridRow_Line = (UltraGridRow)this.GridLines.ActiveRow;
                error_step = "error_step: 4";
                // Customer, currency and discount are read only when both grids have an active
                // row. Otherwise they keep their empty or zero defaults, and those defaults are
                // passed to GetSamleVare.
                if (activeGridRow_list != null && activeGridRow_Line != null)
                {
                    // Convert.ToString gives an empty string for both null and DBNull, so a
                    // missing customer becomes "" and never throws here.
                    FakKundeNr = Convert.ToString(activeGridRow_list.Cells["FakKundeNr"].Value);
                    FakKundeNavn = Convert.ToString(activeGridRow_list.Cells["FakKundeNavn"].Value);
                    // TryParse leaves 0 when the rate is empty or cannot be parsed, and the same
                    // holds for the discount below. Neither ever throws.
                    decimal.TryParse(Convert.ToString(activeGridRow_list.Cells["Kurs"].Value), out _valuta_kurs);
                    // The currency code is read as text straight from the Valuta cell. Null and
                    // DBNull both become an empty string.
                    _valuta_str = Convert.ToString(activeGridRow_list.Cells["Valuta"].Value);

                    error_step = "error_step: 5";
                    // TryParse follows the current culture. Under a culture whose decimal
                    // separator is a comma, the text "12,5" gives 12.5, and text that cannot be
                    // parsed gives 0.
                    decimal.TryParse(this.tbBundRabatPct.Text, out _input_rabat);

                    error_step = "error_step: 5.1";
                    _LinieType = 0;
                    error_step = "error_step: 5.11";
                    // A missing or unparsable line type leaves 0. That value is cast and stored as
                    // the current line type.
                    if (activeGridRow_Line.Cells["LinieType"] != null)
                    {
                        error_step = "error_step: 5.12";
                        // Value can be DBNull for a new row. Convert.ToString then gives an empty
                        // string, TryParse fails, and _LinieType stays 0.
                        var _LinieType_temp = activeGridRow_Line.Cells["LinieType"].Value;
                        error_step = "error_step: 5.13";
                        int.TryParse(Convert.ToString(_LinieType_temp), out _LinieType);
                    }

                    error_step = "error_step: 5.2";
                    // The Modified branch compares against this value, so it must be set before
                    // that branch runs.
                    this._fakturaLineTypes_current = (SalesLineTypes)_LinieType;

                    error_step = "error_step: 6";
                    String varenr = Convert.ToString(activeGridRow_Line.Cells["VareNr"].Value);

                    error_step = "error_step: 7";
                    // hvis produktopsætning skal opdateres og det er en stykliste
                    try
                    {
                        // int.Parse throws if Varetype is null or not a number. That is why this
                        // block has its own try/catch: a failure here is logged without stopping
                        // the save and stock posting below.
                        if (int.Parse(Convert.ToString(this.CurrentWo_TmpLine.Varetype)) == (int)ProductType.Stykliste &&
                            (decimal)this.GridLines.ActiveRow.Cells["VareKøbsPris"].Value == 0.00m)
                        {
                            // The cost of a parts list is recalculated only when the line's
                            // purchase price is exactly 0 and the setting allows it. A price the
                            // user entered by hand is never overwritten.
                            if (generally_settings.auto_recalc_stykliste)
                            {
                                // Holds the recalculated parts-list cost. It stays 0 unless the
                                // calculation returns something.
                                decimal _kostPris_product_liste = 0.00m;

                                // The cost is worked out from the entity's VareNr, while the
                                // zero-price test above reads the grid cell VareKøbsPris. The
                                // result goes onto the entity only.
                                _kostPris_product_liste = GlobalFunctionsFunc.CalculateKostPrisStykliste(this.CurrentWo_TmpLine.VareNr);

                                // The price is written to the line only when the result is
                                // positive. A result of zero or less leaves the line at 0 and
                                // warns that the parts list should be checked.
                                if (_kostPris_product_liste > 0.00m)
                                {
                                    // The new cost is set on the tracked entity only. It reaches
                                    // the database with the next SaveWorkOrderContext call further
                                    // down.
                                    this.CurrentWo_TmpLine.VareKøbsPris = _kostPris_product_liste;
                                    // "#,##0.00" follows the current culture. A cost of 1234.5
                                    // shows as 1,234.50 with invariant separators and as 1.234,50
                                    // under a culture that uses a comma for decimals.
                                    MessageBoxLandaro_popup.Show(this.DesktopAlert_header, "Kostpris",
                                        "Kostpris er beregnet og linje opdateret til: " + _kostPris_product_liste.ToString("#,##0.00"),
                                        "Arbejdsordre", "Arbejdsordre", new Size(300, 200));

                                }
                                else
                                {
                                    // Shown when the calculated cost is zero or negative. The text
                                    // names the item number so the user can find the parts list to
                                    // check.
                                    MessageBoxLandaro_popup.Show(this.DesktopAlert_header, "Kostpris",
                                        "Kostpris er beregnet og beregning viser " + _kostPris_product_liste.ToString("#,##0.00") +
                                        "\n\nHandling:\nStykliste på varenummer " + this.CurrentWo_TmpLine.VareNr + " bør tjekkes, før fakturering!",
                                        "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
                                }
                            }
                            else
                            {
                                // Shown when auto_recalc_stykliste is off. It tells the user the
                                // line is being posted without a cost price.
                                MessageBoxLandaro_popup.Show(this.DesktopAlert_header, "Uden kostpris",
                                    "Du har valgt at linjen kan bogføres uden kostpris!",
                                    "", "Arbejdsordre", new Size(300, 200));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure in the cost calculation is logged and the method carries on.
                        // The line can still be saved without a cost price.
                        string typeCatch = "TryCatch";
                        // DateTime.Now.ToString() depends on the culture. After the replacements a
                        // time part such as 14:07:09 becomes 140709, and the space between date
                        // and time becomes an underscore.
                        var dt_error = DateTime.Now;
                        // The timestamp is turned into a file-safe label by removing "/", " " and
                        // ":".
                        Log_files.Error_log_email(typeCatch, dt_error.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "Work_order_2024.cs this.GridLines_AfterRowUpdate (#Stykliste)", ex, "");
                    }

                    // These audit fields are set only when both grids had an active row. Otherwise
                    // the saves below store the line without updating m_date and m_by.
                    error_step = "error_step: 8";
                    // Set the modified date and user before any save in this method, so both
                    // branches store them.
                    this.CurrentWo_TmpLine.m_date = DateTime.Now;
                    // The user id comes from the global session value GlobalVar._CurrentUserId.
                    this.CurrentWo_TmpLine.m_by = GlobalVar._CurrentUserId;

                    error_step = "error_step: 9";

                    error_step = "error_step: 10";
                }

                // Collects the entries the context tracks as Added. The first branch below runs
                // when the edited line is still unsaved, so its stock transactions are created
                // before the first save.
                var deletedEntries = this.WorkOrdersContext.ChangeTracker.Entries()
                    .Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Added).ToList();

                // Collects the entries tracked as Modified. These are used only when nothing is
                // Added, so a new line never also goes through the update path.
                var modifiedEntries = this.WorkOrdersContext.ChangeTracker.Entries()
                    .Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Modified).ToList();

                // Entries() covers the whole context, not only this line. An Added header or any
                // other added entity also sends control into this branch.
                if (deletedEntries.Count != 0)
                {
                    error_step = "error_step: 10.1";
                    // These hold the batch and serial text that is passed to the dialog and later
                    // written to the line. They start empty.
                    string batch_no_tmp = "";
                    string serie_no_tmp = "";

                    // Read the line type from the entity rather than the grid. This is the value
                    // that decides whether stock transactions are posted.
                    _LinieType = 0;
                    // The Added branch reads the type from the entity, so it overrides whatever
                    // the grid cell gave at the top of the method.
                    int.TryParse(Convert.ToString(this.CurrentWo_TmpLine.LinieType), out _LinieType);
                    this._fakturaLineTypes_current = default(SalesLineTypes);
                    this._fakturaLineTypes_current = (SalesLineTypes)_LinieType;

                    // The stock code defaults to 0 when LagerKode is null or cannot be parsed.
                    _LagerKode = 0;
                    int.TryParse(Convert.ToString(this.CurrentWo_TmpLine.LagerKode), out _LagerKode);
                    // The stock code is read from the line and defaults to 0 when it cannot be
                    // parsed. Ex and Standard then decide below whether batch or serial numbers
                    // are picked.
                    Lagerkoder _LagerKode_current = Lagerkoder.Intet;
                    // An integer that matches no Lagerkoder member is still cast. It then matches
                    // neither Ex nor Standard, and the switch below does nothing.
                    _LagerKode_current = (Lagerkoder)_LagerKode;

                    error_step = "error_step: 10.2";
                    // Only stock-item lines get inventory transactions. Other line types skip
                    // straight to the save.
                    if (this._fakturaLineTypes_current == SalesLineTypes.LagerVarer)
                    {
                        // The connection is disposed when this block ends, before
                        // SaveWorkOrderContext runs. The stock transactions are therefore written
                        // through their own connection and not through the entity context.
                        using (db_conn con = new db_conn(this.Name))
                        {
                            this.dt_inven_transact = new DataTable();
                            // Here _identification_id is still 0, so this lookup finds no earlier
                            // transactions for a new line. The call below creates them and returns
                            // the new id through ref.
                            this.dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(con.da, _identification_id);

                            // OpgStatus is parsed into i_openOrClosed, which is 0 when the status
                            // is null or not numeric, and is passed on as the order's open or
                            // closed state.
                            int.TryParse(Convert.ToString(this.CurrentWo_TmpHeader.OpgStatus), out int i_openOrClosed);

                            // Receives the header, the line, the lookup table,
                            // this_order_processing, a null argument, the status, the id by ref,
                            // the org_wo_line_product and org_wo_line_location fields, and the
                            // connection's adapter and connection.
                            InventoryFunctions.inven_transactions_from_order_lines_list(this.CurrentWo_TmpHeader, this.CurrentWo_TmpLine,
                                this.dt_inven_transact, this.this_order_processing, null, i_openOrClosed, ref _identification_id, this.org_wo_line_product, this.org_wo_line_location, con.da, con.cn);
                        }

                        // Store the id on the line before SaveWorkOrderContext runs, so the saved
                        // line points at its stock transactions.
                        this.CurrentWo_TmpLine.identification_id = _identification_id;
                    }

                    error_step = "error_step: 10.3";
                    // The line has to be saved first so it gets a database Id. The batch and
                    // serial step below requires Id > 0 and builds its key from that Id.
                    this.SaveWorkOrderContext();

                    error_step = "error_step: 10.4";
                    // Hvis batch eller serie nr styring på
                    if (LicenseUtils.BatchSerie && this.CurrentWo_TmpLine.Id > 0 && this.CurrentWo_TmpLine.VareNr != "")
                    {
                        // A second connection serves the batch and serial work. Its adapter is
                        // used for the temporary-row delete and its connection for the lock
                        // removal and the in-stock date update.
                        using (db_conn con = new db_conn(this.Name))
                        {
                            // .Value throws if Varetype is null. The exception is caught by the
                            // outer handler, which ends this run.
                            short _varetype = this.CurrentWo_TmpLine.Varetype.Value;

                            // The line type is checked again inside the batch block, so non-stock
                            // lines with a saved Id still skip the dialog.
                            if (this._fakturaLineTypes_current == SalesLineTypes.LagerVarer)
                            {
                                // Batch and serial picking applies only to the Ex and Standard
                                // stock codes. Any other code falls through and nothing is picked.
                                switch (_LagerKode_current)
                                {
                                    case Lagerkoder.Ex:
                                    case Lagerkoder.Standard:
                                        {
                                            // A copy of the item number taken after the save. The
                                            // empty check below uses this copy.
                                            string varenr_trans = this.CurrentWo_TmpLine.VareNr;
                                            // opLines_mps_id ends up holding the saved line's Id.
                                            // It is handed to the dialog and used in the
                                            // temporary-row key.
                                            int opLines_mps_id = 0; int hoved_fakt_nr = 0;

                                            #region trans_akt

                                            hoved_fakt_nr = this.CurrentWo_TmpHeader.Id;
                                            if (this.CurrentWo_TmpLine.Id == 0)
                                            {
                                                opLines_mps_id = this.CurrentWo_TmpLine.Id;
                                                this.CurrentWo_TmpLine.identification_id = _identification_id;
                                                this.CurrentWo_TmpLine.line_action = 0;
                                            }
                                            else if (this.CurrentWo_TmpLine.Id != 0)
                                            {
                                                // Because the outer condition already requires Id >
                                                // 0, opLines_mps_id receives the database Id
                                                // assigned by the save above.
                                                opLines_mps_id = this.CurrentWo_TmpLine.Id;
                                            }

                                            #endregion

                                            // An empty item number skips the whole batch and
                                            // serial step without any message.
                                            if (varenr_trans != "")
                                            {
                                                // The licence flag is checked again here. When it is
                                                // false, the licence message in the else branch is
                                                // shown instead of the dialog.
                                                if (LicenseUtils.BatchSerie)
                                                {
                                                    // CurrentWo_TmpLines must exist as well as the
                                                    // current line. If it is null, nothing is shown and
                                                    // no message appears.
                                                    if (this.CurrentWo_TmpLines != null && this.CurrentWo_TmpLine.Id > 0)
                                                    {
                                                        // These keep the batch and serial values the line
                                                        // had before the dialog, and decide later whether
                                                        // old temporary rows must be deleted.
                                                        string batch_no_choosed_curr = "";
                                                        string serie_no_choosed_curr = "";

                                                        if (this.CurrentWo_TmpLine.VareNr != "")
                                                        {
                                                            opLines_mps_id = this.CurrentWo_TmpLine.Id;
                                                            _LagerKode_current = Lagerkoder.Intet;
                                                            // Read the stock code again from the line, here
                                                            // using .Value, which throws if LagerKode is null.
                                                            // The outer catch then logs the error and the rest
                                                            // of the method is skipped.
                                                            _LagerKode_current = (Lagerkoder)this.CurrentWo_TmpLine.LagerKode.Value;
                                                            // Decides from the item's batch and serial codes
                                                            // whether this order line needs numbers. When it
                                                            // returns false, the "no batch" message is shown.
                                                            if (module_functions.check_if_line_has_to_use_batch_serie(batch_seriel_line_module_type.OrderLinie,
                                                                this._item_batch_no_code, this._item_serie_no_code))
                                                            {
                                                                // The current values are prefilled into the dialog
                                                                // so the user sees what is already on the line.
                                                                batch_no_tmp = this.CurrentWo_TmpLine.batch_number;
                                                                serie_no_tmp = this.CurrentWo_TmpLine.serial_number;
                                                                batch_no_choosed_curr = batch_no_tmp;
                                                                serie_no_choosed_curr = serie_no_tmp;
                                                                decimal antal_flytaal = 0.00m;
                                                                // A null or unparsable quantity gives 0, and that
                                                                // leads to the "quantity must not be 0" message
                                                                // instead of the dialog.
                                                                decimal.TryParse(Convert.ToString(this.CurrentWo_TmpLine.Antal), out antal_flytaal);

                                                                // The dialog needs a non-zero quantity. Both
                                                                // positive and negative quantities open it, but only
                                                                // zero shows the message below.
                                                                if (antal_flytaal != 0.00m)
                                                                {
                                                                    // Arguments are the module, the item number, the
                                                                    // description, the quantity, the header Id, the line
                                                                    // Id, BilagsNr, the current batch and serial values,
                                                                    // and the item's batch and serial codes.
                                                                    batch_serie_no_choose_form batch_form = new batch_serie_no_choose_form
                                                                        (MainModuls.order, this.CurrentWo_TmpLine.VareNr, this.CurrentWo_TmpLine.Betegnelse,
                                                                        antal_flytaal, this.CurrentWo_TmpHeader.Id, opLines_mps_id, this.CurrentWo_TmpHeader.BilagsNr,
                                                                        batch_no_tmp, serie_no_tmp, this._item_batch_no_code, this._item_serie_no_code);

                                                                    // ShowDialog is modal, so the rest of this handler
                                                                    // waits until the user closes the dialog.
                                                                    if (batch_form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                                                    {
                                                                        // When the dialog returns OK, the line's old batch
                                                                        // and serial numbers are replaced by the new choice.
                                                                        // When the user cancels, the values on the line stay
                                                                        // as they were.
                                                                        batch_no_tmp = "";
                                                                        serie_no_tmp = "";

                                                                        // A batch number is written to the line only when
                                                                        // exactly one batch was chosen. With several batches
                                                                        // or none, the line's batch_number becomes empty.
                                                                        if (batch_form.list_batch_no_choosed_to_line.Count() == 1)
                                                                        {
                                                                            // Only the first and only element is read, which is
                                                                            // guaranteed by the Count() == 1 test above.
                                                                            batch_no_tmp = batch_form.list_batch_no_choosed_to_line[0].batch_no;
                                                                        }

                                                                        // Empty serial numbers are skipped. If none remain,
                                                                        // serial_number stays empty rather than keeping its
                                                                        // previous value.
                                                                        if (batch_form.list_serie_no_choosed_to_line.Count() > 0)
                                                                        {
                                                                            // Collects the non-empty serial numbers in the order
                                                                            // the dialog returned them.
                                                                            List<string> all_serie_numbers = new List<string>();
                                                                            foreach (var sn in batch_form.list_serie_no_choosed_to_line)
                                                                            {
                                                                                if (sn.serie_number != "")
                                                                                {
                                                                                    all_serie_numbers.Add(sn.serie_number);
                                                                                }
                                                                            }

                                                                            if (all_serie_numbers.Count() > 0)
                                                                            {
                                                                                // The list is turned into one string by
                                                                                // serie_no_list_to_string, and that string is what
                                                                                // serial_number stores.
                                                                                serie_no_tmp = module_functions.serie_no_list_to_string(all_serie_numbers);
                                                                            }
                                                                        }

                                                                        // These are set on the entity only. The
                                                                        // SaveWorkOrderContext call after the tracker
                                                                        // branches is the one that persists them.
                                                                        this.CurrentWo_TmpLine.batch_number = batch_no_tmp;
                                                                        this.CurrentWo_TmpLine.serial_number = serie_no_tmp;

                                                                        // The summary box appears only on the two named
                                                                        // machine names, compared without case, or when
                                                                        // MasterInfo.MasterStatus is set.
                                                                        if (Environment.MachineName.ToLower() == "desktop-dev1" ||
                                                                            Environment.MachineName.ToLower() == "DESKTOP-DEV2".ToLower() ||
                                                                            GlobalVar.MasterInfo.MasterStatus)
                                                                        {
                                                                            // Shows the counts of the six lists the dialog
                                                                            // returned: chosen, removed, more, more removed,
                                                                            // serial and serial removed.
                                                                            LandaroMessageBox.Show(
                                                                                "Batch...............: " + (batch_form.list_batch_no_choosed_to_line.Count()).ToString() + "\n" +
                                                                                "Batch remove........: " + batch_form.list_batch_no_choosed_to_line_removed.Count().ToString() + "\n\n" +
                                                                                "Batch_more..........: " + (batch_form.list_batch_no_choosed_to_line_more).Count().ToString() + "\n" +
                                                                                "Batch_more remove...: " + (batch_form.list_batch_no_choosed_to_line_more_removed).Count().ToString() + "\n\n" +
                                                                                "Serie...............: " + (batch_form.list_serie_no_choosed_to_line).Count().ToString() + "\n" +
                                                                                "Serie remove........: " + (batch_form.list_serie_no_choosed_to_line_removed).Count().ToString(),
                                                                                "Gemme!",
                                                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                                        }

                                                                        // slet alle inven_serie_no_tmp for denne ordrelinje.
                                                                        if (batch_no_choosed_curr != "" || serie_no_choosed_curr != "")
                                                                        {
                                                                            // The key has the form "<BilagsNr>|<line Id>". For
                                                                            // example, order number 1042 with line Id 77 gives
                                                                            // "1042|77". It must match how the temporary serial
                                                                            // rows were keyed for this order line.
                                                                            string pk_code = this.CurrentWo_TmpHeader.BilagsNr.ToString() + "|" + opLines_mps_id.ToString();

                                                                            // The header Id is passed together with the key, so
                                                                            // the delete is limited to rows of this work order.
                                                                            int _FakturaNr = this.CurrentWo_TmpHeader.Id;
                                                                            DataTable inven_serie_no_tmp_list = new DataTable();
                                                                            // Receives the adapter of the batch connection. The
                                                                            // call is made before the transaction starts, so it
                                                                            // is not undone by a rollback.
                                                                            inven_serie_no_tmp_list = db_batch_serie_func.delete_inven_serie_no_tmp(pk_code, _FakturaNr, con.da);
                                                                        }

                                                                        // resultat acts as a running AND of every write
                                                                        // below. It starts true so that the first write is
                                                                        // attempted.
                                                                        bool resultat = true;

                                                                        // A negative quantity leaves resultat true and skips
                                                                        // every batch and serial database write. Only the
                                                                        // strings stored on the line above reflect the
                                                                        // choice in that case.
                                                                        if (!string.IsNullOrEmpty(Convert.ToString(this.CurrentWo_TmpLine.Antal)) && this.CurrentWo_TmpLine.Antal < 0)
                                                                        {
                                                                            resultat = true;
                                                                        }
                                                                        else
                                                                        {
                                                                            try
                                                                            {
                                                                                // From here until Commit or Rollback, every *_TA
                                                                                // call belongs to one transaction. Either all batch
                                                                                // and serial changes are stored or none are.
                                                                                SqlTracking.StartTrackingOpen();

                                                                                #region Opdatering for strengt antal på batch numre.

                                                                                // Rows the user took off the line are released
                                                                                // first: their dates are cleared and they are
                                                                                // written back. This happens before new rows are
                                                                                // created so that released stock is free again.
                                                                                if (resultat && batch_form.list_batch_no_choosed_to_line_removed.Count() > 0)
                                                                                {
                                                                                    // Count() is evaluated on every pass of the loop.
                                                                                    // The list is not changed inside the loop, so each
                                                                                    // removed row is visited once.
                                                                                    for (int bnr = 0; bnr < batch_form.list_batch_no_choosed_to_line_removed.Count(); bnr++)
                                                                                    {
                                                                                        // Clearing both dates on the removed row before
                                                                                        // writing it back marks it as no longer bought or
                                                                                        // invoiced through this line.
                                                                                        batch_form.list_batch_no_choosed_to_line_removed[bnr].purch_date = null;
                                                                                        batch_form.list_batch_no_choosed_to_line_removed[bnr].invoice_date = null;

                                                                                        // Each write runs only while all earlier writes have
                                                                                        // succeeded. After the first failure no further
                                                                                        // write is attempted, and the transaction is rolled
                                                                                        // back below.
                                                                                        if (resultat)
                                                                                            resultat = db_batch_serie_func.update_inven_serie_no_TA(batch_form.list_batch_no_choosed_to_line_removed[bnr]);

                                                                                        // A failed write stops this loop at once. The later
                                                                                        // blocks are also skipped because each one tests
                                                                                        // resultat first.
                                                                                        if (!resultat)
                                                                                            break;
                                                                                    }
                                                                                }

                                                                                // Same release step for rows removed from the
                                                                                // dialog's "more" list.
                                                                                if (resultat && batch_form.list_batch_no_choosed_to_line_more_removed.Count() > 0)
                                                                                {
                                                                                    for (int bnr = 0; bnr < batch_form.list_batch_no_choosed_to_line_more_removed.Count(); bnr++)
                                                                                    {
                                                                                        // As above, both dates are cleared before the row is
                                                                                        // written back.
                                                                                        batch_form.list_batch_no_choosed_to_line_more_removed[bnr].purch_date = null;
                                                                                        batch_form.list_batch_no_choosed_to_line_more_removed[bnr].invoice_date = null;

                                                                                        if (resultat)
                                                                                            resultat = db_batch_serie_func.update_inven_serie_no_TA(
                                                                                                batch_form.list_batch_no_choosed_to_line_more_removed[bnr]);

                                                                                        // Stops on the first failed release, so the
                                                                                        // transaction ends with a rollback.
                                                                                        if (!resultat)
                                                                                            break;
                                                                                    }
                                                                                }

                                                                                //loop line ud imod list
                                                                                if (resultat && batch_form.list_batch_no_choosed_to_line.Count() > 0)
                                                                                {
                                                                                    // Each chosen batch row gets a new linking record,
                                                                                    // and then the source row is written back.
                                                                                    for (int bnr = 0; bnr < batch_form.list_batch_no_choosed_to_line.Count(); bnr++)
                                                                                    {
                                                                                        // purch_invoin marks a row that came from a
                                                                                        // MiliageSalesInvoice line. Such rows get a new
                                                                                        // record but keep their sales_id and debitor_no; all
                                                                                        // other rows have these reset.
                                                                                        bool purch_invoin = false;
                                                                                        // The dates are cleared before the fields are
                                                                                        // copied. The new record therefore also gets null
                                                                                        // invoice_date and purch_date.
                                                                                        batch_form.list_batch_no_choosed_to_line[bnr].purch_date = null;
                                                                                        batch_form.list_batch_no_choosed_to_line[bnr].invoice_date = null;
                                                                                        // A new record with id 0 is created that links the
                                                                                        // chosen row to this order line. invoice_id takes
                                                                                        // the source row's id, and line_module says which
                                                                                        // kind of line owns it.
                                                                                        inven_serie_no_Enities inven_serie_no_update_invoice =
                                                                                        new inven_serie_no_Enities
                                                                                        {
                                                                                            batch_no = batch_form.list_batch_no_choosed_to_line[bnr].batch_no,
                                                                                            Company = batch_form.list_batch_no_choosed_to_line[bnr].Company,
                                                                                            creditor_no = batch_form.list_batch_no_choosed_to_line[bnr].creditor_no,
                                                                                            debitor_no = batch_form.list_batch_no_choosed_to_line[bnr].debitor_no,
                                                                                            id = 0,
                                                                                            invoice_date = batch_form.list_batch_no_choosed_to_line[bnr].invoice_date,
                                                                                            invoice_id = batch_form.list_batch_no_choosed_to_line[bnr].id,
                                                                                            invoice_no = batch_form.list_batch_no_choosed_to_line[bnr].invoice_no,
                                                                                            item_no = batch_form.list_batch_no_choosed_to_line[bnr].item_no,
                                                                                            line_module = (Int16)batch_seriel_line_module_type.OrderLinie
                                                                                        };

                                                                                        // This check overrides the OrderLinie value set in
                                                                                        // the initializer, so a MiliageSalesInvoice source
                                                                                        // keeps its module on the new record.
                                                                                        if (batch_form.list_batch_no_choosed_to_line[bnr].line_module == (Int16)batch_seriel_line_module_type.MiliageSalesInvoice)
                                                                                        {
                                                                                            inven_serie_no_update_invoice.line_module = (Int16)batch_seriel_line_module_type.MiliageSalesInvoice;
                                                                                            purch_invoin = true;
                                                                                        }
                                                                                        else
                                                                                            inven_serie_no_update_invoice.line_module = (Int16)batch_seriel_line_module_type.OrderLinie;

                                                                                        // The remaining fields are copied one by one from
                                                                                        // the source row, including quantities and the
                                                                                        // production fields named mps_*.
                                                                                        inven_serie_no_update_invoice.line_type = batch_form.list_batch_no_choosed_to_line[bnr].line_type;
                                                                                        inven_serie_no_update_invoice.mps_date = batch_form.list_batch_no_choosed_to_line[bnr].mps_date;
                                                                                        inven_serie_no_update_invoice.mps_id = batch_form.list_batch_no_choosed_to_line[bnr].mps_id;
                                                                                        inven_serie_no_update_invoice.mps_no = batch_form.list_batch_no_choosed_to_line[bnr].mps_no;
                                                                                        inven_serie_no_update_invoice.mps_quantity = batch_form.list_batch_no_choosed_to_line[bnr].mps_quantity;
                                                                                        inven_serie_no_update_invoice.purch_date = batch_form.list_batch_no_choosed_to_line[bnr].purch_date;
                                                                                        inven_serie_no_update_invoice.purch_id = batch_form.list_batch_no_choosed_to_line[bnr].purch_id;
                                                                                        inven_serie_no_update_invoice.purch_no = batch_form.list_batch_no_choosed_to_line[bnr].purch_no;
                                                                                        inven_serie_no_update_invoice.purch_quantity = batch_form.list_batch_no_choosed_to_line[bnr].purch_quantity;
                                                                                        inven_serie_no_update_invoice.rest_quantity = batch_form.list_batch_no_choosed_to_line[bnr].rest_quantity;
                                                                                        // sales_id is copied before the source row is
                                                                                        // cleared below. The new record therefore carries
                                                                                        // the source's sales_id whichever module applies.
                                                                                        inven_serie_no_update_invoice.sales_id = batch_form.list_batch_no_choosed_to_line[bnr].sales_id;
                                                                                        inven_serie_no_update_invoice.sales_quantity = batch_form.list_batch_no_choosed_to_line[bnr].sales_quantity;
                                                                                        inven_serie_no_update_invoice.serie_number = batch_form.list_batch_no_choosed_to_line[bnr].serie_number;
                                                                                        inven_serie_no_update_invoice.trans_akt = batch_form.list_batch_no_choosed_to_line[bnr].trans_akt;

                                                                                        // The new record is sent with id 0. The create call
                                                                                        // itself handles the insert.
                                                                                        if (resultat)
                                                                                            resultat = db_batch_serie_func.create_inven_serie_no_TA(inven_serie_no_update_invoice);

                                                                                        // If the create fails, the loop stops before the
                                                                                        // source row is changed.
                                                                                        if (!resultat)
                                                                                            break;

                                                                                        // For an ordinary order line, the source row is
                                                                                        // freed by clearing sales_id and debitor_no. Only
                                                                                        // the new record created above then points at this
                                                                                        // sale.
                                                                                        if (resultat && !purch_invoin)
                                                                                        {
                                                                                            // These two fields are cleared in memory first. The
                                                                                            // update below then writes the cleared source row
                                                                                            // back.
                                                                                            batch_form.list_batch_no_choosed_to_line[bnr].sales_id = 0;
                                                                                            batch_form.list_batch_no_choosed_to_line[bnr].debitor_no = "";

                                                                                            // The write runs inside the same transaction, so a
                                                                                            // failure here also undoes the create above on
                                                                                            // rollback.
                                                                                            if (resultat)
                                                                                                resultat = db_batch_serie_func.update_inven_serie_no_TA(batch_form.list_batch_no_choosed_to_line[bnr]);
                                                                                        }

                                                                                        // A failed update ends the loop, and the commit
                                                                                        // check below then chooses rollback.
                                                                                        if (!resultat)
                                                                                            break;
                                                                                    }
                                                                                }

                                                                                // Rows in the "more" list always get line_module
                                                                                // OrderLinie, and their source rows are always
                                                                                // cleared. No MiliageSalesInvoice check is made for
                                                                                // them.
                                                                                if (resultat && batch_form.list_batch_no_choosed_to_line_more.Count() > 0)
                                                                                {
                                                                                    // Every extra batch row the dialog collected in its
                                                                                    // "more" list is handled here, one record at a time.
                                                                                    for (int bnr = 0; bnr < batch_form.list_batch_no_choosed_to_line_more.Count(); bnr++)
                                                                                    {
                                                                                        // Clearing the dates first means the copies below
                                                                                        // also take null dates.
                                                                                        batch_form.list_batch_no_choosed_to_line_more[bnr].purch_date = null;
                                                                                        batch_form.list_batch_no_choosed_to_line_more[bnr].invoice_date = null;

                                                                                        // Unlike the main batch loop, every field is set in
                                                                                        // the initializer, including line_module fixed to
                                                                                        // OrderLinie.
                                                                                        inven_serie_no_Enities inven_serie_no_update_invoice =
                                                                                            new inven_serie_no_Enities
                                                                                            {
                                                                                                batch_no = batch_form.list_batch_no_choosed_to_line_more[bnr].batch_no,
                                                                                                Company = batch_form.list_batch_no_choosed_to_line_more[bnr].Company,
                                                                                                creditor_no = batch_form.list_batch_no_choosed_to_line_more[bnr].creditor_no,
                                                                                                debitor_no = batch_form.list_batch_no_choosed_to_line_more[bnr].debitor_no,
                                                                                                id = 0,
                                                                                                invoice_date = batch_form.list_batch_no_choosed_to_line_more[bnr].invoice_date,
                                                                                                invoice_id = batch_form.list_batch_no_choosed_to_line_more[bnr].id,
                                                                                                invoice_no = batch_form.list_batch_no_choosed_to_line_more[bnr].invoice_no,
                                                                                                item_no = batch_form.list_batch_no_choosed_to_line_more[bnr].item_no,
                                                                                                line_module = (Int16)batch_seriel_line_module_type.OrderLinie,
                                                                                                line_type = batch_form.list_batch_no_choosed_to_line_more[bnr].line_type,
                                                                                                mps_date = batch_form.list_batch_no_choosed_to_line_more[bnr].mps_date,
                                                                                                mps_id = batch_form.list_batch_no_choosed_to_line_more[bnr].mps_id,
                                                                                                mps_no = batch_form.list_batch_no_choosed_to_line_more[bnr].mps_no,
                                                                                                mps_quantity = batch_form.list_batch_no_choosed_to_line_more[bnr].mps_quantity,
                                                                                                purch_date = batch_form.list_batch_no_choosed_to_line_more[bnr].purch_date,
                                                                                                purch_id = batch_form.list_batch_no_choosed_to_line_more[bnr].purch_id,
                                                                                                purch_no = batch_form.list_batch_no_choosed_to_line_more[bnr].purch_no,
                                                                                                purch_quantity = batch_form.list_batch_no_choosed_to_line_more[bnr].purch_quantity,
                                                                                                rest_quantity = batch_form.list_batch_no_choosed_to_line_more[bnr].rest_quantity,
                                                                                                sales_id = batch_form.list_batch_no_choosed_to_line_more[bnr].sales_id,
                                                                                                sales_quantity = batch_form.list_batch_no_choosed_to_line_more[bnr].sales_quantity,
                                                                                                serie_number = batch_form.list_batch_no_choosed_to_line_more[bnr].serie_number,
                                                                                                trans_akt = batch_form.list_batch_no_choosed_to_line_more[bnr].trans_akt
                                                                                            };

                                                                                        // Creates the linking record only while all earlier
                                                                                        // writes in this transaction succeeded.
                                                                                        if (resultat)
                                                                                            resultat = db_batch_serie_func.create_inven_serie_no_TA(inven_serie_no_update_invoice);

                                                                                        // On failure the source row is left untouched.
                                                                                        if (!resultat)
                                                                                            break;

                                                                                        // The source row's sales_id and debitor_no are
                                                                                        // cleared and written back. This happens for every
                                                                                        // row in the "more" list.
                                                                                        if (resultat)
                                                                                        {
                                                                                            batch_form.list_batch_no_choosed_to_line_more[bnr].sales_id = 0;
                                                                                            batch_form.list_batch_no_choosed_to_line_more[bnr].debitor_no = "";

                                                                                            if (resultat)
                                                                                                resultat = db_batch_serie_func.update_inven_serie_no_TA(batch_form.list_batch_no_choosed_to_line_more[bnr]);
                                                                                        }

                                                                                        // Stops processing further "more" rows after the
                                                                                        // first failure.
                                                                                        if (!resultat)
                                                                                            break;
                                                                                    }
                                                                                }

                                                                                // Serial rows the user removed are released the same
                                                                                // way as batch rows, by clearing the dates and
                                                                                // writing them back.
                                                                                if (resultat && batch_form.list_serie_no_choosed_to_line_removed.Count() > 0)
                                                                                {
                                                                                    for (int bnr = 0; bnr < batch_form.list_serie_no_choosed_to_line_removed.Count(); bnr++)
                                                                                    {
                                                                                        // Both dates are cleared before the update.
                                                                                        batch_form.list_serie_no_choosed_to_line_removed[bnr].purch_date = null;
                                                                                        batch_form.list_serie_no_choosed_to_line_removed[bnr].invoice_date = null;

                                                                                        if (resultat)
                                                                                            resultat = db_batch_serie_func.update_inven_serie_no_TA(batch_form.list_serie_no_choosed_to_line_removed[bnr]);

                                                                                        // One failed release ends the loop and leads to a
                                                                                        // rollback.
                                                                                        if (!resultat)
                                                                                            break;
                                                                                    }
                                                                                }

                                                                                // Serial numbers follow the same pattern as batches:
                                                                                // release removed rows first, then create a record
                                                                                // per chosen row. A source row is cleared only if it
                                                                                // does not come from a MiliageSalesInvoice line.
                                                                                if (resultat && batch_form.list_serie_no_choosed_to_line.Count() > 0)
                                                                                {
                                                                                    // Each chosen serial row becomes its own linking
                                                                                    // record.
                                                                                    for (int bnr = 0; bnr < batch_form.list_serie_no_choosed_to_line.Count(); bnr++)
                                                                                    {
                                                                                        // purch_update plays the same role as purch_invoin
                                                                                        // in the batch loop: it keeps the source row
                                                                                        // uncleared for MiliageSalesInvoice rows.
                                                                                        bool purch_update = false;
                                                                                        // The dates are cleared before copying, so the new
                                                                                        // record takes null dates too.
                                                                                        batch_form.list_serie_no_choosed_to_line[bnr].purch_date = null;
                                                                                        batch_form.list_serie_no_choosed_to_line[bnr].invoice_date = null;
                                                                                        // line_module is left out here and set just below,
                                                                                        // depending on the source row's module.
                                                                                        inven_serie_no_Enities inven_serie_no_update_invoice =
                                                                                        new inven_serie_no_Enities
                                                                                        {
                                                                                            batch_no = batch_form.list_serie_no_choosed_to_line[bnr].batch_no,
                                                                                            Company = batch_form.list_serie_no_choosed_to_line[bnr].Company,
                                                                                            creditor_no = batch_form.list_serie_no_choosed_to_line[bnr].creditor_no,
                                                                                            debitor_no = batch_form.list_serie_no_choosed_to_line[bnr].debitor_no,
                                                                                            id = 0,
                                                                                            invoice_date = batch_form.list_serie_no_choosed_to_line[bnr].invoice_date,
                                                                                            invoice_id = batch_form.list_serie_no_choosed_to_line[bnr].id,
                                                                                            invoice_no = batch_form.list_serie_no_choosed_to_line[bnr].invoice_no,
                                                                                            item_no = batch_form.list_serie_no_choosed_to_line[bnr].item_no
                                                                                        };

                                                                                        // A MiliageSalesInvoice source keeps that module and
                                                                                        // sets purch_update. Every other source becomes
                                                                                        // OrderLinie.
                                                                                        if (batch_form.list_serie_no_choosed_to_line[bnr].line_module == (Int16)batch_seriel_line_module_type.MiliageSalesInvoice)
                                                                                        {
                                                                                            inven_serie_no_update_invoice.line_module = (Int16)batch_seriel_line_module_type.MiliageSalesInvoice;
                                                                                            purch_update = true;
                                                                                        }
                                                                                        else inven_serie_no_update_invoice.line_module = (Int16)batch_seriel_line_module_type.OrderLinie;

                                                                                        // The rest of the fields are copied from the source
                                                                                        // serial row.
                                                                                        inven_serie_no_update_invoice.line_type = batch_form.list_serie_no_choosed_to_line[bnr].line_type;
                                                                                        inven_serie_no_update_invoice.mps_date = batch_form.list_serie_no_choosed_to_line[bnr].mps_date;
                                                                                        inven_serie_no_update_invoice.mps_id = batch_form.list_serie_no_choosed_to_line[bnr].mps_id;
                                                                                        inven_serie_no_update_invoice.mps_no = batch_form.list_serie_no_choosed_to_line[bnr].mps_no;
                                                                                        inven_serie_no_update_invoice.mps_quantity = batch_form.list_serie_no_choosed_to_line[bnr].mps_quantity;
                                                                                        inven_serie_no_update_invoice.purch_date = batch_form.list_serie_no_choosed_to_line[bnr].purch_date;
                                                                                        inven_serie_no_update_invoice.purch_id = batch_form.list_serie_no_choosed_to_line[bnr].purch_id;
                                                                                        inven_serie_no_update_invoice.purch_no = batch_form.list_serie_no_choosed_to_line[bnr].purch_no;
                                                                                        inven_serie_no_update_invoice.purch_quantity = batch_form.list_serie_no_choosed_to_line[bnr].purch_quantity;
                                                                                        inven_serie_no_update_invoice.rest_quantity = batch_form.list_serie_no_choosed_to_line[bnr].rest_quantity;
                                                                                        inven_serie_no_update_invoice.sales_id = batch_form.list_serie_no_choosed_to_line[bnr].sales_id;
                                                                                        inven_serie_no_update_invoice.sales_quantity = batch_form.list_serie_no_choosed_to_line[bnr].sales_quantity;
                                                                                        inven_serie_no_update_invoice.serie_number = batch_form.list_serie_no_choosed_to_line[bnr].serie_number;
                                                                                        inven_serie_no_update_invoice.trans_akt = batch_form.list_serie_no_choosed_to_line[bnr].trans_akt;

                                                                                        // Creates the serial linking record inside the open
                                                                                        // transaction.
                                                                                        if (resultat)
                                                                                            resultat = db_batch_serie_func.create_inven_serie_no_TA(inven_serie_no_update_invoice);

                                                                                        // Stops before touching the source row when the
                                                                                        // create failed.
                                                                                        if (!resultat)
                                                                                            break;

                                                                                        // Only non-MiliageSalesInvoice sources are cleared
                                                                                        // and written back.
                                                                                        if (resultat && !purch_update)
                                                                                        {
                                                                                            batch_form.list_serie_no_choosed_to_line[bnr].sales_id = 0;
                                                                                            batch_form.list_serie_no_choosed_to_line[bnr].debitor_no = "";

                                                                                            if (resultat)
                                                                                                resultat = db_batch_serie_func.update_inven_serie_no_TA(batch_form.list_serie_no_choosed_to_line[bnr]);
                                                                                        }

                                                                                        // Ends the serial loop after any failed write.
                                                                                        if (!resultat)
                                                                                            break;
                                                                                    }
                                                                                }

                                                                                // Commit only if every write succeeded; otherwise
                                                                                // undo them all, so that no partial batch or serial
                                                                                // allocation remains.
                                                                                if (resultat)
                                                                                {
                                                                                    // Every *_TA write above becomes permanent only at
                                                                                    // this point.
                                                                                    SqlTracking.CommitTransAction();
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Undoes every *_TA write made since
                                                                                    // StartTrackingOpen.
                                                                                    SqlTracking.RollBackTracking();
                                                                                }

                                                                                #endregion
                                                                            }
                                                                            catch
                                                                            {
                                                                                // An exception from any write ends here. It is not
                                                                                // rethrown, so the outer handler does not log it,
                                                                                // and the method continues.
                                                                                resultat = false;
                                                                                // The rollback covers whatever had been written
                                                                                // before the exception.
                                                                                SqlTracking.RollBackTracking();
                                                                            }

                                                                            // This runs after commit or rollback and outside the
                                                                            // transaction, whatever the result was.
                                                                            db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(con.da, con.cn);
                                                                        }
                                                                    }

                                                                    // Remove the lock row only when the dialog was not
                                                                    // closed by another user and exactly one lock row is
                                                                    // listed. With zero or several rows nothing is
                                                                    // deleted.
                                                                    if (!batch_form._closed_by_another_user && batch_form.list_inven_serie_no_closed.Count() == 1)
                                                                    {
                                                                        // The lock row is deleted by its id over the batch
                                                                        // connection's cn. This is outside the rolled-back
                                                                        // transaction.
                                                                        db_batch_serie_func.delete_inven_serie_no_closed_by_id_WOC(batch_form.list_inven_serie_no_closed[0].id, con.cn);
                                                                    }

                                                                    // The dialog's lists have all been read by this
                                                                    // point, so the form can be disposed.
                                                                    batch_form.Dispose();
                                                                }
                                                                else
                                                                {
                                                                    // Shown instead of the dialog when the quantity is 0
                                                                    // or could not be parsed.
                                                                    LandaroMessageBox.Show("Antal på linje/vare skal <> 0.00", "Batch/Serie nummer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Shown when check_if_line_has_to_use_batch_serie
                                                            // returned false for this line.
                                                            LandaroMessageBox.Show("Denne linje/vare skal ikke have angivet batch", "Batch", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Shown when the licence flag is false at this inner
                                                    // check.
                                                    LandaroMessageBox.Show("Mangler licens til Batch-/Serie- nummer styring\nKontakt din Landaro Business+ forhandler for yderlige information!",
                                                        "Licenstjek",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                            }
                                            // Leaves the switch after the shared Ex and Standard
                                            // case.
                                            break;
                                        }
                                }
                            }
                        }
                    }

                    error_step = "error_step: 10.5";
                }
                else if (modifiedEntries.Count != 0 && deletedEntries.Count == 0)
                {
                    // Reached only when nothing in the context is Added and at least one entry is
                    // Modified.
                    error_step = "error_step: 10.6";
                    _LinieType = 0;
                    // _LinieType is parsed from the entity here, but the decisions below use
                    // _fakturaLineTypes_current, which was set from the grid cell at the top.
                    int.TryParse(Convert.ToString(this.CurrentWo_TmpLine.LinieType), out _LinieType);

                    // _LinieType_orginal is read from the tracked original values of the line, and
                    // stays 0 when the line is not tracked with original values.
                    var lineEntry = this.WorkOrdersContext.Entry(this.CurrentWo_TmpLine);
                    // OriginalValues are only read for an entry that is attached and not new. A
                    // Detached or Added line skips the read and keeps 0.
                    if (lineEntry.State != EntityState.Detached && lineEntry.State != EntityState.Added)
                        int.TryParse(Convert.ToString(lineEntry.OriginalValues["LinieType"]), out _LinieType_orginal);
                    // Cast from the original LinieType. A value of 0 means no original type was
                    // found.
                    this._fakturaLineTypes_orginal = (SalesLineTypes)_LinieType_orginal;

                    // Reset so that a null or non-numeric identification_id leads to 0.
                    _identification_id = 0;
                    // Use the id already stored on the line, so existing stock transactions are
                    // updated rather than created a second time.
                    long.TryParse(Convert.ToString(this.CurrentWo_TmpLine.identification_id), out _identification_id);

                    error_step = "error_step: 10.7";
                    // A stock line has its transactions rebuilt from the line's current values.
                    // The id may change through ref and is written back to the line below.
                    if (this._fakturaLineTypes_current == SalesLineTypes.LagerVarer)
                    {
                        // The item number is kept for the stock call. Unlike the other branch, no
                        // stock totals update is run here.
                        error_step = "error_step: 10.8";
                        varenr_curr = "";

                        // Taken from the entity, not from the grid cell.
                        varenr_curr = this.CurrentWo_TmpLine.VareNr;

                        // The connection is disposed at the end of this block, after the
                        // transactions have been rebuilt.
                        using (db_conn con = new db_conn(this.Name))
                        {
                            this.dt_inven_transact = new DataTable();
                            // With the stored id, this lookup returns the line's existing
                            // transactions, which the next call updates.
                            this.dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(con.da, _identification_id);

                            // Same parse as in the Added branch: a missing or non-numeric
                            // OpgStatus gives 0.
                            int.TryParse(Convert.ToString(this.CurrentWo_TmpHeader.OpgStatus), out int i_openOrClosed);

                            // Same call and arguments as in the Added branch, but with the
                            // existing transactions table and the stored id.
                            InventoryFunctions.inven_transactions_from_order_lines_list(this.CurrentWo_TmpHeader, this.CurrentWo_TmpLine,
                                this.dt_inven_transact, this.this_order_processing, null, i_openOrClosed, ref _identification_id, this.org_wo_line_product, this.org_wo_line_location, con.da, con.cn);
                        }
                        // The id returned through ref is kept in _identification_id and written to
                        // the line below.
                        error_step = "error_step: 10.9";
                    }
                    else if (this._fakturaLineTypes_current != SalesLineTypes.LagerVarer && this._fakturaLineTypes_orginal == SalesLineTypes.LagerVarer)
                    {
                        // Reached when the line was a stock line originally but no longer is.
                        error_step = "error_step: 10.10";
                        // With id 0 there are no transactions to delete, so the step is skipped.
                        if (_identification_id > 0)
                        {
                            // The item number is needed to recompute that item's stock totals
                            // after the delete.
                            varenr_curr = "";
                            varenr_curr = this.CurrentWo_TmpLine.VareNr;

                            using (db_conn con = new db_conn(this.Name))
                            {
                                // The delete returns a DataTable, which replaces the form's
                                // dt_inven_transact.
                                this.dt_inven_transact = new DataTable();
                                this.dt_inven_transact =
                                    db_inven_transactions_func.delete_inven_transactions_by_identification_id(_identification_id,
                                    con.da);

                                // Stock totals are recomputed only for this one item number, not
                                // for every product.
                                InventoryFunctions.update_invensum_from_inven_transactions_one_product(varenr_curr, con.da, false, false);
                            }

                            // Set to 0 so the line no longer points at the deleted transactions.
                            _identification_id = 0;
                        }

                        error_step = "error_step: 10.11";
                    }

                    // Always store the id and reset line_action, including when it was just
                    // cleared to 0, so the next save matches the stock state.
                    this.CurrentWo_TmpLine.identification_id = _identification_id;
                    // line_action is reset to 0 after every Modified update.
                    this.CurrentWo_TmpLine.line_action = 0;
                }

                // Both branches and the case with no tracked changes arrive here.
                error_step = "error_step: 11";

                // This save runs in every case, also after the first branch has already saved. It
                // stores the id and line_action set in the Modified branch.
                this.SaveWorkOrderContext();
                // Runs only when the save above did not throw.
                error_step = "error_step: 12";

                // default for an enum is its 0 value, which stays in use only when the line is not
                // an EnkeltProdukt.
                assemble_product_salesprice_method assemble_prod_price_method = default(assemble_product_salesprice_method);
                assemble_prod_price_method = default(assemble_product_salesprice_method);

                // From here on the product type decides whether the line is expanded with
                // GetSamleVare.
                error_step = "error_step: 13";
                // int.Parse throws on a null Varetype. The outer catch then logs the error and the
                // totals are not recalculated.
                if (int.Parse(Convert.ToString(CurrentWo_TmpLine.Varetype)) == (int)ProductType.EnkeltProdukt)
                {
                    // The inner test repeats the outer one on the nullable value directly.
                    error_step = "error_step: 13.1";
                    if (this.CurrentWo_TmpLine.Varetype == (int)ProductType.EnkeltProdukt)
                    {
                        // The inventory_settings value is cast to the
                        // assemble_product_salesprice_method enum.
                        error_step = "error_step: 13.2";
                        // How the sales price of an assembled item is worked out comes from the
                        // inventory settings and is read fresh on every update.
                        assemble_prod_price_method =
                        (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;

                        // Detach this handler before expanding the assembled item. GetSamleVare
                        // edits grid rows, and each edit would raise AfterRowUpdate and re-enter
                        // this method while it is still running.
                        this.GridLines.AfterRowUpdate -= new RowEventHandler(this.GridLines_AfterRowUpdate);

                        error_step = "error_step: 13.3";
                        // Receives the item number, the line entity, the price method, the
                        // discount and the customer number and name from the top of the method.
                        // These are empty or 0 when no rows were active.
                        GetSamleVare(this.CurrentWo_TmpLine.VareNr, this.CurrentWo_TmpLine, assemble_prod_price_method, _input_rabat, FakKundeNr, FakKundeNavn);

                        // Remove the handler once more before adding it back, so it ends up
                        // subscribed exactly once. Removing a delegate that is not subscribed does
                        // nothing, so this pair is safe to repeat.
                        this.GridLines.AfterRowUpdate -= new RowEventHandler(this.GridLines_AfterRowUpdate);
                        // Re-subscribes after the expansion, so later edits raise this handler
                        // again.
                        this.GridLines.AfterRowUpdate += new RowEventHandler(this.GridLines_AfterRowUpdate);
                    }
                    // Reached for EnkeltProdukt lines after expansion, or right after the type
                    // test.
                    error_step = "error_step: 13.4";
                }
                // Every line type reaches the total recalculation, unless an exception has already
                // sent control to the catch.
                error_step = "error_step: 14";
                // Header totals are recalculated last, after the line and any expanded components
                // have been saved, so that they include everything.
                Calc_and_upd_header_total("GridLines_AfterRowUpdate", true);
                // The last step label, set only when the whole update ran without an exception.
                error_step = "error_step: 15";
            }
            catch (Exception ex)
            {
                // Every error ends here. The last error_step reached is logged together with it to
                // show how far the update got.
                string typeCatch = "TryCatch";
                // Uses the same culture-dependent timestamp scheme as the inner catch. Only the
                // colons are dropped, and slashes and spaces become underscores.
                var dt_error = DateTime.Now;
                // The "#FULL" tag separates this log entry from the "#Stykliste" one.
                // Get_error_detail turns the last error_step into the detail text.
                Log_files.Error_log_email(typeCatch, dt_error.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "Work_order_2024.cs this.GridLines_AfterRowUpdate (#FULL)", ex, Get_error_detail(error_step));
            }
        }

        #endregion
    }
}
