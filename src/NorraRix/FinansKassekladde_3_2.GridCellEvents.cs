/*
 * Handles the finance line grid's cell and row events: filling defaults into new lines, pulling
 * line text, currency and rate from cached account tables, splitting signed amounts into debit and
 * credit cells, recomputing VAT and rate-converted columns, and enabling the "udligninger" toolbar
 * tool. Control runs from the Before/After activate handlers, which fill defaults and open
 * lookups, to the deactivate and update handlers, which call line_update, update_VAT_code,
 * update_post_type and CalcVat. The handlers share form fields: row_update, row_validate,
 * last_row_date, last_row_account_type, popup_udligning, mk_manuel_changed and
 * _dtUdligningerThisLine. One ordering matters: AfterCellUpdate on DType sets popup_udligning, and
 * AfterCellActivate on an amount cell later consumes it.
 */
#region Using Directives
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.DAL.UDLIGNING_ClassLibrary;
using Landaro.DAL.UDLIGNING_CBClassLibrary;
using Landaro.DAL.ORDREDISPO_GENERATE_ClassLibrary;

using Landaro.DAL.FinansKassekladde_ClassLibrary;
using Landaro.BusinessRules;
using Landaro.BusinessRules.Finans;
using Landaro.BusinessRules.Finans.Objects;
using Landaro.BusinessRules.Finans.NumberSeries;
using Landaro.BusinessRules.Lookups;
using Landaro.ImportDef;
using Landaro.GemDocuments;
using Landaro.Reports;

using Landaro.Utilities;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;
using Landaro.DAL.GEMDOCUMENT_ClassLibrary;
using System.Data.SqlClient;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinExplorerBar;

using MenuToolLib;
using GlobalCacheAll;
#endregion

namespace NorraRix
{
    public partial class FinansKassekladde_3_2 : Form
    {
        /// <summary>
        /// Runs when the focused cell is about to lose focus and branches on grid.ActiveCell's
        /// column key. The row comes from grid.ActiveRow, not from the event args, so the active
        /// cell is taken to belong to the active row. e.Cancel is never set, so leaving a cell is
        /// never blocked here.
        /// </summary>
        private void gridFinansLinje_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            UltraGridRow row = grid.ActiveRow;

