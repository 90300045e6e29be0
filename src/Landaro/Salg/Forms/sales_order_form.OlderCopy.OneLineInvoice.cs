/*
 * Builds a one-line invoice for a sales order. The button handler flags the order head as a
 * non-detailed invoice and stores the entered text, amount and date on both the in-memory head and
 * the head dataset row. It then saves the head and adds one account line for the difference
 * between the entered invoice amount and the subtotal. Insert_one_line_invoice_diff_line builds
 * that line from a finance account lookup, writes it into the line dataset and inserts it through
 * the open connection. Insert_one_line_invoice_tax_line builds a similar account line but only
 * appends it to a list the caller passes in. Both builders read form state such as _head_list,
 * _valuta_label and sales_settings, so the order must be loaded before they run.
 */
namespace Landaro.Salg.Forms
{
    using Landaro.DAL;
    using Landaro.Functions;
    using Landaro.Parameters;
    using Landaro.Utilities;
    using static Landaro.Utilities.Enities.sales_head_class;
    using static Landaro.Utilities.Enities.sales_line_class;
    using static Landaro.Utilities.Enities.tax_code_class;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Name of the table inside _ds_lines that receives new line rows; the diff-line builder
        /// indexes _ds_lines.Tables with it for every row it adds, so it must name an existing
        /// table before that method runs.
        /// </summary>
        private string _line_table_name;

