/*
 * Fills a work-order line row from the first row of a product lookup table and then prices it. It
 * copies the descriptive and cost fields, picks a preset margin from the current header, and
 * resolves the finance accounts from the product and debtor groups, using fejlkonto when that
 * lookup fails. It then fetches the sales price, excise and, when licensed, customer margin and
 * price-book discount. The work depends on form state: the _change_vare flag, CurrentWo_TmpHeader,
 * list_debtors, the active row of grid_list and several text boxes. BeregnLinje may run once in
 * the descriptive block and always runs once at the end to recalculate the line from whatever
 * margin or price was settled.
 */
using Landaro.Parameters;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.ThirdParty;
using System.Linq;
using SplashScreen;
using System.Dynamic;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        private void FillDataRowLine(DataRow _newRow, DataTable _product)
        {
            // An empty product table leaves the row and the form untouched; every later read uses
            // only the first product row.
            if (_product.Rows.Count > 0)
            {
                // The connection is disposed when the block ends, and its data adapter and
                // connection are passed to the price, account, margin and discount lookups below.
                using (db_conn dbconn = new db_conn(this.Name))
                {

                    String vareNr = _product.Rows[0]["VareNr"].ToString();
                    String vareTxt = _product.Rows[0]["Navn"].ToString();
                    Boolean visPopup;
                    // A missing or unparseable VisPopupBem value parses to false, so the popup is
                    // shown only for an explicit true.
                    Boolean.TryParse(System.Convert.ToString(_product.Rows[0]["VisPopupBem"]), out visPopup);
                    String popBem = System.Convert.ToString(_product.Rows[0]["PopupBem"]);
                    if (visPopup)
                        ShowLineRemarkPopup(vareNr, vareTxt, popBem);

                    Int16 VareArt = -1;
                    // TryParse writes 0 on failure, so an unparseable VareType becomes 0 rather
                    // than keeping -1; the -1 case in the later switch is reached only when the
                    // column really holds -1.
                    short.TryParse(_product.Rows[0]["VareType"].ToString(), out VareArt);
                    Decimal ExciseTax = new Decimal(0.00);
                    Decimal.TryParse(_product.Rows[0]["excise_tax"].ToString(), out ExciseTax);

                    try
                    {
                        // Descriptive fields are filled only on a fresh line (empty Betegnelse) or
                        // when the product is being changed, so editing an existing line keeps its
                        // text, unit and location.
                        if (_newRow["Betegnelse"].ToString() == "" || _change_vare)
                        {
                            int location_int = -1;
                            int.TryParse(_product.Rows[0]["Lokation"].ToString(), out location_int);
                            // A failed parse gives 0, so both a missing and a non-positive
                            // location fall back to the default location from inventory_settings.
                            if (!(location_int > 0))
                                location_int = inventory_settings.default_location;

                            _newRow["InColli"] = 0;
                            _newRow["VareType"] = VareArt;
                            _newRow["Lokation"] = location_int.ToString();
                            _newRow["Betegnelse"] = _product.Rows[0]["Navn"].ToString();
                            _newRow["Enhed"] = _product.Rows[0]["Enhedsalg"].ToString();

                            // The cast expects StdKost to hold a decimal; a null column becomes 0
                            // cost.
                            Decimal kost = (_product.Rows[0]["StdKost"] != DBNull.Value) ? (Decimal)_product.Rows[0]["StdKost"] : new decimal(0.00);

                            _newRow["VareKøbsPris"] = kost;

                            Decimal discount = (_product.Rows[0]["StdKostDiscount"] != DBNull.Value) ? (Decimal)_product.Rows[0]["StdKostDiscount"] : new decimal(0.00);
                            _newRow["list_price"] = discount;

                            // When line-profit calculation is on, the product type picks which
                            // header margin applies; a type whose own switch is off, or any type
                            // other than 0, 1, 4 or 5, keeps the preset price instead.
                            if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)      // FIND AVANCE TIL
                            {
                                bool Calc = false;
                                // Example: VareArt 1 with UseCalcLineProfitServices true sets
                                // Avance to CalcLineProfitServices and recalculates from that
                                // margin; with the switch false the line is recalculated from its
                                // preset price.
                                switch (VareArt)
                                {
                                    case 0:     // VARE
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value)
                                        {
                                            _newRow["Avance"] = CurrentWo_TmpHeader.CalcLineProfitProduct.Value;
                                            Calc = true;
                                        }
                                        break;
                                    case 1:
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitServices.Value)
                                        {
                                            _newRow["Avance"] = CurrentWo_TmpHeader.CalcLineProfitServices.Value;
                                            Calc = true;
                                        }
                                        break;
                                    case 4:
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value)
                                        {
                                            _newRow["Avance"] = CurrentWo_TmpHeader.CalcLineProfitCollection.Value;
                                            Calc = true;
                                        }
                                        break;
                                    case 5:
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value)
                                        {
                                            _newRow["Avance"] = CurrentWo_TmpHeader.CalcLineProfitBOM.Value;
                                            Calc = true;
                                        }
                                        break;
                                }
                                if (Calc)
                                    BeregnLinje(cal_line_approach.Using_PresetAvance, true);
                                else
                                    BeregnLinje(cal_line_approach.Using_PresetPrice, true);
                            }
                            else
                                BeregnLinje(cal_line_approach.Using_PresetPrice, true);

                            // The cost is shown with group separators and two decimals in the
                            // current culture, e.g. 1234.5 shows as 1,234.50 under en-US.
                            tbLinjeKostPris.Text = string.Format("{0:F2}", kost.ToString("#,##0.00"));
                        }
                    }
                    catch (System.Exception)
                    {
                    }


                    // These two fields are copied for every call, outside the try blocks, so the
                    // casts need Lagerkode as an int and Transportmaade as a string.
                    _newRow["LagerKode"] = (int)_product.Rows[0]["Lagerkode"];
                    _newRow["TransportMåde"] = (string)_product.Rows[0]["Transportmaade"];

                    try   // Find finanskonti
                    {
                        DataTable dt_fin = new DataTable();
                        int gruppe;
                        // Finance accounts are looked up from the product group combined with the
                        // group of the invoice debtor in list_debtors.
                        bool boolean_gruppe = int.TryParse(_product.Rows[0]["Gruppe"].ToString(), out gruppe);
                        int deb_group;
                        // If no debtor matches FakKundeNr, FirstOrDefault returns null, the
                        // property read throws, and the catch below sets all three accounts to
                        // fejlkonto.
                        bool boolean_debgroup = int.TryParse(Convert.ToString(list_debtors.Where(deb => deb.DebitorNr == CurrentWo_TmpHeader.FakKundeNr).FirstOrDefault().Gruppe), out deb_group);

                        // When either group does not parse, dt_fin stays empty and the else branch
                        // assigns fejlkonto to all three accounts; VAT code and group are written
                        // only when both parse.
                        if ((boolean_gruppe && boolean_debgroup))
                        {
                            dt_fin = db_accounting_func.get_sales_accounting(gruppe, deb_group, dbconn.da);
                            _newRow["VareMomsKode"] = (_product.Rows[0]["Salgsmomskode"] != DBNull.Value) ? (Int32)_product.Rows[0]["Salgsmomskode"] : 0;
                            _newRow["VareGruppe"] = (_product.Rows[0]["Gruppe"] != DBNull.Value) ? (Int32)_product.Rows[0]["Gruppe"] : 0;
                        }

                        if (dt_fin.Rows.Count > 0)
                        {
                            _newRow["VareSalgsFinansNr"] = dt_fin.Rows[0]["VareSalgFinansNr"];
                            _newRow["VareForbrugFinansNr"] = dt_fin.Rows[0]["VareForbrugFinansNr"];
                            _newRow["LagerFinansNr"] = dt_fin.Rows[0]["LagerFinansNr"];

                            // Convert.ToString turns DBNull into an empty string, so a null or
                            // blank account in the lookup result falls back to fejlkonto one
                            // column at a time.
                            if (Convert.ToString(dt_fin.Rows[0]["VareSalgFinansNr"]) == "")
                            {
                                _newRow["VareSalgsFinansNr"] = fejlkonto;
                            }
                            if (Convert.ToString(dt_fin.Rows[0]["VareForbrugFinansNr"]) == "")
                            {
                                _newRow["VareForbrugFinansNr"] = fejlkonto;
                            }
                            if (Convert.ToString(dt_fin.Rows[0]["LagerFinansNr"]) == "")
                            {
                                _newRow["LagerFinansNr"] = fejlkonto;
                            }
                        }
                        else
                        {
                            _newRow["VareSalgsFinansNr"] = fejlkonto;
                            _newRow["VareForbrugFinansNr"] = fejlkonto;
                            _newRow["LagerFinansNr"] = fejlkonto;

                        }

                    }
                    catch
                    {
                        _newRow["VareSalgsFinansNr"] = fejlkonto;
                        _newRow["VareForbrugFinansNr"] = fejlkonto;
                        _newRow["LagerFinansNr"] = fejlkonto;
                    }

                    // The popup remark is stored on the line whether or not the popup was shown.
                    _newRow["remark"] = popBem;

                    // The type label follows the same codes as the margin switch: 0 Vare, 1
                    // Ydelse, 4 Samlevare, 5 Stykliste, anything else blank.
                    tbLinjeVareType.Text = "";
                    switch (VareArt)
                    {
                        case -1:
                            tbLinjeVareType.Text = "";
                            break;
                        case 0:
                            tbLinjeVareType.Text = "Vare";
                            break;
                        case 1:
                            tbLinjeVareType.Text = "Ydelse";
                            break;
                        case 4:
                            tbLinjeVareType.Text = "Samlevare";
                            break;
                        case 5:
                            tbLinjeVareType.Text = "Stykliste";
                            break;
                        default:
                            tbLinjeVareType.Text = "";
                            break;
                    }

                    // Find pris og momssats
                    Decimal TmpPris = new Decimal(0.00);
                    // An empty or null PrisRV parses to 0, which makes the block below price a new
                    // line; an existing nonzero price is kept unless the product is being changed.
                    Decimal.TryParse(_newRow["PrisRV"].ToString(), out TmpPris);
                    Decimal Avance = new Decimal(0.00);

                    if ((TmpPris == new Decimal(0.00)) || (_change_vare))
                    {
                        Int32 varemoms;
                        Int32.TryParse(_product.Rows[0]["Salgsmomskode"].ToString(), out varemoms);

                        Decimal MomsPct = new Decimal(0.00);
                        Decimal.TryParse(tbMomsPct.Text, out MomsPct);

                        Decimal TmpMomsPct = new Decimal(0.00);

                        // Only the two listed VAT codes take the percentage typed in tbMomsPct;
                        // any other code stores 0 as the line's VAT percent.
                        if (varemoms == (int)MomsArt.MomsFri)
                        {
                            TmpMomsPct = MomsPct;
                        }
                        else if (varemoms == (int)MomsArt.MomsPligtig)
                        {
                            TmpMomsPct = MomsPct;
                        }
                        else TmpMomsPct = 0;

                        _newRow["MomsPct"] = TmpMomsPct;

                        String PrisKode = cbPrisKode.Text;
                        Decimal Price = new Decimal(0.00);
                        Decimal PriceRV = new Decimal(0.00);

                        // Only a Samlevare product reads the assembly pricing method from
                        // inventory settings; every other type uses method 0, so only an assembly
                        // product can reach IncludeExploded.
                        assemble_product_salesprice_method assemble_product_salesprice_method = 0;
                        if (VareArt == (int)LagerVareTyper.Samlevare)
                        {
                            assemble_product_salesprice_method = (assemble_product_salesprice_method)Parameters.inventory_settings.assemble_product_salesprice_method;
                        }
                        else
                            assemble_product_salesprice_method = 0;

                        if (!(assemble_product_salesprice_method == assemble_product_salesprice_method.IncludeExploded))
                        {
                            // GetPriceItem returns one price and fills PriceRV through its out
                            // parameter; that return value is round-tripped through a string into
                            // Price.
                            decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(vareNr, PrisKode, CustomerCurrencyRate, CustomerCurrency, TmpMomsPct, out PriceRV, _product, dbconn.da).ToString(), out Price);
                            _newRow["PrisRV"] = PriceRV;
                            _newRow["Pris"] = Price;
                        }
                        else
                        {
                            // Under IncludeExploded both prices are written as zero instead of
                            // being fetched.
                            PriceRV = 0;
                            Price = 0;
                            _newRow["Pris"] = Price;
                            _newRow["PrisRV"] = PriceRV;
                        }

                        Decimal ExciseTaxForeign = new Decimal(0.00);
                        Decimal ExciseTaxBase = new Decimal(0.00);
                        Decimal ExciseTaxTotal = new Decimal(0.00);

                        if (!(assemble_product_salesprice_method == assemble_product_salesprice_method.IncludeExploded))
                        {
                            // Excise is converted only when the customer's currency differs from
                            // the standard currency; otherwise ExciseTaxForeign stays 0 and the
                            // per-unit excise on the line is 0.
                            if (CustomerCurrency != GlobalVar.ActiveStdValuta)
                            {
                                Decimal _qty = new Decimal(0.00);
                                Decimal.TryParse(_newRow["Antal"].ToString(), out _qty);
                                GlobalFunctionsFunc.CalcTotalLine_excise_tax(_qty, ExciseTax, CustomerCurrencyRate, CustomerCurrency, ref ExciseTaxForeign, ref ExciseTaxBase, ref ExciseTaxTotal);
                            }
                        }

                        if (assemble_product_salesprice_method != assemble_product_salesprice_method.IncludeExploded)
                        {
                            _newRow["AfgiftPrEnhed"] = ExciseTaxForeign;
                        }
                        else
                        {
                            // Under IncludeExploded the excise is zeroed alongside the prices, so
                            // an assembly line priced this way carries no excise.
                            ExciseTax = 0;
                            ExciseTaxForeign = 0;
                            _newRow["AfgiftPrEnhed"] = ExciseTaxForeign;
                        }

                        // Find dagens avance fra tabellen
                        if (assemble_product_salesprice_method != assemble_product_salesprice_method.IncludeExploded)
                        {
                            if (LicenseUtils.ModAvance)
                            {
                                decimal _qty = new Decimal(0.00);
                                decimal.TryParse(_newRow["Antal"].ToString(), out _qty);
                                // The customer number and currency are read from the active row of
                                // grid_list, so that row must exist when a margin-licensed line is
                                // filled; the result comes back through the ref Avance.
                                ItemCustAvance.GetFromAvance(_newRow["VareNr"].ToString(), grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), _qty, grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref Avance, dbconn.cn, dbconn.da);

                                Decimal CalAvance = new Decimal(0.00);
                                Decimal.TryParse(_newRow["Avance"].ToString(), out CalAvance);

                                if ((CalAvance == new Decimal(0.00)) && (Avance != new Decimal(0.00)))
                                {
                                    _newRow["Avance"] = Avance;
                                }
                                else
                                    if (CalAvance != new Decimal(0.00) && Avance != new Decimal(0.00))
                                {
                                    if (Avance != CalAvance)
                                    {
                                        _newRow["Avance"] = Avance;
                                    }
                                }

                                // In master mode the looked-up margin is echoed in a message box;
                                // other users see nothing.
                                if (GlobalVar.MasterInfo.MasterStatus)
                                {
                                    MessageBox.Show("Efter avance = Procent:" + Avance.ToString());
                                }
                            }

                            if (LicenseUtils.ModPriceBook)
                            {
                                Decimal PriceBookPrice = new Decimal(0.00);

                                Decimal CalRabat = new Decimal(0.00);
                                Decimal Rabat = new Decimal(0.00);
                                Decimal Percent = new Decimal(0.00);

                                Decimal _qty = new Decimal(0.00);
                                decimal.TryParse(_newRow["Antal"].ToString(), out _qty);

                                Decimal price = new Decimal(0.00);
                                // The price read here is the PrisRV just fetched above, so the
                                // discount applies to the freshly looked-up sales price.
                                decimal.TryParse(_newRow["PrisRV"].ToString(), out price);

                                ItemCustDiscount.GetFromDiscount(_product.Rows[0]["VareNr"].ToString(), grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString()
                                    , _qty, grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref PriceBookPrice, ref Rabat, ref Percent, dbconn.da);

                                // A positive discount amount is subtracted from a positive price,
                                // e.g. 100 less 15 gives 85; a nonzero price-book price set next
                                // overwrites that result, so the order of these two steps decides
                                // which wins.
                                if (Rabat > new Decimal(0.00) && price > new Decimal(0))
                                {
                                    _newRow["PrisRV"] = price - Rabat;
                                }

                                if (PriceBookPrice != new Decimal(0.00))
                                {
                                    _newRow["PrisRV"] = PriceBookPrice;
                                }

                                // The discount percent from the price book fills RabatPct only
                                // when the line has none, so a percent already on the line is
                                // kept.
                                decimal.TryParse(_newRow["RabatPct"].ToString(), out CalRabat);
                                if (CalRabat == new Decimal(0.00) && Percent != new Decimal(0.00))
                                {
                                    _newRow["RabatPct"] = Percent;
                                }

                                // In master mode the price-book results are echoed for inspection.
                                if (GlobalVar.MasterInfo.MasterStatus)
                                {
                                    MessageBox.Show("Efterrabat = Pris:" + PriceBookPrice.ToString() + " Beløb:" + Rabat.ToString() + " Procent:" + Percent.ToString());
                                }
                            }
                        }
                    }

                    // Avance is nonzero only when the margin table returned a value in this call,
                    // so a table margin drives the final recalculation; otherwise the line is
                    // recalculated from its price, including any price-book change made above.
                    if (Avance != new Decimal(0.00))
                        // Beregn DB og Avance ud fra tabellen
                        BeregnLinje(cal_line_approach.Using_PresetAvance, true);
                    else
                        // Beregn Avance ud fra tabellen
                        BeregnLinje(cal_line_approach.Using_PresetPrice, true);
                }
            }
        }
    }
}