            switch (grid.ActiveCell.Column.Key)
            {
                case "BilagsNr":
                    break;

                case "Dato":
                    // The due date is recomputed only when the date value changed during this
                    // edit, as DataChanged reports.
                    if (row.Cells["Dato"].DataChanged) update_due_date(row);
                    break;

                case "DType":
                    // Despite its name, this holds the row's DType as it stands now that the user
                    // is leaving the cell. The check below pairs post type "finance" with DType
                    // "Finans".
                    string previous_account_type = "";
                    if (row.Cells["DType"].Value != null) previous_account_type = row.Cells["DType"].Value.ToString();

                    try
                    {
                        string current_post_type = "";
                        // update_post_type runs when the post type is blank or when the pairing is
                        // broken. For example, DType changed to "Debitor" while post_type is still
                        // "finance" makes the second condition true.
                        if (row.Cells["post_type"] != null) current_post_type = row.Cells["post_type"].Value.ToString();


                        //hvis its a new row of a changed account_type;
                        if (string.IsNullOrEmpty(row.Cells["post_type"].Text) ||
                            (current_post_type == "finance" && previous_account_type != "Finans") ||
                            (current_post_type != "finance" && previous_account_type == "Finans"))
                        {
                            // Both flags are false while update_post_type runs and are set back to
                            // true after it returns. If it throws, the empty catch skips the
                            // restore and the flags stay false.
                            row_update = false;
                            row_validate = false;
                            update_post_type(row);

                            row_validate = true;
                            row_update = true;
                        }
                    }
                    catch
                    { }
                    break;
                case "DKontoNr":
                    // For new or template rows, a changed account number refreshes the VAT code.
                    // Existing rows keep their code. The due date below is recomputed every time
                    // this cell is left, whether it changed or not.
                    if (row.Cells["DKontoNr"].DataChanged && (row.IsAddRow || row.IsTemplateAddRow || row.IsUnmodifiedTemplateAddRow)) update_VAT_code(row);

                    update_due_date(row);
                    break;

                case "BelobDebit":
                case "BelobKredit":
                case "Belob":
                    // In debit/credit mode a change in any of the three amount cells triggers the
                    // amount recalculation. Otherwise only Belob is watched. The else-if is simply
                    // the negation of the first test.
                    if (Landaro.Utilities.GlobalVar.UseDebitCredit)
                    {
                        if (row.Cells["Belob"].DataChanged || row.Cells["BelobDebit"].DataChanged || row.Cells["BelobKredit"].DataChanged) line_update(row, upd_line_approach.amount, "");
                    }
                    else if(!Landaro.Utilities.GlobalVar.UseDebitCredit)
                    {
                        if (row.Cells["Belob"].DataChanged) line_update(row, upd_line_approach.amount, "");
                    }
                    break;

                case "post_type":
                    if (row != null)
                    {
                        // Leaving the post type cell always refreshes the VAT code and then the
                        // amount, with "grid" passed as the source.
                        update_VAT_code(row);
                        update_amount_on_post_type(row, "grid");
                    }
                    break;

                case "Valuta":
                    if (row != null)
                    {
                        // Only a real currency change runs update_VALUTA_code and then the amount
                        // recalculation, in that order.
                        if (row.Cells["Valuta"].DataChanged)
                        {
                            update_VALUTA_code(row);
                            line_update(row, upd_line_approach.amount, "");
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Before any cell other than Dato or BilagsNr gets focus on the add row, an unparsable
        /// date (which includes an empty one) is replaced in both Dato and due_date by
        /// last_row_date. A new line thus inherits the last used date as soon as the user moves
        /// past the first two columns. A row that already holds a valid date keeps it.
        /// </summary>
        private void gridFinansLinje_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            if (e.Cell.Column.Key != "Dato" && e.Cell.Column.Key != "BilagsNr")
            {
            string row_date_str = grid.ActiveRow.Cells["Dato"].Text;
            DateTime row_date_date = DateTime.MinValue;

            if ((grid.ActiveRow.IsAddRow) && !DateTime.TryParse(row_date_str, out row_date_date))
            {
                set_cell_value(grid.ActiveRow.Cells["Dato"], last_row_date.ToString(), typeof(DateTime));
                set_cell_value(grid.ActiveRow.Cells["due_date"], last_row_date.ToString(), typeof(DateTime));
            }
            }
        }

        /// <summary>
        /// Before leaving a row, its DeleteButton and DragButton cells are made visible again. The
        /// add row is then passed to cancel_update_addrow with "CancelUpdate", and any other row
        /// goes to validate_row_data. The event is never cancelled here.
        /// </summary>
        private void gridFinansLinje_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            grid.ActiveRow.Cells["DeleteButton"].Hidden = false;
            grid.ActiveRow.Cells["DragButton"].Hidden = false;

            if (grid.ActiveRow.IsAddRow)
                cancel_update_addrow("CancelUpdate");
            else
                validate_row_data(grid.ActiveRow);


        }

        private void gridFinansLinje_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
        }

        private void gridFinansLinje_BeforeRowActivate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            // The table is cleared on every row activation, so it starts empty for each line
            // entered.
            _dtUdligningerThisLine.Clear();
            
            // Entering any kind of add row calls set_last_row_values with (false, true, false) and
            // then add_empty_row.
            if ((e.Row.IsAddRow || e.Row.IsTemplateAddRow) || e.Row.IsUnmodifiedTemplateAddRow)
            {
                set_last_row_values(false, true, false);
                add_empty_row();
            }
        }