        /// <summary>
        /// Builds one account line for the given account number, _antal and price, adds it to the
        /// line dataset, inserts it with the given connection and binds it to the samle_items grid.
        /// Returns true when the account number is non-empty and no exception occurs, even if the
        /// account lookup matched no row and nothing was inserted. Any exception is swallowed and
        /// gives false. The incoming _priceRV is always replaced before use.
        /// </summary>
        private bool Insert_one_line_invoice_diff_line(sales_head_data _this_head, string _vareNr, decimal _antal, decimal _priceVAL, decimal _priceRV, assemble_product_salesprice_method _assemble_product_salesprice_method, System.Data.SqlClient.SqlConnection cn, System.Data.SqlClient.SqlDataAdapter da)
        {
            bool _return = false;

            try
            {
                // When the form's currency is not the standard one, _priceVAL is multiplied by
                // _valuta_kurs_decimal and rounded to two decimals with midpoints away from zero.
                // For example, 80 at a rate of 7.4567 gives 596.536, which becomes 596.54. In the
                // standard currency the price is taken as it is.
                if (_valuta_label != GlobalVar.ActiveStdValuta)
                {
                    _priceRV = Math.Round(_priceVAL * _valuta_kurs_decimal, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    _priceRV = _priceVAL;
                }

                // A fresh list per call, so the grid bound to it at the end shows only the line
                // built here.
                _line_list_samle_list = new List<sales_line_data>();

                sales_line_data _lineList;
                _lineList = new sales_line_data();

                /* Calc new LinieNr */
                short _LinieNr = 0;
                // An empty account number skips everything, so the method returns false without
                // touching the grid or database.
                if (_vareNr != "")
                {
                    // The new LinieNr is one past the LinieNr of the last grid row, so the grid
                    // must hold at least one row, which the button handler checks. A cell that
                    // does not parse leaves 0, and the line then gets 1.
                    short.TryParse(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out _LinieNr);
                    string _new_vareNr = _vareNr;
                    // Only an exact single match builds a line; zero or several matches leave the
                    // list empty, so the later loop inserts nothing.
                    _dt_account = GetFinansData(_vareNr);
                    if (_dt_account.Rows.Count == 1)
                    {
                        // The account's KontoNr replaces _vareNr for the comparison below, while
                        // the line itself keeps the number passed in (_new_vareNr).
                        if (_vareNr != _dt_account.Rows[0]["KontoNr"].ToString())
                            _vareNr = _dt_account.Rows[0]["KontoNr"].ToString();

                        // Sets _change_vare when the account differs from the VareNr of the first
                        // line already in _line_list, which must hold at least one element.
                        if (_line_list[0].VareNr != _vareNr)
                            _change_vare = true;

                        decimal _VareAfgiftsPris = new decimal(0, 0, 0, false, 2);
                        short _VareType = 0;

                        // new_product_to_list runs on this fresh object first, and every field set
                        // afterwards overrides what that call put there.
                        _lineList = new sales_line_data();

                        /* Nulstil line */
                        new_product_to_list(_lineList);

                        _lineList.Company = GlobalVar.ActiveId;
                        _lineList.BilagsType = _this_head.BilagsType;
                        _lineList.BilagsNr = _this_head.BilagsNr;
                        _lineList.VareNr = _new_vareNr;

                        bool _result;
                        // The button handler sets is_not_detail_invoice before calling this
                        // method, so the line is normally dated with the not_detail_line_date
                        // stored on the head. Otherwise it gets the current time, and a value that
                        // does not parse as a boolean counts as false.
                        bool.TryParse(Convert.ToString(_head_list[0].is_not_detail_invoice), out _result);
                        if (_result)
                            _lineList.LeveringsDato = _head_list[0].not_detail_line_date;
                        else
                            _lineList.LeveringsDato = DateTime.Now;

                        // The insert loop below sets LinieType 2 again on every collected line.
                        _lineList.LinieType = 2;
                        _lineList.Betegnelse = _dt_account.Rows[0]["Beskrivelse"].ToString();

                        _LinieNr = Convert.ToInt16((int)_LinieNr + 1);
                        _lineList.LinieNr = _LinieNr;
                        _VareType = 0;

                        _VareAfgiftsPris = 0.00m;

                        // _Momskode defaults to 2, and the account's Momskode text is inspected
                        // only when it contains "smoms)". In that case "(Salgsmoms)" gives 0 and
                        // "(Købsmoms)" gives 1, while any other text keeps 2. _LagerKode stays 0.
                        int _Momskode = 2;
                        int _LagerKode = 0;
                        if ((_dt_account.Rows[0]["Momskode"].ToString()).Contains("smoms)")) // else _VareMomsKode = 2
                            if ((_dt_account.Rows[0]["Momskode"].ToString()).Contains("(Salgsmoms)"))
                                _Momskode = 0;
                            else if ((_dt_account.Rows[0]["Momskode"].ToString()).Contains("(Købsmoms)"))
                                _Momskode = 1;
                            else
                                _Momskode = 2;

                        _lineList.LagerKode = _LagerKode;
                        _lineList.VareMomsKode = _Momskode;
                        _lineList.Varetype = _VareType;
                        _lineList.AfgiftPrEnhedRV = _VareAfgiftsPris;

                        int _tax_code;
                        // An empty or non-numeric tax_code parses as 0, which selects the
                        // VareMomsKode rule: codes 0 and 1 take the head's MomsPct and code 2
                        // takes 0.
                        int.TryParse(Convert.ToString(_dt_account.Rows[0]["tax_code"]), out _tax_code);
                        if (_tax_code == 0)
                        {
                            if (_lineList.VareMomsKode == 0 || _lineList.VareMomsKode == 1)
                                _lineList.MomsPct = _this_head.MomsPct;
                            else
                                _lineList.MomsPct = 0;
                        }
                        else
                        {
                            // A nonzero tax_code is looked up by id in GlobalVar.tax_code_list;
                            // any positive vat_rate gives the head's MomsPct, not the code's own
                            // rate. If no entry has that id, MomsPct keeps whatever
                            // new_product_to_list left.
                            tax_code_data _tax_code_data = GlobalVar.tax_code_list.Where(tc => tc.id == _tax_code).FirstOrDefault();
                            if (_tax_code_data != null)
                            {
                                if (_tax_code_data.vat_rate > 0)
                                    _lineList.MomsPct = _this_head.MomsPct;
                                else
                                    _lineList.MomsPct = 0;
                            }
                        }

                        /* Nulstil nødvendige variabler */
                        string _VareSalgsFinansNr = "";
                        string _VareForbrugFinansNr = "";
                        string _LagerFinansNr = "";

                        // The three finance number fields are left empty on this line.
                        _lineList.VareSalgsFinansNr = _VareSalgsFinansNr;
                        _lineList.VareForbrugFinansNr = _VareForbrugFinansNr;
                        _lineList.LagerFinansNr = _LagerFinansNr;

                        _line_list[0].Pris = _priceVAL;
                        _line_list[0].PrisRV = _priceRV;

                        decimal _avancePct = 0.00m;
                        _lineList.avance = _avancePct;

                        decimal _RabatPct = 0.00m;
                        _lineList.RabatPct = _RabatPct;
                        _lineList.VareKøbsPris = 0.00m;
                        _lineList.list_price = 0.00m;

                        // VareKøbsPris and list_price are both 0 just above, so under the setting
                        // "cost_price" or "list_price" the guard fails and avance becomes the
                        // fixed 10000. Under any other setting it stays 0. The PrisRV read here is
                        // the value left by new_product_to_list, because the new price is assigned
                        // only afterwards.
                        if (_avancePct == 0)
                        {
                            if (sales_settings.cal_avance_from == "cost_price")
                            {
                                if ((decimal)_lineList.VareKøbsPris > 0 && (decimal)_lineList.PrisRV > 0)
                                    _avancePct = ((decimal)_lineList.PrisRV / (decimal)_lineList.VareKøbsPris - 1) * 100;
                                else
                                    _avancePct = 10000.00m;
                            }
                            else if (sales_settings.cal_avance_from == "list_price")
                            {
                                if ((decimal)_lineList.list_price > 0 && (decimal)_lineList.PrisRV > 0)
                                    _avancePct = ((decimal)_lineList.PrisRV / (decimal)_lineList.list_price - 1) * 100;
                                else
                                    _avancePct = 10000.00m;
                            }
                        }

                        _lineList.avance = _avancePct;
                        // Antal and LevAntal are equal. For a negative difference the caller
                        // passes _antal -1 with a positive price.
                        _lineList.Antal = _antal;
                        _lineList.LevAntal = _antal;
                        _lineList.Pris = _priceVAL;
                        _lineList.PrisRV = _priceRV;

                        _lineList.RabatPct = 0.00m;
                        _lineList.Enhed = "";
                        _lineList.VægtPrEnhed = 0.00m;

                        _lineList.Lokation = "";
                        _lineList.TransaktionsArt = "F";
                        _lineList.TransportMåde = "";
                        _lineList.Lager = "";
                        _lineList.BatchNr = "";
                        _lineList.SnBnKode = 0;
                        _lineList.IntrastatLøbeNr = 0.00m;

                        // All Afgift fields are zeroed, including the AfgiftPrEnhedRV set earlier.
                        _lineList.AfgiftPrEnhed = 0.00m;
                        _lineList.AfgiftPrEnhedRV = 0.00m;
                        _lineList.AfgiftPrLine = 0.00m;
                        _lineList.AfgiftPrLineRV = 0.00m;

                        _lineList.EkspNr = "";
                        _lineList.StrTab = 0;
                        _lineList.StrKod = 0;
                        _lineList.HovedVareNr = "";

                        // Ties the line to the head record by id. The button handler looks for
                        // line_type_more 1 on the last grid row to remove an earlier difference
                        // line before adding a new one.
                        _lineList.FakHvd_id = _head_list[0].id;
                        _lineList.came_from = "";
                        _lineList.c_date = DateTime.Now;
                        _lineList.c_by = GlobalVar._CurrentUserId;
                        _lineList.m_date = DateTime.Now;
                        _lineList.m_by = GlobalVar._CurrentUserId;
                        _lineList.line_type_more = 1;

                        /* Call all calc processing functions */
                        order_calculate.calc_sales_line_price_RV(_this_head, _lineList);

                        // These totals run after the price call above and after every field is
                        // filled, so they use the final Antal, Pris, PrisRV and MomsPct.
                        order_calculate.calc_sales_line_total(_lineList);
                        order_calculate.calc_sales_line_excise_total(_this_head, _lineList);
                        order_calculate.calc_sales_line_vat_total(_lineList, true);

                        // The line is collected only here, so the list holds at most this one
                        // line.
                        _line_list_samle_list.Add(_lineList);
                    }

                    /* Disable events in the datagrid */
                    var _EventManager = this.GridLines.EventManager;
                    // Grid events are switched off while rows go into the dataset, so grid
                    // handlers do not run for each inserted row. They are switched back on after
                    // the loop, also when an exception is thrown in between.
                    if (_EventManager.AllEventsEnabled)
                        _EventManager.AllEventsEnabled = false;

                    try
                    {

                    /* Add new list to ds and sql table */
                    if (_line_list_samle_list.Count > 0)
                    {
                        /* Add values to ds */
                        for (int x = 0; x <= _line_list_samle_list.Count - 1; x++)
                        {
                            DataRow _row;
                            // Each row is created from the table schema and filled with defaults
                            // by InitNewRecord before the line's values are copied in.
                            _row = _ds_lines.Tables[_line_table_name].NewRow();
                            NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], _row);

                            // These overrides fix BilagsType to 4 and take BilagsNr and FakHvd_id
                            // from _head_list[0], not from the _this_head argument.
                            _line_list_samle_list[x].Company = GlobalVar.ActiveId;
                            _line_list_samle_list[x].BilagsType = 4;
                            _line_list_samle_list[x].BilagsNr = _head_list[0].BilagsNr;
                            _line_list_samle_list[x].LinieType = 2;

                            _line_list_samle_list[x].came_from = "";
                            _line_list_samle_list[x].c_date = DateTime.Now;
                            _line_list_samle_list[x].c_by = GlobalVar._CurrentUserId;
                            _line_list_samle_list[x].m_date = DateTime.Now;
                            _line_list_samle_list[x].m_by = GlobalVar._CurrentUserId;

                            _line_list_samle_list[x].FakHvd_id = _head_list[0].id;
                            _line_list_samle_list[x].TransaktionsArt = "F";

                            /* Add to _ds */
                            _ds_lines.Tables[_line_table_name].Rows.Add(_row);
                            // The row is added and committed first so that its index is known.
                            // set_datatable_from_sales_line_list then copies the line's fields
                            // into the row at that index.
                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(_row);
                            _ds_lines.Tables[_line_table_name].AcceptChanges();

                            /* Update _ds_line table */
                            list_converter.set_datatable_from_sales_line_list(_line_list_samle_list[x], _ds_lines, _line_table_name, _row_index);

                            /* Create Lagertranskation */

                            /* Find lageraftals kode */
                            Lagerkoder _lag_kod = new Lagerkoder();
                            // The Lagerkoder value is the line's LagerKode cast to the enum; this
                            // method sets LagerKode to 0.
                            _lag_kod = (Lagerkoder)_line_list_samle_list[x].LagerKode;

                            /* Is inventory item and sales */
                            _FakturaLineTypes_now = FakturaLineTypes.Sales;
                            // _FakturaLineTypes_now is always Sales here, so the inventory branch
                            // depends only on the Lagerkoder value being Fifo or LIFO.
                            _identification_id = 0;
                            if (_FakturaLineTypes_now == FakturaLineTypes.Sales && (_lag_kod == Lagerkoder.Fifo || _lag_kod == Lagerkoder.LIFO))
                            {
                                _identification_id = 0;

                                /* Identification id == 0 means that inventory transactions have not been deleted in this function */
                                _dt_inven_transact = new DataTable();
                                // The lookup runs with identification id 0. The call below
                                // receives _identification_id by ref and can set the id it uses.
                                _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);

                                /* Insert new inven_transactions */
                                int _orderStatus_id;
                                int.TryParse(Convert.ToString(_this_head.OrdreStatus_id), out _orderStatus_id);
                                // An OrdreStatus_id that does not parse passes 0.
                                InventoryFunctions.inven_transactions_from_order_lines_TA(_row, _dt_inven_transact, true, this_order_processing, null, _orderStatus_id, (decimal)_this_head.BundRabatPct, ref _identification_id, _this_head.FakKundeNr, _this_head.FakKundeNavn, 0, _this_head.Valuta, (decimal)_this_head.Kurs, 0, da, cn);
                            }

                            // The identification id left by the inventory step, or 0 when that
                            // step was skipped, is stored on the row together with line_action 0.
                            // Both are committed before DoInsert_WOC writes the row at _row_index
                            // through the open connection.
                            _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
                            _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
                            _ds_lines.Tables[_line_table_name].AcceptChanges();
                            ToolLib.DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, cn);
                        }
                    }

                    }
                    finally
                    {
                    /* Re-enable events on the datagrid */
                    if (!_EventManager.AllEventsEnabled)
                        _EventManager.AllEventsEnabled = true;
                    }

