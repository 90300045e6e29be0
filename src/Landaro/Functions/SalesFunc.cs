/*
 * Recalculates the totals of one temporary sales invoice header from its lines and writes them
 * back. The header row supplies the VAT code, VAT percent and bottom-discount percent. The line
 * table supplies Ialt sums, both overall and for lines with nonzero Moms. VAT and the grand total
 * are derived from these, with a percentage discount applied when one is set. The results are
 * stored in the header row, which is then passed to DbFunctionsAll.DoUpdate keyed on Id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;

namespace Landaro.Functions
{
    public class SalesFunc
    {
        public static void calc_upd_fak_tmp_totals(int FakHvd_id)
        {
            using (db_conn conn1 = new db_conn())
            {
                    DataTable dt1 = new DataTable();
                    dt1 = DBSalgsbilagFunc.get_all_fakhvd_tmp_by_id(FakHvd_id);
                // An id with no header row leaves everything untouched: no lines are read and
                // nothing is updated.
                if (dt1.Rows.Count != 0)
                {
                    decimal Momspligtige_Lin_Vaerdi = new decimal(0.00); //Fra lines kun moms
                    decimal Ikke_Momspligtige_Lin_vaerdi = new decimal(0.00); //Fra lines kun moms
                    decimal momsbeloeb = new decimal(0.00);
                    decimal BundPctBeloeb = new decimal(0.00);
                    decimal Salgsbelob_Lin_Vaerdi = new decimal(0.00);
                    decimal Salgsbelob_beregn = new decimal(0.00);
                    decimal Matbundrabatbelob = new decimal(0.00);
                    decimal FakTmp_Subtotal = new decimal(0.00);
                    decimal FakTmp_Moms = new decimal(0.00);
                    decimal FakTmp_Ialt = new decimal(0.00);

                    int MomsKode = 0;
                    decimal MomsPct = new decimal(0.00);
                    decimal BundRabatPct = new decimal(0.00);

                    DataTable dt2 = new DataTable();
                    int iff1;
                    try
                    {
                        MomsKode = 0;
                        // A column whose text does not parse, including DBNull, leaves its target
                        // at zero, so a missing VAT code means no VAT without a discount.
                        int.TryParse(dt1.Rows[0]["MomsKode"].ToString(), out MomsKode);
                        MomsPct = new decimal(0.00);
                        decimal.TryParse(dt1.Rows[0]["MomsPct"].ToString(), out MomsPct);
                        BundRabatPct = new decimal(0.00);
                        decimal.TryParse(dt1.Rows[0]["BundRabatPct"].ToString(), out BundRabatPct);

                        dt2 = DBSalgsbilagFunc.get_all_faklin_tmp_by_FakHvd_id(FakHvd_id, conn1.da);

                        Salgsbelob_Lin_Vaerdi = new decimal(0.00);
                        // Compute yields DBNull when no line matches; its empty text fails
                        // TryParse, so the sum becomes zero instead of throwing.
                        object o1 = dt2.Compute("Sum(Ialt)", "");
                        decimal.TryParse(o1.ToString(), out Salgsbelob_Lin_Vaerdi);
                        Momspligtige_Lin_Vaerdi = new decimal(0.00);
                        o1 = dt2.Compute("Sum(Ialt)", "Moms <> 0.00");  //Samlet momspligtige beloeb
                        decimal.TryParse(o1.ToString(), out Momspligtige_Lin_Vaerdi);

                        if (MomsKode == 1)
                        {
                            // AwayFromZero rounds a midpoint such as 0.125 to 0.13, not 0.12.
                            // Example: taxable lines of 800.00 at 25 percent give 200.00.
                            momsbeloeb = Math.Round(Momspligtige_Lin_Vaerdi * (MomsPct / 100), 2, MidpointRounding.AwayFromZero);
                        }

                        //Undersoeg om der skal udloeses bundrabat
                        Salgsbelob_beregn = Salgsbelob_Lin_Vaerdi + momsbeloeb;
                        if (BundRabatPct > 0)
                        {
                            Matbundrabatbelob = Math.Round((Salgsbelob_Lin_Vaerdi / 100) * BundRabatPct, 2, MidpointRounding.AwayFromZero);
                            Ikke_Momspligtige_Lin_vaerdi = Salgsbelob_Lin_Vaerdi - Matbundrabatbelob;
                            Momspligtige_Lin_Vaerdi = Ikke_Momspligtige_Lin_vaerdi;  // Haeftelsen er her to gange remme_saele

                            momsbeloeb = Math.Round((Momspligtige_Lin_Vaerdi) * (MomsPct / 100), 2, MidpointRounding.AwayFromZero);
                            BundPctBeloeb = Salgsbelob_Lin_Vaerdi - Matbundrabatbelob;
                            Salgsbelob_beregn = BundPctBeloeb + momsbeloeb;
                        }
                        else
                        {
                            Salgsbelob_beregn = Salgsbelob_Lin_Vaerdi + momsbeloeb;
                        }
                    }
                    catch { throw; }

                    // Subtotal keeps the undiscounted line sum; the discount itself is not stored
                    // and shows only in Momspligtigt and Ialt.
                    dt1.Rows[0]["Subtotal"] = Salgsbelob_Lin_Vaerdi.ToString();
                    dt1.Rows[0]["Momspligtigt"] = Momspligtige_Lin_Vaerdi.ToString();
                    dt1.Rows[0]["Moms"] = momsbeloeb.ToString();
                    dt1.Rows[0]["Ialt"] = Salgsbelob_beregn.ToString();
                    
                    iff1 = 0;
                    iff1 =ToolLib.DbFunctionsAll.DoUpdate(dt1, 0, 1, true, "Id");
                }
            }
        }
    }
}
