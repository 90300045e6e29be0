/*
 * Two private members of the SalesOrder form append one line of type w_rest for a financial
 * account to the open order's line table in _ds_lines. delete_Insert_one_line_invoice_diff_line
 * reads the header values from the active GridOrders row, computes the totals and VAT with
 * GlobalFunctionsFunc, fills a DataRow directly and saves it through _bs_lines.
 * Insert_one_line_invoice_diff_line builds a sales_line_data object instead and prices it with
 * order_calculate. It then copies the object into a new table row, may register inventory
 * transactions, inserts the row over the supplied connection and binds the result to samle_items.
 * Both methods first turn the foreign-currency price into the standard currency using
 * _valuta_kurs_decimal. Both take the next line number from the last row of GridLines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities;
using ToolLib;
using tax_code = Landaro.Utilities.EF.tax_code;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        /// <summary>
        /// Adds one account line straight into the line DataTable and saves it through the binding
        /// source. It returns true only after the save call completes. It returns false for an
        /// empty item number or an account that GetFinanskonto does not find. Any exception also
        /// gives false, with no message shown, unlike the other method, which shows a message box.
        /// </summary>
        private bool delete_Insert_one_line_invoice_diff_line(string _vareNr, decimal _antal, decimal _priceVAL, decimal _priceRV)
        {
            bool functionReturnValue = false;

            // When the order's currency differs from the standard one, the standard-currency price
            // is the currency price times the rate, rounded to 2 decimals away from zero. For
            // example, 12.50 × 7.4567 = 93.20875 becomes 93.21. Otherwise both prices are equal.
            if (_valuta_label != GlobalVar.ActiveStdValuta)
            {
                _priceRV = Math.Round(_priceVAL * _valuta_kurs_decimal, 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                _priceRV = _priceVAL;
            }
            try
            {
                if (string.IsNullOrEmpty(_vareNr) == false)
                {
                    DataTable _dt = new DataTable();
                    // The first row of this account table supplies the VAT type text and the line
                    // description. An empty result ends the method with false before any row is
                    // built.
                    _dt = DBFinansKontiFunc.GetFinanskonto(_vareNr);
                    if (_dt.Rows.Count == 0)
                    {
                        return functionReturnValue;
                    }
                    int _fakturaId_fakHvd = 0;
                    // Header values come from GridOrders.ActiveRow, so an order row must be
                    // active. A null active row or cell throws, which the catch turns into false.
                    // Any value that fails to parse becomes 0, including the customer group that
                    // starts at -1.
                    int.TryParse(GridOrders.ActiveRow.Cells["Id"].Value.ToString(), out _fakturaId_fakHvd);
                    // The delivery date is always the current time, not a date taken from the
                    // order.
                    DateTime _fakturaDato_fakHvd = DateTime.Now;
                    int _fakturaNummer_fakHvd = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _fakturaNummer_fakHvd);
                    int _fakturaType_fakHvd = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["BilagsType"].Value.ToString(), out _fakturaType_fakHvd);
                    string _priceListCode_StringPaaFakHvd = GridOrders.ActiveRow.Cells["DebPrisKode"].Value.ToString();
                    string _kundeNr_fakHvd = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                    decimal _momsPct_fakHvd = Convert.ToDecimal(0.00);
                    decimal.TryParse(GridOrders.ActiveRow.Cells["MomsPct"].Value.ToString(), out _momsPct_fakHvd);
                    int _momsKode_fakHvd = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["MomsKode"].Value.ToString(), out _momsKode_fakHvd);
                    int _kundeGruppe_fakHvd = -1;
                    int.TryParse(GridOrders.ActiveRow.Cells["FakKundeGruppe"].Value.ToString(), out _kundeGruppe_fakHvd);

                    int maxRcNo = 0;
                    // The new line number is the last grid row's LinieNr plus one, so 7 gives 8.
                    // An empty grid gives 0, and an unparsable last value gives 1.
                    if (GridLines.Rows.Count > 0)
                    {
                        int _tempLinieNr = 0;
                        int.TryParse(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out _tempLinieNr);
                        maxRcNo = _tempLinieNr + 1;
                    }
                    else
                    {
                        maxRcNo = 0;
                    }

                    decimal _avance_pct = Convert.ToDecimal(0.00);
                    int _vareMomstype = 0;
                    // The account's VAT type text picks the line VAT kind. Text containing
                    // "(salgsmoms)" gives kind 0, and text containing "(købsmoms)" gives kind 1;
                    // both use the header VAT percent. Any other text with "moms" gives kind 2 at
                    // 0 percent. Text without "moms" also gives kind 2, and the percent stays 0.
                    // Despite its name, _avance_pct holds this VAT percent and is stored as
                    // MomsPct further down.
                    string _vatType = _dt.Rows[0]["Momskode"].ToString();
                    if ((_vatType.ToLower().Contains("moms")))
                    {
                        if ((_vatType.ToLower().Contains("(salgsmoms)")))
                        {
                            _vareMomstype = 0;
                            _avance_pct = _momsPct_fakHvd;
                        }
                        else if ((_vatType.ToLower().Contains("(købsmoms)")))
                        {
                            _vareMomstype = 1;
                            _avance_pct = _momsPct_fakHvd;
                        }
                        else
                        {
                            _vareMomstype = 2;
                            _avance_pct = Convert.ToDecimal(0.00);
                        }
                    }
                    else
                    {
                        _vareMomstype = 2;
                    }

                    int _vareGrpNr = 0;
                    int _lagerKode = 0;
                    decimal _vareKøbspris = Convert.ToDecimal(0.00);
                    decimal _list_price = Convert.ToDecimal(0.00);
                    int _varetype = 0;
                    decimal _ialt = Convert.ToDecimal(0.00);
                    decimal _ialtRV = Convert.ToDecimal(0.00);
                    // The line totals must be computed before the VAT call, because
                    // CalcVatAmountSalesItem takes _ialt and _ialtRV as input. The discount
                    // argument passed here is 0.
                    GlobalFunctionsFunc.CalcTotalLine(_antal, _priceVAL, _priceRV, 0, ref _ialt, ref _ialtRV);
                    decimal _moms = Convert.ToDecimal(0.00);
                    decimal _momsRV = Convert.ToDecimal(0.00);
                    decimal _ialt_rent = Convert.ToDecimal(0.00);
                    decimal _momsRent = Convert.ToDecimal(0.00);
                    GlobalFunctionsFunc.CalcVatAmountSalesItem(_ialt, _ialtRV, 0, 0, _vareMomstype, _avance_pct, ref _moms, ref _momsRV, ref _ialt_rent, ref _momsRent);

                    decimal _linieAvance = Convert.ToDecimal(0.00);
                    decimal _rabatPct = Convert.ToDecimal(0.00);
                    decimal _calculate_avance_pct = Convert.ToDecimal(0.00);
                    if ((_linieAvance == Convert.ToDecimal(0.00)))
                    {
                        if ((sales_settings.cal_avance_from == "cost_price") && (_vareKøbspris > Convert.ToDecimal(0.00)))
                        {
                            if ((_vareKøbspris > Convert.ToDecimal(0.00)))
                            {
                                _calculate_avance_pct = Convert.ToDecimal(((_priceRV / _vareKøbspris) - Convert.ToDecimal(1)) * Convert.ToDecimal(100));
                            }
                            else
                            {
                                _calculate_avance_pct = Convert.ToDecimal(100.00);
                            }
                        }
                        else if ((sales_settings.cal_avance_from == "list_price") && (_list_price > Convert.ToDecimal(0.00)))
                        {
                            if ((_list_price > Convert.ToDecimal(0.00)))
                            {
                                _calculate_avance_pct = Convert.ToDecimal(((_priceRV / _list_price) - Convert.ToDecimal(1)) * Convert.ToDecimal(100));
                            }
                            else
                            {
                                _calculate_avance_pct = Convert.ToDecimal(100.00);
                            }
                        }
                        _linieAvance = _calculate_avance_pct;
                    }

                    // InitRecord fills the new row's defaults before the explicit assignments
                    // below override them. The row only enters the table with Rows.Add at the end.
                    DataRow _theRow = _ds_lines.Tables[_line_table_name].NewRow();
                    DbFunctionsAll.InitRecord(_ds_lines.Tables[_line_table_name], _theRow);

                    _theRow["Company"] = GlobalVar.ActiveId;
                    _theRow["BilagsType"] = _fakturaType_fakHvd;
                    _theRow["BilagsNr"] = _fakturaNummer_fakHvd;
                    _theRow["LinieNr"] = maxRcNo;
                    _theRow["LinieType"] = Convert.ToInt32(SalesLineTypes.w_rest);
                    _theRow["LeveringsDato"] = _fakturaDato_fakHvd;
                    _theRow["VareNr"] = _vareNr;
                    _theRow["Betegnelse"] = _dt.Rows[0]["Beskrivelse"].ToString();
                    _theRow["VareMomsKode"] = _vareMomstype;
                    _theRow["VareGruppe"] = _vareGrpNr;
                    _theRow["LagerKode"] = _lagerKode;
                    _theRow["Varetype"] = _varetype;

                    string _varesalgsfinansnr = "";
                    string _vareforbrugfinansnr = "";
                    string _lagerfinansnr = "";
                    // The three posting account numbers are always stored as empty strings for
                    // this line type.
                    _theRow["VareSalgsFinansNr"] = _varesalgsfinansnr;
                    _theRow["VareForbrugFinansNr"] = _vareforbrugfinansnr;
                    _theRow["LagerFinansNr"] = _lagerfinansnr;

                    _theRow["Antal"] = _antal;
                    _theRow["LevAntal"] = _antal;
                    _theRow["Pris"] = _priceVAL;
                    _theRow["PrisRV"] = _priceRV;
                    _theRow["list_price"] = _list_price;
                    _theRow["VareKøbsPris"] = _vareKøbspris;
                    _theRow["Avance"] = Convert.ToDecimal(_linieAvance);
                    _theRow["RabatPct"] = _rabatPct;
                    _theRow["ialt"] = _ialt;
                    _theRow["ialtRV"] = _ialtRV;
                    _theRow["Moms"] = _moms;
                    _theRow["MomsRV"] = _momsRV;
                    _theRow["MomsPct"] = _avance_pct;
                    _theRow["Enhed"] = "";
                    _theRow["VægtPrEnhed"] = 0;
                    _theRow["Lokation"] = "";
                    _theRow["TransaktionsArt"] = "F";
                    _theRow["TransportMåde"] = "";
                    _theRow["Lager"] = "";
                    _theRow["BatchNr"] = 0;
                    _theRow["SnBnKode"] = 0;
                    _theRow["IntrastatLøbeNr"] = 0;
                    _theRow["AfgiftPrEnhed"] = 0;
                    _theRow["AfgiftPrEnhedRV"] = 0;
                    _theRow["AfgiftPrLine"] = 0;
                    _theRow["AfgiftPrLineRV"] = 0;
                    _theRow["EkspNr"] = "";
                    _theRow["StrTab"] = 0;
                    _theRow["StrKod"] = 0;
                    _theRow["HovedVareNr"] = "";
                    _theRow["FakHvd_id"] = _fakturaId_fakHvd;
                    _theRow["came_from"] = "";
                    _theRow["c_date"] = DateTime.Now;
                    _theRow["c_by"] = GlobalVar._CurrentUserId;
                    _theRow["m_date"] = DateTime.Now;
                    _theRow["m_by"] = GlobalVar._CurrentUserId;
                    _theRow["line_type_more"] = 1;
                    _ds_lines.Tables[_line_table_name].Rows.Add(_theRow);
                    // The binding source is moved to the end of the table before the save call,
                    // which works on _bs_lines and _ds_lines together with the key column "Id".
                    _bs_lines.Position = _ds_lines.Tables[_line_table_name].Rows.Count;
                    DbFunctionsAll.DoInsertUpdateCancel("save", _bs_lines, _ds_lines, _line_table_name, 1, true, "Id");
                    GridLines.Refresh();

                    functionReturnValue = true;
                }
                else
                {
                    functionReturnValue = false;
                }
            }
            catch
            {
                // Every exception, including a failed save, ends silently with false.
                functionReturnValue = false;
            }
            return functionReturnValue;
        }



        /// <summary>
        /// Builds one sales_line_data for an account, prices it with order_calculate and writes it
        /// as a new row of the line table. The row is inserted over cn, with inventory handled
        /// through da and cn. The line is then shown in samle_items. The method returns true when a
        /// line was collected. A missing account yields false with nothing written. Any exception
        /// is shown in a message box and also yields false.
        /// </summary>
        private bool Insert_one_line_invoice_diff_line(sales_head_class.sales_head_data _this_head, string _vareNr, decimal _antal,
            decimal _priceVAL, decimal _priceRV, assemble_product_salesprice_method _assemble_product_salesprice_method, SqlConnection cn, SqlDataAdapter da)
        {
            bool functionReturnValue = false;
            try
            {
                // The currency conversion matches the other method: price times
                // _valuta_kurs_decimal, rounded to 2 decimals away from zero, or the same price
                // when the currency is standard.
                if ((_valuta_label != GlobalVar.ActiveStdValuta))
                {
                    _priceRV = Math.Round(_priceVAL * _valuta_kurs_decimal, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    _priceRV = _priceVAL;
                }

                // The collecting list is recreated on every call, so the insert loop below handles
                // at most the one line built in this call.
                _line_list_samle_list = new List<sales_line_class.sales_line_data>();

                sales_line_class.sales_line_data _this_data = new sales_line_class.sales_line_data();
                short _LineNr_now = 0;
                if (_vareNr != "")
                {
                    // The next line number is the last grid row's LinieNr plus one, added further
                    // down, so 7 gives 8. A value that does not parse as a short counts as 0.
                    short.TryParse(Convert.ToString(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LinieNr"].Value), out _LineNr_now);
                    int _item_No = 0;
                    string _item_No_String = _vareNr;
                    // Accounts are matched by their numeric number, so a non-numeric item number
                    // parses to 0. Even when the error account is used instead, VareNr keeps the
                    // original string passed in.
                    int.TryParse(_vareNr, out _item_No);
                    FinansKonti _this_account = InMemoryLists.FinancialAccounts().Where(w => w.account_no == _item_No).FirstOrDefault();
                    if(_this_account == null)
                    {
                        // An unknown account falls back to the fixed error account. If that is
                        // also missing, no line is built and the method returns false.
                        int.TryParse(InMemoryLists.FixedAccounts().Fejlkonto, out _item_No);
                        _this_account = InMemoryLists.FinancialAccounts().Where(w => w.account_no == _item_No).FirstOrDefault();
                    }
                    if (_this_account != null)
                    {
                        int _tax_code;
                        // _change_vare is set when this item number differs from the first
                        // existing line's VareNr. It is never cleared here.
                        if (_line_list[0].VareNr != _vareNr)
                        {
                            _change_vare = true;
                        }
                        _this_data = new sales_line_class.sales_line_data();
                        new_product_to_list(_this_data);
                        _this_data.Company = GlobalVar.ActiveId;
                        _this_data.BilagsType = _this_head.BilagsType;
                        _this_data.BilagsNr = _this_head.BilagsNr;
                        _this_data.VareNr = _item_No_String;
                        bool _is_not_detail_invoice;
                        // When the first header in _head_list is marked as a non-detail invoice,
                        // the line takes that header's fixed line date. If the flag is false or
                        // unparsable, the line takes the current time.
                        bool.TryParse(Convert.ToString(_head_list[0].is_not_detail_invoice), out _is_not_detail_invoice);
                        if (_is_not_detail_invoice)
                        {
                            _this_data.LeveringsDato = _head_list[0].not_detail_line_date;
                        }
                        else
                        {
                            _this_data.LeveringsDato = DateTime.Now;
                        }
                        _this_data.LinieType = Convert.ToInt16(SalesLineTypes.w_rest);
                        _this_data.Betegnelse = _this_account.Beskrivelse;
                        _LineNr_now = Convert.ToInt16(_LineNr_now + 1);
                        _this_data.LinieNr = _LineNr_now;
                        short _vareType = 0;
                        decimal _avance = Convert.ToDecimal(0.00);
                        int _palceerings_kode = 0;
                        _this_data.LagerKode = _palceerings_kode;
                        _this_data.VareMomsKode = 0;
                        _this_data.Varetype = _vareType;
                        _this_data.AfgiftPrEnhedRV = _avance;
                        int.TryParse(Convert.ToString(_this_account.tax_code), out _tax_code);
                        // Tax code 0 on the account means the header's VAT percent applies,
                        // because VareMomsKode was just set to 0. A non-zero code uses the header
                        // percent only when that VAT code's rate is above 0, and uses 0 percent
                        // otherwise. If the code is not found, MomsPct is left as it was.
                        if ((_tax_code == 0))
                        {
                            if ((_this_data.VareMomsKode == 0 || _this_data.VareMomsKode == 1))
                            {
                                _this_data.MomsPct = _this_head.MomsPct;
                            }
                            else
                            {
                                _this_data.MomsPct = Convert.ToDecimal(0.00);
                            }
                        }
                        else
                        {
                            tax_code _tax_code_ = InMemoryLists.VatCodes().Where(tc => tc.id == _tax_code).FirstOrDefault();
                            if(_tax_code_ != null)
                            {
                                if ((_tax_code_.vat_rate > 0))
                                {
                                    _this_data.MomsPct = _this_head.MomsPct;
                                }
                                else
                                {
                                    _this_data.MomsPct = Convert.ToDecimal(0.00);
                                }
                            }
                        }
                        _assemble_product_salesprice_method = assemble_product_salesprice_method.use_qty;
                        string _itemSalesAccountNo = "";
                        string _itemConsumtionAccountNo = "";
                        string _itemStorageAccountNo = "";
                        _this_data.VareSalgsFinansNr = _itemSalesAccountNo;
                        _this_data.VareForbrugFinansNr = _itemConsumtionAccountNo;
                        _this_data.LagerFinansNr = _itemStorageAccountNo;
                        _assemble_product_salesprice_method = assemble_product_salesprice_method.use_qty;
                        _this_data.Pris = _priceVAL;
                        _this_data.PrisRV = _priceRV;
                        decimal _avance_pct = Convert.ToDecimal(0.00);
                        _this_data.avance = _avance_pct;
                        decimal _item_Line_discont_pct = Convert.ToDecimal(0.00);
                        _this_data.RabatPct = _item_Line_discont_pct;
                        _this_data.VareKøbsPris = Convert.ToDecimal(0.00);
                        _this_data.list_price = Convert.ToDecimal(0.00);
                        // Both reference prices were set to zero just above. So this block yields
                        // 100 when the setting is cost_price or list_price, and 0 for any other
                        // setting.
                        if ((_avance_pct == Convert.ToDecimal(0.00)))
                        {
                            if ((sales_settings.cal_avance_from == "cost_price"))
                            {
                                if ((_this_data.VareKøbsPris > Convert.ToDecimal(0.00)))
                                {
                                    _avance_pct = Convert.ToDecimal((_this_data.PrisRV / _this_data.VareKøbsPris - 1) * 100);
                                }
                                else
                                {
                                    _avance_pct = Convert.ToDecimal(100.00);
                                }
                            }
                            else if ((sales_settings.cal_avance_from == "list_price"))
                            {
                                if ((_this_data.list_price > Convert.ToDecimal(0.00)))
                                {
                                    _avance_pct = Convert.ToDecimal((_this_data.PrisRV / _this_data.list_price - 1) * 100);
                                }
                                else
                                {
                                    _avance_pct = Convert.ToDecimal(100.00);
                                }
                            }
                        }

                        _this_data.avance = _avance_pct;
                        _this_data.Antal = _antal;
                        _this_data.LevAntal = _antal;
                        _this_data.Pris = _priceVAL;
                        _this_data.PrisRV = _priceRV;
                        _this_data.RabatPct = 0;
                        _this_data.Enhed = "";
                        _this_data.VægtPrEnhed = 0;
                        _this_data.Lokation = "";
                        _this_data.TransaktionsArt = "F";
                        _this_data.TransportMåde = "";
                        _this_data.Lager = "";
                        _this_data.BatchNr = "";
                        _this_data.SnBnKode = 0;
                        _this_data.IntrastatLøbeNr = 0;
                        _this_data.AfgiftPrEnhed = 0;
                        _this_data.AfgiftPrEnhedRV = 0;
                        _this_data.AfgiftPrLine = 0;
                        _this_data.AfgiftPrLineRV = 0;
                        _this_data.EkspNr = "";
                        _this_data.StrTab = 0;
                        _this_data.StrKod = 0;
                        _this_data.HovedVareNr = "";
                        // The header id and, in the loop, the voucher number come from
                        // _head_list[0], while the voucher type and number set earlier came from
                        // _this_head.
                        _this_data.FakHvd_id = _head_list[0].id;
                        _this_data.came_from = "";
                        _this_data.c_date = DateTime.Now;
                        _this_data.c_by = GlobalVar._CurrentUserId;
                        _this_data.m_date = DateTime.Now;
                        _this_data.m_by = GlobalVar._CurrentUserId;
                        _this_data.line_type_more = 1;
                        // These helpers fill the derived standard-currency price, line total,
                        // excise total and VAT total of _this_data; none of those amounts are set
                        // directly in this method.
                        order_calculate.calc_sales_line_price_RV(_this_head, _this_data);
                        order_calculate.calc_sales_line_total(_this_data);
                        order_calculate.calc_sales_line_excise_total(_this_head, _this_data);
                        order_calculate.calc_sales_line_vat_total(_this_data, true);
                        _line_list_samle_list.Add(_this_data);


                    }




                    // Grid events are switched off while rows are added and saved, and switched
                    // back on afterwards, also when an exception occurs in between.
                    Infragistics.Win.UltraWinGrid.GridEventManager can_do_activecolor = GridLines.EventManager;
                    // Events are only switched off here if they were on. The finally block
                    // switches them back on whenever they are off, even if they were already off
                    // before this method ran.
                    if (can_do_activecolor.AllEventsEnabled)
                    {
                        can_do_activecolor.AllEventsEnabled = false;
                    }
                    try
                    {


                    if (_line_list_samle_list.Count > 0)
                    {

                        for (int item_no = 0; item_no <= _line_list_samle_list.Count() - 1; item_no++)
                        {
                            // NewRecord.InitNewRecord fills the defaults of the new row before any
                            // of the line's values are copied in.
                            DataRow _line_row_db = _ds_lines.Tables[_line_table_name].NewRow();


                            NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], _line_row_db);
                            _line_list_samle_list[item_no].Company = GlobalVar.ActiveId;
                            // The voucher type is overwritten with Order_DB here, replacing the
                            // header's type assigned when the line was built.
                            _line_list_samle_list[item_no].BilagsType = Convert.ToInt16((int)_varEnums.EnumBilagsTypes.Order_DB);
                            _line_list_samle_list[item_no].BilagsNr = _head_list[0].BilagsNr;
                            _line_list_samle_list[item_no].LinieType = Convert.ToInt16(SalesLineTypes.w_rest);
                            _line_list_samle_list[item_no].came_from = "";
                            _line_list_samle_list[item_no].c_date = DateTime.Now;
                            _line_list_samle_list[item_no].c_by = GlobalVar._CurrentUserId;
                            _line_list_samle_list[item_no].m_date = DateTime.Now;
                            _line_list_samle_list[item_no].m_by = GlobalVar._CurrentUserId;
                            _line_list_samle_list[item_no].FakHvd_id = _head_list[0].id;
                            _line_list_samle_list[item_no].TransaktionsArt = "F";


                            _ds_lines.Tables[_line_table_name].Rows.Add(_line_row_db);
                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(_line_row_db);
                            // AcceptChanges marks the new row as Unchanged before the line's
                            // values are copied in at _row_index. The database write is done
                            // separately by DoInsert_WOC over cn.
                            _ds_lines.Tables[_line_table_name].AcceptChanges();
                            list_converter.set_datatable_from_sales_line_list<sales_line_class.sales_line_data>(_line_list_samle_list[item_no], _ds_lines, _line_table_name, _row_index);




                            Lagerkoder _trans_location = default(Lagerkoder);
                            _trans_location = (Lagerkoder)_line_list_samle_list[item_no].LagerKode;

                            _FakturaLineTypes_now = SalesLineTypes.w_vare;
                            _identification_id = 0;

                            if (_FakturaLineTypes_now == SalesLineTypes.w_vare)
                            {
                                // Inventory transactions are only created for stock codes Standard
                                // or Konsignationslager. The call gets the order status, the
                                // header discount, rate and customer, plus the shared adapter and
                                // connection. It returns through _identification_id the id that is
                                // then stored on the row.
                                if (_trans_location == Lagerkoder.Standard || _trans_location == Lagerkoder.Konsignationslager)
                                {
                                    _identification_id = 0;
                                    _dt_inven_transact = new DataTable();
                                    // The lookup uses an identification id of 0, which was set
                                    // just before.
                                    _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);
                                    int _inven_trans_d_and_c_status;
                                    int.TryParse(Convert.ToString(_this_head.OrdreStatus_id), out _inven_trans_d_and_c_status);
                                    InventoryFunctions.inven_transactions_from_order_lines_TA(_line_row_db, _dt_inven_transact
                                        , true, this_order_processing
                                             , null, _inven_trans_d_and_c_status, _this_head.BundRabatPct.Value, ref _identification_id, _this_head.FakKundeNr, _this_head.FakKundeNavn,
                                             0, _this_head.Valuta, _this_head.Kurs.Value, 0, da, cn);
                                }
                            }
                            // identification_id stays 0 when no inventory transaction was made.
                            // line_action is reset to 0, and the second AcceptChanges leaves the
                            // row unchanged in the table before it is inserted.
                            _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
                            _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
                            _ds_lines.Tables[_line_table_name].AcceptChanges();

                            DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1,
                                true, cn);
                        }

                    }




                    }
                    finally
                    {
                        if ((can_do_activecolor.AllEventsEnabled == false))
                        {
                            can_do_activecolor.AllEventsEnabled = true;
                        }
                    }


                    // samle_items is shown only when the help grids are switched on, but it is
                    // rebound to the collected list either way.
                    if ((_help_grids_visible))
                    {
                        samle_items.Visible = true;
                    }
                    else
                    {
                        samle_items.Visible = false;
                    }
                    samle_items.DataSource = null;
                    samle_items.DataSource = _line_list_samle_list;

                    // The result is true only when the account was found and a line was collected,
                    // which means the insert loop has already run for it.
                    functionReturnValue = _line_list_samle_list.Count > 0;
                }
                else
                {
                    functionReturnValue = false;
                }

            }
            catch (Exception ex)
            {
                // Unlike the DataRow method, any failure here is reported to the user with the
                // exception message before false is returned.
                LandaroMessageBox.Show(ex.Message, "Fejl!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                functionReturnValue = false;
            }
            return functionReturnValue;
        }
    }
}