        /// <summary>
        /// Runs after a cell gets focus. One db_conn stays open for the whole handler, and the
        /// debitor count query uses it.
        /// </summary>
        private void gridFinansLinje_AfterCellActivate(object sender, EventArgs e)
        {
            using (db_conn conn = new db_conn(this.Name))
            {
                // The tool is disabled first and re-enabled only when there is an account number,
                // the type is Debitor or Kreditor, and open posts exist.
                this.ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled = false;
                string acc_no = "";
                if (grid.ActiveRow.Cells["DKontoNr"].Value != null) acc_no = grid.ActiveRow.Cells["DKontoNr"].Value.ToString();
                string acc_type = "";
                if (grid.ActiveRow.Cells["DType"].Value != null) acc_type = grid.ActiveRow.Cells["DType"].Value.ToString();

                int _open_debitor_posts_count = 0;
                int _open_kreditor_posts_count = 0;
                if (!string.IsNullOrEmpty(acc_no) && (acc_type == "Debitor" || acc_type == "Kreditor"))
                {
                    // Both counts are fetched for either account type, and the tool is enabled if
                    // either is above zero. The kreditor count call does not take the open
                    // connection.
                    _open_debitor_posts_count = db_debitorpost_func.get_debitor_posts_open_count(acc_no, conn.da);
                    _open_kreditor_posts_count = DBKreditorpostFunc.get_open_kreposter_count(acc_no);

                    if (_open_debitor_posts_count > 0 || _open_kreditor_posts_count > 0) this.ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled = true;
                }


                switch (grid.ActiveCell.Column.Key)
                {
                    case "Dato":
                        break;

                    case "BelobDebit":
                    case "BelobKredit":
                    case "Belob":
                        // On an amount cell with open posts, the settlement list pops up for an
                        // add row when the UdligningerPopup setting is on, or whenever
                        // popup_udligning was set by a DType update. The flag is cleared before
                        // the list is shown, so each DType change pops the list at most once.
                        if ((grid.ActiveRow != null) && (grid.ActiveRow.Index != -1))
                            if (!string.IsNullOrEmpty(acc_no) && (acc_type == "Debitor" || acc_type == "Kreditor"))
                            {
                                if (_open_debitor_posts_count > 0 || _open_kreditor_posts_count > 0)
                                {
                                    this.ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled = true;
                                    if (((grid.ActiveRow.IsAddRow) && (kk_settings.UdligningerPopup)) || (popup_udligning))
                                    {
                                        popup_udligning = false;
                                        ShowActiveUdligningList();
                                    }
                                }
                            }
                        break;

                    case "DType":
                        // An empty DType cell gets last_row_account_type when that is set,
                        // otherwise "Finans". For example, if the previous line used "Debitor", an
                        // empty new DType becomes "Debitor". A null value gets no default.
                        if (string.IsNullOrEmpty(last_row_account_type) && grid.ActiveCell.Value != null && string.IsNullOrEmpty(grid.ActiveCell.Value.ToString()))
                            set_cell_value(grid.ActiveCell, "Finans", typeof(string));
                        else if (!string.IsNullOrEmpty(last_row_account_type) && grid.ActiveCell.Value != null && string.IsNullOrEmpty(grid.ActiveCell.Value.ToString()))
                            set_cell_value(grid.ActiveCell, last_row_account_type, typeof(string));
                        else if (grid.ActiveCell.Value != null && string.IsNullOrEmpty(grid.ActiveCell.Value.ToString()))
                            set_cell_value(grid.ActiveCell, "Finans", typeof(string));
                        break;

                    case "DKontoNr":
                        // An empty account number cell opens the lookup list automatically when
                        // the Auto_F5 setting is on. The inner column check restates the case
                        // label.
                        if (grid.ActiveCell.Value == null || string.IsNullOrEmpty(grid.ActiveCell.Value.ToString()))
                        {
                            if ((kk_settings.Auto_F5) && (grid.ActiveCell.Column.Key == "DKontoNr" && string.IsNullOrEmpty(Convert.ToString(grid.ActiveRow.Cells["DKontoNr"].Value))))
                                ShowActiveCellValueList();
                        }

                        break;

                    case "Mkonto":
                        // The same automatic lookup applies to Mkonto, controlled by the separate
                        // Auto_F5_MKonto setting.
                        if (grid.ActiveCell.Value == null || string.IsNullOrEmpty(grid.ActiveCell.Value.ToString()))
                        {
                            if ((kk_settings.Auto_F5_MKonto) && (grid.ActiveCell.Column.Key == "Mkonto" && string.IsNullOrEmpty(Convert.ToString(grid.ActiveRow.Cells["Mkonto"].Value))))
                                ShowActiveCellValueList();
                        }
                        break;

                    case "Tekst":
                        break;
                }
            }
        }

