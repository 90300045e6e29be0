/*
 * Builds and outputs a pick-list report for one work order, found by its annex number. It loads
 * the order header and lines from either the archive tables or the temporary tables, and looks up
 * a storage position text for each item. Assembly items are expanded into their components at one
 * level, and optionally at a second level. Every picked item is also merged into one total table
 * keyed by item number. The tables are then registered under fixed names with a FastReport report,
 * the section flags and parameters are set, and the report is prepared. Finally it is printed or
 * sent to the global output, or the user is told that no lines were found.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using FastReport;
using FastReport.Design.StandardDesigner;
using ToolLib;

namespace Landaro.Reports
{
    /// <summary>
    /// Class:ReportsWorkOrder
    /// </summary>
    public partial class ReportsWorkOrder
    {

        /// <summary>
        /// Udskriver plukseddel.
        /// </summary>
        public bool print_work_order_pick_list_old(ReportDetailData RepDetail, int _bilagsnr, int numberofcopies, string _shortlang, string doc_title, bool use_global_printOutTo, bool _level_1, bool _level_2, bool _level_total, bool is_archive)
        {
            #region -- Variable --

            // The connection stays open for all lookups, and is disposed when the method returns
            // or throws.
            using (var c = new Landaro.DAL.db_conn())
            {
                // Filled once from the position table further down. The line, level-one and
                // level-two steps all search this in-memory list by id instead of querying the
                // database for each item.
                var _invenposition_list = new List<Utilities.Enities.inven_class.InvenPositionClass>();

                // The report object is created empty here. GenerateReport later loads the layout
                // into it by ref, and every RegisterData and SetParameterValue call works on this
                // same instance.
                var Rapport = new Report();
                // Passed by ref to GenerateReport together with the report, and refreshed once the
                // report has been prepared.
                var Designer = new DesignerControl();

                // Loads the settings for the active company and the current user, with 0 as the
                // second argument. The call's result is not kept here.
                sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                #endregion

                #region -- Prepare report --
                // Everything from loading data to output runs inside this try. Any exception ends
                // in the catch below, which closes the wait form and returns false.
                try
                {
                    // The wait form is kept in a static field, so the catch block can close it
                    // too.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    // The text names the report being built. The 200 is passed on unchanged, in
                    // the same way as in the CloseWaitForm calls further down.
                    _runWaitForm.SetLoaderText("Generere " + RepDetail.ReportName + " UDSKRIFT.", 200);

                    // Every employee is loaded without filtering and registered as "Medarbejder",
                    // so the layout does its own matching against the order.
                    var employee = DAL.db_employees_func.get_all_employees(c.da);

                    //---- OpgaveStatus
                    var enum_OpgaveStatusTypes = OpgaveStatusTypes.Normal;
                    // The Normal value only supplies the enum's type. EnumToDataTable receives
                    // that type, not the value itself.
                    var OpgaveStatusTypes_table = Utilities.SystemEnums.EnumToDataTable(enum_OpgaveStatusTypes.GetType());

                    // Both placeholder tables are replaced in either branch below, so these table
                    // names never reach the report. The report sees only the names given to
                    // RegisterData.
                    var opghvd_table = new DataTable("OPGHVD_TMP");
                    var opglin_table = new DataTable("OPGLIN_TMP");
                    // The archive flag only chooses which pair of lookups runs. Both pairs get the
                    // same annex number, with 0 as the first argument.
                    if (is_archive)
                    {
                        opghvd_table = DAL.db_work_order_func.get_opghvd_on_annex_no(0, _bilagsnr, c.da);
                        opglin_table = DAL.db_work_order_func.get_opglin_on_annex_no(0, _bilagsnr, c.da);
                    }
                    else
                    {
                        opghvd_table = DAL.db_work_order_func.get_opghvd_tmp_on_annex_no(0, _bilagsnr, c.da);
                        opglin_table = DAL.db_work_order_func.get_opglin_tmp_on_annex_no(0, _bilagsnr, c.da);
                    }

                    // This column is added to hold the storage position name for each order line.
                    // It is filled inside the loop and read by the report.
                    opglin_table.Columns.Add("InvenPosition_text", typeof(string));
                    // Commits the schema change before the loop. The loop writes the new column on
                    // each row, and those writes are committed again after the loop.
                    opglin_table.AcceptChanges();

                    var Countries_table = new DataTable("Countries");
                    // The empty table created above is replaced by the lookup result. It is
                    // registered as "Countries" without filtering.
                    Countries_table = DAL.db_addresses_func.get_all_countries(c.da);

                    var inven_positions_table = DAL.db_inven_locations_func.get_all_inven_positions(c.da);
                    // The conversion happens once, before the order lines are looped over. Each
                    // position lookup below is therefore a search in memory.
                    _invenposition_list = list_converter.inven_position_list_from_table(inven_positions_table);

                    // ---- VareSamle
                    var VareSamle_table = new DataTable("VareSamle");
                    // Called with an empty item number. The returned table gives the column layout
                    // that the new rows must match, and any rows it returns stay in the table and
                    // are passed to the report.
                    VareSamle_table = DAL.db_assemble_product_func.get_assemble_by_item_no("", c.da);
                    // These extra columns must exist before rows are filled, because every row
                    // below writes to them by name.
                    VareSamle_table.Columns.Add("line_link", typeof(short));
                    VareSamle_table.Columns.Add("antal_pick", typeof(decimal));
                    VareSamle_table.Columns.Add("VareType", typeof(int));
                    VareSamle_table.Columns.Add("antal_one", typeof(decimal));
                    VareSamle_table.Columns.Add("InvenPosition_text", typeof(string));
                    VareSamle_table.AcceptChanges();

                    // Built the same way as VareSamle, with the same added columns. It only
                    // receives rows from the level-two pass and is registered as "VareSamle1".
                    var VareSamle_table1 = new DataTable("VareSamle1");
                    VareSamle_table1 = DAL.db_assemble_product_func.get_assemble_by_item_no("", c.da);
                    VareSamle_table1.Columns.Add("line_link", typeof(short));
                    VareSamle_table1.Columns.Add("antal_pick", typeof(decimal));
                    VareSamle_table1.Columns.Add("VareType", typeof(int));
                    VareSamle_table1.Columns.Add("antal_one", typeof(decimal));
                    VareSamle_table1.Columns.Add("InvenPosition_text", typeof(string));
                    VareSamle_table1.AcceptChanges();

                    // Built the same way again. It receives merged rows from level one, level two
                    // and plain items, and is registered as "VareSamleTotal".
                    var VareSamle_table_total = new DataTable("VareSamleTotal");
                    VareSamle_table_total = DAL.db_assemble_product_func.get_assemble_by_item_no("", c.da);
                    VareSamle_table_total.Columns.Add("line_link", typeof(short));
                    VareSamle_table_total.Columns.Add("antal_pick", typeof(decimal));
                    VareSamle_table_total.Columns.Add("VareType", typeof(int));
                    VareSamle_table_total.Columns.Add("antal_one", typeof(decimal));
                    VareSamle_table_total.Columns.Add("InvenPosition_text", typeof(string));
                    VareSamle_table_total.AcceptChanges();

                    // The table created here is always replaced by one of the three lookups below.
                    DataTable Debitor2_table = new DataTable("Debitor");

                    // The customer is only looked up when exactly one header row was found. On any
                    // other count, or if the lookup throws, the call is made with an empty number
                    // instead. That keeps a Debitor table registered in every case.
                    if (opghvd_table.Rows.Count == 1)
                    {
                        try
                        {
                            // FakKundeNr is read from the only header row. A DBNull value turns
                            // into an empty string through ToString.
                            Debitor2_table = DAL.db_debitor_func.get_debitor_by_debitor_no(opghvd_table.Rows[0]["FakKundeNr"].ToString(), c.da);
                        }
                        catch (Exception)
                        {
                            Debitor2_table = DAL.db_debitor_func.get_debitor_by_debitor_no("", c.da);
                        }
                    }
                    else
                    {
                        Debitor2_table = DAL.db_debitor_func.get_debitor_by_debitor_no("", c.da);
                    }

                    // ---- Rapport læses ind og parsers
                    int opghvd_counter = opghvd_table.Rows.Count;
                    int opglin_counter = opglin_table.Rows.Count;

                    // Set to true as soon as any non-Ydelse row is added to any table. It decides
                    // at the end between output and the "no lines" message.
                    bool _print1 = false;

                    // Each order line is handled on its own, and all of them feed one shared total
                    // table. The same item can appear on several lines, or inside several
                    // assemblies, and it will still end up as a single row in
                    // VareSamle_table_total.
                    foreach (DataRow rOpgLin in opglin_table.Rows)
                    {
                        //inven_positions : start
                        string inven_position_text = "";

                        // A DBNull VareNr becomes an empty string. Such a line skips all lookups
                        // and takes the final else branch, which gives it blank position text.
                        string _itemno = rOpgLin["VareNr"].ToString();

                        if (!string.IsNullOrEmpty(_itemno))
                        {
                            int _type = 0;
                            // A value that does not parse leaves the type at 0. The same holds for
                            // the quantities below: a value that does not parse counts as 0.
                            int.TryParse(rOpgLin["Varetype"].ToString(), out _type);
                            // The integer is cast without a range check. A value that matches
                            // neither Samlevarenummer nor Ydelse is handled by the plain-item
                            // branch.
                            var _varetype = (LagerVareTyper)_type;

                            var _qty = new decimal(0.0);
                            // This is the order line quantity. Every pick quantity computed for
                            // this line is multiplied by it.
                            decimal.TryParse(rOpgLin["Antal"].ToString(), out _qty);

                            string _item = _itemno;
                            // A null result skips the position lookup, and the line's text stays
                            // blank.
                            var _pList = ProductTools.GetStaticProduct(_item);

                            if (_pList != null)
                            {
                                int _inven_position_int = -1;
                                // The id is turned into a string and parsed back. When it has no
                                // value or does not parse, -1 stays, which the next test treats as
                                // "no position".
                                if (_pList.InvenPosition_id.HasValue)
                                    int.TryParse(_pList.InvenPosition_id.ToString(), out _inven_position_int);

                                // The id defaults to -1 and is only looked up when it is positive.
                                // A product without a position therefore gets blank text.
                                if (_inven_position_int > 0)
                                {
                                    // An empty position list gives "findes ikke!". When the list
                                    // has entries but none with this id, the text is blank.
                                    if (_invenposition_list.Count() > 0)
                                    {
                                        // When several positions share the id, the first one in
                                        // list order is used.
                                        var inven_positions =
                                            _invenposition_list.Where(x => x.id == _inven_position_int).FirstOrDefault();
                                        if (inven_positions != null)
                                            inven_position_text = inven_positions.name;
                                        else
                                            inven_position_text = "";
                                    }
                                    else
                                        inven_position_text = "findes ikke!";
                                }
                                else
                                    inven_position_text = "";
                            }
                            else
                                inven_position_text = "";
                            //inven_positions : end

                            if (_varetype == LagerVareTyper.Samlevarenummer & _level_1)
                            {
                                // Each assembly on an order line is expanded into its direct
                                // components. These feed VareSamle and the total.
                                var _assembleList = DAL.db_assemble_product_func.get_assemble_by_item_no(_itemno, c.da);

                                // Reached only for assembly lines when _level_1 is set. An
                                // assembly line with _level_1 off fails that test, so, if its
                                // product exists, it goes into the total as one plain row with its
                                // line quantity.
                                foreach (DataRow row in _assembleList.Rows)
                                {
                                    string _inven_position_text = "";

                                    string _vareno = row["VareNr"].ToString();
                                    // The type is taken from the product record, not from the
                                    // assembly row. A component with no product record is skipped
                                    // by the next test.
                                    var _productList = DAL.db_products_func.get_product_by_product_no(_vareno, true, c.da);

                                    // A skipped component adds no row to any table and does not
                                    // set _print1.
                                    if (_productList.Rows.Count == 0)
                                        continue;

                                    int _vareType = 0;
                                    int.TryParse(_productList.Rows[0]["VareType"].ToString(), out _vareType);
                                    var _vareType_sl = (LagerVareTyper)_vareType;

                                    var _Antal = new decimal(0.0);
                                    // This is the quantity per assembly, read from the component
                                    // row of the assembly list.
                                    decimal.TryParse(row["Antal"].ToString(), out _Antal);

                                    // Components of type Ydelse are skipped entirely. Any other
                                    // component marks the print as having content.
                                    if (_vareType_sl != LagerVareTyper.Ydelse)
                                    {
                                        _print1 = true;

                                        #region -- Sample one --

                                        // One row is added per component per order line, with no
                                        // merging. A component used on two order lines therefore
                                        // shows twice in VareSamle, once under each line_link.
                                        DataRow r2 = VareSamle_table.NewRow();
                                        r2["Company"] = GlobalVar.ActiveId;
                                        r2["SamleVareNr"] = row["SamleVareNr"];
                                        r2["VareNr"] = row["VareNr"];
                                        r2["Navn"] = row["Navn"];
                                        r2["Antal"] = row["Antal"];
                                        r2["StdKost"] = row["StdKost"];
                                        r2["Enhed"] = row["Enhed"];
                                        r2["LinieNr"] = row["LinieNr"];
                                        r2["StdSalg"] = row["StdSalg"];
                                        // Links the component row to the order line's LinieNr, so
                                        // the layout can place the components under the right
                                        // order line.
                                        r2["line_link"] = rOpgLin["LinieNr"];
                                        // A pick quantity is the quantity per assembly times the
                                        // order line quantity. For example, 2 per assembly on a
                                        // line of 3 gives antal_pick 6. antal_one keeps the
                                        // per-assembly quantity.
                                        r2["antal_pick"] = _Antal * _qty;
                                        r2["VareType"] = _vareType;
                                        // For example, with Antal 2 on a line of 3, antal_one is 2
                                        // and antal_pick is 6.
                                        r2["antal_one"] = _Antal;

                                        string _item1 = _vareno;
                                        // The component's own position is looked up. If
                                        // GetStaticProduct returns null, the text stays at the
                                        // blank value it was given above.
                                        var _pList1 = ProductTools.GetStaticProduct(_item1);

                                        if (_pList1 != null)
                                        {
                                            int _inven_position_int = -1;
                                            if (_pList1.InvenPosition_id.HasValue)
                                                int.TryParse(Convert.ToString(_pList1.InvenPosition_id),
                                                    out _inven_position_int);

                                            if (_inven_position_int > 0)
                                            {
                                                // If no position has the id, the null-conditional
                                                // operator gives null and the text falls back to
                                                // blank. An empty list gives "findes ikke!" instead.
                                                if (_invenposition_list.Count() > 0)
                                                    _inven_position_text = _invenposition_list.Where(x =>
                                                        x.id == _inven_position_int).FirstOrDefault()?.name ?? "";
                                                else
                                                    _inven_position_text = "findes ikke!";
                                            }
                                            else
                                                _inven_position_text = "";
                                        }

                                        r2["InvenPosition_text"] = _inven_position_text;

                                        VareSamle_table.Rows.Add(r2);
                                        // Each added row is committed right away, in the same way
                                        // as for the other tables.
                                        VareSamle_table.AcceptChanges();

                                        #endregion

                                        // Only components that are not assemblies go straight into
                                        // the total. A nested assembly is added as one total row
                                        // only when level two is off. When level two is on, its
                                        // own parts are added by the second pass instead, so the
                                        // nested assembly is not counted twice.
                                        if (_vareType_sl != LagerVareTyper.Samlevarenummer)
                                        {
                                            #region -- Sample total --

                                            // The total table is empty only before the first row
                                            // is added. The branch below handles every later row
                                            // by searching for a match first.
                                            if (VareSamle_table_total.Rows.Count == 0)
                                            {
                                                // The new total row copies the component's fields
                                                // and takes the same quantities and position text as
                                                // the VareSamle row above.
                                                DataRow r1 = VareSamle_table_total.NewRow();
                                                r1["Company"] = GlobalVar.ActiveId;
                                                r1["SamleVareNr"] = row["SamleVareNr"];
                                                r1["VareNr"] = row["VareNr"];
                                                r1["Navn"] = row["Navn"];
                                                r1["Antal"] = row["Antal"];
                                                r1["StdKost"] = row["StdKost"];
                                                r1["Enhed"] = row["Enhed"];
                                                r1["LinieNr"] = row["LinieNr"];
                                                r1["StdSalg"] = row["StdSalg"];
                                                r1["line_link"] = rOpgLin["LinieNr"];
                                                r1["antal_pick"] = _Antal * _qty;
                                                r1["VareType"] = _vareType;
                                                r1["antal_one"] = _Antal;
                                                r1["InvenPosition_text"] = _inven_position_text;

                                                VareSamle_table_total.Rows.Add(r1);
                                                VareSamle_table_total.AcceptChanges();
                                            }
                                            else if (VareSamle_table_total.Rows.Count > 0)
                                            {
                                                // Stays false unless a total row with the same
                                                // VareNr is found by the loop below.
                                                bool _found = false;

                                                // Totals are merged by VareNr alone. For a match,
                                                // antal_one and antal_pick are added to the existing
                                                // row and the loop stops at the first hit. All other
                                                // fields keep the values of the row that was added
                                                // first. For example, a part picked as 6 from one
                                                // assembly and 4 from another ends with antal_pick
                                                // 10.
                                                foreach (DataRow row1 in VareSamle_table_total.Rows)
                                                {
                                                    // Compares the component's VareNr with the existing
                                                    // total row's VareNr. String == is an ordinal,
                                                    // case-sensitive comparison, so "ab" and "AB" stay
                                                    // separate rows.
                                                    string _vareno1 = row["VareNr"].ToString();
                                                    string _vareno2 = row1["VareNr"].ToString();

                                                    if (_vareno1 == _vareno2)
                                                    {
                                                        // IndexOf finds the matching row again so its values
                                                        // can be written back through the Rows indexer.
                                                        int _rowIndex = VareSamle_table_total.Rows.IndexOf(row1);

                                                        var _antal = new decimal(0.0);
                                                        decimal.TryParse(row1["antal_one"].ToString(), out _antal);
                                                        var _antal_pick = new decimal(0.0);
                                                        decimal.TryParse(row1["antal_pick"].ToString(), out _antal_pick);

                                                        // For example, if the existing row holds antal_one 2
                                                        // and antal_pick 6, and a new hit brings 2 per
                                                        // assembly on a line of 2, the row ends with
                                                        // antal_one 4 and antal_pick 10.
                                                        VareSamle_table_total.Rows[_rowIndex]["antal_one"] = _antal +
                                                                                                             _Antal;
                                                        VareSamle_table_total.Rows[_rowIndex]["antal_pick"] =
                                                            _antal_pick + _Antal * _qty;

                                                        _found = true;

                                                        break;
                                                    }
                                                }

                                                // A new row is only added after the foreach has
                                                // ended. Adding a row while enumerating Rows would
                                                // make the enumerator throw.
                                                if (!_found)
                                                {
                                                    DataRow r1 = VareSamle_table_total.NewRow();
                                                    r1["Company"] = GlobalVar.ActiveId;
                                                    r1["SamleVareNr"] = row["SamleVareNr"];
                                                    r1["VareNr"] = row["VareNr"];
                                                    r1["Navn"] = row["Navn"];
                                                    r1["Antal"] = row["Antal"];
                                                    r1["StdKost"] = row["StdKost"];
                                                    r1["Enhed"] = row["Enhed"];
                                                    r1["LinieNr"] = row["LinieNr"];
                                                    r1["StdSalg"] = row["StdSalg"];
                                                    r1["line_link"] = rOpgLin["LinieNr"];
                                                    r1["antal_pick"] = _Antal * _qty;
                                                    r1["VareType"] = _vareType;
                                                    r1["antal_one"] = _Antal;
                                                    r1["InvenPosition_text"] = _inven_position_text;

                                                    VareSamle_table_total.Rows.Add(r1);
                                                    VareSamle_table_total.AcceptChanges();
                                                }
                                                else if (_found)
                                                {
                                                    // Commits the quantities changed on the matched row.
                                                    VareSamle_table_total.AcceptChanges();
                                                }
                                            }

                                            #endregion
                                        }
                                        else if (_vareType_sl == LagerVareTyper.Samlevarenummer && !_level_2)
                                        {
                                            #region -- Sample total --

                                            // A nested assembly enters the total as one row with
                                            // its own quantity times the line quantity. Its
                                            // VareType stays Samlevarenummer, so the layout can
                                            // see it was not expanded.
                                            if (VareSamle_table_total.Rows.Count == 0)
                                            {
                                                DataRow r1 = VareSamle_table_total.NewRow();
                                                r1["Company"] = GlobalVar.ActiveId;
                                                r1["SamleVareNr"] = row["SamleVareNr"];
                                                r1["VareNr"] = row["VareNr"];
                                                r1["Navn"] = row["Navn"];
                                                r1["Antal"] = row["Antal"];
                                                r1["StdKost"] = row["StdKost"];
                                                r1["Enhed"] = row["Enhed"];
                                                r1["LinieNr"] = row["LinieNr"];
                                                r1["StdSalg"] = row["StdSalg"];
                                                r1["line_link"] = rOpgLin["LinieNr"];
                                                r1["antal_pick"] = _Antal * _qty;
                                                r1["VareType"] = _vareType;
                                                r1["antal_one"] = _Antal;
                                                r1["InvenPosition_text"] = _inven_position_text;

                                                VareSamle_table_total.Rows.Add(r1);
                                                VareSamle_table_total.AcceptChanges();
                                            }
                                            else if (VareSamle_table_total.Rows.Count > 0)
                                            {
                                                // Merging works the same way as above. A nested
                                                // assembly that already has a total row from an
                                                // earlier line has its quantities added to that row.
                                                bool _found = false;

                                                foreach (DataRow row1 in VareSamle_table_total.Rows)
                                                {
                                                    string _vareno1 = row["VareNr"].ToString();
                                                    string _vareno2 = row1["VareNr"].ToString();

                                                    if (_vareno1 == _vareno2)
                                                    {
                                                        int _rowIndex = VareSamle_table_total.Rows.IndexOf(row1);

                                                        var _antal = new decimal(0.0);
                                                        decimal.TryParse(row1["antal_one"].ToString(), out _antal);
                                                        var _antal_pick = new decimal(0.0);
                                                        decimal.TryParse(row1["antal_pick"].ToString(), out _antal_pick);

                                                        VareSamle_table_total.Rows[_rowIndex]["antal_one"] = _antal +
                                                                                                             _Antal;
                                                        VareSamle_table_total.Rows[_rowIndex]["antal_pick"] =
                                                            _antal_pick + _Antal * _qty;

                                                        _found = true;

                                                        break;
                                                    }
                                                }

                                                if (!_found)
                                                {
                                                    DataRow r1 = VareSamle_table_total.NewRow();
                                                    r1["Company"] = GlobalVar.ActiveId;
                                                    r1["SamleVareNr"] = row["SamleVareNr"];
                                                    r1["VareNr"] = row["VareNr"];
                                                    r1["Navn"] = row["Navn"];
                                                    r1["Antal"] = row["Antal"];
                                                    r1["StdKost"] = row["StdKost"];
                                                    r1["Enhed"] = row["Enhed"];
                                                    r1["LinieNr"] = row["LinieNr"];
                                                    r1["StdSalg"] = row["StdSalg"];
                                                    r1["line_link"] = rOpgLin["LinieNr"];
                                                    r1["antal_pick"] = _Antal * _qty;
                                                    r1["VareType"] = _vareType;
                                                    r1["antal_one"] = _Antal;
                                                    r1["InvenPosition_text"] = _inven_position_text;

                                                    VareSamle_table_total.Rows.Add(r1);
                                                    VareSamle_table_total.AcceptChanges();
                                                }
                                                else if (_found)
                                                {
                                                    VareSamle_table_total.AcceptChanges();
                                                }
                                            }

                                            #endregion
                                        }
                                    }
                                }

                                #region -- Sample one/two/Total --

                                #region -- Sample two --

                                // This second pass over the same component list expands nested
                                // assemblies one level further. It only adds rows when _level_2 is
                                // set. It runs after the first pass has finished for this order
                                // line, so level-one and level-two rows for one line are appended
                                // in that order.
                                foreach (DataRow row in _assembleList.Rows)
                                {
                                    // The second pass goes over the same component list and looks
                                    // up each product again, without reusing the types found in
                                    // the first pass.
                                    string _vareno = row["VareNr"].ToString();
                                    var _productList = DAL.db_products_func.get_product_by_product_no(_vareno, true, c.da);

                                    // Components without a product record are skipped here too, so
                                    // they never reach level two.
                                    if (_productList.Rows.Count > 0)
                                    {
                                        int _vareType = 0;
                                        int.TryParse(_productList.Rows[0]["VareType"].ToString(), out _vareType);

                                        var _vareType_sl = (LagerVareTyper)_vareType;

                                        var _Antal = new decimal(0.0);
                                        // This is the sub-assembly's quantity per top assembly. It
                                        // becomes the middle factor of the level-two pick
                                        // quantity.
                                        decimal.TryParse(row["Antal"].ToString(), out _Antal);

                                        if (_vareType_sl == LagerVareTyper.Samlevarenummer & _level_2)
                                        {
                                            // Components of the sub-assembly. Their rows go to
                                            // VareSamle1 and the total, with SamleVareNr set to
                                            // the sub-assembly's number.
                                            var _assembleList2 = DAL.db_assemble_product_func.get_assemble_by_item_no(_vareno, c.da);

                                            // A sub-assembly with no component rows adds nothing,
                                            // and leaves _print1 as it was.
                                            if (_assembleList2.Rows.Count > 0)
                                            {
                                                foreach (DataRow row1 in _assembleList2.Rows)
                                                {
                                                    string _inven_position_text = "";

                                                    var _Antal1 = new decimal(0.0);
                                                    // This is the quantity of this component per
                                                    // sub-assembly, and it becomes the first factor of
                                                    // the pick quantity.
                                                    decimal.TryParse(row1["Antal"].ToString(), out _Antal1);

                                                    string _vareno1 = row1["VareNr"].ToString();
                                                    var _productList1 =
                                                        DAL.db_products_func.get_product_by_product_no(_vareno1,
                                                            true, c.da);
                                                    // Unlike the first pass, a component with no product
                                                    // record is not skipped. Its type stays 0, and it is
                                                    // kept or dropped only by the Ydelse test below.
                                                    int _vareType1 = 0;

                                                    if (_productList1.Rows.Count > 0)
                                                    {
                                                        int.TryParse(_productList1.Rows[0]["VareType"].ToString(),
                                                            out _vareType1);
                                                    }

                                                    // The enum is cast to int so it can be compared with
                                                    // the parsed type number.
                                                    if (_vareType1 != (int)LagerVareTyper.Ydelse)
                                                    {
                                                        _print1 = true;

                                                        #region -- Sample two --

                                                        // One row per component per sub-assembly per order
                                                        // line, with no merging, as for VareSamle.
                                                        DataRow r2 = VareSamle_table1.NewRow();
                                                        r2["Company"] = GlobalVar.ActiveId;
                                                        r2["SamleVareNr"] = _vareno;
                                                        r2["VareNr"] = row1["VareNr"];
                                                        r2["Navn"] = row1["Navn"];
                                                        r2["Antal"] = row1["Antal"];
                                                        r2["StdKost"] = row1["StdKost"];
                                                        r2["Enhed"] = row1["Enhed"];
                                                        r2["LinieNr"] = row1["LinieNr"];
                                                        r2["StdSalg"] = row1["StdSalg"];
                                                        // For level-two rows, line_link points at the
                                                        // first-level component's LinieNr, not at the order
                                                        // line's number.
                                                        r2["line_link"] = row["LinieNr"];
                                                        // A level-two pick quantity is the part's quantity
                                                        // per sub-assembly, times the sub-assembly's
                                                        // quantity per top assembly, times the order line
                                                        // quantity. For example, 4 × 2 × 3 gives 24.
                                                        r2["antal_pick"] = _Antal1 * _Antal * _qty;
                                                        r2["VareType"] = _vareType1;
                                                        // antal_one keeps only the per-sub-assembly
                                                        // quantity. The two outer factors appear only in
                                                        // antal_pick.
                                                        r2["antal_one"] = _Antal1;

                                                        string _item2 = _vareno1;
                                                        // The position lookup for level-two components
                                                        // follows the same rules as the one for level-one
                                                        // components.
                                                        var _pList2 = ProductTools.GetStaticProduct(_item2);

                                                        if (_pList2 != null)
                                                        {
                                                            int _inven_position_int = -1;
                                                            if (_pList2.InvenPosition_id.HasValue)
                                                                int.TryParse(Convert.ToString(_pList2.InvenPosition_id),
                                                                    out _inven_position_int);

                                                            if (_inven_position_int > 0)
                                                            {
                                                                if (_invenposition_list.Count() > 0)
                                                                    _inven_position_text = _invenposition_list.Where(x =>
                                                                        x.id == _inven_position_int).FirstOrDefault()
                                                                        ?.name ?? "";
                                                                else
                                                                    _inven_position_text = "findes ikke!";
                                                            }
                                                            else
                                                                _inven_position_text = "";
                                                        }

                                                        r2["InvenPosition_text"] = _inven_position_text;

                                                        // Committed right after it is added, like the
                                                        // level-one rows.
                                                        VareSamle_table1.Rows.Add(r2);
                                                        VareSamle_table1.AcceptChanges();

                                                        #endregion

                                                        #region -- Sample total --

                                                        // Level-two components join the same total as
                                                        // level-one components and plain items. For example,
                                                        // a component picked as 24 through a sub-assembly
                                                        // and as 5 on a plain line ends as one row with
                                                        // antal_pick 29.
                                                        if (VareSamle_table_total.Rows.Count == 0)
                                                        {
                                                            DataRow r1 = VareSamle_table_total.NewRow();
                                                            r1["Company"] = GlobalVar.ActiveId;
                                                            r1["SamleVareNr"] = _vareno;
                                                            r1["VareNr"] = row1["VareNr"];
                                                            r1["Navn"] = row1["Navn"];
                                                            r1["Antal"] = row1["Antal"];
                                                            r1["StdKost"] = row1["StdKost"];
                                                            r1["Enhed"] = row1["Enhed"];
                                                            r1["LinieNr"] = row1["LinieNr"];
                                                            r1["StdSalg"] = row1["StdSalg"];
                                                            r1["line_link"] = row["LinieNr"];
                                                            // The total row takes the full three-factor pick
                                                            // quantity, the same value as the VareSamle1 row.
                                                            r1["antal_pick"] = _Antal1 * _Antal * _qty;
                                                            r1["VareType"] = _vareType1;
                                                            r1["antal_one"] = _Antal1;
                                                            r1["InvenPosition_text"] = _inven_position_text;

                                                            VareSamle_table_total.Rows.Add(r1);
                                                            VareSamle_table_total.AcceptChanges();
                                                        }
                                                        else if (VareSamle_table_total.Rows.Count > 0)
                                                        {
                                                            // The merge below matches on the component's VareNr,
                                                            // just as in the level-one merges.
                                                            bool _found = false;

                                                            foreach (DataRow row2 in VareSamle_table_total.Rows)
                                                            {
                                                                string _vareno2 = row1["VareNr"].ToString();
                                                                string _vareno3 = row2["VareNr"].ToString();

                                                                if (_vareno2 == _vareno3)
                                                                {
                                                                    int _rowIndex =
                                                                        VareSamle_table_total.Rows.IndexOf(row2);

                                                                    var _antal = new decimal(0.0);
                                                                    decimal.TryParse(row2["antal_one"].ToString(),
                                                                        out _antal);
                                                                    var _antal_pick = new decimal(0.0);
                                                                    decimal.TryParse(row2["antal_pick"].ToString(),
                                                                        out _antal_pick);

                                                                    VareSamle_table_total.Rows[_rowIndex]["antal_one"] =
                                                                        _antal + _Antal1;
                                                                    // Only the per-sub-assembly quantity is added to
                                                                    // antal_one, while antal_pick gets the full product
                                                                    // of the three factors.
                                                                    VareSamle_table_total.Rows[_rowIndex]["antal_pick"] =
                                                                        _antal_pick + _Antal1 * _Antal * _qty;

                                                                    _found = true;

                                                                    break;
                                                                }
                                                            }

                                                            // The row is appended after the enumeration has
                                                            // ended, for the same reason as in the level-one
                                                            // merge.
                                                            if (!_found)
                                                            {
                                                                DataRow r1 = VareSamle_table_total.NewRow();
                                                                r1["Company"] = GlobalVar.ActiveId;
                                                                r1["SamleVareNr"] = _vareno;
                                                                r1["VareNr"] = row1["VareNr"];
                                                                r1["Navn"] = row1["Navn"];
                                                                r1["Antal"] = row1["Antal"];
                                                                r1["StdKost"] = row1["StdKost"];
                                                                r1["Enhed"] = row1["Enhed"];
                                                                r1["LinieNr"] = row1["LinieNr"];
                                                                r1["StdSalg"] = row1["StdSalg"];
                                                                r1["line_link"] = row["LinieNr"];
                                                                r1["antal_pick"] = _Antal1 * _Antal * _qty;
                                                                r1["VareType"] = _vareType1;
                                                                r1["antal_one"] = _Antal1;
                                                                r1["InvenPosition_text"] = _inven_position_text;

                                                                VareSamle_table_total.Rows.Add(r1);
                                                                VareSamle_table_total.AcceptChanges();
                                                            }
                                                            else if (_found)
                                                            {
                                                                VareSamle_table_total.AcceptChanges();
                                                            }
                                                        }

                                                        #endregion
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                #endregion

                                #endregion
                            }
                            else if (_varetype != LagerVareTyper.Ydelse)
                            {
                                // A plain item on the order goes straight into the total with its
                                // line quantity. It gets LinieNr 0 and uses its own item number as
                                // SamleVareNr. Cost and price come from the order line, not from
                                // the product.
                                var _productList = DAL.db_products_func.get_product_by_product_no(_itemno, true, c.da);

                                // A line whose item has no product record adds no total row and
                                // does not set _print1. It still gets its position text written
                                // back below.
                                if (_productList.Rows.Count > 0)
                                {
                                    _print1 = true;
                                    // The name comes from the product record, while cost, unit and
                                    // price come from the order line.
                                    string _text = _productList.Rows[0]["Navn"].ToString();

                                    #region -- Sample total --

                                    if (VareSamle_table_total.Rows.Count == 0)
                                    {
                                        DataRow r1 = VareSamle_table_total.NewRow();
                                        r1["Company"] = GlobalVar.ActiveId;
                                        r1["SamleVareNr"] = _itemno;
                                        r1["VareNr"] = _itemno;
                                        r1["Navn"] = _text;
                                        // For plain items Antal holds the line quantity, while
                                        // component rows carry their per-assembly quantity in
                                        // Antal.
                                        r1["Antal"] = _qty;
                                        r1["StdKost"] = rOpgLin["VareKøbsPris"];
                                        r1["Enhed"] = rOpgLin["Enhed"];
                                        r1["LinieNr"] = 0;
                                        r1["StdSalg"] = rOpgLin["Pris"];
                                        r1["line_link"] = rOpgLin["LinieNr"];
                                        r1["antal_pick"] = _qty;
                                        // The type written here is the one parsed from the order
                                        // line, not from the product record.
                                        r1["VareType"] = _type;
                                        r1["antal_one"] = _qty;
                                        r1["InvenPosition_text"] = inven_position_text;

                                        VareSamle_table_total.Rows.Add(r1);
                                        VareSamle_table_total.AcceptChanges();
                                    }
                                    else if (VareSamle_table_total.Rows.Count > 0)
                                    {
                                        bool _found = false;

                                        // Matches on the order line's item number. A plain item
                                        // that already entered the total as a component gets this
                                        // line's quantity added to that existing row.
                                        foreach (DataRow row1 in VareSamle_table_total.Rows)
                                        {
                                            string _vareno1 = _itemno;
                                            string _vareno2 = row1["VareNr"].ToString();

                                            if (_vareno1 == _vareno2)
                                            {
                                                int _rowIndex = VareSamle_table_total.Rows.IndexOf(row1);

                                                var _antal = new decimal(0.0);
                                                decimal.TryParse(row1["antal_one"].ToString(), out _antal);
                                                var _antal_pick = new decimal(0.0);
                                                decimal.TryParse(row1["antal_pick"].ToString(), out _antal_pick);

                                                VareSamle_table_total.Rows[_rowIndex]["antal_one"] = _antal + _qty;
                                                // For plain items, antal_one and antal_pick both
                                                // grow by the line quantity. For example, two lines
                                                // of 5 for the same item give 10 in each.
                                                VareSamle_table_total.Rows[_rowIndex]["antal_pick"] = _antal_pick + _qty;

                                                _found = true;

                                                break;
                                            }
                                        }

                                        // The row is added only after the search loop has ended.
                                        if (!_found)
                                        {
                                            DataRow r1 = VareSamle_table_total.NewRow();
                                            r1["Company"] = GlobalVar.ActiveId;
                                            r1["SamleVareNr"] = _itemno;
                                            r1["VareNr"] = _itemno;
                                            r1["Navn"] = _text;
                                            r1["Antal"] = _qty;
                                            r1["StdKost"] = rOpgLin["VareKøbsPris"];
                                            r1["Enhed"] = rOpgLin["Enhed"];
                                            r1["LinieNr"] = 0;
                                            r1["StdSalg"] = rOpgLin["Pris"];
                                            r1["line_link"] = rOpgLin["LinieNr"];
                                            r1["antal_pick"] = _qty;
                                            r1["VareType"] = _type;
                                            r1["antal_one"] = _qty;
                                            r1["InvenPosition_text"] = inven_position_text;

                                            VareSamle_table_total.Rows.Add(r1);
                                            VareSamle_table_total.AcceptChanges();
                                        }
                                        else if (_found)
                                        {
                                            VareSamle_table_total.AcceptChanges();
                                        }
                                    }

                                    #endregion
                                }
                            }
                        }
                        else
                        {
                            // Lines without an item number get blank text.
                            inven_position_text = "";
                        }

                        // The position text found for the line's own item is written back to the
                        // order line. Lines with no item number get blank text.
                        rOpgLin["InvenPosition_text"] = inven_position_text;
                    }

                    // Commits the position text written back to every order line.
                    opglin_table.AcceptChanges();

                    // Each section flag is cleared when its table ended up with no rows, so the
                    // report is told to hide that section. An empty level-one table also clears
                    // level two, because level two can only be filled from level-one assemblies.
                    if (VareSamle_table_total.Rows.Count == 0)
                    {
                        _level_total = false;
                    }
                    // The flags are only ever cleared here, never set. A flag the caller passed as
                    // false stays false whatever the tables contain.
                    if (VareSamle_table1.Rows.Count == 0)
                    {
                        _level_2 = false;
                    }
                    if (VareSamle_table.Rows.Count == 0)
                    {
                        _level_1 = false;
                        _level_2 = false;
                    }

                    // ---- load report from database
                    ReportFunctions.GenerateReport(ref Rapport, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref Designer, RepDetail.OtherLayoutToPDF, false);

                    // Index 0 is never set. Index 1 holds the document title, or blank when the
                    // title is null. Index 2 holds the title followed by " KOPI". These are passed
                    // to the report as copy names.
                    string[] copies = new string[3];
                    copies[1] = doc_title != null ? doc_title : "";
                    // If doc_title is null, string concatenation treats it as empty, so this entry
                    // becomes " KOPI".
                    copies[2] = doc_title + " KOPI";

                    List<Landaro.Utilities.EF.FIRMINFO> fIRMINFOs = new List<Landaro.Utilities.EF.FIRMINFO>();
                    // The company info is wrapped in a one-item list so ListConverter_ToDataTable
                    // can turn it into a one-row table.
                    fIRMINFOs.Add(InMemoryLists.CompanyInfo());

                    // The names given here must match the data source names used inside the report
                    // layout. The layout looks them up by these names.
                    Rapport.RegisterData(Utilities.ListConverter.ListConverter_ToDataTable(fIRMINFOs), "Firmaoplysninger");
                    // Every header row returned for the annex number is registered, not only the
                    // first one used for the customer lookup.
                    Rapport.RegisterData(opghvd_table, "Opgaver");
                    Rapport.RegisterData(opglin_table, "OpgaveLinjer");
                    Rapport.RegisterData(employee, "Medarbejder");
                    Rapport.RegisterData(OpgaveStatusTypes_table, "OpgaveStatus");
                    Rapport.RegisterData(Debitor2_table, "Debitor");
                    // Countries and employees are passed in full, and the layout does the
                    // matching.
                    Rapport.RegisterData(Countries_table, "Countries");
                    Rapport.RegisterData(VareSamle_table, "VareSamle");
                    Rapport.RegisterData(VareSamle_table1, "VareSamle1");
                    // The three item tables are registered after the flags were cleared above, so
                    // a section that is switched off still has its table, which may be empty.
                    Rapport.RegisterData(VareSamle_table_total, "VareSamleTotal");

                    // Sources registered from code are disabled by default in FastReport, so each
                    // one is enabled explicitly.
                    Rapport.GetDataSource("Firmaoplysninger").Enabled = true;
                    Rapport.GetDataSource("Opgaver").Enabled = true;
                    Rapport.GetDataSource("OpgaveLinjer").Enabled = true;
                    Rapport.GetDataSource("Medarbejder").Enabled = true;
                    Rapport.GetDataSource("OpgaveStatus").Enabled = true;
                    Rapport.GetDataSource("Debitor").Enabled = true;
                    Rapport.GetDataSource("Countries").Enabled = true;
                    Rapport.GetDataSource("VareSamle").Enabled = true;
                    Rapport.GetDataSource("VareSamle1").Enabled = true;
                    Rapport.GetDataSource("VareSamleTotal").Enabled = true;

                    // watermark: start
                    var page1 = Rapport.Pages.OfType<ReportPage>().First();

                    // First() throws when the layout has no ReportPage. That exception is caught
                    // by the catch below, so the method returns false.
                    if (page1 != null)
                    {
                        // CompanyInfo() is called again for each access here.
                        if (InMemoryLists.CompanyInfo() != null && InMemoryLists.CompanyInfo().watermark != null)
                        {
                            // The company watermark is stored as image bytes and set on the first
                            // page only.
                            System.IO.MemoryStream ms = new System.IO.MemoryStream(InMemoryLists.CompanyInfo().watermark);
                            // GDI+ needs the source stream to stay open for as long as an Image
                            // made from it lives. A new Bitmap copy is therefore made, so that
                            // both the stream and the original image can be disposed.
                            System.Drawing.Image bitmp_logo = System.Drawing.Image.FromStream(ms);

                            FastReport.Watermark watermark_new = new FastReport.Watermark();
                            watermark_new.Enabled = true;
                            watermark_new.Image = new System.Drawing.Bitmap(bitmp_logo);
                            bitmp_logo.Dispose();
                            ms.Dispose();
                            // Only the first report page gets the watermark.
                            page1.Watermark = watermark_new;
                        }
                    }
                    // watermark: end
                    Rapport.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    // StartDato is today and SlutDato is one month later, both in the short date
                    // format of the current culture.
                    Rapport.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                    // For example, if today is the 31st of a month and the next month is shorter,
                    // AddMonths gives that next month's last day.
                    Rapport.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                    Rapport.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                    // The copy names from the array above are used when the report is printed.
                    Rapport.PrintSettings.CopyNames = copies;
                    // FirstCharToUpper receives doc_title directly, which can be null.
                    Rapport.SetParameterValue("DocType", ToolCase.FirstCharToUpper(doc_title));
                    // TilbudNr is always set to "0" here.
                    Rapport.SetParameterValue("TilbudNr", "0");
                    // These parameters pass on the flags after they were cleared for empty tables
                    // above.
                    Rapport.SetParameterValue("part_level_1", _level_1);
                    Rapport.SetParameterValue("part_level_2", _level_2);
                    // These values end up in the prepared report, so a section whose flag is false
                    // is hidden even when the caller asked for it.
                    Rapport.SetParameterValue("part_level_total", _level_total);
                    // The report is prepared only after all data and parameters are set, because
                    // preparing reads them.
                    Rapport.Prepare();
                    // The designer's layout is refreshed after preparation, so it shows the report
                    // as it is now loaded.
                    Designer.RefreshLayout();

                    // The wait form is closed before output, so it does not stay on top of the
                    // preview or print dialog.
                    _runWaitForm.CloseWaitForm(200);
                    // The wait form is disposed here as well as in the catch. An exception thrown
                    // after this point reaches the catch, which calls CloseWaitForm and Dispose on
                    // it again.
                    _runWaitForm.Dispose();

                    // Output happens only when at least one non-Ydelse row was found. Otherwise
                    // the user gets a message and nothing is printed.
                    if (_print1)
                    {
                        // When this flag is false, the report is printed with Print().
                        // numberofcopies is not applied in that case, so the Copies value from the
                        // loaded layout is used.
                        if (use_global_printOutTo)
                        {
                            // When the global output setting is used, the output type comes from
                            // the global setting and the copy count comes from the caller.
                            var v = (RepOutputType)GlobalVar.PrintOutputTo;
                            // The caller's copy count is applied before output, and CopyNames was
                            // already set above.
                            Rapport.PrintSettings.Copies = numberofcopies;

                            if (Rapport != null)// Preview save printtype (direct)
                            {
                                // The output type is taken from GlobalVar.PrintOutputTo and cast
                                // to RepOutputType. The report detail is passed on with it.
                                ReportFunctions.OutPutReport_Mdi(Rapport, v, RepDetail);

                                return true;
                            }

                            return false;
                        }
                        else
                            Rapport.Print();
                    }
                    else
                    {
                        // The report has been prepared but is neither printed nor shown.
                        LandaroMessageBox.Show("Udskriften indeholder ingen linjer! eller alle linjer har varetype ydelse", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // True is returned both after printing and after the "no lines" message, so
                    // true does not mean that something was output.
                    return true;
                }
                catch (Exception err)
                {
                    // Any failure closes the wait form, shows the message and logs the error. The
                    // method then returns false.
                    _runWaitForm.CloseWaitForm(200);
                    // This runs after CloseWaitForm, in the same order as on the normal path.
                    _runWaitForm.Dispose();

                    // Only the exception message is shown to the user, with "Fejl: " in front. The
                    // full exception object is passed to the log call below.
                    LandaroMessageBox.Show("Fejl: " + err.Message);

                    // Slashes, spaces and colons are stripped from the timestamp before it is
                    // passed to the log.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs print_work_order_pick_list (#FULL)", err);

                    // False is returned for any failure caught here, whether it happened while
                    // loading data, preparing the report or producing output.
                    return false;
                }

                #endregion              
            }
        }
    }
}
