/*
 * Builds a pick list for one work order and hands it to a FastReport layout to print or export.
 * The order header and lines are read from either the archive tables or the temporary ones. Each
 * order line is then either added to a merged totals table as a single item or, when it is a
 * bundle (Samlevare), expanded through its part list in three passes that fill detail tables and
 * totals keyed by item number. All tables are then registered and enabled by name in the loaded
 * layout, and the report is prepared. After that it goes to the user's global output target, is
 * printed directly, or is replaced by an information box. One db_conn serves every query for the
 * whole call, and the _runWaitForm field is shown at the start and closed before any output or
 * error message.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using FastReport;
using FastReport.Design.StandardDesigner;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Landaro.Parameters;
using InvenPositionClass = Landaro.Utilities.Enities.inven_class.InvenPositionClass;

namespace Landaro.Reports
{
    public partial class ReportsWorkOrder
    {
        #region PICK_LIST
        /// <summary>
        /// Builds a pick list for one work order: loads the order and its lines, expands bundled
        /// items (Samlevare) up to NumbersOfLevels deep, sums the quantities per item number and
        /// then previews, prints or exports the report. It returns false only when an exception is
        /// caught; an order with nothing to pick still returns true after a message box.
        /// </summary>
        public bool print_work_order_pick_list____(ReportDetailData RepDetail, int _bilagsnr, int numberofcopies, string _shortlang, string doc_title, bool use_global_printOutTo, int NumbersOfLevels,  bool PrintDetailList, bool PrintPickList, bool is_archive)
        {
    
            // The connection is disposed when this block ends, so every query has to finish before
            // the method returns.
            using (db_conn _db = new Landaro.DAL.db_conn())
            {
                // Filled once from the position table further down and then searched by id for
                // every order line and every part, so the positions are read from the database
                // only once per call no matter how many lines or parts there are.
                List<InvenPositionClass> inventoryPositions = new List<InvenPositionClass>();
                 // The report object stays empty until GenerateReport loads the layout into it
                 // through the ref parameter; registering data before that call would act on a
                 // report without the layout's data sources.
                 Report report = new Report();
                // Passed by ref to GenerateReport together with the report, and its layout is
                // refreshed only after the report has been prepared.
                DesignerControl designerControl = new DesignerControl();

                // This loads the sales settings for the active company and user before anything is
                // read.
                sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                // Everything from showing the wait form to the final output runs inside this try,
                // so an exception from any query, from the layout or from printing ends in the
                // catch below and the method returns false.
                try
                {
                    // _runWaitForm is a field and not a local, which lets the catch block reach
                    // it; each call replaces any instance an earlier call left there.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();


                    // The wait text is built from RepDetail.ReportName, so the user sees which
                    // report is being generated while the queries run.
                    _runWaitForm.SetLoaderText("Generere " + RepDetail.ReportName + " UDSKRIFT.", 200);

                    #region tabeller til listning
                    // The employees table is only handed to the report as the Medarbejder source;
                    // nothing in this method reads its rows. _db.da is passed to this and every
                    // later query helper, so all reads share the one connection opened above.
                    DataTable EmployeesDataTable = db_employees_func.get_all_employees(_db.da);

                    // An instance of the enum is created only so that GetType can supply the enum
                    // type to EnumToDataTable, which turns the status values into the OpgaveStatus
                    // table.
                    OpgaveStatusTypes FactStatus = new OpgaveStatusTypes();
                    DataTable FactStatusTabel = SystemEnums.EnumToDataTable(FactStatus.GetType());

                    // The names given here are only defaults: both tables are replaced by the
                    // query results below, whichever branch runs, so the registered tables carry
                    // whatever names those queries give them.
                    DataTable workorder_table = new DataTable("OPGHVD_TMP");
                    DataTable workorderlines_table = new DataTable("OPGLIN_TMP");

                    // is_archive chooses the source tables: the opghvd/opglin queries when true
                    // and the _tmp queries otherwise. Header and lines are always read as a pair
                    // from the same side, with the same annex number.
                    if (is_archive)
                    {
                        workorder_table = db_work_order_func.get_opghvd_on_annex_no(0, _bilagsnr, _db.da);
                        workorderlines_table = db_work_order_func.get_opglin_on_annex_no(0, _bilagsnr, _db.da);
                    }
                    else {
                        workorder_table = db_work_order_func.get_opghvd_tmp_on_annex_no(0, _bilagsnr, _db.da);
                        workorderlines_table = db_work_order_func.get_opglin_tmp_on_annex_no(0, _bilagsnr, _db.da);
                    }

                    // This column is added before the loop, because each line's location text is
                    // stored in it.
                    workorderlines_table.Columns.Add("InvenPosition_text", typeof(string));
                    // AcceptChanges commits the row states left by the query, so the rows start as
                    // unchanged before the loop writes a location text into each of them.
                    workorderlines_table.AcceptChanges();

                    DataTable Countries = new DataTable("Countries");
                    // The empty table created on the line above is replaced at once by the
                    // countries query result, and only that result is registered as Countries.
                    Countries = db_addresses_func.get_all_countries(_db.da);
                    
                    DataTable dt_position = db_inven_locations_func.get_all_inven_positions(_db.da);
                    // The position rows become InvenPositionClass objects whose id and name are
                    // what every location lookup below compares and reads.
                    inventoryPositions = list_converter.inven_position_list_from_table(dt_position);

                    DataTable VarerSamletListe = new DataTable("VareSamle");
                    // An empty item number is passed here only to get an empty table with the
                    // assemble schema. Four such tables are made: detail and totals for the first
                    // pass, and "1" copies for the second.
                    VarerSamletListe = db_assemble_product_func.get_assemble_by_item_no("", _db.da); 
                    // The same five columns are added to all four tables. line_link ties a row to
                    // its order line or parent part line, antal_pick holds the full quantity to
                    // pick, VareType the part's type number, antal_one the quantity before the
                    // order-line multiplier, and InvenPosition_text the location name. Values put
                    // into line_link must convert to Int16, or the assignment throws and the catch
                    // ends the report.
                    VarerSamletListe.Columns.Add("line_link", typeof(Int16));
                    VarerSamletListe.Columns.Add("antal_pick", typeof(decimal));
                    VarerSamletListe.Columns.Add("VareType", typeof(int));
                    VarerSamletListe.Columns.Add("antal_one", typeof(decimal));
                    VarerSamletListe.Columns.Add("InvenPosition_text", typeof(string));
                    VarerSamletListe.AcceptChanges();

                    // VareSamle1 is filled only by the second pass over first-level parts and is
                    // registered as its own report source next to VareSamle.
                    DataTable VarerSamletListe1 = new DataTable("VareSamle1");
                    VarerSamletListe1 = db_assemble_product_func.get_assemble_by_item_no("", _db.da);
                    VarerSamletListe1.Columns.Add("line_link", typeof(Int16));
                    VarerSamletListe1.Columns.Add("antal_pick", typeof(decimal));
                    VarerSamletListe1.Columns.Add("VareType", typeof(int));
                    VarerSamletListe1.Columns.Add("antal_one", typeof(decimal));
                    VarerSamletListe1.Columns.Add("InvenPosition_text", typeof(string));
                    VarerSamletListe1.AcceptChanges();

                    // VareSamleTotal gathers one merged row per item number from three places:
                    // plain parts in the first pass, nested bundles when only one level is asked
                    // for, third-level parts, and direct order lines.
                    DataTable VarerSamletListeTotal = new DataTable("VareSamleTotal");
                    VarerSamletListeTotal = db_assemble_product_func.get_assemble_by_item_no("", _db.da); 
                    VarerSamletListeTotal.Columns.Add("line_link", typeof(Int16));
                    VarerSamletListeTotal.Columns.Add("antal_pick", typeof(decimal));
                    VarerSamletListeTotal.Columns.Add("VareType", typeof(int));
                    VarerSamletListeTotal.Columns.Add("antal_one", typeof(decimal));
                    VarerSamletListeTotal.Columns.Add("InvenPosition_text", typeof(string));
                    VarerSamletListeTotal.AcceptChanges();

                    // This table is given the same name as VarerSamletListeTotal. It is never
                    // registered with the report, so the clash does not reach the report, but the
                    // data is also not reachable there.
                    DataTable VarerSamletListeTotal1 = new DataTable("VareSamleTotal");
                    // VarerSamletListeTotal1 holds the totals of the second pass only, and its row
                    // count is checked once the loop over the order lines has finished.
                    VarerSamletListeTotal1 = db_assemble_product_func.get_assemble_by_item_no("", _db.da);
                    VarerSamletListeTotal1.Columns.Add("line_link", typeof(Int16));
                    VarerSamletListeTotal1.Columns.Add("antal_pick", typeof(decimal));
                    VarerSamletListeTotal1.Columns.Add("VareType", typeof(int));
                    VarerSamletListeTotal1.Columns.Add("antal_one", typeof(decimal));
                    VarerSamletListeTotal1.Columns.Add("InvenPosition_text", typeof(string));
                    VarerSamletListeTotal1.AcceptChanges();
                    #endregion

                    #region customer
                    // The named table is only a starting value; each branch below replaces dt_cust
                    // with a query result, so the report always gets a Debitor table with the
                    // query's columns.
                    DataTable dt_cust = new DataTable("Debitor");
                    // A customer is looked up only when exactly one order header is found.
                    // Otherwise, or when the lookup throws, an empty number is used so that the
                    // "Debitor" source still exists for the report.
                    if (workorder_table.Rows.Count == 1)
                    {
                        try
                        {
                            // The customer number comes from the FakKundeNr column of the single
                            // header row; a DBNull in that column turns into an empty string
                            // through ToString.
                            dt_cust = db_debitor_func.get_debitor_by_debitor_no(workorder_table.Rows[0]["FakKundeNr"].ToString(), _db.da);
                        }
                        catch
                        {
                            dt_cust = db_debitor_func.get_debitor_by_debitor_no("", _db.da);
                        }
                    }
                    else
                    {
                        dt_cust = db_debitor_func.get_debitor_by_debitor_no("", _db.da);
                    }
                    #endregion

                    int antal = workorder_table.Rows.Count;
                    int antallines = workorderlines_table.Rows.Count;

                    // has_items starts false and is set to true whenever a row is added to a
                    // detail table or a direct line is added to the totals. At the end it alone
                    // decides between output and the information box.
                    bool has_items = false;

                    // Each order line is handled once. Its location text is worked out, and then
                    // it is either expanded as a bundle, added to the totals as a direct item, or
                    // skipped. The line order decides which row comes first for a repeated item
                    // number, and that first row keeps its own SamleVareNr, line_link, Navn and
                    // location.
                    foreach (DataRow rows in workorderlines_table.Rows)
                    {
                        string inven_text = "";
                        string varenr_opgave = rows["VareNr"].ToString();
                        // Lines with an empty item number, including a DBNull that ToString turns
                        // into an empty string, skip all lookups and totals and only get an empty
                        // location text written back.
                        if (!string.IsNullOrEmpty(varenr_opgave))
                        {
                            int tabel_vare_type = 0;
                            // If Varetype or Antal does not parse, it becomes 0. A quantity of 0
                            // makes every derived antal_pick 0.
                            int.TryParse(rows["Varetype"].ToString(), out tabel_vare_type);
                            // The parsed number is cast straight to LagerVareTyper. A number with
                            // no matching member still casts, matches neither Samlevare nor Vare,
                            // and so ends in the direct-item branch below.
                            LagerVareTyper vare_type = (LagerVareTyper)tabel_vare_type;
                            decimal opg_antal = 0.0M;
                            decimal.TryParse(rows["Antal"].ToString(), out opg_antal);

                            // The order line's own item number drives the location lookup. For a
                            // bundle line this is the bundle's location, which is written back to
                            // the order line.
                            string _itemNumber = varenr_opgave;
                            ProductEnities.product_static_list _tmp_product = Utilities.ProductTools.GetStaticProduct(_itemNumber);
                            // GetStaticProduct resolves the item number to a product entry, and
                            // only its InvenPosition_id is used here. A null result skips the
                            // lookup and leaves the text empty.
                            if (_tmp_product != null)
                            {
                                // -1 stays when the product has no position id, and that leads to
                                // an empty location text. A missing product also gives an empty
                                // text.
                                int _inven_position_int = -1;
                                // InvenPosition_id is nullable, and its value goes through
                                // ToString and TryParse. A null id keeps -1, and only a positive
                                // parsed id leads to a position lookup.
                                if (_tmp_product.InvenPosition_id.HasValue)
                                    int.TryParse(_tmp_product.InvenPosition_id.ToString(), out _inven_position_int);
                                // An id of 0 or below is treated as no position at all, so the
                                // position list is never searched for it.
                                if (_inven_position_int > 0)
                                {
                                    // When the position list is empty, the marker "findes ikke!"
                                    // is shown. An id that is not found in a list that has entries
                                    // gives an empty text.
                                    if (inventoryPositions.Count() > 0)
                                    {
                                        // Where followed by FirstOrDefault returns the first
                                        // position with this id, so if the list holds the same id
                                        // twice the earlier entry's name is used.
                                        InvenPositionClass ip = inventoryPositions.Where(x => x.id == _inven_position_int).FirstOrDefault();
                                        if (ip != null)
                                            inven_text = ip.name;
                                        else
                                            inven_text = "";
                                    }
                                    else
                                        inven_text = "findes ikke!";
                                }
                                else
                                    inven_text = "";
                            }
                            else
                                inven_text = "";
                            // Only bundled items are expanded, and only when at least one level is
                            // requested. A bundle line with NumbersOfLevels 0 falls through to no
                            // branch at all, so it adds nothing to the totals.
                            if (vare_type==LagerVareTyper.Samlevare && NumbersOfLevels>0)
                            {
                                
                                    // The bundle's part list is fetched once here and then walked
                                    // by all three passes below. An empty part list makes every
                                    // pass add nothing for this line, and the line does not reach
                                    // the totals.
                                    DataTable temp_assemble = db_assemble_product_func.get_assemble_by_item_no(varenr_opgave, _db.da);
                                    // First pass. Each first-level part that is not of type Vare
                                    // gets a detail row in VareSamle. Then, depending on its type
                                    // and NumbersOfLevels, it is merged into VareSamleTotal.
                                    foreach (DataRow assembleline in temp_assemble.Rows)
                                    {

                                    // Each part starts with an empty location text, so a part with
                                    // no product entry or no position never shows the text of the
                                    // part before it.
                                    string inven_text_conn = "";
                                    string itemnumber = assembleline["VareNr"].ToString();
                                    // The part's own product row supplies its type, because the
                                    // part list row is not read for a type. The query runs once
                                    // per part, so a bundle with many parts costs that many
                                    // product queries in this pass alone.
                                    DataTable product_assemble = db_products_func.get_product_by_product_no(itemnumber, true, _db.da);
                                    int tabel_vare_type_assemble = 0;
                                    // This reads Rows[0] only when a product row exists. A part
                                    // number with no product row keeps type 0.
                                    if (product_assemble.Rows.Count > 0)
                                        int.TryParse(product_assemble.Rows[0]["VareType"].ToString(), out tabel_vare_type_assemble);
                                    // As with the order line, a type number with no matching enum
                                    // member still casts. It is then neither Vare nor Samlevare
                                    // and is treated as a plain part.
                                    LagerVareTyper vare_type_assemble = (LagerVareTyper)tabel_vare_type_assemble;
                                        decimal opg_antal_assemble = 0.0M;
                                        // The part-list quantity is per single bundle. A value
                                        // that does not parse becomes 0 and makes antal_pick 0 for
                                        // this part, while the row is still added.
                                        decimal.TryParse(assembleline["Antal"].ToString(), out opg_antal_assemble);
                                        // Parts of type Vare are skipped completely. Every other
                                        // type, including a nested bundle, gets a detail row, and
                                        // has_items is set, which lets the report be output.
                                        if (!(vare_type_assemble == LagerVareTyper.Vare))
                                        {
                                        // has_items is set before the row is built, so a part that
                                        // reaches this branch makes the report printable even when
                                        // its quantities are 0.
                                        has_items = true;

                                        DataRow newrow = VarerSamletListe.NewRow();
                                        // Company is set to the active company id and is not
                                        // copied from the part-list row. The following columns
                                        // copy the part-list row one to one.
                                        newrow["Company"] = GlobalVar.ActiveId;
                                        newrow["SamleVareNr"] = assembleline["SamleVareNr"];
                                        newrow["VareNr"] = assembleline["VareNr"];
                                        newrow["Navn"] = assembleline["Navn"];
                                        newrow["Antal"] = assembleline["Antal"];
                                        newrow["StdKost"] = assembleline["StdKost"];
                                        newrow["Enhed"] = assembleline["Enhed"];
                                        newrow["LinieNr"] = assembleline["LinieNr"];
                                        newrow["StdSalg"] = assembleline["StdSalg"];
                                        // line_link holds the order line's LinieNr, which ties
                                        // each first-level part row to the order line it came
                                        // from.
                                        newrow["line_link"] = rows["LinieNr"];
                                            // antal_pick is the quantity per bundle times the
                                            // quantity on the order line. Example: 3 per bundle on
                                            // an order line of 5 gives 15. antal_one keeps the
                                            // quantity for a single bundle.
                                            newrow["antal_pick"] = opg_antal_assemble * opg_antal;
                                            // VareType stores the part's type number from its
                                            // product row, or 0 when no product row was found.
                                            newrow["VareType"] = tabel_vare_type_assemble;
                                            newrow["antal_one"] = opg_antal_assemble;
                                        string _inv_item_number = itemnumber;
                                        // The location is looked up by the part's own item number
                                        // and not by the bundle's, so each part row carries its
                                        // own location text.
                                        ProductEnities.product_static_list _inv_tmp_product = Utilities.ProductTools.GetStaticProduct(_inv_item_number);
                                        if (_inv_tmp_product != null)
                                        {
                                            int _inven_position_int = -1;
                                            if (_inv_tmp_product.InvenPosition_id.HasValue)
                                                int.TryParse(Convert.ToString(_inv_tmp_product.InvenPosition_id), out _inven_position_int);
                                            // Only a positive position id is searched. For 0, a
                                            // negative value or an id that does not parse, the
                                            // part's location text stays empty.
                                            if (_inven_position_int > 0)
                                            {
                                                // FirstOrDefault can return null when the position
                                                // id is not in the list, and the text is then empty,
                                                // as in the order-line lookup above.
                                                if (inventoryPositions.Count() > 0)
                                                    inven_text_conn = inventoryPositions.Where(x => x.id == _inven_position_int).FirstOrDefault()?.name ?? "";
                                                else
                                                    inven_text_conn = "findes ikke!";
                                            }
                                            else
                                                inven_text_conn = "";
                                        }
                                        else
                                            inven_text_conn = "";
                                        newrow["InvenPosition_text"] = inven_text_conn;
                                        // Each row is accepted as soon as it is added, so
                                        // VareSamle has no pending changes when it is registered
                                        // with the report.
                                        VarerSamletListe.Rows.Add(newrow);
                                            VarerSamletListe.AcceptChanges();

                                        // Only non-bundle parts are summed in the first pass. A
                                        // nested bundle is counted as one item only when the
                                        // levels stop before it, so its contents are not counted
                                        // twice.
                                        if (!(vare_type_assemble == LagerVareTyper.Samlevare))
                                        {
                                            // The empty-table branch and the search branch add the
                                            // same row. A new item number always gets one row, and
                                            // a repeated one is merged into that row.
                                            if (VarerSamletListeTotal.Rows.Count == 0)
                                            {
                                                // The new total row takes every column from the
                                                // current part, including its location text and the
                                                // order line's LinieNr as line_link.
                                                DataRow newrow_tot = VarerSamletListeTotal.NewRow();
                                                newrow_tot["Company"] = GlobalVar.ActiveId;
                                                newrow_tot["SamleVareNr"] = assembleline["SamleVareNr"];
                                                newrow_tot["VareNr"] = assembleline["VareNr"];
                                                newrow_tot["Navn"] = assembleline["Navn"];
                                                newrow_tot["Antal"] = assembleline["Antal"];
                                                newrow_tot["StdKost"] = assembleline["StdKost"];
                                                newrow_tot["Enhed"] = assembleline["Enhed"];
                                                newrow_tot["LinieNr"] = assembleline["LinieNr"];
                                                newrow_tot["StdSalg"] = assembleline["StdSalg"];
                                                newrow_tot["line_link"] = rows["LinieNr"];
                                                newrow_tot["antal_pick"] = opg_antal_assemble * opg_antal;
                                                newrow_tot["VareType"] = tabel_vare_type_assemble;
                                                newrow_tot["antal_one"] = opg_antal_assemble;
                                                newrow_tot["InvenPosition_text"] = inven_text_conn;
                                                VarerSamletListeTotal.Rows.Add(newrow_tot);
                                                VarerSamletListeTotal.AcceptChanges();
                                            }
                                            else if (VarerSamletListeTotal.Rows.Count > 0)
                                            {
                                                // isnew starts false for each part and changes only
                                                // when an existing total row with the same VareNr is
                                                // found.
                                                bool isnew = false;
                                                // This is a linear search on VareNr, so the merge
                                                // costs rows times total rows. Comparing the numbers
                                                // as strings means that item numbers differing only
                                                // in spaces or case stay as separate rows.
                                                foreach (DataRow rowtot in VarerSamletListeTotal.Rows)
                                                {
                                                    string varenr1 = assembleline["VareNr"].ToString();
                                                    string varenr2 = rowtot["VareNr"].ToString();
                                                    if (varenr1 == varenr2)
                                                    {
                                                        // IndexOf turns the matched row back into an index,
                                                        // and the two updates below go through Rows at that
                                                        // index.
                                                        int id_ = VarerSamletListeTotal.Rows.IndexOf(rowtot);
                                                        decimal lager_antal = 0.0M;
                                                        // The stored sums are read back through ToString and
                                                        // TryParse. A stored value that does not parse
                                                        // counts as 0, and the new sum overwrites it.
                                                        decimal.TryParse(rowtot["antal_one"].ToString(), out lager_antal);

                                                        decimal lager_antal_pick = 0.0M;
                                                        decimal.TryParse(rowtot["antal_pick"].ToString(), out lager_antal_pick);

                                                        // antal_one sums the per-bundle quantities and
                                                        // antal_pick sums the full pick quantities. Example:
                                                        // two bundles each needing 2 of an item, on order
                                                        // lines of 1 and 3, give antal_one 4 and antal_pick
                                                        // 2 + 6 = 8. The first row keeps its own
                                                        // SamleVareNr, line_link and location.
                                                        VarerSamletListeTotal.Rows[id_]["antal_one"] = lager_antal + opg_antal_assemble;
                                                        // The bundle multiplier is applied again for each
                                                        // merged occurrence, so the same part in two
                                                        // different bundles adds each bundle's own product
                                                        // of quantities.
                                                        VarerSamletListeTotal.Rows[id_]["antal_pick"] = lager_antal_pick + (opg_antal_assemble * opg_antal);
                                                        // Here isnew means that a match was found, not that
                                                        // the row is new. The test below adds a row only
                                                        // when it is false.
                                                        isnew = true;
                                                        // break stops at the first row with a matching
                                                        // number. Since a row is only added when no match
                                                        // exists, there is never more than one row per item
                                                        // number to find.
                                                        break;
                                                    }
                                                }
                                                // No match means this item number is new to the
                                                // totals, so it gets a row filled exactly like the
                                                // first row in an empty table.
                                                if (!isnew)
                                                {
                                                    DataRow newrow_tot = VarerSamletListeTotal.NewRow();
                                                    newrow_tot["Company"] = GlobalVar.ActiveId;
                                                    newrow_tot["SamleVareNr"] = assembleline["SamleVareNr"];
                                                    newrow_tot["VareNr"] = assembleline["VareNr"];
                                                    newrow_tot["Navn"] = assembleline["Navn"];
                                                    newrow_tot["Antal"] = assembleline["Antal"];
                                                    newrow_tot["StdKost"] = assembleline["StdKost"];
                                                    newrow_tot["Enhed"] = assembleline["Enhed"];
                                                    newrow_tot["LinieNr"] = assembleline["LinieNr"];
                                                    newrow_tot["StdSalg"] = assembleline["StdSalg"];
                                                    newrow_tot["line_link"] = rows["LinieNr"];
                                                    newrow_tot["antal_pick"] = opg_antal_assemble * opg_antal;
                                                    newrow_tot["VareType"] = tabel_vare_type_assemble;
                                                    newrow_tot["antal_one"] = opg_antal_assemble;
                                                    newrow_tot["InvenPosition_text"] = inven_text_conn;
                                                    VarerSamletListeTotal.Rows.Add(newrow_tot);
                                                    VarerSamletListeTotal.AcceptChanges();
                                                }
                                                else if (isnew)
                                                {
                                                    // After a merge, AcceptChanges commits the updated
                                                    // sums, so the totals table again has no modified
                                                    // rows.
                                                    VarerSamletListeTotal.AcceptChanges();
                                                }
                                            }

                                        }
                                        else if (vare_type_assemble == LagerVareTyper.Samlevare && NumbersOfLevels<2)
                                        {
                                            // This branch runs only for a part that is itself a
                                            // bundle, and only when NumbersOfLevels is below 2.
                                            // The nested bundle is then totalled as one item,
                                            // multiplied like a plain part. Example: with
                                            // NumbersOfLevels 1, an order line of 2 whose bundle
                                            // holds 3 of a nested bundle gives a total row for the
                                            // nested bundle's number with antal_pick 6. With 2 or
                                            // 3 levels nothing is added here.
                                            if (VarerSamletListeTotal.Rows.Count == 0)
                                            {
                                                DataRow newrow_tot = VarerSamletListeTotal.NewRow();
                                                newrow_tot["Company"] = GlobalVar.ActiveId;
                                                newrow_tot["SamleVareNr"] = assembleline["SamleVareNr"];
                                                newrow_tot["VareNr"] = assembleline["VareNr"];
                                                newrow_tot["Navn"] = assembleline["Navn"];
                                                newrow_tot["Antal"] = assembleline["Antal"];
                                                newrow_tot["StdKost"] = assembleline["StdKost"];
                                                newrow_tot["Enhed"] = assembleline["Enhed"];
                                                newrow_tot["LinieNr"] = assembleline["LinieNr"];
                                                newrow_tot["StdSalg"] = assembleline["StdSalg"];
                                                newrow_tot["line_link"] = rows["LinieNr"];
                                                newrow_tot["antal_pick"] = opg_antal_assemble * opg_antal;
                                                newrow_tot["VareType"] = tabel_vare_type_assemble;
                                                newrow_tot["antal_one"] = opg_antal_assemble;
                                                newrow_tot["InvenPosition_text"] = inven_text_conn;
                                                VarerSamletListeTotal.Rows.Add(newrow_tot);
                                                VarerSamletListeTotal.AcceptChanges();
                                            }
                                            else if (VarerSamletListeTotal.Rows.Count > 0)
                                            {
                                                // The merge below works the same way as for plain
                                                // parts and is keyed by the nested bundle's own item
                                                // number. A nested bundle and a plain part with the
                                                // same number would therefore share one row.
                                                bool isnew = false;
                                                foreach (DataRow rowtot in VarerSamletListeTotal.Rows)
                                                {
                                                    string varenr1 = assembleline["VareNr"].ToString();
                                                    string varenr2 = rowtot["VareNr"].ToString();
                                                    if (varenr1 == varenr2)
                                                    {
                                                        int id_ = VarerSamletListeTotal.Rows.IndexOf(rowtot);
                                                        decimal lager_antal = 0.0M;
                                                        decimal.TryParse(rowtot["antal_one"].ToString(), out lager_antal);

                                                        decimal lager_antal_pick = 0.0M;
                                                        decimal.TryParse(rowtot["antal_pick"].ToString(), out lager_antal_pick);

                                                        VarerSamletListeTotal.Rows[id_]["antal_one"] = lager_antal + opg_antal_assemble;
                                                        VarerSamletListeTotal.Rows[id_]["antal_pick"] = lager_antal_pick + (opg_antal_assemble * opg_antal);
                                                        isnew = true;
                                                        break;
                                                    }
                                                }
                                                // A nested bundle number not yet in the totals gets
                                                // its own row, with antal_one holding the per-bundle
                                                // quantity and antal_pick the quantity times the
                                                // order-line quantity.
                                                if (!isnew)
                                                {
                                                    DataRow newrow_tot = VarerSamletListeTotal.NewRow();
                                                    newrow_tot["Company"] = GlobalVar.ActiveId;
                                                    newrow_tot["SamleVareNr"] = assembleline["SamleVareNr"];
                                                    newrow_tot["VareNr"] = assembleline["VareNr"];
                                                    newrow_tot["Navn"] = assembleline["Navn"];
                                                    newrow_tot["Antal"] = assembleline["Antal"];
                                                    newrow_tot["StdKost"] = assembleline["StdKost"];
                                                    newrow_tot["Enhed"] = assembleline["Enhed"];
                                                    newrow_tot["LinieNr"] = assembleline["LinieNr"];
                                                    newrow_tot["StdSalg"] = assembleline["StdSalg"];
                                                    newrow_tot["line_link"] = rows["LinieNr"];
                                                    newrow_tot["antal_pick"] = opg_antal_assemble * opg_antal;
                                                    newrow_tot["VareType"] = tabel_vare_type_assemble;
                                                    newrow_tot["antal_one"] = opg_antal_assemble;
                                                    newrow_tot["InvenPosition_text"] = inven_text_conn;
                                                    VarerSamletListeTotal.Rows.Add(newrow_tot);
                                                    VarerSamletListeTotal.AcceptChanges();
                                                }
                                                else if (isnew)
                                                {
                                                    VarerSamletListeTotal.AcceptChanges();
                                                }
                                            }
                                        }
                                    }
                                    }
                                

                                
                                // This second pass walks the same first-level parts as the loop
                                // above, but it fills VareSamle1 and VarerSamletListeTotal1. Its
                                // cutoff for bundled parts is NumbersOfLevels below 3 instead of
                                // below 2, so a two-level report keeps second-level bundles as
                                // totals here.
                                foreach (DataRow assembleline in temp_assemble.Rows)
                                {
                                    string inven_text_conn = "";
                                    string itemnumber = assembleline["VareNr"].ToString();
                                    DataTable product_assemble = db_products_func.get_product_by_product_no(itemnumber, true, _db.da);
                                    int tabel_vare_type_assemble = 0;
                                    if (product_assemble.Rows.Count > 0)
                                        int.TryParse(product_assemble.Rows[0]["VareType"].ToString(), out tabel_vare_type_assemble);
                                    LagerVareTyper vare_type_assemble = (LagerVareTyper)tabel_vare_type_assemble;
                                    decimal opg_antal_assemble = 0.0M;
                                    decimal.TryParse(assembleline["Antal"].ToString(), out opg_antal_assemble);
                                    if (!(vare_type_assemble == LagerVareTyper.Vare))
                                    {
                                        // has_items is set again for the same parts. Because both
                                        // passes use the same type test, it was already true if
                                        // the first pass reached this point.
                                        has_items = true;

                                        // VareSamle1 gets the same first-level detail rows that
                                        // VareSamle got in the first pass. Only VareSamle also
                                        // gets third-level rows, and only the totals tables differ
                                        // in their cutoff.
                                        DataRow newrow = VarerSamletListe1.NewRow();
                                        newrow["Company"] = GlobalVar.ActiveId;
                                        newrow["SamleVareNr"] = assembleline["SamleVareNr"];
                                        newrow["VareNr"] = assembleline["VareNr"];
                                        newrow["Navn"] = assembleline["Navn"];
                                        newrow["Antal"] = assembleline["Antal"];
                                        newrow["StdKost"] = assembleline["StdKost"];
                                        newrow["Enhed"] = assembleline["Enhed"];
                                        newrow["LinieNr"] = assembleline["LinieNr"];
                                        newrow["StdSalg"] = assembleline["StdSalg"];
                                        newrow["line_link"] = rows["LinieNr"];
                                        newrow["antal_pick"] = opg_antal_assemble * opg_antal;
                                        newrow["VareType"] = tabel_vare_type_assemble;
                                        newrow["antal_one"] = opg_antal_assemble;
                                        string _inv_item_number = itemnumber;
                                        ProductEnities.product_static_list _inv_tmp_product = Utilities.ProductTools.GetStaticProduct(_inv_item_number);
                                        if (_inv_tmp_product != null)
                                        {
                                            int _inven_position_int = -1;
                                            if (_inv_tmp_product.InvenPosition_id.HasValue)
                                                int.TryParse(Convert.ToString(_inv_tmp_product.InvenPosition_id), out _inven_position_int);
                                            if (_inven_position_int > 0)
                                            {
                                                if (inventoryPositions.Count() > 0)
                                                    inven_text_conn = inventoryPositions.Where(x => x.id == _inven_position_int).FirstOrDefault()?.name ?? "";
                                                else
                                                    inven_text_conn = "findes ikke!";
                                            }
                                            else
                                                inven_text_conn = "";
                                        }
                                        else
                                            inven_text_conn = "";
                                        newrow["InvenPosition_text"] = inven_text_conn;
                                        VarerSamletListe1.Rows.Add(newrow);
                                        VarerSamletListe1.AcceptChanges();


                                        // Plain parts are merged into VarerSamletListeTotal1 just
                                        // as the first pass merged them into
                                        // VarerSamletListeTotal, so both totals agree on plain
                                        // first-level parts.
                                        if (!(vare_type_assemble == LagerVareTyper.Samlevare))
                                        {
                                            if (VarerSamletListeTotal1.Rows.Count == 0)
                                            {
                                                DataRow newrow_tot = VarerSamletListeTotal1.NewRow();
                                                newrow_tot["Company"] = GlobalVar.ActiveId;
                                                newrow_tot["SamleVareNr"] = assembleline["SamleVareNr"];
                                                newrow_tot["VareNr"] = assembleline["VareNr"];
                                                newrow_tot["Navn"] = assembleline["Navn"];
                                                newrow_tot["Antal"] = assembleline["Antal"];
                                                newrow_tot["StdKost"] = assembleline["StdKost"];
                                                newrow_tot["Enhed"] = assembleline["Enhed"];
                                                newrow_tot["LinieNr"] = assembleline["LinieNr"];
                                                newrow_tot["StdSalg"] = assembleline["StdSalg"];
                                                newrow_tot["line_link"] = rows["LinieNr"];
                                                newrow_tot["antal_pick"] = opg_antal_assemble * opg_antal;
                                                newrow_tot["VareType"] = tabel_vare_type_assemble;
                                                newrow_tot["antal_one"] = opg_antal_assemble;
                                                newrow_tot["InvenPosition_text"] = inven_text_conn;
                                                VarerSamletListeTotal1.Rows.Add(newrow_tot);
                                                VarerSamletListeTotal1.AcceptChanges();
                                            }
                                            else if (VarerSamletListeTotal1.Rows.Count > 0)
                                            {
                                                // The merge here is keyed by VareNr exactly as in
                                                // the first pass, but it searches only
                                                // VarerSamletListeTotal1. Rows from direct lines and
                                                // third-level parts never appear in this table.
                                                bool isnew = false;
                                                foreach (DataRow rowtot in VarerSamletListeTotal1.Rows)
                                                {
                                                    string varenr1 = assembleline["VareNr"].ToString();
                                                    string varenr2 = rowtot["VareNr"].ToString();
                                                    if (varenr1 == varenr2)
                                                    {
                                                        int id_ = VarerSamletListeTotal1.Rows.IndexOf(rowtot);
                                                        decimal lager_antal = 0.0M;
                                                        decimal.TryParse(rowtot["antal_one"].ToString(), out lager_antal);

                                                        decimal lager_antal_pick = 0.0M;
                                                        decimal.TryParse(rowtot["antal_pick"].ToString(), out lager_antal_pick);

                                                        VarerSamletListeTotal1.Rows[id_]["antal_one"] = lager_antal + opg_antal_assemble;
                                                        VarerSamletListeTotal1.Rows[id_]["antal_pick"] = lager_antal_pick + (opg_antal_assemble * opg_antal);
                                                        isnew = true;
                                                        break;
                                                    }
                                                }
                                                if (!isnew)
                                                {
                                                    DataRow newrow_tot = VarerSamletListeTotal1.NewRow();
                                                    newrow_tot["Company"] = GlobalVar.ActiveId;
                                                    newrow_tot["SamleVareNr"] = assembleline["SamleVareNr"];
                                                    newrow_tot["VareNr"] = assembleline["VareNr"];
                                                    newrow_tot["Navn"] = assembleline["Navn"];
                                                    newrow_tot["Antal"] = assembleline["Antal"];
                                                    newrow_tot["StdKost"] = assembleline["StdKost"];
                                                    newrow_tot["Enhed"] = assembleline["Enhed"];
                                                    newrow_tot["LinieNr"] = assembleline["LinieNr"];
                                                    newrow_tot["StdSalg"] = assembleline["StdSalg"];
                                                    newrow_tot["line_link"] = rows["LinieNr"];
                                                    newrow_tot["antal_pick"] = opg_antal_assemble * opg_antal;
                                                    newrow_tot["VareType"] = tabel_vare_type_assemble;
                                                    newrow_tot["antal_one"] = opg_antal_assemble;
                                                    newrow_tot["InvenPosition_text"] = inven_text_conn;
                                                    VarerSamletListeTotal1.Rows.Add(newrow_tot);
                                                    VarerSamletListeTotal1.AcceptChanges();
                                                }
                                                else if (isnew)
                                                {
                                                    VarerSamletListeTotal1.AcceptChanges();
                                                }
                                            }

                                        }
                                        else if (vare_type_assemble == LagerVareTyper.Samlevare && NumbersOfLevels<3)
                                        {
                                            // Example: with NumbersOfLevels 2, an order line of 1
                                            // whose bundle holds 2 of a nested bundle gives
                                            // VarerSamletListeTotal1 a row for the nested bundle
                                            // with antal_pick 2. In the same case
                                            // VarerSamletListeTotal gets no row for it.
                                            if (VarerSamletListeTotal1.Rows.Count == 0)
                                            {
                                                DataRow newrow_tot = VarerSamletListeTotal1.NewRow();
                                                newrow_tot["Company"] = GlobalVar.ActiveId;
                                                newrow_tot["SamleVareNr"] = assembleline["SamleVareNr"];
                                                newrow_tot["VareNr"] = assembleline["VareNr"];
                                                newrow_tot["Navn"] = assembleline["Navn"];
                                                newrow_tot["Antal"] = assembleline["Antal"];
                                                newrow_tot["StdKost"] = assembleline["StdKost"];
                                                newrow_tot["Enhed"] = assembleline["Enhed"];
                                                newrow_tot["LinieNr"] = assembleline["LinieNr"];
                                                newrow_tot["StdSalg"] = assembleline["StdSalg"];
                                                newrow_tot["line_link"] = rows["LinieNr"];
                                                newrow_tot["antal_pick"] = opg_antal_assemble * opg_antal;
                                                newrow_tot["VareType"] = tabel_vare_type_assemble;
                                                newrow_tot["antal_one"] = opg_antal_assemble;
                                                newrow_tot["InvenPosition_text"] = inven_text_conn;
                                                VarerSamletListeTotal1.Rows.Add(newrow_tot);
                                                VarerSamletListeTotal1.AcceptChanges();
                                            }
                                            else if (VarerSamletListeTotal1.Rows.Count > 0)
                                            {
                                                // A nested bundle number already present in
                                                // VarerSamletListeTotal1 has its antal_one and
                                                // antal_pick increased, and the row keeps the first
                                                // occurrence's other columns.
                                                bool isnew = false;
                                                foreach (DataRow rowtot in VarerSamletListeTotal1.Rows)
                                                {
                                                    string varenr1 = assembleline["VareNr"].ToString();
                                                    string varenr2 = rowtot["VareNr"].ToString();
                                                    if (varenr1 == varenr2)
                                                    {
                                                        int id_ = VarerSamletListeTotal1.Rows.IndexOf(rowtot);
                                                        decimal lager_antal = 0.0M;
                                                        decimal.TryParse(rowtot["antal_one"].ToString(), out lager_antal);

                                                        decimal lager_antal_pick = 0.0M;
                                                        decimal.TryParse(rowtot["antal_pick"].ToString(), out lager_antal_pick);

                                                        VarerSamletListeTotal1.Rows[id_]["antal_one"] = lager_antal + opg_antal_assemble;
                                                        VarerSamletListeTotal1.Rows[id_]["antal_pick"] = lager_antal_pick + (opg_antal_assemble * opg_antal);
                                                        isnew = true;
                                                        break;
                                                    }
                                                }
                                                if (!isnew)
                                                {
                                                    DataRow newrow_tot = VarerSamletListeTotal1.NewRow();
                                                    newrow_tot["Company"] = GlobalVar.ActiveId;
                                                    newrow_tot["SamleVareNr"] = assembleline["SamleVareNr"];
                                                    newrow_tot["VareNr"] = assembleline["VareNr"];
                                                    newrow_tot["Navn"] = assembleline["Navn"];
                                                    newrow_tot["Antal"] = assembleline["Antal"];
                                                    newrow_tot["StdKost"] = assembleline["StdKost"];
                                                    newrow_tot["Enhed"] = assembleline["Enhed"];
                                                    newrow_tot["LinieNr"] = assembleline["LinieNr"];
                                                    newrow_tot["StdSalg"] = assembleline["StdSalg"];
                                                    newrow_tot["line_link"] = rows["LinieNr"];
                                                    newrow_tot["antal_pick"] = opg_antal_assemble * opg_antal;
                                                    newrow_tot["VareType"] = tabel_vare_type_assemble;
                                                    newrow_tot["antal_one"] = opg_antal_assemble;
                                                    newrow_tot["InvenPosition_text"] = inven_text_conn;
                                                    VarerSamletListeTotal1.Rows.Add(newrow_tot);
                                                    VarerSamletListeTotal1.AcceptChanges();
                                                }
                                                else if (isnew)
                                                {
                                                    VarerSamletListeTotal1.AcceptChanges();
                                                }
                                            }
                                      }
                                    }
                                }

                                // This is the third-level pass, and it only does anything when
                                // NumbersOfLevels is exactly 3. Each part of a first-level part
                                // that is itself a bundle is expanded one more level, and its
                                // quantities are added into VareSamle and VarerSamletListeTotal,
                                // not into the "1" tables.
                                foreach (DataRow allitems in temp_assemble.Rows) // each 2.level
                                {
                                    string itemnumber = allitems["VareNr"].ToString();
                                    // Unlike the first two passes, a part with no product row is
                                    // skipped entirely here instead of being treated as type 0.
                                    DataTable product_assemble = db_products_func.get_product_by_product_no(itemnumber, true, _db.da);
                                    if (product_assemble.Rows.Count > 0)
                                    {
                                        int tabel_vare_type_assemble = 0;
                                        int.TryParse(product_assemble.Rows[0]["VareType"].ToString(), out tabel_vare_type_assemble);
                                        LagerVareTyper vare_type_assemble = (LagerVareTyper)tabel_vare_type_assemble;
                                        decimal opg_antal_assemble = 0.0M;
                                        // The first-level quantity of the nested bundle per outer
                                        // bundle. It becomes the middle factor in the third-level
                                        // pick quantity.
                                        decimal.TryParse(allitems["Antal"].ToString(), out opg_antal_assemble);
                                        
                                        // NumbersOfLevels is tested for each part. With any value
                                        // other than 3 this loop runs its queries but adds
                                        // nothing. With a value above 3, none of the three passes
                                        // totals a nested bundle or its parts.
                                        if (vare_type_assemble == LagerVareTyper.Samlevare && NumbersOfLevels == 3)
                                        {
                                            // The nested bundle's own part list is fetched by its
                                            // item number, and an empty list adds nothing for this
                                            // part.
                                            DataTable temp_assemble_2 = db_assemble_product_func.get_assemble_by_item_no(itemnumber, _db.da);
                                            if (temp_assemble_2.Rows.Count > 0)
                                            {
                                                // A part at this level that is a bundle again is not
                                                // expanded further. It gets one detail row and one
                                                // total row under its own number.
                                                foreach (DataRow allitems_2 in temp_assemble_2.Rows) // 3.level
                                                {
                                                    // The location text starts empty for every
                                                    // third-level part, so one part's text never carries
                                                    // over to the next.
                                                    string inven_text_conn = "";
                                                    decimal opg_antal_assemble_2 = 0.0M;
                                                    // The quantity per nested bundle. Below it is
                                                    // multiplied by the first-level quantity and the
                                                    // order-line quantity, and a value that does not
                                                    // parse makes the pick quantity 0.
                                                    decimal.TryParse(allitems_2["Antal"].ToString(), out opg_antal_assemble_2);
                                                    string itemnumber_2 = allitems_2["VareNr"].ToString();
                                                    DataTable product_assemble_2 = db_products_func.get_product_by_product_no(itemnumber_2, true, _db.da);
                                                    int tabel_vare_type_assemble_2 = 0;
                                                    if (product_assemble_2.Rows.Count > 0)
                                                    {
                                                        int.TryParse(product_assemble_2.Rows[0]["VareType"].ToString(), out tabel_vare_type_assemble_2);
                                                    }
                                                    // A part with no product row keeps type 0 here. If 0
                                                    // equals LagerVareTyper.Vare, that part is left out
                                                    // of VareSamle and of the totals.
                                                    if (!(tabel_vare_type_assemble_2 == (int)LagerVareTyper.Vare))
                                                    {
                                                        // has_items is set here as well, so an order whose
                                                        // only pickable items sit at the third level can
                                                        // still be printed.
                                                        has_items = true;

                                                        DataRow newrow = VarerSamletListe.NewRow();
                                                        newrow["Company"] = GlobalVar.ActiveId;
                                                        // SamleVareNr is the nested bundle's number, so
                                                        // third-level rows name their direct parent and not
                                                        // the bundle on the order line.
                                                        newrow["SamleVareNr"] = itemnumber;
                                                        newrow["VareNr"] = allitems_2["VareNr"];
                                                        newrow["Navn"] = allitems_2["Navn"];
                                                        newrow["Antal"] = allitems_2["Antal"];
                                                        newrow["StdKost"] = allitems_2["StdKost"];
                                                        newrow["Enhed"] = allitems_2["Enhed"];
                                                        newrow["LinieNr"] = allitems_2["LinieNr"];
                                                        newrow["StdSalg"] = allitems_2["StdSalg"];
                                                        // Here line_link points to the first-level part
                                                        // line, not to the order line, so third-level rows
                                                        // group under their parent part.
                                                        newrow["line_link"] = allitems["LinieNr"];
                                                        // The pick quantity multiplies through every level.
                                                        // Example: 2 of the order line, 3 of the sub-bundle
                                                        // per bundle and 4 of this part per sub-bundle gives
                                                        // 2 * 3 * 4 = 24 to pick.
                                                        newrow["antal_pick"] = opg_antal_assemble_2 * opg_antal_assemble * opg_antal;
                                                        newrow["VareType"] = tabel_vare_type_assemble_2;
                                                        // antal_one keeps only the third-level quantity per
                                                        // nested bundle, without the two multipliers above
                                                        // it.
                                                        newrow["antal_one"] = opg_antal_assemble_2;
                                                        // The storage location is looked up by the part's
                                                        // own number (itemnumber_2).
                                                        string _inv_item_number = itemnumber_2;
                                                        ProductEnities.product_static_list _inv_tmp_product = Utilities.ProductTools.GetStaticProduct(_inv_item_number);
                                                        if (_inv_tmp_product != null)
                                                        {
                                                            int _inven_position_int = -1;
                                                            if (_inv_tmp_product.InvenPosition_id.HasValue)
                                                                int.TryParse(Convert.ToString(_inv_tmp_product.InvenPosition_id), out _inven_position_int);
                                                            if (_inven_position_int > 0)
                                                            {
                                                                if (inventoryPositions.Count() > 0)
                                                                    inven_text_conn = inventoryPositions.Where(x => x.id == _inven_position_int).FirstOrDefault()?.name ?? "";
                                                                else
                                                                    inven_text_conn = "findes ikke!";
                                                            }
                                                            else
                                                                inven_text_conn = "";
                                                        }
                                                        else
                                                            inven_text_conn = "";
                                                        // The location text is stored on the detail row here
                                                        // and is reused for the total row below, so both
                                                        // show the same text.
                                                        newrow["InvenPosition_text"] = inven_text_conn;
                                                        VarerSamletListe.Rows.Add(newrow);
                                                        VarerSamletListe.AcceptChanges();
                                                    }
                                                    // This merge step leaves out plain Vare parts at level
                                                    // three, as the type check above and the other passes do.
                                                    if (tabel_vare_type_assemble_2 != (int)LagerVareTyper.Vare && VarerSamletListeTotal.Rows.Count == 0)
                                                    {
                                                        // An empty totals table can only occur here when no
                                                        // earlier line or part has added a total. The first
                                                        // third-level part then opens the table.
                                                        DataRow newrow_tot = VarerSamletListeTotal.NewRow();
                                                        newrow_tot["Company"] = GlobalVar.ActiveId;
                                                        newrow_tot["SamleVareNr"] = itemnumber;
                                                        newrow_tot["VareNr"] = allitems_2["VareNr"];
                                                        newrow_tot["Navn"] = allitems_2["Navn"];
                                                        newrow_tot["Antal"] = allitems_2["Antal"];
                                                        newrow_tot["StdKost"] = allitems_2["StdKost"];
                                                        newrow_tot["Enhed"] = allitems_2["Enhed"];
                                                        newrow_tot["LinieNr"] = allitems_2["LinieNr"];
                                                        newrow_tot["StdSalg"] = allitems_2["StdSalg"];
                                                        newrow_tot["line_link"] = allitems["LinieNr"];
                                                        newrow_tot["antal_pick"] = opg_antal_assemble_2 * opg_antal_assemble * opg_antal;
                                                        newrow_tot["VareType"] = tabel_vare_type_assemble_2;
                                                        newrow_tot["antal_one"] = opg_antal_assemble_2;
                                                        newrow_tot["InvenPosition_text"] = inven_text_conn;
                                                        VarerSamletListeTotal.Rows.Add(newrow_tot);
                                                        VarerSamletListeTotal.AcceptChanges();
                                                    }
                                                    else if (tabel_vare_type_assemble_2 != (int)LagerVareTyper.Vare && VarerSamletListeTotal.Rows.Count > 0)
                                                    {
                                                        // Merging by item number alone means that a part
                                                        // found both at first level and at third level ends
                                                        // up in one total row, summed across the levels.
                                                        // Example: an order line of 1 whose bundle holds 2
                                                        // of part X directly and 1 sub-bundle holding 3 of X
                                                        // gives one X row with antal_pick 2 + 3 = 5.
                                                        bool isnew = false;
                                                        foreach (DataRow rowtot in VarerSamletListeTotal.Rows)
                                                        {
                                                            string varenr1 = allitems_2["VareNr"].ToString();
                                                            string varenr2 = rowtot["VareNr"].ToString();
                                                            if (varenr1 == varenr2)
                                                            {
                                                                int id_ = VarerSamletListeTotal.Rows.IndexOf(rowtot);
                                                                decimal lager_antal = 0.0M;
                                                                decimal.TryParse(rowtot["antal_one"].ToString(), out lager_antal);

                                                                decimal lager_antal_pick = 0.0M;
                                                                decimal.TryParse(rowtot["antal_pick"].ToString(), out lager_antal_pick);

                                                                // antal_one grows by the third-level quantity alone,
                                                                // while antal_pick grows by the product of all three
                                                                // quantities.
                                                                VarerSamletListeTotal.Rows[id_]["antal_one"] = lager_antal + opg_antal_assemble_2;
                                                                VarerSamletListeTotal.Rows[id_]["antal_pick"] = lager_antal_pick + (opg_antal_assemble_2 * opg_antal_assemble * opg_antal);
                                                                isnew = true;
                                                                break;
                                                            }
                                                        }
                                                        // A third-level part not yet in the totals gets a
                                                        // new row. Its line_link is the first-level part
                                                        // line, the same value the detail row received.
                                                        if (!isnew)
                                                        {
                                                            DataRow newrow_tot = VarerSamletListeTotal.NewRow();
                                                            newrow_tot["Company"] = GlobalVar.ActiveId;
                                                            newrow_tot["SamleVareNr"] = itemnumber;
                                                            newrow_tot["VareNr"] = allitems_2["VareNr"];
                                                            newrow_tot["Navn"] = allitems_2["Navn"];
                                                            newrow_tot["Antal"] = allitems_2["Antal"];
                                                            newrow_tot["StdKost"] = allitems_2["StdKost"];
                                                            newrow_tot["Enhed"] = allitems_2["Enhed"];
                                                            newrow_tot["LinieNr"] = allitems_2["LinieNr"];
                                                            newrow_tot["StdSalg"] = allitems_2["StdSalg"];
                                                            newrow_tot["line_link"] = allitems["LinieNr"];
                                                            newrow_tot["antal_pick"] = opg_antal_assemble_2 * opg_antal_assemble * opg_antal;
                                                            newrow_tot["VareType"] = tabel_vare_type_assemble_2;
                                                            newrow_tot["antal_one"] = opg_antal_assemble_2;
                                                            newrow_tot["InvenPosition_text"] = inven_text_conn;
                                                            VarerSamletListeTotal.Rows.Add(newrow_tot);
                                                            VarerSamletListeTotal.AcceptChanges();
                                                        }
                                                        else if (isnew)
                                                        {
                                                            VarerSamletListeTotal.AcceptChanges();
                                                        }
                                                    }
                                                }
                                            }
                                        } // end of last level
                                    } // end of basic product
                                }
                            }
                            else if (!(vare_type == LagerVareTyper.Vare))
                            {
                                // This branch handles every line that did not enter the bundle
                                // branch and whose type is not Vare. That includes a bundle line
                                // when NumbersOfLevels is 0 or less, which is then totalled as one
                                // item with its order quantity. The product row is fetched only
                                // for its name, so a line whose item number has no product row
                                // adds nothing and does not set has_items.
                                DataTable temp_items = db_products_func.get_product_by_product_no(varenr_opgave, true, _db.da);
                                if (temp_items.Rows.Count > 0)
                                {
                                    // A direct line sets has_items only after its product row is
                                    // found, and it adds no detail row to VareSamle or VareSamle1.
                                    has_items = true;

                                    string inven_text_conn = "";
                                    // Navn comes from the product row, while the cost, price and
                                    // unit come from the order line's VareKøbsPris, Pris and Enhed
                                    // columns.
                                    string name_itm = temp_items.Rows[0]["Navn"].ToString();
                                    if (VarerSamletListeTotal.Rows.Count == 0)
                                    {
                                        DataRow newrow_tot = VarerSamletListeTotal.NewRow();
                                        newrow_tot["Company"] = GlobalVar.ActiveId;
                                        // SamleVareNr and VareNr both get the line's own item
                                        // number, because a direct line has no parent bundle.
                                        newrow_tot["SamleVareNr"] = varenr_opgave;
                                        newrow_tot["VareNr"] = varenr_opgave;
                                        newrow_tot["Navn"] = name_itm;
                                        newrow_tot["Antal"] = opg_antal;
                                        newrow_tot["StdKost"] = rows["VareKøbsPris"];
                                        newrow_tot["Enhed"] = rows["Enhed"];
                                        // LinieNr 0 marks a total row that came from an order line
                                        // and not from a bundle's part list.
                                        newrow_tot["LinieNr"] = 0;
                                        newrow_tot["StdSalg"] = rows["Pris"];
                                        newrow_tot["line_link"] = rows["LinieNr"];
                                        // antal_pick and antal_one both start as the order
                                        // quantity. A line of 4 gives 4 in both columns.
                                        newrow_tot["antal_pick"] = opg_antal;
                                        newrow_tot["VareType"] = tabel_vare_type;
                                        newrow_tot["antal_one"] = opg_antal;
                                        // The location text worked out at the top of the loop for
                                        // this order line is reused, so no second lookup is made.
                                        newrow_tot["InvenPosition_text"] = inven_text;
                                        VarerSamletListeTotal.Rows.Add(newrow_tot);
                                        VarerSamletListeTotal.AcceptChanges();
                                    }
                                    else if (VarerSamletListeTotal.Rows.Count > 0)
                                    {
                                        bool isnew = false;
                                        // A direct item whose number already has a total row,
                                        // whether from an earlier line or from a bundle part, is
                                        // merged into it. Example: a direct line of 4 of X after a
                                        // bundle part gave X antal_pick 6 yields antal_pick 10,
                                        // and the row keeps the bundle part's SamleVareNr and
                                        // Navn.
                                        foreach (DataRow rowtot in VarerSamletListeTotal.Rows)
                                        {
                                            string varenr1 = varenr_opgave;
                                            string varenr2 = rowtot["VareNr"].ToString();
                                            if (varenr1 == varenr2)
                                            {
                                                int id_ = VarerSamletListeTotal.Rows.IndexOf(rowtot);
                                                decimal lager_antal = 0.0M;
                                                decimal.TryParse(rowtot["antal_one"].ToString(), out lager_antal);

                                                decimal lager_antal_pick = 0.0M;
                                                decimal.TryParse(rowtot["antal_pick"].ToString(), out lager_antal_pick);

                                                VarerSamletListeTotal.Rows[id_]["antal_one"] = lager_antal + opg_antal;
                                                // For a direct line, the pick quantity and the
                                                // single quantity get the same amount, because there
                                                // is no bundle multiplier.
                                                VarerSamletListeTotal.Rows[id_]["antal_pick"] = lager_antal_pick + opg_antal;
                                                isnew = true;
                                                break;
                                            }
                                        }
                                        // When no row matches, the direct line gets its own total
                                        // row with LinieNr 0, the same as when the table was
                                        // empty.
                                        if (!isnew)
                                        {
                                            DataRow newrow_tot = VarerSamletListeTotal.NewRow();
                                            newrow_tot["Company"] = GlobalVar.ActiveId;
                                            newrow_tot["SamleVareNr"] = varenr_opgave;
                                            newrow_tot["VareNr"] = varenr_opgave;
                                            newrow_tot["Navn"] = name_itm;
                                            newrow_tot["Antal"] = opg_antal;
                                            newrow_tot["StdKost"] = rows["VareKøbsPris"];
                                            newrow_tot["Enhed"] = rows["Enhed"];
                                            newrow_tot["LinieNr"] = 0;
                                            newrow_tot["StdSalg"] = rows["Pris"];
                                            newrow_tot["line_link"] = rows["LinieNr"];
                                            newrow_tot["antal_pick"] = opg_antal;
                                            newrow_tot["VareType"] = tabel_vare_type;
                                            newrow_tot["antal_one"] = opg_antal;
                                            newrow_tot["InvenPosition_text"] = inven_text;
                                            VarerSamletListeTotal.Rows.Add(newrow_tot);
                                            VarerSamletListeTotal.AcceptChanges();
                                        }
                                        else if (isnew)
                                        {
                                            VarerSamletListeTotal.AcceptChanges();
                                        }
                                    }

                                }
                            }
                        }else
                            inven_text = "";
                        // The location text is written back to every order line, including lines
                        // that have no item number, so the report can show it per line.
                        rows["InvenPosition_text"] = inven_text;
                    }
                    // The final AcceptChanges commits the location texts written into every order
                    // line before the table is registered as OpgaveLinjer.
                    workorderlines_table.AcceptChanges();

                    // hvis ingen dele i total listen - så skift til dele uden underdele!
                    if (VarerSamletListeTotal1.Rows.Count == 0) NumbersOfLevels = 2;
                    // These three checks run in this order, so the last table that is empty
                    // decides the value. If VareSamle is empty the level is forced to 0 even when
                    // the total tables have rows.
                    if (VarerSamletListeTotal.Rows.Count == 0) NumbersOfLevels = 1;
                    if (VarerSamletListe.Rows.Count == 0) NumbersOfLevels = 0;

                    // The layout has to be loaded before data is registered, because RegisterData
                    // and GetDataSource act on the data sources of the loaded report.
                    ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref designerControl, RepDetail.OtherLayoutToPDF, false);
                    string[] copies_names;
                    copies_names = new string[3];
                    // Index 0 is left null. Copy names are taken from index 1, the original title,
                    // and index 2, the title with " KOPI".
                    copies_names[1] = (doc_title) ?? "";
                    // If doc_title is null, index 2 becomes " KOPI" alone, because string
                    // concatenation treats a null string as empty.
                    copies_names[2] = doc_title + " KOPI";

                    List<FIRMINFO> lfirm = new List<FIRMINFO>();
                    lfirm.Add(Functions.InMemoryLists.CompanyInfo());
                    // The company info is put into a one-item list and converted to a table, which
                    // gives a single-row Firmaoplysninger source.
                    report.RegisterData(ListConverter.ListConverter_ToDataTable(lfirm), "Firmaoplysninger");
                    // Each table is registered under the source name that the enabling calls below
                    // use, and these names have to match the ones in the layout.
                    report.RegisterData(workorder_table, "Opgaver");
                    report.RegisterData(workorderlines_table, "OpgaveLinjer");
                    report.RegisterData(EmployeesDataTable, "Medarbejder");
                    report.RegisterData(FactStatusTabel, "OpgaveStatus");
                    report.RegisterData(dt_cust, "Debitor");
                    report.RegisterData(Countries, "Countries");
                    report.RegisterData(VarerSamletListe, "VareSamle");
                    report.RegisterData(VarerSamletListe1, "VareSamle1");
                    report.RegisterData(VarerSamletListeTotal, "VareSamleTotal");

                    // Registered sources are enabled by name. A name that is misspelled, or one
                    // that the layout does not define, makes GetDataSource return null and throw
                    // here.
                    report.GetDataSource("Firmaoplysninger").Enabled = true;
                    report.GetDataSource("Opgaver").Enabled = true;
                    report.GetDataSource("OpgaveLinjer").Enabled = true;
                    report.GetDataSource("Medarbejder").Enabled = true;
                    report.GetDataSource("OpgaveStatus").Enabled = true;
                    report.GetDataSource("Debitor").Enabled = true;
                    report.GetDataSource("Countries").Enabled = true;
                    report.GetDataSource("VareSamle").Enabled = true;
                    report.GetDataSource("VareSamle1").Enabled = true;
                    report.GetDataSource("VareSamleTotal").Enabled = true;
                    //kode til aktivering af watermark
                    var page1 = report.Pages.OfType<ReportPage>().First();
                    if (page1 != null)
                    {
                        // The watermark image comes from the company's stored bytes and goes onto
                        // the first page only.
                        if (Functions.InMemoryLists.CompanyInfo() != null && Functions.InMemoryLists.CompanyInfo().watermark != null)
                        {
                            // The stream wraps the company's stored watermark bytes, and
                            // Image.FromStream decodes them. Bytes that are not a valid image make
                            // it throw, which ends the report through the catch.
                            System.IO.MemoryStream stream = new System.IO.MemoryStream(Functions.InMemoryLists.CompanyInfo().watermark);
                            System.Drawing.Image image = System.Drawing.Image.FromStream(stream);

                            var watermark = new Watermark();
                            watermark.Enabled = true;
                            // The image is copied into a new Bitmap before the source image and
                            // the stream are disposed. GDI+ needs the stream of a FromStream image
                            // to stay open, and the copy removes that dependency.
                            watermark.Image = new System.Drawing.Bitmap(image);
                            image.Dispose();
                            stream.Dispose();
                            // Only the first report page receives the watermark, and any other
                            // pages in the layout keep their own settings.
                            page1.Watermark = watermark;
                        }
                    }

                    // Important for the different partlevels.
                    bool partlevel1 = false;
                    bool partlevel2 = false;
                    bool partlevel3 = false;
                    bool partleveltotal = false;

                    report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    // Both dates are formatted with ToShortDateString, so their text follows the
                    // current culture's short date pattern.
                    report.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                    // The period shown runs from today to one month ahead, for example from the
                    // 10th of one month to the 10th of the next.
                    report.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                    report.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                    // CopyNames takes the whole three-slot array built above, including the null
                    // at index 0.
                    report.PrintSettings.CopyNames = copies_names;
                    report.SetParameterValue("DocType", ToolLib.ToolCase.FirstCharToUpper(doc_title));
                    report.SetParameterValue("TilbudNr", "0");
                    report.SetParameterValue("part_level_1", partlevel1);
                    report.SetParameterValue("part_level_2", partlevel2);
                    report.SetParameterValue("part_level_total", partleveltotal);
                    // The report is prepared even when nothing is picked. The wait form is closed
                    // before any output or message so that it does not cover dialogs.
                    report.Prepare();
                    // The designer control is refreshed only after Prepare, once the report holds
                    // its prepared pages.
                    designerControl.RefreshLayout();
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    // Output happens only when at least one item reached the pick lists. An order
                    // made of plain Vare lines only shows the information box.
                    if (has_items)
                    {
                        // use_global_printOutTo chooses between the user-wide output target stored
                        // in GlobalVar.PrintOutputTo and a direct call to report.Print.
                        if (use_global_printOutTo)
                        {
                            // The stored output setting is cast to RepOutputType, and
                            // OutPutReport_Mdi then handles the report for that target together
                            // with RepDetail.
                            RepOutputType _outPut = (RepOutputType)GlobalVar.PrintOutputTo;
                            // The copy count is set only on the global-output path. report.Print
                            // below uses the layout's own copy settings.
                            report.PrintSettings.Copies = numberofcopies;
                            
                            // report was created at the start and is never set to null, so this
                            // check is always true.
                            if (report != null)
                            {
                                // This path returns at once. The return at the end of the try is
                                // reached only after report.Print or after the information box.
                                ReportFunctions.OutPutReport_Mdi(report, _outPut, RepDetail);
                                return true;
                            }
                            else
                                return false;
                        }
                        else
                        {
                            report.Print();
                        }
                    }
                    else
                    {
                        // The box is shown when no row went into the pick tables. This happens
                        // with only Vare lines, only Vare parts, empty part lists, or direct lines
                        // without a product row. Nothing is printed or exported then, and the
                        // method still returns true.
                        LandaroMessageBox.Show("Udskriften indeholder ingen linjer! eller alle linjer har varetype ydelse", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // The wait form is created first inside the try. If the constructor itself
                    // throws, _runWaitForm may still hold an earlier instance or be null here.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    // Only the exception's message is shown to the user, and the full exception
                    // object goes to the error log call below.
                    LandaroMessageBox.Show("Fejl: " + ex.Message);
                    // The log key is the current time made safe for a file name by taking out
                    // slashes, spaces and colons.
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "ReportEditor.cs print_work_order_pick_list (#FULL)", ex, "");
                    // false tells the caller that the report failed, and the using block still
                    // disposes the connection as this return leaves it.
                    return false;
                }
            }
        }

        #endregion
    }
}
