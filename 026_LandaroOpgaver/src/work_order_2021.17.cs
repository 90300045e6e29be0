using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.BusinessLogic;
using Landaro.BusinessLogic.Features;
using Landaro.BusinessLogic.Infrastructure;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Salg;
using Landaro.Salg.Helpers;
using Landaro.Utilities;
using Landaro.Utilities.Data_class.Common;
using Landaro.Utilities.Data_class.SALDO;
using Landaro.Utilities.Data_class.WO;
using Landaro.Utilities.EF;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Opgaver.Helpers;
using Debitor = Landaro.Utilities.Data_class.WO.Debitor;
using LicenseInfo = Landaro.Utilities.Data_class.Common.LicenseInfo;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {
        /// <summary>
        /// Totals the "Ialt" amounts of order lines the surcharge is calculated on. ProductType 0
        /// takes non-inventory products, tools and labor; 1 takes services. Items flagged
        /// ExcludeSurchargeWO are left out. Example: lines of 100 (type 0) and 50 (type 5) with no
        /// exclusions give 150 for ProductType 0.
        /// </summary>
        private decimal CalcSurchageSalesPrice(int ProductType, DataTable _dtOpgLinjer)
        {
            decimal total_lineP = 0;
            decimal total_lineS = 0;
            List<int> ServiceArray = new List<int>();

            try
            {
                if (ProductType == 0)
                {
                    ServiceArray.Add(0);//Products non inventory
                    ServiceArray.Add(3);//Tools
                    ServiceArray.Add(5);//Labor
                }
                else if (ProductType == 1)
                    ServiceArray.Add(1);//Services

                // An empty list means ProductType was not 0 or 1, so nothing is summed and the
                // method returns 0.
                if (ServiceArray.Count > 0)
                {
                    //Everything from Lines
                    if (Landaro.Parameters.inventory_settings.assemble_product_type_on_lines == ProductType)
                        ServiceArray.Add(4);//KIT

                    // Only rows with LinieType 1 count; a null Varetype is treated as 0, so such
                    // lines join the product set when ProductType is 0.
                    var dt = _dtOpgLinjer.AsEnumerable().Where(w => w.Field<short>("LinieType") == 1 && ServiceArray.Contains(w.Field<short?>("Varetype") ?? 0))
                        .Select(s => new { VareNr = s.Field<string>("VareNr"), Total = s.Field<decimal>("Ialt") }).ToList();
                    foreach (var item in dt)
                    {
                        // Looks the line's item up in the static product table; if none matches,
                        // FirstOrDefault gives null and reading ExcludeSurchargeWO throws, which
                        // the outer catch swallows and ends the summing early.
                        var pro = GlobalVar._dtStaticVare.AsEnumerable().Where(r => r.Field<string>("VareNr") == item.VareNr)
                        .Select(r => new { VareNr = r.Field<string>("VareNr"), Navn = r.Field<string>("Navn"), VareType = r.Field<int>("VareType"), ExcludeSurchargeWO = (!string.IsNullOrEmpty(Convert.ToString(r.Field<Nullable<bool>>("ExcludeSurchargeWO"))) ? r.Field<bool>("ExcludeSurchargeWO") : false) }).FirstOrDefault();
                        if (!pro.ExcludeSurchargeWO)
                            total_lineP += item.Total;
                    }

                    //Tool only from Lines
                    var dt1 = _dtOpgLinjer.AsEnumerable().Where(w => w.Field<short>("LinieType") == 1 && w.Field<short?>("Varetype") == 10).Select(s => new { VareNr = s.Field<string>("VareNr"), Total = s.Field<decimal>("Ialt") }).ToList();
                    foreach (var item in dt1)
                    {
                        // Same lookup as the first pass, with the same stop on a missing item.
                        var pro = GlobalVar._dtStaticVare.AsEnumerable().Where(r => r.Field<string>("VareNr") == item.VareNr)
                        .Select(r => new { VareNr = r.Field<string>("VareNr"), Navn = r.Field<string>("Navn"), VareType = r.Field<int>("VareType"), ExcludeSurchargeWO = (!string.IsNullOrEmpty(Convert.ToString(r.Field<Nullable<bool>>("ExcludeSurchargeWO"))) ? r.Field<bool>("ExcludeSurchargeWO") : false) }).FirstOrDefault();
                        if (!pro.ExcludeSurchargeWO)
                        {
                            int n;
                            // For Varetype 10 lines the line's own type is not used; inclusion is
                            // decided by the item's VareType from the product table, checked
                            // against the same type list.
                            int.TryParse(Convert.ToString(pro.VareType), out n);
                            if (ServiceArray.Contains(n))
                            total_lineS += item.Total;
                        }
                    }
                }
            }
            catch (Exception) { }

            // Sum of qualifying line totals from both passes; stays 0 when ProductType is neither
            // 0 nor 1, and any exception swallowed above returns whatever was summed before it.
            decimal total = total_lineP + total_lineS;
            return total;
        }

        /// <summary>
        /// Sets defaults on a new, empty order line: quantity 1, zero amounts, null accounts and
        /// VAT code, the next line number, the chosen dimension and the current header's id.
        /// </summary>
        private void AddDataRowLine(DataRow _newRow, int new_line_no)
        {
            // Marks how far the defaults got; it is set at checkpoints but not reported in the
            // message below.
            decimal ActionNo = 0;

            try
            {
                using (db_conn conn = new db_conn(this.Name))
                {

                    // Without a loaded header nothing is set and the row keeps whatever defaults
                    // it already had.
                    if (CurrentWo_TmpHeader != null)
                    {
                        ActionNo = 1;
                        _newRow["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                        _newRow["BilagsType"] = bilagstype;
                        _newRow["BilagsNr"] = BilagsNr;
                        _newRow["LinieNr"] = new_line_no;
                        _newRow["LinieType"] = 1;
                        _newRow["VareNr"] = "";
                        _newRow["Betegnelse"] = "";
                        _newRow["Antal"] = 1.00M;
                        _newRow["Enhed"] = "";
                        _newRow["RabatPct"] = 0.00M;
                        _newRow["IaltRV"] = 0.00M;
                        _newRow["VareMomsKode"] = System.DBNull.Value;
                        _newRow["VareGruppe"] = System.DBNull.Value;
                        _newRow["VareKøbsPris"] = 0.00M;
                        _newRow["VareSalgsFinansNr"] = System.DBNull.Value;
                        _newRow["VareForbrugFinansNr"] = System.DBNull.Value;
                        _newRow["LagerFinansNr"] = System.DBNull.Value;
                        ActionNo = 4;

                        if (grid_lines.Rows.Count >= 1)
                        {
                            // With the setting on, a new line inherits the delivery date of the
                            // last grid row, so consecutive lines keep the same date.
                            if (Landaro.Parameters.workorder_settings.set_new_line_date_from_line_over == true)
                            {
                                DateTime date = new DateTime(2000, 1, 1);
                                var dato = grid_lines.Rows[grid_lines.Rows.Count-1].Cells["LeveringsDato"].Value;
                                // On a failed parse, TryParse sets date to DateTime.MinValue (year
                                // 1), not the 2000 default, so the year check below passes and the
                                // row gets 0001-01-01.
                                DateTime.TryParse(Convert.ToString(dato),out date);
                                // Year 2000 stands for no usable date on the line above; today's
                                // date is used instead.
                                if (date.Year != 2000)
                                    _newRow["LeveringsDato"] = date.Date;
                                else
                                    _newRow["LeveringsDato"] = DateTime.Now.Date;
                            }
                            else
                                _newRow["LeveringsDato"] = DateTime.Now.Date;
                        }
                        else
                            _newRow["LeveringsDato"] = DateTime.Now.Date;

                        ActionNo = 5;
                        _newRow["VægtPrEnhed"] = 0.00M;
                        _newRow["LagerKode"] = System.DBNull.Value;
                        _newRow["Lokation"] = System.DBNull.Value;
                        _newRow["TransaktionsArt"] = "F";
                        _newRow["TransportMåde"] = System.DBNull.Value;
                        _newRow["Lager"] = "";
                        _newRow["BatchNr"] = "0";
                        _newRow["SnBnKode"] = 0;
                        _newRow["IntrastatLøbeNr"] = 0;
                        _newRow["Pris"] = 0;
                        _newRow["PrisRV"] = 0;
                        _newRow["Moms"] = 0;
                        _newRow["MomsRV"] = 0;
                        _newRow["Ialt"] = 0;
                        _newRow["IaltRV"] = 0;
                        _newRow["MomsPct"] = 0;
                        _newRow["list_price"] = 0;
                        _newRow["avance"] = 0;
                        _newRow["AfgiftPrEnhed"] = 0.00M;
                        _newRow["AfgiftPrEnhedRV"] = 0.00M;
                        _newRow["AfgiftPrLine"] = 0.00M;
                        _newRow["AfgiftPrLineRV"] = 0.00M;
                        _newRow["EkspNr"] = "";
                        _newRow["StrTab"] = 0;
                        _newRow["StrKod"] = 0;
                        _newRow["Varetype"] = 0;
                        _newRow["HovedVareNr"] = "";
                        _newRow["OrdreAntal"] = 0.00M;
                        _newRow["LevAntal"] = 0.00M;
                        _newRow["RestAntal"] = 0.00M;
                        _newRow["is_sendt_to_invoice"] = false;
                        ActionNo = 6;
                        _newRow["note"] = "";
                        _newRow["came_from"] = "";
                        _newRow["c_date"] = DateTime.Now;
                        _newRow["c_by"] = GlobalVar._CurrentUserId;
                        string dimension_value = "";
                        if (CbDimension.Value != null)
                            dimension_value = CbDimension.Value.ToString();
                        _newRow["Dim"] = dimension_value;
                        _newRow["wo_head_id"] = CurrentWo_TmpHeader.Id;
                        _newRow["remark"] = "";
                        ActionNo = 7;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user with the exception text, and the row stays
                // partly filled.
                ShowMessage.show_information(ex.Message);
            }
        }

        /// <summary>
        /// Fills an order line from the first row of the chosen product: description, cost, markup,
        /// accounts, VAT rate, price, excise duty, customer markup and discounts, then recalculates
        /// the line. Does nothing when the product table is empty.
        /// </summary>
        private void FillDataRowLine(DataRow _newRow, DataTable _product)
        {
            if (_product.Rows.Count > 0)
            {
                using (db_conn conn = new db_conn(this.Name))
                {
                    string vareNr = _product.Rows[0]["VareNr"].ToString();
                    string name = _product.Rows[0]["Navn"].ToString();
                    bool VisPopupBem;
                    bool.TryParse(Convert.ToString(_product.Rows[0]["VisPopupBem"]), out VisPopupBem);
                    string popupBem = Convert.ToString(_product.Rows[0]["PopupBem"]);
                    if (VisPopupBem)
                        ShowLineRemarkPopup(vareNr, name, popupBem);

                    short nVareTypeInt = -1;
                    short.TryParse(_product.Rows[0]["VareType"].ToString(), out nVareTypeInt);

                    decimal __excise_tax_prUnit = 0;
                    decimal.TryParse(_product.Rows[0]["excise_tax"].ToString(), out __excise_tax_prUnit);

                    try
                    {
                        // Product fields are copied only into a blank line or when the item is
                        // being changed, so edits already made on a line are not overwritten
                        // otherwise.
                        if (_newRow["Betegnelse"].ToString() == "" || _change_vare == true)
                        {
                            int nProdLager = -1;
                            int.TryParse(_product.Rows[0]["Lokation"].ToString(), out nProdLager);
                            // A product without a location (0 or unparsable) falls back to the
                            // default inventory location.
                            if (nProdLager <= 0)
                                nProdLager = inventory_settings.default_location;
                            _newRow["InColli"] = 0;
                            _newRow["VareType"] = nVareTypeInt;
                            _newRow["Lokation"] = nProdLager.ToString();
                            _newRow["Betegnelse"] = _product.Rows[0]["Navn"].ToString();
                            _newRow["Enhed"] = _product.Rows[0]["Enhedsalg"].ToString();
                            decimal co_lineCost = _product.Rows[0]["StdKost"] != System.DBNull.Value ? (decimal)_product.Rows[0]["StdKost"] : 0.00M;
                            _newRow["VareKøbsPris"] = co_lineCost;

                            decimal co_lineListPrice = _product.Rows[0]["StdKostDiscount"] != System.DBNull.Value ? (decimal)_product.Rows[0]["StdKostDiscount"] : 0.00M;
                            _newRow["list_price"] = co_lineListPrice;

                            // When the header sets a line markup for the item's type, that markup
                            // is written and the line total is recalculated from the percentage;
                            // otherwise it is recalculated from quantity.
                            if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                            {
                                bool customValue = false;

                                switch (nVareTypeInt)
                                {
                                    case (int)LagerVareTyper.Vare:
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value)
                                        {
                                            _newRow["Avance"] = CurrentWo_TmpHeader.CalcLineProfitProduct.Value;
                                            customValue = true;
                                        }
                                        break;
                                    case (int)LagerVareTyper.Tjenesteydelse:
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitServices.Value)
                                        {
                                            _newRow["Avance"] = CurrentWo_TmpHeader.CalcLineProfitServices.Value;
                                            customValue = true;
                                        }
                                        break;
                                    case (int)LagerVareTyper.Assembly:
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value)
                                        {
                                            _newRow["Avance"] = CurrentWo_TmpHeader.CalcLineProfitCollection.Value;
                                            customValue = true;
                                        }
                                        break;
                                    case (int)LagerVareTyper.Labor:
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value)
                                        {
                                            _newRow["Avance"] = CurrentWo_TmpHeader.CalcLineProfitBOM.Value;
                                            customValue = true;
                                        }
                                        break;
                                }
                                if (customValue)
                                    BeregnLinje(cal_line_approach.recalc_linetotal_from_percentage);
                                else
                                    BeregnLinje(cal_line_approach.recalc_linetotal_from_qty);
                            }
                            else
                                BeregnLinje(cal_line_approach.recalc_linetotal_from_qty);

                            tbLinjeKostPris.Text = string.Format("{0:F2}", co_lineCost.ToString("#,##0.00"));
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // These casts sit outside the try blocks, so a null Lagerkode or
                    // Transportmaade throws out of the method.
                    _newRow["LagerKode"] = (int)_product.Rows[0]["Lagerkode"];
                    _newRow["TransportMåde"] = (string)_product.Rows[0]["Transportmaade"];

                    try
                    {
                        DataTable dt_fin = new DataTable();
                        int varegruppeInt = 0;
                        bool IsVareGrupperInt = int.TryParse(_product.Rows[0]["Gruppe"].ToString(), out varegruppeInt);
                        int nMomsGruppeInt = 0;
                        // If the invoice customer is not in list_debtors, FirstOrDefault returns
                        // null and this throws; the catch then posts all three accounts to
                        // fejlkonto.
                        bool IsMomsGruppeInt = int.TryParse(Convert.ToString(this.list_debtors.Where(deb=>deb.DebitorNr==CurrentWo_TmpHeader.FakKundeNr).FirstOrDefault().Gruppe), out nMomsGruppeInt);
                        if (IsVareGrupperInt && IsMomsGruppeInt)
                            dt_fin = db_accounting_func.get_sales_accounting(varegruppeInt, nMomsGruppeInt, conn.da);

                        _newRow["VareMomsKode"] = _product.Rows[0]["Salgsmomskode"] != System.DBNull.Value ? (int)_product.Rows[0]["Salgsmomskode"] : 0;
                        _newRow["VareGruppe"] = _product.Rows[0]["Gruppe"] != System.DBNull.Value ? (int)_product.Rows[0]["Gruppe"] : 0;

                        if (dt_fin.Rows.Count > 0)
                        {
                            _newRow["VareSalgsFinansNr"] = dt_fin.Rows[0]["VareSalgFinansNr"];
                            _newRow["VareForbrugFinansNr"] = dt_fin.Rows[0]["VareForbrugFinansNr"];
                            _newRow["LagerFinansNr"] = dt_fin.Rows[0]["LagerFinansNr"];

                            //Fejlkonto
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

                    _newRow["remark"] = popupBem;

                    var nVareTypeTxt = "";
                    switch (nVareTypeInt)
                    {
                        case -1:
                            nVareTypeTxt = "";
                            break;
                        case 0:
                            nVareTypeTxt = "Vare";
                            break;
                        case 1:
                            nVareTypeTxt = "Ydelse";
                            break;
                        default:
                            nVareTypeTxt = "";
                            break;
                    }
                    tbLinjeVareType.Text = nVareTypeTxt;

                    decimal nPrisRV = 0.00M;
                    decimal.TryParse(_newRow["PrisRV"].ToString(), out nPrisRV);
                    decimal nAvance = 0.00M;

                    // Price, excise duty, markup and discounts are recalculated only for a line
                    // without a price or when the item changes, so a price typed in by hand is
                    // kept.
                    if (nPrisRV == 0 || _change_vare == true)
                    {
                        int nMomsType = -1;
                        int.TryParse(_product.Rows[0]["Salgsmomskode"].ToString(), out nMomsType);
                        decimal nVareMomsPCT = 0;
                        decimal.TryParse(tbMomsPct.Text, out nVareMomsPCT);
                        decimal nLinieMomsPCT = 0;

                        // Codes 0 and 1 both take the rate from tbMomsPct; every other code,
                        // including an unparsable one (-1), gives 0% VAT.
                        if (nMomsType == 0)
                        {
                            nLinieMomsPCT = nVareMomsPCT;
                        }
                        else if (nMomsType == 1)
                        {
                            nLinieMomsPCT = nVareMomsPCT;
                        }
                        else
                        {
                            nLinieMomsPCT = 0.00M;
                        }
                        _newRow["MomsPct"] = nLinieMomsPCT;

                        string cboPisKode = cbPrisKode.Text;
                        decimal salesprice = 0;
                        decimal stdprice = 0;

                        assemble_product_salesprice_method _assemble_product_salesprice_method = assemble_product_salesprice_method.custom;
                        LagerVareTyper _prodtype = LagerVareTyper.Vare;
                        _prodtype = LagerVareTyper.Vare;
                        _prodtype = ((LagerVareTyper)nVareTypeInt);
                        // Only assembly items use the configured price method; every other type
                        // counts as custom and is priced from the price list.
                        if (_prodtype == LagerVareTyper.Assembly)
                            _assemble_product_salesprice_method = (assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;
                        else
                            _assemble_product_salesprice_method = assemble_product_salesprice_method.custom;

                        // With the BOM price method, price and excise duty stay 0 here and are
                        // left to be set from the components.
                        if (_assemble_product_salesprice_method != assemble_product_salesprice_method.bom_price)
                        {
                            // GetPriceItem fills salesprice through its out parameter; its return
                            // value, parsed as text, becomes the standard price in Pris.
                            decimal.TryParse(Landaro.Functions.GlobalFunctionsFunc.GetPriceItem(vareNr,
                                cboPisKode, 
                                CustomerCurrencyRate,
                                CustomerCurrency,
                                nLinieMomsPCT,
                                out salesprice, _product, conn.da).ToString(), out stdprice);

                            _newRow["PrisRV"] = salesprice;
                            _newRow["Pris"] = stdprice;
                        }
                        else
                        {
                            salesprice = 0;
                            stdprice = 0;
                            _newRow["Pris"] = stdprice;
                            _newRow["PrisRV"] = salesprice;
                        }

                        decimal __Vare_AfgiftPrEnhedRV = 0;
                        decimal __Vare_AfgiftPrEnhed = 0;
                        decimal __Vare_AfgiftPrLineRV = 0;

                        if (_assemble_product_salesprice_method != assemble_product_salesprice_method.bom_price)
                        {
                            // Excise duty is calculated only when the customer's currency differs
                            // from the standard currency; otherwise AfgiftPrEnhed is set to 0.
                            if (CustomerCurrency != GlobalVar.ActiveStdValuta)
                            {
                                decimal __Qty = 0;
                                decimal.TryParse(_newRow["Antal"].ToString(), out __Qty);
                                Landaro.Functions.GlobalFunctionsFunc.CalcTotalLine_excise_tax(
                                    __Qty, __excise_tax_prUnit,
                                    CustomerCurrencyRate, CustomerCurrency,
                                    ref __Vare_AfgiftPrEnhedRV, ref __Vare_AfgiftPrEnhed, ref __Vare_AfgiftPrLineRV);
                            }
                        }

                        if (_assemble_product_salesprice_method != assemble_product_salesprice_method.bom_price)
                            _newRow["AfgiftPrEnhed"] = __Vare_AfgiftPrEnhedRV;
                        else
                        {
                            __excise_tax_prUnit = 0;
                            __Vare_AfgiftPrEnhedRV = 0;
                            _newRow["AfgiftPrEnhed"] = __Vare_AfgiftPrEnhedRV;
                        }

                        if (_assemble_product_salesprice_method != assemble_product_salesprice_method.bom_price)
                        {
                            if (LicenseUtils.ModAvance)
                            {
                                //Finde avance Procent for Antal
                                decimal _Qty = 0.00M;
                                decimal.TryParse(_newRow["Antal"].ToString(), out _Qty);
                                ItemCustAvance.GetFromAvance(_newRow["VareNr"].ToString(), grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), _Qty, grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref nAvance, conn.cn, conn.da);

                                decimal _avanc_prct = 0.00M;
                                decimal.TryParse(_newRow["Avance"].ToString(), out _avanc_prct);
                                // The customer markup replaces the line markup when the line has
                                // none, or when both are set and they differ; a customer markup of
                                // 0 never overrides.
                                if (_avanc_prct == 0 && nAvance != 0)
                                {
                                    _newRow["Avance"] = nAvance;
                                }
                                else
                                {

                                    if (_avanc_prct !=0 && nAvance != 0)
                                    {
                                        //Item avance settings priority over card avance settings
                                        if (nAvance!=_avanc_prct)
                                        {
                                            _newRow["Avance"] = nAvance;
                                        }

                                    }
                               
                                }


                                if (GlobalVar.MasterInfo.MasterStatus)
                                    MessageBox.Show("Efter avance = Procent:" + nAvance.ToString());
                            }
                            if (LicenseUtils.ModPriceBook)
                            {
                                decimal nCheck_pris = 0;
                                decimal nCheck_efterRabatBeloeb = 0;
                                decimal nCheck_efterRabatPct = 0;
                                decimal __Qty2 = 0.00M;
                                decimal.TryParse(_newRow["Antal"].ToString(), out __Qty2);
                                decimal _salescost = 0.00M;
                                decimal.TryParse(_newRow["PrisRV"].ToString(), out _salescost);
                                ItemCustDiscount.GetFromDiscount(_product.Rows[0]["VareNr"].ToString(), grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), __Qty2, grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref nCheck_pris, ref nCheck_efterRabatBeloeb, ref nCheck_efterRabatPct, conn.da);

                                // The discount amount is taken off only from a positive price; a
                                // fixed price from the price book then takes precedence over it.
                                if (nCheck_efterRabatBeloeb != 0 && _salescost > 0)
                                {
                                    _newRow["PrisRV"] = _salescost - nCheck_efterRabatBeloeb;
                                }
                                if (nCheck_pris != 0)
                                {
                                    _newRow["PrisRV"] = nCheck_pris;
                                }

                                decimal _check_RabatPct = 0;
                                decimal.TryParse(_newRow["RabatPct"].ToString(), out _check_RabatPct);

                                // The price-book discount percentage is used only if the line has
                                // no discount yet.
                                if (_check_RabatPct == 0 && nCheck_efterRabatPct != 0)
                                {
                                    _newRow["RabatPct"] = nCheck_efterRabatPct;
                                }

                                if (GlobalVar.MasterInfo.MasterStatus)
                                    MessageBox.Show("Efterrabat = Pris:" + nCheck_pris.ToString() + " Beløb:" + nCheck_efterRabatBeloeb.ToString() +
                                        " Procent:" + nCheck_efterRabatPct.ToString()
                                        );
                            }
                        }
                    }

                    // nAvance stays 0 unless the customer-markup lookup above ran, so only a
                    // customer markup triggers the percentage-based recalculation.
                    if (LicenseUtils.ModAvance && nAvance != 0)
                        BeregnLinje(cal_line_approach.recalc_linetotal_from_percentage);
                    else
                        BeregnLinje(cal_line_approach.recalc_linetotal_from_qty);
                }
            }
        }

        #region "Grid" + UDEV Initialize Layout "grid_lines"
        private void grid_lines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            GridLinesInitializeLayout();
        }

        #endregion

    }
}
