/*
 * Expands a bundle product on a work order into one saved line per component, looks up
 * ledger-account details for an account number, and runs the notes grid on the same form.
 * GetSamleVare reads the component list for the bundle and fetches each component product. It sets
 * quantity, accounts, VAT, excise, price and markup on a new OPGLIN_TMP, saves it through a fresh
 * EF context, builds its inventory transactions and reloads the order when done. The Finans
 * helpers filter the form's dt_finans table by account number. The note handlers lay out the grid,
 * fill defaults on the add row, save edited rows, optionally push the text to the configured
 * mobile provider and keep a preview box in sync. The code shares form state such as
 * CurrentWo_TmpHeader, CurrentWo_TmpLine, CurrentWo_TmpLines, WorkOrdersContext, _runWaitForm,
 * _bsnotes and _dsnotes.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.DAL;
using ToolLib;
using Newtonsoft.Json;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty;
using GlobalCacheFunc;
using Landaro.Utilities.DTO;
using System.Net;
using Landaro.ImportDef;
using Landaro.EDI;
using Landaro.Reports;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        #region Samlevare
        /// <summary>
        /// Adds one work-order line per component of the bundle product hovedvarenr, numbered after
        /// the last grid line, and then reloads the order. The salesprice method decides whether
        /// the components carry price, VAT and excise (any method other than set_to_0) or are added
        /// free (set_to_0). Any exception stops the loop at that point, closes the wait form and is
        /// logged. Components already saved before the failure stay on the order.
        /// </summary>
        private void GetSamleVare(string hovedvarenr, OPGLIN_TMP ControlRow, Landaro.Utilities.assemble_product_salesprice_method _assemble_product_salesprice_method, decimal _bundrabatPct_current, string _account, string _account_name )
        {
            // Bundle quantity that multiplies every component quantity; it stays 0 when the
            // current line's Antal cannot be parsed, which makes every component quantity 0.
            decimal SamleAntal = 0.00M;
            try
            {
                System.Data.DataTable dt_samlevare = new System.Data.DataTable();
                // The lookup result replaces the empty table created just above; each row must
                // supply the component VareNr and a decimal Antal per one bundle.
                dt_samlevare = Landaro.DAL.DBSamleVareFunc.GetSamleVareOnVareNr(hovedvarenr);

                // A bundle with no components adds nothing, and no wait form is shown.
                if (dt_samlevare.Rows.Count > 0)
                {
                    // The wait form is held in a field rather than a local so that the catch block
                    // below can close it.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Henter Samlevare");

                    //Finder hvor MAN enden af binding source starter
                    short MaxRow = 0;
                    if (GridLines.Rows.Count > 0)
                    {
                        short.TryParse(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out short lastRow);
                        MaxRow = lastRow;
                    }
                    else { MaxRow = 0; }

                    SamleAntal = 0.00M;
                    // The component quantities are per one bundle, so each one is multiplied by
                    // the quantity on the current line. Example: 3 bundles with 2 screws each
                    // gives 6.
                    decimal.TryParse(Convert.ToString(CurrentWo_TmpLine.Antal), out SamleAntal);

                    // One connection serves every product and account lookup and every inventory
                    // transaction in the loop. It is disposed only after the order has been
                    // reloaded.
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        foreach (System.Data.DataRow row in dt_samlevare.Rows)
                        {
                            DataTable dt_product = new DataTable();
                            // Every later read uses Rows[0]. If the lookup returns no row, the
                            // indexer throws and the outer catch logs it, which ends the loop.
                            dt_product = Landaro.DAL.db_products_func.get_product_by_product_no((string)row["VareNr"], true, conn.da);
                            _runWaitForm.SetLoaderText("Tilføjer undervare " + row["VareNr"].ToString() + " til " + hovedvarenr);

                            DataTable dt_accounting = new System.Data.DataTable(); 
                            int _gruppe_intern;
                            // Sales accounts are only looked up when both the product group and
                            // the customer group are integers. Otherwise dt_accounting stays empty
                            // and all three accounts fall back to fejlkonto.
                            bool int_end = int.TryParse(dt_product.Rows[0]["Gruppe"].ToString(), out _gruppe_intern);

                            int _CustomerGroup;
                            // Uses the invoicing customer's group from the header; a null or
                            // non-numeric group skips the account lookup just like a non-numeric
                            // product group.
                            bool int_end2 = int.TryParse(Convert.ToString(CurrentWo_TmpHeader.FakKundeGruppe), out _CustomerGroup);

                            if (int_end && int_end2)
                            {
                                dt_accounting = Landaro.DAL.db_accounting_func.get_sales_accounting(_gruppe_intern, _CustomerGroup, conn.da);
                            }

                            // The new line is stored in a form field, so CurrentWo_TmpLine can
                            // point at it below. LinieNr = MaxRow = MaxRow + 1 both advances the
                            // counter and uses it. Example: MaxRow 7 gives LinieNr 8 and leaves
                            // MaxRow at 8 for the next component.
                            new_wo_tmp_line = new OPGLIN_TMP
                            {
                                Company = GlobalVar.ActiveId,
                                BilagsType = bilagstype,
                                BilagsNr = BilagsNr,
                                LinieNr = MaxRow = (short)(MaxRow + 1),
                                LinieType = 1,
                                VareNr = (string)dt_product.Rows[0]["VareNr"],
                                Betegnelse = (string)dt_product.Rows[0]["Navn"],
                                Antal = (decimal)row["Antal"] * SamleAntal,
                                Enhed = (string)dt_product.Rows[0]["Enhedsalg"],
                                RabatPct = 0.00M,
                                Ialt = 0.00M,            
                                IaltRV = 0.00M,
                                VareMomsKode = (int)dt_product.Rows[0]["Salgsmomskode"],
                                VareGruppe = (int?)dt_product.Rows[0]["Gruppe"],
                                VareKøbsPris = dt_product.Rows[0]["StdKost"] == System.DBNull.Value ? 0.00M : (decimal)dt_product.Rows[0]["StdKost"],
                                list_price = dt_product.Rows[0]["StdKostDiscount"] == System.DBNull.Value ? 0.00M : (decimal)dt_product.Rows[0]["StdKostDiscount"],
                            };

                            // The cost and list prices are read again into locals because the
                            // markup code below picks one of them as its base price. DBNull counts
                            // as 0, which later sends pricing to the StdSalg fallback.
                            decimal cost_price = 0.00M;
                            cost_price = dt_product.Rows[0]["StdKost"] == System.DBNull.Value ? 0.00M : (decimal)dt_product.Rows[0]["StdKost"];

                            decimal list_price = 0.00M;
                            list_price = dt_product.Rows[0]["StdKostDiscount"] == System.DBNull.Value ? 0.00M : (decimal)dt_product.Rows[0]["StdKostDiscount"];

                            // Any error while reading the account columns, such as a missing
                            // column, falls back to fejlkonto for all three accounts instead of
                            // ending the loop.
                            try
                            {
                                // Only the first row of the account lookup is used when several
                                // match.
                                if (dt_accounting.Rows.Count > 0)
                                {                                    
                                    new_wo_tmp_line.VareSalgsFinansNr = Convert.ToString(dt_accounting.Rows[0]["VareSalgFinansNr"]);
                                    new_wo_tmp_line.VareForbrugFinansNr = Convert.ToString(dt_accounting.Rows[0]["VareForbrugFinansNr"]);
                                    new_wo_tmp_line.LagerFinansNr = Convert.ToString(dt_accounting.Rows[0]["LagerFinansNr"]);
                                    // An empty account in the lookup also falls back to fejlkonto,
                                    // so every line carries an account number.
                                    if (Convert.ToString(dt_accounting.Rows[0]["VareSalgFinansNr"]) == "") { new_wo_tmp_line.VareSalgsFinansNr = fejlkonto; }
                                    if (Convert.ToString(dt_accounting.Rows[0]["VareForbrugFinansNr"]) == "") { new_wo_tmp_line.VareForbrugFinansNr = fejlkonto; }
                                    if (Convert.ToString(dt_accounting.Rows[0]["LagerFinansNr"]) == "") { new_wo_tmp_line.LagerFinansNr = fejlkonto; }
                                }
                                else
                                {
                                    new_wo_tmp_line.VareSalgsFinansNr = fejlkonto;
                                    new_wo_tmp_line.VareForbrugFinansNr = fejlkonto;
                                    new_wo_tmp_line.LagerFinansNr = fejlkonto;
                                }
                            }
                            catch
                            {
                                new_wo_tmp_line.VareSalgsFinansNr = fejlkonto;
                                new_wo_tmp_line.VareForbrugFinansNr = fejlkonto;
                                new_wo_tmp_line.LagerFinansNr = fejlkonto;
                            }

                            // The delivery date is today's date with the time removed.
                            new_wo_tmp_line.LeveringsDato = System.DateTime.Now.Date;
                            new_wo_tmp_line.VægtPrEnhed = 0.00M;
                            // Lagerkode is cast straight to int, so a DBNull value throws and is
                            // handled by the outer catch.
                            new_wo_tmp_line.LagerKode = (int)dt_product.Rows[0]["Lagerkode"];

                                    // A missing, unparsable or non-positive location on the
                                    // product falls back to the default inventory location.
                                    int _location = -1;
                                    // TryParse writes 0 when it fails, so the initial -1 is always
                                    // replaced, and a DBNull location, whose ToString gives an
                                    // empty string, ends at the default location.
                                    int.TryParse(dt_product.Rows[0]["Lokation"].ToString(), out _location);
                                    if (_location <= 0)
                                    {
                                        _location = Landaro.Parameters.inventory_settings.default_location;
                                    }


                            // The location is stored as text on the line, though it is parsed and
                            // checked as an integer.
                            new_wo_tmp_line.Lokation = _location.ToString();
                            new_wo_tmp_line.TransaktionsArt ="F";
                            new_wo_tmp_line.TransportMåde = (string)dt_product.Rows[0]["Transportmaade"];
                            new_wo_tmp_line.Lager = "";
                            new_wo_tmp_line.BatchNr = "0";
                            new_wo_tmp_line.SnBnKode = 0;
                            new_wo_tmp_line.IntrastatLøbeNr = 0.00M;
                            // The header VAT percentage is the default; the branches below adjust
                            // it and the VAT amounts by the product's Salgsmomskode.
                            new_wo_tmp_line.MomsPct = (decimal)CurrentWo_TmpHeader.MomsPct;

                            // With set_to_0 the component lines carry no VAT amount. VAT codes 0
                            // and 1 still keep the header percentage so the line shows the rate;
                            // code 2 is VAT-exempt.
                            if (_assemble_product_salesprice_method == Landaro.Utilities.assemble_product_salesprice_method.set_to_0)
                            {
                                // Under set_to_0, a VAT code other than 0, 1 or 2 keeps MomsPct at
                                // 0.
                                new_wo_tmp_line.MomsPct = 0.00M;
                                new_wo_tmp_line.Moms = 0.00M;
                                new_wo_tmp_line.MomsRV = 0.00M;
                                if ((int)dt_product.Rows[0]["Salgsmomskode"] == 0)
                                {
                                    new_wo_tmp_line.MomsPct = (decimal)CurrentWo_TmpHeader.MomsPct;
                                }
                                else if ((int)dt_product.Rows[0]["Salgsmomskode"] == 1)
                                {
                                    new_wo_tmp_line.MomsPct = (decimal)CurrentWo_TmpHeader.MomsPct;
                                }
                                else if ((int)dt_product.Rows[0]["Salgsmomskode"] == 2)
                                {
                                    new_wo_tmp_line.MomsPct = 0.00M;
                                    new_wo_tmp_line.Moms = 0.00M;
                                    new_wo_tmp_line.MomsRV = 0.00M;
                                }
                            }
                            else
                            {
                                // Outside set_to_0, a VAT code other than 0, 1 or 2 keeps the
                                // header percentage and leaves Moms and MomsRV unset by this
                                // method.
                                if ((int)dt_product.Rows[0]["Salgsmomskode"] == 0)
                                {
                                    new_wo_tmp_line.MomsPct = (decimal)CurrentWo_TmpHeader.MomsPct;

                                    // With Salgsmomskode 0 the price excludes VAT, so VAT is price
                                    // times quantity times pct/100. Example: StdSalg 100, Antal 2,
                                    // 25 % gives MomsRV 50. This uses the component quantity
                                    // multiplied by SamleAntal, and takes the percentage from the
                                    // header.
                                    decimal MomsRV = (decimal)dt_product.Rows[0]["StdSalg"] * (decimal)row["Antal"] * SamleAntal * (decimal)CurrentWo_TmpHeader.MomsPct / 100;
                                    // Amounts ending in RV are in the base currency; dividing by
                                    // CustomerCurrencyRate/100 converts them to the customer
                                    // currency. Example: 50 at rate 745 gives 50 / 7.45 = 6.71.
                                    decimal Moms = Math.Round((MomsRV / (CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                                    // Moms is derived from the unrounded MomsRV, and only the
                                    // stored values are rounded to 2 decimals, half away from
                                    // zero.
                                    new_wo_tmp_line.MomsRV = Math.Round(MomsRV, 2, MidpointRounding.AwayFromZero);
                                    new_wo_tmp_line.Moms = Math.Round(Moms, 2, MidpointRounding.AwayFromZero);

                                }
                                else if ((int)dt_product.Rows[0]["Salgsmomskode"] == 1)
                                {
                                    new_wo_tmp_line.MomsPct = (decimal)CurrentWo_TmpHeader.MomsPct;

                                    // With Salgsmomskode 1 the StdSalg price includes VAT, so the
                                    // VAT share is gross minus gross/(1+pct/100). Example: gross
                                    // 125 at 25 % gives 125 - 100 = 25.
                                    decimal MomsRV = (((decimal)dt_product.Rows[0]["StdSalg"]) * (decimal)row["Antal"] * SamleAntal) - (((decimal)dt_product.Rows[0]["StdSalg"]) * (decimal)row["Antal"] * SamleAntal / (1 + ((decimal)CurrentWo_TmpHeader.MomsPct / 100.00M)));
                                    // Example with quantities: StdSalg 125, Antal 1, SamleAntal 2
                                    // and 25 % give a gross of 250, a net of 200 and a MomsRV of
                                    // 50, which is then converted to the customer currency as for
                                    // code 0.
                                    decimal Moms = Math.Round((MomsRV / (CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                                    new_wo_tmp_line.MomsRV = Math.Round(MomsRV, 2, MidpointRounding.AwayFromZero);
                                    new_wo_tmp_line.Moms = Math.Round(Moms, 2, MidpointRounding.AwayFromZero);
                                }
                                else if ((int)dt_product.Rows[0]["Salgsmomskode"] == 2)
                                {
                                    new_wo_tmp_line.MomsPct = 0.00M;
                                    new_wo_tmp_line.Moms = 0.00M;
                                    new_wo_tmp_line.MomsRV = 0.00M;
                                }
                            }

                            decimal _org_afg = 0.00M;
                            // A DBNull or empty excise_tax gives 0, since a failed parse writes 0.
                            decimal.TryParse(dt_product.Rows[0]["excise_tax"].ToString(), out _org_afg);

                            decimal _calc_org_afg = 0.00M;
                            decimal _TotalLineIAltPrisAfgift = 0.00M;
                            decimal _TotalLineIAltPrisAfgiftRV = 0.00M;
                            // Excise is only converted and totalled when the customer currency
                            // differs from the standard currency. Otherwise the per-line and
                            // converted values stay 0, and only AfgiftPrEnhedRV keeps the raw
                            // excise value.
                            if (CustomerCurrency != Landaro.Utilities.GlobalVar.ActiveStdValuta)
                            {
                                decimal _calc_linjeantal = 0.00M;
                                // The component quantity is passed through a string and parsed
                                // back; it reaches the excise calculation as the same decimal
                                // value.
                                decimal.TryParse(Convert.ToString((decimal)row["Antal"] * SamleAntal), out _calc_linjeantal);
                                // The helper receives the line quantity, the raw excise, the
                                // currency rate and the currency, and writes its results into the
                                // three ref variables.
                                Landaro.Functions.GlobalFunctionsFunc.CalcTotalLine_excise_tax(_calc_linjeantal, _org_afg, CustomerCurrencyRate, CustomerCurrency, ref _calc_org_afg, ref _TotalLineIAltPrisAfgift, ref _TotalLineIAltPrisAfgiftRV);
                            }

                            // The set_to_0 method makes the components free, so excise tax is
                            // cleared here even after it was calculated above.
                            if (_assemble_product_salesprice_method == Landaro.Utilities.assemble_product_salesprice_method.set_to_0)
                            {
                                _org_afg = 0.00M;
                                _calc_org_afg = 0.00M;
                                _TotalLineIAltPrisAfgift = 0.00M;
                                _TotalLineIAltPrisAfgiftRV = 0.00M;
                            }

                            // The per-unit and per-line excise values come from the helper's ref
                            // outputs, and the per-unit RV value keeps the raw product excise.
                            // Under set_to_0 all four are 0.
                            new_wo_tmp_line.AfgiftPrEnhed = _calc_org_afg;
                            new_wo_tmp_line.AfgiftPrEnhedRV = _org_afg;
                            new_wo_tmp_line.AfgiftPrLine = _TotalLineIAltPrisAfgift;
                            new_wo_tmp_line.AfgiftPrLineRV = _TotalLineIAltPrisAfgiftRV;
                            new_wo_tmp_line.EkspNr = "";
                            new_wo_tmp_line.StrTab = 0;
                            new_wo_tmp_line.StrKod = 0;
                            // Varetype is fixed at 10 for every component line, and HovedVareNr
                            // links each one to the bundle product number passed in.
                            new_wo_tmp_line.Varetype = 10;
                            new_wo_tmp_line.HovedVareNr = hovedvarenr;
                            // The order, delivered and remaining quantities all start at 0 on a
                            // new component line.
                            new_wo_tmp_line.OrdreAntal = 0.00M;
                            new_wo_tmp_line.LevAntal = 0.00M;
                            new_wo_tmp_line.RestAntal = 0.00M;
                            new_wo_tmp_line.InColli = false;
                            new_wo_tmp_line.OPG_employee_id = 0;
                            new_wo_tmp_line.OPG_registered = false;
                            new_wo_tmp_line.art_id = 0;
                            new_wo_tmp_line.mobil_id = "";
                            new_wo_tmp_line.note = "";
                            new_wo_tmp_line.is_sendt_to_invoice = false;
                            new_wo_tmp_line.came_from = "";
                            new_wo_tmp_line.c_date = System.DateTime.Today;
                            // Both the creator and the modifier are the current user, with today's
                            // date.
                            new_wo_tmp_line.c_by = GlobalVar._CurrentUserId;
                            new_wo_tmp_line.m_date = System.DateTime.Today;
                            new_wo_tmp_line.m_by = GlobalVar._CurrentUserId;

                            //>>Salgsopkalkulation
                            if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                            {
                                if (_assemble_product_salesprice_method == Landaro.Utilities.assemble_product_salesprice_method.set_to_0)
                                {
                                    new_wo_tmp_line.Pris = 0.00M;
                                    new_wo_tmp_line.PrisRV = 0.00M;
                                }
                                else
                                {
                                    decimal CalcLineProfitPrice = 0.00M;
                                    // The header chooses the markup base. Any value other than
                                    // cost_price or list_price leaves the base at 0, which leads
                                    // to the StdSalg fallback below.
                                    if (CurrentWo_TmpHeader.CalcLineProfitPriceType == "cost_price")
                                    {
                                        CalcLineProfitPrice = cost_price;
                                    }
                                    else if (CurrentWo_TmpHeader.CalcLineProfitPriceType == "list_price")
                                    {
                                        CalcLineProfitPrice = list_price;
                                    }

                                    int VareType;
                                    // A missing or non-numeric product type parses as 0 and is
                                    // then treated as type 0.
                                    int.TryParse(Convert.ToString(dt_product.Rows[0]["VareType"]), out VareType);

                                    // Only product types 0, 1, 4 and 5 get a header markup. Other
                                    // types keep avance at its default, which then feeds the price
                                    // formula below.
                                    switch (VareType)
                                    {
                                        case 0:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value)
                                            {
                                                new_wo_tmp_line.avance = (decimal)CurrentWo_TmpHeader.CalcLineProfitProduct;
                                            }
                                            break;
                                        case 1:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitServices.Value)
                                            {
                                                new_wo_tmp_line.avance = (decimal)CurrentWo_TmpHeader.CalcLineProfitServices;
                                            }
                                            break;
                                        case 4:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value)
                                            {
                                                new_wo_tmp_line.avance = (decimal)CurrentWo_TmpHeader.CalcLineProfitCollection;
                                            }
                                            break;
                                        case 5:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value)
                                            {
                                                new_wo_tmp_line.avance = (decimal)CurrentWo_TmpHeader.CalcLineProfitBOM;
                                            }
                                            break;
                                    }

                                    if (CalcLineProfitPrice != 0)
                                    {
                                        // Markup price is the base price raised by avance percent.
                                        // Example: cost 80 with avance 25 gives PrisRV 100.00.
                                        decimal _PrisRV = Math.Round((CalcLineProfitPrice * (1 + ((decimal)new_wo_tmp_line.avance / 100))), 2, MidpointRounding.AwayFromZero);
                                        new_wo_tmp_line.PrisRV = _PrisRV;
                                        // Pris is PrisRV converted to the customer currency.
                                        // Example: PrisRV 100 at rate 745 gives 100 / 7.45 =
                                        // 13.42.
                                        new_wo_tmp_line.Pris = Math.Round((_PrisRV / (CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    { //Hvis vi ikke har en indkøbspris i stamdata, og vi ikke vil sætte standard salgspris til 0, bruger vi standard salgspris og afviger fra avancen
                                        // StdSalg is used unrounded in the base currency; avance
                                        // is set to 0 because the price no longer comes from a
                                        // markup.
                                        decimal _Pris = 0.00M;
                                        decimal.TryParse(Convert.ToString(dt_product.Rows[0]["StdSalg"]), out _Pris);
                                        new_wo_tmp_line.PrisRV = _Pris;

                                        new_wo_tmp_line.Pris = Math.Round((_Pris / (CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);

                                        new_wo_tmp_line.avance = 0.00M;
                                    }

                                    // The discount is fixed at 0 here, so the total is quantity
                                    // times price. Example: 6 units at 100 give IaltRV 600.
                                    decimal _PrisBeregnet = new_wo_tmp_line.PrisRV;

                                    decimal _Antal = (decimal)row["Antal"] * SamleAntal;
                                    decimal _rabat = 0.00M;
                                    decimal _RabatBeloeb = _Antal * _PrisBeregnet * _rabat / 100;

                                    decimal _TotalValgt = (_Antal * _PrisBeregnet - _RabatBeloeb);

                                    new_wo_tmp_line.IaltRV = _TotalValgt;
                                    // The converted total is rounded to 2 decimals, while IaltRV
                                    // is kept unrounded.
                                    new_wo_tmp_line.Ialt = Math.Round((_TotalValgt / (CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);

                                }
                            }
                            else
                            {
                                // Without line markup, the price comes straight from StdSalg
                                // unless the method is set_to_0.
                                if (_assemble_product_salesprice_method == Landaro.Utilities.assemble_product_salesprice_method.set_to_0)
                                {
                                    new_wo_tmp_line.PrisRV = 0.00M;
                                    new_wo_tmp_line.Pris = 0.00M;
                                }
                                else
                                {
                                    decimal _Pris = 0.00M;
                                    decimal.TryParse(Convert.ToString(dt_product.Rows[0]["StdSalg"]), out _Pris);
                                    new_wo_tmp_line.PrisRV = _Pris;

                                    new_wo_tmp_line.Pris = Math.Round((_Pris / (CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                                }

                                decimal _PrisBeregnet = 0.00M;
                                if (_assemble_product_salesprice_method == Landaro.Utilities.assemble_product_salesprice_method.set_to_0)
                                {
                                    _PrisBeregnet = 0.00M;
                                }
                                else
                                {
                                    // StdSalg is cast directly here, so a DBNull value throws,
                                    // although the TryParse above would give 0.
                                    _PrisBeregnet = (decimal)dt_product.Rows[0]["StdSalg"];
                                }

                                decimal _Antal = (decimal)row["Antal"] * SamleAntal;
                                decimal _rabat = 0.00M;
                                decimal _RabatBeloeb = _Antal * _PrisBeregnet * _rabat / 100;

                                // Example: 6 units at StdSalg 50 give IaltRV 300, and 300 / 7.45
                                // gives an Ialt of 40.27 at rate 745.
                                decimal _TotalValgt = (_Antal * _PrisBeregnet - _RabatBeloeb);

                                new_wo_tmp_line.IaltRV = _TotalValgt;
                                new_wo_tmp_line.Ialt = Math.Round(_TotalValgt / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);

                                // avance
                                if (_PrisBeregnet > 0)
                                {
                                    decimal CalcLineProfitPrice = 0.00M;
                                    // Here the base for deriving avance comes from the global
                                    // sales settings, not from the header markup type used in the
                                    // other branch.
                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                    {
                                        CalcLineProfitPrice = cost_price;
                                    }
                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                    {
                                        CalcLineProfitPrice = list_price;
                                    }

                                    // A zero base price would divide by zero, so avance is left at
                                    // its previous value in that case.
                                    if (CalcLineProfitPrice != 0)
                                    {
                                        // Avance is derived back from the chosen price. Example:
                                        // price 100 over cost 80 gives ((100/80)-1)*100 = 25. It
                                        // is kept to 5 decimals so it can recompute the price
                                        // without drift.
                                        decimal _avance = ((_PrisBeregnet / CalcLineProfitPrice) - 1) * 100;
                                        new_wo_tmp_line.avance = Math.Round(_avance, 5, MidpointRounding.AwayFromZero);
                                    }
                                }
                                else { new_wo_tmp_line.avance = 0.00M; }
                            }
                            //<<Salgsopkalkulation

                            new_wo_tmp_line.wo_head_id = CurrentWo_TmpHeader.Id;

                            // A new context is created for each component. The line is added to
                            // both the in-memory list and the context, and saved right away, so it
                            // has its keys before inventory transactions are built from
                            // CurrentWo_TmpLine.
                            WorkOrdersContext = new LandaroStdDirectoriesEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities"));

                            // CurrentWo_TmpLine is reassigned to the new component. After the loop
                            // it points to the last component, not to the bundle line whose
                            // quantity was read above.
                            CurrentWo_TmpLine = new_wo_tmp_line;
                            // The in-memory list gets the same object that is added to the
                            // context, so changes made after the save also show in the list.
                            CurrentWo_TmpLines.Add(new_wo_tmp_line);

                            WorkOrdersContext.OPGLIN_TMP.Add(new_wo_tmp_line);

                            SaveWorkOrderContext();

                            //Transactionlines
                            Int64 _inven_transact_identification_id = 0;
                            int get_line_type;
                            // LinieType passes through a string and is parsed back to an int for
                            // the check below.
                            int.TryParse(Convert.ToString(CurrentWo_TmpLine.LinieType), out get_line_type);

                            // LinieType is set to 1 above, so every component line gets inventory
                            // transactions.
                            if (get_line_type == 1)
                            {
                                int _wo_process_status;
                                // An OpgStatus that cannot be parsed is passed to the inventory
                                // function as 0.
                                int.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgStatus), out _wo_process_status);
                                // The shared connection and the form's transaction table,
                                // processing mode and original product and location are passed in.
                                // The function returns the transaction identification id through
                                // the ref argument, which stays 0 if it is not set.
                                InventoryFunctions.inven_transactions_from_order_lines_list(CurrentWo_TmpHeader, CurrentWo_TmpLine, dt_inven_transact, this_order_processing, null, _wo_process_status, ref _inven_transact_identification_id, org_wo_line_product, org_wo_line_location, conn.da, conn.cn);
                            }

                            // The transaction id is written after the save above, so the line is
                            // saved again while its context is still current.
                            CurrentWo_TmpLine.identification_id = _inven_transact_identification_id;
                            // line_action is set to 0 before the second save of each component.
                            CurrentWo_TmpLine.line_action = 0;
                            SaveWorkOrderContext();

                        }

                        // A final save after the loop, once every component has been added.
                        SaveWorkOrderContext();
                        // The order is reloaded so that the grid shows the added component lines.
                        Get_current_wo(CurrentWo_TmpHeader.Id, true);
                    }
                  
                    // The wait form is closed only after the reload, so it stays up during the
                    // whole expansion.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
            catch (Exception ex)
            {
                // The wait form is only closed when it exists and is still open, since the error
                // may come before it is created.
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }

                string Exception_string = "";
                // The log key is the current time with slashes and spaces turned into underscores
                // and colons removed. The detail text is built from an empty string.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs this.GetSamleVare (#FULL)", ex, Get_error_detail(Exception_string));
            }
        }
        #endregion Samlevare

        #region Finans
        /// <summary>
        /// This returns the description of the last matching ledger account, or an empty string if
        /// none matches or the lookup fails. Quotes are doubled so the account number stays a
        /// literal in the DataTable filter.
        /// </summary>
        private string GetFinanskontoNavn(string _kontoNr)
        {
            string desc = "";
            try {
                // Select can return several rows; the loop keeps overwriting desc, so the last
                // match wins. A null account number throws in Replace and ends in the empty
                // string.
                foreach (DataRow row in dt_finans.Select("KontoNr='" + _kontoNr.Replace("'", "''") + "'")) {
                    desc = row["Beskrivelse"].ToString();
                }
            } catch { /*nothing*/}
            return desc;
        }

        /// <summary>
        /// Returns the KontoType of the last row matching the account number as text. It gives an
        /// empty string when no row matches or the lookup throws, using the same quote-doubled
        /// filter as the name lookup.
        /// </summary>
        private string GetFinanskontoKontoType(string _kontoNr)
        {
            string desc = "";
            try {
                foreach (DataRow row in dt_finans.Select("KontoNr='" + _kontoNr.Replace("'", "''") + "'")) {
                    desc = row["KontoType"].ToString();
                }
            } catch { /*nothing*/}
            return desc;
        }

        /// <summary>
        /// This returns false when no account matches or when the lookup fails, including a DBNull
        /// Blocked value.
        /// </summary>
        private bool GetFinanskontoBlocked(string _kontoNr)
        {
            bool desc = false;
            try {
                foreach (DataRow row in dt_finans.Select("KontoNr='" + ((string)_kontoNr).Replace("'", "''") + "'")) {
                    // If several rows match, the Blocked value of the last one is returned.
                    desc = (bool)row["Blocked"];
                }
            } catch { /*nothing*/}
            return desc;
        }
        #endregion Finans
        #region Notes

        /// <summary>
        /// Hides every column of the notes band, applies the default filter and edit settings, then
        /// shows date, title and text in that order before the shared grid overrides are applied.
        /// </summary>
        private void Grid_notes_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int count = 0;
            var band = grid_notes.DisplayLayout.Bands[0];
            // All columns are hidden first; only date, title and text are shown again, in that
            // order.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                // The default filter and edit activation are applied to each column, the hidden
                // ones included.
                GridFilter.default_find(band.Columns[i]);
                band.Columns[i].CellActivation = Activation.AllowEdit;
            }
            // count starts at 1, so the visible columns get positions 1, 2 and 3.
            count += 1;
            band.Columns["c_date"].Header.Caption = "Dato";
            band.Columns["c_date"].Width = 100;
            band.Columns["c_date"].Header.VisiblePosition = count;
            band.Columns["c_date"].Hidden = false;
            band.Columns["c_date"].CellAppearance.TextHAlign = HAlign.Left;

            count += 1;
            band.Columns["text"].Header.Caption = "Title";
            band.Columns["text"].Width = 200;
            band.Columns["text"].Header.VisiblePosition = count;
            band.Columns["text"].Hidden = false;
            band.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;

            count += 1;
            band.Columns["longtext"].Header.Caption = "Tekst";
            band.Columns["longtext"].Width = 350;
            band.Columns["longtext"].Header.VisiblePosition = count;
            band.Columns["longtext"].Hidden = false;
            band.Columns["longtext"].CellAppearance.TextHAlign = HAlign.Left;


            // The shared override settings are applied after the column setup.
            Landaro.Functions.ultragrid.set_grid_override_settings(grid_notes);
        }

        /// <summary>
        /// Saves each edited note through the binding source and data set. When syncing is ticked,
        /// the mobile app is enabled and a provider is configured, it also sends the note text to
        /// that provider and stores the returned mobile id on the row.
        /// </summary>
        private void Grid_notes_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // The note is saved before it is pushed to the mobile app, so the row has its id to
            // send along.
            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsnotes, _dsnotes, "TextArchiv", 1, true, "id");

            // All three checks must pass for a sync: the form checkbox, the company's mobile app
            // status and a non-empty provider name.
            if ((checkbox_sync_to_mobil.Checked) && (Landaro.Parameters.company_settings.mobil_app_status) && (!string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider)))
            {
                // Only the Apacta provider is handled. Other providers save locally with no sync.
                if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta") { 


                    // The row sent is the binding source's current row, not the row in the event
                    // arguments.
                    DataRow datarow = ((DataRowView)_bsnotes.Current).Row;

                    if (datarow != null)
                    {
                        int foundRow_c = _dsnotes.Tables["TextArchiv"].Rows.IndexOf(datarow);
                        string CustomerNo = "";
                        // The customer number sent comes from the work-order header's mobile id,
                        // not from the note row.
                        if (datarow != null) { CustomerNo = CurrentWo_TmpHeader.mobil_id; }

                        int _id = 0;
                        // A note id that cannot be parsed is sent as 0.
                        int.TryParse(_dsnotes.Tables["TextArchiv"].Rows[foundRow_c]["id"].ToString(), out _id);

                        // The existing mobile id is passed by ref; add_Wall_Post may replace it,
                        // and it is written back to the row.
                        string apacta_id = _dsnotes.Tables["TextArchiv"].Rows[foundRow_c]["mobil_id"].ToString();

                        string post = _dsnotes.Tables["TextArchiv"].Rows[foundRow_c]["longtext"].ToString();

                        // The JSON body is built from the header's mobile id and the note text
                        // before the empty-text check.
                        string data = Landaro.ThirdParty.Apacta.toolbox.build_wall_post_json_str(CustomerNo, post);

                        try
                        {

                            // Empty note text is not sent; the user is told the message is missing
                            // instead.
                            if (!String.IsNullOrEmpty(post))
                            {
                                using (db_conn conn = new db_conn(this.Name))
                                {
                                    // A separate connection is opened for the sync call, and the
                                    // returned mobile id is written back into the same table row.
                                    Landaro.ThirdParty.Apacta.runs.add_Wall_Post(_id, data, CustomerNo, ref apacta_id, conn.da, conn.cn);
                                    _dsnotes.Tables["TextArchiv"].Rows[foundRow_c]["mobil_id"] = apacta_id;
                                    // AcceptChanges stops the stored mobile id from marking the
                                    // row as changed again.
                                    _dsnotes.AcceptChanges();

                                }
                            }
                            else { Landaro.Utilities.LandaroMessageBox.Show("Besked mangler for at den kan blive opdateret til Apacta" + Environment.NewLine); }

                        }
                        catch (WebException webex)
                        {
                            // Web errors carrying a response body show that body, other web errors
                            // their message. Other exceptions escape the handler.
                            if (webex.Response != null)
                            {
                                // The using blocks dispose the error response and its reader once
                                // the body has been read and shown.
                                using (var errorResponse = (HttpWebResponse)webex.Response)
                                {
                                    using (StreamReader reader = new StreamReader(errorResponse.GetResponseStream()))
                                    {
                                        string error = reader.ReadToEnd();
                                        Landaro.Utilities.LandaroMessageBox.Show("code_1" + Environment.NewLine + error);
                                    }
                                }
                            }
                            else { Landaro.Utilities.LandaroMessageBox.Show("code_1" + Environment.NewLine + webex.Message); }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs before a notes row becomes active and fills defaults only for add rows and template
        /// add rows.
        /// </summary>
        private void Grid_notes_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // Activating the add row fills in the defaults, so the new note is tied to this work
            // order and company.
            if (e.Row.IsAddRow || e.Row.IsTemplateAddRow || e.Row.IsUnmodifiedTemplateAddRow)
            {
                Add_empty_note_row();
            }
        }

        #region KeyDown
        private void Grid_notes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        { 
            // Handles Ctrl+N for the note dialog and the Delete key for note rows.
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.N)
            {
                // Ctrl+N is swallowed in every cell, but it only opens the note dialog in the
                // longtext column.
                e.SuppressKeyPress = true; 
                if (grid_notes.ActiveCell != null)
                {
                    if(grid_notes.ActiveCell.Column.Key == "longtext")
                    {
                        Note_dialog_popup();
                    }
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (grid_notes.ActiveRow != null)
                {
                    // The Delete key is marked handled on a note row of the notes grid.
                    if (grid_notes.ActiveRow.Index != -1)
                    {
                        // Handled is set only while the active row has a real index; other rows
                        // and other keys pass through.
                        e.Handled = true;
                    }
                }
            }
        }
        #endregion KeyDown

        /// <summary>
        /// Copies the title and text of the newly active note into the preview box.
        /// </summary>
        private void Grid_notes_AfterRowActivate(object sender, EventArgs e)
        {
            UltraGridRow rowActivated = grid_notes.ActiveRow;
            // The preview joins title and text on separate lines; null cells become empty text.
            tbx_full_text.Value = rowActivated.Cells["text"].Value?.ToString() + Environment.NewLine + rowActivated.Cells["longtext"].Value?.ToString();
        }

        /// <summary>
        /// Writes the default values into the binding source's current row; when no row is current
        /// nothing is written. Any failure is logged along with the current row's text.
        /// </summary>
        private void Add_empty_note_row()
        {

            try
            {

                if (_bsnotes.Current != null)
                {
                        int _wo_header_id = CurrentWo_TmpHeader.Id;

                        DataRow foundRow_note = ((DataRowView)_bsnotes.Current).Row;

                        foundRow_note["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                        foundRow_note["modul"] = "Arbejdsordre";
                        foundRow_note["form"] = "Arbejdsordre";
                        foundRow_note["text"] = "";
                        foundRow_note["shortcut"] = "";
                        // The relation is the voucher number shown in tbBilagsNr, and wo_head_id
                        // below ties the note to the header id.
                        foundRow_note["relation"] = tbBilagsNr.Value;
                        foundRow_note["category"] = 0;
                    foundRow_note["longtext"] = "";
                        // The creation and modification times include the time of day, unlike the
                        // work-order lines, which store dates only.
                        foundRow_note["c_date"] = System.DateTime.Now;
                        foundRow_note["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                        foundRow_note["m_date"] = System.DateTime.Now;
                        foundRow_note["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                        foundRow_note["wo_head_id"] = _wo_header_id;
                }
            }
            catch (Exception ex)
            {
                // The log entry includes the current binding source item, or an empty value when
                // there is none.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs add_empty_row (#FULL)", ex, Environment.NewLine + "_bsnotes.Current: " + _bsnotes.Current?.ToString() + Environment.NewLine);
            }
        }
        #endregion Notes
    }
}
