/*
 * Builds and outputs a FastReport pick list for one temporary sales document. It loads the
 * document header and lines, then walks each line; assembled items are expanded into their
 * components, and optionally into one further level, in two component tables. Stocked items are
 * summed per item number into a total table. Every line and component row gets a storage position
 * name, looked up through the static product data and the loaded position list. The level flags
 * are switched off when their table ends up empty and are passed to the layout. The prepared
 * report is then printed directly or passed to the shared output routine; nothing is printed when
 * only service lines were found.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.inven_class;
using Landaro.Utilities.Loader;
using static Landaro.Utilities.ProductEnities;
using FastReport;
using FastReport.Design.StandardDesigner;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ToolLib;


namespace Landaro.Reports
{
    public partial class ReportsSales
    {
        /// <summary>
        /// RepDetail supplies the layout name, file and output details, FakHvd_tmp_id selects the
        /// temporary header and its lines, and numberofcopies is applied only when something is
        /// printed. The three level flags ask for component level 1, level 2 and the total section.
        /// Inside the method they are only ever switched off, never on. Returns false when an
        /// exception is caught or when the shared output routine is used without a report object;
        /// every other path, including the "no lines" message, ends with true.
        /// </summary>
        public bool print_sales_order_pick_list_old(ReportDetailData RepDetail, int FakHvd_tmp_id, int numberofcopies, string _shortlang, string doc_title, bool use_global_printOutTo,
bool _level_1, bool _level_2, bool _level_total)
        {
            // The connection's data adapter is shared by every query below. The using block
            // disposes it on all exits, including the early returns inside the print branch and
            // the catch.
            using (db_conn _cmdDb1 = new db_conn())
            {
                // Filled once from the position table further down and searched by id for every
                // line and component, so positions are read from the database only once per call.
                List<InvenPositionClass> _listInvenPosition = new List<InvenPositionClass>();
                // report1 and dc1 are both passed by ref to GenerateReport, which loads the layout
                // into them. They are disposed explicitly on the direct-print and no-lines paths.
                Report report1 = new Report();
                DesignerControl dc1 = new DesignerControl();

                // Sales settings are loaded for the active company and the current user before any
                // data is read; the call's result is not used in this method.
                sales_settings.get_settings((int)(GlobalVar.ActiveId), 0, GlobalVar._CurrentUserId);

                try
                {
                    // The wait form is assigned to a field, so the catch below closes and disposes
                    // the same instance. It is closed again on the success path once the report
                    // has been prepared.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Generere " + RepDetail.ReportName + " UDSKRIFT.", 200);

                    // Each "new DataTable(name)" here is immediately replaced by the table the
                    // query returns, so the name passed to the constructor is not what the report
                    // sees; the names that matter are the ones given to RegisterData.
                    DataTable FakWeb = new DataTable("FAKHVD_TMP");
                    FakWeb = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, _cmdDb1.da);

                    DataTable VarLin = new DataTable("FAKLIN_TMP");
                    // The line rows are later edited in place: the loop writes a position name
                    // into each one. The same table is then registered as "Fakturalinjer".
                    VarLin = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_tmp_id, _cmdDb1.da);

                    //Klargår felt til Placeringsnavn
                    VarLin.Columns.Add("InvenPosition_text", typeof(string));
                    // AcceptChanges after adding the column commits the table state. The new
                    // InvenPosition_text cell stays empty on each line until the loop sets it.
                    VarLin.AcceptChanges();
                    // All storage positions are read in one query and turned into a list. Each
                    // lookup below matches a product's InvenPosition_id against the list items' id
                    // and takes the first match's name.
                    System.Data.DataTable InvenTable = db_inven_locations_func.get_all_inven_positions(_cmdDb1.da);

                    _listInvenPosition = list_converter.inven_position_list_from_table(InvenTable);

                    DataTable CountryTable = new DataTable("Countries");
                    // The country table is not read here; it is only registered so the layout can
                    // resolve country data.
                    CountryTable = db_addresses_func.get_all_countries(_cmdDb1.da);

                    DataTable VareSamle = new DataTable("VareSamle");
                    // VareSamle holds level 1 rows: components of assembled order lines. Its base
                    // columns come from the assembly query, and five columns are added for the
                    // link to the order line, the pick quantity, the item type, the per-unit
                    // quantity and the position name.
                    VareSamle = db_assemble_product_func.get_assemble_by_item_no("", _cmdDb1.da);

                    VareSamle.Columns.Add("line_link", typeof(Int16));
                    VareSamle.Columns.Add("antal_pick", typeof(decimal));
                    VareSamle.Columns.Add("VareType", typeof(int));
                    VareSamle.Columns.Add("antal_one", typeof(decimal));
                    VareSamle.Columns.Add("InvenPosition_text", typeof(string));
                    VareSamle.AcceptChanges();

                    // VareSamle1 holds level 2 rows: components of level 1 components that are
                    // themselves assemblies. It has the same columns as VareSamle, so both can be
                    // filled the same way.
                    DataTable VareSamle1 = new DataTable("VareSamle1");
                    VareSamle1 = db_assemble_product_func.get_assemble_by_item_no("", _cmdDb1.da);
                    VareSamle1.Columns.Add("line_link", typeof(Int16));
                    VareSamle1.Columns.Add("antal_pick", typeof(decimal));
                    VareSamle1.Columns.Add("VareType", typeof(int));
                    VareSamle1.Columns.Add("antal_one", typeof(decimal));
                    VareSamle1.Columns.Add("InvenPosition_text", typeof(string));
                    VareSamle1.AcceptChanges();

                    // VareSamleTotal is the summed pick total. Every insert below first searches
                    // it by VareNr and adds to an existing row when one matches, so each item
                    // number appears at most once and quantities from different lines and levels
                    // are added together.
                    DataTable VareSamleTotal = new DataTable("VareSamleTotal");
                    VareSamleTotal = db_assemble_product_func.get_assemble_by_item_no("", _cmdDb1.da);
                    VareSamleTotal.Columns.Add("line_link", typeof(Int16));
                    VareSamleTotal.Columns.Add("antal_pick", typeof(decimal));
                    VareSamleTotal.Columns.Add("VareType", typeof(int));
                    VareSamleTotal.Columns.Add("antal_one", typeof(decimal));
                    VareSamleTotal.Columns.Add("InvenPosition_text", typeof(string));
                    VareSamleTotal.AcceptChanges();

                    // The customer is looked up only when exactly one header row came back. A
                    // failed lookup with the header's customer number falls back to the lookup
                    // with an empty number, so an error here does not abort the report.
                    DataTable DebitorTable = new DataTable("Debitor");
                    //get from invoiceheader

                    if (FakWeb.Rows.Count == 1)
                    {
                        try
                        {
                            DebitorTable = db_debitor_func.get_debitor_by_debitor_no(FakWeb.Rows[0]["FakKundeNr"].ToString(), _cmdDb1.da);

                        }

                        catch
                        {
                            DebitorTable = db_debitor_func.get_debitor_by_debitor_no("", _cmdDb1.da);
                        }
                    }
                    else
                    {
                        DebitorTable = db_debitor_func.get_debitor_by_debitor_no("", _cmdDb1.da);
                    }

                    // count and count1 hold the header and line row counts; neither is read later
                    // in this method.
                    int count = FakWeb.Rows.Count;
                    int count1 = VarLin.Rows.Count;

                    // Set to true whenever a row that is not a service is written to a component
                    // or total table. When it stays false, the report is not printed and a message
                    // is shown instead.
                    bool demo = false;

                    // Processes each order line once. Assembled lines are expanded, other stocked
                    // lines go straight to the total, and every line gets its position text
                    // written back at the end of the iteration.
                    foreach (DataRow myLB in VarLin.Rows)
                    {
                        string InvenPosition_text = "";
                        // Lines with no item number, such as pure text lines, skip all lookups and
                        // keep an empty position text.
                        if ((myLB["VareNr"].ToString() ?? "") != "")
                        {
                            int _myvaretypeInt = 0;
                            // An item type or quantity that cannot be parsed leaves 0. The type is
                            // then the enum value 0 and the quantity 0, so later pick quantities
                            // for that line become 0.
                            int.TryParse((myLB["Varetype"] ?? "").ToString(), out _myvaretypeInt);
                            LagerVareTyper _VareType = (LagerVareTyper)_myvaretypeInt;
                            decimal Antal = new decimal(0.00);
                            decimal.TryParse((myLB["Antal"] ?? "").ToString(), out Antal);

                            var myVareNr = myLB["VareNr"].ToString();

                            //---------------------------------- find position-tekst  -------------------------------

                            product_static_list ProStatic = ProductTools.GetStaticProduct(myVareNr);
                            // Position text rules, applied the same way here and for both
                            // component levels: no static product, a missing id or an id of 0 or
                            // less gives "". When the position list is empty, the text "findes
                            // ikke!" is used. An id with no match in the list also gives "". For
                            // example, id 7 with a list entry id 7 named "A-12" gives "A-12".
                            if (ProStatic != null)
                            {
                                int _inven_position_int = -1;

                                // _inven_position_int starts at -1, so a null or unparsable
                                // InvenPosition_id leads into the empty-text branch.
                                if (ProStatic.InvenPosition_id != null)
                                    int.TryParse(Convert.ToString(ProStatic.InvenPosition_id), out _inven_position_int);

                                if (_inven_position_int > 0)
                                {
                                    if (_listInvenPosition.Count() > 0)
                                    {
                                        InvenPositionClass _invenpos2 = (from x in _listInvenPosition where x.id == _inven_position_int select x).FirstOrDefault();
                                        if (_invenpos2 != null)
                                            InvenPosition_text = _invenpos2.name;
                                        else
                                            InvenPosition_text = "";
                                    }
                                    else
                                        InvenPosition_text = "findes ikke!";
                                }
                                else
                                    InvenPosition_text = "";
                            }
                            else
                                InvenPosition_text = "";


                            // Assembled lines are expanded only when level 1 is requested. With
                            // _level_1 false the line falls to the else-if further down and is
                            // totalled as a single item, like any stocked product.
                            if (_VareType == LagerVareTyper.sammensatvare && _level_1)
                            {
                                // Components of this assembly. This table is walked twice: first
                                // to fill level 1 and the total, then again to expand components
                                // that are assemblies themselves.
                                DataTable VarSam = db_assemble_product_func.get_assemble_by_item_no(myVareNr, _cmdDb1.da);

                                foreach (DataRow mySV in VarSam.Rows)
                                {
                                    string _inven_post_text = "";
                                    var SamVare = mySV["VareNr"].ToString();

                                    DataTable Pro = db_products_func.get_product_by_product_no(SamVare, true, _cmdDb1.da);
                                    // A component with no matching product row is left out of
                                    // level 1 and the total; the second pass over VarSam checks
                                    // the product again on its own.
                                    if (Pro.Rows.Count == 0)
                                        continue;
                                    int _myInLineItemVaretypeInt = 0;
                                    int.TryParse(Pro.Rows[0]["VareType"].ToString(), out _myInLineItemVaretypeInt);
                                    LagerVareTyper _InlineItemVareType = (LagerVareTyper)_myInLineItemVaretypeInt;
                                    decimal AntSam = new decimal(0.00);
                                    decimal.TryParse((mySV["Antal"] ?? "").ToString(), out AntSam);

                                    // Service components are left out of both the level 1 table
                                    // and the total, since they are not picked.
                                    if (_InlineItemVareType != LagerVareTyper.ydelse)
                                    {
                                        demo = true;
                                        #region - lvl 1 Tabel -
                                        DataRow Item1 = VareSamle.NewRow();
                                        Item1["Company"] = (int)(GlobalVar.ActiveId);
                                        Item1["SamleVareNr"] = mySV["SamleVareNr"];
                                        Item1["VareNr"] = mySV["VareNr"];
                                        Item1["Navn"] = mySV["Navn"];
                                        Item1["Antal"] = mySV["Antal"];
                                        Item1["StdKost"] = mySV["StdKost"];
                                        Item1["Enhed"] = mySV["Enhed"];
                                        Item1["LinieNr"] = mySV["LinieNr"];
                                        Item1["StdSalg"] = mySV["StdSalg"];
                                        // line_link ties the component row to the order line it
                                        // came from, through that line's LinieNr, so the layout
                                        // can group components under their order line.
                                        Item1["line_link"] = myLB["LinieNr"];
                                        // The pick quantity is the per-unit component quantity
                                        // times the ordered quantity. For example, a line with
                                        // Antal 3 and a component with Antal 2 per assembly gives
                                        // antal_pick 6 and antal_one 2.
                                        Item1["antal_pick"] = AntSam * Antal;
                                        Item1["VareType"] = _myInLineItemVaretypeInt;
                                        Item1["antal_one"] = AntSam;

                                        var myVareNr1 = SamVare;

                                        //---------------------------------- find position-tekst  -------------------------------
                                        product_static_list ProStatic1 = ProductTools.GetStaticProduct(myVareNr1);
                                        if (ProStatic1 != null)
                                        {
                                            int _inven_position_int = -1;

                                            if (ProStatic1.InvenPosition_id != null)
                                                int.TryParse(Convert.ToString(ProStatic1.InvenPosition_id), out _inven_position_int);

                                            if (_inven_position_int > 0)
                                            {
                                                if (_listInvenPosition.Count() > 0)
                                                    _inven_post_text = (from x in _listInvenPosition where x.id == _inven_position_int select x).FirstOrDefault()?.name ?? "";
                                                else
                                                    _inven_post_text = "findes ikke!";
                                            }
                                            else
                                                _inven_post_text = "";
                                        }
                                        else
                                            _inven_post_text = "";

                                        Item1["InvenPosition_text"] = _inven_post_text;
                                        #endregion

                                        // The row is added to level 1 whatever its own type, so
                                        // assembled components are always listed here even when
                                        // they are expanded again at level 2.
                                        VareSamle.Rows.Add(Item1);
                                        VareSamle.AcceptChanges();

                                        #region - Subtotal Table -
                                        // Plain stocked components are always counted in the
                                        // total. Assembled components are counted as a whole only
                                        // when level 2 is off; when level 2 is on, their own
                                        // components are counted instead in the second pass, so
                                        // the same parts are never counted twice.
                                        if (_InlineItemVareType != LagerVareTyper.sammensatvare)
                                        {
                                            // When the total table is empty there is nothing to
                                            // search, so the row is added directly with this
                                            // component's quantities.
                                            if (VareSamleTotal.Rows.Count == 0)
                                            {
                                                DataRow ItemFA2 = VareSamleTotal.NewRow();
                                                ItemFA2["Company"] = (int)(GlobalVar.ActiveId);
                                                ItemFA2["SamleVareNr"] = mySV["SamleVareNr"];
                                                ItemFA2["VareNr"] = mySV["VareNr"];
                                                ItemFA2["Navn"] = mySV["Navn"];
                                                ItemFA2["Antal"] = mySV["Antal"];
                                                ItemFA2["StdKost"] = mySV["StdKost"];
                                                ItemFA2["Enhed"] = mySV["Enhed"];
                                                ItemFA2["LinieNr"] = mySV["LinieNr"];
                                                ItemFA2["StdSalg"] = mySV["StdSalg"];
                                                ItemFA2["line_link"] = myLB["LinieNr"];
                                                ItemFA2["antal_pick"] = AntSam * Antal;
                                                ItemFA2["VareType"] = _myInLineItemVaretypeInt;
                                                ItemFA2["antal_one"] = AntSam;
                                                ItemFA2["InvenPosition_text"] = _inven_post_text;

                                                VareSamleTotal.Rows.Add(ItemFA2);
                                                VareSamleTotal.AcceptChanges();
                                            }
                                            else if (VareSamleTotal.Rows.Count > 0)
                                            {
                                                bool _tjek = false;
                                                // Linear search by VareNr. Because every insert into
                                                // the total goes through this check, at most one row
                                                // can match, and the break stops the search once the
                                                // match is updated.
                                                foreach (DataRow myFA2 in VareSamleTotal.Rows)
                                                {
                                                    string _valueSA = mySV["VareNr"].ToString();
                                                    string _valueRE = myFA2["VareNr"].ToString();
                                                    if (_valueSA == _valueRE)
                                                    {
                                                        // The match is changed through its index instead of
                                                        // through the loop variable. Only cell values
                                                        // change, no rows are added or removed, so the
                                                        // running foreach is not disturbed before the break.
                                                        int myIndex1 = VareSamleTotal.Rows.IndexOf(myFA2);
                                                        decimal antal_lvl2 = new decimal(0.00);
                                                        decimal.TryParse(myFA2["antal_one"].ToString(), out antal_lvl2);

                                                        decimal antal_lvl3 = new decimal(0.00);
                                                        decimal.TryParse(myFA2["antal_pick"].ToString(), out antal_lvl3);

                                                        // Both sums grow with the new component. For
                                                        // example, an existing row with antal_one 2 and
                                                        // antal_pick 6, met again with Antal 2 on an order
                                                        // line of 5, becomes antal_one 4 and antal_pick 6 +
                                                        // 10 = 16.
                                                        VareSamleTotal.Rows[myIndex1]["antal_one"] = antal_lvl2 + AntSam;
                                                        VareSamleTotal.Rows[myIndex1]["antal_pick"] = antal_lvl3 + (AntSam * Antal);
                                                        _tjek = true;
                                                        break;
                                                    }
                                                }

                                                // No row had this item number, so a new total row is
                                                // started with the component's own quantities and
                                                // position text.
                                                if (_tjek == false)
                                                {
                                                    DataRow Item2 = VareSamleTotal.NewRow();
                                                    Item2["Company"] = (int)(GlobalVar.ActiveId);
                                                    Item2["SamleVareNr"] = mySV["SamleVareNr"];
                                                    Item2["VareNr"] = mySV["VareNr"];
                                                    Item2["Navn"] = mySV["Navn"];
                                                    Item2["Antal"] = mySV["Antal"];
                                                    Item2["StdKost"] = mySV["StdKost"];
                                                    Item2["Enhed"] = mySV["Enhed"];
                                                    Item2["LinieNr"] = mySV["LinieNr"];
                                                    Item2["StdSalg"] = mySV["StdSalg"];
                                                    Item2["line_link"] = myLB["LinieNr"];
                                                    Item2["antal_pick"] = AntSam * Antal;
                                                    Item2["VareType"] = _myInLineItemVaretypeInt;
                                                    Item2["antal_one"] = AntSam;
                                                    Item2["InvenPosition_text"] = _inven_post_text;

                                                    VareSamleTotal.Rows.Add(Item2);
                                                    VareSamleTotal.AcceptChanges();
                                                }
                                                else if (_tjek == true)
                                                {
                                                    VareSamleTotal.AcceptChanges();
                                                }
                                            }
                                        }

                                        else if (_InlineItemVareType == LagerVareTyper.sammensatvare && !_level_2)
                                        {
                                            // Same merge as above for an assembled component that
                                            // is not expanded further. It is totalled as one
                                            // pickable unit under its own item number, with the
                                            // same quantity formula.
                                            if (VareSamleTotal.Rows.Count == 0)
                                            {
                                                DataRow ItemFA22 = VareSamleTotal.NewRow();
                                                ItemFA22["Company"] = (int)(GlobalVar.ActiveId);
                                                ItemFA22["SamleVareNr"] = mySV["SamleVareNr"];
                                                ItemFA22["VareNr"] = mySV["VareNr"];
                                                ItemFA22["Navn"] = mySV["Navn"];
                                                ItemFA22["Antal"] = mySV["Antal"];
                                                ItemFA22["StdKost"] = mySV["StdKost"];
                                                ItemFA22["Enhed"] = mySV["Enhed"];
                                                ItemFA22["LinieNr"] = mySV["LinieNr"];
                                                ItemFA22["StdSalg"] = mySV["StdSalg"];
                                                ItemFA22["line_link"] = myLB["LinieNr"];

                                                ItemFA22["antal_pick"] = AntSam * Antal;
                                                ItemFA22["VareType"] = _myInLineItemVaretypeInt;
                                                ItemFA22["antal_one"] = AntSam;
                                                ItemFA22["InvenPosition_text"] = _inven_post_text;
                                                VareSamleTotal.Rows.Add(ItemFA22);
                                                VareSamleTotal.AcceptChanges();
                                            }
                                            else if (VareSamleTotal.Rows.Count > 0)
                                            {
                                                bool _tjek2 = false;
                                                foreach (DataRow myFA22 in VareSamleTotal.Rows)
                                                {
                                                    string _valueSA2 = mySV["VareNr"].ToString();
                                                    string _valueRE2 = myFA22["VareNr"].ToString();
                                                    if (_valueSA2 == _valueRE2)
                                                    {
                                                        int myIndex2 = VareSamleTotal.Rows.IndexOf(myFA22);
                                                        decimal antal_lvl2 = new decimal(0.00);
                                                        decimal.TryParse(myFA22["antal_one"].ToString(), out antal_lvl2);

                                                        decimal antal_lvl3 = new decimal(0.00);
                                                        decimal.TryParse(myFA22["antal_pick"].ToString(), out antal_lvl3);

                                                        VareSamleTotal.Rows[myIndex2]["antal_one"] = antal_lvl2 + AntSam;
                                                        VareSamleTotal.Rows[myIndex2]["antal_pick"] = antal_lvl3 + (AntSam * Antal);
                                                        _tjek2 = true;
                                                        break;
                                                    }
                                                }

                                                if (_tjek2 == false)
                                                {
                                                    DataRow Item22 = VareSamleTotal.NewRow();
                                                    Item22["Company"] = (int)(GlobalVar.ActiveId);
                                                    Item22["SamleVareNr"] = mySV["SamleVareNr"];
                                                    Item22["VareNr"] = mySV["VareNr"];
                                                    Item22["Navn"] = mySV["Navn"];
                                                    Item22["Antal"] = mySV["Antal"];
                                                    Item22["StdKost"] = mySV["StdKost"];
                                                    Item22["Enhed"] = mySV["Enhed"];
                                                    Item22["LinieNr"] = mySV["LinieNr"];
                                                    Item22["StdSalg"] = mySV["StdSalg"];
                                                    Item22["line_link"] = myLB["LinieNr"];
                                                    Item22["antal_pick"] = AntSam * Antal;
                                                    Item22["VareType"] = _myInLineItemVaretypeInt;
                                                    Item22["antal_one"] = AntSam;
                                                    Item22["InvenPosition_text"] = _inven_post_text;
                                                    VareSamleTotal.Rows.Add(Item22);
                                                    VareSamleTotal.AcceptChanges();
                                                }
                                                else if (_tjek2 == true)
                                                {
                                                    VareSamleTotal.AcceptChanges();
                                                }
                                            }
                                        }
                                        #endregion

                                    }
                                }

                                //-------- 2. Lag ------------------------
                                foreach (DataRow VSdr in VarSam.Rows)
                                {
                                    // Second pass over the level 1 components. It only expands
                                    // components that are assemblies when level 2 is requested,
                                    // and it runs inside the level 1 branch, so level 2 never
                                    // appears without level 1.
                                    var VarNr2 = VSdr["VareNr"].ToString();
                                    DataTable Pro2 = db_products_func.get_product_by_product_no(VarNr2, true, _cmdDb1.da);
                                    if (Pro2.Rows.Count > 0)
                                    {
                                        int _myLine2ItemVaretypeInt = 0;
                                        int.TryParse(Pro2.Rows[0]["VareType"].ToString(), out _myLine2ItemVaretypeInt);
                                        LagerVareTyper _Line2ItemVareType = (LagerVareTyper)_myLine2ItemVaretypeInt;

                                        decimal Antal2 = new decimal(0.00);
                                        // Antal2 is the quantity of this assembled component per
                                        // order-line unit. It multiplies the quantities of its own
                                        // components below.
                                        decimal.TryParse(VSdr["Antal"].ToString(), out Antal2);

                                        if (_Line2ItemVareType == LagerVareTyper.sammensatvare && _level_2)
                                        {
                                            // Only one further level is expanded. A level 2
                                            // component that is itself an assembly is listed and
                                            // totalled as a single item, and its contents are not
                                            // read.
                                            DataTable VarSam2 = db_assemble_product_func.get_assemble_by_item_no(VarNr2, _cmdDb1.da);
                                            if (VarSam2.Rows.Count > 0)
                                            {
                                                foreach (DataRow mySV2 in VarSam2.Rows)
                                                {
                                                    string _inven_post_text = "";
                                                    decimal AntSam = new decimal(0.00);
                                                    decimal.TryParse(mySV2["Antal"].ToString(), out AntSam);

                                                    var SamVare2 = mySV2["VareNr"].ToString();
                                                    DataTable Pro = db_products_func.get_product_by_product_no(SamVare2, true, _cmdDb1.da);
                                                    // When the product is not found the type stays 0,
                                                    // cast to the enum, and the row is still processed
                                                    // with that type instead of being skipped as in
                                                    // level 1.
                                                    int _myInLine1ItemVaretypeInt = 0;

                                                    if (Pro.Rows.Count > 0)
                                                    {
                                                        int.TryParse(Pro.Rows[0]["VareType"].ToString(), out _myInLine1ItemVaretypeInt);
                                                    }
                                                    LagerVareTyper _InLine1ItemVareType = (LagerVareTyper)_myInLine1ItemVaretypeInt;

                                                    if (_InLine1ItemVareType != LagerVareTyper.ydelse)
                                                    {
                                                        // Level 2 rows are recorded in VareSamle1.
                                                        // SamleVareNr is set to the level 1 assembly VarNr2,
                                                        // and line_link to that component's LinieNr inside
                                                        // the parent assembly, not to the order line.
                                                        demo = true;
                                                        DataRow Item1122 = VareSamle1.NewRow();

                                                        #region - lvl 3 TABEL -
                                                        Item1122["Company"] = (int)(GlobalVar.ActiveId);
                                                        Item1122["SamleVareNr"] = VarNr2;
                                                        Item1122["VareNr"] = mySV2["VareNr"];
                                                        Item1122["Navn"] = mySV2["Navn"];
                                                        Item1122["Antal"] = mySV2["Antal"];
                                                        Item1122["StdKost"] = mySV2["StdKost"];
                                                        Item1122["Enhed"] = mySV2["Enhed"];
                                                        Item1122["LinieNr"] = mySV2["LinieNr"];
                                                        Item1122["StdSalg"] = mySV2["StdSalg"];
                                                        Item1122["line_link"] = VSdr["LinieNr"];
                                                        // Quantities multiply through both levels. For
                                                        // example, 4 per sub-assembly, 2 sub-assemblies per
                                                        // unit and 3 units ordered give antal_pick 24, while
                                                        // antal_one keeps the 4.
                                                        Item1122["antal_pick"] = AntSam * Antal2 * Antal;
                                                        Item1122["VareType"] = _myInLine1ItemVaretypeInt;
                                                        Item1122["antal_one"] = AntSam;

                                                        var myVareNr2 = SamVare2;
                                                        //---------------------------------- find position-tekst  -------------------------------
                                                        product_static_list ProStatic2 = ProductTools.GetStaticProduct(myVareNr2);
                                                        if (ProStatic2 != null)
                                                        {
                                                            int _inven_position_int = -1;

                                                            if (ProStatic2.InvenPosition_id != null)
                                                                int.TryParse(Convert.ToString(ProStatic2.InvenPosition_id), out _inven_position_int);

                                                            if (_inven_position_int > 0)
                                                            {
                                                                if (_listInvenPosition.Count() > 0)
                                                                    _inven_post_text = (from x in _listInvenPosition where x.id == _inven_position_int select x).FirstOrDefault()?.name ?? "";
                                                                else
                                                                    _inven_post_text = "findes ikke!";
                                                            }
                                                            else
                                                                _inven_post_text = "";
                                                        }
                                                        else
                                                            _inven_post_text = "";

                                                        Item1122["InvenPosition_text"] = _inven_post_text;
                                                        #endregion
                                                        VareSamle1.Rows.Add(Item1122);
                                                        VareSamle1.AcceptChanges();
                                                    }

                                                    // Services are skipped here as well, so they reach
                                                    // neither the level 2 table nor the total.
                                                    if (_InLine1ItemVareType == LagerVareTyper.ydelse)
                                                        continue;

                                                    #region - Subtotal Table 2 -
                                                    // Same total merge as for level 1, keyed by the
                                                    // level 2 component's VareNr. Its pick quantity also
                                                    // carries both multipliers, so a part that also
                                                    // appears directly at level 1 is summed into the
                                                    // same row.
                                                    if (VareSamleTotal.Rows.Count == 0)
                                                    {
                                                        DataRow ItemFA232 = VareSamleTotal.NewRow();
                                                        ItemFA232["Company"] = (int)(GlobalVar.ActiveId);
                                                        ItemFA232["SamleVareNr"] = VarNr2;
                                                        ItemFA232["VareNr"] = mySV2["VareNr"];
                                                        ItemFA232["Navn"] = mySV2["Navn"];
                                                        ItemFA232["Antal"] = mySV2["Antal"];
                                                        ItemFA232["StdKost"] = mySV2["StdKost"];
                                                        ItemFA232["Enhed"] = mySV2["Enhed"];
                                                        ItemFA232["LinieNr"] = mySV2["LinieNr"];
                                                        ItemFA232["StdSalg"] = mySV2["StdSalg"];
                                                        ItemFA232["line_link"] = VSdr["LinieNr"];

                                                        ItemFA232["antal_pick"] = AntSam * Antal2 * Antal;
                                                        ItemFA232["VareType"] = _myInLine1ItemVaretypeInt;
                                                        ItemFA232["antal_one"] = AntSam;
                                                        ItemFA232["InvenPosition_text"] = _inven_post_text;

                                                        VareSamleTotal.Rows.Add(ItemFA232);
                                                        VareSamleTotal.AcceptChanges();
                                                    }
                                                    else if (VareSamleTotal.Rows.Count > 0)
                                                    {
                                                        bool _tjek23 = false;
                                                        foreach (DataRow myFA232 in VareSamleTotal.Rows)
                                                        {
                                                            string _valueSA23 = mySV2["VareNr"].ToString();
                                                            string _valueRE23 = myFA232["VareNr"].ToString();
                                                            if (_valueSA23 == _valueRE23)
                                                            {
                                                                int myIndex23 = VareSamleTotal.Rows.IndexOf(myFA232);
                                                                decimal antal_lvl2 = new decimal(0.00);
                                                                decimal.TryParse(myFA232["antal_one"].ToString(), out antal_lvl2);

                                                                decimal antal_lvl3 = new decimal(0.00);
                                                                decimal.TryParse(myFA232["antal_pick"].ToString(), out antal_lvl3);

                                                                VareSamleTotal.Rows[myIndex23]["antal_one"] = antal_lvl2 + AntSam;
                                                                // The added pick amount uses all three factors,
                                                                // matching the value written to VareSamle1 for the
                                                                // same component.
                                                                VareSamleTotal.Rows[myIndex23]["antal_pick"] = antal_lvl3 + (AntSam * Antal2 * Antal);
                                                                _tjek23 = true;
                                                                break;
                                                            }
                                                        }

                                                        if (_tjek23 == false)
                                                        {
                                                            DataRow Item23 = VareSamleTotal.NewRow();
                                                            Item23["Company"] = (int)(GlobalVar.ActiveId);
                                                            Item23["SamleVareNr"] = VarNr2;
                                                            Item23["VareNr"] = mySV2["VareNr"];
                                                            Item23["Navn"] = mySV2["Navn"];
                                                            Item23["Antal"] = mySV2["Antal"];
                                                            Item23["StdKost"] = mySV2["StdKost"];
                                                            Item23["Enhed"] = mySV2["Enhed"];
                                                            Item23["LinieNr"] = mySV2["LinieNr"];
                                                            Item23["StdSalg"] = mySV2["StdSalg"];
                                                            Item23["line_link"] = VSdr["LinieNr"];
                                                            Item23["antal_pick"] = AntSam * Antal2 * Antal;
                                                            Item23["VareType"] = _myInLine1ItemVaretypeInt;
                                                            Item23["antal_one"] = AntSam;
                                                            Item23["InvenPosition_text"] = _inven_post_text;
                                                            VareSamleTotal.Rows.Add(Item23);
                                                            VareSamleTotal.AcceptChanges();
                                                        }
                                                        else if (_tjek23 == true)
                                                        {
                                                            VareSamleTotal.AcceptChanges();
                                                        }
                                                    }
                                                    #endregion
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                            else if (_VareType != LagerVareTyper.ydelse)
                            {

                                // Reached for stocked lines that are not assemblies and for
                                // assembled lines when level 1 is off. The line is totalled under
                                // its own item number only if the product exists.
                                DataTable Pro2 = db_products_func.get_product_by_product_no(myVareNr, true, _cmdDb1.da);
                                if (Pro2.Rows.Count > 0)
                                {
                                    demo = true;

                                    string _Pro2Navn = Pro2.Rows[0]["Navn"].ToString();

                                    if (VareSamleTotal.Rows.Count == 0)
                                    {
                                        DataRow Item1233 = VareSamleTotal.NewRow();
                                        Item1233["Company"] = (int)(GlobalVar.ActiveId);
                                        // A directly totalled line is its own "assembly":
                                        // SamleVareNr and VareNr are both the line's item number,
                                        // LinieNr is 0, and cost and sales price come from the
                                        // order line's purchase price and price.
                                        Item1233["SamleVareNr"] = myVareNr;
                                        Item1233["VareNr"] = myVareNr;
                                        Item1233["Navn"] = _Pro2Navn;
                                        Item1233["Antal"] = Antal;
                                        Item1233["StdKost"] = myLB["VareKøbsPris"];
                                        Item1233["Enhed"] = myLB["Enhed"];
                                        Item1233["LinieNr"] = 0;
                                        Item1233["StdSalg"] = myLB["Pris"];
                                        Item1233["line_link"] = myLB["LinieNr"];
                                        // No component factor applies here, so antal_pick,
                                        // antal_one and Antal all equal the ordered quantity.
                                        Item1233["antal_pick"] = Antal;
                                        Item1233["VareType"] = _myvaretypeInt;
                                        Item1233["antal_one"] = Antal;
                                        Item1233["InvenPosition_text"] = InvenPosition_text;

                                        VareSamleTotal.Rows.Add(Item1233);
                                        VareSamleTotal.AcceptChanges();
                                    }
                                    else if (VareSamleTotal.Rows.Count > 0)
                                    {
                                        bool _tjek2 = false;
                                        foreach (DataRow myFA2 in VareSamleTotal.Rows)
                                        {
                                            string _valueSA2 = myVareNr;
                                            string _valueRE2 = myFA2["VareNr"].ToString();
                                            if (_valueSA2 == _valueRE2)
                                            {
                                                int myIndex2 = VareSamleTotal.Rows.IndexOf(myFA2);
                                                decimal antal_lvl2 = new decimal(0.00);
                                                decimal.TryParse(myFA2["antal_one"].ToString(), out antal_lvl2);

                                                decimal antal_lvl3 = new decimal(0.00);
                                                decimal.TryParse(myFA2["antal_pick"].ToString(), out antal_lvl3);

                                                // For a repeated item number the ordered quantity is
                                                // added to both sums. For example, an existing row
                                                // with 2 and a new line of 3 become antal_one 5 and
                                                // antal_pick 5.
                                                VareSamleTotal.Rows[myIndex2]["antal_one"] = antal_lvl2 + Antal;
                                                VareSamleTotal.Rows[myIndex2]["antal_pick"] = antal_lvl3 + Antal;
                                                _tjek2 = true;
                                                break;
                                            }
                                        }

                                        if (_tjek2 == false)
                                        {
                                            DataRow Item2333 = VareSamleTotal.NewRow();
                                            Item2333["Company"] = (int)(GlobalVar.ActiveId);
                                            Item2333["SamleVareNr"] = myVareNr;
                                            Item2333["VareNr"] = myVareNr;
                                            Item2333["Navn"] = _Pro2Navn;
                                            Item2333["Antal"] = Antal;
                                            Item2333["StdKost"] = myLB["VareKøbsPris"];
                                            Item2333["Enhed"] = myLB["Enhed"];
                                            Item2333["LinieNr"] = 0;
                                            Item2333["StdSalg"] = myLB["Pris"];
                                            Item2333["line_link"] = myLB["LinieNr"];
                                            Item2333["antal_pick"] = Antal;
                                            Item2333["VareType"] = _myvaretypeInt;
                                            Item2333["antal_one"] = Antal;
                                            Item2333["InvenPosition_text"] = InvenPosition_text;
                                            VareSamleTotal.Rows.Add(Item2333);
                                            VareSamleTotal.AcceptChanges();
                                        }
                                        else if (_tjek2 == true)
                                        {
                                            VareSamleTotal.AcceptChanges();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            InvenPosition_text = "";
                        }
                        // Every line gets its position text written back, empty for text lines and
                        // products with no position, before the lines are registered with the
                        // report.
                        myLB["InvenPosition_text"] = InvenPosition_text;
                    }
                    VarLin.AcceptChanges();


                    // The flags are only ever cleared, never set. A section the caller asked for
                    // is hidden when its table is empty, and a section the caller turned off stays
                    // off even when its table has rows.
                    if (VareSamleTotal.Rows.Count == 0)
                    {
                        _level_total = false;
                    }

                    if (VareSamle1.Rows.Count == 0)
                    {
                        _level_2 = false;
                    }

                    // With no level 1 rows there can be no level 2 rows either, so both level
                    // flags are cleared together.
                    if (VareSamle.Rows.Count == 0)
                    {
                        _level_1 = false;
                        _level_2 = false;
                    }

                    // Reads the document number from the first header row. When the header query
                    // returned no rows, this throws, and the catch below reports the error and
                    // returns false.
                    string _TilbudsNr = FakWeb.Rows[0]["BilagsNr"].ToString();
                    // Loads the layout named in RepDetail into report1 and dc1. It uses the
                    // class's _reporttype and the language code, and RepDetail.FileInUse and
                    // OtherLayoutToPDF are passed through.
                    ReportFunctions.GenerateReport(ref report1, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, ref dc1, RepDetail.OtherLayoutToPDF, false);


                    // The copy names are used in the order of the array: the first copy gets no
                    // name, the second the document title, and the third the title followed by "
                    // KOPI".
                    report1.PrintSettings.CopyNames = new[] { null, doc_title ?? "", doc_title + " KOPI" };

                    List<FIRMINFO> _firmainfo = new List<FIRMINFO>();
                    _firmainfo.Add(InMemoryLists.CompanyInfo());

                    // The company info is wrapped in a one-item list so it can be converted to a
                    // table and registered like the other sources. The names given here must match
                    // the data source names the layout uses.
                    report1.RegisterData(ListConverter.ListConverter_ToDataTable(_firmainfo), "Firmaoplysninger");
                    report1.RegisterData(FakWeb, "Fakturahoved");
                    report1.RegisterData(VarLin, "Fakturalinjer");
                    report1.RegisterData(DebitorTable, "Debitor");
                    report1.RegisterData(CountryTable, "Countries");

                    report1.RegisterData(VareSamle, "VareSamle");
                    report1.RegisterData(VareSamle1, "VareSamle1");
                    report1.RegisterData(VareSamleTotal, "VareSamleTotal");

                    // Each registered source is enabled so the layout can bind to it; this happens
                    // after registration and before Prepare.
                    report1.GetDataSource("Fakturahoved").Enabled = true;
                    report1.GetDataSource("Firmaoplysninger").Enabled = true;
                    report1.GetDataSource("Fakturalinjer").Enabled = true;
                    report1.GetDataSource("Debitor").Enabled = true;
                    report1.GetDataSource("Countries").Enabled = true;

                    report1.GetDataSource("VareSamle").Enabled = true;
                    report1.GetDataSource("VareSamle1").Enabled = true;
                    report1.GetDataSource("VareSamleTotal").Enabled = true;

                    // Only the first report page gets the watermark. First throws when the layout
                    // has no ReportPage, and that exception ends in the catch.
                    ReportPage myrep = report1.Pages.OfType<ReportPage>().First();

                    if (myrep != null)
                    {

                        if (InMemoryLists.CompanyInfo() != null)
                        {
                            if (InMemoryLists.CompanyInfo().watermark != null)
                            {
                                // The image is copied into a new Bitmap before the stream and the
                                // decoded image are disposed. An image loaded from a stream needs
                                // that stream while it is in use, so the copy is what keeps the
                                // watermark valid.
                                System.IO.MemoryStream ms = new System.IO.MemoryStream(InMemoryLists.CompanyInfo().watermark);
                                Image backgroundImage = Image.FromStream(ms);
                                FastReport.Watermark watermark1 = new FastReport.Watermark();
                                watermark1.Enabled = true;
                                watermark1.Image = new System.Drawing.Bitmap(backgroundImage);
                                backgroundImage.Dispose();
                                ms.Dispose();
                                myrep.Watermark = watermark1;
                            }
                        }
                    }

                        // The title is passed with its first character in upper case; the raw
                        // title is used for the copy names above.
                        report1.SetParameterValue("DocType", ToolLib.ToolCase.FirstCharToUpper(doc_title));

                    report1.SetParameterValue("TilbudNr", "0");
                    // The possibly cleared flags tell the layout which component and total
                    // sections to show.
                    report1.SetParameterValue("part_level_1", _level_1);
                    report1.SetParameterValue("part_level_2", _level_2);
                    report1.SetParameterValue("part_level_total", _level_total);

                    // Prepare builds the pages from the registered data and parameters, so every
                    // RegisterData and SetParameterValue call must come before it.
                    report1.Prepare();
                    dc1.RefreshLayout();
                    // The wait form is closed once preparation is done, before any printing or
                    // output starts.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // Output happens only when at least one row that is not a service was written;
                    // otherwise the user is told the print has no lines.
                    if (demo == true)
                    {
                        report1.PrintSettings.Copies = numberofcopies;
                        if (use_global_printOutTo)
                        {
                            // The global output setting is cast to the output type used by
                            // OutPutReport_Mdi. On this path report1 and dc1 are handed on and not
                            // disposed here.
                            RepOutputType myOut = (RepOutputType)GlobalVar.PrintOutputTo;
                            if (report1 != null)
                            {
                                ReportFunctions.OutPutReport_Mdi(report1, myOut, RepDetail);
                                return true;
                            }
                            else
                                return false;
                        }
                        else
                        {
                            // Direct print uses the copies set above, after which the report and
                            // designer control are disposed.
                            report1.Print();
                            report1.Dispose();
                            dc1.Dispose();
                        }
                    }
                    else
                    {
                        // Shown when no line and no component produced a row that is not a
                        // service; the method still ends by returning true.
                        LandaroMessageBox.Show("Udskriften indeholder ingen linjer! eller alle linjer har varetype ydelse",
                            "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        report1.Dispose();
                        dc1.Dispose();
                    }

                }
                catch (System.Exception exp1)
                {
                    // Any failure, including database, layout or output errors, closes the wait
                    // form, shows the message, logs the exception and returns false. The log text
                    // includes a time stamp with "/", " " and ":" replaced or removed.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    LandaroMessageBox.Show("Fejl: " + exp1.Message);
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs print_sales_order_pick_list (#FULL)", exp1, "");
                    return false;
                }
            }
            return true;
        }
    }
}
