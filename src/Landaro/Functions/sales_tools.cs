/*
 * Computes invoice header totals from invoice lines: it sums line amounts, adds excise, derives
 * VAT from the header's VAT code and rate, applies an overall discount percentage and can write
 * the results to the database through DBBilagFunc. Upd_head_data and upd_head_data_WOC take the
 * header row selected in a BindingSource. They call a totals routine once for the base amount
 * columns and once for the columns suffixed RV. They then store the results as formatted text in
 * the header row and hand them back as out strings and decimals. The _WOC variants work on the
 * first table of each DataSet, pass a SqlConnection to the database update, and run a separate RV
 * pass only for a FAKHVD_TMP header whose currency differs from GlobalVar.ActiveStdValuta. calc_DG
 * and calc_Afvigelse express one amount as a percentage of a sales price.
 */
#region using directives

using System;
using System.Data;

using Landaro.DAL;
using Landaro.Utilities;

using System.Windows.Forms;

#endregion

namespace Landaro.Functions
{
    /// <summary>
    /// Summary description for sales_tools.
    /// </summary>
    public class sales_tools
    {
        /// <summary>
        /// All members are static; this constructor sets no state.
        /// </summary>
        public sales_tools()
        {
        }

        #region calc_DG
        /// <summary>
        /// Returns amount_db as a percentage of sales_price, e.g. 25 and 100 give 25. A zero price
        /// gives -100 when the amount is nonzero and 0 when both are zero. For a negative price the
        /// quotient's sign is flipped, so the result equals amount_db / |sales_price| * 100: 25 and
        /// -100 give 25.
        /// </summary>
        public static decimal calc_DG(decimal amount_db, decimal sales_price)
        {
            decimal _dg = 0;
            _dg = 0.00M;
            try
            {
                // The zero-price cases are tested first so the divisions below never divide by
                // zero.
                if (sales_price == 0 && amount_db == 0)
                    _dg = 0.00M;

                else if (sales_price == 0 && amount_db != 0)
                    _dg = -100;

                else if (sales_price > 0)
                    _dg = ((amount_db / sales_price) * 100);

                else if (sales_price < 0)
                    _dg = (-1.00M) * ((amount_db / sales_price) * 100);

            }
            catch
            {
                // An exception from the arithmetic, such as a decimal overflow for a tiny price,
                // ends here and the method returns 0 instead of throwing.
                _dg = 0.00M;
            }

            return _dg;
        }
        #endregion

        #region calc_Afvigelse
        /// <summary>
        /// Runs the same branches as calc_DG and returns the same value for every input: amount_db
        /// / |sales_price| * 100, -100 for a zero price with a nonzero amount, and 0 when both are
        /// zero or the arithmetic throws.
        /// </summary>
        public static decimal calc_Afvigelse(decimal amount_db, decimal sales_price)
        {
            decimal _dg = 0;
            _dg = 0.00M;

            try
            {
                if (sales_price == 0 && amount_db == 0)
                    _dg = 0.00M;

                else if (sales_price == 0 && amount_db != 0)
                    _dg = -100;

                else if (sales_price > 0)
                    _dg = ((amount_db / sales_price) * 100);

                else if (sales_price < 0)
                    _dg = (-1.00M) * ((amount_db / sales_price) * 100);

            }
            catch
            {
                _dg = 0.00M;
            }
            return _dg;
        }
        #endregion

