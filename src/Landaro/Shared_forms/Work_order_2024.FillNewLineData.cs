/*
 * Fills a new work-order line (OPGLIN_TMP) from the first row of a product table, handles
 * switching between the mcTab tabs, and sends the current work order through landaro_2_reeft.
 * FillNewLineData copies product fields, picks ledger accounts from the product and customer
 * groups, and sets VAT, prices, excise, profit and discount before a final BeregnLinje call. The
 * tab handlers share ten *Check fields. SelectedTabChanged copies the header's line-profit
 * settings into them when WoSettings is opened. SelectedTabChanging runs LoopLinesCalclineProfit
 * when WoSettings is left, and it compares those copies with the header to decide whether every
 * line must be recalculated. Send_to_reeft first saves the work order, then reads the header row
 * back from the database, passes it on and marks the unsent lines in CurrentWo_TmpLines.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Landaro.DAL;
using ToolLib;
using Newtonsoft.Json;
using System.Data.SqlClient;
using Landaro.Functions;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        /// <summary>
        /// Reads only row 0 of _product. Most fields are written straight into NewLine, and the
        /// form's line text boxes are updated as a side effect.
        /// </summary>
        private void FillNewLineData(OPGLIN_TMP NewLine, DataTable _product)
        {
            // An empty product table leaves NewLine untouched and opens no connection.
            if (_product.Rows.Count > 0)
            {
                // The da adapter of this connection is passed to the accounting, price and
                // discount lookups below, and the connection is disposed when the method ends.
                using (var _d = new db_conn(Name))
                {
                    string _sttm_varenr = _product.Rows[0]["VareNr"].ToString();
                    string _sttm_Navn = _product.Rows[0]["Navn"].ToString();

                    bool pushupremark = false;
                    // Convert.ToString turns DBNull into an empty string, which TryParse rejects,
                    // so the popup shows only for a parseable true value.
                    bool.TryParse(Convert.ToString(_product.Rows[0]["VisPopupBem"]), out pushupremark);

                    // This text is also stored in NewLine.remark further down, whether or not the
                    // popup was shown.
                    string poppumremark = Convert.ToString(_product.Rows[0]["PopupBem"]);

                    if (pushupremark)
                    {
                        ShowLineRemarkPopup(_sttm_varenr, _sttm_Navn, poppumremark);
                    }

                    short _sttm_Varetype = 0;
                    // A missing or non-numeric VareType leaves 0, so the switches below treat such
                    // a product like type 0.
                    short.TryParse(System.Convert.ToString(_product.Rows[0]["VareType"]), out _sttm_Varetype);

                    decimal read_excise_tax = 0;
                    // An unparseable excise_tax leaves 0. The value is used only in the excise
                    // calculation further down.
                    decimal.TryParse(Convert.ToString(_product.Rows[0]["excise_tax"]), out read_excise_tax);

                    try
                    {
                        // A line that already has a Betegnelse keeps these fields and its cost
                        // unless _change_vare is set.
                        if (NewLine.Betegnelse == "" || _change_vare)
                        {
                            int _Lokation = 0;
                            int.TryParse(Convert.ToString(_product.Rows[0]["Lokation"]), out _Lokation);

                            // A missing, zero or negative Lokation falls back to
                            // inventory_settings.default_location.
                            if (_Lokation <= 0)
                                _Lokation = Landaro.Parameters.inventory_settings.default_location;

                            NewLine.InColli = false;
                            NewLine.Varetype = _sttm_Varetype;
                            NewLine.Lokation = _Lokation.ToString();
                            NewLine.Betegnelse = _product.Rows[0]["Navn"].ToString();
                            NewLine.Enhed = _product.Rows[0]["Enhedsalg"].ToString();




                            // The (decimal) cast needs the column to hold a decimal, and DBNull
                            // becomes 0.00. A cast failure in this block is caught at the message
                            // box below.
                            decimal _kost = (_product.Rows[0]["StdKost"] != DBNull.Value
                          ? (decimal)_product.Rows[0]["StdKost"]
                          : 0.00M);
                            NewLine.VareKøbsPris = _kost;


                            // StdKostDiscount is stored as list_price, with DBNull becoming 0.00.
                            decimal _list_price = (_product.Rows[0]["StdKostDiscount"] != DBNull.Value
                                ? (decimal)_product.Rows[0]["StdKostDiscount"]
                                : 0.00M);
                            NewLine.list_price = _list_price;
                            // When line profit is enabled on the header, the item type picks which
                            // header percentage goes into avance. Only types 0, 1, 4 and 5 have a
                            // percentage, and any other type keeps its avance.
                            if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                            {
                                bool use_cla_apraoach = false;

                                // Example: a type 1 line with UseCalcLineProfitServices true takes
                                // avance = CalcLineProfitServices and is recalculated with
                                // profit_and_cost_stdprice. If that flag is false, the line uses
                                // cost_and_discount.
                                switch (_sttm_Varetype)
                                {
                                    case 0:
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value)
                                        {
                                            NewLine.avance = CurrentWo_TmpHeader.CalcLineProfitProduct.Value;
                                            use_cla_apraoach = true;
                                        }
                                        break;
                                    case 1:
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitServices.Value)
                                        {
                                            NewLine.avance = CurrentWo_TmpHeader.CalcLineProfitServices.Value;
                                            use_cla_apraoach = true;
                                        }
                                        break;
                                    case 4:
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value)
                                        {
                                            NewLine.avance = CurrentWo_TmpHeader.CalcLineProfitCollection.Value;
                                            use_cla_apraoach = true;
                                        }
                                        break;
                                    case 5:
                                        if (CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value)
                                        {
                                            NewLine.avance = CurrentWo_TmpHeader.CalcLineProfitBOM.Value;
                                            use_cla_apraoach = true;
                                        }
                                        break;
                                }

                                if (use_cla_apraoach == true)
                                {
                                    BeregnLinje(cal_line_approach.profit_and_cost_stdprice, true);
                                }
                                else
                                {
                                    BeregnLinje(cal_line_approach.cost_and_discount, true);
                                }
                            }
                            else
                            {
                                BeregnLinje(cal_line_approach.cost_and_discount, true);
                            }
                            // ToString("#,##0.00") already produces the text, so the {0:F2} format
                            // only inserts that string. Example: 1234.5 shows as 1,234.50, with
                            // separators taken from the current culture.
                            tbLinjeKostPris.Text = string.Format("{0:F2}", (_kost).ToString("#,##0.00"));
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception here only shows its message. The remaining fields below are
                        // still filled.
                        Landaro.Utilities.LandaroMessageBox.Show(ex.Message);
                    }

                    // LagerKode and TransportMåde are set on every call, outside the _change_vare
                    // condition and outside any try block.
                    NewLine.LagerKode = (int)_product.Rows[0]["Lagerkode"];
                    NewLine.TransportMåde = ((string)_product.Rows[0]["Transportmaade"]);

                    try
                    {
                        //debitor type
                        int Vare_Gruppe = 0;
                        // IslandPerson is true only when the product Gruppe parses as an int.
                        bool IslandPerson = int.TryParse(Convert.ToString(_product.Rows[0]["Gruppe"]), out Vare_Gruppe);

                        int DebGruppe = 0;
                        // Looks up the invoice customer (FakKundeNr of the header) in the
                        // in-memory customer list and parses its Gruppe into DebGruppe. If no
                        // customer matches, the access throws and the catch below runs.
                        bool DebitorPerson = int.TryParse(Convert.ToString(Landaro.Functions.InMemoryLists.Customers(false).Where(deb => deb.DebitorNr == this.CurrentWo_TmpHeader.FakKundeNr).FirstOrDefault().Gruppe), out DebGruppe);

                        DataTable WebshopSalesTable = new DataTable();

                        // The accounting lookup needs both groups. Otherwise the table stays empty
                        // and the else branch sets all three accounts to fejlkonto.
                        if (IslandPerson && DebitorPerson)
                        {
                            WebshopSalesTable = Landaro.DAL.db_accounting_func.get_sales_accounting(Vare_Gruppe, DebGruppe, _d.da);
                        }

                        // The (int) casts need int columns, and DBNull becomes 0. A cast failure
                        // goes to the catch below.
                        NewLine.VareMomsKode = (_product.Rows[0]["Salgsmomskode"] != DBNull.Value
                  ? (int)_product.Rows[0]["Salgsmomskode"]
                  : 0);
                        NewLine.VareGruppe = (_product.Rows[0]["Gruppe"] != DBNull.Value
                  ? (int)_product.Rows[0]["Gruppe"]
                  : 0);

                        // Only row 0 of the accounting result is used. Each blank account falls
                        // back to fejlkonto on its own, e.g. an empty VareSalgFinansNr replaces
                        // only the sales account.
                        if (WebshopSalesTable.Rows.Count > 0)
                        {
                            NewLine.VareSalgsFinansNr = Convert.ToString(WebshopSalesTable.Rows[0]["VareSalgFinansNr"]);
                            NewLine.VareForbrugFinansNr = Convert.ToString(WebshopSalesTable.Rows[0]["VareForbrugFinansNr"]);
                            NewLine.LagerFinansNr = Convert.ToString(WebshopSalesTable.Rows[0]["LagerFinansNr"]);

                            if (Convert.ToString(WebshopSalesTable.Rows[0]["VareSalgFinansNr"]) == "") NewLine.VareSalgsFinansNr = fejlkonto;
                            if (Convert.ToString(WebshopSalesTable.Rows[0]["VareForbrugFinansNr"]) == "") NewLine.VareForbrugFinansNr = fejlkonto;
                            if (Convert.ToString(WebshopSalesTable.Rows[0]["LagerFinansNr"]) == "") NewLine.LagerFinansNr = fejlkonto;
                        }
                        else
                        {
                            NewLine.VareSalgsFinansNr = fejlkonto;
                            NewLine.VareForbrugFinansNr = fejlkonto;
                            NewLine.LagerFinansNr = fejlkonto;
                        }
                    }
                    catch
                    {
                        // Any exception in the block above sends all three accounts to fejlkonto,
                        // including the case where no customer matches.
                        NewLine.VareSalgsFinansNr = fejlkonto;
                        NewLine.VareForbrugFinansNr = fejlkonto;
                        NewLine.LagerFinansNr = fejlkonto;
                    }

                    // Remarks to lines - no permanent remarks
                    NewLine.remark = poppumremark;

                    // A label is shown only for types 0 and 1. Type -1 and every other type leave
                    // the box empty.
                    tbLinjeVareType.Text = "";

                    switch (_sttm_Varetype)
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
                        default:
                            tbLinjeVareType.Text = "";
                            break;
                    }
                    // Pricing, VAT and excise run only when the line has no PrisRV yet or the
                    // product was changed. A line with a set price keeps it, and _product_avance
                    // then stays 0.
                    decimal _platform_price = NewLine.PrisRV;
                    decimal _product_avance = 0.00M;

                    if (_platform_price == 0.00M || _change_vare)
                    {
                        int VareMomskd;
                        // VAT codes 0 and 1 take the rate typed in tbMomsPct, and any other code
                        // gives 0. An unparseable code leaves 0 and so takes the typed rate, and
                        // unparseable box text gives a rate of 0.
                        int.TryParse(Convert.ToString(_product.Rows[0]["Salgsmomskode"]), out VareMomskd);

                        decimal currvat = 0;
                        decimal.TryParse(tbMomsPct.Text, out currvat);

                        decimal varevat = 0.00M;

                        if (VareMomskd == 0)
                        {
                            //local and EU countries
                            varevat = currvat;
                        }
                        else if (VareMomskd == 1)
                        {
                            //Codes10;
                            varevat = currvat;
                        }
                        else
                        {
                            //Codes for 0-rate
                            varevat = 0.00M;
                        }

                        NewLine.MomsPct = varevat;

                        // The price code shown in cbPrisKode selects which price GetPriceItem
                        // looks up.
                        string Virk_pris_kode = cbPrisKode.Text;

                        decimal _platform_price_exl_vat = 0.00M;
                        decimal _cust_price_exl_vat = 0.00M;

                        Landaro.Utilities.assemble_product_salesprice_method _calc_sales_price_method = 0;

                        // Only type 4 lines read assemble_product_salesprice_method from the
                        // inventory settings. Every other type uses the value 0.
                        if (NewLine.Varetype == 4)
                            _calc_sales_price_method = (assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;
                        else
                            _calc_sales_price_method = (assemble_product_salesprice_method)0;// must be set to 0 ( Determine a new cost price for a pri assembled product based on all assemble lines )

                        if (_calc_sales_price_method != assemble_product_salesprice_method.Set_allowed_disc_oneline)
                        {
                            // GetPriceItem returns the customer price, which is converted through
                            // a string to a decimal (0 if it doesn't parse). It also returns the
                            // platform price excluding VAT through the out parameter. PrisRV gets
                            // the platform price and Pris gets the customer price.
                            decimal.TryParse(Convert.ToString(Landaro.Functions.GlobalFunctionsFunc.GetPriceItem(_sttm_varenr, Virk_pris_kode, CustomerCurrencyRate, CustomerCurrency, varevat, out _platform_price_exl_vat, _product, _d.da)), out _cust_price_exl_vat);


                            NewLine.PrisRV = _platform_price_exl_vat;
                            NewLine.Pris = _cust_price_exl_vat;
                        }
                        else
                        {
                            // In Set_allowed_disc_oneline mode both prices are zeroed, and the
                            // excise and discount steps below are skipped.
                            _platform_price_exl_vat = 0.00M;
                            _cust_price_exl_vat = 0.00M;
                            NewLine.Pris = _cust_price_exl_vat;
                            NewLine.PrisRV = _platform_price_exl_vat;

                        }

                        decimal _cust_excies_ptr_unit = 0.00M;

                        decimal _cust_excies_exl = 0.00M;
                        decimal _platform_excies_exl = 0.00M;
                        decimal _cust_excies_incl = 0.00M;

                        if (_calc_sales_price_method != assemble_product_salesprice_method.Set_allowed_disc_oneline)
                        {
                            // Excise is set only under the ExciseExcludedVat license, for type 0
                            // lines whose RemarkChange is false. The per-unit amount comes from
                            // CalcTotalLine_excise_tax using the quantity in NewLine.Antal,
                            // read_excise_tax and the customer's currency and rate.
                            if (LicenseUtils.ExciseExcludedVat)
                            {
                                if (_sttm_Varetype == 0 && NewLine.RemarkChange == false)
                                {
                                    if (CustomerCurrency != GlobalVar.ActiveStdValuta)
                                    {
                                        Landaro.Functions.GlobalFunctionsFunc.CalcTotalLine_excise_tax(
                                            NewLine.Antal, read_excise_tax, CustomerCurrencyRate, CustomerCurrency,
                                            ref _cust_excies_ptr_unit, ref _cust_excies_exl, ref _cust_excies_incl);
                                    }

                                    // 10-03-2021 / Fixed excises so it is set to 0 when no CustomerCurrency specified
                                    NewLine.AfgiftPrEnhed = _cust_excies_ptr_unit;
                                }
                            }
                        }
                        else
                        {
                            // In Set_allowed_disc_oneline mode the line carries no excise.
                            read_excise_tax = 0.00M;
                            _cust_excies_ptr_unit = 0.00M;
                            NewLine.AfgiftPrEnhed = _cust_excies_ptr_unit;
                        }



                        // The profit and discount lookups run only under their licenses. They take
                        // the customer number and currency from the grid's active row rather than
                        // from CurrentWo_TmpHeader, so they depend on which row is active.
                        if (_calc_sales_price_method != assemble_product_salesprice_method.Set_allowed_disc_oneline)
                        {
                            // Additional logic regarding adv and discounts
                            if (LicenseUtils.Avance)
                            {
                                decimal _antal = NewLine.Antal;
                                // GetFromAvance writes the customer-specific profit into
                                // _product_avance through ref. It stays 0 when nothing applies.
                                ItemCustAvance.GetFromAvance(NewLine.VareNr.ToString(),
                                    ((UltraGrid)Grid_list).ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                    _antal,
                                    ((UltraGrid)Grid_list).ActiveRow.Cells["Valuta"].Value.ToString(),
                                    ref _product_avance, _d);

                                decimal _check_antal = NewLine.Antal;
                                // With quantity 0, any nonzero result is taken. Otherwise a
                                // nonzero result is taken unless it equals the quantity. Example:
                                // Antal 5 and a result of 12 sets avance to 12, while a result of
                                // 5 leaves avance unchanged.
                                if (_check_antal == 0 && _product_avance != 0)
                                {
                                    NewLine.avance = _product_avance;
                                }
                                else if (_check_antal != 0 && _product_avance != 0 && _product_avance != _check_antal)
                                {
                                    NewLine.avance = _product_avance;
                                }

                                // In master mode a message box shows the profit found.
                                if (GlobalVar.MasterInfo.MasterStatus)
                                    Landaro.Utilities.LandaroMessageBox.Show("Efter avance = Procent:" + _product_avance);
                            }

                            if (LicenseUtils.PriceDiscount)
                            {
                                decimal _product_price = 0.00M;
                                decimal _product_beløbrabat = 0.00M;
                                decimal _product_procentrabat = 0.00M;
                                decimal _antal = NewLine.Antal;
                                // Discounts start from PrisRV as GetPriceItem set it above.
                                decimal _platform_price_exl_vat_cls = NewLine.PrisRV;
                                ItemCustDiscount.GetFromDiscount(_product.Rows[0]["VareNr"].ToString(),
                                    ((UltraGrid)Grid_list).ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                    _antal,
                                    ((UltraGrid)Grid_list).ActiveRow.Cells["Valuta"].Value.ToString(),
                                    ref _product_price, ref _product_beløbrabat, ref _product_procentrabat, _d.da);

                                // The amount discount is applied first, and only to a positive
                                // price; a fixed price then overrides it. Example: PrisRV 100 with
                                // beløbrabat 10 gives 90, but a _product_price of 80 makes it 80.
                                // A percentage discount fills RabatPct only if the line has none
                                // yet.
                                if (_product_beløbrabat != 0 && _platform_price_exl_vat_cls > 0)
                                {
                                    NewLine.PrisRV = _platform_price_exl_vat_cls - _product_beløbrabat;
                                }
                                if (_product_price != 0)
                                {
                                    NewLine.PrisRV = _product_price;
                                }
                                if (NewLine.RabatPct == 0 && _product_procentrabat != 0)
                                {
                                    NewLine.RabatPct = _product_procentrabat;
                                }

                                // In master mode a message box shows the discount values returned.
                                if (GlobalVar.MasterInfo.MasterStatus)
                                    Landaro.Utilities.LandaroMessageBox.Show("Efterrabat = Pris:" +
                                            _product_price + " Beløb:" + _product_beløbrabat + " Procent:" + _product_procentrabat);

                            }
                        }
                    }

                    // The final recalculation uses profit_and_discount only when the Avance
                    // license found a nonzero profit above, and cost_and_discount otherwise.
                    if (LicenseUtils.Avance && _product_avance != 0)
                        BeregnLinje(cal_line_approach.profit_and_discount, true);
                    else
                        BeregnLinje(cal_line_approach.cost_and_discount, true);
                }
            }
        }

        #region Custom user functions related to form controls

        /// <summary>
        /// Runs after the selection changes. Tab 0 refreshes the work-order list. WoSettings copies
        /// the header's ten line-profit values into the *Check fields. Employeehours reloads the
        /// registered hours. The search tool state is then set for the new tab.
        /// </summary>
        private void McTab_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 0)
            {
                Refresh_wo_listview(true, true, "mcTab_SelectedTabChanged", false, true, true, false);
            }
            else if (mcTab.SelectedTab != null && mcTab.SelectedTab.Key == "WoSettings")
            {
                if (CurrentWo_TmpHeader != null)
                {
                    // These copies are the baseline that LoopLinesCalclineProfit compares against
                    // when the WoSettings tab is left, so edits made on that tab can be detected.
                    UseCalcLineProfitCheck = (bool)CurrentWo_TmpHeader.UseCalcLineProfit;
                    CalcLineProfitPriceTypeCheck = (string)CurrentWo_TmpHeader.CalcLineProfitPriceType;
                    CalcLineProfitProductCheck = (decimal)CurrentWo_TmpHeader.CalcLineProfitProduct;
                    CalcLineProfitServicesCheck = (decimal)CurrentWo_TmpHeader.CalcLineProfitServices;
                    CalcLineProfitCollectionCheck = (decimal)CurrentWo_TmpHeader.CalcLineProfitCollection;
                    CalcLineProfitBOMCheck = (decimal)CurrentWo_TmpHeader.CalcLineProfitBOM;
                    UseCalcLineProfitProductCheck = (bool)CurrentWo_TmpHeader.UseCalcLineProfitProduct;
                    UseCalcLineProfitServicesCheck = (bool)CurrentWo_TmpHeader.UseCalcLineProfitServices;
                    UseCalcLineProfitCollectionCheck = (bool)CurrentWo_TmpHeader.UseCalcLineProfitCollection;
                    UseCalcLineProfitBOMCheck = (bool)CurrentWo_TmpHeader.UseCalcLineProfitBOM;
                }
            }
            else if (mcTab.SelectedTab != null && mcTab.SelectedTab.Key == "Employeehours")
            {
                // A new context is opened for each visit, so the hours grid reflects the database
                // at the moment of switching.
                using (var WorkOrderContZ = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    GridEmployeeHours.DataSource = null;
                    // Selects registered task lines for the active company whose work_order_id
                    // equals the header's BilagsNr.
                    list_employee_hours = WorkOrderContZ.Work_task_lines_Temp.Where(w => w.Company == GlobalVar.ActiveId && w.work_order_id == CurrentWo_TmpHeader.BilagsNr && w.registered == true).ToList();

                    if (list_employee_hours.Any())
                    {
                        GridEmployeeHours.SetDataBinding(list_employee_hours, "");
                    }
                    else
                    {

                        // With no registered hours, the grid is bound to one new
                        // Work_task_lines_Temp instead of the empty list.
                        GridEmployeeHours.SetDataBinding(new Work_task_lines_Temp(), "");
                    }

                    GridEmployeeHours.Refresh();
                }
            }

            // The search tool and its F5 shortcut are active only on tabs 0 and 1. Every other
            // tab, or no tab at all, disables it and clears the shortcut.
            if (mcTab.SelectedTab != null)
            {
                if (mcTab.SelectedTab.Index == 0 || mcTab.SelectedTab.Index == 1)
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
            else
            {
                ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.None;
            }
        }

        /// <summary>
        /// Runs before the selection changes, so SelectedTab is the tab being left. Leaving
        /// WoSettings may recalculate all lines, and leaving Overviews recalculates the header
        /// totals.
        /// </summary>
        private void McTab_SelectedTabChanging(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventArgs e)
        {
            if (mcTab.SelectedTab != null)
            {
                switch (mcTab.SelectedTab.Key)
                {
                    case "WoSettings":
                        LoopLinesCalclineProfit();
                        break;
                    case "Overviews":
                        Calc_and_upd_header_total("McTab_SelectedTabChanging", true);
                        break;
                }
            }
        }

        /// <summary>
        /// Removes the temporary line first, then recalculates every line's profit through
        /// WoFunctions.LoopLinesCalcProfit, but only if forced or if the settings differ from the
        /// *Check copies. Returns true when nothing ran or the header is null.
        /// </summary>
        private bool LoopLinesCalclineProfit(bool AvoidValueCheck = false)
        {
            RemoveTmpLine(false);

            bool ok = true;
            if (CurrentWo_TmpHeader != null)
            {
                // && binds tighter than ||, so the price type and the four percentages count only
                // while UseCalcLineProfit is on. A change to any of the four Use flags triggers on
                // its own. Example: UseCalcLineProfit false and UseCalcLineProfitBOM switched on
                // still recalculates.
                if (AvoidValueCheck == true ||
                    (CurrentWo_TmpHeader.UseCalcLineProfit.Value
                        &&
                        (CalcLineProfitPriceTypeCheck != CurrentWo_TmpHeader.CalcLineProfitPriceType
                        || CalcLineProfitProductCheck != CurrentWo_TmpHeader.CalcLineProfitProduct.Value
                        || CalcLineProfitServicesCheck != CurrentWo_TmpHeader.CalcLineProfitServices.Value
                        || CalcLineProfitCollectionCheck != CurrentWo_TmpHeader.CalcLineProfitCollection.Value
                        || CalcLineProfitBOMCheck != CurrentWo_TmpHeader.CalcLineProfitBOM.Value)

                        || UseCalcLineProfitProductCheck != CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value
                        || UseCalcLineProfitServicesCheck != CurrentWo_TmpHeader.UseCalcLineProfitServices.Value
                        || UseCalcLineProfitCollectionCheck != CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value
                        || UseCalcLineProfitBOMCheck != CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value
                        ))
                {
                    // The wait form is shown during the loop and passed to it, then closed after
                    // 200 and disposed.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();

                    ok = WoFunctions.LoopLinesCalcProfit(WorkOrdersContext, CurrentWo_TmpHeader, CurrentWo_TmpHeader.Id, _runWaitForm);

                    // Refreshing the copies after a recalculation means leaving the tab again
                    // without edits doesn't run it a second time.
                    UseCalcLineProfitCheck = (bool)CurrentWo_TmpHeader.UseCalcLineProfit;
                    CalcLineProfitPriceTypeCheck = (string)CurrentWo_TmpHeader.CalcLineProfitPriceType;
                    CalcLineProfitProductCheck = (decimal)CurrentWo_TmpHeader.CalcLineProfitProduct;
                    CalcLineProfitServicesCheck = (decimal)CurrentWo_TmpHeader.CalcLineProfitServices;
                    CalcLineProfitCollectionCheck = (decimal)CurrentWo_TmpHeader.CalcLineProfitCollection;
                    CalcLineProfitBOMCheck = (decimal)CurrentWo_TmpHeader.CalcLineProfitBOM;
                    UseCalcLineProfitProductCheck = (bool)CurrentWo_TmpHeader.UseCalcLineProfitProduct;
                    UseCalcLineProfitServicesCheck = (bool)CurrentWo_TmpHeader.UseCalcLineProfitServices;
                    UseCalcLineProfitCollectionCheck = (bool)CurrentWo_TmpHeader.UseCalcLineProfitCollection;
                    UseCalcLineProfitBOMCheck = (bool)CurrentWo_TmpHeader.UseCalcLineProfitBOM;

                    _runWaitForm.CloseWaitForm(200); _runWaitForm.Dispose();
                }
            }
            return ok;
        }

        /// <summary>
        /// Forces the recalculation even when no setting differs from the copies.
        /// </summary>
        private void BrnReCalcLineProfit_Click(object sender, EventArgs e)
        {
            LoopLinesCalclineProfit(AvoidValueCheck: true);
        }

        /// <summary>
        /// Returns false only on ChangeConflictException, after writing the message to the console.
        /// Any other exception reaches the caller.
        /// </summary>
        private bool Submit_changes(DataContext DC)
        {
            try
            {
                System.Data.Linq.ChangeSet ChgSet = DC.GetChangeSet();

                DC.SubmitChanges();
                return true;
            }
            catch (ChangeConflictException e)
            {
                System.Data.Linq.ChangeSet ChgSet = DC.GetChangeSet();

                Console.WriteLine("Optimistic concurrency error.");
                Console.WriteLine(e.Message);

                return false;
            }

        }

        /// <summary>
        /// On a failed validation the cell is activated and its OriginalValue is restored before
        /// false is returned.
        /// </summary>
        private bool Validate_InvoiceCell(UltraGridCell current_Cell)
        {
            bool validate = true;

            // Validation fail
            if (!validate)
            {
                current_Cell.Activate();
                current_Cell.Value = current_Cell.OriginalValue;
                current_Cell.Refresh();
            }

            return validate;
        }
        #endregion

        #region Send to reeft

        /// <summary>
        /// Sends the current work order only when checkbox_sync_to_mobil is checked; otherwise it
        /// shows a message and returns false. It returns true only when wo_head reports success.
        /// </summary>
        private bool Send_to_reeft(SqlDataAdapter da, SqlConnection cn, mobile_work_order_action _action, bool _only_lines, bool _show_message_box)
        {
            bool send = false;

            if (checkbox_sync_to_mobil.Checked == true)
            {
                RemoveTmpLine(false);

                tcThisBilag.Focus();

                // The work order is saved before the header is read back through get_OPGHVD_TMP,
                // so the sent data includes the current edits.
                SaveWorkOrderContext();

                // Totals are recalculated only when there is an active row and exactly one
                // selected row.
                if (Grid_list.ActiveRow != null && Grid_list.Selected.Rows.Count == 1)
                {
                    // Calc to total amt.
                    Calc_and_upd_header_total("send_to_reeft");
                }

                int db_id = 0;

                try
                {
                    int i = cbBilagsType.SelectedIndex;

                    // A non-numeric tbBilagsNr throws here and ends in the catch below, returning
                    // false.
                    db_id = Convert.ToInt32(tbBilagsNr.Text);

                    // The caller's adapter is used only when both the adapter and the connection
                    // are given. Otherwise the else branch opens its own db_conn.
                    if (da != null && cn != null)
                    {
                        DataTable dt_head = db_work_order_func.get_OPGHVD_TMP(0, db_id, da);

                        // Exactly one header row is required. Otherwise nothing is sent and no
                        // message appears.
                        if (dt_head.Rows.Count == 1)
                        {
                            // Without the wo_landaro_2_reeft_folder setting a warning is shown and
                            // nothing is sent.
                            if (Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                            {
                                if (ThirdParty.Reeft.landaro_2_reeft.wo_head(dt_head, _only_lines))
                                {
                                    // Upd. mobil_id to notify we sent this record
                                    foreach (OPGLIN_TMP Row in CurrentWo_TmpLines)
                                    {
                                        // Only lines with a null or empty mobil_id get the sent
                                        // marker. Lines that already have an id keep it.
                                        if (Row.mobil_id == "" || Row.mobil_id == null)
                                        {
                                            Row.mobil_id = "sent_to_reeft";
                                        }
                                    }

                                    send = true;

                                    CurrentWo_TmpHeader.is_sync_to_mobil = checkbox_sync_to_mobil.Checked;

                                    // The confirmation appears only when asked for, and only for
                                    // the Add and Edit actions.
                                    if (_show_message_box == true)
                                    {
                                        if (_action == mobile_work_order_action.Add)
                                        {
                                            LandaroMessageBox.Show("Arbejdsordre " + db_id + " er sendt til Reeft!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else if (_action == mobile_work_order_action.Edit)
                                        {
                                            LandaroMessageBox.Show("Arbejdsordre " + db_id + " er sendt/opdateret til Reeft!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                LandaroMessageBox.Show("Landaro2Reeft mangler opsætting af mappe til reeft connector!\nHandling: gå til Landaro systemopsætning/arbejdsordre, og udfør\nden nødvendige opsætning!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    else
                    {
                        // New call to db. often not open for connection - use new conn
                        using (var _d = new db_conn(Name))
                        {
                            // Repeats the steps of the branch above on this method's own
                            // connection. A change to one branch has to be made in the other as
                            // well.
                            DataTable dt_head = db_work_order_func.get_OPGHVD_TMP(0, db_id, _d.da);

                            if (dt_head.Rows.Count == 1)
                            {
                                if (Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                {
                                    if (ThirdParty.Reeft.landaro_2_reeft.wo_head(dt_head, _only_lines))
                                    {
                                        // Upd. mobil_id to notify we sent this record
                                        foreach (OPGLIN_TMP Row in CurrentWo_TmpLines)
                                        {
                                            if (Row.mobil_id == "" || Row.mobil_id == null)
                                            {
                                                Row.mobil_id = "sent_to_reeft";
                                            }
                                        }

                                        send = true;

                                        CurrentWo_TmpHeader.is_sync_to_mobil = checkbox_sync_to_mobil.Checked;

                                        if (_show_message_box == true)
                                        {
                                            if (_action == mobile_work_order_action.Add)
                                            {
                                                LandaroMessageBox.Show("Arbejdsordre " + db_id + " er sendt til Reeft!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                            else if (_action == mobile_work_order_action.Edit)
                                            {
                                                LandaroMessageBox.Show("Arbejdsordre " + db_id + " er sendt/opdateret til Reeft!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    LandaroMessageBox.Show("Landaro2Reeft mangler opsætting af mappe til reeft connector!\nHandling: gå til Landaro systemopsætning/arbejdsordre, og udfør\nden nødvendige opsætning!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }
                    }

                }
                catch
                {
                    // Any exception in the send ends here without a message, so the method returns
                    // false.
                    int i = cbBilagsType.SelectedIndex;
                    db_id = 0;
                }
            }
            else
            {
                LandaroMessageBox.Show("Mobil app synkronisering mangler markering", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // False unless wo_head succeeded in one of the two branches.
            return send;
        }
        #endregion
    }
}
