/*
 * Validates the value just edited in the active cell of a sales order grid line and returns
 * whether it passes, storing the same result in _cell_is_ok. The rule used depends on the cell's
 * column (number, quantity, price or delivery date) and on the line type shown in the row's
 * LinieType cell. For a number that changed, it checks that the product or finance account exists
 * in the database. Danish messages are shown only when the caller asks for them. A call only
 * validates when _current_cell is set, _line_list holds exactly one entry and the grid has an
 * active row; otherwise it returns false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        //private variables
        private Infragistics.Win.UltraWinGrid.UltraGrid GridLines;

        private FakturaLineTypes _FakturaLineTypes_before = FakturaLineTypes.Tekst; //Fragistics.Win.UltraWinGrid.UltraGridCell is not static so : _before and _now
        private FakturaLineTypes _FakturaLineTypes_now = FakturaLineTypes.Tekst;

        /// <summary>
        /// The line's stored values from before the edit; validation reads element 0 for the
        /// earlier line type and item number.
        /// </summary>
        private List<Utilities.Enities.sales_line_class.sales_line_data> _line_list;
        /// <summary>
        /// The cell being validated; it must be set before validate_cell_if_changed is called, or
        /// that method returns false.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGridCell _current_cell = null;
        /// <summary>
        /// Filled by the product lookup when a changed item number is checked on an item-lookup
        /// line.
        /// </summary>
        private DataTable _product;

        //settings
        private bool _product_active_if_not_active = true;//false = Vælg altid blandt alle, true = blandt alle aktive

        /// <summary>
        /// Filled by GetFinansData when a changed number is checked on a finance-account line.
        /// </summary>
        private DataTable _dt_account;

        #region "Cell-methods------------------------"
        /// <summary>
        /// Result of the most recent validation; reset to false at the start of every call, so any
        /// early exit reads as failure.
        /// </summary>
        private bool _cell_is_ok = false;
        private bool validate_cell_if_changed(bool _with_message)
        {
            _cell_is_ok = false;
            if (_current_cell != null && _line_list.Count == 1 && GridLines.ActiveRow != null)
            {
                short _LinieType_before;
                // If the stored LinieType does not parse as a short, TryParse leaves 0, which is
                // then cast to the enum.
                short.TryParse(Convert.ToString(_line_list[0].LinieType), out _LinieType_before);

                string _LinieType_now = Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Text);
                _FakturaLineTypes_before = (FakturaLineTypes)_LinieType_before;
                // An empty LinieType text keeps _FakturaLineTypes_now at the value from the
                // previous call, because the field persists between calls.
                if (!string.IsNullOrEmpty(_LinieType_now))
                    _FakturaLineTypes_now = _LinieType_now.GetEnumFromDescription<FakturaLineTypes>();

                // The column key is lowered, so the cases match keys such as "VareNr" or
                // "LeveringsDato" regardless of case.
                switch (_current_cell.Column.Key.ToLower())
                {
                    case "varenr":
                        _cell_is_ok = true;
                        string _VareNr = GridLines.ActiveRow.Cells["VareNr"].Text;
                        var _lt = GridLines.ActiveRow.Cells["LinieType"].Value;
                        int lt;
                        int.TryParse(Convert.ToString(_lt), out lt);

                        // Keeps the type in step with the number: clearing the number sets
                        // LinieType to 0, and typing a number into a line whose type is 0 sets it
                        // to 1. The type is then read again so the checks below see the adjusted
                        // value.
                        if (string.IsNullOrEmpty(_VareNr) && lt != 0)
                            GridLines.ActiveRow.Cells["LinieType"].Value = 0;
                        else if (!string.IsNullOrEmpty(_VareNr) && lt == 0)
                            GridLines.ActiveRow.Cells["LinieType"].Value = 1;

                        _LinieType_now = Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Text);
                        _FakturaLineTypes_now = _LinieType_now.GetEnumFromDescription<FakturaLineTypes>();

                        // An empty number fails on item-lookup and finance-account lines and
                        // passes on text lines; any other type keeps the true set above.
                        if (_VareNr == "")
                        {
                            if (_FakturaLineTypes_now == FakturaLineTypes.Vareopslag || _FakturaLineTypes_now == FakturaLineTypes.Finanskonto)
                            {
                                if (_FakturaLineTypes_now == FakturaLineTypes.Vareopslag)
                                {
                                    if (_with_message) MessageBoxLandaroUtil.Show("Information", "Feltet skal udfyldes med et varenummer!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else if (_FakturaLineTypes_now == FakturaLineTypes.Finanskonto)
                                {
                                    if (_with_message) MessageBoxLandaroUtil.Show("Information", "Feltet skal udfyldes med et finans kontonummer!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                _cell_is_ok = false;
                            }
                            else if (_FakturaLineTypes_now == FakturaLineTypes.Tekst)
                                _cell_is_ok = true;
                        }
                        else if (_VareNr != "")
                        {
                            _cell_is_ok = true;
                            // An unchanged number stays valid without a database lookup, so each
                            // value is checked only once.
                            if (_VareNr != _line_list[0].VareNr)
                            {
                                if (_FakturaLineTypes_now == FakturaLineTypes.Vareopslag || _FakturaLineTypes_now == FakturaLineTypes.Finanskonto)
                                {
                                    // The connection is named after the form and disposed when the
                                    // block ends. The account lookup below does not use it.
                                    using (db_conn _db_conn = new db_conn(Name)) 
                                    {
                                        if (_FakturaLineTypes_now == FakturaLineTypes.Vareopslag)
                                        {
                                            _product = db_products_func.get_product_by_no(_VareNr, _product_active_if_not_active, _db_conn.da, _db_conn.cn);
                                            // No matching row means the item does not exist; with
                                            // _with_message the user can choose to search.
                                            if (_product.Rows.Count == 0)
                                            {
                                                _cell_is_ok = false;
                                                if (_with_message)
                                                {
                                                    if (MessageBoxLandaroUtil.Show("Information", "Vare " + _VareNr + " findes ikke!" + Environment.NewLine + "Vil du søge i varekartotek?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                    {
                                                        _cell_is_ok = false;
                                                        // Sends an F5 keystroke to the active window so the
                                                        // user can search; the cell still fails validation.
                                                        SendKeys.Send("{F5}");
                                                    }
                                                    else
                                                        _cell_is_ok = false;
                                                }
                                            }
                                        }

                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Finanskonto)
                                        {
                                            _dt_account = GetFinansData(_VareNr);
                                            // No rows means the account number does not exist; the
                                            // handling mirrors the product case, including F5 for
                                            // search.
                                            if (_dt_account.Rows.Count == 0)
                                            {
                                                _cell_is_ok = false;
                                                if (_with_message)
                                                {
                                                    if (MessageBoxLandaroUtil.Show("Information", "Kontonummer " + _VareNr + " findes ikke!" + Environment.NewLine + "Vil du søge i finanskartotek?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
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
                                else if (_FakturaLineTypes_now == FakturaLineTypes.Tekst)
                                {
                                    // A text line must not carry a number, so any changed
                                    // non-empty number fails here.
                                    if (_with_message) MessageBoxLandaroUtil.Show("Information", "Nummer må ikke udfyldes på tekstlinjer!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    _cell_is_ok = false;
                                }
                            }
                        }
                        break;
                    case "antal":
                        // A blank entry, or one of only commas and spaces, is stored as 0 and then
                        // fails as a zero quantity.
                        if (string.IsNullOrEmpty(_current_cell.Text.Replace(",", "").Trim()))
                        {
                            _current_cell.Value = 0;
                            _current_cell.Refresh();
                        }
                        _cell_is_ok = true;
                        decimal _antal = 0.00M;
                        // Text that does not parse leaves _antal at 0, so it fails the same way.
                        // Any non-zero value passes, including negatives such as -2.
                        decimal.TryParse(_current_cell.Value.ToString(), out _antal);
                        if (_antal == 0.00M)
                        {
                            if (_with_message) MessageBoxLandaroUtil.Show("Information", "Antal skal være > 0.00 eller < 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            _cell_is_ok = false;
                        }
                        break;
                    case "pris":
                        // Item and account lines accept any price of 0 or more. Text lines accept
                        // only 0. Any other line type keeps the false set at the start.
                        if (_FakturaLineTypes_now == FakturaLineTypes.Vareopslag || _FakturaLineTypes_now == FakturaLineTypes.Finanskonto)
                        {
                            // Only these line types turn a blank price into 0. On a text line a
                            // blank value that does not parse becomes 0 through TryParse and
                            // passes.
                            if (string.IsNullOrEmpty(_current_cell.Text.Replace(",", "").Trim()))
                                _current_cell.Value = 0;

                            _current_cell.Refresh();
                            _cell_is_ok = true;
                            decimal _pris = 0.00M;
                            decimal.TryParse(_current_cell.Value.ToString(), out _pris);
                            if (_pris < 0.00M)
                            {
                                if (_with_message) MessageBoxLandaroUtil.Show("Information", "Pris skal være >= 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                _cell_is_ok = false;
                            }
                        }
                        else if (_FakturaLineTypes_now == FakturaLineTypes.Tekst)
                        {
                            _cell_is_ok = true;
                            decimal pris = 0.00M;
                            decimal.TryParse(_current_cell.Value.ToString(), out pris);
                            if (pris != 0.00M)
                            {
                                if (_with_message) MessageBoxLandaroUtil.Show("Information", "Pris skal være = 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                _cell_is_ok = false;
                            }
                        }
                        break;
                    case "leveringsdato":
                        try
                        {
                            string _Leveringsdato = GridLines.ActiveRow.Cells["LeveringsDato"].Text;
                            DateTime d;
                            // A date that does not parse is treated as a partly filled mask, and
                            // the underscore blanks are filled from today's date.
                            if (!DateTime.TryParse(_Leveringsdato, out d))
                            {
                                // Year is filled first and day last. "__-" also matches inside the
                                // month blank "-__-", so filling the day earlier would change
                                // "15-__-____" into a wrong date; in this order it becomes
                                // 15-(current month)-(current year).
                                _Leveringsdato = _Leveringsdato.Replace("-____", "-" + DateTime.Today.Year);
                                _Leveringsdato = _Leveringsdato.Replace("-__-", "-" + DateTime.Today.Month + "-");
                                _Leveringsdato = _Leveringsdato.Replace("__-", DateTime.Today.Day + "-");
                                DateTime.TryParse(_Leveringsdato, out d);
                            }

                            // The second parse decides the result. A date that still fails returns
                            // false without a message, which is shown only if an exception is
                            // caught.
                            if (DateTime.TryParse(_Leveringsdato, out d))
                                _cell_is_ok = true;
                            else
                                _cell_is_ok = false;
                        }
                        catch
                        {
                            _cell_is_ok = false;
                            if (_with_message) MessageBoxLandaroUtil.Show("Information", "Dato er ikke lovlig!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                    default:
                        // Columns with no rule always pass.
                        _cell_is_ok = true;
                        break;
                }
            }
            // Also returned as false when the preconditions above are not met.
            return _cell_is_ok;
        }
        #endregion


    }
}
