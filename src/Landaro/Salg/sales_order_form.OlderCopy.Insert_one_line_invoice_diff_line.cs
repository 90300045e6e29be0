/*
 * Changes the customer on the current invoice through a dialog, and adds one account-based line
 * (LinieType 2) to the current sales document in one of two ways. btn_change_debitor_Click opens
 * ChangeDebitor only when _debitor_no is empty. After OK it refreshes the head through
 * sales_tools.Upd_head_data, reloads the data and the list, selects the same head row again,
 * resets the tabs, reloads the voucher and shows an alert.
 * delete_Insert_one_line_invoice_diff_line fills a DataRow from the active list row and an account
 * lookup, then saves it with DoInsertUpdateCancel. Insert_one_line_invoice_diff_line builds a
 * sales_line_data from _this_head and _head_list, prices it with order_calculate and inserts it
 * with DoInsert_WOC on the caller's connection while grid events are switched off. Both line
 * methods work out the base-currency price from the foreign price, share _ds_lines and
 * _line_table_name, and return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Reports;
using Landaro.Parameters;
using Landaro.Functions;
using Landaro.BusinessLogic;
using Landaro.EDI;
using SplashScreen;
using System.Data.Common;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Landaro.Produktion;

using ToolLib;

using GlobalCacheAll;
using Infragistics.Win.Misc;
using Z.BulkOperations;

namespace Landaro.Salg
{
    public partial class sales_order_form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the customer change only when _debitor_no is empty; otherwise it shows an
        /// information box and changes nothing. After the dialog returns OK, every reload below
        /// reuses one db_conn, so get_data, get_data_list and IndlaesBilag all go through the same
        /// adapter and connection.
        /// </summary>
        private void btn_change_debitor_Click(object sender, EventArgs e)
        {
            if (_debitor_no == string.Empty)
            {
                int _bilagsnr = 0;
                // TryParse leaves 0 when the voucher text is not a number, so the dialog and the
                // alert then get voucher number 0.
                int.TryParse(tbBilagsnr.Text, out _bilagsnr);

                int _id = 0;
                // The head Id is read at the binding source's current position before the dialog
                // opens. It is used later to find the same head in the list when no list row is
                // active.
                int.TryParse(_ds_head.Tables[_head_table_name].Rows[_bs_head.Position]["Id"].ToString(), out _id);

                // The dialog gets the current invoice customer number and name, the voucher
                // number, the head Id, the currency and the current line count. It is disposed
                // when the using block ends.
                using (ChangeDebitor f = new ChangeDebitor(cbFakKundeNr.Text, tbFakNavn.Text, 
                    _bilagsnr, _id, tbAlfa1.Text, "Faktura", tbValutaInvoice.Text, 
                    gridLines.Rows.Count, "SaleOrderNew"))
                {
                    f.Text = "Skift Debitor";
                    f.upd_lines = false;
                    DialogResult _dr = f.ShowDialog();
                    if (_dr == System.Windows.Forms.DialogResult.OK)
                    {
                        // db_conn is built with the form name, and its da and cn are passed into
                        // each reload inside this block.
                        using (db_conn c = new db_conn(this.Name))
                        {
                           
                            // The head is refreshed only when there is an active list row and
                            // exactly one selected row. In any other case the branch at the bottom
                            // reloads the data and the list with index -1.
                            if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.Selected.Rows.Count == 1)
                            {
                                decimal _bund_pct_rabat;
                                decimal _bund_rabat;
                                string _lev_adresse_1;
                                string _lev_adresse_2;
                                string _lev_postnr;
                                string _lev_bynavn;
                                string _lev_land;
                                string _kontant_fak_navn;
                                decimal _bund_rabat_pct = 0;
                                // The bottom discount percent comes from the text box, and an
                                // unparsable value becomes 0 before it is passed to Upd_head_data.
                                decimal.TryParse(tbBundRabatPct.Text, out _bund_rabat_pct);

                                // The null adapter is cast to SqlDataAdapter so that the call
                                // binds to the overload whose last parameter has that type.
                                sales_tools.Upd_head_data(false, false, out _bund_pct_rabat, out _bund_rabat,
                                        _bs_head, ref _ds_head, _ds_lines, _bund_rabat_pct,
                                        out _lev_adresse_1, out _lev_adresse_2, out _lev_postnr,
                                        out _lev_bynavn, out _lev_land, out _kontant_fak_navn, (SqlDataAdapter)null);

                                // When the active row has a valid index, the list reloads at that
                                // row's ListIndex. Otherwise the loop below looks for the row
                                // whose "id" equals _id and makes it active. If no row matches,
                                // index stays -1 and get_data_list receives -1.
                                if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.ActiveRow.Index != -1)
                                {
                                    get_data(c.da);
                                    get_data_list(grid_sales_order_list.ActiveRow.ListIndex, c.da);
                                }
                                else
                                {
                                    int index = -1;
                                    foreach (UltraGridRow dr in grid_sales_order_list.Rows)
                                    {
                                        if (System.Convert.ToInt32(dr.Cells["id"].Value) == _id)
                                        {
                                            grid_sales_order_list.ActiveRow = dr;
                                            index = grid_sales_order_list.ActiveRow.ListIndex;
                                            break;
                                        }
                                    }

                                    get_data(c.da);
                                    get_data_list(index, c.da);
                                }

                                // If another tab is selected, the first tab is made both selected
                                // and active. The four lines after this leave only tab 0 enabled,
                                // so tabs 1 to 3 stay disabled after a customer change.
                                if(mcTab.SelectedTab.Index != 0)
                                {
                                    mcTab.SelectedTab = mcTab.Tabs[0];
                                    mcTab.ActiveTab =  mcTab.Tabs[0];
                                }

                                mcTab.Tabs[0].Enabled = true;
                                mcTab.Tabs[1].Enabled = false;
                                mcTab.Tabs[2].Enabled = false;
                                mcTab.Tabs[3].Enabled = false;

                                // The voucher reload runs after the data and list reloads, on the
                                // same adapter and connection.
                                IndlaesBilag(c.da, c.cn);

                                // The alert text adds f.new_debitor, the value the dialog holds
                                // after OK, together with the voucher number. The string "fak"
                                // followed by the voucher number is passed as a separate argument.
                                Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Faktura skift debitor",
                                                        "Debitor er blevet ændret til: " + f.new_debitor,
                                                        "Bilagsnr. " + _bilagsnr,
                                                        "fak" + _bilagsnr,
                                                         new Size(300, 200));

                            }
                            else
                            {
                                // When the single-selection test fails, only the data and the list
                                // reload at index -1, and there is no head update, no tab reset
                                // and no alert.
                                get_data(c.da);
                                get_data_list(-1, c.da);                                    
                            }

                        }                            
                    }

                    f.Dispose();
                }
            }
            else
            {
                // Reached when _debitor_no holds a value; the dialog is never opened in that case.
                MessageBoxLandaroUtil.Show("Information!",
                    "Faktura/Ordre kan ikke ændre debitor, når der kaldes fra debitorkartotek", 
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// Adds one line for account _vareNr straight into the lines DataTable and saves it. It
        /// returns true only when the account lookup finds at least one row and every step up to
        /// and including the save finishes without an exception. An empty _vareNr or an empty
        /// lookup returns false. The _priceRV argument is always replaced before use.
        /// </summary>
        bool delete_Insert_one_line_invoice_diff_line(string _vareNr, decimal _antal
            , decimal _priceVAL, decimal _priceRV)
        {
            bool ok_to_return = false;

            // The base-currency price is the foreign price times _valuta_kurs_decimal, rounded to
            // 2 decimals with midpoint values rounded away from zero. For example, 100 at rate
            // 7.4567 gives 745.67, and a product of 10.005 becomes 10.01. When the currency is the
            // standard one, both prices are equal.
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

                if (!string.IsNullOrEmpty(_vareNr))
                {
                    DataTable dt_account = new DataTable();
                    // Only the first row of the lookup is used, for the VAT code text and the
                    // description. With no rows the method returns false and adds nothing.
                    dt_account = DBFinansKontiFunc.GetFinanskonto(_vareNr);

                    if (dt_account.Rows.Count != 0)
                    {
                        //get head data
                        int _FakHvd_id = 0;
                        // All head values come from the active row of the sales order list. If
                        // there is no active row, the exception that follows is caught and the
                        // method returns false.
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["Id"].Value.ToString(), out _FakHvd_id);
                        DateTime _LeveringsDato = DateTime.Now;
                        int _BilagsNr = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _BilagsNr);
                        int _BilagsType = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsType"].Value.ToString(), out _BilagsType);
                        string _DebPrisKode = grid_sales_order_list.ActiveRow.Cells["DebPrisKode"].Value.ToString();
                        string _FakKundeNr = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                        decimal _Moms_pct = 0;
                        decimal.TryParse(grid_sales_order_list.ActiveRow.Cells["MomsPct"].Value.ToString(), out _Moms_pct);
                        int _momskode = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["MomsKode"].Value.ToString(), out _momskode);
                        int _debgrp = -1;
                        // The customer group keeps -1 when the cell does not parse.
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["FakKundeGruppe"].Value.ToString(), out _debgrp);

                        //Indsæt linje
                        int _LinieNr = 0;
                        decimal _momspct;
                        int _Varemomskode;
                        string _momskode_txt;
                        int _VareGruppe;
                        int _LagerKode;
                        decimal _avance;
                        decimal _kostpris;
                        decimal _list_price;
                        LagerVareTyper _Varetype;
                        int _ivarertype;

                        decimal _ialt;
                        decimal _ialtrv;

                        decimal _moms;
                        decimal _momsrv;

                        // The new line number is the last grid row's LinieNr plus one, so a last
                        // value of 7 gives 8. An empty grid gives 0, and an unparsable last value
                        // gives 1.
                        if (gridLines.Rows.Count > 0)
                        {
                            int _index = 0;
                            int.TryParse(gridLines.Rows[gridLines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out _index);
                            _LinieNr = _index + 1;
                        }
                        else
                        {
                            _LinieNr = 0;
                        }

                        _momspct = 0;
                        _Varemomskode = 0;
                        // The VAT code text is tested without regard to case. A text containing
                        // "(salgsmoms)" gives code 0 and a text containing "(købsmoms)" gives code
                        // 1, both at the head's rate. Any other text containing "moms" gives code
                        // 2 at rate 0, and text without "moms" also gives code 2 with the rate
                        // left at 0.
                        _momskode_txt = dt_account.Rows[0]["Momskode"].ToString();
                        if (_momskode_txt.ToLower().Contains("moms"))
                        {
                            if (_momskode_txt.ToLower().Contains("(salgsmoms)"))
                            {
                                _Varemomskode = 0;
                                _momspct = _Moms_pct;
                            }
                            else if (_momskode_txt.ToLower().Contains("(købsmoms)"))
                            {
                                _Varemomskode = 1;
                                _momspct = _Moms_pct;
                            }
                            else
                            {
                                _Varemomskode = 2;
                                _momspct = 0;
                            }
                        }
                        else
                        {
                            _Varemomskode = 2;
                        }

                        _VareGruppe = 0;
                        _LagerKode = 0;
                        _kostpris = 0;
                        _list_price = 0;

                        // The item type is fixed to fysisk_vare, and it is kept both as the enum
                        // value and as the int written to the row.
                        _Varetype = LagerVareTyper.fysisk_vare;
                        _ivarertype = (int)LagerVareTyper.fysisk_vare;
                        _Varetype = (LagerVareTyper)_ivarertype;

                        _ialt = 0;
                        _ialtrv = 0;
                        // The line totals come back through the ref parameters from quantity and
                        // both prices, with 0 passed as the fourth argument.
                        GlobalFunctionsFunc.CalcTotalLine(_antal, _priceVAL, _priceRV,
                            0, ref _ialt, ref _ialtrv);

                        _moms = 0;
                        _momsrv = 0;
                        decimal _total_rabat = 0;
                        decimal _total_rabatrv = 0;
                        // VAT amounts are computed from those totals using the VAT code and rate
                        // chosen above, and the two discount totals also come back by ref.
                        GlobalFunctionsFunc.CalcVatAmountSalesItem(_ialt, _ialtrv, 0, 0,
                        _Varemomskode, _momspct, ref _moms, ref _momsrv, ref _total_rabat, ref _total_rabatrv);

                        _avance = 0;
                        decimal _rabat_pct = 0;

                        decimal _avance_pct = 0;
                        // The markup is the sale price over cost or list price, minus 1, times
                        // 100. For example, 150 over 100 gives 50. Because cost and list price are
                        // both set to 0 above, neither branch runs here and Avance is stored as 0.
                        if (_avance == 0)
                        {
                            if (sales_settings.cal_avance_from == "cost_price" && _kostpris > 0)
                            {
                                if (_kostpris > 0)
                                    _avance_pct = ((_priceRV / _kostpris) - 1) * 100;
                                else
                                    _avance_pct = 100.00m;
                            }
                            else if (sales_settings.cal_avance_from == "list_price" && _list_price > 0)
                            {
                                if (_list_price > 0)
                                    _avance_pct = ((_priceRV / _list_price) - 1) * 100;
                                else
                                    _avance_pct = 100.00m;
                            }

                            _avance = _avance_pct;
                        }

                        //create row
                        DataRow row = _ds_lines.Tables[_line_table_name].NewRow();
                        // InitRecord fills the new row before the fields are set, so each field
                        // assigned below replaces its initial value.
                        DbFunctionsAll.InitRecord(_ds_lines.Tables[_line_table_name], row);
                        row["Company"] = GlobalVar.ActiveId;
                        row["BilagsType"] = _BilagsType;
                        row["BilagsNr"] = _BilagsNr;
                        row["LinieNr"] = _LinieNr;
                        // Both line builders in this file write LinieType 2 for account lines.
                        row["LinieType"] = 2;
                        row["LeveringsDato"] = _LeveringsDato;
                        row["VareNr"] = _vareNr;
                        row["Betegnelse"] = dt_account.Rows[0]["Beskrivelse"].ToString();

                        row["VareMomsKode"] = _Varemomskode;
                        row["VareGruppe"] = _VareGruppe;
                        row["LagerKode"] = _LagerKode;
                        row["Varetype"] = _ivarertype;

                        string _VareSalgsFinansNr = string.Empty;
                        string _VareForbrugFinansNr = string.Empty;
                        string _LagerFinansNr = string.Empty;

                        row["VareSalgsFinansNr"] = _VareSalgsFinansNr;
                        row["VareForbrugFinansNr"] = _VareForbrugFinansNr;
                        row["LagerFinansNr"] = _LagerFinansNr;

                        row["Antal"] = _antal;
                        row["LevAntal"] = _antal;
                        row["Pris"] = _priceVAL;
                        row["PrisRV"] = _priceRV;
                        row["list_price"] = _list_price;
                        row["VareKøbsPris"] = _kostpris;
                        row["Avance"] = _avance;
                        row["RabatPct"] = _rabat_pct;
                        row["ialt"] = _ialt;
                        row["ialtRV"] = _ialtrv;
                        row["Moms"] = _moms;
                        row["MomsRV"] = _momsrv;
                        row["MomsPct"] = _momspct;
                        row["Enhed"] = string.Empty;
                        row["VægtPrEnhed"] = 0;
                        row["Lokation"] = string.Empty;
                        row["TransaktionsArt"] = "F";
                        row["TransportMåde"] = string.Empty;
                        row["Lager"] = string.Empty;
                        row["BatchNr"] = 0;
                        row["SnBnKode"] = 0;
                        row["IntrastatLøbeNr"] = 0;
                        row["AfgiftPrEnhed"] = 0;
                        row["AfgiftPrEnhedRV"] = 0;
                        row["AfgiftPrLine"] = 0;
                        row["AfgiftPrLineRV"] = 0;
                        row["EkspNr"] = string.Empty;
                        row["StrTab"] = 0;
                        row["StrKod"] = 0;
                        row["HovedVareNr"] = string.Empty;
                        // The line is linked to the head through the Id read from the active list
                        // row.
                        row["FakHvd_id"] = _FakHvd_id;
                        row["came_from"] = ""; ;

                        row["c_date"] = DateTime.Now;
                        row["c_by"] = GlobalVar._CurrentUserId;
                        row["m_date"] = DateTime.Now;
                        row["m_by"] = GlobalVar._CurrentUserId;
                        row["line_type_more"] = 1;

                        // The row is added to the table before the binding source is moved and the
                        // save runs, so the save sees it as a new row.
                        _ds_lines.Tables[_line_table_name].Rows.Add(row);
                        _bs_lines.Position = _ds_lines.Tables[_line_table_name].Rows.Count;

                        // The save goes through _bs_lines and _ds_lines with "Id" as the key
                        // column. ok_to_return becomes true whenever this call and the grid
                        // refresh return without an exception.
                        int return_val = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_lines, _ds_lines,
                                                                    _line_table_name, 1, true, "Id");
                        gridLines.Refresh();

                        ok_to_return = true;

                    }
                    else
                        ok_to_return = false;
                }
            }
            catch
            {
                // Any exception on the way, including a missing grid cell or a failing save, is
                // swallowed and gives false.
                ok_to_return = false;
            }

            return ok_to_return;
        }

        /// <summary>
        /// Builds one line for account _vareNr as a sales_line_data in a fresh
        /// _line_list_samle_list, prices it with order_calculate, copies it into _ds_lines and
        /// inserts it on the supplied connection. The list is then bound to samle_items. It returns
        /// true only when a line was built. An empty _vareNr, a lookup with no row or more than one
        /// row, or any exception gives false.
        /// </summary>
        bool Insert_one_line_invoice_diff_line(sales_head_class.sales_head_data _this_head, string _vareNr, decimal _antal,
            decimal _priceVAL, decimal _priceRV, assemble_product_salesprice_method _assemble_product_salesprice_method, 
            SqlConnection cn, SqlDataAdapter da)
        {
            bool ok_to_return = false;

            try
            {
                // This is the same conversion as in the method above: the foreign price times the
                // rate, rounded to 2 decimals away from zero. The passed _priceRV is ignored.
                if (_valuta_label != GlobalVar.ActiveStdValuta)
                {
                    _priceRV = Math.Round(_priceVAL * _valuta_kurs_decimal, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    _priceRV = _priceVAL;
                }

                // The list is replaced on every call, so only the line built in this call is
                // inserted and then shown in samle_items.
                _line_list_samle_list = new List<sales_line_class.sales_line_data>();
                sales_line_class.sales_line_data r = new sales_line_class.sales_line_data();

                short _LinieNr = 0;
                if (_vareNr != "")
                {
                    // The next line number starts from the last grid row's LinieNr and is
                    // incremented further down, so 12 becomes 13. With an empty grid, Rows[-1]
                    // throws and the catch returns false.
                    short.TryParse(gridLines.Rows[gridLines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out _LinieNr);

                    //Vareopslag / tilføj samlevarer
                    String _article_nr = _vareNr;
                    // Exactly one matching account is required. With zero or several matches, no
                    // line is added and the method returns false.
                    _dt_account = GetFinansData(_vareNr);

                    if (_dt_account.Rows.Count == 1)
                    {
                        // The stored account number replaces _vareNr when they differ. r.VareNr
                        // still takes _article_nr, the value passed in.
                        if (_vareNr != _dt_account.Rows[0]["KontoNr"].ToString())
                            _vareNr = _dt_account.Rows[0]["KontoNr"].ToString();

                        // _change_vare is set when the first existing line's item number differs
                        // from the resolved account. An empty _line_list throws here and ends in
                        // the catch.
                        if(_line_list[0].VareNr != _vareNr)
                            _change_vare = true;

                        r = new sales_line_class.sales_line_data();

                        // new_product_to_list runs before the fields are assigned, so the
                        // assignments below overwrite any value it gives these fields on r.
                        new_product_to_list(r);


                        r.Company = GlobalVar.ActiveId;
                        r.BilagsType = _this_head.BilagsType;
                        r.BilagsNr = _this_head.BilagsNr;
                        r.VareNr = _article_nr;
                        r.LeveringsDato = DateTime.Now;
                        r.LinieType = 2;
                        r.Betegnelse = _dt_account.Rows[0]["Beskrivelse"].ToString();

                        _LinieNr++;
                        r.LinieNr = _LinieNr;

                        short _bilags_Type = 0;

                        decimal _AfgiftPrEnhedRV = 0;

                        int _momskode;
                        _momskode = 2;

                        // Unlike the other method, these tests are case-sensitive. "(Salgsmoms)"
                        // gives 0 and "(Købsmoms)" gives 1. Text that matches neither, or has no
                        // "smoms)" at all, keeps code 2.
                        if (_dt_account.Rows[0]["Momskode"].ToString().Contains("smoms)"))
                            if (_dt_account.Rows[0]["Momskode"].ToString().Contains("(Salgsmoms)"))
                                _momskode = 0;
                            else if (_dt_account.Rows[0]["Momskode"].ToString().Contains("(Købsmoms)"))
                                _momskode = 1;
                            else
                                _momskode = 2;

                        int _LagerKode = 0;

                        r.LagerKode = _LagerKode;
                        r.VareMomsKode = _momskode;

                        // Varetype receives _bilags_Type, which is 0.
                        r.Varetype = _bilags_Type;

                        r.AfgiftPrEnhedRV = _AfgiftPrEnhedRV;

                        // The rate comes from the first head in _head_list. Both tests read
                        // this line's VAT code.
                        if (r.VareMomsKode == 0)
                        {
                            r.MomsPct = _head_list[0].MomsPct;
                        }
                        else if (r.VareMomsKode == 1)
                        {
                            r.MomsPct = _head_list[0].MomsPct;
                        }
                        else
                        {
                            r.MomsPct = 0;
                        }

                        _assemble_product_salesprice_method = 0;

                        LagerVareTyper _Varetype;
                        _Varetype = LagerVareTyper.fysisk_vare;

                        //hvis finans konto
                        if (true)
                            _Varetype = LagerVareTyper.fysisk_vare;

                        _Varetype = (LagerVareTyper)_bilags_Type;

                        string _VareSalgsFinansNr = string.Empty;
                        string _VareForbrugFinansNr = string.Empty;
                        string _LagerFinansNr = string.Empty;

                        r.VareSalgsFinansNr = _VareSalgsFinansNr;
                        r.VareForbrugFinansNr = _VareForbrugFinansNr;
                        r.LagerFinansNr = _LagerFinansNr;

                        _assemble_product_salesprice_method = 0;
                        // These set the price on the new line. It gets its prices again further
                        // down.
                        r.Pris = _priceVAL;
                        r.PrisRV = _priceRV;

                        decimal _avance = 0;
                        // avance is set to 0 here and set again once the markup is computed below.
                        r.avance = _avance;

                        decimal _rabat_pct = 0;

                        r.RabatPct = _rabat_pct;

                        r.VareKøbsPris = 0;
                        r.list_price = 0;

                        //Beregn avance
                        if (_avance == 0)
                        {
                            // Cost and list price are both 0 at this point. With the "cost_price"
                            // or "list_price" setting the markup therefore becomes 100.00, and
                            // with any other setting it stays 0.
                            if (sales_settings.cal_avance_from == "cost_price")
                            {
                                if (r.VareKøbsPris > 0)
                                    _avance = (((decimal)r.PrisRV / (decimal)r.VareKøbsPris) - 1) * 100;
                                else
                                    _avance = 100.00m;
                            }
                            else if (sales_settings.cal_avance_from == "list_price")
                            {
                                if (r.list_price > 0)
                                    _avance = (((decimal)r.PrisRV / (decimal)r.list_price) - 1) * 100;
                                else
                                    _avance = 100.00m;
                            }
                        }

                        r.avance = _avance;

                        // Quantity, delivered quantity and both prices are assigned again so the
                        // calculations below read these values.
                        r.Antal = _antal;
                        r.LevAntal = _antal;
                        r.Pris = _priceVAL;
                        r.PrisRV = _priceRV;

                        r.RabatPct = 0;

                        r.Enhed = "";
                        r.VægtPrEnhed = 0;

                        r.Lokation = "";

                        r.TransaktionsArt = "F";

                        r.TransportMåde = "";

                        r.Lager = "";

                        r.BatchNr = "";
                        r.SnBnKode = 0;

                        r.IntrastatLøbeNr = 0;

                        r.AfgiftPrEnhed = 0;
                        r.AfgiftPrEnhedRV = 0;
                        r.AfgiftPrLine = 0;
                        r.AfgiftPrLineRV = 0;

                        r.EkspNr = "";
                        r.StrTab = 0;
                        r.StrKod = 0;

                        r.HovedVareNr = "";

                        // The head link comes from the first entry of _head_list, not from
                        // _this_head.
                        r.FakHvd_id = _head_list[0].id;
                        r.came_from = "";

                        r.c_date = DateTime.Now;
                        r.c_by = GlobalVar._CurrentUserId;
                        r.m_date = DateTime.Now;
                        r.m_by = GlobalVar._CurrentUserId;
                        r.line_type_more = 1;

                        // The base-currency price, line total, excise total and VAT total are
                        // computed on r in this order from the fields set above, so those fields
                        // must be filled before these calls.
                        order_calculate.calc_sales_line_price_RV(_this_head, r);
                        order_calculate.calc_sales_line_total(r);
                        order_calculate.calc_sales_line_excise_total(_this_head, r);
                        order_calculate.calc_sales_line_vat_total(r, true);
                        _line_list_samle_list.Add(r);

                    }

                    //begin updating datagrid
                    GridEventManager _event_mgr = gridLines.EventManager;

                    if (_event_mgr.AllEventsEnabled)
                        _event_mgr.AllEventsEnabled = false;

                    if (_line_list_samle_list.Count > 0)
                    {
                        for (int i = 0; i <= _line_list_samle_list.Count - 1; i++)
                        {
                            DataRow row = _ds_lines.Tables[_line_table_name].NewRow();
                            NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], row);

                            _line_list_samle_list[i].Company = GlobalVar.ActiveId;
                            // BilagsType is set to 4 here whatever _this_head.BilagsType holds,
                            // and BilagsNr and FakHvd_id are taken again from _head_list[0].
                            _line_list_samle_list[i].BilagsType = 4;
                            _line_list_samle_list[i].BilagsNr = _head_list[0].BilagsNr;
                            _line_list_samle_list[i].LinieType = 2;
                            _line_list_samle_list[i].came_from = "";
                            _line_list_samle_list[i].c_date = DateTime.Now;
                            _line_list_samle_list[i].c_by = GlobalVar._CurrentUserId;
                            _line_list_samle_list[i].m_date = DateTime.Now;
                            _line_list_samle_list[i].m_by = GlobalVar._CurrentUserId;
                            _line_list_samle_list[i].FakHvd_id = _head_list[0].id;
                            _line_list_samle_list[i].TransaktionsArt = "F";

                            // The row is added and accepted first, then filled from the object at
                            // its index. Together with the second AcceptChanges below, this leaves
                            // the row Unchanged, and the database insert is done explicitly by
                            // DoInsert_WOC.
                            _ds_lines.Tables[_line_table_name].Rows.Add(row);
                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);
                            _ds_lines.Tables[_line_table_name].AcceptChanges();
                            list_converter.set_datatable_from_sales_line_list(_line_list_samle_list[i], _ds_lines, _line_table_name, _row_index);

                            Lagerkoder _LagerKode = Lagerkoder.Eget_lager;
                            // The stock code is read through .Value, so a line without a stock
                            // code throws and ends in the catch.
                            _LagerKode = (Lagerkoder)_line_list_samle_list[i].LagerKode.Value;

                            _FakturaLineTypes_now = FakturaLineTypes.Fysisk_vare_fakturaLine;
                            _identification_id = 0;

                            // Inventory booking runs only for the Hvis_muligt and Kræv stock
                            // codes. _identification_id is passed by ref so the booking can set it
                            // before it is written to the row.
                            if (_FakturaLineTypes_now == FakturaLineTypes.Fysisk_vare_fakturaLine && (_LagerKode == Lagerkoder.Hvis_muligt || _LagerKode == Lagerkoder.Kræv))
                            {
                                _identification_id = 0;
                                _dt_inven_transact = new DataTable();
                                _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);

                                if (BookingFuncs.inven_transactions_from_order_lines_TA(row, _dt_inven_transact, true, this_order_processing,
                                    _this_head.BundRabatPct.Value, ref _identification_id, _this_head.FakKundeNr, _this_head.FakKundeNavn, 0,
                                    _this_head.Valuta, _this_head.Kurs.Value, 0, da, cn))
                                { }
                            }

                            // The identification id, which stays 0 when no booking ran, and
                            // line_action 0 are written to the row before the insert.
                            _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
                            _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
                            _ds_lines.Tables[_line_table_name].AcceptChanges();

                            // The insert runs on the caller's connection for the row at
                            // _row_index.
                            DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, cn);
                        }

                    }

                    if (!_event_mgr.AllEventsEnabled)
                        _event_mgr.AllEventsEnabled = true;


                    // The samle_items grid is shown only when _help_grids_visible is set, but it
                    // is rebound in both cases.
                    if (_help_grids_visible)
                        samle_items.Visible = true;
                    else
                        samle_items.Visible = false;

                    // Clearing DataSource first makes the grid bind again to the list that was
                    // just rebuilt.
                    samle_items.DataSource = null;
                    samle_items.DataSource = _line_list_samle_list;
                    ok_to_return = _line_list_samle_list.Count > 0;
                }
                else
                    ok_to_return = false;
               
            }
            catch
            {
                // Events are switched back on here so that an exception in the loop does not leave
                // the lines grid without events.
                gridLines.EventManager.AllEventsEnabled = true;
                ok_to_return = false;
            }

            return ok_to_return;
        }




    }
}
