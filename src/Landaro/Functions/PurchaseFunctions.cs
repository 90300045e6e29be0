/*
 * Calculates purchase voucher amounts in two parallel forms: DataTable rows of the PurchTable_TMP
 * and PurchLine_TMP tables, and the entity objects of the same names. Upd_head_data and
 * Upd_head_data_EF call CalcTotals or CalcTotals_EF, then write subtotal, taxable amount, VAT and
 * total back onto the header, unlock it, stamp the editing user and return display strings.
 * Line-level methods compute a line's amount from quantity, price and discount percentage, and set
 * its VAT from the tax code and the product's purchase VAT code. The tax code list and product
 * list in GlobalVar are shared caches, filled from the database on first use when empty and then
 * reused by later calls. Margin handling reads its base price choice from sales_settings or
 * creditor_settings.
 */
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using LicensLib;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.tax_code_class;
using static Landaro.Utilities.ProductEnities;

namespace Landaro.Functions
{
    /// <summary>
    /// Holds only static helpers; callers pass in the header and lines they work on, and any state
    /// kept between calls lives in GlobalVar caches rather than in this class.
    /// </summary>
    public class PurchaseFunctions
    {
        /// <summary>
        /// The text of a purchase line from the supplier's PoDescriptionTags, whose tags ([KreditorNr], [KreditorNavn],
        /// [EkstFaktura], [KreditorRef], [RekvNr], [VareNr], [VareNavn], [VareNavn2], [QuickNr]) are replaced by the
        /// values of the voucher and the product; without tags the given description is kept.
        /// </summary>
        public static string BuildProductlineDescription(string creditor_no, string invoice_no, string creditor_ref, string requisition_number, int line_type, string product_no, string description)
        {
            // The connection is disposed when the block ends, including on the early return when
            // the creditor has no tag template.
            using (db_conn conn = new db_conn())
            {
                // Looks the creditor up by number; an unknown number gives an empty table, which
                // the next line turns into an empty template.
                System.Data.DataTable dtCreditor = db_creditor_func.get_creditor_by_no(creditor_no, conn.da);
                // Tags can be non-empty only when a creditor row exists, so the later Rows[0] read
                // of the creditor name cannot run against an empty table.
                string tags = dtCreditor.Rows.Count == 0 ? "" : Convert.ToString(dtCreditor.Rows[0]["PoDescriptionTags"]);
                if (string.IsNullOrEmpty(tags))
                    return description;
                string name = "", name2 = "", quick_no = "";
                // Product names and quick number are only fetched for product lines that carry a
                // product number; for other lines those three tags are replaced by empty text.
                if (line_type == (int)FakturaLineTypes.Vare && !string.IsNullOrEmpty(product_no))
                {
                    System.Data.DataTable dtProduct = db_products_func.get_product_by_product_no(product_no, false, conn.da);
                    if (dtProduct.Rows.Count != 0)
                    {
                        name = Convert.ToString(dtProduct.Rows[0]["Navn"]);
                        name2 = Convert.ToString(dtProduct.Rows[0]["name_02"]);
                        quick_no = Convert.ToString(dtProduct.Rows[0]["QuickNr"]);
                    }
                }
                // Each tag is replaced by plain text substitution; a tag missing from the template
                // is simply skipped. For example, template "[KreditorNr] - [EkstFaktura]" with
                // creditor "1001" and invoice "A55" gives "1001 - A55". The description argument
                // is not used once a template exists. "[VareNavn]" and "[VareNavn2]" do not
                // overlap, because the first ends in "]" directly after the name.
                return tags.Replace("[KreditorNr]", creditor_no).Replace("[KreditorNavn]", Convert.ToString(dtCreditor.Rows[0]["Navn"]))
                    .Replace("[EkstFaktura]", invoice_no).Replace("[KreditorRef]", creditor_ref).Replace("[RekvNr]", requisition_number)
                    .Replace("[VareNr]", product_no).Replace("[VareNavn]", name).Replace("[VareNavn2]", name2).Replace("[QuickNr]", quick_no);
            }
        }

        /// <summary>
        /// The constructor does nothing; every member is static, so an instance carries no state.
        /// </summary>
        public PurchaseFunctions()
        {
        }