        /// <summary>
        /// Recalculates the header selected in bs_heads, which must be a row of ds_annex's
        /// FAKHVD_TMP table; otherwise IndexOf returns -1 and the row lookup throws. CalcTotals
        /// runs twice on the same header and lines, first on the base columns and then on the RV
        /// columns, each with its own database flag. Both result sets go back into the header row;
        /// the base totals are also returned as text, and _ialtVal and _ialtRV receive the two
        /// grand totals.
        /// </summary>
        public static void Upd_head_data(bool update_DB_VAL, bool update_DB_RV, out decimal _ialtVal, out decimal _ialtRV, BindingSource bs_heads, ref DataSet ds_annex, DataSet ds_lines,
                                        decimal overall_discount, out string tbSubtotal, out string tbRabatblb, out string tbTotal, out string tbMomspligtigt, out string tbMoms, out string tbAfgiftPrFaktura, System.Data.SqlClient.SqlDataAdapter da)
        {
            DataRow dr_hvd = ((DataRowView)bs_heads.Current).Row;
            int dsHvdIndex = ds_annex.Tables["FAKHVD_TMP"].Rows.IndexOf(dr_hvd);
            int hvdId = 0;
            // A missing or non-numeric id leaves hvdId at 0, which is then the id used for any
            // database reload or update.
            int.TryParse(ds_annex.Tables["FAKHVD_TMP"].Rows[dsHvdIndex]["id"].ToString(), out hvdId);

            #region Val - CalcTotals

            decimal subTot = 0.00M;
            decimal moms = 0.00M;
            decimal ialt = 0.00M;
            decimal momsPligt = 0.00M;
            decimal rabatBel = 0.00M;
            decimal afgiftPrLin = 0.00M;

            // Tables are looked up by fixed name; an absent one is null, and CalcTotals then
            // reloads both from the database when da is set.
            CalcTotals(ds_annex.Tables["FAKHVD_TMP"], ds_lines.Tables["FAKLIN_TMP"], dsHvdIndex, hvdId, update_DB_VAL, out subTot,
                        out momsPligt, out moms, out rabatBel, out ialt, out afgiftPrLin, "", overall_discount, da);

            #region update_datares_list
            // string.Format receives an already formatted string, so the {0:F2} specifier has no
            // effect; the column gets the "#,##0.00" text with the current culture's separators,
            // e.g. 1234.5 becomes 1,234.50 under an English culture.
            ds_annex.Tables["FAKHVD_TMP"].Rows[dsHvdIndex]["Subtotal"] = string.Format("{0:F2}", subTot.ToString("#,##0.00"));
            ds_annex.Tables["FAKHVD_TMP"].Rows[dsHvdIndex]["Ialt"] = string.Format("{0:F2}", ialt.ToString("#,##0.00"));
            ds_annex.Tables["FAKHVD_TMP"].Rows[dsHvdIndex]["Momspligtigt"] = string.Format("{0:F2}", momsPligt.ToString("#,##0.00"));
            ds_annex.Tables["FAKHVD_TMP"].Rows[dsHvdIndex]["Moms"] = string.Format("{0:F2}", moms.ToString("#,##0.00"));
            ds_annex.Tables["FAKHVD_TMP"].Rows[dsHvdIndex]["excise_tax_hvd"] = string.Format("{0:F2}", afgiftPrLin.ToString("#,##0.00"));
            // overall_discount is passed to CalcTotals by value, so a BundRabatPct that CalcTotals
            // reloads from the database does not change the text stored here.
            ds_annex.Tables["FAKHVD_TMP"].Rows[dsHvdIndex]["BundRabatPct"] = string.Format("{0:F2}", overall_discount.ToString("#,##0.00"));
            _ialtVal = ialt;
            #endregion
            #region output_to_calling_method
            // rabatBel is returned only as text; it is not stored in the header row.
            tbSubtotal = string.Format("{0:F2}", subTot.ToString("#,##0.00"));
            tbRabatblb = string.Format("{0:F2}", rabatBel.ToString("#,##0.00"));
            tbTotal = string.Format("{0:F2}", ialt.ToString("#,##0.00"));
            tbMomspligtigt = string.Format("{0:F2}", momsPligt.ToString("#,##0.00"));
            tbMoms = string.Format("{0:F2}", moms.ToString("#,##0.00"));
            tbAfgiftPrFaktura = string.Format("{0:F2}", afgiftPrLin.ToString("#,##0.00"));
            #endregion
            #endregion

            #region Rv - CalcTotals

            decimal subTot_RV = 0.00M;
            decimal moms_RV = 0.00M;
            decimal ialt_RV = 0.00M;
            decimal momsPligt_RV = 0.00M;
            decimal rabatBel_RV = 0.00M;
            decimal afgiftPrLin_RV = 0.00M;

            // The RV pass reads the line columns whose names end in RV, e.g. IaltRV and
            // AfgiftPrLineRV, and with update_DB_RV set writes through Update_HVD_amounts_RV.
            CalcTotals(ds_annex.Tables["FAKHVD_TMP"], ds_lines.Tables["FAKLIN_TMP"], dsHvdIndex, hvdId, update_DB_RV, out subTot_RV,
                        out momsPligt_RV, out moms_RV, out rabatBel_RV, out ialt_RV, out afgiftPrLin_RV, "RV", overall_discount, da);
            #region update_dataresult_list
            ds_annex.Tables["FAKHVD_TMP"].Rows[dsHvdIndex]["SubtotalRV"] = string.Format("{0:F2}", subTot_RV.ToString("#,##0.00"));
            ds_annex.Tables["FAKHVD_TMP"].Rows[dsHvdIndex]["IaltRV"] = string.Format("{0:F2}", ialt_RV.ToString("#,##0.00"));
            ds_annex.Tables["FAKHVD_TMP"].Rows[dsHvdIndex]["MomspligtigtRV"] = string.Format("{0:F2}", momsPligt_RV.ToString("#,##0.00"));
            ds_annex.Tables["FAKHVD_TMP"].Rows[dsHvdIndex]["MomsRV"] = string.Format("{0:F2}", moms_RV.ToString("#,##0.00"));
            ds_annex.Tables["FAKHVD_TMP"].Rows[dsHvdIndex]["excise_tax_hvd_RV"] = string.Format("{0:F2}", afgiftPrLin_RV.ToString("#,##0.00"));
            // Both passes share one discount, so BundRabatPct gets the same text as in the base
            // pass.
            ds_annex.Tables["FAKHVD_TMP"].Rows[dsHvdIndex]["BundRabatPct"] = string.Format("{0:F2}", overall_discount.ToString("#,##0.00"));
            _ialtRV = ialt_RV;
            #endregion
            #endregion
        }

