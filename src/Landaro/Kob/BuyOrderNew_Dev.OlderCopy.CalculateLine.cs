/*
 * Recomputes the active order line's price, markup, net amount and VAT, writes them back to the
 * line grid and shows a per-line summary. Only lines whose LinieType is "Vare" or "Finans" are
 * calculated, and both types run the same steps. Inputs come from the row edit template's editors
 * while it is shown, otherwise from the active row's cells. The `_approach` argument chooses the
 * direction: `avance` sets Pris from the markup, while `total` keeps Pris and recomputes Avance.
 * Any other line type, and lines with zero quantity, only refresh the summary text boxes, which
 * show 0,00 for types other than Vare and Finans.
 */
#region Using directives

using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Shared;
using Landaro.Utilities;

#endregion

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs against `gridLines.ActiveRow`, so the caller must have made the line to calculate
        /// the active row. `_approach` decides whether price or markup is the value being solved
        /// for.
        /// </summary>
        private void CalculateLine(cal_line_approach _approach)
        {
            // Archived orders are never recalculated, so their stored line amounts stay as they
            // are.
            if (!is_archive)
            {
                // All amounts are doubles that start at 0, so a value that is never read keeps 0
                // in later arithmetic and display.
                double cost_price = 0, avance = 0, avance_price = 0, antal = 0, pris = 0, rabat = 0, rabat_kr = 0, momssats = 0, list_price = 0;
                string cost_txt = "";
                // The `_y` values are the figures about to be written: `x` is the price derived
                // from markup, `pris_y` the markup derived from price, `ialt_y` the net amount
                // after discount and `moms_y` the VAT on it.
                double x = 0, pris_y = 0, ialt_y = 0, moms_y = 0;
                // -1 stands for no VAT code. The VAT step needs a code of 0 or more.
                int momskode_y = -1;

                try
                {
                    // The line type is matched on the cell's displayed text, so the match is exact
                    // and case-sensitive.
                    if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                    {
                        // While the edit template is open, quantity, price and discount are taken
                        // from its editors, because they may hold values not yet committed to the
                        // row. VAT rate, VAT code and markup still come from the grid cells.
                        if (rowEditTemplateLine.IsShown)
                        {
                            antal = Convert.ToDouble(tbAntal_line.Value);
                            pris = Convert.ToDouble(tbPris_line.Value);
                            rabat = Convert.ToDouble(tbRabatPct_line.Value);
                            momssats = 0;
                            // `TryParse` writes 0 when parsing fails, and it uses the current
                            // culture's number format. An empty or DBNull cell therefore gives 0,
                            // but a null cell value throws on `ToString()`.
                            Double.TryParse(gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out momssats);
                            momskode_y = -1;
                            // `int.TryParse` also writes 0 on failure. An empty or unparseable VAT
                            // code therefore ends as 0, not as the preset -1, and counts as a code
                            // that charges VAT.
                            int.TryParse(gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out momskode_y);
                            avance = 0;
                            Double.TryParse(gridLines.ActiveRow.Cells["Avance"].Value.ToString(), out avance);

                            // The list price editor is read only when it is visible. Otherwise the
                            // row's `list_price` cell is used.
                            if (tblistprice_line.Visible)
                            {
                                if (tblistprice_line.Value != null)
                                    list_price = Convert.ToDouble(tblistprice_line.Value);
                                else
                                    list_price = 0;
                            }
                            else
                            {
                                // The null check only guards `ToString()`. A DBNull value still
                                // passes it and parses to 0.
                                if (gridLines.ActiveRow.Cells["list_price"].Value != null)
                                    Double.TryParse(gridLines.ActiveRow.Cells["list_price"].Value.ToString(), out list_price);
                                else
                                    list_price = 0;
                            }

                            rabat_kr = 0;
                        }
                        else
                        {
                            // Without the edit template, every input comes from the row's cells,
                            // each preset to 0 so that a failed parse leaves 0.
                            antal = 0;
                            Double.TryParse(gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out antal);
                            pris = 0;
                            Double.TryParse(gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out pris);
                            rabat = 0;
                            Double.TryParse(gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out rabat);
                            momssats = 0;
                            Double.TryParse(gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out momssats);
                            momskode_y = -1;
                            int.TryParse(gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out momskode_y);
                            avance = 0;
                            Double.TryParse(gridLines.ActiveRow.Cells["Avance"].Value.ToString(), out avance);
                            if (gridLines.ActiveRow.Cells["list_price"].Value != null)
                                Double.TryParse(gridLines.ActiveRow.Cells["list_price"].Value.ToString(), out list_price);
                            else
                                list_price = 0;

                            rabat_kr = 0;
                        }

                        // The calculation runs only for a nonzero quantity. In `total` mode the
                        // price must also be non-negative. In `avance` mode a nonzero markup is
                        // also required, so a zero markup leaves the line untouched.
                        if ((antal != 0 && pris >= 0 && _approach == cal_line_approach.total) || (antal != 0 && avance != 0 && _approach == cal_line_approach.avance))
                        {
                            avance_price = 0;
                            cost_txt = "";
                            // The configured sales setting picks the base price that markup is
                            // measured against. `cost_txt` names that base in the message shown
                            // when it is zero. Any other setting value leaves the base at 0.
                            if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                            {
                                cost_txt = "Kostpris";
                                avance_price = cost_price;
                            }
                            else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                            {
                                cost_txt = "Listepris";
                                avance_price = list_price;
                            }

                            x = 0;
                            pris_y = 0;
                            // A base price of 0 would make the markup percentage a division by
                            // zero, so both directions are skipped.
                            if (avance_price != 0)
                            {
                                // Price from markup: base times (1 + markup/100), rounded to 2
                                // decimals with halves away from zero. For example, list price 80
                                // with markup 25 gives 80 × 1.25 = 100.00.
                                x = Math.Round(avance_price * (1 + avance / 100d), 2, MidpointRounding.AwayFromZero);
                                // Markup from price, left unrounded: (price / base − 1) × 100. For
                                // example, price 120 on base 80 gives (1.5 − 1) × 100 = 50.
                                pris_y = ((pris / avance_price) - 1) * 100d;

                                // In `avance` mode the new price also replaces the local `pris`,
                                // so the totals below use it. In `total` mode only the markup cell
                                // changes.
                                if (_approach == cal_line_approach.avance)
                                {
                                    gridLines.ActiveRow.Cells["Pris"].Value = x;
                                    pris = x;
                                }
                                else if (_approach == cal_line_approach.total)
                                    gridLines.ActiveRow.Cells["Avance"].Value = pris_y;
                            }
                            else
                            {
                                // The message appears only when the user asked to solve price from
                                // a nonzero markup. In `total` mode the markup is cleared
                                // silently.
                                if (_approach == cal_line_approach.avance && avance != 0)
                                    MessageBox.Show("Der kan ikke beregnes ny pris ud fra avance hvis " + cost_txt + " er 0,00", "Landaro.dk",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                                // With no usable base, the stored markup is reset to zero as a
                                // decimal.
                                gridLines.ActiveRow.Cells["Avance"].Value = 0.00M;
                            }

                            // The gross amount is quantity × price, rounded to 2 decimals. The
                            // discount then comes off this rounded figure.
                            ialt_y = Math.Round(antal * pris, 2, MidpointRounding.AwayFromZero);
                            moms_y = ialt_y;
                            // A discount of zero or less is ignored, so `rabat_kr` stays 0.
                            if (rabat > 0)
                            {
                                // For example, 3 × 19.99 = 59.97 with a 10 % discount gives
                                // `rabat_kr` = round(5.997) = 6.00 and a net amount of 53.97.
                                rabat_kr = Math.Round((ialt_y / 100) * rabat, 2, MidpointRounding.AwayFromZero);
                                ialt_y = Math.Round(ialt_y - rabat_kr, 2, MidpointRounding.AwayFromZero);
                            }

                            moms_y = 0;
                            // VAT needs a positive rate, a code of 0 or more and a nonzero net
                            // amount. Codes 0 and 1 both charge rate/100 of the net amount, for
                            // example 53.97 × 0.25 = 13.4925. Code 2 and codes above 2 give 0.
                            if ((momssats > 0) && (momskode_y >= 0) && (ialt_y != 0))
                            {
                                if (momskode_y == 0)
                                {
                                    moms_y = ialt_y * (momssats / 100.0);
                                }
                                else if (momskode_y == 1)
                                {
                                    moms_y = ialt_y * (momssats / 100.0);
                                }
                                else if (momskode_y == 2)
                                {
                                    moms_y = 0;
                                }
                            }
                            else
                            {
                                moms_y = 0;
                            }

                            // The current Ialt and Moms cells are read so that they are compared
                            // with the new figures before anything is written.
                            double is_ialt = 0;
                            Double.TryParse(gridLines.ActiveRow.Cells["Ialt"].Value.ToString(), out is_ialt);
                            double is_moms = 0;
                            Double.TryParse(gridLines.ActiveRow.Cells["Moms"].Value.ToString(), out is_moms);

                            // The comparison uses the unrounded `moms_y`, while the cell stores
                            // VAT rounded to 2 decimals.
                            if (ialt_y != is_ialt || moms_y != is_moms)
                            {
                                tbIalt_line.Value = ialt_y;
                                gridLines.ActiveRow.Cells["Ialt"].Value = ialt_y;
                                gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(moms_y, 2, MidpointRounding.AwayFromZero);
                            }

                            // `ToString("#,##0.00")` produces the text with thousands grouping and
                            // 2 decimals, so unrounded VAT such as 13.4925 displays as 13.49.
                            // Applying the outer F2 format to that string changes nothing.
                            tbLinjeRabatBelob.Text = String.Format("{0:F2}", rabat_kr.ToString("#,##0.00"));
                            tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", ialt_y.ToString("#,##0.00"));
                            tbLinjeMomsProcent.Text = String.Format("{0:F2}", momssats.ToString("#,##0.00"));
                            tbLinjeMomsBelob.Text = String.Format("{0:F2}", moms_y.ToString("#,##0.00"));
                            tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (ialt_y + moms_y).ToString("#,##0.00"));
                        }
                    }
                    else if (gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                    {
                        // Finans lines take their inputs exactly as Vare lines do, editors first
                        // while the template is shown and grid cells otherwise.
                        if (rowEditTemplateLine.IsShown)
                        {
                            antal = Convert.ToDouble(tbAntal_line.Value);
                            pris = Convert.ToDouble(tbPris_line.Value);
                            rabat = Convert.ToDouble(tbRabatPct_line.Value);
                            momssats = 0;
                            Double.TryParse(gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out momssats);
                            momskode_y = -1;
                            int.TryParse(gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out momskode_y);
                            avance = 0;
                            Double.TryParse(gridLines.ActiveRow.Cells["Avance"].Value.ToString(), out avance);

                            if (tblistprice_line.Visible)
                            {
                                if (tblistprice_line.Value != null)
                                    list_price = Convert.ToDouble(tblistprice_line.Value);
                                else
                                    list_price = 0;
                            }
                            else
                            {
                                if (gridLines.ActiveRow.Cells["list_price"].Value != null)
                                    Double.TryParse(gridLines.ActiveRow.Cells["list_price"].Value.ToString(), out list_price);
                                else
                                    list_price = 0;
                            }

                            rabat_kr = 0;
                        }
                        else
                        {
                            antal = 0;
                            Double.TryParse(gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out antal);
                            pris = 0;
                            Double.TryParse(gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out pris);
                            rabat = 0;
                            Double.TryParse(gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out rabat);
                            momssats = 0;
                            Double.TryParse(gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out momssats);
                            momskode_y = -1;
                            int.TryParse(gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out momskode_y);
                            avance = 0;
                            Double.TryParse(gridLines.ActiveRow.Cells["Avance"].Value.ToString(), out avance);
                            if (gridLines.ActiveRow.Cells["list_price"].Value != null)
                                Double.TryParse(gridLines.ActiveRow.Cells["list_price"].Value.ToString(), out list_price);
                            else
                                list_price = 0;

                            rabat_kr = 0;
                        }

                        // The guard, base-price choice, markup, discount and VAT steps below match
                        // the Vare branch, so a change to one branch needs the same change here.
                        if ((antal != 0 && pris >= 0 && _approach == cal_line_approach.total) || (antal != 0 && avance != 0 && _approach == cal_line_approach.avance))
                        {
                            avance_price = 0;
                            cost_txt = "";
                            if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                            {
                                cost_txt = "Kostpris";
                                avance_price = cost_price;
                            }
                            else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                            {
                                cost_txt = "Listepris";
                                avance_price = list_price;
                            }

                            x = 0;
                            pris_y = 0;
                            if (avance_price != 0)
                            {
                                // This uses the same rounding as the Vare branch: base × (1 +
                                // markup/100) to 2 decimals, halves away from zero.
                                x = Math.Round(avance_price * (1 + avance / 100d), 2, MidpointRounding.AwayFromZero);
                                pris_y = ((pris / avance_price) - 1) * 100d;

                                if (_approach == cal_line_approach.avance)
                                {
                                    gridLines.ActiveRow.Cells["Pris"].Value = x;
                                    pris = x;
                                }
                                else if (_approach == cal_line_approach.total)
                                    gridLines.ActiveRow.Cells["Avance"].Value = pris_y;
                            }
                            else
                            {
                                if (_approach == cal_line_approach.avance && avance != 0)
                                    MessageBox.Show("Der kan ikke beregnes ny pris ud fra avance hvis " + cost_txt + " er 0,00", "Landaro.dk",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                                gridLines.ActiveRow.Cells["Avance"].Value = 0.00M;
                            }

                            // The net amount is rounded before the discount is taken off, as in
                            // the Vare branch.
                            ialt_y = Math.Round(antal * pris, 2, MidpointRounding.AwayFromZero);
                            moms_y = ialt_y;
                            if (rabat > 0)
                            {
                                rabat_kr = Math.Round((ialt_y / 100) * rabat, 2, MidpointRounding.AwayFromZero);
                                ialt_y = Math.Round(ialt_y - rabat_kr, 2, MidpointRounding.AwayFromZero);
                            }

                            moms_y = 0;
                            // VAT codes 0 and 1 charge the rate. Code 2, an unlisted code, a zero
                            // rate or a zero net amount give 0.
                            if ((momssats > 0) && (momskode_y >= 0) && (ialt_y != 0))
                            {
                                if (momskode_y == 0)
                                {
                                    moms_y = ialt_y * (momssats / 100.0);
                                }
                                else if (momskode_y == 1)
                                {
                                    moms_y = ialt_y * (momssats / 100.0);
                                }
                                else if (momskode_y == 2)
                                {
                                    moms_y = 0;
                                }
                            }
                            else
                            {
                                moms_y = 0;
                            }

                            double is_ialt = 0;
                            Double.TryParse(gridLines.ActiveRow.Cells["Ialt"].Value.ToString(), out is_ialt);
                            double is_moms = 0;
                            Double.TryParse(gridLines.ActiveRow.Cells["Moms"].Value.ToString(), out is_moms);

                            // Here the grid's Ialt and Moms are rewritten only when the net amount
                            // or the VAT changes.
                            if (ialt_y != is_ialt || moms_y != is_moms)
                            {
                                tbIalt_line.Value = ialt_y;
                                gridLines.ActiveRow.Cells["Ialt"].Value = ialt_y;
                                gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(moms_y, 2, MidpointRounding.AwayFromZero);
                            }

                            tbLinjeRabatBelob.Text = String.Format("{0:F2}", rabat_kr.ToString("#,##0.00"));
                            tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", ialt_y.ToString("#,##0.00"));
                            tbLinjeMomsProcent.Text = String.Format("{0:F2}", momssats.ToString("#,##0.00"));
                            tbLinjeMomsBelob.Text = String.Format("{0:F2}", moms_y.ToString("#,##0.00"));
                            tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (ialt_y + moms_y).ToString("#,##0.00"));
                        }
                    }
                    else
                    {
                        // Other line types skip the calculation. The locals are still at their
                        // initial 0, so every summary box shows 0,00.
                        tbLinjeRabatBelob.Text = String.Format("{0:F2}", rabat_kr.ToString("#,##0.00"));
                        tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", ialt_y.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = String.Format("{0:F2}", momssats.ToString("#,##0.00"));
                        tbLinjeMomsBelob.Text = String.Format("{0:F2}", moms_y.ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (ialt_y + moms_y).ToString("#,##0.00"));
                    }
                }
                catch
                {
                }
            }
        }
    }
}
