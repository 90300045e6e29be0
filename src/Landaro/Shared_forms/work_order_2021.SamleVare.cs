/*
 * Partial class of the work-order form that expands an assembled product into one work-order line
 * per component, then manages the notes grid. GetSamleVare reads the component list. It builds an
 * OPGLIN_TMP for each component with quantity, VAT, excise tax, price, margin and finance
 * accounts. It adds the line to CurrentWo_TmpHeader, saves, creates inventory transactions and
 * finally reloads the work order. The GetFinanskonto helpers look up single fields in dt_finans by
 * account number. The notes handlers keep the _bsnotes/_dsnotes TextArchiv rows filled and saved,
 * and can post a saved note to Apacta as a wall post.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.BusinessLogic;
using Landaro.ThirdParty.Apacta;
using LicensLib;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinScrollBar;
using SplashScreen;
using Z.BulkOperations;

namespace Landaro.Shared_forms {
    public partial class work_order_2021 : Form {
        /// <summary>
        /// Adds one line per component of hovedvarenr to the current work order. Component
        /// quantities are multiplied by the quantity of the line that was current on entry.
        /// _bundrabatPct_current, _account and _account_name are not read in this body. The
        /// calculated pricing method zeroes price, VAT and excise on every component line. Any
        /// exception stops the remaining components, closes the wait form and is logged by email
        /// instead of being rethrown.
        /// </summary>
        private void GetSamleVare(string hovedvarenr, OPGLIN_TMP ControlRow, assemble_product_salesprice_method _assemble_product_salesprice_method,
            decimal _bundrabatPct_current, string _account, string _account_name) {
            decimal Discountprosent = 0.00M;
            decimal priceA = 0.00M;
            decimal StdKost = 0.00M;
            decimal StdKostDiscount = 0.00M;
            try {

                DataTable _dt = new DataTable();
                // Each returned row is one component with at least a VareNr and an Antal column;
                // both are read per row below.
                _dt = DBSamleVareFunc.GetSamleVareOnVareNr(hovedvarenr);

                // With no component rows, no wait form is shown and nothing is added.
                if (_dt.Rows.Count > 0) {
                    _runWaitForm = new global::SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();

                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..");
                    short counter = 0;
                    // New line numbers continue after the last grid row's LinieNr, e.g. last
                    // LinieNr 7 gives 8, 9, … for the components. An unparsable LinieNr leaves
                    // NoInt at 0, so numbering starts at 1. An empty grid starts at 0.
                    if (grid_lines.Rows.Count > 0) {
                        short NoInt = 0;
                        Int16.TryParse(grid_lines.Rows[grid_lines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out NoInt);
                        counter = Convert.ToInt16(NoInt + 1);
                    } else {
                        counter = 0;
                    }

                    priceA = 0.00M;
                    // Read once before the loop because CurrentWo_TmpLine is replaced by each new
                    // component line further down. Every component is therefore scaled by the
                    // original line's Antal, e.g. component Antal 2 with line Antal 3 gives 6. An
                    // unparsable value gives 0.
                    decimal.TryParse(Convert.ToString(CurrentWo_TmpLine.Antal), out priceA);

                    // One connection serves both the per-component product and account lookups and
                    // the inventory transaction call, and is disposed after the final reload.
                    using (db_conn _db_conn = new db_conn(Name)) {
                        foreach (DataRow r in _dt.Rows) {

                            DataTable _products = new DataTable();
                            // Rows[0] is read below without a count check, so a component whose
                            // product is not found raises an exception that ends the whole loop in
                            // the outer catch.
                            _products = db_products_func.get_product_by_product_no((string)r["VareNr"], true, _db_conn.da);

                            _runWaitForm.settext1("Tilføjer undervare " + r["VareNr"] + " til " + hovedvarenr);

                            DataTable _FinansKonti = new DataTable();
                            int _varegruppe = 0;
                            bool b1 = int.TryParse(_products.Rows[0]["Gruppe"].ToString(), out _varegruppe);
                            int _faktKundegruppe = 0;
                            bool b2 = int.TryParse(Convert.ToString(CurrentWo_TmpHeader.FakKundeGruppe), out _faktKundegruppe);
                            // Sales accounts are looked up only when both the product group and
                            // the invoice customer group parse as integers. Otherwise _FinansKonti
                            // stays empty and the fallback below applies.
                            if (b1 && b2)
                                _FinansKonti = db_accounting_func.get_sales_accounting(_varegruppe, _faktKundegruppe, _db_conn.da);

                            new_wo_tmp_line = new OPGLIN_TMP();

                            new_wo_tmp_line.Company = GlobalVar.ActiveId;
                            new_wo_tmp_line.BilagsType = bilagstype;
                            new_wo_tmp_line.BilagsNr = BilagsNr;
                            new_wo_tmp_line.LinieNr = counter;
                            counter++;
                            new_wo_tmp_line.LinieType = 1;
                            new_wo_tmp_line.VareNr = (string)_products.Rows[0]["VareNr"];

                            new_wo_tmp_line.Betegnelse = (string)_products.Rows[0]["Navn"];
                            new_wo_tmp_line.Antal = (decimal)r["Antal"] * priceA;

                            new_wo_tmp_line.Enhed = (string)_products.Rows[0]["Enhedsalg"];

                            new_wo_tmp_line.RabatPct = 0;
                            new_wo_tmp_line.Ialt = 0;
                            new_wo_tmp_line.IaltRV = 0;

                            new_wo_tmp_line.VareMomsKode = (int)_products.Rows[0]["Salgsmomskode"];
                            new_wo_tmp_line.VareGruppe = (int)_products.Rows[0]["Gruppe"];
                            new_wo_tmp_line.VareKøbsPris = _products.Rows[0]["StdKost"] != DBNull.Value ? (decimal)_products.Rows[0]["StdKost"] : 0;
                            new_wo_tmp_line.list_price = _products.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal)_products.Rows[0]["StdKostDiscount"] : 0;

                            decimal _p1 = 0;
                            _p1 = _products.Rows[0]["StdKost"] != DBNull.Value ? (decimal)_products.Rows[0]["StdKost"] : 0;
                            decimal _p2 = 0;
                            _p2 = _products.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal)_products.Rows[0]["StdKostDiscount"] : 0;

                            try {
                                // Each of the three accounts falls back to fejlkonto on its own
                                // when its column is empty. All three fall back when no account
                                // row exists or reading the row throws.
                                if (_FinansKonti.Rows.Count > 0) {
                                    new_wo_tmp_line.VareSalgsFinansNr = Convert.ToString(_FinansKonti.Rows[0]["VareSalgFinansNr"]);
                                    new_wo_tmp_line.VareForbrugFinansNr = Convert.ToString(_FinansKonti.Rows[0]["VareForbrugFinansNr"]);
                                    new_wo_tmp_line.LagerFinansNr = Convert.ToString(_FinansKonti.Rows[0]["LagerFinansNr"]);
                                    if (Convert.ToString(_FinansKonti.Rows[0]["VareSalgFinansNr"]) == "")
                                        new_wo_tmp_line.VareSalgsFinansNr = fejlkonto;
                                    if (Convert.ToString(_FinansKonti.Rows[0]["VareForbrugFinansNr"]) == "")
                                        new_wo_tmp_line.VareForbrugFinansNr = fejlkonto;
                                    if (Convert.ToString(_FinansKonti.Rows[0]["LagerFinansNr"]) == "")
                                        new_wo_tmp_line.LagerFinansNr = fejlkonto;
                                } else {
                                    new_wo_tmp_line.VareSalgsFinansNr = fejlkonto;
                                    new_wo_tmp_line.VareForbrugFinansNr = fejlkonto;
                                    new_wo_tmp_line.LagerFinansNr = fejlkonto;
                                }
                            } catch {
                                new_wo_tmp_line.VareSalgsFinansNr = fejlkonto;
                                new_wo_tmp_line.VareForbrugFinansNr = fejlkonto;
                                new_wo_tmp_line.LagerFinansNr = fejlkonto;
                            }

                            new_wo_tmp_line.LeveringsDato = DateTime.Now.Date;
                            new_wo_tmp_line.VægtPrEnhed = 0.00M;
                            new_wo_tmp_line.LagerKode = (int)_products.Rows[0]["Lagerkode"];
                            int defvalue_loc = -1;
                            // TryParse sets 0 on failure, so an unparsable, zero or negative
                            // Lokation all fall back to inventory_settings.default_location.
                            int.TryParse(_products.Rows[0]["Lokation"].ToString(), out defvalue_loc);
                            if (!(defvalue_loc > 0)) defvalue_loc = inventory_settings.default_location;
                            new_wo_tmp_line.Lokation = defvalue_loc.ToString();
                            new_wo_tmp_line.TransaktionsArt = "F";
                            new_wo_tmp_line.TransportMåde = (string)_products.Rows[0]["Transportmaade"];
                            new_wo_tmp_line.Lager = "";
                            new_wo_tmp_line.BatchNr = "0";
                            new_wo_tmp_line.SnBnKode = 0;
                            new_wo_tmp_line.IntrastatLøbeNr = 0.00M;
                            // Header VAT percentage is the default. The branches below override it
                            // per Salgsmomskode, and other codes keep this value with Moms and
                            // MomsRV not set here.
                            new_wo_tmp_line.MomsPct = CurrentWo_TmpHeader.MomsPct.Value;

                            // With the calculated method no VAT amounts are put on component
                            // lines. Codes 0 and 1 keep the header percentage, and code 2 sets the
                            // percentage to zero as well.
                            if (_assemble_product_salesprice_method == assemble_product_salesprice_method.calculated) {
                                new_wo_tmp_line.MomsPct = 0.00M;
                                new_wo_tmp_line.Moms = 0.00M;
                                new_wo_tmp_line.MomsRV = 0.00M;

                                if ((int)_products.Rows[0]["Salgsmomskode"] == 0) {
                                    new_wo_tmp_line.MomsPct = CurrentWo_TmpHeader.MomsPct.Value;
                                } else if ((int)_products.Rows[0]["Salgsmomskode"] == 1) {
                                    new_wo_tmp_line.MomsPct = CurrentWo_TmpHeader.MomsPct.Value;
                                } else if ((int)_products.Rows[0]["Salgsmomskode"] == 2) {
                                    new_wo_tmp_line.MomsPct = 0.00M;
                                    new_wo_tmp_line.Moms = 0.00M;
                                    new_wo_tmp_line.MomsRV = 0.00M;
                                }
                            } else {
                                if ((int)_products.Rows[0]["Salgsmomskode"] == 0) {
                                    new_wo_tmp_line.MomsPct = CurrentWo_TmpHeader.MomsPct.Value;
                                    // Salgsmomskode 0 adds VAT on top of the net price, using the
                                    // component's Antal times the line quantity. Example: 100
                                    // × 2 × 25 / 100 = 50.
                                    decimal MomsRV = ((decimal)_products.Rows[0]["StdSalg"] * ((decimal)r["Antal"] * priceA) * ControlRow.MomsPct / 100);
                                    // Moms is MomsRV divided by CustomerCurrencyRate/100, e.g. a
                                    // rate of 750 turns 75.00 into 10.00. The same conversion is
                                    // used for every Pris and Ialt below.
                                    decimal Moms = System.Math.Round((MomsRV / (CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                                    new_wo_tmp_line.MomsRV = System.Math.Round(MomsRV, 2, MidpointRounding.AwayFromZero);
                                    new_wo_tmp_line.Moms = System.Math.Round(Moms, 2, MidpointRounding.AwayFromZero);
                                } else if ((int)_products.Rows[0]["Salgsmomskode"] == 1) {
                                    new_wo_tmp_line.MomsPct = CurrentWo_TmpHeader.MomsPct.Value;
                                    // Code 1 treats StdSalg as including VAT and extracts the VAT
                                    // part as gross minus gross/(1+pct/100). For example, 125 × 1
                                    // at 25 % gives 125 − 100 = 25.
                                    decimal MomsRV = ((decimal)_products.Rows[0]["StdSalg"] * ((decimal)r["Antal"] * priceA)) - ((decimal)_products.Rows[0]["StdSalg"] * ((decimal)r["Antal"] * priceA)) / (1 + CurrentWo_TmpHeader.MomsPct.Value / 100); ;
                                    decimal Moms = System.Math.Round((MomsRV / (CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                                    new_wo_tmp_line.MomsRV = System.Math.Round(MomsRV, 2, MidpointRounding.AwayFromZero);
                                    new_wo_tmp_line.Moms = System.Math.Round(Moms, 2, MidpointRounding.AwayFromZero);
                                } else if ((int)_products.Rows[0]["Salgsmomskode"] == 2) {
                                    new_wo_tmp_line.MomsPct = 0.00M;
                                    new_wo_tmp_line.Moms = 0.00M;
                                    new_wo_tmp_line.MomsRV = 0.00M;
                                }
                            }

                            decimal excise_tax_RV = 0.00M;
                            // An empty or non-numeric excise_tax value parses to 0.
                            decimal.TryParse(_products.Rows[0]["excise_tax"].ToString(), out excise_tax_RV);
                            decimal AfgiftPrEnhed = 0.00M;
                            decimal AfgiftPrLine = 0.00M;
                            decimal AfgiftPrLineRV = 0.00M;

                            // Per-unit and per-line excise amounts are only calculated when the
                            // customer's currency differs from the active standard currency.
                            // Otherwise they stay 0 while AfgiftPrEnhedRV still receives the
                            // product's excise value.
                            if (CustomerCurrency != GlobalVar.ActiveStdValuta) {
                                decimal _Antal = 0.00M;
                                decimal _Antal_line = (decimal)r["Antal"] * priceA;
                                decimal.TryParse(_Antal_line.ToString(), out _Antal);
                                GlobalFunctionsFunc.CalcTotalLine_excise_tax(_Antal, excise_tax_RV, CustomerCurrencyRate, CustomerCurrency, ref AfgiftPrEnhed, ref AfgiftPrLine, ref AfgiftPrLineRV);
                            }

                            // The calculated method clears every excise amount, including the
                            // per-unit value read from the product.
                            if (_assemble_product_salesprice_method == assemble_product_salesprice_method.calculated) {
                                excise_tax_RV = 0.00M;
                                AfgiftPrEnhed = 0.00M;
                                AfgiftPrLine = 0.00M;
                                AfgiftPrLineRV = 0.00M;
                            }

                            new_wo_tmp_line.AfgiftPrEnhed = AfgiftPrEnhed;
                            new_wo_tmp_line.AfgiftPrEnhedRV = excise_tax_RV;
                            new_wo_tmp_line.AfgiftPrLine = AfgiftPrLine;
                            new_wo_tmp_line.AfgiftPrLineRV = AfgiftPrLineRV;

                            new_wo_tmp_line.EkspNr = "";
                            new_wo_tmp_line.StrTab = 0;
                            new_wo_tmp_line.StrKod = 0;
                            new_wo_tmp_line.Varetype = 10;
                            new_wo_tmp_line.HovedVareNr = hovedvarenr;
                            new_wo_tmp_line.OrdreAntal = 0;
                            new_wo_tmp_line.LevAntal = 0;
                            new_wo_tmp_line.RestAntal = 0;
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

                            // With the header's line-profit option, the price is built from a base
                            // price plus a margin. Otherwise StdSalg is used and the margin is
                            // derived from it.
                            if (CurrentWo_TmpHeader.UseCalcLineProfit.Value) {
                                if (_assemble_product_salesprice_method == assemble_product_salesprice_method.calculated) {
                                    new_wo_tmp_line.Pris = 0.00M;
                                    new_wo_tmp_line.PrisRV = 0.00M;
                                } else {
                                    decimal _CalcLineProfitPrice = 0.00M;
                                    // The base is StdKost for "cost_price" and StdKostDiscount for
                                    // "list_price". Any other setting leaves it 0, which selects
                                    // the StdSalg fallback below.
                                    if (CurrentWo_TmpHeader.CalcLineProfitPriceType == "cost_price") {
                                        _CalcLineProfitPrice = _p1;
                                    } else if (CurrentWo_TmpHeader.CalcLineProfitPriceType == "list_price") {
                                        _CalcLineProfitPrice = _p2;
                                    }
                                    int _VareType = 0;
                                    int.TryParse(Convert.ToString(_products.Rows[0]["VareType"]), out _VareType);
                                    // The margin comes from the header setting for product types
                                    // 0, 1, 4 and 5 when that type's option is on. Other types or
                                    // disabled options keep the line's current avance.
                                    switch (_VareType) {
                                        case 0:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value)
                                                new_wo_tmp_line.avance = CurrentWo_TmpHeader.CalcLineProfitProduct.Value;
                                            break;
                                        case 1:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitServices.Value)
                                                new_wo_tmp_line.avance = CurrentWo_TmpHeader.CalcLineProfitServices.Value;
                                            break;
                                        case 4:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value)
                                                new_wo_tmp_line.avance = CurrentWo_TmpHeader.CalcLineProfitCollection.Value;
                                            break;
                                        case 5:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value)
                                                new_wo_tmp_line.avance = CurrentWo_TmpHeader.CalcLineProfitBOM.Value;
                                            break;
                                    }
                                    if (_CalcLineProfitPrice != 0) {
                                        // Example: base 80 with avance 25 gives PrisRV 80 × 1.25 =
                                        // 100.00, rounded to two decimals away from zero.
                                        decimal _priceRv = System.Math.Round(_CalcLineProfitPrice * (1 + new_wo_tmp_line.avance / 100), 2, MidpointRounding.AwayFromZero);
                                        new_wo_tmp_line.PrisRV = _priceRv;
                                        new_wo_tmp_line.Pris = System.Math.Round((_priceRv / (CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                                    } else {
                                        // Without a base price, StdSalg is used unchanged and the
                                        // margin is reset to 0.
                                        decimal _price = 0.00M;
                                        decimal.TryParse(Convert.ToString(_products.Rows[0]["StdSalg"]), out _price);
                                        new_wo_tmp_line.PrisRV = _price;
                                        new_wo_tmp_line.Pris = System.Math.Round((_price / (CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                                        new_wo_tmp_line.avance = 0.00M;
                                    }
                                    decimal _Pris = new_wo_tmp_line.PrisRV;
                                    decimal _Antal = (decimal)r["Antal"] * priceA;
                                    decimal Row_RabatPct = 0.00M;
                                    // The row discount is fixed at 0 here, so IaltRV is just
                                    // quantity × PrisRV, e.g. 6 × 100 = 600.
                                    decimal _Rabat = (_Antal * _Pris * Row_RabatPct) / 100;
                                    decimal IaltRV = (_Antal * _Pris) - _Rabat;
                                    new_wo_tmp_line.IaltRV = IaltRV;
                                    new_wo_tmp_line.Ialt = System.Math.Round((IaltRV / (CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                                }
                            } else {
                                // Without line-profit pricing, StdSalg is the unit price unless
                                // the calculated method zeroes it.
                                if (_assemble_product_salesprice_method == assemble_product_salesprice_method.calculated) {
                                    new_wo_tmp_line.PrisRV = 0.00M;
                                    new_wo_tmp_line.Pris = 0.00M;
                                } else {
                                    decimal _Price = 0.00M;
                                    decimal.TryParse(Convert.ToString(_products.Rows[0]["StdSalg"]), out _Price);
                                    new_wo_tmp_line.PrisRV = _Price;
                                    new_wo_tmp_line.Pris = System.Math.Round((_Price / (CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                                }

                                decimal _Pris_IaltRV = 0.00M;
                                if (_assemble_product_salesprice_method == assemble_product_salesprice_method.calculated) {
                                    _Pris_IaltRV = 0.00M;
                                } else {
                                    _Pris_IaltRV = (decimal)_products.Rows[0]["StdSalg"];
                                }

                                decimal _Antal_IaltRV = (decimal)r["Antal"] * priceA;
                                decimal Row_RabatPct_IaltRV = 0.00M;
                                decimal _Rabat_IaltRV = (_Antal_IaltRV * _Pris_IaltRV * Row_RabatPct_IaltRV) / 100;
                                // Line total uses the component quantity scaled by the original
                                // line's Antal, with no discount.
                                decimal IaltRV_IaltRV = (_Antal_IaltRV * _Pris_IaltRV) - _Rabat_IaltRV;
                                new_wo_tmp_line.IaltRV = IaltRV_IaltRV;
                                new_wo_tmp_line.Ialt = System.Math.Round((IaltRV_IaltRV / (CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                                // The margin is derived backwards from the sales price, e.g.
                                // StdSalg 125 over cost 100 gives (125/100 − 1) × 100 = 25. A zero
                                // base leaves avance unchanged, and a zero sales price sets it to
                                // 0.
                                if (_Pris_IaltRV > 0.00M) {
                                    decimal _gp_calc_value = 0.00M;
                                    if (sales_settings.cal_avance_from == "cost_price") _gp_calc_value = _p1;
                                    else if (sales_settings.cal_avance_from == "list_price") _gp_calc_value = _p2;

                                    if (_gp_calc_value != 0.00M) {
                                        decimal unitprice = (_Pris_IaltRV / _gp_calc_value - 1) * 100;
                                        new_wo_tmp_line.avance = System.Math.Round(unitprice, 5, MidpointRounding.AwayFromZero);
                                    }
                                } else {
                                    new_wo_tmp_line.avance = 0.00M;
                                }
                            } //if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)

                            new_wo_tmp_line.wo_head_id = CurrentWo_TmpHeader.Id;
                            // The new line becomes CurrentWo_TmpLine and is saved through the
                            // work-order context before inventory transactions are built from it.
                            CurrentWo_TmpLine = new_wo_tmp_line;
                            CurrentWo_TmpHeader.WoLineTmp.Add(new_wo_tmp_line);
                            SaveWorkOrderContext();

                            long identification_id = 0;

                            bool _update_production_status = true;
                            int _LinieTypeAsInt = 0;
                            // LinieType was set to 1 above. Only the FakturaLineTypes.product case
                            // creates inventory transactions, and any other value leaves
                            // identification_id at 0.
                            int.TryParse(Convert.ToString((object)CurrentWo_TmpLine.LinieType), out _LinieTypeAsInt);
                            FakturaLineTypes LinieType = 0; LinieType = (FakturaLineTypes)_LinieTypeAsInt;
                            switch (LinieType) {
                                case FakturaLineTypes.product:
                                    int _order_status = 0;
                                    int.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgStatus), out _order_status);

                                    // Builds inventory transactions for the line under the work
                                    // order's current status and returns the resulting id through
                                    // identification_id. The boolean result is not acted on.
                                    if (InventoryFunctions.inven_transactions_from_order_lines_list(
                                        CurrentWo_TmpLine
                                        , dt_inven_transact
                                        , this_order_processing, null
                                        , _order_status
                                        , ref identification_id
                                        , org_wo_line_product
                                        , org_wo_line_location
                                        , _db_conn.da
                                        , _db_conn.cn
                                        )) { }

                                    break;
                            } //switch (LinieType)

                            CurrentWo_TmpLine.identification_id = identification_id;
                            // identification_id and the add action are assigned after the per-line
                            // save. The SaveWorkOrderContext call after the loop is the save that
                            // follows these assignments.
                            CurrentWo_TmpLine.line_action = (int)line_export_action.add;
                        }

                        SaveWorkOrderContext();
                        // Reloads the work order by id once all components have been added.
                        get_current_wo(CurrentWo_TmpHeader.Id, true);
                    }
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                }
            } catch (Exception ex) {
                // The wait form is only created when components exist, so it is checked for null
                // and disposal before closing.
                if (_runWaitForm != null && !_runWaitForm.IsDisposed) {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                string error_detial = "";
                // The timestamp has slashes and spaces turned into underscores and colons removed
                // before it is passed to the error log.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs this.GetSamleVare (#FULL)", ex, get_error_detail(error_detial));
            }
        }

        /// <summary>
        /// Returns the Beskrivelse of account _kontoNr from dt_finans, or "" when no row matches or
        /// the lookup throws. If several rows match, the last one wins.
        /// </summary>
        private string GetFinanskontoNavn(string _kontoNr) {
            string _value = "";
            try {
                // Single quotes are doubled so the account number is a valid DataTable filter
                // literal, and null is treated as "".
                DataRow[] DrNr1 = dt_finans.Select("KontoNr='" + (_kontoNr ?? "").Replace("'", "''") + "'");
                foreach (DataRow dr1 in DrNr1) {
                    _value = dr1["Beskrivelse"].ToString();
                }
            } catch {
            }
            return _value;
        }

        /// <summary>
        /// Same lookup as GetFinanskontoNavn but returns the KontoType column, with "" when not
        /// found.
        /// </summary>
        private string GetFinanskontoKontoType(string _kontoNr) {
            string _value = "";
            try {
                DataRow[] DrNr1 = dt_finans.Select("KontoNr='" + (_kontoNr ?? "").Replace("'", "''") + "'");
                foreach (DataRow dr1 in DrNr1) {
                    _value = dr1["KontoType"].ToString();
                }
            } catch {
            }
            return _value;
        }

        /// <summary>
        /// Returns the Blocked flag for the account. It is false when no row matches, and an
        /// exception during the lookup leaves the value already set.
        /// </summary>
        private bool GetFinanskontoBlocked(string _kontoNr) {
            bool _value = false;
            try {
                DataRow[] DrNr1 = dt_finans.Select("KontoNr='" + (_kontoNr ?? "").Replace("'", "''") + "'");
                foreach (DataRow dr1 in DrNr1) {
                    _value = (bool)dr1["Blocked"];
                }
            } catch { }
            return _value;
        }

        /// <summary>
        /// Hides every column and makes it editable with the default filter. It then shows only
        /// date, title and text, in that order.
        /// </summary>
        private void grid_notes_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
            int counter = 0;
            UltraGridBand band = grid_notes.DisplayLayout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++) {
                band.Columns[i].Hidden = true;
                GridFilter.set_default(band.Columns[i]);
                band.Columns[i].CellActivation = Activation.AllowEdit;
            }

            // counter starts at 0 and is incremented before each visible column, giving visible
            // positions 1, 2 and 3.
            counter++;
            band.Columns["c_date"].Header.Caption = "Dato";
            band.Columns["c_date"].Width = 100;
            band.Columns["c_date"].Header.VisiblePosition = counter;
            band.Columns["c_date"].Hidden = false;
            band.Columns["c_date"].CellAppearance.TextHAlign = HAlign.Left;

            counter++;
            band.Columns["text"].Header.Caption = "Title";
            band.Columns["text"].Width = 200;
            band.Columns["text"].Header.VisiblePosition = counter;
            band.Columns["text"].Hidden = false;
            band.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;

            counter++;
            band.Columns["longtext"].Header.Caption = "Tekst";
            band.Columns["longtext"].Width = 350;
            band.Columns["longtext"].Header.VisiblePosition = counter;
            band.Columns["longtext"].Hidden = false;
            band.Columns["longtext"].CellAppearance.TextHAlign = HAlign.Left;

            // Shared grid override settings are applied after the column setup.
            ultragrid.set_grid_override_settings(grid_notes);
        }

        /// <summary>
        /// Saves the TextArchiv notes after any row edit. When mobile sync is checked and the
        /// provider is Apacta, it also posts the current note as a wall post.
        /// </summary>
        private void grid_notes_AfterRowUpdate(object sender, RowEventArgs e) {
            UltraGridRow row = e.Row;
            // Saves TextArchiv through the notes binding source and dataset, keyed on the id
            // column.
            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsnotes, _dsnotes, "TextArchiv", 1, true, "id");

            if (checkbox_sync_to_mobil.Checked) {
                if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider)) {
                    // The provider name is compared case-insensitively.
                    if (company_settings.mobil_app_provider.ToLower() == "apacta") {

                        DataRow currentRow = ((DataRowView)_bsnotes.Current).Row;

                        if (currentRow != null) {
                            // The binding source's current row is mapped to its index in the
                            // TextArchiv table so its id, mobil_id and longtext can be read and
                            // written.
                            int current_tbl_obj_row = _dsnotes.Tables["TextArchiv"].Rows.IndexOf(currentRow);

                            string apacta_wo_id = "";
                            if (currentRow != null) apacta_wo_id = CurrentWo_TmpHeader.mobil_id;

                            int db_id = 0;
                            int.TryParse(_dsnotes.Tables["TextArchiv"].Rows[current_tbl_obj_row]["id"].ToString(), out db_id);

                            string apacta_id = _dsnotes.Tables["TextArchiv"].Rows[current_tbl_obj_row]["mobil_id"].ToString();
                            string data_str = _dsnotes.Tables["TextArchiv"].Rows[current_tbl_obj_row]["longtext"].ToString();

                            // The wall post is built from the work order's mobile id and the
                            // note's long text.
                            var json_str = ThirdParty.Apacta.toolbox.build_wall_post_json_str(apacta_wo_id, data_str);

                            try {
                                if (!string.IsNullOrEmpty(data_str)) {

                                    using (db_conn _db_conn = new db_conn(Name)) {
                                        // add_Wall_Post hands back the Apacta id through
                                        // apacta_id, which is stored in the row's mobil_id.
                                        // AcceptChanges then marks the dataset unchanged, so this
                                        // value is not treated as a pending edit.
                                        runs.add_Wall_Post(db_id, json_str, apacta_wo_id
                                            , ref apacta_id, _db_conn.da, _db_conn.cn);
                                        _dsnotes.Tables["TextArchiv"].Rows[current_tbl_obj_row]["mobil_id"] = apacta_id;
                                        _dsnotes.AcceptChanges();
                                    }
                                } else {
                                    // A note with empty long text is not posted, and the user is
                                    // told the message is missing.
                                    MessageBox.Show("Besked mangler for at den kan blive opdateret til Apacta" + Environment.NewLine);
                                }
                            } catch (WebException wex) {
                                // For HTTP errors the response body is shown. Without a response
                                // only the exception message is shown. Other exception types are
                                // not caught here.
                                if (wex.Response != null) {
                                    using (var errorResponse = (HttpWebResponse)wex.Response) {
                                        using (var reader = new System.IO.StreamReader(errorResponse.GetResponseStream())) {
                                            string error = reader.ReadToEnd();
                                            MessageBox.Show("code_1" + Environment.NewLine + error);
                                        }
                                    }
                                } else {
                                    MessageBox.Show("code_1" + Environment.NewLine + wex.Message);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void grid_notes_BeforeRowActivate(object sender, RowEventArgs e) {
            // The condition reduces to: the row is an add row or a template add row, or an
            // unmodified template add row. Only then are the note's default values filled in.
            if (!(!e.Row.IsAddRow && !e.Row.IsTemplateAddRow) || e.Row.IsUnmodifiedTemplateAddRow)
                add_empty_note_row();
        }

        private void grid_notes_KeyDown(object sender, KeyEventArgs e) {
            // Ctrl+N is swallowed and opens the note dialog only when the active cell is in the
            // longtext column.
            if (e.Control && e.KeyCode == Keys.N) {
                e.SuppressKeyPress = true;
                if (grid_notes.ActiveCell != null) {
                    if (grid_notes.ActiveCell.Column.Key == "longtext") {
                        note_dialog_popup();
                    }
                }
            } else if (e.KeyCode == Keys.Delete) {
                // Delete is marked handled whenever grid_notes has an active row with an index
                // other than -1.
                if (grid_notes.ActiveRow != null) {
                    if (grid_notes.ActiveRow.Index != -1) {
                        e.Handled = true;
                    }
                }
            }
        }

        private void grid_notes_AfterRowActivate(object sender, EventArgs e) {
            UltraGridRow row = grid_notes.ActiveRow;
            // Shows the note's title and long text, separated by a new line, in the full-text box.
            tbx_full_text.Value = row.Cells["text"].Value + Environment.NewLine + row.Cells["longtext"].Value;
        }

        /// <summary>
        /// Fills default values into the binding source's current note row and links it to the
        /// current work order. Nothing happens when there is no current row.
        /// </summary>
        private void add_empty_note_row() {
            try {
                if (_bsnotes.Current != null) {
                    int _wo_id = CurrentWo_TmpHeader.Id;

                    DataRow rowCurLine = ((DataRowView)_bsnotes.Current).Row;
                    rowCurLine["Company"] = GlobalVar.ActiveId;
                    rowCurLine["modul"] = "Arbejdsordre";
                    rowCurLine["form"] = "Arbejdsordre";
                    rowCurLine["text"] = "";
                    rowCurLine["shortcut"] = "";
                    // The note is related to the work order through the voucher number box and
                    // through wo_head_id.
                    rowCurLine["relation"] = tbBilagsNr.Value;
                    rowCurLine["category"] = 0;
                    rowCurLine["longtext"] = "";
                    rowCurLine["c_date"] = DateTime.Now;
                    rowCurLine["c_by"] = GlobalVar._CurrentUserId;
                    rowCurLine["m_date"] = DateTime.Now;
                    rowCurLine["m_by"] = GlobalVar._CurrentUserId;
                    rowCurLine["wo_head_id"] = _wo_id;
                }
            } catch (Exception ex) {
                // Errors are logged by email together with the current binding source item.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs add_empty_row (#FULL)", ex, Environment.NewLine + "_bsnotes.Current: " + _bsnotes.Current + Environment.NewLine);
            }
        }
    }
}