        /// <summary>
        /// Sums the lines of one header and derives subtotal, taxable amount, VAT, discount amount,
        /// excise and grand total. _sumField is appended to the line column names, so an empty
        /// suffix reads the base columns and RV reads the RV columns. It also selects which
        /// database update runs. The returned subtotal is before the discount, while momspligtigt,
        /// moms and Total already reflect it.
        /// </summary>
        public static void CalcTotals(DataTable  dt_hvd, DataTable dt_lin, int indexHvd, int hvdId,
                                bool updateDB, out decimal subtotal, out decimal momspligtigt, out decimal moms, out decimal rabatbeløb, out decimal Total, out decimal excise_tax, string _sumField,
                                decimal overall_discount, System.Data.SqlClient.SqlDataAdapter da)
        {
            // When da is set and a table is missing, both tables are reloaded by header id and the
            // header is taken as row 0; its BundRabatPct then replaces the overall_discount
            // argument. With da null and a missing table, the row access below throws.
            if ((da != null) && ((dt_hvd == null) || (dt_lin == null)))
            {

                dt_hvd = db_salgsbilag_func.get_all_fakhvd_tmp_by_id( hvdId, da);
                dt_lin = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id( hvdId, da);

                indexHvd = 0;
                // A reload that returns no header row makes Rows[0] throw.
                decimal.TryParse(dt_hvd.Rows[indexHvd]["BundRabatPct"].ToString(), out overall_discount);
            }

            decimal _ialt = 0.00M;
            decimal _afgift = 0.00M;
            subtotal = 0.00M;
            moms = 0.00M;
            Total = 0.00M;
            momspligtigt = 0.00M;
            rabatbeløb = 0.00M;
            excise_tax = 0.00M;

            int _tmoms = 0;
            // A missing or non-numeric MomsKode or MomsPct parses to 0, and both lead to no VAT
            // below.
            int.TryParse(dt_hvd.Rows[indexHvd]["MomsKode"].ToString(), out _tmoms);

            decimal moms_satz = 0.00M;
            decimal.TryParse(dt_hvd.Rows[indexHvd]["MomsPct"].ToString(), out moms_satz);

            #region calc total from lines
            try
            {
                // Only lines with LinieType other than 0 count, and the taxable sum keeps only
                // those whose Moms is nonzero. If no line matches, Compute returns DBNull, whose
                // text fails to parse and leaves the sum at 0. The catch covers Compute throwing,
                // e.g. for a missing column, and keeps any sums already parsed.
                decimal.TryParse(dt_lin.Compute("Sum(Ialt" + _sumField + ")", "LinieType<>0").ToString(), out subtotal);
                decimal.TryParse(dt_lin.Compute("Sum(AfgiftPrLine" + _sumField + ")", "LinieType<>0").ToString(), out _afgift);
                decimal.TryParse(dt_lin.Compute("Sum(Ialt" + _sumField + ")", "Moms<>0 AND LinieType<>0").ToString(), out momspligtigt);
            }
            catch { /* if collection is empty, set to zero */}

            // Example for code 1 at 25 %: taxable lines summing to 150 with excise 10 give a VAT
            // base of 160, moms 40.00 and Total 150 + 10 + 40 = 200. For any code other than 1 or
            // 2, or a rate of 0 or less, moms stays 0 and the excise is not added to the taxable
            // amount.
            if (moms_satz > 0) //Es gibt Mwst
            {
                if (_tmoms == 1)    //Mwst.-pflichtig
                {
                    momspligtigt = momspligtigt + _afgift;
                    // Rounds to two decimals with halves away from zero, e.g. 0.125 becomes 0.13.
                    moms = Math.Round((momspligtigt * moms_satz / 100), 2, MidpointRounding.AwayFromZero);
                }
                else if (_tmoms == 2)   //Mwst.-pflichtig hjemmesalg
                {
                    momspligtigt = momspligtigt + _afgift;
                    moms = Math.Round((momspligtigt * moms_satz / 100), 2, MidpointRounding.AwayFromZero);
                }
                else if (_tmoms == 0) //Mwst. frei
                {
                    moms = 0.00M;
                }
            }
            else // Speze. Btw-code voor Moms = 0
            {
                moms = 0.00M;
            }
            #endregion

            excise_tax = _afgift;
            Total = subtotal + excise_tax + moms;

            #region overall discount
            // The discount applies only when positive and is a percentage of the pre-discount
            // subtotal; a zero subtotal skips it and leaves rabatbeløb at 0.
            if (overall_discount > 0 && subtotal != 0)
            {
                decimal _mompligt = 0.00M;
                // Example: a subtotal of 150 at 10 % gives 15.00.
                rabatbeløb = Math.Round(((subtotal / 100) * overall_discount), 2, MidpointRounding.AwayFromZero);
                if (momspligtigt != 0)
                {
                    // Removing and re-adding _afgift keeps the excise in the taxable amount, so
                    // the net effect is taxable minus the whole discount: 160 - 15 = 145 in the
                    // example, giving moms 36.25. The whole discount comes off the taxable amount
                    // even when some lines have Moms equal to 0.
                    momspligtigt = momspligtigt - _afgift;
                    _mompligt = momspligtigt - rabatbeløb;
                    momspligtigt = _mompligt + _afgift;
                    // VAT is recomputed with moms_satz only for VAT codes 1 and 2 with a positive
                    // rate, as long as the taxable amount is nonzero.
                    if (moms_satz > 0 && (_tmoms == 1 || _tmoms == 2))
                        moms = Math.Round((momspligtigt * moms_satz / 100), 2, MidpointRounding.AwayFromZero);
                }
                // In the example Total = 135 + 10 + 36.25 = 181.25; the excise is never
                // discounted.
                _ialt = subtotal - rabatbeløb;
                Total = _ialt + excise_tax + moms;
            }
            else
            {
                Total = subtotal + excise_tax + moms;
            }
            #endregion


            // The header is written only with updateDB set and only for the suffixes empty and RV.
            // The write carries the pre-discount subtotal, and neither rabatbeløb nor excise is
            // passed.
            if (updateDB && _sumField == "")
            {
                Landaro.DAL.DBBilagFunc.Update_HVD_amounts(dt_hvd.TableName, subtotal, momspligtigt, moms, Total, hvdId);
            }
            else if (updateDB && _sumField == "RV")
            {
                Landaro.DAL.DBBilagFunc.Update_HVD_amounts_RV(dt_hvd.TableName, subtotal, momspligtigt, moms, Total, hvdId);
            }
        }


