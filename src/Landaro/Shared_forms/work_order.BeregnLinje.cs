/*
 * Recalculates the active line of grid_lines on the work order form. Quantity, price, discount,
 * markup, excise and VAT inputs are read from the row's cells, and in _BeregnLinje also from the
 * active row of grid_list and tbMomsPct. The line total, excise and VAT are then computed through
 * the GlobalFunctionsFunc helpers, and the results go back into the row's cells and the line
 * summary text boxes. Both methods take a cal_line_approach: avance makes the price follow the
 * markup percentage, while discounts makes the markup follow the entered price. Every path calls
 * the helpers in the same order, line total, then excise, then VAT, because the VAT call takes the
 * total and excise amounts as inputs. BeregnLinje clears the form field cal_line while it works
 * and sets it again when it finishes or fails, so a call that arrives while the flag is false does
 * nothing.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GlobalCacheAll;
using DateProject;
using Landaro.Parameters;
using Landaro.DAL;
using Landaro.Functions;
using ToolLib;
using LicensLib;
using Landaro.Utilities;
using Landaro.ThirdParty;
using Landaro.Reports;
using FastReport;
using Landaro.Mailservice;
using Z.BulkOperations;
using Microsoft.Extensions.Configuration;
using Landaro.MailService;
using Landaro.ImportDef;
using Landaro.EDI;

namespace Landaro.Shared_forms
{
    public partial class work_order : System.Windows.Forms.Form
    {
        #region utilities
        /// <summary>
        /// Recomputes the active line only when its LinieType cell is "Vare". Any exception,
        /// including a null active row in either grid, is swallowed by the empty catch, and cells
        /// or labels already written stay as they are. When the quantity is zero, or the price is
        /// negative on the discounts approach, neither branch runs and nothing is updated.
        /// </summary>
        private void _BeregnLinje(cal_line_approach _approach)
        {
            // Every result starts at zero, so rows other than "Vare" end up showing 0.00 in all
            // summary boxes.
            decimal _costprice = 0;
            decimal _avance = 0;
            decimal _listprice = 0;
            decimal _new_price = 0;
            decimal _rabatbel = 0;
            decimal _rabatpct = 0;
            decimal _moms = 0;
            Int32 _itemvatcode = -1;
            decimal _amt = 0;
            decimal _price = 0;
            decimal _amount = 0;
            decimal _price1 = 0;
            decimal _line_vat = 0;
            decimal _line_total = 0;
            decimal _vat_amount = 0;
            decimal _vat_pct = 0;
            decimal _new_excise_pr_1 = 0;
            decimal _new_excise_pr_1RV = 0;
            decimal _new_excise_amt1 = 0;
            decimal _new_excise_amt2 = 0;
            decimal _tax_percent = 0;
            Int32 _tax_percent_vatcode = 0;
            int _item_group = -1;
            int _customer_group = -1;
            try
            {
                if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                {
                    var _item_no = grid_lines.ActiveRow.Cells["VareNr"].Text;
                    // These order-level values come from the active row of grid_list, so a missing
                    // active row there throws and ends the method through the empty catch.
                    string clt_ = grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                    string deb_pr_code = grid_list.ActiveRow.Cells["DebPrisKode"].Value.ToString();

                    _tax_percent = 0;
                    // TryParse writes zero on failure, so an unreadable entry counts as 0. For the
                    // int fields this also means a bad value ends as 0 rather than the -1 set just
                    // before.
                    decimal.TryParse(tbMomsPct.Text, out _tax_percent);
                    _tax_percent_vatcode = 0;
                    int.TryParse(grid_list.ActiveRow.Cells["MomsKode"].Value.ToString(), out _tax_percent_vatcode);
                    _customer_group = -1;
                    int.TryParse(grid_list.ActiveRow.Cells["FakKundeGruppe"].Value.ToString(), out _customer_group);
                    _item_group = -1;
                    int.TryParse(grid_lines.ActiveRow.Cells["VareGruppe"].Value.ToString(), out _item_group);

                    _amt = 0;
                    // Antal drives the branch choice below: a zero quantity skips all
                    // recalculation.
                    decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out _amt);
                    _price = 0;
                    decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out _price);
                    _rabatpct = 0;
                    decimal.TryParse(grid_lines.ActiveRow.Cells["RabatPct"].Value.ToString(), out _rabatpct);
                    _moms = 0;
                    decimal.TryParse(grid_lines.ActiveRow.Cells["MomsPct"].Value.ToString(), out _moms);
                    _itemvatcode = -1;
                    int.TryParse(grid_lines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out _itemvatcode);

                    _avance = 0;
                    decimal.TryParse(grid_lines.ActiveRow.Cells["Avance"].Value.ToString(), out _avance);
                    _listprice = 0;
                    decimal.TryParse(grid_lines.ActiveRow.Cells["list_price"].Value.ToString(), out _listprice);
                    _costprice = 0;
                    decimal.TryParse(grid_lines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out _costprice);

                    _new_price = 0;
                    // _new_price is read from the same Pris cell as _price, so both start equal.
                    // Only the avance branch can change them, through CalcNewPriceAvanceRV.
                    decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out _new_price);
                    _new_excise_pr_1 = 0;
                    decimal.TryParse(grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value.ToString(), out _new_excise_pr_1);
                    _new_excise_amt1 = 0;
                    decimal.TryParse(grid_lines.ActiveRow.Cells["AfgiftPrLine"].Value.ToString(), out _new_excise_amt1);
                    _new_excise_pr_1RV = 0;
                    decimal.TryParse(grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value.ToString(), out _new_excise_pr_1RV);
                    _new_excise_amt2 = 0;
                    decimal.TryParse(grid_lines.ActiveRow.Cells["AfgiftPrLineRV"].Value.ToString(), out _new_excise_amt2);

                    // _rabatbel stays zero through the rest of this method, so the subtotal label
                    // equals the line total and the discount label reads 0.00.
                    _rabatbel = 0;


                    /****************************
                     * Beregn efter rabat
                     ***************************/
                    if (_amt != 0 && _price >= 0 && _approach == cal_line_approach.discounts)
                    {
                        // Discounts approach, reached only with a nonzero quantity and a price of
                        // zero or more. CalcTotalLine fills _amount and _price1 through ref, and
                        // both are reset first so no earlier value carries in.
                        _amount = 0;
                        _price1 = 0;
                        GlobalFunctionsFunc.CalcTotalLine(_amt, _price, _new_price, _rabatpct, ref _amount, ref _price1);



                        // The excise outputs are cleared before the call and computed from the
                        // quantity, the per-unit value read from AfgiftPrEnhedRV, and the exchange
                        // rate _valuta_Kurs with kurs_label.
                        _new_excise_pr_1 = 0;
                        _new_excise_amt1 = 0;
                        _new_excise_amt2 = 0;
                        GlobalFunctionsFunc.CalcTotalLine_excise_tax(_amt, _new_excise_pr_1RV, _valuta_Kurs, kurs_label, ref _new_excise_pr_1,
                            ref _new_excise_amt1, ref _new_excise_amt2);


                        _line_vat = 0;
                        _line_total = 0;
                        _vat_amount = 0;
                        _vat_pct = 0;
                        // The VAT call needs the total from CalcTotalLine and both excise amounts,
                        // so it must stay after those two calls. _vat_amount feeds the VAT label,
                        // and _line_vat, rounded, goes to the Moms cell.
                        GlobalFunctionsFunc.CalcVatAmountSalesItem(_amount, _price1, _new_excise_amt1, _new_excise_amt2, _itemvatcode,
                            _moms, ref _line_vat, ref _line_total, ref _vat_amount, ref _vat_pct);

                        //** Recalc avance
                        bool _recal_avance = false;
                        // Markup is rebuilt from the current price against the base chosen by
                        // sales_settings.cal_avance_from. For example, cost 80 and price 100 give
                        // (100 / 80 - 1) * 100 = 25. With any other setting, or a base of zero or
                        // less, Avance is left as it was and _recal_avance stays false.
                        decimal _erg_avance = 0;
                        if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" &&
                            _costprice > 0)
                        {
                            if (_costprice > Decimal.Zero)
                                _erg_avance = (_new_price / _costprice - 1) * 100;
                            else
                                _erg_avance = 100;

                            _avance = _erg_avance;
                            _recal_avance = true;
                        }
                        else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price" &&
                            _listprice > 0)
                        {
                            if (_listprice > Decimal.Zero)
                                _erg_avance = (_new_price / _listprice - 1) * 100;
                            else
                                _erg_avance = 100;

                            _avance = _erg_avance;
                            _recal_avance = true;
                        }


                        // The old total, VAT and excise are compared with the new values. The row
                        // is written back only when one of them changed.
                        decimal _oldline_total = 0;
                        // Old values that do not parse count as 0, which differs from any nonzero
                        // new value and so forces a write.
                        decimal.TryParse(grid_lines.ActiveRow.Cells["Ialt"].Value.ToString(), out _oldline_total);
                        decimal _oldline_vat = 0;
                        decimal.TryParse(grid_lines.ActiveRow.Cells["Moms"].Value.ToString(), out _oldline_vat);
                        decimal _oldline_excise1 = 0;
                        decimal.TryParse(grid_lines.ActiveRow.Cells["AfgiftPrLine"].Value.ToString(), out _oldline_excise1);
                        decimal _oldline_excise2 = 0;
                        decimal.TryParse(grid_lines.ActiveRow.Cells["AfgiftPrLineRV"].Value.ToString(), out _oldline_excise2);
                        //Tjekker for om dataene er forskellige
                        if (_amount != _oldline_total || Math.Round(_line_vat, 2, MidpointRounding.AwayFromZero) != _oldline_vat ||
                            _new_excise_amt1 != _oldline_excise1 || _new_excise_amt2 != _oldline_excise2)
                        {
                            // Cells are written only here. The Moms cell gets VAT rounded to two
                            // decimals away from zero, e.g. 12.345 becomes 12.35, and the
                            // comparison above rounds the same way so a difference in sub-cent
                            // digits alone does not trigger a rewrite.
                            grid_lines.ActiveRow.Cells["Ialt"].Value = _amount;
                            grid_lines.ActiveRow.Cells["Moms"].Value = Math.Round(_line_vat, 2, MidpointRounding.AwayFromZero);
                            grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = _new_excise_pr_1;
                            grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = _new_excise_pr_1RV;
                            grid_lines.ActiveRow.Cells["AfgiftPrLine"].Value = _new_excise_amt1;
                            grid_lines.ActiveRow.Cells["AfgiftPrLineRV"].Value = _new_excise_amt2;
                        }
                        // Avance is written whenever it was recalculated, even when the amounts
                        // were unchanged and the block above was skipped.
                        if (_recal_avance == true)
                        {
                            grid_lines.ActiveRow.Cells["Avance"].Value = _avance;
                        }


                        //** Update labels
                        tbLinjeSubtotal.Text = String.Format("{0:F2}", (_amount + _rabatbel).ToString("#,##0.00"));

                        // Each amount is turned into text by ToString("#,##0.00") with the current
                        // culture, giving group separators and two decimals. The outer "{0:F2}"
                        // receives that string, and a string takes no format, so it passes through
                        // unchanged.
                        tbAfgiftPrEnhed.Text = String.Format("{0:F2}", (_new_excise_pr_1).ToString("#,##0.00"));
                        tbAfgiftPrLinje.Text = String.Format("{0:F2}", (_new_excise_amt1).ToString("#,##0.00"));
                        // The VAT-liable amount adds only the first excise amount to the line
                        // total. The total including VAT adds that excise and _vat_amount.
                        tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", (_amount + _new_excise_amt1).ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = String.Format("{0:F2}", (_moms).ToString("#,##0.00"));
                        tbLinjeMomsBelob.Text = String.Format("{0:F2}", (_vat_amount).ToString("#,##0.00"));
                        tbLinjeRabatBelob.Text = String.Format("{0:F2}", (_rabatbel).ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (_amount + _new_excise_amt1 + _vat_amount).ToString("#,##0.00"));
                    }
                    /****************************
                     * Beregn efter avance
                     ***************************/
                    else if (_amt != 0 && _approach == cal_line_approach.avance)
                    {
                        // Avance approach: the price is derived only when the Avance licence flag
                        // is on. Without it, the existing Pris value is used unchanged for the
                        // totals below.
                        if ((LicenseUtils.Avance == true) && _avance != 0.00m)
                        {
                            #region valgt avance pct
                            // With a nonzero markup, CalcNewPriceAvanceRV is called on the base
                            // picked by cal_avance_from, passing the markup and both prices by ref
                            // so it can update them. A base of zero or less skips the call.
                            if (_avance != Decimal.Zero)
                            {
                                if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" &&
                                    _costprice > 0.00m)
                                {
                                    Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvanceRV(ref _avance, 0, _costprice,
                                        _valuta_KursDecimal, kurs_label, ref _price, ref _new_price);
                                }
                                else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price" &&
                                    _listprice > 0.00m)
                                {
                                    Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvanceRV(ref _avance, 0, _listprice,
                                       _valuta_KursDecimal, kurs_label, ref _price, ref _new_price);
                                }
                            }
                        }
                        else if ((LicenseUtils.Avance == true) && _avance == 0.00m && _avance == Decimal.Zero)
                        {
                            // A zero markup makes the same calls, with the same arguments, as the
                            // nonzero case above.
                            if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" &&
                            _costprice > 0.00m)
                            {
                                Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvanceRV(ref _avance, 0, _costprice,
                                    _valuta_KursDecimal, kurs_label, ref _price, ref _new_price);
                            }
                            else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price" &&
                                _listprice > 0.00m)
                            {
                                Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvanceRV(ref _avance, 0, _listprice,
                                   _valuta_KursDecimal, kurs_label, ref _price, ref _new_price);
                            }
                        }
                        #endregion valgt fast avance pris

                        // Totals are then computed from whatever _price and _new_price the markup
                        // step left, in the same order as in the discounts branch.
                        _amount = 0;
                        _price1 = 0;
                        GlobalFunctionsFunc.CalcTotalLine(_amt, _price, _new_price, _rabatpct, ref _amount, ref _price1);


                        _new_excise_pr_1 = 0;
                        _new_excise_amt1 = 0;
                        _new_excise_amt2 = 0;
                        GlobalFunctionsFunc.CalcTotalLine_excise_tax(_amt, _new_excise_pr_1RV, _valuta_Kurs, kurs_label, ref _new_excise_pr_1,
                            ref _new_excise_amt1, ref _new_excise_amt2);


                        _line_vat = 0;
                        _line_total = 0;
                        _vat_amount = 0;
                        _vat_pct = 0;
                        GlobalFunctionsFunc.CalcVatAmountSalesItem(_amount, _price1, _new_excise_amt1, _new_excise_amt2, _itemvatcode,
                            _moms, ref _line_vat, ref _line_total, ref _vat_amount, ref _vat_pct);



                        // Same change check as in the discounts branch. Pris is written back
                        // together with the amounts only when one of them changed, so a new price
                        // whose totals match the old row is not stored.
                        decimal _oldline_total = 0;
                        decimal.TryParse(grid_lines.ActiveRow.Cells["Ialt"].Value.ToString(), out _oldline_total);
                        decimal _oldline_vat = 0;
                        decimal.TryParse(grid_lines.ActiveRow.Cells["Moms"].Value.ToString(), out _oldline_vat);
                        decimal _oldline_excise1 = 0;
                        decimal.TryParse(grid_lines.ActiveRow.Cells["AfgiftPrLine"].Value.ToString(), out _oldline_excise1);
                        decimal _oldline_excise2 = 0;
                        decimal.TryParse(grid_lines.ActiveRow.Cells["AfgiftPrLineRV"].Value.ToString(), out _oldline_excise2);
                        //Tjekker for om dataene er forskellige
                        if (_amount != _oldline_total || Math.Round(_line_vat, 2, MidpointRounding.AwayFromZero) != _oldline_vat ||
                            _new_excise_amt1 != _oldline_excise1 || _new_excise_amt2 != _oldline_excise2)
                        {
                            grid_lines.ActiveRow.Cells["Ialt"].Value = _amount;
                            grid_lines.ActiveRow.Cells["Moms"].Value = Math.Round(_line_vat, 2, MidpointRounding.AwayFromZero);
                            grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = _new_excise_pr_1;
                            grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = _new_excise_pr_1RV;
                            grid_lines.ActiveRow.Cells["AfgiftPrLine"].Value = _new_excise_amt1;
                            grid_lines.ActiveRow.Cells["AfgiftPrLineRV"].Value = _new_excise_amt2;
                            grid_lines.ActiveRow.Cells["Pris"].Value = _new_price;
                        }

                        //** Update labels
                        tbLinjeSubtotal.Text = String.Format("{0:F2}", (_amount + _rabatbel).ToString("#,##0.00"));

                        // These labels are set on every pass through this branch, whether or not
                        // the row was written.
                        tbAfgiftPrEnhed.Text = String.Format("{0:F2}", (_new_excise_pr_1).ToString("#,##0.00"));
                        tbAfgiftPrLinje.Text = String.Format("{0:F2}", (_new_excise_amt1).ToString("#,##0.00"));
                        tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", (_amount + _new_excise_amt1).ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = String.Format("{0:F2}", (_moms).ToString("#,##0.00"));
                        tbLinjeMomsBelob.Text = String.Format("{0:F2}", (_vat_amount).ToString("#,##0.00"));
                        tbLinjeRabatBelob.Text = String.Format("{0:F2}", (_rabatbel).ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (_amount + _new_excise_amt1 + _vat_amount).ToString("#,##0.00"));
                    }
                }
                else
                {
                    // Rows whose LinieType is not "Vare" get every summary box set from the
                    // zero-initialised locals, so each shows 0.00.
                    tbLinjeSubtotal.Text = String.Format("{0:F2}", (_amount + _rabatbel).ToString("#,##0.00"));
                    tbAfgiftPrEnhed.Text = String.Format("{0:F2}", (_new_excise_pr_1).ToString("#,##0.00"));
                    tbAfgiftPrLinje.Text = String.Format("{0:F2}", (_new_excise_amt1).ToString("#,##0.00"));
                    tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", (_amount + _new_excise_amt1).ToString("#,##0.00"));
                    tbLinjeMomsProcent.Text = String.Format("{0:F2}", (_moms).ToString("#,##0.00"));
                    tbLinjeMomsBelob.Text = String.Format("{0:F2}", (_line_vat).ToString("#,##0.00"));
                    tbLinjeRabatBelob.Text = String.Format("{0:F2}", (_rabatbel).ToString("#,##0.00"));
                    tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (_amount + _new_excise_amt1 + _vat_amount).ToString("#,##0.00"));
                }
            }
            catch { }


        }

        /// <summary>
        /// Recomputes the active row of grid_lines without the "Vare" check. It runs only when a
        /// row is active, Antal and Pris are both non-empty, and cal_line is true. The price or
        /// markup is updated according to _approach, then excise, total and VAT are recomputed and
        /// written back without comparing with the old values. Failures are logged through
        /// Utilities.Log_files.Error_log_email.
        /// </summary>
        private void BeregnLinje(cal_line_approach _approach)
        {
            // Each local starts at zero, and the VAT code at -1, and serves as the default written
            // into an empty cell below.
            decimal _amt = 0;
            decimal _new_price = 0;
            decimal _costprice = 0;
            decimal _avance = 0;
            decimal _listprice = 0;

            decimal _new_excise_pr_1 = 0;
            decimal _new_excise_pr_2 = 0;
            decimal _new_excise_pr_1RV = 0;
            decimal _new_excise_amt1 = 0;
            decimal _new_excise_amt2 = 0;

            decimal _new_tax_percentRV = 0;
            decimal _new_line_total = 0;
            decimal _new_tax_amt = 0;
            decimal _vat_base_amount = 0;
            decimal _percent = 0;
            Int32 _itemvatcode = -1;

            decimal _rabatpct = 0;

            if (grid_lines.ActiveRow != null)
            {
                try
                {
                    // cal_line is cleared before any cell is written, and set true again at the
                    // end of this block or in the outer catch. If this condition fails, the flag
                    // is left untouched.
                    if ((grid_lines.ActiveRow.Cells["Antal"].Text != "" && grid_lines.ActiveRow.Cells["Pris"].Text != "") && cal_line == true)
                    {
                        cal_line = false;

                        try
                        {
                            //discount pct
                            if (grid_lines.ActiveRow.Cells["RabatPct"].Text != "" && ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["RabatPct"].Text))
                            {
                                // RabatPct is parsed only when its text is numeric. Otherwise the
                                // cell is reset to 0 and the discount used stays 0.
                                decimal.TryParse(grid_lines.ActiveRow.Cells["RabatPct"].Text, out _rabatpct);
                            }
                            else
                            {
                                grid_lines.ActiveRow.Cells["RabatPct"].Value = _rabatpct;
                            }

                            // Each of these checks puts the matching default (zero, or -1 for
                            // VareMomsKode) into a cell whose text is empty and not numeric, so
                            // the reads below find a value.
                            if (grid_lines.ActiveRow.Cells["Antal"].Text == "" &&
                                !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["Antal"].Text))
                            {
                                grid_lines.ActiveRow.Cells["Antal"].Value = _amt;
                            }

                            if (grid_lines.ActiveRow.Cells["Pris"].Text == "" &&
                                !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["Pris"].Text))
                            {
                                grid_lines.ActiveRow.Cells["Pris"].Value = _new_price;
                            }

                            if (grid_lines.ActiveRow.Cells["VareKøbsPris"].Text == "" &&
                                !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["VareKøbsPris"].Text))
                            {
                                grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = _costprice;
                            }

                            if (grid_lines.ActiveRow.Cells["Avance"].Text == "" &&
                                !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["Avance"].Text))
                            {
                                grid_lines.ActiveRow.Cells["Avance"].Value = _avance;
                            }

                            if (grid_lines.ActiveRow.Cells["list_price"].Text == "" &&
                                !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["list_price"].Text))
                            {
                                grid_lines.ActiveRow.Cells["list_price"].Value = _listprice;
                            }

                            if (grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Text == "" &&
                                !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Text))
                            {
                                grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = _new_excise_pr_1RV;
                            }

                            if (grid_lines.ActiveRow.Cells["MomsPct"].Text == "" &&
                                !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["MomsPct"].Text))
                            {
                                grid_lines.ActiveRow.Cells["MomsPct"].Value = _percent;
                            }

                            if (grid_lines.ActiveRow.Cells["VareMomsKode"].Text == "" &&
                                !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["VareMomsKode"].Text))
                            {
                                grid_lines.ActiveRow.Cells["VareMomsKode"].Value = _itemvatcode;
                            }

                        }
                        catch (Exception ex) { Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "OpgaveListe.cs BeregnLinje (#_discount_pct)", ex, ""); }

                        // Errors from the default step are logged and the method carries on; the
                        // log entry is keyed by the current time string, with slashes and spaces
                        // turned into underscores and colons dropped. The first five values are
                        // parsed from the displayed Text and the rest from Value, and any that
                        // fail to parse become 0.
                        decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Text, out _amt);
                        decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Text, out _new_price);
                        decimal.TryParse(grid_lines.ActiveRow.Cells["VareKøbsPris"].Text, out _costprice);
                        decimal.TryParse(grid_lines.ActiveRow.Cells["Avance"].Text, out _avance);
                        decimal.TryParse(grid_lines.ActiveRow.Cells["list_price"].Text, out _listprice);
                        decimal.TryParse(grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value.ToString(), out _new_excise_pr_1RV);
                        decimal.TryParse(grid_lines.ActiveRow.Cells["MomsPct"].Value.ToString(), out _percent);
                        Int32.TryParse(grid_lines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out _itemvatcode);


                        /****************************
                        * Beregn avance
                        ***************************/
                        decimal _cal_new_price = 0;
                        decimal _sel_price = 0;

                        // The markup base is cost price or list price, by
                        // sales_settings.cal_avance_from. Any other setting leaves it 0, which
                        // sends control to the else branch and sets Avance to 0.00.
                        if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                        {
                            _sel_price = _costprice;
                        }
                        else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                        {
                            _sel_price = _listprice;
                        }


                        if (_sel_price != Decimal.Zero)
                        {
                            // Price from markup, rounded to two decimals away from zero: base 80
                            // with Avance 12.345 gives 80 * 1.12345 = 89.876, stored as 89.88.
                            _cal_new_price = System.Math.Round(_sel_price * (1 + (_avance / 100)), 2, MidpointRounding.AwayFromZero);
                            // The markup from the current price is computed before Pris can be
                            // overwritten, e.g. price 100 on base 80 gives 25. Only the discounts
                            // approach stores it.
                            decimal _erg_avance = (_new_price / _sel_price - 1) * 100;
                            if (_approach == cal_line_approach.avance)
                            {
                                // On the avance approach, the new price replaces both the Pris
                                // cell and _new_price, so the totals below use it.
                                grid_lines.ActiveRow.Cells["Pris"].Value = _cal_new_price;
                                _new_price = _cal_new_price;
                            }
                            if (_approach == cal_line_approach.discounts)
                            {
                                grid_lines.ActiveRow.Cells["Avance"].Value = _erg_avance;
                            }
                        }
                        else
                        {
                            // With no usable base, the markup is forced to zero and the price is
                            // left as entered.
                            grid_lines.ActiveRow.Cells["Avance"].Value = 0.00m;
                        }

                        /****************************
                        * Beregn pris pr linje
                        ***************************/
                        decimal _sel_total = 0;
                        decimal _sel_rabat = 0;

                        // The current price goes into both price slots. The second ref result,
                        // _sel_rabat, is passed to the VAT call in the slot where _BeregnLinje
                        // passes _price1.
                        GlobalFunctionsFunc.CalcTotalLine(_amt, _new_price, _new_price, _rabatpct, ref _sel_total, ref _sel_rabat);

                        //** Rounding excise unit
                        _new_excise_pr_1 = Math.Round(_new_excise_pr_1RV, 2, MidpointRounding.AwayFromZero);
                        _new_excise_pr_2 = 0;
                        _new_excise_amt1 = 0;
                        _new_excise_amt2 = 0;
                        GlobalFunctionsFunc.CalcTotalLine_excise_tax(_amt, _new_excise_pr_1, kurs, kurs_label, ref _new_excise_pr_2,
                            ref _new_excise_amt1, ref _new_excise_amt2);



                        // Of the four ref results, only _new_tax_amt is shown, in
                        // tbLinjeMomsBelob.
                        GlobalFunctionsFunc.CalcVatAmountSalesItem(_sel_total, _sel_rabat, _new_excise_amt1, _new_excise_amt2, _itemvatcode,
                            _percent, ref _new_tax_percentRV, ref _new_line_total, ref _new_tax_amt, ref _vat_base_amount);


                        // Unlike _BeregnLinje, the excise cells and Ialt are written on every run,
                        // without comparing with the old values.
                        grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = _new_excise_pr_2;
                        grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = _new_excise_pr_1;
                        grid_lines.ActiveRow.Cells["AfgiftPrLine"].Value = _new_excise_amt1;
                        grid_lines.ActiveRow.Cells["AfgiftPrLineRV"].Value = _new_excise_amt2;


                        tbAfgiftPrEnhed.Text = String.Format("{0:F2}", (_new_excise_pr_2).ToString("#,##0.00"));
                        tbAfgiftPrLinje.Text = String.Format("{0:F2}", (_new_excise_amt1).ToString("#,##0.00"));

                        // Ialt receives the line total without excise or VAT, and the subtotal
                        // label shows the same figure.
                        grid_lines.ActiveRow.Cells["Ialt"].Value = _sel_total;
                        tbLinjeSubtotal.Text = String.Format("{0:F2}", (_sel_total).ToString("#,##0.00"));

                        // Only the first excise amount is added for the VAT-liable label. This
                        // method sets neither the total-including-VAT label nor the discount
                        // label.
                        tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", (_sel_total + _new_excise_amt1).ToString("#,##0.00"));
                        tbLinjeMomsBelob.Text = String.Format("{0:F2}", (_new_tax_amt).ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = String.Format("{0:F2}", (_percent).ToString("#,##0.00"));
                        // Reached only after every step succeeded. An exception anywhere in the
                        // block restores the flag in the catch below instead.
                        cal_line = true;
                    }
                }
                catch (Exception ex) { cal_line = true; Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "OpgaveListe.cs BeregnLinje", ex, ""); }
            }


        }
        #endregion utilities
    }
}
