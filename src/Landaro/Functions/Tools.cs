/*
 * Tools turns partly typed date text into a DateTime, computes a percentage deviation, and works
 * out invoice header totals from the lines of an invoice; StyleLayout applies standard colours,
 * fonts and a button draw filter to a control tree. The header totals follow one path: an update
 * method takes the header row that the BindingSource points at, calls a totals method once for the
 * plain columns (suffix "") and, where it applies, once for the "RV" columns, then writes the
 * results back as formatted text. Each totals method sums the line table, derives VAT and the
 * overall discount from the header row's MomsKode, MomsPct and BundRabatPct, and can write the
 * amounts to the database. The plain pass runs before the RV pass, and both read the same header
 * row and discount.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Landaro.Utilities;
using Landaro.DAL;
using System.Data.SqlClient;

namespace Landaro.Functions
{
    /// <summary>
    /// Stateless static helpers; every input comes in as a parameter or from GlobalVar.
    /// </summary>
    public class Tools
    {
        /// <summary>
        /// Returns the parsed value when DateValue already parses. Otherwise it reads the text as
        /// day-month-year split on '-', with '_' marking unfilled positions, and fills each empty
        /// part from FallBackDate. For example, "__-__-2024" with a fallback of 15 March 2023
        /// becomes "15-__-2024", then "15-3-2024", which is parsed again. Parsing depends on the
        /// current culture. DateValue must not be null, because a failed parse goes on to Split.
        /// </summary>
        public static DateTime FillDate(string DateValue, DateTime FallBackDate)
        {
            string _datovaerdi = DateValue;
            DateTime newDate;

            if (!DateTime.TryParse(_datovaerdi, out newDate))
            {
                // Removing '_' leaves only the typed digits, so a part made only of placeholders
                // becomes empty and later parses as 0.
                var dP = _datovaerdi.Split('-');
                string dag = "";
                string mnd = "";
                string aar = "";

                if (dP.Length >= 1)
                { 
                    dag = dP[0].Replace("-","").Replace("_","");
                    if (dP.Length >= 2)
                    {
                        mnd = dP[1].Replace("-", "").Replace("_", "");
                        if (dP.Length >= 3)
                        { 
                            aar = dP[2].Replace("-", "").Replace("_", "");
                        }
                    }                    
                }


                int n;
                // A failed TryParse leaves n at 0, so a missing or non-numeric day counts as
                // empty.
                int.TryParse(dag, out n);


                if (n <= 0)
                {
                    // The day is the first part, so only a "__-" at the very start is its
                    // placeholder; the month placeholder also contains "__-".
                    if (_datovaerdi.StartsWith("__-"))
                        _datovaerdi = FallBackDate.Day.ToString() + _datovaerdi.Substring(2);
                }

                int m;
                int.TryParse(mnd, out m);

                if (m <= 0)
                {
                    // Only a month part of exactly two underscores matches. A half-typed month
                    // such as "1_" gives m = 1, so nothing is replaced and the last parse decides.
                    _datovaerdi = _datovaerdi.Replace("-__-", "-" + FallBackDate.Month.ToString() + "-");
                }

                int a;
                int.TryParse(aar, out a);

                if (a <= 0)
                {
                    // Only a year of four underscores is replaced; "15-3-____" with fallback year
                    // 2023 becomes "15-3-2023".
                    _datovaerdi = _datovaerdi.Replace("-____", "-" + FallBackDate.Year.ToString());
                }
                else
                {
                    // A year typed as two digits after two placeholders, "-__24", is widened to
                    // "-2024". Digits typed before the placeholders ("24__") do not match this
                    // pattern.
                    if (aar.Length == 2)
                        _datovaerdi = _datovaerdi.Replace("-__" + aar, "-20" + aar);
                }
                // Any text that still does not parse after filling gives FallBackDate in full.
                if (!DateTime.TryParse(_datovaerdi, out newDate))
                    newDate = FallBackDate;

            }

            return newDate;
        }

        /// <summary>
        /// Returns amount_db as a percentage of sales_price. For example, 50 against 200 gives 25.
        /// A negative price is negated, so 50 against -200 also gives 25, and the sign follows
        /// amount_db. A zero price gives 0 when the amount is also zero and -100 otherwise, so
        /// division by zero cannot occur.
        /// </summary>
        public static decimal calc_Afvigelse(decimal amount_db, decimal sales_price)
        {
            decimal _afvigelse = 0.00M;

            try
            {
                if(sales_price == 0 && amount_db == 0)
                { 
                    _afvigelse = 0.00M;
                }
                else if (sales_price == 0 && amount_db != 0)
                {
                    _afvigelse = -100.00M;
                }
                else if (sales_price > 0)
                {
                    _afvigelse = (amount_db / sales_price) * 100;
                }
                else if (sales_price < 0)
                {
                    _afvigelse = -1 * ((amount_db / sales_price) * 100);
                }

            }
            catch
            {
                // Reached on a decimal overflow, such as a huge amount over a tiny price, and
                // returns 0 instead of throwing.
                _afvigelse = 0.00M;
            }

            return _afvigelse;
        }

        /// <summary>
        /// Recalculates the current FAKHVD_TMP header twice, once from the plain line columns and
        /// once from the RV columns, and stores both sets as text in the header row. The tb strings
        /// and _ialtVal come from the plain pass, and _ialtRV comes from the RV pass.
        /// bs_heads.Current must be a DataRowView whose row is in FAKHVD_TMP; otherwise IndexOf
        /// gives -1 and the row lookup throws.
        /// </summary>
        public static void Upd_head_data(bool update_DB_VAL, bool update_DB_RV, out decimal _ialtVal, out decimal _ialtRV, BindingSource bs_heads, ref DataSet ds_annex, DataSet ds_lines, decimal overall_discount, out string tbSubtotal, out string tbRabatblb, out string tbTotal, out string tbMomspligtigt, out string tbMoms, out string tbAfgiftPrFaktura, SqlDataAdapter da)
        {
            DataRow dr = ((System.Data.DataRowView)bs_heads.Current).Row;
            int index = ds_annex.Tables["FAKHVD_TMP"].Rows.IndexOf(dr);
            int _FakHvdId = 0;
            // An id that does not parse stays 0, and that 0 is the id passed on for any database
            // update.
            int.TryParse(ds_annex.Tables["FAKHVD_TMP"].Rows[index]["id"].ToString(), out _FakHvdId);

            decimal subtotal = 0.00M;
            decimal moms = 0.00M;
            decimal rabatblb = 0.00M;
            decimal momspligtigt = 0.00M;
            decimal total = 0.00M;
            decimal excise_tax_hvd = 0.00M;

            // Tables are passed in, so CalcTotals reloads nothing, and overall_discount is used as
            // given rather than read from the row.
            CalcTotals(ds_annex.Tables["FAKHVD_TMP"], ds_lines.Tables["FAKLIN_TMP"], index, _FakHvdId, update_DB_VAL, out subtotal, out momspligtigt, out moms, out rabatblb, out total, out excise_tax_hvd, "",overall_discount, da);

            // The argument is already text from ToString("#,##0.00"), so F2 does not apply to it.
            // The column receives grouped two-decimal text in the current culture, for example
            // 1234.5 becomes "1,234.50" under en-US.
            ds_annex.Tables["FAKHVD_TMP"].Rows[index]["Subtotal"] = string.Format("{0:F2}", subtotal.ToString("#,##0.00"));
            ds_annex.Tables["FAKHVD_TMP"].Rows[index]["Ialt"] = string.Format("{0:F2}", total.ToString("#,##0.00"));
            ds_annex.Tables["FAKHVD_TMP"].Rows[index]["Momspligtigt"] = string.Format("{0:F2}", momspligtigt.ToString("#,##0.00"));
            ds_annex.Tables["FAKHVD_TMP"].Rows[index]["Moms"] = string.Format("{0:F2}", moms.ToString("#,##0.00"));
            ds_annex.Tables["FAKHVD_TMP"].Rows[index]["excise_tax_hvd"] = string.Format("{0:F2}", excise_tax_hvd.ToString("#,##0.00"));
            ds_annex.Tables["FAKHVD_TMP"].Rows[index]["BundRabatPct"] = string.Format("{0:F2}", overall_discount.ToString("#,##0.00"));

            _ialtVal = total;
            tbSubtotal = string.Format("{0:F2}", subtotal.ToString("#,##0.00"));
            tbRabatblb = string.Format("{0:F2}", rabatblb.ToString("#,##0.00"));
            tbTotal = string.Format("{0:F2}", total.ToString("#,##0.00"));
            tbMomspligtigt = string.Format("{0:F2}", momspligtigt.ToString("#,##0.00"));
            tbMoms = string.Format("{0:F2}", moms.ToString("#,##0.00"));
            tbAfgiftPrFaktura = string.Format("{0:F2}", excise_tax_hvd.ToString("#,##0.00"));

            subtotal = 0.00M;
            moms = 0.00M;
            rabatblb = 0.00M;
            momspligtigt = 0.00M;
            total = 0.00M;
            excise_tax_hvd = 0.00M;

            // The RV pass sums IaltRV and AfgiftPrLineRV but reuses the plain header's MomsKode,
            // MomsPct and discount. update_DB_RV alone decides whether the RV amounts are written.
            CalcTotals(ds_annex.Tables["FAKHVD_TMP"], ds_lines.Tables["FAKLIN_TMP"], index, _FakHvdId, update_DB_RV, out subtotal, out momspligtigt, out moms, out rabatblb, out total, out excise_tax_hvd, "RV", overall_discount, da);

            ds_annex.Tables["FAKHVD_TMP"].Rows[index]["SubtotalRV"] = string.Format("{0:F2}", subtotal.ToString("#,##0.00"));
            ds_annex.Tables["FAKHVD_TMP"].Rows[index]["IaltRV"] = string.Format("{0:F2}", total.ToString("#,##0.00"));
            ds_annex.Tables["FAKHVD_TMP"].Rows[index]["MomspligtigtRV"] = string.Format("{0:F2}", momspligtigt.ToString("#,##0.00"));
            ds_annex.Tables["FAKHVD_TMP"].Rows[index]["MomsRV"] = string.Format("{0:F2}", moms.ToString("#,##0.00"));
            ds_annex.Tables["FAKHVD_TMP"].Rows[index]["excise_tax_hvd_RV"] = string.Format("{0:F2}", excise_tax_hvd.ToString("#,##0.00"));
            ds_annex.Tables["FAKHVD_TMP"].Rows[index]["BundRabatPct"] = string.Format("{0:F2}", overall_discount.ToString("#,##0.00"));

            _ialtRV = total;
        }

        /// <summary>
        /// Totals for one header. The line sums cover lines with LinieType&lt;&gt;0, and _sumField
        /// chooses the column suffix. The VAT base is the sum over VAT-carrying lines plus all
        /// excise tax. The discount is a percentage of the subtotal and is taken off the VAT base.
        /// The returned Total is subtotal minus discount plus excise plus VAT, while subtotal
        /// itself stays undiscounted. rabatbeløb and excise_tax are returned but not written to the
        /// database.
        /// </summary>
        public static void CalcTotals(DataTable dt_hvd, DataTable dt_lin, int indexHvd, int hvdId, bool updateDB, out decimal subtotal, out decimal momspligtigt, out decimal moms, out decimal rabatbeløb, out decimal Total, out decimal excise_tax, string _sumField, decimal overall_discount, SqlDataAdapter da)
        {
            // With an adapter and a missing table, both tables are reloaded by hvdId, row 0 is
            // used, and the stored BundRabatPct replaces the overall_discount argument.
            if(da != null && (dt_hvd == null || dt_lin == null))
            {
                dt_hvd = DAL.db_salgsbilag_func.get_all_fakhvd_tmp_by_id(hvdId, da);
                dt_lin = DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(hvdId, da);

                indexHvd = 0;
                decimal.TryParse(dt_hvd.Rows[indexHvd]["BundRabatPct"].ToString(), out overall_discount);
            }
            decimal cFakturaBeloeb = 0.00M;
            subtotal = 0.00M;
            moms = 0.00M;
            Total = 0.00M;
            momspligtigt = 0.00M;
            rabatbeløb = 0.00M;
            excise_tax = 0.00M;
            int cMomsKode = 0;
            // MomsKode and MomsPct that fail to parse become 0, which leads to no VAT.
            int.TryParse(dt_hvd.Rows[indexHvd]["MomsKode"].ToString(), out cMomsKode);
            decimal cMomsPct = 0.00M;
            decimal.TryParse(dt_hvd.Rows[indexHvd]["MomsPct"].ToString(), out cMomsPct);
            try
            {

                // Compute over no matching rows gives DBNull, whose empty text fails TryParse and
                // yields 0. If a column is missing, the exception is swallowed; sums parsed before
                // it are kept, and the rest stay 0.
                decimal.TryParse(dt_lin.Compute("Sum(Ialt" + _sumField + ")", "LinieType<>0").ToString(), out subtotal);
                decimal.TryParse(dt_lin.Compute("Sum(AfgiftPrLine" + _sumField + ")", "LinieType<>0").ToString(), out excise_tax);
                decimal.TryParse(dt_lin.Compute("Sum(Ialt" + _sumField + ")", "Moms<>0 AND LinieType<>0").ToString(), out momspligtigt);
            }
            catch
            { }

            if (cMomsPct > 0)
            {
                if (cMomsKode == 1)
                {
                    // Excise tax is summed over every counted line, not only VAT-carrying ones,
                    // and is added to the base before VAT. For example, a base of 1000, excise of
                    // 50 and 25% give 1050 and VAT of 262.50.
                    momspligtigt = momspligtigt + excise_tax;
                    moms = Math.Round(((momspligtigt * cMomsPct) / 100M), 2, MidpointRounding.AwayFromZero);
                }
                else if (cMomsKode == 2)
                {
                    momspligtigt = momspligtigt + excise_tax;
                    moms = Math.Round(((momspligtigt * cMomsPct) / 100M), 2, MidpointRounding.AwayFromZero);
                }
                else if (cMomsKode == 0)
                {
                    // A code other than 0, 1 or 2 also leaves VAT at 0, and its base gets no
                    // excise added.
                    moms = 0.00M;
                }
            }
            else
            {
                moms = 0.00M;
            }

            Total = subtotal + excise_tax + moms;

            if (overall_discount > 0 && subtotal != 0M)
            {
                rabatbeløb = 0.00M;

                // The discount rounds half away from zero; a subtotal of 1000 at 10% gives 100.
                rabatbeløb = Math.Round(((subtotal / 100) * overall_discount), 2, MidpointRounding.AwayFromZero);

                // The VAT is recomputed only when some lines carry VAT and the invoice's VAT code
                // is not 0 (Ingen). In that case the discount
                // is taken off the line part of the base, and the excise tax is left in full.
                if (momspligtigt != 0M && cMomsKode != 0)
                {
                    // The excise is removed, the discount is subtracted from the line part only,
                    // and the excise is added back. Continuing the example: 1050 → 1000 → 900 →
                    // 950, VAT 237.50, and Total = 900 + 50 + 237.50 = 1187.50. The whole-invoice
                    // discount is subtracted even when only some lines carry VAT.
                    momspligtigt = momspligtigt - excise_tax;
                    decimal tempMomsligtigt = momspligtigt - rabatbeløb;
                    momspligtigt = tempMomsligtigt + excise_tax;
                    moms = Math.Round(((momspligtigt * cMomsPct) / 100M), 2, MidpointRounding.AwayFromZero);
                }
                
                cFakturaBeloeb = subtotal - rabatbeløb;

                Total = cFakturaBeloeb + excise_tax + moms;
            }
            else
            {
                cFakturaBeloeb = subtotal;
                Total = subtotal + excise_tax + moms;
            }

            // The suffix chooses the database routine, and dt_hvd.TableName tells it which table
            // to update; any other suffix writes nothing.
            if (updateDB && _sumField == "")
            {
                DAL.DBBilagFunc.Update_HVD_amounts(dt_hvd.TableName, subtotal, momspligtigt, moms, Total, hvdId);
            }
            else if (updateDB && _sumField == "RV")
            {
                DAL.DBBilagFunc.Update_HVD_amounts_RV(dt_hvd.TableName, subtotal, momspligtigt, moms, Total, hvdId);
            }
        }

        /// <summary>
        /// Same job as Upd_head_data, but the header and line tables are the first table of each
        /// DataSet, and the RV pass depends on the invoice's currency. Database writes go through
        /// cn. Only a FAKHVD_TMP header gets RV columns. Its tb strings always come from the plain
        /// pass.
        /// </summary>
        public static void upd_head_data_WOC(bool update_DB_VAL, bool update_DB_RV, out decimal _ialtVal, out decimal _ialtRV, BindingSource bs_heads, ref DataSet ds_annex, DataSet ds_lines, decimal overall_discount, out string tbSubtotal, out string tbRabatblb, out string tbTotal, out string tbMomspligtigt, out string tbMoms, out string tbAfgiftPrFaktura, SqlDataAdapter da, SqlConnection cn)
        {
            string HvdTable = "";
            string LinTable = "";

            HvdTable = ds_annex.Tables[0].TableName;
            LinTable = ds_lines.Tables[0].TableName;
            
            DataRow dr = ((System.Data.DataRowView)bs_heads.Current).Row;
            int index = ds_annex.Tables[HvdTable].Rows.IndexOf(dr);
            int _FakHvdId = 0;
            // As above, an unparsable id becomes 0 and is the id used for any database update.
            int.TryParse(ds_annex.Tables[HvdTable].Rows[index]["id"].ToString(), out _FakHvdId);

            string hVd_valuta = GlobalVar.ActiveStdValuta;
            
            // An empty Valuta, which includes a DBNull value, falls back to the standard currency
            // on the next line.
            hVd_valuta = ds_annex.Tables[HvdTable].Rows[index]["Valuta"].ToString();

            if (hVd_valuta == "") 
                hVd_valuta = GlobalVar.ActiveStdValuta;

            decimal subtotal = 0.00M;
            decimal moms = 0.00M;
            decimal rabatblb = 0.00M;
            decimal momspligtigt = 0.00M;
            decimal total = 0.00M;
            decimal excise_tax_hvd = 0.00M;

            // The plain pass writes to the database only when update_DB_VAL is set.
            calc_totals_WOC(ds_annex.Tables[HvdTable], ds_lines.Tables[LinTable], index, _FakHvdId, update_DB_VAL, out subtotal, out momspligtigt, out moms, out rabatblb, out total, out excise_tax_hvd, "",overall_discount, da, cn);

            ds_annex.Tables[HvdTable].Rows[index]["Subtotal"] = string.Format("{0:F2}", subtotal.ToString("#,##0.00"));
            ds_annex.Tables[HvdTable].Rows[index]["Ialt"] = string.Format("{0:F2}", total.ToString("#,##0.00"));
            ds_annex.Tables[HvdTable].Rows[index]["Momspligtigt"] = string.Format("{0:F2}", momspligtigt.ToString("#,##0.00"));
            ds_annex.Tables[HvdTable].Rows[index]["Moms"] = string.Format("{0:F2}", moms.ToString("#,##0.00"));
            ds_annex.Tables[HvdTable].Rows[index]["excise_tax_hvd"] = string.Format("{0:F2}", excise_tax_hvd.ToString("#,##0.00"));
            ds_annex.Tables[HvdTable].Rows[index]["BundRabatPct"] = string.Format("{0:F2}", overall_discount.ToString("#,##0.00"));

            _ialtVal = total;

            // In the standard currency the RV amounts equal the plain ones, so they are copied
            // without a second calculation, and update_DB_RV is not used in this case.
            if (HvdTable == "FAKHVD_TMP" && hVd_valuta == GlobalVar.ActiveStdValuta)
            {
                ds_annex.Tables[HvdTable].Rows[index]["SubtotalRV"] = string.Format("{0:F2}", subtotal.ToString("#,##0.00"));
                ds_annex.Tables[HvdTable].Rows[index]["IaltRV"] = string.Format("{0:F2}", total.ToString("#,##0.00"));
                ds_annex.Tables[HvdTable].Rows[index]["MomspligtigtRV"] = string.Format("{0:F2}", momspligtigt.ToString("#,##0.00"));
                ds_annex.Tables[HvdTable].Rows[index]["MomsRV"] = string.Format("{0:F2}", moms.ToString("#,##0.00"));
                ds_annex.Tables[HvdTable].Rows[index]["excise_tax_hvd_RV"] = string.Format("{0:F2}", excise_tax_hvd.ToString("#,##0.00"));

                _ialtRV = total;
            }
            _ialtVal = total;

            tbSubtotal = string.Format("{0:F2}", subtotal.ToString("#,##0.00"));
            tbRabatblb = string.Format("{0:F2}", rabatblb.ToString("#,##0.00"));
            tbTotal = string.Format("{0:F2}", total.ToString("#,##0.00"));
            tbMomspligtigt = string.Format("{0:F2}", momspligtigt.ToString("#,##0.00"));
            tbMoms = string.Format("{0:F2}", moms.ToString("#,##0.00"));
            tbAfgiftPrFaktura = string.Format("{0:F2}", excise_tax_hvd.ToString("#,##0.00"));

            // Only a FAKHVD_TMP header in a foreign currency gets a separate RV pass over the RV
            // line columns, controlled by update_DB_RV. Otherwise _ialtRV is the plain total for
            // FAKHVD_TMP and 0 for any other table, whose RV columns are left untouched.
            if (HvdTable == "FAKHVD_TMP" && hVd_valuta != GlobalVar.ActiveStdValuta)
            {
                subtotal = 0.00M;
                moms = 0.00M;
                rabatblb = 0.00M;
                momspligtigt = 0.00M;
                total = 0.00M;
                excise_tax_hvd = 0.00M;

                calc_totals_WOC(ds_annex.Tables[HvdTable], ds_lines.Tables[LinTable], index, _FakHvdId, update_DB_RV, out subtotal, out momspligtigt, out moms, out rabatblb, out total, out excise_tax_hvd, "RV", overall_discount, da, cn);

                ds_annex.Tables[HvdTable].Rows[index]["SubtotalRV"] = string.Format("{0:F2}", subtotal.ToString("#,##0.00"));
                ds_annex.Tables[HvdTable].Rows[index]["IaltRV"] = string.Format("{0:F2}", total.ToString("#,##0.00"));
                ds_annex.Tables[HvdTable].Rows[index]["MomspligtigtRV"] = string.Format("{0:F2}", momspligtigt.ToString("#,##0.00"));
                ds_annex.Tables[HvdTable].Rows[index]["MomsRV"] = string.Format("{0:F2}", moms.ToString("#,##0.00"));
                ds_annex.Tables[HvdTable].Rows[index]["excise_tax_hvd_RV"] = string.Format("{0:F2}", excise_tax_hvd.ToString("#,##0.00"));

                _ialtRV = total;
            }
            else _ialtRV = (HvdTable == "FAKHVD_TMP") ? total : 0.00M;

        }

        /// <summary>
        /// Follows the same summing, VAT, discount and total steps as CalcTotals. The difference is
        /// that database updates go through the routines that take cn, while any reload of missing
        /// tables still uses da. The output is named total.
        /// </summary>
        public static void calc_totals_WOC(DataTable dt_hvd, DataTable dt_lin, int indexHvd, int hvdId, bool updateDB, out decimal subtotal, out decimal momspligtigt, out decimal moms, out decimal rabatbeløb, out decimal total, out decimal excise_tax, string _sumField, decimal overall_discount, SqlDataAdapter da, SqlConnection cn)
        {
            if (da != null && (dt_hvd == null || dt_lin == null))
            {
                dt_hvd = DAL.db_salgsbilag_func.get_all_fakhvd_tmp_by_id(hvdId, da);
                dt_lin = DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(hvdId, da);

                indexHvd = 0;

                // A reloaded header's stored discount replaces the argument, as in CalcTotals.
                decimal.TryParse(dt_hvd.Rows[indexHvd]["BundRabatPct"].ToString(), out overall_discount);
            }

            decimal cFakturaBeloeb = 0.00M;

            subtotal = 0.00M;
            moms = 0.00M;
            total = 0.00M;
            momspligtigt = 0.00M;
            rabatbeløb = 0.00M;
            excise_tax = 0.00M;

            int cMomsKode = 0;
            int.TryParse(dt_hvd.Rows[indexHvd]["MomsKode"].ToString(), out cMomsKode);

            decimal cMomsPct = 0.00M;
            decimal.TryParse(dt_hvd.Rows[indexHvd]["MomsPct"].ToString(), out cMomsPct);

            try
            {
                // Empty or failed sums become 0, as described for CalcTotals.
                decimal.TryParse(dt_lin.Compute("Sum(Ialt" + _sumField + ")", "LinieType<>0").ToString(), out subtotal);
                decimal.TryParse(dt_lin.Compute("Sum(AfgiftPrLine" + _sumField + ")", "LinieType<>0").ToString(), out excise_tax);
                decimal.TryParse(dt_lin.Compute("Sum(Ialt" + _sumField + ")", "Moms<>0 AND LinieType<>0").ToString(), out momspligtigt);
            }
            catch
            { }

            if (cMomsPct > 0)
            {
                if (cMomsKode == 1)
                {
                    momspligtigt = momspligtigt + excise_tax;
                    moms = Math.Round(((momspligtigt * cMomsPct) / 100M), 2, MidpointRounding.AwayFromZero);
                }
                else if (cMomsKode == 2)
                {
                    momspligtigt = momspligtigt + excise_tax;
                    moms = Math.Round(((momspligtigt * cMomsPct) / 100M), 2, MidpointRounding.AwayFromZero);
                }
                else if (cMomsKode == 0)
                {
                    moms = 0.00M;
                }
            }
            else
            {
                moms = 0.00M;
            }

            total = subtotal + excise_tax + moms;

            if (overall_discount > 0 && subtotal != 0M)
            {
                rabatbeløb = 0.00M;

                rabatbeløb = Math.Round(((subtotal / 100) * overall_discount), 2, MidpointRounding.AwayFromZero);

                // The discount comes off the line part of the VAT base only when VAT lines exist
                // and MomsKode is not 0; the excise is kept in full.
                if (momspligtigt != 0M && cMomsKode != 0)
                {
                    momspligtigt = momspligtigt - excise_tax;
                    decimal tempMomsligtigt = momspligtigt - rabatbeløb;
                    momspligtigt = tempMomsligtigt + excise_tax;
                    moms = Math.Round(((momspligtigt * cMomsPct) / 100M), 2, MidpointRounding.AwayFromZero);
                }

                cFakturaBeloeb = subtotal - rabatbeløb;

                total = cFakturaBeloeb + excise_tax + moms;
            }
            else
            {
                cFakturaBeloeb = subtotal;
                total = subtotal + excise_tax + moms;
            }

            if (updateDB && _sumField == "")
            {
                // The plain amounts are written through cn, and the table name comes from dt_hvd.
                DBBilagFunc.Update_HVD_amounts_WOC(dt_hvd.TableName, subtotal, momspligtigt, moms, total, hvdId, cn);
            }
            else if (updateDB && _sumField == "RV")
            {
                DBBilagFunc.Update_HVD_amounts_RV_WOC(dt_hvd.TableName, subtotal, momspligtigt, moms, total, hvdId, cn);
            }
        }

        /// <summary>
        /// Its steps and results match calc_totals_WOC step for step, with the output named Total;
        /// the update methods shown call calc_totals_WOC.
        /// </summary>
        public static void CalcTotals_WOC(DataTable dt_hvd, DataTable dt_lin, int indexHvd, int hvdId, bool updateDB, out decimal subtotal, out decimal momspligtigt, out decimal moms, out decimal rabatbeløb, out decimal Total, out decimal excise_tax, string _sumField, decimal overall_discount, SqlDataAdapter da, SqlConnection cn)
        {
            if (da != null && (dt_hvd == null || dt_lin == null))
            {
                dt_hvd = DAL.db_salgsbilag_func.get_all_fakhvd_tmp_by_id(hvdId, da);
                dt_lin = DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(hvdId, da);

                indexHvd = 0;

                // As in the other totals methods, a reload takes the discount from the stored
                // header.
                decimal.TryParse(dt_hvd.Rows[indexHvd]["BundRabatPct"].ToString(), out overall_discount);
            }
            decimal cFakturaBeloeb = 0.00M;
            subtotal = 0.00M;
            moms = 0.00M;
            Total = 0.00M;
            momspligtigt = 0.00M;
            rabatbeløb = 0.00M;
            excise_tax = 0.00M;
            int cMomsKode = 0;
            int.TryParse(dt_hvd.Rows[indexHvd]["MomsKode"].ToString(), out cMomsKode);
            decimal cMomsPct = 0.00M;
            decimal.TryParse(dt_hvd.Rows[indexHvd]["MomsPct"].ToString(), out cMomsPct);

            try
            {
                decimal.TryParse(dt_lin.Compute("Sum(Ialt" + _sumField + ")", "LinieType<>0").ToString(), out subtotal);
                decimal.TryParse(dt_lin.Compute("Sum(AfgiftPrLine" + _sumField + ")", "LinieType<>0").ToString(), out excise_tax);
                decimal.TryParse(dt_lin.Compute("Sum(Ialt" + _sumField + ")", "Moms<>0 AND LinieType<>0").ToString(), out momspligtigt);
            }
            catch
            { }

            if (cMomsPct > 0)
            {
                if (cMomsKode == 1)
                {
                    momspligtigt = momspligtigt + excise_tax;
                    moms = Math.Round(((momspligtigt * cMomsPct) / 100M), 2, MidpointRounding.AwayFromZero);
                }
                else if (cMomsKode == 2)
                {
                    momspligtigt = momspligtigt + excise_tax;
                    moms = Math.Round(((momspligtigt * cMomsPct) / 100M), 2, MidpointRounding.AwayFromZero);
                }
                else if (cMomsKode == 0)
                {
                    moms = 0.00M;
                }
            }
            else
            {
                moms = 0.00M;
            }

            Total = subtotal + excise_tax + moms;

            if (overall_discount > 0 && subtotal != 0M)
            {
                rabatbeløb = 0.00M;

                rabatbeløb = Math.Round(((subtotal / 100) * overall_discount), 2, MidpointRounding.AwayFromZero);

                if (momspligtigt != 0M && cMomsKode != 0)
                {
                    momspligtigt = momspligtigt - excise_tax;
                    decimal tempMomsligtigt = momspligtigt - rabatbeløb;
                    momspligtigt = tempMomsligtigt + excise_tax;
                    moms = Math.Round(((momspligtigt * cMomsPct) / 100M), 2, MidpointRounding.AwayFromZero);
                }

                cFakturaBeloeb = subtotal - rabatbeløb;

                Total = cFakturaBeloeb + excise_tax + moms;
            }
            else
            {
                cFakturaBeloeb = subtotal;
                Total = subtotal + excise_tax + moms;
            }
            
            // updateDB together with the suffix chooses which connection-based update runs.
            if (updateDB && _sumField == "")
            {
                DBBilagFunc.Update_HVD_amounts_WOC(dt_hvd.TableName, subtotal, momspligtigt, moms, Total, hvdId, cn);
            }
            else if (updateDB && _sumField == "RV")
            {
                DBBilagFunc.Update_HVD_amounts_RV_WOC(dt_hvd.TableName, subtotal, momspligtigt, moms, Total, hvdId, cn);
            }
        }
    }

    /// <summary>
    /// This class applies the standard colours, fonts and button drawing to controls.
    /// </summary>
    public class StyleLayout
    {

        /// <summary>
        ///  This function, initializes the controls layout. And takes the control list as parameter
        /// </summary>
        /// <param name="ctrls">ControlCollections</param>
        public static void InitializeControlsLayout(System.Windows.Forms.Control.ControlCollection ctrls)
        {
            // Passes an empty exception list with font change on, so every control gets the
            // standard font at size 9.
            InitializeControlsLayout(ctrls, new System.Collections.Generic.List<System.Windows.Forms.Control>(),true);
        }

        /// <summary>
        /// Uses the method from InitializeControlLayout, and takes ChangeFontSize as parameterss
        /// </summary>
        /// <param name="ctrls">ControlCollections</param>
        /// <param name="ChangeFontSize">true if the font size should be set to the standard size.</param>
        public static void InitializeControlsLayout(System.Windows.Forms.Control.ControlCollection ctrls, bool ChangeFontSize)
        {
            // Passes an empty exception list, so ChangeFontSize alone decides the size.
            InitializeControlsLayout(ctrls, new System.Collections.Generic.List<System.Windows.Forms.Control>(), ChangeFontSize);
        }

        /// <summary>
        /// Initializes the controls layout and take parameters, ControlCollections(ctrls), the controls whose font size is kept, and wether font size should change.
        /// </summary>
        /// <param name="ctrls">ControlCollections</param>
        /// <param name="ExceptCrtlList">Controls that keep their font size.</param>
        /// <param name="ChangeFontSize">true if the font size should be set to the standard size.</param>
        public static void InitializeControlsLayout(System.Windows.Forms.Control.ControlCollection ctrls, System.Collections.Generic.List<Control> ExceptCrtlList, bool ChangeFontSize)
        {
            // Depth first: each control's children are styled before the control itself.
            foreach (System.Windows.Forms.Control c in ctrls)
            {
                int iWidth = 10000;
                if (c.Controls != null)
                    InitializeControlsLayout(c.Controls, ExceptCrtlList, ChangeFontSize);

                // Only exact types match, so a subclass such as FlowLayoutPanel, which derives
                // from Panel, keeps its own background.
                if (c.GetType() == typeof(System.Windows.Forms.TableLayoutPanel) || c.GetType() == typeof(System.Windows.Forms.Label) || c.GetType() == typeof(System.Windows.Forms.LinkLabel) || c.GetType() == typeof(System.Windows.Forms.Panel))
                    c.BackColor = Landaro.Utilities.GlobalVar.DefaultBackgroundColor;
                if (c.GetType() == typeof(Infragistics.Win.Misc.UltraButton))
                {
                    Infragistics.Win.Misc.UltraButton _btn = (Infragistics.Win.Misc.UltraButton)c;
                    // The pen has alpha 0, so it is a fully transparent white.
                    _btn.DrawFilter = new ActivationObjectDrawFilter(new System.Drawing.Pen(System.Drawing.Color.FromArgb(0, 255, 255, 255)), 1, 1, -3, -3);

                }
                // Each control gets a new Font in GlobalVar.FontName with regular style. Controls
                // in the exception list, or all controls when ChangeFontSize is false, keep their
                // size but still change font family and lose any bold or italic style.
                if (!ExceptCrtlList.Contains(c) & ChangeFontSize)
                    c.Font = new System.Drawing.Font(Landaro.Utilities.GlobalVar.FontName, 9);
                else
                    c.Font = new System.Drawing.Font(Landaro.Utilities.GlobalVar.FontName, c.Font.Size);

            }

        }
    
    }

}
