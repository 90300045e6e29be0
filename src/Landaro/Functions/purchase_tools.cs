/*
 * Recomputes the totals of a purchase head from its lines. Upd_head_data takes the head row
 * current in a BindingSource and has CalcTotals sum the lines' Ialt values, derive moms and apply
 * the overall discount percentage. It then writes the amounts back into the PurchTable_TMP row and
 * returns them as formatted strings. CalcTotals can also run without tables, loading the head and
 * its lines by id, and can store the amounts through DBBilagFunc. Upd_head_data works only on the
 * in-memory DataSet and marks the head as unlocked, stamped with the current user and time.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.Utilities;
using System.Data.SqlClient;

namespace Landaro.Functions
{
    public class purchase_tools
    {
        
    public static void Upd_head_data( bool update_DB_VAL, bool update_DB_RV, out decimal _ialtRV, BindingSource bs_heads, ref DataSet ds_annex, DataSet ds_lines,  decimal overall_discount, out string tbSubtotal, out string tbRabatblb, out string tbTotal, out string tbMomspligtigt, out string tbMoms, SqlDataAdapter da)
    {
      System.Data.DataRow hovedRow = ((System.Data.DataRowView)bs_heads.Current).Row;
        // IndexOf gives -1 when the current row is not in PurchTable_TMP, and the row lookups
        // below then throw, so bs_heads must be bound to that table.
        int rvHovedRow = ds_annex.Tables["PurchTable_TMP"].Rows.IndexOf(hovedRow);
        int tmpint = 0;
        // Non-numeric id or BilagsNr values become 0.
        int.TryParse(ds_annex.Tables["PurchTable_TMP"].Rows[rvHovedRow]["id"].ToString(), out tmpint);

        int tmpBnr = 0;
        int.TryParse(ds_annex.Tables["PurchTable_TMP"].Rows[rvHovedRow]["BilagsNr"].ToString(), out tmpBnr);

        decimal outSubtotal = 0.00M;
        decimal outMoms = 0.00M;
        decimal outIalt = 0.00M;
        decimal outMomspligtigt = 0.00M;
        decimal outRabatbeløb = 0.00M;

        // Passes updateDB as false, so nothing is written to the database here; the results only
        // land in the head row below.
        CalcTotals(ds_annex.Tables["PurchTable_TMP"], ds_lines.Tables["PurchLine_TMP"], rvHovedRow, tmpint, tmpBnr, false, out outSubtotal, out outMomspligtigt, out outMoms, out outRabatbeløb, out outIalt, overall_discount);

        // The amounts become text with thousands grouping and two decimals in the current culture;
        // for example, 1234.5 shows as 1,234.50 under an English culture.
        tbSubtotal = String.Format("{0:F2}", outSubtotal.ToString("#,##0.00"));
        tbRabatblb = String.Format("{0:F2}", outRabatbeløb.ToString("#,##0.00"));
        tbTotal = String.Format("{0:F2}", outIalt.ToString("#,##0.00"));
        tbMomspligtigt = String.Format("{0:F2}", outMomspligtigt.ToString("#,##0.00"));
        tbMoms = String.Format("{0:F2}", outMoms.ToString("#,##0.00"));

        ds_annex.Tables["PurchTable_TMP"].Rows[rvHovedRow]["Subtotal"] = outSubtotal;
        ds_annex.Tables["PurchTable_TMP"].Rows[rvHovedRow]["Momspligtigt"] = outMomspligtigt;
        ds_annex.Tables["PurchTable_TMP"].Rows[rvHovedRow]["Moms"] = outMoms;
        ds_annex.Tables["PurchTable_TMP"].Rows[rvHovedRow]["Ialt"] = outIalt;
        // The discount percentage is stored as formatted text, not as the decimal.
        ds_annex.Tables["PurchTable_TMP"].Rows[rvHovedRow]["BundRabatPct"] = String.Format("{0:F2}", overall_discount.ToString("#,##0.00"));
        // Storing the totals also releases the head's lock and records who changed it and when.
        ds_annex.Tables["PurchTable_TMP"].Rows[rvHovedRow]["Locked"] = false;
        ds_annex.Tables["PurchTable_TMP"].Rows[rvHovedRow]["LockedBy"] = "";
        ds_annex.Tables["PurchTable_TMP"].Rows[rvHovedRow]["m_date"] = DateTime.Now;
        ds_annex.Tables["PurchTable_TMP"].Rows[rvHovedRow]["m_by"] = Utilities.GlobalVar._CurrentUserId;

        // The returned total is the amount after discount and moms.
        _ialtRV = outIalt;        
    }




        /// <summary>
        /// Sums the lines, computes moms only for codes 1 and 2, then applies the overall discount
        /// to the subtotal and to the vat-bearing amount before recomputing moms.
        /// </summary>
        public static void CalcTotals(DataTable dt_hvd, DataTable dt_lin, int indexHvd, int hvdId, int bilagsNr, bool updateDB, out decimal subtotal, out decimal momspligtigt, out decimal moms, out decimal rabatbeløb, out decimal Total, decimal overall_discount)
        {
            // begynd udregning af totaler
            if (dt_hvd == null || dt_lin == null)
            {
                // When either table is missing, both are reloaded by hvdId, and the passed index
                // and discount are replaced by row 0 and the head's stored BundRabatPct, so the
                // head must exist.
                dt_hvd = DBPurchFunc.GetPurchTable_TMP_ById(hvdId);
                dt_lin = DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(hvdId);

                indexHvd = 0;
                decimal.TryParse(dt_hvd.Rows[indexHvd]["BundRabatPct"].ToString(), out overall_discount);
                
            }

            // define declarations
            subtotal = 0.00M;
            moms = 0.00M;
            Total = 0.00M;
            momspligtigt = 0.00M;
            rabatbeløb = 0.00M;

            int tmpint = 0;
            int.TryParse(dt_hvd.Rows[indexHvd]["MomsKode"].ToString(), out tmpint);

            decimal momspct = 0.00M;
            decimal.TryParse(dt_hvd.Rows[indexHvd]["MomsPct"].ToString(), out momspct);

            // define vedr. moms
            try
            {
                // Compute returns DBNull on an empty table, which fails TryParse and leaves 0;
                // momspligtigt sums only the lines whose Moms is non-zero.
                decimal.TryParse(dt_lin.Compute("Sum(Ialt)", "").ToString(), out subtotal);

                decimal.TryParse(dt_lin.Compute("Sum(Ialt)", "Moms <> 0").ToString(), out momspligtigt);
                
            }
            catch
            {
                // If Compute throws, for example on a missing column, the totals keep whatever was
                // set before the throw and the calculation goes on.
                ;
            }


            if (momspct > 0)
            {
                // Codes 1 and 2 compute moms the same way; code 0 and any other code leave it at
                // 0.
                if (tmpint == 1)
                {
                    moms = Math.Round(((momspligtigt * momspct) / 100), 2, MidpointRounding.AwayFromZero);
                }
                else if (tmpint == 2)
                {
                    moms = Math.Round(((momspligtigt * momspct) / 100), 2, MidpointRounding.AwayFromZero);
                }
                else if (tmpint == 0)
                {
                    moms = 0.00M;
                }
                
            }
            else
            {
                moms = 0.00M;
            }


            // Provisional total; both branches below set Total again.
            Total = subtotal + moms;

            //beregn bundrabat.
            if (overall_discount > 0 && subtotal != 0)
            {
                decimal tmpm = 0.00M;

                // Beregn Rabat
                rabatbeløb = Math.Round(((subtotal / 100) * overall_discount), 2, MidpointRounding.AwayFromZero);

                // The whole discount, computed on the full subtotal, is taken off the vat-bearing
                // amount.
                if (momspligtigt > 0)
                {
                    //beregner momspligtigt
                    tmpm = momspligtigt - rabatbeløb;
                    momspligtigt = tmpm;

                    //beregner Moms;
                    if (tmpint == 1 || tmpint == 2)
                        moms = Math.Round(((momspligtigt * momspct) / 100), 2, MidpointRounding.AwayFromZero);




                }
                tmpm = subtotal - rabatbeløb;
                Total = tmpm + moms;
            }
            else
            {
                Total = subtotal + moms;
            }


            if (updateDB)
            {
                // The head table's name is passed along with the id, so where the amounts go
                // depends on which table was given or loaded.
                DBBilagFunc.Update_HVD_amounts(dt_hvd.TableName, subtotal, momspligtigt, moms, Total, hvdId);
            }

        // end udregning totaler
    }

    }
}
