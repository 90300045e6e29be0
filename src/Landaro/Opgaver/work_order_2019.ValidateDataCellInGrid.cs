/*
 * Validates and completes edits in the work order line grid, and opens lookup and text dialogs for
 * its cells. ValidateDataCellInGrid is the per-cell check. It acts only when the cell's column
 * matches current_cell_key and its value or text differs from current_cell_value. It then
 * normalizes delivery dates, resolves item numbers and finance accounts, recalculates margin and
 * line amounts through BeregnLinje, and range-checks the discount, returning false with a Danish
 * message in errormessage on failure. ShowActiveCellValueList opens the search dialog that fits
 * the active column and line type, writes the chosen value back into the row, and for finance
 * accounts runs the validation again. Ctrl_F and the two note popups show text pickers or editors
 * and return or store the text the user confirms.
 */
using Landaro.DAL;
using Landaro.OpgaverNy.Orders;
using Landaro.Utilities;
using Landaro.Utilities.Data_class.WO;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
using Z.BulkOperations;

namespace Landaro.Opgaver
{
    public partial class work_order_2019 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true unless one of the column-specific checks fails; errormessage is only
        /// assigned on some failure paths, so callers should show it only when it is non-empty, as
        /// ShowActiveCellValueList does.
        /// </summary>
        private bool ValidateDataCellInGrid(UltraGridCell _cell, ref string errormessage)
        {
            // Starts as true so that any cell or state that no branch handles counts as valid,
            // including a null cell and a cell that was not changed.
            bool _validate = true;

            try
            {
                if (_cell != null)
                {
                    // Validation runs only for the column recorded in current_cell_key, and only
                    // when either the stored value or the displayed text differs from
                    // current_cell_value; a cell whose both value and text still match the
                    // remembered value is skipped and reported valid.
                    if (current_cell_key == _cell.Column.Key.ToString() && (current_cell_value != _cell.Value.ToString() || current_cell_value != _cell.Text.ToString()))
                    {
                        // The branches below read other cells through ActiveRow, so a missing
                        // active row or cell skips every check and returns true.
                        if (grid_lines.ActiveRow != null && grid_lines.ActiveCell != null)
                        {
                            #region WO validate work_order_header

                            string _konto_navn_akt_fak = "";
                            string _account_type = "";

                            // Delivery date: the typed text is completed from Addrow_date and
                            // written back as a real DateTime when it differs from the stored
                            // value.
                            if (_cell.Column.Key == "LeveringsDato")   // for date check
                            {
                                try
                                {
                                    DateTime _check_date;
                                    _check_date = new DateTime();
                                    // The bound value is parsed only for comparison; if it does
                                    // not parse, _check_date stays at DateTime's default, which
                                    // forces the write-back further down.
                                    DateTime.TryParse(grid_lines.ActiveRow.Cells["LeveringsDato"].Value.ToString(), out _check_date);

                                    string _leverings_date = grid_lines.ActiveRow.Cells["LeveringsDato"].Text;
                                    DateTime _convert_to_date;

                                    // Masked input leaves underscores for parts not typed. For
                                    // D-__-____ the first Replace gives D-__-Y and the second
                                    // gives D-M-Y, where D, M and Y come from Addrow_date. For
                                    // __-__-____ all three Replace calls apply in turn, giving
                                    // D-M-Y. The order matters: the year pattern must be replaced
                                    // before the month pattern can match.
                                    if (!DateTime.TryParse(_leverings_date, out _convert_to_date))
                                    {
                                        // Format dato (1-1-2017) udregn på baggrund af grid.
                                        _leverings_date = _leverings_date.Replace("-____", "-" + Addrow_date.Year);
                                        _leverings_date = _leverings_date.Replace("-__-", "-" + Addrow_date.Month + "-");
                                        _leverings_date = _leverings_date.Replace("__-", Addrow_date.Day + "-");
                                    }

                                    // If the completed text still does not parse, the line falls
                                    // back to Addrow_date itself rather than failing validation.
                                    if (!DateTime.TryParse(_leverings_date, out _convert_to_date))
                                        _convert_to_date = Addrow_date;

                                    // Writing only when the value differs avoids re-assigning the
                                    // cell, and through it re-raising grid change handling, for an
                                    // unchanged date.
                                    if (_check_date != _convert_to_date)
                                        grid_lines.ActiveRow.Cells["LeveringsDato"].Value = _convert_to_date;
                                }
                                catch
                                {
                                    // Only an exception while reading or setting the cell reaches
                                    // here; an unparsable date has already been replaced by
                                    // Addrow_date above.
                                    _validate = false;
                                    errormessage = "Den tastede dato er ikke lovlig!";
                                }
                            }

                            #region LINE (date, account number of akt = null)

                            else if (_cell.Column.Key == "VareNr")   // for finans info
                            {
                                #region linje sektion

                                #region Tekst

                                // Text lines need no number lookup, so the VareNr column is
                                // accepted as typed.
                                if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                                {
                                }

                                #endregion

                                #region Vare

                                else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                                {
                                    #region validate

                                    // An empty item number is accepted without a lookup; the
                                    // database is only queried when the active cell's data has
                                    // actually changed in this edit.
                                    if (!string.IsNullOrEmpty(grid_lines.ActiveRow.Cells["VareNr"].Text))
                                    {
                                        if (grid_lines.ActiveCell.DataChanged)
                                        {
                                                DataTable dt_produkt = new DataTable();

                                                // The connection is disposed right after the product
                                                // query; the flag _product_active_if_not_active is
                                                // passed through to decide which products the query
                                                // returns.
                                                using (db_conn conn = new db_conn(this.Name))
                                                  dt_produkt = db_products_func.get_product_by_no(grid_lines.ActiveRow.Cells["VareNr"].Text, _product_active_if_not_active, conn.da, conn.cn);

                                                // A non-empty result means the item exists; only the
                                                // first row is used.
                                                if (dt_produkt.Rows.Count != 0)
                                                {
                                                    decimal _varekost_pris = decimal.Zero;
                                                    decimal _salgspris = decimal.Zero;

                                                    // A cost price already on the line takes precedence;
                                                    // if it is zero or unparsable, the product's StdKost
                                                    // fills it, with a database null treated as zero.
                                                    decimal.TryParse(grid_lines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out _varekost_pris);

                                                         // The typed number is replaced by the number as
                                                         // stored on the product, so the cell holds the
                                                         // product's own spelling of it.
                                                         grid_lines.ActiveRow.Cells["VareNr"].Value = dt_produkt.Rows[0]["VareNr"].ToString();

                                                    if (_varekost_pris == decimal.Zero)
                                                    {
                                                        _varekost_pris = dt_produkt.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dt_produkt.Rows[0]["StdKost"] : decimal.Zero;

                                                        grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = _varekost_pris;
                                                        // The displayed text comes from the #,##0.00
                                                        // pattern, which adds group separators and two
                                                        // decimals using the current culture; the outer
                                                        // {0:F2} does not reformat an already formatted
                                                        // string.
                                                        tbLinjeKostPris.Text = string.Format("{0:F2}", _varekost_pris.ToString("#,##0.00"));
                                                    }

                                                    // recalulate..
                                                    BeregnLinje(cal_line_approach.total);
                                                    
                                                         #region produkt info
                                                        // Set typetekst: Vare, ydelse. ok
                                                        tbLinjeVareType.Text = "";

                                                        // Any value in the Varetype cell that does not parse
                                                        // as Int16 falls back to -1, which the switch shows
                                                        // as an empty type text.
                                                        Int16 _varetype = -1;
                                                        if (!Int16.TryParse(grid_lines.ActiveRow.Cells["Varetype"].Value.ToString(), out _varetype))
                                                            _varetype = -1;


                                                        // 0 shows the goods text and 1 the service text; -1
                                                        // and every other value clear the field.
                                                        switch (_varetype)
                                                        {
                                                            case -1: tbLinjeVareType.Text = ""; break;
                                                            case 0: tbLinjeVareType.Text = "Vare"; break;
                                                            case 1: tbLinjeVareType.Text = "Ydelse"; break;
                                                            default: tbLinjeVareType.Text = ""; break;
                                                        }

                                                        #endregion
                                                }
                                                else
                                                {
                                                    // *** produkt will not find ***
                                                    if (MessageBox.Show("Vare findes ikke!" + Environment.NewLine + "Vil du søge i varekartotek?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                    {
                                                        // Answering Yes leaves the method reporting success
                                                        // with an empty message and queues an F5 keystroke,
                                                        // which is processed after this method returns;
                                                        // answering No returns false with errormessage
                                                        // unchanged, so no text may be shown.
                                                        _validate = true; // set validate is ok. Error display in "KeyData".. for don't fill grid with invalid value...
                                                        errormessage = "";
                                                        SendKeys.Send("{F5}");
                                                    }
                                                    else { _validate = false; }
                                                }
                                        }
                                    }

                                    #endregion
                                }

                                #endregion

                                #region Finans

                                else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                                {
                                    #region validate

                                    // Finance lines use the VareNr column for the account number,
                                    // and the three checks below run in order, each only if the
                                    // previous one passed, so the first failure's message is the
                                    // one returned.
                                    _konto_navn_akt_fak = "";
                                    _konto_navn_akt_fak = GetFinanskontoNavn(_cell.Text.ToString());

                                    // An empty account name is taken to mean the account was not
                                    // found or no number was entered.
                                    if (_konto_navn_akt_fak == "")
                                    {
                                        _validate = false;
                                        errormessage = "Konto findes ikke, eller kontonummer mangler ";
                                    }

                                    if (_validate)
                                    {
                                        _account_type = GetFinanskontoKontoType(_cell.Text.ToString());
                                        // Only accounts whose type is exactly "Konto" accept
                                        // postings; any other type fails with that type named in
                                        // the message.
                                        if (_account_type != "Konto") { _validate = false; errormessage = "Bogføring ikke tilladt på konti af typen " + _account_type; }
                                    }

                                    if (_validate)
                                    {
                                        // A blocked account fails even when it exists and has the
                                        // right type.
                                        if (GetFinanskontoBlocked(_cell.Text.ToString())) { _validate = false; errormessage = "Direkte bogføring ikke tilladt på konto [Spærret] "; }
                                    }
                                    #endregion
                                }

                                #endregion

                                #region Ressource

                                else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Ressource")
                                {
                                }
                                #endregion
                                #endregion
                            }
                            #endregion

                            #region linje pris..

                            else if (_cell.Column.Key == "VareKøbsPris" || _cell.Column.Key == "list_price" || _cell.Column.Key == "avance")    // calulate coz of changes in grid
                            {
                                #region = Linje

                                // Price edits on text lines are ignored and leave the result true.
                                if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                                {
                                }
                                #endregion
                                #region = Vare

                                else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare" || grid_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                                {
                                    // Recalculation needs a non-empty cell that has changed in
                                    // this edit; otherwise nothing is recalculated and the result
                                    // stays true.
                                    if (!string.IsNullOrEmpty(_cell.Text))
                                    {
                                        if (_cell.DataChanged)
                                        {
                                            decimal _Avance = 0.00M;
                                            decimal _Linje_avance = 0.00M;
                                            decimal _Linje_amount = 0.00M;
                                            decimal _Linje_varekostpris = 0.00M;
                                            decimal _Linje_list_price = 0.00M;
                                            // Set when the customer-specific margin lookup returns
                                            // a non-zero value; it selects which of the two
                                            // recalculation paths below runs.
                                            bool custom_avance_is_used = false;

                                            // custom avance..
                                            decimal _new_avance = 0.00M;
                                            decimal _Linje_quantity = 0.00M;

                                            #region avance ?

                                            // All margin handling depends on this license flag;
                                            // without it, edits to these three columns change
                                            // nothing here.
                                            if (LicenseUtils.ModAvance)
                                            {
                                                // For cost or list price edits the line's price,
                                                // cost, list price and current margin are read
                                                // first; any value that does not parse is treated as
                                                // zero.
                                                if (_cell.Column.Key == "VareKøbsPris" || _cell.Column.Key == "list_price")
                                                {
                                                    decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out _Linje_amount);
                                                    decimal.TryParse(grid_lines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out _Linje_varekostpris);
                                                    decimal.TryParse(grid_lines.ActiveRow.Cells["list_price"].Value.ToString(), out _Linje_list_price);
                                                    decimal.TryParse(grid_lines.ActiveRow.Cells["avance"].Text, out _Avance);

                                                    if (LicenseUtils.ModAvance)
                                                    {
                                                        using (db_conn conn = new db_conn(this.Name))
                                                        {
                                                            decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out _Linje_quantity);
                                                            // GetFromAvance receives the item number, the
                                                            // invoice customer, the quantity and the currency of
                                                            // the current header, and returns a margin through
                                                            // _new_avance; zero means no customer-specific
                                                            // margin applies.
                                                            Landaro.Functions.ItemCustAvance.GetFromAvance(grid_lines.ActiveRow.Cells["VareNr"].Value.ToString()
                                                                                                      , current_wo_tmp_header.FakKundeNr
                                                                                                      , _Linje_quantity
                                                                                                      , current_wo_tmp_header.Valuta
                                                                                                      , ref _new_avance, conn.cn, conn.da);

                                                            if (_new_avance != decimal.Zero)
                                                            {
                                                                // A custom margin only raises the line's margin; a
                                                                // lower custom value is not written, but still marks
                                                                // the custom path as used.
                                                                if (_new_avance > _Avance)
                                                                {
                                                                    grid_lines.ActiveRow.Cells["Avance"].Value = _new_avance;
                                                                }
                                                                custom_avance_is_used = true;
                                                            }

                                                            // *** ok show MessageBox ***
                                                            if (GlobalVar.MasterInfo.MasterStatus)
                                                                MessageBox.Show("Efter avance = Procent:" + _new_avance.ToString());
                                                        }
                                                    }

                                                    // On the custom path the line is recalculated from
                                                    // the margin, but only when the edited column
                                                    // matches the cal_avance_from setting; otherwise the
                                                    // line is left as it is, with no total
                                                    // recalculation.
                                                    if (custom_avance_is_used)
                                                    {
                                                        if (_cell.Column.Key == "VareKøbsPris" && Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                        {
                                                            BeregnLinje(cal_line_approach.avance);
                                                        }
                                                        else if (_cell.Column.Key == "list_price" && Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                        {
                                                            BeregnLinje(cal_line_approach.avance);
                                                        }
                                                    }
                                                    else if (!custom_avance_is_used)
                                                    {
                                                        // Without a custom margin, a zero margin is derived
                                                        // from the price. Example: Pris 150 and cost 100
                                                        // give ((150 / 100) - 1) * 100 = 50. A cost of zero
                                                        // or less gives 100 instead of dividing by zero, and
                                                        // a non-zero existing margin is kept as it is.
                                                        if (_cell.Column.Key == "VareKøbsPris" && Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                        {
                                                            if (_Avance == decimal.Zero)
                                                            {
                                                                if (_Linje_varekostpris > decimal.Zero)
                                                                    _Linje_avance = (((_Linje_amount / _Linje_varekostpris) - 1) * 100);
                                                                else
                                                                    _Linje_avance = 100.00M;

                                                                _Avance = _Linje_avance;
                                                            }
                                                            else
                                                            {
                                                                _Linje_avance = _Avance;
                                                            }

                                                            grid_lines.ActiveRow.Cells["Avance"].Value = _Linje_avance;
                                                        }
                                                        else if (_cell.Column.Key == "list_price" && Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                        {
                                                            // Same rule based on the list price: Pris 120 and
                                                            // list price 100 give 20, and a list price of zero
                                                            // or less gives 100.
                                                            if (_Avance == decimal.Zero)
                                                            {
                                                                if (_Linje_list_price > decimal.Zero)
                                                                    _Linje_avance = (((_Linje_amount / _Linje_list_price) - 1) * 100);
                                                                else
                                                                    _Linje_avance = 100.00M;

                                                                _Avance = _Linje_avance;
                                                            }
                                                            else
                                                            {
                                                                _Linje_avance = _Avance;
                                                            }

                                                            grid_lines.ActiveRow.Cells["Avance"].Value = _Linje_avance;
                                                        }

                                                        // recalulate all line..
                                                        BeregnLinje(cal_line_approach.total);
                                                    }
                                                }
                                                else if (_cell.Column.Key == "avance")
                                                {
                                                    // A direct edit of the margin recalculates the line
                                                    // from the new margin.
                                                    BeregnLinje(cal_line_approach.avance);
                                                }
                                            }

                                            #endregion
                                        }
                                    }
                                }
                                #endregion
                                #region = Ressource
                                else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Ressource")
                                {

                                }
                                #endregion
                            }

                            #endregion
                            else if (_cell.Column.Key == "RabatPct")
                            {
                                // Text that does not parse becomes 0 and therefore passes; the
                                // limits are inclusive, so 0 and 100 are accepted and, for
                                // example, 120 or -5 fail.
                                decimal _tmp_dec = decimal.Zero;
                                decimal.TryParse(_cell.Text, out _tmp_dec);

                                if (_tmp_dec > 100.00M || _tmp_dec < 0)
                                {
                                    _validate = false;
                                    errormessage = "Angivet rabat skal være >= 0,00 eller <= 100,00!";
                                }
                                else
                                {
                                    _validate = true;
                                }
                            }
                            else
                            {
                                _validate = true;
                            }

                            #endregion
                        }
                        else
                        {
                            _validate = true;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception is logged with a timestamp made file-name friendly by stripping
                // slashes, spaces and colons; the method then returns whatever _validate held when
                // the exception occurred, which is true unless a check had already failed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs ValidateDataCellInGrid (#FULL)", err, get_error_detail(""));
            }

            return _validate;
        }

        /// <summary>
        /// Opens the lookup that fits the active column. Item and description columns get item or
        /// finance account search depending on the line type, art_id gets the project budget
        /// picker, and Lokation, LinieType and Dim just move on to the next cell. Every other
        /// column does nothing.
        /// </summary>
        private void ShowActiveCellValueList()
        {
            string _select = "";
            string tempText = "";

            if (grid_lines.ActiveRow != null && grid_lines.ActiveCell != null)
            {
                UltraGridCell _cell = grid_lines.ActiveCell;

                // Both the item number and the description column open the item search, and the
                // chosen number is always written into VareNr.
                if (_cell.Column.Key == "VareNr" || _cell.Column.Key == "Betegnelse") // varekartotek
                {
                    #region vare search

                    if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare" || grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                    {
                        // A small wait form is shown while the product list may be loaded, and is
                        // disposed before the search dialog opens.
                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                        // The product list is loaded into the shared static dataset only when that
                        // dataset has no VARE table, so later searches reuse the cached rows until
                        // something replaces it.
                        if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                        {
                            GlobalVar._dsStaticVare = new DataSet();
                            GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.status_both);
                            GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                            GlobalVar._dsStaticVare.AcceptChanges();
                        }
                        _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;
                        // The current item number seeds the search; its result is used only when
                        // the dialog ends with OK.
                        string tempText_1 = Landaro.Functions.F5_search.search_of_products(grid_lines.ActiveRow.Cells["VareNr"].Text, ref result, this.Name);
                        if (result == System.Windows.Forms.DialogResult.OK)
                        {
                            tempText = tempText_1;
                        }
                        if (tempText != "")
                        {
                            // VareNr is activated before its value is set, so the grid's active
                            // cell is the item number cell when the value changes.
                            grid_lines.ActiveRow.Cells["VareNr"].Activate();
                            grid_lines.ActiveRow.Cells["VareNr"].Value = tempText;
                        }
                    }
                    #endregion
                    #region finans
                    else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                    {
                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Indlæser.. [ Finanskonti ]..", 500);
                        // Finance accounts are fetched only when dt_finans is empty, so later
                        // lookups reuse the rows already loaded.
                        if (dt_finans.Rows.Count == 0) dt_finans = DBFinansKontiFunc.GetAllFianskonti();
                        _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;
                        string _search_of_finance = Landaro.Functions.F5_search.search_of_accounts(dt_finans, "", ref result, "KontoNr");
                        if (result == System.Windows.Forms.DialogResult.OK)
                        {
                            if (_search_of_finance != "") tempText = _search_of_finance;
                        }

                        if (tempText != "")
                        {
                            grid_lines.ActiveRow.Cells["VareNr"].Activate();
                            grid_lines.ActiveRow.Cells["VareNr"].Value = tempText;

                            // After the account is written, the active cell (now VareNr) is
                            // validated at once. Whether any check runs still depends on
                            // current_cell_key and current_cell_value as set elsewhere. A failure
                            // shows its message, and success tabs on to the next cell.
                            if (!ValidateDataCellInGrid(grid_lines.ActiveCell, ref _select))
                            {
                                if (!string.IsNullOrEmpty(_select)) MessageBox.Show(_select + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                SendKeys.Send("{TAB}");
                            }
                        }
                    }
                    #endregion
                }
                else if (_cell.Column.Key == "art_id") // project budget
                {

                    // A project id that is null or does not convert to an int leaves 0, which is
                    // passed to the budget query.
                    int _proj_hvd_id = 0;
                    int.TryParse(Convert.ToString(current_wo_tmp_header.proj_hvd_id), out _proj_hvd_id);

                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Arter ]..", 500);
                    // Budget lines are loaded only while dt_proj_arter is empty, so once filled
                    // the same rows are offered on later calls.
                    if (dt_proj_arter.Rows.Count == 0) dt_proj_arter = Landaro.DAL.DBProjbilagFunc.Get_ProjBudget_ByHvdId(_proj_hvd_id);
                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    GlobalFormLib.SelectSearchFromGridForm_3 selectform = new GlobalFormLib.SelectSearchFromGridForm_3();
                    // The dialog gets a copy of the table, so filtering or changes inside it do
                    // not touch dt_proj_arter.
                    selectform._dtValgFra = dt_proj_arter.Copy();
                    selectform._field1_name = "id";
                    selectform._field1_title = "ArtID";
                    selectform._field1_search = true;
                    selectform._field1_width = 50;
                    selectform._field2_name = "text";
                    selectform._field2_title = "Art";
                    selectform._field2_search = true;
                    selectform._field2_width = 250;
                    selectform._field3_name = "quantity";
                    selectform._field3_title = "Antal";
                    selectform._field3_search = false;
                    selectform._field3_width = 80;
                    selectform._field4_name = "amount";
                    selectform._field4_title = "Beløb";
                    selectform._field4_search = false;
                    selectform._field4_width = 150;
                    // The search field is prefilled with the art id already on the line, and the
                    // search method and single-field option come from the general settings.
                    selectform.tbx_search_col1.Text = grid_lines.ActiveRow.Cells["art_id"].Text.ToString();
                    selectform.tbSearchText.Focus();
                    selectform.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                    selectform.empty_grid = false;
                    selectform.form_width = 443;
                    selectform.use_single_search_field = Landaro.Parameters.generally_settings.F5_single_search_field;
                    System.Windows.Forms.DialogResult resulthead = selectform.ShowDialog();

                    if (resulthead == System.Windows.Forms.DialogResult.OK)
                    {
                        // The chosen id is read from the dialog grid's active row, and only when
                        // the dialog returns OK.
                        tempText = selectform.gridValgFrom.ActiveRow.Cells["id"].Value.ToString();
                    }
                    selectform.Dispose();

                    // An empty choice leaves art_id unchanged; otherwise the cell is activated
                    // first and then given the selected id.
                    if (tempText != "")
                    {
                        grid_lines.ActiveRow.Cells["art_id"].Activate();
                        grid_lines.ActiveRow.Cells["art_id"].Value = tempText;
                    }

                    selectform.Dispose();
                }
                else if (_cell.Column.Key == "Lokation" || _cell.Column.Key == "LinieType" || _cell.Column.Key == "Dim") // _lager, LinieType, Dim1, 
                {
                    // These columns have no lookup dialog, so the key press only advances to the
                    // next cell.
                    grid_lines.PerformAction(UltraGridAction.NextCellByTab);
                }
            }
        }
          /// <summary>
          /// Shows the fixed-text picker and returns the chosen text, or an empty string when the
          /// dialog is not confirmed with OK.
          /// </summary>
          private string Ctrl_F()
        {
            string tempText = "";

            // The connection is opened for the fixed-text query and stays open until the picker
            // dialog has closed.
            using (db_conn conn = new db_conn(this.Name))
            {
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Faste tekster ]..", 500);

                // The category argument 4 and the data adapter select which fixed texts are
                // offered; the rows are loaded fresh on every call and not cached.
                DataTable DT = Landaro.DAL.db_text_archiv_func.Get_form_fixed_texts(4, conn.da);
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;
                // The picker searches the Text column, and its return value is used only when the
                // dialog result is OK.
                string _search_of_task = Landaro.Functions.F5_search.search_of_fixed_text(DT, "", ref result, "Text");

                if (result == System.Windows.Forms.DialogResult.OK) tempText = _search_of_task;
            }

            return tempText;
        }
        /// <summary>
        /// Edits the line description in a note dialog and returns the message left by update_line,
        /// which stays empty unless a text line is confirmed and update_line sets it.
        /// </summary>
        private string longtext_dialog_popup()
        {
            string _select = "";

            // The note form is opened with the WordSalgEmails fixed-text category and prefilled
            // with the current Betegnelse; Select(0, 0) puts the caret at the start without
            // selecting the text.
            Landaro.Functions.NotatForm NotatForm = new Landaro.Functions.NotatForm((Landaro.Utilities.fixed_texts)(int)fixed_texts.WordSalgEmails);
            NotatForm.tbNotat.Text = grid_lines.ActiveRow.Cells["Betegnelse"].Value.ToString();
            NotatForm.tbNotat.Select(0, 0);

            DialogResult result = NotatForm.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // The confirmed text goes into the line object current_wo_tmp_line, not directly
                // into the grid cell.
                current_wo_tmp_line.Betegnelse = NotatForm.tbNotat.Text;

                if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                {
                    // For text lines, pending inserts or updates in the detail context are
                    // submitted first, and only when the change set has any, before update_line
                    // moves down with LeveringsDato as the target column.
                    cs_context_detail = wo_detail.GetChangeSet();
                    if (cs_context_detail.Inserts.Count != 0 || cs_context_detail.Updates.Count != 0)
                        submit_changes(wo_detail);

                    update_line(Keys.Down, ref _select, "LeveringsDato");
                }
            }
            else
            {
                // On cancel, focus returns to the line type cell.
                Landaro.Utilities.GridFunction.select_cell(grid_lines, grid_lines.ActiveRow.Cells["LinieType"], false);
            }

            NotatForm.Dispose();

            return _select;
        }
        /// <summary>
        /// Edits the line note in the same note dialog; on OK the text is written straight into the
        /// note cell, and the returned string is always empty.
        /// </summary>
        private string line_note_dialog_popup()
        {
            string _select = "";

            Landaro.Functions.NotatForm NotatForm = new Landaro.Functions.NotatForm((Landaro.Utilities.fixed_texts)(int)fixed_texts.WordSalgEmails);
            // The dialog is prefilled from the note cell's value, with the caret placed at the
            // start.
            NotatForm.tbNotat.Text = grid_lines.ActiveRow.Cells["note"].Value.ToString();
            NotatForm.tbNotat.Select(0, 0);

            DialogResult result = NotatForm.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                grid_lines.ActiveRow.Cells["note"].Value = NotatForm.tbNotat.Text;
            }

            NotatForm.Dispose();

            return _select;
        }

    }
}
