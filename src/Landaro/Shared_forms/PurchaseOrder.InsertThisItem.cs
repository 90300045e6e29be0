/*
 * Fills the purchase-order line held in bsLineItem from master data once a number has been typed
 * on it, and returns whether the line could be filled. For product lines it looks the product up,
 * writes the stored number back into CurrentCell, and copies over type, batch and serial codes,
 * posting accounts, prices converted to the order currency, and VAT. For account lines it looks up
 * the finance account, clears every product-specific field and takes VAT from the account's tax
 * code or the header's. Besides bsLineItem and CurrentCell, it reads state kept on the form: the
 * currency fields, the _tax_code list, the header controls and bsHeaderItem. Archived orders are
 * never changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.DAL.Entity;
using Landaro.Shared_forms;
using Landaro.Description;
using Landaro.ThirdParty;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Ini;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Utilities.EF;
using System.Data.Entity;
using Landaro.Utilities.FormHelpers;
using Landaro.Utilities.ContentTypeHelpers;
using Landaro.NewEDI;
using Landaro.NewEDI.NewEdiImport;

using Landaro.ImportDef;
using Landaro.EDI;
using Landaro.Data.EntityModels;
using Landaro.Data.DbWrappers.Inventory.Product;
using Landaro.Business.Managers.Inventory.ProductGroup;
using Landaro.Data.DbWrappers.Creditor;
using Landaro.Business.PriceBook;
using Landaro.Functions;
using Landaro.Functions.TaxCode;
using Landaro.Business.Generic;
using Landaro.Business.ModelExtension;
using Landaro.Router.Shared.Settings.Models;
using Landaro.Router.Shared.Settings.Interfaces.V1;
using Landaro.Reports.DataSources;
using tax_code = Landaro.Utilities.EF.tax_code;

namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder : Form
    {
        /// <summary>
        /// Grid cell that receives the product number as read from the database; if it is null the
        /// assignment throws, the outer catch runs and the product branch returns false.
        /// </summary>
        UltraGridCell CurrentCell;
        /// <summary>
        /// Batch-number handling code of the current product, cast from the integer in the
        /// BatchKode column.
        /// </summary>
        LagerBatch_SerieNrkoder _item_batch_no_code;
        /// <summary>
        /// Serial-number handling code of the current product, cast from the integer in the
        /// SerieNrKode column.
        /// </summary>
        LagerBatch_SerieNrkoder _item_serie_no_code;
        private UltraTextEditor tbEksterntBilagsNr;
        private UltraTextEditor tbKundeRef;
        private UltraCombo cbFakKundeNr;
        private UltraTextEditor tbMomsPct;
        private UltraTextEditor TbxRequisitionNumber;

        PurchLine_TMP bsLineItem;
        /// <summary>
        /// Fallback posting account written to a posting-account field when the purchase posting
        /// row has an empty value, and to all three such fields when reading that row throws.
        /// </summary>
        string ErrorAccount = "2999";
        /// <summary>
        /// Order currency rate; together with CurrencyRateDecimal it must be positive before
        /// standard cost is converted.
        /// </summary>
        decimal CurrencyRate;
        decimal CurrencyRateDecimal;
        /// <summary>
        /// Order currency label; standard cost is converted only when it differs from
        /// GlobalVar.ActiveStdValuta.
        /// </summary>
        string CurrencyLabel;
        /// <summary>
        /// Active suppliers as a table, rebuilt on each product insert and used to find the
        /// supplier group of the supplier in cbFakKundeNr.
        /// </summary>
        DataTable _dtKreditor;
        /// <summary>
        /// Tax codes against which an account's own tax code is checked with List.Contains, that is
        /// with the element type's default equality.
        /// </summary>
        List<tax_code> _tax_code = new List<tax_code>();

        /// <summary>
        /// Returns true only when the line was filled; archived orders, other line types, an empty
        /// number, no matching row and any exception all give false.
        /// </summary>
        private bool InsertThisItem()
        {
            bool success = false;
            if (IsArchive) return success;

            // Vare
            if ((bsLineItem.LinieType ?? 0) == (int)Enums.PurchLineType.Product)
            {
                success = false;
                try
                {
                    DataTable dtProdukt;
                    if (!string.IsNullOrEmpty(bsLineItem.VareNr))
                    {
                        dtProdukt = new DataTable();
                        // The table created just above is replaced by the lookup result; the
                        // inventory setting is passed through to the product lookup.
                        using (var db = new db_conn(Name)) dtProdukt = db_products_func.get_product_by_no(bsLineItem.VareNr, inventory_settings.product_active_if_not_active, db.da, db.cn);

                        if (dtProdukt.Rows.Count != 0)
                        {
                            // Puts the number as stored in the database back into the edited cell,
                            // so the cell matches the row that was found.
                            CurrentCell.Value = dtProdukt.Rows[0]["VareNr"].ToString();
                            int varetype = 0;
                            int.TryParse(dtProdukt.Rows[0]["VareType"].ToString(), out varetype);
                            // Only assemblies are remapped: their type on the line becomes the
                            // configured assemble_product_type_on_lines value, while every other
                            // type is kept as read; an unparsable VareType gives 0.
                            switch (varetype)
                            {
                                case (int)Enums.ProductType.AssembliesOfGoods:
                                    short varetype_convert = 0;
                                    varetype_convert = inventory_settings.assemble_product_type_on_lines;
                                    if (varetype != varetype_convert)
                                        varetype = varetype_convert;
                                    break;
                            }

                            bsLineItem.Varetype = Convert.ToInt16(varetype);
                            _item_batch_no_code = 0;
                            _item_batch_no_code = 0;
                            int _intbatchKode = 0;
                            // A failed parse sets 0, so a missing batch code becomes code 0;
                            // BatchNr receives this code as text, and SnBnKode below receives the
                            // serial code.
                            int.TryParse(dtProdukt.Rows[0]["BatchKode"].ToString(), out _intbatchKode);
                            _item_batch_no_code = (LagerBatch_SerieNrkoder)_intbatchKode;
                            bsLineItem.BatchNr = _intbatchKode.ToString();
                            _item_serie_no_code = 0;
                            _item_serie_no_code = 0;
                            int _intserieKode = 0;
                            int.TryParse(dtProdukt.Rows[0]["SerieNrKode"].ToString(), out _intserieKode);
                            _item_serie_no_code = (LagerBatch_SerieNrkoder)_intserieKode;
                            bsLineItem.SnBnKode = Convert.ToInt16(_intserieKode);
                            try
                            {
                                DataTable dtKonto = new DataTable();

                                int kreditorGroup = 0;
                                // The product group from the Gruppe column and the supplier group
                                // of the chosen supplier select the purchase posting accounts;
                                // parsing groupId's own text always succeeds, so the lookup
                                // depends only on the product group parse.
                                bool isKreditorGroupId = int.TryParse(dtProdukt.Rows[0]["Gruppe"].ToString(), out kreditorGroup);

                                int kreditorGroupId = 0;
                                _dtKreditor = ListConverter.ListConverter_ToDataTable(InMemoryLists.Suppliers(false).Where(w => w.is_active.GetValueOrDefault() == 1).ToList(), "Kreditor");
                                int groupId = GetKreditorGruppe(_dtKreditor, cbFakKundeNr.Text);
                                bool isKreditorId = int.TryParse(groupId.ToString(), out kreditorGroupId);

                                if (isKreditorGroupId && isKreditorId)
                                    dtKonto = Landaro.DAL.DBKøbskonteringFunc.GetKøbskonteringskonti(kreditorGroup, kreditorGroupId);

                                try
                                {
                                    // With no posting row the three account fields keep the values
                                    // they already had; an empty column is replaced by
                                    // ErrorAccount one field at a time.
                                    if (dtKonto.Rows.Count > 0)
                                    {
                                        bsLineItem.VareSalgsFinansNr = Convert.ToString(dtKonto.Rows[0]["VareKøbFinansNr"]);
                                        bsLineItem.VareForbrugFinansNr = Convert.ToString(dtKonto.Rows[0]["LagerRegFinansNr"]); ;
                                        bsLineItem.LagerFinansNr = Convert.ToString(dtKonto.Rows[0]["LagerFinansNr"]);

                                        if (Convert.ToString(dtKonto.Rows[0]["VareKøbFinansNr"]) == "") { bsLineItem.VareSalgsFinansNr = ErrorAccount; };
                                        if (Convert.ToString(dtKonto.Rows[0]["LagerRegFinansNr"]) == "") { bsLineItem.VareForbrugFinansNr = ErrorAccount; };
                                        if (Convert.ToString(dtKonto.Rows[0]["LagerFinansNr"]) == "") { bsLineItem.LagerFinansNr = ErrorAccount; };
                                    }
                                }
                                catch
                                {
                                    // Any error while reading the posting row, such as a missing
                                    // column, sets all three accounts to the fallback.
                                    bsLineItem.VareSalgsFinansNr = ErrorAccount;
                                    bsLineItem.VareForbrugFinansNr = ErrorAccount;
                                    bsLineItem.LagerFinansNr = ErrorAccount;
                                }
                            }
                            catch
                            {
                                // The problem is reported and the product line is not filled.
                                success = false;
                                LandaroMessageBox.Show("Varegruppe købskontering på vare nr. " + bsLineItem.VareNr + " findes ikke !!!");
                                return success;
                            }

                            bsLineItem.VareNr = dtProdukt.Rows[0]["VareNr"].ToString();
                            bsLineItem.Enhed = dtProdukt.Rows[0]["Enhedsalg"].ToString() != "" ? dtProdukt.Rows[0]["Enhedsalg"].ToString() : "";
                            // The direct int casts here and for Gruppe and Lagerkode throw on
                            // another column type, and Lagerkode also on DBNull; the outer catch
                            // then returns false.
                            bsLineItem.VareMomsKode = dtProdukt.Rows[0]["Kobsmomskode"] != DBNull.Value ? (int)dtProdukt.Rows[0]["Kobsmomskode"] : 0;
                            bsLineItem.VareGruppe = dtProdukt.Rows[0]["Gruppe"] != DBNull.Value ? (int)dtProdukt.Rows[0]["Gruppe"] : 0;
                            bsLineItem.WeightPrEnhed = Convert.ToDecimal(0.00);
                            bsLineItem.LagerKode = (int)dtProdukt.Rows[0]["Lagerkode"];
                            bsLineItem.Lokation = dtProdukt.Rows[0]["Lokation"] != DBNull.Value ? Convert.ToString(dtProdukt.Rows[0]["Lokation"]) : "";
                            // DBNull gives an empty string through ToString, so this matches the
                            // Lokation set just above.
                            string productLocation = dtProdukt.Rows[0]["Lokation"].ToString();
                            
                            bsLineItem.TransaktionsArt = "F";
                            bsLineItem.TransportMaade = dtProdukt.Rows[0]["Transportmaade"].ToString();
                            bsLineItem.Lager = "";
                            bsLineItem.IntrastatNr = 0;

                            decimal StdInkøbsPris = Convert.ToDecimal(0.00);
                            if (dtProdukt.Rows[0]["StdKost"] != DBNull.Value)
                                decimal.TryParse(dtProdukt.Rows[0]["StdKost"].ToString(), out StdInkøbsPris);

                            // Converts standard cost into the order currency, unrounded. Example:
                            // StdKost 100 with CurrencyRateDecimal 7.45 gives 13.4228…; a zero or
                            // negative cost is never converted.
                            if (CurrencyLabel != GlobalVar.ActiveStdValuta && CurrencyRate > 0 && CurrencyRateDecimal > 0 && StdInkøbsPris > 0)
                                StdInkøbsPris = StdInkøbsPris / CurrencyRateDecimal;

                            decimal purchUnit = Convert.ToDecimal(1.00);
                            // A new line starts with quantity 1; an existing line keeps its
                            // quantity, read back through text, and a failed parse leaves 1.
                            if (bsLineItem.Id == 0)
                            {
                                bsLineItem.Antal = purchUnit;
                            }
                            else
                                decimal.TryParse(Convert.ToString(bsLineItem.Antal), out purchUnit);

                            decimal PrsInkøb = Convert.ToDecimal(0.00);
                            if (dtProdukt.Rows[0]["StdKost"] != DBNull.Value)
                                decimal.TryParse(dtProdukt.Rows[0]["StdKost"].ToString(), out PrsInkøb);

                            // PrsInkøb comes from the same StdKost under the same condition, so it
                            // equals StdInkøbsPris here; it feeds Pris, while StdInkøbsPris feeds
                            // ItemPrics and can be replaced by the bill-of-materials cost.
                            if (CurrencyLabel != GlobalVar.ActiveStdValuta && CurrencyRate > 0 && CurrencyRateDecimal > 0 && StdInkøbsPris > 0)
                                PrsInkøb = PrsInkøb / CurrencyRateDecimal;

                            decimal StdSalgsPrs = Convert.ToDecimal(0.00);
                            decimal.TryParse(Convert.ToString(dtProdukt.Rows[0]["StdSalg"]), out StdSalgsPrs);

                            // A negative standard sales price is stored as 0.
                            if (StdSalgsPrs < 0)
                                StdSalgsPrs = Convert.ToDecimal(0.00);

                            decimal StdKostRabat = Convert.ToDecimal(0.00);
                            // The StdKostDiscount column is read as a list price candidate; a
                            // failed parse gives 0.
                            decimal.TryParse(Convert.ToString(dtProdukt.Rows[0]["StdKostDiscount"]), out StdKostRabat);

                            // Total before VAT and discount for a new line. Example: 3 units at
                            // 13.42 give 40.26. An existing line uses its own total.
                            decimal Ialt = purchUnit * PrsInkøb;
                            if (bsLineItem.Id != 0)
                                Ialt = Convert.ToDecimal(bsLineItem.Ialt);
                            int purchTaxcode = 0;
                            // The line takes the header's tax code; a null or unparsable header
                            // code gives 0.
                            int.TryParse(Convert.ToString(bsHeaderItem.tax_code), out purchTaxcode);
                            bsLineItem.tax_code = Convert.ToInt32(purchTaxcode);

                            // VAT rate comes from the text box; non-numeric text gives 0, which
                            // zeroes the line's VAT below.
                            decimal.TryParse(tbMomsPct.Text, out decimal purchTaxRate);

                            int varekobsMomsKode = -1;
                            // The -1 start value never survives: TryParse sets 0 on failure, so a
                            // missing purchase VAT code is handled as code 0.
                            int.TryParse(dtProdukt.Rows[0]["Kobsmomskode"].ToString(), out varekobsMomsKode);

                            // Code 0 adds VAT on top of the total, code 1 extracts it from a
                            // VAT-inclusive total, code 2 is VAT-free; codes above 2 leave MomsPct
                            // and Moms as they were. Example with Ialt 40.26 at 25: code 0 gives
                            // 10.065, rounded away from zero to 10.07; code 1 gives 40.26 − 32.208
                            // = 8.052, rounded to 8.05.
                            if (purchTaxRate > 0 && varekobsMomsKode >= 0)
                            {
                                if (varekobsMomsKode == 0 && purchTaxRate > 0)
                                {
                                    bsLineItem.MomsPct = purchTaxRate;
                                    decimal moms = Ialt * purchTaxRate / Convert.ToDecimal(100);
                                    bsLineItem.Moms = Math.Round(moms, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (varekobsMomsKode == 1 && purchTaxRate > 0)
                                {
                                    bsLineItem.MomsPct = purchTaxRate;
                                    decimal moms = Ialt - Ialt / (1 + (purchTaxRate / Convert.ToDecimal(100)));
                                    bsLineItem.Moms = Math.Round(moms, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (varekobsMomsKode == 2) //Momsfri
                                {
                                    bsLineItem.MomsPct = Convert.ToDecimal(0.00);
                                    bsLineItem.Moms = Convert.ToDecimal(0.00);
                                }
                            }
                            else
                            {
                                bsLineItem.MomsPct = Convert.ToDecimal(0.00);
                                bsLineItem.Moms = Convert.ToDecimal(0.00);
                            }

                            // Only a new line takes prices, total, description, discount and
                            // location from the product; an existing line keeps the values already
                            // on it.
                            if (bsLineItem.Id == 0)
                            {
                                bsLineItem.Pris = PrsInkøb;
                                bsLineItem.sales_price = StdSalgsPrs;

                                // With the setting on and no discount value, the list price equals
                                // the purchase price; otherwise it is the StdKostDiscount value,
                                // even when that is 0.
                                if (creditor_settings.buy_product_lines_list_price_is_zero && StdKostRabat == 0)
                                    bsLineItem.list_price = bsLineItem.Pris;
                                else
                                    bsLineItem.list_price = StdKostRabat;

                                bsLineItem.Ialt = Ialt;
                                bsLineItem.AfgiftPrEnhed = Convert.ToDecimal(0.00);

                                // int.Parse throws on an unparsable type, which ends in false;
                                // main products with automatic recalculation take their cost from
                                // the bill of materials instead of standard cost.
                                if (int.Parse(dtProdukt.Rows[0]["Varetype"].ToString()) == (int)Enums.ProductType.Hovedvare && generally_settings.auto_recalc_stykliste)
                                    bsLineItem.ItemPrics = GlobalFunctionsFunc.CalculateKostPrisStykliste(bsLineItem.VareNr);
                                else
                                    bsLineItem.ItemPrics = StdInkøbsPris;

                                // Description mode 1 is used for product lines; account lines use
                                // mode 2.
                                bsLineItem.Betegnelse = PurchaseFunctions.BuildProductlineDescription(cbFakKundeNr.Text, tbEksterntBilagsNr.Text, tbKundeRef.Text, TbxRequisitionNumber.Text, 1, bsLineItem.VareNr, null);

                                bsLineItem.RabatPct = Convert.ToDecimal(0.00);
                                bsLineItem.Lokation = productLocation;
                            }

                            bsLineItem.EkspNr = "";
                            bsLineItem.StrTab = 0;
                            bsLineItem.StrKod = 0;
                            bsLineItem.arbj_proj_type = 0;
                            bsLineItem.remark = Convert.ToString(dtProdukt.Rows[0]["RemarkPurch"]);


                            // varetype already holds the remapped value, so an assembly lands in
                            // whichever case matches its configured line type; assemblies and main
                            // products record themselves as the main product.
                            switch (varetype)
                            {
                                case (int)Enums.ProductType.AssembliesOfGoods:
                                    bsLineItem.HovedVareNr = bsLineItem.VareNr;
                                    break;
                                case (int)Enums.ProductType.Hovedvare:
                                    bsLineItem.HovedVareNr = bsLineItem.VareNr;
                                    break;
                                default:
                                    break;
                            }
                            success = true;
                        }
                        else
                            success = false;
                    }

                }
                catch
                {
                    // Any exception in the product branch, including a bad cast or a null control,
                    // gives false without a message.
                    success = false;
                }
            }
            //Finans
            else if ((bsLineItem.LinieType ?? 0) == (int)Enums.PurchLineType.Account)
            {
                success = false;
                try
                {
                    if (!string.IsNullOrEmpty(bsLineItem.VareNr))
                    {
                        DataTable dtFinansKonti = new DataTable();

                        // Looks up the finance account whose number was typed on the line.
                        dtFinansKonti = DBFinansKontiFunc.GetFinanskonto(bsLineItem.VareNr);

                        if (dtFinansKonti.Rows.Count != 0)
                        {
                            // Resets every product-specific field so nothing remains from a
                            // product previously on the same line.
                            bsLineItem.VareNr = dtFinansKonti.Rows[0]["KontoNr"].ToString();
                            bsLineItem.Enhed = "";
                            bsLineItem.VareMomsKode = 0;
                            bsLineItem.VareGruppe = 0;
                            bsLineItem.ItemPrics = 0.00m;
                            bsLineItem.list_price = 0.00m;
                            bsLineItem.VareSalgsFinansNr = "";
                            bsLineItem.VareForbrugFinansNr = "";
                            bsLineItem.LagerFinansNr = "";
                            bsLineItem.WeightPrEnhed = Convert.ToDecimal(0.00);
                            bsLineItem.LagerKode = 0;
                            bsLineItem.Lokation = "";
                            bsLineItem.TransaktionsArt = "F";
                            bsLineItem.TransportMaade = "";
                            bsLineItem.Lager = "";
                            bsLineItem.BatchNr = "0";
                            bsLineItem.SnBnKode = 0;
                            bsLineItem.IntrastatNr = 0;

                            int finTaxCode = 0;
                            // An unparsable account tax code becomes 0 before the tax code data is
                            // fetched.
                            int.TryParse(Convert.ToString(dtFinansKonti.Rows[0]["tax_code"]), out finTaxCode);

                            tax_code tax_code_row = GlobalFunctionsFunc.GetTaxCodeData(finTaxCode, true, false);

                            if (tax_code_row != null)
                            {
                                // The account's own tax code is kept only when it is in _tax_code;
                                // otherwise the header's code is used.
                                if (_tax_code.Contains(tax_code_row))
                                    bsLineItem.tax_code = finTaxCode;
                                else
                                    bsLineItem.tax_code = bsHeaderItem.tax_code;

                                // vat_type 0 means no VAT, 1 extracts VAT from a VAT-inclusive
                                // total, 2 adds it on top; other types leave MomsPct and Moms as
                                // they were. These amounts are not rounded. Example with Ialt 125
                                // at 25: type 1 gives 25, type 2 gives 31.25.
                                if (tax_code_row.vat_type == 0)
                                {
                                    bsLineItem.MomsPct = 0.00m;
                                    bsLineItem.Moms = 0.00m;
                                }
                                else if (tax_code_row.vat_type == 1)//incl. moms
                                {
                                    bsLineItem.MomsPct = tax_code_row.vat_rate;
                                    bsLineItem.Moms = Convert.ToDecimal(bsLineItem.Ialt.ToString()) - (Convert.ToDecimal(bsLineItem.Ialt.ToString()) / (1 + (Convert.ToDecimal(bsLineItem.MomsPct) / 100)));
                                }
                                else if (tax_code_row.vat_type == 2)//ekslusiv moms
                                {
                                    bsLineItem.MomsPct = tax_code_row.vat_rate;
                                    bsLineItem.Moms = Convert.ToDecimal(bsLineItem.Ialt.ToString()) * Convert.ToDecimal(bsLineItem.MomsPct) / 100;
                                }
                            }
                            else
                            {
                                // No tax code data found: the line carries no VAT.
                                bsLineItem.MomsPct = Convert.ToDecimal(0.00);
                                bsLineItem.Moms = Convert.ToDecimal(0.00);
                            }

                            bsLineItem.AfgiftPrEnhed = Convert.ToDecimal(0.00);
                            bsLineItem.EkspNr = "";
                            bsLineItem.StrTab = 0;
                            bsLineItem.StrKod = 0;
                            bsLineItem.sales_price = 0.00m;
                            bsLineItem.list_price = 0.00m;
                            bsLineItem.arbj_proj_type = 0;

                            // A new account line starts with quantity 1 and zero price, discount
                            // and total; an existing line keeps its own amounts.
                            if (bsLineItem.Id == 0)
                            {
                                bsLineItem.Antal = 1.00m;
                                bsLineItem.Pris = 0.00m;
                                bsLineItem.RabatPct = 0.00m;

                                bsLineItem.Betegnelse = PurchaseFunctions.BuildProductlineDescription(cbFakKundeNr.Text, tbEksterntBilagsNr.Text, tbKundeRef.Text, TbxRequisitionNumber.Text, 2, bsLineItem.VareNr, null);

                                bsLineItem.sales_price = 0.0m;
                                bsLineItem.list_price = 0.0m;
                                bsLineItem.Ialt = 0.00m;
                            }
                            // Account lines never point to a main product.
                            bsLineItem.HovedVareNr = "";
                            success = true;
                        }
                        else
                            success = false;
                    }
                }
                catch (Exception)
                {
                    // Any exception in the account branch gives false without a message.
                    success = false;
                }
            }
            // Line types other than product and account reach here with false.
            return success;
        }
    }
}
