#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Functions;

namespace Landaro.Shared_forms
{
    partial class work_order_2021
    {
        /// <summary>
        /// Runs after a line row in grid_lines is committed. The steps run in a fixed order: read
        /// the order header values, offer a cost price for a kit line with zero cost, stamp the
        /// line, book stock movements, save, capture batch and serial numbers, save again, expand a
        /// bound kit, and recompute the order totals. Any exception that reaches the outer catch is
        /// logged with the last error_step and not rethrown, so a failure in an early step skips
        /// all later steps, including the totals.
        /// </summary>
        private void grid_lines_AfterRowUpdate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            // This is a breadcrumb for the log. It is reassigned before each step and passed to
            // get_error_detail in the outer catch, so the log entry names the last step that was
            // reached.
            string error_step = "error_step: 1";
            // The inner try blocks guard only the kit cost check and the tracked batch and serial
            // writes. Any other exception, such as a failed int.Parse of Varetype at the bound-kit
            // test, ends the handler here and skips the save, the kit expansion and the totals.
            try
            {
                // _line_type_current is first filled from the grid cell. Each change branch below
                // then overwrites it from the entity, so the grid value decides nothing after this
                // block.
                int _line_type_current = 0;
                int _line_type_orginal = 0;
                decimal _rabat_pct = (decimal)0.00;
                string _varenr = "";
                string _varenr_orginal = "";
                // Starts at 0 on every call. Only the Added branch reads it from the line, and the
                // stock booking call can replace it through its ref parameter.
                long _identification_id = 0;
                // The customer number and name are passed to GetSamleVare when a bound kit is
                // expanded. When no order row is active they stay empty.
                string _fak_kunde_nr = "";
                string _lev_kunde_fak_navn = "";
                decimal _kurs = (decimal)0.00;
                string _valuta = "";

                error_step = "error_step: 2";

                error_step = "error_step: 3";
                // grid_list holds the order and grid_lines holds the edited line. The header
                // values below are read only when both grids have an active row. Otherwise they
                // keep their defaults, and the later steps still run with them.
                Infragistics.Win.UltraWinGrid.UltraGridRow ugr_main          = grid_list .ActiveRow;
                Infragistics.Win.UltraWinGrid.UltraGridRow ugr_child_line    = grid_lines.ActiveRow; // this is the line!!!
                error_step = "error_step: 4";
                if (ugr_main != null && ugr_child_line != null)
                {
                    // ToString on a DBNull cell gives an empty string. A null Value would throw
                    // and end the handler in the outer catch.
                    _fak_kunde_nr      = (ugr_main.Cells["FakKundeNr"].Value   ).ToString();
                    _lev_kunde_fak_navn= (ugr_main.Cells["FakKundeNavn"].Value ).ToString();
                    // Kurs is read through a string, so a DBNull or non-numeric cell leaves _kurs
                    // at 0 instead of throwing.
                    decimal.TryParse(System.Convert.ToString(ugr_main.Cells["Kurs"].Value), out _kurs);
                    // Valuta is read the same way as the customer fields, so a DBNull cell gives
                    // an empty string.
                    _valuta            = (ugr_main.Cells["Valuta"].Value     ).ToString();

                    error_step = "error_step: 5";
                    // The order discount percentage comes from the text box, not the grid, and
                    // text that does not parse leaves 0. It is used only when a bound kit is
                    // expanded at the end.
                    decimal.TryParse(tbBundRabatPct.Text, out _rabat_pct);
                    error_step = "error_step: 5.1";
                    _line_type_current = 0;
                    error_step = "error_step: 5.11";
                    if (ugr_child_line.Cells["LinieType"] != null)
                    {
                        error_step = "error_step: 5.12";
                        object vlc = ugr_child_line.Cells["LinieType"].Value;
                        error_step = "error_step: 5.13";
                        // An empty or non-numeric LinieType cell gives type 0. In the modified
                        // branch further down, this grid value is replaced by the entity's
                        // LinieType.
                        int.TryParse(System.Convert.ToString(vlc), out _line_type_current);
                    }
                    error_step = "error_step: 5.2";
                    // _fakturaLineTypes_current is a form member, not a local. The type read from
                    // the grid stays on the form after this handler returns, unless a change
                    // branch below replaces it.
                    _fakturaLineTypes_current = (Landaro.Utilities.FakturaLineTypes)_line_type_current;

                    error_step = "error_step: 6";
                    
                    _varenr_orginal = "";
                    // Convert.ToString turns a null or DBNull VareNr cell into an empty string
                    // instead of throwing.
                    _varenr_orginal = System.Convert.ToString(ugr_child_line.Cells["VareNr"].Value);

                    error_step = "error_step: 7";
                    try
                    {
                        // This applies only to kit items (Stykliste). The cost check has its own
                        // catch, so a null or non-numeric Varetype, or a cost cell that is not a
                        // boxed decimal, is logged here and the save below still runs.
                        if (int.Parse(System.Convert.ToString(CurrentWo_TmpLine.Varetype)) == (int)Landaro.Utilities.LagerVareTyper.Stykliste)
                        {
                            // The zero test reads the grid cell, while a newly computed cost price
                            // is written to the entity below.
                            if ((decimal)grid_lines.ActiveRow.Cells["VareKøbsPris"].Value == (decimal)0.00)
                            {
                                // Asks whether the zero cost price should be recomputed from the
                                // kit's parts. Yes recomputes it. No only confirms that the line
                                // may be booked without a cost price, and the cost stays 0.
                                System.Windows.Forms.DialogResult _is_ok = System.Windows.Forms.MessageBox.Show("Kostpris er 0.00\n\nØnskes kostpris efterberegnet og opdateret fra styklisten?", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                                // The box offers only Yes and No. Only Yes leads to
                                // CalculateKostPrisStykliste; No falls to the else branch, which
                                // shows the no-cost message and leaves the price at 0.
                                if (_is_ok == System.Windows.Forms.DialogResult.Yes)
                                {
                                    decimal _kostpris = (decimal)0.00;
                                    // The recomputation uses the entity's item number,
                                    // CurrentWo_TmpLine.VareNr, not the grid cell read above.
                                    _kostpris = Landaro.Functions.GlobalFunctionsFunc.CalculateKostPrisStykliste(CurrentWo_TmpLine.VareNr);
                                    // Only a positive result is stored. A result of 0 or below
                                    // leaves VareKøbsPris at 0 and tells the user to check the kit
                                    // before invoicing. A stored value is shown with two decimals
                                    // and group separators; for example, 1234.5 shows as 1,234.50
                                    // under an English culture.
                                    if (_kostpris > (decimal)0.00)
                                    {
                                        // The price is written to the entity only. For a tracked
                                        // line that was Unchanged, change detection then reports
                                        // it as Modified, just as the stamps below do.
                                        CurrentWo_TmpLine.VareKøbsPris = _kostpris;
                                        Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Kostpris", "Kostpris er beregnet og linje opdateret til: " + _kostpris.ToString("#,##0.00"), "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));
                                    }
                                    else
                                    {
                                        // The warning names the kit's item number from the entity,
                                        // so the user knows which kit to check.
                                        Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Kostpris", "Kostpris er beregnet og beregning viser " + _kostpris.ToString("#,##0.00") + "\n\nHandling:\nStykliste på varenummer " + CurrentWo_TmpLine.VareNr + " bør tjekkes, før fakturering!", "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));
                                    }
                                }
                                else
                                {
                                    Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Uden kostpris", "Du har valgt at linjen kan bogføres uden kostpris!", "", "Arbejdsordre", new System.Drawing.Size(300, 200));
                                }
                            }
                        }
                    }
                    catch (System.Exception exp_stykliste)
                    {
                        // The timestamp has "/", spaces and ":" replaced before it is passed to
                        // the log. The outer handler builds it the same way.
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                                 "work_order_2021.cs this.grid_lines_AfterRowUpdate (#Stykliste)",
                                                                 exp_stykliste, "");
                    }

                    error_step = "error_step: 8";
                    // The modification stamps are set before the change tracker is read below.
                    // Entity Framework runs change detection inside Entries() by default, so a
                    // tracked line that was Unchanged is reported as Modified and takes the first
                    // branch. The stamps are set only when both grids have an active row.
                    CurrentWo_TmpLine.m_date = System.DateTime.Now;
                    // m_by takes the globally held current user id, so the stamp names whoever is
                    // signed in to the application, not the grid row's author.
                    CurrentWo_TmpLine.m_by   = Landaro.Utilities.GlobalVar._CurrentUserId;
                    error_step = "error_step: 9";
                    error_step = "error_step: 10";
                }

                // list3 holds every Modified entry in the context and list4 every Added entry, for
                // all entities and not only this line. Any Modified entry selects the first
                // branch, even when Added entries also exist. Only Added entries select the second
                // branch. With neither, both branches are skipped and the context is still saved
                // below.
                var list3 = ((System.Data.Entity.DbContext)WorkOrdersContext).ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Modified).ToList();
                // Both lists are built with ToList before any save in this method. The branch is
                // therefore chosen once, from the states at this point, even though the modified
                // branch saves the context before it finishes.
                var list4 = ((System.Data.Entity.DbContext)WorkOrdersContext).ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Added).ToList();
                if (list3.Count > 0)
                {
                    error_step = "error_step: 10.1";
                    // _batch and _serie collect the values written at the end of each batch or
                    // serial path. _serie is also reused as the loop value for each serial read
                    // from a table.
                    string _batch = "";
                    string _serie = "";

                    _line_type_current= 0;
                    // The line type and stock code are re-read from the entity, so the grid value
                    // read above no longer decides the branch. A number that is no member of the
                    // enum is cast as it stands and matches none of the tests below.
                    int.TryParse(System.Convert.ToString(CurrentWo_TmpLine.LinieType), out _line_type_current);
                    _fakturaLineTypes_current =(Landaro.Utilities.FakturaLineTypes)0;
                    _fakturaLineTypes_current = (Landaro.Utilities.FakturaLineTypes)_line_type_current;

                    int _lager_koder = 0;
                    // A null or non-numeric LagerKode gives 0. A value that is neither own-stock
                    // code makes the batch and serial test below fail, so that capture is skipped.
                    int.TryParse(System.Convert.ToString(CurrentWo_TmpLine.LagerKode), out _lager_koder);
                    Landaro.Utilities.Lagerkoder _lagerKode_current = (Landaro.Utilities.Lagerkoder)0;
                    _lagerKode_current = (Landaro.Utilities.Lagerkoder)_lager_koder;

                    error_step = "error_step: 10.2";
                    // Stock movements are booked only for goods lines (Varelinie).
                    if (_fakturaLineTypes_current == (Landaro.Utilities.FakturaLineTypes)(int)Landaro.Utilities.FakturaLineTypes.Varelinie)
                    {
                        // The connection is named after the form and lives only for the read and
                        // the booking call.
                        using (Landaro.DAL.db_conn db_conn = new Landaro.DAL.db_conn(this.Name))
                        {
                            // dt_inven_transact is a form member. It is replaced by the query
                            // result, so the fetched movements stay on the form after the handler
                            // ends.
                            dt_inven_transact = new System.Data.DataTable();
                            dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(db_conn.da, _identification_id);

                            int _opg_type = 0;
                            // OpgStatus is parsed through a string, so a null or non-numeric
                            // status passes task type 0 to the stock booking.
                            int.TryParse(System.Convert.ToString(CurrentWo_TmpHeader.OpgStatus), out _opg_type);
                            // Books or updates the stock movements for the line.
                            // _identification_id is passed by ref, and the value it holds
                            // afterwards is stored on the line.
                            Landaro.Functions.InventoryFunctions.inven_transactions_from_order_lines_list(CurrentWo_TmpLine, dt_inven_transact, this_order_processing, null, _opg_type, ref _identification_id, org_wo_line_product, org_wo_line_location, db_conn.da, db_conn.cn);
                        }
                        CurrentWo_TmpLine.identification_id = _identification_id;
                    }

                    error_step = "error_step: 10.3";
                    // The line is saved before the batch and serial section. That section runs
                    // only for a line with Id above 0 and passes the Id to the dialogs and
                    // temporary rows. The identification id stored on the line just above is also
                    // written by this save.
                    this.SaveWorkOrderContext();

                    #region Batch serie
                    error_step = "error_step: 10.4";
                    // The batch and serial handling runs only with the feature switch on, the
                    // batch/serial license present, a saved line (Id above 0) and an item number.
                    if (GlobalVar.BatchSerie_new_way)
                    {
                        if (LicenseUtils.ModBatchSerie)
                        {
                            if (CurrentWo_TmpLine.Id > 0 && CurrentWo_TmpLine.VareNr != "")
                            {
                                // One connection serves every read, insert and update of the batch
                                // and serial handling below, and it is disposed only after all
                                // dialogs have closed. The tracked writes in the dialog path are
                                // not given this connection; they go through SqlTracking.
                                using (Landaro.DAL.db_conn db_conn = new Landaro.DAL.db_conn(this.Name))
                                {
                                    LagerVareTyper v_type = (LagerVareTyper)0;
                                    v_type = (LagerVareTyper)0;
                                    var _varetype = CurrentWo_TmpLine.Varetype;
                                    // Varetype is nullable here. Calling .Value on a null Varetype
                                    // throws InvalidOperationException, and the outer catch logs
                                    // it, which skips the save, the kit expansion and the totals.
                                    v_type = (LagerVareTyper)_varetype.Value;

                                    // Only goods lines kept on own stock, with or without goods
                                    // flow, take batch or serial numbers.
                                    if (_fakturaLineTypes_current == (Landaro.Utilities.FakturaLineTypes)(int)Landaro.Utilities.FakturaLineTypes.Varelinie &&
                                        (_lagerKode_current == (Lagerkoder)(int)Landaro.Utilities.Lagerkoder.Eget_Lager_med_vareflyt ||
                                         _lagerKode_current == (Lagerkoder)(int)Landaro.Utilities.Lagerkoder.Eget_lager_uden_vareflyt))
                                    {
                                        // The item number is copied once and used for every stock
                                        // lookup and create form in the paths below.
                                        string _vareNr = CurrentWo_TmpLine.VareNr;

                                        int _fak_id = 0;
                                        int _fak_line_id = 0;
                                        // The header Id is passed as the table id to every dialog
                                        // and written into every temporary batch or serial row
                                        // below.
                                        _fak_id = CurrentWo_TmpHeader.Id;
                                        if (CurrentWo_TmpLine.Id == 0)
                                        {
                                            _fak_line_id = CurrentWo_TmpLine.Id;
                                            CurrentWo_TmpLine.identification_id = _identification_id;
                                            CurrentWo_TmpLine.line_action = (int)Landaro.Utilities.Pop_up_Line_Action.None_insert;
                                        }
                                        else if (CurrentWo_TmpLine.Id != 0)
                                            _fak_line_id = CurrentWo_TmpLine.Id;

                                        if (_vareNr != "")
                                        {
                                            if (GlobalVar.BatchSerie_new_way)
                                            {
                                                if (LicenseUtils.ModBatchSerie)
                                                {
                                                    // The header's line collection must be loaded;
                                                    // otherwise nothing below runs.
                                                    if (CurrentWo_TmpHeader.WoLineTmp != null)
                                                    {
                                                        // _item_batch_no_code and _item_serie_no_code, used
                                                        // from here on, are form members that this method
                                                        // reads but never assigns. They must already hold
                                                        // the codes of the line's item.
                                                        if (CurrentWo_TmpLine.Id > 0)
                                                        {
                                                            string batch_info_request = "";
                                                            string serie_info_request = "";

                                                            if (CurrentWo_TmpLine.VareNr != "")
                                                            {
                                                                _fak_line_id = CurrentWo_TmpLine.Id;

                                                                _lagerKode_current = (Landaro.Utilities.Lagerkoder)0;
                                                                var _LagerKode = CurrentWo_TmpLine.LagerKode;
                                                                _lagerKode_current = (Lagerkoder)_LagerKode.Value;

                                                                // When the item's batch and serial codes call for no
                                                                // numbers on a work-order line, the user is told the
                                                                // line takes no batch, and nothing changes.
                                                                if (Landaro.Functions.module_functions.check_if_line_has_to_use_batch_serie(batch_seriel_line_module_type.Work_Order, _item_batch_no_code, _item_serie_no_code))
                                                                {
                                                                    // The line's current values are passed to the
                                                                    // dialog. They are also kept in batch_info_request
                                                                    // and serie_info_request, which decide below whether
                                                                    // the old temporary rows are deleted.
                                                                    _batch = CurrentWo_TmpLine.batch_number;
                                                                    // The dialog's picks are written only after OK. If
                                                                    // the dialog returns anything else, these copies of
                                                                    // the line's values are never written back, and the
                                                                    // line keeps what it had.
                                                                    _serie = CurrentWo_TmpLine.serial_number;

                                                                    batch_info_request = _batch;
                                                                    serie_info_request = _serie;
                                                                    
                                                                    decimal _line_qty = (decimal)0.00;
                                                                    decimal.TryParse(System.Convert.ToString(CurrentWo_TmpLine.Antal), out _line_qty);

                                                                    // A quantity of 0, or an Antal that does not parse,
                                                                    // shows a message instead of the dialog.
                                                                    if (_line_qty != (decimal)0.00)
                                                                    {
                                                                        // The dialog receives the item, its description, the
                                                                        // unparsed decimal quantity, the header and line
                                                                        // ids, BilagsNr, the line's current batch and serial
                                                                        // values and both item codes. It reports its results
                                                                        // through public lists, which are read only after
                                                                        // OK.
                                                                        batch_serie_no_choose_form batch_serie_no_choose_form = new batch_serie_no_choose_form(MainModuls.WorkOrder,
                                                                                                                                                               CurrentWo_TmpLine.VareNr, 
                                                                                                                                                               CurrentWo_TmpLine.Betegnelse, 
                                                                                                                                                               _line_qty, 
                                                                                                                                                               CurrentWo_TmpHeader.Id, 
                                                                                                                                                               _fak_line_id, 
                                                                                                                                                               CurrentWo_TmpHeader.BilagsNr, 
                                                                                                                                                               batch_info_request, 
                                                                                                                                                               serie_info_request, 
                                                                                                                                                               _item_batch_no_code, 
                                                                                                                                                               _item_serie_no_code);
                                                                        // Only OK applies the picks. Any other result writes
                                                                        // nothing, but the closed-record cleanup and Dispose
                                                                        // below still run.
                                                                        if (batch_serie_no_choose_form.ShowDialog() == DialogResult.OK)
                                                                        {
                                                                            // Both fields are reset so the dialog's picks fully
                                                                            // replace the line's old values. A dialog that
                                                                            // returns no picks clears both fields.
                                                                            _batch = "";
                                                                            _serie = "";

                                                                            // A batch number is stored on the line only when
                                                                            // exactly one batch was picked. With none, or with
                                                                            // two or more, batch_number becomes empty, while the
                                                                            // picked records are still written through the lists
                                                                            // below.
                                                                            if (batch_serie_no_choose_form.list_batch_no_choosed_to_line.Count() == 1)
                                                                                _batch = batch_serie_no_choose_form.list_batch_no_choosed_to_line[0].batch_no;

                                                                            // Empty serial numbers are dropped and the rest are
                                                                            // combined by serie_no_list_to_string. When all of
                                                                            // them are empty, serial_number stays empty.
                                                                            if (batch_serie_no_choose_form.list_serie_no_choosed_to_line.Count() > 0)
                                                                            {
                                                                                // Only the picks that have a serial number are
                                                                                // collected. The records themselves are written
                                                                                // later from the dialog's own list, whatever their
                                                                                // serial number.
                                                                                List<string> _list_ser = new List<string>();
                                                                                foreach (Utilities.Enities.inven_class.inven_serie_no_Enities inv in batch_serie_no_choose_form.list_serie_no_choosed_to_line)
                                                                                {
                                                                                    if (inv.serie_number != "")
                                                                                        _list_ser.Add(inv.serie_number);
                                                                                }
                                                                                // The combined text comes from
                                                                                // serie_no_list_to_string. The manual paths further
                                                                                // down join their serials with "|" themselves.
                                                                                if (_list_ser.Count() > 0)
                                                                                    _serie = Landaro.Functions.module_functions.serie_no_list_to_string(_list_ser);
                                                                            }

                                                                            // These entity values are not saved here. The
                                                                            // SaveWorkOrderContext call after both branches
                                                                            // writes them.
                                                                            CurrentWo_TmpLine.batch_number = _batch;
                                                                            CurrentWo_TmpLine.serial_number = _serie;

                                                                            // This diagnostic box shows the size of each picked
                                                                            // and removed list. It appears only on the listed
                                                                            // machine names or with MasterStatus set, and
                                                                            // changes no data.
                                                                            if (System.Environment.MachineName.ToLower() == "dev-pc-01.example" || System.Environment.MachineName.ToLower() == "DEV-PC-02.EXAMPLE".ToLower() || GlobalVar.MasterInfo.MasterStatus)
                                                                            {
                                                                                // The box lists the count of each of the six lists
                                                                                // that the tracked writes below go through.
                                                                                MessageBoxLandaroUtil.Show("Gemme!"
                                                                                                           ,  "Batch...............: " + batch_serie_no_choose_form.list_batch_no_choosed_to_line.Count()
                                                                                                              + "\nBatch remove........: " + batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed.Count()
                                                                                                              + "\n\nBatch_more..........: " + batch_serie_no_choose_form.list_batch_no_choosed_to_line_more.Count()
                                                                                                              + "\nBatch_more remove...: " + batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed.Count()
                                                                                                              + "\n\nSerie...............: " + batch_serie_no_choose_form.list_serie_no_choosed_to_line.Count()
                                                                                                              + "\nSerie remove........: " + batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed.Count(),
                                                                                                           System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                                            }

                                                                            // This runs only when the line carried a batch or
                                                                            // serial before the dialog. The first key is
                                                                            // BilagsNr and the line Id joined by "|"; for
                                                                            // example, BilagsNr 1042 and line Id 7 give
                                                                            // "1042|7". The second argument is the header Id.
                                                                            if (batch_info_request != "" || serie_info_request != "")
                                                                            {
                                                                                // At this point _fak_line_id equals the line Id, so
                                                                                // the key pairs the document number with the saved
                                                                                // line.
                                                                                string _identification_id_and_fak_id = CurrentWo_TmpHeader.BilagsNr.ToString() + "|" + _fak_line_id.ToString();
                                                                                int _fak_line_id_tmp = CurrentWo_TmpHeader.Id;
                                                                                System.Data.DataTable _dt_batch_tmp = new System.Data.DataTable();
                                                                                // This delete runs before StartTrackingOpen, so it
                                                                                // is outside the transaction that the rollback below
                                                                                // undoes. The returned table is not used.
                                                                                _dt_batch_tmp = Landaro.DAL.db_batch_serie_func.delete_inven_serie_no_tmp(_identification_id_and_fak_id, _fak_line_id_tmp, db_conn.da);
                                                                            }

                                                                            // IsOk becomes false only on a failed tracked write
                                                                            // or an exception. It then also skips the handler
                                                                            // re-attach further down.
                                                                            bool IsOk = true;

                                                                            // A negative quantity skips every write below and
                                                                            // leaves IsOk true, so the grid handler is still
                                                                            // re-attached.
                                                                            if (!string.IsNullOrEmpty(System.Convert.ToString(CurrentWo_TmpLine.Antal)) && CurrentWo_TmpLine.Antal < 0)
                                                                            {
                                                                                IsOk = true;
                                                                            }
                                                                            else
                                                                            {
                                                                                try
                                                                                {
                                                                                    // All writes from here to the commit run inside one
                                                                                    // tracked transaction. The groups run in a fixed
                                                                                    // order: removed batches, removed batches from the
                                                                                    // _more list, picked batches, picked batches from
                                                                                    // the _more list, removed serials, picked serials.
                                                                                    // The first failed call stops its loop, every later
                                                                                    // group is skipped, and the whole set is rolled
                                                                                    // back.
                                                                                    Landaro.Utilities.SqlTracking.StartTrackingOpen();
                                                                                    if (IsOk)
                                                                                    {
                                                                                        //delete
                                                                                        if (batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed.Count() > 0)
                                                                                        {
                                                                                            // The loop bound re-reads Count() on each pass. The
                                                                                            // list is not resized inside the loop.
                                                                                            for (int i = 0; i < batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed.Count(); i++)
                                                                                            {
                                                                                                // The purchase and invoice dates are cleared on
                                                                                                // every record that the groups below write back or
                                                                                                // copy.
                                                                                                batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed[i].purch_date = null;
                                                                                                batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed[i].invoice_date = null;

                                                                                                if (IsOk)
                                                                                                {
                                                                                                    // Each tracked write returns false on failure. The
                                                                                                    // first false stops this loop, and the later IsOk
                                                                                                    // tests skip every remaining group.
                                                                                                    if (!Landaro.DAL.db_batch_serie_func.update_inven_serie_no_TA(batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed[i]))
                                                                                                    {
                                                                                                        IsOk = false;
                                                                                                        break;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }

                                                                                    //update
                                                                                    if (IsOk)
                                                                                    {
                                                                                        // Removed entries from the _more list are treated
                                                                                        // exactly like the removed batches above: both dates
                                                                                        // are cleared and the record is written back.
                                                                                        if (batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed.Count() > 0)
                                                                                        {
                                                                                            for (int i = 0; i < batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed.Count(); i++)
                                                                                            {
                                                                                                batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed[i].purch_date = null;
                                                                                                batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed[i].invoice_date = null;

                                                                                                if (IsOk)
                                                                                                {
                                                                                                    if (!Landaro.DAL.db_batch_serie_func.update_inven_serie_no_TA(batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed[i]))
                                                                                                    {
                                                                                                        IsOk = false;
                                                                                                        break;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }

                                                                                    if (IsOk)
                                                                                    {
                                                                                        if (batch_serie_no_choose_form.list_batch_no_choosed_to_line.Count() > 0)
                                                                                        {
                                                                                            for (int i = 0; i < batch_serie_no_choose_form.list_batch_no_choosed_to_line.Count(); i++)
                                                                                            {
                                                                                                // This is set only when the source record's
                                                                                                // line_module is 6. Such a record keeps module 6 on
                                                                                                // its copy and is not released afterwards; every
                                                                                                // other record gets WorkOrder as its module.
                                                                                                bool _is_org_module_5_or_6 = false;
                                                                                                // Both dates are cleared before the copy is built,
                                                                                                // so the new record's purch_date and invoice_date
                                                                                                // are always null.
                                                                                                batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].purch_date = null;
                                                                                                batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].invoice_date = null;

                                                                                                // The copy is a new record built field by field from
                                                                                                // the picked one. Any field not listed below keeps
                                                                                                // the default of a new entity.
                                                                                                Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities ent = new Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities();
                                                                                                ent.batch_no = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].batch_no;
                                                                                                ent.Company = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].Company;
                                                                                                ent.creditor_no = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].creditor_no;
                                                                                                ent.debitor_no = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].debitor_no;
                                                                                                // The copy starts with id 0. Its invoice_id keeps
                                                                                                // the source record's id, which links the new record
                                                                                                // to the one it was taken from.
                                                                                                ent.id = 0;
                                                                                                ent.invoice_date = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].invoice_date;
                                                                                                ent.invoice_id = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].id;
                                                                                                ent.invoice_no = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].invoice_no;
                                                                                                ent.item_no     = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].item_no;
                                                                                                // This first value is overwritten by the module test
                                                                                                // just below, which sets the final line_module.
                                                                                                ent.line_module = (short)Landaro.Utilities.FakturaMenu.WorkOrder;

                                                                                                if (batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].line_module == 6)
                                                                                                {
                                                                                                    ent.line_module = (short)6;
                                                                                                    _is_org_module_5_or_6 = true;
                                                                                                }
                                                                                                else
                                                                                                    ent.line_module = (short)Landaro.Utilities.FakturaMenu.WorkOrder;

                                                                                                // The remaining quantity, purchase, sales and mps
                                                                                                // fields are copied unchanged, so the copy starts
                                                                                                // with the same quantities as its source.
                                                                                                ent.line_type         = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].line_type;
                                                                                                ent.mps_date          = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].mps_date;
                                                                                                ent.mps_id            = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].mps_id;
                                                                                                ent.mps_no            = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].mps_no;
                                                                                                ent.mps_quantity      = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].mps_quantity;
                                                                                                ent.purch_date        = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].purch_date;
                                                                                                ent.purch_id          = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].purch_id;
                                                                                                ent.purch_no          = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].purch_no;
                                                                                                ent.purch_quantity    = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].purch_quantity;
                                                                                                ent.rest_quantity     = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].rest_quantity;
                                                                                                ent.sales_id          = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].sales_id;
                                                                                                ent.sales_quantity    = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].sales_quantity;
                                                                                                ent.serie_number      = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].serie_number;
                                                                                                ent.trans_akt         = batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].trans_akt;

                                                                                                // The copy is created before the source record is
                                                                                                // released. A failed create therefore leaves the
                                                                                                // source unchanged, and the transaction is rolled
                                                                                                // back.
                                                                                                if (!Landaro.DAL.db_batch_serie_func.create_inven_serie_no_TA(ent))
                                                                                                {
                                                                                                    IsOk = false;
                                                                                                    break;
                                                                                                }

                                                                                                if (IsOk && !_is_org_module_5_or_6)
                                                                                                {
                                                                                                    // This releases the source record by setting
                                                                                                    // sales_id to 0 and debitor_no to empty. The copy
                                                                                                    // built above already holds the old sales_id and
                                                                                                    // debitor_no, so the copy must be filled before this
                                                                                                    // reset.
                                                                                                    batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].sales_id = 0;
                                                                                                    batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].debitor_no = "";

                                                                                                    if (!Landaro.DAL.db_batch_serie_func.update_inven_serie_no_TA(batch_serie_no_choose_form.list_batch_no_choosed_to_line[i]))
                                                                                                    {
                                                                                                        IsOk = false;
                                                                                                        break;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }

                                                                                    if (IsOk)
                                                                                    {
                                                                                        if (batch_serie_no_choose_form.list_batch_no_choosed_to_line_more.Count() > 0)
                                                                                        {
                                                                                            // This works like the picked batches above, except
                                                                                            // that line_module is always WorkOrder and every
                                                                                            // source record is released, whatever its own
                                                                                            // line_module.
                                                                                            for (int y = 0; y < batch_serie_no_choose_form.list_batch_no_choosed_to_line_more.Count(); y++)
                                                                                            {
                                                                                                batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].purch_date = null;
                                                                                                batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].invoice_date = null;

                                                                                                Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities ent = new Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities();
                                                                                                ent.batch_no = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].batch_no;
                                                                                                ent.Company = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].Company;
                                                                                                ent.creditor_no = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].creditor_no;
                                                                                                ent.debitor_no = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].debitor_no;
                                                                                                ent.id = 0;
                                                                                                ent.invoice_date = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].invoice_date;
                                                                                                ent.invoice_id = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].id;
                                                                                                ent.invoice_no = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].invoice_no;
                                                                                                ent.item_no = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].item_no;
                                                                                                ent.line_module = (short)Landaro.Utilities.FakturaMenu.WorkOrder;
                                                                                                ent.line_type = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].line_type;
                                                                                                ent.mps_date = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].mps_date;
                                                                                                ent.mps_id = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].mps_id;
                                                                                                ent.mps_no = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].mps_no;
                                                                                                ent.mps_quantity = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].mps_quantity;
                                                                                                ent.purch_date = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].purch_date;
                                                                                                ent.purch_id = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].purch_id;
                                                                                                ent.purch_no = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].purch_no;
                                                                                                ent.purch_quantity = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].purch_quantity;
                                                                                                ent.rest_quantity = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].rest_quantity;
                                                                                                ent.sales_id = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].sales_id;
                                                                                                ent.sales_quantity = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].sales_quantity;
                                                                                                ent.serie_number = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].serie_number;
                                                                                                ent.trans_akt = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].trans_akt;

                                                                                                // As in the group above, the copy is written before
                                                                                                // the source is released, so a failed create leaves
                                                                                                // the source untouched.
                                                                                                if (!Landaro.DAL.db_batch_serie_func.create_inven_serie_no_TA(ent))
                                                                                                {
                                                                                                    IsOk = false;
                                                                                                    break;
                                                                                                }

                                                                                                if (IsOk)
                                                                                                {
                                                                                                    batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].sales_id = 0;
                                                                                                    batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y].debitor_no = "";

                                                                                                    if (!Landaro.DAL.db_batch_serie_func.update_inven_serie_no_TA(batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[y]))
                                                                                                    {
                                                                                                        IsOk = false;
                                                                                                        break;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }

                                                                                    if (IsOk)
                                                                                    {
                                                                                        if (batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed.Count() > 0)
                                                                                        {
                                                                                            for (int i = 0; i < batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed.Count(); i++)
                                                                                            {
                                                                                                batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed[i].purch_date = null;
                                                                                                batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed[i].invoice_date = null;

                                                                                                // Removed serials are written back with the dates
                                                                                                // cleared; nothing else on them changes here.
                                                                                                if (!Landaro.DAL.db_batch_serie_func.update_inven_serie_no_TA(batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed[i]))
                                                                                                {
                                                                                                    IsOk = false;
                                                                                                    break;
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }

                                                                                    if (IsOk)
                                                                                    {
                                                                                        // Picked serials follow the same copy-then-release
                                                                                        // order as the picked batches, including the
                                                                                        // exception that keeps a module 6 source unreleased.
                                                                                        if (batch_serie_no_choose_form.list_serie_no_choosed_to_line.Count() > 0)
                                                                                        {
                                                                                            for (int i = 0; i < batch_serie_no_choose_form.list_serie_no_choosed_to_line.Count(); i++)
                                                                                            {
                                                                                                bool _is_org_module_5_or_6 = false;
                                                                                                batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].purch_date   = null;
                                                                                                batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].invoice_date = null;

                                                                                                Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities ent = new Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities();
                                                                                                ent.batch_no         = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].batch_no;
                                                                                                ent.Company          = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].Company;
                                                                                                ent.creditor_no      = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].creditor_no;
                                                                                                ent.debitor_no       = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].debitor_no;
                                                                                                ent.id               = 0;
                                                                                                ent.invoice_date     = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].invoice_date;
                                                                                                ent.invoice_id       = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].id;
                                                                                                ent.invoice_no       = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].invoice_no;
                                                                                                ent.item_no          = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].item_no;

                                                                                                if (batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].line_module == 6)
                                                                                                {
                                                                                                    ent.line_module = (short)6;
                                                                                                    _is_org_module_5_or_6 = true;
                                                                                                }
                                                                                                else
                                                                                                    ent.line_module = (short)Landaro.Utilities.FakturaMenu.WorkOrder;

                                                                                                ent.line_type         = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].line_type;
                                                                                                ent.mps_date          = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].mps_date;
                                                                                                ent.mps_id            = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].mps_id;
                                                                                                ent.mps_no            = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].mps_no;
                                                                                                ent.mps_quantity      = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].mps_quantity;
                                                                                                ent.purch_date        = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].purch_date;
                                                                                                ent.purch_id          = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].purch_id;
                                                                                                ent.purch_no          = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].purch_no;
                                                                                                ent.purch_quantity    = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].purch_quantity;
                                                                                                ent.rest_quantity     = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].rest_quantity;
                                                                                                ent.sales_id          = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].sales_id;
                                                                                                ent.sales_quantity    = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].sales_quantity;
                                                                                                ent.serie_number      = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].serie_number;
                                                                                                ent.trans_akt         = batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].trans_akt;

                                                                                                if (!Landaro.DAL.db_batch_serie_func.create_inven_serie_no_TA(ent))
                                                                                                {
                                                                                                    IsOk = false;
                                                                                                    break;
                                                                                                }

                                                                                                if (IsOk && !_is_org_module_5_or_6)
                                                                                                {
                                                                                                    batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].sales_id = 0;
                                                                                                    batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].debitor_no = "";

                                                                                                    if (!Landaro.DAL.db_batch_serie_func.update_inven_serie_no_TA(batch_serie_no_choose_form.list_serie_no_choosed_to_line[i]))
                                                                                                    {
                                                                                                        IsOk = false;
                                                                                                        break;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }

                                                                                    // Commits only when every call above succeeded;
                                                                                    // otherwise everything since StartTrackingOpen is
                                                                                    // rolled back.
                                                                                    if (IsOk)
                                                                                        Landaro.Utilities.SqlTracking.CommitTransAction();
                                                                                    else
                                                                                        Landaro.Utilities.SqlTracking.RollBackTracking();
                                                                                }
                                                                                catch
                                                                                {
                                                                                    // Any exception inside the tracked block lands here.
                                                                                    // The transaction is rolled back, IsOk stays false
                                                                                    // so the handler re-attach is skipped, the exception
                                                                                    // is not rethrown, and the stock-date update, the
                                                                                    // closed-record cleanup and the later save still
                                                                                    // run.
                                                                                    IsOk = false;
                                                                                    Landaro.Utilities.SqlTracking.RollBackTracking();
                                                                                }

                                                                                // This runs after the commit or rollback, outside
                                                                                // that transaction, whatever IsOk is. It is skipped
                                                                                // only on the negative-quantity path.
                                                                                Landaro.DAL.db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(db_conn.da, db_conn.cn);
                                                                            }

                                                                            if (IsOk)
                                                                            {
                                                                                // Removing the handler before adding it keeps one
                                                                                // that was attached once attached only once, and
                                                                                // re-attaches one that was detached. Removing a
                                                                                // delegate that is not attached does nothing.
                                                                                grid_lines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                                grid_lines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                            }
                                                                        }

                                                                        // Unless the form reports that it was closed by
                                                                        // another user, one closed-record entry is deleted
                                                                        // by its id. With no entries, or with two or more,
                                                                        // nothing is deleted.
                                                                        if (!batch_serie_no_choose_form._closed_by_another_user)
                                                                        {
                                                                            if (batch_serie_no_choose_form.list_inven_serie_no_closed.Count() == 1)
                                                                            {
                                                                                // This delete is given the connection, not the
                                                                                // adapter, and runs outside any tracked transaction.
                                                                                // It therefore stands even when the picks above were
                                                                                // rolled back.
                                                                                Landaro.DAL.db_batch_serie_func.delete_inven_serie_no_closed_by_id_WOC(batch_serie_no_choose_form.list_inven_serie_no_closed[0].id, db_conn.cn);
                                                                            }
                                                                        }

                                                                        // Disposed on every path that reached ShowDialog
                                                                        // here, whatever the dialog result.
                                                                        batch_serie_no_choose_form.Dispose();
                                                                    }
                                                                    else
                                                                    {
                                                                        MessageBoxLandaroUtil.Show("Batch/Serie nummer", "Antal på linje/vare skal <> 0.00", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                MessageBoxLandaroUtil.Show("Batch", "Denne linje/vare skal ikke have angivet batch", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                    MessageBoxLandaroUtil.Show("Licenstjek", "Mangler licens til Batch-/Serie- nummer styring\nKontakt din Landaro Business+ forhandler for yderlige information!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                            }
                                            else
                                            {
                                                // Only auto-advancing codes (Auto_advancement or
                                                // Auto_advancement_tmp) for batch or serial are
                                                // handled here. When both codes are Manual or None,
                                                // the line is left as it is.
                                                if (_item_batch_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Auto_advancement ||
                                                    _item_batch_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Auto_advancement_tmp ||
                                                    _item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Auto_advancement ||
                                                    _item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Auto_advancement_tmp)
                                                {
                                                    // Batches are handled first, so a picked or created
                                                    // batch number is already in _batch when the serial
                                                    // lookup by batch runs.
                                                    if (_item_batch_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Auto_advancement_tmp ||
                                                        _item_batch_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Auto_advancement)
                                                    {
                                                        System.Data.DataTable _inven_Batch_from_sales = new System.Data.DataTable();
                                                        // When the line already has a temporary batch row,
                                                        // nothing is asked again. Otherwise the stock
                                                        // batches for the item and quantity are fetched. If
                                                        // there are none, one batch is created; if there are
                                                        // some, one is picked.
                                                        _inven_Batch_from_sales = Landaro.DAL.db_batch_serie_func.get_SalesLine_batch_TMP(_fak_line_id, db_conn.da);
                                                        if (_inven_Batch_from_sales.Rows.Count == 0)
                                                        {
                                                            System.Data.DataTable _batch_from_existing_inven = new System.Data.DataTable();
                                                            // Stock batches are looked up by item number
                                                            // together with the entity's quantity.
                                                            _batch_from_existing_inven = Landaro.DAL.db_batch_serie_func.get_inven_batch_no_by_item_no_from_sales(_vareNr, CurrentWo_TmpLine.Antal, db_conn.da);
                                                            if (_batch_from_existing_inven.Rows.Count == 0)
                                                            {
                                                                decimal _line_qty = (decimal)0.00;
                                                                _line_qty = CurrentWo_TmpLine.Antal;
                                                                // This rounds the line quantity up to a whole number
                                                                // of serial numbers for positive quantities.
                                                                // Math.Round with ToEven alone gives 2 for 2.5, so 1
                                                                // is added whenever the rounded value is below the
                                                                // quantity. For example, 2.3, 2.5 and 2.7 all give
                                                                // 3, and 3 stays 3. The result is kept in a global
                                                                // and passed to the forms and titles below.
                                                                GlobalVar.quantity_seriel_no_to_take = (int)System.Math.Round(_line_qty, System.MidpointRounding.ToEven);
                                                                // For a negative quantity the count can stay at or
                                                                // below zero. For example, -2.5 rounds to -2, which
                                                                // is not below -2.5, so the count stays -2.
                                                                if ((decimal)GlobalVar.quantity_seriel_no_to_take < _line_qty)
                                                                    GlobalVar.quantity_seriel_no_to_take++;

                                                                // The create form is given the batch type, a unit
                                                                // quantity of 1.0, the line and header ids, the item
                                                                // number and the rounded-up count, with an empty
                                                                // batch number.
                                                                batch_serie_number_create _create_serie_no_form = new batch_serie_number_create(Landaro.Utilities.inven_batch_or_seriel_no_type.Batch_no, (decimal)1.0, _fak_line_id, _fak_id, Landaro.Utilities.inven_batch_or_seriel_no_from.Sales_according_item, true, _vareNr, Landaro.Utilities.GlobalVar.quantity_seriel_no_to_take, "");
                                                                // The form gets a copy, so its edits do not change
                                                                // _batch_from_existing_inven.
                                                                _create_serie_no_form._dt_batch_serie = _batch_from_existing_inven.Copy();

                                                                _create_serie_no_form.Text = "Angiv (1) batch nummer";
                                                                _create_serie_no_form.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                                _create_serie_no_form.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 50 tegn i batch)";
                                                                DialogResult dialogResult = _create_serie_no_form.ShowDialog();
                                                                if (dialogResult == DialogResult.OK)
                                                                {
                                                                    // A value of 0 or below means no batch was created,
                                                                    // and the line is then left unchanged.
                                                                    int _fak_id_and_fak_line_id = _create_serie_no_form._return_value_create;
                                                                    // The form is disposed as soon as its result has
                                                                    // been read. None of its members are used
                                                                    // afterwards.
                                                                    _create_serie_no_form.Dispose();

                                                                    if (_fak_id_and_fak_line_id > 0)
                                                                    {
                                                                        System.Data.DataTable _batch_from_existing_inven_created = new System.Data.DataTable();
                                                                        // The new batch is read back from the database to
                                                                        // get its id. Only a row with both a batch number
                                                                        // and an id above 0 is linked to the line.
                                                                        _batch_from_existing_inven_created = Landaro.DAL.db_batch_serie_func.get_inven_batch_no_by_item_no_from_sales_created(_vareNr, _fak_id, _fak_line_id, db_conn.da);
                                                                        if (_batch_from_existing_inven_created.Rows.Count > 0)
                                                                        {
                                                                            _batch = "";
                                                                            // When several rows come back, only the first one is
                                                                            // linked to the line.
                                                                            _batch = _batch_from_existing_inven_created.Rows[0]["batch_no"].ToString();

                                                                            int _id_batch = 0;
                                                                            int.TryParse(_batch_from_existing_inven_created.Rows[0]["id"].ToString(), out _id_batch);

                                                                            if (_batch != "" && _id_batch > 0)
                                                                            {
                                                                                // One temporary row links the line to the batch. The
                                                                                // insert is given the index of the row just added
                                                                                // (Rows.Count - 1).
                                                                                System.Data.DataRow newRow5 = _inven_Batch_from_sales.NewRow();
                                                                                // Each temporary row records the active company id
                                                                                // from GlobalVar, the line and header ids, the batch
                                                                                // number and the stock record's id.
                                                                                newRow5["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                                                newRow5["fak_line_id"] = _fak_line_id;
                                                                                newRow5["batch_no"] = _batch;
                                                                                newRow5["fak_table_id"] = _fak_id;
                                                                                newRow5["inven_serie_no_id"] = _id_batch;
                                                                                _inven_Batch_from_sales.Rows.Add(newRow5);
                                                                                // AcceptChanges runs before the insert, so the new
                                                                                // row is Unchanged when DoInsert_WOC receives it by
                                                                                // its index.
                                                                                _inven_Batch_from_sales.AcceptChanges();
                                                                                int _id2 = ToolLib.DbFunctionsAll.DoInsert_WOC(_inven_Batch_from_sales, _inven_Batch_from_sales.Rows.Count - 1, 1, true, db_conn.cn);
                                                                                // Serial numbers are joined with "|"; for example,
                                                                                // three serials give "S1|S2|S3".
                                                                                string _serie_no = "";

                                                                                // Serials are taken on this path only for an
                                                                                // auto-advancing serial code. For any other code,
                                                                                // _serie_no stays empty.
                                                                                if (_item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Auto_advancement_tmp ||
                                                                                    _item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Auto_advancement)
                                                                                {
                                                                                    System.Data.DataTable _inven_serie_from_sales = new System.Data.DataTable();
                                                                                    _inven_serie_from_sales = Landaro.DAL.db_batch_serie_func.get_SalesLine_serie_TMP(_fak_line_id, db_conn.da);
                                                                                    if (_inven_serie_from_sales.Rows.Count == 0)
                                                                                    {
                                                                                        System.Data.DataTable _inven_serie_no_by_item_and_batch_no_from_sales = new System.Data.DataTable();
                                                                                        // The user creates serials only when the new batch
                                                                                        // has none in stock. When some already exist, or the
                                                                                        // line already has temporary serial rows, no serial
                                                                                        // is assigned on this path and serial_number is
                                                                                        // written as empty below.
                                                                                        _inven_serie_no_by_item_and_batch_no_from_sales = Landaro.DAL.db_batch_serie_func.get_inven_seriel_no_by_item_and_batch_no_from_sales(_vareNr, _batch, db_conn.da);

                                                                                        if (_inven_serie_no_by_item_and_batch_no_from_sales.Rows.Count == 0)
                                                                                        {
                                                                                            // Unlike the batch form above, this form is given
                                                                                            // the batch just created as its last argument.
                                                                                            batch_serie_number_create _create_serie_no_form2 = new batch_serie_number_create(Landaro.Utilities.inven_batch_or_seriel_no_type.Serial_no, (decimal)1.0, _fak_line_id, _fak_id, Landaro.Utilities.inven_batch_or_seriel_no_from.Sales_according_item, true, _vareNr, Landaro.Utilities.GlobalVar.quantity_seriel_no_to_take, _batch);
                                                                                            // The fetched table has no rows here, so the form
                                                                                            // starts with an empty table that has the same
                                                                                            // columns.
                                                                                            _create_serie_no_form2._dt_batch_serie = _inven_serie_no_by_item_and_batch_no_from_sales.Copy();

                                                                                            // The title shows the rounded-up count. For example,
                                                                                            // Antal 2.3 gives a title asking for 3 serial
                                                                                            // numbers.
                                                                                            _create_serie_no_form2.Text = "Angiv (" + GlobalVar.quantity_seriel_no_to_take + ") serie nummer(e)";
                                                                                            _create_serie_no_form2.l_angiv_batch_or_serie.Text = "Tast serienummer og tryk gem knap (F3)";
                                                                                            _create_serie_no_form2.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 100 tegn i serienummer)";
                                                                                            DialogResult dialogResult2 = _create_serie_no_form2.ShowDialog();
                                                                                            if (dialogResult2 == DialogResult.OK)
                                                                                            {
                                                                                                // After OK, the form's table replaces the fetched
                                                                                                // one. Only its rows with an id above 0 and a serial
                                                                                                // number are linked and joined.
                                                                                                _inven_serie_no_by_item_and_batch_no_from_sales.Rows.Clear();
                                                                                                // Copy keeps the form's table after the form is
                                                                                                // disposed on the next line.
                                                                                                _inven_serie_no_by_item_and_batch_no_from_sales = _create_serie_no_form2._dt_batch_serie.Copy();
                                                                                                _create_serie_no_form2.Dispose();

                                                                                                if (GlobalVar.MasterInfo.MasterStatus)
                                                                                                    MessageBoxLandaroUtil.Show("Tilbage", "Serienummer er oprettet = antal: " + _inven_serie_no_by_item_and_batch_no_from_sales.Rows.Count);

                                                                                                if (_inven_serie_no_by_item_and_batch_no_from_sales.Rows.Count > 0)
                                                                                                {
                                                                                                    if (_inven_serie_from_sales.Rows.Count == 0)
                                                                                                    {
                                                                                                        // Each created row that has an id and a serial
                                                                                                        // number gets one temporary row, inserted at once,
                                                                                                        // and its number is added to _serie_no.
                                                                                                        foreach (System.Data.DataRow dataRow_1 in _inven_serie_no_by_item_and_batch_no_from_sales.Rows)
                                                                                                        {
                                                                                                            _serie = dataRow_1["serie_number"].ToString();
                                                                                                            // _id_batch is reused for each serial's id. The
                                                                                                            // batch row has already been inserted, so its id is
                                                                                                            // no longer needed.
                                                                                                            int.TryParse(dataRow_1["id"].ToString(), out _id_batch);
                                                                                                            if (_id_batch > 0 && _serie != "")
                                                                                                            {
                                                                                                                System.Data.DataRow newRow6 = _inven_serie_from_sales.NewRow();
                                                                                                                newRow6["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                                                                                newRow6["fak_line_id"] = _fak_line_id;
                                                                                                                newRow6["serie_no"] = _serie;
                                                                                                                newRow6["fak_table_id"] = _fak_id;
                                                                                                                newRow6["inven_serie_no_id"] = _id_batch;
                                                                                                                _inven_serie_from_sales.Rows.Add(newRow6);
                                                                                                                _inven_serie_from_sales.AcceptChanges();
                                                                                                                int _id4 = ToolLib.DbFunctionsAll.DoInsert_WOC(_inven_serie_from_sales, _inven_serie_from_sales.Rows.Count - 1, 1, true, db_conn.cn);

                                                                                                                if (_serie_no == "")
                                                                                                                    _serie_no = _serie;
                                                                                                                else
                                                                                                                    _serie_no = _serie_no + "|" + _serie;
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                _create_serie_no_form2.Dispose();
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }

                                                                                // This is written whenever a batch was created and
                                                                                // read back, even when no serial was assigned, which
                                                                                // clears serial_number.
                                                                                CurrentWo_TmpLine.batch_number = _batch;
                                                                                CurrentWo_TmpLine.serial_number = _serie_no;
                                                                                grid_lines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                                grid_lines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    _create_serie_no_form.Dispose();
                                                                }
                                                            }
                                                            else if (_batch_from_existing_inven.Rows.Count > 0)
                                                            {
                                                                // Existing batches are offered for picking; no new
                                                                // batch is created on this path.
                                                                batch_serie_number_create _create_batch_serie_no_form = new batch_serie_number_create(Landaro.Utilities.inven_batch_or_seriel_no_type.Batch_no, (decimal)1.0, _fak_line_id, _fak_id, Landaro.Utilities.inven_batch_or_seriel_no_from.From_single_invoice);
                                                                // The picker receives a copy, so the id lookup and
                                                                // the quantity update below work on the original
                                                                // fetched table.
                                                                _create_batch_serie_no_form._dt_batch_serie = _batch_from_existing_inven.Copy();

                                                                _create_batch_serie_no_form.Text = "Vælg (1) batch nummer";
                                                                _create_batch_serie_no_form.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                                _create_batch_serie_no_form.l_angiv_batch_or_serie_max_info.Text = "";
                                                                DialogResult dialogResult = _create_batch_serie_no_form.ShowDialog();

                                                                if (dialogResult == DialogResult.OK)
                                                                {
                                                                    // With no row selected, nothing is written, and the
                                                                    // form is disposed in the else below.
                                                                    if (_create_batch_serie_no_form.grid_batch_serie_no.ActiveRow != null)
                                                                    {
                                                                        // This check uses the standard MessageBox and
                                                                        // appears only with MasterStatus set. It changes no
                                                                        // data.
                                                                        if (GlobalVar.MasterInfo.MasterStatus)
                                                                            System.Windows.Forms.MessageBox.Show(_create_batch_serie_no_form.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString());

                                                                        _batch = "";
                                                                        // The batch number and id come from the picker
                                                                        // grid's active row. Both must be read before the
                                                                        // form is disposed below.
                                                                        _batch = _create_batch_serie_no_form.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString();
                                                                        int _id_batch = 0;
                                                                        int.TryParse(_create_batch_serie_no_form.grid_batch_serie_no.ActiveRow.Cells["id"].Value.ToString(), out _id_batch);

                                                                        _create_batch_serie_no_form.Dispose();

                                                                        if (_batch != "" && _id_batch > 0)
                                                                        {
                                                                            System.Data.DataRow newRow5 = _inven_Batch_from_sales.NewRow();
                                                                            newRow5["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                                            newRow5["fak_line_id"] = _fak_line_id;
                                                                            newRow5["batch_no"] = _batch;
                                                                            newRow5["fak_table_id"] = _fak_id;
                                                                            newRow5["inven_serie_no_id"] = _id_batch;
                                                                            _inven_Batch_from_sales.Rows.Add(newRow5);
                                                                            _inven_Batch_from_sales.AcceptChanges();
                                                                            int _id2 = ToolLib.DbFunctionsAll.DoInsert_WOC(_inven_Batch_from_sales, _inven_Batch_from_sales.Rows.Count - 1, 1, true, db_conn.cn);

                                                                            int _row4 = -1;
                                                                            // Finds the picked batch in the fetched table by id,
                                                                            // so the line quantity can be booked against it.
                                                                            DataRow[] _dataRow4 = _batch_from_existing_inven.Select("id='" + _id_batch + "'");
                                                                            // The filter just above compares id as quoted text;
                                                                            // for example, id 17 gives id='17'. With no match,
                                                                            // the rest and sold quantities are left unchanged.
                                                                            if (_dataRow4.Count() > 0)
                                                                            {
                                                                                // IndexOf gives the row's position in the table.
                                                                                // DoUpdate_WOC receives that position together with
                                                                                // the id key column.
                                                                                _row4 = _batch_from_existing_inven.Rows.IndexOf(_dataRow4[0]);

                                                                                if (_row4 >= 0)
                                                                                {
                                                                                    decimal _rest_quantity = (decimal)0.00;
                                                                                    decimal _sales_quantity = (decimal)0.00;

                                                                                    if (_batch_from_existing_inven.Rows[_row4]["rest_quantity"] != DBNull.Value) decimal.TryParse(_batch_from_existing_inven.Rows[_row4]["rest_quantity"].ToString(), out _rest_quantity);
                                                                                    if (_batch_from_existing_inven.Rows[_row4]["sales_quantity"] != DBNull.Value) decimal.TryParse(_batch_from_existing_inven.Rows[_row4]["sales_quantity"].ToString(), out _sales_quantity);

                                                                                    // This moves the line quantity from rest to sold on
                                                                                    // the picked batch. For example, rest 10, sold 2 and
                                                                                    // Antal 3 give rest 7 and sold 5. A DBNull rest or
                                                                                    // sold value counts as 0.
                                                                                    _batch_from_existing_inven.Rows[_row4]["rest_quantity"] = _rest_quantity - CurrentWo_TmpLine.Antal;
                                                                                    _batch_from_existing_inven.Rows[_row4]["sales_quantity"] = _sales_quantity + CurrentWo_TmpLine.Antal;
                                                                                    // As with the inserts, AcceptChanges runs before
                                                                                    // DoUpdate_WOC is called, and the update is keyed on
                                                                                    // the id column.
                                                                                    _batch_from_existing_inven.AcceptChanges();
                                                                                    _id2 = ToolLib.DbFunctionsAll.DoUpdate_WOC(_batch_from_existing_inven, _row4, 1, true, "id", db_conn.cn);
                                                                                }
                                                                            }

                                                                            // This starts empty for the picked batch. Each
                                                                            // serial linked below is added to it, joined with
                                                                            // "|".
                                                                            string _serie_no = "";

                                                                            if (_item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Auto_advancement_tmp ||
                                                                                _item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Auto_advancement)
                                                                            {
                                                                                System.Data.DataTable _inven_serie_from_sales = new System.Data.DataTable();
                                                                                _inven_serie_from_sales = Landaro.DAL.db_batch_serie_func.get_SalesLine_serie_TMP(_fak_line_id, db_conn.da);
                                                                                // If the line already has temporary serial rows, the
                                                                                // whole serial step is skipped and serial_number is
                                                                                // written as empty below.
                                                                                if (_inven_serie_from_sales.Rows.Count == 0)
                                                                                {
                                                                                    System.Data.DataTable _inven_serie_no_by_item_and_batch_no_from_sales = new System.Data.DataTable();
                                                                                    _inven_serie_no_by_item_and_batch_no_from_sales = Landaro.DAL.db_batch_serie_func.get_inven_seriel_no_by_item_and_batch_no_from_sales(_vareNr, _batch, db_conn.da);

                                                                                    if (_inven_serie_no_by_item_and_batch_no_from_sales.Rows.Count > 0)
                                                                                    {
                                                                                        decimal _line_qty = (decimal)0.00;
                                                                                        _line_qty = CurrentWo_TmpLine.Antal;
                                                                                        GlobalVar.quantity_seriel_no_to_take = (int)System.Math.Round(_line_qty, System.MidpointRounding.ToEven);
                                                                                        if ((decimal)GlobalVar.quantity_seriel_no_to_take < _line_qty)
                                                                                            GlobalVar.quantity_seriel_no_to_take++;

                                                                                        // A count of 0 or below, from a zero or negative
                                                                                        // quantity, shows no picker.
                                                                                        if (GlobalVar.quantity_seriel_no_to_take > 0)
                                                                                        {
                                                                                            System.Data.DataTable _inven_serie_from_sales_store_new = new System.Data.DataTable();
                                                                                            _inven_serie_from_sales_store_new = _inven_serie_no_by_item_and_batch_no_from_sales.Copy();
                                                                                            _inven_serie_from_sales_store_new.Clear();

                                                                                            // Offers the serials in stock for the batch. The
                                                                                            // user moves the wanted ones into the second list.
                                                                                            Landaro.Functions.QueryForm_2 _queryForm_1 = new Landaro.Functions.QueryForm_2("serie_number", true, true);
                                                                                            // The text asks for the rounded-up count, but the
                                                                                            // loop below books every serial moved into the
                                                                                            // second list, however many there are.
                                                                                            _queryForm_1.ultraLabel2.Text = "Dobbeltklik eller tryk enter på det ønsket valg fra listen. ( Vælg ( " + Landaro.Utilities.GlobalVar.quantity_seriel_no_to_take.ToString() + " ) serienumre )";

                                                                                            // The available list is passed as the fetched table
                                                                                            // itself, not a copy.
                                                                                            _queryForm_1._dt_list1 = _inven_serie_no_by_item_and_batch_no_from_sales;
                                                                                            // Copy followed by Clear gives an empty table with
                                                                                            // the same columns as the available list, which
                                                                                            // collects the chosen serials.
                                                                                            _queryForm_1._dt_list2 = _inven_serie_from_sales_store_new;

                                                                                            _queryForm_1.lbl_list1.Text = "Tilgængelige serienumre";
                                                                                            _queryForm_1.lbl_list2.Text = "Valgte serienumre";

                                                                                            DialogResult dialogResult2 = _queryForm_1.ShowDialog();
                                                                                            if (dialogResult2 == DialogResult.OK)
                                                                                            {
                                                                                                // The wait cursor covers the inserts and updates
                                                                                                // below and is reset to the default after them.
                                                                                                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                                                                                                int _list2_row_no = _queryForm_1._dt_list2.Rows.Count;
                                                                                                if (GlobalVar.MasterInfo.MasterStatus)
                                                                                                    MessageBoxLandaroUtil.Show("Tilbage!", "Antal serienumre valgt: " + _queryForm_1._dt_list2.Rows.Count);

                                                                                                if (_list2_row_no > 0)
                                                                                                {
                                                                                                    System.Data.DataTable _inven_serie_from_sales_store2 = new System.Data.DataTable();
                                                                                                    // The updates go to this copy, so the rows of the
                                                                                                    // list being iterated are not changed.
                                                                                                    _inven_serie_from_sales_store2 = _queryForm_1._dt_list2.Copy();
                                                                                                    // i_No starts at -1 and is raised at the top of each
                                                                                                    // pass, so it gives the current row's index in both
                                                                                                    // the chosen list and its copy.
                                                                                                    int i_No = -1;

                                                                                                    foreach (DataRow dataRow_1 in _queryForm_1._dt_list2.Rows)
                                                                                                    {
                                                                                                        i_No++;
                                                                                                        _serie = dataRow_1["serie_number"].ToString();

                                                                                                        int.TryParse(dataRow_1["id"].ToString(), out _id_batch);
                                                                                                        if (_id_batch > 0 && _serie != "")
                                                                                                        {
                                                                                                            System.Data.DataRow newRow6 = _inven_serie_from_sales.NewRow();
                                                                                                            newRow6["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                                                                            newRow6["fak_line_id"] = _fak_line_id;
                                                                                                            newRow6["serie_no"] = _serie;
                                                                                                            newRow6["fak_table_id"] = _fak_id;
                                                                                                            newRow6["inven_serie_no_id"] = _id_batch;
                                                                                                            _inven_serie_from_sales.Rows.Add(newRow6);
                                                                                                            _inven_serie_from_sales.AcceptChanges();
                                                                                                            int _id4 = ToolLib.DbFunctionsAll.DoInsert_WOC(_inven_serie_from_sales, _inven_serie_from_sales.Rows.Count - 1, 1, true, db_conn.cn);

                                                                                                            if (_serie_no == "")
                                                                                                                _serie_no = _serie;
                                                                                                            else
                                                                                                                _serie_no = _serie_no + "|" + _serie;

                                                                                                            if (i_No >= 0)
                                                                                                            {
                                                                                                                decimal _rest_quantity = (decimal)0.00;
                                                                                                                decimal _sales_quantity = (decimal)0.00;

                                                                                                                if (_inven_serie_from_sales_store2.Rows[i_No]["rest_quantity"] != DBNull.Value) decimal.TryParse(_inven_serie_from_sales_store2.Rows[i_No]["rest_quantity"].ToString(), out _rest_quantity);
                                                                                                                if (_inven_serie_from_sales_store2.Rows[i_No]["sales_quantity"] != DBNull.Value) decimal.TryParse(_inven_serie_from_sales_store2.Rows[i_No]["sales_quantity"].ToString(), out _sales_quantity);

                                                                                                                // Each chosen serial counts as one unit: rest 0 and
                                                                                                                // sold 1. _inven_serie_from_sales_store2 is a copy
                                                                                                                // of the chosen list, so i_No points at the same
                                                                                                                // row, and the update goes by id.
                                                                                                                _inven_serie_from_sales_store2.Rows[i_No]["rest_quantity"] = (decimal)0.00;
                                                                                                                _inven_serie_from_sales_store2.Rows[i_No]["sales_quantity"] = (decimal)1.00;
                                                                                                                _inven_serie_from_sales_store2.AcceptChanges();
                                                                                                                _id2 = ToolLib.DbFunctionsAll.DoUpdate_WOC(_inven_serie_from_sales_store2, i_No, 1, true, "id", db_conn.cn);
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                                                                                            }
                                                                                            // Disposed whatever the dialog result.
                                                                                            _queryForm_1.Dispose();
                                                                                        }
                                                                                    }
                                                                                    else if (_inven_serie_no_by_item_and_batch_no_from_sales.Rows.Count == 0)
                                                                                    {
                                                                                        if (_item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Auto_advancement_tmp ||
                                                                                            _item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Auto_advancement)
                                                                                        {
                                                                                            decimal _line_qty = (decimal)0.00;
                                                                                            _line_qty = CurrentWo_TmpLine.Antal;
                                                                                            GlobalVar.quantity_seriel_no_to_take = (int)System.Math.Round(_line_qty, System.MidpointRounding.ToEven);
                                                                                            if ((decimal)GlobalVar.quantity_seriel_no_to_take < _line_qty)
                                                                                                GlobalVar.quantity_seriel_no_to_take++;

                                                                                            // The batch has no serials in stock, so the user
                                                                                            // creates them. The rounded-up quantity is passed to
                                                                                            // the form and shown in its title.
                                                                                            batch_serie_number_create _create_serie_no_form2 = new batch_serie_number_create(Landaro.Utilities.inven_batch_or_seriel_no_type.Serial_no, (decimal)1.0, _fak_line_id, _fak_id, Landaro.Utilities.inven_batch_or_seriel_no_from.Sales_according_item, true, _vareNr, Landaro.Utilities.GlobalVar.quantity_seriel_no_to_take, _batch);
                                                                                            // The fetched table has no rows here, so the form
                                                                                            // starts empty but with the same columns.
                                                                                            _create_serie_no_form2._dt_batch_serie = _inven_serie_no_by_item_and_batch_no_from_sales.Copy();

                                                                                            _create_serie_no_form2.Text = "Angiv (" + GlobalVar.quantity_seriel_no_to_take + ") serie nummer(e)";
                                                                                            _create_serie_no_form2.l_angiv_batch_or_serie.Text = "Tast serienummer og tryk gem knap (F3)";
                                                                                            _create_serie_no_form2.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 100 tegn i serienummer)";
                                                                                            DialogResult _dialogResult2 = _create_serie_no_form2.ShowDialog();
                                                                                            if (_dialogResult2 == DialogResult.OK)
                                                                                            {
                                                                                                _inven_serie_no_by_item_and_batch_no_from_sales.Rows.Clear();
                                                                                                _inven_serie_no_by_item_and_batch_no_from_sales = _create_serie_no_form2._dt_batch_serie.Copy();
                                                                                                _create_serie_no_form2.Dispose();

                                                                                                if (GlobalVar.MasterInfo.MasterStatus)
                                                                                                    MessageBoxLandaroUtil.Show("Tilbage", "Serienummer er oprettet = antal: " + _inven_serie_no_by_item_and_batch_no_from_sales.Rows.Count);

                                                                                                if (_inven_serie_no_by_item_and_batch_no_from_sales.Rows.Count > 0)
                                                                                                {
                                                                                                    if (_inven_serie_from_sales.Rows.Count == 0)
                                                                                                    {
                                                                                                        // Serials created here get temporary rows only.
                                                                                                        // Unlike serials picked from stock, no rest or sold
                                                                                                        // values are updated.
                                                                                                        foreach (System.Data.DataRow dataRow_1 in _inven_serie_no_by_item_and_batch_no_from_sales.Rows)
                                                                                                        {
                                                                                                            _serie = dataRow_1["serie_number"].ToString();
                                                                                                            int.TryParse(dataRow_1["id"].ToString(), out _id_batch);
                                                                                                            if (_id_batch > 0 && _serie != "")
                                                                                                            {
                                                                                                                System.Data.DataRow newRow6 = _inven_serie_from_sales.NewRow();
                                                                                                                newRow6["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                                                                                newRow6["fak_line_id"] = _fak_line_id;
                                                                                                                newRow6["serie_no"] = _serie;
                                                                                                                newRow6["fak_table_id"] = _fak_id;
                                                                                                                newRow6["inven_serie_no_id"] = _id_batch;
                                                                                                                _inven_serie_from_sales.Rows.Add(newRow6);
                                                                                                                _inven_serie_from_sales.AcceptChanges();
                                                                                                                int _id4 = ToolLib.DbFunctionsAll.DoInsert_WOC(_inven_serie_from_sales, _inven_serie_from_sales.Rows.Count - 1, 1, true, db_conn.cn);

                                                                                                                if (_serie_no == "")
                                                                                                                    _serie_no = _serie;
                                                                                                                else
                                                                                                                    _serie_no = _serie_no + "|" + _serie;
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                _create_serie_no_form2.Dispose();
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            else if (_item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Manual ||
                                                                                     _item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.None)
                                                                            {
                                                                                // With a Manual or None serial code, the serials in
                                                                                // stock for the batch are taken automatically, one
                                                                                // per unit of quantity, without a dialog.
                                                                                System.Data.DataTable _inven_serie_no_by_item_and_batch_no_from_sales = new System.Data.DataTable();
                                                                                _inven_serie_no_by_item_and_batch_no_from_sales = Landaro.DAL.db_batch_serie_func.get_inven_seriel_no_by_item_and_batch_no_from_sales(_vareNr, _batch, db_conn.da);
                                                                                if (_inven_serie_no_by_item_and_batch_no_from_sales.Rows.Count > 0)
                                                                                {
                                                                                    decimal _line_qty = CurrentWo_TmpLine.Antal;
                                                                                    System.Data.DataTable _inven_serie_from_sales = new System.Data.DataTable();
                                                                                    _inven_serie_from_sales = Landaro.DAL.db_batch_serie_func.get_SalesLine_serie_TMP(_fak_line_id, db_conn.da);
                                                                                    // Runs only when the line has no temporary serial
                                                                                    // rows yet and the quantity is positive.
                                                                                    if (_inven_serie_from_sales.Rows.Count == 0 && _line_qty > (decimal)0.00)
                                                                                    {
                                                                                        System.Data.DataTable _inven_serie_no_by_item_and_batch_no_from_sales2 = new System.Data.DataTable();
                                                                                        // The rest and sold updates go to this copy, so the
                                                                                        // table being iterated is not changed.
                                                                                        _inven_serie_no_by_item_and_batch_no_from_sales2 = _inven_serie_no_by_item_and_batch_no_from_sales.Copy();
                                                                                        int i_No = -1;

                                                                                        foreach (System.Data.DataRow dataRow_1 in _inven_serie_no_by_item_and_batch_no_from_sales.Rows)
                                                                                        {
                                                                                            i_No++;
                                                                                            if (_line_qty <= (decimal)0.00)
                                                                                                break;

                                                                                            _serie = dataRow_1["serie_number"].ToString();
                                                                                            int.TryParse(dataRow_1["id"].ToString(), out _id_batch);
                                                                                            // A row that lacks an id or a serial number is
                                                                                            // skipped and does not count against _line_qty.
                                                                                            if (_id_batch > 0 && _serie != "")
                                                                                            {
                                                                                                System.Data.DataRow newRow6 = _inven_serie_from_sales.NewRow();
                                                                                                newRow6["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                                                                newRow6["fak_line_id"] = _fak_line_id;
                                                                                                newRow6["serie_no"] = _serie;
                                                                                                newRow6["fak_table_id"] = _fak_id;
                                                                                                newRow6["inven_serie_no_id"] = _id_batch;
                                                                                                _inven_serie_from_sales.Rows.Add(newRow6);
                                                                                                _inven_serie_from_sales.AcceptChanges();
                                                                                                int _id4 = ToolLib.DbFunctionsAll.DoInsert_WOC(_inven_serie_from_sales, _inven_serie_from_sales.Rows.Count - 1, 1, true, db_conn.cn);

                                                                                                if (_serie_no == "")
                                                                                                    _serie_no = _serie;
                                                                                                else
                                                                                                    _serie_no = _serie_no + "|" + _serie;

                                                                                                if (i_No >= 0)
                                                                                                {
                                                                                                    decimal _rest_quantity = (decimal)0.00;
                                                                                                    decimal _sales_quantity = (decimal)0.00;

                                                                                                    if (_inven_serie_no_by_item_and_batch_no_from_sales2.Rows[i_No]["rest_quantity"] != DBNull.Value) decimal.TryParse(_inven_serie_no_by_item_and_batch_no_from_sales2.Rows[i_No]["rest_quantity"].ToString(), out _rest_quantity);
                                                                                                    if (_inven_serie_no_by_item_and_batch_no_from_sales2.Rows[i_No]["sales_quantity"] != DBNull.Value) decimal.TryParse(_inven_serie_no_by_item_and_batch_no_from_sales2.Rows[i_No]["sales_quantity"].ToString(), out _sales_quantity);

                                                                                                    // As with picked serials, each taken serial is set
                                                                                                    // to rest 0 and sold 1.
                                                                                                    _inven_serie_no_by_item_and_batch_no_from_sales2.Rows[i_No]["rest_quantity"] = (decimal)0.00;
                                                                                                    _inven_serie_no_by_item_and_batch_no_from_sales2.Rows[i_No]["sales_quantity"] = (decimal)1.00;
                                                                                                    _inven_serie_no_by_item_and_batch_no_from_sales2.AcceptChanges();
                                                                                                    _id2 = ToolLib.DbFunctionsAll.DoUpdate_WOC(_inven_serie_no_by_item_and_batch_no_from_sales2, i_No, 1, true, "id", db_conn.cn);
                                                                                                }

                                                                                                // The count drops by one for each linked serial. For
                                                                                                // example, Antal 2 links the first two valid
                                                                                                // serials, and Antal 2.5 links three, because 2.5,
                                                                                                // 1.5 and 0.5 are all above 0.
                                                                                                _line_qty--;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }

                                                                            // This is written whenever a picked batch was
                                                                            // linked, so serial_number is cleared when no serial
                                                                            // was assigned.
                                                                            CurrentWo_TmpLine.batch_number = _batch;
                                                                            CurrentWo_TmpLine.serial_number = _serie_no;
                                                                            grid_lines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                            grid_lines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        _create_batch_serie_no_form.Dispose();
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    _create_batch_serie_no_form.Dispose();
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // This handles serial numbers without a batch: a
                                                    // batch code of None or Manual together with an
                                                    // auto-advancing serial code. No batch is assigned
                                                    // on this path, so _batch is still empty here and
                                                    // batch_number is written as empty.
                                                    if ((_item_batch_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.None ||
                                                         _item_batch_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Manual) &&
                                                        (_item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Auto_advancement ||
                                                         _item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Auto_advancement_tmp))
                                                    {
                                                        // This notice appears only with MasterStatus set and
                                                        // changes no data.
                                                        if (GlobalVar.MasterInfo.MasterStatus)
                                                            MessageBoxLandaroUtil.Show("Information!", "Serienummer only!!!!");

                                                        System.Data.DataTable _inven_serie_from_sales = new System.Data.DataTable();
                                                        _inven_serie_from_sales = Landaro.DAL.db_batch_serie_func.get_SalesLine_serie_TMP(_fak_line_id, db_conn.da);

                                                        // Nothing is asked when the line already has
                                                        // temporary serial rows.
                                                        if (_inven_serie_from_sales.Rows.Count == 0)
                                                        {
                                                            // _id_serie plays the part that _id_batch plays on
                                                            // the batch paths.
                                                            int _id_serie = 0;
                                                            System.Data.DataTable _inven_serie_no_by_item_and_batch_no_from_sales = new System.Data.DataTable();
                                                            // The same lookup as on the batch path is called
                                                            // here, with an empty batch number.
                                                            _inven_serie_no_by_item_and_batch_no_from_sales = Landaro.DAL.db_batch_serie_func.get_inven_seriel_no_by_item_and_batch_no_from_sales(_vareNr, "", db_conn.da);

                                                            // Serials in stock are offered for picking. With
                                                            // none in stock, the user creates them in the branch
                                                            // below.
                                                            if (_inven_serie_no_by_item_and_batch_no_from_sales.Rows.Count > 0)
                                                            {
                                                                decimal _line_qty = (decimal)0.00;
                                                                _line_qty = CurrentWo_TmpLine.Antal;
                                                                GlobalVar.quantity_seriel_no_to_take = (int)System.Math.Round(_line_qty, System.MidpointRounding.ToEven);
                                                                if ((decimal)GlobalVar.quantity_seriel_no_to_take < _line_qty)
                                                                    GlobalVar.quantity_seriel_no_to_take++;

                                                                // As on the batch path, a zero or negative quantity
                                                                // gives a count of 0 or below, and no picker is
                                                                // shown.
                                                                if (GlobalVar.quantity_seriel_no_to_take > 0)
                                                                {
                                                                    System.Data.DataTable _inven_serie_from_sales_store_new = new System.Data.DataTable();
                                                                    _inven_serie_from_sales_store_new = _inven_serie_no_by_item_and_batch_no_from_sales.Copy();
                                                                    _inven_serie_from_sales_store_new.Clear();

                                                                    Landaro.Functions.QueryForm_2 _queryForm_1 = new Landaro.Functions.QueryForm_2("serie_number", true, true);
                                                                    _queryForm_1.ultraLabel2.Text = "Dobbeltklik eller tryk enter på det ønsket valg fra listen. ( Vælg ( " + Landaro.Utilities.GlobalVar.quantity_seriel_no_to_take.ToString() + " ) serienumre )";

                                                                    _queryForm_1._dt_list1 = _inven_serie_no_by_item_and_batch_no_from_sales;
                                                                    _queryForm_1._dt_list2 = _inven_serie_from_sales_store_new;

                                                                    _queryForm_1.lbl_list1.Text = "Tilgængelige serienumre";
                                                                    _queryForm_1.lbl_list2.Text = "Valgte serienumre";

                                                                    DialogResult dialogResult2 = _queryForm_1.ShowDialog();
                                                                    if (dialogResult2 == DialogResult.OK)
                                                                    {
                                                                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                                                                        int _list2_row_no = _queryForm_1._dt_list2.Rows.Count;
                                                                        if (GlobalVar.MasterInfo.MasterStatus)
                                                                            MessageBoxLandaroUtil.Show("Tilbage!", "Antal serienumre valgt: " + _queryForm_1._dt_list2.Rows.Count);

                                                                        // This is local to the picker path. If nothing
                                                                        // usable was moved to the second list, it stays
                                                                        // empty, and serial_number is cleared on OK.
                                                                        string _serie_no = "";
                                                                        if (_list2_row_no > 0)
                                                                        {
                                                                            System.Data.DataTable _inven_serie_from_sales_store2 = new System.Data.DataTable();
                                                                            _inven_serie_from_sales_store2 = _queryForm_1._dt_list2.Copy();
                                                                            int i_No = -1;

                                                                            foreach (DataRow dataRow_1 in _queryForm_1._dt_list2.Rows)
                                                                            {
                                                                                i_No++;
                                                                                _serie = dataRow_1["serie_number"].ToString();

                                                                                int.TryParse(dataRow_1["id"].ToString(), out _id_serie);
                                                                                if (_id_serie > 0 && _serie != "")
                                                                                {
                                                                                    System.Data.DataRow newRow6 = _inven_serie_from_sales.NewRow();
                                                                                    newRow6["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                                                    newRow6["fak_line_id"] = _fak_line_id;
                                                                                    newRow6["serie_no"] = _serie;
                                                                                    newRow6["fak_table_id"] = _fak_id;
                                                                                    newRow6["inven_serie_no_id"] = _id_serie;
                                                                                    _inven_serie_from_sales.Rows.Add(newRow6);
                                                                                    _inven_serie_from_sales.AcceptChanges();
                                                                                    int _id4 = ToolLib.DbFunctionsAll.DoInsert_WOC(_inven_serie_from_sales, _inven_serie_from_sales.Rows.Count - 1, 1, true, db_conn.cn);

                                                                                    if (_serie_no == "")
                                                                                        _serie_no = _serie;
                                                                                    else
                                                                                        _serie_no = _serie_no + "|" + _serie;

                                                                                    if (i_No >= 0)
                                                                                    {
                                                                                        decimal _rest_quantity = (decimal)0.00;
                                                                                        decimal _sales_quantity = (decimal)0.00;

                                                                                        if (_inven_serie_from_sales_store2.Rows[i_No]["rest_quantity"] != DBNull.Value) decimal.TryParse(_inven_serie_from_sales_store2.Rows[i_No]["rest_quantity"].ToString(), out _rest_quantity);
                                                                                        if (_inven_serie_from_sales_store2.Rows[i_No]["sales_quantity"] != DBNull.Value) decimal.TryParse(_inven_serie_from_sales_store2.Rows[i_No]["sales_quantity"].ToString(), out _sales_quantity);

                                                                                        _inven_serie_from_sales_store2.Rows[i_No]["rest_quantity"] = (decimal)0.00;
                                                                                        _inven_serie_from_sales_store2.Rows[i_No]["sales_quantity"] = (decimal)1.00;

                                                                                        _inven_serie_from_sales_store2.AcceptChanges();

                                                                                        int _id3 = ToolLib.DbFunctionsAll.DoUpdate_WOC(_inven_serie_from_sales_store2, i_No, 1, true, "id", db_conn.cn);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                                                                        // Written only after OK in the picking form, so
                                                                        // cancelling leaves the line unchanged.
                                                                        CurrentWo_TmpLine.batch_number = _batch;
                                                                        CurrentWo_TmpLine.serial_number = _serie_no;
                                                                        grid_lines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                        grid_lines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                    }
                                                                    // The picker is disposed after OK and after cancel
                                                                    // alike.
                                                                    _queryForm_1.Dispose();
                                                                }
                                                            }
                                                            else if (_inven_serie_no_by_item_and_batch_no_from_sales.Rows.Count == 0)
                                                            {
                                                                decimal _line_qty = (decimal)0.00;
                                                                _line_qty = CurrentWo_TmpLine.Antal;
                                                                GlobalVar.quantity_seriel_no_to_take = (int)System.Math.Round(_line_qty, System.MidpointRounding.ToEven);
                                                                if ((decimal)GlobalVar.quantity_seriel_no_to_take < _line_qty)
                                                                    GlobalVar.quantity_seriel_no_to_take++;

                                                                if (_inven_serie_from_sales.Rows.Count == 0)
                                                                {
                                                                    if (_inven_serie_no_by_item_and_batch_no_from_sales.Rows.Count == 0)
                                                                    {
                                                                        // Creates serials for the rounded-up quantity
                                                                        // without passing a batch.
                                                                        batch_serie_number_create _create_serie_no_form2 = new batch_serie_number_create(Landaro.Utilities.inven_batch_or_seriel_no_type.Serial_no, (decimal)1.0, _fak_line_id, _fak_id, Landaro.Utilities.inven_batch_or_seriel_no_from.Sales_according_item, true, _vareNr, Landaro.Utilities.GlobalVar.quantity_seriel_no_to_take, "");
                                                                        _create_serie_no_form2._dt_batch_serie = _inven_serie_no_by_item_and_batch_no_from_sales.Copy();

                                                                        _create_serie_no_form2.Text = "Angiv (" + GlobalVar.quantity_seriel_no_to_take + ") serie nummer(e)";
                                                                        _create_serie_no_form2.l_angiv_batch_or_serie.Text = "Tast serienummer og tryk gem knap (F3)";
                                                                        _create_serie_no_form2.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 100 tegn i serienummer)";
                                                                        DialogResult _dialogResult2 = _create_serie_no_form2.ShowDialog();

                                                                        if (_dialogResult2 == DialogResult.OK)
                                                                        {
                                                                            _inven_serie_no_by_item_and_batch_no_from_sales.Rows.Clear();
                                                                            _inven_serie_no_by_item_and_batch_no_from_sales = _create_serie_no_form2._dt_batch_serie.Copy();
                                                                            _create_serie_no_form2.Dispose();

                                                                            if (GlobalVar.MasterInfo.MasterStatus)
                                                                                MessageBoxLandaroUtil.Show("Tilbage", "Serienummer er oprettet = antal: " + _inven_serie_no_by_item_and_batch_no_from_sales.Rows.Count);

                                                                            // This starts empty and stays empty if the form
                                                                            // returns no usable rows, in which case
                                                                            // serial_number is cleared.
                                                                            string _serie_no = "";
                                                                            if (_inven_serie_no_by_item_and_batch_no_from_sales.Rows.Count > 0)
                                                                            {
                                                                                if (_inven_serie_from_sales.Rows.Count == 0)
                                                                                {
                                                                                    // As on the batch path, created serials get
                                                                                    // temporary rows only. No rest or sold values change
                                                                                    // here.
                                                                                    foreach (System.Data.DataRow dataRow_1 in _inven_serie_no_by_item_and_batch_no_from_sales.Rows)
                                                                                    {
                                                                                        _serie = dataRow_1["serie_number"].ToString();
                                                                                        int.TryParse(dataRow_1["id"].ToString(), out _id_serie);
                                                                                        if (_id_serie > 0 && _serie != "")
                                                                                        {
                                                                                            System.Data.DataRow newRow6 = _inven_serie_from_sales.NewRow();
                                                                                            newRow6["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                                                            newRow6["fak_line_id"] = _fak_line_id;
                                                                                            newRow6["serie_no"] = _serie;
                                                                                            newRow6["fak_table_id"] = _fak_id;
                                                                                            newRow6["inven_serie_no_id"] = _id_serie;
                                                                                            _inven_serie_from_sales.Rows.Add(newRow6);
                                                                                            _inven_serie_from_sales.AcceptChanges();
                                                                                            int _id4 = ToolLib.DbFunctionsAll.DoInsert_WOC(_inven_serie_from_sales, _inven_serie_from_sales.Rows.Count - 1, 1, true, db_conn.cn);

                                                                                            if (_serie_no == "")
                                                                                                _serie_no = _serie;
                                                                                            else
                                                                                                _serie_no = _serie_no + "|" + _serie;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }

                                                                            // Written only after OK, so cancelling leaves the
                                                                            // line unchanged.
                                                                            CurrentWo_TmpLine.batch_number = _batch;
                                                                            CurrentWo_TmpLine.serial_number = _serie_no;
                                                                            grid_lines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                            grid_lines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_lines_AfterCellUpdate);
                                                                        }
                                                                        else
                                                                        {
                                                                            _create_serie_no_form2.Dispose();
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
                    }
                    #endregion
                    error_step = "error_step: 10.5";
                }
                else if (list4.Count != 0 && list3.Count == 0)
                {
                    error_step = "error_step: 10.6";

                    _line_type_current= 0;
                    // The line type is parsed the same way as in the modified branch. A null or
                    // non-numeric LinieType gives 0, which is not a goods line.
                    int.TryParse(System.Convert.ToString(CurrentWo_TmpLine.LinieType), out _line_type_current);
                    _fakturaLineTypes_current = (Landaro.Utilities.FakturaLineTypes)_line_type_current;
                    _fakturaLineTypes_orginal = (Landaro.Utilities.FakturaLineTypes)_line_type_orginal;

                    // The added branch takes the identification id from the line itself. A value
                    // of 0, or one that does not parse, leaves 0.
                    _identification_id = 0;
                    long.TryParse(System.Convert.ToString(CurrentWo_TmpLine.identification_id), out _identification_id);

                    error_step = "error_step: 10.7";
                    // A goods line books or updates its stock movements through the same call as
                    // the modified branch.
                    if (_fakturaLineTypes_current == (Landaro.Utilities.FakturaLineTypes)(int)Landaro.Utilities.FakturaLineTypes.Varelinie)
                    {
                        error_step = "error_step: 10.8";

                        _varenr = "";
                        _varenr = CurrentWo_TmpLine.VareNr;

                        using (Landaro.DAL.db_conn db_conn = new Landaro.DAL.db_conn(this.Name))
                        {
                            dt_inven_transact = new System.Data.DataTable();
                            // Here the lookup uses the identification id just read from the line.
                            dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(db_conn.da, _identification_id);

                            int _opg_type = 0;
                            int.TryParse(System.Convert.ToString(CurrentWo_TmpHeader.OpgStatus), out _opg_type);
                            // The id is passed by ref, so an id given back by the booking is
                            // stored on the line at the end of this branch and written by the save
                            // that follows.
                            Landaro.Functions.InventoryFunctions.inven_transactions_from_order_lines_list(CurrentWo_TmpLine, dt_inven_transact, this_order_processing, null, _opg_type, ref _identification_id, org_wo_line_product, org_wo_line_location, db_conn.da, db_conn.cn);
                        }
                        error_step = "error_step: 10.9";

                    }
                    else if (_fakturaLineTypes_current != (Landaro.Utilities.FakturaLineTypes)(int)Landaro.Utilities.FakturaLineTypes.Varelinie && _fakturaLineTypes_orginal == (Landaro.Utilities.FakturaLineTypes)(int)Landaro.Utilities.FakturaLineTypes.Varelinie)
                    {
                        error_step = "error_step: 10.10";

                        // When a line stops being a goods line, its stock movements are deleted
                        // first and the item's stock sum is updated afterwards. The id is then
                        // reset to 0, so the line no longer points at the deleted movements.
                        if (_identification_id > 0)
                        {
                            _varenr = "";
                            _varenr = CurrentWo_TmpLine.VareNr;

                            using (Landaro.DAL.db_conn db_conn = new Landaro.DAL.db_conn(this.Name))
                            {
                                dt_inven_transact = new System.Data.DataTable();
                                // The result of the delete replaces dt_inven_transact on the form.
                                dt_inven_transact = Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(_identification_id, db_conn.da);
                                // The stock sum is recalculated only for the line's own item
                                // number.
                                Landaro.Functions.InventoryFunctions.update_invensum_from_inven_transactions_one_product(_varenr, db_conn.da, false, false);
                            }

                            _identification_id = 0;
                        }
                        error_step = "error_step: 10.11";
                    }

                    // Stored on the line before the save below, and line_action is reset to 0.
                    CurrentWo_TmpLine.identification_id = _identification_id;
                    CurrentWo_TmpLine.line_action = 0;
                }

                error_step = "error_step: 11";
                // This save runs in every case, including when neither branch ran. It stores the
                // identification id, the batch and serial values, and the stamps set above.
                this.SaveWorkOrderContext();
                
                error_step = "error_step: 12";
                // The method stays 0 unless the line is a bound kit, in which case it is replaced
                // from the inventory settings below.
                Landaro.Utilities.assemble_product_salesprice_method assemble_product_salesprice_method_current = (Landaro.Utilities.assemble_product_salesprice_method)0;
                assemble_product_salesprice_method_current = (Landaro.Utilities.assemble_product_salesprice_method)0;

                // Unlike the kit cost check, this int.Parse has no catch of its own. A null or
                // non-numeric Varetype throws to the outer catch, so the totals are not
                // recalculated.
                error_step = "error_step: 13";
                // Only bound kits (Bundet_Stykliste) are expanded into their parts.
                if (int.Parse(System.Convert.ToString(CurrentWo_TmpLine.Varetype)) == (int)Landaro.Utilities.LagerVareTyper.Bundet_Stykliste)
                {
                    error_step = "error_step: 13.1";

                    var _varetype = CurrentWo_TmpLine.Varetype;
                    if (_varetype == (int)Landaro.Utilities.LagerVareTyper.Bundet_Stykliste)
                    {
                        // Convert.ToInt32 of a null setting gives 0, so in that case method 0 is
                        // passed to the expansion.
                        error_step = "error_step: 13.2";

                        // The sales price method comes from the inventory settings and is passed
                        // on to the expansion.
                        assemble_product_salesprice_method_current = (Landaro.Utilities.assemble_product_salesprice_method)System.Convert.ToInt32(Landaro.Parameters.inventory_settings.assemble_product_salesprice_method);

                        // The handler is detached while the kit is expanded, so row updates made
                        // during the expansion do not re-enter this handler. It is attached again
                        // right after the call.
                        grid_lines.AfterRowUpdate -= new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_lines_AfterRowUpdate);
                        // If GetSamleVare throws, the re-attach below is skipped and the outer
                        // catch runs, so this handler stays detached from AfterRowUpdate.
                        error_step = "error_step: 13.3";
                        // The discount, customer number and name were read from the active order
                        // at the top. They keep their defaults when no order row was active.
                        GetSamleVare(CurrentWo_TmpLine.VareNr, CurrentWo_TmpLine, assemble_product_salesprice_method_current, _rabat_pct, _fak_kunde_nr, _lev_kunde_fak_navn);
                        grid_lines.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_lines_AfterRowUpdate);
                    }
                    error_step = "error_step: 13.4";
                }

                // The totals are recalculated only when every earlier step finished without
                // reaching the outer catch.
                error_step = "error_step: 14";
                // Runs last, so the totals include any change made by the kit expansion above. The
                // string names the caller.
                Calc_and_upd_header_total("grid_lines_AfterRowUpdate");
                error_step = "error_step: 15";
            }
            catch (System.Exception exp)
            {
                // Logs the error with the step detail and swallows the exception; the row edit
                // itself is not undone.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                         "work_order_2021.cs this.grid_lines_AfterRowUpdate (#FULL)",
                                                         exp, get_error_detail(error_step));
            }
        }
    }
}

#pragma warning restore 1591