        /// <summary>
        /// Like Upd_head_data, but it takes the first table of each DataSet rather than fixed
        /// names, and the passes it runs depend on the header. A FAKHVD_TMP header in the standard
        /// currency gets one pass, and the base results are copied into the RV columns too. A
        /// FAKHVD_TMP header in another currency gets a separate RV pass. Any other table gets only
        /// the base pass, and _ialtRV is 0. The header selected in bs_heads must belong to the
        /// first table.
        /// </summary>
        public static void upd_head_data_WOC(bool update_DB_VAL, bool update_DB_RV, out decimal _ialtVal, out decimal _ialtRV, BindingSource bs_heads, ref DataSet ds_annex, DataSet ds_lines,
          decimal overall_discount, out string tbSubtotal, out string tbRabatblb, out string tbTotal, out string tbMomspligtigt, out string tbMoms, out string tbAfgiftPrFaktura, System.Data.SqlClient.SqlDataAdapter da, System.Data.SqlClient.SqlConnection cn)
        {
            string _ds_annex_tableName = "";
            string _ds_lines_tableName = "";
            // Indexing Tables[0] throws if a DataSet has no tables.
            _ds_annex_tableName = ds_annex.Tables[0].TableName;
            _ds_lines_tableName = ds_lines.Tables[0].TableName;

            DataRow dr_hvd = ((DataRowView)bs_heads.Current).Row;
            int dsHvdIndex = ds_annex.Tables[_ds_annex_tableName].Rows.IndexOf(dr_hvd);
            int hvdId = 0;
            int.TryParse(ds_annex.Tables[_ds_annex_tableName].Rows[dsHvdIndex]["id"].ToString(), out hvdId);

            string valuta = GlobalVar.ActiveStdValuta;
            // An empty Valuta counts as the standard currency, so such a header takes the copy
            // path below.
            valuta = ds_annex.Tables[_ds_annex_tableName].Rows[dsHvdIndex]["Valuta"].ToString();
            if (valuta == "") valuta = GlobalVar.ActiveStdValuta;

            #region Val - CalcTotals

            decimal subTot = 0.00M;
            decimal moms = 0.00M;
            decimal ialt = 0.00M;
            decimal momsPligt = 0.00M;
            decimal rabatBel = 0.00M;
            decimal afgiftPrLin = 0.00M;

            // cn is passed on so any database write uses that connection, while a table reload
            // still uses da.
            calc_totals_WOC(ds_annex.Tables[_ds_annex_tableName], ds_lines.Tables[_ds_lines_tableName], dsHvdIndex, hvdId, update_DB_VAL, out subTot,
                        out momsPligt, out moms, out rabatBel, out ialt, out afgiftPrLin, "", overall_discount, da, cn);

            #region update_datares_list

            ds_annex.Tables[_ds_annex_tableName].Rows[dsHvdIndex]["Subtotal"] = string.Format("{0:F2}", subTot.ToString("#,##0.00"));
            ds_annex.Tables[_ds_annex_tableName].Rows[dsHvdIndex]["Ialt"] = string.Format("{0:F2}", ialt.ToString("#,##0.00"));
            ds_annex.Tables[_ds_annex_tableName].Rows[dsHvdIndex]["Momspligtigt"] = string.Format("{0:F2}", momsPligt.ToString("#,##0.00"));
            ds_annex.Tables[_ds_annex_tableName].Rows[dsHvdIndex]["Moms"] = string.Format("{0:F2}", moms.ToString("#,##0.00"));
            ds_annex.Tables[_ds_annex_tableName].Rows[dsHvdIndex]["excise_tax_hvd"] = string.Format("{0:F2}", afgiftPrLin.ToString("#,##0.00"));
            ds_annex.Tables[_ds_annex_tableName].Rows[dsHvdIndex]["BundRabatPct"] = string.Format("{0:F2}", overall_discount.ToString("#,##0.00"));
            _ialtVal = ialt;

            // In the standard currency the RV columns are filled from the base results rather than
            // recalculated, and update_DB_RV has no effect.
            if (_ds_annex_tableName == "FAKHVD_TMP" && valuta == GlobalVar.ActiveStdValuta)
            {
                ds_annex.Tables[_ds_annex_tableName].Rows[dsHvdIndex]["SubtotalRV"] = string.Format("{0:F2}", subTot.ToString("#,##0.00"));
                ds_annex.Tables[_ds_annex_tableName].Rows[dsHvdIndex]["IaltRV"] = string.Format("{0:F2}", ialt.ToString("#,##0.00"));
                ds_annex.Tables[_ds_annex_tableName].Rows[dsHvdIndex]["MomspligtigtRV"] = string.Format("{0:F2}", momsPligt.ToString("#,##0.00"));
                ds_annex.Tables[_ds_annex_tableName].Rows[dsHvdIndex]["MomsRV"] = string.Format("{0:F2}", moms.ToString("#,##0.00"));
                ds_annex.Tables[_ds_annex_tableName].Rows[dsHvdIndex]["excise_tax_hvd_RV"] = string.Format("{0:F2}", afgiftPrLin.ToString("#,##0.00"));
                // The else branch at the end keeps this value for a FAKHVD_TMP header in the
                // standard currency.
                _ialtRV = ialt;
            }

            _ialtVal = ialt;

            #endregion
            #region output_to_calling_method
            // These outputs are set before the RV block, which resets and reuses the same locals,
            // so the text outputs always show the base pass.
            tbSubtotal = string.Format("{0:F2}", subTot.ToString("#,##0.00"));
            tbRabatblb = string.Format("{0:F2}", rabatBel.ToString("#,##0.00"));
            tbTotal = string.Format("{0:F2}", ialt.ToString("#,##0.00"));
            tbMomspligtigt = string.Format("{0:F2}", momsPligt.ToString("#,##0.00"));
            tbMoms = string.Format("{0:F2}", moms.ToString("#,##0.00"));
            tbAfgiftPrFaktura = string.Format("{0:F2}", afgiftPrLin.ToString("#,##0.00"));
            #endregion
            #endregion

            #region Rv - CalcTotals


            // The separate RV pass reads the RV-suffixed line columns and writes through the RV
            // update when update_DB_RV is set.
            if (_ds_annex_tableName == "FAKHVD_TMP" && valuta != GlobalVar.ActiveStdValuta)
            {
                subTot = 0.00M;
                moms = 0.00M;
                ialt = 0.00M;
                momsPligt = 0.00M;
                rabatBel = 0.00M;
                afgiftPrLin = 0.00M;

                calc_totals_WOC(ds_annex.Tables[_ds_annex_tableName], ds_lines.Tables[_ds_lines_tableName], dsHvdIndex, hvdId, update_DB_RV, out subTot,
                            out momsPligt, out moms, out rabatBel, out ialt, out afgiftPrLin, "RV", overall_discount, da, cn);
                #region update_dataresult_list
                ds_annex.Tables[_ds_annex_tableName].Rows[dsHvdIndex]["SubtotalRV"] = string.Format("{0:F2}", subTot.ToString("#,##0.00"));
                ds_annex.Tables[_ds_annex_tableName].Rows[dsHvdIndex]["IaltRV"] = string.Format("{0:F2}", ialt.ToString("#,##0.00"));
                ds_annex.Tables[_ds_annex_tableName].Rows[dsHvdIndex]["MomspligtigtRV"] = string.Format("{0:F2}", momsPligt.ToString("#,##0.00"));
                ds_annex.Tables[_ds_annex_tableName].Rows[dsHvdIndex]["MomsRV"] = string.Format("{0:F2}", moms.ToString("#,##0.00"));
                ds_annex.Tables[_ds_annex_tableName].Rows[dsHvdIndex]["excise_tax_hvd_RV"] = string.Format("{0:F2}", afgiftPrLin.ToString("#,##0.00"));
                _ialtRV = ialt;
                #endregion
            }
            else
                _ialtRV = (_ds_annex_tableName == "FAKHVD_TMP") ? ialt : 0.00M;
            #endregion
        }

