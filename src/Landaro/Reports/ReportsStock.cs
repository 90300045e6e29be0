/*
 * Builds and outputs the stock reports: journals, bills of materials, stock and price lists, stock
 * value by date, quarterly sales statistics and product labels. Each print method gets a layout,
 * either through ReportFunctions.GenerateReport or through ReportDetail.ReportExist followed by
 * report.Load(RepDetail.FilePath). It then gathers data from the DAL functions, Entity Framework
 * contexts and the shared GlobalVar.ProductList, and registers each table under the name the
 * layout binds to. After enabling those sources and setting parameters, it hands the report to
 * ReportFunctions.OutPutReport_Mdi. Shared state is the static wait form and
 * GlobalVar.PrintOutputTo and PrintCopies.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.inven_class;
using Landaro.Utilities.EF;
using FastReport;
using FastReport.Design.StandardDesigner;
using GlobalFormLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities.Loader;

namespace Landaro.Reports
{
    /// <summary>
    /// Holds no instance data. The methods share only the static wait form and the GlobalVar
    /// values, so calls on different instances still affect one another.
    /// </summary>
    public class ReportsStock
    {
        /// <summary>
        /// One wait form is shared by all methods, including the static label builder. Only one
        /// report should run at a time, or one run will close another's form.
        /// </summary>
        public static WaitFormSmall _runWaitForm;
        /// <summary>
        /// RepDetail is not stored. Each print method takes its own ReportDetailData argument for
        /// the layout name, type, file and output settings.
        /// </summary>
        public ReportsStock(Landaro.Utilities.ReportDetailData RepDetail)
        {
            try
            {
            }
            catch (System.Exception err)
            {
                // The timestamp has '/', ' ' and ':' replaced, so it can be used as part of a file
                // name.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_classes.cs report_classes 01 (#InitializeComponent)", err, "");
            }
        }

        /// <summary>
        /// Prints one inventory journal. The add, subtract and total figures are computed by the
        /// caller and passed in as report parameters.
        /// </summary>
        public bool Print_inventory_jounal(Landaro.Utilities.ReportDetailData RepDetail, DataTable dt_InvenJourEntries, decimal QuantityAdd, decimal QuantitySub, decimal QuantityTotal, decimal AmountAdd, decimal AmountSub, decimal AmountTotal, int no_of_copies, int current_id, string JournalName)
        {
            // The output type is read from the shared global before any work is done, so the
            // caller must already have set GlobalVar.PrintOutputTo. The int is cast straight to
            // RepOutputType with no range check.
            RepOutputType seltype = (RepOutputType)GlobalVar.PrintOutputTo;

            // The report and designer control are created here and passed by ref to GenerateReport
            // below, which can set them up or replace them before any data is registered.
            Report report = new Report();
            DesignerControl repcontrol = new DesignerControl();
            bool doReturn = false;
            bool shouldReturn = true;

            try
            {
                // The connection object serves only the location query through its da member. The
                // using block disposes it when the method leaves, including when an exception
                // jumps to the catch.
                using (db_conn conn = new db_conn())
                {


                    // The layout language is fixed to "dk" for the journal. Both report and
                    // repcontrol go by ref, so GenerateReport can prepare them from RepDetail's
                    // name, type, file and PDF-layout fields.
                    ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, "dk", ref repcontrol, RepDetail.OtherLayoutToPDF, false);

                    // Attaching the report to the designer control before data is registered lets
                    // RefreshLayout, called later, work on this same report object.
                    repcontrol.Report = report;

                    if (shouldReturn)
                    {

                        repcontrol.Report = report;



                        DataTable dt_locations;
                        // All inventory locations are loaded, not only those used by the journal
                        // lines, and are registered below as InvenLocation.
                        dt_locations = db_inven_locations_func.get_all_inven_locations(conn.da);
                        
                        // The instance is created only so its type can be handed to
                        // EnumToDataTable. Its own value is never read.
                        Inven_jour_entries_line_action ile = new Inven_jour_entries_line_action();
                        DataTable line_action_table = new DataTable();

                        // The line action enum is turned into a table, so the layout can show
                        // action names instead of numbers.
                        line_action_table = Landaro.Utilities.SystemEnums.EnumToDataTable(ile.GetType());
                        // The static product list is reloaded before being registered as "Vare",
                        // so the journal lines resolve to current product data.
                        Landaro.Utilities.ProductTools.GetStaticProductsList(true);
                        
                        // The company info is wrapped in a one-element list because
                        // ListConverter_ToDataTable takes a list. The layout therefore sees
                        // Firmaoplysninger as a single-row source.
                        List<FIRMINFO> temp_FirmInfo = new List<FIRMINFO>();
                        temp_FirmInfo.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                        report.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(temp_FirmInfo), "Firmaoplysninger");


                        // Vare is built from GlobalVar.ProductList after the reload above. This
                        // line must stay after GetStaticProductsList(true), or the journal would
                        // bind to whatever list was loaded before.
                        report.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(Landaro.Utilities.GlobalVar.ProductList), "Vare");
                        // The journal lines are registered exactly as the caller passed them. The
                        // totals given as parameters are not checked against these rows here.
                        report.RegisterData(dt_InvenJourEntries, "InvenJourEntries");
                        report.RegisterData(dt_locations, "InvenLocation");
                        report.RegisterData(line_action_table, "line_action");

                        // Each registered source is switched on by name. The name must match the
                        // RegisterData call exactly, otherwise GetDataSource returns null, the
                        // property access throws, and control goes to the catch.
                        report.GetDataSource("Firmaoplysninger").Enabled = true;
                        report.GetDataSource("Vare").Enabled = true;
                        report.GetDataSource("InvenJourEntries").Enabled = true;
                        report.GetDataSource("InvenLocation").Enabled = true;
                        report.GetDataSource("line_action").Enabled = true;


                        // The journal name is passed through unchanged. An empty string simply
                        // prints as an empty header value.
                        report.SetParameterValue("JournalName", JournalName);

                        // The printed date is today's date with the time part removed, not a date
                        // taken from the journal lines.
                        report.SetParameterValue("Date", DateTime.Now.Date);

                        // The quantity and amount figures are printed as given. This method does
                        // no summing of its own over dt_InvenJourEntries.
                        report.SetParameterValue("QuantityAdd", QuantityAdd);
                        report.SetParameterValue("QuantitySub", QuantitySub);
                        report.SetParameterValue("QuantityTotal", QuantityTotal);

                        report.SetParameterValue("AmountAdd", AmountAdd);
                        report.SetParameterValue("AmountSub", AmountSub);
                        report.SetParameterValue("AmountTotal", AmountTotal);

                        // RefreshLayout runs only after every source and parameter is set, so the
                        // designer control works with the final data.
                        repcontrol.RefreshLayout();


                        // The copy count is set after the layout refresh and before output, so the
                        // chosen output receives it.
                        report.PrintSettings.Copies = no_of_copies;
                        if (report != null)
                        {
                            // OutPutReport_Mdi receives the chosen output type and RepDetail. The
                            // method returns true once that call returns without throwing.
                            ReportFunctions.OutPutReport_Mdi(report, seltype, RepDetail);
                            return true;
                        }
                        return false;




                    }
                    else
                        return doReturn;
                }
            }
            catch (System.Exception err)
            {
                // The user sees the error text first. The log call then records the exception with
                // a file-name-safe timestamp and this method's tag.
                LandaroMessageBox.Show("Fejl: " + err.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_inventory_jounal (#FULL)", err, "");
                return false;
            }
        }
        

        /// <summary>
        /// Prints a bill of materials for one assembled product, with the head product's stock
        /// position and each component's position looked up by id.
        /// </summary>
        public bool Print_inven_parts_level(Landaro.Utilities.ReportDetailData RepDetail, string _vare_nr, int numberofcopies, string _shortlang, bool _finishTask)
        {
            // Report and designer control are created outside the try, so the catch never has to
            // deal with them being null.
            Report report = new Report();
            DesignerControl repcontrol = new DesignerControl();
            // Filled once from all inventory positions inside the connection block. It is then
            // reused for the head product lookup and for every component lookup, so positions are
            // read only once per call.
            List<Landaro.Utilities.Enities.inven_class.InvenPositionClass> inven_position_enities = new List<Landaro.Utilities.Enities.inven_class.InvenPositionClass>();

            try
            {

                // Read from the shared global before the wait form opens, so a later change to the
                // global during this run does not affect this report.
                Landaro.Utilities.RepOutputType seltype = (Landaro.Utilities.RepOutputType)GlobalVar.PrintOutputTo;

                ReportDocTyper _selDocumentType = new ReportDocTyper();
                // The document type goes through its string form to int and then to
                // ReportDocTyper. A value that int.Parse cannot read throws FormatException, which
                // lands in the catch.
                _selDocumentType = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
                // The description is used only in the wait form text.
                string _doctext = Landaro.Utilities.SystemEnums.GetDescription(_selDocumentType);

                // A new wait form replaces the shared static one. From here on, both the success
                // path and the catch close and dispose it.
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Udskriver " + _doctext, 200);

                // The layout language comes from _shortlang here, unlike the journal, which always
                // uses "dk".
                ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref repcontrol, RepDetail.OtherLayoutToPDF, false);

                DataTable dtVare = new DataTable();
                DataTable dtSamleVare = new DataTable();

                using (db_conn conn = new db_conn())
                {
                    // All three queries share one db_conn and run before any table is changed. The
                    // connection is disposed before the in-memory work starts.
                    dtVare = db_products_func.get_product_by_product_no(_vare_nr, true, conn.da);

                    
                    // dtSamleVare holds the component lines of the assembly. If it has no rows,
                    // the loop below does nothing and the bill prints with no lines.
                    dtSamleVare = db_assemble_product_func.get_assemble_by_item_no(_vare_nr, conn.da);

                    DataTable temp_table = db_inven_locations_func.get_all_inven_positions(conn.da);
                    inven_position_enities = Landaro.Utilities.list_converter.inven_position_list_from_table(temp_table);

                }



                // The position text column is added before any value is written. AcceptChanges
                // leaves the table with no pending changes once the new column exists.
                dtVare.Columns.Add("InvenPosition_text", typeof(System.String));
                dtVare.AcceptChanges();

                // The head product's position starts at -1. The > 0 test below treats -1 and the 0
                // that int.TryParse writes when parsing fails the same way: the product has no
                // position.
                int _inven_position_head_int = -1;
                string _inven_position_head = "";
                // Row 0 must exist, so the product number has to match a product. A null or
                // non-numeric position id leaves the value at -1.
                if (dtVare.Rows[0]["InvenPosition_id"] != DBNull.Value)
                    int.TryParse(dtVare.Rows[0]["InvenPosition_id"].ToString(), out _inven_position_head_int);


                if (_inven_position_head_int > 0)
                {
                    // "findes ikke!" appears only when no positions are defined at all. An id that
                    // matches no position gives an empty text.
                    if (inven_position_enities.Count() > 0)
                    {
                        // Ids are compared exactly. If two positions share an id, the first one in
                        // the list wins.
                        Landaro.Utilities.Enities.inven_class.InvenPositionClass head_position_class = inven_position_enities.Where(x => x.id == _inven_position_head_int).FirstOrDefault();
                        _inven_position_head = head_position_class != null ? head_position_class.name : "";
                    }
                    else
                        _inven_position_head = "findes ikke!";
                }
                else
                    _inven_position_head = "";

                // The resolved name is written into row 0 and accepted, so the layout reads it as
                // an ordinary column of Vare.
                dtVare.Rows[0]["InvenPosition_text"] = _inven_position_head;
                dtVare.AcceptChanges();

                string _inven_position = "";

                // The two totals and the position text are added as new columns and filled row by
                // row. The casts in the loop need Antal, StdKost and StdSalg to be non-null
                // decimals, because a DBNull there throws InvalidCastException.
                dtSamleVare.Columns.Add("StdKost_Total", typeof(System.Decimal));
                dtSamleVare.Columns.Add("StdSalg_Total", typeof(System.Decimal));
                dtSamleVare.Columns.Add("InvenPosition_text", typeof(System.String));

                foreach (DataRow row in dtSamleVare.Rows)
                {
                    // Line totals are quantity times unit price, rounded to the configured number
                    // of decimals with halves away from zero. For example, 3 × 1.005 = 3.015
                    // becomes 3.02 at 2 decimals.
                    row["StdKost_Total"] = Math.Round((Decimal)row["Antal"] * (Decimal)row["StdKost"], GlobalVar.round_decimals_to, MidpointRounding.AwayFromZero);
                    // The sales total follows the same rule as the cost total, using StdSalg
                    // instead of StdKost.
                    row["StdSalg_Total"] = Math.Round((Decimal)row["Antal"] * (Decimal)row["StdSalg"], GlobalVar.round_decimals_to, MidpointRounding.AwayFromZero);

                    // The text is reset for every component, so a row never takes over the
                    // previous component's position name.
                    _inven_position = "";
                    string _varenr;
                    // A null VareNr is treated as an empty number, and an empty number skips the
                    // product lookup altogether.
                    _varenr = row["VareNr"] != DBNull.Value ? row["VareNr"].ToString() : "";
                    if (_varenr != "")
                    {
                        string _varenr_sub = _varenr;
                        // A component's position comes from the cached static product list, not
                        // from the assembly table itself.
                        Landaro.Utilities.ProductEnities.product_static_list enitity = Landaro.Utilities.ProductTools.GetStaticProduct(_varenr_sub);


                        // A component number that is not in the static product list gets an empty
                        // position text.
                        if (enitity != null)
                        {
                            int _inven_position_int = -1;

                            // The nullable id is turned into a string and parsed back. With no
                            // value the -1 start stays, and a failed parse gives 0. Either way the
                            // component has no position.
                            if (enitity.InvenPosition_id.HasValue)
                                int.TryParse(Convert.ToString(enitity.InvenPosition_id), out _inven_position_int);


                            // Same three outcomes as for the head product: the position name, an
                            // empty text for an unknown id, or "findes ikke!" when no positions
                            // exist at all.
                            if (_inven_position_int > 0)
                            {
                                if (inven_position_enities.Count() > 0)
                                {
                                    Landaro.Utilities.Enities.inven_class.InvenPositionClass temp_position_class = inven_position_enities.Where(x => x.id == _inven_position_int).FirstOrDefault();
                                    if (temp_position_class != null)
                                        _inven_position = temp_position_class.name;
                                    else
                                        _inven_position = "";
                                }
                                else
                                    _inven_position = "findes ikke!";
                            }
                            else
                                _inven_position = "";

                        }
                        else
                            _inven_position = "";
                    }
                    else
                        _inven_position = "";

                    // Every component row ends with a value in this column, which may be empty.
                    row["InvenPosition_text"] = _inven_position;
                }

                // The company info is again a one-element list turned into a single-row
                // Firmaoplysninger table.
                List<FIRMINFO> temp_FirmInfo = new List<FIRMINFO>();
                temp_FirmInfo.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                report.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(temp_FirmInfo), "Firmaoplysninger");

                // The head product is registered as Vare and the component lines as VareSamle.
                // These are the names the bill-of-materials layout binds to.
                report.RegisterData(dtVare, "Vare");
                report.RegisterData(dtSamleVare, "VareSamle");

                // All three sources are enabled before Prepare, so the prepared pages contain
                // their data.
                report.GetDataSource("Firmaoplysninger").Enabled = true;
                report.GetDataSource("Vare").Enabled = true;
                report.GetDataSource("VareSamle").Enabled = true;

                // The report is prepared before output, so the added position texts and totals are
                // already filled in when it is shown or printed.
                report.Prepare();
                // RefreshLayout runs after Prepare, so the designer control is updated with the
                // prepared report.
                repcontrol.RefreshLayout();

                // The wait form stays open while the report is prepared and is closed just before
                // output.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // The copy count comes from the numberofcopies argument, not from
                // GlobalVar.PrintCopies.
                report.PrintSettings.Copies = numberofcopies;
                if (report != null)
                {
                    ReportFunctions.OutPutReport_Mdi(report, seltype, RepDetail);
                    return true;
                }
                return false;
            }
            catch (Exception err)
            {
                // The shared wait form is closed and disposed on the error path too, before the
                // message box and the log entry.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                LandaroMessageBox.Show("Fejl: " + err.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_inven_parts_level (#LagerStykliste)", err, "");
                return false;
            }
        }

        /// <summary>
        /// Bill of materials without position texts. Data comes from the older DBVareFunc and
        /// DBSamleVareFunc calls.
        /// </summary>
        public bool PrintLagerStykliste(Landaro.Utilities.ReportDetailData RepDetail, string _vare_nr, int numberofcopies, string _shortlang, bool _finishTask)
        {
            // This variant builds the same two sources as Print_inven_parts_level but takes its
            // data from other DAL calls.
            Report report = new Report();
            DesignerControl repcontrol = new DesignerControl();

            try
            {

                // The output type is read from the shared global, so the caller must have chosen
                // it before calling.
                Landaro.Utilities.RepOutputType seltype = (Landaro.Utilities.RepOutputType)GlobalVar.PrintOutputTo;

                ReportDocTyper _selDocumentType = new ReportDocTyper();
                // Same document-type conversion as in Print_inven_parts_level. A non-numeric value
                // throws into the catch.
                _selDocumentType = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
                string _doctext = Landaro.Utilities.SystemEnums.GetDescription(_selDocumentType);

                // The new wait form replaces the shared reference. Both the success path and the
                // catch close it.
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Udskriver " + _doctext, 200);

                // The layout is set up the same way as in Print_inven_parts_level, with _shortlang
                // as the language.
                ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref repcontrol, RepDetail.OtherLayoutToPDF, false);

                // Both tables come from calls that take no connection argument. No position column
                // is added in this variant.
                DataTable dtVare = Landaro.DAL.DBVareFunc.GetVareByVareNr(_vare_nr);
                DataTable dtSamleVare = Landaro.DAL.DBSamleVareFunc.GetAllSamleVare(_vare_nr);

                // Only the two total columns are added. The layout for this variant gets no
                // InvenPosition_text.
                dtSamleVare.Columns.Add("StdKost_Total", typeof(System.Decimal));
                dtSamleVare.Columns.Add("StdSalg_Total", typeof(System.Decimal));

                foreach (DataRow row in dtSamleVare.Rows)
                {
                    // This bill-of-materials variant always rounds line totals to 2 decimals,
                    // whatever the global rounding setting is.
                    row["StdKost_Total"] = Math.Round((Decimal)row["Antal"] * (Decimal)row["StdKost"], 2, MidpointRounding.AwayFromZero);
                    row["StdSalg_Total"] = Math.Round((Decimal)row["Antal"] * (Decimal)row["StdSalg"], 2, MidpointRounding.AwayFromZero);
                }

                // Single-row company table, built the same way as in the other methods.
                List<FIRMINFO> temp_FirmInfo = new List<FIRMINFO>();
                temp_FirmInfo.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                report.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(temp_FirmInfo), "Firmaoplysninger");

                // Registered under the same names, Vare and VareSamle, as in
                // Print_inven_parts_level.
                report.RegisterData(dtVare, "Vare");
                report.RegisterData(dtSamleVare, "VareSamle");

                report.GetDataSource("Firmaoplysninger").Enabled = true;
                report.GetDataSource("Vare").Enabled = true;
                report.GetDataSource("VareSamle").Enabled = true;

                // The report is prepared before RefreshLayout and before the copy count is set.
                // Output therefore gets already prepared pages.
                report.Prepare();
                repcontrol.RefreshLayout();

                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // The copy count comes from the numberofcopies argument.
                report.PrintSettings.Copies = numberofcopies;
                if (report != null)
                {
                    ReportFunctions.OutPutReport_Mdi(report, seltype, RepDetail);
                    return true;
                }
                return false;
            }
            catch (System.Exception err)
            {
                // The wait form created above is closed and disposed before the error is shown and
                // logged.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                LandaroMessageBox.Show("Fejl: " + err.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintLagerStykliste (#LagerStykliste)", err, "");
                return false;
            }
        }


        /// <summary>
        /// Prints sales statistics for the 12 months starting at StartDate, limited to the given
        /// product groups. It does not prompt for output and relies on GlobalVar.PrintOutputTo.
        /// </summary>
        public bool Print_item_sold_stat(Landaro.Utilities.ReportDetailData RepDetail, System.DateTime StartDate, List<int> product_groups, string report_lang)
        {
            // The connection wraps the whole method, catch included, so it is disposed after
            // logging when something fails.
            using (db_conn conn = new db_conn())
            {

                Report report = new Report();
                DesignerControl repcontrol = new DesignerControl();

                try
                {
                    DBReports dbRpInfo = new DBReports();
                    DataTable dtRepInfo = new DataTable();
                    // A value of -1 means the output choice was cancelled, and nothing is printed.
                    if (GlobalVar.PrintOutputTo > -1)
                    {
                        // The output type is cast only after the -1 check above, so a cancelled
                        // choice never reaches this cast.
                        Landaro.Utilities.RepOutputType seltype = (Landaro.Utilities.RepOutputType)GlobalVar.PrintOutputTo;

                        // The layout file is loaded directly from FilePath, without the
                        // ReportExist check used by the other stock reports.
                        report.Load(RepDetail.FilePath);
                        // The loaded report is attached to the designer control before data is
                        // registered, the same as in the other methods.
                        repcontrol.Report = report;


                        // Udskriv rapport
                        DataTable dt_temp_item_sold_stat = db_salgsbilag_func.get_faklin_item_sold_stat(StartDate, StartDate.AddMonths(12), product_groups, conn.da);

                        //Report Parameters
                        report.SetParameterValue("from", StartDate);
                        // The to-date is the last day of the 12-month range that starts on
                        // StartDate. A start of 1 January gives 31 December of the same year. The
                        // query above receives the first day after the range.
                        report.SetParameterValue("to", StartDate.AddMonths(12).AddDays(-1));

                        // Single-row company table registered as Firmaoplysninger.
                        List<FIRMINFO> temp_FirmInfo = new List<FIRMINFO>();
                        temp_FirmInfo.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                        report.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(temp_FirmInfo), "Firmaoplysninger");


                        // The query result is registered under item_sold_stat, the name this
                        // layout binds to.
                        report.RegisterData(dt_temp_item_sold_stat, "item_sold_stat");


                        // Only the two sources registered here are enabled, and the order of
                        // enabling does not matter.
                        report.GetDataSource("item_sold_stat").Enabled = true;
                        report.GetDataSource("Firmaoplysninger").Enabled = true;

                        // The layout is refreshed after the data and both date parameters are in
                        // place.
                        repcontrol.RefreshLayout();
                        if (report != null)
                        {
                            // Output goes through the same shared routine as the other reports,
                            // using the type chosen earlier.
                            ReportFunctions.OutPutReport_Mdi(report, seltype, RepDetail);
                            return true;
                        }
                        return false;

                    }
                    else
                        return false;
                }

                catch (System.Exception err)
                {
                    // The report is disposed only on this error path. On success it is handed on
                    // to OutPutReport_Mdi instead.
                    report.Dispose();
                    LandaroMessageBox.Show("Fejl: " + err.Message);
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_classes.cs Print_Sales_Journal (#Sales_Journal)", err, "");
                    return false;
                }
            }
        }


        //return true if any equals
        private bool CheckCategory(List<int> List1, List<int> List2)
        {
            // True when the two lists share at least one id. An empty list on either side gives
            // false.
            if (List1.Intersect(List2).Any())
                return true;
            else
                return false;
        }


        /// <summary>
        /// Prints the stock list for the chosen categories. Unlike the cost-price lists, it asks
        /// the user for the output type and copies first.
        /// </summary>
        public bool PrintLagSaldoList(Landaro.Utilities.ReportDetailData RepDetail, int id, string report_lang, List<int> selected_list, bool NullCategory)
        {
            // The report objects are created before the try, so they exist even if the prompt
            // throws.
            Report report = new Report();
            DesignerControl repcontrol = new DesignerControl();

            try
            {

                DBReports dbRpInfo = new DBReports();
                DataTable dtRepInfo = new DataTable();

                // The layout check always uses "dk", whatever language is passed. Its result is
                // not used here. The layout is loaded later from RepDetail.FilePath, so that path
                // must point at the right file.
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, "dk", RepDetail.OtherLayoutToPDF, false);

                #region OutputRapport

                // The prompt's choice is written into the shared GlobalVar values, which this
                // method and any later report that does not prompt will read.
                Landaro.Functions.PromptPrint _selOutputTo = new Landaro.Functions.PromptPrint();

                List<RepOutputType> temp_outputtypes = new List<RepOutputType>();
                temp_outputtypes.Add(RepOutputType.Email);
                temp_outputtypes.Add(RepOutputType.Image);
                temp_outputtypes.Add(RepOutputType.PDF);
                // Email, image and PDF are removed from the choices offered for this report.
                _selOutputTo.RemoveFromList = temp_outputtypes;

                // The copy field starts at the report's configured number of copies.
                _selOutputTo.tbNumberOfCopies.Value = RepDetail.NumCopies;
                _selOutputTo.Text = "Beholdning/Værdi";

                // The dialog is modal, so the method waits here until the user closes it.
                DialogResult _outputResult = _selOutputTo.ShowDialog();

                if (_outputResult == DialogResult.OK)
                {
                    // The combo index is cast straight to RepOutputType, so the list order must
                    // match the enum order.
                    GlobalVar.PrintOutputTo = _selOutputTo.cbPrintTypeOutput.SelectedIndex;
                    // PrintCopies is stored in the global, but this method does not set
                    // PrintSettings.Copies from it.
                    GlobalVar.PrintCopies = (int)_selOutputTo.tbNumberOfCopies.Value;

                }
                else if (_outputResult == DialogResult.Cancel)
                {
                    // -1 marks a cancelled choice. The check below then skips the whole report and
                    // returns false.
                    GlobalVar.PrintOutputTo = -1;
                    // Both values are set to -1 together, so any later report that does not prompt
                    // will find both at -1.
                    GlobalVar.PrintCopies = -1;

                }
                else
                {
                    // Any other dialog result falls back to output type 0 with one copy.
                    GlobalVar.PrintOutputTo = 0;
                    // Dialog results other than OK and Cancel fall back to these values.
                    GlobalVar.PrintCopies = 1;
                }

                // The prompt is disposed once its values have been copied into the globals.
                _selOutputTo.Dispose();
                #endregion

                // Only a non-negative output choice gets past this check. The type itself is cast
                // later, just before output.
                if (GlobalVar.PrintOutputTo > -1)
                {
                    // The layout is loaded directly from RepDetail.FilePath and attached to the
                    // designer control.
                    report.Load(RepDetail.FilePath);
                    repcontrol.Report = report;

                    //Udskrift


                    List<ProductCategories> temp_Categories = new List<ProductCategories>();
                    // The Entity Framework context gets its connection string from
                    // EF_Tools.ChangeConnStr with this method's tag. It is disposed right after
                    // ToList has read the categories, so no query runs against it later.
                    using (LandaroInventoryEntities dc = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "PrintLagSaldoList")))
                    {
                        // Categories are limited to the active company, so category names in the
                        // layout match that company only.
                        temp_Categories = dc.ProductCategories.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    }

                    // The list is loaded with false here, unlike the price lists, which pass true.
                    // The filter below reads GlobalVar.ProductList after this call.
                    Landaro.Utilities.ProductTools.GetStaticProductsList(false);
                    // Declared as IEnumerable because the empty-selection branch assigns the
                    // global list itself, not a copy of it.
                    IEnumerable<Landaro.Utilities.ProductEnities.product_static_list> temp_products = new List<Landaro.Utilities.ProductEnities.product_static_list>();

                    // An empty category selection prints every product. Otherwise a product is
                    // kept if it shares at least one category with the selection. With
                    // NullCategory set, products without any category are kept too.
                    if (selected_list.Count != 0)
                    {
                        if (NullCategory)
                            temp_products = GlobalVar.ProductList.Where(w => CheckCategory(w.Categories, selected_list) || w.Categories.Count == 0).ToList();
                        else
                            temp_products = GlobalVar.ProductList.Where(w => CheckCategory(w.Categories, selected_list)).ToList();
                    }
                    else
                        temp_products = GlobalVar.ProductList;


                    // Single-row company table, built the same way as elsewhere.
                    List<FIRMINFO> temp_FirmInfo = new List<FIRMINFO>();
                    temp_FirmInfo.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                    report.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(temp_FirmInfo), "Firmaoplysninger");

                    // The products are registered as a list of objects rather than a DataTable, so
                    // the layout reads the product_static_list properties directly.
                    report.RegisterData(temp_products, "Vare");
                    // The company's categories are registered too, so the layout can show names
                    // for the ids in each product's Categories list.
                    report.RegisterData(temp_Categories, "ProductCategories");
                    report.GetDataSource("Vare").Enabled = true;
                    report.GetDataSource("Firmaoplysninger").Enabled = true;
                    report.GetDataSource("ProductCategories").Enabled = true;

                    //Parameter
                    report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    repcontrol.RefreshLayout();


                    // The cast happens only here, after the check above has ruled out -1.
                    Landaro.Utilities.RepOutputType seltype = (Landaro.Utilities.RepOutputType)GlobalVar.PrintOutputTo;
                    if (report != null)
                    {
                        ReportFunctions.OutPutReport_Mdi(report, seltype, RepDetail);
                        return true;
                    }
                    return false;


                }
                // Reached when PrintOutputTo is -1 or lower. That covers a cancelled prompt, and
                // also OK with nothing selected in the combo, where SelectedIndex is -1.
                return false;
            }
            catch (Exception err)
            {
                LandaroMessageBox.Show("Fejl: " + err.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintLagSaldoList (#LagSaldoList)", err, "");
                return false;
            }
        }


        /// <summary>
        /// Prints stock at cost price per group without any prompt. The output type is whatever
        /// GlobalVar.PrintOutputTo already holds.
        /// </summary>
        public bool PrintLagKostPrisPrGruppe(Landaro.Utilities.ReportDetailData RepDetail, int id, string report_lang, List<int> selected_list, bool NullCategory)
        {
            Report report = new Report();
            DesignerControl repcontrol = new DesignerControl();

            try
            {

                DBReports dbRpInfo = new DBReports();
                DataTable dtRepInfo = new DataTable();

                // Checks for the layout in report_lang, then loads it from FilePath below.
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);


                report.Load(RepDetail.FilePath);
                repcontrol.Report = report;
                //Udskriv rapport

                List<ProductCategories> temp_Categories = new List<ProductCategories>();
                // The context is tagged with this method's name and disposed once the category
                // list has been read.
                using (LandaroInventoryEntities dc = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "PrintLagKostPrisPrGruppe")))
                {
                    // Same company filter as in the stock list.
                    temp_Categories = dc.ProductCategories.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                }

                // The filter runs on the list loaded with false. The list is then reloaded with
                // true, but temp_products already holds the filtered result.
                Landaro.Utilities.ProductTools.GetStaticProductsList(false);
                List<Landaro.Utilities.ProductEnities.product_static_list> temp_products = new List<Landaro.Utilities.ProductEnities.product_static_list>();
                // Unlike the stock list, an empty selection here is not treated as "all". With
                // NullCategory set, only uncategorised products remain. Without it, no product is
                // kept.
                if (NullCategory)
                    temp_products = GlobalVar.ProductList.Where(w => CheckCategory(w.Categories, selected_list) || w.Categories.Count == 0).ToList();
                else
                    temp_products = GlobalVar.ProductList.Where(w => CheckCategory(w.Categories, selected_list)).ToList();


                // Product groups are loaded as a table and registered as VARGRP.
                DataTable dtDVareGroup = Landaro.DAL.DBVaregrupperFunc.GetAllVaregrupper(); // Vardagrupper

                // Only the type is used, so the Lagerkoder enum can be turned into a table.
                Landaro.Utilities.Lagerkoder lk = new Landaro.Utilities.Lagerkoder(); //lagerkoder


                DataTable dtLagerkoder = Landaro.Utilities.SystemEnums.EnumToDataTable(lk.GetType());

                // The table is renamed and accepted. RegisterData below still supplies the source
                // name on its own.
                dtLagerkoder.TableName = "Lagerkoder";
                dtLagerkoder.AcceptChanges();

                Landaro.Utilities.ProductTools.GetStaticProductsList(true);

                List<FIRMINFO> temp_FirmInfo = new List<FIRMINFO>();
                temp_FirmInfo.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                report.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(temp_FirmInfo), "Firmaoplysninger");
                // StandardValuta is set here and again after the sources are enabled. The second
                // call sets the same value.
                report.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                // temp_products holds the filtered objects from before the reload, so the reload
                // does not change which products appear.
                report.RegisterData(temp_products, "Vare");
                report.RegisterData(dtDVareGroup, "VARGRP");
                report.RegisterData(dtLagerkoder, "Lagerkoder");
                report.RegisterData(temp_Categories, "ProductCategories");

                // Every registered source is enabled by name. A name that differs from its
                // RegisterData call would make GetDataSource return null and throw into the catch.
                report.GetDataSource("Firmaoplysninger").Enabled = true;
                report.GetDataSource("Vare").Enabled = true;
                report.GetDataSource("VARGRP").Enabled = true;
                report.GetDataSource("Lagerkoder").Enabled = true;
                report.GetDataSource("ProductCategories").Enabled = true;

                //Parameter
                report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                report.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                repcontrol.RefreshLayout();
                // The caller must set GlobalVar.PrintOutputTo to a valid output type before
                // calling. This method casts it without the -1 check used by the prompting
                // reports.
                Landaro.Utilities.RepOutputType seltype = (Landaro.Utilities.RepOutputType)GlobalVar.PrintOutputTo;
                if (report != null)
                {
                    ReportFunctions.OutPutReport_Mdi(report, seltype, RepDetail);
                    return true;
                }
                return false;
            }
            catch (Exception err)
            {
                LandaroMessageBox.Show("Fejl: " + err.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintLagKostPrisPrGruppe (#LagKostPrisPrGruppe)", err, "");
                return false;
            }
        }

        /// <summary>
        /// Asks for a stock date and then an output type. It recomputes each product's stock from
        /// the transactions up to the day before the chosen date, and adds the batch and serial
        /// lists.
        /// </summary>
        public bool PrintLagKostPrisPrGruppePrDato(Landaro.Utilities.ReportDetailData RepDetail, int id, string report_lang, List<int> selected_list, bool NullCategory)
        {
            // Returned when the date prompt or the output prompt is cancelled, or after an error.
            // Success returns true from inside the try.
            bool testReturn = false;
            try
            {
                Report report = new Report();
                DesignerControl repcontrol = new DesignerControl();
                // The date picker opens on today and can be edited.
                SelectToDate frmSelToDate = new SelectToDate();
                frmSelToDate.dtpList_date.DateTime = DateTime.Today;
                frmSelToDate.dtpList_date.ReadOnly = false;
                frmSelToDate.Text = "Beholdning/Værdi pr. gruppe (dato)";
                DialogResult sel_result = frmSelToDate.ShowDialog();
                // A non-OK result disposes the form here. The method then skips everything below
                // and returns false.
                if (sel_result != DialogResult.OK)
                    frmSelToDate.Dispose();
                if (sel_result == DialogResult.OK)
                {
                    DateTime _toDate = frmSelToDate.selected_full_date;
                    // The chosen date is shifted back one day, so a stock date of the 1st of a
                    // month covers transactions up to the last day of the month before.
                    _toDate = _toDate.AddDays(-1);

                    // The date is copied out before the form is disposed.
                    frmSelToDate.Dispose();

                    DBReports dbRpInfo = new DBReports();
                    DataTable dtRepInfo = new DataTable();
                    // The layout is checked in report_lang, then loaded from FilePath once the
                    // output choice has been made.
                    ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);


                    #region OutputRapport

                    //Bestemme vaalg af udskrift 
                    Landaro.Functions.PromptPrint _selOutputTo = new Landaro.Functions.PromptPrint();

                    // Same output prompt as the stock list, with email, image and PDF removed and
                    // this report's title.
                    List<RepOutputType> temp_outputtypes = new List<RepOutputType>();
                    temp_outputtypes.Add(RepOutputType.Email);
                    temp_outputtypes.Add(RepOutputType.Image);
                    temp_outputtypes.Add(RepOutputType.PDF);
                    _selOutputTo.RemoveFromList = temp_outputtypes;

                    _selOutputTo.tbNumberOfCopies.Value = RepDetail.NumCopies;
                    _selOutputTo.Text = "Beholdning/Værdi pr. gruppe (dato)";

                    DialogResult _outputResult = _selOutputTo.ShowDialog();

                    if (_outputResult == DialogResult.OK)
                    {
                        // The combo index is cast to RepOutputType below, so its order must match
                        // the enum order.
                        GlobalVar.PrintOutputTo = _selOutputTo.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)_selOutputTo.tbNumberOfCopies.Value;

                    }
                    else if (_outputResult == DialogResult.Cancel)
                    {
                        // -1 marks a cancelled choice, and the check below then skips the report.
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;

                    }
                    else
                    {
                        // Any other dialog result falls back to output type 0 with one copy.
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                    }
                    _selOutputTo.Dispose();

                    #endregion

                    // Only a non-negative choice builds the report. Otherwise the method falls
                    // through and returns false.
                    if (GlobalVar.PrintOutputTo > -1)
                    {
                        Landaro.Utilities.RepOutputType seltype = (Landaro.Utilities.RepOutputType)GlobalVar.PrintOutputTo;

                        // The layout is loaded only after both prompts have succeeded.
                        report.Load(RepDetail.FilePath);
                        repcontrol.Report = report;
                        //Udskriv rapport

                        List<ProductCategories> temp_Categories = new List<ProductCategories>();
                        List<Landaro.Utilities.ProductEnities.product_static_list> temp_products = new List<Landaro.Utilities.ProductEnities.product_static_list>();
                        DataTable dtDVareGroup = new DataTable();// Vardagrupper
                        DataTable dtLagerkoder;

                        // One context stays open for the categories, the product filter and the
                        // transaction load below.
                        using (LandaroInventoryEntities dc = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "PrintLagKostPrisPrGruppePrDato")))
                        {
                            temp_Categories = dc.ProductCategories.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                            // Loaded with false before the filter, the same as in the cost-price
                            // list.
                            Landaro.Utilities.ProductTools.GetStaticProductsList(false);

                            // Same category rule as PrintLagKostPrisPrGruppe: an empty selection
                            // keeps only uncategorised products, and only when NullCategory is
                            // set.
                            if (NullCategory)
                                temp_products = GlobalVar.ProductList.Where(w => CheckCategory(w.Categories, selected_list) || w.Categories.Count == 0).ToList();
                            else
                                temp_products = GlobalVar.ProductList.Where(w => CheckCategory(w.Categories, selected_list)).ToList();


                            // Product groups and the Lagerkoder table are built inside the context
                            // block but do not use it.
                            dtDVareGroup = Landaro.DAL.DBVaregrupperFunc.GetAllVaregrupper(); // Vardagrupper
                            Landaro.Utilities.Lagerkoder lk = new Landaro.Utilities.Lagerkoder(); //lagerkoder
                            dtLagerkoder = Landaro.Utilities.SystemEnums.EnumToDataTable(lk.GetType());

                            dtLagerkoder.TableName = "Lagerkoder";
                            dtLagerkoder.AcceptChanges();

                            // An exception before this line leaves _runWaitForm as it was: null,
                            // or a disposed form from an earlier run. The catch checks for both.
                            _runWaitForm = new WaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.SetLoaderText("Beregner lagerbeholdninger til UDSKRIFT.", 200);
                            int _counter = 0;

                            // With no products, the transaction load and the loop are skipped, and
                            // the report prints an empty Vare.
                            if (temp_products.Count > 0)
                            {
                                // All company transactions are loaded once, and each product's
                                // total is computed in memory instead of one query per product.
                                List<InvenTransactions> inven_trans_list = dc.InvenTransactions.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                using (db_conn conn = new db_conn())
                                {


                                    foreach (var item in temp_products)
                                    {
                                        _counter += 1;
                                        // Updates the wait form with the current position for each
                                        // product, for example 3 of 40.
                                        Landaro.Utilities.wait_form.set_counter(_counter, temp_products.Count, ref _runWaitForm, "Beregner på varenummer ", " ");

                                        // The item-number match is case-insensitive, so "ab1" and
                                        // "AB1" count as the same product.
                                        List<InvenTransactions> item_transations = inven_trans_list.Where(w => w.item_number.ToLower() == item.VareNr.ToLower()).ToList();

                                        // Stock on the chosen day counts only lines with status 0
                                        // or 11, dated on or before _toDate, that have a quantity.
                                        // Sum over an empty set gives 0.
                                        decimal? InvenSum = item_transations.Where(w => (w.line_status == 0 || w.line_status == 11) && w.trans_date <= _toDate && w.quantity.HasValue).Sum(s => s.quantity);

                                        foreach (InvenTransactions inven_trans in item_transations)
                                        {
                                            // Each matched transaction is removed from the shared
                                            // list. Later products then scan fewer rows, and no
                                            // transaction is counted for two products. Matching
                                            // ignores case.
                                            inven_trans_list.Remove(inven_trans);
                                        }

                                        // foreach assigns a property on item, so
                                        // product_static_list is a class, and these are the same
                                        // objects held in GlobalVar.ProductList. The recomputed
                                        // inventory is therefore visible there too until the list
                                        // is reloaded.
                                        if (InvenSum.HasValue)
                                            item.inventory = InvenSum;
                                        else
                                            item.inventory = 0.00m;


                                    }
                                }
                            }
                        }

                        // All three lists start empty, so the batch and serial sources are
                        // registered even when no such lines exist.
                        List<Landaro.Utilities.Enities.inven_class.inven_serie_no> BatchNoList = new List<Landaro.Utilities.Enities.inven_class.inven_serie_no>();
                        List<Landaro.Utilities.Enities.inven_class.inven_serie_no> SerialNoList = new List<Landaro.Utilities.Enities.inven_class.inven_serie_no>();
                        List<Landaro.Utilities.Enities.inven_class.inven_serie_no> BatchSerialNoList = new List<Landaro.Utilities.Enities.inven_class.inven_serie_no>();
                        using (db_conn conn = new db_conn())
                        {
                            List<Landaro.Utilities.Enities.inven_class.inven_serie_no> temp_batch_serie_list = new List<Landaro.Utilities.Enities.inven_class.inven_serie_no>();
                            // All batch and serial lines are loaded once and then split in memory
                            // by the rules below.
                            DataTable dt_batch_serie = db_batch_serie_func.get_all_inven_serial_no(conn.da);
                            temp_batch_serie_list = Landaro.Utilities.list_converter.make_inven_serie_no_list_from_table(dt_batch_serie);

                            // A batch line is line type 1 with a batch number and no serial
                            // number. It qualifies when the module is 1 or 2, or when it has zero
                            // rest quantity and a debtor number containing '|'. The second
                            // alternative, module 1 or 2 with rest above zero, is already covered
                            // by the first.
                            BatchNoList = temp_batch_serie_list.Where(x => (x.line_type == 1 && !String.IsNullOrEmpty(x.batch_no) && String.IsNullOrEmpty(x.serie_number) && (x.line_module == 1 || x.line_module == 2 || x.rest_quantity == 0.00m && (x.debitor_no ?? "").Contains('|'))) || (x.line_type == 1 && !String.IsNullOrEmpty(x.batch_no) && String.IsNullOrEmpty(x.serie_number) && (x.line_module == 1 || x.line_module == 2) && x.rest_quantity > 0.00m)).ToList();
                            // Same rules as for batches, but the line needs a serial number and no
                            // batch number.
                            SerialNoList = temp_batch_serie_list.Where(x => (x.line_type == 1 && String.IsNullOrEmpty(x.batch_no) && !String.IsNullOrEmpty(x.serie_number) && (x.line_module == 1 || x.line_module == 2 || x.rest_quantity == 0.00m && (x.debitor_no ?? "").Contains('|'))) || (x.line_type == 1 && String.IsNullOrEmpty(x.batch_no) && !String.IsNullOrEmpty(x.serie_number) && (x.line_module == 1 || x.line_module == 2) && x.rest_quantity > 0.00m)).ToList();
                            // Same rules again, for lines that carry both a batch number and a
                            // serial number.
                            BatchSerialNoList = temp_batch_serie_list.Where(x => (x.line_type == 1 && !String.IsNullOrEmpty(x.batch_no) && !String.IsNullOrEmpty(x.serie_number) && (x.line_module == 1 || x.line_module == 2 || x.rest_quantity == 0.00m && (x.debitor_no ?? "").Contains('|'))) || (x.line_type == 1 && !String.IsNullOrEmpty(x.batch_no) && !String.IsNullOrEmpty(x.serie_number) && (x.line_module == 1 || x.line_module == 2) && x.rest_quantity > 0.00m)).ToList();
                        }



                        // The wait form is closed only after the stock loop and the batch split,
                        // so it stays up for both.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        List<FIRMINFO> temp_FirmInfo = new List<FIRMINFO>();
                        temp_FirmInfo.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                        // Single-row company table registered as Firmaoplysninger.
                        report.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(temp_FirmInfo), "Firmaoplysninger");
                        // Vare holds the products with the inventory values recomputed above.
                        report.RegisterData(temp_products, "Vare");
                        report.RegisterData(dtDVareGroup, "VARGRP");
                        report.RegisterData(dtLagerkoder, "Lagerkoder");
                        report.RegisterData(temp_Categories, "ProductCategories");
                        // Lines without a stock-in date are always kept. Dated lines must be on or
                        // before _toDate, the same cut-off used for quantities.
                        report.RegisterData(BatchNoList.Where(w => w.in_stock_date <= _toDate || w.in_stock_date == null).OrderBy(w => w.batch_no).ToList(), "BatchNo");
                        report.RegisterData(SerialNoList.Where(w => w.in_stock_date <= _toDate || w.in_stock_date == null).OrderBy(w => w.serie_number).ToList(), "SerialNo");
                        report.RegisterData(BatchSerialNoList.Where(w => w.in_stock_date <= _toDate || w.in_stock_date == null).OrderBy(w => w.batch_no).ThenBy(w => w.serie_number).ToList(), "BatchSerialNo");


                        // Eight sources are enabled by name. Each must match its RegisterData name
                        // exactly.
                        report.GetDataSource("Firmaoplysninger").Enabled = true;
                        report.GetDataSource("Vare").Enabled = true;
                        report.GetDataSource("VARGRP").Enabled = true;
                        report.GetDataSource("Lagerkoder").Enabled = true;
                        report.GetDataSource("ProductCategories").Enabled = true;
                        report.GetDataSource("BatchNo").Enabled = true;
                        report.GetDataSource("SerialNo").Enabled = true;
                        report.GetDataSource("BatchSerialNo").Enabled = true;
                        //Parameter
                        report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        report.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);

                        // The date printed on the report is the shifted _toDate, one day before
                        // the date the user picked.
                        report.SetParameterValue("PrDato", _toDate.ToShortDateString());
                        // Lets the layout show or hide the batch and serial sections depending on
                        // the licence flag.
                        report.SetParameterValue("HasBatchSerialLicens", Landaro.Utilities.LicenseUtils.BatchSerie);

                        // Refreshed after all sources and the date and licence parameters are set.
                        repcontrol.RefreshLayout();

                        if (report != null)
                        {
                            // Output uses the type chosen in this method's own prompt.
                            ReportFunctions.OutPutReport_Mdi(report, seltype, RepDetail);
                            return true;
                        }
                        else
                            return false;
                    }
                }
            }
            catch (Exception err)
            {
                // The null and IsDisposed check lets the catch clean up whether the error came
                // before the form existed or after it was closed.
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                LandaroMessageBox.Show("Fejl: " + err.Message);
                // The error is shown and logged, and the method then returns false below.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintLagKostPrisPrGruppe (#LagKostPrisPrGruppe)", err, "");
                testReturn = false;
            }
            return testReturn;
        }


        /// <summary>
        /// Prints the counting journal, asking first whether to include all lines or only the
        /// counted ones. It does not prompt for output.
        /// </summary>
        public bool PrintLagOptaltKladde(Landaro.Utilities.ReportDetailData RepDetail, int id, string report_lang)
        {
            try
            {
                Report report = new Report();
                DesignerControl repcontrol = new DesignerControl();

                DataTable dtRepData = new DataTable();

                // The connection is kept for the whole build because the counting query is chosen
                // inside it.
                using (db_conn conn = new db_conn())
                {
                    DBReports dbRpInfo = new DBReports();
                    DataTable dtRepInfo = new DataTable();

                    // The layout is checked in report_lang and then loaded from FilePath.
                    ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);


                    report.Load(RepDetail.FilePath);
                    repcontrol.Report = report;

                    //Udskriv rapport
                    if (Landaro.Utilities.LandaroMessageBox.Show("Vil du printe hele kladde?\n\nJa=Alle linjer i kladden!\nNej=Kun de optalte linjer!", "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Yes loads every counting line. No loads only the updated lines, with 1
                        // passed as the first argument.
                        dtRepData = db_inven_counting_func.get_all_inven_count(conn.da);
                    }
                    else
                    {
                        dtRepData = db_inven_counting_func.get_all_updated_inven_count(1, conn.da);
                    }



                    List<FIRMINFO> temp_FirmInfo = new List<FIRMINFO>();
                    temp_FirmInfo.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                    report.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(temp_FirmInfo), "Firmaoplysninger");
                    // Both results are registered under the same name, inven_counting, so one
                    // layout serves both choices.
                    report.RegisterData(dtRepData, "inven_counting");


                    // Only the company source and the counting source are enabled.
                    report.GetDataSource("Firmaoplysninger").Enabled = true;
                    report.GetDataSource("inven_counting").Enabled = true;

                    //Parameter
                    report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);

                    repcontrol.RefreshLayout();
                    // The output type comes from the global set by an earlier prompt. This method
                    // casts it without checking for -1.
                    Landaro.Utilities.RepOutputType seltype = (Landaro.Utilities.RepOutputType)GlobalVar.PrintOutputTo;

                    if (report != null)
                    {
                        ReportFunctions.OutPutReport_Mdi(report, seltype, RepDetail);
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch (Exception err)
            {
                LandaroMessageBox.Show("Fejl: " + err.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintLagOptaltKladde (#LagOptaltKladde)", err, "");
                return false;
            }
        }


        /// <summary>
        /// Prints sales prices per price group together with the product groups. It does not prompt
        /// for output.
        /// </summary>
        public bool PrintLagSalgGruppePrisPrGruppe(Landaro.Utilities.ReportDetailData RepDetail, int id, string report_lang)
        {
            try
            {

                Report report = new Report();
                DesignerControl repcontrol = new DesignerControl();

                DataTable dtRepData = new DataTable();

                DBReports dbRpInfo = new DBReports();
                DataTable dtRepInfo = new DataTable();

                // The layout is checked in report_lang and then loaded from FilePath.
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);


                report.Load(RepDetail.FilePath);
                repcontrol.Report = report;
                // The named table is replaced at once by the query result, so the name given here
                // is not kept. RegisterData below supplies the source name.
                DataTable dtSalePriceGroup = new DataTable("VareSalgPrisKode");
                dtSalePriceGroup = DBPrisKodeFunc.GetAllVareSalgPrisKode();
                // Same pattern for the sales prices: the empty named table is replaced by the
                // query result.
                DataTable dtSalePrice = new DataTable("VarePrisSalg");
                dtSalePrice = DBPrisKodeFunc.GetAllVarePrisSalg();


                DataTable dtDVareGroup = Landaro.DAL.DBVaregrupperFunc.GetAllVaregrupper(); // Vardagrupper

                // The product list is reloaded with true before it is converted into Vare.
                Landaro.Utilities.ProductTools.GetStaticProductsList(true);


                List<FIRMINFO> temp_FirmInfo = new List<FIRMINFO>();
                temp_FirmInfo.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                report.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(temp_FirmInfo), "Firmaoplysninger");
                // Converted to a DataTable, unlike PrintLagSaldoList, which registers the list
                // itself.
                report.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(Landaro.Utilities.GlobalVar.ProductList), "Vare");
                report.RegisterData(dtSalePrice, "VarePrisSalg");
                report.RegisterData(dtSalePriceGroup, "VareSalgPrisKode");
                report.RegisterData(dtDVareGroup, "VARGRP");

                // All five registered sources are enabled by name.
                report.GetDataSource("Firmaoplysninger").Enabled = true;
                report.GetDataSource("Vare").Enabled = true;
                report.GetDataSource("VarePrisSalg").Enabled = true;
                report.GetDataSource("VareSalgPrisKode").Enabled = true;
                report.GetDataSource("VARGRP").Enabled = true;

                //Parameter
                report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                report.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);

                repcontrol.RefreshLayout();
                // Cast from the global without a -1 check, so the caller must have chosen a valid
                // output type.
                Landaro.Utilities.RepOutputType seltype = (Landaro.Utilities.RepOutputType)GlobalVar.PrintOutputTo;
                if (report != null)
                {
                    ReportFunctions.OutPutReport_Mdi(report, seltype, RepDetail);
                    return true;
                }
                return false;

            }
            catch (Exception err)
            {
                LandaroMessageBox.Show("Fejl: " + err.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintLagSalgGruppePrisPrGruppe (#LagSalgGruppePrisPrGruppe)", err, "");
                return false;
            }
        }

        /// <summary>
        /// Prints sales prices per product from the current global product list. It does not prompt
        /// for output.
        /// </summary>
        public bool PrintLagSalgGruppePris(Landaro.Utilities.ReportDetailData RepDetail, int id, string report_lang)
        {
            try
            {
                Report report = new Report();
                DesignerControl repcontrol = new DesignerControl();

                DBReports dbRpInfo = new DBReports();
                DataTable dtRepInfo = new DataTable();

                // The layout language is always "dk" here, whatever report_lang is passed.
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, "dk", RepDetail.OtherLayoutToPDF, false);


                // Loaded from FilePath after the "dk" layout check.
                report.Load(RepDetail.FilePath);
                repcontrol.Report = report;
                // This uses the global product list as it is, without reloading it first as the
                // other price lists do.
                List<Landaro.Utilities.ProductEnities.product_static_list> temp_products = Landaro.Utilities.GlobalVar.ProductList;

                // The empty named table is replaced by the price-group query result.
                DataTable dtSalePriceGroup = new DataTable("VareSalgPrisKode");
                dtSalePriceGroup = DBPrisKodeFunc.GetAllVareSalgPrisKode();

                // The empty named table is replaced by the sales price query result.
                DataTable dtSalePrice = new DataTable("VarePrisSalg");
                dtSalePrice = DBPrisKodeFunc.GetAllVarePrisSalg();


                List<FIRMINFO> temp_FirmInfo = new List<FIRMINFO>();
                temp_FirmInfo.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                report.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(temp_FirmInfo), "Firmaoplysninger");
                // Registered as the list object itself, so the layout reads the same instances
                // held in GlobalVar.ProductList.
                report.RegisterData(temp_products, "Vare");
                report.RegisterData(dtSalePrice, "VarePrisSalg");
                report.RegisterData(dtSalePriceGroup, "VareSalgPrisKode");

                // All four registered sources are enabled by name.
                report.GetDataSource("Firmaoplysninger").Enabled = true;
                report.GetDataSource("Vare").Enabled = true;
                report.GetDataSource("VarePrisSalg").Enabled = true;
                report.GetDataSource("VareSalgPrisKode").Enabled = true;

                //Parameter
                report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                report.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);

                repcontrol.RefreshLayout();
                // Cast from the global without a -1 check. The caller must have set a valid type.
                Landaro.Utilities.RepOutputType seltype = (Landaro.Utilities.RepOutputType)GlobalVar.PrintOutputTo;
                if (report != null)
                {
                    ReportFunctions.OutPutReport_Mdi(report, seltype, RepDetail);
                    return true;
                }
                return false;

            }
            catch (Exception err)
            {
                LandaroMessageBox.Show("Fejl: " + err.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintLagSalgGruppePris (#LagSalgGruppePris)", err, "");
                return false;
            }
        }
        /// <summary>
        /// Prints sales prices per product group. It does not prompt for output.
        /// </summary>
        public bool PrintLagSalgPrisPrGruppe(Landaro.Utilities.ReportDetailData RepDetail, int id, string report_lang)
        {
            try
            {
                Report report = new Report();
                DesignerControl repcontrol = new DesignerControl();

                DataTable dtRepData = new DataTable();

                DBReports dbRpInfo = new DBReports();
                DataTable dtRepInfo = new DataTable();

                // The layout is checked in report_lang and then loaded from FilePath.
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);


                report.Load(RepDetail.FilePath);
                repcontrol.Report = report;
                // Product groups are registered as VARGRP for the group headings.
                DataTable dtDVareGroup = Landaro.DAL.DBVaregrupperFunc.GetAllVaregrupper(); // Vardagrupper

                // The product list is reloaded with true before being converted into Vare.
                Landaro.Utilities.ProductTools.GetStaticProductsList(true);

                List<FIRMINFO> temp_FirmInfo = new List<FIRMINFO>();
                temp_FirmInfo.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                report.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(temp_FirmInfo), "Firmaoplysninger");
                // The reloaded global list is converted to a table for Vare.
                report.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(Landaro.Utilities.GlobalVar.ProductList), "Vare");
                report.RegisterData(dtDVareGroup, "VARGRP");

                report.GetDataSource("Firmaoplysninger").Enabled = true;
                report.GetDataSource("Vare").Enabled = true;
                report.GetDataSource("VARGRP").Enabled = true;

                //Parameter
                report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                report.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);

                repcontrol.RefreshLayout();
                // Cast from the global without a -1 check.
                Landaro.Utilities.RepOutputType seltype = (Landaro.Utilities.RepOutputType)GlobalVar.PrintOutputTo;
                if (report != null)
                {
                    ReportFunctions.OutPutReport_Mdi(report, seltype, RepDetail);
                    return true;
                }
                return false;

            }
            catch (Exception err)
            {
                LandaroMessageBox.Show("Fejl: " + err.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintLagSalgPrisPrGruppe (#LagSalgPrisPrGruppe)", err, "");
                return false;
            }
        }

        /// <summary>
        /// Prints the sales price list from the reloaded products. It does not prompt for output.
        /// </summary>
        public bool PrintLagSalgPris(Landaro.Utilities.ReportDetailData RepDetail, int id, string report_lang)
        {
            try
            {
                Report report = new Report();
                DesignerControl repcontrol = new DesignerControl();

                DBReports dbRpInfo = new DBReports();
                DataTable dtRepInfo = new DataTable();

                // The layout is checked in report_lang and then loaded from FilePath.
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);


                report.Load(RepDetail.FilePath);
                repcontrol.Report = report;

                // The product list is reloaded with true right before it is converted into Vare.
                Landaro.Utilities.ProductTools.GetStaticProductsList(true);
                List<FIRMINFO> temp_FirmInfo = new List<FIRMINFO>();
                temp_FirmInfo.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                report.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(temp_FirmInfo), "Firmaoplysninger");
                report.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(Landaro.Utilities.GlobalVar.ProductList), "Vare");

                // Only the company and product sources are registered and enabled.
                report.GetDataSource("Firmaoplysninger").Enabled = true;
                report.GetDataSource("Vare").Enabled = true;

                //Parameter
                report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                report.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);

                repcontrol.RefreshLayout();
                // Cast from the global without a -1 check.
                Landaro.Utilities.RepOutputType seltype = (Landaro.Utilities.RepOutputType)GlobalVar.PrintOutputTo;
                if (report != null)
                {
                    ReportFunctions.OutPutReport_Mdi(report, seltype, RepDetail);
                    return true;
                }
                return false;

            }
            catch (Exception err)
            {
                LandaroMessageBox.Show("Fejl: " + err.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintLagSalgPris (#LagSalgPris)", err, "");
                return false;
            }
        }
        /// <summary>
        /// Asks for a year and an output type, then builds quarterly sales figures and stock for
        /// the first 20 products. Each product needs five queries.
        /// </summary>
        public bool PrintLagSalgStatGrPrGruppePrDato(Landaro.Utilities.ReportDetailData RepDetail, int id, string report_lang)
        {
            // Returned when either prompt is cancelled, or after an error. Success returns true
            // from inside the try.
            bool testReturn = false;
            try
            {
                Report report = new Report();
                DesignerControl repcontrol = new DesignerControl();
                // The selected year drives both the quarter ranges and the stock date.
                SelectYear frmSelYear = new SelectYear();

                frmSelYear.Text = "Salgsstatistik (Kvartalsvis)";
                // The year dialog is modal. A non-OK result disposes it on the next line.
                DialogResult sel_result = frmSelYear.ShowDialog();
                if (sel_result != DialogResult.OK)
                    frmSelYear.Dispose();
                if (sel_result == DialogResult.OK)
                {
                    // The selected date sets the year for the quarters, the stock cut-off and the
                    // printed PrDato.
                    DateTime _selectedDate = frmSelYear.selected_full_date;
                    frmSelYear.Dispose();

                    DateTime _toDateQ4 = frmSelYear.selected_full_date;
                    _toDateQ4 = _toDateQ4.AddDays(-1);
                    DateTime _toDateQ1 = frmSelYear.selected_full_date;
                    _toDateQ1 = _toDateQ1.AddDays(-1);
                    DateTime _toDateQ2 = frmSelYear.selected_full_date;
                    _toDateQ2 = _toDateQ2.AddDays(-1);
                    DateTime _toDateQ3 = frmSelYear.selected_full_date;
                    _toDateQ3 = _toDateQ3.AddDays(-1);
                    DateTime _fromDateQ4 = frmSelYear.selected_full_date;
                    _fromDateQ4 = _fromDateQ4.AddDays(-1);
                    DateTime _fromDateQ1 = frmSelYear.selected_full_date;
                    _fromDateQ1 = _fromDateQ1.AddDays(-1);
                    DateTime _fromDateQ2 = frmSelYear.selected_full_date;
                    _fromDateQ2 = _fromDateQ2.AddDays(-1);
                    DateTime _fromDateQ3 = frmSelYear.selected_full_date;
                    _fromDateQ3 = _fromDateQ3.AddDays(-1);

                    // make_quarter gets the selected year and a quarter number, and sets from and
                    // to by ref. The placeholder values assigned above are only starting values
                    // for those ref arguments.
                    ReportFunctions.make_quarter(_selectedDate.Year, 4, ref _fromDateQ4, ref _toDateQ4);
                    // Each call gets the same year and writes only its own pair of dates, so the
                    // order of the four calls has no effect.
                    ReportFunctions.make_quarter(_selectedDate.Year, 1, ref _fromDateQ1, ref _toDateQ1);
                    ReportFunctions.make_quarter(_selectedDate.Year, 2, ref _fromDateQ2, ref _toDateQ2);
                    ReportFunctions.make_quarter(_selectedDate.Year, 3, ref _fromDateQ3, ref _toDateQ3);


                    DBReports dbRpInfo = new DBReports();
                    DataTable dtRepInfo = new DataTable();
                    // This report always checks for the "dk" layout, whatever report_lang is
                    // passed.
                    ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, "dk", RepDetail.OtherLayoutToPDF, false);

                    #region OutputRapport
                    // Same output prompt as the other reports, with email, image and PDF removed.
                    // No title is set on it here.
                    Landaro.Functions.PromptPrint _selOutputTo = new Landaro.Functions.PromptPrint();

                    List<RepOutputType> temp_outputtypes = new List<RepOutputType>();
                    temp_outputtypes.Add(RepOutputType.Email);
                    temp_outputtypes.Add(RepOutputType.Image);
                    temp_outputtypes.Add(RepOutputType.PDF);
                    _selOutputTo.RemoveFromList = temp_outputtypes;

                    _selOutputTo.tbNumberOfCopies.Value = RepDetail.NumCopies;
                    DialogResult _outputResult = _selOutputTo.ShowDialog();

                    if (_outputResult == DialogResult.OK)
                    {
                        // The combo index becomes the output type, and the copy count is stored
                        // globally.
                        GlobalVar.PrintOutputTo = _selOutputTo.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)_selOutputTo.tbNumberOfCopies.Value;

                    }
                    else if (_outputResult == DialogResult.Cancel)
                    {
                        // -1 marks a cancelled choice, so the check below skips the report.
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;

                    }
                    else
                    {
                        // Any other dialog result falls back to output type 0 with one copy.
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                    }
                    _selOutputTo.Dispose();

                    #endregion

                    // Only a non-negative choice builds the report. Otherwise the method returns
                    // false.
                    if (GlobalVar.PrintOutputTo > -1)
                    {
                        report.Load(RepDetail.FilePath);
                        repcontrol.Report = report;
                        // Only the first 20 products in the global list are included in this
                        // statistic.
                        List<Landaro.Utilities.ProductEnities.product_static_list> temp_products = GlobalVar.ProductList.Take(20).ToList();
                        // The list is converted to a table named Vare, so the eight statistic
                        // columns can be added to it.
                        DataTable dtUtVare = Landaro.Utilities.ListConverter.ListConverter_ToDataTable(temp_products, "Vare");
                        // The eight added columns are non-null decimals defaulting to 0, so rows
                        // that are never visited still print 0.
                        DataColumn dc = new DataColumn("stk1");
                        dc.DataType = System.Type.GetType("System.Decimal");
                        dc.DefaultValue = 0.00m;
                        dc.AllowDBNull = false;
                        dtUtVare.Columns.Add(dc);

                        dc = new DataColumn("stk2");
                        dc.DataType = System.Type.GetType("System.Decimal");
                        dc.DefaultValue = 0.00m;
                        dc.AllowDBNull = false;
                        dtUtVare.Columns.Add(dc);

                        dc = new DataColumn("stk3");
                        dc.DataType = System.Type.GetType("System.Decimal");
                        dc.DefaultValue = 0.00m;
                        dc.AllowDBNull = false;
                        dtUtVare.Columns.Add(dc);

                        dc = new DataColumn("stk4");
                        dc.DataType = System.Type.GetType("System.Decimal");
                        dc.DefaultValue = 0.00m;
                        dc.AllowDBNull = false;
                        dtUtVare.Columns.Add(dc);

                        dc = new DataColumn("salg1");
                        dc.DataType = System.Type.GetType("System.Decimal");
                        dc.DefaultValue = 0.00m;
                        dc.AllowDBNull = false;
                        dtUtVare.Columns.Add(dc);

                        dc = new DataColumn("salg2");
                        dc.DataType = System.Type.GetType("System.Decimal");
                        dc.DefaultValue = 0.00m;
                        dc.AllowDBNull = false;
                        dtUtVare.Columns.Add(dc);

                        dc = new DataColumn("salg3");
                        dc.DataType = System.Type.GetType("System.Decimal");
                        dc.DefaultValue = 0.00m;
                        dc.AllowDBNull = false;
                        dtUtVare.Columns.Add(dc);

                        dc = new DataColumn("salg4");
                        dc.DataType = System.Type.GetType("System.Decimal");
                        dc.DefaultValue = 0.00m;
                        dc.AllowDBNull = false;
                        dtUtVare.Columns.Add(dc);

                        // The eight columns are added to a table that already has rows. Those rows
                        // get the 0 default, which satisfies the non-null rule.
                        dtUtVare.AcceptChanges();


                        // Product groups and the Lagerkoder table are registered alongside the
                        // statistic table.
                        DataTable dtDVareGroup = Landaro.DAL.DBVaregrupperFunc.GetAllVaregrupper(); // Vardagrupper
                        Landaro.Utilities.Lagerkoder lk = new Landaro.Utilities.Lagerkoder(); //lagerkoder
                        DataTable dtLagerkoder = Landaro.Utilities.SystemEnums.EnumToDataTable(lk.GetType());

                        dtLagerkoder.TableName = "Lagerkoder";
                        dtLagerkoder.AcceptChanges();

                        // The new wait form replaces the shared reference. The catch uses
                        // null-conditional calls on it.
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Beregner lagerbeholdninger til UDSKRIFT.", 200);
                        int _counter = 0;

                        // With no products the loop is skipped, and the columns keep their 0
                        // defaults.
                        if (temp_products.Count() > 0)
                        {
                            // One connection serves all five queries for every product.
                            using (db_conn conn = new db_conn())
                            {


                                // Rows are walked by index in the same order as temp_products, and
                                // each row's VareNr drives its queries.
                                for (int i = 0; i <= dtUtVare.Rows.Count - 1; i++)
                                {
                                    _counter += 1;
                                    // The counter runs against the table's row count, at most 20
                                    // here.
                                    Landaro.Utilities.wait_form.set_counter(_counter, dtUtVare.Rows.Count, ref _runWaitForm, "Beregner på varenummer ", " ");

                                    // Returns the product's transactions that are available up to
                                    // the selected date. Their quantities become the inventory
                                    // column.
                                    DataTable dtVareBeh = db_inven_transactions_func.get_inven_transactions_by_item_no_available(conn.da, dtUtVare.Rows[i]["VareNr"].ToString(), _selectedDate);

                                    DataTable dtVareSalgQ4 = new DataTable();
                                    DataTable dtVareSalgQ1 = new DataTable();
                                    DataTable dtVareSalgQ2 = new DataTable();
                                    DataTable dtVareSalgQ3 = new DataTable();


                                    // Each quarter query gets the product number and that
                                    // quarter's from and to dates from make_quarter.
                                    dtVareSalgQ4 = db_inven_transactions_func.get_inven_transactions_by_item_no_sales_quarterly(conn.da, dtUtVare.Rows[i]["VareNr"].ToString(), _fromDateQ4, _toDateQ4);
                                    dtVareSalgQ1 = db_inven_transactions_func.get_inven_transactions_by_item_no_sales_quarterly(conn.da, dtUtVare.Rows[i]["VareNr"].ToString(), _fromDateQ1, _toDateQ1);
                                    dtVareSalgQ2 = db_inven_transactions_func.get_inven_transactions_by_item_no_sales_quarterly(conn.da, dtUtVare.Rows[i]["VareNr"].ToString(), _fromDateQ2, _toDateQ2);
                                    dtVareSalgQ3 = db_inven_transactions_func.get_inven_transactions_by_item_no_sales_quarterly(conn.da, dtUtVare.Rows[i]["VareNr"].ToString(), _fromDateQ3, _toDateQ3);

                                    // A product with no rows in any of the five tables gets zeros.
                                    // This matches what the column defaults would already give.
                                    if (dtVareBeh.Rows.Count > 0 || dtVareSalgQ4.Rows.Count > 0 || dtVareSalgQ1.Rows.Count > 0 || dtVareSalgQ2.Rows.Count > 0 || dtVareSalgQ3.Rows.Count > 0)
                                    {
                                        // Column order follows the calls above: stk1 and salg1
                                        // take Q4, and stk2 to stk4 take Q1 to Q3. The sign is
                                        // flipped, so a summed quantity of -5 prints as 5.
                                        decimal stk1 = datatable_tools.SumCollunmInDataTable("quantity", dtVareSalgQ4) * -1;
                                        decimal stk2 = datatable_tools.SumCollunmInDataTable("quantity", dtVareSalgQ1) * -1;
                                        decimal stk3 = datatable_tools.SumCollunmInDataTable("quantity", dtVareSalgQ2) * -1;
                                        decimal stk4 = datatable_tools.SumCollunmInDataTable("quantity", dtVareSalgQ3) * -1;
                                        decimal sal1 = datatable_tools.SumCollunmInDataTable("amount_total_rv", dtVareSalgQ4) * -1;
                                        decimal sal2 = datatable_tools.SumCollunmInDataTable("amount_total_rv", dtVareSalgQ1) * -1;
                                        decimal sal3 = datatable_tools.SumCollunmInDataTable("amount_total_rv", dtVareSalgQ2) * -1;
                                        decimal sal4 = datatable_tools.SumCollunmInDataTable("amount_total_rv", dtVareSalgQ3) * -1;
                                        // Inventory is the plain sum of the available transactions
                                        // as of the selected date, with no sign flip.
                                        decimal stkTotal = datatable_tools.SumCollunmInDataTable("quantity", dtVareBeh);

                                        // The sums are written into the row and accepted after
                                        // each product, so the table has no pending changes when
                                        // it is registered.
                                        dtUtVare.Rows[i]["inventory"] = stkTotal;
                                        dtUtVare.Rows[i]["stk1"] = stk1;
                                        dtUtVare.Rows[i]["stk2"] = stk2;
                                        dtUtVare.Rows[i]["stk3"] = stk3;
                                        dtUtVare.Rows[i]["stk4"] = stk4;
                                        dtUtVare.Rows[i]["salg1"] = sal1;
                                        dtUtVare.Rows[i]["salg2"] = sal2;
                                        dtUtVare.Rows[i]["salg3"] = sal3;
                                        dtUtVare.Rows[i]["salg4"] = sal4;
                                        dtUtVare.AcceptChanges();

                                    }
                                    else
                                    {
                                        decimal stk1 = 0.00m;
                                        decimal stk2 = 0.00m;
                                        decimal stk3 = 0.00m;
                                        decimal stk4 = 0.00m;
                                        decimal sal1 = 0.00m;
                                        decimal sal2 = 0.00m;
                                        decimal sal3 = 0.00m;
                                        decimal sal4 = 0.00m;
                                        decimal stkTotal = 0.00m;
                                        dtUtVare.Rows[i]["inventory"] = stkTotal;
                                        dtUtVare.Rows[i]["stk1"] = stk1;
                                        dtUtVare.Rows[i]["stk2"] = stk2;
                                        dtUtVare.Rows[i]["stk3"] = stk3;
                                        dtUtVare.Rows[i]["stk4"] = stk4;
                                        dtUtVare.Rows[i]["salg1"] = sal1;
                                        dtUtVare.Rows[i]["salg2"] = sal2;
                                        dtUtVare.Rows[i]["salg3"] = sal3;
                                        dtUtVare.Rows[i]["salg4"] = sal4;
                                        dtUtVare.AcceptChanges();
                                    }
                                }
                            }
                        }
                        // The wait form is closed once the statistics loop has finished.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        // The product list is reloaded only after the table was built. The "Vare"
                        // source used here is dtUtVare, not the global list.
                        Landaro.Utilities.ProductTools.GetStaticProductsList(true);
                        List<FIRMINFO> temp_FirmInfo = new List<FIRMINFO>();
                        temp_FirmInfo.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                        report.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(temp_FirmInfo), "Firmaoplysninger");
                        // dtUtVare is registered as Vare, so only its first 20 products appear.
                        report.RegisterData(dtUtVare, "Vare");
                        report.RegisterData(dtDVareGroup, "VARGRP");
                        report.RegisterData(dtLagerkoder, "Lagerkoder");

                        // Four sources are enabled by name and must match their RegisterData
                        // names.
                        report.GetDataSource("Firmaoplysninger").Enabled = true;
                        report.GetDataSource("Vare").Enabled = true;
                        report.GetDataSource("VARGRP").Enabled = true;
                        report.GetDataSource("Lagerkoder").Enabled = true;
                        //Parameter
                        report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        report.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                        // Unlike the date-based stock report, PrDato here is the selected date
                        // itself, not the day before.
                        report.SetParameterValue("PrDato", _selectedDate.ToShortDateString());
                        repcontrol.RefreshLayout();
                        // The type cast here passed the -1 check above.
                        Landaro.Utilities.RepOutputType seltype = (Landaro.Utilities.RepOutputType)GlobalVar.PrintOutputTo;
                        if (report != null)
                        {
                            ReportFunctions.OutPutReport_Mdi(report, seltype, RepDetail);
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception err)
            {
                // The null-conditional calls cover an error raised before the wait form was
                // created, when _runWaitForm may still be null.
                _runWaitForm?.CloseWaitForm(200);
                _runWaitForm?.Dispose();
                LandaroMessageBox.Show("Fejl: " + err.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintLagKostPrisPrGruppe (#LagKostPrisPrGruppe)", err, "");
                testReturn = false;
            }
            // False is returned after an error or a cancelled prompt.
            return testReturn;
        }


        /// <summary>
        /// Prints a product label with stock for the default location, position data and the
        /// supplier's number and name.
        /// </summary>
        public bool PrintVareLabel(Landaro.Utilities.ReportDetailData RepDetail, string ProductNo, int numberofcopies, string _shortlang, bool _finishTask)
        {
            Report report = new Report();
            DesignerControl repcontrol = new DesignerControl();

            try
            {

                // The output type is read from the shared global, which the caller must have set.
                Landaro.Utilities.RepOutputType seltype = (Landaro.Utilities.RepOutputType)GlobalVar.PrintOutputTo;

                ReportDocTyper _selDocumentType = new ReportDocTyper();
                // Same document-type conversion as in the other label and bill methods. A
                // non-numeric value throws into the catch.
                _selDocumentType = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
                string _doctext = Landaro.Utilities.SystemEnums.GetDescription(_selDocumentType);

                // The new wait form replaces the shared reference and is closed on both exits.
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Udskriver " + _doctext, 200);

                // The layout language comes from _shortlang.
                ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref repcontrol, RepDetail.OtherLayoutToPDF, false);


                DataTable dtVare = new DataTable();
                using (Landaro.DAL.db_conn conn = new db_conn())
                {
                    // The product query gets both the adapter and the connection from the same
                    // db_conn.
                    dtVare = db_products_func.get_product_by_no(ProductNo, true, conn.da,conn.cn);
                }


                DataTable dt_Lagersted = new DataTable();
                DataTable dt_InvenSum = new DataTable();
                DataTable dt_Lokationer = new DataTable();
                // The context is tagged for this label and disposed once the three lists have been
                // read.
                using (LandaroInventoryEntities dc = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "EditReport PrintVareLabel")))
                {
                    // Only the default stock location is loaded, and the stock sums below are read
                    // for that location only.
                    List<InvenLocation> InvenLocation_Enities = dc.InvenLocation.Where(w => w.Company == GlobalVar.ActiveId && w.id == inventory_settings.default_location).ToList();
                    dt_Lagersted = Landaro.Utilities.ListConverter.ListConverter_ToDataTable(InvenLocation_Enities, "InvenLocation");

                    // The stock sums are filtered by company, default location and the given
                    // product number.
                    List<InvenSum> InvenSum_Enities = dc.InvenSum.Where(w => w.Company == GlobalVar.ActiveId && w.location_id == inventory_settings.default_location && w.item_number == ProductNo).ToList();
                    dt_InvenSum = Landaro.Utilities.ListConverter.ListConverter_ToDataTable(InvenSum_Enities, "InvenSum");

                    // All positions of the company are loaded, not just the product's own, so the
                    // layout can look up any position id.
                    List<InvenPosition> InvenPosition_Enities = dc.InvenPosition.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    dt_Lokationer = Landaro.Utilities.ListConverter.ListConverter_ToDataTable(InvenPosition_Enities, "InvenPosition");

                }


                // Single-row company table registered as Firmaoplysninger.
                List<FIRMINFO> temp_FirmInfo = new List<FIRMINFO>();
                temp_FirmInfo.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                report.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(temp_FirmInfo), "Firmaoplysninger");

                // The product, location, stock-sum and position tables are registered under the
                // names the label layout uses.
                report.RegisterData(dtVare, "Vare");
                report.RegisterData(dt_Lagersted, "Lagersted");
                report.RegisterData(dt_InvenSum, "InvenSum");
                report.RegisterData(dt_Lokationer, "Lokationer");

                report.GetDataSource("Firmaoplysninger").Enabled = true;
                report.GetDataSource("Vare").Enabled = true;
                report.GetDataSource("Lagersted").Enabled = true;
                report.GetDataSource("InvenSum").Enabled = true;
                report.GetDataSource("Lokationer").Enabled = true;

                string _creditorName = "";
                string _creditorNo = "";

                // The supplier name is looked up only when the product has a supplier number.
                // Otherwise both parameters stay empty.
                if (dtVare.Rows.Count != 0)
                {
                    // LevNr is read as text. DBNull gives an empty string, which counts as no
                    // supplier.
                    _creditorNo = dtVare.Rows[0]["LevNr"].ToString();
                    if (!string.IsNullOrEmpty(_creditorNo))
                    {
                        using (db_conn conn = new db_conn())
                        {
                            // A separate connection is opened for the creditor lookup. If no
                            // creditor has the number, the name stays empty but the number still
                            // prints.
                            DataTable dtCreditor = db_creditor_func.get_creditor_by_no(_creditorNo, conn.da);
                            if (dtCreditor.Rows.Count != 0)
                            {
                                _creditorName = dtCreditor.Rows[0]["Navn"].ToString();
                            }
                        }
                    }
                    else
                        _creditorName = "";
                }


                // These parameter names, including the space and 'ø', must match the layout
                // exactly.
                report.SetParameterValue("Leverandør nr", _creditorNo);
                report.SetParameterValue("Leverandør navn", _creditorName);

                // The report is prepared here, so the label data is fixed before the copy count
                // and output are applied.
                report.Prepare();
                repcontrol.RefreshLayout();

                // The wait form is closed after Prepare, just before the copy count and output.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // The copy count comes from the numberofcopies argument.
                report.PrintSettings.Copies = numberofcopies;
                if (report != null)
                {
                    ReportFunctions.OutPutReport_Mdi(report, seltype, RepDetail);
                    return true;
                }
                return false;
            }
            catch (System.Exception err)
            {
                // The shared wait form is closed and disposed before the error is shown and
                // logged.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                LandaroMessageBox.Show("Fejl: " + err.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintVareLabel (#VareLabel)", err, "");
                return false;
            }
        }

        /// <summary>
        /// Prints a product label with a price shown including or excluding VAT. The price is
        /// worked out in build_PrintVareLabelMedPris.
        /// </summary>
        public bool PrintVareLabelMedPris(Landaro.Utilities.ReportDetailData RepDetail, string ProductNo, int numberofcopies, string _shortlang, bool _finishTask, bool with_vat)
        {
            Report report = new Report();
            DesignerControl repcontrol = new DesignerControl();

            // print starts true, and only build_PrintVareLabelMedPris can turn it false.
            bool print = true;

            try
            {

                // The output type is read from the shared global before the wait form opens.
                Landaro.Utilities.RepOutputType seltype = (Landaro.Utilities.RepOutputType)GlobalVar.PrintOutputTo;

                ReportDocTyper _selDocumentType = new ReportDocTyper();
                _selDocumentType = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
                string _doctext = Landaro.Utilities.SystemEnums.GetDescription(_selDocumentType);

                // The build method's catch closes this same shared form, so it must exist before
                // that call.
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Udskriver " + _doctext, 200);

                // The layout language comes from _shortlang.
                ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref repcontrol, RepDetail.OtherLayoutToPDF, false);

                // An empty table is passed by ref, and the build step replaces it with the product
                // row and its two added columns.
                DataTable dtVare = new DataTable();



                // print is passed by ref. If the VAT setup is missing, print comes back false and
                // both the data step and the output step are skipped.
                if (!build_PrintVareLabelMedPris(ProductNo, with_vat, ref print, ref dtVare))
                    return false;

                // Reached only when the build step succeeded. On a build failure its own catch has
                // already closed the shared wait form, so the early return above leaves nothing
                // open.
                if (print)
                {
                    // The connection is used only for the creditor lookup inside this block.
                    using (db_conn conn = new db_conn())
                    {
                        List<FIRMINFO> temp_FirmInfo = new List<FIRMINFO>();
                        temp_FirmInfo.Add(Landaro.Functions.InMemoryLists.CompanyInfo());

                        DataTable dt_Lagersted = new DataTable();
                        DataTable dt_InvenSum = new DataTable();
                        DataTable dt_Lokationer = new DataTable();

                        // Same three lookups as PrintVareLabel, with the same context tag.
                        using (LandaroInventoryEntities dc = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "EditReport PrintVareLabel")))
                        {
                            List<InvenLocation> InvenLocation_Enities = dc.InvenLocation.Where(w => w.Company == GlobalVar.ActiveId && w.id == inventory_settings.default_location).ToList();
                            dt_Lagersted = Landaro.Utilities.ListConverter.ListConverter_ToDataTable(InvenLocation_Enities, "InvenLocation");

                            List<InvenSum> InvenSum_Enities = dc.InvenSum.Where(w => w.Company == GlobalVar.ActiveId && w.location_id == inventory_settings.default_location && w.item_number == ProductNo).ToList();
                            dt_InvenSum = Landaro.Utilities.ListConverter.ListConverter_ToDataTable(InvenSum_Enities, "InvenSum");

                            List<InvenPosition> InvenPosition_Enities = dc.InvenPosition.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                            dt_Lokationer = Landaro.Utilities.ListConverter.ListConverter_ToDataTable(InvenPosition_Enities, "InvenPosition");

                        }

                        report.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(temp_FirmInfo), "Firmaoplysninger");

                        // dtVare carries the added LabelPris and MomsTekst columns from the build
                        // step.
                        report.RegisterData(dtVare, "Vare");
                        report.RegisterData(dt_Lagersted, "Lagersted");
                        report.RegisterData(dt_InvenSum, "InvenSum");
                        report.RegisterData(dt_Lokationer, "Lokationer");

                        report.GetDataSource("Firmaoplysninger").Enabled = true;
                        report.GetDataSource("Vare").Enabled = true;
                        report.GetDataSource("Lagersted").Enabled = true;
                        report.GetDataSource("InvenSum").Enabled = true;
                        report.GetDataSource("Lokationer").Enabled = true;

                        string _creditorName = "";
                        string _creditorNo = "";

                        // Same supplier logic as PrintVareLabel. An empty LevNr leaves both values
                        // empty.
                        if (dtVare.Rows.Count != 0)
                        {
                            _creditorNo = dtVare.Rows[0]["LevNr"].ToString();
                            if (!string.IsNullOrEmpty(_creditorNo))
                            {

                                DataTable dtCreditor = db_creditor_func.get_creditor_by_no(_creditorNo, conn.da);
                                if (dtCreditor.Rows.Count != 0)
                                {
                                    _creditorName = dtCreditor.Rows[0]["Navn"].ToString();
                                }
                            }
                            else
                                _creditorName = "";
                        }


                        report.SetParameterValue("Leverandør nr", _creditorNo);
                        report.SetParameterValue("Leverandør navn", _creditorName);

                        // Prepared inside the print branch, so nothing is prepared when print is
                        // false.
                        report.Prepare();
                        repcontrol.RefreshLayout();
                    }
                }

                // The wait form is closed on both paths, whether or not the label was built.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();


                if (print)
                {
                    // Copies are set only when output will happen.
                    report.PrintSettings.Copies = numberofcopies;
                    if (report != null)
                    {
                        ReportFunctions.OutPutReport_Mdi(report, seltype, RepDetail);
                        return true;
                    }
                    return false;
                }

                // Reached only when print is false, so the method returns false without producing
                // output.
                return print;
            }
            catch (System.Exception err)
            {
                // The wait form is closed here too, which covers exceptions raised outside the
                // build step.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                LandaroMessageBox.Show("Fejl: " + err.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintVareLabelMedPris (#VareLabelMedPris)", err, "");
                return false;
            }
        }

        /// <summary>
        /// Fills _dtVare with one product row plus a computed label price and VAT text. print comes
        /// back false only when a needed VAT code is missing. The return value is false on any
        /// exception.
        /// </summary>
        public static bool build_PrintVareLabelMedPris(string _vare_nr, bool with_vat, ref bool print, ref DataTable _dtVare)
        {
            // Any exception inside, such as a missing row or a null field, goes to the catch
            // below, which returns false.
            try
            {
                // The connection covers the product query and all the price work, and is disposed
                // before the method returns.
                using (db_conn conn = new db_conn())
                {
                    // The whole table is replaced, so any table the caller passed in is discarded.
                    _dtVare = db_products_func.get_product_by_no(_vare_nr, true, conn.da,conn.cn);

                    // These two columns are written only in row 0 and are read by the label
                    // layout.
                    _dtVare.Columns.Add("LabelPris", System.Type.GetType("System.Decimal"));
                    _dtVare.Columns.Add("MomsTekst", System.Type.GetType("System.String"));
                    _dtVare.AcceptChanges();

                    int _momskode;
                    // Both casts read row 0. They need the product to exist and both fields to be
                    // non-null, otherwise the catch below runs and false is returned.
                    _momskode = (int)_dtVare.Rows[0]["Salgsmomskode"];

                    decimal _salgspris;
                    // The stored price is the base for both branches. Whether it includes VAT
                    // decides which formula is used.
                    _salgspris = (decimal)_dtVare.Rows[0]["StdSalg"];

                    decimal _beregnet;
                    _beregnet = 0.00m;

                    int _omsat=0;

                    // Takes the first VAT code whose id matches the default sales VAT setting, or
                    // null if none match. Null is handled per branch below.
                    Landaro.Utilities.EF.tax_code vat_type = Functions.InMemoryLists.VatCodes().Where(tc => tc.id == finance_settings.default_sales_vat).FirstOrDefault();

                    // Both start at 0, so a VAT code other than 0, 1 or 2 leaves the label price
                    // equal to the stored price.
                    decimal VatAmount = 0.00m;
                    decimal _selMoms = 0.00m;

                    if (with_vat)
                    {
                        // The switch has no default case. Unknown codes keep the 0 VAT amount.
                        switch (_momskode)
                        {
                            // Code 0 takes its rate from the default sales VAT code. If that code
                            // is not found, the user is warned and print is set to false, so the
                            // caller skips the output. A VAT amount is still computed, using a
                            // rate of 0.
                            case 0: //* løbende moms
                                if (vat_type != null)
                                    _selMoms = vat_type.vat_rate.GetValueOrDefault(0.00m);
                                else
                                {
                                    // The code is cast to LagerMomskoder only to get its
                                    // description for the message.
                                    LagerMomskoder _selMomsCode = (LagerMomskoder)_momskode;
                                    LandaroMessageBox.Show("Der ikke sat nogen momskonti op for vare med " + Environment.NewLine + "Momskode: " + Landaro.Utilities.SystemEnums.GetDescription(_selMomsCode) + " og valuta " + GlobalVar.ActiveStdValuta,
                                        "Momskode fejl i print varelabel", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                                    print = false;

                                }
                                // Adds VAT on top of the stored price. At a 25 % rate and a price
                                // of 100: 100 * 25 / 100 = 25, so the label shows 125.
                                VatAmount = _salgspris * _selMoms / 100;
                                break;

                            // Code 1 adds nothing when VAT is included, so the label equals the
                            // stored price.
                            case 1: //moms fritaget
                                VatAmount = 0.00m;
                                break;

                            // For code 2 the rate is set to 0, but VatAmount keeps its initial 0,
                            // so the label price equals the stored price.
                            case 2: //Omsat
                                _selMoms = 0.00m;
                                break;
                        }

                        // Only the VAT amount is rounded, to 2 decimals with halves away from
                        // zero. The price it is added to stays as stored.
                        _beregnet = Math.Round(VatAmount, 2, MidpointRounding.AwayFromZero);
                        // Example with a price of 99.99 at 25 %: VatAmount is 24.9975, rounded to
                        // 25.00, so LabelPris is 124.99.
                        _dtVare.Rows[0]["LabelPris"] = _salgspris + _beregnet;
                        // The VAT text is written into row 0 next to the price, for the layout.
                        _dtVare.Rows[0]["MomsTekst"] = "inkl. moms";
                    }
                    else
                    {
                        // In this branch the stored price is treated as VAT-inclusive, and the VAT
                        // is removed for the label.
                        switch (_momskode)
                        {
                            case 0: //* løbende moms
                                // Code 0 shows the stored price unchanged when VAT is excluded.
                                VatAmount = 0.00m;
                                break;

                            // For code 1 the rate is only looked up when prices exclude VAT. With
                            // VAT included, code 1 adds nothing.
                            case 1: //moms fritaget
                                if (vat_type != null)
                                    _selMoms = vat_type.vat_rate.GetValueOrDefault(0.00m);
                                else
                                {
                                    LagerMomskoder _selMomsCode = (LagerMomskoder)_momskode;
                                    LandaroMessageBox.Show("Der ikke sat nogen momskonti op for vare med " + Environment.NewLine + "Momskode: " + Landaro.Utilities.SystemEnums.GetDescription(_selMomsCode) + " og valuta " + GlobalVar.ActiveStdValuta,
                                        "Momskode fejl i print varelabel", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                                    print = false;

                                }
                                // Backs the VAT out of a VAT-inclusive price. At a 25 % rate and a
                                // price of 125: 125 - 125 / 125 * 100 = 25, so the label shows
                                // 100. With a rate of 0 the amount is 0 and the label shows the
                                // price unchanged.
                                VatAmount = _salgspris - _salgspris / (100 + _selMoms) * 100;
                                break;

                            case 2: //Omsat
                                // Code 2 leaves VatAmount at 0, so the label shows the stored
                                // price.
                                _selMoms = 0.00m;
                                break;
                        }

                        // Same 2-decimal rounding as the VAT-inclusive branch. The rounded VAT is
                        // subtracted here instead of added.
                        _beregnet = Math.Round(VatAmount, 2, MidpointRounding.AwayFromZero);
                        // Example with a price of 99.99 at 25 %: 99.99 / 125 * 100 = 79.992, so
                        // VatAmount is 19.998, rounded to 20.00, and LabelPris is 79.99.
                        _dtVare.Rows[0]["LabelPris"] = _salgspris - _beregnet;
                        // The ex-VAT text is written into row 0 for the layout.
                        _dtVare.Rows[0]["MomsTekst"] = "ekskl. moms";
                    }


                }

                object temp = _dtVare.Rows[0]["LabelPris"];
                // True means the row was built. The caller must still check print to know whether
                // to produce output.
                return true;
            }

            catch (System.Exception err)
            {
                // This uses the shared static wait form. It must already have been created by the
                // caller before this method is called.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                // The error is shown and logged after the wait form is closed, and false is
                // returned.
                LandaroMessageBox.Show("Fejl: " + err.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs build_PrintVareLabelMedPris (#VareLabelMedPris)", err, "");
                return false;
            }
        }
    }
}
