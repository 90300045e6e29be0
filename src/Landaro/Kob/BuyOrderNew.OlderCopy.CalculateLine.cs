/*
 * Recalculates the active row of gridLines for lines whose LinieType text is "Vare" or "Finans".
 * Each method reads quantity, price, discount percent, VAT percent, VAT code, markup (Avance) and
 * list price, can turn a markup into a new price, and then computes the line total after discount
 * and the VAT amount. Results go back into the row's Pris, Avance, Ialt and Moms cells and into
 * the five tbLinje summary text boxes. CalculateLine_OLD does the arithmetic in decimal through
 * the ultraCalculator1 control and swallows every error, while CalculateLine uses double with
 * Math.Round and reports errors in a message box. Both need gridLines.ActiveRow to be set, and
 * both take the markup base from the sales settings' cal_avance_from value.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinLayoutManager;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinCalendarCombo;
using Infragistics.Win.ValueEditors;
using Landaro.BusinessLogic;
using Landaro.ThirdParty;
using Landaro.Functions;
using SplashScreen;
using XLIB;
using LANDARO_DAL;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.DataWindow;
using LANDARO_BIZ;
using LANDARO_Report;



namespace Landaro.Kob
{
    public partial class BuyOrderNew : System.Windows.Forms.Form
    {
        /// <summary>
        /// Decimal variant of the line recalculation. It sends the multiplication and the discount
        /// through ultraCalculator1 and reads the rounded display back. The empty catch hides every
        /// failure, such as a null ActiveRow or a null cell Value whose ToString throws. The method
        /// then stops wherever it was, possibly after some cells were already written.
        /// </summary>
        void CalculateLine_OLD(cal_line_approach _approach)
        {
            // departure receives the Avance cell, which is the markup percentage. list_price
            // receives the list_price cell and serves as the markup base when the setting asks for
            // it.
            decimal departure; departure = 0;
            decimal cost_price; cost_price = 0;
            decimal list_price; list_price = 0;
            try
            {
                // The LinieType text picks the branch, and rows of any other type are left
                // untouched. The Vare and Finans branches run the same steps and differ only in
                // when the calculator sign is flipped and in the VAT condition.
                if (this.gridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                {
                    decimal antal = 0.00m;
                    // When parsing fails, TryParse writes 0 into its out argument, so an
                    // unparsable cell counts as zero. A null Value makes ToString throw and lands
                    // in the catch.
                    decimal.TryParse(this.gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out antal);
                    decimal pris = 0.00m;
                    decimal.TryParse(this.gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out pris);
                    decimal rabat = 0.00M;
                    decimal.TryParse(this.gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out rabat);
                    decimal moms = 0.00m;
                    decimal.TryParse(this.gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out moms);
                    // A VareMomsKode that fails to parse leaves momskode at 0, not -1, because
                    // TryParse overwrites the initializer. The later check momskode >= 0 then
                    // passes.
                    int momskode = -1;
                    int.TryParse(this.gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out momskode);
                    decimal.TryParse(this.gridLines.ActiveRow.Cells["Avance"].Value.ToString(), out departure);
                    decimal.TryParse(this.gridLines.ActiveRow.Cells["list_price"].Value.ToString(), out list_price);
                    // innerRabat is the discount amount shown in tbLinjeRabatBelob. It stays 0
                    // when no positive discount is applied.
                    decimal innerRabat = 0.00M;

                    // && binds tighter than ||, so the block runs in two cases: for the line
                    // approach when quantity and price are both nonzero, or for the avance
                    // approach when quantity and markup are both nonzero.
                    if ((antal != 0.00m) && (pris != 0.00m) && (_approach == cal_line_approach.line) || (antal != 0.00M) && (departure != 0.00M) && (_approach == cal_line_approach.avance))
                    {
                        decimal ny_pris = 0;
                        string _cal_avance_from = "";

                        // The markup base follows sales_settings.cal_avance_from. A value other
                        // than the two listed strings leaves ny_pris at 0 and the label empty,
                        // which leads into the zero-base branch below.
                        if (sales_settings.cal_avance_from == "cost_price")
                        {
                            _cal_avance_from = "Kostpris";
                            ny_pris = cost_price;
                        }
                        else if (sales_settings.cal_avance_from == "list_price")
                        {
                            _cal_avance_from = "Listepris";
                            ny_pris = list_price;
                        }

                        if (ny_pris != Decimal.Zero)
                        {
                            // Both results are computed from the current inputs before the
                            // approach picks one. Example: base 80.00 with markup 25 gives 80.00 *
                            // 1.25 = 100.00 as the price, and a price of 110.00 on base 80.00
                            // gives (1.375 - 1) * 100 = 37.5 as the markup.
                            decimal _new_price = Math.Round(ny_pris * (1.00M + (departure / 100.00M)), 2, MidpointRounding.AwayFromZero);
                            decimal _new_departure = ((pris / ny_pris) - 1.00M) * 100.00M;

                            if (_approach == cal_line_approach.avance)
                            {
                                // The new price goes into the Pris cell and into pris, so the
                                // total computed below already uses it.
                                this.gridLines.ActiveRow.Cells["Pris"].Value = _new_price;
                                pris = _new_price;
                            }
                            else if (_approach == cal_line_approach.total)
                            {
                                this.gridLines.ActiveRow.Cells["Avance"].Value = _new_departure;
                            }
                        }
                        else
                        {
                            // Without a base price no markup can be applied. The user is warned
                            // only when a markup was asked for, and Avance is reset to 0 in every
                            // case that reaches here.
                            if ((_approach == cal_line_approach.avance) && (departure != 0.00m))
                                MessageBox.Show("Der kan ikke beregnes ny pris ud fra avance hvis " + _cal_avance_from + " er 0,00",
                                    "Landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            this.gridLines.ActiveRow.Cells["Avance"].Value = 0;
                        }

                        // The calculator is cleared so no earlier entry joins the expression. It
                        // is then fed "antal*pris" as text and evaluated with "="; the numbers are
                        // written with the current culture's decimal separator.
                        this.ultraCalculator1.Clear();
                        this.ultraCalculator1.ParseString(antal.ToString() + "*" + pris.ToString());
                        this.ultraCalculator1.PushButton("=");

                        // For a negative quantity, the +/- key flips the sign of the displayed
                        // result before it is read.
                        if ((antal < 0.00M))
                        {
                            this.ultraCalculator1.PushButton("+/-");
                        }

                        /* altid ialt = antal * pris, heraf fratrækkes evt. rabat */
                        string ialt = Math.Round(Convert.ToDouble(this.ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                        // The display text has been converted to double, rounded to two places
                        // away from zero and turned back into a string. TryParse converts that
                        // string to decimal for the Ialt cell, giving 0 if it does not parse.
                        decimal ialtVal = 0.00M;
                        decimal.TryParse(ialt, out ialtVal);
                        this.gridLines.ActiveRow.Cells["Ialt"].Value = ialtVal;

                        // A discount is applied only for a positive percentage. Otherwise Ialt
                        // keeps the gross quantity-times-price value.
                        if (rabat > 0.00M)
                        {
                            // bruttoVal keeps the gross total so the discount amount can still be
                            // computed after ialtVal is overwritten.
                            decimal bruttoVal = ialtVal;
                            this.ultraCalculator1.Clear();
                            // The calculator gets "total-percent", then the % key, then "=". The
                            // display after "=" is read as the discounted total.
                            this.ultraCalculator1.ParseString(ialt + "-" + rabat.ToString());
                            this.ultraCalculator1.PushButton("%");
                            string ialtm = Math.Round(Convert.ToDouble(this.ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                            this.ultraCalculator1.PushButton("=");

                            // As with the gross total, a negative quantity flips the sign of the
                            // discounted result.
                            if ((antal < 0.00M))
                            {
                                this.ultraCalculator1.PushButton("+/-");
                            }

                            ialt = Math.Round(Convert.ToDouble(this.ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                            ialtVal = 0.00M;
                            decimal.TryParse(ialt, out ialtVal);
                            // The discounted total replaces the gross value in the Ialt cell.
                            this.gridLines.ActiveRow.Cells["Ialt"].Value = ialtVal;
                            // The discount amount is taken from the total before discount:
                            // 200.00 / 100 * 10 = 20.00, the amount actually deducted.
                            innerRabat = (bruttoVal / 100.00M) * rabat;
                        }

                        // moms_beloeb stays 0 unless a VAT amount is computed. It feeds both the
                        // VAT summary box and the total including VAT.
                        decimal moms_beloeb = 0.00M;
                        /* altid beregn moms hvis beløb <> 0 */
                        if ((moms > 0.00M) && (momskode >= 0) && ((ialtVal != 0.0M) || (ialtVal > -0.00M)))
                        {
                            #region momskode == 0 || 1
                            // Codes 0 and 1 compute VAT as the total times the percent over 100,
                            // e.g. 180.00 * 25 / 100 = 45.00. The cell gets the rounded amount,
                            // while the summary boxes get the unrounded one formatted to two
                            // places. Code 2 writes 0, and a code above 2 matches no branch and
                            // leaves the Moms cell as it was.
                            if (momskode == 0)
                            {
                                moms_beloeb = ialtVal * (moms / 100.00M);
                                this.gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(moms_beloeb, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (momskode == 1)
                            {
                                moms_beloeb = ialtVal * (moms / 100.00M);
                                this.gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(moms_beloeb, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (momskode == 2)
                            {
                                this.gridLines.ActiveRow.Cells["Moms"].Value = 0.00M;
                            }
                            #endregion
                        }
                        else
                        {
                            // A VAT percent of 0 or less, or a negative VAT code, sets the Moms
                            // cell to 0.
                            this.gridLines.ActiveRow.Cells["Moms"].Value = 0.00M;
                        }

                        // The "#,##0.00" pattern does the formatting, with group separators and
                        // two decimals. The {0:F2} in string.Format has no effect on an argument
                        // that is already a string.
                        tbLinjeRabatBelob.Text = string.Format("{0:F2}", innerRabat.ToString("#,##0.00"));
                        tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", ialtVal.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = string.Format("{0:F2}", moms.ToString("#,##0.00"));
                        tbLinjeMomsBelob.Text = string.Format("{0:F2}", moms_beloeb.ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (ialtVal + moms_beloeb).ToString("#,##0.00"));
                    }

                    // The calculator is cleared after every pass through this branch, including
                    // when the calculation block was skipped.
                    this.ultraCalculator1.Clear();
                }
                else if (this.gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    // The 1.00 default does not survive a failed parse, since TryParse sets antal
                    // to 0 and the calculation block is then skipped.
                    decimal antal = 1.00m;
                    decimal.TryParse(this.gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out antal);
                    decimal pris = 0.00m;
                    decimal.TryParse(this.gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out pris);
                    decimal rabat = 0.00M;
                    decimal.TryParse(this.gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out rabat);
                    decimal moms = 0.00m;
                    decimal.TryParse(this.gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out moms);
                    int momskode = -1;
                    int.TryParse(this.gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out momskode);
                    decimal.TryParse(this.gridLines.ActiveRow.Cells["Avance"].Value.ToString(), out departure);
                    decimal.TryParse(this.gridLines.ActiveRow.Cells["list_price"].Value.ToString(), out list_price);
                    decimal innerRabat = 0.00M;

                    // Same entry rule as the Vare branch: nonzero quantity and price for the line
                    // approach, nonzero quantity and markup for the avance approach.
                    if ((antal != 0.00m) && (pris != 0.00m) && (_approach == cal_line_approach.line) || (antal != 0.00M) && (departure != 0.00M) && (_approach == cal_line_approach.avance))
                    {
                        decimal ny_pris = 0;
                        string _cal_avance_from = "";

                        if (sales_settings.cal_avance_from == "cost_price")
                        {
                            _cal_avance_from = "Kostpris";
                            ny_pris = cost_price;
                        }
                        else if (sales_settings.cal_avance_from == "list_price")
                        {
                            _cal_avance_from = "Listepris";
                            ny_pris = list_price;
                        }

                        // The markup arithmetic and the choice between new price and new markup
                        // match the Vare branch step for step.
                        if (ny_pris != Decimal.Zero)
                        {
                            decimal _new_price = Math.Round(ny_pris * (1.00M + (departure / 100.00M)), 2, MidpointRounding.AwayFromZero);
                            decimal _new_departure = ((pris / ny_pris) - 1.00M) * 100.00M;

                            if (_approach == cal_line_approach.avance)
                            {
                                this.gridLines.ActiveRow.Cells["Pris"].Value = _new_price;
                                pris = _new_price;
                            }
                            else if (_approach == cal_line_approach.total)
                            {
                                this.gridLines.ActiveRow.Cells["Avance"].Value = _new_departure;
                            }
                        }
                        else
                        {
                            if ((_approach == cal_line_approach.avance) && (departure != 0.00m))
                                MessageBox.Show("Der kan ikke beregnes ny pris ud fra avance hvis " + _cal_avance_from + " er 0,00",
                                    "Landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            this.gridLines.ActiveRow.Cells["Avance"].Value = 0;
                        }

                        this.ultraCalculator1.Clear();
                        this.ultraCalculator1.ParseString(antal.ToString() + "*" + pris.ToString());
                        this.ultraCalculator1.PushButton("=");

                        // Unlike the Vare branch, the sign is flipped when either quantity or
                        // price is negative, so a negative price on a Finans line also gets the
                        // +/- key.
                        if ((antal < 0.00M) || (pris < 0.00M))
                        {
                            this.ultraCalculator1.PushButton("+/-");
                        }

                        /* altid ialt = antal * pris, heraf fratrækkes evt. rabat */
                        string ialt = Math.Round(Convert.ToDouble(this.ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                        decimal ialtVal = 0.00M;
                        decimal.TryParse(ialt, out ialtVal);
                        this.gridLines.ActiveRow.Cells["Ialt"].Value = ialtVal;

                        if (rabat > 0.00M)
                        {
                            decimal bruttoVal = ialtVal;
                            this.ultraCalculator1.Clear();
                            this.ultraCalculator1.ParseString(ialt + "-" + rabat.ToString());
                            this.ultraCalculator1.PushButton("%");
                            string ialtm = Math.Round(Convert.ToDouble(this.ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                            this.ultraCalculator1.PushButton("=");

                            // In the discount step only a negative quantity flips the sign, as in
                            // the Vare branch.
                            if ((antal < 0.00M))
                            {
                                this.ultraCalculator1.PushButton("+/-");
                            }

                            ialt = Math.Round(Convert.ToDouble(this.ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                            ialtVal = 0.00M;
                            decimal.TryParse(ialt, out ialtVal);
                            this.gridLines.ActiveRow.Cells["Ialt"].Value = ialtVal;
                            // The discount amount comes from the pre-discount total, e.g. 200.00 /
                            // 100 * 10 = 20.00.
                            innerRabat = (bruttoVal / 100.00M) * rabat;
                        }

                        decimal moms_beloeb = 0.00M;
                        /* altid beregn moms hvis beløb <> 0 */
                        if ((moms > 0.00M) && (momskode >= 0) && (ialtVal != 0.00M))
                        {
                            #region momskode == 0 || 1
                            if (momskode == 0)
                            {
                                moms_beloeb = ialtVal * (moms / 100.00M);
                                this.gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(moms_beloeb, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (momskode == 1)
                            {
                                moms_beloeb = ialtVal * (moms / 100.00M);
                                this.gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(moms_beloeb, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (momskode == 2)
                            {
                                this.gridLines.ActiveRow.Cells["Moms"].Value = 0.00M;
                            }
                            #endregion
                        }
                        else
                        {
                            this.gridLines.ActiveRow.Cells["Moms"].Value = 0.00M;
                        }

                        tbLinjeRabatBelob.Text = string.Format("{0:F2}", innerRabat.ToString("#,##0.00"));
                        tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", ialtVal.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = string.Format("{0:F2}", moms.ToString("#,##0.00"));
                        tbLinjeMomsBelob.Text = string.Format("{0:F2}", moms_beloeb.ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (ialtVal + moms_beloeb).ToString("#,##0.00"));
                    }

                    // The calculator is cleared after every pass, as in the Vare branch.
                    this.ultraCalculator1.Clear();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Current recalculation of the active row, done in double with Math.Round instead of the
        /// calculator control. Inputs come from the row edit template when it is shown, otherwise
        /// from the grid cells. Exceptions are reported to the user in a message box.
        /// </summary>
        void CalculateLine(cal_line_approach _approach)
        {
            try
            {
                // All inputs start at zero, so a line type other than Vare or Finans reaches the
                // final else with every value still 0.
                double departure = 0;
                double cost_price = 0;
                double list_price = 0;
                double antal = 0;
                double pris = 0;
                double rabat = 0;
                double momspct = 0;
                int momskode = -1;
                double departureamt = 0;

                if (this.gridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                {
                    if (rowEditTemplateLine.IsShown)
                    {
                        antal = Convert.ToDouble(tbAntal_line.Value);
                        pris = Convert.ToDouble(tbPris_line.Value);
                        rabat = Convert.ToDouble(tbRabatPct_line.Value);
                        momspct = 0;
                        // VAT percent, VAT code and markup are read from the grid cells even when
                        // the template is shown.
                        Double.TryParse(this.gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out momspct);
                        momskode = -1;
                        int.TryParse(this.gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out momskode);
                        departure = 0;
                        Double.TryParse(this.gridLines.ActiveRow.Cells["Avance"].Value.ToString(), out departure);
                        // The list price comes from the template editor when that editor is
                        // visible, and from the list_price cell otherwise.
                        if(tblistprice_line.Visible)
                        {
                            if(tblistprice_line.Value != null)
                                list_price = Convert.ToDouble(tblistprice_line.Value);
                            else
                                list_price = 0;
                        }
                        else
                        {
                            if(this.gridLines.ActiveRow.Cells["list_price"] != null)
                                Double.TryParse(this.gridLines.ActiveRow.Cells["list_price"].Value.ToString(), out list_price);
                            else
                                list_price = 0;
                        }
                        departureamt = 0;
                    }
                    else
                    {
                        // Without the template, every input comes from the grid cells. A cell that
                        // fails to parse yields 0, including VareMomsKode, whose -1 default
                        // TryParse replaces with 0.
                        antal = 0;
                        Double.TryParse(this.gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out antal);
                        pris = 0;
                        Double.TryParse(this.gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out pris);
                        rabat = 0;
                        Double.TryParse(this.gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out rabat);
                        momspct = 0;
                        Double.TryParse(this.gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out momspct);
                        momskode = -1;
                        int.TryParse(this.gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out momskode);
                        departure = 0;
                        Double.TryParse(this.gridLines.ActiveRow.Cells["Avance"].Value.ToString(), out departure);
                        list_price = 0;
                        // The null check on Value guards the ToString call, so a row without a
                        // list price gets 0.
                        if(this.gridLines.ActiveRow.Cells["list_price"].Value != null)
                            Double.TryParse(this.gridLines.ActiveRow.Cells["list_price"].Value.ToString(), out list_price);
                        else
                            list_price = 0;
                        departureamt = 0;
                    }

                    // In line mode a zero price still computes a total here, since the test is
                    // pris >= 0, while a negative price skips the block. Avance mode needs a
                    // nonzero quantity and markup.
                    if ((antal != 0) && (pris >= 0) && (_approach == cal_line_approach.line) || (antal != 0.00) && (departure != 0.00) && (_approach == cal_line_approach.avance))
                    {
                        double ny_kostpris = 0;
                        string _cal_avance_from = "";

                        // The markup base follows Parameters.sales_settings.cal_avance_from. An
                        // unknown value leaves ny_kostpris at 0 and falls into the zero-base
                        // branch.
                        if (Parameters.sales_settings.cal_avance_from == "cost_price")
                        {
                            _cal_avance_from = "Kostpris";
                            ny_kostpris = cost_price;
                        }
                        else if (Parameters.sales_settings.cal_avance_from == "list_price")
                        {
                            _cal_avance_from = "Listepris";
                            ny_kostpris = list_price;
                        }

                        double nypris = 0;
                        double ny_departure = 0;
                        if (ny_kostpris != 0.0)
                        {
                            // Example: base 100.00 with markup 12.5 gives round(100.00 * 1.125) =
                            // 112.50 as the price, while a price of 150.00 on that base gives (1.5
                            // - 1) * 100 = 50 as the markup.
                            nypris = Math.Round(ny_kostpris * (1.00 + (departure / 100.00)), 2, MidpointRounding.AwayFromZero);
                            ny_departure = ((pris / ny_kostpris) - 1.00) * 100.00;

                            if (_approach == cal_line_approach.avance)
                            {
                                // The new price is written to the Pris cell and to pris, so the
                                // total below uses it.
                                this.gridLines.ActiveRow.Cells["Pris"].Value = nypris;
                                pris = nypris;
                            }
                            else if (_approach == cal_line_approach.total)
                            {
                                this.gridLines.ActiveRow.Cells["Avance"].Value = ny_departure;
                            }
                        }
                        else
                        {
                            // No markup can be applied without a base price. The warning appears
                            // only when a markup was asked for, and Avance is set to 0 either way.
                            if ((_approach == cal_line_approach.avance) && (departure != 0.00))
                                MessageBox.Show("Der kan ikke beregnes ny pris ud fra avance hvis " + _cal_avance_from + " er 0,00",
                                    "Landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            this.gridLines.ActiveRow.Cells["Avance"].Value = 0.00M;
                        }

                        /* altid ialt = antal * pris, heraf fratrækkes evt. rabat */
                        double ialt = Math.Round(antal * pris, 2, MidpointRounding.AwayFromZero);
                        // Example: 3 * 66.67 gives 200.01, and a 10 % discount gives departureamt
                        // = round(20.001) = 20.00 and ialt = 180.01. Without a positive discount
                        // the amount stays 0 and ialt is the rounded gross total.
                        departureamt = 0.00;
                        if (rabat > 0.00)
                        {
                            departureamt = Math.Round((ialt / 100.00) * rabat, 2, MidpointRounding.AwayFromZero);
                            ialt = Math.Round(ialt - departureamt, 2, MidpointRounding.AwayFromZero);
                        }

                        // moms_beloeb is the total times the percent over 100 only for code 0 or
                        // 1. It stays 0 for code 2, any higher code, and the cases the condition
                        // excludes. Example: 180.01 * 25 / 100 = 45.0025, stored in Moms as 45.00.
                        double moms_beloeb = 0.00;
                        /* altid beregn moms hvis beløb <> 0 */
                        if ((momspct > 0.00) && (momskode >= 0) && (ialt != 0.00))
                        {
                            #region momskode == 0 || 1
                            if (momskode == 0)
                            {
                                moms_beloeb = ialt * (momspct / 100.00);
                            }
                            else if (momskode == 1)
                            {
                                moms_beloeb = ialt * (momspct / 100.00);
                            }
                            else if (momskode == 2)
                            {
                                moms_beloeb = 0;
                            }
                            #endregion
                        }
                        else
                        {
                            moms_beloeb = 0.00;
                        }

                        // The current Ialt and Moms cell values are read so the computed results
                        // can be compared with them. A failed parse counts as 0.
                        double exist_ialt = 0;
                        double.TryParse(this.gridLines.ActiveRow.Cells["Ialt"].Value.ToString(), out exist_ialt);
                        double exist_moms = 0;
                        double.TryParse(this.gridLines.ActiveRow.Cells["Moms"].Value.ToString(), out exist_moms);

                        // The template's Ialt editor and the Ialt and Moms cells are written only
                        // when the total or the VAT amount differs from what the cells hold;
                        // otherwise they are left as they are.
                        if ((ialt != exist_ialt) || (exist_moms != moms_beloeb))
                        { 
                            tbIalt_line.Value = ialt;
                            this.gridLines.ActiveRow.Cells["Ialt"].Value = ialt;
                            this.gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(moms_beloeb, 2, MidpointRounding.AwayFromZero);
                        }

                        // The boxes show the discount amount, the VAT base (the total after
                        // discount), the VAT percent, the VAT amount and the total including VAT.
                        // Each is formatted by the "#,##0.00" pattern.
                        tbLinjeRabatBelob.Text = string.Format("{0:F2}", departureamt.ToString("#,##0.00"));
                        tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", ialt.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = string.Format("{0:F2}", momspct.ToString("#,##0.00"));
                        tbLinjeMomsBelob.Text = string.Format("{0:F2}", moms_beloeb.ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (ialt + moms_beloeb).ToString("#,##0.00"));
                    }
                }
                #region Finans
                else if (this.gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    // The Finans branch reads its inputs exactly as the Vare branch does: from the
                    // template editors when shown, and from the grid otherwise.
                    if (rowEditTemplateLine.IsShown)
                    {
                        antal = Convert.ToDouble(tbAntal_line.Value);
                        pris = Convert.ToDouble(tbPris_line.Value);
                        rabat = Convert.ToDouble(tbRabatPct_line.Value);
                        momspct = 0;
                        Double.TryParse(this.gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out momspct);
                        momskode = -1;
                        int.TryParse(this.gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out momskode);
                        departure = 0;
                        Double.TryParse(this.gridLines.ActiveRow.Cells["Avance"].Value.ToString(), out departure);
                        if (tblistprice_line.Visible)
                        {
                            if (tblistprice_line.Value != null)
                                list_price = Convert.ToDouble(tblistprice_line.Value);
                            else
                                list_price = 0;
                        }
                        else
                        {
                            if (this.gridLines.ActiveRow.Cells["list_price"] != null)
                                Double.TryParse(this.gridLines.ActiveRow.Cells["list_price"].Value.ToString(), out list_price);
                            else
                                list_price = 0;
                        }
                        departureamt = 0;
                    }
                    else
                    {
                        // On the grid path each failed parse gives 0, and VareMomsKode likewise
                        // ends at 0 rather than -1.
                        antal = 0;
                        Double.TryParse(this.gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out antal);
                        pris = 0;
                        Double.TryParse(this.gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out pris);
                        rabat = 0;
                        Double.TryParse(this.gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out rabat);
                        momspct = 0;
                        Double.TryParse(this.gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out momspct);
                        momskode = -1;
                        int.TryParse(this.gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out momskode);
                        departure = 0;
                        Double.TryParse(this.gridLines.ActiveRow.Cells["Avance"].Value.ToString(), out departure);
                        list_price = 0;
                        if (this.gridLines.ActiveRow.Cells["list_price"].Value != null)
                            Double.TryParse(this.gridLines.ActiveRow.Cells["list_price"].Value.ToString(), out list_price);
                        else
                            list_price = 0;
                        departureamt = 0;
                    }

                    // The entry rule is the same as for Vare lines, including the zero-price case
                    // in line mode.
                    if ((antal != 0) && (pris >= 0) && (_approach == cal_line_approach.line) || (antal != 0.00) && (departure != 0.00) && (_approach == cal_line_approach.avance))
                    {
                        double ny_kostpris = 0;
                        string _cal_avance_from = "";

                        // This branch takes the markup base from sales_settings.cal_avance_from,
                        // where the same two strings select cost price or list price.
                        if (sales_settings.cal_avance_from == "cost_price")
                        {
                            _cal_avance_from = "Kostpris";
                            ny_kostpris = cost_price;
                        }
                        else if (sales_settings.cal_avance_from == "list_price")
                        {
                            _cal_avance_from = "Listepris";
                            ny_kostpris = list_price;
                        }

                        double nypris = 0;
                        double ny_departure = 0;
                        if (ny_kostpris != 0.0)
                        {
                            nypris = Math.Round(ny_kostpris * (1.00 + (departure / 100.00)), 2, MidpointRounding.AwayFromZero);
                            ny_departure = ((pris / ny_kostpris) - 1.00) * 100.00;

                            if (_approach == cal_line_approach.avance)
                            {
                                this.gridLines.ActiveRow.Cells["Pris"].Value = nypris;
                                pris = nypris;
                            }
                            else if (_approach == cal_line_approach.total)
                            {
                                this.gridLines.ActiveRow.Cells["Avance"].Value = ny_departure;
                            }
                        }
                        else
                        {
                            if ((_approach == cal_line_approach.avance) && (departure != 0.00))
                                MessageBox.Show("Der kan ikke beregnes ny pris ud fra avance hvis " + _cal_avance_from + " er 0,00",
                                    "Landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            this.gridLines.ActiveRow.Cells["Avance"].Value = 0.00M;
                        }

                        /* altid ialt = antal * pris, heraf fratrækkes evt. rabat */
                        double ialt = Math.Round(antal * pris, 2, MidpointRounding.AwayFromZero);
                        // The discount is subtracted as a rounded amount from the rounded gross
                        // total, as in the Vare branch.
                        departureamt = 0.00;
                        if (rabat > 0.00)
                        {
                            departureamt = Math.Round((ialt / 100.00) * rabat, 2, MidpointRounding.AwayFromZero);
                            ialt = Math.Round(ialt - departureamt, 2, MidpointRounding.AwayFromZero);
                        }

                        // Same VAT rule as Vare lines: codes 0 and 1 compute the amount, and every
                        // other case keeps 0.
                        double moms_beloeb = 0.00;
                        /* altid beregn moms hvis beløb <> 0 */
                        if ((momspct > 0.00) && (momskode >= 0) && (ialt != 0.00))
                        {
                            #region momskode == 0 || 1
                            if (momskode == 0)
                            {
                                moms_beloeb = ialt * (momspct / 100.00);
                            }
                            else if (momskode == 1)
                            {
                                moms_beloeb = ialt * (momspct / 100.00);
                            }
                            else if (momskode == 2)
                            {
                                moms_beloeb = 0;
                            }
                            #endregion
                        }
                        else
                        {
                            moms_beloeb = 0.00;
                        }

                        double exist_ialt = 0;
                        double.TryParse(this.gridLines.ActiveRow.Cells["Ialt"].Value.ToString(), out exist_ialt);
                        double exist_moms = 0;
                        double.TryParse(this.gridLines.ActiveRow.Cells["Moms"].Value.ToString(), out exist_moms);

                        // As in the Vare branch, a change in Ialt or in the VAT amount triggers
                        // the write.
                        if ((ialt != exist_ialt) || (exist_moms != moms_beloeb))
                        {
                            tbIalt_line.Value = ialt;
                            this.gridLines.ActiveRow.Cells["Ialt"].Value = ialt;
                            this.gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(moms_beloeb, 2, MidpointRounding.AwayFromZero);
                        }

                        // The summary boxes are filled on every pass through the calculation
                        // block, whether or not the cells were rewritten.
                        tbLinjeRabatBelob.Text = string.Format("{0:F2}", departureamt.ToString("#,##0.00"));
                        tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", ialt.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = string.Format("{0:F2}", momspct.ToString("#,##0.00"));
                        tbLinjeMomsBelob.Text = string.Format("{0:F2}", moms_beloeb.ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (ialt + moms_beloeb).ToString("#,##0.00"));
                    }
                }
                #endregion
                else
                {
                    // For other line types nothing is read, so every local still holds its zero
                    // start value and each box shows 0.00.
                    tbLinjeRabatBelob.Text = string.Format("{0:F2}", departureamt.ToString("#,##0.00"));
                    tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", pris.ToString("#,##0.00"));
                    tbLinjeMomsProcent.Text = string.Format("{0:F2}", momspct.ToString("#,##0.00"));
                    tbLinjeMomsBelob.Text = string.Format("{0:F2}", momspct.ToString("#,##0.00"));
                    tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (pris + momspct).ToString("#,##0.00"));
                }
            }
            catch (Exception ex)
            {
                // The exception message is shown with the same caption as the markup warning, and
                // the method then returns without further changes.
                MessageBox.Show(ex.Message, "Landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
