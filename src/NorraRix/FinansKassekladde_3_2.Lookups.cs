/*
 * Provides the lookups, running totals and toolbar commands behind a journal-entry grid. When a
 * DKontoNr or Mkonto cell is active, ShowActiveCellValueList picks a list from the row's DType and
 * calls GetValueFromSelectForm. That method fills the cached _dtFinans, _dtDebitor or _dtKreditor
 * table only when it is empty, shows it in a modal search dialog and returns the chosen key. The
 * small Get… helpers answer single-value questions with DataTable.Select against those same cached
 * tables, so they only find rows that have already been loaded. They swallow any exception and
 * return whatever they held at that point, usually "" or false. The two GetSaldi methods sum the
 * amounts of rows whose KladdeId equals current_id, and the toolbar handler checks the balance
 * before printing and then posting.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

using Landaro.Functions;
using Landaro.DAL;
using Landaro.Reports;
using Landaro.Utilities;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;


using Utilities = Landaro.Utilities;
using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
namespace NorraRix
{
    public partial class FinansKassekladde_3_2 : Form
    {
        /// <summary>
        /// Only the DKontoNr and Mkonto columns react; any other column, or a missing active row or
        /// cell, does nothing. For DKontoNr the row's DType decides which list is shown; when DType
        /// is empty, focus moves to the DType cell instead, so a type must be chosen before an
        /// account can be looked up.
        /// </summary>
        private void ShowActiveCellValueList()
        {
            string selval = "";
            // The Index check skips rows whose index is -1, so only rows with a position in the
            // grid open a lookup.
            if (grid.ActiveRow != null && grid.ActiveRow.Index != -1 && grid.ActiveCell != null)
            {
                UltraGridCell _cell = grid.ActiveCell;

                if (_cell.Column.Key == "DKontoNr")
                {
                    if (grid.ActiveRow.Cells["DType"].Text == "")
                        GridFunction.select_cell(grid, grid.ActiveRow.Cells["DType"], false);
                    else
                    {
                        // Passing true makes the grid tab on to the next cell after a confirmed
                        // selection.
                        selval = GetValueFromSelectForm(grid.ActiveRow.Cells["DType"].Text, true);
                        // An empty result means the dialog was not confirmed or the chosen key was
                        // null, and the cell is left unchanged.
                        if (selval != "")
                        {
                            _cell.Value = selval;
                            // The number is copied to a local because the name helpers take it by
                            // ref and may overwrite it with the table's stored value; that
                            // rewritten number is not written back to the cell here.
                            string no = _cell.Value.ToString();
                            string dim = "";
                            string name = "";
                            // The comparison is lowercased, so "Finans" and "finans" both match;
                            // any other DType leaves name empty, which clears tbDkontoNavn.
                            switch (grid.ActiveRow.Cells["DType"].Text.ToLower())
                            {
                                case "finans":
                                    name = GetFinanskontoNavn(ref no);
                                    break;
                                case "debitor":
                                    name = GetDebitorNavn(ref no, ref dim);
                                    break;
                                case "kreditor":
                                    name = GetKreditorNavn(ref no, ref dim);
                                    break;
                            }
                            // When the selected number has no match in the cached table, the
                            // helper returns "" and the name box is emptied.
                            tbDkontoNavn.Value = name;
                        }
                    }

                }
                else if (_cell.Column.Key == "Mkonto")
                {
                    // The Mkonto column always lists finance accounts, whatever the row's DType,
                    // and passes false so the cursor stays on the cell.
                    selval = GetValueFromSelectForm("Finans", false);
                    if (selval != "")
                    {
                        _cell.Value = selval;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the chosen key as a string, or "" in these cases: the type is not one of the
        /// three handled ones, the dialog closes without OK, or, for debitor and kreditor, the
        /// chosen cell is null. The type test ignores case. When goto_next_cell is true and the
        /// user confirms, the grid tabs to the next cell. The dialog is created on every call and
        /// disposed before returning, even when no branch matches.
        /// </summary>
        private string GetValueFromSelectForm(string _toSelect, bool goto_next_cell)
        {
            // The connection stays open for the whole dialog and is used only by the finance and
            // debitor loads; the kreditor load takes no connection.
            using (db_conn conn = new db_conn(this.Name))
            {
                string newValue = "";
                SelectSearchFromGridForm_3 _valgFrom = new SelectSearchFromGridForm_3();
                if (_toSelect.ToLower() == "finans")
                {
                    // The wait form is shown on every finance lookup, even when the table is
                    // already cached; in that case it only shows its messages before closing.
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ FInans ]..", 500);
                    // The table is loaded only while it has no rows, so later lookups reuse the
                    // cached rows; a query that returns no rows is simply repeated on the next
                    // call.
                    if (_dtFinans.Rows.Count == 0)
                    {
                        _dtFinans = Landaro.DAL.db_finance_accounts_func.get_all_finance_accounts(false, false, false, conn.da);
                    }
                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // The field names must match column names in _dtFinans; three columns are
                    // shown here, two in the other branches, and each is marked searchable.
                    _valgFrom._dtValgFra = _dtFinans;
                    _valgFrom._field1_name = "KontoNr";
                    _valgFrom._field1_title = "Konto Nr";
                    _valgFrom._field1_search = true;
                    _valgFrom._field1_width = 150;
                    _valgFrom._field2_name = "Beskrivelse";
                    _valgFrom._field2_title = "Beskrivelse";
                    _valgFrom._field2_search = true;
                    _valgFrom._field2_width = 200;
                    _valgFrom._field3_name = "KontoType";
                    _valgFrom._field3_title = "KontoType";
                    _valgFrom._field3_search = true;
                    _valgFrom._field3_width = 100;
                    _valgFrom.empty_grid = false;
                    _valgFrom.tbx_search_col1.Text = "";
                    // The search method and the single-field option come from the general
                    // settings, so every list opens with the same search behaviour.
                    _valgFrom.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                    _valgFrom.empty_grid = false;
                    _valgFrom.form_width = 550;
                    _valgFrom.use_single_search_field = Landaro.Parameters.generally_settings.F5_single_search_field;
                    _valgFrom.tbSearchText.Focus();
                    DialogResult slres = _valgFrom.ShowDialog();
                    if (slres == DialogResult.OK)
                    {
                        // The result is read by column position in the dialog's grid, not by field
                        // name: index 1 in this branch, index 2 in the other two. Which field sits
                        // at which position depends on how the dialog lays out its grid.
                        newValue = _valgFrom.gridValgFrom.ActiveRow.Cells[1].Value.ToString();
                        if (goto_next_cell) GridFunction.select_next_cell_by_tab(grid, null, false);
                    }
                }
                else if (_toSelect.ToLower() == "debitor")
                {
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Debitor ]..", 500);
                    // The debitor table follows the same rule: it is fetched once and reused while
                    // it has rows.
                    if (_dtDebitor.Rows.Count == 0)
                        _dtDebitor = db_debitor_func.get_all_debitor(Landaro.Utilities.active_status.None, null, conn.da);

                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    _valgFrom._dtValgFra = _dtDebitor;
                    _valgFrom._field1_name = "DebitorNr";
                    _valgFrom._field1_title = "Debitor Nr";
                    _valgFrom._field1_search = true;
                    _valgFrom._field1_width = 150;
                    _valgFrom._field2_name = "Navn";
                    _valgFrom._field2_title = "Navn";
                    _valgFrom._field2_search = true;
                    _valgFrom._field2_width = 200;
                    _valgFrom.empty_grid = false;
                    _valgFrom.tbx_search_col1.Text = "";
                    _valgFrom.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                    _valgFrom.empty_grid = false;
                    // The two-column lists use a narrower dialog (450) than the three-column
                    // finance list (550).
                    _valgFrom.form_width = 450;
                    _valgFrom.use_single_search_field = Landaro.Parameters.generally_settings.F5_single_search_field;
                    _valgFrom.tbSearchText.Focus();
                    DialogResult slres = _valgFrom.ShowDialog();
                    if (slres == DialogResult.OK)
                    {
                        // A null cell gives "", which ShowActiveCellValueList treats the same as a
                        // cancelled dialog.
                        newValue = _valgFrom.gridValgFrom.ActiveRow.Cells[2].Value == null ? "" : _valgFrom.gridValgFrom.ActiveRow.Cells[2].Value.ToString();
                        if (goto_next_cell) GridFunction.select_next_cell_by_tab(grid, null, false);
                    }
                }
                else if (_toSelect.ToLower() == "kreditor")
                {
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Kreditor ]..", 500);
                    // The kreditor rows come from DBKreditorFunc.GetKreditor(), which is called
                    // without this method's connection.
                    if (_dtKreditor.Rows.Count == 0)
                        _dtKreditor = DBKreditorFunc.GetKreditor();

                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    _valgFrom._dtValgFra = _dtKreditor;
                    _valgFrom._field1_name = "KreditorNr";
                    _valgFrom._field1_title = "Kreditor Nr";
                    _valgFrom._field1_search = true;
                    _valgFrom._field1_width = 150;
                    _valgFrom._field2_name = "Navn";
                    _valgFrom._field2_title = "Navn";
                    _valgFrom._field2_search = true;
                    _valgFrom._field2_width = 200;
                    _valgFrom.empty_grid = false;
                    _valgFrom.tbx_search_col1.Text = "";
                    _valgFrom.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                    _valgFrom.empty_grid = false;
                    _valgFrom.form_width = 450;
                    _valgFrom.use_single_search_field = Landaro.Parameters.generally_settings.F5_single_search_field;
                    _valgFrom.tbSearchText.Focus();
                    DialogResult slres = _valgFrom.ShowDialog();
                    if (slres == DialogResult.OK)
                    {
                        newValue = _valgFrom.gridValgFrom.ActiveRow.Cells[2].Value == null ? "" : _valgFrom.gridValgFrom.ActiveRow.Cells[2].Value.ToString();
                        if (goto_next_cell) GridFunction.select_next_cell_by_tab(grid, null, false);
                    }
                }
                // Disposal happens on every path, including an unmatched type, because the dialog
                // is created before the branch is chosen.
                _valgFrom.Dispose();
                return newValue;
            }
        }
        /// <summary>
        /// Looks up MedlemsNr in _dtMedlemer; when several rows match, the last one's Navn wins. No
        /// match, or any exception from the filter, returns "".
        /// </summary>
        private string GetMedlemNavn(string _medlemNr, ref string _dim)
        {
            string mname = "";
            try
            {
                DataRow[] row = _dtMedlemer.Select("MedlemsNr='" + _medlemNr + "'");
                foreach (DataRow r in row)
                {
                    mname = r["Navn"].ToString();
                }
            }
            catch
            {
            }
            return mname;
        }
        /// <summary>
        /// Returns the matching row's Navn and also rewrites _kreditorNr with the KreditorNr stored
        /// in that row, taking the last row if several match. With no match, the number is left as
        /// given and "" is returned.
        /// </summary>
        private string GetKreditorNavn(ref string _kreditorNr, ref string _dim)
        {
            string mname = "";
            try
            {
                DataRow[] row = _dtKreditor.Select("KreditorNr = '" + _kreditorNr + "'");
                foreach (DataRow r in row)
                {
                    _kreditorNr = r["KreditorNr"].ToString();
                    mname = r["Navn"].ToString();
                }
            }
            catch
            {
            }
            return mname;
        }
        /// <summary>
        /// Finds the first creditor whose Navn starts with the given text, in ascending name order.
        /// For example, "Ha" matching "Hansen" and "Hald" sorts to Hald first and returns Hald's
        /// number. Returns "" on no match.
        /// </summary>
        private string GetKreditorNr(string _kreditorNavn)
        {
            string mno = "";
            try
            {
                // Doubling each apostrophe keeps a name that contains one from ending the quoted
                // literal in the filter expression.
                DataRow[] row = _dtKreditor.Select("Navn like '" + _kreditorNavn.Replace("'", "''") + "%'");
                // CopyToDataTable throws when the array is empty, so no match ends in the catch
                // and returns "".
                DataTable tbl = row.CopyToDataTable<DataRow>();
                DataView dv = new DataView(tbl);
                // The rows are sorted through a DataView because the DataRow array from Select has
                // no ordering applied here; the loop then takes only the first sorted row.
                dv.Sort = "Navn ASC";
                tbl = dv.ToTable();
                tbl.AcceptChanges();
                foreach (DataRow r in tbl.Rows)
                {
                    mno = r["KreditorNr"].ToString();
                    break;
                }
            }
            catch
            {
            }
            return mno;
        }
        /// <summary>
        /// Reads TvungenDim from the matching finance account. A DBNull value makes the cast throw;
        /// the catch then returns false, or the value already read from an earlier matching row.
        /// </summary>
        private bool GetFinanskontoTvungenDim(string _kontoNr)
        {
            bool mname = false;
            try
            {
                DataRow[] row = _dtFinans.Select("KontoNr='" + _kontoNr + "'");
                foreach (DataRow r in row)
                {
                    mname = (bool)r["TvungenDim"];
                }
            }
            catch
            {
            }
            return mname;
        }
        /// <summary>
        /// Returns KontoType for the account as text; an unknown account or a failure gives "".
        /// </summary>
        private string GetFinanskontoKontoType(string _kontoNr)
        {
            string mname = "";
            try
            {
                DataRow[] row = _dtFinans.Select("KontoNr='" + _kontoNr + "'");
                foreach (DataRow r in row)
                {
                    mname = r["KontoType"].ToString();
                }
            }
            catch
            {
            }
            return mname;
        }
        /// <summary>
        /// Returns the first character, uppercased, of the account's Momskode, treating the value
        /// "Ingen" as no code. For example, a code "salg" gives "S"; "Ingen" or no match gives "".
        /// </summary>
        private string GetFinanskontoKontoMomsKode(string _kontoNr)
        {
            string mname = "";
            try
            {
                DataRow[] row = _dtFinans.Select("KontoNr='" + _kontoNr + "'");
                foreach (DataRow r in row)
                {
                    if (r["Momskode"].ToString() != "Ingen")
                    {
                        mname = r["Momskode"].ToString();
                    }
                }
            }
            catch
            {
            }
            // The empty check is needed because Substring(0,1) would throw on an empty string.
            if (mname != "")
            {
                mname = mname.Substring(0,1).ToUpper();
            }
                return mname;
        }
        /// <summary>
        /// Picks the table from _type by exact, case-sensitive comparison with "Finans", "Debitor"
        /// or "Kreditor"; any other type gives "". "Ingen" counts as no code. Numeric codes are
        /// mapped: "0" gives "", "1" gives "U", "2" gives "I". Any other value is cut to its first
        /// character, uppercased, so "3" stays "3" and "udgaaende" becomes "U".
        /// </summary>
        private string get_line_VAT_code(string _type, string _no)
        {
            string mname = "";
            int num;

            try
            {
                if (_type == "Finans")
                {
                    DataRow[] row = _dtFinans.Select("KontoNr='" + _no + "'");
                    foreach (DataRow r in row)
                    {
                        if (r["Momskode"].ToString() != "Ingen") mname = r["Momskode"].ToString();
                    }
                }
                else if (_type == "Debitor")
                {
                    DataRow[] row = _dtDebitor.Select("DebitorNr='" + _no + "'");
                    foreach (DataRow r in row)
                    {
                        if (r["Momskode"].ToString() != "Ingen") mname = r["Momskode"].ToString();
                    }
                }
                else if (_type == "Kreditor")
                {
                    DataRow[] row = _dtKreditor.Select("KreditorNr='" + _no + "'");
                    foreach (DataRow r in row)
                    {
                        if (r["Momskode"].ToString() != "Ingen") mname = r["Momskode"].ToString();
                    }
                }
            }
            catch
            {
            }
            num = 0;
            // The numeric mapping runs before the first-character step, so a mapped letter passes
            // through that step unchanged.
            if (Int32.TryParse(mname, out num))
            {
                if (num == 0) mname = "";
                else if (num == 1) mname = "U";
                else if (num == 2) mname = "I";
            }
            if (mname != "") mname = mname.Substring(0, 1).ToUpper();
            return mname;
        }
        /// <summary>
        /// Reads the account's Blocked flag; no match, or a DBNull that makes the cast throw,
        /// yields false.
        /// </summary>
        private bool GetFinanskontoBlocked(string _kontoNr)
        {
            bool mname = false;
            try
            {
                DataRow[] row = _dtFinans.Select("KontoNr='" + _kontoNr + "'");
                foreach (DataRow r in row)
                {
                    mname = (bool)r["Blocked"];
                }
            }
            catch
            {
            }
            return mname;
        }
        /// <summary>
        /// Works like GetKreditorNavn: it returns Navn and rewrites _debitorNr with the stored
        /// DebitorNr of the last matching row.
        /// </summary>
        private string GetDebitorNavn(ref string _debitorNr, ref string _dim)
        {
            string mname = "";
            try
            {
                DataRow[] row = _dtDebitor.Select("DebitorNr='" + _debitorNr + "'");
                foreach (DataRow r in row)
                {
                    _debitorNr = r["DebitorNr"].ToString();
                    mname = r["Navn"].ToString();
                }
            }
            catch
            {
            }
            return mname;
        }
        /// <summary>
        /// Prefix search on debtor Navn, sorted by name; returns the first DebitorNr. No match
        /// makes CopyToDataTable throw, so "" is returned.
        /// </summary>
        private string GetDebitorKontoNr(string _debitorName)
        {
            string mno = "";
            try
            {
                DataRow[] row = _dtDebitor.Select("Navn like '" + _debitorName.Replace("'", "''") + "%'");
                DataTable tbl = row.CopyToDataTable<DataRow>();
                DataView dv = new DataView(tbl);
                dv.Sort = "Navn ASC";
                tbl = dv.ToTable();
                tbl.AcceptChanges();
                foreach (DataRow r in tbl.Rows)
                {
                    mno = r["DebitorNr"].ToString();
                    break;
                }
            }
            catch
            {
            }
            return mno;
        }
        /// <summary>
        /// Sums the amounts of rows with KladdeId equal to current_id. An empty currency means the
        /// standard currency, which sums BelobRV; any other currency sums Belob. Modes: "debit"
        /// sums rows with DkontoNr equal to the account, or all positive rows when no account is
        /// given. "kredit" sums Mkonto rows negated, or all negative rows (not negated).
        /// "debitkredit" sums positive rows with Mkonto set, negated; "kreditdebit" sums negative
        /// rows with Mkonto set. "debitkreditall" sums rows with no Mkonto. Any other mode returns
        /// 0.
        /// </summary>
        private decimal GetSaldiFromTable(DataTable _dtThis, string _thisKonto, string _thisMode, string _valuta)
        {
            decimal saldo;
            saldo = 0;
            try
            {
                if (_valuta == "") _valuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                DataTable tbl = new DataTable();
                // Compute is run on a copy of the passed table rather than on the table itself.
                tbl = _dtThis.Copy();
                if (_valuta == Landaro.Utilities.GlobalVar.ActiveStdValuta)
                {
                    if (_thisMode == "debit")
                    {
                        if (_thisKonto != "")
                        {
                            // When no rows match, Compute returns DBNull, whose text is empty;
                            // TryParse then fails and saldo becomes 0.
                            decimal.TryParse(tbl.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((DkontoNr='" + _thisKonto + "'))").ToString(), out saldo);
                        }
                        else
                        {
                            decimal.TryParse(tbl.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((BelobRV>'0'))").ToString(), out saldo);
                        }
                    }
                    else if (_thisMode == "kredit")
                    {
                        if (_thisKonto != "")
                        {
                            decimal.TryParse(tbl.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((Mkonto='" + _thisKonto + "'))").ToString(), out saldo);
                            // Negating turns credits on the counter account into a negative
                            // balance: rows of 100 and 50 with Mkonto equal to the account sum to
                            // 150 and return -150.
                            saldo *= -1;
                        }
                        else
                        {
                            decimal.TryParse(tbl.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((BelobRV<'0'))").ToString(), out saldo);
                        }
                    }
                    else if (_thisMode == "debitkredit")
                    {
                        // Positive amounts posted against a counter account reduce that side,
                        // hence the sign flip; the matching negative sum in "kreditdebit" keeps
                        // its own sign.
                        decimal.TryParse(tbl.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((Mkonto<>'')) AND ((BelobRV>'0'))").ToString(), out saldo);
                        saldo *= -1;
                    }
                    else if (_thisMode == "kreditdebit")
                    {
                        decimal.TryParse(tbl.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((Mkonto<>'')) AND ((BelobRV<'0'))").ToString(), out saldo);
                    }
                    else if (_thisMode == "debitkreditall")
                    {
                        // Rows with an empty or null Mkonto are the ones without a counter
                        // account, so this mode totals the single-sided lines.
                        decimal.TryParse(tbl.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((Mkonto='') OR (Mkonto IS NULL))").ToString(), out saldo);
                    }
                }
                else if (_valuta != Landaro.Utilities.GlobalVar.ActiveStdValuta)
                {
                    if (_thisMode == "debit")
                    {
                        if (_thisKonto != "")
                        {
                            decimal.TryParse(tbl.Compute("Sum(Belob)", "KladdeId='" + current_id + "' AND ((DkontoNr='" + _thisKonto + "'))").ToString(), out saldo);
                        }
                        else
                        {
                            decimal.TryParse(tbl.Compute("Sum(Belob)", "KladdeId='" + current_id + "' AND ((Belob>'0'))").ToString(), out saldo);
                        }
                    }
                    else if (_thisMode == "kredit")
                    {
                        if (_thisKonto != "")
                        {
                            // This is the only mode that mixes currencies. Rows already in the
                            // requested currency add their Belob as is. Rows in other currencies
                            // have their BelobRV converted by dividing by the rate over 100. For
                            // example, a rate of 745 and a BelobRV sum of 1490 give 1490 / 7.45 =
                            // 200.00; with a Belob sum of 50 the result is -(200 + 50) = -250.
                            decimal currate = 0.00m;
                            using (db_conn conn = new db_conn(this.Name))
                            {
                                currate = db_currency_func.get_currency_rate(_valuta, conn.da);
                            }
                            decimal v_curval = 0.00m;
                            decimal.TryParse(tbl.Compute("Sum(Belob)", "KladdeId='" + current_id + "' AND ((Mkonto='" + _thisKonto + "')) AND ((Valuta='" + _valuta + "'))").ToString(), out v_curval);
                            decimal v_stdval = 0.00m;
                            decimal.TryParse(tbl.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((Mkonto='" + _thisKonto + "')) AND ((Valuta<>'" + _valuta + "'))").ToString(), out v_stdval);
                            // Rounded to two decimals, away from zero on midpoints. A rate of 0
                            // makes the division throw, and the catch returns 0.
                            v_stdval = Math.Round(v_stdval / (currate / 100.00m), 2, MidpointRounding.AwayFromZero);
                            saldo = (v_stdval + v_curval) * -1;
                        }
                        else
                        {
                            decimal.TryParse(tbl.Compute("Sum(Belob)", "KladdeId='" + current_id + "' AND ((Belob<'0'))").ToString(), out saldo);
                        }
                    }
                    else if (_thisMode == "debitkredit")
                    {
                        decimal.TryParse(tbl.Compute("Sum(Belob)", "KladdeId='" + current_id + "' AND ((Mkonto<>'')) AND ((Belob>'0'))").ToString(), out saldo);
                        saldo *= -1;
                    }
                    else if (_thisMode == "kreditdebit")
                    {
                        decimal.TryParse(tbl.Compute("Sum(Belob)", "KladdeId='" + current_id + "' AND ((Mkonto<>'')) AND ((Belob<'0'))").ToString(), out saldo);
                    }
                    else if (_thisMode == "debitkreditall")
                    {
                        decimal.TryParse(tbl.Compute("Sum(Belob)", "KladdeId='" + current_id + "' AND ((Mkonto='') OR (Mkonto IS NULL))").ToString(), out saldo);
                    }
                }
            }
            catch
            {
                saldo = 0;
            }
            return saldo;
        }
        /// <summary>
        /// Same modes and signs as the standard-currency branch of GetSaldiFromTable, but it always
        /// sums BelobRV, whatever currency is in use.
        /// </summary>
        private decimal GetSaldiFromTable_BelobRV(DataTable _dtThis, string _thisKonto, string _thisMode)
        {
            decimal saldo;
            saldo = 0;
            try
            {
                DataTable tbl = new DataTable();
                tbl = _dtThis.Copy();
                if (_thisMode == "debit")
                {
                    if (_thisKonto != "")
                    {
                        decimal.TryParse(tbl.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((DkontoNr='" + _thisKonto + "'))").ToString(), out saldo);
                    }
                    else
                    {
                        decimal.TryParse(tbl.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((BelobRV>'0'))").ToString(), out saldo);
                    }
                }
                else if (_thisMode == "kredit")
                {
                    if (_thisKonto != "")
                    {
                        decimal.TryParse(tbl.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((Mkonto='" + _thisKonto + "'))").ToString(), out saldo);
                        saldo *= -1;
                    }
                    else
                    {
                        decimal.TryParse(tbl.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((BelobRV<'0'))").ToString(), out saldo);
                    }
                }
                else if (_thisMode == "debitkredit")
                {
                    decimal.TryParse(tbl.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((Mkonto<>'')) AND ((BelobRV>'0'))").ToString(), out saldo);
                    saldo *= -1;
                }
                else if (_thisMode == "kreditdebit")
                {
                    decimal.TryParse(tbl.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((Mkonto<>'')) AND ((BelobRV<'0'))").ToString(), out saldo);
                }
                else if (_thisMode == "debitkreditall")
                {
                    decimal.TryParse(tbl.Compute("Sum(BelobRV)", "KladdeId='" + current_id + "' AND ((Mkonto='') OR (Mkonto IS NULL))").ToString(), out saldo);
                }
            }
            catch
            {
                saldo = 0;
            }
            return saldo;
        }
        /// <summary>
        /// A matching account with a DBNull Valuta falls back to the active standard currency,
        /// while an account that is not found returns "".
        /// </summary>
        private string GetFinanskontoValuta(string _kontoNr)
        {
            string mname = "";
            try
            {
                DataRow[] row = _dtFinans.Select("KontoNr='" + _kontoNr + "'");
                foreach (DataRow r in row)
                {
                    mname = r["Valuta"] != DBNull.Value ? r["Valuta"].ToString() : Landaro.Utilities.GlobalVar.ActiveStdValuta;
                }
            }
            catch
            {
            }
            return mname;
        }
        /// <summary>
        /// Returns the account's Beskrivelse; the ref number is not changed here, and no match
        /// gives "".
        /// </summary>
        private string GetFinanskontoNavn(ref string _kontoNr)
        {
            string mname = "";
            try
            {
                DataRow[] row = _dtFinans.Select("KontoNr='" + _kontoNr + "'");
                foreach (DataRow r in row)
                {
                    mname = r["Beskrivelse"].ToString();
                }
            }
            catch
            {
            }
            return mname;
        }
        /// <summary>
        /// Searches finance accounts whose Beskrivelse starts with the text and whose KontoType is
        /// 'Konto', sorts them by KontoNr and returns the first number. For example, "Bank"
        /// matching accounts 5820 and 5810 returns 5810, assuming KontoNr sorts in that order. No
        /// match gives "".
        /// </summary>
        private string GetFinansKontoFromNavn(string _kontoNavn)
        {
            string mno = "";
            try
            {
                DataRow[] row = _dtFinans.Select("Beskrivelse like '" + _kontoNavn.Replace("'", "''") + "%' AND KontoType='Konto'");
                DataTable tbl = row.CopyToDataTable<DataRow>();
                DataView dv = new DataView(tbl);
                dv.Sort = "KontoNr ASC";
                tbl = dv.ToTable();
                tbl.AcceptChanges();
                foreach (DataRow r in tbl.Rows)
                {
                    mno = r["KontoNr"].ToString();
                    break;
                }
            }
            catch
            {
            }
            return mno;
        }
        /// <summary>
        /// Runs only when the row exists and the project setting is on. Each call builds a new
        /// UltraCombo, bound to the budget rows for the row's proj_hvd_id, showing "text" and
        /// storing "id". It is assigned as that row's own art_id value list, so rows with different
        /// projects offer different choices. An empty or null proj_hvd_id, or any failure, still
        /// assigns a combo, but one with no data.
        /// </summary>
        private void load_cb_art(UltraGridRow _row)
        {
            if (_row != null && kk_settings.project)
            {
                UltraCombo cb_art_id = new UltraCombo();
                // The layout handler is attached before DataSource is set, so it is already in
                // place when the combo binds its data.
                cb_art_id.InitializeLayout += new InitializeLayoutEventHandler(cb_art_id_InitializeLayout);

                try
                {
                    if (_row.Cells["proj_hvd_id"].Value != null)
                    {
                        if (_row.Cells["proj_hvd_id"].Text != "")
                        {
                            int proj_hvd_id = 0;
                            // A proj_hvd_id that is not numeric leaves the id at 0, and the budget
                            // lookup is still called with 0.
                            Int32.TryParse(_row.Cells["proj_hvd_id"].Value.ToString(), out proj_hvd_id);
                            DataTable ds = DBProjbilagFunc.Get_ProjBudget_ByHvdId(proj_hvd_id);
                            cb_art_id.DataSource = ds;
                            cb_art_id.DisplayMember = "text";
                            cb_art_id.ValueMember = "id";
                        }
                        else
                        {
                            cb_art_id.DataSource = null;
                            cb_art_id.SelectedRow = null;
                        }
                    }
                    else
                    {
                        cb_art_id.DataSource = null;
                        cb_art_id.SelectedRow = null;
                    }
                }
                catch
                {
                    cb_art_id.DataSource = null;
                    cb_art_id.SelectedRow = null;
                }

                _row.Cells["art_id"].ValueList = cb_art_id;
            }
        }
        /// <summary>
        /// Writes the message into the first slot that holds "". For example, {"a", "", ""} puts it
        /// at index 1. With no "" slot, the index ends on the last element and that message is
        /// replaced. A null entry does not count as empty. An empty array leaves the index at -1,
        /// and the resulting exception is swallowed.
        /// </summary>
        private void ErrorInsert(string _newErrorMes, ref string[] _errorMes)
        {
            try
            {
                int searchnew = -1;
                foreach (string s in _errorMes)
                {
                    searchnew++;
                    if (s == "")
                    {
                        break;
                    }
                }
                _errorMes[searchnew] = _newErrorMes;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Dispatches toolbar clicks by lowercased tool key; keys not listed here are ignored.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "checkkladde":
                    decimal saldo;
                    saldo = 0.00m;
                    // The balance is taken from the text shown in tbBalanceSaldo; text that isn't
                    // numeric leaves saldo at 0, which is reported as balanced.
                    if (ToolLib.ToolCase.IsNumeric(tbBalanceSaldo.Text)) saldo = Convert.ToDecimal(tbBalanceSaldo.Text);
                    if (saldo == 0.00m)
                    {
                        MessageBox.Show("Kladden er i balance. Det er muligt at bogføre kladden.");
                    }
                    else
                    {
                        MessageBox.Show("Der er en ubalance på " + tbBalanceSaldo.Text + " og kladden kan IKKE bogføres");
                    }
                    break;

                case "udskrivkladde":
                    if (UdskrivKladde())
                    { }
                    break;

                case "bogforkladde":
                    // These two calls run before validate_grid_data, so validation and the balance
                    // check happen only after them.
                    cancel_update_addrow("CancelUpdate");
                    remove_tmp_row();
                    if (validate_grid_data(grid, true))
                    {
                        decimal saldo2;
                        saldo2 = 0.00m;
                        if (ToolLib.ToolCase.IsNumeric(tbBalanceSaldo.Text)) saldo2 = Convert.ToDecimal(tbBalanceSaldo.Text);
                        if (saldo2 == 0.00m)
                        {
                            if (PromptMsg.yes_no("Kladden er i balance", "Kladden er i balance og det er muligt at bogføre kladden." + Environment.NewLine + Environment.NewLine + "Ønsker du at bogføre kladden ??") == DialogResult.Yes)
                            {
                                // Posting happens only when printing returns true. After
                                // BogførKladde succeeds, the post button is disabled, so this form
                                // cannot post the same journal again.
                                if (UdskrivKladde())
                                {
                                    if (BogførKladde()) ultraToolbarsManager1.Tools["bogforkladde"].SharedProps.Enabled = false;
                                }
                            }
                        }
                        else
                            MessageBox.Show("Der er en ubalance på " + tbBalanceSaldo.Text + " og kladden kan IKKE bogføres");
                    }
                    else
                        MessageBox.Show("Der er fejl i kladden og kan derfor ikke bogføres.");
                    break;

                case "deletedbooksheet":
                    SletKasseKladde();
                    break;

                case "exitform":
                    Close();
                    break;


                case "udligninger":
                    if (gridFinansLinje.ActiveRow == null) break;
                    // The AfterCellActivate handler is detached while the amount cell is selected
                    // in code, so the move doesn't trigger it, and reattached afterwards.
                    // UseDebitCredit decides whether BelobDebit or Belob is the cell selected.
                    gridFinansLinje.AfterCellActivate -= new EventHandler(gridFinansLinje_AfterCellActivate);
                    if (GlobalVar.UseDebitCredit) GridFunction.select_cell(gridFinansLinje, gridFinansLinje.ActiveRow.Cells["BelobDebit"], false);
                    else GridFunction.select_cell(gridFinansLinje, gridFinansLinje.ActiveRow.Cells["Belob"], false);
                    gridFinansLinje.AfterCellActivate += new EventHandler(gridFinansLinje_AfterCellActivate);
                    try
                    {
                        // Any exception from building the settlement list is ignored, and the form
                        // stays as it was.
                        ShowActiveUdligningList();
                    }
                    catch { }
                    break;
                case "showposter":
                    if (gridFinansLinje.ActiveRow != null)
                    {
                        // Both the account number and its type must be non-empty before the
                        // entries dialog is opened.
                        if (gridFinansLinje.ActiveRow.Cells["DKontoNr"].Value.ToString() != "" && gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString()!="")
                        {
                            // The dialog gets the account number and type of the active line; its
                            // title combines the two.
                            ShowPosterFormKladde sp = new ShowPosterFormKladde(gridFinansLinje.ActiveRow.Cells["DKontoNr"].Value.ToString(), gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString());
                            sp.Text = gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() + " poster tilhørende konto " + gridFinansLinje.ActiveRow.Cells["DKontoNr"].Value.ToString();
                            sp.ShowDialog();
                        }
                    }
                    break;
            }
        }
    }
}
