/*
 * Expands a bundle product into its component lines on the current work order, and supports the
 * notes grid and finance-account lookups. GetSamleVare reads the bundle's components and, for each
 * one, loads the product and its sales accounts. It then builds a temporary order line with VAT,
 * excise and price figures set by the chosen bundle-pricing method, saves it, and may create an
 * inventory transaction for it. After the loop it saves once more and reloads the order. The notes
 * handlers keep the notes grid, its binding source and an optional mobile-app wall post in step.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Net;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.BusinessLogic;
using ToolLib;
using System.Linq;
using SplashScreen;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Landaro.ThirdParty.Apacta;




namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {
        #region init GetSamleVare

        /// <summary>
        /// Each component line's quantity is the component's own Antal multiplied by the Antal of
        /// CurrentWo_TmpLine, which is read once before the loop. The bundle's line must therefore
        /// be current when this is called. ControlRow supplies only the VAT percentage for
        /// sales-VAT code 0; the last two string parameters and the discount percentage are not
        /// read in the shown body.
        /// </summary>
        private void GetSamleVare(string hovedvarenr, OPGLIN_TMP ControlRow,
            assemble_product_salesprice_method _assemble_product_salesprice_method, decimal _bundrabatPct_current, string _account, string _account_name)
        {
            // All four constants are zero; they are used as the reset value for amounts,
            // percentages and weights.
            decimal dec_00_2 = new decimal(0.00);
            decimal dec_00_4 = new decimal(0.0000);
            decimal dec_00_3 = new decimal(0.000);
            decimal dec_00_5 = new decimal(0.00000);

            try
            {
                DataTable dtsamlevare = new DataTable();
                dtsamlevare = DBSamleVareFunc.GetSamleVareOnVareNr(hovedvarenr);
                // With no component rows nothing is added and no wait form is shown.
                if (dtsamlevare.Rows.Count > 0)
                {
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(
                        Application.ProductName,
                        "Version: " + Application.ProductVersion + " ... " +
                        MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..");

                   
                    // Numbering continues after the last grid row. If that row's LinieNr is 7,
                    // components get 8, 9 and so on. An unparseable value counts as 0, so
                    // numbering starts at 1; an empty grid starts at 0.
                    short linieNr = 0;
                    if (grid_lines.Rows.Count > 0)
                    {
                        short _n = 0;
                        short.TryParse(grid_lines.Rows[grid_lines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out _n);
                        linieNr = (short) (_n + 1);
                    }
                    else linieNr = 0;

                    decimal dec_antal = new decimal(0.00);
                    // If the current line's quantity can't be parsed, dec_antal is 0 and every
                    // component quantity and amount becomes 0.
                    decimal.TryParse(Convert.ToString(CurrentWo_TmpLine.Antal), out dec_antal);


                    // One connection is shared by every product, accounting and inventory call in
                    // the loop and is disposed when the loop ends.
                    using (var db_conn = new db_conn(this.Name))
                    {
                        foreach (DataRow row in dtsamlevare.Rows)
                        {
                            DataTable dtProduct = new DataTable();
                            dtProduct = db_products_func.get_product_by_product_no(row["VareNr"].ToString(), true, db_conn.da);
                            _runWaitForm.settext1("Tilføjer undervare " + row["VareNr"] + " til " + hovedvarenr);

                            DataTable dt = new DataTable();
                            int _v_gruppe = 0;
                            // Rows[0] assumes the component's product exists. A missing product
                            // throws to the outer catch, which stops the remaining components,
                            // while components already saved in earlier iterations stay saved.
                            bool confirm_varegruppe = int.TryParse(dtProduct.Rows[0]["Gruppe"].ToString(), out _v_gruppe);

                            int _c_gruppe = 0;
                            bool confirm_count_gruppe = int.TryParse(Convert.ToString(CurrentWo_TmpHeader.FakKundeGruppe), out _c_gruppe);

                            // The sales-accounting lookup runs only when both the product group
                            // and the invoice customer group parse as integers. Otherwise dt stays
                            // empty, and all three accounts fall back to fejlkonto below.
                            if (confirm_varegruppe && confirm_count_gruppe)
                                dt = db_accounting_func.get_sales_accounting(_v_gruppe, _c_gruppe, db_conn.da);


                            new_wo_tmp_line = new OPGLIN_TMP();

                            new_wo_tmp_line.Company = GlobalVar.ActiveId;
                            new_wo_tmp_line.BilagsType = bilagstype;
                            new_wo_tmp_line.BilagsNr = BilagsNr;

                            
                            new_wo_tmp_line.LinieNr = linieNr;
                            // Increments after assignment so each component gets its own
                            // consecutive number.
                            linieNr = (short) (linieNr + 1);
                            
                            new_wo_tmp_line.LinieType = 1;
                            new_wo_tmp_line.VareNr = (string) dtProduct.Rows[0]["VareNr"];
                            new_wo_tmp_line.Betegnelse = (string) dtProduct.Rows[0]["Navn"];
                            new_wo_tmp_line.Antal = (decimal) row["Antal"]*dec_antal;

                            new_wo_tmp_line.Enhed = (string) dtProduct.Rows[0]["Enhedsalg"];
                            new_wo_tmp_line.RabatPct = dec_00_2;

                            new_wo_tmp_line.Ialt = dec_00_2;
                            new_wo_tmp_line.IaltRV = dec_00_2;

                            new_wo_tmp_line.VareMomsKode = (int) dtProduct.Rows[0]["Salgsmomskode"];
                            new_wo_tmp_line.VareGruppe = (int) dtProduct.Rows[0]["Gruppe"];
                            new_wo_tmp_line.VareKøbsPris = dtProduct.Rows[0]["StdKost"] != DBNull.Value ? (decimal) dtProduct.Rows[0]["StdKost"] : dec_00_2;
                            new_wo_tmp_line.list_price = dtProduct.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal) dtProduct.Rows[0]["StdKostDiscount"] : dec_00_2;
                            
                            // Cost and list prices are kept in locals because the profit branches
                            // below pick one of them as the markup base; DBNull becomes 0.
                            decimal _var_cost_price = new decimal(0); _var_cost_price = dtProduct.Rows[0]["StdKost"]  != DBNull.Value ? (decimal)dtProduct.Rows[0]["StdKost"] : new decimal(0);
                            decimal _var_list_price = new decimal(0); _var_list_price = dtProduct.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal)dtProduct.Rows[0]["StdKostDiscount"] : new decimal(0);

                            // Any account column that is blank, and any exception while reading
                            // the accounting row, ends in fejlkonto, so the three account numbers
                            // are never left unset.
                            try
                            {
                                if (dt.Rows.Count > 0)
                                {
                                    new_wo_tmp_line.VareSalgsFinansNr = Convert.ToString(dt.Rows[0]["VareSalgFinansNr"]);
                                    new_wo_tmp_line.VareForbrugFinansNr = Convert.ToString(dt.Rows[0]["VareForbrugFinansNr"]);
                                    new_wo_tmp_line.LagerFinansNr = Convert.ToString(dt.Rows[0]["LagerFinansNr"]);
                                    if (Convert.ToString(dt.Rows[0]["VareSalgFinansNr"]) == "")
                                        new_wo_tmp_line.VareSalgsFinansNr = fejlkonto;
                                    if (Convert.ToString(dt.Rows[0]["VareForbrugFinansNr"]) == "")
                                        new_wo_tmp_line.VareForbrugFinansNr = fejlkonto;
                                    if (Convert.ToString(dt.Rows[0]["LagerFinansNr"]) == "")
                                        new_wo_tmp_line.LagerFinansNr = fejlkonto;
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


                            new_wo_tmp_line.LeveringsDato = DateTime.Now.Date;

                            new_wo_tmp_line.VægtPrEnhed = dec_00_3;
                            new_wo_tmp_line.LagerKode = (int?) dtProduct.Rows[0]["Lagerkode"];

                            int l = -1;
                            int.TryParse(dtProduct.Rows[0]["Lokation"].ToString(), out l);
                            // A location that is missing, unparseable or not positive is replaced
                            // with the inventory default location.
                            if (l <= 0) l = inventory_settings.default_location;

                            new_wo_tmp_line.Lokation = l.ToString();
                            new_wo_tmp_line.TransaktionsArt = "F";
                            new_wo_tmp_line.TransportMåde = (string) dtProduct.Rows[0]["Transportmaade"];
                            new_wo_tmp_line.Lager = "";
                            new_wo_tmp_line.BatchNr = "0";
                            new_wo_tmp_line.SnBnKode = 0;

                            new_wo_tmp_line.IntrastatLøbeNr = dec_00_2;
                            // This header VAT percentage is the starting value and is overwritten
                            // by the pricing-method branches that follow.
                            new_wo_tmp_line.MomsPct = CurrentWo_TmpHeader.MomsPct.Value;


                            ////
                            /// beregning af momspct, moms og momsrv
                            /// 
                            if (_assemble_product_salesprice_method == assemble_product_salesprice_method.components_invisible)
                            {
                                // When components are invisible, their VAT amounts are zero
                                // because the price belongs to the bundle line. For sales-VAT
                                // codes 0 and 1 only the percentage is put back to the header
                                // value; code 2 and any other code keep zero.
                                new_wo_tmp_line.MomsPct = dec_00_2;
                                new_wo_tmp_line.Moms = dec_00_2;
                                new_wo_tmp_line.MomsRV = dec_00_2;

                                if ((int) dtProduct.Rows[0]["Salgsmomskode"] == 0)
                                {
                                    new_wo_tmp_line.MomsPct = CurrentWo_TmpHeader.MomsPct.Value;
                                }
                                else if ((int) dtProduct.Rows[0]["Salgsmomskode"] == 1)
                                {
                                    new_wo_tmp_line.MomsPct = CurrentWo_TmpHeader.MomsPct.Value;
                                }
                                else if ((int) dtProduct.Rows[0]["Salgsmomskode"] == 2)
                                {
                                    new_wo_tmp_line.MomsPct = dec_00_2;
                                    new_wo_tmp_line.Moms = dec_00_2;
                                    new_wo_tmp_line.MomsRV = dec_00_2;
                                }
                            }
                            else
                            {
                                // For a code outside 0, 1 and 2 the header percentage set above
                                // stays, and Moms and MomsRV are not assigned here.
                                if ((int) dtProduct.Rows[0]["Salgsmomskode"] == 0)
                                {
                                    new_wo_tmp_line.MomsPct = CurrentWo_TmpHeader.MomsPct.Value;

                                    // The per-bundle "Antal" is multiplied by the bundle quantity,
                                    // so the VAT amount covers all bundles on the line.
                                    decimal decPris =
                                        ((decimal) dtProduct.Rows[0]["StdSalg"]*(decimal) row["Antal"]*dec_antal/100*
                                         ControlRow.MomsPct);
                                    // Dividing by rate/100 converts the amount into the customer
                                    // currency. With StdSalg 100, Antal 2, dec_antal 3 and MomsPct
                                    // 25, decPris is 600/100*25 = 150. At rate 750 Moms is 150/7.5
                                    // = 20.00, and at rate 100 it stays 150.
                                    decimal decPrisIn = Math.Round((decPris/(CustomerCurrencyRate/100)), 2,
                                        MidpointRounding.AwayFromZero);

                                    new_wo_tmp_line.MomsRV = Math.Round(decPris, 2, MidpointRounding.AwayFromZero);
                                    new_wo_tmp_line.Moms = Math.Round(decPrisIn, 2, MidpointRounding.AwayFromZero);
                                }
                                else if ((int) dtProduct.Rows[0]["Salgsmomskode"] == 1)
                                {
                                    new_wo_tmp_line.MomsPct = CurrentWo_TmpHeader.MomsPct.Value;

                                    // For code 1 the sales price is treated as VAT-inclusive, and
                                    // the VAT is taken out of the gross amount. With a gross of
                                    // 600 and 25 percent, 600 - 600/1.25 = 600 - 480 = 120.
                                    decimal decPris = (decimal) (((decimal) dtProduct.Rows[0]["StdSalg"]*
                                                                  (decimal) row["Antal"]*dec_antal) -
                                                                 (((decimal) dtProduct.Rows[0]["StdSalg"]*
                                                                   (decimal) row["Antal"]*dec_antal)/
                                                                  (1 + (CurrentWo_TmpHeader.MomsPct.Value/100))));
                                    decimal decPrisIn = Math.Round((decPris/(CustomerCurrencyRate/100)), 2,
                                        MidpointRounding.AwayFromZero);

                                    new_wo_tmp_line.MomsRV = Math.Round(decPris, 2, MidpointRounding.AwayFromZero);
                                    new_wo_tmp_line.Moms = Math.Round(decPrisIn, 2, MidpointRounding.AwayFromZero);
                                }
                                else if ((int) dtProduct.Rows[0]["Salgsmomskode"] == 2)
                                {
                                    new_wo_tmp_line.MomsPct = dec_00_2;
                                    new_wo_tmp_line.Moms = dec_00_2;
                                    new_wo_tmp_line.MomsRV = dec_00_2;
                                }
                            }


                            ////
                            /// beregning af afgift
                            /// 
                            decimal decAfgift = dec_00_2;
                            // An unparseable or DBNull excise value leaves decAfgift at 0.
                            decimal.TryParse(dtProduct.Rows[0]["excise_tax"].ToString(), out decAfgift);

                            decimal decAfgiftIn = dec_00_2;
                            decimal decLineAfgift = dec_00_2;
                            decimal decLineAfgiftRV = dec_00_2;

                            // Per-line excise is calculated only when the customer currency
                            // differs from the standard currency. In the standard currency the
                            // per-unit and per-line customer figures stay 0, and only
                            // AfgiftPrEnhedRV carries the product's excise.
                            if (CustomerCurrency != GlobalVar.ActiveStdValuta)
                            {
                                decimal decAntal = new decimal(0);
                                // The quantity is turned into a string and parsed back, giving the
                                // same value as Antal times dec_antal.
                                decimal.TryParse((decimal) row["Antal"]*dec_antal + "", out decAntal);

                                GlobalFunctionsFunc.CalcTotalLine_excise_tax(decAntal, decAfgift,
                                    CustomerCurrencyRate, CustomerCurrency,
                                    ref decAfgiftIn, ref decLineAfgift, ref decLineAfgiftRV);
                            }

                            // Invisible components carry no excise, so every excise figure is
                            // cleared, including the product's own rate.
                            if (_assemble_product_salesprice_method ==
                                assemble_product_salesprice_method.components_invisible)
                            {
                                decAfgift = dec_00_2;
                                decAfgiftIn = dec_00_2;
                                decLineAfgift = dec_00_2;
                                decLineAfgiftRV = dec_00_2;
                            }

                            new_wo_tmp_line.AfgiftPrEnhed = decAfgiftIn;
                            new_wo_tmp_line.AfgiftPrEnhedRV = decAfgift;
                            new_wo_tmp_line.AfgiftPrLine = decLineAfgift;
                            new_wo_tmp_line.AfgiftPrLineRV = decLineAfgiftRV;
                            ////


                            new_wo_tmp_line.EkspNr = "";
                            new_wo_tmp_line.StrTab = 0;
                            new_wo_tmp_line.StrKod = 0;
                            new_wo_tmp_line.Varetype = 10;
                            new_wo_tmp_line.HovedVareNr = hovedvarenr;

                            new_wo_tmp_line.OrdreAntal = dec_00_2;
                            new_wo_tmp_line.LevAntal = dec_00_2;
                            new_wo_tmp_line.RestAntal = dec_00_2;
                            new_wo_tmp_line.InColli = false;

                            new_wo_tmp_line.OPG_employee_id = 0;
                            new_wo_tmp_line.OPG_registered = false;
                            new_wo_tmp_line.art_id = 0;

                            new_wo_tmp_line.mobil_id = "";
                            new_wo_tmp_line.note = "";

                            new_wo_tmp_line.is_sendt_to_invoice = false;

                            new_wo_tmp_line.came_from = "";
                            new_wo_tmp_line.c_date = DateTime.Today;
                            new_wo_tmp_line.c_by = GlobalVar._CurrentUserId;
                            new_wo_tmp_line.m_date = DateTime.Today;
                            new_wo_tmp_line.m_by = GlobalVar._CurrentUserId;

                            ////
                            /// avance beregning
                            /// 
                            if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                            {
                                if (_assemble_product_salesprice_method ==
                                    assemble_product_salesprice_method.components_invisible)
                                {
                                    new_wo_tmp_line.Pris = dec_00_2;
                                    new_wo_tmp_line.PrisRV = dec_00_2;
                                }
                                else
                                {
                                    decimal decimal_price = new decimal(0);

                                    // If the price type is neither literal, decimal_price stays 0
                                    // and the else branch below prices from StdSalg with zero
                                    // markup.
                                    if (CurrentWo_TmpHeader.CalcLineProfitPriceType == "cost_price")
                                    {
                                        decimal_price = _var_cost_price;
                                    }
                                    else if (CurrentWo_TmpHeader.CalcLineProfitPriceType == "list_price")
                                    {
                                        decimal_price = _var_list_price;
                                    }


                                    int _producttype;
                                    int.TryParse(Convert.ToString(dtProduct.Rows[0]["VareType"]), out _producttype);
                                    // For a product type outside the listed cases, or when its Use
                                    // flag is off, avance is not assigned here and keeps whatever
                                    // value the new line object starts with.
                                    switch (_producttype)
                                    {
                                        case 0: //vare
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value)
                                                new_wo_tmp_line.avance = CurrentWo_TmpHeader.CalcLineProfitProduct.Value;
                                            break;
                                        case 1: //ageltvare
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitServices.Value)
                                                new_wo_tmp_line.avance = CurrentWo_TmpHeader.CalcLineProfitServices.Value;
                                            break;
                                        case 4: //samlevare
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value)
                                                new_wo_tmp_line.avance = CurrentWo_TmpHeader.CalcLineProfitCollection.Value;
                                            break;
                                        case 5: //stykliste
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value)
                                                new_wo_tmp_line.avance = CurrentWo_TmpHeader.CalcLineProfitBOM.Value;
                                            break;
                                    }

                                    if (decimal_price != decimal.Zero)
                                    {
                                        // The price is the base raised by the markup percentage
                                        // and rounded away from zero. A base of 80 with avance 25
                                        // gives 80*1.25 = 100.00 as PrisRV, and Pris is that
                                        // divided by rate/100.
                                        decimal decPRV =
                                            Math.Round(
                                                (decimal_price*(1 + (new_wo_tmp_line.avance/100))), 2,
                                                MidpointRounding.AwayFromZero);

                                        new_wo_tmp_line.PrisRV = decPRV;
                                        new_wo_tmp_line.Pris =
                                            Math.Round((decPRV/(CustomerCurrencyRate/100)), 2,
                                                MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        decimal decLastPrice = 0;

                                        decimal.TryParse(
                                            Convert.ToString(dtProduct.Rows[0]["StdSalg"]), out decLastPrice);

                                        new_wo_tmp_line.PrisRV = decLastPrice;
                                        new_wo_tmp_line.Pris =
                                            Math.Round((decLastPrice/(CustomerCurrencyRate/100)), 2,
                                                MidpointRounding.AwayFromZero);

                                        new_wo_tmp_line.avance = dec_00_2;
                                    }

                                    decimal decPris = new_wo_tmp_line.PrisRV;
                                    decimal decAntal = (decimal) row["Antal"]*dec_antal;
                                    decimal decRab = dec_00_2;
                                    // decRab is always zero, so decR is 0 and IaltRV is simply
                                    // quantity times PrisRV. IaltRV is not rounded, while Ialt is
                                    // rounded to two decimals in customer currency.
                                    decimal decR = ((decAntal*decPris*decRab)/100);
                                    decimal decL = ((decAntal*decPris) - decR);

                                    new_wo_tmp_line.IaltRV = decL;
                                    new_wo_tmp_line.Ialt = Math.Round((decL/(CustomerCurrencyRate/100)), 2,
                                        MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                if (_assemble_product_salesprice_method ==
                                    assemble_product_salesprice_method.components_invisible)
                                {
                                    new_wo_tmp_line.PrisRV = dec_00_2;
                                    new_wo_tmp_line.Pris = dec_00_2;
                                }
                                else
                                {
                                    decimal decLastPrice = 0;
                                    decimal.TryParse(
                                        Convert.ToString(dtProduct.Rows[0]["StdSalg"]), out decLastPrice);

                                    new_wo_tmp_line.PrisRV = decLastPrice;
                                    new_wo_tmp_line.Pris =
                                        Math.Round((decLastPrice/(CustomerCurrencyRate/100)), 2,
                                            MidpointRounding.AwayFromZero);
                                }

                                // Unlike the branch above, this price is cast straight from
                                // StdSalg. A DBNull StdSalg therefore throws here, even though the
                                // TryParse above tolerated it.
                                decimal decPris = dec_00_2;

                                if (_assemble_product_salesprice_method ==
                                    assemble_product_salesprice_method.components_invisible)
                                    decPris = dec_00_2;
                                else decPris = (decimal) dtProduct.Rows[0]["StdSalg"];

                                decimal decAntal = ((decimal) row["Antal"])*dec_antal;
                                decimal decRab = dec_00_2;
                                decimal decR = ((decAntal*decPris*decRab)/100);
                                decimal decL = ((decAntal*decPris) - decR);

                                new_wo_tmp_line.IaltRV = decL;
                                new_wo_tmp_line.Ialt = Math.Round((decL/(CustomerCurrencyRate/100)), 2,
                                    MidpointRounding.AwayFromZero);

                                // Markup is derived back from the sales price only when it is
                                // positive and a cost or list base is available. Price 100 on cost
                                // 80 gives (100/80 - 1)*100 = 25, rounded to five decimals. If the
                                // base is 0, avance is left unassigned.
                                if (decPris > dec_00_2)
                                {
                                    

                                    decimal decimal_price = new decimal(0);

                                    if (sales_settings.cal_avance_from == "cost_price")
                                    {
                                        decimal_price = _var_cost_price;
                                    }
                                    else if (sales_settings.cal_avance_from == "list_price")
                                    {
                                        decimal_price = _var_list_price;
                                    }

                                    if (decimal_price != decimal.Zero)
                                    {
                                        decimal decAvance = (decPris/decimal_price - 1)*100;
                                        new_wo_tmp_line.avance = Math.Round(decAvance, 5, MidpointRounding.AwayFromZero);
                                    }
                                }
                                else
                                {
                                    new_wo_tmp_line.avance = dec_00_2;
                                }
                            }

                            //// line header
                            new_wo_tmp_line.wo_head_id = CurrentWo_TmpHeader.Id;


                            // CurrentWo_TmpLine is replaced by each new component, so after the
                            // loop it refers to the last component rather than the bundle line.
                            CurrentWo_TmpLine = new_wo_tmp_line;

                            CurrentWo_TmpHeader.WoLineTmp.Add(new_wo_tmp_line);
                            // Saving inside the loop gives the line its stored state before the
                            // inventory call below uses it.
                            WorkOrdersContext.SaveChanges();


                            //// INVEN-TRANSACTIONS
                            long ident_id = 0;
                            bool ok_create_inven_transact = true;
                            int ltype = 0;
                            // LinieType is cast to FakturaLineTypes. An inventory transaction is
                            // attempted only when that value equals Vare, and the call's boolean
                            // result is not acted on.
                            int.TryParse(Convert.ToString(CurrentWo_TmpLine.LinieType), out ltype);
                            FakturaLineTypes linie = FakturaLineTypes.Tom;
                            linie = (FakturaLineTypes) ltype;

                            if (linie == FakturaLineTypes.Vare)
                            {
                                if (BusinessLogic.BookingFuncs.inven_transactions_from_order_lines_list(CurrentWo_TmpLine, dt_inven_transact,
                                    this_order_processing, ref ident_id, org_wo_line_product, org_wo_line_location, db_conn.da, db_conn.cn))
                                {

                                }
                            }

                            // ident_id stays 0 when no inventory transaction is made. This value
                            // and line_action are set after this line's own save, so they are
                            // written by the next SaveChanges.
                            CurrentWo_TmpLine.identification_id = ident_id;
                            //// end

                            CurrentWo_TmpLine.line_action = 0;
                        }
                        
                        // The final save writes the identification_id and line_action of the last
                        // component. The order is then reloaded so the grid shows the new lines.
                        WorkOrdersContext.SaveChanges();
                        get_current_wo(CurrentWo_TmpHeader.Id, true);
                    }


                    // Reached only when components existed, because the wait form is created only
                    // inside that branch.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller continues as though the
                // expansion had finished.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                string err = "";
                // The log name is the current time with slashes and spaces turned into underscores
                // and colons removed; err is always empty when passed on.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs this.GetSamleVare (#FULL)", ex, get_error_detail(err));
            }

        }




        #endregion



        #region private helper

        /// <summary>
        /// Looks up the description of a finance account in the cached dt_finans table. With
        /// several matching rows the last one wins. No match, or any exception in the filter,
        /// returns an empty string.
        /// </summary>
        private string GetFinanskontoNavn(string _kontoNr)
        {
            string retNavn = "";

            try
            {
                // The account number is inserted between single quotes in a DataTable filter
                // expression, so the match is on the text value.
                DataRow[] rows = dt_finans.Select("KontoNr='" + _kontoNr + "'");

                foreach (DataRow dataRow in rows)
                {
                    retNavn = dataRow["Beskrivelse"].ToString();
                }
            }
            catch
            {
            }

            return retNavn;
        }

        /// <summary>
        /// Same lookup as GetFinanskontoNavn, returning KontoType. No match or an exception gives
        /// an empty string, and with duplicates the last row's value is used.
        /// </summary>
        private string GetFinanskontoKontoType(string _kontoNr)
        {
            string kontoType = "";

            try
            {
                DataRow[] rows = dt_finans.Select("KontoNr='" + _kontoNr + "'");

                foreach (DataRow dataRow in rows)
                {
                    kontoType = dataRow["KontoType"].ToString();
                }
            }
            catch
            {
            }

            return kontoType;
        }

        /// <summary>
        /// Same lookup, returning the Blocked flag. No match, a DBNull value that fails the bool
        /// cast, or any other exception returns false.
        /// </summary>
        private bool GetFinanskontoBlocked(string _kontoNr)
        {
            bool blocked = false;

            try
            {
                DataRow[] rows = dt_finans.Select("KontoNr='" + _kontoNr + "'");

                foreach (DataRow dataRow in rows)
                {
                    blocked = (bool)dataRow["Blocked"];
                }
            }
            catch
            {
            }

            return blocked;
        }

        #endregion


        #region init Grid Notes
        /// <summary>
        /// Every column is first hidden and made editable. Only date, title and text are then
        /// shown, at visible positions 1, 2 and 3, so any column added to the notes table stays
        /// hidden unless listed here.
        /// </summary>
        private void grid_notes_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;
            UltraGridBand band = grid_notes.DisplayLayout.Bands[0];

            for (int j = 0; j <= band.Columns.Count - 1; j++)
            {
                band.Columns[j].Hidden = true;

                GridFilter.@default = band.Columns[j];
                band.Columns[j].CellActivation = Activation.AllowEdit;
            }


            #region synlige kolloner

            i = i + 1;
            band.Columns["c_date"].Header.Caption = "Dato"; band.Columns["c_date"].Width = 100;
            band.Columns["c_date"].Header.VisiblePosition = i; band.Columns["c_date"].Hidden = false;
            band.Columns["c_date"].CellAppearance.TextHAlign = HAlign.Left;

            i = i + 1;
            band.Columns["text"].Header.Caption = "Title"; band.Columns["text"].Width = 200;
            band.Columns["text"].Header.VisiblePosition = i; band.Columns["text"].Hidden = false;
            band.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;

            i = i + 1;
            band.Columns["longtext"].Header.Caption = "Tekst"; band.Columns["longtext"].Width = 350;
            band.Columns["longtext"].Header.VisiblePosition = i; band.Columns["longtext"].Hidden = false;
            band.Columns["longtext"].CellAppearance.TextHAlign = HAlign.Left;

            #endregion

            // The override settings are applied after the columns are arranged; cell clicks enter
            // edit mode with the text selected.
            ultragrid.set_grid_override_settings(grid_notes, true, true, true, false, null, CellClickAction.EditAndSelectText);
        }

        /// <summary>
        /// A finished row edit is first saved to the TextArchiv table. The note is then sent as a
        /// wall post only when the sync checkbox is ticked, the mobile app is enabled and the
        /// provider name matches the literal below, ignoring case.
        /// </summary>
        private void grid_notes_AfterRowUpdate(object sender, RowEventArgs e)
        {
            UltraGridRow row = e.Row;

            DbFunctionsAll.DoInsertUpdateCancel("save", _bsnotes, _dsnotes, "TextArchiv", 1, true, "id");

            if (checkbox_sync_to_mobil.Checked)
            {
                if (company_settings.mobil_app_status && !String.IsNullOrEmpty(company_settings.mobil_app_provider))
                {
                    if (company_settings.mobil_app_provider.ToLower() == "apacta")
                    {
                        DataRowView drvarchive = (DataRowView)_bsnotes.Current;
                        DataRow dr_apacta_post = drvarchive.Row;

                        if (dr_apacta_post != null)
                        {
                            // The row index is used to read and write the note's columns through
                            // the dataset table rather than through the DataRowView.
                            int i = _dsnotes.Tables["TextArchiv"].Rows.IndexOf(dr_apacta_post);

                            // The work order's mobil_id becomes the object key of the wall post.
                            string odbjectkey = ""; if (dr_apacta_post != null) odbjectkey = CurrentWo_TmpHeader.mobil_id;

                            int note_id = 0; int.TryParse(_dsnotes.Tables["TextArchiv"].Rows[i]["id"].ToString(), out note_id);
                            string mobil_id = _dsnotes.Tables["TextArchiv"].Rows[i]["mobil_id"].ToString();
                            string text = _dsnotes.Tables["TextArchiv"].Rows[i]["longtext"].ToString();

                            string json_str = toolbox.build_wall_post_json_str(odbjectkey, text);

                            try
                            {
                                if (!String.IsNullOrEmpty(text))
                                {
                                    using (var db_conn = new db_conn(this.Name))
                                    {    
                                        // mobil_id is passed by reference, so the id returned for
                                        // the post is written back to the note row. AcceptChanges
                                        // then marks the dataset unchanged so the id is not seen
                                        // as a pending edit.
                                        runs.add_Wall_Post(note_id, json_str, odbjectkey, ref mobil_id, db_conn.da, db_conn.cn);

                                        _dsnotes.Tables["TextArchiv"].Rows[i]["mobil_id"] = mobil_id;
                                        _dsnotes.AcceptChanges();
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Besked mangler for at den kan blive opdateret til Apacta" + Environment.NewLine);
                                }
                            }
                            catch (WebException webEx)
                            {
                                // Only a WebException that carries a response shows its body; one
                                // without a response is ignored, and other exception types are not
                                // caught here.
                                if (webEx.Response != null)
                                {
                                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                                    {
                                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                                        {
                                            string error = reader.ReadToEnd();
                                            MessageBox.Show("code_1" + Environment.NewLine + error);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When the add row becomes active, its defaults are filled in through the binding source
        /// before the user types.
        /// </summary>
        private void grid_notes_BeforeRowActivate(object sender, RowEventArgs e)
        {
            if (e.Row.IsAddRow || e.Row.IsTemplateAddRow || e.Row.IsUnmodifiedTemplateAddRow)
                add_empty_note_row();
        }

        private void grid_notes_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+N opens the note dialog only while the long-text cell is active, and the key
            // press is suppressed in every case.
            if (e.Control && e.KeyCode == Keys.N)
            {
                e.SuppressKeyPress = true;

                if (grid_notes.ActiveCell != null)
                {
                    if (grid_notes.ActiveCell.Column.Key == "longtext")
                    {
                        note_dialog_popup();
                    }
                }
            }
            else if (e.KeyCode == Keys.Delete && (grid_notes.ActiveRow != null && grid_notes.ActiveRow.Index != -1))
            {
                e.Handled = true;
            }
        }

        private void grid_notes_AfterRowActivate(object sender, EventArgs e)
        {
            UltraGridRow grid_row = grid_notes.ActiveRow;
            // The full-text box shows the title and the long text joined by a line break.
            tbx_full_text.Value = grid_row.Cells["text"].Value + Environment.NewLine + grid_row.Cells["longtext"].Value;
        }

        /// <summary>
        /// Fills the binding source's current row with the company, module and form tags, empty
        /// text fields, creation and change stamps, and the links to the voucher number and
        /// work-order header. Nothing happens when there is no current row, and errors are logged
        /// rather than shown.
        /// </summary>
        private void add_empty_note_row()
        {
            try
            {
                if (_bsnotes.Current != null)
                {
                    int wo_head_id = CurrentWo_TmpHeader.Id;
                    DataRow dr = ((DataRowView)_bsnotes.Current).Row;

                    dr["Company"] = GlobalVar.ActiveId;
                    dr["modul"] = "Arbejdsordre";
                    dr["form"] = "Arbejdsordre";
                    dr["text"] = "";
                    dr["shortcut"] = "";
                    dr["relation"] = tbBilagsNr.Value;
                    dr["category"] = 0;
                    dr["longtext"] = "";
                    dr["c_date"] = DateTime.Now;
                    dr["c_by"] = GlobalVar._CurrentUserId;
                    dr["m_date"] = DateTime.Now;
                    dr["m_by"] = GlobalVar._CurrentUserId;
                    dr["wo_head_id"] = wo_head_id;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs add_empty_row (#FULL)", ex,
                    Environment.NewLine + "_bsnotes.Current: " + _bsnotes.Current + Environment.NewLine);
            }
        }
        #endregion



    }
}
