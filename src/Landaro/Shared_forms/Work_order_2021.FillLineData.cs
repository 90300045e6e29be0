/*
 * Fills one work order line from the first row of a product lookup table, in two parallel
 * versions: one writes columns of a DataRow by name, the other writes properties of an OPGLIN_TMP
 * entity. Both follow the same steps in the same order. First they set descriptive fields and the
 * header's line profit, but only for a new line or a product change. Then they set stock code and
 * sales accounts. Next come prices, VAT, excise, customer profit and discounts, but only while the
 * price is still zero or the product changed. Last, BeregnLinje recalculates the line. The two tab
 * handlers copy the header's line-profit settings when the settings tab opens, run
 * LoopLinesCalclineProfit when it is left, and enable the search tool with F5 only on the first
 * two tabs.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using System;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using Landaro.ThirdParty;
using Landaro.Mailservice;
using Landaro.MailService;
using System.Security.Cryptography.X509Certificates;
using Landaro.Reports.Forms;
using Infragistics.Documents.Excel;
using Landaro.Reports;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        /// <summary>
        /// Copies product data from the first row of _product into the line row _newRow, reading
        /// and writing columns by name, so every column used here must exist in both tables.
        /// Descriptive fields are overwritten only for a line without description or when
        /// _change_vare is set. Prices are overwritten only when PrisRV is zero or _change_vare is
        /// set. Stock code, transport mode, remark and the three account fields are written on each
        /// call that gets past the direct casts.
        /// </summary>
        private void FillDataRowLine(DataRow _newRow, DataTable _product)
        {
            // An empty product table leaves the row untouched and skips every recalculation,
            // including the final BeregnLinje call.
            if (_product.Rows.Count > 0)
            {
                // The connection is named after the form and disposed when the method ends. Its da
                // member is passed to the accounting, price and discount lookups, and the whole
                // connection to the profit lookup.
                using (db_conn gl_con = new db_conn(this.Name))
                {
                    // Item number and name from the product row are used for the popup. The line's
                    // own Betegnelse is set separately below, and only when that block runs.
                    string urplinietilfvarenr = _product.Rows[0]["VareNr"].ToString();
                    string urplinjtilfbeskrivelse = _product.Rows[0]["Navn"].ToString();
                    // Convert.ToString turns DBNull into an empty string, which bool.TryParse
                    // rejects, so a missing flag means no popup.
                    bool.TryParse(Convert.ToString(_product.Rows[0]["VisPopupBem"]), out var fremviseBem);
                    string bemærkning = Convert.ToString(_product.Rows[0]["PopupBem"]);

                    if (fremviseBem)
                    {
                        // The popup comes before any field is filled, so it is shown on every call
                        // for a flagged product, whether or not the line's fields end up changing.
                        ShowLineRemarkPopup(urplinietilfvarenr, urplinjtilfbeskrivelse, bemærkning);
                    }

                    // TryParse writes 0 into its out argument when parsing fails, so the -1 start
                    // value is replaced and a missing or non-numeric type is handled as 0 (Vare)
                    // below.
                    short tempvaretype = -1;
                    short.TryParse(_product.Rows[0]["VareType"].ToString(), out tempvaretype);

                    decimal afgift = 0.00M;
                    // The product's excise value. An unparseable value becomes 0, and it is only
                    // used in the foreign-currency branch of the excise step.
                    decimal.TryParse(_product.Rows[0]["excise_tax"].ToString(), out afgift);
                    try
                    {
                        // This block runs for a line with no description yet, or when _change_vare
                        // is set, so text edited on an existing line is kept when the same product
                        // is filled again. Any exception inside it is swallowed. That abandons the
                        // remaining assignments of this block, but the rest of the method still
                        // runs.
                        if (_newRow["Betegnelse"].ToString() == "" || _change_vare == true)
                        {
                            int location = -1;
                            // A location that is missing, non-numeric, zero or negative falls back
                            // to the inventory default. For example, a stored 0 or an empty value
                            // gives inventory_settings.default_location.
                            int.TryParse(_product.Rows[0]["Lokation"].ToString(), out location);
                            if (location <= 0)
                            {
                                location = inventory_settings.default_location;
                            }
                            _newRow["InColli"] = 0;
                            _newRow["VareType"] = tempvaretype;
                            _newRow["Lokation"] = location.ToString();
                            _newRow["Betegnelse"] = _product.Rows[0]["Navn"].ToString();
                            _newRow["Enhed"] = _product.Rows[0]["Enhedsalg"].ToString();
                            // The direct cast unboxes StdKost, so it succeeds only when the column
                            // holds a decimal. DBNull gives 0.00.
                            decimal kostpris = _product.Rows[0]["StdKost"] != DBNull.Value ? (decimal)_product.Rows[0]["StdKost"] : 0.00M;
                            _newRow["VareKøbsPris"] = kostpris;

                            // StdKostDiscount is stored as the line's list_price, with DBNull
                            // giving 0.00.
                            decimal list_price = _product.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal)_product.Rows[0]["StdKostDiscount"] : 0.00M;
                            _newRow["list_price"] = list_price;

                            #region Get item avance excise
                            // When the header enables line profit, the profit for the product type
                            // is copied from the header into Avance. This happens only for types
                            // 0, 1, 4 and 5, and only if that type's own flag is on. Any other
                            // type keeps its current Avance.
                            if (CurrentWo_TmpHeader.UseCalcLineProfit.Value == true)
                            {
                                bool calcprofit_return = false;
                                // Types 2 and 3 and any value without a case leave
                                // calcprofit_return false, so the line-sum approach is used for
                                // them.
                                switch (tempvaretype)
                                {
                                    case 0: //Vare
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value == true)
                                        {
                                            _newRow["Avance"] = CurrentWo_TmpHeader.CalcLineProfitProduct.Value;
                                            calcprofit_return = true;
                                        }
                                        break;
                                    case 1: //ydelse
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitServices.Value == true)
                                        {
                                            _newRow["Avance"] = CurrentWo_TmpHeader.CalcLineProfitServices.Value;
                                            calcprofit_return = true;
                                        }
                                        break;
                                    case 4: //kollektion
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value == true)
                                        {
                                            _newRow["Avance"] = CurrentWo_TmpHeader.CalcLineProfitCollection.Value;
                                            calcprofit_return = true;
                                        }
                                        break;
                                    case 5: //Salgstykliste
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value == true)
                                        {
                                            _newRow["Avance"] = CurrentWo_TmpHeader.CalcLineProfitBOM.Value;
                                            calcprofit_return = true;
                                        }
                                        break;
                                }

                                // profit_rate_amount is used only when a header profit was just
                                // written into Avance; otherwise the line is calculated from its
                                // sums.
                                if (calcprofit_return == true)
                                {
                                    BeregnLinje(cal_line_approach.profit_rate_amount, true);
                                }
                                else
                                {
                                    BeregnLinje(cal_line_approach.line_sum, true);
                                }
                            }
                            else
                            {
                                BeregnLinje(cal_line_approach.line_sum, true);
                            }
                            #endregion

                            // kostpris.ToString already returns a string, and the F2 specifier has
                            // no effect on a string argument. The box therefore shows the
                            // culture-formatted value with thousands separators, e.g. 1234.5 as
                            // 1,234.50 under an English culture.
                            tbLinjeKostPris.Text = string.Format("{0:F2}", kostpris.ToString("#,##0.00"));
                        }
                    }
                    catch (Exception f)
                    { }

                    // Stock code and transport mode are set on every call, outside both try
                    // blocks, by direct casts. The product row must therefore hold an int and a
                    // non-DBNull string here.
                    _newRow["LagerKode"] = (int)_product.Rows[0]["Lagerkode"];
                    _newRow["TransportMåde"] = (string)_product.Rows[0]["Transportmaade"];
                    try
                    {
                        // Starts empty, so that when either group fails to parse, the row count
                        // check below routes all accounts to fejlkonto.
                        DataTable vareGruppe = new DataTable();

                        int vaVareGruppe = 0;
                        // Both the product group and the customer group must parse as integers
                        // before the accounting table is queried; the two success flags gate the
                        // lookup.
                        bool vaVareGruppetr = int.TryParse(_product.Rows[0]["Gruppe"].ToString(), out vaVareGruppe);
                        int vaDebitorGruppe = 0;
                        // The customer group comes from the cached customer list, matched on the
                        // header's invoice customer number. If no customer matches, FirstOrDefault
                        // yields null, reading Gruppe throws, and the catch below sets all three
                        // accounts to fejlkonto.
                        bool vaDebitorGruppetr = int.TryParse(Convert.ToString(InMemoryLists.Customers(false).Where(deb => deb.DebitorNr == CurrentWo_TmpHeader.FakKundeNr).FirstOrDefault().Gruppe), out vaDebitorGruppe);

                        if (vaVareGruppetr == true && vaDebitorGruppetr == true)
                        {
                            // The sales, consumption and stock accounts are looked up for the pair
                            // of product group and customer group.
                            vareGruppe = db_accounting_func.get_sales_accounting(vaVareGruppe, vaDebitorGruppe, gl_con.da);
                        }

                        // VAT code and group default to 0 for DBNull. They are only reached when
                        // the customer lookup above did not throw.
                        _newRow["VareMomsKode"] = _product.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)_product.Rows[0]["Salgsmomskode"] : 0;
                        _newRow["VareGruppe"] = _product.Rows[0]["Gruppe"] != DBNull.Value ? (int)_product.Rows[0]["Gruppe"] : 0;
                        // Each of the three accounts falls back to fejlkonto on its own when the
                        // lookup row holds an empty value. For example, a row with only a sales
                        // account keeps that account and gets fejlkonto for the other two.
                        if (vareGruppe.Rows.Count > 0)
                        {
                            _newRow["VareSalgsFinansNr"] = vareGruppe.Rows[0]["VareSalgFinansNr"];
                            _newRow["VareForbrugFinansNr"] = vareGruppe.Rows[0]["VareForbrugFinansNr"];
                            _newRow["LagerFinansNr"] = vareGruppe.Rows[0]["LagerFinansNr"];

                            if (Convert.ToString(vareGruppe.Rows[0]["VareSalgFinansNr"]) == "")
                            {
                                _newRow["VareSalgsFinansNr"] = fejlkonto;
                            }

                            if (Convert.ToString(vareGruppe.Rows[0]["VareForbrugFinansNr"]) == "")
                            {
                                _newRow["VareForbrugFinansNr"] = fejlkonto;
                            }

                            if (Convert.ToString(vareGruppe.Rows[0]["LagerFinansNr"]) == "")
                            {
                                _newRow["LagerFinansNr"] = fejlkonto;
                            }
                        }
                        else
                        {
                            // No accounting row, because a group did not parse or the lookup found
                            // nothing, routes all three accounts to fejlkonto.
                            _newRow["VareSalgsFinansNr"] = fejlkonto;
                            _newRow["VareForbrugFinansNr"] = fejlkonto;
                            _newRow["LagerFinansNr"] = fejlkonto;
                        }
                    }
                    catch
                    {
                        // Any failure in this block, including the customer lookup, leaves all
                        // three accounts on fejlkonto, so the line always carries some account.
                        _newRow["VareSalgsFinansNr"] = fejlkonto;
                        _newRow["VareForbrugFinansNr"] = fejlkonto;
                        _newRow["LagerFinansNr"] = fejlkonto;
                    }

                    // Stored on every call, so a DBNull popup remark becomes an empty remark on
                    // the line.
                    _newRow["remark"] = bemærkning;

                    tbLinjeVareType.Text = "";

                    // Only types 0 and 1 get a label. Every other value, including 4 and 5, leaves
                    // the box empty.
                    switch (tempvaretype)
                    {
                        case (-1):
                            tbLinjeVareType.Text = "";
                            break;
                        case (0):
                            tbLinjeVareType.Text = "Vare";
                            break;
                        case (1):
                            tbLinjeVareType.Text = "Ydelse";
                            break;
                        default:
                            tbLinjeVareType.Text = "";
                            break;
                    }

                    decimal PrisRV = 0.00M;
                    // The current price is read back from the row. DBNull or text that does not
                    // parse counts as 0 and triggers repricing.
                    decimal.TryParse(_newRow["PrisRV"].ToString(), out PrisRV);

                    // Stays 0 unless the profit lookup below returns a value, and it decides which
                    // approach the final BeregnLinje call uses.
                    decimal list_avance = 0.00M;

                    // Prices are refreshed only for an unpriced line or a product change, so a
                    // price already on the line survives when the same product is filled again.
                    if (PrisRV == 0.00M || _change_vare == true)
                    {
                        int vaVareMomsKode = -1;
                        // A missing or non-numeric VAT code parses as 0 and therefore takes the
                        // normal rate.
                        int.TryParse(_product.Rows[0]["Salgsmomskode"].ToString(), out vaVareMomsKode);
                        decimal MomsPct = 0.00M;
                        // The normal rate is read from the form's VAT text box. Codes 0 and 1 use
                        // it, and every other code gives 0, e.g. code 2 with the box at 25 stores
                        // 0 in MomsPct.
                        decimal.TryParse(tbMomsPct.Text, out MomsPct);
                        decimal DebitorMomsPct = 0.00M;
                        if (vaVareMomsKode == 0)
                        { //Normal moms
                            DebitorMomsPct = MomsPct;
                        }
                        else if (vaVareMomsKode == 1)
                        { //Normal moms
                            DebitorMomsPct = MomsPct;
                        }
                        else
                        { //Uden moms
                            DebitorMomsPct = 0.00M;
                        }

                        //Vare pris
                        _newRow["MomsPct"] = DebitorMomsPct;

                        // The price code is taken as shown in the form's price code box and passed
                        // with the customer currency and rate to the price lookup.
                        string pris_kode = cbPrisKode.Text;
                        decimal PrisRVV = 0.00M;
                        decimal Prisiato = 0.00M;

                        assemble_product_salesprice_method tempSalesPrisMethod = 0;
                        // Only collections (type 4) take the assembled-product price method from
                        // the inventory settings. Every other type uses the enum's zero value.
                        if (tempvaretype == 4) //Koll.
                        {
                            tempSalesPrisMethod = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;
                        }
                        else
                        {
                            tempSalesPrisMethod = 0;
                        }

                        #region Produkt pris
                        // With the netina_list_cost method, both prices are set to zero here, the
                        // excise is set to zero below, and the customer profit and discount
                        // lookups are skipped.
                        if (tempSalesPrisMethod != assemble_product_salesprice_method.netina_list_cost)
                        {
                            // GetPriceItem returns PrisRV through its out argument. Its return
                            // value is converted to text and parsed into Pris, so a result that
                            // does not parse leaves Pris at 0.
                            decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(urplinietilfvarenr, pris_kode, CustomerCurrencyRate, CustomerCurrency, DebitorMomsPct, out PrisRVV, _product, gl_con.da).ToString(), out Prisiato);
                            _newRow["PrisRV"] = PrisRVV;
                            _newRow["Pris"] = Prisiato;
                        }
                        else
                        {
                            PrisRVV = 0.00M;
                            Prisiato = 0.00M;
                            _newRow["Pris"] = Prisiato;
                            _newRow["PrisRV"] = PrisRVV;
                        }
                        #endregion

                        #region Beregner afgiften
                        // All three excise outputs start at 0, so the stored per-unit value is 0
                        // whenever the calculation is skipped.
                        decimal totalafgift_perunit = 0.00M;
                        decimal amount_tax = 0.00M;
                        decimal total_afgift = 0.00M;
                        if (tempSalesPrisMethod != assemble_product_salesprice_method.netina_list_cost)
                        {
                            // Excise is calculated only when the customer currency differs from
                            // the active standard currency. In the standard currency
                            // totalafgift_perunit stays 0, and AfgiftPrEnhed is written as 0.
                            if (CustomerCurrency != GlobalVar.ActiveStdValuta)
                            {
                                decimal _amount_ = 0.00M;
                                // The quantity comes from the line's Antal column, with DBNull or
                                // unparseable text giving 0. The helper fills per-unit, tax and
                                // total excise through its ref arguments, and only the per-unit
                                // value is stored.
                                decimal.TryParse(_newRow["Antal"].ToString(), out _amount_);
                                GlobalFunctionsFunc.CalcTotalLine_excise_tax(_amount_, afgift, CustomerCurrencyRate, CustomerCurrency, ref totalafgift_perunit, ref amount_tax, ref total_afgift);
                            }
                        }

                        if (tempSalesPrisMethod != assemble_product_salesprice_method.netina_list_cost)
                        {
                            _newRow["AfgiftPrEnhed"] = totalafgift_perunit;
                        }
                        else
                        {
                            // Under netina_list_cost the excise is forced to 0, whatever the
                            // product's excise_tax holds.
                            afgift = 0.00M;
                            totalafgift_perunit = 0.00M;
                            _newRow["AfgiftPrEnhed"] = totalafgift_perunit;
                        }
                        #endregion

                        #region Fills post sales price
                        if (tempSalesPrisMethod != assemble_product_salesprice_method.netina_list_cost)
                        {
                            // The customer profit lookup runs only when the Avance licence is on.
                            // It takes the item number from the row and the invoice customer and
                            // currency from the grid's active row, so an active row is needed
                            // here.
                            if (LicenseUtils.Avance == true)
                            {
                                decimal antalPrEnhed = 0.00M;
                                decimal.TryParse(_newRow["Antal"].ToString(), out antalPrEnhed);
                                ItemCustAvance.GetFromAvance(
                                    _newRow["VareNr"].ToString(), //itemno
                                    Grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), //debitnr
                                    antalPrEnhed, //qty
                                    Grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), //valutakurs
                                    ref list_avance, gl_con);

                                // The line's current profit, which may be the header value set
                                // earlier. DBNull counts as 0.
                                decimal _prisstadetillUpdate = 0.00M;
                                decimal.TryParse(_newRow["Avance"].ToString(), out _prisstadetillUpdate);
                                //avance
                                if (_prisstadetillUpdate == 0.00M && list_avance != 0.00M)
                                {
                                    _newRow["Avance"] = list_avance;
                                }
                                else if (_prisstadetillUpdate != 0.00M && list_avance != 0.00M && list_avance != _prisstadetillUpdate)
                                {
                                    _newRow["Avance"] = list_avance;
                                }
                                // In master mode the looked-up profit is shown in a message box.
                                if (GlobalVar.MasterInfo.MasterStatus == true)
                                {
                                    LandaroMessageBox.Show("Efter avance = Procent:" + list_avance.ToString());
                                }
                            }

                            // The discount lookup is licensed separately. list_price, list_amount
                            // and list_discount stay 0 when nothing matches, and only non-zero
                            // results are applied below.
                            if (LicenseUtils.PriceDiscount == true)
                            {
                                //Fills post sales discount
                                decimal list_price = 0.00M;
                                decimal list_amount = 0.00M;
                                decimal list_discount = 0.00M;
                                decimal antalPrEnhed = 0.00M;
                                decimal.TryParse(_newRow["Antal"].ToString(), out antalPrEnhed);

                                decimal nuværende_pris = 0.00M;
                                // The current price, as set by GetPriceItem above, is the base for
                                // an amount discount.
                                decimal.TryParse(_newRow["PrisRV"].ToString(), out nuværende_pris);

                                ItemCustDiscount.GetFromDiscount(
                                    _product.Rows[0]["VareNr"].ToString(), //itemno
                                    Grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), //custno
                                    antalPrEnhed, //qty
                                    Grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), //valutakurs
                                    ref list_price, ref list_amount, ref list_discount, gl_con.da);

                                // A fixed amount is subtracted only from a positive price. A
                                // non-zero list_price is applied afterwards and wins. For example,
                                // PrisRV 100 with amount 10 and price 80 ends at 80, and with
                                // price 0 it ends at 90.
                                if (list_amount != 0.00M)
                                {
                                    if (nuværende_pris > 0.00M)
                                        _newRow["PrisRV"] = nuværende_pris - list_amount;
                                }
                                if (list_price != 0.00M)
                                {
                                    _newRow["PrisRV"] = list_price;
                                }

                                decimal _discountPct = 0.00M;
                                decimal.TryParse(_newRow["RabatPct"].ToString(), out _discountPct);

                                // A discount percentage already on the line is kept; the looked-up
                                // percent only fills a zero RabatPct.
                                if (_discountPct == 0.00M && list_discount != 0.00M)
                                {
                                    _newRow["RabatPct"] = list_discount;
                                }

                                // In master mode the three discount results are shown in a message
                                // box.
                                if (GlobalVar.MasterInfo.MasterStatus == true)
                                {
                                    LandaroMessageBox.Show("Efterrabat = Pris:" + list_price.ToString() + " Beløb:" + list_amount.ToString() + " Procent:" + list_discount.ToString());
                                }
                            }
                        }
                        #endregion
                    }

                    // Recalculates the line after the pricing step, so BeregnLinje can run twice
                    // when the first block already called it. The profit approach is used only
                    // when the customer profit lookup returned a non-zero value.
                    if (LicenseUtils.Avance == true && list_avance != 0.00M)
                    {
                        BeregnLinje(cal_line_approach.profit_rate_amount, true);
                    }
                    else
                    {
                        BeregnLinje(cal_line_approach.line_sum, true);
                    }
                }
            }
        }

        /// <summary>
        /// Performs the same steps in the same order as FillDataRowLine, but writes to typed
        /// properties of the OPGLIN_TMP entity NewLine. PrisRV, Antal and RabatPct are therefore
        /// read directly instead of being parsed from column text. A rule changed in one method has
        /// to be changed in the other for rows and entities to be filled alike.
        /// </summary>
        private void FillNewLineData(OPGLIN_TMP NewLine, DataTable _product)
        {
            // An empty product table leaves NewLine untouched and skips recalculation.
            if (_product.Rows.Count > 0)
            {
                using (db_conn gl_con = new db_conn(this.Name))
                {
                    string urplinietilfvarenr = _product.Rows[0]["VareNr"].ToString();
                    string urplinjtilfbeskrivelse = _product.Rows[0]["Navn"].ToString();
                    bool.TryParse(Convert.ToString(_product.Rows[0]["VisPopupBem"]), out var fremviseBem);
                    string bemærkning = Convert.ToString(_product.Rows[0]["PopupBem"]);

                    if (fremviseBem)
                    {
                        ShowLineRemarkPopup(urplinietilfvarenr, urplinjtilfbeskrivelse, bemærkning);
                    }

                    // No start value is needed because TryParse always assigns its out argument. A
                    // failed parse leaves 0, which is treated as Vare.
                    short tempvaretype;
                    short.TryParse(Convert.ToString(_product.Rows[0]["VareType"]), out tempvaretype);

                    decimal afgift;
                    // A missing or non-numeric excise value becomes 0.
                    decimal.TryParse(Convert.ToString(_product.Rows[0]["excise_tax"]), out afgift);
                    try
                    {
                        // A null Betegnelse does not equal the empty string, so such a line is
                        // refilled here only when _change_vare is set. Exceptions inside are
                        // swallowed and skip the rest of this block.
                        if (NewLine.Betegnelse == "" || _change_vare == true)
                        {
                            int location;
                            int.TryParse(Convert.ToString(_product.Rows[0]["Lokation"]), out location);
                            if (location <= 0)
                            {
                                location = inventory_settings.default_location;
                            }
                            // InColli is a boolean on the entity, where the row version writes 0.
                            NewLine.InColli = false;
                            NewLine.Varetype = tempvaretype;
                            NewLine.Lokation = location.ToString();
                            NewLine.Betegnelse = _product.Rows[0]["Navn"].ToString();
                            NewLine.Enhed = _product.Rows[0]["Enhedsalg"].ToString();
                            decimal kostpris = _product.Rows[0]["StdKost"] != DBNull.Value ? (decimal)_product.Rows[0]["StdKost"] : 0.00M;
                            NewLine.VareKøbsPris = kostpris;

                            decimal list_price = _product.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal)_product.Rows[0]["StdKostDiscount"] : 0.00M;
                            NewLine.list_price = list_price;

                            #region Get item avance excise
                            // The header's profit for the product type goes into avance for types
                            // 0, 1, 4 and 5, and only when both the general flag and that type's
                            // flag are on.
                            if (CurrentWo_TmpHeader.UseCalcLineProfit.Value == true)
                            {
                                bool calcprofit_return = false;
                                switch (tempvaretype)
                                {
                                    case 0: //Vare
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value == true)
                                        {
                                            NewLine.avance = CurrentWo_TmpHeader.CalcLineProfitProduct.Value;
                                            calcprofit_return = true;
                                        }
                                        break;
                                    case 1: //ydelse
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitServices.Value == true)
                                        {
                                            NewLine.avance = CurrentWo_TmpHeader.CalcLineProfitServices.Value;
                                            calcprofit_return = true;
                                        }
                                        break;
                                    case 4: //kollektion
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value == true)
                                        {
                                            NewLine.avance = CurrentWo_TmpHeader.CalcLineProfitCollection.Value;
                                            calcprofit_return = true;
                                        }
                                        break;
                                    case 5: //Salgstykliste
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value == true)
                                        {
                                            NewLine.avance = CurrentWo_TmpHeader.CalcLineProfitBOM.Value;
                                            calcprofit_return = true;
                                        }
                                        break;
                                }

                                if (calcprofit_return == true)
                                {
                                    BeregnLinje(cal_line_approach.profit_rate_amount, true);
                                }
                                else
                                {
                                    BeregnLinje(cal_line_approach.line_sum, true);
                                }
                            }
                            else
                            {
                                BeregnLinje(cal_line_approach.line_sum, true);
                            }
                            #endregion

                            // Shows the cost price with thousands separators; the F2 specifier
                            // does not reformat the already formatted string.
                            tbLinjeKostPris.Text = string.Format("{0:F2}", kostpris.ToString("#,##0.00"));
                        }
                    }
                    catch (Exception f)
                    { }

                    // Set on every call outside the try blocks. The direct casts require an int
                    // and a non-DBNull string in the product row.
                    NewLine.LagerKode = (int)_product.Rows[0]["Lagerkode"];
                    NewLine.TransportMåde = (string)_product.Rows[0]["Transportmaade"];
                    try
                    {
                        DataTable vareGruppe = new DataTable();
                        int vaVareGruppe;
                        // Convert.ToString turns a DBNull group into an empty string, which fails
                        // the parse and so skips the accounting lookup.
                        bool vaVareGruppetr = int.TryParse(Convert.ToString(_product.Rows[0]["Gruppe"]), out vaVareGruppe);

                        int vaDebitorGruppe;
                        // A customer number with no match in the cached list makes FirstOrDefault
                        // return null and the Gruppe access throw, which lands in the catch that
                        // assigns fejlkonto.
                        bool vaDebitorGruppetr = int.TryParse(Convert.ToString(InMemoryLists.Customers(false).Where(deb => deb.DebitorNr == CurrentWo_TmpHeader.FakKundeNr).FirstOrDefault().Gruppe), out vaDebitorGruppe);

                        if (vaVareGruppetr == true && vaDebitorGruppetr == true)
                        {
                            // Runs only when both groups parsed; otherwise vareGruppe stays empty
                            // and the else branch assigns fejlkonto.
                            vareGruppe = db_accounting_func.get_sales_accounting(vaVareGruppe, vaDebitorGruppe, gl_con.da);
                        }

                        NewLine.VareMomsKode = _product.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)_product.Rows[0]["Salgsmomskode"] : 0;
                        NewLine.VareGruppe = _product.Rows[0]["Gruppe"] != DBNull.Value ? (int)_product.Rows[0]["Gruppe"] : 0;

                        if (vareGruppe.Rows.Count > 0)
                        {
                            // Convert.ToString turns a DBNull account into an empty string, which
                            // the checks below then replace with fejlkonto.
                            NewLine.VareSalgsFinansNr = Convert.ToString(vareGruppe.Rows[0]["VareSalgFinansNr"]);
                            NewLine.VareForbrugFinansNr = Convert.ToString(vareGruppe.Rows[0]["VareForbrugFinansNr"]);
                            NewLine.LagerFinansNr = Convert.ToString(vareGruppe.Rows[0]["LagerFinansNr"]);

                            if (Convert.ToString(vareGruppe.Rows[0]["VareSalgFinansNr"]) == "")
                            {
                                NewLine.VareSalgsFinansNr = fejlkonto;
                            }

                            if (Convert.ToString(vareGruppe.Rows[0]["VareForbrugFinansNr"]) == "")
                            {
                                NewLine.VareForbrugFinansNr = fejlkonto;
                            }

                            if (Convert.ToString(vareGruppe.Rows[0]["LagerFinansNr"]) == "")
                            {
                                NewLine.LagerFinansNr = fejlkonto;
                            }
                        }
                        else
                        {
                            // Without an accounting row, all three accounts go to fejlkonto.
                            NewLine.VareSalgsFinansNr = fejlkonto;
                            NewLine.VareForbrugFinansNr = fejlkonto;
                            NewLine.LagerFinansNr = fejlkonto;
                        }
                    }
                    catch
                    {
                        NewLine.VareSalgsFinansNr = fejlkonto;
                        NewLine.VareForbrugFinansNr = fejlkonto;
                        NewLine.LagerFinansNr = fejlkonto;
                    }

                    NewLine.remark = bemærkning;

                    tbLinjeVareType.Text = "";

                    switch (tempvaretype)
                    {
                        case (-1):
                            tbLinjeVareType.Text = "";
                            break;
                        case (0):
                            tbLinjeVareType.Text = "Vare";
                            break;
                        case (1):
                            tbLinjeVareType.Text = "Ydelse";
                            break;
                        default:
                            tbLinjeVareType.Text = "";
                            break;
                    }

                    // The entity's price is read as it is. Only 0 or a product change triggers
                    // repricing.
                    decimal PrisRV = NewLine.PrisRV;
                    decimal list_avance = 0.00M;

                    if (PrisRV == 0.00M || _change_vare == true)
                    {
                        int vaVareMomsKode;
                        int.TryParse(Convert.ToString(_product.Rows[0]["Salgsmomskode"]), out vaVareMomsKode);
                        decimal MomsPct;
                        // The rate comes from the VAT box, and text that does not parse gives 0.
                        decimal.TryParse(tbMomsPct.Text, out MomsPct);
                        decimal DebitorMomsPct = 0.00M;
                        // Codes 0 and 1 take the form's rate, any other code takes none.
                        if (vaVareMomsKode == 0)
                        { //Normal moms
                            DebitorMomsPct = MomsPct;
                        }
                        else if (vaVareMomsKode == 1)
                        { //Normal moms
                            DebitorMomsPct = MomsPct;
                        }
                        else
                        { //Uden moms
                            DebitorMomsPct = 0.00M;
                        }

                        //Vare pris
                        NewLine.MomsPct = DebitorMomsPct;

                        string pris_kode = cbPrisKode.Text;
                        decimal PriseRV1 = 0.00M;
                        decimal Prisiato = 0.00M;

                        assemble_product_salesprice_method tempSalesPrisMethod = 0;
                        // Only collections read the price method from the inventory settings.
                        if (tempvaretype == 4) //Koll.
                        {
                            tempSalesPrisMethod = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;
                        }
                        else
                        {
                            tempSalesPrisMethod = 0;
                        }

                        #region Fills produkt price
                        if (tempSalesPrisMethod != assemble_product_salesprice_method.netina_list_cost)
                        {
                            // PrisRV comes from the out argument, and Pris from the returned value
                            // parsed through its text.
                            decimal.TryParse(Convert.ToString(GlobalFunctionsFunc.GetPriceItem(urplinietilfvarenr, pris_kode, CustomerCurrencyRate, CustomerCurrency, DebitorMomsPct, out PriseRV1, _product, gl_con.da)), out Prisiato);
                            NewLine.PrisRV = PriseRV1;
                            NewLine.Pris = Prisiato;
                        }
                        else
                        {
                            PriseRV1 = 0.00M;
                            Prisiato = 0.00M;
                            NewLine.Pris = Prisiato;
                            NewLine.PrisRV = PriseRV1;
                        }
                        #endregion

                        #region Beregner afgiften
                        decimal totalafgift_perunit = 0.00M;
                        decimal amount_tax = 0.00M;
                        decimal total_afgift = 0.00M;
                        // Excise is calculated from NewLine.Antal only for a customer currency
                        // other than the active standard one; otherwise AfgiftPrEnhed is set to 0.
                        if (tempSalesPrisMethod != assemble_product_salesprice_method.netina_list_cost)
                        {
                            if (CustomerCurrency != GlobalVar.ActiveStdValuta)
                            {
                                GlobalFunctionsFunc.CalcTotalLine_excise_tax(NewLine.Antal, afgift, CustomerCurrencyRate, CustomerCurrency, ref totalafgift_perunit, ref amount_tax, ref total_afgift);
                            }
                        }

                        if (tempSalesPrisMethod != assemble_product_salesprice_method.netina_list_cost)
                        {
                            NewLine.AfgiftPrEnhed = totalafgift_perunit;
                        }
                        else
                        {
                            // netina_list_cost drops the product's excise and stores 0 per unit.
                            afgift = 0.00M;
                            totalafgift_perunit = 0.00M;
                            NewLine.AfgiftPrEnhed = totalafgift_perunit;
                        }
                        #endregion

                        #region Fills post sales price
                        if (tempSalesPrisMethod != assemble_product_salesprice_method.netina_list_cost)
                        {
                            // Needs an active grid row, whose FakKundeNr and Valuta cells feed the
                            // profit lookup.
                            if (LicenseUtils.Avance == true)
                            {
                                decimal antalPrEnhed = NewLine.Antal;
                                ItemCustAvance.GetFromAvance(NewLine.VareNr.ToString(), //itemno
                                                                                     Grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), //debitnr
                                                                                     antalPrEnhed, //qty
                                                                                     Grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), //valutakurs
                                                                                     ref list_avance, gl_con);

                                // Through the two branches below, any non-zero list_avance ends up
                                // as the line's avance; a zero result keeps the existing value.
                                decimal _prisstadetillUpdate = Convert.ToDecimal(NewLine.avance);
                                //avance
                                if (_prisstadetillUpdate == 0.00M && list_avance != 0.00M)
                                {
                                    NewLine.avance = list_avance;
                                }
                                else if (_prisstadetillUpdate != 0.00M && list_avance != 0.00M && list_avance != _prisstadetillUpdate)
                                {
                                    NewLine.avance = list_avance;
                                }
                                if (GlobalVar.MasterInfo.MasterStatus == true)
                                {
                                    LandaroMessageBox.Show("Efter avance = Procent:" + list_avance.ToString());
                                }
                            }

                            // The separately licensed discount lookup uses the entity's quantity
                            // and its price after GetPriceItem.
                            if (LicenseUtils.PriceDiscount == true)
                            {
                                //Fills post sales discount
                                decimal list_price = 0.00M;
                                decimal list_amount = 0.00M;
                                decimal list_discount = 0.00M;

                                decimal antalPrEnhed = NewLine.Antal;

                                decimal nuværende_pris = NewLine.PrisRV;

                                ItemCustDiscount.GetFromDiscount(
                                    _product.Rows[0]["VareNr"].ToString(), //itemno
                                    Grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), //custno
                                    antalPrEnhed, //qty
                                    Grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), //valutakurs
                                    ref list_price, ref list_amount, ref list_discount, gl_con.da);

                                // The amount reduction applies only to a positive price, and a
                                // non-zero list_price then overrides it.
                                if (list_amount != 0.00M)
                                {
                                    if (nuværende_pris > 0.00M)
                                        NewLine.PrisRV = nuværende_pris - list_amount;
                                }
                                if (list_price != 0.00M)
                                {
                                    NewLine.PrisRV = list_price;
                                }

                                var _discountPct = NewLine.RabatPct;
                                // A percentage already on the line wins over the looked-up one.
                                if (_discountPct == 0.00M && list_discount != 0.00M)
                                {
                                    NewLine.RabatPct = list_discount;
                                }

                                // Master mode shows the three discount results in a message box.
                                if (GlobalVar.MasterInfo.MasterStatus == true)
                                {
                                    LandaroMessageBox.Show("Efterrabat = Pris:" + list_price.ToString() + " Beløb:" + list_amount.ToString() + " Procent:" + list_discount.ToString());
                                }
                            }
                        }
                        #endregion
                    }

                    // Final recalculation after pricing. The profit approach is used only when a
                    // customer profit was found.
                    if (LicenseUtils.Avance == true && list_avance != 0.00M)
                    {
                        BeregnLinje(cal_line_approach.profit_rate_amount, true);
                    }
                    else
                    {
                        BeregnLinje(cal_line_approach.line_sum, true);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the new selection in three ways. The first tab reloads the work order list. The
        /// settings tab copies the header's line-profit values into the *Check fields. The search
        /// tool is enabled with F5 only on the first two tabs.
        /// </summary>
        private void McTab_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 0)
            {
                // Refreshes the work order list each time the first tab is shown.
                Refresh_wo_listview(true, true, "mcTab_SelectedTabChanged", false, true, true, false);
            }
            else if (mcTab.SelectedTab != null && mcTab.SelectedTab.Key == "WoSettings")
            {
                // Without a loaded header the copy is skipped. Otherwise the *Check fields record
                // the header's profit flags and values as they stand when the settings tab opens,
                // before any edit there.
                if (CurrentWo_TmpHeader != null)
                {
                    UseCalcLineProfitCheck = CurrentWo_TmpHeader.UseCalcLineProfit.Value;
                    CalcLineProfitPriceTypeCheck = CurrentWo_TmpHeader.CalcLineProfitPriceType;
                    CalcLineProfitProductCheck = CurrentWo_TmpHeader.CalcLineProfitProduct.Value;
                    CalcLineProfitServicesCheck = CurrentWo_TmpHeader.CalcLineProfitServices.Value;
                    CalcLineProfitCollectionCheck = CurrentWo_TmpHeader.CalcLineProfitCollection.Value;
                    CalcLineProfitBOMCheck = CurrentWo_TmpHeader.CalcLineProfitBOM.Value;

                    UseCalcLineProfitProductCheck = CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value;
                    UseCalcLineProfitServicesCheck = CurrentWo_TmpHeader.UseCalcLineProfitServices.Value;
                    UseCalcLineProfitCollectionCheck = CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value;
                    UseCalcLineProfitBOMCheck = CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value;
                }
            }

            // Any tab other than the first two disables the search tool and removes its F5
            // shortcut.
            if (mcTab.SelectedTab != null && (mcTab.SelectedTab.Index == 0 || mcTab.SelectedTab.Index == 1))
            {
                ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.F5;
            }
            else
            {
                ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.None;
            }
        }

        /// <summary>
        /// Fires before the selection moves, and it reads mcTab.SelectedTab rather than the event
        /// arguments, so it checks the tab being left.
        /// </summary>
        private void McTab_SelectedTabChanging(object sender, SelectedTabChangingEventArgs e)
        {
            if (mcTab.SelectedTab != null)
            {
                if (mcTab.SelectedTab.Key == "WoSettings")
                {
                    // Runs on every departure from the settings tab, whichever tab comes next,
                    // after the *Check fields were filled when that tab opened.
                    LoopLinesCalclineProfit(false);
                }
            }
        }
    }
}
