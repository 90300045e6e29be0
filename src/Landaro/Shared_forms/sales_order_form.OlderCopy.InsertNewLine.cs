/*
 * Adds, resets and totals sales order lines for the sales order form. InsertNewLine builds a new
 * row in the line table of _ds_lines for the single loaded head, picks its line number and
 * delivery date from the last grid row, the head and the settings, and then moves the grid's focus
 * and edit mode onto it. new_product_to_list and change_product_to_list reset a sales_line_data
 * object in place: the first blanks every field, and the second resets per line type, with several
 * fields left alone unless a sales_settings flag allows it. calc_head_totals rebuilds the head and
 * line lists from their tables, has BookingFuncs compute the totals, and shows the results in the
 * total text boxes. cal_VAT adds VAT to a price or takes it out, rounded to two decimals.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using Landaro_Advance.GlobalForms;
using FastReport;
using FastReport.Data;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolbars;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Functions;
using System.Runtime.CompilerServices;
using Landaro.DAL;
using Landaro.Reports;
using Landaro.Utilities.Enities.Sales;
using Landaro.Utilities.Enities.options;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Utilities.Enities.Sales.sales_fast_report_enteties;
using Landaro.Utilities.Enities.tmp_app_warehouse_stock_calc_class;
using Landaro.Utilities.Enities.posting_message_arr;
using Landaro.Utilities.Enities.service_work_orders;
using Landaro.Utilities.Enities.userspecial_batch_serial_input_array;
using Landaro.Utilities.Enities.userspecial_crm_get_opportunity;
using Landaro.Utilities.Enities.Sales.get_max_discount_array;
using LicensLib;
using Landaro.Utilities.Enities.headcalc_input_parameters;
using Landaro.Utilities.Enities.bookingheadtotals;
using Landaro.Utilities.Enities.spare_parts;
using Landaro.Utilities.Enities.crm_booking_times;
using Landaro.Utilities.Enities;
using Landaro_Advance.Shared_UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;




namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        #region functions

        /// <summary>
        /// Does nothing when is_archive is set, when the not-detail-invoice radio button is
        /// checked, when no order row is active, or when more than one head is loaded. Otherwise it
        /// adds one row to the line table and leaves the grid editing a chosen cell of the last
        /// row.
        /// </summary>
        private void InsertNewLine()
        {
            if (!this.is_archive)
            {
                bool _not_detail_invoice;
                // Round-tripping the Checked flag through its string form gives the same value as
                // Checked itself.
                bool.TryParse(rbNotDetailInvoice.Checked.ToString(), out _not_detail_invoice);
                
                if (!_not_detail_invoice)
                {
                    // The code treats any date in year 2000 as "no date" in the checks below, so
                    // this initial value means the head supplies no delivery date.
                    DateTime head_leveringsdato = new DateTime(2000, 01, 01);
                    
                    if (_head_list != null && _head_list.Count > 0)
                    {
                        // A null head LeveringsDato keeps the year-2000 value, so later branches
                        // fall back to today instead of using a head date.
                        head_leveringsdato = _head_list[0].LeveringsDato != null ? _head_list[0].LeveringsDato.Value : new DateTime(2000, 01, 01);
                    }

                    // Runs before any grid rows are read, so the line number and last-line date
                    // taken below reflect whatever it leaves in the grid.
                    RemoveTmpLine(true);

                    if (GridOrders.ActiveRow != null && this._head_list.Count == 1)
                    {
                        // Commits all pending changes in the dataset, so after this the new row
                        // added below is the only row in the Added state.
                        _ds_lines.AcceptChanges();

                        int _LineNr;

                        _LineNr = 0;

                        if (GridLines.Rows.Count > 0)
                        {
                            int _a_linenr = 0;
                            // The new line number is the last grid row's LinieNr plus one, not the
                            // highest number present, so it follows the grid's row order. For
                            // example, a last row with LinieNr 7 gives 8. If the value cannot be
                            // parsed, _a_linenr stays 0 and the new line becomes 1. An empty grid
                            // gives 0.
                            int.TryParse(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out _a_linenr);

                            _LineNr = (_a_linenr + 1);
                        }
                        else
                        {
                            _LineNr = 0;
                        }

                        this.reset_line_totales_bottom();


                        DataRow _row = _ds_lines.Tables[_line_table_name].NewRow();
                        // Columns set explicitly below override whatever the initialisation put
                        // into them.
                        NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], _row);

                        _row["Company"] = GlobalVar.ActiveId;
                        _row["BilagsType"] = 4;
                        _row["BilagsNr"] = _head_list[0].BilagsNr;
                        _row["LinieNr"] = _LineNr;
                        _row["LinieType"] = sales_settings.sales_default_linetype;
                        // A new line starts with an order quantity and a delivered quantity of 1.
                        _row["Antal"] = 1.00m;
                        _row["LevAntal"] = 1.00m;
                        // The new line links to the only loaded head through BilagsNr here and
                        // FakHvd_id further down. The create and modify stamps both get the
                        // current user and time.
                        _row["came_from"] = "";

                        _row["c_date"] = DateTime.Now;
                        _row["c_by"] = GlobalVar._CurrentUserId;
                        _row["m_date"] = DateTime.Now;
                        _row["m_by"] = GlobalVar._CurrentUserId;

                        _row["FakHvd_id"] = this._head_list[0].id;
                        
                        _row["TransaktionsArt"] = "F";

                        // BatchNr is stored as the text "0", the same value that both reset
                        // methods below write.
                        _row["BatchNr"] = "0";
                        _row["SnBnKode"] = 0;

                        _row["serial_number"] = "";
                        _row["batch_number"] = "";


                        // Delivery date precedence. If set_new_line_date_from_line_over is on and
                        // the last line has a real date, that date is copied without its time.
                        // Otherwise, if set_new_line_date_from_head is on and the head date is
                        // real, the head date is used. Otherwise today is used. With no existing
                        // rows, only the head setting and today apply.
                        if (GridLines.Rows.Count >= 1)
                        {        
                            DateTime _last_line_date = new DateTime(2000, 01, 01);
                            // Reads the delivery date of the last grid row, which is the row the
                            // new line follows.
                            DateTime.TryParse(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LeveringsDato"].Value.ToString(), out _last_line_date);


                            if (workorder_settings.set_new_line_date_from_line_over)
                            {
                                if (_last_line_date.Year != 2000)
                                {
                                    _row["LeveringsDato"] = _last_line_date.Date;
                                }
                                else
                                {
                                    if (workorder_settings.set_new_line_date_from_head)
                                    {
                                        // The head date is stored as it is, including any time
                                        // part, while the last-line and today branches store the
                                        // date only.
                                        _row["LeveringsDato"] = head_leveringsdato.Year != 2000 ? head_leveringsdato : DateTime.Now.Date;
                                    }
                                    else
                                    {
                                        _row["LeveringsDato"] = DateTime.Now.Date;
                                    }
                                }
                            }
                            else
                            {
                                // This branch repeats the head-or-today choice for when copying
                                // from the line above is switched off.
                                if (workorder_settings.set_new_line_date_from_head)
                                {
                                    _row["LeveringsDato"] = head_leveringsdato.Year != 2000 ? head_leveringsdato : DateTime.Now.Date;
                                }
                                else
                                {
                                    _row["LeveringsDato"] = DateTime.Now.Date;
                                }
                            }
                        }
                        else
                        {
                            // With no rows in the grid there is no line above, so only the head
                            // setting decides between the head date and today.
                            if (workorder_settings.set_new_line_date_from_head)
                            {
                                _row["LeveringsDato"] = head_leveringsdato.Year != 2000 ? head_leveringsdato : DateTime.Now.Date;
                            }
                            else
                            {
                                _row["LeveringsDato"] = DateTime.Now.Date;
                            }
                        }

                        // The new line takes its tax code from the head, so it starts with the
                        // same tax treatment as the order.
                        _row["tax_code"] = _head_list[0].tax_code;

                        _row["calculated_work_hours_pct"] = 0.00m;

                        // Adding the row to the bound table makes it appear in GridLines. After
                        // this, the grid's last row is the one that gets activated below.
                        _ds_lines.Tables[_line_table_name].Rows.Add(_row);
                        
                        if (GridLines.Rows.Count > 0)
                        {
                            // The last grid row is made the active and selected row before a cell
                            // in it gets focus.
                            UltraGridRow last_row = GridLines.Rows.Last();
                            last_row.Activate();
                            last_row.Selected = true;

                            if (last_row != null)
                            {
                                // The cell that gets focus is chosen by settings in a fixed order.
                                // The delivery date cell wins if linedate_field_tab is on, the
                                // line type cell comes next if linetype_field_tab is on, and the
                                // item number cell is used otherwise.
                                if (sales_settings.linedate_field_tab)
                                {
                                    last_row.Cells["LeveringsDato"].Activate();
                                    last_row.Cells["LeveringsDato"].Selected = true;
                                }
                                else if (sales_settings.linetype_field_tab)
                                {
                                    last_row.Cells["LinieType"].Activate();
                                    last_row.Cells["LinieType"].Selected = true;
                                }
                                else
                                {
                                    last_row.Cells["VareNr"].Activate();
                                    last_row.Cells["VareNr"].Selected = true;
                                }
                            }

                            // Puts the active cell into edit mode, so the user can type into the
                            // new line straight away.
                            this.GridLines.PerformAction(UltraGridAction.EnterEditMode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites every listed field of the given object in place and returns nothing. Numbers
        /// become 0, strings become empty, BatchNr becomes "0", and LeveringsDato, c_date and
        /// m_date become today's date. c_by becomes 1 while m_by becomes 0.
        /// calculated_work_hours_pct is the only field taken from sales_settings instead of a fixed
        /// value.
        /// </summary>
        private void new_product_to_list(sales_line_data _sales_Line)
        {
            _sales_Line.id = 0;
            _sales_Line.Company = 0;                        // int
            _sales_Line.BilagsType = 0;                     // int
            _sales_Line.BilagsNr = 0;                       // int
            _sales_Line.LinieNr = 0;                        // short
            _sales_Line.LinieType = 0;                      // short?
            _sales_Line.VareNr = "";                        // string
            _sales_Line.Betegnelse = "";                    // string
            _sales_Line.Antal = 0m;                        // decimal?
            _sales_Line.Enhed = "";                         // string
            _sales_Line.RabatPct = 0m;                     // decimal?
            _sales_Line.Pris = 0m;                         // decimal?
            _sales_Line.Ialt = 0m;                         // decimal?
            _sales_Line.VareMomsKode = 0;                   // int?
            _sales_Line.VareGruppe = 0;                     // int?
            _sales_Line.VareKøbsPris = 0m;                 // decimal?
            _sales_Line.VareSalgsFinansNr = "";             // string
            _sales_Line.VareForbrugFinansNr = "";           // string
            _sales_Line.LagerFinansNr = "";                 // string
            _sales_Line.LeveringsDato = DateTime.Today;     // DateTime?
            _sales_Line.VægtPrEnhed = 0m;                  // decimal?
            _sales_Line.LagerKode = 0;                      // int?
            _sales_Line.Lokation = "";                      // string
            _sales_Line.IntrastatLøbeNr = 0m;              // decimal?
            _sales_Line.TransaktionsArt = "";               // string
            _sales_Line.TransportMåde = "";                 // string
            _sales_Line.Lager = "";                         // string
            _sales_Line.BatchNr = "0";                       // string
            _sales_Line.SnBnKode = 0;                      // short?
            _sales_Line.MomsPct = 0m;                      // decimal?
            _sales_Line.Moms = 0m;                         // decimal?
            _sales_Line.AfgiftPrEnhed = 0m;                // decimal?
            _sales_Line.EkspNr = "";                        // string
            _sales_Line.StrTab = 0;                        // short?
            _sales_Line.StrKod = 0;                        // short?
            _sales_Line.Varetype = 0;                        // short?
            _sales_Line.HovedVareNr = "";                   // string
            _sales_Line.OrdreAntal = 0m;                    // decimal?
            _sales_Line.LevAntal = 0m;                      // decimal?
            _sales_Line.RestAntal = 0m;                     // decimal?
            _sales_Line.InColli = false;                    // bool?
            _sales_Line.FakAntal = 0m;                      // decimal?
            _sales_Line.FlgseddelAntal = 0m;                // decimal?
            _sales_Line.LevAntal_tmp = 0m;                  // decimal?
            _sales_Line.FakHvd_id = 0;                      // int?
            _sales_Line.avance = 0m;                       // decimal?
            _sales_Line.list_price = 0m;                   // decimal?
            _sales_Line.PrisRV = 0m;                       // decimal?
            _sales_Line.IaltRV = 0m;                       // decimal?
            _sales_Line.MomsRV = 0m;                       // decimal?
            _sales_Line.note = "";                          // string
            _sales_Line.came_from = "";                     // string
            _sales_Line.c_date = DateTime.Today;            // DateTime?
            _sales_Line.c_by = 1;                          // int?
            _sales_Line.m_date = DateTime.Today;            // DateTime?
            _sales_Line.m_by = 0;                          // int?
            _sales_Line.AfgiftPrEnhedRV = 0m;              // decimal?
            _sales_Line.AfgiftPrLine = 0m;                 // decimal?
            _sales_Line.AfgiftPrLineRV = 0m;               // decimal?
            _sales_Line.line_type_more = 0;                // short?
            _sales_Line.identification_id = 0L;            // long?
            _sales_Line.line_action = 0;                      // int?
            _sales_Line.time_entry_id = 0;                      // int?
            _sales_Line.Dim = "";                           // string
            _sales_Line.serial_number = "";                 // string
            _sales_Line.batch_number = "";                  // string
            _sales_Line.remark = "";                        // string

            _sales_Line.NetWeight = 0m;                     // decimal
            _sales_Line.GrossWeight = 0m;                   // decimal
            _sales_Line.tax_code = 0;                        // int
            // The work-hours percentage comes from sales_settings, so a blank line still carries
            // the configured default.
            _sales_Line.calculated_work_hours_pct= sales_settings.calculated_work_hours_pct;

        }

        /// <summary>
        /// Resets the given object in place and returns that same instance. Normal resets every
        /// field it lists unconditionally. Product and Internalcomment leave description, quantity,
        /// unit, prices, cost price, location, delivered quantity and list price untouched unless
        /// the matching sales_settings flag is true. Any other line type returns the object
        /// unchanged. In all branches id, Company, BilagsType, BilagsNr, LinieNr, LeveringsDato,
        /// TransaktionsArt, came_from, FakHvd_id, the create and modify stamps, the weights,
        /// tax_code and calculated_work_hours_pct keep their values.
        /// </summary>
        private sales_line_data change_product_to_list(sales_line_data _sales_Line, SalesLineTypes _FakturaLineTypes)
        {
            if (_FakturaLineTypes == SalesLineTypes.Normal)
            {
                // LinieType is 0 for Normal, 1 for Product and 2 for Internalcomment, one value
                // per branch.
                _sales_Line.LinieType = 0;
                _sales_Line.VareNr = "";                        // string
                _sales_Line.Betegnelse = "";                    // string
                // Unlike new_product_to_list, a Normal reset leaves the line with a quantity of 1
                // and a delivered quantity of 1 instead of 0.
                _sales_Line.Antal = 1;                        // decimal?
                _sales_Line.Enhed = "";                         // string
                _sales_Line.RabatPct = 0m;                     // decimal?
                _sales_Line.Pris = 0m;                         // decimal?
                _sales_Line.Ialt = 0m;                         // decimal?
                _sales_Line.VareMomsKode = 0;                   // int?
                _sales_Line.VareGruppe = 0;                     // int?
                _sales_Line.VareKøbsPris = 0m;                 // decimal?
                _sales_Line.VareSalgsFinansNr = "";             // string
                _sales_Line.VareForbrugFinansNr = "";           // string
                _sales_Line.LagerFinansNr = "";                 // string
                _sales_Line.VægtPrEnhed = 0m;                  // decimal?
                _sales_Line.LagerKode = 0;                      // int?
                _sales_Line.Lokation = "";                      // string
                _sales_Line.IntrastatLøbeNr = 0m;              // decimal?
                _sales_Line.TransportMåde = "";                 // string
                _sales_Line.Lager = "";                         // string
                _sales_Line.BatchNr = "0";                       // string
                _sales_Line.SnBnKode = 0;                      // short?
                _sales_Line.MomsPct = 0m;                      // decimal?
                _sales_Line.Moms = 0m;                         // decimal?
                _sales_Line.AfgiftPrEnhed = 0m;                // decimal?
                _sales_Line.EkspNr = "";                        // string
                _sales_Line.StrTab = 0;                        // short?
                _sales_Line.StrKod = 0;                        // short?
                _sales_Line.Varetype = 0;                       // short?
                _sales_Line.HovedVareNr = "";                   // string
                _sales_Line.OrdreAntal = 0m;                    // decimal?
                _sales_Line.LevAntal = 1;                      // decimal?
                _sales_Line.RestAntal = 0m;                     // decimal?
                _sales_Line.InColli = false;                    // bool?
                _sales_Line.FakAntal = 0m;                      // decimal?
                _sales_Line.FlgseddelAntal = 0m;                // decimal?
                _sales_Line.LevAntal_tmp = 0m;                  // decimal?
                _sales_Line.avance = 0m;                       // decimal?
                _sales_Line.list_price = 0m;                   // decimal?
                _sales_Line.PrisRV = 0m;                       // decimal?
                _sales_Line.IaltRV = 0m;                       // decimal?
                _sales_Line.MomsRV = 0m;                       // decimal?
                _sales_Line.note = "";                          // string
                _sales_Line.AfgiftPrEnhedRV = 0m;              // decimal?
                _sales_Line.AfgiftPrLine = 0m;                 // decimal?
                _sales_Line.AfgiftPrLineRV = 0m;               // decimal?
                _sales_Line.line_type_more = 0;                // short?
                _sales_Line.identification_id = 0L;            // long?
                _sales_Line.line_action = 0;                      // int?
                _sales_Line.time_entry_id = 0;                    // int?
                _sales_Line.Dim = "";                           // string
                _sales_Line.serial_number = "";                 // string
                _sales_Line.batch_number = "";                  // string
                _sales_Line.remark = "";                        // string
            }
            else if (_FakturaLineTypes == SalesLineTypes.Product)
            {
                // A Product reset keeps user-entered values that the settings protect. For
                // example, with price_field_upd false, the existing Pris and Ialt survive while
                // the item number is cleared.
                _sales_Line.LinieType = 1;

                _sales_Line.VareNr = "";

                // In this branch, Betegnelse is reset only under description_field_upd and Antal
                // only under quantity_field_upd.
                if (sales_settings.description_field_upd == true)
                {
                    _sales_Line.Betegnelse = "";
                }

                if (sales_settings.quantity_field_upd == true)
                {
                    _sales_Line.Antal = 1m;
                }

                // The unit is cleared only when line_column_unit_upd is true.
                if (sales_settings.line_column_unit_upd == true)
                {
                    _sales_Line.Enhed = "";
                }

                _sales_Line.RabatPct = 0m;

                // One flag clears the price and line total together, with their RV counterparts,
                // so the four values are never reset separately in this branch.
                if (sales_settings.price_field_upd == true)
                {
                    _sales_Line.Pris = 0m;
                    _sales_Line.Ialt = 0m;

                    _sales_Line.PrisRV = 0m;
                    _sales_Line.IaltRV = 0m;
                }

                _sales_Line.VareMomsKode = 0;

                _sales_Line.VareGruppe = 0;


                // The cost price is kept unless cost_price_upd is true.
                if (sales_settings.cost_price_upd == true)
                {
                    _sales_Line.VareKøbsPris = 0m;
                }

                _sales_Line.VareSalgsFinansNr = "";
                _sales_Line.VareForbrugFinansNr = "";
                _sales_Line.LagerFinansNr = "";

                _sales_Line.VægtPrEnhed = 0m;

                
                _sales_Line.LagerKode = 0;

                // The location is kept unless location_field_upd is true.
                if (sales_settings.location_field_upd == true)
                {
                    _sales_Line.Lokation = "";
                }
                
                _sales_Line.IntrastatLøbeNr = 0m;
                _sales_Line.TransportMåde = "";

                _sales_Line.Lager = "";

                _sales_Line.BatchNr = "0";
                

                _sales_Line.SnBnKode = 0;

                _sales_Line.MomsPct = 0m;
                _sales_Line.Moms = 0m;
                _sales_Line.AfgiftPrEnhed = 0m;
                _sales_Line.EkspNr = "";

                _sales_Line.StrTab = 0;
                _sales_Line.StrKod = 0;
                _sales_Line.Varetype = 0;
                _sales_Line.HovedVareNr = "";
                _sales_Line.OrdreAntal = 0m;

                // With delivery_now_field_upd false, LevAntal keeps its previous value instead of
                // being set to 1.
                if (sales_settings.delivery_now_field_upd == true)
                {
                    _sales_Line.LevAntal = 1m;
                }
                
                _sales_Line.RestAntal = 0m;
                _sales_Line.InColli = false; 
                _sales_Line.FakAntal = 0m;
                _sales_Line.FlgseddelAntal = 0m;
                _sales_Line.LevAntal_tmp = 0m;
                _sales_Line.avance = 0m;


                // The list price is cleared only when list_price_upd is true. MomsRV, below, is
                // cleared unconditionally.
                if (sales_settings.list_price_upd == true)
                {
                    _sales_Line.list_price = 0m;
                }
                
                _sales_Line.MomsRV = 0m;
                _sales_Line.note = "";
                _sales_Line.AfgiftPrEnhedRV = 0m;
                _sales_Line.AfgiftPrLine = 0m;
                _sales_Line.AfgiftPrLineRV = 0m;

                _sales_Line.line_type_more = 0;
                _sales_Line.identification_id = 0;
                _sales_Line.line_action = 0;
                _sales_Line.time_entry_id = 0;
                _sales_Line.Dim = "";
                _sales_Line.serial_number = "";
                _sales_Line.batch_number = "";
                _sales_Line.remark = "";
            }
            else if (_FakturaLineTypes == SalesLineTypes.Internalcomment)
            {
                // The internal comment branch applies the same flag-controlled resets as the
                // Product branch, so a change to one flag's effect needs to be made in both
                // branches.
                _sales_Line.LinieType = 2;
                _sales_Line.VareNr = "";                        // string

                

                if(sales_settings.description_field_upd == true)
                {
                    _sales_Line.Betegnelse = "";                    // string
                }

                if (sales_settings.quantity_field_upd == true)
                {
                    _sales_Line.Antal = 1m;                        // decimal?
                }

                if (sales_settings.line_column_unit_upd == true)
                {
                    _sales_Line.Enhed = "";                         // string
                }

                _sales_Line.RabatPct = 0m;                     // decimal?

                if (sales_settings.price_field_upd == true)
                {
                    _sales_Line.Pris = 0m;                         // decimal?
                    _sales_Line.Ialt = 0m;                         // decimal?
                    _sales_Line.PrisRV = 0m;                       // decimal?
                    _sales_Line.IaltRV = 0m;                       // decimal?
                }

                _sales_Line.VareMomsKode = 0;                   

                _sales_Line.VareGruppe = 0;

                if (sales_settings.cost_price_upd == true)
                {
                    _sales_Line.VareKøbsPris = 0m;    
                }

                _sales_Line.VareSalgsFinansNr = "";             
                _sales_Line.VareForbrugFinansNr = "";           
                _sales_Line.LagerFinansNr = "";             

                _sales_Line.VægtPrEnhed = 0m;           

                _sales_Line.LagerKode = 0;                   
                
                if (sales_settings.location_field_upd == true)
                {
                    _sales_Line.Lokation = "";  
                }

                _sales_Line.IntrastatLøbeNr = 0m; 
                _sales_Line.TransportMåde = ""; 
                _sales_Line.Lager = "";                   
                _sales_Line.BatchNr = "0";         

                _sales_Line.SnBnKode = 0;                      
                _sales_Line.MomsPct = 0m;                      
                _sales_Line.Moms = 0m;                         

                _sales_Line.AfgiftPrEnhed = 0m;                
                _sales_Line.EkspNr = ""; 


                _sales_Line.StrTab = 0;                        // short?
                _sales_Line.StrKod = 0;                        // short?
                _sales_Line.Varetype = 0;                        // short?
                _sales_Line.HovedVareNr = "";                   // string
                _sales_Line.OrdreAntal = 0m;  

                if (sales_settings.delivery_now_field_upd == true)
                {
                    _sales_Line.LevAntal = 1m;                     // decimal?
                }

                _sales_Line.RestAntal = 0m;                     // decimal?
                _sales_Line.InColli = false;                    // bool?
                _sales_Line.FakAntal = 0m;                      // decimal?
                _sales_Line.FlgseddelAntal = 0m;                // decimal?
                _sales_Line.LevAntal_tmp = 0m;
                _sales_Line.avance = 0m;                       // decimal?


                if (sales_settings.list_price_upd == true)
                {
                    _sales_Line.list_price = 0m; 
                }


                _sales_Line.MomsRV = 0m;                       // decimal?
                _sales_Line.note = "";                          // string
                _sales_Line.AfgiftPrEnhedRV = 0m;              // decimal?
                _sales_Line.AfgiftPrLine = 0m;                 // decimal?
                _sales_Line.AfgiftPrLineRV = 0m;               // decimal?
                _sales_Line.line_type_more = 0;                // short?
                _sales_Line.identification_id = 0L;            // long?
                _sales_Line.line_action = 0;                      // int?
                _sales_Line.time_entry_id = 0;                      // int?
                _sales_Line.Dim = "";                           // string
                _sales_Line.serial_number = "";                 // string
                _sales_Line.batch_number = "";                  // string
                _sales_Line.remark = "";                        // string
            }

            // The caller gets back the same object it passed in, already modified, so any other
            // reference to it sees the reset values too.
            return _sales_Line;
        }

        /// <summary>
        /// Converts the head and line tables into lists first, then has BookingFuncs calculate the
        /// head totals using the given connection. After that it reads the totals from the first
        /// head and writes them, formatted, into the total text boxes. Nothing is displayed when
        /// either list conversion yields null.
        /// </summary>
        private void calc_head_totals(SqlConnection cn)
        {
            

                decimal _Subtotal = 0m;
                decimal _AfgPrFaktura = 0m;
                decimal _Momspligtigt = 0m;
                decimal _BundRabatPct = 0m;              
                decimal _Moms = 0m;
                decimal _Ialt = 0m;

                // Both lists are rebuilt from the current table contents on each call, so the
                // totals reflect every edit made in the bound tables up to this point.
                this._head_list = list_converter.make_sales_head_data_list_from_table(this._ds_head.Tables[_head_table_name]);
                this._line_list_calc = null;
                this._line_list_calc = list_converter.make_sales_line_data_list_from_table(this._ds_lines.Tables[_line_table_name]);


                if (this._line_list_calc != null && this._head_list != null)
                {
                    // The totals are read from _head_list[0] after this call, so that is where the
                    // values computed here are picked up.
                    BookingFuncs.calc_head_totals(cn, this._head_list, this._line_list_calc, this._ds_head.Tables[_head_table_name]);

                    _Subtotal = (decimal)this._head_list[0].Subtotal;
                    _AfgPrFaktura = (decimal)this._head_list[0].excise_tax_hvd;                    
                    _Momspligtigt = (decimal)this._head_list[0].Momspligtigt;
                    _BundRabatPct = 0m;
                    _Moms = (decimal)this._head_list[0].Moms;
                    _Ialt = (decimal)this._head_list[0].Ialt;


                    decimal rabatblb = 0m;
                    // The bottom-discount amount is BundRabatPct percent of the subtotal, rounded
                    // to two decimals away from zero. For example, a subtotal of 250.00 and 10
                    // percent gives 2.50 times 10, which is 25.00. The amount stays 0 when the
                    // percentage is not positive or the subtotal is zero.
                    if (this._head_list[0].BundRabatPct > 0.00m && _Subtotal != 0)
                    {
                        decimal procent = _Subtotal / 100;
                        rabatblb = Math.Round(procent * ((decimal)this._head_list[0].BundRabatPct), 2, MidpointRounding.AwayFromZero);
                    }

                    // All six boxes use the same global decimal format, so changing that format
                    // changes how every total here is displayed.
                    this.tbAfgiftPrFaktura.Text = _AfgPrFaktura.ToString(GlobalVar.use_decimals_format_default);
                    this.tbSubtotal.Text = _Subtotal.ToString(GlobalVar.use_decimals_format_default);
                    this.tbMomspligtigt.Text = _Momspligtigt.ToString(GlobalVar.use_decimals_format_default);
                    this.tbMoms.Text = _Moms.ToString(GlobalVar.use_decimals_format_default);
                    this.tbTotal.Text = _Ialt.ToString(GlobalVar.use_decimals_format_default);
                    this.tbRabatblb.Text = rabatblb.ToString(GlobalVar.use_decimals_format_default);
                }
            
        }
        #endregion

        /// <summary>
        /// With reverse true, VAT is taken out of a gross price: price times 100, divided by 100
        /// plus vat. For example, 125 at 25 percent gives 100.00. With reverse false, VAT is added:
        /// 100 at 25 percent gives 125.00. Both results are rounded to two decimals away from zero,
        /// so 10 at 12.5 percent reversed gives 8.89.
        /// </summary>
        private decimal cal_VAT(decimal price, decimal vat, bool reverse)
        {
            decimal retur_pris;
            retur_pris = 0m;

            if (reverse)
            {
                // A vat of -100 makes the divisor zero, and decimal division then throws
                // DivideByZeroException.
                retur_pris = Math.Round((price * 100m) / (100m + vat), 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                retur_pris = Math.Round((price * ((100m + vat) / 100m)), 2,MidpointRounding.AwayFromZero);
            }
            

            
            return retur_pris;
        }
    }
}