        /// <summary>
        /// Runs after a cell value is committed. The row and column come from e.Cell, so any
        /// updated cell in any row is handled, not only the active one.
        /// </summary>
        private void gridFinansLinje_AfterCellUpdate(object sender, CellEventArgs e)
        {
            UltraGridRow row = e.Cell.Row;
            UltraGridColumn col = e.Cell.Column;

            string key_value = col.Key.ToString();

            switch (key_value)
            {
                case "BilagsNr":
                    break;

                case "DType":
                    string temp_dtype = "";
                    if (row.Cells["DType"].Value != null) temp_dtype = row.Cells["DType"].Value.ToString();

                    // A Debitor line locks proj_hvd_id, art_id and employee_id. Any other type
                    // unlocks them. The comparison ignores case through ToLower.
                    if (temp_dtype.ToLower() == "debitor")
                    {
                        row.Cells["proj_hvd_id"].Activation = Activation.NoEdit;
                        row.Cells["art_id"].Activation = Activation.NoEdit;
                        row.Cells["employee_id"].Activation = Activation.NoEdit;
                    }
                    else
                    {
                        row.Cells["proj_hvd_id"].Activation = Activation.AllowEdit;
                        row.Cells["art_id"].Activation = Activation.AllowEdit;
                        row.Cells["employee_id"].Activation = Activation.AllowEdit;
                    }

                    // When the setting is on, the flag becomes true for every type other than
                    // finans and false for finans. When the setting is off, the flag is left
                    // unchanged.
                    if (kk_settings.UdligningerPopup)
                        popup_udligning = temp_dtype.ToLower() != "finans";

                    // The line is then recalculated with the account_type approach, after the
                    // locks and flag are set.
                    line_update(row, upd_line_approach.account_type, "");

                    break;

                case "MType":
                    break;

                case "DKontoNr":
                    string LineText;
                    string kontoValuta;
                    decimal kontoKurs;

                    // These defaults stand when no account matches: no text, the standard
                    // currency, and a rate of 100, which the rate lookup below overwrites.
                    LineText = "";
                    kontoValuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                    kontoKurs = 100;

                    // Single quotes are doubled for the RowFilter string literal. For example,
                    // O'Neil becomes 'O''Neil' inside the filter.
                    string filter_value = e.Cell.Value.ToString().Replace("'", "''");

                    // The account is looked up in the cached table for the row's DType, and only
                    // the first match is used. Only a Finans account with a blank currency falls
                    // back to the standard currency. Debitor and Kreditor currencies are taken as
                    // stored.
                    if (row.Cells["DType"].Value.ToString() == "Finans")
                    {
                        DataView view_kkfinans = new DataView(_dtFinans);
                        view_kkfinans.RowFilter = "(KontoNr = '" + filter_value + "') ";
                        if (view_kkfinans.Count > 0)
                        {
                            LineText = view_kkfinans[0]["LineText"].ToString();
                            kontoValuta = view_kkfinans[0]["Valuta"].ToString();
                            if (kontoValuta == "") kontoValuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                        }

                    }
                    else if (row.Cells["DType"].Value.ToString() == "Debitor")
                    {
                        DataView view_kkdebitor = new DataView(_dtDebitor);
                        view_kkdebitor.RowFilter = "(DebitorNr = '" + filter_value + "') ";
                        if (view_kkdebitor.Count > 0)
                        {
                            kontoValuta = view_kkdebitor[0]["Valuta"].ToString();
                            LineText = view_kkdebitor[0]["LineText"].ToString();
                        }
                    }
                    else if (row.Cells["DType"].Value.ToString() == "Kreditor")
                    {
                        DataView view_kkkreditor = new DataView(_dtKreditor);
                        view_kkkreditor.RowFilter = "(KreditorNr = '" + filter_value + "') ";
                        if (view_kkkreditor.Count > 0)
                        {
                            kontoValuta = view_kkkreditor[0]["Valuta"].ToString();
                            LineText = view_kkkreditor[0]["LineText"].ToString();
                        }
                    }

                    if (!string.IsNullOrEmpty(LineText)) //only update the lineText if a value has been found
                        set_cell_value(row.Cells["Tekst"], LineText, typeof(string));

                    // The rate is always fetched, even without a match, in which case it is the
                    // standard currency's rate. Rate and currency are written to the row and
                    // mirrored into cbValuta and tbKurs.
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        kontoKurs = db_currency_func.get_currency_rate(kontoValuta, conn.da);
                    }
                    set_cell_value(row.Cells["kurs"], kontoKurs.ToString(), typeof(decimal));

                    set_cell_value(row.Cells["Valuta"], kontoValuta, typeof(string));
                    this.cbValuta.Text = kontoValuta;
                    this.tbKurs.Text = kontoKurs.ToString();
                    break;

                case "Mkonto":
                    // update_VAT_code runs when mk_manuel_changed is false, or for an unmodified
                    // template add row, or for a non-template row whose MType is not "Finans" or
                    // that is an add row. For example, with mk_manuel_changed true on a saved row
                    // with MType "Finans", the existing VAT code is kept.
                    if (!mk_manuel_changed || ((Convert.ToString(row.Cells["MType"].Value) != "Finans" || row.IsAddRow) && !row.IsTemplateAddRow) || row.IsUnmodifiedTemplateAddRow)
                        update_VAT_code(row);

                    decimal _MomsKode_moms = 0;
                    decimal _MomsKode_netto = 0;
                    decimal _MomsKode_netto_afrundet = 0;

                    decimal _lineAmount = 0;
                    // Belob goes through tjekBelob only when its text is non-empty, otherwise 0 is
                    // used. CalcVat runs only when a VAT code is present, and the row is passed in
                    // along with the amount.
                    if (row.Cells["Belob"].Text != "") tjekBelob(row.Cells["Belob"].Value.ToString(), ref _lineAmount);

                    if (row.Cells["MomsKode"].Value != null) CalcVat(row.Cells["MomsKode"].Value.ToString(), _lineAmount, ref _MomsKode_netto, ref _MomsKode_moms, ref _MomsKode_netto_afrundet, row);
                    //check if there are anything in mkonto field, if not then change mktype back to '' Empty
                    if (row.Cells["Mkonto"].Value != null && String.IsNullOrEmpty(row.Cells["Mkonto"].Value.ToString())) set_cell_value(row.Cells["MType"], "", typeof(string));
                    else set_cell_value(row.Cells["MType"], "Finans", typeof(string));

                    break;

                case "Tekst":
                    // The text archive is scanned through every row and cell. The first row whose
                    // "shortcut" cell text equals the typed text supplies its "text" column. For
                    // example, typing a shortcut that matches an archive row replaces it with that
                    // row's text. showed is true exactly when matched_row is set.
                    bool showed = false;
                    UltraGridRow matched_row = null;
                    // Text is replaced from the archive only when the typed text equals a shortcut.
                    // The text of the row whose shortcut matched is used.
                    foreach (UltraGridRow temp_row in cbTextArchiv.Rows)
                    {
                        foreach (UltraGridCell temp_cell in temp_row.Cells)
                        {
                            if (temp_cell.Column.Key == "shortcut" && temp_cell.Text == row.Cells["Tekst"].Text)
                            {
                                showed = true;
                                if (matched_row == null) matched_row = temp_row;
                            }
                        }
                    }

                    // The text is replaced only while Tekst is still the active cell, and it is
                    // written through grid.ActiveCell.
                    if (row.Cells["Tekst"].IsActiveCell && matched_row != null && showed)
                        grid.ActiveCell.Value = matched_row.Cells["text"].Value.ToString();
                    break;

                case "MomsKode":
                    string post_type = "";
                    // The post type is read from the cb_post_type control, not from the row's
                    // post_type cell.
                    if (cb_post_type.Value != null) post_type = cb_post_type.Value.ToString();
                    // A non-blank VAT code is accepted only when the post type is blank,
                    // "finance", "invoice" or "credit note". Otherwise an information message is
                    // shown and update_VAT_code resets the code.
                    if (post_type != "" && post_type != "finance" && post_type != "invoice" && post_type != "credit note" && row.Cells["MomsKode"].Value != null && !String.IsNullOrEmpty(row.Cells["MomsKode"].Value.ToString()))
                    {
                        System.Windows.Forms.MessageBox.Show("Momskode kan kun vælges hvis linjen har posttype Faktura eller Kreditnota!", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        update_VAT_code(row);
                    }

                    decimal _MomsKode_moms_1 = 0;
                    decimal _MomsKode_netto_1 = 0;
                    decimal _MomsKode_netto_afrundet_1 = 0;

                    decimal _lineAmount_1 = 0;
                    // CalcVat gets the parsed Belob, or 0 when Belob is blank. The recalculation
                    // that follows targets grid.ActiveRow rather than the updated row.
                    if (row.Cells["Belob"].Text != "")
                    {
                        decimal _lineAmount_2 = 0;
                        tjekBelob(row.Cells["Belob"].Value.ToString(), ref _lineAmount_2);

                        CalcVat(row.Cells["MomsKode"].Value.ToString(), _lineAmount_2, ref _MomsKode_netto_1, ref _MomsKode_moms_1, ref _MomsKode_netto_afrundet_1, row);
                    }
                    else
                    {
                        CalcVat(row.Cells["MomsKode"].Value.ToString(), _lineAmount_1, ref _MomsKode_netto_1, ref _MomsKode_moms_1, ref _MomsKode_netto_afrundet_1, row);
                    }
                    line_update(grid.ActiveRow, upd_line_approach.VAT_code, "");

                    break;

                case "Belob":
                case "BelobDebit":
                case "BelobKredit":
                    decimal _current_amount = 0;
                    decimal _return_vat = 0;
                    decimal _return_net = 0;
                    decimal _return_net_Rounded = 0;
                    decimal _total_amount = 0;
                    if (row != null)
                    {
                        // The edited cell's value is parsed into _total_amount. An unparsable
                        // value leaves it at 0.
                        if ((object)e.Cell.Value != null)
                            Decimal.TryParse(e.Cell.Value.ToString(), out _total_amount);

                        if (Landaro.Utilities.GlobalVar.UseDebitCredit == true)
                        {
                            // In debit/credit mode the absolute value is used. The active debit or
                            // credit cell receives it, the opposite cell is cleared, and Belob
                            // gets the signed value: positive for debit, negative for credit. For
                            // example, -250 typed into BelobKredit gives BelobKredit 250, an empty
                            // BelobDebit and Belob -250.
                            _current_amount = Math.Abs(_total_amount);

                            if (row != null && row.Cells["BelobDebit"].IsActiveCell)
                            {
                                row.Cells["BelobKredit"].SetValue(DBNull.Value, false, false); //remove the oposite amount
                                set_cell_value(row.Cells["BelobDebit"], _current_amount.ToString(), typeof(decimal));
                                set_cell_value(row.Cells["Belob"], _current_amount.ToString(), typeof(decimal));
                                _total_amount = _current_amount;
                            }
                            else if (row != null && row.Cells["BelobKredit"].IsActiveCell)
                            {
                                set_cell_value(row.Cells["BelobKredit"], _current_amount.ToString(), typeof(decimal));
                                row.Cells["BelobDebit"].SetValue(DBNull.Value, false, false); //remove the oposite amount
                                set_cell_value(row.Cells["Belob"], (_current_amount * -1).ToString(), typeof(decimal));
                                _total_amount = (_current_amount * -1);
                            }

                            // The sign is then re-derived from the edited column, so it follows
                            // that column even when a different cell is active. An edit to Belob
                            // itself keeps its typed sign.
                            if (e.Cell.Column.Key.ToString() == "BelobDebit")
                                _total_amount = _current_amount;
                            else if (e.Cell.Column.Key.ToString() == "BelobKredit")
                                _total_amount = _current_amount * -1;

                        }

                        // VAT is calculated on the signed total. Afterwards Belob and Netto are
                        // read back from the row, so the converted columns use the stored cell
                        // values.
                        CalcVat(row.Cells["MomsKode"].Value.ToString(), _total_amount, ref _return_net, ref _return_vat, ref _return_net_Rounded,row);

                        decimal actual_amount = 0;
                        if (row.Cells["Belob"].Value != null) Decimal.TryParse(row.Cells["Belob"].Value.ToString(), out actual_amount);
                        if (row.Cells["Netto"].Value != null) Decimal.TryParse(row.Cells["Netto"].Value.ToString(), out _return_net);

                        // The default rate of 100 means a factor of 1. A missing, blank or
                        // unparsable rate keeps that default, so the amount is not converted.
                        decimal koursen = 100;

                        if (row.Cells["kurs"].Value != null && !Decimal.TryParse(row.Cells["kurs"].Value.ToString(), out koursen)) koursen = 100;

                        // Converted value = rate / 100 × amount, rounded to 2 decimals away from
                        // zero. For example, with kurs 745.50, Belob 100 gives 745.50 and Netto 80
                        // gives 596.40.
                        decimal _BelobRV_afrundet = Math.Round((koursen / 100) * actual_amount, 2, MidpointRounding.AwayFromZero);
                        set_cell_value(row.Cells["BelobRV"], _BelobRV_afrundet.ToString(), typeof(decimal));

                        decimal _NettoRV_afrundet = Math.Round((koursen / 100) * _return_net, 2, MidpointRounding.AwayFromZero);
                        set_cell_value(row.Cells["NettoRV"], _NettoRV_afrundet.ToString(), typeof(decimal));

                        // The due date is recomputed after every amount change on a non-null row.
                        update_due_date(row);
                    }
                    break;

                case "proj_hvd_id":
                    // A project change reloads the art list for this row and clears art_id and
                    // employee_id, so values picked under the previous project are dropped.
                    load_cb_art(row);
                    row.Cells["art_id"].Value = DBNull.Value;
                    row.Cells["employee_id"].Value = DBNull.Value;
                    break;

                case "post_type":
                    if (row != null)
                    {
                        // The old post type is taken from the cb_post_type control and the new one
                        // from the cell. line_update runs first, whether or not the two differ.
                        string post_type_old = "";
                        if (cb_post_type.Value != null) post_type_old = cb_post_type.Value.ToString();

                        string post_type_new = "";
                        if (row.Cells["post_type"].Value != null) post_type_new = row.Cells["post_type"].Value.ToString();

                        line_update(row, upd_line_approach.post_type, "grid");


                        // On a real change, the finance/Finans pairing check from the deactivate
                        // handler repeats, this time reading DType by its Text. A broken pairing
                        // calls update_post_type. Otherwise an add row is passed to
                        // cancel_update_addrow with "Update". Any exception is swallowed.
                        if (row.Cells["post_type"].Value != null && post_type_old != post_type_new)
                        {
                            try
                            {
                                string previous_account_type = "";
                                string current_post_type = "";
                                if (row.Cells["DType"] != null) previous_account_type = row.Cells["DType"].Text;
                                if (row.Cells["post_type"] != null) current_post_type = row.Cells["post_type"].Value.ToString();

                                //if its a new or changed row
                                if ((current_post_type == "finance" && previous_account_type != "Finans") ||
                                    (current_post_type != "finance" && previous_account_type == "Finans")
                                    )
                                {
                                    update_post_type(row);
                                }
                                else
                                {
                                    if (row.IsAddRow || row.IsTemplateAddRow || row.IsUnmodifiedTemplateAddRow) cancel_update_addrow("Update");
                                }
                            }
                            catch
                            { }


                        }

                    }
                    break;


            }



        }
    }
}