        /// <summary>
        /// Performs the same calculation as CalcTotals and returns the same values for the same
        /// inputs. Database writes go through Update_HVD_amounts_WOC or Update_HVD_amounts_RV_WOC
        /// with the connection cn, while a reload of missing tables still uses da.
        /// </summary>
        public static void calc_totals_WOC(DataTable dt_hvd, DataTable dt_lin, int indexHvd, int hvdId,
                                bool updateDB, out decimal subtotal, out decimal momspligtigt, out decimal moms, out decimal rabatbeløb, out decimal total, out decimal excise_tax, string _sumField,
                                decimal overall_discount, System.Data.SqlClient.SqlDataAdapter da, System.Data.SqlClient.SqlConnection cn)
        {
            // A reload needs da and replaces overall_discount with the stored BundRabatPct; with
            // da null and a missing table, the row access below throws.
            if ((da != null) && ((dt_hvd == null) || (dt_lin == null)))
            {

                dt_hvd = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(hvdId, da);
                dt_lin = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(hvdId, da);

                indexHvd = 0;
                decimal.TryParse(dt_hvd.Rows[indexHvd]["BundRabatPct"].ToString(), out overall_discount);
            }

            decimal _ialt = 0.00M;
            decimal _afgift = 0.00M;
            subtotal = 0.00M;
            moms = 0.00M;
            total = 0.00M;
            momspligtigt = 0.00M;
            rabatbeløb = 0.00M;
            excise_tax = 0.00M;

            int _tmoms = 0;
            int.TryParse(dt_hvd.Rows[indexHvd]["MomsKode"].ToString(), out _tmoms);

            decimal moms_satz = 0.00M;
            decimal.TryParse(dt_hvd.Rows[indexHvd]["MomsPct"].ToString(), out moms_satz);

            #region calc total from lines
            try
            {
                // Sums count lines with LinieType other than 0, and the taxable sum keeps those
                // with nonzero Moms; an unmatched Compute yields DBNull and therefore 0.
                decimal.TryParse(dt_lin.Compute("Sum(Ialt" + _sumField + ")", "LinieType<>0").ToString(), out subtotal);
                decimal.TryParse(dt_lin.Compute("Sum(AfgiftPrLine" + _sumField + ")", "LinieType<>0").ToString(), out _afgift);
                decimal.TryParse(dt_lin.Compute("Sum(Ialt" + _sumField + ")", "Moms<>0 AND LinieType<>0").ToString(), out momspligtigt);
            }
            catch { /* if collection is empty, set to zero */}

            // Only VAT codes 1 and 2 with a positive rate produce VAT, and only they add the
            // excise to the taxable amount.
            if (moms_satz > 0) //Es gibt Mwst
            {
                if (_tmoms == 1)    //Mwst.-pflichtig
                {
                    momspligtigt = momspligtigt + _afgift;
                    moms = Math.Round((momspligtigt * moms_satz / 100), 2, MidpointRounding.AwayFromZero);
                }
                else if (_tmoms == 2)   //Mwst.-pflichtig hjemmesalg
                {
                    momspligtigt = momspligtigt + _afgift;
                    moms = Math.Round((momspligtigt * moms_satz / 100), 2, MidpointRounding.AwayFromZero);
                }
                else if (_tmoms == 0) //Mwst. frei
                {
                    moms = 0.00M;
                }
            }
            else // Speze. Btw-code voor Moms = 0
            {
                moms = 0.00M;
            }
            #endregion

            excise_tax = _afgift;
            total = subtotal + excise_tax + moms;

            #region overall discount
            // The discount is taken from the pre-discount subtotal, e.g. 10 % of 150 is 15.00, and
            // then subtracted in full from the taxable amount before VAT is recomputed.
            if (overall_discount > 0 && subtotal != 0)
            {
                decimal _mompligt = 0.00M;
                rabatbeløb = Math.Round(((subtotal / 100) * overall_discount), 2, MidpointRounding.AwayFromZero);
                if (momspligtigt != 0)
                {
                    momspligtigt = momspligtigt - _afgift;
                    _mompligt = momspligtigt - rabatbeløb;
                    momspligtigt = _mompligt + _afgift;
                    if (moms_satz > 0 && (_tmoms == 1 || _tmoms == 2))
                        moms = Math.Round((momspligtigt * moms_satz / 100), 2, MidpointRounding.AwayFromZero);
                }
                _ialt = subtotal - rabatbeløb;

                // Excise is added after the discount, so the discount never reduces it.
                total = _ialt + excise_tax + moms;
            }
            else
            {
                total = subtotal + excise_tax + moms;
            }
            #endregion


            // The database receives the pre-discount subtotal; a suffix other than empty or RV
            // skips the write.
            if (updateDB && _sumField == "")
            {
                Landaro.DAL.DBBilagFunc.Update_HVD_amounts_WOC(dt_hvd.TableName, subtotal, momspligtigt, moms, total, hvdId, cn);
            }
            else if (updateDB && _sumField == "RV")
            {
                Landaro.DAL.DBBilagFunc.Update_HVD_amounts_RV_WOC(dt_hvd.TableName, subtotal, momspligtigt, moms, total, hvdId, cn);
            }
        }


