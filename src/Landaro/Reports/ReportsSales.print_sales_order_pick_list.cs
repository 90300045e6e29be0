/*
 * Builds a warehouse pick list for one temporary sales document and hands it to FastReport for
 * printing or for the configured output. The header, its lines, the customer, countries and
 * inventory positions are all read over one open connection. Each sales line is then walked: its
 * position text is resolved and written back onto the line, bundle lines are opened into per-level
 * component tables, and leaf items are merged by VareNr into one total table. Plain item lines
 * skip the levels and go straight into the total. The tables are then registered under fixed
 * names, a company watermark and parameters are set, and the prepared report is output only when
 * some pickable row was found.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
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
using ToolLib;

namespace Landaro.Reports
{
    public partial class ReportsSales
    {
        /// <summary>
        /// This method builds and outputs a pick list for one temporary sales document, expanding
        /// bundles up to NumbersOfLevels levels (at most three). It returns false only on an
        /// exception or when the global-output branch finds no report.
        /// </summary>
        public bool print_sales_order_pick_list(ReportDetailData RepDetail, int FakHvd_tmp_id, int numberofcopies, string _shortlang, string doc_title,
                                     bool use_global_printOutTo, int NumbersOfLevels, bool PrintDetailList, bool PrintPickList, bool is_archive)
        {
            // Each tuple records, as text and in this order, a component's SamleVareNr, VareNr,
            // Antal and LinieNr, then the LinieNr it links to one level up, its pick quantity and
            // its type number. The first three lists are filled by expansion levels one, two and
            // three in turn.
            List<Tuple<string, string, string, string, string, string, string>> vareSamlerLevelOne = new List<Tuple<string, string, string, string, string, string, string>>();
            List<Tuple<string, string, string, string, string, string, string>> vareSamlerLevelTwo = new List<Tuple<string, string, string, string, string, string, string>>();
            List<Tuple<string, string, string, string, string, string, string>> vareSamlerLevelThree = new List<Tuple<string, string, string, string, string, string, string>>();
            List<Tuple<string, string, string, string, string, string, string>> vareSamlerLevelFour = new List<Tuple<string, string, string, string, string, string, string>>();
            // Filled once from the position table before the line loop and then only read, by id,
            // for every sales line and every component at every level.
            List<InvenPositionClass> _InvenPositionList = new List<InvenPositionClass>();

            // The database connection stays open for the whole build, because every lookup below
            // goes through conn.da.
            using (db_conn conn = new db_conn())
            {
                // create a new report instance
                Report _report = new Report();
                // The designer control is passed by reference into GenerateReport together with
                // the report, and its layout is refreshed only after the report has been prepared.
                DesignerControl designer1 = new DesignerControl();

                //Lets load the setting
                sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                // Any exception thrown from here on, whether from the queries, the row building or
                // the report engine, lands in the single catch at the end, which closes the wait
                // form, shows and logs the error and returns false.
                try
                {
                    // _runWaitForm is not declared in this method, so it lives on the ReportsSales
                    // instance and this call overwrites whatever it held before.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Generere " + RepDetail.ReportName + " UDSKRIFT.", 200);

                    // The table built here is replaced at once by the query result, so the name
                    // passed to the constructor does not survive; the report reaches the header
                    // through the name it is registered under. The number of header rows decides
                    // below whether a customer can be looked up.
                    DataTable datableFakHvd = new DataTable("FAKHVD_TMP");
                    datableFakHvd = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, conn.da);

                    // Lines are fetched by the same temporary header id, so header and lines
                    // always belong to the one document passed in.
                    DataTable dataTableFakLin = new DataTable("FAKLIN_TMP");
                    dataTableFakLin = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_tmp_id, conn.da);
                    // The extra column holds the resolved position name for each sales line.
                    // AcceptChanges keeps the added schema from showing up as pending changes.
                    dataTableFakLin.Columns.Add("InvenPosition_text", typeof(string));
                    dataTableFakLin.AcceptChanges();

                    // Countries are registered as their own source so the layout can use them;
                    // nothing in this method reads them.
                    DataTable dtCountries = new DataTable("Countries");
                    dtCountries = db_addresses_func.get_all_countries(conn.da);

                    // The position table is read once per call and turned into a list, so every
                    // position lookup below is an in-memory id search with no further queries.
                    DataTable dataTableInvenPositions = db_inven_locations_func.get_all_inven_positions(conn.da);
                    //Lets convert the list in memory
                    _InvenPositionList = list_converter.inven_position_list_from_table(dataTableInvenPositions);

                    // Four tables share the bundle schema plus the same seven added columns: this
                    // one holds first-level components, the next two the second and third levels,
                    // and the last the merged total. Every row written later fills the same column
                    // names, so a column added to one of them must be added to all four.
                    DataTable dataTableVareSamle = new DataTable("VareSamle");
                    // Calling this with an empty item number is used to get a table with the
                    // bundle schema. Extra columns are then added for the pick data that is filled
                    // in below.
                    dataTableVareSamle = db_assemble_product_func.get_assemble_by_item_no("", conn.da);
                    // line_link is an Int16 column, so every LinieNr copied into it, from sales
                    // lines or bundle definitions, has to fit the 16-bit signed range for the
                    // assignment to succeed.
                    dataTableVareSamle.Columns.Add("line_link", typeof(Int16));
                    // antal_pick is the quantity to take from stock: multiplied through every
                    // level for components, and the delivered quantity for direct lines.
                    dataTableVareSamle.Columns.Add("antal_pick", typeof(decimal));
                    // VareType holds the integer type, taken from the product master for
                    // components and from the sales line for direct lines.
                    dataTableVareSamle.Columns.Add("VareType", typeof(Int32));
                    // antal_one keeps the unmultiplied quantity: the per-bundle count for a
                    // component, the ordered count for a direct line.
                    dataTableVareSamle.Columns.Add("antal_one", typeof(decimal));
                    // InvenPosition_text receives the resolved position name, or an empty text
                    // when no positive position id exists for the item.
                    dataTableVareSamle.Columns.Add("InvenPosition_text", typeof(string));
                    dataTableVareSamle.Columns.Add("NetWeight", typeof(decimal));
                    dataTableVareSamle.Columns.Add("GrossWeight", typeof(decimal));
                    dataTableVareSamle.AcceptChanges();

                    // Second-level components go here, with line_link pointing at the LinieNr of
                    // their first-level parent inside its bundle definition.
                    DataTable dataTableVareSamle1 = new DataTable("VareSamle1");
                    dataTableVareSamle1 = db_assemble_product_func.get_assemble_by_item_no("", conn.da);
                    dataTableVareSamle1.Columns.Add("line_link", typeof(Int16));
                    dataTableVareSamle1.Columns.Add("antal_pick", typeof(decimal));
                    dataTableVareSamle1.Columns.Add("VareType", typeof(Int32));
                    dataTableVareSamle1.Columns.Add("antal_one", typeof(decimal));
                    dataTableVareSamle1.Columns.Add("InvenPosition_text", typeof(string));
                    dataTableVareSamle1.Columns.Add("NetWeight", typeof(decimal));
                    dataTableVareSamle1.Columns.Add("GrossWeight", typeof(decimal));
                    dataTableVareSamle1.AcceptChanges();

                    // This table is named "VareSamle1" like the one above; the report tells them
                    // apart by the names they are registered under, not by these table names.
                    DataTable dataTableVareSamle2 = new DataTable("VareSamle1");
                    // Third-level components go here, with line_link pointing at the LinieNr of
                    // their second-level parent.
                    dataTableVareSamle2 = db_assemble_product_func.get_assemble_by_item_no("", conn.da);
                    dataTableVareSamle2.Columns.Add("line_link", typeof(Int16));
                    dataTableVareSamle2.Columns.Add("antal_pick", typeof(decimal));
                    dataTableVareSamle2.Columns.Add("VareType", typeof(Int32));
                    dataTableVareSamle2.Columns.Add("antal_one", typeof(decimal));
                    dataTableVareSamle2.Columns.Add("InvenPosition_text", typeof(string));
                    dataTableVareSamle2.Columns.Add("NetWeight", typeof(decimal));
                    dataTableVareSamle2.Columns.Add("GrossWeight", typeof(decimal));
                    dataTableVareSamle2.AcceptChanges();

                    // This table collects the merged pick list across all lines and levels, with
                    // one row per VareNr.
                    DataTable dataTableVareSamle3 = new DataTable("VareSamleTotal");
                    // The total table starts empty; its first row comes from whichever branch
                    // below first finds a pickable item, and the empty-table and search branches
                    // then keep it at one row per VareNr.
                    dataTableVareSamle3 = db_assemble_product_func.get_assemble_by_item_no("", conn.da);
                    dataTableVareSamle3.Columns.Add("line_link", typeof(Int16));
                    dataTableVareSamle3.Columns.Add("antal_pick", typeof(decimal));
                    dataTableVareSamle3.Columns.Add("VareType", typeof(Int32));
                    dataTableVareSamle3.Columns.Add("antal_one", typeof(decimal));
                    dataTableVareSamle3.Columns.Add("InvenPosition_text", typeof(string));
                    dataTableVareSamle3.Columns.Add("NetWeight", typeof(decimal));
                    dataTableVareSamle3.Columns.Add("GrossWeight", typeof(decimal));
                    dataTableVareSamle3.AcceptChanges();

                    // The constructed table is replaced in every branch below, so the Debitor
                    // table that gets registered is always one returned by a query.
                    DataTable dtDebitor = new DataTable("Debitor");
                    // The customer is looked up only when exactly one header row exists. Otherwise
                    // the lookup uses an empty number, which still yields a table with the
                    // customer schema to register.
                    if (datableFakHvd.Rows.Count == 1)
                    {
                        // A failed customer lookup falls back to the empty-number query, so the
                        // report always gets a Debitor table.
                        try
                        {
                            // FakKundeNr is read from the only header row and passed as text; a
                            // DBNull value becomes an empty string through ToString and so runs
                            // the same query as the fallback.
                            dtDebitor = db_debitor_func.get_debitor_by_debitor_no(datableFakHvd.Rows[0]["FakKundeNr"].ToString(), conn.da);
                        }
                        catch
                        {
                            // The catch has no filter, so any exception from the lookup leads to
                            // the empty-number query; an exception from this second query is not
                            // caught here and goes to the outer handler.
                            dtDebitor = db_debitor_func.get_debitor_by_debitor_no("", conn.da);
                        }
                    }
                    else
                        dtDebitor = db_debitor_func.get_debitor_by_debitor_no("", conn.da);

                    int headerRowCount = datableFakHvd.Rows.Count;
                    int linesRowCount = dataTableFakLin.Rows.Count;

                    // Set true in four places: at each of the three bundle levels for any
                    // non-service component, and in the direct branch for a non-service line whose
                    // product is known. A document whose bundles hold only services, and which has
                    // no other lines, therefore ends in the information message.
                    Boolean foundAssembleProducts = false;

                    // The loop writes a value into each line row while enumerating the table; only
                    // cell values change and no rows are added or removed, so the enumeration is
                    // not disturbed.
                    foreach (DataRow dataRowFakLin in dataTableFakLin.Rows)
                    {
                        // Reset for each line so that a position found for one line never carries
                        // into the next.
                        string _inven_position_text = "";

                        // A DBNull item number becomes an empty string through ToString, so such a
                        // line is handled like a text line.
                        string ItemNo = dataRowFakLin["VareNr"].ToString();

                        // Lines without an item number, such as text lines, get an empty position
                        // text and are not expanded.
                        if (!string.IsNullOrEmpty(ItemNo))
                        {
                            //lets get varetype to check if the product is a bundle product
                            int varetypeint = 0; int.TryParse(dataRowFakLin["Varetype"].ToString(), out varetypeint);
                            // A type value that fails to parse becomes 0 and is cast as is; the
                            // cast does not check that the number is a defined LagerVareTyper
                            // member.
                            LagerVareTyper VareType = (LagerVareTyper)varetypeint;

                            // Quantities that fail to parse count as 0, which makes every derived
                            // pick quantity and weight 0 as well.
                            decimal _LineQty = 0.00M; decimal.TryParse(dataRowFakLin["Antal"].ToString(), out _LineQty);
                            // Only the direct-line branch uses this delivered quantity; bundle
                            // expansion multiplies from the ordered quantity in _LineQty instead.
                            decimal _LevAmt = 0.00M; decimal.TryParse(dataRowFakLin["LevAntal"].ToString(), out _LevAmt);
                            // A null result means the item is not in the static product list. The
                            // line then gets an empty position text and adds nothing in the direct
                            // branch, but a bundle line is still expanded, because the bundle test
                            // below does not look at this value.
                            product_static_list lagerVareMaster = ProductTools.GetStaticProduct(ItemNo);

                            // lets get  inventory position
                            if (lagerVareMaster != null)
                            {
                                // Starting at -1 means "no position". Only a positive id is looked
                                // up.
                                int inven_position_int = -1;
                                //First we check for the products inventory position, then if the product inventory position doesn't exist, OR the product isn't in stock list then we search the posted position
                                if (lagerVareMaster.InvenPosition_id.HasValue)
                                    int.TryParse(lagerVareMaster.InvenPosition_id.ToString(), out inven_position_int);
                                // The sales line's Lokation is parsed as text, so an empty or
                                // non-numeric value leaves the position at 0 and the text stays
                                // empty.
                                if (inven_position_int <= 0)
                                    int.TryParse(Convert.ToString(dataRowFakLin["Lokation"]), out inven_position_int);

                                if (inven_position_int > 0)
                                {
                                    // The text "findes ikke!" is shown only when the position list
                                    // is entirely empty. A known list with no matching id gives an
                                    // empty text.
                                    if (_InvenPositionList.Count() > 0)
                                    {
                                        // When several positions share an id, FirstOrDefault
                                        // returns the first one in list order.
                                        InvenPositionClass _InvenPositionClass = _InvenPositionList.Where(x => x.id == inven_position_int).FirstOrDefault();
                                        if (_InvenPositionClass != null)
                                            _inven_position_text = _InvenPositionClass.name;
                                        else
                                            _inven_position_text = "";
                                    }
                                    else
                                        _inven_position_text = "findes ikke!";
                                }
                                else
                                    _inven_position_text = "";
                            }
                            else
                                _inven_position_text = "";

                            // Only lines whose stored type is bundle are expanded, and only when
                            // at least one level is requested. A bundle line with NumbersOfLevels
                            // at 0 goes to the else branch and is listed as an ordinary item.
                            if (VareType == LagerVareTyper.Samlevare && NumbersOfLevels >= 1)
                            {
                                // The components come straight from the bundle definition; an
                                // empty result adds nothing for this line and leaves
                                // foundAssembleProducts as it was.
                                DataTable dtSamleVare = db_assemble_product_func.get_assemble_by_item_no(ItemNo, conn.da);

                                // Components are handled in the order the definition query returns
                                // them, and that order decides which occurrence creates a total
                                // row that later occurrences merge into.
                                foreach (DataRow dr in dtSamleVare.Rows)
                                {
                                    // Reset for each component so a position text from one
                                    // component never reaches the next.
                                    string _inven_position_text_child = "";

                                    // The component's VareNr drives both the static product lookup
                                    // and the later merge in the total table.
                                    string ItemNoSamleVareChild = dr["VareNr"].ToString();
                                    product_static_list lagerVareMasterSamleVareChild = ProductTools.GetStaticProduct(ItemNoSamleVareChild);
                                    
                                    // Components missing from the static product list are skipped
                                    // entirely, together with anything beneath them.
                                    if (lagerVareMasterSamleVareChild != null)
                                    {
                                        // A component's type comes from the product master,
                                        // whereas the sales line's own type comes from the line
                                        // row.
                                        int varetypeintSamleVareChild = 0; int.TryParse(Convert.ToString(lagerVareMasterSamleVareChild.VareType), out varetypeintSamleVareChild);
                                        // The type decides three things below: a service is
                                        // dropped, a plain item is merged into the total, and a
                                        // bundle is either merged as one item or opened, depending
                                        // on NumbersOfLevels.
                                        LagerVareTyper SamleVareTypeChild = (LagerVareTyper)varetypeintSamleVareChild;

                                        // Antal in the definition is the quantity per one parent
                                        // bundle; a value that fails to parse counts as 0 and
                                        // zeroes this component's pick quantity.
                                        decimal _SamleVareAntalChild = 0.00M; decimal.TryParse(dr["Antal"].ToString(), out _SamleVareAntalChild);

                                        //Samlevare 1.niveau
                                        if (SamleVareTypeChild != LagerVareTyper.Ydelse)
                                        {
                                            // The flag is set for any pickable row. If it stays
                                            // false, nothing is printed and the user gets an
                                            // information box instead.
                                            foundAssembleProducts = true;
                                            // The row is created from dataTableVareSamle, the
                                            // first-level table, and must be added to that same
                                            // table, because a row made by NewRow belongs to the
                                            // table that made it and adding it elsewhere throws.
                                            DataRow rowSamleVareChild = dataTableVareSamle.NewRow();

                                            // Company is always the active company id, never a
                                            // value taken from the definition row.
                                            rowSamleVareChild["Company"] = GlobalVar.ActiveId;
                                            rowSamleVareChild["SamleVareNr"] = dr["SamleVareNr"];
                                            rowSamleVareChild["VareNr"] = dr["VareNr"];
                                            rowSamleVareChild["Navn"] = dr["Navn"];
                                            // Antal keeps the definition's stored value unchanged,
                                            // while antal_one below holds the parsed number.
                                            rowSamleVareChild["Antal"] = dr["Antal"];
                                            rowSamleVareChild["StdKost"] = dr["StdKost"];
                                            rowSamleVareChild["Enhed"] = dr["Enhed"];
                                            // LinieNr is the component's own line within the
                                            // bundle definition; second-level rows copy this value
                                            // into their line_link to point back here.
                                            rowSamleVareChild["LinieNr"] = dr["LinieNr"];
                                            rowSamleVareChild["StdSalg"] = dr["StdSalg"];
                                            // At the first level, line_link carries the sales
                                            // line's LinieNr, so each component row can be tied
                                            // back to the order line it came from.
                                            rowSamleVareChild["line_link"] = dataRowFakLin["LinieNr"];
                                            // The pick quantity for a first-level component is its
                                            // quantity per bundle times the ordered line quantity.
                                            // For example, 3 per bundle on a line of 4 bundles
                                            // gives 12 to pick.
                                            rowSamleVareChild["antal_pick"] = _SamleVareAntalChild * _LineQty;
                                            // VareType is stored as the parsed integer, so the
                                            // layout compares numbers, not enum names.
                                            rowSamleVareChild["VareType"] = varetypeintSamleVareChild;
                                            // Keeping the per-bundle count beside the multiplied
                                            // pick count lets the layout show both.
                                            rowSamleVareChild["antal_one"] = _SamleVareAntalChild;
                                            // At the bundle levels, the weights are stored per
                                            // unit and are not multiplied by the pick quantity.
                                            rowSamleVareChild["NetWeight"] = lagerVareMasterSamleVareChild.VaegtPrEnhed;
                                            rowSamleVareChild["GrossWeight"] = lagerVareMasterSamleVareChild.GrossWeightPerUnit;

                                            // Components use only their product's own position; no
                                            // sales-line location exists at this level to fall
                                            // back on.
                                            int inven_position_int__child = -1;
                                            //First we check for the products inventory position
                                            if (lagerVareMasterSamleVareChild.InvenPosition_id.HasValue)
                                                int.TryParse(Convert.ToString(lagerVareMasterSamleVareChild.InvenPosition_id), out inven_position_int__child);

                                            // A component whose product has no position id, or a
                                            // non-positive one, gets an empty text.
                                            if (inven_position_int__child > 0)
                                            {
                                                if (_InvenPositionList.Count() > 0)
                                                    _inven_position_text_child = _InvenPositionList.Where(x => x.id == inven_position_int__child).FirstOrDefault()?.name ?? "";
                                                else
                                                    _inven_position_text_child = "findes ikke!";
                                            }
                                            else
                                                _inven_position_text_child = "";

                                            // The text set here is reused below for any total row
                                            // this component creates.
                                            rowSamleVareChild["InvenPosition_text"] = _inven_position_text_child;

                                            // AcceptChanges right after Add marks the new row
                                            // Unchanged, so the table reaches the report with no
                                            // pending edits.
                                            dataTableVareSamle.Rows.Add(rowSamleVareChild);
                                            dataTableVareSamle.AcceptChanges();

                                            // The pick quantity in the tuple is the same product
                                            // as antal_pick, turned to text with the current
                                            // culture.
                                            vareSamlerLevelOne.Add(new Tuple<string, string, string, string, string, string, string>(
                                                Convert.ToString(dr["SamleVareNr"]),
                                                Convert.ToString(dr["VareNr"]),
                                                Convert.ToString(dr["Antal"]),
                                                Convert.ToString(dr["LinieNr"]),
                                                Convert.ToString(dataRowFakLin["LinieNr"]),
                                                Convert.ToString(_SamleVareAntalChild * _LineQty),
                                                Convert.ToString(varetypeintSamleVareChild)));

                                            // Only components that are not themselves bundles are
                                            // merged into the total pick list at this point.
                                            // Nested bundles are expanded further below when the
                                            // level limit allows it.
                                            if (SamleVareTypeChild != LagerVareTyper.Samlevare)
                                            {
                                                // The empty-table branch and the not-found branch
                                                // build identical rows, so any change to the row
                                                // layout must be made in both places, at every
                                                // level.
                                                if (dataTableVareSamle3.Rows.Count == 0)
                                                {
                                                    // The row count alone chooses between this branch
                                                    // and the search branch; with an empty table there
                                                    // is nothing to search, so the row is added
                                                    // directly.
                                                    DataRow rowSamleVareTotal = dataTableVareSamle3.NewRow();

                                                    rowSamleVareTotal["Company"] = GlobalVar.ActiveId;
                                                    rowSamleVareTotal["SamleVareNr"] = dr["SamleVareNr"];
                                                    rowSamleVareTotal["VareNr"] = dr["VareNr"];
                                                    rowSamleVareTotal["Navn"] = dr["Navn"];
                                                    rowSamleVareTotal["Antal"] = dr["Antal"];
                                                    rowSamleVareTotal["StdKost"] = dr["StdKost"];
                                                    rowSamleVareTotal["Enhed"] = dr["Enhed"];
                                                    rowSamleVareTotal["LinieNr"] = dr["LinieNr"];
                                                    rowSamleVareTotal["StdSalg"] = dr["StdSalg"];
                                                    // In the total table line_link keeps whatever the
                                                    // first occurrence carried: the sales LinieNr for a
                                                    // first-level component, the parent component's
                                                    // LinieNr for deeper levels.
                                                    rowSamleVareTotal["line_link"] = dataRowFakLin["LinieNr"];
                                                    rowSamleVareTotal["antal_pick"] = _SamleVareAntalChild * _LineQty;
                                                    rowSamleVareTotal["VareType"] = varetypeintSamleVareChild;
                                                    rowSamleVareTotal["antal_one"] = _SamleVareAntalChild;
                                                    rowSamleVareTotal["InvenPosition_text"] = _inven_position_text_child;
                                                    rowSamleVareTotal["NetWeight"] = lagerVareMasterSamleVareChild.VaegtPrEnhed;
                                                    rowSamleVareTotal["GrossWeight"] = lagerVareMasterSamleVareChild.GrossWeightPerUnit;

                                                    // Once this row exists, the count check sends every
                                                    // later item at any level to the search branch.
                                                    dataTableVareSamle3.Rows.Add(rowSamleVareTotal);
                                                    dataTableVareSamle3.AcceptChanges();
                                                }
                                                else if (dataTableVareSamle3.Rows.Count > 0)
                                                {
                                                    // Reset for each component, so a match found for an
                                                    // earlier component does not carry over.
                                                    Boolean item_found = false;
                                                    // Each search scans the whole total table, so the
                                                    // work grows with the number of distinct items
                                                    // already collected.
                                                    foreach (DataRow drTotal in dataTableVareSamle3.Rows)
                                                    {
                                                        string ItemNoSamleVareChildChild = dr["VareNr"].ToString();
                                                        string ItemNoSamleVareTotal = drTotal["VareNr"].ToString();

                                                        // Items are merged in the total list by VareNr
                                                        // alone, with an exact, case-sensitive string match.
                                                        // The same item reached through different bundles or
                                                        // lines therefore ends up as one row.
                                                        if (ItemNoSamleVareChildChild == ItemNoSamleVareTotal)
                                                        {
                                                            // The row index is found again so that the update
                                                            // can be written through the table's Rows
                                                            // collection. The loop breaks right after the
                                                            // update, so the collection is not changed while it
                                                            // is still being enumerated.
                                                            int _row_index = dataTableVareSamle3.Rows.IndexOf(drTotal);

                                                            // Stored decimals are read back through ToString and
                                                            // TryParse, both using the current culture, so the
                                                            // round trip keeps the value; a DBNull cell reads as
                                                            // 0.
                                                            decimal _SamleVareTotalAntalOne = 0.00M; decimal.TryParse(drTotal["antal_one"].ToString(), out _SamleVareTotalAntalOne);
                                                            decimal _SamleVareTotalAntalPick = 0.00M; decimal.TryParse(drTotal["antal_pick"].ToString(), out _SamleVareTotalAntalPick);
                                                            // When an item is merged, antal_one and antal_pick
                                                            // are both added up. Example: an existing row with
                                                            // pick 12 plus a new occurrence of 2 × 4 gives 20.
                                                            dataTableVareSamle3.Rows[_row_index]["antal_one"] = _SamleVareTotalAntalOne + _SamleVareAntalChild;
                                                            dataTableVareSamle3.Rows[_row_index]["antal_pick"] = _SamleVareTotalAntalPick + _SamleVareAntalChild * _LineQty;

                                                            // Only quantities and weights are added up on a
                                                            // match; SamleVareNr, Navn, Antal, line_link,
                                                            // InvenPosition_text and the other fields keep the
                                                            // values of the row that first created the entry.
                                                            decimal _NetWeightTotal = 0.00M; decimal.TryParse(drTotal["NetWeight"].ToString(), out _NetWeightTotal);
                                                            decimal _GrossWeightTotal = 0.00M; decimal.TryParse(drTotal["GrossWeight"].ToString(), out _GrossWeightTotal);
                                                            // VaegtPrEnhed is text and is parsed here. A value
                                                            // that cannot be parsed adds 0 to the summed net
                                                            // weight rather than throwing.
                                                            decimal _NetWeightTmpChild = 0.00M; decimal.TryParse(lagerVareMasterSamleVareChild.VaegtPrEnhed, out _NetWeightTmpChild);
                                                            dataTableVareSamle3.Rows[_row_index]["NetWeight"] = _NetWeightTotal + _NetWeightTmpChild;
                                                            // GrossWeightPerUnit is added as is, without the
                                                            // pick quantity, matching how the first-level row
                                                            // stores it.
                                                            dataTableVareSamle3.Rows[_row_index]["GrossWeight"] = _GrossWeightTotal + lagerVareMasterSamleVareChild.GrossWeightPerUnit;

                                                            item_found = true;
                                                            break;
                                                        }
                                                    }

                                                    // When no existing total row has this item, a new
                                                    // row is added with the same fields as the first-row
                                                    // case.
                                                    if (!item_found)
                                                    {
                                                        // Reached only when the scan found no row with this
                                                        // VareNr; Rows.Add appends, so total rows keep the
                                                        // order in which items were first seen.
                                                        DataRow rowSamleVareTotal = dataTableVareSamle3.NewRow();

                                                        rowSamleVareTotal["Company"] = GlobalVar.ActiveId;
                                                        rowSamleVareTotal["SamleVareNr"] = dr["SamleVareNr"];
                                                        rowSamleVareTotal["VareNr"] = dr["VareNr"];
                                                        rowSamleVareTotal["Navn"] = dr["Navn"];
                                                        rowSamleVareTotal["Antal"] = dr["Antal"];
                                                        rowSamleVareTotal["StdKost"] = dr["StdKost"];
                                                        rowSamleVareTotal["Enhed"] = dr["Enhed"];
                                                        rowSamleVareTotal["LinieNr"] = dr["LinieNr"];
                                                        rowSamleVareTotal["StdSalg"] = dr["StdSalg"];
                                                        rowSamleVareTotal["line_link"] = dataRowFakLin["LinieNr"];
                                                        rowSamleVareTotal["antal_pick"] = _SamleVareAntalChild * _LineQty;
                                                        rowSamleVareTotal["VareType"] = varetypeintSamleVareChild;
                                                        rowSamleVareTotal["antal_one"] = _SamleVareAntalChild;
                                                        rowSamleVareTotal["InvenPosition_text"] = _inven_position_text_child;
                                                        rowSamleVareTotal["NetWeight"] = lagerVareMasterSamleVareChild.VaegtPrEnhed;
                                                        rowSamleVareTotal["GrossWeight"] = lagerVareMasterSamleVareChild.GrossWeightPerUnit;

                                                        dataTableVareSamle3.Rows.Add(rowSamleVareTotal);
                                                        dataTableVareSamle3.AcceptChanges();
                                                    }
                                                    else if (item_found)
                                                    {
                                                        // Committing here makes the in-place sums the row's
                                                        // current values, with no Modified state left for
                                                        // the report.
                                                        dataTableVareSamle3.AcceptChanges();
                                                    }
                                                }
                                            }
                                            else if (SamleVareTypeChild == LagerVareTyper.Samlevare && NumbersOfLevels < 2)
                                            {
                                                // This branch runs only when NumbersOfLevels is
                                                // exactly 1, since the outer test already needs 1 or
                                                // more. The nested bundle is then merged as one
                                                // item; for example, a component bundle at 2 per
                                                // bundle on a line of 4 adds a total row for that
                                                // bundle with pick 8.
                                                if (dataTableVareSamle3.Rows.Count == 0)
                                                {
                                                    DataRow rowSamleVareTotal = dataTableVareSamle3.NewRow();

                                                    rowSamleVareTotal["Company"] = GlobalVar.ActiveId;
                                                    rowSamleVareTotal["SamleVareNr"] = dr["SamleVareNr"];
                                                    rowSamleVareTotal["VareNr"] = dr["VareNr"];
                                                    rowSamleVareTotal["Navn"] = dr["Navn"];
                                                    rowSamleVareTotal["Antal"] = dr["Antal"];
                                                    rowSamleVareTotal["StdKost"] = dr["StdKost"];
                                                    rowSamleVareTotal["Enhed"] = dr["Enhed"];
                                                    rowSamleVareTotal["LinieNr"] = dr["LinieNr"];
                                                    rowSamleVareTotal["StdSalg"] = dr["StdSalg"];
                                                    // As in every first-level total row, line_link takes
                                                    // the sales LinieNr.
                                                    rowSamleVareTotal["line_link"] = dataRowFakLin["LinieNr"];
                                                    rowSamleVareTotal["antal_pick"] = _SamleVareAntalChild * _LineQty;
                                                    rowSamleVareTotal["VareType"] = varetypeintSamleVareChild;
                                                    rowSamleVareTotal["antal_one"] = _SamleVareAntalChild;
                                                    rowSamleVareTotal["InvenPosition_text"] = _inven_position_text_child;
                                                    rowSamleVareTotal["NetWeight"] = lagerVareMasterSamleVareChild.VaegtPrEnhed;
                                                    rowSamleVareTotal["GrossWeight"] = lagerVareMasterSamleVareChild.GrossWeightPerUnit;

                                                    dataTableVareSamle3.Rows.Add(rowSamleVareTotal);
                                                    dataTableVareSamle3.AcceptChanges();
                                                }
                                                else if (dataTableVareSamle3.Rows.Count > 0)
                                                {
                                                    Boolean item_found = false;
                                                    foreach (DataRow drTotal in dataTableVareSamle3.Rows)
                                                    {
                                                        string ItemNoSamleVareChildChild = dr["VareNr"].ToString();
                                                        string ItemNoSamleVareTotal = drTotal["VareNr"].ToString();

                                                        // The match looks only at VareNr, so a nested bundle
                                                        // and a plain item that share a VareNr end up in the
                                                        // same total row.
                                                        if (ItemNoSamleVareChildChild == ItemNoSamleVareTotal)
                                                        {
                                                            int _row_index = dataTableVareSamle3.Rows.IndexOf(drTotal);

                                                            decimal _SamleVareTotalAntalOne = 0.00M; decimal.TryParse(drTotal["antal_one"].ToString(), out _SamleVareTotalAntalOne);
                                                            decimal _SamleVareTotalAntalPick = 0.00M; decimal.TryParse(drTotal["antal_pick"].ToString(), out _SamleVareTotalAntalPick);
                                                            // The sums work as in the plain-item branch: the
                                                            // per-bundle quantity goes into antal_one and the
                                                            // multiplied quantity into antal_pick.
                                                            dataTableVareSamle3.Rows[_row_index]["antal_one"] = _SamleVareTotalAntalOne + _SamleVareAntalChild;
                                                            dataTableVareSamle3.Rows[_row_index]["antal_pick"] = _SamleVareTotalAntalPick + _SamleVareAntalChild * _LineQty;

                                                            decimal _NetWeightTotal = 0.00M; decimal.TryParse(drTotal["NetWeight"].ToString(), out _NetWeightTotal);
                                                            decimal _GrossWeightTotal = 0.00M; decimal.TryParse(drTotal["GrossWeight"].ToString(), out _GrossWeightTotal);
                                                            decimal _NetWeightTmpChild = 0.00M; decimal.TryParse(lagerVareMasterSamleVareChild.VaegtPrEnhed, out _NetWeightTmpChild);
                                                            dataTableVareSamle3.Rows[_row_index]["NetWeight"] = _NetWeightTotal + _NetWeightTmpChild;
                                                            dataTableVareSamle3.Rows[_row_index]["GrossWeight"] = _GrossWeightTotal + lagerVareMasterSamleVareChild.GrossWeightPerUnit;

                                                            item_found = true;
                                                            break;
                                                        }
                                                    }

                                                    // With no match, the bundle gets a row of its own,
                                                    // built the same way as in the empty-table case just
                                                    // above.
                                                    if (!item_found)
                                                    {
                                                        DataRow rowSamleVareTotal = dataTableVareSamle3.NewRow();

                                                        rowSamleVareTotal["Company"] = GlobalVar.ActiveId;
                                                        rowSamleVareTotal["SamleVareNr"] = dr["SamleVareNr"];
                                                        rowSamleVareTotal["VareNr"] = dr["VareNr"];
                                                        rowSamleVareTotal["Navn"] = dr["Navn"];
                                                        rowSamleVareTotal["Antal"] = dr["Antal"];
                                                        rowSamleVareTotal["StdKost"] = dr["StdKost"];
                                                        rowSamleVareTotal["Enhed"] = dr["Enhed"];
                                                        rowSamleVareTotal["LinieNr"] = dr["LinieNr"];
                                                        rowSamleVareTotal["StdSalg"] = dr["StdSalg"];
                                                        rowSamleVareTotal["line_link"] = dataRowFakLin["LinieNr"];
                                                        rowSamleVareTotal["antal_pick"] = _SamleVareAntalChild * _LineQty;
                                                        rowSamleVareTotal["VareType"] = varetypeintSamleVareChild;
                                                        rowSamleVareTotal["antal_one"] = _SamleVareAntalChild;
                                                        rowSamleVareTotal["InvenPosition_text"] = _inven_position_text_child;
                                                        rowSamleVareTotal["NetWeight"] = lagerVareMasterSamleVareChild.VaegtPrEnhed;
                                                        rowSamleVareTotal["GrossWeight"] = lagerVareMasterSamleVareChild.GrossWeightPerUnit;

                                                        dataTableVareSamle3.Rows.Add(rowSamleVareTotal);
                                                        dataTableVareSamle3.AcceptChanges();
                                                    }
                                                    else if (item_found)
                                                    {
                                                        dataTableVareSamle3.AcceptChanges();
                                                    }
                                                }
                                            }
                                        }

                                        // This check stands outside the "not a service" branch, so
                                        // a child bundle is opened whenever it is a bundle and the
                                        // level limit allows it. Its own components are then
                                        // filtered for service type one by one.
                                        if (SamleVareTypeChild == LagerVareTyper.Samlevare && NumbersOfLevels >= 2)
                                        {
                                            // The nested bundle's own definition is queried by its
                                            // VareNr each time it occurs, so a bundle used on
                                            // several lines is queried once per use.
                                            DataTable dtSamleVare1 = db_assemble_product_func.get_assemble_by_item_no(ItemNoSamleVareChild, conn.da);

                                            // Each second-level component repeats the first-level
                                            // steps: product lookup, service filter, level row,
                                            // tuple and, for non-bundles, the merge into the
                                            // total.
                                            foreach (DataRow dr1 in dtSamleVare1.Rows)
                                            {
                                                string _inven_position_text_child1 = "";

                                                string ItemNoSamleVareChild1 = dr1["VareNr"].ToString();
                                                // A second-level component missing from the static
                                                // list is skipped, together with anything it would
                                                // contain.
                                                product_static_list lagerVareMasterSamleVareChild1 = ProductTools.GetStaticProduct(ItemNoSamleVareChild1);

                                                if (lagerVareMasterSamleVareChild1 != null)
                                                {
                                                    // As at the first level, the component's type is
                                                    // taken from the product master.
                                                    int varetypeintSamleVareChild1 = 0; int.TryParse(Convert.ToString(lagerVareMasterSamleVareChild1.VareType), out varetypeintSamleVareChild1);
                                                    LagerVareTyper SamleVareTypeChild1 = (LagerVareTyper)varetypeintSamleVareChild1;

                                                    // The parent's per-bundle quantity stays in
                                                    // _SamleVareAntalChild for this whole loop, so each
                                                    // child's pick multiplies through both levels.
                                                    decimal _SamleVareAntalChild1 = 0.00M; decimal.TryParse(dr1["Antal"].ToString(), out _SamleVareAntalChild1);

                                                    // Services are left out at this level exactly as at
                                                    // the first level.
                                                    if (SamleVareTypeChild1 != LagerVareTyper.Ydelse)
                                                    {
                                                        foundAssembleProducts = true;
                                                        // Second-level rows are built from and added to
                                                        // dataTableVareSamle1, which is registered later as
                                                        // VareSamle_level_2.
                                                        DataRow rowSamleVareChild1 = dataTableVareSamle1.NewRow();

                                                        rowSamleVareChild1["Company"] = GlobalVar.ActiveId;
                                                        rowSamleVareChild1["SamleVareNr"] = dr1["SamleVareNr"];
                                                        rowSamleVareChild1["VareNr"] = dr1["VareNr"];
                                                        rowSamleVareChild1["Navn"] = dr1["Navn"];
                                                        rowSamleVareChild1["Antal"] = dr1["Antal"];
                                                        rowSamleVareChild1["StdKost"] = dr1["StdKost"];
                                                        rowSamleVareChild1["Enhed"] = dr1["Enhed"];
                                                        rowSamleVareChild1["LinieNr"] = dr1["LinieNr"];
                                                        rowSamleVareChild1["StdSalg"] = dr1["StdSalg"];
                                                        // At the second level, line_link points at the
                                                        // parent component's LinieNr inside the bundle
                                                        // definition, not at the sales line. The report
                                                        // relates this table to the level-one table through
                                                        // that link.
                                                        rowSamleVareChild1["line_link"] = dr["LinieNr"];
                                                        // The pick quantity at the second level multiplies
                                                        // down the chain: child quantity times parent
                                                        // component quantity times line quantity. For
                                                        // example, 2 × 3 × 4 = 24.
                                                        rowSamleVareChild1["antal_pick"] = _SamleVareAntalChild1 * _SamleVareAntalChild * _LineQty;
                                                        // Type, per-bundle quantity and unit weights come
                                                        // from this level's component and its master entry,
                                                        // not from the parent.
                                                        rowSamleVareChild1["VareType"] = varetypeintSamleVareChild1;
                                                        rowSamleVareChild1["antal_one"] = _SamleVareAntalChild1;
                                                        rowSamleVareChild1["NetWeight"] = lagerVareMasterSamleVareChild1.VaegtPrEnhed;
                                                        rowSamleVareChild1["GrossWeight"] = lagerVareMasterSamleVareChild1.GrossWeightPerUnit;

                                                        int inven_position_int__child1 = -1;
                                                        //First we check for the products inventory position
                                                        if (lagerVareMasterSamleVareChild1.InvenPosition_id.HasValue)
                                                            int.TryParse(Convert.ToString(lagerVareMasterSamleVareChild1.InvenPosition_id), out inven_position_int__child1);

                                                        if (inven_position_int__child1 > 0)
                                                        {
                                                            if (_InvenPositionList.Count() > 0)
                                                                _inven_position_text_child1 = _InvenPositionList.Where(x => x.id == inven_position_int__child1).FirstOrDefault()?.name ?? "";
                                                            else
                                                                _inven_position_text_child1 = "findes ikke!";
                                                        }
                                                        else
                                                            _inven_position_text_child1 = "";

                                                        rowSamleVareChild1["InvenPosition_text"] = _inven_position_text_child1;

                                                        // The row is committed at once, as at the first
                                                        // level.
                                                        dataTableVareSamle1.Rows.Add(rowSamleVareChild1);
                                                        dataTableVareSamle1.AcceptChanges();

                                                        // The fifth tuple item is the parent component's
                                                        // LinieNr, matching the line_link stored in the
                                                        // level row.
                                                        vareSamlerLevelTwo.Add(new Tuple<string, string, string, string, string, string, string>(
                                                        Convert.ToString(dr1["SamleVareNr"]),
                                                        Convert.ToString(dr1["VareNr"]),
                                                        Convert.ToString(dr1["Antal"]),
                                                        Convert.ToString(dr1["LinieNr"]),
                                                        Convert.ToString(dr["LinieNr"]),
                                                        Convert.ToString(_SamleVareAntalChild1 * _SamleVareAntalChild * _LineQty),
                                                        Convert.ToString(varetypeintSamleVareChild1)));

                                                        // Plain second-level items merge into the same total
                                                        // table as first-level items, so one VareNr reached
                                                        // at two depths ends in one row.
                                                        if (SamleVareTypeChild1 != LagerVareTyper.Samlevare)
                                                        {
                                                            if (dataTableVareSamle3.Rows.Count == 0)
                                                            {
                                                                DataRow rowSamleVareTotal = dataTableVareSamle3.NewRow();

                                                                rowSamleVareTotal["Company"] = GlobalVar.ActiveId;
                                                                // SamleVareNr here names the nested bundle the item
                                                                // belongs to, not the bundle on the sales line.
                                                                rowSamleVareTotal["SamleVareNr"] = dr1["SamleVareNr"];
                                                                rowSamleVareTotal["VareNr"] = dr1["VareNr"];
                                                                rowSamleVareTotal["Navn"] = dr1["Navn"];
                                                                rowSamleVareTotal["Antal"] = dr1["Antal"];
                                                                rowSamleVareTotal["StdKost"] = dr1["StdKost"];
                                                                rowSamleVareTotal["Enhed"] = dr1["Enhed"];
                                                                rowSamleVareTotal["LinieNr"] = dr1["LinieNr"];
                                                                rowSamleVareTotal["StdSalg"] = dr1["StdSalg"];
                                                                rowSamleVareTotal["line_link"] = dr["LinieNr"];
                                                                rowSamleVareTotal["antal_pick"] = _SamleVareAntalChild1 * _SamleVareAntalChild * _LineQty;
                                                                rowSamleVareTotal["VareType"] = varetypeintSamleVareChild1;
                                                                rowSamleVareTotal["antal_one"] = _SamleVareAntalChild1;
                                                                rowSamleVareTotal["InvenPosition_text"] = _inven_position_text_child1;
                                                                rowSamleVareTotal["NetWeight"] = lagerVareMasterSamleVareChild1.VaegtPrEnhed;
                                                                rowSamleVareTotal["GrossWeight"] = lagerVareMasterSamleVareChild1.GrossWeightPerUnit;

                                                                dataTableVareSamle3.Rows.Add(rowSamleVareTotal);
                                                                dataTableVareSamle3.AcceptChanges();
                                                            }
                                                            else if(dataTableVareSamle3.Rows.Count > 0)
                                                            {
                                                                Boolean item_found = false;
                                                                foreach (DataRow drTotal in dataTableVareSamle3.Rows)
                                                                {
                                                                    string ItemNoSamleVareChildChild1 = dr1["VareNr"].ToString();
                                                                    string ItemNoSamleVareTotal = drTotal["VareNr"].ToString();

                                                                    // The second-level VareNr is compared with every
                                                                    // total row, whichever level created it.
                                                                    if (ItemNoSamleVareChildChild1 == ItemNoSamleVareTotal)
                                                                    {
                                                                        int _row_index = dataTableVareSamle3.Rows.IndexOf(drTotal);

                                                                        decimal _SamleVareTotalAntalOne = 0.00M; decimal.TryParse(drTotal["antal_one"].ToString(), out _SamleVareTotalAntalOne);
                                                                        decimal _SamleVareTotalAntalPick = 0.00M; decimal.TryParse(drTotal["antal_pick"].ToString(), out _SamleVareTotalAntalPick);
                                                                        // antal_one grows by the per-nested-bundle quantity
                                                                        // and antal_pick by the fully multiplied one; for
                                                                        // example, an existing pick of 12 plus 2 × 3 × 4
                                                                        // gives 36.
                                                                        dataTableVareSamle3.Rows[_row_index]["antal_one"] = _SamleVareTotalAntalOne + _SamleVareAntalChild1;
                                                                        dataTableVareSamle3.Rows[_row_index]["antal_pick"] = _SamleVareTotalAntalPick + _SamleVareAntalChild1 * _SamleVareAntalChild * _LineQty;

                                                                        decimal _NetWeightTotal = 0.00M; decimal.TryParse(drTotal["NetWeight"].ToString(), out _NetWeightTotal);
                                                                        decimal _GrossWeightTotal = 0.00M; decimal.TryParse(drTotal["GrossWeight"].ToString(), out _GrossWeightTotal);
                                                                        decimal _NetWeightTmpChild = 0.00M; decimal.TryParse(lagerVareMasterSamleVareChild1.VaegtPrEnhed, out _NetWeightTmpChild);
                                                                        dataTableVareSamle3.Rows[_row_index]["NetWeight"] = _NetWeightTotal + _NetWeightTmpChild;
                                                                        // Gross weight is again added per unit, not
                                                                        // multiplied by the pick quantity.
                                                                        dataTableVareSamle3.Rows[_row_index]["GrossWeight"] = _GrossWeightTotal + lagerVareMasterSamleVareChild1.GrossWeightPerUnit;

                                                                        item_found = true;
                                                                        break;
                                                                    }
                                                                }

                                                                if (!item_found)
                                                                {
                                                                    // A new total row at this level takes its line_link
                                                                    // from the first-level parent's LinieNr.
                                                                    DataRow rowSamleVareTotal = dataTableVareSamle3.NewRow();

                                                                    rowSamleVareTotal["Company"] = GlobalVar.ActiveId;
                                                                    rowSamleVareTotal["SamleVareNr"] = dr1["SamleVareNr"];
                                                                    rowSamleVareTotal["VareNr"] = dr1["VareNr"];
                                                                    rowSamleVareTotal["Navn"] = dr1["Navn"];
                                                                    rowSamleVareTotal["Antal"] = dr1["Antal"];
                                                                    rowSamleVareTotal["StdKost"] = dr1["StdKost"];
                                                                    rowSamleVareTotal["Enhed"] = dr1["Enhed"];
                                                                    rowSamleVareTotal["LinieNr"] = dr1["LinieNr"];
                                                                    rowSamleVareTotal["StdSalg"] = dr1["StdSalg"];
                                                                    rowSamleVareTotal["line_link"] = dr["LinieNr"];
                                                                    rowSamleVareTotal["antal_pick"] = _SamleVareAntalChild1 * _SamleVareAntalChild * _LineQty;
                                                                    rowSamleVareTotal["VareType"] = varetypeintSamleVareChild1;
                                                                    rowSamleVareTotal["antal_one"] = _SamleVareAntalChild1;
                                                                    rowSamleVareTotal["InvenPosition_text"] = _inven_position_text_child1;
                                                                    rowSamleVareTotal["NetWeight"] = lagerVareMasterSamleVareChild1.VaegtPrEnhed;
                                                                    rowSamleVareTotal["GrossWeight"] = lagerVareMasterSamleVareChild1.GrossWeightPerUnit;

                                                                    dataTableVareSamle3.Rows.Add(rowSamleVareTotal);
                                                                    dataTableVareSamle3.AcceptChanges();
                                                                }
                                                                else if (item_found)
                                                                {
                                                                    dataTableVareSamle3.AcceptChanges();
                                                                }
                                                            }
                                                        }
                                                        else if (SamleVareTypeChild1 == LagerVareTyper.Samlevare && NumbersOfLevels < 3)
                                                        {
                                                            // Reached only when NumbersOfLevels is exactly 2,
                                                            // since this block needs 2 or more; a third-level
                                                            // bundle is then merged as one item instead of being
                                                            // opened.
                                                            if (dataTableVareSamle3.Rows.Count == 0)
                                                            {
                                                                DataRow rowSamleVareTotal = dataTableVareSamle3.NewRow();

                                                                rowSamleVareTotal["Company"] = GlobalVar.ActiveId;
                                                                rowSamleVareTotal["SamleVareNr"] = dr1["SamleVareNr"];
                                                                rowSamleVareTotal["VareNr"] = dr1["VareNr"];
                                                                rowSamleVareTotal["Navn"] = dr1["Navn"];
                                                                rowSamleVareTotal["Antal"] = dr1["Antal"];
                                                                rowSamleVareTotal["StdKost"] = dr1["StdKost"];
                                                                rowSamleVareTotal["Enhed"] = dr1["Enhed"];
                                                                rowSamleVareTotal["LinieNr"] = dr1["LinieNr"];
                                                                rowSamleVareTotal["StdSalg"] = dr1["StdSalg"];
                                                                rowSamleVareTotal["line_link"] = dr["LinieNr"];
                                                                rowSamleVareTotal["antal_pick"] = _SamleVareAntalChild1 * _SamleVareAntalChild * _LineQty;
                                                                rowSamleVareTotal["VareType"] = varetypeintSamleVareChild1;
                                                                rowSamleVareTotal["antal_one"] = _SamleVareAntalChild1;
                                                                rowSamleVareTotal["InvenPosition_text"] = _inven_position_text_child1;
                                                                rowSamleVareTotal["NetWeight"] = lagerVareMasterSamleVareChild1.VaegtPrEnhed;
                                                                rowSamleVareTotal["GrossWeight"] = lagerVareMasterSamleVareChild1.GrossWeightPerUnit;

                                                                dataTableVareSamle3.Rows.Add(rowSamleVareTotal);
                                                                dataTableVareSamle3.AcceptChanges();
                                                            }
                                                            else if (dataTableVareSamle3.Rows.Count > 0)
                                                            {
                                                                Boolean item_found = false;
                                                                foreach (DataRow drTotal in dataTableVareSamle3.Rows)
                                                                {
                                                                    string ItemNoSamleVareChildChild1 = dr1["VareNr"].ToString();
                                                                    string ItemNoSamleVareTotal = drTotal["VareNr"].ToString();

                                                                    // As at the first level, a nested bundle merges with
                                                                    // any total row that has the same VareNr.
                                                                    if (ItemNoSamleVareChildChild1 == ItemNoSamleVareTotal)
                                                                    {
                                                                        int _row_index = dataTableVareSamle3.Rows.IndexOf(drTotal);

                                                                        decimal _SamleVareTotalAntalOne = 0.00M; decimal.TryParse(drTotal["antal_one"].ToString(), out _SamleVareTotalAntalOne);
                                                                        decimal _SamleVareTotalAntalPick = 0.00M; decimal.TryParse(drTotal["antal_pick"].ToString(), out _SamleVareTotalAntalPick);
                                                                        dataTableVareSamle3.Rows[_row_index]["antal_one"] = _SamleVareTotalAntalOne + _SamleVareAntalChild1;
                                                                        dataTableVareSamle3.Rows[_row_index]["antal_pick"] = _SamleVareTotalAntalPick + _SamleVareAntalChild1 * _SamleVareAntalChild * _LineQty;

                                                                        decimal _NetWeightTotal = 0.00M; decimal.TryParse(drTotal["NetWeight"].ToString(), out _NetWeightTotal);
                                                                        decimal _GrossWeightTotal = 0.00M; decimal.TryParse(drTotal["GrossWeight"].ToString(), out _GrossWeightTotal);
                                                                        decimal _NetWeightTmpChild = 0.00M; decimal.TryParse(lagerVareMasterSamleVareChild1.VaegtPrEnhed, out _NetWeightTmpChild);
                                                                        dataTableVareSamle3.Rows[_row_index]["NetWeight"] = _NetWeightTotal + _NetWeightTmpChild;
                                                                        dataTableVareSamle3.Rows[_row_index]["GrossWeight"] = _GrossWeightTotal + lagerVareMasterSamleVareChild1.GrossWeightPerUnit;

                                                                        item_found = true;
                                                                        break;
                                                                    }
                                                                }

                                                                if (!item_found)
                                                                {
                                                                    DataRow rowSamleVareTotal = dataTableVareSamle3.NewRow();

                                                                    rowSamleVareTotal["Company"] = GlobalVar.ActiveId;
                                                                    rowSamleVareTotal["SamleVareNr"] = dr1["SamleVareNr"];
                                                                    rowSamleVareTotal["VareNr"] = dr1["VareNr"];
                                                                    rowSamleVareTotal["Navn"] = dr1["Navn"];
                                                                    rowSamleVareTotal["Antal"] = dr1["Antal"];
                                                                    rowSamleVareTotal["StdKost"] = dr1["StdKost"];
                                                                    rowSamleVareTotal["Enhed"] = dr1["Enhed"];
                                                                    rowSamleVareTotal["LinieNr"] = dr1["LinieNr"];
                                                                    rowSamleVareTotal["StdSalg"] = dr1["StdSalg"];
                                                                    rowSamleVareTotal["line_link"] = dr["LinieNr"];
                                                                    rowSamleVareTotal["antal_pick"] = _SamleVareAntalChild1 * _SamleVareAntalChild * _LineQty;
                                                                    rowSamleVareTotal["VareType"] = varetypeintSamleVareChild1;
                                                                    rowSamleVareTotal["antal_one"] = _SamleVareAntalChild1;
                                                                    rowSamleVareTotal["InvenPosition_text"] = _inven_position_text_child1;
                                                                    rowSamleVareTotal["NetWeight"] = lagerVareMasterSamleVareChild1.VaegtPrEnhed;
                                                                    rowSamleVareTotal["GrossWeight"] = lagerVareMasterSamleVareChild1.GrossWeightPerUnit;

                                                                    dataTableVareSamle3.Rows.Add(rowSamleVareTotal);
                                                                    dataTableVareSamle3.AcceptChanges();
                                                                }
                                                                else if (item_found)
                                                                {
                                                                    dataTableVareSamle3.AcceptChanges();
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // The third level is opened only for second-level
                                                    // bundles and only when NumbersOfLevels is 3 or
                                                    // more.
                                                    if (SamleVareTypeChild1 == LagerVareTyper.Samlevare && NumbersOfLevels >= 3)
                                                    {
                                                        // The third-level definition is queried by the
                                                        // second-level bundle's VareNr.
                                                        DataTable dtSamleVare2 = db_assemble_product_func.get_assemble_by_item_no(ItemNoSamleVareChild1, conn.da);

                                                        // Each third-level component goes through the same
                                                        // lookup, filter and row steps as the levels above.
                                                        foreach (DataRow dr2 in dtSamleVare2.Rows)
                                                        {
                                                            string _inven_position_text_child2 = "";

                                                            string ItemNoSamleVareChild2 = dr2["VareNr"].ToString();
                                                            // A third-level component missing from the static
                                                            // list is skipped.
                                                            product_static_list lagerVareMasterSamleVareChild2 = ProductTools.GetStaticProduct(ItemNoSamleVareChild2);

                                                            if (lagerVareMasterSamleVareChild2 != null)
                                                            {
                                                                int varetypeintSamleVareChild2 = 0; int.TryParse(Convert.ToString(lagerVareMasterSamleVareChild2.VareType), out varetypeintSamleVareChild2);
                                                                LagerVareTyper SamleVareTypeChild2 = (LagerVareTyper)varetypeintSamleVareChild2;

                                                                // With both parents' quantities still in scope, this
                                                                // level's pick multiplies all three per-bundle
                                                                // quantities and the line quantity.
                                                                decimal _SamleVareAntalChild2 = 0.00M; decimal.TryParse(dr2["Antal"].ToString(), out _SamleVareAntalChild2);

                                                                if (SamleVareTypeChild2 != LagerVareTyper.Ydelse)
                                                                {
                                                                    foundAssembleProducts = true;
                                                                    // Third-level rows go into dataTableVareSamle2,
                                                                    // which is registered as VareSamle_level_3.
                                                                    DataRow rowSamleVareChild2 = dataTableVareSamle2.NewRow();

                                                                    rowSamleVareChild2["Company"] = GlobalVar.ActiveId;
                                                                    rowSamleVareChild2["SamleVareNr"] = dr2["SamleVareNr"];
                                                                    rowSamleVareChild2["VareNr"] = dr2["VareNr"];
                                                                    rowSamleVareChild2["Navn"] = dr2["Navn"];
                                                                    rowSamleVareChild2["Antal"] = dr2["Antal"];
                                                                    rowSamleVareChild2["StdKost"] = dr2["StdKost"];
                                                                    rowSamleVareChild2["Enhed"] = dr2["Enhed"];
                                                                    rowSamleVareChild2["LinieNr"] = dr2["LinieNr"];
                                                                    rowSamleVareChild2["StdSalg"] = dr2["StdSalg"];
                                                                    // At the third level, line_link carries the
                                                                    // second-level parent's LinieNr, which keeps the
                                                                    // chain linkable one level up.
                                                                    rowSamleVareChild2["line_link"] = dr1["LinieNr"];
                                                                    // The third-level pick quantity multiplies all three
                                                                    // per-bundle quantities by the line quantity. For
                                                                    // example, 2 × 2 × 3 × 4 = 48.
                                                                    rowSamleVareChild2["antal_pick"] = _SamleVareAntalChild2 * _SamleVareAntalChild1 * _SamleVareAntalChild * _LineQty;
                                                                    rowSamleVareChild2["VareType"] = varetypeintSamleVareChild2;
                                                                    rowSamleVareChild2["antal_one"] = _SamleVareAntalChild2;
                                                                    rowSamleVareChild2["NetWeight"] = lagerVareMasterSamleVareChild2.VaegtPrEnhed;
                                                                    rowSamleVareChild2["GrossWeight"] = lagerVareMasterSamleVareChild2.GrossWeightPerUnit;

                                                                    int inven_position_int__child2 = -1;
                                                                    //First we check for the products inventory position
                                                                    if (lagerVareMasterSamleVareChild2.InvenPosition_id.HasValue)
                                                                        int.TryParse(Convert.ToString(lagerVareMasterSamleVareChild2.InvenPosition_id), out inven_position_int__child2);

                                                                    if (inven_position_int__child2 > 0)
                                                                    {
                                                                        if (_InvenPositionList.Count() > 0)
                                                                            _inven_position_text_child2 = _InvenPositionList.Where(x => x.id == inven_position_int__child2).FirstOrDefault()?.name ?? "";
                                                                        else
                                                                            _inven_position_text_child2 = "findes ikke!";
                                                                    }
                                                                    else
                                                                        _inven_position_text_child2 = "";

                                                                    rowSamleVareChild2["InvenPosition_text"] = _inven_position_text_child2;

                                                                    dataTableVareSamle2.Rows.Add(rowSamleVareChild2);
                                                                    dataTableVareSamle2.AcceptChanges();

                                                                    // The tuple's parent link is the second-level
                                                                    // LinieNr, the same value as line_link.
                                                                    vareSamlerLevelThree.Add(new Tuple<string, string, string, string, string, string, string>(
                                                                        Convert.ToString(dr2["SamleVareNr"]),
                                                                        Convert.ToString(dr2["VareNr"]),
                                                                        Convert.ToString(dr2["Antal"]),
                                                                        Convert.ToString(dr2["LinieNr"]),
                                                                        Convert.ToString(dr1["LinieNr"]),
                                                                        Convert.ToString(_SamleVareAntalChild2 * _SamleVareAntalChild1 * _SamleVareAntalChild * _LineQty),
                                                                        Convert.ToString(varetypeintSamleVareChild2)));

                                                                    // Plain third-level items join the shared total;
                                                                    // this is the deepest level from which plain items
                                                                    // are merged.
                                                                    if (SamleVareTypeChild2 != LagerVareTyper.Samlevare)
                                                                    {
                                                                        if (dataTableVareSamle3.Rows.Count == 0)
                                                                        {
                                                                            DataRow rowSamleVareTotal = dataTableVareSamle3.NewRow();

                                                                            rowSamleVareTotal["Company"] = GlobalVar.ActiveId;
                                                                            rowSamleVareTotal["SamleVareNr"] = dr2["SamleVareNr"];
                                                                            rowSamleVareTotal["VareNr"] = dr2["VareNr"];
                                                                            rowSamleVareTotal["Navn"] = dr2["Navn"];
                                                                            rowSamleVareTotal["Antal"] = dr2["Antal"];
                                                                            rowSamleVareTotal["StdKost"] = dr2["StdKost"];
                                                                            rowSamleVareTotal["Enhed"] = dr2["Enhed"];
                                                                            rowSamleVareTotal["LinieNr"] = dr2["LinieNr"];
                                                                            rowSamleVareTotal["StdSalg"] = dr2["StdSalg"];
                                                                            rowSamleVareTotal["line_link"] = dr1["LinieNr"];
                                                                            rowSamleVareTotal["antal_pick"] = _SamleVareAntalChild2 * _SamleVareAntalChild1 * _SamleVareAntalChild * _LineQty;
                                                                            rowSamleVareTotal["VareType"] = varetypeintSamleVareChild2;
                                                                            rowSamleVareTotal["antal_one"] = _SamleVareAntalChild2;
                                                                            rowSamleVareTotal["InvenPosition_text"] = _inven_position_text_child2;
                                                                            rowSamleVareTotal["NetWeight"] = lagerVareMasterSamleVareChild2.VaegtPrEnhed;
                                                                            rowSamleVareTotal["GrossWeight"] = lagerVareMasterSamleVareChild2.GrossWeightPerUnit;

                                                                            dataTableVareSamle3.Rows.Add(rowSamleVareTotal);
                                                                            dataTableVareSamle3.AcceptChanges();
                                                                        }
                                                                        else if (dataTableVareSamle3.Rows.Count > 0)
                                                                        {
                                                                            Boolean item_found = false;
                                                                            foreach (DataRow drTotal in dataTableVareSamle3.Rows)
                                                                            {
                                                                                string ItemNoSamleVareChildChild2 = dr2["VareNr"].ToString();
                                                                                string ItemNoSamleVareTotal = drTotal["VareNr"].ToString();

                                                                                if (ItemNoSamleVareChildChild2 == ItemNoSamleVareTotal)
                                                                                {
                                                                                    int _row_index = dataTableVareSamle3.Rows.IndexOf(drTotal);

                                                                                    decimal _SamleVareTotalAntalOne = 0.00M; decimal.TryParse(drTotal["antal_one"].ToString(), out _SamleVareTotalAntalOne);
                                                                                    decimal _SamleVareTotalAntalPick = 0.00M; decimal.TryParse(drTotal["antal_pick"].ToString(), out _SamleVareTotalAntalPick);
                                                                                    dataTableVareSamle3.Rows[_row_index]["antal_one"] = _SamleVareTotalAntalOne + _SamleVareAntalChild2;
                                                                                    // Example: an existing pick of 24 plus a new
                                                                                    // occurrence of 2 × 2 × 3 × 4, which is 48, gives
                                                                                    // 72.
                                                                                    dataTableVareSamle3.Rows[_row_index]["antal_pick"] = _SamleVareTotalAntalPick + _SamleVareAntalChild2 * _SamleVareAntalChild1 * _SamleVareAntalChild * _LineQty;

                                                                                    decimal _NetWeightTotal = 0.00M; decimal.TryParse(drTotal["NetWeight"].ToString(), out _NetWeightTotal);
                                                                                    decimal _GrossWeightTotal = 0.00M; decimal.TryParse(drTotal["GrossWeight"].ToString(), out _GrossWeightTotal);
                                                                                    decimal _NetWeightTmpChild = 0.00M; decimal.TryParse(lagerVareMasterSamleVareChild2.VaegtPrEnhed, out _NetWeightTmpChild);
                                                                                    dataTableVareSamle3.Rows[_row_index]["NetWeight"] = _NetWeightTotal + _NetWeightTmpChild;
                                                                                    dataTableVareSamle3.Rows[_row_index]["GrossWeight"] = _GrossWeightTotal + lagerVareMasterSamleVareChild2.GrossWeightPerUnit;

                                                                                    item_found = true;
                                                                                    break;
                                                                                }
                                                                            }

                                                                            if (!item_found)
                                                                            {
                                                                                DataRow rowSamleVareTotal = dataTableVareSamle3.NewRow();

                                                                                rowSamleVareTotal["Company"] = GlobalVar.ActiveId;
                                                                                rowSamleVareTotal["SamleVareNr"] = dr2["SamleVareNr"];
                                                                                rowSamleVareTotal["VareNr"] = dr2["VareNr"];
                                                                                rowSamleVareTotal["Navn"] = dr2["Navn"];
                                                                                rowSamleVareTotal["Antal"] = dr2["Antal"];
                                                                                rowSamleVareTotal["StdKost"] = dr2["StdKost"];
                                                                                rowSamleVareTotal["Enhed"] = dr2["Enhed"];
                                                                                rowSamleVareTotal["LinieNr"] = dr2["LinieNr"];
                                                                                rowSamleVareTotal["StdSalg"] = dr2["StdSalg"];
                                                                                rowSamleVareTotal["line_link"] = dr1["LinieNr"];
                                                                                rowSamleVareTotal["antal_pick"] = _SamleVareAntalChild2 * _SamleVareAntalChild1 * _SamleVareAntalChild * _LineQty;
                                                                                rowSamleVareTotal["VareType"] = varetypeintSamleVareChild2;
                                                                                rowSamleVareTotal["antal_one"] = _SamleVareAntalChild2;
                                                                                rowSamleVareTotal["InvenPosition_text"] = _inven_position_text_child2;
                                                                                rowSamleVareTotal["NetWeight"] = lagerVareMasterSamleVareChild2.VaegtPrEnhed;
                                                                                rowSamleVareTotal["GrossWeight"] = lagerVareMasterSamleVareChild2.GrossWeightPerUnit;

                                                                                dataTableVareSamle3.Rows.Add(rowSamleVareTotal);
                                                                                dataTableVareSamle3.AcceptChanges();
                                                                            }
                                                                            else if (item_found)
                                                                            {
                                                                                dataTableVareSamle3.AcceptChanges();
                                                                            }
                                                                        }
                                                                    }
                                                                    else if (SamleVareTypeChild2 == LagerVareTyper.Samlevare && NumbersOfLevels < 4)
                                                                    {
                                                                        // Reached only when NumbersOfLevels is exactly 3,
                                                                        // since this block needs 3 or more; the third-level
                                                                        // bundle is then merged as one item.
                                                                        if (dataTableVareSamle3.Rows.Count == 0)
                                                                        {
                                                                            DataRow rowSamleVareTotal = dataTableVareSamle3.NewRow();

                                                                            rowSamleVareTotal["Company"] = GlobalVar.ActiveId;
                                                                            rowSamleVareTotal["SamleVareNr"] = dr2["SamleVareNr"];
                                                                            rowSamleVareTotal["VareNr"] = dr2["VareNr"];
                                                                            rowSamleVareTotal["Navn"] = dr2["Navn"];
                                                                            rowSamleVareTotal["Antal"] = dr2["Antal"];
                                                                            rowSamleVareTotal["StdKost"] = dr2["StdKost"];
                                                                            rowSamleVareTotal["Enhed"] = dr2["Enhed"];
                                                                            rowSamleVareTotal["LinieNr"] = dr2["LinieNr"];
                                                                            rowSamleVareTotal["StdSalg"] = dr2["StdSalg"];
                                                                            rowSamleVareTotal["line_link"] = dr1["LinieNr"];
                                                                            rowSamleVareTotal["antal_pick"] = _SamleVareAntalChild2 * _SamleVareAntalChild1 * _SamleVareAntalChild * _LineQty;
                                                                            rowSamleVareTotal["VareType"] = varetypeintSamleVareChild2;
                                                                            rowSamleVareTotal["antal_one"] = _SamleVareAntalChild2;
                                                                            rowSamleVareTotal["InvenPosition_text"] = _inven_position_text_child2;
                                                                            rowSamleVareTotal["NetWeight"] = lagerVareMasterSamleVareChild2.VaegtPrEnhed;
                                                                            rowSamleVareTotal["GrossWeight"] = lagerVareMasterSamleVareChild2.GrossWeightPerUnit;

                                                                            dataTableVareSamle3.Rows.Add(rowSamleVareTotal);
                                                                            dataTableVareSamle3.AcceptChanges();
                                                                        }
                                                                        else if (dataTableVareSamle3.Rows.Count > 0)
                                                                        {
                                                                            Boolean item_found = false;
                                                                            foreach (DataRow drTotal in dataTableVareSamle3.Rows)
                                                                            {
                                                                                string ItemNoSamleVareChildChild2 = dr2["VareNr"].ToString();
                                                                                string ItemNoSamleVareTotal = drTotal["VareNr"].ToString();

                                                                                if (ItemNoSamleVareChildChild2 == ItemNoSamleVareTotal)
                                                                                {
                                                                                    int _row_index = dataTableVareSamle3.Rows.IndexOf(drTotal);

                                                                                    decimal _SamleVareTotalAntalOne = 0.00M; decimal.TryParse(drTotal["antal_one"].ToString(), out _SamleVareTotalAntalOne);
                                                                                    decimal _SamleVareTotalAntalPick = 0.00M; decimal.TryParse(drTotal["antal_pick"].ToString(), out _SamleVareTotalAntalPick);
                                                                                    dataTableVareSamle3.Rows[_row_index]["antal_one"] = _SamleVareTotalAntalOne + _SamleVareAntalChild2;
                                                                                    dataTableVareSamle3.Rows[_row_index]["antal_pick"] = _SamleVareTotalAntalPick + _SamleVareAntalChild2 * _SamleVareAntalChild1 * _SamleVareAntalChild * _LineQty;

                                                                                    decimal _NetWeightTotal = 0.00M; decimal.TryParse(drTotal["NetWeight"].ToString(), out _NetWeightTotal);
                                                                                    decimal _GrossWeightTotal = 0.00M; decimal.TryParse(drTotal["GrossWeight"].ToString(), out _GrossWeightTotal);
                                                                                    decimal _NetWeightTmpChild = 0.00M; decimal.TryParse(lagerVareMasterSamleVareChild2.VaegtPrEnhed, out _NetWeightTmpChild);
                                                                                    dataTableVareSamle3.Rows[_row_index]["NetWeight"] = _NetWeightTotal + _NetWeightTmpChild;
                                                                                    dataTableVareSamle3.Rows[_row_index]["GrossWeight"] = _GrossWeightTotal + lagerVareMasterSamleVareChild2.GrossWeightPerUnit;

                                                                                    item_found = true;
                                                                                    break;
                                                                                }
                                                                            }

                                                                            if (!item_found)
                                                                            {
                                                                                DataRow rowSamleVareTotal = dataTableVareSamle3.NewRow();

                                                                                rowSamleVareTotal["Company"] = GlobalVar.ActiveId;
                                                                                rowSamleVareTotal["SamleVareNr"] = dr2["SamleVareNr"];
                                                                                rowSamleVareTotal["VareNr"] = dr2["VareNr"];
                                                                                rowSamleVareTotal["Navn"] = dr2["Navn"];
                                                                                rowSamleVareTotal["Antal"] = dr2["Antal"];
                                                                                rowSamleVareTotal["StdKost"] = dr2["StdKost"];
                                                                                rowSamleVareTotal["Enhed"] = dr2["Enhed"];
                                                                                rowSamleVareTotal["LinieNr"] = dr2["LinieNr"];
                                                                                rowSamleVareTotal["StdSalg"] = dr2["StdSalg"];
                                                                                rowSamleVareTotal["line_link"] = dr1["LinieNr"];
                                                                                rowSamleVareTotal["antal_pick"] = _SamleVareAntalChild2 * _SamleVareAntalChild1 * _SamleVareAntalChild * _LineQty;
                                                                                rowSamleVareTotal["VareType"] = varetypeintSamleVareChild2;
                                                                                rowSamleVareTotal["antal_one"] = _SamleVareAntalChild2;
                                                                                rowSamleVareTotal["InvenPosition_text"] = _inven_position_text_child2;
                                                                                rowSamleVareTotal["NetWeight"] = lagerVareMasterSamleVareChild2.VaegtPrEnhed;
                                                                                rowSamleVareTotal["GrossWeight"] = lagerVareMasterSamleVareChild2.GrossWeightPerUnit;

                                                                                dataTableVareSamle3.Rows.Add(rowSamleVareTotal);
                                                                                dataTableVareSamle3.AcceptChanges();
                                                                            }
                                                                            else if (item_found)
                                                                            {
                                                                                dataTableVareSamle3.AcceptChanges();
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Lines that are not bundles, or bundles with expansion switched
                                // off, go straight into the total list. Service lines and lines
                                // whose product is not in the static list add nothing.
                                if (VareType != LagerVareTyper.Ydelse)
                                {
                                    // A service line is dropped by the test above and a line whose
                                    // product is missing from the static list is dropped here, so
                                    // neither one sets foundAssembleProducts.
                                    if (lagerVareMaster != null)
                                    {
                                        foundAssembleProducts = true;
                                        if (dataTableVareSamle3.Rows.Count == 0)
                                        {
                                            DataRow rowSamleVareTotal = dataTableVareSamle3.NewRow();

                                            rowSamleVareTotal["Company"] = GlobalVar.ActiveId;
                                            // SamleVareNr and VareNr both hold the item's own
                                            // number, because a directly sold item acts as its own
                                            // parent.
                                            rowSamleVareTotal["SamleVareNr"] = lagerVareMaster.VareNr;
                                            rowSamleVareTotal["VareNr"] = lagerVareMaster.VareNr;
                                            // Navn comes from the product master, while the unit
                                            // and prices below come from the sales line.
                                            rowSamleVareTotal["Navn"] = lagerVareMaster.Navn;
                                            // Antal holds the ordered line quantity, the same
                                            // value as antal_one.
                                            rowSamleVareTotal["Antal"] = _LineQty;
                                            // StdKost is filled from the line's VareKøbsPris and
                                            // StdSalg from its Pris, both taken from the sales
                                            // line rather than the product master.
                                            rowSamleVareTotal["StdKost"] = dataRowFakLin["VareKøbsPris"];
                                            rowSamleVareTotal["Enhed"] = dataRowFakLin["Enhed"];
                                            // LinieNr is 0 because this row does not come from a
                                            // bundle definition line; line_link still ties it to
                                            // the sales line.
                                            rowSamleVareTotal["LinieNr"] = 0;
                                            rowSamleVareTotal["StdSalg"] = dataRowFakLin["Pris"];
                                            // line_link takes the sales LinieNr, the same link a
                                            // first-level component of a bundle line gets.
                                            rowSamleVareTotal["line_link"] = dataRowFakLin["LinieNr"];
                                            // For a direct sales line, the pick quantity is the
                                            // delivered quantity (LevAntal), not the ordered
                                            // quantity. antal_one holds the ordered quantity.
                                            rowSamleVareTotal["antal_pick"] = _LevAmt;
                                            // VareType here is the line's own parsed type, so a
                                            // bundle line with NumbersOfLevels at 0 keeps its
                                            // bundle type number in the total.
                                            rowSamleVareTotal["VareType"] = varetypeint;
                                            rowSamleVareTotal["antal_one"] = _LineQty;
                                            // The position text is the one resolved for the sales
                                            // line, including its Lokation fallback.
                                            rowSamleVareTotal["InvenPosition_text"] = _inven_position_text;
                                            decimal _NetWeightTmpChild = 0.00M; decimal.TryParse(lagerVareMaster.VaegtPrEnhed, out _NetWeightTmpChild);
                                            // The weight here is the unit weight times the
                                            // delivered quantity. For example, 0.5 kg × 6 = 3 kg.
                                            // If VaegtPrEnhed does not parse as a decimal, the net
                                            // weight counts as 0.
                                            rowSamleVareTotal["NetWeight"] = _NetWeightTmpChild * _LevAmt;
                                            // A missing gross weight per unit counts as 0, so the
                                            // stored product is 0 rather than null.
                                            rowSamleVareTotal["GrossWeight"] = _LevAmt * (lagerVareMaster.GrossWeightPerUnit ?? 0);

                                            dataTableVareSamle3.Rows.Add(rowSamleVareTotal);
                                            dataTableVareSamle3.AcceptChanges();
                                        }
                                        else if (dataTableVareSamle3.Rows.Count > 0)
                                        {
                                            Boolean item_found = false;
                                            foreach (DataRow drTotal in dataTableVareSamle3.Rows)
                                            {
                                                // The match uses the master's VareNr, so a direct
                                                // line merges with any bundle component of the same
                                                // item already in the total.
                                                string ItemNoSamleVareChild = lagerVareMaster.VareNr;
                                                string ItemNoSamleVareTotal = drTotal["VareNr"].ToString();

                                                if (ItemNoSamleVareChild == ItemNoSamleVareTotal)
                                                {
                                                    int _row_index = dataTableVareSamle3.Rows.IndexOf(drTotal);

                                                    decimal _SamleVareTotalAntalOne = 0.00M; decimal.TryParse(drTotal["antal_one"].ToString(), out _SamleVareTotalAntalOne);
                                                    decimal _SamleVareTotalAntalPick = 0.00M; decimal.TryParse(drTotal["antal_pick"].ToString(), out _SamleVareTotalAntalPick);
                                                    // Example: a total row from a bundle with pick 12,
                                                    // then a direct line ordering 6 with 5 delivered,
                                                    // ends with antal_pick 17 and antal_one raised by 6.
                                                    dataTableVareSamle3.Rows[_row_index]["antal_one"] = _SamleVareTotalAntalOne + _LineQty;
                                                    dataTableVareSamle3.Rows[_row_index]["antal_pick"] = _SamleVareTotalAntalPick + _LevAmt;

                                                    decimal _NetWeightTotal = 0.00M; decimal.TryParse(drTotal["NetWeight"].ToString(), out _NetWeightTotal);
                                                    decimal _GrossWeightTotal = 0.00M; decimal.TryParse(drTotal["GrossWeight"].ToString(), out _GrossWeightTotal);
                                                    decimal _NetWeightTmpChild = 0.00M; decimal.TryParse(lagerVareMaster.VaegtPrEnhed, out _NetWeightTmpChild);
                                                    // Weights for a direct line are added multiplied by
                                                    // the delivered quantity, the same way its first row
                                                    // is built.
                                                    dataTableVareSamle3.Rows[_row_index]["NetWeight"] = _NetWeightTotal + _NetWeightTmpChild * _LevAmt;
                                                    dataTableVareSamle3.Rows[_row_index]["GrossWeight"] = _GrossWeightTotal +  _LevAmt * (lagerVareMaster.GrossWeightPerUnit ?? 0);

                                                    item_found = true;
                                                    break;
                                                }
                                            }

                                            if (!item_found)
                                            {
                                                DataRow rowSamleVareTotal = dataTableVareSamle3.NewRow();

                                                rowSamleVareTotal["Company"] = GlobalVar.ActiveId;
                                                rowSamleVareTotal["SamleVareNr"] = lagerVareMaster.VareNr;
                                                rowSamleVareTotal["VareNr"] = lagerVareMaster.VareNr;
                                                rowSamleVareTotal["Navn"] = lagerVareMaster.Navn;
                                                rowSamleVareTotal["Antal"] = _LineQty;
                                                rowSamleVareTotal["StdKost"] = dataRowFakLin["VareKøbsPris"];
                                                rowSamleVareTotal["Enhed"] = dataRowFakLin["Enhed"];
                                                rowSamleVareTotal["LinieNr"] = 0;
                                                rowSamleVareTotal["StdSalg"] = dataRowFakLin["Pris"];
                                                rowSamleVareTotal["line_link"] = dataRowFakLin["LinieNr"];
                                                rowSamleVareTotal["antal_pick"] = _LevAmt;
                                                rowSamleVareTotal["VareType"] = varetypeint;
                                                rowSamleVareTotal["antal_one"] = _LineQty;
                                                rowSamleVareTotal["InvenPosition_text"] = _inven_position_text;

                                                decimal _NetWeightTmpChild = 0.00M; decimal.TryParse(lagerVareMaster.VaegtPrEnhed, out _NetWeightTmpChild);
                                                rowSamleVareTotal["NetWeight"] = _NetWeightTmpChild * _LevAmt;
                                                rowSamleVareTotal["GrossWeight"] = (lagerVareMaster.GrossWeightPerUnit ?? 0) * _LevAmt;

                                                dataTableVareSamle3.Rows.Add(rowSamleVareTotal);
                                                dataTableVareSamle3.AcceptChanges();
                                            }
                                            else if (item_found)
                                            {
                                                dataTableVareSamle3.AcceptChanges();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                            _inven_position_text = "";

                        // The position text is written back onto the sales line, so the detail
                        // section can show where to pick each line.
                        dataRowFakLin["InvenPosition_text"] = _inven_position_text;
                    }

                    // Committing after the loop clears the Modified state left by writing
                    // InvenPosition_text into every line.
                    dataTableFakLin.AcceptChanges();

                    //Lets set the default for the logic first to prevent errors
                    Boolean part_level_1 = true;
                    Boolean part_level_2 = true;
                    Boolean part_level_3 = true;
                    Boolean part_level_total = true;

                    //Remove tables from rendering if not used.
                    if (!PrintDetailList)
                    {
                        // Clear removes rows but keeps columns, so the tables can still be
                        // registered and bound. It runs after the line loop, so the total table
                        // still holds items gathered from every level.
                        dataTableFakLin.Clear(); //(option 1) Fakturalinjer
                        dataTableVareSamle.Clear(); //(option 2) Enkeltlinier: Niveau 1
                        dataTableVareSamle1.Clear(); //(option 2) Enkeltlinier: Niveau 2
                        dataTableVareSamle2.Clear(); //(option 2) Enkeltlinier: Niveau 3
                    }
                    // If the pick list is not wanted, only the total table is emptied.
                    if (!PrintPickList)
                    {
                        // PrintPickList also reaches the layout as a parameter below, together
                        // with this emptied table.
                        dataTableVareSamle3.Clear(); //Samlet liste
                    }

                    //lets check for empty rows
                    if (dataTableVareSamle3.Rows.Count == 0) //Samlet liste
                        part_level_total = false;
                    if (dataTableVareSamle1.Rows.Count == 0) //Enkeltlinier: Niveau 2
                        part_level_1 = false;
                    if (dataTableVareSamle2.Rows.Count == 0) //Enkeltlinier: Niveau 3
                        part_level_2 = false;
                    if (dataTableVareSamle.Rows.Count == 0) //(option 2) Enkeltlinier: Niveau 1
                    {
                        part_level_1 = false;
                        part_level_2 = false;
                        part_level_3 = false;
                    }


                    // The four flags are set to true again here, so every report section is
                    // enabled whatever the row-count checks above decided; those checks still run
                    // but their results are not what reaches the report parameters.
                    part_level_1 = true;
                    part_level_2 = true;
                    part_level_3 = true;
                    part_level_total = true;

                    // The layout has to be loaded before any data or parameters are registered,
                    // because registration and GetDataSource work on the loaded report.
                    ReportFunctions.GenerateReport(ref _report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref designer1, RepDetail.OtherLayoutToPDF, false);

                    // Index 0 is left null. Entries 1 and 2 become the copy names, with the second
                    // one marked as a copy.
                    string[] _text = new string[3];
                    // With a null doc_title the first name is empty, and the concatenation on the
                    // next line treats null as empty, so the copy name is then the suffix alone
                    // with its leading space.
                    _text[1] = doc_title ?? "";
                    _text[2] = doc_title + " KOPI";

                    // Company info is wrapped in a one-element list because the converter turns a
                    // list into a table, which gives the layout a single-row Firmaoplysninger
                    // source.
                    List<FIRMINFO> _descList = new List<FIRMINFO>();
                    // The same CompanyInfo call is used again later for the watermark.
                    _descList.Add(InMemoryLists.CompanyInfo());
                    _report.RegisterData(ListConverter.ListConverter_ToDataTable(_descList), "Firmaoplysninger");
                    // The names given to RegisterData are the ones GetDataSource looks up below
                    // and the layout binds to, so renaming one here needs the same change in both
                    // places.
                    _report.RegisterData(datableFakHvd, "Fakturahoved");
                    _report.RegisterData(dataTableFakLin, "Fakturalinjer");
                    // Debitor is registered even when the header count was not one; it then holds
                    // what the empty-number query returned.
                    _report.RegisterData(dtDebitor, "Debitor");

                    _report.RegisterData(dtCountries, "Countries");
                    // Level tables are registered by level number, so the first-level table
                    // appears as VareSamle_level_1 although its own table name differs.
                    _report.RegisterData(dataTableVareSamle, "VareSamle_level_1");
                    _report.RegisterData(dataTableVareSamle1, "VareSamle_level_2");
                    _report.RegisterData(dataTableVareSamle2, "VareSamle_level_3");
                    // The total table is registered as VareSamleTotal, which is also the name its
                    // constructor was given.
                    _report.RegisterData(dataTableVareSamle3, "VareSamleTotal");

                    // Every registered source is enabled explicitly, so the layout can bind to the
                    // tables even when some of them are empty.
                    _report.GetDataSource("Firmaoplysninger").Enabled = true;
                    _report.GetDataSource("Fakturahoved").Enabled = true;
                    _report.GetDataSource("Fakturalinjer").Enabled = true;
                    _report.GetDataSource("Debitor").Enabled = true;

                    _report.GetDataSource("Countries").Enabled = true;
                    _report.GetDataSource("VareSamle_level_1").Enabled = true;
                    _report.GetDataSource("VareSamle_level_2").Enabled = true;
                    _report.GetDataSource("VareSamle_level_3").Enabled = true;
                    _report.GetDataSource("VareSamleTotal").Enabled = true;

                    // First() throws when the layout has no report page, so the null check after
                    // it never sees null.
                    ReportPage page = _report.Pages.OfType<ReportPage>().First();
                    if (page != null)
                    {
                        // CompanyInfo is called again for each check and for the bytes instead of
                        // being held in a local.
                        if (InMemoryLists.CompanyInfo() != null)
                        {
                            // The watermark is built from the company's stored image bytes only
                            // when such bytes exist.
                            if (InMemoryLists.CompanyInfo().watermark != null)
                            {
                                // An image made from a stream needs that stream open for as long
                                // as the image lives, so copying it into a new Bitmap inside these
                                // using blocks is what lets both the stream and the image be
                                // disposed.
                                using (MemoryStream memoryBitmap = new MemoryStream(InMemoryLists.CompanyInfo().watermark))
                                using (System.Drawing.Image _img = System.Drawing.Image.FromStream(memoryBitmap))
                                {
                                // The watermark object is built fresh and enabled before it
                                // replaces the page's watermark.
                                Watermark _watermark_tmp = new Watermark();
                                _watermark_tmp.Enabled = true;
                                // The image is copied into a new Bitmap before it is assigned to
                                // the watermark.
                                _watermark_tmp.Image = new System.Drawing.Bitmap(_img);
                                // Only the first report page gets the watermark; other pages keep
                                // their own settings.
                                page.Watermark = _watermark_tmp;
                                }
                            }
                        }
                    }

                    // The connection string is passed to the layout as a parameter in addition to
                    // the registered tables.
                    _report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    // Dates are passed as short-date strings in the current culture, not as
                    // DateTime values.
                    _report.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                    // The end date is today plus one month, for example 15 March to 15 April.
                    _report.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                    _report.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                    // The copy names are set before Prepare and before either output path, so both
                    // paths use them.
                    _report.PrintSettings.CopyNames = _text;
                    // DocType carries the title with its first letter raised, unlike the copy
                    // names, which use doc_title as passed.
                    _report.SetParameterValue("DocType", ToolCase.FirstCharToUpper(doc_title));
                    // TilbudNr is always passed as the text "0" from this method.
                    _report.SetParameterValue("TilbudNr", "0");
                    _report.SetParameterValue("part_level_1", part_level_1);
                    _report.SetParameterValue("part_level_2", part_level_2);
                    _report.SetParameterValue("part_level_3", part_level_3);
                    _report.SetParameterValue("part_level_total", part_level_total);
                    // Both switches also reach the layout as parameters, alongside the tables the
                    // clears above may have emptied.
                    _report.SetParameterValue("PrintDetailList", PrintDetailList);
                    _report.SetParameterValue("PrintPickList", PrintPickList);

                    // The report is prepared before the wait form closes and before any output is
                    // chosen, so the same prepared report goes to either output.
                    _report.Prepare();
                    designer1.RefreshLayout();

                    // The wait form is closed and disposed before output starts and before the
                    // information message, on every path that gets this far.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // Output happens only when at least one pickable row was found. Otherwise the
                    // method shows a message and still returns true.
                    if (foundAssembleProducts)
                    {
                        // With the global setting, the output type comes from
                        // GlobalVar.PrintOutputTo and the requested number of copies is applied.
                        // Direct Print does not set Copies.
                        if (use_global_printOutTo)
                        {
                            // The global output setting is stored as an integer and cast straight
                            // to RepOutputType.
                            RepOutputType _reportOutputType_temp = (RepOutputType)GlobalVar.PrintOutputTo;

                            _report.PrintSettings.Copies = numberofcopies;

                            if (_report != null)
                            {
                                // OutPutReport_Mdi receives the prepared report, the output type
                                // and the report details, and the method returns true right after
                                // it.
                                ReportFunctions.OutPutReport_Mdi(_report, _reportOutputType_temp, RepDetail);
                                return true;
                            }
                            else
                                return false;
                        }
                        else
                            _report.Print();
                    }
                    else
                        LandaroMessageBox.Show("Udskriften indeholder ingen linjer! eller alle linjer har varetype ydelse", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // This return covers direct print and the no-rows message alike, so true here
                    // means only that no exception was thrown on those paths.
                    return true;
                }
                catch (Exception ex)
                {
                    // _runWaitForm is created at the start of the try block. An exception thrown
                    // before that assignment would reach this line with whatever the field held
                    // before.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    LandaroMessageBox.Show("Fejl: " + ex.Message);
                    // The log key is DateTime.Now as text, with slashes and spaces turned into
                    // underscores and colons dropped; the full exception is passed along with it.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs print_work_order_pick_list (#FULL)", ex, "");
                    // Returning here still disposes the connection, because the return leaves the
                    // using block.
                    return false;
                }
            }
        }
    }
}