        /// <summary>
        /// Recalculates the header that bs_heads currently points at, working fully in memory:
        /// nothing is written to the database here. The caller gets the total through _ialtRV and
        /// formatted text for the five amount boxes.
        /// </summary>
        public static void Upd_head_data(bool update_DB_VAL, bool update_DB_RV, out decimal _ialtRV, System.Windows.Forms.BindingSource bs_heads, ref System.Data.DataSet ds_annex, System.Data.DataSet ds_lines, decimal overall_discount, out string tbSubtotal, out string tbRabatblb, out string tbTotal, out string tbMomspligtigt, out string tbMoms, System.Data.SqlClient.SqlDataAdapter da)
        {
            #region CALCULATE TOTAL COSTS AND UPDATE PAST TABLES
            // The binding source must be positioned on a row of PurchTable_TMP in ds_annex; if the
            // current row belongs to another table, IndexOf gives -1 and the following
            // Rows[index_hvd] reads throw.
            System.Data.DataRow dr = ((System.Data.DataRowView)bs_heads.Current).Row;
            int index_hvd = ds_annex.Tables["PurchTable_TMP"].Rows.IndexOf(dr);
            int tableID = 0;
            // A missing or non-numeric id or voucher number leaves 0, and CalcTotals receives that
            // value unchanged.
            int.TryParse(ds_annex.Tables["PurchTable_TMP"].Rows[index_hvd]["id"].ToString(), out tableID);
            int bilagsNr = 0;
            int.TryParse(ds_annex.Tables["PurchTable_TMP"].Rows[index_hvd]["BilagsNr"].ToString(), out bilagsNr);
            decimal subtotal = 0;
            decimal moms = 0;
            decimal total = 0;
            decimal momspligtigt = 0;
            decimal rabatbeløb = 0;

            // Passes updateDB as false and both tables as non-null, so CalcTotals uses the
            // in-memory rows as they are and does not reload or save anything.
            PurchaseFunctions.CalcTotals(ds_annex.Tables["PurchTable_TMP"], ds_lines.Tables["PurchLine_TMP"], index_hvd, tableID, bilagsNr, false, out subtotal, out momspligtigt, out moms, out rabatbeløb, out total, overall_discount);

            // The number is formatted by ToString with grouping and two decimals in the current
            // culture, for example 1234.5 becomes "1,234.50" under an English culture;
            // string.Format with "{0:F2}" then returns that string unchanged, because F2 applies
            // only to numbers.
            tbSubtotal = string.Format("{0:F2}", subtotal.ToString("#,##0.00"));
            tbRabatblb = string.Format("{0:F2}", rabatbeløb.ToString("#,##0.00"));
            tbTotal = string.Format("{0:F2}", total.ToString("#,##0.00"));
            tbMomspligtigt = string.Format("{0:F2}", momspligtigt.ToString("#,##0.00"));
            tbMoms = string.Format("{0:F2}", moms.ToString("#,##0.00"));

            // The calculated amounts are written back onto the same header row so that the DataSet
            // reflects the displayed totals.
            ds_annex.Tables["PurchTable_TMP"].Rows[index_hvd]["Subtotal"] = subtotal;
            ds_annex.Tables["PurchTable_TMP"].Rows[index_hvd]["Momspligtigt"] = momspligtigt;
            ds_annex.Tables["PurchTable_TMP"].Rows[index_hvd]["Moms"] = moms;
            ds_annex.Tables["PurchTable_TMP"].Rows[index_hvd]["Ialt"] = total;
            // The discount percentage is stored as the culture-formatted text built the same way
            // as the display strings; the column type decides how that text is converted.
            ds_annex.Tables["PurchTable_TMP"].Rows[index_hvd]["BundRabatPct"] = string.Format("{0:F2}", (overall_discount).ToString("#,##0.00"));

            // Finishing the calculation clears the edit lock on the header.
            ds_annex.Tables["PurchTable_TMP"].Rows[index_hvd]["Locked"] = false;
            ds_annex.Tables["PurchTable_TMP"].Rows[index_hvd]["LockedBy"] = "";

            // Records when and by which current user the header was last changed.
            ds_annex.Tables["PurchTable_TMP"].Rows[index_hvd]["m_date"] = DateTime.Now;
            ds_annex.Tables["PurchTable_TMP"].Rows[index_hvd]["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
            #endregion
            // Returns the same total that was written to Ialt.
            _ialtRV = total;
        }

        /// <summary>
        /// Entity counterpart of Upd_head_data: the totals are calculated from the header's own
        /// line collection and written straight onto the PurchTable_TMP object, with TotalRounding
        /// added into the total.
        /// </summary>
        public static void Upd_head_data_EF(PurchTable_TMP PurchaseHeader, out decimal _ialtRV, decimal overall_discount, out string tbSubtotal, out string tbRabatblb, out string tbTotal, out string tbMomspligtigt, out string tbMoms, decimal TotalRounding)
        {
            #region CALCULATE TOTAL COSTS AND UPDATE PAST TABLES
            int tableID = 0;
            // The id and voucher number are parsed but are not passed on to CalcTotals_EF, which
            // reads everything it needs from the header object.
            int.TryParse(PurchaseHeader.id.ToString(), out tableID);
            int bilagsNr = 0;
            int.TryParse(PurchaseHeader.BilagsNr.ToString(), out bilagsNr);
            decimal subtotal = 0;
            decimal moms = 0;
            decimal total = 0;
            decimal momspligtigt = 0;
            decimal rabatbeløb = 0;

            // CalcTotals_EF ignores the overall_discount passed here and reads BundRabatPct from
            // the header instead, so the header's stored percentage decides the discount.
            PurchaseFunctions.CalcTotals_EF(PurchaseHeader, false, out subtotal, out momspligtigt, out moms, out rabatbeløb, out total, overall_discount, TotalRounding);

            // Same formatting as in Upd_head_data: grouped two-decimal text in the current
            // culture.
            tbSubtotal = string.Format("{0:F2}", subtotal.ToString("#,##0.00"));
            tbRabatblb = string.Format("{0:F2}", rabatbeløb.ToString("#,##0.00"));
            tbTotal = string.Format("{0:F2}", total.ToString("#,##0.00"));
            tbMomspligtigt = string.Format("{0:F2}", momspligtigt.ToString("#,##0.00"));
            tbMoms = string.Format("{0:F2}", moms.ToString("#,##0.00"));

            // The header fields now hold the calculated figures; saving them is left to the
            // caller's context.
            PurchaseHeader.Subtotal = subtotal;
            PurchaseHeader.Momspligtigt = momspligtigt;
            PurchaseHeader.Moms = moms;
            PurchaseHeader.Ialt = total;
            // The percentage is rounded to two decimals by formatting it and parsing the text back
            // in the same culture, for example 12.345 becomes "12.35" and then 12.35.
            PurchaseHeader.BundRabatPct = Convert.ToDecimal(string.Format("{0:F2}", (overall_discount).ToString("#,##0.00")));

            // Clears the edit lock on the header entity.
            PurchaseHeader.Locked = false;
            PurchaseHeader.LockedBy = "";

            // Stamps the modification time and current user on the header.
            PurchaseHeader.m_date = DateTime.Now;
            PurchaseHeader.m_by = Landaro.Utilities.GlobalVar._CurrentUserId;
            #endregion
            // The returned total already includes TotalRounding.
            _ialtRV = total;
        }

        /// <summary>
        /// Header-level totals from line rows: subtotal is the sum of all line amounts, the taxable
        /// amount is the sum of lines whose VAT is non-zero, and VAT is the header percentage
        /// applied to the taxable amount. An overall discount is taken off the subtotal and off the
        /// taxable amount, and optionally the result is written to the database.
        /// </summary>
        public static void CalcTotals(System.Data.DataTable dt_hvd, System.Data.DataTable dt_lin, int indexHvd, int hvdId, int bilagsNr, bool updateDB, out decimal subtotal, out decimal momspligtigt, out decimal moms, out decimal rabatbeløb, out decimal Total, decimal overall_discount)
        {
            // With no tables supplied, the header and its lines are loaded by header id; the
            // loaded header table holds that single voucher, so the header is then read at index
            // 0.
            if (dt_hvd == null || dt_lin == null)
            {
                dt_hvd = Landaro.DAL.DBPurchFunc.GetPurchTable_TMP_ById(hvdId);
                dt_lin = Landaro.DAL.DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(hvdId);
                decimal.TryParse(dt_hvd.Rows[indexHvd]["BundRabatPct"].ToString(), out overall_discount);
                indexHvd = 0;
            }
            // All outputs start at zero so any branch that does not set a value returns 0.
            decimal netto = 0;
            subtotal = 0;
            moms = 0;
            Total = 0;
            momspligtigt = 0;
            rabatbeløb = 0;

            int heaedr_moms_type = 0;
            // MomsKode selects how VAT is counted and MomsPct is the header VAT rate; unparsable
            // values become 0, meaning no VAT.
            int.TryParse(dt_hvd.Rows[indexHvd]["MomsKode"].ToString(), out heaedr_moms_type);
            decimal heaedr_moms_pct = 0;
            decimal.TryParse(dt_hvd.Rows[indexHvd]["MomsPct"].ToString(), out heaedr_moms_pct);

            try
            {
                // Compute on an empty table returns DBNull, whose text fails to parse and leaves
                // 0; a missing column throws, and the empty catch then leaves both sums at 0.
                decimal.TryParse(dt_lin.Compute("Sum(Ialt)", "").ToString(), out subtotal);
                decimal.TryParse(dt_lin.Compute("Sum(Ialt)", "Moms <> 0").ToString(), out momspligtigt);
            }
            catch { }

            // VAT is only calculated for MomsKode 1 and 2 with a positive rate, and both codes use
            // the same formula; code 0, any other code, or a zero rate gives no VAT.
            if (heaedr_moms_pct > 0)
            {
                if (heaedr_moms_type == 1) //use sales item tax code
                    moms = Math.Round((momspligtigt * heaedr_moms_pct / 100), 2, MidpointRounding.AwayFromZero);
                else if (heaedr_moms_type == 2)  //all lines tax code
                    moms = Math.Round((momspligtigt * heaedr_moms_pct / 100), 2, MidpointRounding.AwayFromZero);
                else if (heaedr_moms_type == 0)  //no vat code
                    moms = 0;
            }
            else
            {
                moms = 0;
            }
            // Total without discount, replaced below when an overall discount applies.
            Total = subtotal + moms;

            //write totals
            if (overall_discount > 0 && subtotal != 0)
            {
                decimal momsPligt = 0;
                // The whole discount is computed from the subtotal and then subtracted in full
                // from the taxable amount. Example: subtotal 1000, taxable 800, discount 10
                // percent gives a discount of 100, taxable 700, VAT at 25 percent 175.00 and a
                // total of 900 plus 175, that is 1075.00.
                rabatbeløb = Math.Round(subtotal / 100 * overall_discount, 2, MidpointRounding.AwayFromZero);
                // When no line carries VAT the taxable amount stays 0 and the VAT from above is
                // kept.
                if (momspligtigt > 0)
                {
                    momsPligt = momspligtigt - rabatbeløb;
                    momspligtigt = momsPligt;
                    // VAT is only recalculated for codes 1 and 2, so for other codes the earlier
                    // VAT value, which is 0, remains.
                    if (heaedr_moms_type == 1 || heaedr_moms_type == 2)
                        moms = Math.Round((momspligtigt * heaedr_moms_pct / 100), 2, MidpointRounding.AwayFromZero);
                }
                // Net amount after discount; the total adds the discounted VAT on top.
                netto = (subtotal - rabatbeløb);
                Total = netto + moms;

            }
            else
            {
                // Without a positive discount, or with a zero subtotal, the total is subtotal plus
                // VAT and the discount stays 0.
                Total = subtotal + moms;
            }



            // Only when the caller asks does it store the four amounts in the header table named
            // by dt_hvd.TableName, for header id hvdId.
            if (updateDB)
            {
                Landaro.DAL.DBBilagFunc.Update_HVD_amounts(dt_hvd.TableName, subtotal, momspligtigt, moms, Total, hvdId);
            }
        }
        #region EFT CalcTotals
        /// <summary>
        /// Entity totals calculated line by line: each qualifying line gets the overall discount
        /// taken off its own amount before its VAT is computed from its tax code, and the rounded
        /// VAT sum plus TotalRounding is added to the discounted net. Example: a line of 200 with a
        /// 10 percent discount becomes 180, and at 25 percent exclusive VAT adds 45, giving a total
        /// of 225 plus rounding.
        /// </summary>
        public static void CalcTotals_EF(PurchTable_TMP PurchaseHeader, bool updateDB, out decimal SubTotal, out decimal SubjectToVAT, out decimal AmountVAT, out decimal AmountDiscount, out decimal Total, decimal OverallDiscount, decimal TotalRounding)
        {
            // A header without a loaded line collection is treated as having no lines, giving all
            // zeros except TotalRounding in the total.
            List<PurchLine_TMP> lLines = PurchaseHeader.PurchLine_TMP != null ? PurchaseHeader.PurchLine_TMP.ToList() : new List<PurchLine_TMP>();
            SubTotal = 0;
            SubjectToVAT = 0;
            AmountVAT = 0;
            Total = 0;
            AmountDiscount = 0;
            // The incoming discount percentage is discarded here and replaced two lines below by
            // the header's BundRabatPct.
            OverallDiscount = 0;
            // SubTotal sums every line with an amount, before discount and regardless of line
            // type, so it can differ from the net used in Total.
            SubTotal = lLines.Where(w => w.Ialt.HasValue).Sum(s => s.Ialt).GetValueOrDefault();
            decimal.TryParse(Convert.ToString(PurchaseHeader.BundRabatPct), out OverallDiscount);

            int HeaderVATType = 0;
            int.TryParse(Convert.ToString(PurchaseHeader.MomsKode), out HeaderVATType);
            int HeaderVATCode = 0;
            int.TryParse(Convert.ToString(PurchaseHeader.MomsKode), out HeaderVATCode);

            // Fills the shared tax code cache with all tax codes when it is empty; later calls,
            // including SetLineVAT, reuse it.
            if (GlobalVar.tax_code_list.Count() == 0)
            {
                using (Landaro.DAL.db_conn DB = new db_conn("PurchaseFunctions.cs CalcTotals_EF()"))
                {

                    System.Data.DataTable dtTax = Landaro.DAL.db_tax_code_func.get_all_tax_code(DB.da);
                    GlobalVar.tax_code_list = Landaro.Utilities.list_converter.create_tax_code_list_from_table(dtTax);
                }
            }

            decimal HeaderTotalExVat = 0;
            // Only lines with a non-zero line type and a product number count toward net, discount
            // and VAT; other lines appear only in SubTotal.
            foreach (PurchLine_TMP LineItem in lLines)
            {
                if (LineItem.LinieType != 0 && !string.IsNullOrEmpty(LineItem.VareNr))
                {
                    // A line without its own tax code inherits the header's, and the line entity
                    // itself is changed by this assignment.
                    if (LineItem.tax_code == null || LineItem.tax_code == 0)
                        LineItem.tax_code = PurchaseHeader.tax_code;

                    decimal Ialt = 0;
                    decimal.TryParse(Convert.ToString(LineItem.Ialt), out Ialt);
                    // The discount is rounded per line to two decimals and summed, so
                    // AmountDiscount is the sum of rounded line discounts rather than one discount
                    // on the whole subtotal.
                    if (OverallDiscount > 0 && Ialt != 0)
                    {
                        decimal LineDiscount = Math.Round(Ialt / 100 * OverallDiscount, 2, MidpointRounding.AwayFromZero);
                        AmountDiscount += LineDiscount;
                        Ialt = Ialt - LineDiscount;
                    }

                    decimal moms = 0;
                    decimal.TryParse(Convert.ToString(LineItem.Moms), out moms);

                    decimal vatpct = 0;
                    decimal.TryParse(Convert.ToString(LineItem.MomsPct), out vatpct);

                    // HeaderTotalExVat collects every qualifying line's discounted amount, whether
                    // or not it carries VAT.
                    HeaderTotalExVat += Ialt;

                    // A line counts as taxable only when its stored VAT amount is non-zero; its
                    // percentage in MomsPct is then applied to the discounted amount.
                    if (moms != 0)
                    {
                        SubjectToVAT = SubjectToVAT + Ialt;

                        // If the line's tax code is not in the cache, the line still adds to
                        // SubjectToVAT but contributes no VAT.
                        tax_code_data tc_data = GlobalVar.tax_code_list.Where(w => w.id == LineItem.tax_code).FirstOrDefault();
                        if (tc_data != null)
                        {
                            decimal LineVatAmount = default;
                            // Both vat_type 1 and 2 apply the percentage on top of the discounted
                            // amount; vat_type 0 adds nothing, and any other type leaves the
                            // default 0.
                            if (tc_data.vat_type == 2)
                                LineVatAmount = Ialt * vatpct / 100;
                            else if (tc_data.vat_type == 1)
                                LineVatAmount = Ialt * vatpct / 100;
                            else if (tc_data.vat_type == 0)
                                LineVatAmount = 0;
                            // Line VAT is summed unrounded and rounded once after the loop, to two
                            // decimals away from zero.
                            AmountVAT += LineVatAmount;
                        }
                    }
                }
            }
            //Perform the maths again:
            AmountVAT = Math.Round(AmountVAT, 2, MidpointRounding.AwayFromZero);
            // TotalRounding is added as given, so a negative value lowers the total.
            Total = HeaderTotalExVat + AmountVAT + TotalRounding;
        }
        /// <summary>
        /// Entity form of the row-based header calculation: header rate and MomsKode decide the
        /// VAT, and one overall discount is taken off the subtotal and off the taxable amount; it
        /// writes nothing and ignores updateDB.
        /// </summary>
        public static void CalcTotals_EF_Old(PurchTable_TMP PurchaseHeader, bool updateDB, out decimal subtotal, out decimal momspligtigt, out decimal moms, out decimal rabatbeløb, out decimal Total, decimal overall_discount)
        {
            if (PurchaseHeader == null)
            {
                decimal.TryParse(Convert.ToString(PurchaseHeader.BundRabatPct), out overall_discount);
            }
            // A missing line collection gives an empty list and so zero sums.
            List<PurchLine_TMP> lLines = PurchaseHeader.PurchLine_TMP != null ? PurchaseHeader.PurchLine_TMP.ToList() : new List<PurchLine_TMP>();
            decimal netto = 0;
            subtotal = 0;
            moms = 0;
            Total = 0;
            momspligtigt = 0;
            rabatbeløb = 0;

            int heaedr_moms_type = 0;
            int.TryParse(Convert.ToString(PurchaseHeader.MomsKode), out heaedr_moms_type);
            decimal heaedr_moms_pct = 0;
            decimal.TryParse(Convert.ToString(PurchaseHeader.MomsPct), out heaedr_moms_pct);

            try
            {
                // Sums all line amounts, and separately those of lines whose VAT is non-zero,
                // using the same split as the Compute calls in CalcTotals.
                subtotal = lLines.Where(w => w.Ialt.HasValue).Sum(s => s.Ialt).GetValueOrDefault();
                momspligtigt = lLines.Where(w => w.Ialt.HasValue && w.Moms != decimal.Zero).Sum(s => s.Ialt).GetValueOrDefault();
            }
            catch { }

            // VAT comes from the header rate only for MomsKode 1 and 2, as in CalcTotals.
            if (heaedr_moms_pct > 0)
            {
                if (heaedr_moms_type == 1) //use sales item tax code
                    moms = Math.Round((momspligtigt * heaedr_moms_pct / 100), 2, MidpointRounding.AwayFromZero);
                else if (heaedr_moms_type == 2)  //all lines tax code
                    moms = Math.Round((momspligtigt * heaedr_moms_pct / 100), 2, MidpointRounding.AwayFromZero);
                else if (heaedr_moms_type == 0)  //no vat code
                    moms = 0;
            }
            else
            {
                moms = 0;
            }
            Total = subtotal + moms;

            //write totals
            if (overall_discount > 0 && subtotal != 0)
            {
                decimal momsPligt = 0;
                // Discount on the whole subtotal, rounded to two decimals away from zero.
                rabatbeløb = Math.Round(subtotal / 100 * overall_discount, 2, MidpointRounding.AwayFromZero);
                if (momspligtigt > 0)
                {
                    momsPligt = momspligtigt - rabatbeløb;
                    momspligtigt = momsPligt;
                    // Unlike CalcTotals, VAT after discount is recalculated from the header rate
                    // whatever MomsKode holds.
                    moms = Math.Round((momspligtigt * heaedr_moms_pct / 100), 2, MidpointRounding.AwayFromZero);
                }
                netto = (subtotal - rabatbeløb);
                Total = netto + moms;

            }
            else
            {
                Total = subtotal + moms;
            }
        }
        #endregion

        /// <summary>
        /// Same calculation as CalcTotals, including reloading the header and lines by id when
        /// either table is missing, with two differences: after a discount, VAT is recalculated
        /// from the header rate for every MomsKode, and nothing is written to the database.
        /// </summary>
        public static void calculate_totals_with_tax_code(System.Data.DataTable dt_hvd, System.Data.DataTable dt_lin, int indexHvd, int hvdId, int bilagsNr, bool updateDB, out decimal subtotal, out decimal momspligtigt, out decimal moms, out decimal rabatbeløb, out decimal Total, decimal overall_discount)
        {
            if (dt_hvd == null || dt_lin == null)
            {
                dt_hvd = Landaro.DAL.DBPurchFunc.GetPurchTable_TMP_ById(hvdId);
                dt_lin = Landaro.DAL.DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(hvdId);
                decimal.TryParse(dt_hvd.Rows[indexHvd]["BundRabatPct"].ToString(), out overall_discount);
                indexHvd = 0;
            }
            decimal netto = 0;
            subtotal = 0;
            moms = 0;
            Total = 0;
            momspligtigt = 0;
            rabatbeløb = 0;

            int heaedr_moms_type = 0;
            int.TryParse(dt_hvd.Rows[indexHvd]["MomsKode"].ToString(), out heaedr_moms_type);
            decimal heaedr_moms_pct = 0;
            decimal.TryParse(dt_hvd.Rows[indexHvd]["MomsPct"].ToString(), out heaedr_moms_pct);

            try
            {
                // Subtotal over all lines and taxable amount over lines with non-zero VAT; an
                // empty table or a missing column leaves both at 0.
                decimal.TryParse(dt_lin.Compute("Sum(Ialt)", "").ToString(), out subtotal);
                decimal.TryParse(dt_lin.Compute("Sum(Ialt)", "Moms <> 0").ToString(), out momspligtigt);
            }
            catch { }

            // Before discount only MomsKode 1 and 2 with a positive rate produce VAT.
            if (heaedr_moms_pct > 0)
            {
                if (heaedr_moms_type == 1) //use sales item tax code
                    moms = Math.Round((momspligtigt * heaedr_moms_pct / 100), 2, MidpointRounding.AwayFromZero);
                else if (heaedr_moms_type == 2)  //all lines tax code
                    moms = Math.Round((momspligtigt * heaedr_moms_pct / 100), 2, MidpointRounding.AwayFromZero);
                else if (heaedr_moms_type == 0)  //no vat code
                    moms = 0;
            }
            else
            {
                moms = 0;
            }
            Total = subtotal + moms;

            //write totals
            if (overall_discount > 0 && subtotal != 0)
            {
                decimal momsPligt = 0;
                // Example: subtotal 500 with a 4 percent discount gives 20.00 off; taxable 500
                // becomes 480 and VAT at 25 percent becomes 120.00, so the total is 480 plus 120,
                // that is 600.00.
                rabatbeløb = Math.Round(subtotal / 100 * overall_discount, 2, MidpointRounding.AwayFromZero);
                if (momspligtigt > 0)
                {
                    momsPligt = momspligtigt - rabatbeløb;
                    momspligtigt = momsPligt;
                    // This recalculation uses the header rate even when MomsKode is 0, which can
                    // give VAT where the step above gave none.
                    moms = Math.Round((momspligtigt * heaedr_moms_pct / 100), 2, MidpointRounding.AwayFromZero);
                }
                netto = (subtotal - rabatbeløb);
                Total = netto + moms;

            }
            else
            {
                // No positive discount or a zero subtotal: the total is subtotal plus VAT.
                Total = subtotal + moms;
            }

        }

        /// <summary>
        /// Benytter sig af under forsalgpriser og avance og beregner den igennem...
        /// </summary>
        /// <param name="_approach"></param>
        /// <param name="dt_lin"></param>
        /// <param name="is_archive"></param>
        /// <param name="_momsProcent_head"></param>
        public static void calculate_line_with_tax_code(Landaro.Utilities.cal_line_approach _approach, ref System.Data.DataTable dt_lin, bool is_archive, decimal _momsProcent_head)
        {
            {

                // Archived vouchers are left unchanged; for others each line row is recalculated
                // in place in the table passed by reference.
                if (!is_archive)
                {
                    // Each row is handled on its own; an exception on one row shows a warning and
                    // the loop continues with the next row.
                    for (int x = 0; x < dt_lin.Rows.Count; x++)
                    {
                        double _cprice = 0;      //kostpris
                        double pct = 0;          //avance
                        double _sprice = 0;      //forsalgspris
                        double _antal = 0;       //antal
                        double _rabact = 0;      //rabat
                        double _rabat = 0;      //rabat beløb
                        double _discvalue = 0;  //rabat
                        double _lpris = 0;      //listepris
                        double _momspct = 0;    //momspct
                        string _avancefrom = "";
                        double _calcaprice = 0;  //kostpris
                        double _calcpct = 0;    //avance
                        double _calclpris = 0;  //listepris
                        double _calcbottompris = 0; //beregnet nedslags pris
                        double _sales_valuebeforenedslag = 0;
                        int _momskode = -1;

                        try
                        {
                            // A null or unparsable LinieType becomes -1, which matches neither
                            // branch below, so that row is skipped.
                            int lin_type = -1;
                            if (dt_lin.Rows[x]["LinieType"] != System.DBNull.Value)
                                int.TryParse(dt_lin.Rows[x]["LinieType"].ToString(), out lin_type);
                            LineTypes line_type = LineTypes.None;
                            line_type = (LineTypes)lin_type;
                            if (line_type == LineTypes.Item)
                            {
                                // _momspct is still 0 here, so the header rate is used whenever it
                                // is non-zero; only a header rate of 0 makes the row's own MomsPct
                                // apply.
                                if (_momspct != (double)_momsProcent_head)
                                    double.TryParse(_momsProcent_head.ToString(), out _momspct);
                                else
                                {
                                    _momspct = 0;
                                    double.TryParse(dt_lin.Rows[x]["MomsPct"].ToString(), out _momspct);
                                }
                                _antal = 0;
                                double.TryParse(dt_lin.Rows[x]["Antal"].ToString(), out _antal);
                                _sprice = 0;
                                double.TryParse(dt_lin.Rows[x]["Pris"].ToString(), out _sprice);
                                _rabact = 0;
                                double.TryParse(dt_lin.Rows[x]["RabatPct"].ToString(), out _rabact);

                                // VareMomsKode stays -1 when unparsable, which later blocks any
                                // VAT for the row.
                                _momskode = -1;
                                int.TryParse(dt_lin.Rows[x]["VareMomsKode"].ToString(), out _momskode);

                                pct = 0;
                                // Avance is the margin percentage used to derive a price from the
                                // base price, or derived from the current price.
                                double.TryParse(dt_lin.Rows[x]["Avance"].ToString(), out pct);
                                _calclpris = 0;
                                if (dt_lin.Rows[x]["list_price"] != null)
                                    double.TryParse(dt_lin.Rows[x]["list_price"].ToString(), out _calclpris);
                                else
                                    _calclpris = 0;


                                _rabat = 0;
                                // Recalculation runs for a non-zero quantity when the line amount
                                // changed and the price is not negative, or when the price changed
                                // and a margin is set; otherwise the row is not touched.
                                if ((_antal != 0 && _sprice >= 0 && _approach == Landaro.Utilities.cal_line_approach.c_hanged_lineammount) ||
                                    (_antal != 0 && pct != 0 && _approach == Landaro.Utilities.cal_line_approach.c_hanged_price_lineammous_changed))
                                {
                                    _avancefrom = "";
                                    _calcbottompris = 0;

                                    // The settings choose whether the margin is measured from cost
                                    // price or list price; any other setting leaves the base at 0.
                                    if (sales_settings.cal_avance_from == "cost_price")
                                    {
                                        _avancefrom = "Kostpris";
                                        _calcbottompris = _cprice;
                                    }
                                    else if (sales_settings.cal_avance_from == "list_price")
                                    {
                                        _avancefrom = "Listepris";
                                        _calcbottompris = _calclpris;
                                    }

                                    _calcaprice = 0;
                                    _calcpct = 0;
                                    // With a base price the method either sets a new price from
                                    // the margin or a new margin from the price, depending on the
                                    // approach.
                                    if (_calcbottompris != 0)
                                    {
                                        // Price from margin, for example base 80 with 25 percent
                                        // gives 80 times 1.25, that is 100.00.
                                        _calcaprice = Math.Round((_calcbottompris * (1 + pct / 100)), 2, MidpointRounding.AwayFromZero);
                                        // Margin from price, for example price 120 on base 80
                                        // gives (120 / 80 minus 1) times 100, that is 50 percent.
                                        _calcpct = ((_sprice / _calcbottompris) - 1) * 100;

                                        if (_approach == Landaro.Utilities.cal_line_approach.c_hanged_price_lineammous_changed)
                                        {
                                            dt_lin.Rows[x]["Pris"] = _calcaprice;
                                            // The new price is also used for the line value
                                            // calculated below.
                                            _sprice = _calcaprice;
                                        }
                                        else if (_approach == Landaro.Utilities.cal_line_approach.c_hanged_lineammount)
                                        {
                                            dt_lin.Rows[x]["Avance"] = _calcpct;
                                        }
                                    }
                                    else
                                    {
                                        // With a zero base no price can be derived; for a price
                                        // change with a margin set the user is told, and the
                                        // margin is reset to 0 in every case.
                                        if (_approach == Landaro.Utilities.cal_line_approach.c_hanged_price_lineammous_changed && pct != 0)
                                            System.Windows.Forms.MessageBox.Show("Der kan ikke beregnes ny pris ud fra avance hvis " + _avancefrom + " er 0,00", "Landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                        dt_lin.Rows[x]["Avance"] = 0.00M;
                                    }
                                    // Line value is quantity times price, rounded to two decimals
                                    // away from zero.
                                    _sales_valuebeforenedslag = Math.Round((_antal * _sprice), 2, MidpointRounding.AwayFromZero);
                                    _discvalue = _sales_valuebeforenedslag;
                                    // Example: 3 at 19.99 gives 59.97; with 10 percent discount
                                    // 5.997 rounds to 6.00 and the line value becomes 53.97.
                                    if (_rabact > 0)
                                    {
                                        _rabat = Math.Round((_sales_valuebeforenedslag) / 100 * _rabact, 2, MidpointRounding.AwayFromZero);
                                        _sales_valuebeforenedslag = Math.Round((_sales_valuebeforenedslag - _rabat), 2, MidpointRounding.AwayFromZero);
                                    }

                                    double _momsvalue = 0;  //moms
                                    // VAT needs a positive rate, a known product VAT code and a
                                    // non-zero value; codes 0 and 1 both add the rate on top, for
                                    // example 53.97 at 25 percent gives 13.4925, stored as 13.49,
                                    // while code 2 gives none.
                                    if (_momspct > 0 && _momskode >= 0 && _sales_valuebeforenedslag != 0)
                                    {
                                        if (_momskode == 0)
                                        {
                                            _momsvalue = _sales_valuebeforenedslag * (_momspct / 100);
                                        }
                                        else if (_momskode == 1)
                                        {
                                            _momsvalue = _sales_valuebeforenedslag * (_momspct / 100);
                                        }
                                        else if (_momskode == 2)
                                        {
                                            _momsvalue = 0;
                                        }
                                    }
                                    else
                                    {
                                        _momsvalue = 0;
                                    }

                                    double _ialt = 0;
                                    double.TryParse(dt_lin.Rows[x]["Ialt"].ToString(), out _ialt);
                                    double dblOldMoms = 0;
                                    double.TryParse(dt_lin.Rows[x]["Moms"].ToString(), out dblOldMoms);

                                    // The row is only written when the value or VAT differs from
                                    // what is stored; the VAT comparison uses the unrounded
                                    // amount.
                                    if (_sales_valuebeforenedslag != _ialt || dblOldMoms != _momsvalue)
                                    {
                                        dt_lin.Rows[x]["Ialt"] = _sales_valuebeforenedslag;
                                        dt_lin.Rows[x]["Moms"] = Math.Round(_momsvalue, 2, MidpointRounding.AwayFromZero);
                                    }

                                    // AcceptChanges marks every row of the table as unchanged, so
                                    // a later data adapter update does not see these edits as
                                    // pending changes.
                                    dt_lin.AcceptChanges();
                                }

                            }
                            else if (line_type == LineTypes.Text)
                            {
                                // Text lines go through the same steps as product lines, with the
                                // same header or line VAT rate choice.
                                if (_momspct != (double)_momsProcent_head)
                                    double.TryParse(_momsProcent_head.ToString(), out _momspct);
                                else
                                {
                                    _momspct = 0;
                                    double.TryParse(dt_lin.Rows[x]["MomsPct"].ToString(), out _momspct);
                                }
                                _antal = 0;
                                double.TryParse(dt_lin.Rows[x]["Antal"].ToString(), out _antal);
                                _sprice = 0;
                                double.TryParse(dt_lin.Rows[x]["Pris"].ToString(), out _sprice);
                                _rabact = 0;
                                double.TryParse(dt_lin.Rows[x]["RabatPct"].ToString(), out _rabact);

                                _momskode = -1;
                                int.TryParse(dt_lin.Rows[x]["VareMomsKode"].ToString(), out _momskode);

                                pct = 0;
                                double.TryParse(dt_lin.Rows[x]["Avance"].ToString(), out pct);
                                _calclpris = 0;
                                if (dt_lin.Rows[x]["list_price"] != null)
                                    double.TryParse(dt_lin.Rows[x]["list_price"].ToString(), out _calclpris);
                                else
                                    _calclpris = 0;


                                _rabat = 0;
                                if ((_antal != 0 && _sprice >= 0 && _approach == Landaro.Utilities.cal_line_approach.c_hanged_lineammount) ||
                                    (_antal != 0 && pct != 0 && _approach == Landaro.Utilities.cal_line_approach.c_hanged_price_lineammous_changed))
                                {
                                    _avancefrom = "";
                                    _calcbottompris = 0;

                                    if (sales_settings.cal_avance_from == "cost_price")
                                    {
                                        _avancefrom = "Kostpris";
                                        _calcbottompris = _cprice;
                                    }
                                    else if (sales_settings.cal_avance_from == "list_price")
                                    {
                                        _avancefrom = "Listepris";
                                        _calcbottompris = _calclpris;
                                    }

                                    _calcaprice = 0;
                                    _calcpct = 0;
                                    if (_calcbottompris != 0)
                                    {
                                        _calcaprice = Math.Round((_calcbottompris * (1 + pct / 100)), 2, MidpointRounding.AwayFromZero);
                                        _calcpct = ((_sprice / _calcbottompris) - 1) * 100;

                                        if (_approach == Landaro.Utilities.cal_line_approach.c_hanged_price_lineammous_changed)
                                        {
                                            dt_lin.Rows[x]["Pris"] = _calcaprice;
                                            _sprice = _calcaprice;
                                        }
                                        else if (_approach == Landaro.Utilities.cal_line_approach.c_hanged_lineammount)
                                        {
                                            dt_lin.Rows[x]["Avance"] = _calcpct;
                                        }
                                    }
                                    else
                                    {
                                        // For text lines a zero base shows no message, and the
                                        // margin is reset only when the price changed with a
                                        // non-zero margin.
                                        if (_approach == Landaro.Utilities.cal_line_approach.c_hanged_price_lineammous_changed && pct != 0)
                                            dt_lin.Rows[x]["Avance"] = 0.00M;
                                    }
                                    // Same value and discount rounding as for product lines.
                                    _sales_valuebeforenedslag = Math.Round((_antal * _sprice), 2, MidpointRounding.AwayFromZero);
                                    _discvalue = _sales_valuebeforenedslag;
                                    if (_rabact > 0)
                                    {
                                        _rabat = Math.Round((_sales_valuebeforenedslag) / 100 * _rabact, 2, MidpointRounding.AwayFromZero);
                                        _sales_valuebeforenedslag = Math.Round((_sales_valuebeforenedslag - _rabat), 2, MidpointRounding.AwayFromZero);
                                    }

                                    double _momsvalue = 0;  //moms
                                    // Same VAT rules as for product lines: codes 0 and 1 add the
                                    // rate on top, code 2 gives none.
                                    if (_momspct > 0 && _momskode >= 0 && _sales_valuebeforenedslag != 0)
                                    {
                                        if (_momskode == 0)
                                        {
                                            _momsvalue = _sales_valuebeforenedslag * (_momspct / 100);
                                        }
                                        else if (_momskode == 1)
                                        {
                                            _momsvalue = _sales_valuebeforenedslag * (_momspct / 100);
                                        }
                                        else if (_momskode == 2)
                                        {
                                            _momsvalue = 0;
                                        }
                                    }
                                    else
                                    {
                                        _momsvalue = 0;
                                    }

                                    double _ialt = 0;
                                    double.TryParse(dt_lin.Rows[x]["Ialt"].ToString(), out _ialt);
                                    double dblOldMoms = 0;
                                    double.TryParse(dt_lin.Rows[x]["Moms"].ToString(), out dblOldMoms);

                                    // Writes back only when the value or VAT differs from the
                                    // stored figures.
                                    if (_sales_valuebeforenedslag != _ialt || dblOldMoms != _momsvalue)
                                    {
                                        dt_lin.Rows[x]["Ialt"] = _sales_valuebeforenedslag;
                                        dt_lin.Rows[x]["Moms"] = Math.Round(_momsvalue, 2, MidpointRounding.AwayFromZero);
                                    }

                                    dt_lin.AcceptChanges();
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            // Shows the error text for this row; rows already processed keep their
                            // new values.
                            System.Windows.Forms.MessageBox.Show(ex.Message, "Landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Sets VAT code and VAT% on line 
        /// </summary>
        /// <param name="PurchaseHeader"></param>
        /// <param name="PurchaseLine"></param>
        public static void SetLineVAT_OLD(PurchTable_TMP PurchaseHeader, PurchLine_TMP PurchaseLine)
        {
            // Older variant of SetLineVAT working directly on the entities; it fills an empty
            // cache with only the sales-item tax codes, while SetLineVAT fills it with all tax
            // codes.
            tax_code_data tc_data = default;
            // The cache is shared: whichever method finds it empty first decides which tax codes
            // it holds.
            if (GlobalVar.tax_code_list.Count() == 0)
            {
                using (Landaro.DAL.db_conn DB = new db_conn("PurchaseFunctions - SetlineVAT"))
                {
                    System.Data.DataTable dtTax = Landaro.DAL.db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.SalesItem, DB.da);
                    GlobalVar.tax_code_list = Landaro.Utilities.list_converter.create_tax_code_list_from_table(dtTax);
                }
            }
            // A line without its own tax code takes the header's, and this change stays on the
            // line.
            if (PurchaseLine.tax_code == 0 || PurchaseLine.tax_code == null)
                PurchaseLine.tax_code = PurchaseHeader.tax_code;
            // An unknown tax code gives null, and then the line's VAT fields are left exactly as
            // they were.
            tc_data = GlobalVar.tax_code_list.Where(w => w.id == PurchaseLine.tax_code).FirstOrDefault();

            if (tc_data != null)
            {
                decimal HeaderVATPercentage = default;
                decimal.TryParse(Convert.ToString(PurchaseHeader.MomsPct), out HeaderVATPercentage);
                //depends on import offsetaccount - no set vat. Needs to be kept for reconciliation.
                decimal lineTotal = 0;
                decimal.TryParse(Convert.ToString(PurchaseLine.Ialt), out lineTotal);
                if (tc_data.id > 0 && string.IsNullOrEmpty(tc_data.vat_import_offset_account))
                {
                    decimal TaxRate = 0;
                    decimal.TryParse(Convert.ToString(tc_data.vat_rate), out TaxRate);
                    // Product lines take the VAT method from the product's purchase VAT code found
                    // in the product cache, which is filled with active products when empty.
                    if (PurchaseLine.LinieType == 1) //get from item VATCode 
                    {
                        if (GlobalVar.ProductList.Count() == 0)
                            ProductTools.GetStaticProductsListEF(active_status.aktiv);
                        product_static_list ProductInfo = GlobalVar.ProductList.Where(w => w.VareNr == PurchaseLine.VareNr).FirstOrDefault();

                        //if Header.VATCode=1, do NOT use the VAT value of Line and //NO tax code = DO NOT Set on line!
                        if (ProductInfo != null && ProductInfo.Kobsmomskode >= 0 && tc_data.vat_rate > 0)
                        {
                            ////We can only do VAT=0 item holder - but vat pct is set
                            if (ProductInfo.Kobsmomskode == 0 && tc_data.vat_rate > 0)
                            {
                                // Code 0 adds VAT on top of the line total, for example 100 at 25
                                // percent gives 25.00.
                                PurchaseLine.MomsPct = TaxRate;
                                decimal momsvalue = lineTotal * (TaxRate / 100);
                                PurchaseLine.Moms = Math.Round(momsvalue, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (ProductInfo.Kobsmomskode == 1 && tc_data.vat_rate > 0) //VAT=22
                            {
                                // Code 1 treats the line total as including VAT and extracts it,
                                // for example 125 at 25 percent gives 125 minus 100, that is
                                // 25.00.
                                PurchaseLine.MomsPct = TaxRate;
                                decimal momsvalue = lineTotal - (lineTotal / (1.0M + TaxRate / 100));
                                PurchaseLine.Moms = Math.Round(momsvalue, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (ProductInfo.Kobsmomskode == 2) //VAT=0
                            {
                                // Code 2 means no VAT on the line.
                                PurchaseLine.MomsPct = 0;
                                PurchaseLine.Moms = 0;
                            }
                        }
                        else
                        {
                            // An unknown product, a negative purchase VAT code or a zero tax rate
                            // clears the line's VAT.
                            PurchaseLine.MomsPct = 0;
                            PurchaseLine.Moms = 0;
                        }
                    }
                    else if (PurchaseLine.LinieType == 2) //use mixed vat counting on lines 
                    {
                        int CalcMethodVAT = 2;
                        if (tc_data != null)
                        {
                            int.TryParse(Convert.ToString(tc_data.vat_type), out CalcMethodVAT);
                            if (tc_data.vat_type == 0)
                                CalcMethodVAT = 0;
                            else if (tc_data.vat_type == 1)  //signifies incl. VAT
                                CalcMethodVAT = 2;
                            else
                                CalcMethodVAT = 1;  //siginies excl. VAT
                            // Text lines use the tax code's vat_type: 0 none, 1 VAT included in
                            // the total, 2 VAT added on top; the VAT is not rounded here.
                            if (tc_data.vat_type == 0)  //no VAT
                            {
                                PurchaseLine.MomsPct = 0;
                                PurchaseLine.Moms = 0;
                            }
                            else if (tc_data.vat_type == 1)  //Incl VAT percentage - TotalIncl.VAT * TaxRate. Calculate excl. VAT
                            {
                                // Example: total 250 at 25 percent included gives 250 minus 200,
                                // that is 50 VAT.
                                PurchaseLine.MomsPct = tc_data.vat_rate;
                                PurchaseLine.Moms = ((decimal)PurchaseLine.Ialt) - (Convert.ToDecimal(PurchaseLine.Ialt)) / (1.0M + Convert.ToDecimal(PurchaseLine.MomsPct) / 100);
                            }
                            else if (tc_data.vat_type == 2)  //Exlc VAT percentage - TotalExcl.VAT * TaxRate
                            {
                                PurchaseLine.MomsPct = tc_data.vat_rate;
                                // Example: total 200 at 25 percent on top gives 50 VAT.
                                PurchaseLine.Moms = (Convert.ToDecimal(PurchaseLine.Ialt) * Convert.ToDecimal(PurchaseLine.MomsPct) / 100);
                            }
                        }
                        else
                        {
                            PurchaseLine.MomsPct = 0;
                            PurchaseLine.Moms = 0;
                        }
                    }
                }
                else
                {
                    // Reached for tax id 0 or below, or a tax code with an import offset account.
                    PurchaseLine.MomsPct = 0;
                    PurchaseLine.Moms = 0;
                }
            }
        }
        /// <summary>
        /// Unpacks the line's nullable fields into plain values, lets the core overload set the tax
        /// code, VAT percentage and VAT amount, and writes all three back onto the line.
        /// </summary>
        public static void SetLineVAT(PurchTable_TMP PurchaseHeader, PurchLine_TMP PurchaseLine)
        {
            int HeaderVatCode = 0;
            // Convert.ToString of a null value gives an empty string, which fails to parse and
            // leaves 0, so null fields behave as 0 here.
            int.TryParse(Convert.ToString(PurchaseHeader.tax_code), out HeaderVatCode);
            int LineVatType = 0;
            // LineVatType carries the line type (product or text line), which the core overload
            // uses to choose the VAT method.
            int.TryParse(Convert.ToString(PurchaseLine.LinieType), out LineVatType);
            decimal lineTotal = 0;
            decimal.TryParse(Convert.ToString(PurchaseLine.Ialt), out lineTotal);
            int LineVatCode = 0;
            int.TryParse(Convert.ToString(PurchaseLine.tax_code), out LineVatCode);
            decimal LineVatPct = 0;
            decimal.TryParse(Convert.ToString(PurchaseLine.MomsPct), out LineVatPct);
            decimal LineVatAmount = 0;
            decimal.TryParse(Convert.ToString(PurchaseLine.Moms), out LineVatAmount);

            // The three ref values come back unchanged where the core overload decides to leave
            // VAT alone.
            SetLineVAT(HeaderVatCode, LineVatType, lineTotal, PurchaseLine.VareNr, ref LineVatCode, ref LineVatPct, ref LineVatAmount);
            // A line without its own tax code now stores the header's code.
            PurchaseLine.tax_code = LineVatCode;
            PurchaseLine.MomsPct = LineVatPct;
            PurchaseLine.Moms = LineVatAmount;
        }
        /// <summary>
        /// Sets the tax code, VAT percentage and VAT amount of one line from a header tax code,
        /// line type, line total and product number, using the tax code and product caches. Results
        /// go back through the ref parameters; for an unknown tax code or an empty product number
        /// they are left as passed in.
        /// </summary>
        public static void SetLineVAT(int HeaderVatCode, int LineType, decimal LineAmountTotal, string LineItemnumber, ref int LineVatCode, ref decimal LineVatPct, ref decimal LineVatAmount)
        {
            tax_code_data tc_data = default;
            // Fills the shared tax code cache from the database only when it is empty.
            if (GlobalVar.tax_code_list.Count() == 0)
            {
                using (Landaro.DAL.db_conn DB = new db_conn("PurchaseFunctions - SetlineVAT"))
                {
                    // The cache is filled with all tax codes, the same as in CalcTotals_EF.
                    System.Data.DataTable dtTax = Landaro.DAL.db_tax_code_func.get_all_tax_code(DB.da);
                    GlobalVar.tax_code_list = Landaro.Utilities.list_converter.create_tax_code_list_from_table(dtTax);
                }
            }
            // Line code 0 means no code of its own, so the header's code is used and returned to
            // the caller.
            if (LineVatCode == 0)
                LineVatCode = HeaderVatCode;
            // A ref parameter cannot be captured by a lambda in C#, so the code is copied into a
            // local first.
            decimal WhereLineVatCode = LineVatCode;
            tc_data = GlobalVar.tax_code_list.Where(w => w.id == WhereLineVatCode).FirstOrDefault();

            // An unknown tax code leaves all three ref values unchanged.
            if (tc_data != null)
            {
                //depends on import offsetaccount - no set vat. Needs to be kept for reconciliation.
                decimal lineTotal = LineAmountTotal;
                // Tax codes with an import offset account, or with id 0 or below, give 0 percent
                // and 0 VAT.
                if (tc_data.id > 0 && string.IsNullOrEmpty(tc_data.vat_import_offset_account))
                {
                    decimal TaxPct = 0;
                    decimal.TryParse(Convert.ToString(tc_data.vat_rate), out TaxPct);

                    // Product lines take the VAT method from the product's purchase VAT code.
                    if (LineType == 1) //get from item VATCode 
                    {
                        // Without a product number nothing is set, and the incoming percentage and
                        // amount are kept.
                        if (string.IsNullOrEmpty(LineItemnumber))
                        {

                        }
                        else
                        {
                            if (GlobalVar.ProductList.Count() == 0)
                                ProductTools.GetStaticProductsListEF(active_status.aktiv);
                            // The product cache is filled with active products on first use; a
                            // product not in it gives null and zero VAT below.
                            product_static_list ProductInfo = GlobalVar.ProductList.Where(w => w.VareNr == LineItemnumber).FirstOrDefault();

                            //if Header.VATCode=1, do NOT use the VAT value of Line and //NO tax code = DO NOT Set on line!
                            if (ProductInfo != null && ProductInfo.Kobsmomskode >= 0 && tc_data.vat_rate > 0)
                            {
                                ////We can only do VAT=0 item holder - but vat pct is set
                                if (ProductInfo.Kobsmomskode == 0 && tc_data.vat_rate > 0)
                                {
                                    // Code 0 adds VAT on top and rounds to two decimals, for
                                    // example 80 at 25 percent gives 20.00.
                                    LineVatPct = TaxPct;
                                    decimal momsvalue = LineAmountTotal * (TaxPct / 100);
                                    LineVatAmount = Math.Round(momsvalue, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (ProductInfo.Kobsmomskode == 1 && tc_data.vat_rate > 0) //VAT=22
                                {
                                    // Code 1 extracts VAT included in the total, for example 125
                                    // at 25 percent gives 25.00.
                                    LineVatPct = TaxPct;
                                    decimal momsvalue = LineAmountTotal - (LineAmountTotal / (1.0M + TaxPct / 100));
                                    LineVatAmount = Math.Round(momsvalue, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (ProductInfo.Kobsmomskode == 2) //VAT=0
                                {
                                    // Code 2 sets the line to no VAT.
                                    LineVatPct = 0;
                                    LineVatAmount = 0;
                                }
                            }
                            else
                            {
                                // Unknown product, negative purchase VAT code or zero tax rate: no
                                // VAT.
                                LineVatPct = 0;
                                LineVatAmount = 0;
                            }
                        }
                    }
                    else if (LineType == 2) //use mixed vat counting on lines 
                    {
                        int CalcMethodVAT = 2;
                        if (tc_data != null)
                        {
                            int.TryParse(Convert.ToString(tc_data.vat_type), out CalcMethodVAT);
                            decimal TaxRate = 0;
                            decimal.TryParse(Convert.ToString(tc_data.vat_rate), out TaxRate);
                            if (tc_data.vat_type == 0)
                                CalcMethodVAT = 0;
                            else if (tc_data.vat_type == 1)  //signifies incl. VAT
                                CalcMethodVAT = 2;
                            else
                                CalcMethodVAT = 1;  //siginies excl. VAT
                            // Text lines use the tax code's vat_type directly; the VAT amounts in
                            // this branch are not rounded.
                            if (tc_data.vat_type == 0)  //no VAT
                            {
                                LineVatPct = 0;
                                LineVatAmount = 0;
                            }
                            else if (tc_data.vat_type == 1)  //Incl VAT percentage - TotalIncl.VAT * TaxRate. Calculate excl. VAT
                            {
                                // Included VAT: for example 250 at 25 percent gives 250 minus 250
                                // / 1.25, that is 50.
                                LineVatPct = TaxRate;
                                LineVatAmount = LineAmountTotal - LineAmountTotal / (decimal.One + LineVatPct / 100);
                            }
                            else if (tc_data.vat_type == 2)  //Exlc VAT percentage - TotalExcl.VAT * TaxRate
                            {
                                // VAT on top: for example 200 at 25 percent gives 50.
                                LineVatPct = TaxRate;
                                LineVatAmount = LineAmountTotal * LineVatPct / 100;
                            }
                        }
                        else
                        {
                            LineVatPct = 0;
                            LineVatAmount = 0;
                        }
                    }
                }
                else
                {
                    // Reached for tax id 0 or below, or a code with an import offset account.
                    LineVatPct = 0;
                    LineVatAmount = 0;
                }
            }
        }
        /// <summary>
        /// Recalculates one purchase line entity: its amount from quantity and cost price (Pris)
        /// with the line discount, the margin or sales price from the chosen base price, and its
        /// VAT from the product VAT code. The discount in money is returned through
        /// NewDiscountAmount.
        /// </summary>
        public static void CalculateLine(PurchTable_TMP PurchaseHeader, PurchLine_TMP PurchaseLine, Landaro.Utilities.cal_line_approach _approach, ref decimal NewDiscountAmount)
        {
            decimal _cprice = default;      //kostpris
            decimal pct = default;          //avance
            decimal _sprice = default;      //forsalgspris
            decimal _antal = default;       //antal
            decimal _rabact = default;      //rabat
            decimal _rabat = default;      //rabat beløb
            decimal _discvalue = default;  //rabat
            decimal _lpris = default;      //listepris
            decimal _momspct = default;    //momspct
            // Starts at -1 but is replaced below, where a missing VareMomsKode becomes 0, meaning
            // VAT added on top.
            int _momskode = -1;
            string _avancefrom = "";
            decimal _calcaprice = default;  //kostpris
            decimal _calcpct = default;    //avance
            decimal _calclpris = default;  //listepris
            decimal _calcbottompris = default; //beregnet nedslags pris
            decimal _sales_valuebeforenedslag = default;

            // Any exception ends the calculation without a message; fields already assigned keep
            // their new values.
            try
            {
                // Product lines: all inputs are read from the nullable fields with 0 for missing
                // values.
                if (PurchaseLine.LinieType == 1)
                {
                    _antal = (PurchaseLine.Antal.HasValue ? PurchaseLine.Antal.Value : 0);
                    _cprice = (PurchaseLine.Pris.HasValue ? PurchaseLine.Pris.Value : 0);
                    _lpris = (PurchaseLine.list_price.HasValue ? PurchaseLine.list_price.Value : 0);
                    _sprice = (PurchaseLine.sales_price.HasValue ? PurchaseLine.sales_price.Value : 0);
                    pct = (PurchaseLine.Avance.HasValue ? PurchaseLine.Avance.Value : 0);
                    _rabact = (PurchaseLine.RabatPct.HasValue ? PurchaseLine.RabatPct.Value : 0);
                    _momspct = (PurchaseLine.MomsPct.HasValue ? PurchaseLine.MomsPct.Value : 0);
                    _momskode = (PurchaseLine.VareMomsKode.HasValue ? PurchaseLine.VareMomsKode.Value : 0);

                    // The discount amount is reset before the recalculation, so it stays 0 when
                    // the line does not qualify or has no discount.
                    NewDiscountAmount = 0;
                    // Runs for a non-zero quantity when the line amount changed and the sales
                    // price is not negative, or when the price changed and a margin is set.
                    if ((_antal != 0 && _sprice >= 0 && _approach == Landaro.Utilities.cal_line_approach.c_hanged_lineammount) ||
                        (_antal != 0 && pct != 0 && _approach == Landaro.Utilities.cal_line_approach.c_hanged_price_lineammous_changed))
                    {
                        _calcbottompris = 0;
                        _avancefrom = "";
                        // The creditor settings choose cost price (Pris) or list price as the base
                        // for the margin; any other value gives a base of 0.
                        if (creditor_settings.cal_avance_from == "cost_price")
                        {
                            _avancefrom = "Kostpris";
                            _calcbottompris = _cprice;
                        }
                        else if (creditor_settings.cal_avance_from == "list_price")
                        {
                            _avancefrom = "Listepris";
                            _calcbottompris = _lpris;
                        }

                        _calcaprice = 0;
                        _calcpct = 0;
                        // With a base price the approach decides whether the sales price follows
                        // the margin or the margin follows the sales price.
                        if (_calcbottompris != 0)
                        {
                            // Example: base 40 with a 50 percent margin gives 60.00 as sales
                            // price; a sales price of 50 on base 40 gives a margin of 25 percent.
                            _calcaprice = Math.Round((_calcbottompris * (1 + pct / 100)), 2, MidpointRounding.AwayFromZero);
                            _calcpct = ((_sprice / _calcbottompris) - 1) * 100;

                            if (_approach == Landaro.Utilities.cal_line_approach.c_hanged_price_lineammous_changed)
                            {
                                PurchaseLine.sales_price = _calcaprice;
                                _sprice = _calcaprice;
                            }
                            else if (_approach == Landaro.Utilities.cal_line_approach.c_hanged_lineammount)
                            {
                                PurchaseLine.Avance = _calcpct;
                            }
                        }
                        else
                        {
                            // A zero base gives no price; for a price change with a margin the
                            // user is told, and the margin is reset to 0.
                            if (_approach == Landaro.Utilities.cal_line_approach.c_hanged_price_lineammous_changed && pct != 0)
                                System.Windows.Forms.MessageBox.Show("Der kan ikke beregnes ny pris ud fra avance hvis " + _avancefrom + " er 0,00", "Landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            PurchaseLine.Avance = 0.00M;
                        }
                        // The line amount uses the cost price Pris, not the sales price, rounded
                        // to two decimals away from zero.
                        _sales_valuebeforenedslag = Math.Round((_antal * _cprice), 2, MidpointRounding.AwayFromZero);
                        _discvalue = _sales_valuebeforenedslag;
                        if (_rabact > 0)
                        {
                            // Example: 4 at 12.50 gives 50.00; with 20 percent discount the amount
                            // is 50 times 0.80, that is 40.00, and NewDiscountAmount becomes
                            // 10.00.
                            _sales_valuebeforenedslag = Math.Round((_antal * _cprice) * (((100 - _rabact) / 100)), 2, MidpointRounding.AwayFromZero);
                            NewDiscountAmount = _discvalue - _sales_valuebeforenedslag;
                        }

                        decimal _momsvalue = 0;  //moms
                        // VAT codes 0 and 1 both add the rate on top of the discounted amount;
                        // code 2, a zero rate or a zero amount gives no VAT.
                        if (_momspct > 0 && _momskode >= 0 && _sales_valuebeforenedslag != 0)
                        {
                            if (_momskode == 0)
                            {
                                _momsvalue = _sales_valuebeforenedslag * (_momspct / 100);
                            }
                            else if (_momskode == 1)
                            {
                                _momsvalue = _sales_valuebeforenedslag * (_momspct / 100);
                            }
                            else if (_momskode == 2)
                            {
                                _momsvalue = 0;
                            }
                        }
                        else
                        {
                            _momsvalue = 0;
                        }

                        decimal _ialt = 0;
                        decimal.TryParse(Convert.ToString(PurchaseLine.Ialt), out _ialt);
                        decimal dblOldMoms = 0;
                        decimal.TryParse(Convert.ToString(PurchaseLine.Moms), out dblOldMoms);

                        // Amount and rounded VAT are written only when either differs from what
                        // the line holds; the VAT comparison uses the unrounded figure.
                        if (_sales_valuebeforenedslag != _ialt || dblOldMoms != _momsvalue)
                        {
                            PurchaseLine.Ialt = _sales_valuebeforenedslag;
                            PurchaseLine.Moms = Math.Round(_momsvalue, 2, MidpointRounding.AwayFromZero);
                        }
                    }
                }
                else if (PurchaseLine.LinieType == 2)   //tekstlinie..
                {
                    // Text lines read the same inputs and follow the same margin, amount and
                    // discount steps as product lines.
                    _antal = (PurchaseLine.Antal.HasValue ? PurchaseLine.Antal.Value : 0);
                    _cprice = (PurchaseLine.Pris.HasValue ? PurchaseLine.Pris.Value : 0);
                    _lpris = (PurchaseLine.list_price.HasValue ? PurchaseLine.list_price.Value : 0);
                    _sprice = (PurchaseLine.sales_price.HasValue ? PurchaseLine.sales_price.Value : 0);
                    pct = (PurchaseLine.Avance.HasValue ? PurchaseLine.Avance.Value : 0);
                    _rabact = (PurchaseLine.RabatPct.HasValue ? PurchaseLine.RabatPct.Value : 0);
                    _momspct = (PurchaseLine.MomsPct.HasValue ? PurchaseLine.MomsPct.Value : 0);
                    _momskode = (PurchaseLine.VareMomsKode.HasValue ? PurchaseLine.VareMomsKode.Value : 0);

                    NewDiscountAmount = 0;
                    if ((_antal != 0 && _sprice >= 0 && _approach == Landaro.Utilities.cal_line_approach.c_hanged_lineammount) ||
                        (_antal != 0 && pct != 0 && _approach == Landaro.Utilities.cal_line_approach.c_hanged_price_lineammous_changed))
                    {
                        _calcbottompris = 0;
                        _avancefrom = "";

                        if (creditor_settings.cal_avance_from == "cost_price")
                        {
                            _avancefrom = "Kostpris";
                            _calcbottompris = _cprice;
                        }
                        else if (creditor_settings.cal_avance_from == "list_price")
                        {
                            _avancefrom = "Listepris";
                            _calcbottompris = _lpris;
                        }

                        _calcaprice = default;
                        _calcpct = default;
                        if (_calcbottompris != 0)
                        {
                            _calcaprice = Math.Round((_calcbottompris * (decimal.One + pct / 100)), 2, MidpointRounding.AwayFromZero);
                            _calcpct = ((_sprice / _calcbottompris) - 1) * 100;

                            if (_approach == Landaro.Utilities.cal_line_approach.c_hanged_price_lineammous_changed)
                            {
                                PurchaseLine.sales_price = _calcaprice;
                                _sprice = _calcaprice;
                            }
                            else if (_approach == Landaro.Utilities.cal_line_approach.c_hanged_lineammount)
                            {
                                PurchaseLine.Avance = _calcpct;
                            }
                        }
                        else
                        {
                            if (_approach == Landaro.Utilities.cal_line_approach.c_hanged_price_lineammous_changed && pct != 0)
                                System.Windows.Forms.MessageBox.Show("Der kan ikke beregnes ny pris ud fra avance hvis " + _avancefrom + " er 0,00", "Landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            PurchaseLine.Avance = 0.00M;
                        }
                        // Amount from quantity and cost price, then the discount as a factor, the
                        // same as for product lines.
                        _sales_valuebeforenedslag = Math.Round((_antal * _cprice), 2, MidpointRounding.AwayFromZero);
                        _discvalue = _sales_valuebeforenedslag;
                        if (_rabact > 0)
                        {
                            _sales_valuebeforenedslag = Math.Round((_antal * _cprice) * (((100 - _rabact) / 100)), 2, MidpointRounding.AwayFromZero);
                            NewDiscountAmount = _discvalue - _sales_valuebeforenedslag;
                        }

                        decimal _momsvalue = 0;  //moms
                        // Same VAT rules as for product lines.
                        if (_momspct > 0 && _momskode >= 0 && _sales_valuebeforenedslag != 0)
                        {
                            if (_momskode == 0)
                            {
                                _momsvalue = _sales_valuebeforenedslag * (_momspct / 100);
                            }
                            else if (_momskode == 1)
                            {
                                _momsvalue = _sales_valuebeforenedslag * (_momspct / 100);
                            }
                            else if (_momskode == 2)
                            {
                                _momsvalue = 0;
                            }
                        }
                        else
                        {
                            _momsvalue = 0;
                        }
                        // VAT is stored unrounded here; it is replaced by the two-decimal value
                        // only when the line amount changes below.
                        PurchaseLine.Moms = _momsvalue;

                        decimal _ialt = 0;
                        decimal.TryParse(Convert.ToString(PurchaseLine.Ialt), out _ialt);
                        // Because Moms was just assigned, this reads back the new VAT rather than
                        // the one the line had before.
                        decimal dblOldMoms = 0;
                        decimal.TryParse(Convert.ToString(PurchaseLine.Moms), out dblOldMoms);

                        // Only a changed amount triggers the write of the amount and rounded VAT.
                        if (_sales_valuebeforenedslag != _ialt)
                        {
                            PurchaseLine.Ialt = _sales_valuebeforenedslag;
                            PurchaseLine.Moms = Math.Round(_momsvalue, 2, MidpointRounding.AwayFromZero);
                        }
                    }
                }
                else
                {
                    // Any other line type is cleared to a zero amount and zero VAT.
                    PurchaseLine.Ialt = 0;
                    PurchaseLine.Moms = 0;
                }
            }
            catch (Exception ex)
            {

            }
        }
    }
}
