/*
 * Supports editing lines in a journal-entry grid. For a debitor or kreditor account with open
 * posts it opens a settlement dialog and writes the returned amount into the active row's amount
 * cells. It also opens lookup dialogs that return a finance account, debitor or kreditor number,
 * and resolves names, numbers, tax codes, blocked flags and currencies from the cached tables
 * _dtFinans, _dtDebitor, _dtKreditor and _dtMedlemer. GetSaldiFromTable sums the amounts of the
 * current journal (current_id) in several debit/credit modes with DataTable.Compute, and the combo
 * layout handler sets up the tax-code dropdown columns. Most lookup helpers catch every exception
 * and return an empty or default value, so callers cannot tell a failed lookup from a missing row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using Landaro.Parameters;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.ImportDef;
using NorraRix;
using Landaro.Utilities;
using System.Linq;
using Landaro.Utilities.Loader;
using System.Drawing.Printing;

using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
namespace NorraRix
{
    public partial class JournalEntry2023 : Form
    {
        /// <summary>
        /// Matches _toSelect case-insensitively against "debitor" and "kreditor", so "Debitor" and
        /// "DEBITOR" also work. For any other value, or an account with no open posts, no dialog is
        /// shown and the grid is not changed. In every case the settlement note for the active row
        /// is refreshed at the end through get_udligninger_pr_line, so grid.ActiveRow must not be
        /// null.
        /// </summary>
        private string GetValueFromUdlignForm(string _toSelect, string _kontoNr, string _kladdeLinjeId, string _kladdeId)
        {
            // The connection's data adapter is used only by the debitor open-post count; the
            // kreditor count call takes no connection.
            using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
            {
                string _value = "";

                // Debitor
                if (_toSelect.ToLower() == "debitor")
                {
                    // The settlement dialog opens only when the customer has at least one open
                    // post.
                    if (db_debitorpost_func.get_debitor_posts_open_count(_kontoNr, conn.da) > 0)
                    {
                        DialogResult _frmAns = new DialogResult();
                        decimal _dResult = new decimal();

                        // Show Udligninger_2021 form
                        Landaro.Functions.Udligninger_2 frm = new Udligninger_2(_kontoNr, UdligningsPostType.Debitor, true);
                        // A non-numeric or empty line id leaves TryParse at 0. The journal id
                        // below uses Convert.ToInt32 instead, which throws FormatException on
                        // non-numeric text and returns 0 for null.
                        Int32 _kladdeLinjeIdValue = 0;
                        Int32.TryParse(_kladdeLinjeId, out _kladdeLinjeIdValue);
                        frm._kasseKladeLinjeId = _kladdeLinjeIdValue;
                        // The amount field is reset before the dialog is shown, so the value read
                        // afterwards comes only from the dialog.
                        frm._beløbTilKasseKladde = 0.00M;
                        frm._kasseKladdeId = Convert.ToInt32(_kladdeId);

                        // Sæt dialog OK i udligning formen
                        _frmAns = frm.ShowDialog();
                        // Read the amount the dialog produced before the dialog is disposed.
                        _dResult = frm._beløbTilKasseKladde;
                        frm.Dispose();

                        if (_frmAns == DialogResult.OK)
                        {
                            // Belob always receives the negated dialog amount. For example, a
                            // result of 250.00 gives Belob -250.00 and BelobKredit 250.00, and a
                            // result of -250.00 gives Belob 250.00 and BelobDebit 250.00. In this
                            // branch a zero result is also written to Belob.
                            set_cell_value(grid.ActiveRow.Cells["Belob"], (_dResult * -1).ToString(), typeof(decimal));

                            // The sign chooses the column: a negative result goes to debit as a
                            // positive number, and a positive result goes to credit unchanged.
                            if (_dResult < 0)
                            {
                                set_cell_value(grid.ActiveRow.Cells["BelobDebit"], (_dResult * -1).ToString(), typeof(decimal));
                                GridFunction.select_cell(grid, grid.ActiveRow.Cells["post_type"], false);
                            }
                            else if (_dResult > 0)
                            {
                                // The active cell is moved to BelobKredit before the value is set,
                                // so the credit cell holds focus while it is written.
                                grid.ActiveCell = grid.ActiveRow.Cells["BelobKredit"];
                                set_cell_value(grid.ActiveRow.Cells["BelobKredit"], _dResult.ToString(), typeof(decimal));
                            }
                            else if (_dResult == 0.00M)
                            {
                                // For a zero result the comparison uses the active cell, so the
                                // debit cell is zeroed only when it is active; in all other cases
                                // the credit cell is zeroed.
                                if (grid.ActiveCell == grid.ActiveRow.Cells["BelobDebit"]) set_cell_value(grid.ActiveRow.Cells["BelobDebit"], _dResult.ToString(), typeof(decimal));
                                else set_cell_value(grid.ActiveRow.Cells["BelobKredit"], _dResult.ToString(), typeof(decimal));
                            }
                            // Focus ends on post_type after every confirmed result, including
                            // zero.
                            GridFunction.select_cell(grid, grid.ActiveRow.Cells["post_type"], false);
                        }
                    }
                }
                else if (_toSelect.ToLower() == "kreditor")
                {
                    // The open-post count for a kreditor is queried without the connection opened
                    // above.
                    if (DBKreditorpostFunc.get_open_kreposter_count(_kontoNr) > 0)
                    {
                        DialogResult _frmAns = new DialogResult();
                        decimal _dResult = new decimal();

                        // Show Udligninger_2021 form
                        Landaro.Functions.Udligninger_2 frm = new Udligninger_2(_kontoNr, UdligningsPostType.Kreditor, true);
                        // Unlike the debitor branch, the line id here uses Convert.ToInt32, so a
                        // non-numeric line id throws FormatException instead of becoming 0.
                        frm._kasseKladeLinjeId = Convert.ToInt32(_kladdeLinjeId);
                        frm._beløbTilKasseKladde = 0.00M;
                        frm._kasseKladdeId = Convert.ToInt32(_kladdeId);

                        // Sæt dialog OK i udligning formen
                        _frmAns = frm.ShowDialog();
                        _dResult = frm._beløbTilKasseKladde;
                        frm.Dispose();

                        if (_frmAns == DialogResult.OK)
                        {
                            // In the kreditor branch a zero result changes no cell and does not
                            // move focus.
                            if (_dResult != 0.00M)
                            {
                                set_cell_value(grid.ActiveRow.Cells["Belob"], (_dResult * -1).ToString(), typeof(decimal));

                                // The separate debit and credit cells are filled only when
                                // GlobalVar.UseDebitCredit is set; otherwise only Belob is
                                // written. The sign rule is the same as for debitors: -80 goes to
                                // BelobDebit as 80, and 80 goes to BelobKredit as 80.
                                if (GlobalVar.UseDebitCredit)
                                {
                                    if (_dResult < 0)
                                    {
                                        set_cell_value(grid.ActiveRow.Cells["BelobDebit"], (_dResult * -1).ToString(), typeof(decimal));
                                    }
                                    else if (_dResult > 0)
                                    {
                                        grid.ActiveCell = grid.ActiveRow.Cells["BelobKredit"];
                                        set_cell_value(grid.ActiveRow.Cells["BelobKredit"], _dResult.ToString(), typeof(decimal));
                                    }
                                }
                                // sæt beløb til mellemregning i debit eller kredit afhængig af beløbsretning
                                else if (_dResult == 0.00M)
                                {
                                    if (grid.ActiveCell == grid.ActiveRow.Cells["BelobKredit"]) set_cell_value(grid.ActiveRow.Cells["BelobKredit"], _dResult.ToString(), typeof(decimal));
                                    else set_cell_value(grid.ActiveRow.Cells["BelobDebit"], _dResult.ToString(), typeof(decimal));
                                }

                                // Focus moves to post_type after every non-zero confirmed kreditor
                                // result.
                                GridFunction.select_cell(grid, grid.ActiveRow.Cells["post_type"], false);
                            }
                        }
                    }
                }

                // Vis at der er udlign til linjen
                get_udligninger_pr_line(grid.ActiveRow);

                return _value;
            }
        }
        /// <summary>
        /// Reads the row's id and KladdeId cells, using 0 when a value is null or non-numeric. It
        /// then loads the settlements recorded for that line and journal. If any exist, the line
        /// note shows the text returned by SumBelobUdligning, and the total returned through its
        /// out parameter is not used here. If none exist, the note is cleared.
        /// </summary>
        private void get_udligninger_pr_line(UltraGridRow _row)
        {
            Int32 KladdeLinjeId = 0;
            if (_row.Cells["id"].Value != null) Int32.TryParse(_row.Cells["id"].Value.ToString(), out KladdeLinjeId);
            Int32 KladdeId = 0;
            if (_row.Cells["KladdeId"].Value != null) Int32.TryParse(_row.Cells["KladdeId"].Value.ToString(), out KladdeId);

            // The result replaces the form field _dtUdligningerThisLine, so the field always
            // reflects the row last passed in.
            _dtUdligningerThisLine = DBUdlignFunc.GetUdlignKladdeByLine(KladdeLinjeId, KladdeId);
            if (_dtUdligningerThisLine.Rows.Count > 0)
            {
                decimal _totalUdligningsBelob = 0M;
                lbl_line_note.Text = "Afmærket udlign beløb " + SumBelobUdligning(out _totalUdligningsBelob);
            }
            else lbl_line_note.Text = "";
        }

        // Show Primary List Values
        private void ShowActiveCellValueList()
        {
            string _value = "";

            // Acts only when there is an active row whose index is not -1 and an active cell;
            // otherwise nothing happens.
            if (grid.ActiveRow != null && grid.ActiveRow.Index != -1 && grid.ActiveCell != null)
            {
                UltraGridCell _ultraGridCol = grid.ActiveCell;
                // On DKontoNr an empty DType sends focus back to DType, so a type must be chosen
                // before an account can be looked up. Otherwise the lookup dialog for that type is
                // opened, and it does not tab on its own (false).
                if (_ultraGridCol.Column.Key == "DKontoNr")
                {
                    if (grid.ActiveRow.Cells["DType"].Text == "") GridFunction.select_cell(grid, grid.ActiveRow.Cells["DType"], false);
                    else
                    {
                        _value = GetValueFromSelectForm(grid.ActiveRow.Cells["DType"].Text, false);

                        if (_value != "")
                        {
                            // The chosen number is written into the cell first, and then read back
                            // as text for the name lookup. The debitor and kreditor helpers take
                            // it by ref and may replace it with the number stored in the table.
                            _ultraGridCol.Value = _value;
                            string _intValue = _ultraGridCol.Value.ToString();
                            string _dim = "";
                            string _kontoNavn = "";
                            bool _blocked = false;

                            // A DType other than finans, debitor or kreditor leaves the name
                            // empty, so the name box below is cleared.
                            switch (grid.ActiveRow.Cells["DType"].Text.ToLower())
                            {
                                case "finans":
                                    _kontoNavn = GetFinanskontoNavn(ref _intValue);

                                    break;
                                case "debitor":
                                    _kontoNavn = GetDebitorNavn(ref _intValue, ref _dim, ref _blocked);
                                    break;
                                case "kreditor":
                                    _kontoNavn = GetKreditorNavn(ref _intValue, ref _dim);
                                    break;
                            }
                            tbDkontoNavn.Value = _kontoNavn;
                            // The cursor tabs to the next cell only when validation of the active
                            // cell succeeds; on failure focus stays on the account cell.
                            bool _validateCellAns = validate_cell_data(grid.ActiveCell);
                            if (_validateCellAns)
                                GridFunction.select_next_cell_by_tab(grid);
                        }
                    }
                }
                else if (_ultraGridCol.Column.Key == "Mkonto")
                {
                    // The Mkonto column always picks from finance accounts. Only the cell value is
                    // set: no name lookup, validation or tabbing follows.
                    _value = GetValueFromSelectForm("Finans", false);
                    if (_value != "")
                    {
                        _ultraGridCol.Value = _value;

                    }
                }
            }
        }
        /// <summary>
        /// Opens the lookup that matches _toSelect, compared case-insensitively, and returns the
        /// chosen number. It returns "" on cancel or for an unknown type. When goto_next_cell is
        /// true, a confirmed choice also validates the grid's active cell and tabs on success. The
        /// grid form is created on every call and disposed at the end, even on the debitor path,
        /// which uses F5_search instead.
        /// </summary>
        private string GetValueFromSelectForm(string _toSelect, bool goto_next_cell)
        {
            using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
            {
                string _value = "";
                GlobalFormLib.SelectSearchFromGridForm_3 frmSelect = new SelectSearchFromGridForm_3();

                // Finans
                if (_toSelect.ToLower() == "finans")
                {
                    // A small wait form is shown while the finance table is loaded. The table is
                    // fetched from the database only when the cached _dtFinans has no rows, so
                    // later calls reuse it.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Indlæser.. [ FInans ]..", 500);
                    if (_dtFinans.Rows.Count == 0)
                    {
                        _dtFinans = db_finance_accounts_func.get_all_finance_accounts(false, false, false, conn.da);
                    }
                    _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    frmSelect.Text = "Vælg finanskonto";
                    // The dialog lists the cached finance table with three searchable columns
                    // (number, description, account type), and both search options are taken from
                    // generally_settings.
                    frmSelect._dtValgFra = _dtFinans;
                    frmSelect._field1_name = "KontoNr";
                    frmSelect._field1_title = "Konto Nr";
                    frmSelect._field1_search = true;
                    frmSelect._field1_width = 150;
                    frmSelect._field2_name = "Beskrivelse";
                    frmSelect._field2_title = "Beskrivelse";
                    frmSelect._field2_search = true;
                    frmSelect._field2_width = 300;
                    frmSelect._field3_name = "KontoType";
                    frmSelect._field3_title = "KontoType";
                    frmSelect._field3_search = true;
                    frmSelect._field3_width = 100;

                    frmSelect.empty_grid = false;

                    frmSelect.tbx_search_col1.Text = "";

                    frmSelect.searchtext_method.Value = generally_settings.F5_searchtext_method;
                    frmSelect.empty_grid = false;
                    frmSelect.form_width = 650;
                    frmSelect.use_single_search_field = generally_settings.F5_single_search_field;
                    frmSelect.tbSearchText.Focus();

                    DialogResult _frmAns = frmSelect.ShowDialog();

                    if (_frmAns == DialogResult.OK)
                    {
                        // The returned value is read from the selected row's account_no cell. That
                        // column is not among the three configured above.
                        _value = frmSelect.gridValgFrom.ActiveRow.Cells["account_no"].Value.ToString();
                        if (goto_next_cell)
                        {
                            bool _validateCellAns = validate_cell_data(grid.ActiveCell);
                            if (_validateCellAns)
                                GridFunction.select_next_cell_by_tab(grid);
                        }
                    }
                }
                else if (_toSelect.ToLower() == "debitor")
                {
                    DialogResult _frmAns3 = new DialogResult();
                    // The debitor search reports the user's answer through the ref DialogResult,
                    // and its returned number is used only when that answer is OK.
                    string _kn1 = F5_search.search_of_debitor("", ref _frmAns3, "sales_order_form.cs add", false);
                    if (_frmAns3 == DialogResult.OK)
                    {
                        _value = _kn1;
                        if (goto_next_cell)
                        {
                            bool _validateCellAns = validate_cell_data(grid.ActiveCell);
                            if (_validateCellAns)
                                GridFunction.select_next_cell_by_tab(grid);
                        }
                    }
                }
                // Kreditor
                else if (_toSelect.ToLower() == "kreditor")
                {
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Indlæser.. [ Kreditor ]..", 500);
                    // The kreditor table is loaded only when the cache is empty, as with finance
                    // accounts.
                    if (_dtKreditor.Rows.Count == 0) _dtKreditor = Landaro.DAL.DBKreditorFunc.GetKreditor();
                    _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    frmSelect._dtValgFra = _dtKreditor;
                    frmSelect._field1_name = "KreditorNr";
                    frmSelect._field1_title = "Kreditor Nr";
                    frmSelect._field1_search = true;
                    frmSelect._field1_width = 150;
                    frmSelect._field2_name = "Navn";
                    frmSelect._field2_title = "Navn";
                    frmSelect._field2_search = true;
                    frmSelect._field2_width = 200;
                    frmSelect.empty_grid = false;

                    frmSelect.tbx_search_col1.Text = "";

                    frmSelect.searchtext_method.Value = generally_settings.F5_searchtext_method;
                    frmSelect.empty_grid = false;
                    frmSelect.form_width = 450;
                    frmSelect.use_single_search_field = generally_settings.F5_single_search_field;
                    frmSelect.tbSearchText.Focus();

                    DialogResult _frmAns = frmSelect.ShowDialog();

                    if (_frmAns == DialogResult.OK)
                    {
                        // The kreditor value is taken by position, from cell index 2 of the
                        // selected row, so it depends on the column order of _dtKreditor.
                        _value = frmSelect.gridValgFrom.ActiveRow.Cells[2].Value.ToString();
                        if (goto_next_cell)
                        {
                            bool _validateCellAns = validate_cell_data(grid.ActiveCell);
                            if (_validateCellAns)
                                GridFunction.select_next_cell_by_tab(grid);
                        }
                    }
                }


                // Runs after every branch, so the grid form is disposed whether or not it was
                // shown.
                frmSelect.Dispose();

                return _value;
            }
        }
        // Try to find Medlem in array
        private string GetMedlemNavn(string _medlemNr, ref string _dim)
        {
            // Filters _dtMedlemer by an exact MedlemsNr. When several rows match, the last one's
            // Navn wins. It returns "" when nothing matches or when Select or the column access
            // throws. The _dim parameter is not touched.
            string _navn = "";
            try
            {
                DataRow[] foundRows = _dtMedlemer.Select("MedlemsNr='" + _medlemNr + "'");
                foreach (DataRow dRow in foundRows)
                {
                    _navn = dRow["Navn"].ToString();
                }
            }
            catch
            {

            }
            return _navn;
        }
        private string GetKreditorNavn(ref string _kreditorNr, ref string _dim)
        {
            // Finds the kreditor by exact number. On a match it also overwrites the caller's
            // _kreditorNr with the stored value. It returns "" when nothing matches or on any
            // exception.
            string _navn = "";
            try
            {
                DataRow[] foundRows = _dtKreditor.Select("KreditorNr = '" + _kreditorNr + "'");
                foreach (DataRow dRow in foundRows)
                {
                    _kreditorNr = dRow["KreditorNr"].ToString();
                    _navn = dRow["Navn"].ToString();
                }
            }
            catch
            {

            }
            return _navn;
        }
        private string GetKreditorNr(string _kreditorNavn)
        {
            // Does a prefix match on Navn, doubling quotes in the text and treating null as "".
            // The matches are sorted by name and the first one's number is returned. For example,
            // "Ha" matching "Hansen" and "Hald" returns Hald's number. With no match,
            // CopyToDataTable throws on the empty array, and the catch turns that into "".
            string _nr = "";
            try
            {
                DataRow[] foundRows = _dtKreditor.Select("Navn like '" + (_kreditorNavn ?? "").Replace("'", "''") + "%'");
                DataTable _dt = foundRows.CopyToDataTable();
                DataView view = new DataView(_dt);
                view.Sort = "Navn ASC";
                _dt = view.ToTable();
                _dt.AcceptChanges();
                foreach (DataRow dRow in _dt.Rows)
                {
                    _nr = dRow["KreditorNr"].ToString();
                    break;
                }
            }
            catch
            {

            }
            return _nr;
        }
        private string GetFinanskontoKontoType(string _kontoNr)
        {
            // Returns the KontoType of the finance account with that exact number, or "" when it
            // is not found or the filter throws.
            string _kontoType = "";
            try
            {
                DataRow[] foundRows;
                foundRows = _dtFinans.Select("KontoNr='" + _kontoNr + "'");
                foreach (DataRow dRow in foundRows)
                {
                    _kontoType = dRow["KontoType"].ToString();
                }
            }
            catch
            {

            }
            return _kontoType;
        }

        private int get_line_TAX_code(string _type, string _no)
        {
            // Starts from finance_settings.default_no_vat, which is returned when no row matches.
            // The type names are compared case-sensitively; any other value leaves foundRows null,
            // so the loop throws and the catch returns the default.
            int _account_tax_code = finance_settings.default_no_vat;

            try
            {
                DataRow[] foundRows = null;

                if (_type == "Finans") foundRows = _dtFinans.Select("KontoNr='" + _no + "'");
                else if (_type == "Debitor") foundRows = _dtDebitor.Select("DebitorNr='" + _no + "'");
                else if (_type == "Kreditor") foundRows = _dtKreditor.Select("KreditorNr='" + _no + "'");

                foreach (DataRow dRow in foundRows)
                {
                    object _tax_code = finance_settings.default_no_vat;
                    // Finance accounts keep the code in tax_code, while debitors and kreditors
                    // keep it in vat_code.
                    if (_type == "Finans") _tax_code = dRow["tax_code"];
                    else if (_type == "Debitor" || _type == "Kreditor") _tax_code = dRow["vat_code"];
                    // If TryParse fails, for example on DBNull, which converts to "", the result
                    // becomes 0 rather than the default.
                    Int32.TryParse(Convert.ToString(_tax_code), out _account_tax_code);
                }
            }
            catch
            {

            }
            return _account_tax_code;
        }
        private bool GetFinanskontoBlocked(string _kontoNr)
        {
            // The direct cast throws when Blocked is DBNull; the exception is caught, so the
            // account is then reported as not blocked.
            bool _blocked = false;
            try
            {
                DataRow[] foundRows;
                foundRows = _dtFinans.Select("KontoNr='" + _kontoNr + "'");
                foreach (DataRow dRow in foundRows)
                {
                    _blocked = (Boolean)dRow["Blocked"];
                }
            }
            catch
            {

            }
            return _blocked;
        }
        private string GetDebitorNavn(ref string _debitorNr, ref string _dim, ref bool _blocked)
        {
            // Finds the debitor by exact number. On a match it overwrites the caller's number and
            // sets _blocked through Boolean.TryParse, so DBNull or unrecognised text gives false.
            // It returns "" when nothing matches.
            string _navn = "";
            try
            {
                DataRow[] foundRows = _dtDebitor.Select("DebitorNr='" + _debitorNr + "'");
                foreach (DataRow dRow in foundRows)
                {
                    _debitorNr = dRow["DebitorNr"].ToString();
                    _navn = dRow["Navn"].ToString();
                    Boolean.TryParse(Convert.ToString(dRow["Blocked"]), out _blocked);
                }
            }
            catch
            {

            }
            return _navn;
        }
        private string GetDebitorKontoNr(string _debitorName)
        {
            // Same prefix-and-sort rule as GetKreditorNr. Here, though, a null name throws in
            // Replace and the catch returns "", and an empty match set also returns "".
            string _nr = "";
            try
            {
                DataRow[] foundRows = _dtDebitor.Select("Navn like '" + _debitorName.Replace("'", "''") + "%'");
                DataTable _dt = foundRows.CopyToDataTable();
                DataView view = new DataView(_dt);
                view.Sort = "Navn ASC";
                _dt = view.ToTable();
                _dt.AcceptChanges();
                foreach (DataRow dRow in _dt.Rows)
                {
                    _nr = dRow["DebitorNr"].ToString();
                    break;
                }
            }
            catch
            {

            }
            return _nr;
        }
        /// <summary>
        /// Sums the amounts of the current journal (KladdeId = current_id) over a copy of _dtThis,
        /// so the caller's table is not changed. An empty _valuta means the standard currency,
        /// which sums BelobRV; any other currency sums Belob. A Compute over no rows gives DBNull,
        /// whose empty text makes TryParse yield 0. An unknown mode also returns 0, and any
        /// exception sets the result to 0.
        /// </summary>
        private decimal GetSaldiFromTable(DataTable _dtThis, string _thisKonto, string _thisMode, string _valuta)
        {
            decimal _saldi = 0;
            try
            {
                if (_valuta == "") _valuta = GlobalVar.ActiveStdValuta;
                DataTable _dt = new DataTable();
                _dt = _dtThis.Copy();

                if (_valuta == GlobalVar.ActiveStdValuta)
                {
                    // "debit" sums rows whose DkontoNr is the account, or all positive rows when
                    // no account is given.
                    if (_thisMode == "debit")
                    {
                        if (_thisKonto != "")
                        {
                            Decimal.TryParse(_dt.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((DkontoNr='" + _thisKonto + "'))").ToString(), out _saldi);
                        }
                        else
                        {
                            Decimal.TryParse(_dt.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((BelobRV>'0'))").ToString(), out _saldi);
                        }
                    }
                    else if (_thisMode == "kredit")
                    {
                        // "kredit" with an account sums rows whose Mkonto is that account and
                        // negates the sum, so -300 becomes 300. Without an account, the negative
                        // rows are summed and keep their sign.
                        if (_thisKonto != "")
                        {
                            Decimal.TryParse(_dt.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((Mkonto='" + _thisKonto + "'))").ToString(), out _saldi);
                            _saldi *= -1;
                        }
                        else
                        {
                            string _t = _dt.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((BelobRV<'0'))").ToString();
                            Decimal.TryParse(_dt.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((BelobRV<'0'))").ToString(), out _saldi);
                        }
                    }
                    else if (_thisMode == "debitkredit")
                    {
                        // "debitkredit" takes positive rows that have a non-empty Mkonto and
                        // negates them. "kreditdebit" takes the negative ones unchanged, and
                        // "debitkreditall" takes the rows whose Mkonto is empty or null.
                        Decimal.TryParse(_dt.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((Mkonto<>'')) AND ((BelobRV>'0'))").ToString(), out _saldi);
                        _saldi *= -1;
                    }
                    else if (_thisMode == "kreditdebit")
                    {
                        Decimal.TryParse(_dt.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((Mkonto<>'')) AND ((BelobRV<'0'))").ToString(), out _saldi);
                    }
                    else if (_thisMode == "debitkreditall")
                    {
                        Decimal.TryParse(_dt.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((Mkonto='') OR (Mkonto IS NULL))").ToString(), out _saldi);
                    }
                }
                else if (_valuta != GlobalVar.ActiveStdValuta)
                {
                    if (_thisMode == "debit")
                    {
                        if (_thisKonto != "")
                        {
                            Decimal.TryParse(_dt.Compute("Sum(Belob)", "KladdeId='" + current_id + "' AND ((DkontoNr='" + _thisKonto + "'))").ToString(), out _saldi );
                        }
                        else
                        {
                            Decimal.TryParse(_dt.Compute("Sum(Belob)", "KladdeId='" + current_id + "' AND ((Belob>'0'))").ToString(), out _saldi);
                        }
                    }
                    else if (_thisMode == "kredit")
                    {
                        if (_thisKonto != "")
                        {
                            // The rate for _valuta is fetched from the database only in this
                            // branch.
                            decimal _currencyRate = 0.00M;
                            using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
                            {
                                _currencyRate = db_currency_func.get_currency_rate(_valuta, conn.da);
                            }


                            decimal _saldi30 = 0.00M;
                            // Rows already in _valuta are summed on Belob. Rows in other
                            // currencies are summed on BelobRV and divided by rate/100, then
                            // rounded to 2 places away from zero. For example, with rate 745 and a
                            // BelobRV of -1490, the converted amount is -1490 / 7.45 = -200.00;
                            // adding a Belob of -50 gives -250, which is returned as 250. A rate
                            // of 0 throws DivideByZeroException, which makes the result 0.
                            Decimal.TryParse(_dt.Compute("Sum(Belob)", "KladdeId='" + current_id + "' AND ((Mkonto='" + _thisKonto + "')) AND ((Valuta='" + _valuta + "'))").ToString(), out _saldi30);
                            decimal _saldi40 = 0.00M;
                            Decimal.TryParse(_dt.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((Mkonto='" + _thisKonto + "')) AND ((Valuta<>'" + _valuta + "'))").ToString(), out _saldi40);
                            _saldi40 = Math.Round(_saldi40 / (_currencyRate / 100), 2, MidpointRounding.AwayFromZero);
                            _saldi = (_saldi40 + _saldi30) * -1;
                        }
                        else
                        {
                            string _t = _dt.Compute("Sum(Belob)", "KladdeId='" + current_id + "' AND ((Belob<'0'))").ToString();
                            Decimal.TryParse(_dt.Compute("Sum(Belob)", "KladdeId='" + current_id + "' AND ((Belob<'0'))").ToString(), out _saldi);
                        }
                    }
                    else if (_thisMode == "debitkredit")
                    {
                        Decimal.TryParse(_dt.Compute("Sum(Belob)", "KladdeId='" + current_id + "' AND ((Mkonto<>'')) AND ((Belob>'0'))").ToString(), out _saldi);
                        _saldi *= -1;
                    }
                    else if (_thisMode == "kreditdebit")
                    {
                        Decimal.TryParse(_dt.Compute("Sum(Belob)", "KladdeId='" + current_id + "' AND ((Mkonto<>'')) AND ((Belob<'0'))").ToString(), out _saldi);
                    }
                    else if (_thisMode == "debitkreditall")
                    {
                        Decimal.TryParse(_dt.Compute("Sum(Belob)", "KladdeId='" + current_id + "' AND ((Mkonto='') OR (Mkonto IS NULL))").ToString(), out _saldi);
                    }
                }

            }
            catch
            {
                _saldi = 0;
            }
            return _saldi;
        }
        private string GetFinanskontoValuta(string _kontoNr)
        {
            // Returns the account's Valuta, or the standard currency when Valuta is DBNull, and ""
            // when the account is not found.
            string _valuta = "";
            try
            {
                DataRow[] foundRows;
                foundRows = _dtFinans.Select("KontoNr='" + _kontoNr + "'");
                foreach (DataRow dRow in foundRows)
                {
                    _kontoNr = dRow["KontoNr"].ToString();
                    _valuta = dRow["Valuta"] != DBNull.Value ? dRow["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                }
            }
            catch
            {

            }
            return _valuta;
        }
        private string GetFinanskontoNavn(ref string _kontoNr)
        {
            // Returns the Beskrivelse of the account with that exact number; the ref number itself
            // is not changed.
            string _navn = "";
            try
            {
                DataRow[] foundRows;
                foundRows = _dtFinans.Select("KontoNr='" + _kontoNr + "'");
                foreach (DataRow dRow in foundRows)
                {
                    _navn = dRow["Beskrivelse"].ToString();
                }
            }
            catch
            {

            }
            return _navn;
        }
        private string GetFinansKontoFromNavn(string _kontoNavn)
        {
            // Does a prefix match on Beskrivelse, limited to rows whose KontoType is 'Konto', and
            // returns the first match in KontoNr order. It returns "" on no match, on a null name,
            // or on any other exception.
            string _nr = "";
            try
            {
                DataRow[] foundRows = _dtFinans.Select("Beskrivelse like '" + _kontoNavn.Replace("'", "''") + "%' AND KontoType='Konto'");
                DataTable _dt = foundRows.CopyToDataTable();
                DataView view = new DataView(_dt);
                view.Sort = "KontoNr ASC";
                _dt = view.ToTable();
                _dt.AcceptChanges();
                foreach (DataRow dRow in _dt.Rows)
                {
                    _nr = dRow["KontoNr"].ToString();
                    break;
                }
            }
            catch
            {

            }
            return _nr;
        }

        // Komponents load
        private void load_cb_art(UltraGridRow _row)
        {
        }

        // Error code handel
        private void ErrorInsert(string _newErrorMes, ref string[] _errorMes)
        {
            // Stores the message in the first "" slot of the array. For example, ["a", "", ""]
            // gets the message at index 1. When no slot is "", the loop ends on the last index and
            // that entry is overwritten: ["a", "b"] becomes ["a", new]. Null entries do not equal
            // "" and are skipped. An empty or null array throws inside the try and is ignored.
            try
            {
                Int32 _cell = -1;
                foreach (string _s in _errorMes)
                {
                    _cell++;
                    if (_s == "")
                    {
                        break;
                    }
                }
                _errorMes[_cell] = _newErrorMes;
            }
            catch
            {

            }
        }

        private void CheckContainDocument()
        {
            // Only when Use_Documents is set, the code checks whether documents exist for the
            // active row's unique_guid_line and updates the ribbon "documents" tool with the
            // result, the count and the matching image. The active row must exist; a null
            // unique_guid_line value becomes "" through Convert.ToString.
            if (Use_Documents)
            {
                using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
                {
                    bool _exist = false;
                    int _doccount = 0;
                    _exist = db_documents_func.document_exist(Convert.ToString(grid.ActiveRow.Cells["unique_guid_line"].Value), 0, 9, Convert.ToString(grid.ActiveRow.Cells["unique_guid_line"].Value), conn.da,ref _doccount);
                    Landaro.Functions.RibbonMenu.Documents(ultraToolbarsManager1, "documents", _exist,_doccount, _image_documents_exits, _image_documents);
                }
            }
        }

        // Indstil moms combo
        private void cb_tax_code_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // The counter gives the six shown columns the visible positions 1 to 6, in the order
            // they are set below.
            int _cellNo = 0;

            // The row selector and cell display settings go to cb_tax_code's own layout, while the
            // single-row selection and the row-select click action go to the layout passed in e.
            cb_tax_code.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_tax_code.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            cb_tax_code.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            Infragistics.Win.UltraWinGrid.UltraGridBand band0 = e.Layout.Bands[0];

            // Kolonner
            for (int i = 0; i <= band0.Columns.Count - 1; i++)
            {
                // Every column is hidden first, so only the six columns set up below are visible,
                // whatever else the tax-code data holds.
                band0.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band0.Columns[i];
            }

            _cellNo++;
            band0.Columns["vat_short_code"].Header.Caption = "Kode";
            band0.Columns["vat_short_code"].Width = 80;
            band0.Columns["vat_short_code"].Header.VisiblePosition = _cellNo;
            band0.Columns["vat_short_code"].Hidden = false;
            band0.Columns["vat_short_code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _cellNo++;
            band0.Columns["vat_code_txt"].Header.Caption = "Beskrivelse";
            band0.Columns["vat_code_txt"].Width = 150;
            band0.Columns["vat_code_txt"].Header.VisiblePosition = _cellNo;
            band0.Columns["vat_code_txt"].Hidden = false;
            band0.Columns["vat_code_txt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _cellNo++;
            band0.Columns["vat_account"].Header.Caption = "Konto";
            band0.Columns["vat_account"].Width = 80;
            band0.Columns["vat_account"].Header.VisiblePosition = _cellNo;
            band0.Columns["vat_account"].Hidden = false;
            band0.Columns["vat_account"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            _cellNo++;
            band0.Columns["vat_import_offset_account"].Header.Caption = "modkonto";
            band0.Columns["vat_import_offset_account"].Width = 80;
            band0.Columns["vat_import_offset_account"].Header.VisiblePosition = _cellNo;
            band0.Columns["vat_import_offset_account"].Hidden = false;
            band0.Columns["vat_import_offset_account"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            _cellNo++;
            band0.Columns["vat_rate"].Header.Caption = "%Sats";
            band0.Columns["vat_rate"].Width = 80;
            band0.Columns["vat_rate"].Header.VisiblePosition = _cellNo;
            band0.Columns["vat_rate"].Hidden = false;
            band0.Columns["vat_rate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            _cellNo++;
            band0.Columns["vat_free_rate"].Header.Caption = "%Fri";
            band0.Columns["vat_free_rate"].Width = 80;
            band0.Columns["vat_free_rate"].Header.VisiblePosition = _cellNo;
            band0.Columns["vat_free_rate"].Hidden = false;
            band0.Columns["vat_free_rate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

        }
    }
}
