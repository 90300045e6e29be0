/*
 * Handles two actions of the sales order form, plus a helper that builds an account line. The
 * single-line invoice action works on the last grid line and stores the non-detail flag, text and
 * amount on the head, in both the _head_list entity and the head DataSet row. It then writes that
 * row to the database. When the entered invoice amount differs from the subtotal, it adds a
 * difference line through Insert_one_line_invoice_diff_line and recalculates head totals.
 * Insert_one_line_invoice_tax_line builds an account line from a finance lookup and appends it to
 * a given list after the order_calculate steps. The bill-of-materials action suggests a quantity
 * from available stock and recalculates the cost price. Only when that cost matches the stored one
 * at two decimals does it book the completion inside tracking, then refresh the inventory sums of
 * the item and its components.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
//
using ToolLib;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.db;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Produktion;

using SplashScreen;
//
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.EmbeddableEditors;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinExplorerBar;
//
using MenuToolLib;
using Landaro.EDI.Output;
using Landaro.Reports.Prints;
//

using Landaro.Parameters.sales_settings_func;
using Landaro.BusinessLogic;
using GlobalCacheAll;
using Landaro.Functions.GlobalCaches.Caches;


namespace Landaro.Salg
{
    public partial class sales_order_form_dev : Form
    {
        #region Function Insert_one_line_invoice_tax_line
        //
        private bool Insert_one_line_invoice_tax_line(sales_head_data _this_head, List<sales_line_data> _this_line_list, string _vareNr, decimal _antal, decimal _priceVAL, decimal _priceRV, assemble_product_salesprice_method _assemble_product_salesprice_method, SqlConnection cn, SqlDataAdapter da)
        {
            // Returns false when _vareNr is empty or anything throws, and true otherwise. A line
            // is appended to _this_line_list only when the account lookup yields exactly one row,
            // so true does not by itself mean a new line exists.
            Boolean result = false;
            //
            try
            {
                //
                if (_valuta_label != GlobalVar.ActiveStdValuta)
                {
                    // The _priceRV passed in is replaced. With a currency other than the standard
                    // one it becomes the currency price times _valuta_kurs_decimal, rounded to two
                    // decimals, e.g. 100 × 7.4538 = 745.38.
                    _priceRV = Math.Round(_priceVAL * _valuta_kurs_decimal, 2);
                }
                else
                {
                    // In the standard currency both prices are the same amount.
                    _priceRV = _priceVAL;
                }
                //
                sales_line_data _thisLineObj = new sales_line_data();

                // Stays 0 if the last line's LinieNr cannot be parsed, so the new line then gets
                // number 1. An empty _this_line_list makes the index lookup throw, which the catch
                // turns into false.
                short lineNo = 0;
                //
                if (_vareNr != "")
                {
                    //
                    short.TryParse(_this_line_list[_this_line_list.Count - 1].LinieNr.ToString(), out lineNo);
                    // The entered number is kept because _vareNr may be replaced by the account's
                    // KontoNr below. The new line's VareNr uses this original value, while the
                    // comparison with _line_list[0] uses the replaced one.
                    string this_item_no = _vareNr;
                    // GetFinansData fills the shared _dt_account field. Everything below reads
                    // Beskrivelse, KontoNr and Momskode from its first row and runs only when
                    // there is exactly one row.
                    _dt_account = GetFinansData(_vareNr);
                    //
                    if (_dt_account.Rows.Count == 1)
                    {
                        //
                        if (_vareNr != _dt_account.Rows[0]["KontoNr"].ToString())
                            _vareNr = _dt_account.Rows[0]["KontoNr"].ToString();
                        //
                        if (_line_list[0].VareNr != _vareNr) _change_vare = true;
                        //                  
                        _thisLineObj = new sales_line_data();
                        //                    
                        new_product_to_list(_thisLineObj);
                        //
                        _thisLineObj.Company = GlobalVar.ActiveId;
                        //
                        _thisLineObj.BilagsType = _this_head.BilagsType;
                        //
                        _thisLineObj.BilagsNr = _this_head.BilagsNr;
                        //
                        _thisLineObj.VareNr = this_item_no;
                        //
                        _thisLineObj.LeveringsDato = DateTime.Now;
                        // linjetype = 0,kommentar; 1,varelinje; 2,kontolinje; 3,fritekstlinje;
                        _thisLineObj.LinieType = (short)2;
                        //
                        _thisLineObj.Betegnelse = _dt_account.Rows[0]["Beskrivelse"].ToString();
                        //
                        //
                        lineNo = (short)(lineNo + 1);
                        // The new number follows the last line of the list, e.g. a last line
                        // numbered 5 gives 6, so lines keep ascending numbers only if the list is
                        // ordered by number.
                        _thisLineObj.LinieNr = (short)lineNo;

                        // Account lines get item type 0, stock code 0 and zero excise per unit.
                        // The VAT code starts at 2 and is read from the account's Momskode text
                        // only when that text contains "smoms)". "(Salgsmoms)" then gives 0,
                        // "(Købsmoms)" gives 1, and any other such text keeps 2.
                        short varetype = 0;
                        decimal _AfgiftPrEnhedRV = 0.00M;
                        //
                        int momskode = 2;
                        //
                        if (_dt_account.Rows[0]["Momskode"].ToString().Contains("smoms)"))
                            if (_dt_account.Rows[0]["Momskode"].ToString().Contains("(Salgsmoms)"))
                                momskode = 0;
                            else if (_dt_account.Rows[0]["Momskode"].ToString().Contains("(Købsmoms)"))
                                momskode = 1;
                            else
                                momskode = 2;
                        //
                        int l_id = 0;
                        //
                        _thisLineObj.LagerKode = (int)l_id;

                        //
                        _thisLineObj.VareMomsKode = (int)momskode;
                        //
                        _thisLineObj.Varetype = (short)varetype;
                        //
                        _thisLineObj.AfgiftPrEnhedRV = (decimal)_AfgiftPrEnhedRV;
                        //
                        //
                        //
                        if (_thisLineObj.VareMomsKode == 0)
                        {
                            // Code 0 ("(Salgsmoms)") and code 1 ("(Købsmoms)") accounts get VAT
                            // from this line's own code.
                            _thisLineObj.MomsPct = _head_list[0].MomsPct;
                        }
                        else if (_thisLineObj.VareMomsKode == 1)
                        {
                            // Code 1 takes the VAT percent from the first head in _head_list, the
                            // same source as code 0.
                            _thisLineObj.MomsPct = _head_list[0].MomsPct;
                        }
                        else
                        {
                            // Any other code, including the default 2, leaves the line with a VAT
                            // percent of zero.
                            _thisLineObj.MomsPct = 0.00M;
                        }
                        //
                        LagerVareTyper _thisLagerVareTyper;                        
                        _assemble_product_salesprice_method = default(assemble_product_salesprice_method);
                        //
                        _assemble_product_salesprice_method = default(assemble_product_salesprice_method);
                        _thisLagerVareTyper = LagerVareTyper.Vare;
                        _thisLagerVareTyper = LagerVareTyper.Vare;
                        //
                        _thisLagerVareTyper = (LagerVareTyper)varetype;
                        string _vareSalgsFinansNr = "";
                        string _vareForbrugFinansNr = "";
                        string _lagerFinansNr = "";

                        // Account lines are written with empty sales, consumption and stock
                        // finance numbers.
                        _thisLineObj.VareSalgsFinansNr = _vareSalgsFinansNr;
                        _thisLineObj.VareForbrugFinansNr = _vareForbrugFinansNr;
                        _thisLineObj.LagerFinansNr = _lagerFinansNr;
                        //
                        _assemble_product_salesprice_method = default(assemble_product_salesprice_method);
                        //
                        _line_list[0].Pris = _priceVAL;
                        // These prices go onto the first line of the form's _line_list, not onto
                        // the new line or onto _this_line_list. The new line receives its own
                        // prices further down.
                        _line_list[0].PrisRV = _priceRV;
                        //
                        decimal _avance = 0.00M;
                        //
                        decimal _rabatPCT = 0.00M;
                        _thisLineObj.avance = _avance;
                        //
                        _thisLineObj.RabatPct = (decimal)_rabatPCT;
                        // Zero cost and zero list price mean the markup below cannot be derived
                        // from either base.
                        _thisLineObj.VareKøbsPris = (decimal)0;
                        _thisLineObj.list_price = (decimal)0;

                        // _avance is always 0 here, so the markup is derived. With zero cost and
                        // list price, both the "cost_price" and "list_price" settings end at 100,
                        // and any other cal_avance_from value leaves it at 0.
                        if (_avance == 0)
                        {
                            decimal? _calc_from;
                            //
                            if (sales_settings.cal_avance_from == "cost_price")
                            {
                                _calc_from = (decimal)_thisLineObj.VareKøbsPris;

                                // The division runs only with a positive base. A zero base gives
                                // the fixed 100 instead of dividing by zero.
                                if (_calc_from > 0.00M)
                                {
                                    // Markup percent over cost, e.g. a price of 125 over a cost of
                                    // 100 gives (1.25 − 1) × 100 = 25.
                                    _avance = ((decimal)_thisLineObj.PrisRV / (decimal)_thisLineObj.VareKøbsPris - 1) * 100;
                                }
                                else
                                    _avance = 100.00M;
                            }
                            else if (sales_settings.cal_avance_from == "list_price")
                            {
                                _calc_from = (decimal)_thisLineObj.list_price;

                                if (_calc_from > 0.00M)
                                {
                                    // Same formula over the list price, e.g. 150 over 120 gives
                                    // (1.25 − 1) × 100 = 25.
                                    _avance = ((decimal)_thisLineObj.PrisRV / (decimal)_thisLineObj.list_price - 1) * 100;
                                }
                                else
                                    _avance = 100.00M;
                            }
                        }
                        //
                        _thisLineObj.avance = _avance;
                        _thisLineObj.Antal = (decimal)_antal;
                        _thisLineObj.LevAntal = (decimal)_antal;
                        // Pris holds the currency price given by the caller, and PrisRV the
                        // converted price computed at the top of the method.
                        _thisLineObj.Pris = (decimal)_priceVAL;
                        _thisLineObj.PrisRV = (decimal)_priceRV;
                        //
                        _thisLineObj.RabatPct = (decimal)0.00M;
                        //
                        _thisLineObj.Enhed = "";
                        //
                        _thisLineObj.VægtPrEnhed = (decimal)0.00M;
                        //
                        _thisLineObj.Lokation = "";
                        //
                        _thisLineObj.TransaktionsArt = "F";
                        //
                        _thisLineObj.TransportMåde = "";
                        //
                        _thisLineObj.Lager = "";
                        //
                        _thisLineObj.BatchNr = "";
                        //
                        _thisLineObj.SnBnKode = (short)0;
                        //
                        _thisLineObj.IntrastatLøbeNr = 0.00M;
                        //
                        _thisLineObj.AfgiftPrEnhed = (decimal)0.00M;
                        //
                        _thisLineObj.AfgiftPrEnhedRV = (decimal)0.00M;
                        //
                        _thisLineObj.AfgiftPrLine = (decimal)0.00M;
                        //
                        _thisLineObj.AfgiftPrLineRV = (decimal)0.00M;
                        //
                        _thisLineObj.EkspNr = "";
                        //
                        _thisLineObj.StrTab = (short)0;
                        //
                        _thisLineObj.StrKod = (short)0;
                        //
                        _thisLineObj.HovedVareNr = "";
                        //
                        _thisLineObj.FakHvd_id = _head_list[0].id;
                        //
                        //
                        _thisLineObj.came_from = "";
                        //
                        _thisLineObj.c_date = DateTime.Now;
                        // Keeps a creator that new_product_to_list may already have set. Otherwise
                        // the current user is recorded as creator.
                        if (_thisLineObj.c_by == null)
                        {
                            _thisLineObj.c_by = GlobalVar._CurrentUserId;
                        }
                        // The modification stamp is set to the current time and user in every
                        // case.
                        _thisLineObj.m_date = DateTime.Now;
                        _thisLineObj.m_by = GlobalVar._CurrentUserId;
                        //
                        _thisLineObj.line_type_more = 2; 
                        //
                        #region calculations
                        //           
                        // RV    
                        order_calculate.calc_sales_line_price_RV(_this_head, _thisLineObj);
                        //
                        order_calculate.calc_sales_line_total(_thisLineObj);
                        //
                        order_calculate.calc_sales_line_excise_total(_this_head, _thisLineObj);
                        //
                        order_calculate.calc_sales_line_vat_total(_thisLineObj, true);
                        //
                        #endregion
                        //
                        _this_line_list.Add(_thisLineObj);
                    }
                    // Reached whenever the item number is non-empty and nothing threw. That
                    // includes the case where no single account row matched and no line was added.
                    result = true;
                }
                else
                {
                    // An empty item number adds nothing and reports failure.
                    result = false;
                }
            }
            catch
            {
                // Any exception, e.g. from an empty line list or a missing column in _dt_account,
                // is swallowed and reported as false. Changes made before it, such as the prices
                // on _line_list[0], are not undone.
                result = false;
            }
            //
            return result;
        }
        #endregion
        //
        private void buMakeOneLineInvoice_Click(object sender, EventArgs e)
        {
            // Works on the last grid line and needs at least one line. With detail_print_item_no
            // empty, nothing beyond the possible deletion below is saved or added.
            if (gridLines.Rows.Count > 0)
            {
                //
                gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                // Activating and selecting the last row makes it the ActiveRow that is read next
                // and the row the delete-key handler acts on.
                gridLines.ActiveRow.Selected = true;
                //
                int lineType = 0;
                // An empty or non-numeric line_type_more parses to 0, which leaves the row in
                // place.
                int.TryParse(gridLines.ActiveRow.Cells["line_type_more"].Value.ToString(), out lineType);
                //
                if (lineType == 1)
                {
                    // Called with false and null while the last row is active, only for a line
                    // whose line_type_more is 1. This happens before the head is updated and the
                    // difference is computed.
                    DeleteKey_Pressed(false,null);
                }
                //
                if (sales_settings.detail_print_item_no != "")
                {
                    //
                    using (db_conn conn = new db_conn(Name))
                    {
                        // Both amounts come from text boxes and are parsed in the current
                        // culture's number format. Text that does not parse counts as 0, which
                        // then flows into the difference.
                        decimal _subtotalAmount = 0.00M;
                        decimal.TryParse(tbSubtotal.Text, out _subtotalAmount);
                        decimal _lines_invoice_amount = 0.00M;
                        decimal.TryParse(tb_invoice_amount.Text, out _lines_invoice_amount);
                        //
                        decimal _diffAmount = 0.00M;
                        //
                        _diffAmount = _lines_invoice_amount - _subtotalAmount;
                        //
                        int row_no = 0;
                        //
                        _head_list[0].is_not_detail_invoice = true;
                        // The flag, text and amount are written both to the entity in _head_list
                        // and to row 0 of the head DataSet, so the entity and the row saved below
                        // hold the same values.
                        _head_list[0].not_detail_line_text = tb_invoice_text.Text;
                        _head_list[0].not_detail_line_amount = _lines_invoice_amount;
                        //
                        _ds_head.Tables[_head_table_name].Rows[row_no]["is_not_detail_invoice"] = true;
                        // Row 0 of the head table is updated and saved, so the form's head DataSet
                        // must hold the current head in that row.
                        _ds_head.Tables[_head_table_name].Rows[row_no]["not_detail_line_text"] = tb_invoice_text.Text;
                        _ds_head.Tables[_head_table_name].Rows[row_no]["not_detail_line_amount"] = _lines_invoice_amount;
                        //
                        _ds_head.EndInit();
                        // After AcceptChanges every row of the DataSet is in the Unchanged state
                        // when the table is handed to DoUpdate_WOC with row index 0 and the key
                        // column "Id" on the open connection.
                        _ds_head.AcceptChanges();
                        //
                        int do_up = DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], row_no, 1, true, "Id", conn.cn);
                        //
                        if (_diffAmount != 0.00M)
                        {
                            //
                            _runWaitForm = new CWaitFormSmall();
                            // The wait form is shown only while a difference line is being added.
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Opdater.. [ Visning ]..", 200);
                            //
                            if (_diffAmount > 0.00M)
                            {
                                // A positive difference is added as quantity 1 at the difference
                                // amount under detail_diff_item_no, e.g. an invoice amount of 1000
                                // against a subtotal of 900 gives one unit at 100. Head totals are
                                // recalculated only if the insert reports success.
                                if (Insert_one_line_invoice_diff_line(_head_list[0], sales_settings.detail_diff_item_no, 1.00M, _diffAmount, 0.00M, default(assemble_product_salesprice_method), conn.cn, conn.da))
                                {
                                    calc_head_totals(conn.cn);
                                }
                            }
                            else if (_diffAmount < 0.00M)
                            {
                                // A negative difference keeps a positive price and moves the sign
                                // to the quantity, e.g. 800 against 900 gives −1 unit at 100.
                                if (Insert_one_line_invoice_diff_line(_head_list[0], sales_settings.detail_diff_item_no, -1.00M, _diffAmount * -1, 0.00M, default(assemble_product_salesprice_method), conn.cn, conn.da))
                                {
                                    calc_head_totals(conn.cn);
                                }
                            }
                            //
                            gridLines.Rows.Refresh(RefreshRow.FireInitializeRow);
                            //
                            _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                            // Closes after the grid refresh that re-fires InitializeRow on all
                            // rows. When the difference is 0, no line is added and this whole
                            // block, refresh included, is skipped.
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                        }
                    }
                }
            }
            else
            {
                // Shown when the grid has no lines. Nothing is deleted, saved or added in that
                // case.
                MessageBoxLandaroUtil.Show("Fejl", "Faktura skal indeholde mindst en linje, for at denne funktion kan udføres", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //
        // Færdigmelding af partliste
        //
        private void make_partlist()
        {
            //
            remove_tmp_row(true);
            //
            if (gridLines.ActiveRow != null && gridLines.ActiveRow.Index != -1)
            {
                //
                decimal _inventory = 0.00M;
                // Runs after remove_tmp_row(true) and only for an active row whose index is not
                // -1. Only item lines of type Styklist with an item number go on. A non-Styklist
                // item line gets an error message, while other line types and Styklist lines
                // without a number end silently.
                decimal _styklist_inventory = 0.00M;
                decimal _available_inventory = 0.00M;
                // Fallback location used when the line's own Lokation is missing or not positive.
                int _location_id = GlobalVar._locationId;
                //
                int tmp_int = -1;
                // int.TryParse writes 0 on failure, so the -1 start value is overwritten. A result
                // of 0 or below then falls back to GlobalVar._locationId.
                int.TryParse(gridLines.ActiveRow.Cells["Lokation"].Value.ToString(), out tmp_int);
                if (!(tmp_int > 0))
                    tmp_int = _location_id;
                //
                decimal _antalProd = 0.00M;
                //
                decimal.TryParse(gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out _antalProd);

                //
                String thisVareNr = "";
                FakturaLineTypes _thisLineType = 0;
                //
                LagerVareTyper _thisVaretype = 0;
                int lineTypeNo = 0;
                //
                int.TryParse(gridLines.ActiveRow.Cells["LinieType"].Value.ToString(), out lineTypeNo);
                //
                _thisLineType = (FakturaLineTypes)lineTypeNo;
                //
                if (_thisLineType == FakturaLineTypes.Vare)
                {
                    // Kun vare, så er det en vareline!
                    int tmp_int_1 = 0;
                    int.TryParse(gridLines.ActiveRow.Cells["Varetype"].Value.ToString(), out tmp_int_1);
                    _thisVaretype = (LagerVareTyper)tmp_int_1;
                    //
                    thisVareNr = "";
                    thisVareNr = gridLines.ActiveRow.Cells["VareNr"].Value.ToString();
                    //
                    if (_thisVaretype == LagerVareTyper.Styklist && thisVareNr != "")
                    {
                        #region styklist færdi
                        using (db_conn conn = new db_conn(this.Name))
                        {
                            System.Data.DataTable dtP = new DataTable();
                            // The item must resolve to exactly one product row. Otherwise the
                            // method ends without a message.
                            dtP = Landaro.DAL.db_products_func.get_product_by_product_no(thisVareNr, true, conn.da);
                            //
                            if (dtP.Rows.Count == 1)
                            {
                                _inventory = 0.00M;
                                decimal.TryParse(dtP.Rows[0]["inventory"].ToString(), out _inventory);
                                //
                                _styklist_inventory = 0.00M;
                                bool is_ok = false;
                                //
                                System.Data.DataTable dtIs = new DataTable();

                                // Available stock is the inventory sum for this item at the line's
                                // location. No summary row counts as 0.
                                dtIs = Landaro.DAL.db_inven_sum_func.get_inven_sum(conn.da, thisVareNr, tmp_int);
                                //
                                if (dtIs.Rows.Count > 0)
                                {
                                    decimal.TryParse(dtIs.Rows[0]["inventory"].ToString(), out _available_inventory);
                                }
                                else
                                {
                                    _available_inventory = 0.00M;
                                }
                                //
                                if (_antalProd > _available_inventory)
                                {
                                    // When the line needs more than is available, the suggested
                                    // completion quantity is the shortfall, truncated to whole
                                    // units by the int cast.
                                    if (_available_inventory < 0.00M)
                                    {
                                        // A negative stock adds its size to the need, e.g. a line
                                        // of 5 with −3 available suggests 5 + 3 = 8.
                                        _available_inventory *= -1;
                                        decimal _diff_inv = _antalProd + _available_inventory;
                                        _styklist_inventory = (int)_diff_inv;
                                    }
                                    else
                                    {
                                        // Otherwise the gap is suggested, e.g. a line of 5.5 with
                                        // 2 available gives 3.5, truncated to 3.
                                        decimal _diff_inv = _antalProd - _available_inventory;
                                        _styklist_inventory = (int)_diff_inv;
                                    }
                                    is_ok = true;
                                }
                                else if (_antalProd <= _available_inventory)
                                {
                                    // Stock already covers the line, so the user decides whether
                                    // to complete anyway. A yes suggests a single unit, and a no
                                    // ends without booking.
                                    if (MessageBoxLandaroUtil.Show("Beholdning!", thisVareNr + " beholdning: " + _available_inventory.ToString("#,##0.00") + "\nSalgslinje skal bruge " + _antalProd + "\n\nVil du fortsat færdigmelde?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        is_ok = true;
                                        _styklist_inventory = 1;
                                    }
                                    else
                                    {
                                        is_ok = false;
                                    }
                                }


                                //
                                if (is_ok)
                                {
                                    int tmp_Lagerkode = -1;
                                    int tmp_Location = -1;
                                    decimal _old_quantity_std_cost = 0.00M;
                                    decimal _new_quantity_std_cost = 0.00M;
                                    //
                                    int.TryParse(dtP.Rows[0]["Lagerkode"].ToString(), out tmp_Lagerkode);

                                    // Completion continues only if CheckStyklisteLagerKode accepts
                                    // the item with its Lagerkode. A rejection ends here without a
                                    // message.
                                    if (GlobalFunctionsFunc.CheckStyklisteLagerKode(thisVareNr, tmp_Lagerkode))
                                    {
                                        Lagerkoder thisLagerkode = Lagerkoder.IkkeDeleret;
                                        thisLagerkode = (Lagerkoder)tmp_Lagerkode;
                                        //
                                        FaerdigmeldStyklistePrompt fmStyk = new FaerdigmeldStyklistePrompt();
                                        // The prompt opens with the suggested quantity and the
                                        // line's location, and its own values are read back after
                                        // OK.
                                        fmStyk.tbAntalFaerdig.Text = _styklist_inventory.ToString();
                                        fmStyk._location_id = tmp_int;
                                        //
                                        DialogResult fmStykResult;
                                        fmStykResult = fmStyk.ShowDialog();
                                        // A prompt closed without OK is disposed here and nothing
                                        // else happens. An accepted prompt stays alive until its
                                        // values are read.
                                        if (fmStykResult != DialogResult.OK) fmStyk.Dispose();
                                        //
                                        if (fmStykResult == DialogResult.OK)
                                        {
                                            try
                                            {
                                                // int.Parse takes whole numbers only, so a decimal
                                                // value or an empty box throws into the catch, which
                                                // shows an error and leaves the method. The typed
                                                // value replaces the sales line quantity for the
                                                // booking.
                                                _styklist_inventory = int.Parse(fmStyk.tbAntalFaerdig.Text);

                                                _antalProd = _styklist_inventory;

                                                // A null location value makes ToString throw into
                                                // the same catch. A non-numeric value leaves
                                                // tmp_Location at 0.
                                                int.TryParse(fmStyk.cbLokation.Value.ToString(), out tmp_Location);

                                                fmStyk.Dispose(); 
                                            }
                                            catch
                                            {
                                                MessageBox.Show("Fejl i det tastede antal!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                fmStyk.Dispose();
                                                return;
                                            }


                                            // The wait form covers only the cost recalculation and
                                            // is closed in the finally block below, before any
                                            // booking starts.
                                            _runWaitForm = new CWaitFormSmall();
                                            _runWaitForm.Show();
                                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                                            _runWaitForm.settext1("Efterberegner stykliste..TJEK", 500);

                                            Guid this_database_guidID = Guid.NewGuid();

                                            // The shared error table is prepared and emptied, so
                                            // any rows found in it after the recalculation belong
                                            // to this run.
                                            GlobalFunctionsFunc.CreateErrorDataTable(ref GlobalVar.ErrorTable);
                                            GlobalVar.ErrorTable.Clear();
                                            try
                                            {
                                                // The stored cost price from the product row is the
                                                // value the recalculated cost is compared against. A
                                                // missing or unparsable value counts as 0.
                                                decimal.TryParse(dtP.Rows[0]["StdKost"].ToString(), out _old_quantity_std_cost);
                                            }
                                            catch
                                            {
                                                _old_quantity_std_cost = 0.00M;
                                            }

                                            try
                                            {

                                                try
                                                {
                                                    // The cost price is recalculated from the bill of
                                                    // materials. On an exception the form is disposed
                                                    // and nothing is booked. The finally block then
                                                    // closes and disposes it a second time.
                                                    _new_quantity_std_cost = Landaro.Functions.GlobalFunctionsFunc.CalculateKostPrisStykliste(thisVareNr);
                                                }
                                                catch
                                                {
                                                    _runWaitForm.settext1("Efterberegner stykliste..TJEK [ 'Fejl' ]", 1000);
                                                    _runWaitForm.CloseWaitForm(1000);
                                                    _runWaitForm.Dispose();
                                                    return;
                                                }

                                            }
                                            finally
                                            {
                                                _runWaitForm.settext1("Efterberegner stykliste..TJEK OK", 500);

                                                _runWaitForm.CloseWaitForm(1000);
                                                _runWaitForm.Dispose();
                                            }

                                            // Any rows in the error table stop the completion, and
                                            // those rows are shown instead of booking.
                                            if (GlobalVar.ErrorTable.Rows.Count > 0)
                                            {
                                                // A copy goes to the popup because the shared table
                                                // is cleared before the popup is opened.
                                                System.Data.DataTable _error_copy = GlobalVar.ErrorTable.Copy();
                                                GlobalVar.ErrorTable.Clear();
                                                GlobalFunctionsFunc.PopupErrorForm("Fejl efter beregning af stykliste!", "Følgende artikler fra styklisten giver fejl:", _error_copy, thisVareNr);
                                            }
                                            else
                                            {
                                                //
                                                if (_old_quantity_std_cost.ToString("#,##0.00") == _new_quantity_std_cost.ToString("#,##0.00"))
                                                {
                                                    // Old and new cost were compared as text with two
                                                    // decimals, so 12.344 and 12.341 both give "12.34"
                                                    // and count as equal. Only this equal branch can
                                                    // lead to booking.
                                                    bool _go_on = true;
                                                    //
                                                    if (_old_quantity_std_cost == 0.00M)
                                                    {
                                                        // A stored cost price of zero needs an explicit yes
                                                        // from the user before booking.
                                                        _go_on = false;
                                                        if (MessageBoxLandaroUtil.Show("Stykliste kostpris!", "Stykliste kostpris er = 0,00!\nVil du færdigmelde uden kostpris?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                            _go_on = true;
                                                    }

                                                    //
                                                    if (_go_on)
                                                    {
                                                        // SysKladdeBookAllowed(true) must allow booking.
                                                        // Otherwise an error is shown and no tracking is
                                                        // started.
                                                        if (BookingFuncs.SysKladdeBookAllowed(true) == false)
                                                        {
                                                            _go_on = false;
                                                            //
                                                            MessageBoxLandaroUtil.Show("Systemkladde fejl!", "Fejl i systemkladde, kontakt forhandler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                        //
                                                        if (_go_on)
                                                        {
                                                            //
                                                            BookingFuncs.StartTracking();
                                                            //
                                                            int no_serie_from_other_trans_no = 0;
                                                            //
                                                            BookingFuncs f = new BookingFuncs();
                                                            //
                                                            no_serie_from_other_trans_no = BookingFuncs.NummerSerie_Next_No("Faktura", "Køb");
                                                            //
                                                            if (f.FardigmeldStykliste(thisVareNr, _antalProd, no_serie_from_other_trans_no, tmp_Location))
                                                            {
                                                                // StartTracking runs before a number is drawn from
                                                                // the "Faktura"/"Køb" series. The completion is then
                                                                // booked with the prompt's quantity and location. A
                                                                // true result from FardigmeldStykliste commits here,
                                                                // and a false one rolls back in the else branch.
                                                                BookingFuncs.CommitTransAction();
                                                                //
                                                                #region varelev notering
                                                                //
                                                                if (dtP.Rows.Count == 1)
                                                                {
                                                                    // Inventory sums are rebuilt only after the commit.
                                                                    // dtP was already checked for exactly one row, so
                                                                    // this condition holds whenever this point is
                                                                    // reached.
                                                                    Lagerkoder thisLagerkodeVare = Lagerkoder.IkkeDeleret;
                                                                    int _tmp_Lagerkode = -1;
                                                                    int.TryParse(dtP.Rows[0]["Lagerkode"].ToString(), out _tmp_Lagerkode);
                                                                    thisLagerkodeVare = (Lagerkoder)_tmp_Lagerkode;
                                                                    //
                                                                    if (thisLagerkodeVare == Lagerkoder.Lager || thisLagerkodeVare == Lagerkoder.Produktion)
                                                                    {
                                                                        // Only items with Lagerkode Lager or Produktion have
                                                                        // their sums rebuilt from the inventory
                                                                        // transactions, on the same open connection and
                                                                        // adapter.
                                                                        Landaro.Functions.GlobalFunctions.inven_sum_update_from_inven_transactions(thisVareNr, conn.da, conn.cn);
                                                                    }
                                                                    //
                                                                    #region undervare

                                                                    System.Data.DataTable ds_assem = new System.Data.DataTable();

                                                                    // Each component of the bill of materials is looked
                                                                    // up by its VareNr. Components without exactly one
                                                                    // product row are skipped.
                                                                    ds_assem = db_assemble_product_func.get_assemble_by_item_no(thisVareNr, conn.da);
                                                                    //
                                                                    if (ds_assem.Rows.Count > 0)
                                                                    {
                                                                        // Gå linier igennem og find tilakns stk
                                                                        foreach (DataRow r in ds_assem.Rows)
                                                                        {
                                                                            String vare_no = r["VareNr"].ToString();
                                                                            //
                                                                            System.Data.DataTable dtP_2 = new DataTable();
                                                                            dtP_2 = Landaro.DAL.db_products_func.get_product_by_product_no(vare_no, true, conn.da);
                                                                            //
                                                                            if (dtP_2.Rows.Count == 1)
                                                                            {
                                                                                //
                                                                                LagerVareTyper thisLineVareType = (LagerVareTyper)int.Parse(dtP_2.Rows[0]["VareType"].ToString());
                                                                                //
                                                                                decimal linePris = 0.00M;
                                                                                //
                                                                                decimal.TryParse(dtP_2.Rows[0]["StdKost"].ToString(), out linePris);
                                                                                //
                                                                                decimal linejAntal = 0.00M;
                                                                                //
                                                                                decimal.TryParse(r["Antal"].ToString(), out linejAntal);
                                                                                //
                                                                                Lagerkoder linethisLagerkode = Lagerkoder.IkkeDeleret;
                                                                                // Components of type Vare, Serie or Styklist are
                                                                                // refreshed under the same Lagerkode rule as the
                                                                                // finished item, and other types are left as they
                                                                                // are. An unparsable Lagerkode counts as 0.
                                                                                int linetmp_ = 0;
                                                                                int.TryParse(dtP_2.Rows[0]["Lagerkode"].ToString(), out linetmp_);
                                                                                linethisLagerkode = (Lagerkoder)linetmp_;
                                                                                //
                                                                                if (thisLineVareType == LagerVareTyper.Vare)
                                                                                {
                                                                                    if (linethisLagerkode == Lagerkoder.Lager || linethisLagerkode == Lagerkoder.Produktion)
                                                                                    {
                                                                                        Landaro.Functions.GlobalFunctions.inven_sum_update_from_inven_transactions(vare_no, conn.da, conn.cn); 
                                                                                    }
                                                                                }
                                                                                else if (thisLineVareType == LagerVareTyper.Serie)
                                                                                {
                                                                                    if (linethisLagerkode == Lagerkoder.Lager || linethisLagerkode == Lagerkoder.Produktion)
                                                                                    {
                                                                                        Landaro.Functions.GlobalFunctions.inven_sum_update_from_inven_transactions(vare_no, conn.da, conn.cn);
                                                                                    }
                                                                                }
                                                                                else if (thisLineVareType == LagerVareTyper.Styklist)
                                                                                {
                                                                                    if (linethisLagerkode == Lagerkoder.Lager || linethisLagerkode == Lagerkoder.Produktion)
                                                                                    {
                                                                                        Landaro.Functions.GlobalFunctions.inven_sum_update_from_inven_transactions(vare_no, conn.da, conn.cn);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    #endregion
                                                                    //
                                                                }
                                                                #endregion
                                                                //
                                                                MessageBoxLandaroUtil.Show("Færdigmeldt!", "Styklisten er færdigmeldt! Antal: " + _antalProd.ToString("#,##0.00"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                            }
                                                            else
                                                            {
                                                                // A failed booking is rolled back and the user is
                                                                // asked to check the setup, including that of the
                                                                // components.
                                                                BookingFuncs.RollBackTracking();
                                                                //
                                                                MessageBoxLandaroUtil.Show("Fejl!", "Styklisten kunne ikke færdigmeldes uden fejl\nGennemgå alle opsætninger, også på undervare!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (_old_quantity_std_cost.ToString("#,##0.00") != _new_quantity_std_cost.ToString("#,##0.00"))
                                                {
                                                    // A cost price that differs at two decimals blocks
                                                    // completion. The message shows both values without
                                                    // the two-decimal formatting.
                                                    MessageBox.Show("Stykliste skal efterberegnes, før færdigmelding fortages!\n\n"
                                                                    + "Der er forskel på nuværende kostpris, og efterberegning af stykliste?\n"
                                                                    + "Nuværende kostpris: " + _old_quantity_std_cost.ToString() + "\n"
                                                                    + "Beregnet  kostpris: " + _new_quantity_std_cost.ToString(), "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // Also reached for a Styklist line with an empty item number, where this
                        // check is false and no message appears.
                        if (_thisVaretype != LagerVareTyper.Styklist)
                        {
                            MessageBox.Show("Kun vare af typen STYKLISTE, kan færdigmeldes!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }
        //
        private void PartlisteDone_Click(object sender, EventArgs e)
        {
            // Button handler. All checks, prompts and booking steps live in make_partlist.
            make_partlist();
        }

    }
}
