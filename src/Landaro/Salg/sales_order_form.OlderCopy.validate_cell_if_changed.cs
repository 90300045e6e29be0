/*
 * Validates the active cell of the order-line grid on the sales order form and returns whether its
 * value is acceptable. It can also show a message box when the value is rejected. The check runs
 * only when a current cell and an active row exist and `_line_list` holds exactly one line. The
 * column key picks the rule: item/account number, quantity, price or delivery date. Any other
 * column passes. The method sets the shared fields `_cell_is_ok`, `_FakturaLineTypes_before`,
 * `_FakturaLineTypes_now`, `_product` and `_dt_account` as side effects, and the number check may
 * rewrite the row's `LinieType` cell.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.DAL;
using Landaro.Utilities;
using Infragistics.Win;

namespace Landaro.Salg
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Returns the final value of the `_cell_is_ok` field, which stays set after the call. When
        /// `_with_message` is false the same rules apply but no dialog is shown.
        /// </summary>
        bool validate_cell_if_changed(bool _with_message)
        {
            // Resetting first means that failing the guard below returns false. That happens with
            // no current cell, no active row, or zero or several lines in `_line_list`.
            _cell_is_ok = false;

            if (_current_cell != null && _line_list.Count == 1 && gridLines.ActiveRow != null)
            {
                // The "before" type comes from the stored line's numeric value, while the "now"
                // type is mapped from the grid cell's displayed description text.
                _FakturaLineTypes_before = (FakturaLineTypes)_line_list[0].LinieType.Value;
                _FakturaLineTypes_now = gridLines.ActiveRow.Cells["LinieType"].Text.GetEnumFromDescription<FakturaLineTypes>();
                // Lower-casing the key makes the match case-insensitive against the lowercase
                // labels below.
                switch (_current_cell.Column.Key.ToLower())
                {
                    case "varenr":
                        _cell_is_ok = true;

                        string _varenr = gridLines.ActiveRow.Cells["VareNr"].Text;

                        object _active_row_linetype_value = gridLines.ActiveRow.Cells["LinieType"].Value;
                        // A null or non-numeric `LinieType` value fails to parse and leaves
                        // `_linietype_value` at 0.
                        int _linietype_value; int.TryParse(Convert.ToString(_active_row_linetype_value), out _linietype_value);

                        // For example, an empty number on a row of type 1 sets the type to 0,
                        // while a filled number on a row of type 0 sets it to 1. Every other
                        // combination leaves the type unchanged.
                        bool _linetype_to_tekst = (string.IsNullOrEmpty(_varenr) && _linietype_value != 0) ? true : false;

                        if (_linetype_to_tekst)
                        {
                            gridLines.ActiveRow.Cells["LinieType"].Value = 0;
                        }
                        else if (!string.IsNullOrEmpty(_varenr) && _linietype_value == 0)
                        {
                            gridLines.ActiveRow.Cells["LinieType"].Value = 1;
                        }
                        // The type is read again so the checks below see any rewrite made just
                        // above.
                        _FakturaLineTypes_now = gridLines.ActiveRow.Cells["LinieType"].Text.GetEnumFromDescription<FakturaLineTypes>();

                        // With an empty number, stock-item and finance-account lines fail and text
                        // lines pass. Any other line type keeps the true set at the start of this
                        // case.
                        if (_varenr == "")
                        {
                            if (_FakturaLineTypes_now == FakturaLineTypes.Lagervarer || _FakturaLineTypes_now == FakturaLineTypes.Finanskonto)
                            {
                                if (_FakturaLineTypes_now == FakturaLineTypes.Lagervarer)
                                {
                                    if (_with_message) MessageBoxLandaroUtil.Show("Information", "Feltet skal udfyldes med et varenummer!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else if (_FakturaLineTypes_now == FakturaLineTypes.Finanskonto)
                                {
                                    if (_with_message) MessageBoxLandaroUtil.Show("Information", "Feltet skal udfyldes med et finans kontonummer!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                _cell_is_ok = false;
                            }
                            else if (_FakturaLineTypes_now == FakturaLineTypes.Tekst)
                            {
                                _cell_is_ok = true;
                            }
                        }
                        else if (_varenr != "")
                        {
                            _cell_is_ok = true;
                            // The database is queried only when the number differs from the stored
                            // line's `VareNr`. An unchanged number passes without a lookup.
                            if (_varenr != _line_list[0].VareNr)
                            {
                                if (_FakturaLineTypes_now == FakturaLineTypes.Lagervarer || _FakturaLineTypes_now == FakturaLineTypes.Finanskonto)
                                {
                                    // The connection is disposed when the `using` block ends. Only
                                    // the product lookup receives its adapter and connection.
                                    using (db_conn _db_conn = new db_conn(this.Name))
                                    {
                                        if (_FakturaLineTypes_now == FakturaLineTypes.Lagervarer)
                                        {
                                            // The lookup result is kept in the `_product` field,
                                            // so other code can read the found row after a
                                            // successful check.
                                            _product = db_products_func.get_product_by_no(_varenr, _product_active_if_not_active, _db_conn.da, _db_conn.cn);
                                            // An unknown item number always makes the cell invalid;
                                            // a message is shown only when _with_message is true.
                                            if (_product.Rows.Count == 0)
                                            {
                                                _cell_is_ok = false;
                                                if (_with_message)
                                                {
                                                    if (MessageBoxLandaroUtil.Show("Information", "Vare " + _varenr + " findes ikke!" + Environment.NewLine + "Vil du søge i varekartotek?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                    {
                                                        _cell_is_ok = false;
                                                        // Answering Yes sends F5 to the window that has
                                                        // focus. The cell stays invalid whichever button is
                                                        // chosen.
                                                        SendKeys.Send("{F5}");
                                                    }
                                                    else
                                                    {
                                                        _cell_is_ok = false;
                                                    }
                                                }
                                            }
                                        }
                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Finanskonto)
                                        {
                                            // The account data is fetched through `GetFinansData`,
                                            // which is not handed the connection opened above. The
                                            // result is kept in `_dt_account`.
                                            _dt_account = GetFinansData(_varenr);

                                            // Same rule as for items: an unknown account number
                                            // always fails the check.
                                            if (_dt_account.Rows.Count == 0)
                                            {
                                                _cell_is_ok = false;
                                                if (_with_message)
                                                {
                                                    if (MessageBoxLandaroUtil.Show("Information", "Kontonummer " + _varenr + " findes ikke!" + Environment.NewLine + "Vil du søge i finanskartotek?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                    {
                                                        _cell_is_ok = false;
                                                        SendKeys.Send("{F5}");
                                                    }
                                                    else
                                                    {
                                                        _cell_is_ok = false;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (_FakturaLineTypes_now == FakturaLineTypes.Tekst)
                                {
                                    // A filled number on a text line is rejected, even though the
                                    // branch above leaves line types other than these three valid.
                                    if (_with_message) MessageBoxLandaroUtil.Show("Information", "Nummer må ikke udfyldes på tekstlinjer!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    _cell_is_ok = false;
                                }
                            }
                        }
                        break;


                    // Quantity must be non-zero, and negative values are allowed. Text that does
                    // not parse becomes 0, so "abc" fails while "-2" passes.
                    case "antal":
                        _cell_is_ok = true;
                        decimal _dc_antal = 0.00M;
                        decimal.TryParse(_current_cell.Value.ToString(), out _dc_antal);
                        if (_dc_antal == 0.00M)
                        {
                            if (_with_message) MessageBoxLandaroUtil.Show("Information", "Antal skal være > 0.00 eller < 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            _cell_is_ok = false;
                        }
                        break;



                    // For line types other than stock item, finance account or text, no branch
                    // runs and the price cell stays invalid.
                    case "pris":
                        if (_FakturaLineTypes_now == FakturaLineTypes.Lagervarer || _FakturaLineTypes_now == FakturaLineTypes.Finanskonto)
                        {
                            // Commas are stripped before the emptiness test, so text such as " , "
                            // counts as blank. The value is then set to 0 and the cell refreshed
                            // so the grid shows it.
                            if (string.IsNullOrEmpty(_current_cell.Text.Replace(",", "").Trim()))
                            {
                                _current_cell.Value = 0;
                                _current_cell.Refresh();
                            }

                            _cell_is_ok = true;
                            decimal _dc_pris = 0.00M;
                            // A value that fails to parse becomes 0, which passes the non-negative
                            // rule.
                            decimal.TryParse(_current_cell.Value.ToString(), out _dc_pris);
                            if (_dc_pris < 0.00M)
                            {
                                if (_with_message) MessageBoxLandaroUtil.Show("Information", "Pris skal være >= 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                _cell_is_ok = false;
                            }
                        }
                        else if (_FakturaLineTypes_now == FakturaLineTypes.Tekst)
                        {
                            // Text lines must carry a price of exactly zero.
                            _cell_is_ok = true;
                            decimal _dc_pris2 = 0.00M;
                            decimal.TryParse(_current_cell.Value.ToString(), out _dc_pris2);
                            if (_dc_pris2 != 0.00M)
                            {
                                if (_with_message) MessageBoxLandaroUtil.Show("Information", "Pris skal være = 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                _cell_is_ok = false;
                            }
                        }
                        break;



                    case "leveringsdato":
                        try
                        {
                            string _deliveryDate_str = gridLines.ActiveRow.Cells["LeveringsDato"].Text;
                            DateTime _deliveryDate_dt;

                            // Unfilled parts of the date are replaced with today's parts. For
                            // example, "12-__-____" becomes day 12 of the current month and year.
                            // The month replacement must run before the day replacement, because
                            // in "__-__-____" the pattern "__-" also matches the month's
                            // underscores and would put the day in the month slot.
                            if (!DateTime.TryParse(_deliveryDate_str, out _deliveryDate_dt))
                            {
                                _deliveryDate_str = _deliveryDate_str.Replace("-____", "-" + Convert.ToString(DateTime.Today.Year));
                                _deliveryDate_str = _deliveryDate_str.Replace("-__-", "-" + Convert.ToString(DateTime.Today.Month) + "-");
                                _deliveryDate_str = _deliveryDate_str.Replace("__-", Convert.ToString(DateTime.Today.Day) + "-");
                                DateTime.TryParse(_deliveryDate_str, out _deliveryDate_dt);
                            }

                            // This final parse alone decides the result. A date that still fails
                            // is rejected without a message, because the message is shown only
                            // from the catch block.
                            if (DateTime.TryParse(_deliveryDate_str, out _deliveryDate_dt)) _cell_is_ok = true;
                            else _cell_is_ok = false;
                        }
                        catch
                        {
                            // Any exception raised while reading or parsing the date makes the
                            // cell invalid and, when allowed, shows the message.
                            _cell_is_ok = false;
                            if (_with_message) MessageBoxLandaroUtil.Show("Information", "Dato er ikke lovlig!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;



                    // Columns without a rule always pass.
                    default:
                        _cell_is_ok = true;
                        break;
                }
            }

            return _cell_is_ok;
        }
    }
}