                    // The helper grid is visible only when help grids are switched on.
                    if (_help_grids_visible)
                        this.samle_items.Visible = true;
                    else
                        this.samle_items.Visible = false;

                    /* Refresh grid */
                    this.samle_items.DataSource = null;
                    // Clearing DataSource first makes the grid drop its previous binding before it
                    // binds to this call's new list.
                    this.samle_items.DataSource = _line_list_samle_list;

                    // This is reached also when no line was built, so true does not mean a row was
                    // inserted.
                    _return = true;
                }
            }
            catch
            {
                // Every exception ends here and gives false. If the failure happened inside the
                // insert block, its finally has already switched grid events back on.
                _return = false;
            }

            return _return;
        }

        /// <summary>
        /// Builds one account line in the same way as the difference line but only appends it to
        /// the given list; nothing is written to the dataset, the database or a grid. Returns true
        /// when the account number is non-empty and no exception occurs, even if the lookup found
        /// nothing. Any exception gives false.
        /// </summary>
        private bool Insert_one_line_invoice_tax_line(sales_head_data _this_head, List<sales_line_data> _this_line_list, string _vareNr, decimal _antal, decimal _priceVAL, decimal _priceRV, assemble_product_salesprice_method _assemble_product_salesprice_method, System.Data.SqlClient.SqlConnection cn, System.Data.SqlClient.SqlDataAdapter da)
        {
            bool _return = false;

            try
            {
                if (_valuta_label != GlobalVar.ActiveStdValuta)
                {
                    _priceRV = Math.Round(_priceVAL * _valuta_kurs_decimal, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    _priceRV = _priceVAL;
                }

                sales_line_data _lineList;
                _lineList = new sales_line_data();

                /* Calc new LinieNr */
                short _LinieNr = 0;
                if (_vareNr != "")
                {
                    // LinieNr continues from the last element of the given list, not from the
                    // grid; an empty list throws here and the method returns false.
                    short.TryParse(_this_line_list[_this_line_list.Count() - 1].LinieNr.ToString(), out _LinieNr);
                    string _new_vareNr = _vareNr;
                    _dt_account = GetFinansData(_vareNr);
                    // Unlike the difference line, any number of matches is accepted and the first
                    // row is used.
                    if (_dt_account.Rows.Count > 0)
                    {
                        if (_vareNr != _dt_account.Rows[0]["KontoNr"].ToString())
                            _vareNr = _dt_account.Rows[0]["KontoNr"].ToString();

                        decimal _VareAfgiftsPris = new decimal(0, 0, 0, false, 2);
                        short _VareType = 0;

                        _lineList = new sales_line_data();

                        /* Nulstil line */
                        new_product_to_list(_lineList);

                        _lineList.Company = GlobalVar.ActiveId;
                        _lineList.BilagsType = _this_head.BilagsType;
                        _lineList.BilagsNr = _this_head.BilagsNr;
                        _lineList.VareNr = _new_vareNr;

                        // This line is always dated now, whatever not_detail_line_date the head
                        // holds.
                        _lineList.LeveringsDato = DateTime.Now;

                        _lineList.LinieType = 2;
                        _lineList.Betegnelse = _dt_account.Rows[0]["Beskrivelse"].ToString();

                        _LinieNr = Convert.ToInt16((int)_LinieNr + 1);
                        _lineList.LinieNr = _LinieNr;
                        _VareType = 0;

                        _VareAfgiftsPris = 0.00m;

                        int _Momskode = 2;
                        int _LagerKode = 0;
                        // A simpler rule than in the difference line: "(Salgsmoms)" gives 0,
                        // "(Købsmoms)" gives 1, and any other text keeps 2.
                        if ((_dt_account.Rows[0]["Momskode"].ToString()).Contains("(Salgsmoms)")) // else _VareMomsKode = 2
                            _Momskode = 0;
                        else if ((_dt_account.Rows[0]["Momskode"].ToString()).Contains("(Købsmoms)"))
                            _Momskode = 1;

                        _lineList.LagerKode = _LagerKode;
                        _lineList.VareMomsKode = _Momskode;
                        _lineList.Varetype = _VareType;
                        _lineList.AfgiftPrEnhedRV = _VareAfgiftsPris;

                        int _tax_code;
                        int.TryParse(Convert.ToString(_dt_account.Rows[0]["tax_code"]), out _tax_code);
                        // MomsPct is chosen exactly as in the difference line.
                        if (_tax_code == 0)
                        {
                            if (_lineList.VareMomsKode == 0 || _lineList.VareMomsKode == 1)
                                _lineList.MomsPct = _this_head.MomsPct;
                            else
                                _lineList.MomsPct = 0;
                        }
                        else
                        {
                            tax_code_data _tax_code_data = GlobalVar.tax_code_list.Where(tc => tc.id == _tax_code).FirstOrDefault();
                            if (_tax_code_data != null)
                            {
                                if (_tax_code_data.vat_rate > 0)
                                    _lineList.MomsPct = _this_head.MomsPct;
                                else
                                    _lineList.MomsPct = 0;
                            }
                        }

                        /* Nulstil nødvendige variabler */
                        string _VareSalgsFinansNr = "";
                        string _VareForbrugFinansNr = "";
                        string _LagerFinansNr = "";

                        _lineList.VareSalgsFinansNr = _VareSalgsFinansNr;
                        _lineList.VareForbrugFinansNr = _VareForbrugFinansNr;
                        _lineList.LagerFinansNr = _LagerFinansNr;

                        decimal _avancePct = 0.00m;
                        _lineList.avance = _avancePct;

                        decimal _RabatPct = 0.00m;
                        _lineList.RabatPct = _RabatPct;
                        _lineList.VareKøbsPris = 0.00m;
                        _lineList.list_price = 0.00m;

                        // As in the difference line, zero VareKøbsPris and list_price make avance
                        // 10000 under the "cost_price" or "list_price" setting.
                        if (_avancePct == 0)
                        {
                            if (sales_settings.cal_avance_from == "cost_price")
                            {
                                if ((decimal)_lineList.VareKøbsPris > 0 && (decimal)_lineList.PrisRV > 0)
                                    _avancePct = ((decimal)_lineList.PrisRV / (decimal)_lineList.VareKøbsPris - 1) * 100;
                                else
                                    _avancePct = 10000.00m;
                            }
                            else if (sales_settings.cal_avance_from == "list_price")
                            {
                                if ((decimal)_lineList.list_price > 0 && (decimal)_lineList.PrisRV > 0)
                                    _avancePct = ((decimal)_lineList.PrisRV / (decimal)_lineList.list_price - 1) * 100;
                                else
                                    _avancePct = 10000.00m;
                            }
                        }

                        _lineList.avance = _avancePct;
                        _lineList.Antal = _antal;
                        _lineList.LevAntal = _antal;
                        _lineList.Pris = _priceVAL;
                        _lineList.PrisRV = _priceRV;

                        _lineList.RabatPct = 0.00m;
                        _lineList.Enhed = "";
                        _lineList.VægtPrEnhed = 0.00m;

                        _lineList.Lokation = "";
                        _lineList.TransaktionsArt = "F";
                        _lineList.TransportMåde = "";
                        _lineList.Lager = "";
                        _lineList.BatchNr = "";
                        _lineList.SnBnKode = 0;
                        _lineList.IntrastatLøbeNr = 0.00m;

                        _lineList.AfgiftPrEnhed = 0.00m;
                        _lineList.AfgiftPrEnhedRV = 0.00m;
                        _lineList.AfgiftPrLine = 0.00m;
                        _lineList.AfgiftPrLineRV = 0.00m;

                        _lineList.EkspNr = "";
                        _lineList.StrTab = 0;
                        _lineList.StrKod = 0;
                        _lineList.HovedVareNr = "";

                        // FakHvd_id comes from the _this_head argument here. line_type_more 2
                        // separates this line from the difference line, which uses 1.
                        _lineList.FakHvd_id = _this_head.id;
                        _lineList.came_from = "";
                        _lineList.c_date = DateTime.Now;
                        _lineList.c_by = GlobalVar._CurrentUserId;
                        _lineList.m_date = DateTime.Now;
                        _lineList.m_by = GlobalVar._CurrentUserId;
                        _lineList.line_type_more = 2;

                        /* Call all calc processing functions */
                        order_calculate.calc_sales_line_price_RV(_this_head, _lineList);

                        order_calculate.calc_sales_line_total(_lineList);
                        order_calculate.calc_sales_line_excise_total(_this_head, _lineList);
                        order_calculate.calc_sales_line_vat_total(_lineList, true);

                        // The caller's list is changed in place and is the only place the new line
                        // ends up.
                        _this_line_list.Add(_lineList);
                    }

                    _return = true;
                }
            }
            catch
            {
                _return = false;
            }

            return _return;
        }

        /// <summary>
        /// Removes any temporary line and a trailing difference line, then stores the invoice text,
        /// amount and date on the head and saves it. Finally it adds a line for the difference
        /// between the entered invoice amount and the subtotal.
        /// </summary>
        private void buMakeOneLineInvoice_Click(object sender, System.EventArgs e)
        {
            // An order without grid rows only gets an error message.
            if (this.GridLines.Rows.Count > 0)
            {
                RemoveTmpLine(true);

                // The last row is made active and selected before DeleteKey_Pressed is called.
                // That call is made only when the row carries line_type_more 1, the value the
                // difference-line builder sets.
                this.GridLines.Rows[this.GridLines.Rows.Count - 1].Activate();
                this.GridLines.ActiveRow.Selected = true;
                int _line_type_more = 0;
                // A non-numeric value gives 0 and skips the delete.
                int.TryParse(this.GridLines.ActiveRow.Cells["line_type_more"].Value.ToString(), out _line_type_more);
                if (_line_type_more == 1)
                {
                    DeleteKey_Pressed(false, null);
                }

                // An empty detail_print_item_no stops here with a message, although the difference
                // line itself uses the separate detail_diff_item_no setting.
                if (sales_settings.detail_print_item_no != "")
                {
                    using (db_conn dbts = new db_conn(this.Name))
                    {
                        decimal _invoice_amount_ex_vat = 0.00m;
                        // The difference is the entered invoice amount minus the subtotal, and
                        // text that does not parse counts as 0. For example, a subtotal of 800 and
                        // an invoice amount of 1000 give 200.
                        decimal.TryParse(this.tbSubtotal.Text, out _invoice_amount_ex_vat);
                        decimal _invoice_amount_inc_vat = 0.00m;
                        decimal.TryParse(this.tb_invoice_amount.Text, out _invoice_amount_inc_vat);
                        decimal _diff = 0.00m;
                        _diff = _invoice_amount_inc_vat - _invoice_amount_ex_vat;

                        int _rowIndex = 0;

                        DateTime _invoice_date;
                        // A date that does not parse leaves DateTime.MinValue, which is then
                        // stored on the head.
                        DateTime.TryParse(Convert.ToString(this.tb_invoice_date.Value), out _invoice_date);
                        
                        // The flags go onto _head_list[0] first because the difference-line
                        // builder reads is_not_detail_invoice and not_detail_line_date from there
                        // to date its line. They are also written to row 0 of the head dataset
                        // before SaveHeader is called with that row index.
                        _head_list[0].is_not_detail_invoice = true;
                        _head_list[0].not_detail_line_text = this.tb_invoice_text.Text;
                        _head_list[0].not_detail_line_amount = _invoice_amount_inc_vat;
                        _head_list[0].not_detail_line_date = _invoice_date;

                        _ds_head.Tables[_head_table_name].Rows[_rowIndex]["is_not_detail_invoice"] = true;
                        _ds_head.Tables[_head_table_name].Rows[_rowIndex]["not_detail_line_text"] = this.tb_invoice_text.Text;
                        _ds_head.Tables[_head_table_name].Rows[_rowIndex]["not_detail_line_amount"] = _invoice_amount_inc_vat;
                        _ds_head.Tables[_head_table_name].Rows[_rowIndex]["not_detail_line_date"] = _invoice_date;

                        // EndInit and AcceptChanges run before SaveHeader, so the new head values
                        // are the dataset's committed state at that point.
                        _ds_head.EndInit();
                        _ds_head.AcceptChanges();

                        int res = SaveHeader(dbts, _rowIndex);

                        // With a zero difference no line is added and the grid is only refreshed.
                        if (_diff != 0.00m)
                        {
                            #region Opsætning Wait Screen
                            // The wait screen exists only while the difference line is inserted
                            // and is closed and disposed afterwards.
                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName,
                                 "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright,
                                 100);
                            _runWaitForm.settext1("Opdater.. [ Visning ]..", 200);
                            #endregion

                            // A positive difference becomes _antal 1 at that price. A negative one
                            // becomes _antal -1 at the positive amount, so an invoice amount of
                            // 700 against a subtotal of 800 gives -1 at 100. calc_head_totals runs
                            // only when the insert returns true.
                            if (_diff > 0)
                            {
                                if (Insert_one_line_invoice_diff_line(_head_list[0], sales_settings.detail_diff_item_no, 1, _diff, 0.00m, assemble_product_salesprice_method.CostSum, dbts.cn, dbts.da))
                                {
                                    calc_head_totals(dbts.cn);
                                }
                            }
                            else if (_diff < 0)
                            {
                                if (Insert_one_line_invoice_diff_line(_head_list[0], sales_settings.detail_diff_item_no, -1, _diff * -1, 0.00m, assemble_product_salesprice_method.CostSum, dbts.cn, dbts.da))
                                {
                                    calc_head_totals(dbts.cn);
                                }
                            }
                            /* Just refresh screen to show new salesprice */
                            this.GridLines.Rows.Refresh(RefreshRow.FireInitializeRow);

                            #region Afslutning Wait Screen
                            _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                            #endregion
                        }
                        else /* Just refresh screen to show changed data */
                            this.GridLines.Rows.Refresh(RefreshRow.FireInitializeRow);
                    }
                }
                else /* Detailprint account not set up */
                {
                    // Shown when no finance account is set up for one-line invoices.
                    MessageBoxLandaro_popup.Show(DesktopAlert_header, "Enkelt linje faktura", "Den mangler at blive tilføjet en finanskonto i Landaro opsætning omkring bogføring af en \"Enkelt linje faktura\"", "Salgsordre" + this.tbBilagsNr.Text, "Salgsordre" + this.tbBilagsNr.Text, new Size(300, 200));
                }
            }
            else
            {
                MessageBoxLandaroUtil.Show("Fejl", "Faktura skal indeholde mindst en linje, for at denne funktion kan udføres", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
    }
}
