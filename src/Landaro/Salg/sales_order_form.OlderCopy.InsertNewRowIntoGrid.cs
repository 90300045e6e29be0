/*
 * Adds, resets and totals the lines of a sales order on a Windows Forms sales order form.
 * InsertNewRowIntoGrid appends a default line to the line table shown in the lines grid. It
 * numbers that line after the last grid row and takes its delivery date from the line above, the
 * order head or today, depending on settings. It then puts focus into an editable cell.
 * new_product_to_list and change_product_to_list reset a sales_line_data object, the latter per
 * line type, with settings deciding which user-entered fields survive. calc_head_totals rebuilds
 * head and line lists from the form's data sets, lets BookingFuncs compute the totals and writes
 * them to text boxes, and cal_VAT adds or removes a VAT percentage.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Resources;

using Landaro;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.BusinessLogic;
using Landaro.Salg;
using Landaro.EDI;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Parameters;

using System.Xml.XPath;

//Infragistics
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;

using UltraTextEditor = Infragistics.Win.UltraWinEditors.UltraTextEditor;

namespace Landaro.Salg
{
    public partial class sales_order_form : Form
    {
        #region Add new record

        //--------------------------------- 
        private void InsertNewRowIntoGrid()
        {
            // Archived orders get no new line: the whole method does nothing when is_archive is
            // set.
            if (!is_archive)
            {
                // The year 2000 serves as a "no date" marker here. Every later date choice
                // compares Year against 2000 instead of checking for null, so a head with no
                // LeveringsDato keeps this marker.
                DateTime set_new_line_date_from_head = new DateTime(2000, 1, 1);

                // Only the first head entry is read. A null head delivery date keeps the year-2000
                // marker, which the date rules below treat as "use today".
                if (_head_list != null)
                    set_new_line_date_from_head = _head_list[0].LeveringsDato.HasValue ? _head_list[0].LeveringsDato.Value : new DateTime(2000, 1, 1);

                // This removal runs before the grid is read, so the line number and date taken
                // from the last grid row below come from the rows left after it.
                remove_tmp_row(true);

                // A line is added only when an order row is active in the order list and exactly
                // one head entry is loaded; otherwise the grid is left untouched.
                if (grid_sales_order_list.ActiveRow != null && _head_list.Count == 1)
                {
                    // Committing pending changes first leaves the new row as the only Added row in
                    // the line table once it is inserted below.
                    _ds_lines.AcceptChanges();

                    int new_line_nr = 0;

                    if (gridLines.Rows.Count > 0)
                    {
                        int line_nr = 0;
                        // The number comes from the last grid row, not the highest number, so grid
                        // order matters. With a last LinieNr of 7 the new line gets 8. If the cell
                        // does not parse, line_nr stays 0 and the new line gets 1.
                        int.TryParse(gridLines.Rows[gridLines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out line_nr);
                        new_line_nr = line_nr + 1;
                    }
                    else
                    {
                        // An empty grid gives the first line number 0, unlike the unparsable case
                        // above, which gives 1.
                        new_line_nr = 0;
                    }
                    // nulify the total
                    reset_line_totales_bottom();

                    // NewRow gives a row with the table's columns and defaults, but it stays
                    // detached until Rows.Add further down, so the grid does not show it while the
                    // defaults are being set.
                    DataRow dr_new_line = _ds_lines.Tables[this._line_table_name].NewRow();

                    // This runs before the explicit defaults below, so any value it places in
                    // those same columns is overwritten by them.
                    Landaro.Utilities.NewRecord.InitNewRecord(_ds_lines.Tables[this._line_table_name], dr_new_line);

                    // set default value
                    dr_new_line["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                    dr_new_line["BilagsType"] = 4;
                    dr_new_line["BilagsNr"] = _head_list[0].BilagsNr;
                    dr_new_line["LinieNr"] = new_line_nr;
                    dr_new_line["LinieType"] = 1;
                    // Both the ordered quantity and the delivered-now quantity start at one, so a
                    // line typed with only an item number is ready to deliver.
                    dr_new_line["Antal"] = 1.00M;
                    dr_new_line["LevAntal"] = 1.00M;
                    dr_new_line["came_from"] = "";
                    dr_new_line["c_date"] = DateTime.Now;
                    dr_new_line["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                    dr_new_line["m_date"] = DateTime.Now;
                    dr_new_line["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                    // The line is tied to its head both by document number (BilagsNr) and by the
                    // head's id, both taken from the single loaded head entry.
                    dr_new_line["FakHvd_id"] = _head_list[0].id;
                    dr_new_line["TransaktionsArt"] = "F";
                    dr_new_line["BatchNr"] = "0";
                    dr_new_line["SnBnKode"] = 0;
                    dr_new_line["serial_number"] = "";
                    dr_new_line["batch_number"] = "";

                    // leveringsdato
                    if (gridLines.Rows.Count >= 1)
                    {
                        DateTime last_line_date = new DateTime(2000, 1, 1);
                        // If the cell is empty or not a date, last_line_date is set back to the
                        // year-2000 mark so the check below falls through.
                        if (!DateTime.TryParse(gridLines.Rows[gridLines.Rows.Count - 1].Cells["LeveringsDato"].Value.ToString(), out last_line_date))
                            last_line_date = new DateTime(2000, 1, 1);
                        // Delivery date rules. With the line-over setting on and a real date on
                        // the last line, that date is used without its time part. Otherwise, with
                        // the head setting on and a real head date, the head date is used. In
                        // every other case today's date applies. Example: line-over on, last line
                        // empty, head setting on, head date present gives the head date.
                        if (Landaro.Parameters.workorder_settings.set_new_line_date_from_line_over)
                        {
                            if (last_line_date.Year != 2000)
                                dr_new_line["LeveringsDato"] = last_line_date.Date;
                            else
                            {
                                // This fallback is written out three times, here and in the two
                                // branches below. A change to the head-or-today rule must be made
                                // in all three.
                                if (Landaro.Parameters.workorder_settings.set_new_line_date_from_head)
                                    dr_new_line["LeveringsDato"] = set_new_line_date_from_head.Year != 2000 ? set_new_line_date_from_head : DateTime.Now.Date;
                                else
                                    dr_new_line["LeveringsDato"] = DateTime.Now.Date;
                            }
                        }
                        else
                        {
                            if (Landaro.Parameters.workorder_settings.set_new_line_date_from_head)
                                dr_new_line["LeveringsDato"] = set_new_line_date_from_head.Year != 2000 ? set_new_line_date_from_head : DateTime.Now.Date;
                            else
                                dr_new_line["LeveringsDato"] = DateTime.Now.Date;
                        }
                    }
                    else
                    {
                        if (Landaro.Parameters.workorder_settings.set_new_line_date_from_head)
                            dr_new_line["LeveringsDato"] = set_new_line_date_from_head.Year != 2000 ? set_new_line_date_from_head : DateTime.Now.Date;
                        else
                            dr_new_line["LeveringsDato"] = DateTime.Now.Date;
                    }

                    // Adding the row to the bound table is what makes the grid show the new line.
                    // The grid is only read for focus after this point.
                    _ds_lines.Tables[this._line_table_name].Rows.Add(dr_new_line);

                    // find last row
                    int row_new_count = gridLines.Rows.Count;
                    if (row_new_count > 0)
                    {
                        // The last grid row is taken as the line just added, so focus and
                        // selection go to it.
                        UltraGridRow current_row = gridLines.Rows.Last();
                        current_row.Activate();
                        current_row.Selected = true;
                        if (current_row != null)
                        {
                            // Focus preference follows the settings: delivery date cell first,
                            // then line type, and the item number cell when neither setting is on.
                            if (Landaro.Parameters.sales_settings.linedate_field_tab)
                            {
                                current_row.Cells["LeveringsDato"].Activate();
                                current_row.Cells["LeveringsDato"].Selected = true;
                            }
                            else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                            {
                                current_row.Cells["LinieType"].Activate();
                                current_row.Cells["LinieType"].Selected = true;
                            }
                            else
                            {
                                current_row.Cells["VareNr"].Activate();
                                current_row.Cells["VareNr"].Selected = true;
                            }
                        }

                        // Edit mode is entered on the cell activated above, so the user can start
                        // typing into it at once.
                        gridLines.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
        }
        #endregion

        #region Products and Lines

        //--------------------------------- 
        // lav en ny linie
        //--------------------------------- 
        private void new_product_to_list(sales_line_class.sales_line_data _sales_Line)
        {
            // Sets every listed field of the given line to an empty start value: zero for numbers,
            // "" for text, false for InColli, and today for the dates. Nothing is returned.
            _sales_Line.id = 0;
            _sales_Line.Company = 0;
            _sales_Line.BilagsType = 0;
            _sales_Line.BilagsNr = 0;
            _sales_Line.LinieNr = 0;
            _sales_Line.LinieType = (short)0;
            _sales_Line.VareNr = "";
            _sales_Line.Betegnelse = "";
            _sales_Line.Antal = (decimal)0.00;
            _sales_Line.Enhed = "";
            _sales_Line.RabatPct = (decimal)0.00;
            _sales_Line.Pris = (decimal)0.00;
            _sales_Line.Ialt = (decimal)0.00;
            _sales_Line.VareMomsKode = 0;
            _sales_Line.VareGruppe = 0;
            _sales_Line.VareKøbsPris = (decimal)0.00;
            _sales_Line.VareSalgsFinansNr = "";
            _sales_Line.VareForbrugFinansNr = "";
            _sales_Line.LagerFinansNr = "";
            // The delivery date here is plainly today. The settings-based date choice of
            // InsertNewRowIntoGrid does not apply.
            _sales_Line.LeveringsDato = DateTime.Today;
            _sales_Line.VægtPrEnhed = (decimal)0.00;
            _sales_Line.LagerKode = 0;
            _sales_Line.Lokation = "";
            _sales_Line.IntrastatLøbeNr = (decimal)0;
            _sales_Line.TransaktionsArt = "";
            _sales_Line.TransportMåde = "";
            _sales_Line.Lager = "";
            // BatchNr is the text "0", not an empty string, matching the value
            // InsertNewRowIntoGrid gives new rows.
            _sales_Line.BatchNr = "0";
            _sales_Line.SnBnKode = (short)0;
            _sales_Line.MomsPct = (decimal)0.00;
            _sales_Line.Moms = (decimal)0.00;
            _sales_Line.AfgiftPrEnhed = (decimal)0.00;
            _sales_Line.EkspNr = "";
            _sales_Line.StrTab = (short)0;
            _sales_Line.StrKod = (short)0;
            _sales_Line.Varetype = (short)0;
            _sales_Line.HovedVareNr = "";
            _sales_Line.OrdreAntal = (decimal)0.00;
            _sales_Line.LevAntal = (decimal)0.00;
            _sales_Line.RestAntal = (decimal)0.00;
            _sales_Line.InColli = false;

            _sales_Line.FakAntal = (decimal)0.00;
            _sales_Line.FlgseddelAntal = (decimal)0.00;

            _sales_Line.LevAntal_tmp = (decimal)0.00;
            _sales_Line.FakHvd_id = 0;

            _sales_Line.avance = (decimal)0.00;
            _sales_Line.list_price = (decimal)0.00;
            _sales_Line.PrisRV = (decimal)0.00;
            _sales_Line.IaltRV = (decimal)0.00;
            _sales_Line.MomsRV = (decimal)0.00;

            _sales_Line.note = "";

            _sales_Line.came_from = "";
            _sales_Line.c_date = DateTime.Today;
            // The creator is set to 1 while the modifier is set to 0.
            _sales_Line.c_by = 1;
            _sales_Line.m_date = DateTime.Today;
            _sales_Line.m_by = 0;

            _sales_Line.AfgiftPrEnhedRV = 0;
            _sales_Line.AfgiftPrLine = 0;
            _sales_Line.AfgiftPrLineRV = 0;

            _sales_Line.line_type_more = 0;
            _sales_Line.identification_id = 0;
            _sales_Line.line_action = 0;
            _sales_Line.time_entry_id = 0;
            _sales_Line.Dim = "";
            _sales_Line.serial_number = "";
            _sales_Line.batch_number = "";
        }

        //--------------------------------- 
        // lav en ny vareserie til linien
        //--------------------------------- 
        private sales_line_class.sales_line_data change_product_to_list(sales_line_class.sales_line_data _sales_Line, FakturaLineTypes _FakturaLineTypes)
        {
            // Normal tekst
            if (_FakturaLineTypes == FakturaLineTypes.Normaltilkstlinje)
            {
                // The Normaltilkstlinje branch clears every item, price and tax field without
                // checking settings, and sets Antal and LevAntal to 1. It leaves id, Company,
                // BilagsType, BilagsNr, LinieNr, LeveringsDato, TransaktionsArt, FakHvd_id and the
                // created/modified fields alone, so the line keeps its identity and place in the
                // order.
                _sales_Line.LinieType = (short)0;
                _sales_Line.VareNr = "";
                _sales_Line.Betegnelse = "";
                _sales_Line.Antal = (decimal)1.00;
                _sales_Line.Enhed = "";
                _sales_Line.RabatPct = (decimal)0.00;
                _sales_Line.Pris = (decimal)0.00;
                _sales_Line.Ialt = (decimal)0.00;
                _sales_Line.VareMomsKode = 0;
                _sales_Line.VareGruppe = 0;
                _sales_Line.VareKøbsPris = (decimal)0.00;
                _sales_Line.VareSalgsFinansNr = "";
                _sales_Line.VareForbrugFinansNr = "";
                _sales_Line.LagerFinansNr = "";
                _sales_Line.VægtPrEnhed = (decimal)0.00;
                _sales_Line.LagerKode = 0;
                _sales_Line.Lokation = "";
                _sales_Line.IntrastatLøbeNr = (decimal)0;
                _sales_Line.TransportMåde = "";
                _sales_Line.Lager = "";
                _sales_Line.BatchNr = "0";
                _sales_Line.SnBnKode = (short)0;
                _sales_Line.MomsPct = (decimal)0.00;
                _sales_Line.Moms = (decimal)0.00;
                _sales_Line.AfgiftPrEnhed = (decimal)0.00;
                _sales_Line.EkspNr = "";
                _sales_Line.StrTab = (short)0;
                _sales_Line.StrKod = (short)0;
                _sales_Line.Varetype = (short)0;
                _sales_Line.HovedVareNr = "";
                _sales_Line.OrdreAntal = (decimal)0.00;
                _sales_Line.LevAntal = (decimal)1.00;
                _sales_Line.RestAntal = (decimal)0.00;
                _sales_Line.InColli = false;
                _sales_Line.FakAntal = (decimal)0.00;
                _sales_Line.FlgseddelAntal = (decimal)0.00;
                _sales_Line.LevAntal_tmp = (decimal)0.00;
                _sales_Line.avance = (decimal)0.00;
                _sales_Line.list_price = (decimal)0.00;
                _sales_Line.PrisRV = (decimal)0.00;
                _sales_Line.IaltRV = (decimal)0.00;
                _sales_Line.MomsRV = (decimal)0.00;
                _sales_Line.note = "";
                _sales_Line.AfgiftPrEnhedRV = 0;
                _sales_Line.AfgiftPrLine = 0;
                _sales_Line.AfgiftPrLineRV = 0;
                _sales_Line.line_type_more = 0;
                _sales_Line.identification_id = 0;
                _sales_Line.line_action = 0;
                _sales_Line.time_entry_id = 0;
                _sales_Line.Dim = "";
                _sales_Line.serial_number = "";
                _sales_Line.batch_number = "";



            }
            else if (_FakturaLineTypes == FakturaLineTypes.Tilkstlinjenotat)
            {
                // This branch and the Physicallinje branch differ only in the LinieType they set.
                // Each *_upd setting decides whether a user-entered field is cleared or kept.
                // Example: with price_field_upd off, Pris, Ialt, PrisRV and IaltRV keep their old
                // values, while MomsRV is still zeroed.
                _sales_Line.LinieType = (short)1;
                _sales_Line.VareNr = "";
                // Here the description is cleared by the description setting, as for type 2.
                if (Landaro.Parameters.sales_settings.description_field_upd)
                    _sales_Line.Betegnelse = "";
                if (Landaro.Parameters.sales_settings.quantity_field_upd)
                    _sales_Line.Antal = (decimal)1.00;
                if (Landaro.Parameters.sales_settings.line_column_unit_upd)
                    _sales_Line.Enhed = "";
                _sales_Line.RabatPct = (decimal)0.00;
                // The price flag clears the price, the line total and both RV counterparts
                // together, so they never disagree after a type change.
                if (Landaro.Parameters.sales_settings.price_field_upd)
                {
                    _sales_Line.Pris = (decimal)0.00;
                    _sales_Line.Ialt = (decimal)0.00;

                    _sales_Line.PrisRV = (decimal)0.00;
                    _sales_Line.IaltRV = (decimal)0.00;
                }
                _sales_Line.VareMomsKode = 0;
                _sales_Line.VareGruppe = 0;
                if (Landaro.Parameters.sales_settings.cost_price_upd)
                    _sales_Line.VareKøbsPris = (decimal)0.00;
                _sales_Line.VareSalgsFinansNr = "";
                _sales_Line.VareForbrugFinansNr = "";
                _sales_Line.LagerFinansNr = "";
                _sales_Line.VægtPrEnhed = (decimal)0.00;
                _sales_Line.LagerKode = 0;
                if (Landaro.Parameters.sales_settings.location_field_upd)
                    _sales_Line.Lokation = "";
                _sales_Line.IntrastatLøbeNr = (decimal)0;
                _sales_Line.TransportMåde = "";
                _sales_Line.Lager = "";
                _sales_Line.BatchNr = "0";
                _sales_Line.SnBnKode = (short)0;
                _sales_Line.MomsPct = (decimal)0.00;
                _sales_Line.Moms = (decimal)0.00;
                _sales_Line.AfgiftPrEnhed = (decimal)0.00;
                _sales_Line.EkspNr = "";
                _sales_Line.StrTab = (short)0;
                _sales_Line.StrKod = (short)0;
                _sales_Line.Varetype = (short)0;
                _sales_Line.HovedVareNr = "";
                _sales_Line.OrdreAntal = (decimal)0.00;
                // LevAntal is set to 1 only under this setting, while RestAntal, FakAntal and the
                // other quantities are always zeroed.
                if (Landaro.Parameters.sales_settings.delivery_now_field_upd)
                    _sales_Line.LevAntal = (decimal)1.00;
                _sales_Line.RestAntal = (decimal)0.00;
                _sales_Line.InColli = false;
                _sales_Line.FakAntal = (decimal)0.00;
                _sales_Line.FlgseddelAntal = (decimal)0.00;
                _sales_Line.LevAntal_tmp = (decimal)0.00;
                _sales_Line.avance = (decimal)0.00;
                if (Landaro.Parameters.sales_settings.list_price_upd)
                    _sales_Line.list_price = (decimal)0.00;
                _sales_Line.MomsRV = (decimal)0.00;
                _sales_Line.note = "";
                _sales_Line.AfgiftPrEnhedRV = 0;
                _sales_Line.AfgiftPrLine = 0;
                _sales_Line.AfgiftPrLineRV = 0;
                _sales_Line.line_type_more = 0;
                _sales_Line.identification_id = 0;
                _sales_Line.line_action = 0;
                _sales_Line.time_entry_id = 0;
                _sales_Line.Dim = "";
                _sales_Line.serial_number = "";
                _sales_Line.batch_number = "";

            }
            else if (_FakturaLineTypes == FakturaLineTypes.Physicallinje)
            {
                // Same field handling as the Tilkstlinjenotat branch above, with LinieType 2. A
                // change to one branch normally belongs in the other too.
                _sales_Line.LinieType = (short)2;
                _sales_Line.VareNr = "";
                if (Landaro.Parameters.sales_settings.description_field_upd)
                    _sales_Line.Betegnelse = "";
                if (Landaro.Parameters.sales_settings.quantity_field_upd)
                    _sales_Line.Antal = (decimal)1.00;
                if (Landaro.Parameters.sales_settings.line_column_unit_upd)
                    _sales_Line.Enhed = "";
                _sales_Line.RabatPct = (decimal)0.00;
                if (Landaro.Parameters.sales_settings.price_field_upd)
                {
                    _sales_Line.Pris = (decimal)0.00;
                    _sales_Line.Ialt = (decimal)0.00;

                    _sales_Line.PrisRV = (decimal)0.00;
                    _sales_Line.IaltRV = (decimal)0.00;
                }
                _sales_Line.VareMomsKode = 0;
                _sales_Line.VareGruppe = 0;
                if (Landaro.Parameters.sales_settings.cost_price_upd)
                    _sales_Line.VareKøbsPris = (decimal)0.00;
                _sales_Line.VareSalgsFinansNr = "";
                _sales_Line.VareForbrugFinansNr = "";
                _sales_Line.LagerFinansNr = "";
                _sales_Line.VægtPrEnhed = (decimal)0.00;
                _sales_Line.LagerKode = 0;
                if (Landaro.Parameters.sales_settings.location_field_upd)
                    _sales_Line.Lokation = "";
                _sales_Line.IntrastatLøbeNr = (decimal)0;
                _sales_Line.TransportMåde = "";
                _sales_Line.Lager = "";
                _sales_Line.BatchNr = "0";
                _sales_Line.SnBnKode = (short)0;
                _sales_Line.MomsPct = (decimal)0.00;
                _sales_Line.Moms = (decimal)0.00;
                _sales_Line.AfgiftPrEnhed = (decimal)0.00;
                _sales_Line.EkspNr = "";
                _sales_Line.StrTab = (short)0;
                _sales_Line.StrKod = (short)0;
                _sales_Line.Varetype = (short)0;
                _sales_Line.HovedVareNr = "";
                _sales_Line.OrdreAntal = (decimal)0.00;
                if (Landaro.Parameters.sales_settings.delivery_now_field_upd)
                    _sales_Line.LevAntal = (decimal)1.00;
                _sales_Line.RestAntal = (decimal)0.00;
                _sales_Line.InColli = false;
                _sales_Line.FakAntal = (decimal)0.00;
                _sales_Line.FlgseddelAntal = (decimal)0.00;
                _sales_Line.LevAntal_tmp = (decimal)0.00;
                _sales_Line.avance = (decimal)0.00;
                if (Landaro.Parameters.sales_settings.list_price_upd)
                    _sales_Line.list_price = (decimal)0.00;
                _sales_Line.MomsRV = (decimal)0.00;
                _sales_Line.note = "";
                _sales_Line.AfgiftPrEnhedRV = 0;
                _sales_Line.AfgiftPrLine = 0;
                _sales_Line.AfgiftPrLineRV = 0;
                _sales_Line.line_type_more = 0;
                _sales_Line.identification_id = 0;
                _sales_Line.line_action = 0;
                _sales_Line.time_entry_id = 0;
                _sales_Line.Dim = "";
                _sales_Line.serial_number = "";
                _sales_Line.batch_number = "";

            }

            // Any line type other than the three handled ones falls through, and the line comes
            // back unchanged. The same object that was passed in is returned.
            return _sales_Line;
        }
        #endregion

        #region Total and Calc calc_head_totals

        //--------------------------------- 
        // beregning på de enkelte linier samlet.
        //--------------------------------- 
        private void calc_head_totals(System.Data.SqlClient.SqlConnection cn)
        {
            // These locals start at zero but only reach the text boxes inside the branch below.
            // When either list comes back null, the displayed totals are left as they were.
            decimal tlb_subtotal = 0.00M;
            decimal tlb_total_excise = 0.00M;
            decimal tlb_momspligtigt = 0.00M;
            decimal tlb_rabatblb = 0.00M;
            decimal tlb_moms = 0.00M;
            decimal tlb_ialt = 0.00M;

            bool recal_ok = false;

            //check lines
            _head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[this._head_table_name]);
            _line_list_calc = null;
            _line_list_calc = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[this._line_table_name]);

            if (_line_list_calc != null && _head_list != null)
            {
                recal_ok = true;

                // BookingFuncs.calc_head_totals receives the connection, both lists and the head
                // table. The totals shown below are read from the head list after this call.
                if (recal_ok)
                    recal_ok = BookingFuncs.calc_head_totals(cn, _head_list, _line_list_calc, this._ds_head.Tables[this._head_table_name]);

                // Only the first head entry is shown. Each .Value throws InvalidOperationException
                // if that total is null, so these head totals must be filled by this point.
                tlb_subtotal = _head_list[0].Subtotal.Value;
                tlb_total_excise = _head_list[0].excise_tax_hvd.Value;
                tlb_momspligtigt = _head_list[0].Momspligtigt.Value;
                tlb_rabatblb = 0.00M;
                tlb_moms = _head_list[0].Moms.Value;
                tlb_ialt = _head_list[0].Ialt.Value;

                // The bottom discount amount is shown only when both the percent and the subtotal
                // are non-zero, rounded to two places away from zero. Example: subtotal 1234.50 at
                // 5 % gives 12.345 × 5 = 61.725, shown as 61.73. It is displayed only and not
                // subtracted from any total here.
                if (_head_list[0].BundRabatPct > 0.00M && tlb_subtotal != 0.00M)
                    tlb_rabatblb = Math.Round((tlb_subtotal / 100.00M) * (decimal)_head_list[0].BundRabatPct, 2, MidpointRounding.AwayFromZero);

                // All six boxes use the same default decimal format, so the displayed precision
                // depends on that global setting, not on the rounding done above.
                tbAfgiftPrFaktura.Text = tlb_total_excise.ToString(GlobalVar.use_decimals_format_default);
                tbSubtotal.Text = tlb_subtotal.ToString(GlobalVar.use_decimals_format_default);
                tbMomspligtigt.Text = tlb_momspligtigt.ToString(GlobalVar.use_decimals_format_default);
                tbMoms.Text = tlb_moms.ToString(GlobalVar.use_decimals_format_default);
                tbTotal.Text = tlb_ialt.ToString(GlobalVar.use_decimals_format_default);
                tbRabatblb.Text = tlb_rabatblb.ToString(GlobalVar.use_decimals_format_default);
            }
        }

        #endregion


        #region cal_VAT
        /// <summary>
        /// Adds or removes a VAT percentage, rounding to two decimals away from zero. Forward:
        /// 125.00 at 25 gives 125 × 1.25 = 156.25. Reverse: 125.00 at 25 gives 12500 / 125 =
        /// 100.00. A reverse call with vat of −100 divides by zero and throws
        /// DivideByZeroException. A round trip can drift by rounding: 99.99 forward gives 124.99,
        /// and reverse gives 99.99 again only because 99.992 rounds down.
        /// </summary>
        private decimal cal_VAT(decimal price, decimal vat, bool reverse)
        {
            decimal result = 0.00M;

            if (reverse)
                result = Math.Round((price * 100.00M) / (100.00M + vat), 2, MidpointRounding.AwayFromZero);
            else
                result = Math.Round(price * ((100.00M + vat) / 100.00M), 2, MidpointRounding.AwayFromZero);


            return result;
        }
        #endregion
    }
}
