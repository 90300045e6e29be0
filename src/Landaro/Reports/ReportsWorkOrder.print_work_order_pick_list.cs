/*
 * Builds the work order pick list report for one annex number. It loads the order header and
 * lines, opens assembly items into their components down to three nested levels, and sums the leaf
 * quantities into one pick table that also carries stock position names. The one partial method
 * fills four DataTables that share the column layout of the assembly query: three hold per-level
 * detail and one holds merged totals, all written during a single pass over the order lines.
 * Static product records give each item's type and position id, and a position list loaded once
 * turns ids into names. The tables and parameters then go to a FastReport layout, which is
 * prepared and either sent to the shared output helper or printed directly, with a wait form open
 * throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Defaults;
using static Landaro.Utilities.Enities.inven_class;
using FastReport;
using FastReport.Design.StandardDesigner;
using System.Windows.Forms;
using ToolLib;
using Landaro.Functions;

using Loader = Landaro.Utilities.Loader;
namespace Landaro.Reports
{
    public partial class ReportsWorkOrder
    {
        #region WORKORDER PICK LIST

        /// <summary>
        /// Builds and outputs the work order pick list for one annex number. Assemblies are
        /// expanded up to NumbersOfLevels deep, with 3 the deepest used. Quantities are multiplied
        /// down each assembly chain, and leaf items are summed per VareNr with their stock
        /// position. Returns false on error or when the report cannot be output.
        /// </summary>
        public bool print_work_order_pick_list(
           ReportDetailData RepDetail,
           int _bilagsnr,
           int numberofcopies,
           string _shortlang,
           string doc_title,
           bool use_global_printOutTo,
           int NumbersOfLevels,
           bool PrintDetailList,
           bool PrintPickList,
           bool is_archive)
        {
            #region LOCAL PARAMETERS

            // Each tuple holds, as strings: SamleVareNr, VareNr, Antal, the component LinieNr, the
            // parent LinieNr, the picked quantity, and the type number.
            List<Tuple<string, string, string, string, string, string, string>> list_level_1 = new List<Tuple<string, string, string, string, string, string, string>>();
            // The level 2 and level 3 tuple lists take the same seven-string shape. For their rows
            // the parent LinieNr field holds the LinieNr of the component one level up, not the
            // order line's LinieNr, so each tuple matches the line_link of the row it was built
            // with.
            List<Tuple<string, string, string, string, string, string, string>> list_level_2 = new List<Tuple<string, string, string, string, string, string, string>>();
            List<Tuple<string, string, string, string, string, string, string>> list_level_3 = new List<Tuple<string, string, string, string, string, string, string>>();
            List<Tuple<string, string, string, string, string, string, string>> list_level_4 = new List<Tuple<string, string, string, string, string, string, string>>();

            // Every table starts as null and is assigned inside the try block. Each is later
            // registered with the report by name, so every one of them must be assigned before the
            // RegisterData calls run, or registration would receive a null table.
            DataTable dtEmp = null;
            DataTable dtOpgHvdStatus = null;
            DataTable dt1OpgHvd = null;
            DataTable dt1OpgLin = null;
            DataTable dt1Countries = null;
            DataTable dt1DebitorOpgHvd = null;
            // The level 1 to level 3 tables get one row per component found at that depth. The
            // level 4 table gets the merged pick rows. All four receive the same five extra
            // columns below, so code writing a row can use one set of column names at every depth.
            DataTable dt1VareSamle_level_1 = null;
            DataTable dt1VareSamle_level_2 = null;
            DataTable dt1VareSamle_level_3 = null;
            DataTable dt1VareSamle_level_4 = null;
            DataTable dt1_pick_list = null;

            // This list is filled once from all inventory positions and then searched by id for
            // every item and component. Each position name therefore costs a linear scan of the
            // in-memory list, with no database call per row.
            List<InvenPositionClass> _inven_position_list = new List<InvenPositionClass>();

            // Both objects are passed by ref to ReportFunctions.GenerateReport, which loads the
            // named layout into them. The designer control's layout is refreshed after the report
            // is prepared, so the two must stay paired for the whole method.
            Report report1 = new Report();
            DesignerControl dsc1 = new DesignerControl();

            #endregion

            // One connection serves every lookup in the method and is disposed when it ends.
            using (db_conn conn = new db_conn())
            {
                // The sales settings for the active company and current user are loaded before the
                // report is built.
                sales_settings.get_settings(
                    (int)GlobalVar.ActiveId,
                    0,
                    GlobalVar._CurrentUserId);

                // Everything from showing the wait form to the final output is inside this one try
                // block. A failure in any lookup, in the expansion loop, or in the report calls
                // reaches the single catch below, which logs it and makes the method return false.
                try
                {
                    // The wait form is shown during data gathering and closed on both the success
                    // path and the error path.
                    _runWaitForm = new Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    // The loader text is built from the report name in RepDetail, so the wait form
                    // names the report being generated.
                    _runWaitForm.SetLoaderText(
                        "Generere " + RepDetail.ReportName + " UDSKRIFT.", 200);

                    // The employee table is only registered as "Medarbejder" for the report.
                    // Nothing in this method reads its rows.
                    dtEmp = db_employees_func.get_all_employees(
                        conn.da);

                    // The OpgaveStatusTypes enum is turned into a DataTable so it can be
                    // registered as the "OpgaveStatus" source. Only the type of the new instance
                    // is used, not any state it holds.
                    OpgaveStatusTypes ost = new OpgaveStatusTypes();
                    dtOpgHvdStatus = SystemEnums.EnumToDataTable(
                        ost.GetType());

                    // These placeholders are replaced by the tables returned below.
                    dt1OpgHvd = new DataTable("OPGHVD_TMP");
                    dt1OpgLin = new DataTable("OPGLIN_TMP");

                    // HEADER & LINES
                    if (is_archive == true)
                    {
                        // is_archive chooses between the stored order tables and the working-copy
                        // tables. Both branches return the header and lines for the same annex
                        // number.
                        dt1OpgHvd = db_work_order_func.get_opghvd_on_annex_no(
                           0,
                           _bilagsnr,
                           conn.da);

                        // ARCHIVE
                        dt1OpgLin = db_work_order_func.get_opglin_on_annex_no(
                           0,
                           _bilagsnr,
                           conn.da);
                    }
                    else
                    {
                        // The working-copy line query takes an extra true argument that the
                        // stored-table query does not. Whichever branch runs, the returned lines
                        // must carry the VareNr, Antal, Varetype, LinieNr, is_sendt_to_invoice,
                        // VareKøbsPris, Enhed and Pris columns, because the loop below reads each
                        // of them by name.
                        dt1OpgHvd = db_work_order_func.get_opghvd_tmp_on_annex_no(
                           0,
                           _bilagsnr,
                           conn.da);

                        // WORKING COPY
                        dt1OpgLin = db_work_order_func.get_opglin_tmp_on_annex_no(
                              0,
                              _bilagsnr,
                              true,
                              conn.da);
                    }

                    // This column is added before the loop because the loop writes
                    // InvenPosition_text into each order line.
                    dt1OpgLin.Columns.Add(
                        "InvenPosition_text",
                        typeof(string));

                    // Accepting changes right after the column is added leaves the line table in
                    // the Unchanged state before the loop starts writing position texts into it.
                    dt1OpgLin.AcceptChanges();

                    dt1Countries = new DataTable("Countries");
                    // Countries are loaded only so they can be registered as the "Countries"
                    // source. The method itself never reads them.
                    dt1Countries = db_addresses_func.get_all_countries(
                       conn.da);

                    // All positions are loaded once, before any order line is read, so every level
                    // of the expansion looks positions up in the same snapshot.
                    DataTable _inven_positions_dt = db_inven_locations_func.get_all_inven_positions(
                        conn.da);

                    // The converted list is what every lookup below searches. If it comes back
                    // empty, every item or component with a positive position id gets "findes
                    // ikke!" in place of a name, at every level.
                    _inven_position_list = list_converter.inven_position_list_from_table(
                        _inven_positions_dt);

                    #region LEVEL 1

                    //Level 1
                    dt1VareSamle_level_1 = new DataTable("VareSamle");
                    // The level tables take their column layout from this query. The extra columns
                    // added below hold the values computed in the loop.
                    dt1VareSamle_level_1 = db_assemble_product_func.get_assemble_by_item_no(
                       "",
                       conn.da);

                    // line_link is an Int16 column, so the LinieNr values linked into it must fit
                    // that range.
                    dt1VareSamle_level_1.Columns.Add(
                        "line_link",
                        typeof(System.Int16));

                    // antal_pick holds the quantity to take from stock after multiplying down the
                    // assembly chain. It is decimal, so fractional Antal values keep their
                    // precision through the multiplications.
                    dt1VareSamle_level_1.Columns.Add(
                        "antal_pick",
                        typeof(decimal));

                    // VareType stores each row's numeric item type. For components it comes from
                    // the component's static product record, and for plain order items it comes
                    // from the order line's Varetype.
                    dt1VareSamle_level_1.Columns.Add(
                        "VareType",
                        typeof(int));

                    // antal_one holds a row's own quantity per one parent before any
                    // multiplication. In the total table it is summed on each merge and stops
                    // being a single per-parent figure.
                    dt1VareSamle_level_1.Columns.Add(
                        "antal_one",
                        typeof(decimal));

                    // InvenPosition_text carries the position name resolved in this method, so
                    // each row already holds the text the report shows.
                    dt1VareSamle_level_1.Columns.Add(
                        "InvenPosition_text",
                        typeof(string));

                    // Accepting changes leaves the still-empty table and its new schema in the
                    // Unchanged state before the loop adds rows.
                    dt1VareSamle_level_1.AcceptChanges();

                    #endregion

                    #region LEVEL 2

                    // The level 2 table is built the same way as level 1, from the same query and
                    // with the same five extra columns, so rows at every depth share one layout.
                    dt1VareSamle_level_2 = new DataTable("VareSamle1");
                    // An empty item number is passed so that the call returns the column layout.
                    // Any rows this call returns stay in the table, because nothing clears it
                    // before the loop starts adding rows.
                    dt1VareSamle_level_2 = db_assemble_product_func.get_assemble_by_item_no(
                       "",
                       conn.da);

                    // The Int16 range of line_link applies here as well. At this level the linked
                    // values are component LinieNr values taken from level 1 assembly rows, not
                    // order line numbers.
                    dt1VareSamle_level_2.Columns.Add(
                        "line_link",
                        typeof(System.Int16));

                    dt1VareSamle_level_2.Columns.Add(
                        "antal_pick",
                        typeof(decimal));

                    dt1VareSamle_level_2.Columns.Add(
                        "VareType",
                        typeof(int));

                    dt1VareSamle_level_2.Columns.Add(
                        "antal_one",
                        typeof(decimal));

                    dt1VareSamle_level_2.Columns.Add(
                        "InvenPosition_text",
                        typeof(string));

                    // The level 2 schema is fixed at this point. Rows are added only inside the
                    // second-level expansion, which runs only when NumbersOfLevels is 2 or more.
                    dt1VareSamle_level_2.AcceptChanges();

                    #endregion

                    #region LEVEL 3

                    // The level 3 table copies the two tables above. Its rows come only from
                    // assemblies nested inside second-level assemblies, and only when
                    // NumbersOfLevels is 3 or more.
                    dt1VareSamle_level_3 = new DataTable("VareSamle1");
                    dt1VareSamle_level_3 = db_assemble_product_func.get_assemble_by_item_no(
                       "",
                       conn.da);

                    dt1VareSamle_level_3.Columns.Add(
                        "line_link",
                        typeof(System.Int16));

                    dt1VareSamle_level_3.Columns.Add(
                        "antal_pick",
                        typeof(decimal));

                    dt1VareSamle_level_3.Columns.Add(
                        "VareType",
                        typeof(int));

                    dt1VareSamle_level_3.Columns.Add(
                        "antal_one",
                        typeof(decimal));

                    dt1VareSamle_level_3.Columns.Add(
                        "InvenPosition_text",
                        typeof(string));

                    // With NumbersOfLevels below 3, this table keeps only whatever rows the layout
                    // query returned.
                    dt1VareSamle_level_3.AcceptChanges();

                    #endregion

                    #region LEVEL TOTAL

                    // dt1VareSamle_level_4 is the summed pick list registered as "VareSamleTotal";
                    // the three other tables keep the per-level detail.
                    dt1VareSamle_level_4 = new DataTable("VareSamleTotal");
                    // The total table takes the same layout, so a plain order line, a level 1
                    // component and a deeper component can all be written to it with the same
                    // column names and merged into one row by VareNr.
                    dt1VareSamle_level_4 = db_assemble_product_func.get_assemble_by_item_no(
                       "",
                       conn.da);

                    // Total rows can come from any depth, so a total row's line_link may point at
                    // an order line, a level 1 line or a level 2 line, depending on where its item
                    // was first met.
                    dt1VareSamle_level_4.Columns.Add(
                        "line_link",
                        typeof(System.Int16));

                    // In the total table antal_pick is the sum over every place the item appears,
                    // and each contribution has already been multiplied down its own chain.
                    dt1VareSamle_level_4.Columns.Add(
                        "antal_pick",
                        typeof(decimal));

                    dt1VareSamle_level_4.Columns.Add(
                        "VareType",
                        typeof(int));

                    dt1VareSamle_level_4.Columns.Add(
                        "antal_one",
                        typeof(decimal));

                    dt1VareSamle_level_4.Columns.Add(
                        "InvenPosition_text",
                        typeof(string));

                    // After this point the total table's schema matches the three level tables,
                    // which the merge code relies on when it copies values between rows.
                    dt1VareSamle_level_4.AcceptChanges();

                    #endregion

                    //Debitor
                    dt1DebitorOpgHvd = new DataTable("Debitor");
                    // The customer is looked up only when exactly one header row was found.
                    // Otherwise, or if the lookup throws, the same call with an empty number is
                    // used so that "Debitor" still has a table to register.
                    if (dt1OpgHvd.Rows.Count == 1)
                    {
                       // The fallback sits in its own try, so a failing customer lookup does not
                       // reach the outer catch, and the report is still built with the fallback
                       // customer table.
                       try
                       {
                          // FakKundeNr from the single header row is the customer number used.
                          // ToString on a DBNull value gives an empty string, which then goes to
                          // the same lookup.
                          dt1DebitorOpgHvd = db_debitor_func.get_debitor_by_debitor_no(
                             dt1OpgHvd.Rows[0]["FakKundeNr"].ToString(),
                             conn.da);
                       }
                       catch
                       {
                          // If this fallback call throws too, the exception goes to the outer
                          // catch. The method then shows the error, logs it and returns false.
                          dt1DebitorOpgHvd = db_debitor_func.get_debitor_by_debitor_no(
                             "",
                             conn.da);
                       }
                    }
                    else
                    {
                       // With no header rows or with several, no single customer can be chosen, so
                       // only the empty-number call is made.
                       dt1DebitorOpgHvd = db_debitor_func.get_debitor_by_debitor_no(
                          "",
                          conn.da);
                    }

                    // is_found_spe starts false and is only ever set to true inside the loop,
                    // never back to false. One pickable row anywhere among the order lines is
                    // enough to allow output.
                    bool is_found_spe = false;

                    // Each order line is handled on its own, but all lines write into the same
                    // four tables. The total table therefore builds up across lines in the order
                    // they appear, and the first line to reach an item decides where that item's
                    // total row sits.
                    foreach (DataRow dr in dt1OpgLin.Rows)
                    {
                        // The position text is reset for every order line. It stays empty unless
                        // the line's own static product record gives a positive position id.
                        string _inven_position_text = "";

                        // ToString on a DBNull VareNr gives an empty string, so such a line fails
                        // the item-number check below and is treated as having no item.
                        string item_no = dr["VareNr"].ToString();
                        bool it_is_send = false;
                        // Order lines already marked as sent to invoice are not picked again. A
                        // value that does not parse counts as not sent.
                        bool.TryParse(
                           System.Convert.ToString(dr["is_sendt_to_invoice"]),
                           out it_is_send);

                        // Lines without an item number, and lines already sent, only get an empty
                        // position text written back.
                        if (it_is_send == false && !string.IsNullOrEmpty(item_no))
                        {
                            #region header variables

                            int datatype_int = 0;
                            // An unreadable Varetype parses to 0 and is cast to LagerVareTyper as
                            // is.
                            int.TryParse(dr["Varetype"].ToString(), out datatype_int);
                            // The cast does not check that the number is a defined LagerVareTyper
                            // member. An unknown number matches neither Sammenlagt nor Ydelser, so
                            // the line goes to the plain-item branch.
                            LagerVareTyper datattype = (LagerVareTyper)datatype_int;

                            decimal parent_quantity_decimal = 0.0m;
                            // An unreadable Antal becomes 0. Every quantity derived from this line
                            // is then 0, but its rows are still added.
                            decimal.TryParse(
                               dr["Antal"].ToString(),
                               out parent_quantity_decimal);


                            // The static record is fetched once per order line and is used in two
                            // ways: its position id feeds the line's position text, and in the
                            // plain-item branch its VareNr and Navn fill the pick row.
                            Landaro.Utilities.ProductEnities.product_static_list _TempStaVarGrp = ProductTools.GetStaticProduct(
                               item_no);

                            // Even without a static record, an assembly line can still be
                            // expanded, because that branch reads components by the line's VareNr.
                            // Only the plain-item branch needs the record to add anything.
                            if (_TempStaVarGrp != null)
                            {
                               // The id starts at -1, so a missing id, or one that fails to parse,
                               // stays below the positive check that follows.
                               int _inven_position_int = -1;

                               // Only a positive position id is looked up. A missing or
                               // non-positive id gives empty text.
                               if (_TempStaVarGrp.InvenPosition_id.HasValue)
                                  int.TryParse(_TempStaVarGrp.InvenPosition_id.ToString(),
                                     out _inven_position_int);

                               // Zero and negative ids count the same as no id: the text stays
                               // empty and the list is not searched.
                               if (_inven_position_int > 0)
                               {
                                  // "findes ikke!" is shown only when no positions were loaded at
                                  // all. An id with no match in a loaded list gives empty text
                                  // here.
                                  if (_inven_position_list.Count() > 0)
                                  {
                                     // If several loaded positions share the id, FirstOrDefault
                                     // takes the first in list order, so that name is the one
                                     // shown.
                                     InvenPositionClass _inven_p_class = _inven_position_list.Where(
                                        x => x.id == _inven_position_int).FirstOrDefault();

                                     if (_inven_p_class != null)
                                        _inven_position_text = _inven_p_class.name;
                                     else
                                        _inven_position_text = "";
                                  }
                                  else
                                     _inven_position_text = "findes ikke!";
                               }
                               else
                               {
                                  _inven_position_text = "";
                               }
                            }
                            else
                            {
                               _inven_position_text = "";
                            }

                            #endregion

                            #region LEVEL 1

                            // Only assemblies are opened up, and only when at least one level is
                            // requested. With NumbersOfLevels 0, an assembly falls through to the
                            // plain-item branch below and is picked as one unit.
                            if (datattype == LagerVareTyper.Sammenlagt && NumbersOfLevels >= 1)
                            {
                                // Components are read from the database by the order line's item
                                // number. Each returned row is one component line of this
                                // assembly, with its own Antal and LinieNr.
                                DataTable dtemp = db_assemble_product_func.get_assemble_by_item_no(
                                   item_no,
                                   conn.da);

                                // Components are visited in the order the query returns them. That
                                // is the order rows are added to level 1 and, for first
                                // occurrences, to the total table.
                                foreach (DataRow drtemp in dtemp.Rows)
                                {
                                    // Each component gets its own position text, separate from the
                                    // order line's text held in _inven_position_text, which this
                                    // branch leaves as it is.
                                    string _inven_position_text_temp1 = "";

                                    string item_no_temp = drtemp["VareNr"].ToString();
                                    // The component's type comes from its static record, not from
                                    // the assembly row. The record therefore decides whether the
                                    // component is expanded further, picked whole, or left out as
                                    // Ydelser.
                                    Landaro.Utilities.ProductEnities.product_static_list _TempStaVarGrp1 = ProductTools.GetStaticProduct(
                                        item_no_temp);

                                    // A component with no static product record is skipped
                                    // entirely. It gets no row at any level, and its own children
                                    // are not visited.
                                    if (_TempStaVarGrp1 != null)
                                    {
                                        // A VareType that does not convert to an int becomes 0 and
                                        // is then cast like any other value.
                                        int _iVareType_temp1 = 0;
                                        int.TryParse(
                                           Convert.ToString(_TempStaVarGrp1.VareType),
                                           out _iVareType_temp1);

                                        LagerVareTyper varetype_temp1 = (LagerVareTyper)_iVareType_temp1;

                                        // An unreadable component Antal becomes 0. That zeroes
                                        // antal_pick for this row and, through the multiplication,
                                        // for every part nested below it, although all those rows
                                        // are still added.
                                        decimal quantity_decimal_temp1 = 0.0m;
                                        decimal.TryParse(
                                            drtemp["Antal"].ToString(),
                                            out quantity_decimal_temp1);

                                        // Components of type Ydelser never reach any level table
                                        // or the total. They also never set is_found_spe.
                                        if (varetype_temp1 != LagerVareTyper.Ydelser)
                                        {
                                            // is_found_spe becomes true as soon as any pickable
                                            // row is added. It decides between producing the
                                            // report and showing the "no lines" message at the
                                            // end.
                                            is_found_spe = true;

                                            // The level 1 row copies Navn, StdKost, Enhed and
                                            // StdSalg from the assembly's component row itself, so
                                            // the values shown are the ones stored on the
                                            // component line, not the static record's values.
                                            DataRow dr_new = dt1VareSamle_level_1.NewRow();
                                            dr_new["Company"] = GlobalVar.ActiveId;
                                            dr_new["SamleVareNr"] = drtemp["SamleVareNr"];
                                            dr_new["VareNr"] = drtemp["VareNr"];
                                            dr_new["Navn"] = drtemp["Navn"];
                                            dr_new["Antal"] = drtemp["Antal"];
                                            dr_new["StdKost"] = drtemp["StdKost"];
                                            dr_new["Enhed"] = drtemp["Enhed"];
                                            dr_new["LinieNr"] = drtemp["LinieNr"];
                                            dr_new["StdSalg"] = drtemp["StdSalg"];
                                            dr_new["line_link"] = dr["LinieNr"];
                                            // antal_pick is the amount to take from stock: the
                                            // component's quantity per assembly times the order
                                            // line's quantity. For example, an order line of 3
                                            // assemblies that each use 2 of a component gives
                                            // antal_pick 6. antal_one keeps the per-assembly 2 on
                                            // its own line below.
                                            dr_new["antal_pick"] = (quantity_decimal_temp1 * parent_quantity_decimal);
                                            // VareType holds the int read from the static record,
                                            // so the report sees the same number that the type
                                            // checks here were made on.
                                            dr_new["VareType"] = _iVareType_temp1;
                                            dr_new["antal_one"] = (quantity_decimal_temp1);
                                            // The component's position lookup follows the same
                                            // rule as the order line's: only ids above zero are
                                            // searched for.
                                            int _inven_position_int = -1;

                                            if (_TempStaVarGrp1.InvenPosition_id.HasValue)
                                               int.TryParse(Convert.ToString(_TempStaVarGrp1.InvenPosition_id),
                                               out _inven_position_int);

                                            if (_inven_position_int > 0)
                                               {
                                                  // The three outcomes match the order-line lookup: a
                                                  // name on a match, "" when the id is not in a loaded
                                                  // list (through ?. and ??), and "findes ikke!" when
                                                  // the list is empty.
                                                  if (_inven_position_list.Count() > 0)
                                                     _inven_position_text_temp1 = _inven_position_list.Where(
                                                        x => x.id == _inven_position_int).FirstOrDefault()?.name ?? "";
                                                  else
                                                     _inven_position_text_temp1 = "findes ikke!";
                                               }
                                               else
                                               {
                                                  _inven_position_text_temp1 = "";
                                               }

                                            dr_new["InvenPosition_text"] = _inven_position_text_temp1;
                                            dt1VareSamle_level_1.Rows.Add(dr_new);
                                            // Each added row is accepted at once, so the level
                                            // table never holds rows in the Added state between
                                            // iterations.
                                            dt1VareSamle_level_1.AcceptChanges();

                                            // The tuple stores the row's key values as strings.
                                            // The computed pick quantity is formatted by
                                            // Convert.ToString using the current culture's decimal
                                            // separator.
                                            Tuple<string, string, string, string, string, string, string> tem = new Tuple<string, string, string, string, string, string, string>
                                                (
                                                Convert.ToString(drtemp["SamleVareNr"]),
                                                Convert.ToString(drtemp["VareNr"]),
                                                Convert.ToString(drtemp["Antal"]),
                                                Convert.ToString(drtemp["LinieNr"]),
                                                Convert.ToString(dr["LinieNr"]),
                                                Convert.ToString(quantity_decimal_temp1 * parent_quantity_decimal),
                                                Convert.ToString(_iVareType_temp1)
                                                );

                                            list_level_1.Add(tem);

                                            // The total table (dt1VareSamle_level_4) is the actual
                                            // pick list. It gets only rows that are not themselves
                                            // expanded: plain components at this level, and
                                            // assemblies when NumbersOfLevels stops expansion here
                                            // (next branch). An assembly that is expanded further
                                            // is never added, so its parts are not counted twice.
                                            if (varetype_temp1 != LagerVareTyper.Sammenlagt)
                                            {
                                                // An empty total table takes the row directly.
                                                // Otherwise the table is searched for the same
                                                // VareNr first. The row built here is the same as
                                                // the one built below for a VareNr not yet present.
                                                if (dt1VareSamle_level_4.Rows.Count == 0)
                                                {
                                                    DataRow dr_new_temp = dt1VareSamle_level_4.NewRow();
                                                    dr_new_temp["Company"] = GlobalVar.ActiveId;
                                                    dr_new_temp["SamleVareNr"] = drtemp["SamleVareNr"];
                                                    dr_new_temp["VareNr"] = drtemp["VareNr"];
                                                    dr_new_temp["Navn"] = drtemp["Navn"];
                                                    dr_new_temp["Antal"] = drtemp["Antal"];
                                                    dr_new_temp["StdKost"] = drtemp["StdKost"];
                                                    dr_new_temp["Enhed"] = drtemp["Enhed"];
                                                    dr_new_temp["LinieNr"] = drtemp["LinieNr"];
                                                    dr_new_temp["StdSalg"] = drtemp["StdSalg"];
                                                    dr_new_temp["line_link"] = dr["LinieNr"];
                                                    // For a first occurrence, the total row's antal_pick
                                                    // equals the level 1 row's antal_pick. For example,
                                                    // 2 per assembly on an order line of 3 gives 6 in
                                                    // both tables.
                                                    dr_new_temp["antal_pick"] = (quantity_decimal_temp1 * parent_quantity_decimal);
                                                    dr_new_temp["VareType"] = _iVareType_temp1;
                                                    dr_new_temp["antal_one"] = (quantity_decimal_temp1);
                                                    dr_new_temp["InvenPosition_text"] = _inven_position_text_temp1;
                                                    dt1VareSamle_level_4.Rows.Add(dr_new_temp);
                                                    dt1VareSamle_level_4.AcceptChanges();
                                                }
                                                else if (dt1VareSamle_level_4.Rows.Count > 0)
                                                {
                                                    // The totals are merged by VareNr as an exact string
                                                    // match, and the first matching row wins. The same
                                                    // component reached from different order lines or
                                                    // assemblies ends up as one pick row. That row keeps
                                                    // the SamleVareNr, line_link and InvenPosition_text
                                                    // of the first occurrence.
                                                    bool found_vare_10 = false;
                                                    // The search is a linear scan over all total rows,
                                                    // so its cost grows with the number of distinct
                                                    // items already on the pick list.
                                                    foreach (DataRow drthis in dt1VareSamle_level_4.Rows)
                                                    {
                                                        // The component number is read with ToString and the
                                                        // stored one with Convert.ToString. Both give an
                                                        // empty string for a DBNull value, so the comparison
                                                        // is always between two strings.
                                                        string new_item_no = drtemp["VareNr"].ToString();
                                                        string this_item_no = Convert.ToString(drthis["VareNr"]);

                                                        if (new_item_no == this_item_no)
                                                        {
                                                            // IndexOf finds the position of the matched row so
                                                            // it can be written through Rows[idx]. That indexed
                                                            // row is the same row object as drthis.
                                                            int idx = dt1VareSamle_level_4.Rows.IndexOf(drthis);

                                                            // The stored sums are read back as text and parsed.
                                                            // A stored value that does not parse restarts that
                                                            // sum from 0 before the new amount is added.
                                                            decimal q1 = 0.0m;
                                                            decimal.TryParse(
                                                                drthis["antal_one"].ToString(),
                                                                out q1);

                                                            decimal q2 = 0.0m;
                                                            decimal.TryParse(
                                                                drthis["antal_pick"].ToString(),
                                                                out q2);

                                                            // Both quantities are summed. For example, a part
                                                            // already listed with antal_one 2 and antal_pick 6,
                                                            // met again at 1 per unit on an order line of 4,
                                                            // becomes antal_one 3 and antal_pick 10. antal_one
                                                            // is therefore a sum of per-unit figures, not a
                                                            // per-unit figure itself.
                                                            dt1VareSamle_level_4.Rows[idx]["antal_one"] = (q1 + quantity_decimal_temp1);
                                                            dt1VareSamle_level_4.Rows[idx]["antal_pick"] = (q2 + (quantity_decimal_temp1 * parent_quantity_decimal));

                                                            // The loop stops at the first match, so a VareNr is
                                                            // only ever updated in one total row.
                                                            found_vare_10 = true;
                                                            break;
                                                        }
                                                    }

                                                    // With no match, this is the first time the
                                                    // component has reached the total, so it gets a new
                                                    // row with unmerged quantities.
                                                    if (found_vare_10 == false)
                                                    {
                                                        DataRow dr_new_temp = dt1VareSamle_level_4.NewRow();
                                                        dr_new_temp["Company"] = GlobalVar.ActiveId;
                                                        dr_new_temp["SamleVareNr"] = drtemp["SamleVareNr"];
                                                        dr_new_temp["VareNr"] = drtemp["VareNr"];
                                                        dr_new_temp["Navn"] = drtemp["Navn"];
                                                        dr_new_temp["Antal"] = drtemp["Antal"];
                                                        dr_new_temp["StdKost"] = drtemp["StdKost"];
                                                        dr_new_temp["Enhed"] = drtemp["Enhed"];
                                                        dr_new_temp["LinieNr"] = drtemp["LinieNr"];
                                                        dr_new_temp["StdSalg"] = drtemp["StdSalg"];
                                                        dr_new_temp["line_link"] = dr["LinieNr"];
                                                        dr_new_temp["antal_pick"] = (quantity_decimal_temp1 * parent_quantity_decimal);
                                                        dr_new_temp["VareType"] = _iVareType_temp1;
                                                        dr_new_temp["antal_one"] = (quantity_decimal_temp1);
                                                        dr_new_temp["InvenPosition_text"] = _inven_position_text_temp1;
                                                        dt1VareSamle_level_4.Rows.Add(dr_new_temp);
                                                        dt1VareSamle_level_4.AcceptChanges();
                                                    }
                                                    else if (found_vare_10 == true)
                                                    {
                                                        // After an existing row has been updated, accepting
                                                        // changes returns it to the Unchanged state
                                                        // following the two column writes.
                                                        dt1VareSamle_level_4.AcceptChanges();
                                                    }
                                                }
                                            }
                                            else if (varetype_temp1 == LagerVareTyper.Sammenlagt && NumbersOfLevels < 2)
                                            {
                                                // This branch is reached for an assembly component
                                                // when NumbersOfLevels is 1, and the assembly is
                                                // picked as one item. For example, an order line of
                                                // 3 that needs 2 of a sub-assembly adds antal_pick 6
                                                // for the sub-assembly and nothing for its parts.
                                                if (dt1VareSamle_level_4.Rows.Count == 0)
                                                {
                                                    DataRow dr_new_temp = dt1VareSamle_level_4.NewRow();
                                                    dr_new_temp["Company"] = GlobalVar.ActiveId;
                                                    dr_new_temp["SamleVareNr"] = drtemp["SamleVareNr"];
                                                    dr_new_temp["VareNr"] = drtemp["VareNr"];
                                                    dr_new_temp["Navn"] = drtemp["Navn"];
                                                    dr_new_temp["Antal"] = drtemp["Antal"];
                                                    dr_new_temp["StdKost"] = drtemp["StdKost"];
                                                    dr_new_temp["Enhed"] = drtemp["Enhed"];
                                                    dr_new_temp["LinieNr"] = drtemp["LinieNr"];
                                                    dr_new_temp["StdSalg"] = drtemp["StdSalg"];
                                                    dr_new_temp["line_link"] = dr["LinieNr"];
                                                    dr_new_temp["antal_pick"] = (quantity_decimal_temp1 * parent_quantity_decimal);
                                                    dr_new_temp["VareType"] = _iVareType_temp1;
                                                    dr_new_temp["antal_one"] = (quantity_decimal_temp1);
                                                    dr_new_temp["InvenPosition_text"] = _inven_position_text_temp1;
                                                    dt1VareSamle_level_4.Rows.Add(dr_new_temp);
                                                    dt1VareSamle_level_4.AcceptChanges();
                                                }
                                                else if (dt1VareSamle_level_4.Rows.Count > 0)
                                                {
                                                    // A sub-assembly merges with other total rows by
                                                    // VareNr just as a plain part does, so a
                                                    // sub-assembly that also appears as a plain order
                                                    // line shares one total row with it.
                                                    bool found_vare_10 = false;
                                                    foreach (DataRow drthis in dt1VareSamle_level_4.Rows)
                                                    {
                                                        string new_item_no = drtemp["VareNr"].ToString();
                                                        string this_item_no = Convert.ToString(drthis["VareNr"]);

                                                        if (new_item_no == this_item_no)
                                                        {
                                                            int idx = dt1VareSamle_level_4.Rows.IndexOf(drthis);

                                                            decimal q1 = 0.0m;
                                                            decimal.TryParse(
                                                                drthis["antal_one"].ToString(),
                                                                out q1);

                                                            decimal q2 = 0.0m;
                                                            decimal.TryParse(
                                                                drthis["antal_pick"].ToString(),
                                                                out q2);

                                                            // antal_one grows by the sub-assembly's count per
                                                            // parent assembly, the same as it does for plain
                                                            // components at this level.
                                                            dt1VareSamle_level_4.Rows[idx]["antal_one"] = (q1 + quantity_decimal_temp1);
                                                            dt1VareSamle_level_4.Rows[idx]["antal_pick"] = (q2 + (quantity_decimal_temp1 * parent_quantity_decimal));

                                                            found_vare_10 = true;
                                                            break;
                                                        }
                                                    }

                                                    if (found_vare_10 == false)
                                                    {
                                                        DataRow dr_new_temp = dt1VareSamle_level_4.NewRow();
                                                        dr_new_temp["Company"] = GlobalVar.ActiveId;
                                                        dr_new_temp["SamleVareNr"] = drtemp["SamleVareNr"];
                                                        dr_new_temp["VareNr"] = drtemp["VareNr"];
                                                        dr_new_temp["Navn"] = drtemp["Navn"];
                                                        dr_new_temp["Antal"] = drtemp["Antal"];
                                                        dr_new_temp["StdKost"] = drtemp["StdKost"];
                                                        dr_new_temp["Enhed"] = drtemp["Enhed"];
                                                        dr_new_temp["LinieNr"] = drtemp["LinieNr"];
                                                        dr_new_temp["StdSalg"] = drtemp["StdSalg"];
                                                        dr_new_temp["line_link"] = dr["LinieNr"];
                                                        dr_new_temp["antal_pick"] = (quantity_decimal_temp1 * parent_quantity_decimal);
                                                        dr_new_temp["VareType"] = _iVareType_temp1;
                                                        dr_new_temp["antal_one"] = (quantity_decimal_temp1);
                                                        dr_new_temp["InvenPosition_text"] = _inven_position_text_temp1;
                                                        dt1VareSamle_level_4.Rows.Add(dr_new_temp);
                                                        dt1VareSamle_level_4.AcceptChanges();
                                                    }
                                                    else if (found_vare_10 == true)
                                                    {
                                                        dt1VareSamle_level_4.AcceptChanges();
                                                    }
                                                }
                                            }
                                        }

                                        #region VareSamle 2nd LINE

                                        // The second-level expansion sits outside the Ydelser
                                        // check. It depends only on the component being an
                                        // assembly and on NumbersOfLevels being 2 or more.
                                        if (varetype_temp1 == LagerVareTyper.Sammenlagt && NumbersOfLevels >= 2)
                                        {
                                            // The level 2 query uses the level 1 component's item
                                            // number. A sub-assembly's components are therefore
                                            // read again each time that sub-assembly appears,
                                            // within one order line or across several.
                                            DataTable dtemp2 = db_assemble_product_func.get_assemble_by_item_no(
                                                item_no_temp,
                                                conn.da);

                                            // Each sub-assembly's components are handled
                                            // completely, including their own third-level
                                            // expansion, before the next level 1 component is
                                            // visited. The walk is depth-first.
                                            foreach (DataRow drtemp2 in dtemp2.Rows)
                                            {
                                                string _inven_position_text_temp2 = "";
                                                string item_no_temp2 = drtemp2["VareNr"].ToString();

                                                // As at level 1, a component with no static record
                                                // is dropped together with everything below it.
                                                Landaro.Utilities.ProductEnities.product_static_list _TempStaVarGrp2 = ProductTools.GetStaticProduct(
                                                    item_no_temp2);

                                                if (_TempStaVarGrp2 != null)
                                                {
                                                    int _iVareType_temp2 = 0;

                                                    int.TryParse(
                                                        Convert.ToString(_TempStaVarGrp2.VareType),
                                                        out _iVareType_temp2);

                                                    LagerVareTyper varetype_temp2 = (LagerVareTyper)_iVareType_temp2;

                                                    // This quantity is per one sub-assembly. It is
                                                    // multiplied by the level 1 quantity and the order
                                                    // line quantity to give the pick figures.
                                                    decimal quantity_decimal_temp2 = 0.0m;
                                                    decimal.TryParse(
                                                        drtemp2["Antal"].ToString(),
                                                        out quantity_decimal_temp2);

                                                    if (varetype_temp2 != LagerVareTyper.Ydelser)
                                                    {
                                                        is_found_spe = true;

                                                        // The level 2 row copies its fields from the
                                                        // sub-assembly's component row drtemp2, and Company
                                                        // comes from the active company id.
                                                        DataRow dr_new = dt1VareSamle_level_2.NewRow();
                                                        dr_new["Company"] = GlobalVar.ActiveId;
                                                        dr_new["SamleVareNr"] = drtemp2["SamleVareNr"];
                                                        dr_new["VareNr"] = drtemp2["VareNr"];
                                                        dr_new["Navn"] = drtemp2["Navn"];
                                                        dr_new["Antal"] = drtemp2["Antal"];
                                                        dr_new["StdKost"] = drtemp2["StdKost"];
                                                        dr_new["Enhed"] = drtemp2["Enhed"];
                                                        dr_new["LinieNr"] = drtemp2["LinieNr"];
                                                        dr_new["StdSalg"] = drtemp2["StdSalg"];
                                                        // line_link ties each row to its parent. Level 1
                                                        // rows point at the order line's LinieNr, level 2
                                                        // rows at the level 1 component line, and level 3
                                                        // rows at the level 2 line. The report groups on
                                                        // this.
                                                        dr_new["line_link"] = drtemp["LinieNr"];
                                                        // At the second level, antal_pick multiplies down
                                                        // the whole chain. For example, an order line of 3
                                                        // that uses 2 sub-assemblies per unit, each holding
                                                        // 4 of this part, gives 4 * 2 * 3 = 24 to pick.
                                                        dr_new["antal_pick"] = (quantity_decimal_temp2 * quantity_decimal_temp1 * parent_quantity_decimal);
                                                        dr_new["VareType"] = _iVareType_temp2;
                                                        // antal_one at level 2 is the count per one
                                                        // sub-assembly, not per order line or per top-level
                                                        // assembly.
                                                        dr_new["antal_one"] = (quantity_decimal_temp2);

                                                        int _inven_position_int = -1;

                                                        if (_TempStaVarGrp2.InvenPosition_id.HasValue)
                                                           int.TryParse(Convert.ToString(_TempStaVarGrp2.InvenPosition_id),
                                                           out _inven_position_int);

                                                        if (_inven_position_int > 0)
                                                           {
                                                              // The position text follows the same three-way rule
                                                              // as at level 1, using the level 2 component's own
                                                              // position id.
                                                              if (_inven_position_list.Count() > 0)
                                                                 _inven_position_text_temp2 =
                                                                    _inven_position_list.Where(x => x.id == _inven_position_int).FirstOrDefault()?.name ?? "";
                                                              else
                                                                 _inven_position_text_temp2 = "findes ikke!";
                                                           }
                                                           else
                                                           {
                                                              _inven_position_text_temp2 = "";
                                                           }

                                                        dr_new["InvenPosition_text"] = _inven_position_text_temp2;

                                                        dt1VareSamle_level_2.Rows.Add(dr_new);
                                                        dt1VareSamle_level_2.AcceptChanges();

                                                        // Here the tuple's fifth field is the level 1
                                                        // component's LinieNr, the same value written to
                                                        // line_link above.
                                                        Tuple<string, string, string, string, string, string, string> tem = new Tuple<string, string, string, string, string, string, string>
                                                        (
                                                        Convert.ToString(drtemp2["SamleVareNr"]),
                                                        Convert.ToString(drtemp2["VareNr"]),
                                                        Convert.ToString(drtemp2["Antal"]),
                                                        Convert.ToString(drtemp2["LinieNr"]),
                                                        Convert.ToString(drtemp["LinieNr"]),
                                                        Convert.ToString(quantity_decimal_temp2 * quantity_decimal_temp1 * parent_quantity_decimal),
                                                        Convert.ToString(_iVareType_temp2)
                                                        );

                                                        list_level_2.Add(tem);

                                                        // A plain part found at level 2 enters the total
                                                        // with three factors multiplied. If the same part is
                                                        // also a direct level 1 component, both go into one
                                                        // row: 2 per unit on a line of 3 gives 6, and 4 per
                                                        // sub-assembly * 2 * 3 gives 24, so antal_pick is 30
                                                        // and antal_one is 6.
                                                        if (varetype_temp2 != LagerVareTyper.Sammenlagt)
                                                        {
                                                            if (dt1VareSamle_level_4.Rows.Count == 0)
                                                            {
                                                                DataRow dr_new_temp = dt1VareSamle_level_4.NewRow();
                                                                dr_new_temp["Company"] = GlobalVar.ActiveId;
                                                                dr_new_temp["SamleVareNr"] = drtemp2["SamleVareNr"];
                                                                dr_new_temp["VareNr"] = drtemp2["VareNr"];
                                                                dr_new_temp["Navn"] = drtemp2["Navn"];
                                                                dr_new_temp["Antal"] = drtemp2["Antal"];
                                                                dr_new_temp["StdKost"] = drtemp2["StdKost"];
                                                                dr_new_temp["Enhed"] = drtemp2["Enhed"];
                                                                dr_new_temp["LinieNr"] = drtemp2["LinieNr"];
                                                                dr_new_temp["StdSalg"] = drtemp2["StdSalg"];
                                                                dr_new_temp["line_link"] = drtemp["LinieNr"];
                                                                dr_new_temp["antal_pick"] = (quantity_decimal_temp2 * quantity_decimal_temp1 * parent_quantity_decimal);
                                                                dr_new_temp["VareType"] = _iVareType_temp2;
                                                                dr_new_temp["antal_one"] = (quantity_decimal_temp2);
                                                                dr_new_temp["InvenPosition_text"] = _inven_position_text_temp2;
                                                                dt1VareSamle_level_4.Rows.Add(dr_new_temp);
                                                                dt1VareSamle_level_4.AcceptChanges();
                                                            }
                                                            else if (dt1VareSamle_level_4.Rows.Count > 0)
                                                            {
                                                                // The merge uses the same linear scan and exact
                                                                // VareNr match as at level 1, so a part reached at
                                                                // different depths still ends up as one total row.
                                                                bool found_vare_10 = false;
                                                                foreach (DataRow drthis in dt1VareSamle_level_4.Rows)
                                                                {
                                                                    string new_item_no = drtemp2["VareNr"].ToString();
                                                                    string this_item_no = Convert.ToString(drthis["VareNr"]);

                                                                    if (new_item_no == this_item_no)
                                                                    {
                                                                        int idx = dt1VareSamle_level_4.Rows.IndexOf(drthis);

                                                                        decimal q1 = 0.0m;
                                                                        decimal.TryParse(
                                                                            drthis["antal_one"].ToString(),
                                                                            out q1);

                                                                        decimal q2 = 0.0m;
                                                                        decimal.TryParse(
                                                                            drthis["antal_pick"].ToString(),
                                                                            out q2);

                                                                        dt1VareSamle_level_4.Rows[idx]["antal_one"] = (q1 + quantity_decimal_temp2);
                                                                        // The added amount is the full product of the chain,
                                                                        // while antal_one grows only by the count per one
                                                                        // sub-assembly.
                                                                        dt1VareSamle_level_4.Rows[idx]["antal_pick"] = (q2 + quantity_decimal_temp2 * quantity_decimal_temp1 * parent_quantity_decimal);

                                                                        found_vare_10 = true;
                                                                        break;
                                                                    }
                                                                }

                                                                // A part met for the first time at this depth gets a
                                                                // fresh total row whose line_link points at the
                                                                // level 1 line that contains it.
                                                                if (found_vare_10 == false)
                                                                {
                                                                    DataRow dr_new_temp = dt1VareSamle_level_4.NewRow();
                                                                    dr_new_temp["Company"] = GlobalVar.ActiveId;
                                                                    dr_new_temp["SamleVareNr"] = drtemp2["SamleVareNr"];
                                                                    dr_new_temp["VareNr"] = drtemp2["VareNr"];
                                                                    dr_new_temp["Navn"] = drtemp2["Navn"];
                                                                    dr_new_temp["Antal"] = drtemp2["Antal"];
                                                                    dr_new_temp["StdKost"] = drtemp2["StdKost"];
                                                                    dr_new_temp["Enhed"] = drtemp2["Enhed"];
                                                                    dr_new_temp["LinieNr"] = drtemp2["LinieNr"];
                                                                    dr_new_temp["StdSalg"] = drtemp2["StdSalg"];
                                                                    dr_new_temp["line_link"] = drtemp["LinieNr"];
                                                                    dr_new_temp["antal_pick"] = (quantity_decimal_temp2 * quantity_decimal_temp1 * parent_quantity_decimal);
                                                                    dr_new_temp["VareType"] = _iVareType_temp2;
                                                                    dr_new_temp["antal_one"] = (quantity_decimal_temp2);
                                                                    dr_new_temp["InvenPosition_text"] = _inven_position_text_temp2;
                                                                    dt1VareSamle_level_4.Rows.Add(dr_new_temp);
                                                                    dt1VareSamle_level_4.AcceptChanges();
                                                                }
                                                                else if (found_vare_10 == true)
                                                                {
                                                                    dt1VareSamle_level_4.AcceptChanges();
                                                                }
                                                            }
                                                        }
                                                        else if (varetype_temp2 == LagerVareTyper.Sammenlagt && NumbersOfLevels < 3)
                                                        {
                                                            // This branch is reached when a level 2 component is
                                                            // itself an assembly and NumbersOfLevels is 2. It
                                                            // enters the total as one item. For example, 2 of it
                                                            // per sub-assembly, 2 sub-assemblies per unit, and
                                                            // an order line of 3 give antal_pick 12.
                                                            if (dt1VareSamle_level_4.Rows.Count == 0)
                                                            {
                                                                DataRow dr_new_temp = dt1VareSamle_level_4.NewRow();
                                                                dr_new_temp["Company"] = GlobalVar.ActiveId;
                                                                dr_new_temp["SamleVareNr"] = drtemp2["SamleVareNr"];
                                                                dr_new_temp["VareNr"] = drtemp2["VareNr"];
                                                                dr_new_temp["Navn"] = drtemp2["Navn"];
                                                                dr_new_temp["Antal"] = drtemp2["Antal"];
                                                                dr_new_temp["StdKost"] = drtemp2["StdKost"];
                                                                dr_new_temp["Enhed"] = drtemp2["Enhed"];
                                                                dr_new_temp["LinieNr"] = drtemp2["LinieNr"];
                                                                dr_new_temp["StdSalg"] = drtemp2["StdSalg"];
                                                                dr_new_temp["line_link"] = drtemp["LinieNr"];
                                                                dr_new_temp["antal_pick"] = (quantity_decimal_temp2 * quantity_decimal_temp1 * parent_quantity_decimal);
                                                                dr_new_temp["VareType"] = _iVareType_temp2;
                                                                dr_new_temp["antal_one"] = (quantity_decimal_temp2);
                                                                dr_new_temp["InvenPosition_text"] = _inven_position_text_temp2;
                                                                dt1VareSamle_level_4.Rows.Add(dr_new_temp);
                                                                dt1VareSamle_level_4.AcceptChanges();
                                                            }
                                                            else if (dt1VareSamle_level_4.Rows.Count > 0)
                                                            {
                                                                // Nested assemblies picked whole merge by VareNr
                                                                // with any other total row for the same item.
                                                                bool found_vare_10 = false;
                                                                foreach (DataRow drthis in dt1VareSamle_level_4.Rows)
                                                                {
                                                                    string new_item_no = drtemp2["VareNr"].ToString();
                                                                    string this_item_no = Convert.ToString(drthis["VareNr"]);

                                                                    if (new_item_no == this_item_no)
                                                                    {
                                                                        int idx = dt1VareSamle_level_4.Rows.IndexOf(drthis);

                                                                        decimal q1 = 0.0m;
                                                                        decimal.TryParse(
                                                                            drthis["antal_one"].ToString(),
                                                                            out q1);

                                                                        decimal q2 = 0.0m;
                                                                        decimal.TryParse(
                                                                            drthis["antal_pick"].ToString(),
                                                                            out q2);

                                                                        dt1VareSamle_level_4.Rows[idx]["antal_one"] = (q1 + quantity_decimal_temp2);
                                                                        dt1VareSamle_level_4.Rows[idx]["antal_pick"] = (q2 + quantity_decimal_temp2 * quantity_decimal_temp1 * parent_quantity_decimal);

                                                                        found_vare_10 = true;
                                                                        break;
                                                                    }
                                                                }

                                                                if (found_vare_10 == false)
                                                                {
                                                                    DataRow dr_new_temp = dt1VareSamle_level_4.NewRow();
                                                                    dr_new_temp["Company"] = GlobalVar.ActiveId;
                                                                    dr_new_temp["SamleVareNr"] = drtemp2["SamleVareNr"];
                                                                    dr_new_temp["VareNr"] = drtemp2["VareNr"];
                                                                    dr_new_temp["Navn"] = drtemp2["Navn"];
                                                                    dr_new_temp["Antal"] = drtemp2["Antal"];
                                                                    dr_new_temp["StdKost"] = drtemp2["StdKost"];
                                                                    dr_new_temp["Enhed"] = drtemp2["Enhed"];
                                                                    dr_new_temp["LinieNr"] = drtemp2["LinieNr"];
                                                                    dr_new_temp["StdSalg"] = drtemp2["StdSalg"];
                                                                    dr_new_temp["line_link"] = drtemp["LinieNr"];
                                                                    dr_new_temp["antal_pick"] = (quantity_decimal_temp2 * quantity_decimal_temp1 * parent_quantity_decimal);
                                                                    dr_new_temp["VareType"] = _iVareType_temp2;
                                                                    dr_new_temp["antal_one"] = (quantity_decimal_temp2);
                                                                    dr_new_temp["InvenPosition_text"] = _inven_position_text_temp2;
                                                                    dt1VareSamle_level_4.Rows.Add(dr_new_temp);
                                                                    dt1VareSamle_level_4.AcceptChanges();
                                                                }
                                                                else if (found_vare_10 == true)
                                                                {
                                                                    dt1VareSamle_level_4.AcceptChanges();
                                                                }
                                                            }
                                                        }
                                                    }

                                                    #region VareSamle 3rd LINE

                                                    // Third-level expansion needs NumbersOfLevels of 3
                                                    // or more. This is the deepest level read from the
                                                    // database.
                                                    if (varetype_temp2 == LagerVareTyper.Sammenlagt && NumbersOfLevels >= 3)
                                                    {
                                                        // The level 3 query reads the components of the
                                                        // level 2 assembly by item_no_temp2, once for each
                                                        // time that nested assembly occurs.
                                                        DataTable dtemp3 = db_assemble_product_func.get_assemble_by_item_no(
                                                            item_no_temp2,
                                                            conn.da);
                                                        // Every level 3 row is handled before the loop moves
                                                        // on to the next level 2 component.
                                                        foreach (DataRow drtemp3 in dtemp3.Rows)
                                                        {
                                                            string _inven_position_text_temp3 = "";
                                                            string item_no_temp3 = drtemp3["VareNr"].ToString();

                                                            // A level 3 component with no static record is
                                                            // dropped, as at the levels above.
                                                            Landaro.Utilities.ProductEnities.product_static_list _TempStaVarGrp3 = ProductTools.GetStaticProduct(
                                                                item_no_temp3);

                                                            if (_TempStaVarGrp3 != null)
                                                            {
                                                                int _iVareType_temp3 = 0;
                                                                int.TryParse(
                                                                    Convert.ToString(_TempStaVarGrp3.VareType),
                                                                    out _iVareType_temp3);

                                                                LagerVareTyper varetype_temp3 = (LagerVareTyper)_iVareType_temp3;

                                                                // This quantity is the count per one level 2
                                                                // assembly. An unreadable value becomes 0 and zeroes
                                                                // the row's pick figure.
                                                                decimal quantity_decimal_temp3 = 0.0m;
                                                                decimal.TryParse(
                                                                    drtemp3["Antal"].ToString(),
                                                                    out quantity_decimal_temp3);

                                                                if (varetype_temp3 != LagerVareTyper.Ydelser)
                                                                {
                                                                    is_found_spe = true;

                                                                    // Level 3 rows are built from drtemp3 and linked to
                                                                    // the level 2 line that contains them, which gives
                                                                    // the report a chain of line_link values from this
                                                                    // depth back to the order line.
                                                                    DataRow dr_new = dt1VareSamle_level_3.NewRow();
                                                                    dr_new["Company"] = GlobalVar.ActiveId;
                                                                    dr_new["SamleVareNr"] = drtemp3["SamleVareNr"];
                                                                    dr_new["VareNr"] = drtemp3["VareNr"];
                                                                    dr_new["Navn"] = drtemp3["Navn"];
                                                                    dr_new["Antal"] = drtemp3["Antal"];
                                                                    dr_new["StdKost"] = drtemp3["StdKost"];
                                                                    dr_new["Enhed"] = drtemp3["Enhed"];
                                                                    dr_new["LinieNr"] = drtemp3["LinieNr"];
                                                                    dr_new["StdSalg"] = drtemp3["StdSalg"];
                                                                    dr_new["line_link"] = drtemp2["LinieNr"];
                                                                    // At the third level there are four factors. For
                                                                    // example, 5 per sub-sub-assembly * 4 * 2 * 3 on the
                                                                    // order line gives 120 to pick.
                                                                    dr_new["antal_pick"] = (quantity_decimal_temp3 * quantity_decimal_temp2 * quantity_decimal_temp1 * parent_quantity_decimal);
                                                                    dr_new["VareType"] = _iVareType_temp3;
                                                                    dr_new["antal_one"] = (quantity_decimal_temp3);

                                                                    int _inven_position_int = -1;

                                                                    if (_TempStaVarGrp3.InvenPosition_id.HasValue)
                                                                       int.TryParse(Convert.ToString(_TempStaVarGrp3.InvenPosition_id),
                                                                       out _inven_position_int) ;

                                                                    if (_inven_position_int > 0)
                                                                       {
                                                                          if (_inven_position_list.Count() > 0)
                                                                             _inven_position_text_temp3 = _inven_position_list.Where(x => x.id == _inven_position_int).FirstOrDefault()?.name ?? "";
                                                                          else
                                                                             _inven_position_text_temp3 = "findes ikke!";
                                                                       }
                                                                       else
                                                                       {
                                                                          _inven_position_text_temp3 = "";
                                                                       }

                                                                    dr_new["InvenPosition_text"] = _inven_position_text_temp3;

                                                                    dt1VareSamle_level_3.Rows.Add(dr_new);
                                                                    dt1VareSamle_level_3.AcceptChanges();

                                                                    // Here the tuple's fifth field is the level 2
                                                                    // LinieNr, the same value written to line_link.
                                                                    Tuple<string, string, string, string, string, string, string> tem = new Tuple<string, string, string, string, string, string, string>
                                                                    (
                                                                    Convert.ToString(drtemp3["SamleVareNr"]),
                                                                    Convert.ToString(drtemp3["VareNr"]),
                                                                    Convert.ToString(drtemp3["Antal"]),
                                                                    Convert.ToString(drtemp3["LinieNr"]),
                                                                    Convert.ToString(drtemp2["LinieNr"]),
                                                                    Convert.ToString(quantity_decimal_temp3 * quantity_decimal_temp2 * quantity_decimal_temp1 * parent_quantity_decimal),
                                                                    Convert.ToString(_iVareType_temp3)
                                                                    );

                                                                    list_level_3.Add(tem);

                                                                    // No rows are read below this depth. A plain part
                                                                    // here enters the total with four factors
                                                                    // multiplied, and an assembly here can only enter
                                                                    // the total whole in the branch after this one.
                                                                    if (varetype_temp3 != LagerVareTyper.Sammenlagt)
                                                                    {
                                                                        // The first-row case builds the same row that a new
                                                                        // VareNr gets after the search below.
                                                                        if (dt1VareSamle_level_4.Rows.Count == 0)
                                                                        {
                                                                            DataRow dr_new_temp = dt1VareSamle_level_4.NewRow();

                                                                            dr_new_temp["Company"] = GlobalVar.ActiveId;
                                                                            dr_new_temp["SamleVareNr"] = drtemp3["SamleVareNr"];
                                                                            dr_new_temp["VareNr"] = drtemp3["VareNr"];
                                                                            dr_new_temp["Navn"] = drtemp3["Navn"];
                                                                            dr_new_temp["Antal"] = drtemp3["Antal"];
                                                                            dr_new_temp["StdKost"] = drtemp3["StdKost"];
                                                                            dr_new_temp["Enhed"] = drtemp3["Enhed"];
                                                                            dr_new_temp["LinieNr"] = drtemp3["LinieNr"];
                                                                            dr_new_temp["StdSalg"] = drtemp3["StdSalg"];
                                                                            dr_new_temp["line_link"] = drtemp2["LinieNr"];
                                                                            dr_new_temp["antal_pick"] = (quantity_decimal_temp3 * quantity_decimal_temp2 * quantity_decimal_temp1 * parent_quantity_decimal);
                                                                            dr_new_temp["VareType"] = _iVareType_temp3;
                                                                            dr_new_temp["antal_one"] = (quantity_decimal_temp3);
                                                                            dr_new_temp["InvenPosition_text"] = _inven_position_text_temp3;

                                                                            dt1VareSamle_level_4.Rows.Add(dr_new_temp);
                                                                            dt1VareSamle_level_4.AcceptChanges();
                                                                        }
                                                                        else if (dt1VareSamle_level_4.Rows.Count > 0)
                                                                        {
                                                                            // The merge search is the same exact-match scan used
                                                                            // at the upper levels.
                                                                            bool found_vare_10 = false;
                                                                            foreach (DataRow drthis in dt1VareSamle_level_4.Rows)
                                                                            {
                                                                                string new_item_no = drtemp3["VareNr"].ToString();
                                                                                string this_item_no = Convert.ToString(drthis["VareNr"]);

                                                                                if (new_item_no == this_item_no)
                                                                                {
                                                                                    int idx = dt1VareSamle_level_4.Rows.IndexOf(drthis);

                                                                                    decimal q1 = 0.0m;
                                                                                    decimal.TryParse(
                                                                                        drthis["antal_one"].ToString(),
                                                                                        out q1);

                                                                                    decimal q2 = 0.0m;
                                                                                    decimal.TryParse(
                                                                                        drthis["antal_pick"].ToString(),
                                                                                        out q2);

                                                                                    // Four-factor products are added to antal_pick. For
                                                                                    // example, a part already at 120 that is met again
                                                                                    // through another path of 1 * 1 * 2 * 3 becomes 126,
                                                                                    // and its antal_one grows by 1.
                                                                                    dt1VareSamle_level_4.Rows[idx]["antal_one"] = (q1 + quantity_decimal_temp3);
                                                                                    dt1VareSamle_level_4.Rows[idx]["antal_pick"] = (q2 + quantity_decimal_temp3 * quantity_decimal_temp2 * quantity_decimal_temp1 * parent_quantity_decimal);

                                                                                    found_vare_10 = true;
                                                                                    break;
                                                                                }
                                                                            }

                                                                            if (found_vare_10 == false)
                                                                            {
                                                                                DataRow dr_new_temp = dt1VareSamle_level_4.NewRow();
                                                                                dr_new_temp["Company"] = GlobalVar.ActiveId;
                                                                                dr_new_temp["SamleVareNr"] = drtemp3["SamleVareNr"];
                                                                                dr_new_temp["VareNr"] = drtemp3["VareNr"];
                                                                                dr_new_temp["Navn"] = drtemp3["Navn"];
                                                                                dr_new_temp["Antal"] = drtemp3["Antal"];
                                                                                dr_new_temp["StdKost"] = drtemp3["StdKost"];
                                                                                dr_new_temp["Enhed"] = drtemp3["Enhed"];
                                                                                dr_new_temp["LinieNr"] = drtemp3["LinieNr"];
                                                                                dr_new_temp["StdSalg"] = drtemp3["StdSalg"];
                                                                                dr_new_temp["line_link"] = drtemp2["LinieNr"];
                                                                                dr_new_temp["antal_pick"] = (quantity_decimal_temp3 * quantity_decimal_temp2 * quantity_decimal_temp1 * parent_quantity_decimal);
                                                                                dr_new_temp["VareType"] = _iVareType_temp3;
                                                                                dr_new_temp["antal_one"] = (quantity_decimal_temp3);
                                                                                dr_new_temp["InvenPosition_text"] = _inven_position_text_temp3;

                                                                                dt1VareSamle_level_4.Rows.Add(dr_new_temp);
                                                                                dt1VareSamle_level_4.AcceptChanges();
                                                                            }
                                                                            else if (found_vare_10 == true)
                                                                            {
                                                                                dt1VareSamle_level_4.AcceptChanges();
                                                                            }
                                                                        }
                                                                    }
                                                                    else if (varetype_temp3 == LagerVareTyper.Sammenlagt && NumbersOfLevels < 4)
                                                                    {
                                                                        // With NumbersOfLevels of 3, an assembly met at
                                                                        // level 3 is not opened further and goes into the
                                                                        // total as one item, its pick quantity multiplied
                                                                        // down all four factors.
                                                                        if (dt1VareSamle_level_4.Rows.Count == 0)
                                                                        {
                                                                            DataRow dr_new_temp = dt1VareSamle_level_4.NewRow();

                                                                            dr_new_temp["Company"] = GlobalVar.ActiveId;
                                                                            dr_new_temp["SamleVareNr"] = drtemp3["SamleVareNr"];
                                                                            dr_new_temp["VareNr"] = drtemp3["VareNr"];
                                                                            dr_new_temp["Navn"] = drtemp3["Navn"];
                                                                            dr_new_temp["Antal"] = drtemp3["Antal"];
                                                                            dr_new_temp["StdKost"] = drtemp3["StdKost"];
                                                                            dr_new_temp["Enhed"] = drtemp3["Enhed"];
                                                                            dr_new_temp["LinieNr"] = drtemp3["LinieNr"];
                                                                            dr_new_temp["StdSalg"] = drtemp3["StdSalg"];
                                                                            dr_new_temp["line_link"] = drtemp2["LinieNr"];
                                                                            dr_new_temp["antal_pick"] = (quantity_decimal_temp3 * quantity_decimal_temp2 * quantity_decimal_temp1 * parent_quantity_decimal);
                                                                            dr_new_temp["VareType"] = _iVareType_temp3;
                                                                            dr_new_temp["antal_one"] = (quantity_decimal_temp3);
                                                                            dr_new_temp["InvenPosition_text"] = _inven_position_text_temp3;

                                                                            dt1VareSamle_level_4.Rows.Add(dr_new_temp);
                                                                            dt1VareSamle_level_4.AcceptChanges();
                                                                        }
                                                                        else if (dt1VareSamle_level_4.Rows.Count > 0)
                                                                        {
                                                                            bool found_vare_10 = false;
                                                                            // A level 3 assembly picked whole is merged by
                                                                            // VareNr like every other total row.
                                                                            foreach (DataRow drthis in dt1VareSamle_level_4.Rows)
                                                                            {
                                                                                string new_item_no = drtemp3["VareNr"].ToString();
                                                                                string this_item_no = Convert.ToString(drthis["VareNr"]);

                                                                                if (new_item_no == this_item_no)
                                                                                {
                                                                                    int idx = dt1VareSamle_level_4.Rows.IndexOf(drthis);

                                                                                    decimal q1 = 0.0m;
                                                                                    decimal.TryParse(
                                                                                        drthis["antal_one"].ToString(),
                                                                                        out q1);

                                                                                    decimal q2 = 0.0m;
                                                                                    decimal.TryParse(
                                                                                        drthis["antal_pick"].ToString(),
                                                                                        out q2);

                                                                                    dt1VareSamle_level_4.Rows[idx]["antal_one"] = (q1 + quantity_decimal_temp3);
                                                                                    dt1VareSamle_level_4.Rows[idx]["antal_pick"] = (q2 + quantity_decimal_temp3 * quantity_decimal_temp2 * quantity_decimal_temp1 * parent_quantity_decimal);

                                                                                    found_vare_10 = true;
                                                                                    break;
                                                                                }
                                                                            }

                                                                            if (found_vare_10 == false)
                                                                            {
                                                                                DataRow dr_new_temp = dt1VareSamle_level_4.NewRow();
                                                                                dr_new_temp["Company"] = GlobalVar.ActiveId;
                                                                                dr_new_temp["SamleVareNr"] = drtemp3["SamleVareNr"];
                                                                                dr_new_temp["VareNr"] = drtemp3["VareNr"];
                                                                                dr_new_temp["Navn"] = drtemp3["Navn"];
                                                                                dr_new_temp["Antal"] = drtemp3["Antal"];
                                                                                dr_new_temp["StdKost"] = drtemp3["StdKost"];
                                                                                dr_new_temp["Enhed"] = drtemp3["Enhed"];
                                                                                dr_new_temp["LinieNr"] = drtemp3["LinieNr"];
                                                                                dr_new_temp["StdSalg"] = drtemp3["StdSalg"];
                                                                                dr_new_temp["line_link"] = drtemp2["LinieNr"];
                                                                                dr_new_temp["antal_pick"] = (quantity_decimal_temp3 * quantity_decimal_temp2 * quantity_decimal_temp1 * parent_quantity_decimal);
                                                                                dr_new_temp["VareType"] = _iVareType_temp3;
                                                                                dr_new_temp["antal_one"] = (quantity_decimal_temp3);
                                                                                dr_new_temp["InvenPosition_text"] = _inven_position_text_temp3;

                                                                                dt1VareSamle_level_4.Rows.Add(dr_new_temp);
                                                                                dt1VareSamle_level_4.AcceptChanges();
                                                                            }
                                                                            else if (found_vare_10 == true)
                                                                            {
                                                                                dt1VareSamle_level_4.AcceptChanges();
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    #endregion
                                                }
                                            }
                                        }
                                        #endregion
                                    }
                                }
                            }
                            #endregion

                            #region eller almindelig vare

                            else if (datattype != LagerVareTyper.Ydelser)
                            {
                                // A plain order line with no static product record adds nothing to
                                // the pick list.
                                if (_TempStaVarGrp != null)
                                {
                                    // is_found_spe is set here only when the static record exists,
                                    // so an order made only of plain items without static records
                                    // ends with the message instead of output.
                                    is_found_spe = true;
                                    // Plain items go straight into the total table and never
                                    // appear in the level 1 to level 3 detail tables.
                                    if (dt1VareSamle_level_4.Rows.Count == 0)
                                    {
                                        DataRow dr_new_temp = dt1VareSamle_level_4.NewRow();
                                        dr_new_temp["Company"] = GlobalVar.ActiveId;
                                        // SamleVareNr and VareNr both hold the item's own number,
                                        // taken from the static record, because there is no
                                        // enclosing assembly.
                                        dr_new_temp["SamleVareNr"] = _TempStaVarGrp.VareNr;
                                        dr_new_temp["VareNr"] = _TempStaVarGrp.VareNr;
                                        dr_new_temp["Navn"] = _TempStaVarGrp.Navn;
                                        // Antal, antal_pick and antal_one all hold the order line
                                        // quantity. For a line of 5, each of the three columns is
                                        // 5.
                                        dr_new_temp["Antal"] = parent_quantity_decimal;
                                        // The prices come from the order line: VareKøbsPris fills
                                        // StdKost and Pris fills StdSalg. Assembly rows take these
                                        // columns from the component lines instead.
                                        dr_new_temp["StdKost"] = dr["VareKøbsPris"];
                                        dr_new_temp["Enhed"] = dr["Enhed"];
                                        // LinieNr is set to 0 because this row comes from an order
                                        // line, not from an assembly's component line. line_link
                                        // still points back to the order line.
                                        dr_new_temp["LinieNr"] = 0;
                                        dr_new_temp["StdSalg"] = dr["Pris"];
                                        dr_new_temp["line_link"] = dr["LinieNr"];
                                        dr_new_temp["antal_pick"] = parent_quantity_decimal;
                                        dr_new_temp["VareType"] = datatype_int;
                                        dr_new_temp["antal_one"] = parent_quantity_decimal;
                                        dr_new_temp["InvenPosition_text"] = _inven_position_text;
                                        dt1VareSamle_level_4.Rows.Add(dr_new_temp);
                                        dt1VareSamle_level_4.AcceptChanges();
                                    }
                                    else if (dt1VareSamle_level_4.Rows.Count > 0)
                                    {
                                        // found_vare has the same role as found_vare_10 in the
                                        // assembly branches: it records whether an existing total
                                        // row took the quantity.
                                        bool found_vare = false;
                                        foreach (DataRow drthis in dt1VareSamle_level_4.Rows)
                                        {
                                            // The match uses the static record's VareNr, not the
                                            // order line's VareNr column.
                                            string new_item_no = _TempStaVarGrp.VareNr;
                                            string this_item_no = Convert.ToString(drthis["VareNr"]);

                                            if (new_item_no == this_item_no)
                                            {
                                                int idx = dt1VareSamle_level_4.Rows.IndexOf(drthis);

                                                decimal q1 = 0.0m;
                                                decimal.TryParse(
                                                    drthis["antal_one"].ToString(),
                                                    out q1);

                                                decimal q2 = 0.0m;
                                                decimal.TryParse(
                                                    drthis["antal_pick"].ToString(),
                                                    out q2);

                                                // For a plain order line, the line quantity counts
                                                // as both the per-unit figure and the picked amount.
                                                // Both columns grow by the same number when the item
                                                // appears on several lines.
                                                dt1VareSamle_level_4.Rows[idx]["antal_one"] = (q1 + parent_quantity_decimal);
                                                dt1VareSamle_level_4.Rows[idx]["antal_pick"] = (q2 + parent_quantity_decimal);

                                                found_vare = true;
                                                break;
                                            }
                                        }

                                        // A plain item not yet listed gets a row with the same
                                        // values as in the first-row case above.
                                        if (found_vare == false)
                                        {
                                            DataRow dr_new_temp = dt1VareSamle_level_4.NewRow();
                                            dr_new_temp["Company"] = GlobalVar.ActiveId;
                                            dr_new_temp["SamleVareNr"] = _TempStaVarGrp.VareNr;
                                            dr_new_temp["VareNr"] = _TempStaVarGrp.VareNr;
                                            dr_new_temp["Navn"] = _TempStaVarGrp.Navn;
                                            dr_new_temp["Antal"] = parent_quantity_decimal;
                                            dr_new_temp["StdKost"] = dr["VareKøbsPris"];
                                            dr_new_temp["Enhed"] = dr["Enhed"];
                                            dr_new_temp["LinieNr"] = 0;
                                            dr_new_temp["StdSalg"] = dr["Pris"];
                                            dr_new_temp["line_link"] = dr["LinieNr"];
                                            dr_new_temp["antal_pick"] = parent_quantity_decimal;
                                            dr_new_temp["VareType"] = datatype_int;
                                            dr_new_temp["antal_one"] = parent_quantity_decimal;
                                            dr_new_temp["InvenPosition_text"] = _inven_position_text;
                                            dt1VareSamle_level_4.Rows.Add(dr_new_temp);
                                            dt1VareSamle_level_4.AcceptChanges();
                                        }
                                        else if (found_vare == true)
                                        {
                                            dt1VareSamle_level_4.AcceptChanges();
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            _inven_position_text = "";
                        }

                        // Every order line gets its position text written back, including skipped
                        // lines, which get "". The report can then read the column on any row.
                        dr["InvenPosition_text"] = _inven_position_text;
                    }

                    // Accepting changes after the loop leaves the written-back position texts as
                    // unchanged rows for the report.
                    dt1OpgLin.AcceptChanges();

                    bool part_level_1 = true;
                    bool part_level_2 = true;
                    bool part_level_3 = true;
                    bool part_level_total = true;

                    // The unwanted parts are emptied rather than left unregistered. The report
                    // layout still finds every data source it expects, just with no rows.
                    if (PrintDetailList == false)
                    {
                        // Clear removes rows only. The added columns such as InvenPosition_text
                        // stay, and dt1OpgHvd keeps its rows, so the header data is still
                        // available to the report.
                        dt1OpgLin.Clear();
                        dt1VareSamle_level_1.Clear();
                        dt1VareSamle_level_2.Clear();
                        dt1VareSamle_level_3.Clear();
                    }
                    // With PrintPickList off, the summed list is emptied. is_found_spe was already
                    // set during the loop, so output still goes ahead.
                    if (PrintPickList == false)
                        dt1VareSamle_level_4.Clear();

                    if (dt1VareSamle_level_4.Rows.Count == 0)
                        part_level_total = false;
                    if (dt1VareSamle_level_2.Rows.Count == 0)
                        part_level_2 = false;
                    if (dt1VareSamle_level_3.Rows.Count == 0)
                        part_level_3 = false;
                    if (dt1VareSamle_level_1.Rows.Count == 0)
                    {
                        part_level_1 = false;
                        part_level_2 = false;
                        part_level_3 = false;
                    }

                    part_level_1 = true;
                    part_level_2 = true;
                    part_level_3 = true;
                    part_level_total = true;


                    // The layout has to be loaded before data is registered and parameters are
                    // set, because those calls act on the loaded report.
                    ReportFunctions.GenerateReport(ref report1, RepDetail.ReportName,
                                                   RepDetail.ReportType,
                                                   RepDetail.FileInUse, _shortlang, ref dsc1, RepDetail.OtherLayoutToPDF, false);

                    // Index 0 is left unset. Copy name 1 is the title and copy name 2 is the title
                    // followed by " KOPI".
                    string[] printer_count_list = new string[3];
                    // A null title becomes empty for the first copy name. The second still gets "
                    // KOPI" appended.
                    printer_count_list[1] = doc_title ?? "";
                    printer_count_list[2] = doc_title + " KOPI";

                    // The company record is wrapped in a one-item list so it can be converted to a
                    // DataTable and registered in the same way as the other sources.
                    List<FIRMINFO> firminfo = new List<FIRMINFO>();
                    firminfo.Add(InMemoryLists.CompanyInfo());

                    // Each source is registered under a fixed name. The GetDataSource calls below
                    // look the sources up by the same strings, so a name changed in one place must
                    // be changed in the other.
                    report1.RegisterData(
                       ListConverter.ListConverter_ToDataTable(firminfo),
                       "Firmaoplysninger");

                    // The header and lines are registered under the same names whichever branch
                    // loaded them, so the layout serves stored and working-copy orders alike.
                    report1.RegisterData(
                       dt1OpgHvd,
                       "Opgaver");
                    report1.RegisterData(
                       dt1OpgLin,
                       "OpgaveLinjer");
                    report1.RegisterData(
                       dtEmp,
                       "Medarbejder");
                    report1.RegisterData(
                      dtOpgHvdStatus,
                      "OpgaveStatus");
                    report1.RegisterData(
                      dt1DebitorOpgHvd,
                      "Debitor");
                    report1.RegisterData(
                      dt1Countries,
                      "Countries");

                    // The level tables are registered even when they are empty, so their names
                    // always resolve in the layout.
                    report1.RegisterData(
                      dt1VareSamle_level_1,
                      "VareSamle_level_1");
                    report1.RegisterData(
                      dt1VareSamle_level_2,
                      "VareSamle_level_2");
                    report1.RegisterData(
                      dt1VareSamle_level_3,
                      "VareSamle_level_3");
                    report1.RegisterData(
                      dt1VareSamle_level_4,
                      "VareSamleTotal");

                    // Registered sources are enabled so the prepared report includes them.
                    report1.GetDataSource("Firmaoplysninger").Enabled = true;
                    report1.GetDataSource("Opgaver").Enabled = true;
                    report1.GetDataSource("OpgaveLinjer").Enabled = true;
                    report1.GetDataSource("Medarbejder").Enabled = true;
                    report1.GetDataSource("OpgaveStatus").Enabled = true;
                    report1.GetDataSource("Debitor").Enabled = true;
                    report1.GetDataSource("Countries").Enabled = true;
                    report1.GetDataSource("VareSamle_level_1").Enabled = true;
                    report1.GetDataSource("VareSamle_level_2").Enabled = true;
                    report1.GetDataSource("VareSamle_level_3").Enabled = true;
                    report1.GetDataSource("VareSamleTotal").Enabled = true;

                    // First throws when the layout contains no ReportPage. That exception goes to
                    // the outer catch, and the method returns false.
                    ReportPage page = report1.Pages.OfType<ReportPage>().First();
                    if (page != null)
                    {
                       // A watermark is set only when the company record holds image bytes. The
                       // image goes on the first report page only.
                       if (InMemoryLists.CompanyInfo() != null &&
                          InMemoryLists.CompanyInfo().watermark != null)
                          {
                             System.IO.MemoryStream ms = new System.IO.MemoryStream(
                                InMemoryLists.CompanyInfo().watermark);

                             // Image.FromStream throws on bytes that do not form a readable image.
                             // That exception also ends in the outer catch, so a bad watermark
                             // stops the whole report.
                             System.Drawing.Image img = System.Drawing.Image.FromStream(ms);

                             Watermark wm = new Watermark();
                             wm.Enabled = true;
                             // The watermark gets its own Bitmap copy of the decoded image.
                             wm.Image = new System.Drawing.Bitmap(img);
                             // The decoded image and its stream are disposed once the Bitmap copy
                             // exists. Only the copy stays attached to the page watermark.
                             img.Dispose();
                             ms.Dispose();
                             page.Watermark = wm;
                          }
                    }

                    // The connection string from GlobalVar is passed to the layout as the
                    // DataConnection parameter.
                    report1.SetParameterValue(
                        "DataConnection",
                        GlobalVar.ConnectionString);
                    // StartDato is today and SlutDato is one month later, both as short date
                    // strings in the current culture.
                    report1.SetParameterValue(
                        "StartDato",
                        DateTime.Today.Date.ToShortDateString());
                    report1.SetParameterValue(
                        "SlutDato",
                        DateTime.Today.Date.AddMonths(1).ToShortDateString());

                    // ByUser takes the current user value from GlobalVar.
                    report1.SetParameterValue(
                        "ByUser",
                        GlobalVar._CurrentUser);
                    report1.PrintSettings.CopyNames =
                        printer_count_list;

                    // DocType is the title with its first character upper-cased by
                    // ToolCase.FirstCharToUpper.
                    report1.SetParameterValue("DocType",
                        ToolCase.FirstCharToUpper(doc_title));
                    // TilbudNr is always passed as "0" from this method.
                    report1.SetParameterValue("TilbudNr", "0");
                    report1.SetParameterValue("part_level_1", part_level_1);
                    report1.SetParameterValue("part_level_2", part_level_2);
                    report1.SetParameterValue("part_level_3", part_level_3);
                    report1.SetParameterValue("part_level_total", part_level_total);
                    // The two print flags are also passed to the layout as parameters, with the
                    // same values that decided above which tables were cleared.
                    report1.SetParameterValue("PrintDetailList", PrintDetailList);
                    report1.SetParameterValue("PrintPickList", PrintPickList);

                    // Prepare runs after all data and parameters are in place. Anything set later
                    // is not in the prepared pages.
                    report1.Prepare();
                    // The designer control that came back from GenerateReport has its layout
                    // refreshed after preparation.
                    dsc1.RefreshLayout();

                    // The wait form is closed before any output, printing or message. The catch
                    // block closes it too, so it never stays open.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // Output happens only when at least one pickable row was found. Otherwise the
                    // user is told there is nothing to pick.
                    if (is_found_spe == true)
                    {
                        // use_global_printOutTo chooses between the shared output routine with the
                        // global output type and a direct Print call on the prepared report.
                        if (use_global_printOutTo)
                        {
                            // The global output setting is stored as an int and cast to
                            // RepOutputType. numberofcopies applies only on this path.
                            RepOutputType rept_output_type = (RepOutputType)GlobalVar.PrintOutputTo;
                            report1.PrintSettings.Copies = numberofcopies;

                            if (report1!= null)
                            {
                               // OutPutReport_Mdi receives the prepared report, the chosen output
                               // type and the report details, and this path returns true right
                               // after the call.
                               ReportFunctions.OutPutReport_Mdi(
                                  report1,
                                  rept_output_type,
                                  RepDetail);

                               return true;
                            }
                            return false;
                        }
                        else
                            report1.Print();
                    }
                    else
                    {
                        // The message appears when no row set is_found_spe: every line was
                        // skipped, every component was Ydelser, or no needed static records were
                        // found.
                        LandaroMessageBox.Show(
                           "Udskriften indeholder ingen linjer! eller alle linjer har varetype ydelse", 
                           "Information!", 
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    }
                    // The method also returns true when nothing was printed and only the message
                    // was shown.
                    return true;
                }
                catch (Exception e)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // Any failure shows the message text and is logged, and the method returns
                    // false.
                    LandaroMessageBox.Show("Fejl: " + e.Message);

                    // path and filename are passed to the error logger, and the file name comes
                    // from the current local time.
                    string path = "TryCatch";
                    DateTime nd_temp = System.DateTime.Now;
                    // The timestamp becomes a file name by dropping ':' and turning '/' and spaces
                    // into '_'. Its exact form follows the current culture.
                    string date_string = nd_temp.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    string filename = date_string;
                    // The logger receives a fixed text naming this method, the exception, and an
                    // empty final argument, and then false is returned.
                    Landaro.Utilities.Log_files.Error_log_email(path, filename, "ReportEditor.cs print_work_order_pick_list (#FULL)", e, "");
                    return false;
                }
            }
        }
        #endregion
    }
}
