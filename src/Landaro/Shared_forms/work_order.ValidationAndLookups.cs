/*
 * Validates edited cells in the order-lines grid (grid_lines) and handles the F5 lookup for a
 * line's item or account number. It also reads names, types and flags from DataTables kept on the
 * form (_dtFinans, _dtRessource, _dtType) through DataTable.Select filters, and fills and
 * maintains the checked list of employees on the active work order. ValidateDataCellInGrid chooses
 * its rules by column key and line type, and can write corrected values back into the row and call
 * BeregnLinje to recalculate it. The employee list is built with one item per _dtRessource row, in
 * row order. The ItemCheck handlers rely on this, because they map a list index straight to a
 * _dtRessource row. While the list is being rebuilt, employee_is_beeing_set is true and OkSelected
 * is 1, so that checks made by the rebuild are not saved to the database.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class work_order : Form
    {
        /// <summary>
        /// Returns true when the cell passes, and false with errormessage set when it fails. The
        /// rules run only when the cell is the one recorded in current_cell_key and its value or
        /// text differs from current_cell_value. Otherwise, and for a null cell, the result is true
        /// without any check. Several branches also change the row, so calling this method can have
        /// side effects beyond checking.
        /// </summary>
        private bool ValidateDataCellInGrid(UltraGridCell _cell, ref string errormessage)
        {
            var validate = true;
            // The two comparisons are joined with OR, so a change in either the stored value or
            // the displayed text is enough to start the checks.
            if (_cell != null && current_cell_key == _cell.Column.Key.ToString() && (current_cell_value != _cell.Value.ToString() || current_cell_value != _cell.Text.ToString()))
            {
                if (grid_lines.ActiveRow != null && grid_lines.ActiveCell != null)
                {
                    string _kontoType;

                    // The delivery date cell can hold masked text with underscore placeholders.
                    // Missing parts are taken from Addrow_date, and the cell is written back only
                    // when the result differs from the stored date.
                    if (_cell.Column.Key == "LeveringsDato")
                    {
                        try
                        {
                            DateTime _dateBefore;
                            // When the stored value does not parse, _dateBefore stays
                            // DateTime.MinValue, so any parsed date counts as a change.
                            DateTime.TryParse(grid_lines.ActiveRow.Cells["LeveringsDato"].Value.ToString(), out _dateBefore);
                            var _textAfter = grid_lines.ActiveRow.Cells["LeveringsDato"].Text;
                            if (!DateTime.TryParse(_textAfter, out DateTime _date))
                            {
                                // The order of the three replacements matters. For "__-__-____"
                                // the year comes first, then "-__-" becomes the month, which
                                // leaves only the leading "__-" for the day. If the day pattern
                                // ran first, it would also match the "__-" inside the month
                                // placeholder.
                                _textAfter = _textAfter.Replace("-____", "-" + Addrow_date.Year.ToString());
                                _textAfter = _textAfter.Replace("-__-", "-" + Addrow_date.Month.ToString() + "-");
                                _textAfter = _textAfter.Replace("__-", Addrow_date.Day.ToString() + "-");
                            }
                            // Text that still does not parse after filling the placeholders falls
                            // back to Addrow_date as a whole, instead of failing validation.
                            if (!DateTime.TryParse(_textAfter, out _date))
                                _date = Addrow_date;
                            if (_dateBefore != _date)
                                grid_lines.ActiveRow.Cells["LeveringsDato"].Value = _date;
                        }
                        catch
                        {
                            // Only an exception thrown while reading or writing the cells reaches
                            // this point. An unparsable date never does, because it is replaced by
                            // Addrow_date.
                            validate = false;
                            errormessage = "Den tastede dato er ikke lovlig!";
                        }
                    }
                    else if (_cell.Column.Key == "VareNr")
                    {
                        if (validate && (grid_lines.ActiveRow.Cells["LinieType"].Text != "Tekst"))
                        {
                            if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                            {
                                // The product lookup runs only for a non-empty number that the
                                // user changed in the active cell. An empty number is rejected
                                // further down, whether or not it changed.
                                if (!string.IsNullOrEmpty(grid_lines.ActiveRow.Cells["VareNr"].Text) && grid_lines.ActiveCell.DataChanged)
                                {
                                    var dtFindVare = new DataTable();
                                    using (var conn = new Landaro.DAL.db_conn(this.Name))
                                    {
                                        // The connection is disposed right after the lookup, and
                                        // the rest of the branch works only on the returned
                                        // DataTable. The _product_active_if_not_active flag is
                                        // passed through to the query as it stands.
                                        dtFindVare = Landaro.DAL.db_products_func.get_product_by_no(grid_lines.ActiveRow.Cells["VareNr"].Text, _product_active_if_not_active, conn.da, conn.cn);
                                    }
                                    // An empty result means no product matches the typed number,
                                    // and the error branch below handles it.
                                    if (dtFindVare.Rows.Count != 0)
                                    {
                                        var _linjeKostPris = new decimal(0.00);
                                        var _standardKost = new decimal(0.00);
                                        // A value that does not parse leaves the line cost at
                                        // zero, which then counts as "no cost entered".
                                        decimal.TryParse(grid_lines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out _linjeKostPris);

                                        // The number is written back as the product table stores
                                        // it, so the cell shows the stored form of what was typed.
                                        grid_lines.ActiveRow.Cells["VareNr"].Value = dtFindVare.Rows[0]["VareNr"].ToString();
                                        // The standard cost is copied in only when the line has no
                                        // cost yet, so a cost the user already entered is kept. A
                                        // DBNull StdKost becomes 0.
                                        if (_linjeKostPris == new decimal(0.00))
                                        {
                                            _standardKost = dtFindVare.Rows[0]["StdKost"] != System.DBNull.Value ? (decimal)dtFindVare.Rows[0]["StdKost"] : new decimal(0.00);
                                            grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = _standardKost;
                                            // The text box shows the cost with a thousands
                                            // separator and two decimals, as produced by
                                            // ToString("#,##0.00").
                                            tbLinjeKostPris.Text = string.Format("{0:F2}", _standardKost.ToString("#,##0.00"));
                                        }
                                        // The line totals are recalculated after the number and
                                        // possibly the cost have changed.
                                        BeregnLinje(cal_line_approach.total);

                                        tbLinjeVareType.Text = "";
                                        short _itemType = -1;
                                        // A value that does not parse leaves _itemType at -1, so
                                        // unknown values fall through to an empty label.
                                        if (!short.TryParse(grid_lines.ActiveRow.Cells["Varetype"].Value.ToString(), out _itemType))
                                            _itemType = -1;
                                        // Only the values 0 and 1 get a label. Every other value,
                                        // including -1 for an unparsable one, clears the label.
                                        switch (_itemType)
                                        {
                                            case -1:
                                                tbLinjeVareType.Text = "";
                                                break;

                                            case 0:
                                                tbLinjeVareType.Text = "Vare";
                                                break;

                                            case 1:
                                                tbLinjeVareType.Text = "Ydelse";
                                                break;

                                            default:
                                                tbLinjeVareType.Text = "";
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        validate = false;
                                        errormessage = "Vare findes ikke!";
                                    }
                                }
                                // This check runs on every validation of a Vare line, so clearing
                                // the item number always fails even when no lookup was done.
                                if (String.IsNullOrEmpty(grid_lines.ActiveRow.Cells["VareNr"].Text))
                                {
                                    validate = false;
                                    errormessage = "Vare findes ikke!";
                                }
                            }
                            else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                            {
                                // The lookup runs against _dtFinans, so an account is reported
                                // missing when the table has no matching row. This includes the
                                // case where _dtFinans has not been loaded yet, and the case where
                                // a matching row has an empty description.
                                if (GetFinanskontoNavn(_cell.Text.ToString()) == "")
                                {
                                    validate = false;
                                    errormessage = "Konto findes ikke, eller kontonummer mangler ";
                                }
                                if (validate)
                                {
                                    // Only accounts whose KontoType is exactly "Konto" accept
                                    // postings. Any other type fails, and its name is added to the
                                    // message.
                                    _kontoType = GetFinanskontoKontoType(_cell.Text.ToString());
                                    if (_kontoType != "Konto")
                                    {
                                        validate = false;
                                        errormessage = "Bogføring ikke tilladt på konti af typen " + _kontoType;
                                    }
                                }
                                // The blocked flag is checked last, and only when the account
                                // exists and has the postable type.
                                if (validate && GetFinanskontoBlocked(_cell.Text.ToString()))
                                {
                                    validate = false;
                                    errormessage = "Direkte bogføring ikke tilladt på konto [Spærret] ";
                                }
                            }
                            else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Ressource")
                            {
                            }
                        }
                    }
                    else if (_cell.Column.Key == "VareKøbsPris" || _cell.Column.Key == "list_price" || _cell.Column.Key == "avance")
                    {
                        // Only Vare and Finans lines take part in price and margin handling. The
                        // first comparison is already implied by the two that follow it.
                        if (grid_lines.ActiveRow.Cells["LinieType"].Text != "Tekst" && (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare" || grid_lines.ActiveRow.Cells["LinieType"].Text == "Finans"))
                        {
                            // Nothing is recalculated for an empty cell or one whose data has not
                            // changed, so validate stays true.
                            if (!string.IsNullOrEmpty(_cell.Text) && _cell.DataChanged)
                            {
                                var avance_current_row = new decimal(0.00);
                                var avance = new decimal(0.00);
                                var price_calc = new decimal(0.00);
                                var costpris_line = new decimal(0.00);
                                var list_price_line = new decimal(0.00);
                                var avance_highest_prio_row = false;
                                var avance_from_avance = new decimal(0.00);
                                var amount_line = new decimal(0.00);

                                // Without the margin license, edits to these three columns pass
                                // unchecked and trigger no recalculation.
                                if (LicenseUtils.Avance)
                                {
                                    if (_cell.Column.Key == "VareKøbsPris" || _cell.Column.Key == "list_price")
                                    {
                                        // Values that do not parse are read as 0. That zero then
                                        // drives the fallbacks below, such as the 100 % margin
                                        // used when there is no cost.
                                        decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out price_calc);
                                        decimal.TryParse(grid_lines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out costpris_line);
                                        decimal.TryParse(grid_lines.ActiveRow.Cells["list_price"].Value.ToString(), out list_price_line);
                                        decimal.TryParse(grid_lines.ActiveRow.Cells["avance"].Text, out avance_current_row);
                                        if (LicenseUtils.Avance)
                                        {
                                            using (var conn = new Landaro.DAL.db_conn(this.Name))
                                            {
                                                decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out amount_line);
                                                // Looks up a margin configured for this item, the
                                                // invoicing customer, the quantity and the currency.
                                                // The customer and currency are taken from the
                                                // active work order in grid_list, not from the line.
                                                // The result comes back through avance_from_avance.
                                                ItemCustAvance.GetFromAvance(grid_lines.ActiveRow.Cells["VareNr"].Value.ToString(), grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), amount_line, grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref avance_from_avance, conn);

                                                // A non-zero configured margin always takes priority
                                                // over deriving one from the price. It replaces the
                                                // row's margin only when it is larger, but the
                                                // priority flag is set in both cases.
                                                if (avance_from_avance != new decimal(0.00))  // Set prio avance from Product
                                                {
                                                    if (avance_from_avance > avance_current_row)
                                                        grid_lines.ActiveRow.Cells["Avance"].Value = avance_from_avance;
                                                    avance_highest_prio_row = true;
                                                }
                                                // In master mode the margin that was found is shown
                                                // in a message box, which stops the edit until it is
                                                // closed.
                                                if (GlobalVar.MasterInfo.MasterStatus)
                                                {
                                                    LandaroMessageBox.Show("Efter avance = Procent:" + avance_from_avance.ToString());
                                                }
                                            }
                                        }
                                        // With a configured margin, the line is recalculated from
                                        // the margin only when the edited column matches the
                                        // cal_avance_from setting. Otherwise nothing is
                                        // recalculated.
                                        if (avance_highest_prio_row)
                                        {
                                            // Editing the cost only matters when margins are set
                                            // up to be calculated from the cost price.
                                            if (_cell.Column.Key == "VareKøbsPris" && sales_settings.cal_avance_from == "cost_price")
                                            {
                                                BeregnLinje(cal_line_approach.avance);
                                            }
                                            else if (_cell.Column.Key == "list_price" && sales_settings.cal_avance_from == "list_price")
                                            {
                                                BeregnLinje(cal_line_approach.avance);
                                            }
                                        }
                                        else if (!avance_highest_prio_row)
                                        {
                                            // avance = % vs nettoprice
                                            if (_cell.Column.Key == "VareKøbsPris" && sales_settings.cal_avance_from == "cost_price")
                                            {
                                                // A margin already on the row is kept. Only a zero
                                                // margin is derived from the price, so for a price
                                                // of 150 and a cost of 100 it becomes (150 / 100 -
                                                // 1) * 100 = 50.
                                                if (avance_current_row == 0.00m)
                                                {
                                                    // A cost of zero or less would break the division,
                                                    // so the margin is set to 100 instead.
                                                    if (costpris_line > new decimal(0.00))
                                                        avance = ((price_calc / costpris_line) - 1m) * 100m;
                                                    else
                                                        avance = new decimal(100.00);
                                                    avance_current_row = avance;
                                                }
                                                else
                                                {
                                                    avance = avance_current_row;
                                                }
                                                // The margin is written back in both cases, even
                                                // when it equals the value already on the row.
                                                grid_lines.ActiveRow.Cells["Avance"].Value = avance;
                                            }
                                            else if (_cell.Column.Key == "list_price" && sales_settings.cal_avance_from == "list_price")
                                            {
                                                // Same rule as for the cost, based on the list
                                                // price. A price of 120 with a list price of 100
                                                // gives a margin of 20, and a list price of zero
                                                // gives 100.
                                                if (avance_current_row == 0.00m)
                                                {
                                                    if (list_price_line > new decimal(0.00))
                                                        avance = ((price_calc / list_price_line) - 1m) * 100m;
                                                    else
                                                        avance = new decimal(100.00);
                                                    avance_current_row = avance;
                                                }
                                                else
                                                {
                                                    avance = avance_current_row;
                                                }
                                                grid_lines.ActiveRow.Cells["Avance"].Value = avance;
                                            }
                                            // The total is recalculated even when the edited
                                            // column does not match cal_avance_from and the margin
                                            // was left unchanged.
                                            BeregnLinje(cal_line_approach.total);
                                        }
                                    }
                                    else if (_cell.Column.Key == "avance")
                                    {
                                        // When the margin itself is edited, the line is
                                        // recalculated from it instead of the margin being derived
                                        // from the price.
                                        BeregnLinje(cal_line_approach.avance);
                                    }
                                }
                            }
                        }
                    }
                    else if (_cell.Column.Key == "RabatPct")
                    {
                        // Set check on discount...
                        decimal _tmpRabatPct = new decimal(0.00);
                        // Text that does not parse is read as 0, which passes the range check.
                        decimal.TryParse(_cell.Text, out _tmpRabatPct);
                        // The accepted range is 0 to 100 inclusive, so 100 passes while 120 and -5
                        // fail.
                        if (_tmpRabatPct > new decimal(100.00) || _tmpRabatPct < new decimal(0.00))
                        {
                            validate = false;
                            errormessage = "Angivet rabat skal være >= 0,00 eller <= 100,00!";
                        }
                        else
                        {
                            validate = true;
                        }
                    }
                    else
                    {
                        // Columns without a rule always pass.
                        validate = true;
                    }
                }
                else
                {
                    // Without an active row and cell, nothing can be checked, so the cell passes.
                    validate = true;
                }
            }
            return validate;
        }

        /// <summary>
        /// Handles the F5 lookup for the active cell. For item and description cells it opens a
        /// product or account search chosen by the line type, and writes the chosen number into
        /// VareNr. For Lokation and LinieType it only opens the cell's dropdown.
        /// </summary>
        private void ShowActiveCellValueList()
        {
            var _f5_varenr = "";
            string findtext;
            if (grid_lines.ActiveRow != null && grid_lines.ActiveCell != null)
            {
                var _cell = grid_lines.ActiveCell;

                // The description column opens the same search as the number column, and the
                // result always goes into VareNr.
                if (_cell.Column.Key == "VareNr" || _cell.Column.Key == "Betegnelse")
                {
                    if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                    {
                        //  Load form
                        _runWaitForm = new Utilities.Loader.WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Indlæser.. [ Vare ]..", 500);

                        // The product list is loaded before the search dialog opens, while a small
                        // wait form is shown.
                        ProductTools.GetStaticProductsList(true);

                        _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        DialogResult _result = new DialogResult();
                        // The search starts from the number already in the cell. Its result is
                        // used only when the dialog closes with OK.
                        findtext = Functions.F5_search.search_of_products(grid_lines.ActiveRow.Cells["VareNr"].Text, ref _result, this.Name);
                        if (_result == DialogResult.OK)
                        {
                            _f5_varenr = findtext;
                        }
                        // Activating the VareNr cell before setting its value makes it the active
                        // cell for the grid's later validation of that cell.
                        if (_f5_varenr != "")
                        {
                            grid_lines.ActiveRow.Cells["VareNr"].Activate();
                            grid_lines.ActiveRow.Cells["VareNr"].Value = _f5_varenr;
                        }
                    }
                    else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                    {
                        //  Load form
                        _runWaitForm = new Utilities.Loader.WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Indlæser.. [ Finanskonti ]..", 500);

                        // The account table is built only once, from the in-memory account list
                        // sorted by account number, and is reused by later searches and by the
                        // account lookups below.
                        if (_dtFinans.Rows.Count == 0)
                        {
                            _dtFinans = _dtFinans = ListConverter.ListConverter_ToDataTable<FinansKonti>(InMemoryLists.FinancialAccounts().OrderBy(ob => ob.account_no).ToList(), "Finanskonti");
                        }
                        _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        DialogResult _result = new DialogResult();
                        // The account search starts with an empty filter and returns the KontoNr
                        // of the chosen row. An empty result is ignored even after OK.
                        findtext = Functions.F5_search.search_of_accounts(_dtFinans, "", ref _result, "KontoNr");
                        if (_result == DialogResult.OK)
                        {
                            if (findtext != "")
                                _f5_varenr = findtext;
                        }
                        if (_f5_varenr != "")
                        {
                            grid_lines.ActiveRow.Cells["VareNr"].Activate();
                            grid_lines.ActiveRow.Cells["VareNr"].Value = _f5_varenr;

                            var errormessage = "";
                            // The new account number is validated right away, because VareNr is
                            // now the active cell. A failure shows the message. A success sends
                            // TAB, which moves the focus on the same way as a normal keyboard
                            // entry.
                            if (!ValidateDataCellInGrid(grid_lines.ActiveCell, ref errormessage))
                            {
                                LandaroMessageBox.Show(errormessage + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                                SendKeys.Send("{TAB}");
                        }
                    }
                    else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Ressource")
                    {
                    }
                }
                else if (_cell.Column.Key == "Lokation" || _cell.Column.Key == "LinieType")
                {
                    // Both columns are dropdown cells, so F5 opens or closes their list instead of
                    // a search.
                    grid_lines.PerformAction(UltraGridAction.ToggleCellDropdown);
                }
            }
        }

        /// <summary>
        /// Returns the Gruppe of the debtor row whose DebitorNr matches. When several rows match,
        /// the last one wins. It returns -1 when no row matches or when any exception occurs, for
        /// example a group that is not an integer.
        /// </summary>
        private int GetDebitorGruppe(DataTable _dtFindDebitor, string _debNr)
        {
            var _tmp = -1;
            try
            {
                // The number is put inside single quotes in the filter expression, so a number
                // that contains a quote cannot form a valid expression. The exception this throws
                // ends in the -1 result.
                foreach (DataRow rsKunde in _dtFindDebitor.Select("DebitorNr='" + _debNr + "'"))
                {
                    _tmp = int.Parse(rsKunde["Gruppe"].ToString());
                }
            }
            catch { }
            // Callers must treat -1 as "no group found".
            return _tmp;
        }

        /// <summary>
        /// Returns a new table that holds copies of every row of the source with the given KontoNr.
        /// When the source has no rows, the result is an empty table without any columns.
        /// </summary>
        private DataTable GetFinansKontoDataRow(DataTable _dtFindFinansKonto, string _kontoNr)
        {
            DataTable _dt = new DataTable();
            try
            {
                if (_dtFindFinansKonto.Rows.Count > 0)
                {
                    // Clone copies only the schema, so the new table starts without rows.
                    _dt = _dtFindFinansKonto.Clone();
                    _dt.Rows.Clear();
                    _dt.AcceptChanges();

                    // The values are copied through ItemArray, because a DataRow cannot belong to
                    // two tables.
                    foreach (DataRow rsKonto in _dtFindFinansKonto.Select("KontoNr='" + _kontoNr + "'"))
                    {
                        var _newrow = rsKonto.ItemArray;
                        _dt.Rows.Add(_newrow);
                    }
                    // Accepting the changes marks the copied rows as Unchanged, so later change
                    // tracking does not see them as new inserts.
                    _dt.AcceptChanges();
                }
            }
            catch { }

            return _dt;
        }

        /// <summary>
        /// Returns the description of the matching account in _dtFinans, or "" when there is none.
        /// ValidateDataCellInGrid reads "" as a missing account.
        /// </summary>
        private string GetFinanskontoNavn(string _kontoNr)
        {
            var _tmp = "";
            try
            {
                // When several rows match, the last one wins. A filter error ends in the empty
                // result.
                foreach (DataRow rsKonto in _dtFinans.Select("KontoNr='" + _kontoNr + "'"))
                {
                    _tmp = rsKonto["Beskrivelse"].ToString();
                }
            }
            catch { }
            return _tmp;
        }

        /// <summary>
        /// Returns the KontoType of the matching account in _dtFinans, or "" when there is none or
        /// an error occurs.
        /// </summary>
        private string GetFinanskontoKontoType(string _kontoNr)
        {
            var _tmp = "";
            try
            {
                foreach (DataRow rsKonto in _dtFinans.Select("KontoNr='" + _kontoNr + "'"))
                {
                    _tmp = rsKonto["KontoType"].ToString();
                }
            }
            catch { }
            return _tmp;
        }

        /// <summary>
        /// Returns the Blocked flag of the matching account. An account that is not found reads as
        /// not blocked.
        /// </summary>
        private bool GetFinanskontoBlocked(string _kontoNr)
        {
            var _tmp = false;
            try
            {
                foreach (DataRow rsKonto in _dtFinans.Select("KontoNr='" + _kontoNr + "'"))
                {
                    // The cast throws when the value is not a bool, for example DBNull. The catch
                    // then keeps the result from before, which is false when this is the only
                    // matching row.
                    _tmp = (bool)rsKonto["Blocked"];
                }
            }
            catch { }
            return _tmp;
        }

        #region Medarbejder

        /// <summary>
        /// Returns the Name of the first _dtRessource row with the given Id, or "" when there is
        /// none or the lookup fails.
        /// </summary>
        private string GetMedarbejderNameFromId(int _medarbejderId)
        {
            var _medarbejderNavn = "";
            try
            {
                // The Id is numeric, so it goes into the filter without quotes.
                var _rsMedarbejder = _dtRessource.Select("Id=" + _medarbejderId.ToString());
                if (_rsMedarbejder.Length != 0)
                {
                    _medarbejderNavn = _rsMedarbejder[0]["Name"].ToString();
                }
            }
            catch
            {
                _medarbejderNavn = "";
            }
            return _medarbejderNavn;
        }

        /// <summary>
        /// Same lookup as GetMedarbejderNameFromId, but returns the Username column of the first
        /// match.
        /// </summary>
        private string GetMedarbejderUserNameFromId(int _medarbejderId)
        {
            var _medarbejderUserNavn = "";
            try
            {
                var _rsMedarbejder = _dtRessource.Select("Id=" + _medarbejderId.ToString());
                if (_rsMedarbejder.Length != 0)
                {
                    _medarbejderUserNavn = _rsMedarbejder[0]["Username"].ToString();
                }
            }
            catch
            {
                _medarbejderUserNavn = "";
            }
            return _medarbejderUserNavn;
        }

        #endregion Medarbejder

        #region OpgTyper

        /// <summary>
        /// Returns the name of the task type with the given type_id in _dtType, or "" for an empty
        /// id or no match.
        /// </summary>
        private string GetTypeBeskrivelse(string _id)
        {
            var _res = "";
            // The empty id is checked first because "type_id=" with nothing after it is not a
            // valid filter expression.
            if (_id != "")
            {
                // The id goes into the filter without quotes, so it must form a valid expression.
                // There is no try block here, so an invalid filter throws to the caller.
                var _rsType = _dtType.Select("type_id=" + _id);
                if (_rsType.Length != 0)
                {
                    _res = _rsType[0]["name"].ToString();
                }
            }
            return _res;
        }

        #endregion OpgTyper

        /// <summary>
        /// Sets the layout of the responsible-person dropdown grid. Every column is hidden, then
        /// only Initials and Name are shown, in that order. Clicking selects the whole row, and
        /// only one row can be selected.
        /// </summary>
        private void cbResponsible_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _ColVisPos = 0;
            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];

            // Set visible if cols is to be seen
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                // Hiding every column first means columns that are added to the data source later
                // stay hidden unless they are shown here.
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            // Visible positions start at 1 and go up by one for each shown column, so Initials
            // comes before Name.
            _ColVisPos += 1;
            band.Columns["Initials"].Header.Caption = "Initialer";
            band.Columns["Initials"].Width = 100;
            band.Columns["Initials"].Header.VisiblePosition = _ColVisPos;
            band.Columns["Initials"].Hidden = false;
            band.Columns["Initials"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _ColVisPos += 1;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 150;
            band.Columns["Name"].Header.VisiblePosition = _ColVisPos;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // set focus type to row
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // A click selects the whole row instead of entering a cell for editing.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Rebuilds the employee checklist for the active work order. It lists every _dtRessource
        /// row and checks those that appear in the order's employee rows. The flag set here stops
        /// lbcMedarbejder_ItemCheck from saving the checks that the rebuild makes.
        /// </summary>
        private void SetMedarbejder()
        {
            // The flag must stay set until every item has been added, because adding an item as
            // Checked raises ItemCheck.
            employee_is_beeing_set = true;

            try
            {
                // The order's employees are loaded by the id of the active row in grid_list. A
                // null or non-numeric id throws, and the catch ends the rebuild.
                dt_employees = DBOpgavebilagFunc.GetAllOpgaveMedarbejderByOpgaveId(Convert.ToInt32(grid_list.ActiveRow.Cells["id"].Value));
                Debug.Print(dt_employees.Rows.Count.ToString());

                lbcMedarbejder.Items.Clear();

                OkSelected = 1;
                // Items are added in _dtRessource row order, so the list index of each item equals
                // its row index. The ItemCheck handlers depend on this.
                foreach (DataRow row in _dtRessource.Rows)
                {
                    _foundMedarbejder = 0;
                    // Ids are compared as strings. Every assigned row is scanned for each
                    // resource, so the cost is resources times assigned rows.
                    foreach (DataRow row_med in dt_employees.Rows)
                    {
                        string _medarb;
                        _medarb = row_med["MedarbejderId"].ToString();

                        if (_medarb == row["Id"].ToString())
                        {
                            _foundMedarbejder = 1;
                        }
                    }
                    // _foundMedarbejder is only ever 0 or 1 here, so exactly one of the two
                    // branches adds the item.
                    if (_foundMedarbejder == 0)
                    {
                        lbcMedarbejder.Items.Add(row["Name"].ToString(), System.Windows.Forms.CheckState.Unchecked);
                    }
                    else if (_foundMedarbejder == 1)
                    {
                        lbcMedarbejder.Items.Add(row["Name"].ToString(), System.Windows.Forms.CheckState.Checked);
                    }
                }
                // OkSelected is 1 only during the rebuild, and it gates
                // lbcMedarbejder_ItemCheck_old the same way the flag gates the current handler.
                OkSelected = 0;
            }
            catch
            {
                // The catch resets both guards, so a failed rebuild does not leave the check
                // handlers blocked.
                OkSelected = 0;
                employee_is_beeing_set = false;
            }

            employee_is_beeing_set = false;
        }

        /// <summary>
        /// Same rebuild as SetMedarbejder(), but it loads the employees through db_work_order_func
        /// with the given adapter and stops scanning at the first match.
        /// </summary>
        private void SetMedarbejder(SqlDataAdapter da)
        {
            employee_is_beeing_set = true;

            try
            {
                int _id = 0;
                // An id that does not parse becomes 0, so the order's employees are loaded for id
                // 0 instead of an exception being thrown.
                int.TryParse(grid_list.ActiveRow.Cells["id"].Value.ToString(), out _id);

                dt_employees = db_work_order_func.get_work_order_employees_by_hvd_id(_id, true, da);
                Debug.WriteLine(dt_employees.Rows.Count.ToString());

                lbcMedarbejder.Items.Clear();

                OkSelected = 1;
                foreach (DataRow row in _dtRessource.Rows)
                {
                    _foundMedarbejder = 0;
                    foreach (DataRow row_med in dt_employees.Rows)
                    {
                        string _medarb;
                        _medarb = row_med["MedarbejderId"].ToString();

                        if (_medarb == row["Id"].ToString())
                        {
                            _foundMedarbejder = 1;
                            // Stopping at the first match gives the same check state as a full
                            // scan, with fewer comparisons.
                            break;
                        }
                    }
                    if (_foundMedarbejder == 0)
                    {
                        lbcMedarbejder.Items.Add(row["Name"].ToString(), System.Windows.Forms.CheckState.Unchecked);
                    }
                    else if (_foundMedarbejder == 1)
                    {
                        lbcMedarbejder.Items.Add(row["Name"].ToString(), System.Windows.Forms.CheckState.Checked);
                    }
                }
                OkSelected = 0;
            }
            catch
            {
                OkSelected = 0;
                employee_is_beeing_set = false;
            }

            employee_is_beeing_set = false;
        }

        /// <summary>
        /// Saves a check or uncheck in the employee list to the database. It runs only outside a
        /// rebuild. A check inserts an employee row for the order. An uncheck asks for confirmation
        /// when the employee has work hours on the order, and then deletes the row.
        /// </summary>
        private void lbcMedarbejder_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // While SetMedarbejder is filling the list, the checks it makes must not be written
            // back as new assignments.
            if (!employee_is_beeing_set)
            {
                int index = e.Index;
                int _medarbejderId = 0;
                // e.Index is used as a _dtRessource row index. This is only correct because the
                // list is built one item per resource row, in row order.
                int.TryParse(_dtRessource.Rows[index]["Id"].ToString(), out _medarbejderId);
                string _medarbejderName = _dtRessource.Rows[index]["Name"].ToString();
                try
                {
                    int _orderNumber = 0;
                    // The order number (BilagsNr) is used for the work-hours query, and the row id
                    // is used as OpgaveId on the employee row.
                    int.TryParse(grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _orderNumber);

                    int _orderId = 0;
                    int.TryParse(grid_list.ActiveRow.Cells["id"].Value.ToString(), out _orderId);

                    if (e.NewValue == CheckState.Checked)
                    {
                        // The new row is added to dt_employees, so the same table drives both the
                        // insert and any later delete.
                        DataRow _newRow = dt_employees.NewRow();
                        _newRow["Company"] = GlobalVar.ActiveId;
                        _newRow["MedarbejderId"] = _medarbejderId;
                        _newRow["OpgaveId"] = _orderId;

                        dt_employees.Rows.Add(_newRow);
                        // The row that was just added is the last one, so its index is Count - 1.
                        // Accepting the changes afterwards stops it from being inserted a second
                        // time.
                        ToolLib.DbFunctionsAll.DoInsert(dt_employees, dt_employees.Rows.Count - 1, 1, true);
                        dt_employees.AcceptChanges();

                        // Work hours for the employee are updated only after the assignment row
                        // has been saved.
                        set_employee_work_hours(index, e.NewValue);
                    }
                    else if (Convert.ToInt32(e.NewValue) == (int)CheckState.Unchecked)
                    {
                        using (var conn = new db_conn(this.Name))
                        {
                            // Existing work hours for this employee on the order decide whether a
                            // confirmation is needed before the uncheck goes ahead.
                            var _workHoursForEmployee = db_work_order_func.select_employee_work_hours_by_employee(_orderNumber, _medarbejderId, conn.da);
                            bool _deleteAllow = true;
                            // Without work hours the uncheck goes straight to the delete, and
                            // set_employee_work_hours is not called.
                            if (_workHoursForEmployee.Rows.Count != 0)
                            {
                                if (LandaroMessageBox.Show("Der findes arbejdstider for " + _medarbejderName + " på denne arbejdsordre." + Environment.NewLine + "Ønsker du stadigvæk at fjerne " + _medarbejderName + " fra arbejdsordren??"
                                    , "Medarbejder"
                                    , MessageBoxButtons.YesNo
                                    , MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    set_employee_work_hours(index, e.NewValue);
                                }
                                else
                                {
                                    // Answering No changes e.NewValue back to Checked, so the item
                                    // stays checked, and skips the delete.
                                    e.NewValue = System.Windows.Forms.CheckState.Checked;
                                    _deleteAllow = false;
                                }
                            }
                            if (_deleteAllow)
                            {
                                int _idx = -1;
                                int _looptel = -1;
                                // When several rows match, the index of the last one is used. When
                                // none match, it stays -1.
                                foreach (DataRow _row in dt_employees.Rows)
                                {
                                    _looptel += 1;
                                    if (_row["MedarbejderId"].ToString() == _medarbejderId.ToString())
                                    {
                                        _idx = _looptel;
                                    }
                                }
                                // The local row is removed only when DoDelete reports 1. Otherwise
                                // dt_employees keeps the row, while the list item is still
                                // unchecked.
                                if (ToolLib.DbFunctionsAll.DoDelete(dt_employees, _idx, "Id") == 1)
                                {
                                    dt_employees.Rows[_idx].Delete();
                                    dt_employees.AcceptChanges();
                                }
                            }
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Earlier variant of the check handler, gated by OkSelected instead of
        /// employee_is_beeing_set. It has no work-hours confirmation and does not update work
        /// hours.
        /// </summary>
        private void lbcMedarbejder_ItemCheck_old(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // OkSelected is 0 outside a rebuild, so checks that SetMedarbejder makes while
                // filling the list are skipped.
                if (OkSelected == 0)
                {
                    string _checkIt;
                    // The resource row is taken from the list's SelectedIndex, not from e.Index.
                    // The two differ when a check changes without the item being selected, for
                    // example when it is set in code.
                    _checkIt = _dtRessource.Rows[lbcMedarbejder.SelectedIndex]["Id"].ToString();
                    string _checkName;
                    _checkName = _dtRessource.Rows[lbcMedarbejder.SelectedIndex]["Name"].ToString();
                    string _BilagsNr;
                    _BilagsNr = grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString();

                    if (e.NewValue == CheckState.Checked)
                    {
                        DataRow _newRow = dt_employees.NewRow();
                        _newRow["Company"] = GlobalVar.ActiveId;
                        _newRow["MedarbejderId"] = _checkIt;
                        // OpgaveId is set from the order number (BilagsNr) here, while
                        // lbcMedarbejder_ItemCheck uses the order's id.
                        _newRow["OpgaveId"] = _BilagsNr;

                        dt_employees.Rows.Add(_newRow);
                        ToolLib.DbFunctionsAll.DoInsert(dt_employees, dt_employees.Rows.Count - 1, 1, true);
                        dt_employees.AcceptChanges();
                    }
                    else if (Convert.ToInt32(e.NewValue) == (int)CheckState.Unchecked)
                    {
                        // As in the current handler, the last matching row is the one deleted, and
                        // -1 is used when no row matches.
                        int _idx = -1;
                        int _looptel = -1;

                        foreach (DataRow row in dt_employees.Rows)
                        {
                            _looptel += 1;
                            if (row["MedarbejderId"].ToString() == _checkIt)
                            {
                                _idx = _looptel;
                            }
                        }

                        // Rows are removed locally only after DoDelete reports success. Any
                        // exception in this handler is swallowed by the catch below.
                        if (ToolLib.DbFunctionsAll.DoDelete(dt_employees, _idx, "Id") == 1)
                        {
                            dt_employees.Rows[_idx].Delete();
                            dt_employees.AcceptChanges();
                        }
                    }
                }
            }
            catch { }
        }
    }
}