        /// <summary>
        /// Has the same body as calc_totals_WOC apart from the parameter name Total. It returns the
        /// same values and writes through the same _WOC updates with cn.
        /// </summary>
        public static void CalcTotals_WOC(DataTable dt_hvd, DataTable dt_lin, int indexHvd, int hvdId,
                                bool updateDB, out decimal subtotal, out decimal momspligtigt, out decimal moms, out decimal rabatbeløb, out decimal Total, out decimal excise_tax, string _sumField,
                                decimal overall_discount, System.Data.SqlClient.SqlDataAdapter da, System.Data.SqlClient.SqlConnection cn)
        {
            // The same reload rule applies: missing tables are fetched only when da is set, and
            // the fetched header at row 0 supplies the discount.
            if ((da != null) && ((dt_hvd == null) || (dt_lin == null)))
            {

                dt_hvd = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(hvdId, da);
                dt_lin = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(hvdId, da);

                indexHvd = 0;
                decimal.TryParse(dt_hvd.Rows[indexHvd]["BundRabatPct"].ToString(), out overall_discount);
            }

            decimal _ialt = 0.00M;
            decimal _afgift = 0.00M;
            subtotal = 0.00M;
            moms = 0.00M;
            Total = 0.00M;
            momspligtigt = 0.00M;
            rabatbeløb = 0.00M;
            excise_tax = 0.00M;

            int _tmoms = 0;
            // MomsKode and MomsPct parse to 0 when missing or non-numeric, which means no VAT.
            int.TryParse(dt_hvd.Rows[indexHvd]["MomsKode"].ToString(), out _tmoms);

            decimal moms_satz = 0.00M;
            decimal.TryParse(dt_hvd.Rows[indexHvd]["MomsPct"].ToString(), out moms_satz);

            #region calc total from lines
            try
            {
                // Compute needs the columns LinieType and Moms plus Ialt and AfgiftPrLine with the
                // suffix; a missing one throws into the catch.
                decimal.TryParse(dt_lin.Compute("Sum(Ialt" + _sumField + ")", "LinieType<>0").ToString(), out subtotal);
                decimal.TryParse(dt_lin.Compute("Sum(AfgiftPrLine" + _sumField + ")", "LinieType<>0").ToString(), out _afgift);
                decimal.TryParse(dt_lin.Compute("Sum(Ialt" + _sumField + ")", "Moms<>0 AND LinieType<>0").ToString(), out momspligtigt);
            }
            catch { /* if collection is empty, set to zero */}

            // Codes 1 and 2 behave identically here.
            if (moms_satz > 0) //Es gibt Mwst
            {
                if (_tmoms == 1)    //Mwst.-pflichtig
                {
                    momspligtigt = momspligtigt + _afgift;
                    moms = Math.Round((momspligtigt * moms_satz / 100), 2, MidpointRounding.AwayFromZero);
                }
                else if (_tmoms == 2)   //Mwst.-pflichtig hjemmesalg
                {
                    momspligtigt = momspligtigt + _afgift;
                    moms = Math.Round((momspligtigt * moms_satz / 100), 2, MidpointRounding.AwayFromZero);
                }
                else if (_tmoms == 0) //Mwst. frei
                {
                    moms = 0.00M;
                }
            }
            else // Speze. Btw-code voor Moms = 0
            {
                moms = 0.00M;
            }
            #endregion

            excise_tax = _afgift;
            Total = subtotal + excise_tax + moms;

            #region overall discount
            if (overall_discount > 0 && subtotal != 0)
            {
                decimal _mompligt = 0.00M;
                rabatbeløb = Math.Round(((subtotal / 100) * overall_discount), 2, MidpointRounding.AwayFromZero);
                // If no line is taxable, the discount still lowers Total but leaves moms and
                // momspligtigt unchanged.
                if (momspligtigt != 0)
                {
                    momspligtigt = momspligtigt - _afgift;
                    _mompligt = momspligtigt - rabatbeløb;
                    momspligtigt = _mompligt + _afgift;
                    if (moms_satz > 0 && (_tmoms == 1 || _tmoms == 2))
                        moms = Math.Round((momspligtigt * moms_satz / 100), 2, MidpointRounding.AwayFromZero);
                }
                _ialt = subtotal - rabatbeløb;

                // Total = subtotal - discount + excise + VAT.
                Total = _ialt + excise_tax + moms;
            }
            else
            {
                Total = subtotal + excise_tax + moms;
            }
            #endregion


            // Writes only with updateDB set and the suffix empty or RV, through the connection cn.
            if (updateDB && _sumField == "")
            {
                Landaro.DAL.DBBilagFunc.Update_HVD_amounts_WOC(dt_hvd.TableName, subtotal, momspligtigt, moms, Total, hvdId, cn);
            }
            else if (updateDB && _sumField == "RV")
            {
                Landaro.DAL.DBBilagFunc.Update_HVD_amounts_RV_WOC(dt_hvd.TableName, subtotal, momspligtigt, moms, Total, hvdId, cn);
            }
        }
    }
}
