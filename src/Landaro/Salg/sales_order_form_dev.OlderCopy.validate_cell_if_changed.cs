/*
 * Validates the grid cell the user just edited on the sales line form and returns the result, also
 * storing it in the shared _cell_is_ok field. It runs only when a current cell and an active grid
 * row exist and exactly one line is loaded in _line_list; otherwise the result is false.
 * Item-number cells first bring the line type into line with whether a number was entered, then
 * check the number against products or finance accounts. Quantity, price and delivery-date cells
 * get range or parse checks, and any other column passes. When _with_message is true, each
 * rejection is explained in a message box.
 */
using System;
using Infragistics;
using System.Windows.Forms;
using Landaro.DAL.DS;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Salg.Export;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.DAL.DataSetReports;

namespace Landaro.Salg
{
    public partial class sales_order_form_dev : Form
    {
        #region grid cell
        private bool validate_cell_if_changed(bool _with_message)
        {
            // Reset first so that every path that skips validation, including a failed
            // precondition, reports the cell as invalid.
            _cell_is_ok = false;

            // The comparison below uses _line_list[0] as the saved state of the line, so
            // validation needs exactly one loaded line.
            if (_current_cell != null && _line_list.Count == 1 && this.gridLines.ActiveRow != null)
            {
                // Stores the saved line's type and the type shown in the grid in shared fields;
                // the displayed type comes from the cell text through its enum description.
                _FakturaLineTypes_before = (FakturaLineTypes)_line_list[0].LinieType.Value;
                _FakturaLineTypes_now = this.gridLines.ActiveRow.Cells["LinieType"].Text.GetEnumFromDescription<FakturaLineTypes>();

                switch (_current_cell.Column.Key.ToLower())
                {
                    case "varenr":

                        _cell_is_ok = true;

                        string _vare_nr = this.gridLines.ActiveRow.Cells["VareNr"].Text;
                        // The raw LinieType value is parsed as an int; a value that does not parse
                        // leaves _linetypes_int at 0.
                        object _linetypes_object = this.gridLines.ActiveRow.Cells["LinieType"].Value;
                        int _linetypes_int;
                        int.TryParse(Convert.ToString(_linetypes_object), out _linetypes_int);

                        bool _vare_nr_search_and_not_have_type_1_or_blank = false;

                        // An empty number forces the line to Blank unless it already is Blank, and
                        // a number entered on a Blank line turns it into an item line.
                        if (string.IsNullOrEmpty(_vare_nr))
                            _vare_nr_search_and_not_have_type_1_or_blank = _linetypes_int != (int)FakturaLineTypes.Blank;

                        if (_vare_nr_search_and_not_have_type_1_or_blank)
                            this.gridLines.ActiveRow.Cells["LinieType"].Value = FakturaLineTypes.Blank;
                        else if (!string.IsNullOrEmpty(_vare_nr) && _linetypes_int == (int)FakturaLineTypes.Blank)
                            this.gridLines.ActiveRow.Cells["LinieType"].Value = FakturaLineTypes.Vare;

                        // Re-read the type after the adjustment above, because the checks that
                        // follow must see the corrected type and not the one read at entry.
                        _FakturaLineTypes_now = this.gridLines.ActiveRow.Cells["LinieType"].Text.GetEnumFromDescription<FakturaLineTypes>();

                        // An empty number is rejected for item and finance-account lines, each
                        // with its own message, and accepted for Blank lines.
                        if (_vare_nr == "")
                        {
                            if (_FakturaLineTypes_now == FakturaLineTypes.Vare || _FakturaLineTypes_now == FakturaLineTypes.FinansKonto)
                            {
                                if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                {
                                    if (_with_message) MessageBoxLandaroUtil.Show("Information", "Feltet skal udfyldes med et varenummer!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else if (_FakturaLineTypes_now == FakturaLineTypes.FinansKonto)
                                {
                                    if (_with_message) MessageBoxLandaroUtil.Show("Information", "Feltet skal udfyldes med et finans kontonummer!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                _cell_is_ok = false;
                            }
                            else if (_FakturaLineTypes_now == FakturaLineTypes.Blank)
                            {
                                _cell_is_ok = true;
                            }
                        }
                        else if (_vare_nr != "")
                        {
                            _cell_is_ok = true;
                            // The database lookup runs only when the number differs from the saved
                            // line's VareNr, so re-validating an unchanged number needs no round
                            // trip.
                            if (_vare_nr != _line_list[0].VareNr)
                            {
                                if (_FakturaLineTypes_now == FakturaLineTypes.Vare || _FakturaLineTypes_now == FakturaLineTypes.FinansKonto)
                                {
                                    // One connection, named after the form, is opened for the
                                    // lookup and disposed when the block ends.
                                    using (db_conn _dbc = new db_conn(this.Name))
                                    {
                                        if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                        {
                                            // The product table found is kept in the _product
                                            // field; an empty result means the item number does
                                            // not exist.
                                            _product = db_products_func.get_product_by_no(_vare_nr, _product_active_if_not_active, _dbc.da, _dbc.cn);
                                            if (_product.Rows.Count == 0)
                                            {
                                                _cell_is_ok = false;
                                                if (_with_message)
                                                {
                                                    // The user is offered a search; choosing Yes sends
                                                    // an F5 keystroke to the focused control, and the
                                                    // cell stays invalid whatever the answer.
                                                    if (MessageBoxLandaroUtil.Show("Information", "Vare " + _vare_nr + " findes ikke!" + Environment.NewLine + "Vil du søge i varekartotek?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                    {
                                                        _cell_is_ok = false;
                                                        SendKeys.Send("{F5}");
                                                    }
                                                    else
                                                        _cell_is_ok = false;
                                                }
                                            }
                                        }
                                        else if (_FakturaLineTypes_now == FakturaLineTypes.FinansKonto)
                                        {
                                            // Finance-account numbers are looked up through
                                            // GetFinansData, and the result is kept in
                                            // _dt_account.
                                            _dt_account = GetFinansData(_vare_nr);
                                            if (_dt_account.Rows.Count == 0)
                                            {
                                                _cell_is_ok = false;
                                                if (_with_message)
                                                {
                                                    // Mirrors the product case: the cell stays invalid,
                                                    // and Yes only sends F5.
                                                    if (MessageBoxLandaroUtil.Show("Information", "Kontonummer " + _vare_nr + " findes ikke!" + Environment.NewLine + "Vil du søge i finanskartotek?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                    {
                                                        _cell_is_ok = false;
                                                        SendKeys.Send("{F5}");
                                                    }
                                                    else
                                                        _cell_is_ok = false;
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (_FakturaLineTypes_now == FakturaLineTypes.Blank)
                                {
                                    // Text lines of type Blank may not carry a changed number.
                                    if (_with_message) MessageBoxLandaroUtil.Show("Information", "Nummer må ikke udfyldes på tekstlinjer!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    _cell_is_ok = false;
                                }
                            }
                        }
                        break;
                    case "antal":
                        _cell_is_ok = true;
                        decimal _antal = 0.00M;
                        // A value that does not parse leaves _antal at 0 and is rejected as zero;
                        // both negative and positive quantities pass.
                        decimal.TryParse(_current_cell.Value.ToString(), out _antal);
                        if (_antal == 0.00M)
                        {
                            if (_with_message) MessageBoxLandaroUtil.Show("Information", "Antal skal være > 0.00 eller < 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            _cell_is_ok = false;
                        }
                        break;
                    case "pris":
                        bool _cell_NotOK = _FakturaLineTypes_now == FakturaLineTypes.Vare || _FakturaLineTypes_now == FakturaLineTypes.FinansKonto;
                        if (_cell_NotOK)
                        {
                            // A price that is empty after removing commas and spaces, for example
                            // ",", is replaced by 0 and redrawn so that the parse below sees a
                            // number.
                            if (string.IsNullOrEmpty(_current_cell.Text.Replace(",", "").Trim()))
                            {
                                _current_cell.Value = 0;
                                _current_cell.Refresh();
                            }
                            _cell_is_ok = true;
                            decimal _pris = 0.00M;
                            // Item and finance-account lines accept any price of zero or more; a
                            // value that does not parse is read as 0 and passes.
                            decimal.TryParse(_current_cell.Value.ToString(), out _pris);
                            if (_pris < 0.00M)
                            {
                                if (_with_message) MessageBoxLandaroUtil.Show("Information", "Pris skal være >= 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                _cell_is_ok = false;
                            }
                        }
                        else if (_FakturaLineTypes_now == FakturaLineTypes.Blank)
                        {
                            _cell_is_ok = true;
                            decimal _pris = 0.00M;
                            // Blank lines must carry a price of exactly 0, and a value that does
                            // not parse also counts as 0.
                            decimal.TryParse(_current_cell.Value.ToString(), out _pris);
                            if (_pris != 0.00M)
                            {
                                if (_with_message) MessageBoxLandaroUtil.Show("Information", "Pris skal være = 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                _cell_is_ok = false;
                            }
                        }
                        break;
                    case "leveringsdato":
                        try
                        {
                            string _delivery_date = this.gridLines.ActiveRow.Cells["LeveringsDato"].Text;
                            DateTime _delivery_date_temp;
                            // Only text that does not parse as it stands gets its blank mask
                            // placeholders filled from today's date.
                            if (!DateTime.TryParse(_delivery_date, out _delivery_date_temp))
                            {
                                // Year is replaced first, then month, then day. With "05-__-____"
                                // the text becomes "05-" + month + "-" + year. Replacing "__-"
                                // first would put the day into the month slot.
                                _delivery_date = _delivery_date.Replace("-____", "-" + DateTime.Today.Year);
                                _delivery_date = _delivery_date.Replace("-__-", "-" + DateTime.Today.Month + "-");
                                _delivery_date = _delivery_date.Replace("__-", DateTime.Today.Day + "-");
                                // The result of this parse is not used; the test below parses the
                                // completed text again.
                                DateTime.TryParse(_delivery_date, out _delivery_date_temp);
                            }

                            // A date that still does not parse makes the cell invalid with no
                            // message; the message appears only when an exception is caught.
                            if (DateTime.TryParse(_delivery_date, out _delivery_date_temp))
                                _cell_is_ok = true;
                            else
                                _cell_is_ok = false;
                        }
                        catch
                        {
                            _cell_is_ok = false;
                            if (_with_message) MessageBoxLandaroUtil.Show("Information", "Dato er ikke lovlig!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                    default:
                        // Columns without a rule are always accepted once the checks above have
                        // passed.
                        _cell_is_ok = true;
                        break;
                }
            }
            // The same value stays in _cell_is_ok for code that reads the field instead of the
            // return value.
            return _cell_is_ok;
        }
        #endregion
    }
}
