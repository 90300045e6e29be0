/*
 * Hosts the FastReport designer for one report template. The path constructor checks for the
 * template and may create it, while the other constructor takes a report that is already built. On
 * Load the template is opened, and sample or schema-only DataTables and parameters are registered
 * according to the known report name found in its path, so the designer can list every field the
 * template binds. Toolbars and buttons are then shown, hidden or removed as set in an XML file
 * beside the executable. Load depends on the state the constructor left in _fileExist,
 * set_rep_settings and _reportfiletoload, and saving writes back to the loaded path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using FastReport;
using FastReport.Design;
using FastReport.Design.StandardDesigner;
using FastReport.Export.Pdf;
using FastReport.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ToolLib;

namespace Landaro.Reports
{
    public partial class EditReport : Form
    {
        private int stype = 0;
        /// <summary>
        /// Full path of the template, built once in the path constructor from the same six
        /// arguments given to ReportDetail. Load opens this file and then picks one data branch by
        /// testing whether the path contains a known report name. A template whose path contains a
        /// different known name therefore gets different tables. ReportENV_CustomSaveReport writes
        /// back here whenever the string is not empty.
        /// </summary>
        private string _reportfiletoload = "";
        /// <summary>
        /// Gates the whole body of the Load handler. When false, no template is opened, no data or
        /// parameters are registered, the designer gets no report from this form and the toolbar
        /// XML is not read. The path constructor sets it from ReportDetail.ReportExist and the
        /// Report constructor forces it true. The public ReportExist property can overwrite it
        /// before Load runs.
        /// </summary>
        private bool _fileExist = true;
        /// <summary>
        /// Chooses between the two Load paths. True, the default kept by the path constructor,
        /// opens the file and runs the long branch chain. False skips both, yet DataConnection is
        /// still set, the report is attached and the toolbar XML is applied, so a report passed in
        /// gets the same designer layout as one loaded from a file.
        /// </summary>
        private bool set_rep_settings = true;

        /// <summary>
        /// The arguments go unchanged first to ReportDetail.ReportExist and then to
        /// ReportDetail.GetReportPath, in that order, because the existence check may create the
        /// file that the path then names. _stype is kept in stype. InitializeComponent runs before
        /// either call, so the form's controls exist even when the check fails and Load later does
        /// nothing.
        /// </summary>
        public EditReport(string fname, int _stype, int ReportInUse, string ShortLang, bool OtherLayoutPDF, bool _usePDF)
        {
            InitializeComponent();
            stype = _stype;
             
            // ReportExist may copy a template from the _Org folder, or a blank one after the user
            // agrees, before the path below is loaded; when it returns false the Load handler
            // skips everything and the designer opens empty.
            _fileExist = ReportDetail.ReportExist(fname, _stype, ReportInUse, ShortLang, OtherLayoutPDF, _usePDF);
            // The path is built with the same arguments ReportExist used, so it points at the file
            // ReportExist checked for or copied.
            _reportfiletoload = ReportDetail.GetReportPath(fname, _stype, ReportInUse, ShortLang, OtherLayoutPDF, _usePDF);
        }

        /// <summary>
        /// Used when the caller already holds a built report: set_rep_settings is false, so Load
        /// neither reloads a file nor registers sample data and only attaches this report to the
        /// designer.
        /// </summary>
        public EditReport(Report _report)
        {
            InitializeComponent();
            // No existence check is made for a passed report, so Load does not skip its body on
            // this path, unless the ReportExist property sets _fileExist to false before the form
            // is shown.
            _fileExist = true;
            // With this false, _reportfiletoload stays empty, so a save through
            // ReportENV_CustomSaveReport uses the path the designer passes.
            set_rep_settings = false;
            // ReportSYS now refers to the caller's report. Load later assigns ReportSYS to
            // designerControl1 without reloading it, so the designer shows the data and parameters
            // the caller registered, plus the DataConnection parameter that Load sets.
            ReportSYS = _report;
        }
    


        /// <summary>
        /// Returns 0 when the filter matches no rows (Compute gives DBNull, which does not parse)
        /// or when Compute throws on an unknown column or a bad filter. Example: rows with
        /// Varegruppe 3 holding 10.50 and 4.25 give 14.75.
        /// </summary>
        public decimal SumCollunmInDataTableWhere(string _collunmName, DataTable _dtSum, string _where)
        {
            // The result starts at zero, so each exit path ends with 0.00 rather than a partial
            // value: Compute throwing, Compute returning DBNull, or a result whose text does not
            // parse.
            decimal _decreturn = 0.00M;
            try
            {
                // The aggregate is written as Sum(name) with the column name pasted in as is. A
                // column name with spaces or symbols must therefore arrive already bracketed, for
                // example [Item Amount]. Otherwise Compute raises a syntax error, which the catch
                // below turns into 0. The filter text is also passed unchanged, so callers build
                // it in DataTable expression syntax.
                var _sumObject = _dtSum.Compute("Sum(" + _collunmName + ")", _where);
                _decreturn = 0.00M;
                // The sum's text is parsed back with the current culture, the same culture
                // ToString used, so a value such as 14.75 survives the round trip in any locale.
                // When parsing fails, TryParse itself writes 0 into _decreturn, so its return
                // value is not needed here.
                decimal.TryParse(_sumObject.ToString(), out _decreturn);
            }
            catch (Exception)
            {
                // Any exception lands here, including a null table or a filter naming an unknown
                // column. Callers never see an exception from this method, and they cannot tell a
                // real zero sum from a failure.
                _decreturn = 0.00M;
            }
            return _decreturn;
        }


        /// <summary>
        /// Opens the template, registers empty or sample tables and parameters for the report kind
        /// named in the file path so the designer shows its fields, then hides toolbars listed in
        /// ToolBarFastReport.xml.
        /// </summary>
        private void EditerRapport_Load(object sender, EventArgs e)
        {
            // The using covers only the if statement below, so the connection lives for the whole
            // load and is disposed when it ends.
            using (db_conn aMyConn = new db_conn())
            if (_fileExist)
            {
                // The whole data section runs only for the path constructor. For a report handed
                // in ready-made, control drops straight to the DataConnection parameter, the
                // designer assignment and the toolbar layout after this block.
                if (set_rep_settings)
                {

                    // The template is loaded before any registration because Load replaces the
                    // report's contents, and data registered earlier would be discarded with the
                    // old contents. An exception here, for a missing or unreadable file, is not
                    // caught in this handler.
                    ReportSYS.Load(_reportfiletoload);
                    DataTable _FirmInfo = new DataTable("FIRMINFO");
                    // _FirmInfo is replaced at once by the lookup result, read through the shared
                    // adapter aMyConn.da that most queries in this method use. This table is
                    // registered as Firmaoplysninger for every report kind. The Momsafr_dk branch
                    // later reads StdMomsKode and Valuta from its first row.
                    _FirmInfo = db_firminfo_func.GetFirmInfo(aMyConn.da);

                    #region Generate Empty DataTables
                    DBFinansKonti aDBFinansKonti = new DBFinansKonti();
                    DBFinansposter aDBFinansposter = new DBFinansposter();
                    DBKassekladde aDBKassekladde = new DBKassekladde();

                    // These local tables are given names here and are replaced further down by the
                    // results of get_empty_table or other lookups. Only the replacing tables are
                    // ever registered, so the names set here have no effect on what the designer
                    // lists.
                    DataTable _FAKHVD = new DataTable("FAKHVD");
                    DataTable _FAKLIN = new DataTable("FAKLIN");
                    DataTable _LREGHVD = new DataTable("LREGHVD");
                    DataTable _LREGLIN = new DataTable("LREGLIN");
                    DataTable _VARE = new DataTable("VARE");
                    DataTable _VareSalgPrisKode = new DataTable("VareSalgPrisKode");
                    DataTable _VarePrisSalg = new DataTable("VarePrisSalg");
                    DataTable _PosKart = new DataTable("PosKart");
                    DataTable _PosLine = new DataTable("PosLine");
                    DataTable _PosPayLine = new DataTable("PosPayLine");

                    // GlobalVar.FromYear and ToYear are strings; Convert.ToDateTime throws if
                    // either cannot be parsed, and that exception is not caught here.
                    DateTime dtfrom = Convert.ToDateTime(GlobalVar.FromYear);
                    // Declared without a value because it is filled only after the balance block
                    // below. The DebSaldoliste branch later adds two computed columns to this
                    // table and registers it again.
                    DataTable _dtDebitorSaldoliste;
                    // Balances are read for the financial-year window held in GlobalVar.FromYear
                    // and ToYear, both cut to midnight with .Date, so the window covers whole
                    // days. The shared registration uses this table, and so do the FinKontoSpec,
                    // FinKontoStam and FinansKartotekExp branches.
                    DataTable _Finanskonti = Landaro.DAL.DBFinansKontiFunc.GetFinansKontiWithSaldo(dtfrom.Date, Convert.ToDateTime(GlobalVar.ToYear).Date);
                    // Totaling and the column swap run only when rows exist. An empty table goes
                    // on to registration as read, with its original column names.
                    if (_Finanskonti.Rows.Count > 0)
                    {
                        try
                        {
                            // A failed totaling only shows a message; the unsummed table is still
                            // used for the report.
                            _Finanskonti = GlobalFunctionsFunc.BalanceCalculateTotaling(_Finanskonti);
                        }
                        catch (Exception _ex)
                        {
                            System.Windows.Forms.MessageBox.Show(@"Fejl i sammentælling" + "\n" + @"Gennemgå finanskonti for evt. fejl!" + "\n\n" + @"Meddelse: " + _ex.Message, @"www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        try
                        {
                            // The flag records whether a PERIODE column exists. The loop stops at
                            // the first match, so the scan takes at most one pass over the
                            // columns.
                            bool valuta_changed = false;
                            // A PERIODE column means the balance came back in the alternate
                            // layout; the old Perioden and Saldo columns are dropped and PERIODE
                            // and TOTAL renamed into their place so the template keeps the same
                            // field names.
                            foreach (DataColumn _findColunms in _Finanskonti.Columns)
                            {
                                if (_findColunms.ColumnName == "PERIODE")
                                {
                                    valuta_changed = true;
                                    break;
                                }

                            }
                            if (valuta_changed)
                            {
                                // Columns.Remove throws if Perioden or Saldo is missing; the catch
                                // below only shows the message and leaves the table partly
                                // changed.
                                _Finanskonti.Columns.Remove("Perioden");
                                _Finanskonti.Columns.Remove("Saldo");
                                _Finanskonti.Columns["PERIODE"].ColumnName = "Perioden";
                                _Finanskonti.Columns["TOTAL"].ColumnName = "Saldo";
                                // AcceptChanges marks every row Unchanged. After the drop and
                                // rename, the columns Perioden and Saldo hold the values that came
                                // back as PERIODE and TOTAL.
                                _Finanskonti.AcceptChanges();
                            }
                        }
                        catch (Exception _ex3)
                        {
                            MessageBox.Show(_ex3.Message);
                        }
                    }

                    // Today's date is passed, so the debtor balance sample reflects the day the
                    // designer opens, and null is passed as the second argument. The table is
                    // registered as DebitorSaldoliste in the shared block and changed again in the
                    // DebSaldoliste branch.
                    _dtDebitorSaldoliste = Landaro.DAL.db_debitor_func.get_debitor_saldo_list(DateTime.Today, null, aMyConn.da);
                    // Each get_empty_table call names a database table, for example Debpost, while
                    // the name later given to RegisterData, for example Debitorposter, is what the
                    // template sees. The two naming schemes are independent, so a template rename
                    // needs only the RegisterData name changed.
                    DataTable _KasseKladde = db_get_empty_tables_func.get_empty_table(aMyConn.da, "KasseKladde");
                    DataTable _FinansposterNew = db_get_empty_tables_func.get_empty_table(aMyConn.da, "Finansposter");
                    DataTable _Debitor = db_get_empty_tables_func.get_empty_table(aMyConn.da, "Debitor");
                    DataTable _Debitorsposter = db_get_empty_tables_func.get_empty_table(aMyConn.da, "Debpost");

                    // Fetched with the database table name Debitor and registered below under the
                    // report name Debitor. The next line likewise fetches Debpost for the report
                    // name Debitorsposter.
                    DataTable _KassekladdeNew = db_get_empty_tables_func.get_empty_table(aMyConn.da, "Debitor");
                    DataTable _DebitorspostterNew = db_get_empty_tables_func.get_empty_table(aMyConn.da, "Debpost");

                    // These calls replace the named instances created above with fetched tables.
                    // _LREGHVD and _LREGLIN are read from PurchTable and PurchLine, and the
                    // KreditorFakKre branch registers them as Fakturahoved and Fakturalinjer.
                    _FAKHVD = db_get_empty_tables_func.get_empty_table(aMyConn.da, "FAKHVD");
                    _FAKLIN = db_get_empty_tables_func.get_empty_table(aMyConn.da, "FAKLIN");
                    _LREGHVD = db_get_empty_tables_func.get_empty_table(aMyConn.da, "PurchTable");
                    _LREGLIN = db_get_empty_tables_func.get_empty_table(aMyConn.da, "PurchLine");
                    _VARE = db_get_empty_tables_func.get_empty_table(aMyConn.da, "Vare");
                    _VareSalgPrisKode = db_get_empty_tables_func.get_empty_table(aMyConn.da, "VareSalgPrisKode");
                    _VarePrisSalg = db_get_empty_tables_func.get_empty_table(aMyConn.da, "VarePrisSalg");
                    // Shared by the order, project, work-order and production branches.
                    // MedarbejOversigt replaces it with all employees before registering it.
                    DataTable _Medarbejder = db_get_empty_tables_func.get_empty_table(aMyConn.da, "Medarbejder");

                    // The receipt, gift card, committee, complaint and count branches use these
                    // three Pos tables as fetched. PosTurnover swaps _PosKart and _PosLine for
                    // today's data before using them.
                    _PosKart = db_get_empty_tables_func.get_empty_table(aMyConn.da, "PosKart");
                    _PosLine = db_get_empty_tables_func.get_empty_table(aMyConn.da, "PosLine");
                    _PosPayLine = db_get_empty_tables_func.get_empty_table(aMyConn.da, "PosPayLine");

                    DBKreditor aDBKreditor = new DBKreditor();
                    // Creditor balances are read through a DBKreditor instance rather than the
                    // shared adapter, and only the KreSaldoliste branch registers this table.
                    DataTable _KreditorSaldoliste = aDBKreditor.GetKreditorSaldoListe();


                    #endregion

                    // These sources are registered for every report kind; each branch below
                    // registers more and enables only what its template uses.
                    ReportSYS.RegisterData(_FirmInfo, "Firmaoplysninger");
                    // Finanskonti is registered after the optional totaling and column swap, so
                    // templates see Perioden and Saldo whichever layout the balance query
                    // returned.
                    ReportSYS.RegisterData(_Finanskonti, "Finanskonti");
                    ReportSYS.RegisterData(_FinansposterNew, "Finansposter");
                    ReportSYS.RegisterData(_KasseKladde, "Kassekladde");
                    ReportSYS.RegisterData(_Debitor, "Debitore");
                    ReportSYS.RegisterData(_Debitorsposter, "Debitorposter");
                    ReportSYS.RegisterData(_dtDebitorSaldoliste, "DebitorSaldoliste");
                    // The Debitor and Debitorsposter names here get empty tables; branches that
                    // need other data register again under the same name afterwards.
                    ReportSYS.RegisterData(_KassekladdeNew, "Debitor");
                    ReportSYS.RegisterData(_DebitorspostterNew, "Debitorsposter");


                    // Branches are matched by substring of the full path, in order. A name that
                    // contains another must come first, e.g. LagSalgStatGrPr and LagKostPrisGrPr
                    // before LagKostPrisGr, OrdreToDoOversigt before ArOrdreToDo, Sales_Journal_02
                    // before Sales_Journal, VareLabelMedPris before VareLabel.
                    if (_reportfiletoload.Contains("KreditorFakKre"))
                    {
                        // Countries, Kreditor and InvenTransactions are fetched inside the branch,
                        // so other report kinds do not pay for these queries.
                        DataTable _Countries = new DataTable("Countries");
                        _Countries = db_addresses_func.get_all_countries(aMyConn.da);
                        DataTable _Kreditor = new DataTable("Kreditor");
                        // An empty creditor number is passed. The returned table still gives the
                        // template every Kreditor column to bind, whether or not it has rows.
                        _Kreditor = db_creditor_func.get_creditor_by_no("", aMyConn.da);
                        DataTable _InvenTransactions = new DataTable("InvenTransactions");
                        _InvenTransactions = db_get_empty_tables_func.get_empty_table(aMyConn.da, "InvenTransactions");

                        // The purchase header and lines read from PurchTable and PurchLine are
                        // registered as Fakturahoved and Fakturalinjer. The sales invoice, order
                        // and purchase document branches use the same report names for their own
                        // tables.
                        ReportSYS.RegisterData(_LREGHVD, "Fakturahoved");
                        ReportSYS.RegisterData(_LREGLIN, "Fakturalinjer");
                        ReportSYS.RegisterData(_Kreditor, "Kreditor");
                        ReportSYS.RegisterData(_Countries, "Countries");
                        ReportSYS.RegisterData(_InvenTransactions, "InvenTransactions");

                        // GetDataSource returns only registered or template sources; enabling one
                        // the template and registrations lack fails on a null reference.
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Fakturahoved").Enabled = true;
                        ReportSYS.GetDataSource("Fakturalinjer").Enabled = true;
                        ReportSYS.GetDataSource("Kreditor").Enabled = true;
                        ReportSYS.GetDataSource("Countries").Enabled = true;
                        ReportSYS.GetDataSource("InvenTransactions").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("DebitorFakKre"))
                    {
                        // Sales-side counterpart of the branch above. It uses sales header and
                        // lines from FAKHVD and FAKLIN and a debtor looked up with an empty
                        // number. It also registers Vare and DebIndbetal, each enabled right after
                        // its registration.
                        DataTable _Countries = new DataTable("Countries");
                        _Countries = db_addresses_func.get_all_countries(aMyConn.da);
                        DataTable _Debitor_2 = new DataTable("Debitor");
                        _Debitor_2 = db_debitor_func.get_debitor_by_debitor_no("", aMyConn.da);
                        DataTable _InvenTransactions = new DataTable("InvenTransactions");
                        _InvenTransactions = db_get_empty_tables_func.get_empty_table(aMyConn.da, "InvenTransactions");
                        DataTable _DebIndbetal = new DataTable("DebIndbetal");
                        _DebIndbetal = db_get_empty_tables_func.get_empty_table(aMyConn.da, "DebIndbetal");

                        ReportSYS.RegisterData(_FAKHVD, "Fakturahoved");
                        ReportSYS.RegisterData(_FAKLIN, "Fakturalinjer");
                        ReportSYS.RegisterData(_Debitor_2, "Debitor");
                        ReportSYS.RegisterData(_Countries, "Countries");

                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Fakturahoved").Enabled = true;
                        ReportSYS.GetDataSource("Fakturalinjer").Enabled = true;
                        ReportSYS.GetDataSource("Debitor").Enabled = true;
                        ReportSYS.GetDataSource("Countries").Enabled = true;

                        // The product lookup takes both the adapter and the connection of aMyConn,
                        // with an empty item number and false passed through.
                        DataTable _Vare = db_products_func.get_product_by_no("", false, aMyConn.da, aMyConn.cn);
                        ReportSYS.RegisterData(_Vare, "Vare");
                        ReportSYS.GetDataSource("Vare").Enabled = true;

                        ReportSYS.RegisterData(_InvenTransactions, "InvenTransactions");
                        ReportSYS.GetDataSource("InvenTransactions").Enabled = true;

                        ReportSYS.RegisterData(_DebIndbetal, "DebIndbetal");
                        ReportSYS.GetDataSource("DebIndbetal").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("FinKontoSpec"))
                    {

                        // FinansposterPrimo and FinansposterUltimo are built in code with the same
                        // nine columns in the same order. KontoNr is the only column that refuses
                        // nulls, so any row added later must carry an account number.
                        DataTable dtFinansposterPrimo = new DataTable();
                        dtFinansposterPrimo.Clear();
                        dtFinansposterPrimo.TableName = "FinansposterPrimo";

                        var CompanyColumn = new DataColumn("KontoNr");
                        CompanyColumn.DataType = typeof(System.String);
                        CompanyColumn.AllowDBNull = false;
                        dtFinansposterPrimo.Columns.Add(CompanyColumn);

                        // CompanyColumn is pointed at a new DataColumn before each Add, so every
                        // added column is a distinct object. A DataColumn that already belongs to
                        // one table cannot be added to another, which is why the Ultimo table gets
                        // fresh columns too.
                        CompanyColumn = new DataColumn("Dato");
                        CompanyColumn.DataType = typeof(System.DateTime);
                        CompanyColumn.AllowDBNull = true;
                        dtFinansposterPrimo.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("Tekst");
                        CompanyColumn.DataType = typeof(System.String);
                        CompanyColumn.AllowDBNull = true;
                        dtFinansposterPrimo.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("Belob");
                        CompanyColumn.DataType = typeof(System.Decimal);
                        CompanyColumn.AllowDBNull = true;
                        dtFinansposterPrimo.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("BelobDebit");
                        CompanyColumn.DataType = typeof(System.Decimal);
                        CompanyColumn.AllowDBNull = true;
                        dtFinansposterPrimo.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("BelobKredit");
                        CompanyColumn.DataType = typeof(System.Decimal);
                        CompanyColumn.AllowDBNull = true;
                        dtFinansposterPrimo.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("BelobVAL");
                        CompanyColumn.DataType = typeof(System.Decimal);
                        CompanyColumn.AllowDBNull = true;
                        dtFinansposterPrimo.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("BelobDebitVAL");
                        CompanyColumn.DataType = typeof(System.Decimal);
                        CompanyColumn.AllowDBNull = true;
                        dtFinansposterPrimo.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("BelobKreditVAL");
                        CompanyColumn.DataType = typeof(System.Decimal);
                        CompanyColumn.AllowDBNull = true;
                        dtFinansposterPrimo.Columns.Add(CompanyColumn);

                        dtFinansposterPrimo.AcceptChanges();

                        // Built exactly like FinansposterPrimo, with the same names, types and
                        // null rules, so field expressions written for one table fit the other.
                        DataTable dtFinansposterUltimo = new DataTable();
                        dtFinansposterUltimo.Clear();
                        dtFinansposterUltimo.TableName = "FinansposterUltimo";

                        CompanyColumn = new DataColumn("KontoNr");
                        CompanyColumn.DataType = typeof(System.String);
                        CompanyColumn.AllowDBNull = false;
                        dtFinansposterUltimo.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("Dato");
                        CompanyColumn.DataType = typeof(System.DateTime);
                        CompanyColumn.AllowDBNull = true;
                        dtFinansposterUltimo.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("Tekst");
                        CompanyColumn.DataType = typeof(System.String);
                        CompanyColumn.AllowDBNull = true;
                        dtFinansposterUltimo.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("Belob");
                        CompanyColumn.DataType = typeof(System.Decimal);
                        CompanyColumn.AllowDBNull = true;
                        dtFinansposterUltimo.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("BelobDebit");
                        CompanyColumn.DataType = typeof(System.Decimal);
                        CompanyColumn.AllowDBNull = true;
                        dtFinansposterUltimo.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("BelobKredit");
                        CompanyColumn.DataType = typeof(System.Decimal);
                        CompanyColumn.AllowDBNull = true;
                        dtFinansposterUltimo.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("BelobVAL");
                        CompanyColumn.DataType = typeof(System.Decimal);
                        CompanyColumn.AllowDBNull = true;
                        dtFinansposterUltimo.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("BelobDebitVAL");
                        CompanyColumn.DataType = typeof(System.Decimal);
                        CompanyColumn.AllowDBNull = true;
                        dtFinansposterUltimo.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("BelobKreditVAL");
                        CompanyColumn.DataType = typeof(System.Decimal);
                        CompanyColumn.AllowDBNull = true;
                        dtFinansposterUltimo.Columns.Add(CompanyColumn);

                        // Both tables are registered with columns only and no rows, so the
                        // designer can list their fields.
                        dtFinansposterUltimo.AcceptChanges();


                        // DebKreKontoNo is added before registering so the template can bind it;
                        // DefaultValue fills it for rows added later.
                        CompanyColumn = new DataColumn("DebKreKontoNo");
                        CompanyColumn.DataType = typeof(string);
                        CompanyColumn.AllowDBNull = true;
                        CompanyColumn.DefaultValue = string.Empty;
                        _FinansposterNew.Columns.Add(CompanyColumn);
                        _FinansposterNew.AcceptChanges();


                        // Both period parameters are today, giving a one-day range in the designer
                        // preview. pNewPage is set to true.
                        ReportSYS.SetParameterValue("pDateFrom", DateTime.Today);
                        ReportSYS.SetParameterValue("pDateTo", DateTime.Today);
                        ReportSYS.SetParameterValue("pNewPage", true);

                        // dim_int is an integer copy of the dim column; the loop gives 0 for any
                        // dim that does not parse, e.g. "12" gives 12 and "A1" gives 0. The table
                        // is empty here, so the loop runs only if rows exist.
                        _FinansposterNew.Columns.Add("dim_int", typeof(int));
                        foreach (DataRow _rowupdate in _FinansposterNew.Rows)
                        {
                            // Convert.ToString turns a DBNull dim into an empty string, which
                            // fails to parse and stores 0. A dim of "007" parses to 7.
                            var _dim = _rowupdate["dim"];
                            int _dimInt;

                            int.TryParse(Convert.ToString(_dim), out _dimInt);
                            _rowupdate["dim_int"] = _dimInt;
                        }

                        // Finansposter and Finanskonti are registered again under the names used
                        // in the shared block, now with DebKreKontoNo and dim_int in the
                        // Finansposter schema.
                        ReportSYS.RegisterData(_FinansposterNew, "Finansposter");
                        ReportSYS.RegisterData(_Finanskonti, "Finanskonti");
                        ReportSYS.RegisterData(dtFinansposterPrimo, "FinansposterPrimo");
                        ReportSYS.RegisterData(dtFinansposterUltimo, "FinansposterUltimo");
                        ReportSYS.GetDataSource("Finansposter").Enabled = true;
                        ReportSYS.GetDataSource("Finanskonti").Enabled = true;
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("FinansposterPrimo").Enabled = true;
                        ReportSYS.GetDataSource("FinansposterUltimo").Enabled = true;

                        // The Dimension table and the Lic_Dimension parameter, taken from
                        // LicenseUtils.ModDim, are set up together. The order overview, task
                        // overview, sales journal, DB_list and AO branches do the same.
                        DataTable dtDimensioner = DBDimensionerFunc.GetDimensioner();
                        ReportSYS.SetParameterValue("Lic_Dimension", LicenseUtils.ModDim);
                        ReportSYS.RegisterData(dtDimensioner, "Dimension");
                        ReportSYS.GetDataSource("Dimension").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("FinKontoStam"))
                    {
                        // Only the balance table and firm info are enabled for FinKontoStam. The
                        // balance table is the one prepared in the shared block.
                        ReportSYS.RegisterData(_Finanskonti, "Finanskonti");
                        ReportSYS.GetDataSource("Finanskonti").Enabled = true;
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("DebSaldoliste"))
                    {
                        // DoublePass lets totals calculated in the first pass be printed in the
                        // second, such as a grand total in a header.
                        ReportSYS.DoublePass = true;
                        // pTilPeriode is today's date with the time part cut off by .Date.
                        ReportSYS.SetParameterValue("pTilPeriode", DateTime.Now.Date);
                        #region Do Addition Calculations
                        // IMPORTANT: Before any data is processed by the consumer of an IDataReader object you
                        // need to add any computer colunms needed, since it should not be neccessary to analyze if a columns are added, for every record processed by the consumer

                        // DataTable DebitorSaldoliste (Forfalden)
                        DataColumn CompanyColumn = new DataColumn("Forfalden");
                        // The computed columns must exist before the table is registered; a column
                        // added after the report reads the schema is not seen.
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.AllowDBNull = true;
                        // When a column with a DefaultValue is added to a table that already holds
                        // rows, those rows take the default. Every existing debtor row therefore
                        // starts with Forfalden at 0.00 instead of DBNull.
                        CompanyColumn.DefaultValue = 0.00M;
                        _dtDebitorSaldoliste.Columns.Add(CompanyColumn);

                        // DataTable DebitorSaldoliste (Forfalden_VAL)
                        CompanyColumn = new DataColumn("Forfalden_VAL");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.AllowDBNull = true;
                        CompanyColumn.DefaultValue = 0.00M;
                        _dtDebitorSaldoliste.Columns.Add(CompanyColumn);

                        _dtDebitorSaldoliste.AcceptChanges();
                        #endregion
                        ReportSYS.RegisterData(_dtDebitorSaldoliste, "DebitorSaldoliste");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("DebitorSaldoliste").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("KreSaldoliste"))
                    {
                        // Same two-pass setting and period parameter as DebSaldoliste, but the
                        // creditor table is registered unchanged, without added columns.
                        ReportSYS.DoublePass = true;
                        ReportSYS.SetParameterValue("pTilPeriode", DateTime.Now.Date);
                        ReportSYS.RegisterData(_KreditorSaldoliste, "KreditorSaldoliste");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("KreditorSaldoliste").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("LagSaldoliste"))
                    {
                        // _VARE is still the table fetched as Vare in the shared block. Later
                        // branches replace it with DBVareFunc.GetVare before registering.
                        ReportSYS.RegisterData(_VARE, "Vare");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Vare").Enabled = true;
                    }

                    else if (_reportfiletoload.Contains("LagOptaltKladde"))//InvenOptaltKladde
                    {
                        // Counting rows are read through the shared adapter and registered under
                        // the lowercase name inven_counting, which the template must use exactly.
                        DataTable _InvenOptaltKladde = db_inven_counting_func.get_all_inven_count(aMyConn.da);
                        ReportSYS.RegisterData(_InvenOptaltKladde, "inven_counting");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("inven_counting").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("LagSalgPris") && !_reportfiletoload.Contains("LagSalgPrisGr"))
                    {
                        ReportSYS.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                        ReportSYS.RegisterData(_VARE, "Vare");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Vare").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("LagSalgGruppePris") && !_reportfiletoload.Contains("LagSalgGruppePrisGr"))
                    {
                        // The item table is replaced by the DBVareFunc.GetVare result before
                        // registration. The two price tables are the ones fetched in the shared
                        // block.
                        _VARE = DBVareFunc.GetVare();
                        ReportSYS.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                        ReportSYS.RegisterData(_VARE, "Vare");
                        ReportSYS.RegisterData(_VarePrisSalg, "VarePrisSalg");
                        ReportSYS.RegisterData(_VareSalgPrisKode, "VareSalgPrisKode");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Vare").Enabled = true;
                        ReportSYS.GetDataSource("VarePrisSalg").Enabled = true;
                        ReportSYS.GetDataSource("VareSalgPrisKode").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("LagSalgPrisGr"))
                    {
                        _VARE = DBVareFunc.GetVare();
                        // Item groups are registered as VARGRP alongside the replaced item table.
                        DataTable _dtVareGrp = DBVaregrupperFunc.GetAllVaregrupper();
                        ReportSYS.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                        ReportSYS.RegisterData(_VARE, "Vare");
                        ReportSYS.RegisterData(_dtVareGrp, "VARGRP");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Vare").Enabled = true;
                        ReportSYS.GetDataSource("VARGRP").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("LagKostPrisGrPr"))
                    {
                        _VARE = DBVareFunc.GetVare();
                        // new Lagerkoder() yields the enum's zero value. As in the branch below,
                        // only its type is handed to EnumToDataTable.
                        var lkLagerkoder = new Lagerkoder();
                        // To DataTable:
                        DataTable _dtVareGrp = DBVaregrupperFunc.GetAllVaregrupper();
                        // The enum is turned into a table so the template can show enum names for
                        // stored numbers.
                        DataTable _dtLagerkoder = SystemEnums.EnumToDataTable(lkLagerkoder.GetType());
                        // TableName is set to the same text used as the registration name below,
                        // so the table's own name and its report name agree.
                        _dtLagerkoder.TableName = "Lagerkoder";
                        _dtLagerkoder.AcceptChanges();

                        ReportSYS.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                        ReportSYS.RegisterData(_VARE, "Vare");
                        ReportSYS.RegisterData(_dtVareGrp, "VARGRP");
                        ReportSYS.RegisterData(_dtLagerkoder, "Lagerkoder");

                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Vare").Enabled = true;
                        ReportSYS.GetDataSource("VARGRP").Enabled = true;
                        ReportSYS.GetDataSource("Lagerkoder").Enabled = true;


                        // PrDato is a short date string in the current culture rather than a
                        // DateTime, so the template receives text.
                        ReportSYS.SetParameterValue("PrDato", DateTime.Today.ToShortDateString());

                    }
                    else if (_reportfiletoload.Contains("LagSalgStatGrPr"))
                    {
                        _VARE = DBVareFunc.GetVare();
                        // To DataTable:
                        DataTable _dtVareGrp = DBVaregrupperFunc.GetAllVaregrupper();
                        // Only the enum type is used; which member is picked does not matter.
                        Lagerkoder _dsLagerkoder = Lagerkoder.kladde;
                        DataTable dtLagerkoder = SystemEnums.EnumToDataTable(_dsLagerkoder.GetType());
                        dtLagerkoder.TableName = "Lagerkoder";
                        dtLagerkoder.AcceptChanges();


                        // The stk and salg columns are added with a 0 default and no nulls so
                        // template sums never meet DBNull.
                        DataColumn CompanyColumn = new DataColumn("stk1");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.DefaultValue = 0.00M;
                        CompanyColumn.AllowDBNull = false;
                        // With DefaultValue 0.00 and AllowDBNull false, Add fills every existing
                        // item row with 0.00 in the new column.
                        _VARE.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("stk2");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.DefaultValue = 0.00M;
                        CompanyColumn.AllowDBNull = false;
                        _VARE.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("stk3");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.DefaultValue = 0.00M;
                        CompanyColumn.AllowDBNull = false;
                        _VARE.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("stk4");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.DefaultValue = 0.00M;
                        CompanyColumn.AllowDBNull = false;
                        _VARE.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("salg1");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.DefaultValue = 0.00M;
                        CompanyColumn.AllowDBNull = false;
                        _VARE.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("salg2");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.DefaultValue = 0.00M;
                        CompanyColumn.AllowDBNull = false;
                        _VARE.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("salg3");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.DefaultValue = 0.00M;
                        CompanyColumn.AllowDBNull = false;
                        _VARE.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("salg4");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.DefaultValue = 0.00M;
                        CompanyColumn.AllowDBNull = false;
                        _VARE.Columns.Add(CompanyColumn);

                        _VARE.AcceptChanges();

                        ReportSYS.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                        ReportSYS.RegisterData(_VARE, "Vare");
                        ReportSYS.RegisterData(_dtVareGrp, "VARGRP");
                        ReportSYS.RegisterData(dtLagerkoder, "Lagerkoder");

                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Vare").Enabled = true;
                        ReportSYS.GetDataSource("VARGRP").Enabled = true;
                        ReportSYS.GetDataSource("Lagerkoder").Enabled = true;


                        ReportSYS.SetParameterValue("PrDato", DateTime.Today.ToShortDateString());

                    }
                    else if (_reportfiletoload.Contains("LagKostPrisGr"))
                    {
                        _VARE = DBVareFunc.GetVare();
                        // To DataTable:
                        DataTable _dtVareGrp = DBVaregrupperFunc.GetAllVaregrupper();
                        var lkLagerkoder = new Lagerkoder();
                        DataTable _dtLagerkoder = SystemEnums.EnumToDataTable(lkLagerkoder.GetType());
                        _dtLagerkoder.TableName = "Lagerkoder";
                        _dtLagerkoder.AcceptChanges();

                        ReportSYS.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                        ReportSYS.RegisterData(_VARE, "Vare");
                        ReportSYS.RegisterData(_dtVareGrp, "VARGRP");
                        ReportSYS.RegisterData(_dtLagerkoder, "Lagerkoder");

                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Vare").Enabled = true;
                        ReportSYS.GetDataSource("VARGRP").Enabled = true;
                        ReportSYS.GetDataSource("Lagerkoder").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("LagSalgGruppePrisGr"))
                    {
                        // Combines the data of the two group-price branches above: the full item
                        // list, both price tables and the item groups.
                        _VARE = DBVareFunc.GetVare();
                        DataTable _dtVareGrp = DBVaregrupperFunc.GetAllVaregrupper();
                        ReportSYS.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                        ReportSYS.RegisterData(_VARE, "Vare");
                        ReportSYS.RegisterData(_VarePrisSalg, "VarePrisSalg");
                        ReportSYS.RegisterData(_VareSalgPrisKode, "VareSalgPrisKode");
                        ReportSYS.RegisterData(_dtVareGrp, "VARGRP");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Vare").Enabled = true;
                        ReportSYS.GetDataSource("VarePrisSalg").Enabled = true;
                        ReportSYS.GetDataSource("VareSalgPrisKode").Enabled = true;
                        ReportSYS.GetDataSource("VARGRP").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("DebKontoudtog"))
                    {
                        // ForfaldenRV and ForfaldenV are added without a DefaultValue, so existing
                        // rows hold DBNull in them and the template must allow empty values.
                        DataColumn CompanyColumn = new DataColumn("ForfaldenRV");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.AllowDBNull = true;
                        _Debitorsposter.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("ForfaldenV");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.AllowDBNull = true;
                        _Debitorsposter.Columns.Add(CompanyColumn);

                        _Debitorsposter.AcceptChanges();
                        // _Debitorsposter, already registered as Debitorposter in the shared
                        // block, is registered again as Debitorsposter, now with the two added
                        // columns. This replaces the table the shared block gave that name.
                        ReportSYS.RegisterData(_Debitor, "Debitor");
                        ReportSYS.RegisterData(_Debitorsposter, "Debitorsposter");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Debitor").Enabled = true;
                        ReportSYS.GetDataSource("Debitorsposter").Enabled = true;

                        // Opgjort is today's date as a short date string, as in the creditor
                        // statement branch.
                        ReportSYS.SetParameterValue("Opgjort", DateTime.Today.ToShortDateString());
                    }
                    else if (_reportfiletoload.Contains("DebRykker"))
                    {
                        DataColumn CompanyColumn = new DataColumn("ForfaldenRV");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.AllowDBNull = true;
                        _Debitorsposter.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("ForfaldenV");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.AllowDBNull = true;
                        _Debitorsposter.Columns.Add(CompanyColumn);

                        _Debitorsposter.AcceptChanges();

                        // The reminder text lookup gets 1 as its first argument, the same value
                        // the RykkerKode sample parameter carries as text below.
                        var _dtRykkerText = db_debitorpost_func.get_debitor_rykker_text(1, aMyConn.da);
                        ReportSYS.RegisterData(_Debitor, "Debitor");
                        ReportSYS.RegisterData(_Debitorsposter, "Debitorsposter");
                        ReportSYS.RegisterData(_dtRykkerText, "Rykkertekst");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Debitor").Enabled = true;
                        ReportSYS.GetDataSource("Debitorsposter").Enabled = true;
                        ReportSYS.GetDataSource("Rykkertekst").Enabled = true;

                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        // Fixed sample values let the reminder layout show fee, interest and
                        // payment id without real data.
                        ReportSYS.SetParameterValue("BetalingsId", ">71+000000000000000<12345678");
                        // GebyrBelob and RenteBelob are decimals, 100.00 and 50.00. RykkerFaktura
                        // lists several invoice numbers in one comma-separated string, and
                        // RykkerKode is text rather than a number.
                        ReportSYS.SetParameterValue("GebyrBelob", 100.00M);
                        ReportSYS.SetParameterValue("RenteBelob", 50.00M);
                        ReportSYS.SetParameterValue("Opgjort", DateTime.Today.ToShortDateString());
                        ReportSYS.SetParameterValue("RykkerFaktura", "1, 2, 3");
                        ReportSYS.SetParameterValue("RykkerKode", "1");
                    }
                    else if (_reportfiletoload.Contains("KreKontoudtog"))
                    {
                        // This branch reads through DBKreditorFunc and a DBKreditorpost instance,
                        // both with empty creditor numbers, instead of the shared adapter.
                        DataTable _Kreditor = new DataTable("Kreditor");
                        _Kreditor = DBKreditorFunc.GetKreditorByKreditorNumber("");

                        DBKreditorpost _DBKreditorpost = new DBKreditorpost();
                        DataTable _Kreditorsposter = _DBKreditorpost.GetKreposter("");

                        DataColumn CompanyColumn = new DataColumn("ForfaldenRV");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.AllowDBNull = true;
                        _Kreditorsposter.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("ForfaldenV");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.AllowDBNull = true;
                        _Kreditorsposter.Columns.Add(CompanyColumn);

                        _Kreditorsposter.AcceptChanges();
                        ReportSYS.RegisterData(_Kreditor, "Kreditor");
                        ReportSYS.RegisterData(_Kreditorsposter, "Kreditorsposter");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Kreditor").Enabled = true;
                        ReportSYS.GetDataSource("Kreditorsposter").Enabled = true;

                        ReportSYS.SetParameterValue("Opgjort", DateTime.Today.ToShortDateString());
                    }
                    else if (_reportfiletoload.Contains("OrdreOversigt"))
                    {
                        // Aaben only supplies the enum type for EnumToDataTable; the value chosen
                        // does not change the resulting table.
                        var _ordrestatus = OrdreStatus.Aaben;
                        DataTable _statconv = SystemEnums.EnumToDataTable(_ordrestatus.GetType());

                        DataTable dt = new DataTable("FAKHVD_TMP");
                        DataTable dtLin = new DataTable("FAKLIN_TMP");

                        // The header and line tables come from two DBSalgsbilagFunc members, and
                        // dim_int is then added to the header table. Columns.Add throws
                        // DuplicateNameException if that table already has a column by that name.
                        dt = DBSalgsbilagFunc.all_fakhvd_tmp;
                        dtLin = DBSalgsbilagFunc.all_faklin_tmp;

                        dt.Columns.Add("dim_int", typeof(int));
                        foreach (DataRow row in dt.Rows)
                        {
                            var _dim = row["dim"];
                            int _dimInt;

                            int.TryParse(Convert.ToString(_dim), out _dimInt);
                            row["dim_int"] = _dimInt;
                        }

                        ReportSYS.RegisterData(dt, "Ordre");
                        ReportSYS.RegisterData(dtLin, "OrdreLinjer");
                        ReportSYS.RegisterData(_statconv, "OrdreStatus");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Ordre").Enabled = true;
                        ReportSYS.GetDataSource("OrdreLinjer").Enabled = true;
                        ReportSYS.GetDataSource("OrdreStatus").Enabled = true;

                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                        // Sample range: today to one month on, e.g. a load on 15 March gives 15
                        // March to 15 April.
                        ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                        ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                        DataTable dt_dimensioner = DBDimensionerFunc.GetDimensioner();
                        ReportSYS.SetParameterValue("Lic_Dimension", LicenseUtils.ModDim);
                        ReportSYS.RegisterData(dt_dimensioner, "Dimension");
                        ReportSYS.GetDataSource("Dimension").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("ArOrdreToDoOversigt"))
                    {
                        var _opgaveStatusTypes = OpgaveStatusTypes.Tilbud;
                        DataTable dtOpgStatconv = SystemEnums.EnumToDataTable(_opgaveStatusTypes.GetType());

                        DataTable dtDimensioner = DBDimensionerFunc.GetDimensioner();

                        // Headers and lines are read with type 0. ArOrdreToDo and ArOrdreLabel
                        // make the same two calls, but only this overview adds dim_int and
                        // registers Dimension.
                        DataTable _Opgaver = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);// to temp
                        DataTable _OpgaveLinjer = DBOpgavebilagFunc.GetAllOpgavebilagLinierByType(0);// to temp
                        _Opgaver.Columns.Add("dim_int", typeof(int));
                        foreach (DataRow _rowupdate in _Opgaver.Rows)
                        {
                            var _dim = _rowupdate["dim"];
                            int _dimInt;

                            int.TryParse(Convert.ToString(_dim), out _dimInt);
                            _rowupdate["dim_int"] = _dimInt;
                        }


                        ReportSYS.RegisterData(_Opgaver, "Opgaver");
                        ReportSYS.RegisterData(_OpgaveLinjer, "OpgaveLinjer");
                        ReportSYS.RegisterData(_Medarbejder, "Medarbejder");
                        ReportSYS.RegisterData(dtOpgStatconv, "OpgaveStatus");
                        ReportSYS.RegisterData(dtDimensioner, "Dimension");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Opgaver").Enabled = true;
                        ReportSYS.GetDataSource("OpgaveLinjer").Enabled = true;
                        ReportSYS.GetDataSource("Medarbejder").Enabled = true;
                        ReportSYS.GetDataSource("OpgaveStatus").Enabled = true;
                        ReportSYS.GetDataSource("Dimension").Enabled = true;

                        ReportSYS.SetParameterValue("Lic_Dimension", LicenseUtils.ModDim);
                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                        ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                        ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                    }
                    else if (_reportfiletoload.Contains("AO_realiseret"))
                    {

                        // Failures inside this block show a message and are logged, and loading
                        // carries on. The designer still opens with the shared sources already
                        // registered.
                        try
                        {
                            // Firm info is read again through DBFirminfoFunc. When the builder
                            // succeeds, it is registered over the shared Firmaoplysninger.
                            DataTable _FirmInfo_2 = new DataTable("FIRMINFO");
                            _FirmInfo_2 = DBFirminfoFunc.GetFirmInfo();

                            var _opgaveStatusTypes = OpgaveStatusTypes.Tilbud;
                            DataTable dtOpgStatconv = SystemEnums.EnumToDataTable(_opgaveStatusTypes.GetType());
                            DataTable dtOpgStatconv_2 = dtOpgStatconv.Copy();
                            DataTable dtOpgaveHD = new DataTable();
                            DataTable dtOpgavelin = new DataTable();
                            DataTable dtDimensioner = DBDimensionerFunc.GetDimensioner();
                            // Two empty id lists are passed to the builder, together with the year
                            // window and the fixed arguments 2, true and 5.
                            var dtsoHD = new List<int>();
                            var dtsoLin = new List<int>();

                            // Sample period is the year up to today, e.g. a load on 10 June gives
                            // 10 June a year back to 10 June this year.
                            DateTime _from_date = DateTime.Today.Date.AddYears(-1);
                            DateTime _to_date = DateTime.Today.Date;

                            // Data is registered only when the builder returns true; otherwise the
                            // template keeps only the shared sources from above.
                            if (report_classes.build_AO_realiseret(_from_date, _to_date, 2, dtsoHD, dtsoLin, true, ref dtOpgaveHD, ref dtOpgavelin, 5))
                            {

                                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                                // StartDato and SlutDato are DateTime values here, unlike the
                                // short date strings most other branches pass, so template
                                // expressions using them must treat them as dates.
                                ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.AddYears(-1));
                                ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date);
                                ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                                ReportSYS.RegisterData(_FirmInfo_2, "Firmaoplysninger");
                                ReportSYS.RegisterData(dtOpgaveHD, "Opgaver");
                                ReportSYS.RegisterData(dtOpgavelin, "OpgaveLinjer");
                                ReportSYS.RegisterData(_Medarbejder, "Medarbejder");
                                ReportSYS.RegisterData(dtOpgStatconv, "OpgaveStatus");
                                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                                ReportSYS.GetDataSource("Opgaver").Enabled = true;
                                ReportSYS.GetDataSource("OpgaveLinjer").Enabled = true;
                                ReportSYS.GetDataSource("Medarbejder").Enabled = true;
                                ReportSYS.GetDataSource("OpgaveStatus").Enabled = true;
                                ReportSYS.SetParameterValue("Lic_Dimension", LicenseUtils.ModDim);
                                ReportSYS.RegisterData(dtDimensioner, "Dimension");
                                ReportSYS.GetDataSource("Dimension").Enabled = true;
                            }
                        }
                        catch (Exception _ex)
                        {
                            MessageBox.Show("Fejl: " + _ex.Message);
                            // The log name comes from the current time with slashes and spaces
                            // turned into underscores and colons removed. For example, 10:15:30 PM
                            // becomes 101530_PM.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Build_KreKontoudtog (#AO_realiseret)", _ex, "");
                        }

                    }
                    else if (_reportfiletoload.Contains("AO_cost_prices_overview"))
                    {

                        // Same structure as AO_realiseret, with a builder that takes no id lists.
                        // The same parameters and sources are registered when it returns true.
                        try
                        {
                            DataTable _FirmInfo_2 = new DataTable("FIRMINFO");
                            _FirmInfo_2 = DBFirminfoFunc.GetFirmInfo();

                            var _opgaveStatusTypes = OpgaveStatusTypes.Tilbud;
                            DataTable dtOpgStatconv = SystemEnums.EnumToDataTable(_opgaveStatusTypes.GetType());
                            DataTable dtOpgStatconv_2 = dtOpgStatconv.Copy();
                            DataTable dtOpgaveHD = new DataTable();
                            DataTable dtOpgavelin = new DataTable();
                            DataTable dtDimensioner = DBDimensionerFunc.GetDimensioner();

                            DateTime _from_date = DateTime.Today.Date.AddYears(-1);
                            DateTime _to_date = DateTime.Today.Date;

                            if (report_classes.build_AO_cost_prices_overview(_from_date, _to_date, 2, ref dtOpgaveHD, ref dtOpgavelin, 5))
                            {
                                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                                ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.AddYears(-1));
                                ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date);
                                ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                                ReportSYS.RegisterData(_FirmInfo_2, "Firmaoplysninger");
                                ReportSYS.RegisterData(dtOpgaveHD, "Opgaver");
                                ReportSYS.RegisterData(dtOpgavelin, "OpgaveLinjer");
                                ReportSYS.RegisterData(_Medarbejder, "Medarbejder");
                                ReportSYS.RegisterData(dtOpgStatconv, "OpgaveStatus");
                                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                                ReportSYS.GetDataSource("Opgaver").Enabled = true;
                                ReportSYS.GetDataSource("OpgaveLinjer").Enabled = true;
                                ReportSYS.GetDataSource("Medarbejder").Enabled = true;
                                ReportSYS.GetDataSource("OpgaveStatus").Enabled = true;
                                ReportSYS.SetParameterValue("Lic_Dimension", LicenseUtils.ModDim);
                                ReportSYS.RegisterData(dtDimensioner, "Dimension");
                                ReportSYS.GetDataSource("Dimension").Enabled = true;
                            }
                        }
                        catch (Exception _ex)
                        {
                            MessageBox.Show("Fejl: " + _ex.Message);
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Build_KreKontoudtog (#AO_cost_prices_overview)", _ex, "");
                        }

                    }
                    else if (_reportfiletoload.Contains("ArOrdreToDo"))
                    {
                        var _opgaveStatusTypes = OpgaveStatusTypes.Tilbud;
                        DataTable dt = SystemEnums.EnumToDataTable(_opgaveStatusTypes.GetType());

                        DataTable _Opgaver = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);// to temp
                        DataTable _OpgaveLinjer = DBOpgavebilagFunc.GetAllOpgavebilagLinierByType(0);// to temp

                        ReportSYS.RegisterData(_Opgaver, "Opgaver");
                        ReportSYS.RegisterData(_OpgaveLinjer, "OpgaveLinjer");
                        ReportSYS.RegisterData(_Medarbejder, "Medarbejder");
                        ReportSYS.RegisterData(dt, "OpgaveStatus");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Opgaver").Enabled = true;
                        ReportSYS.GetDataSource("OpgaveLinjer").Enabled = true;
                        ReportSYS.GetDataSource("Medarbejder").Enabled = true;
                        ReportSYS.GetDataSource("OpgaveStatus").Enabled = true;

                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                        ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                        ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                    }
                    else if (_reportfiletoload.Contains("ArOrdreLabel"))
                    {
                        // ArOrdreLabel receives the same tables and parameters as ArOrdreToDo.
                        var _opgaveStatusTypes = OpgaveStatusTypes.Tilbud;
                        DataTable dt = SystemEnums.EnumToDataTable(_opgaveStatusTypes.GetType());

                        DataTable _Opgaver = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);// to temp
                        DataTable _OpgaveLinjer = DBOpgavebilagFunc.GetAllOpgavebilagLinierByType(0);// to temp

                        ReportSYS.RegisterData(_Opgaver, "Opgaver");
                        ReportSYS.RegisterData(_OpgaveLinjer, "OpgaveLinjer");
                        ReportSYS.RegisterData(_Medarbejder, "Medarbejder");
                        ReportSYS.RegisterData(dt, "OpgaveStatus");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Opgaver").Enabled = true;
                        ReportSYS.GetDataSource("OpgaveLinjer").Enabled = true;
                        ReportSYS.GetDataSource("Medarbejder").Enabled = true;
                        ReportSYS.GetDataSource("OpgaveStatus").Enabled = true;

                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                        ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                        ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                    }
                    else if (_reportfiletoload.Contains("MedarbejOversigt"))
                    {
                        // Both enum values are used only to reach their types, which
                        // EnumToDataTable turns into lookup tables.
                        var _AMedTypes = MedarbejderLineTypes.timeTask;

                        var _InvTypes = MedarbejderInvoceLineTypes.hours;

                        DataTable _FirmInfo_2 = new DataTable("FIRMINFO");
                        // All five tables are reassigned before registration, so the names given
                        // to these first instances are not what the designer lists.
                        DataTable _OpgaveLinjer = new DataTable("Work_task_lines_Temp");
                        DataTable _dtMedarbejderInvoceLineTypes = new DataTable("MedarbejderInvoceLineTypes");
                        DataTable _MedarbejderLineTypes = new DataTable("MedarbejderLineTypes");
                        DataTable _MedarbInternType = new DataTable("MedarbInternType");

                        _dtMedarbejderInvoceLineTypes = SystemEnums.EnumToDataTable(_InvTypes.GetType());
                        // TableName is set after conversion so each enum table carries the same
                        // name it is registered under.
                        _dtMedarbejderInvoceLineTypes.TableName = "MedarbejderInvoceLineTypes";
                        _dtMedarbejderInvoceLineTypes.AcceptChanges();
                        _MedarbejderLineTypes = SystemEnums.EnumToDataTable(_AMedTypes.GetType());
                        _MedarbejderLineTypes.TableName = "MedarbejderLineTypes";
                        _MedarbejderLineTypes.AcceptChanges();

                        DateTime from_date = new DateTime(2014, 01, 01);//HMS_filter
                        DateTime to_date = DateTime.Today;
                        // to_date is moved to 23:59:59 today so the range includes rows stamped
                        // later today.
                        to_date = to_date.AddHours(Convert.ToInt32(23));//HMS_filter
                        to_date = to_date.AddMinutes(Convert.ToInt32(59));
                        to_date = to_date.AddSeconds(Convert.ToInt32(59));

                        _FirmInfo_2 = db_firminfo_func.GetFirmInfo(aMyConn.da);
                        // Lines are read from the fixed start up to the end of today. The two
                        // string columns added next hold DBNull in every existing row.
                        _OpgaveLinjer = db_work_order_func.Get_Work_task_lines_Temp(from_date, to_date, true, aMyConn.da);
                        _OpgaveLinjer.Columns.Add("external_description", typeof(System.String));
                        _OpgaveLinjer.Columns.Add("Account", typeof(System.String));
                        // _Medarbejder is replaced by all employees, so this template sees that
                        // lookup's rows instead of the shared table.
                        _Medarbejder = db_employees_func.get_all_employees(aMyConn.da);
                        _MedarbInternType = db_work_order_func.GetMedarbInternTypeActive(aMyConn.da);

                        ReportSYS.RegisterData(_FirmInfo_2, "Firmaoplysninger");
                        ReportSYS.RegisterData(_OpgaveLinjer, "Work_task_lines_Temp");
                        ReportSYS.RegisterData(_dtMedarbejderInvoceLineTypes, "MedarbejderInvoceLineTypes");
                        ReportSYS.RegisterData(_MedarbejderLineTypes, "MedarbejderLineTypes");
                        ReportSYS.RegisterData(_Medarbejder, "Medarbejder");
                        ReportSYS.RegisterData(_MedarbInternType, "MedarbInternType");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Work_task_lines_Temp").Enabled = true;
                        ReportSYS.GetDataSource("MedarbejderInvoceLineTypes").Enabled = true;
                        ReportSYS.GetDataSource("MedarbejderLineTypes").Enabled = true;
                        ReportSYS.GetDataSource("Medarbejder").Enabled = true;
                        ReportSYS.GetDataSource("MedarbInternType").Enabled = true;

                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                        ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                        ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                    }
                    else if (_reportfiletoload.Contains("ArOrdre_varegrupper_liste"))
                    {
                        // Work-order lines come from two queries over the same window, a fixed
                        // start up to the end of today, and are merged into one table.
                        DataTable _FirmInfo_2 = new DataTable("FIRMINFO");
                        DataTable _Varegrupper = new DataTable("VARGRP");
                        DataTable _OpgaveLinjer = new DataTable("OPGLIN");
                        DataTable _OpgaveLinjerTmp = new DataTable("OPGLIN_TMP");
                        DataTable _OPGLIN_opgaveBilag = new DataTable("_work_order_merge");

                        DateTime from_date = new DateTime(2014, 01, 01);//HMS_filter
                        DateTime to_date = DateTime.Today;
                        to_date = to_date.AddHours(Convert.ToInt32(23));//HMS_filter
                        to_date = to_date.AddMinutes(Convert.ToInt32(59));
                        to_date = to_date.AddSeconds(Convert.ToInt32(59));

                        _FirmInfo_2 = db_firminfo_func.GetFirmInfo(aMyConn.da);
                        _Varegrupper = db_product_group_func.get_product_groups(aMyConn.da);

                        _OpgaveLinjer = db_work_order_func.Get_OPGLIN(from_date, to_date, aMyConn.da);//ony Find open, booked or invoced work orders
                        _OpgaveLinjerTmp = db_work_order_func.Get_OPGLIN_TMP(from_date, to_date, aMyConn.da);//ony Find open work orders

                        // This is the same object as _OpgaveLinjer, not a copy; Merge adds the
                        // open lines into that table.
                        _OPGLIN_opgaveBilag = _OpgaveLinjer;
                        // DataTable.Merge matches rows by primary key when the tables define one,
                        // and the incoming OPGLIN_TMP values then overwrite the matching row.
                        // Without a key, every incoming row is appended.
                        _OPGLIN_opgaveBilag.Merge(_OpgaveLinjerTmp);

                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        // SlutDato is the end of today cut to a short date string, so the time
                        // part added above does not show.
                        ReportSYS.SetParameterValue("StartDato", from_date.ToShortDateString());
                        ReportSYS.SetParameterValue("SlutDato", to_date.ToShortDateString());
                        ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                        ReportSYS.RegisterData(_FirmInfo_2, "Firmaoplysninger");
                        ReportSYS.RegisterData(_Varegrupper, "Varegrupper");
                        ReportSYS.RegisterData(_OPGLIN_opgaveBilag, "Arbejdsordre_linjer");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Varegrupper").Enabled = true;
                        ReportSYS.GetDataSource("Arbejdsordre_linjer").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("ProjToDoOversigt"))
                    {
                        // Tested before ProjToDo, which is also contained in this name. The
                        // overview adds five computed columns that the plain ProjToDo branch
                        // lacks.
                        var _opgaveStatusTypes = OpgaveStatusTypes.Tilbud;
                        DataTable dt = SystemEnums.EnumToDataTable(_opgaveStatusTypes.GetType());
                        DataTable _Arter = DBProjbilagFunc.GetAll_Arter();

                        // The sample reads the project header with id 28; if that id is absent the
                        // tables come back empty.
                        int projhvd_id_demo_filter = 28;
                        DataTable _Opgaver = DBProjbilagFunc.Get_ProjHvd_Tmp_ById(projhvd_id_demo_filter);
                        DataTable _OpgaveLinjer = DBProjbilagFunc.Get_Projlin_Tmp_ById(projhvd_id_demo_filter);
                        DataTable _ProjektBudget = DBProjbilagFunc.Get_ProjBudget_ByHvdId(projhvd_id_demo_filter);

                        DataColumn CompanyColumn = new DataColumn("LinjeKost");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.AllowDBNull = false;
                        CompanyColumn.DefaultValue = 0.00M;
                        // With a 0.00 default and nulls refused, each existing project header row
                        // receives 0.00 in the new column, and rows added later also start at
                        // zero.
                        _Opgaver.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("ProjektDB");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.AllowDBNull = false;
                        CompanyColumn.DefaultValue = 0.00M;
                        _Opgaver.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("ProjektDG");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.AllowDBNull = false;
                        CompanyColumn.DefaultValue = 0.00M;
                        _Opgaver.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("FakturaOk");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.AllowDBNull = false;
                        CompanyColumn.DefaultValue = 0.00M;
                        _Opgaver.Columns.Add(CompanyColumn);

                        CompanyColumn = new DataColumn("ProjektProcent");
                        CompanyColumn.DataType = typeof(Decimal);
                        CompanyColumn.AllowDBNull = false;
                        CompanyColumn.DefaultValue = 0.00M;
                        _Opgaver.Columns.Add(CompanyColumn);
                        _Opgaver.AcceptChanges();

                        ReportSYS.RegisterData(_Opgaver, "Opgaver");
                        ReportSYS.RegisterData(_OpgaveLinjer, "OpgaveLinjer");
                        ReportSYS.RegisterData(_Medarbejder, "Medarbejder");
                        ReportSYS.RegisterData(dt, "OpgaveStatus");
                        ReportSYS.RegisterData(_Arter, "ProjektArter");
                        ReportSYS.RegisterData(_ProjektBudget, "ProjektBudget");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Opgaver").Enabled = true;
                        ReportSYS.GetDataSource("OpgaveLinjer").Enabled = true;
                        ReportSYS.GetDataSource("Medarbejder").Enabled = true;
                        ReportSYS.GetDataSource("OpgaveStatus").Enabled = true;
                        ReportSYS.GetDataSource("ProjektArter").Enabled = true;
                        ReportSYS.GetDataSource("ProjektBudget").Enabled = true;

                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                        ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                        ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                    }
                    else if (_reportfiletoload.Contains("ProjToDo"))
                    {
                        var _opgaveStatusTypes = OpgaveStatusTypes.Tilbud;
                        DataTable dt = SystemEnums.EnumToDataTable(_opgaveStatusTypes.GetType());
                        DataTable _Arter = DBProjbilagFunc.GetAll_Arter();

                        DataTable _Opgaver = DBProjbilagFunc.Get_ProjHvd_Tmp_ById(0);
                        DataTable _OpgaveLinjer = DBProjbilagFunc.Get_Projlin_Tmp_ById(0);
                        DataTable _ProjektBudget = DBProjbilagFunc.Get_ProjBudget_ByHvdId(0);

                        ReportSYS.RegisterData(_Opgaver, "Opgaver");
                        ReportSYS.RegisterData(_OpgaveLinjer, "OpgaveLinjer");
                        ReportSYS.RegisterData(_Medarbejder, "Medarbejder");
                        ReportSYS.RegisterData(dt, "OpgaveStatus");
                        ReportSYS.RegisterData(_Arter, "ProjektArter");
                        ReportSYS.RegisterData(_ProjektBudget, "ProjektBudget");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Opgaver").Enabled = true;
                        ReportSYS.GetDataSource("OpgaveLinjer").Enabled = true;
                        ReportSYS.GetDataSource("Medarbejder").Enabled = true;
                        ReportSYS.GetDataSource("OpgaveStatus").Enabled = true;
                        ReportSYS.GetDataSource("ProjektArter").Enabled = true;
                        ReportSYS.GetDataSource("ProjektBudget").Enabled = true;

                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                        ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                        ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                    }
                    else if (_reportfiletoload.Contains("ProjLabel"))
                    {
                        var _opgaveStatusTypes = OpgaveStatusTypes.Tilbud;
                        DataTable dt = SystemEnums.EnumToDataTable(_opgaveStatusTypes.GetType());
                        DataTable _Arter = DBProjbilagFunc.GetAll_Arter();

                        DataTable _Opgaver = DBProjbilagFunc.Get_ProjHvd_Tmp_ById(0);
                        DataTable _OpgaveLinjer = DBProjbilagFunc.Get_Projlin_Tmp_ById(0);
                        DataTable _ProjektBudget = DBProjbilagFunc.Get_ProjBudget_ByHvdId(0);

                        ReportSYS.RegisterData(_Opgaver, "Opgaver");
                        ReportSYS.RegisterData(_OpgaveLinjer, "OpgaveLinjer");
                        ReportSYS.RegisterData(_Medarbejder, "Medarbejder");
                        ReportSYS.RegisterData(dt, "OpgaveStatus");
                        ReportSYS.RegisterData(_Arter, "ProjektArter");
                        ReportSYS.RegisterData(_ProjektBudget, "ProjektBudget");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Opgaver").Enabled = true;
                        ReportSYS.GetDataSource("OpgaveLinjer").Enabled = true;
                        ReportSYS.GetDataSource("Medarbejder").Enabled = true;
                        ReportSYS.GetDataSource("OpgaveStatus").Enabled = true;
                        ReportSYS.GetDataSource("ProjektArter").Enabled = true;
                        ReportSYS.GetDataSource("ProjektBudget").Enabled = true;

                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                        ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                        ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                    }
                    else if (_reportfiletoload.Contains("VareLabelMedPris"))
                    {
                        // An empty item number is passed, so the table gives the label template
                        // the Vare columns.
                        DataTable _Vareliste = DBVareFunc.GetVareByVareNr("");//0000 == no vare
                        // LabelPris is added to the schema only so the template can bind it.
                        _Vareliste.Columns.Add("LabelPris", typeof(System.Int32));
                        _Vareliste.AcceptChanges();

                        ReportSYS.RegisterData(_Vareliste, "Vare");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Vare").Enabled = true;

                        // These parameter names include a space and the letter ø and must match
                        // the template's names exactly.
                        ReportSYS.SetParameterValue("Leverandør nr", "L. nummer");
                        ReportSYS.SetParameterValue("Leverandør navn", "L. navn");
                    }
                    else if (_reportfiletoload.Contains("VareLabel"))
                    {
                        DataTable _Vareliste = DBVareFunc.GetVareByVareNr("");//0000 == no vare

                        ReportSYS.RegisterData(_Vareliste, "Vare");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Vare").Enabled = true;

                        ReportSYS.SetParameterValue("Leverandør nr", "L. nummer");
                        ReportSYS.SetParameterValue("Leverandør navn", "L. navn");
                    }
                    else if (_reportfiletoload.Contains("AbbLinesToCharging"))
                    {
                        DataTable _charchinglines = new DataTable();

                        var _date_from_abbchlines = DateTime.Today.Date;
                        var _date_to_abbchlines = DateTime.Today.Date;

                        // The window runs from today to one month later through AddMonths, which
                        // clamps to the month's last day. For example, a load on the 31st before a
                        // 30-day month ends on the 30th. true and null are passed through.
                        _charchinglines = db_abb_func.get_abb_lines_to_invoice(_date_from_abbchlines, _date_to_abbchlines.AddMonths(1), true, null, aMyConn.da);

                        // Registered as AbbLinesChage. The service branch below registers its
                        // lines under this same report name.
                        ReportSYS.RegisterData(_charchinglines, "AbbLinesChage");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("AbbLinesChage").Enabled = true;

                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                        ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                        ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                    }
                    else if (_reportfiletoload.Contains("ServiceLinesToCharging"))
                    {
                        DataTable _service_ChLines = new DataTable();
                        var _date_from_serviceines = DateTime.Today.Date;
                        var _date_to_serviceines = DateTime.Today.Date;
                        // Same one-month window as the branch above, read through the service
                        // lines lookup with true passed through.
                        _service_ChLines = db_service_func.get_service_lines_to_invoice(_date_from_serviceines, _date_to_serviceines.AddMonths(1), true, aMyConn.da);

                        ReportSYS.RegisterData(_service_ChLines, "AbbLinesChage");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("AbbLinesChage").Enabled = true;

                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                        ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                        ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                    }
                    else if (_reportfiletoload.Contains("PosReceipt"))
                    {
                        // Receipt templates get the three Pos tables from the shared block.
                        // ByttePenge is set to 0.00 and CopyText to an empty string.
                        ReportSYS.RegisterData(_PosKart, "PosKart");
                        ReportSYS.RegisterData(_PosLine, "PosLine");
                        ReportSYS.RegisterData(_PosPayLine, "PosPayLine");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("PosKart").Enabled = true;
                        ReportSYS.GetDataSource("PosLine").Enabled = true;
                        ReportSYS.GetDataSource("PosPayLine").Enabled = true;

                        ReportSYS.SetParameterValue("ByttePenge", 0.00M);
                        ReportSYS.SetParameterValue("CopyText", "");
                    }
                    else if (_reportfiletoload.Contains("PosGiftCard"))
                    {
                        ReportSYS.RegisterData(_PosKart, "PosKart");
                        ReportSYS.RegisterData(_PosLine, "PosLine");
                        ReportSYS.RegisterData(_PosPayLine, "PosPayLine");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("PosKart").Enabled = true;
                        ReportSYS.GetDataSource("PosLine").Enabled = true;
                        ReportSYS.GetDataSource("PosPayLine").Enabled = true;

                        ReportSYS.SetParameterValue("ByttePenge", 0.00M);
                        ReportSYS.SetParameterValue("CopyText", "");
                        ReportSYS.SetParameterValue("giftCardNo", 1);
                    }
                    else if (_reportfiletoload.Contains("PosCommittee"))
                    {
                        ReportSYS.RegisterData(_PosKart, "PosKart");
                        ReportSYS.RegisterData(_PosLine, "PosLine");
                        ReportSYS.RegisterData(_PosPayLine, "PosPayLine");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("PosKart").Enabled = true;
                        ReportSYS.GetDataSource("PosLine").Enabled = true;
                        ReportSYS.GetDataSource("PosPayLine").Enabled = true;

                        ReportSYS.SetParameterValue("ByttePenge", 0.00M);
                        ReportSYS.SetParameterValue("CopyText", "");
                        ReportSYS.SetParameterValue("giftCardNo", 1);
                    }
                    else if (_reportfiletoload.Contains("PosComplaint"))
                    {
                        ReportSYS.RegisterData(_PosKart, "PosKart");
                        ReportSYS.RegisterData(_PosLine, "PosLine");
                        ReportSYS.RegisterData(_PosPayLine, "PosPayLine");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("PosKart").Enabled = true;
                        ReportSYS.GetDataSource("PosLine").Enabled = true;
                        ReportSYS.GetDataSource("PosPayLine").Enabled = true;

                        ReportSYS.SetParameterValue("ByttePenge", 0.00M);
                        ReportSYS.SetParameterValue("CopyText", "");
                        ReportSYS.SetParameterValue("giftCardNo", 1);
                    }
                    else if (_reportfiletoload.Contains("PosBetalingsKort"))
                    {
                        // Payment data is read with an empty id and is the only source registered
                        // besides firm info.
                        DataTable _PosBonPayData = Landaro.DAL.DBPosFunc.GetPosBonPayData("");
                        ReportSYS.RegisterData(_PosBonPayData, "PosBonPayData");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("PosBonPayData").Enabled = true;
                        ReportSYS.SetParameterValue("CopyText", "");
                    }
                    else if (_reportfiletoload.Contains("PosCashDrawerOpen"))
                    {
                        // Only Firmaoplysninger is enabled for PosCashDrawerOpen, and no table or
                        // parameter is added.
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("PosCount"))
                    {
                        // Counts are read from today at midnight up to tomorrow at midnight, with
                        // 1 passed through, via DBPosFunc. PosTurnover makes the same request
                        // through db_pos_func and the adapter.
                        DataTable _PosZRapportOpen = Landaro.DAL.DBPosFunc.GetPosCounted(DateTime.Today, DateTime.Today.AddDays(1), 1);
                        ReportSYS.RegisterData(_PosKart, "PosKart");
                        ReportSYS.RegisterData(_PosLine, "PosLine");
                        ReportSYS.RegisterData(_PosPayLine, "PosPayLine");
                        ReportSYS.RegisterData(_PosZRapportOpen, "PosCounted");

                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("PosKart").Enabled = true;
                        ReportSYS.GetDataSource("PosLine").Enabled = true;
                        ReportSYS.GetDataSource("PosPayLine").Enabled = true;
                        ReportSYS.GetDataSource("PosCounted").Enabled = true;

                        ReportSYS.SetParameterValue("CopyText", "");
                    }
                    else if (_reportfiletoload.Contains("PosTurnover"))
                    {
                        DataTable _VARGRP = new DataTable();
                        DataTable _PosZRapportOpen = new DataTable();
                        _PosZRapportOpen = db_pos_func.GetPosCounted(DateTime.Today, DateTime.Today.AddDays(1), 1, aMyConn.da);
                        // _PosKart and _PosLine are replaced here. This branch registers today's
                        // headers and a line table fetched with an empty id, not the shared
                        // tables.
                        _PosKart = db_pos_func.GetPosKartForToday(DateTime.Today, DateTime.Today.AddDays(1), 1, aMyConn.da);
                        _PosLine = db_pos_func.GetPosLineForId("", aMyConn.da);
                        // Varegruppe exists before any merging, so merged rows can carry a group
                        // number and the Compute filters below have a column to test. Rows without
                        // a group never match a filter.
                        _PosLine.Columns.Add("Varegruppe", typeof(int));
                        _PosLine.AcceptChanges();

                        _VARGRP = db_products_func.get_all_products_groups(aMyConn.da);
                        // AmountSold and QtySold have no default, so they stay DBNull until the
                        // loop below fills every group row.
                        _VARGRP.Columns.Add("AmountSold", typeof(decimal));
                        _VARGRP.Columns.Add("QtySold", typeof(decimal));
                        _VARGRP.AcceptChanges();

                        // Each sale header's lines, with item group, are merged into _PosLine so
                        // groups can be summed below.
                        if (_PosKart.Rows.Count > 0)
                        {
                            foreach (DataRow _PosRow in _PosKart.Rows)
                            {
                                // Each header's Id is turned into text and used to fetch its lines
                                // with item group. Headers whose lookup returns no rows are
                                // skipped.
                                DataTable _tempLines = db_pos_func.GetPosLineForIdWithItemGroup(_PosRow["Id"].ToString(), aMyConn.da);
                                if (_tempLines.Rows.Count > 0)
                                {
                                    DbFunctionsAll.DataTableMergeRows(_tempLines, _PosLine);
                                }
                            }
                        }

                        _PosLine.AcceptChanges();

                        if (_VARGRP.Rows.Count > 0)
                        {
                            foreach (DataRow _VARGRPRow in _VARGRP.Rows)
                            {
                                // GruppeNr that does not parse keeps -1 and gets zero totals, as
                                // does any negative number.
                                int _varegruppe = -1;
                                int.TryParse(_VARGRPRow["GruppeNr"].ToString(), out _varegruppe);
                                if (_varegruppe >= 0)
                                {
                                    // The filter is a DataTable expression on the added Varegruppe
                                    // column, e.g. "Varegruppe=5".
                                    _VARGRPRow["AmountSold"] = SumCollunmInDataTableWhere("ItemAmount", _PosLine, "Varegruppe=" + _varegruppe);
                                    // Quantity uses the same filter on ItemQuantity, so both
                                    // totals for a group come from the same set of lines.
                                    _VARGRPRow["QtySold"] = SumCollunmInDataTableWhere("ItemQuantity", _PosLine, "Varegruppe=" + _varegruppe);
                                }
                                else
                                {
                                    _VARGRPRow["AmountSold"] = 0.00M;
                                    _VARGRPRow["QtySold"] = 0.00M;
                                }
                            }
                        }

                        _VARGRP.AcceptChanges();
                        ReportSYS.RegisterData(_PosKart, "PosKart");
                        ReportSYS.RegisterData(_PosLine, "PosLine");
                        ReportSYS.RegisterData(_VARGRP, "VARGRP");
                        ReportSYS.RegisterData(_PosZRapportOpen, "PosCounted");

                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("PosKart").Enabled = true;
                        ReportSYS.GetDataSource("PosLine").Enabled = true;
                        ReportSYS.GetDataSource("VARGRP").Enabled = true;
                        ReportSYS.GetDataSource("PosCounted").Enabled = true;

                        ReportSYS.SetParameterValue("CopyText", "");
                    }
                    else if (_reportfiletoload.Contains("Momsafr_dk"))
                    {
                        // Uses the first firm row and first VAT code row; either being empty
                        // throws an exception that is not caught here.
                        DataTable _MomsKode = DBMomskontiFunc.GetMoms((int)_FirmInfo.Rows[0]["StdMomsKode"], _FirmInfo.Rows[0]["Valuta"].ToString());
                        // Both amounts start at zero and stay zero if their Compute below fails.
                        decimal _momsInd = 0;
                        decimal _momsUd = 0;
                        // The incoming and outgoing account numbers come from the first VAT code
                        // row. They drive both the posting query and the two Compute filters.
                        string _IndgForsalgsmomsNr = _MomsKode.Rows[0]["IndgåendeFinansNr"].ToString();
                        string _UdgHerunderMomsNr = _MomsKode.Rows[0]["UdgåendeFinansNr"].ToString();

                        // MomsKonti is built in code and ends up with exactly two rows, one per
                        // account.
                        DataTable dtMomsKonti = new DataTable("MomsKonti");
                        dtMomsKonti.Columns.Add("MomsKode", typeof(int));
                        dtMomsKonti.Columns.Add("Konto", typeof(String));
                        dtMomsKonti.Columns.Add("KontoNavn", typeof(String));
                        dtMomsKonti.Columns.Add("MomsTal", typeof(Decimal));
                        dtMomsKonti.AcceptChanges();

                        // DateTime.Parse throws on text that does not parse, just as
                        // Convert.ToDateTime does near the start of the method.
                        DateTime dtfromIGFN = DateTime.Parse(GlobalVar.FromYear);
                        DateTime dttoIGFN = DateTime.Parse(GlobalVar.ToYear);

                        // The period postings are registered as Finansposter, replacing the shared
                        // table under that name for this template. true is passed through.
                        DataTable _dtFinansposterFraTil = Landaro.DAL.DBFinansKontiFunc.GetPeriodeMomsPoster(_IndgForsalgsmomsNr, _UdgHerunderMomsNr, dtfromIGFN.Date, dttoIGFN.Date, true);
                        try
                        {
                            // The account number is quoted in both Compute filters; a
                            // failure is logged and the amount set to 0.
                            var calcIGFNsaldo = _dtFinansposterFraTil.Compute("Sum(BelobRV)", "KontoNr='" + _IndgForsalgsmomsNr + "'");
                            // When no posting matches, Sum gives DBNull, its text is empty and
                            // Convert.ToDecimal throws, so the catch sets 0.00.
                            _momsInd = Convert.ToDecimal(calcIGFNsaldo.ToString());// indg.forsalgsmoms
                        }
                        catch (Exception _ex)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "EditReport.cs EditerRapport_Load (#_momsInd)", _ex, "");
                            _momsInd = 0.00M;
                        }

                        try
                        {
                            var calcUHMsaldo = _dtFinansposterFraTil.Compute("Sum(BelobRV)", "KontoNr='" + _UdgHerunderMomsNr + "'");
                            _momsUd = Convert.ToDecimal(calcUHMsaldo.ToString());// udg herunder moms
                        }
                        catch (Exception _ex)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "EditReport.cs EditerRapport_Load (#_momsUd)", _ex, "");
                            _momsUd = 0.00M;
                        }

                        DataRow _dtMomsKoti;
                        _dtMomsKoti = dtMomsKonti.NewRow();
                        _dtMomsKoti["MomsKode"] = _MomsKode.Rows[0]["Nr"];
                        _dtMomsKoti["Konto"] = _IndgForsalgsmomsNr;
                        _dtMomsKoti["MomsTal"] = _momsInd;
                        // Account names come from a separate lookup per account number.
                        _dtMomsKoti["KontoNavn"] = Landaro.DAL.DBFinansKontiFunc.GetFinansKontoNavn(_IndgForsalgsmomsNr);
                        dtMomsKonti.Rows.Add(_dtMomsKoti);

                        _dtMomsKoti = dtMomsKonti.NewRow();
                        _dtMomsKoti["MomsKode"] = _MomsKode.Rows[0]["Nr"];
                        _dtMomsKoti["Konto"] = _UdgHerunderMomsNr;
                        _dtMomsKoti["MomsTal"] = _momsUd;
                        _dtMomsKoti["KontoNavn"] = Landaro.DAL.DBFinansKontiFunc.GetFinansKontoNavn(_UdgHerunderMomsNr);
                        dtMomsKonti.Rows.Add(_dtMomsKoti);

                        dtMomsKonti.AcceptChanges();

                        // Incoming and outgoing VAT are summed with their signs; a negative total
                        // gives "Til betaling", otherwise "Refunderes". Example: -5000 plus 1200
                        // is -3800, so "Til betaling".
                        decimal _momsAfregn = _momsUd + _momsInd;
                        // Zero takes the Refunderes text, because only a strictly negative total
                        // selects Til betaling.
                        if (_momsAfregn < 0.00M)
                        {
                            ReportSYS.SetParameterValue("pAfrTxt", "Til betaling");
                        }
                        else
                        {
                            ReportSYS.SetParameterValue("pAfrTxt", "Refunderes");
                        }

                        // _withspec is fixed to true, so the sample always shows the detailed
                        // layout.
                        bool _withspec = true;
                        if (_withspec)
                        {
                            ReportSYS.SetParameterValue("pOverskrift", "Momsafregning med specifikation");
                            ReportSYS.SetParameterValue("pPrintSpec", true);
                        }
                        else
                        {
                            ReportSYS.SetParameterValue("pOverskrift", "Momsafregning");
                            ReportSYS.SetParameterValue("pPrintSpec", false);
                        }


                        ReportSYS.SetParameterValue("pFraPeriode", dtfromIGFN.Date);
                        ReportSYS.SetParameterValue("pTilPeriode", dttoIGFN.Date);
                        ReportSYS.SetParameterValue("pAfrMoms", _momsAfregn);

                        ReportSYS.RegisterData(_MomsKode, "MomsKode");
                        ReportSYS.RegisterData(dtMomsKonti, "MomsKonti");
                        ReportSYS.RegisterData(_dtFinansposterFraTil, "Finansposter");
                        // Firmaoplysninger is registered again with the same shared firm table
                        // used in the common block.
                        ReportSYS.RegisterData(_FirmInfo, "Firmaoplysninger");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("MomsKode").Enabled = true;
                        ReportSYS.GetDataSource("MomsKonti").Enabled = true;
                        ReportSYS.GetDataSource("Finansposter").Enabled = true;

                        // DoublePass and a layout refresh are applied here, before
                        // designerControl1 receives the report further down.
                        ReportSYS.DoublePass = true;
                        designerControl1.RefreshLayout();
                    }

                    else if (_reportfiletoload.Contains("FinansPosterExp"))
                    {
                        ReportSYS.RegisterData(_FinansposterNew, "Finansposter");
                        ReportSYS.GetDataSource("Finansposter").Enabled = true;
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("FinansKartotekExp"))
                    {
                        ReportSYS.RegisterData(_Finanskonti, "Finanskonti");
                        ReportSYS.GetDataSource("Finanskonti").Enabled = true;
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("LagerStykliste") || _reportfiletoload.Contains("Inven_parts_level"))
                    {

                        _VARE = DBVareFunc.GetVareByVareNr("");
                        DataTable _VareSamle = DBSamleVareFunc.GetSamleVareOnVareNr("");
                        // Both total columns are added without a default, so they hold DBNull
                        // until the loop fills each row.
                        _VareSamle.Columns.Add("StdKost_Total", typeof(Decimal));
                        _VareSamle.Columns.Add("StdSalg_Total", typeof(Decimal));
                        foreach (DataRow stykliste_row in _VareSamle.Rows)
                        {
                            // Line totals are quantity times price rounded to 2 places with halves
                            // away from zero, e.g. 3 × 1.245 = 3.735 becomes 3.74. The casts throw
                            // if Antal or a price is DBNull.
                            stykliste_row["StdKost_Total"] = Math.Round(((decimal)stykliste_row["Antal"]) * ((decimal)stykliste_row["StdKost"]), 2, MidpointRounding.AwayFromZero);
                            stykliste_row["StdSalg_Total"] = Math.Round(((decimal)stykliste_row["Antal"]) * ((decimal)stykliste_row["StdSalg"]), 2, MidpointRounding.AwayFromZero);
                        }



                        ReportSYS.RegisterData(_VARE, "Vare");
                        ReportSYS.RegisterData(_VareSamle, "VareSamle");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Vare").Enabled = true;
                        ReportSYS.GetDataSource("VareSamle").Enabled = true;
                    }

                    else if (_reportfiletoload.Contains("TurnoverList"))
                    {
                        // dt is replaced by the turnover list in either case below, and both calls
                        // pass the current time as start and end.
                        DataTable dt = new DataTable();
                        DataTable _DebitorGroupTable = Landaro.DAL.db_debitor_func.get_all_debitor_groups(aMyConn.da);
                        if (_DebitorGroupTable.Rows.Count > 0)
                        {
                            // The first customer group is used as sample; with no groups the list
                            // is built without a group filter.
                            dt = Landaro.DAL.db_debitor_func.get_debitor_turnover_list(DateTime.Now, DateTime.Now, _DebitorGroupTable.Rows[0]["GruppeNr"].ToString(), _DebitorGroupTable.Rows[0]["Navn"].ToString(), aMyConn.da);
                        }
                        else
                        {
                            dt = Landaro.DAL.db_debitor_func.get_debitor_turnover_list(DateTime.Now, DateTime.Now, null, "", aMyConn.da);
                        }
                        ReportSYS.RegisterData(dt, "List");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("List").Enabled = true;
                    }

                    else if (_reportfiletoload.Contains("DebKre_Aldersopdelt"))
                    {
                        // The aging table is built in code: two string columns followed by seven
                        // decimal columns.
                        DataTable dt = new DataTable();
                        dt.TableName = "Aldersopdelt";
                        dt.Columns.Add("no", typeof(System.String));
                        dt.Columns.Add("name", typeof(System.String));
                        dt.Columns.Add("saldo30", typeof(System.Decimal));
                        dt.Columns.Add("saldo31", typeof(System.Decimal));
                        dt.Columns.Add("saldo61", typeof(System.Decimal));
                        dt.Columns.Add("saldo91", typeof(System.Decimal));
                        dt.Columns.Add("saldo120", typeof(System.Decimal));
                        dt.Columns.Add("saldoForfald", typeof(System.Decimal));
                        dt.Columns.Add("saldoTotal", typeof(System.Decimal));

                        // Fixed sample rows so the aging layout has numbers to show in each
                        // column.
                        dt.Rows.Add("Debitor_no", "Debitor_name", 30000, 31000, 61000, 91000, 120000, 123456, 333000);
                        // Rows.Add converts the int literals into the decimal columns. The four
                        // rows are identical, so any group or total shows four times each value;
                        // saldoTotal, for example, sums to 1332000.
                        dt.Rows.Add("Debitor_no", "Debitor_name", 30000, 31000, 61000, 91000, 120000, 123456, 333000);
                        dt.Rows.Add("Debitor_no", "Debitor_name", 30000, 31000, 61000, 91000, 120000, 123456, 333000);
                        dt.Rows.Add("Debitor_no", "Debitor_name", 30000, 31000, 61000, 91000, 120000, 123456, 333000);


                        // Type is fixed to DEBITOR, and Firmaoplysninger is registered again with
                        // the shared table.
                        ReportSYS.SetParameterValue("Type", "DEBITOR");
                        ReportSYS.RegisterData(dt, "Aldersopdelt");
                        ReportSYS.RegisterData(_FirmInfo, "Firmaoplysninger");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Aldersopdelt").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("DB_list"))
                    {
                        // Sixteen columns are added in order, and each sample row below supplies
                        // sixteen values in the same order. A new column therefore needs a value
                        // inserted at the matching position in both rows.
                        DataTable dt = new DataTable();
                        dt.Columns.Add("state", typeof(String));
                        dt.Columns.Add("date", typeof(DateTime));
                        dt.Columns.Add("type_id", typeof(int));
                        dt.Columns.Add("type_name", typeof(String));
                        dt.Columns.Add("status_id", typeof(int));
                        dt.Columns.Add("status_name", typeof(String));
                        dt.Columns.Add("doc_no", typeof(int));
                        dt.Columns.Add("debitor_no", typeof(String));
                        dt.Columns.Add("debitor_name", typeof(String));
                        dt.Columns.Add("order_text", typeof(String));
                        dt.Columns.Add("turnover", typeof(decimal));
                        dt.Columns.Add("material_cost", typeof(decimal));
                        dt.Columns.Add("salary_cost", typeof(decimal));
                        dt.Columns.Add("DB", typeof(decimal));
                        dt.Columns.Add("DG", typeof(decimal));
                        dt.Columns.Add("dim_int", typeof(int));
                        dt.Rows.Add("Åben", DateTime.Now.Date, 1, "Type1", 1, "Status1", 123, "Deb01", "Debitor01", "text01 text01", 10, 20, 30, 40, 50, 1);
                        dt.Rows.Add("Lukket", DateTime.Now.Date, 2, "Type2", 2, "Status2", 456, "Deb02", "Debitor01", "text02 text02", 60, 70, 80, 90, 100, 1);


                        DataTable dt_dimensioner = DBDimensionerFunc.GetDimensioner();
                        ReportSYS.RegisterData(dt, "DB_list");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("DB_list").Enabled = true;
                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                        ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                        ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                        ReportSYS.SetParameterValue("Lic_Dimension", LicenseUtils.ModDim);
                        ReportSYS.RegisterData(dt_dimensioner, "Dimension");
                        ReportSYS.GetDataSource("Dimension").Enabled = true;

                    }
                    else if (_reportfiletoload.Contains("Sales_Journal_02"))
                    {
                        DataTable dt = null;
                        // The two journal variants differ only in the sort string passed; 10 is
                        // passed through to the builder unchanged.
                        report_classes.build_Sales_Journal_data(DateTime.Now.Date.AddYears(-1), DateTime.Now.Date, ref dt, "FakKundeNr", 10);
                        // from is a year before today at midnight, while to is the current time
                        // with no truncation.
                        ReportSYS.SetParameterValue("from", DateTime.Now.Date.AddYears(-1));
                        ReportSYS.SetParameterValue("to", DateTime.Now);
                        ReportSYS.RegisterData(dt, "Sales_Journal");
                        ReportSYS.RegisterData(_FirmInfo, "Firmaoplysninger");
                        ReportSYS.GetDataSource("Sales_Journal").Enabled = true;
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;

                        DataTable dt_dimensioner = DBDimensionerFunc.GetDimensioner();
                        ReportSYS.SetParameterValue("Lic_Dimension", LicenseUtils.ModDim);
                        ReportSYS.RegisterData(dt_dimensioner, "Dimension");
                        ReportSYS.GetDataSource("Dimension").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("Sales_Journal_03"))
                    {
                        DataTable dt = null;
                        report_classes.build_Sales_Journal_data(DateTime.Now.Date.AddYears(-1), DateTime.Now.Date, ref dt, "LevKundeNavn DESC", 10);
                        ReportSYS.SetParameterValue("from", DateTime.Now.Date.AddYears(-1));
                        ReportSYS.SetParameterValue("to", DateTime.Now);
                        ReportSYS.RegisterData(dt, "Sales_Journal");
                        ReportSYS.RegisterData(_FirmInfo, "Firmaoplysninger");
                        ReportSYS.GetDataSource("Sales_Journal").Enabled = true;
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;

                        DataTable dt_dimensioner = DBDimensionerFunc.GetDimensioner();
                        ReportSYS.SetParameterValue("Lic_Dimension", LicenseUtils.ModDim);
                        ReportSYS.RegisterData(dt_dimensioner, "Dimension");
                        ReportSYS.GetDataSource("Dimension").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("Sales_Journal"))
                    {
                        DataTable dt = null;
                        report_classes.build_Sales_Journal_data(DateTime.Now.Date.AddYears(-1), DateTime.Now.Date, ref dt, "FakKundeNr", 10);
                        ReportSYS.SetParameterValue("from", DateTime.Now.Date.AddYears(-1));
                        ReportSYS.SetParameterValue("to", DateTime.Now);
                        ReportSYS.RegisterData(dt, "Sales_Journal");
                        ReportSYS.RegisterData(_FirmInfo, "Firmaoplysninger");
                        ReportSYS.GetDataSource("Sales_Journal").Enabled = true;
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;

                        DataTable dt_dimensioner = DBDimensionerFunc.GetDimensioner();
                        ReportSYS.SetParameterValue("Lic_Dimension", LicenseUtils.ModDim);
                        ReportSYS.RegisterData(dt_dimensioner, "Dimension");
                        ReportSYS.GetDataSource("Dimension").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("FakturaTransAkt"))
                    {
                        // FAKHVD is registered under its own name here rather than as
                        // Fakturahoved. Finansposter is the shared table fetched from
                        // Finansposter.
                        ReportSYS.RegisterData(_FAKHVD, "FAKHVD");;
                        ReportSYS.RegisterData(_FinansposterNew, "Finansposter");
                        ReportSYS.RegisterData(_FinansposterNew, "Finansposter");
                        ReportSYS.RegisterData(_FirmInfo, "Firmaoplysninger");
                        ReportSYS.GetDataSource("FAKHVD").Enabled = true;
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Finansposter").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("OrdreTilbud"))
                    {
                        // Id 0 is passed to both temp lookups. This branch and the OrdreOrdre and
                        // OrdreFolgeseddel branches build the same data and differ only in the
                        // DocType word.
                        int _id_for_report_fakhvd = 0;
                        DataTable _Countries_2 = new DataTable("Countries");
                        _Countries_2 = DBLandFunc.GetAllCountries();
                        DataTable _Debitor_2 = new DataTable("Debitor");
                        _Debitor_2 = db_debitor_func.get_debitor_by_debitor_no("", aMyConn.da);
                        DataTable _FAKHVD_TMP = new DataTable("FAKHVD_TMP");
                        _FAKHVD_TMP = DBSalgsbilagFunc.get_all_fakhvd_tmp_by_id(_id_for_report_fakhvd);
                        DataTable _FAKLIN_TMP = new DataTable("FAKLIN_TMP");
                        _FAKLIN_TMP = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_id_for_report_fakhvd, aMyConn.da);

                        DataTable _InvenTransactions_2 = new DataTable("InvenTransactions");
                        _InvenTransactions_2 = db_get_empty_tables_func.get_empty_table(aMyConn.da, "InvenTransactions");
                        DataTable _DebIndbetal_2 = new DataTable("DebIndbetal");
                        _DebIndbetal_2 = db_get_empty_tables_func.get_empty_table(aMyConn.da, "DebIndbetal");

                        ReportSYS.SetParameterValue("DocType", ToolCase.FirstCharToUpper("tilbud"));
                        // TilbudNr is a fixed four-character text, kept as a string so the leading
                        // zeros stay.
                        ReportSYS.SetParameterValue("TilbudNr", "0000");

                        ReportSYS.RegisterData(_FAKHVD_TMP, "Fakturahoved");
                        ReportSYS.RegisterData(_FAKLIN_TMP, "Fakturalinjer");
                        ReportSYS.RegisterData(_Debitor_2, "Debitor");
                        ReportSYS.RegisterData(_Countries_2, "Countries");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Fakturahoved").Enabled = true;
                        ReportSYS.GetDataSource("Fakturalinjer").Enabled = true;
                        ReportSYS.GetDataSource("Debitor").Enabled = true;
                        ReportSYS.GetDataSource("Countries").Enabled = true;

                        DataTable _Vare_2 = db_products_func.get_product_by_no("", false, aMyConn.da, aMyConn.cn);
                        ReportSYS.RegisterData(_Vare_2, "Vare");
                        ReportSYS.GetDataSource("Vare").Enabled = true;

                        ReportSYS.RegisterData(_InvenTransactions_2, "InvenTransactions");
                        ReportSYS.GetDataSource("InvenTransactions").Enabled = true;

                        ReportSYS.RegisterData(_DebIndbetal_2, "DebIndbetal");
                        ReportSYS.GetDataSource("DebIndbetal").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("OrdreOrdre"))
                    {
                        int _id_for_report_fakhvd = 0;
                        DataTable _Countries_2 = new DataTable("Countries");
                        _Countries_2 = DBLandFunc.GetAllCountries();
                        DataTable _Debitor_2 = new DataTable("Debitor");
                        _Debitor_2 = db_debitor_func.get_debitor_by_debitor_no("", aMyConn.da);
                        DataTable _FAKHVD_TMP = new DataTable("FAKHVD_TMP");
                        _FAKHVD_TMP = DBSalgsbilagFunc.get_all_fakhvd_tmp_by_id(_id_for_report_fakhvd);
                        DataTable _FAKLIN_TMP = new DataTable("FAKLIN_TMP");
                        _FAKLIN_TMP = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_id_for_report_fakhvd, aMyConn.da);

                        DataTable _InvenTransactions_2 = new DataTable("InvenTransactions");
                        _InvenTransactions_2 = db_get_empty_tables_func.get_empty_table(aMyConn.da, "InvenTransactions");
                        DataTable _DebIndbetal_2 = new DataTable("DebIndbetal");
                        _DebIndbetal_2 = db_get_empty_tables_func.get_empty_table(aMyConn.da, "DebIndbetal");

                        ReportSYS.SetParameterValue("DocType", ToolCase.FirstCharToUpper("ordre"));
                        ReportSYS.SetParameterValue("TilbudNr", "0000");

                        ReportSYS.RegisterData(_FAKHVD_TMP, "Fakturahoved");
                        ReportSYS.RegisterData(_FAKLIN_TMP, "Fakturalinjer");
                        ReportSYS.RegisterData(_Debitor_2, "Debitor");
                        ReportSYS.RegisterData(_Countries_2, "Countries");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Fakturahoved").Enabled = true;
                        ReportSYS.GetDataSource("Fakturalinjer").Enabled = true;
                        ReportSYS.GetDataSource("Debitor").Enabled = true;
                        ReportSYS.GetDataSource("Countries").Enabled = true;

                        DataTable _Vare_2 = db_products_func.get_product_by_no("", false, aMyConn.da, aMyConn.cn);
                        ReportSYS.RegisterData(_Vare_2, "Vare");
                        ReportSYS.GetDataSource("Vare").Enabled = true;

                        ReportSYS.RegisterData(_InvenTransactions_2, "InvenTransactions");
                        ReportSYS.GetDataSource("InvenTransactions").Enabled = true;

                        ReportSYS.RegisterData(_DebIndbetal_2, "DebIndbetal");
                        ReportSYS.GetDataSource("DebIndbetal").Enabled = true;


                    }
                    else if (_reportfiletoload.Contains("OrdreFolgeseddel"))
                    {
                        int _id_for_report_fakhvd = 0;
                        DataTable _Countries_2 = new DataTable("Countries");
                        _Countries_2 = DBLandFunc.GetAllCountries();
                        DataTable _Debitor_2 = new DataTable("Debitor");
                        _Debitor_2 = db_debitor_func.get_debitor_by_debitor_no("", aMyConn.da);
                        DataTable _FAKHVD_TMP = new DataTable("FAKHVD_TMP");
                        _FAKHVD_TMP = DBSalgsbilagFunc.get_all_fakhvd_tmp_by_id(_id_for_report_fakhvd);
                        DataTable _FAKLIN_TMP = new DataTable("FAKLIN_TMP");
                        _FAKLIN_TMP = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_id_for_report_fakhvd, aMyConn.da);

                        DataTable _InvenTransactions_2 = new DataTable("InvenTransactions");
                        _InvenTransactions_2 = db_get_empty_tables_func.get_empty_table(aMyConn.da, "InvenTransactions");
                        DataTable _DebIndbetal_2 = new DataTable("DebIndbetal");
                        _DebIndbetal_2 = db_get_empty_tables_func.get_empty_table(aMyConn.da, "DebIndbetal");

                        ReportSYS.SetParameterValue("DocType", ToolCase.FirstCharToUpper("følgeseddel"));
                        ReportSYS.SetParameterValue("TilbudNr", "0000");

                        ReportSYS.RegisterData(_FAKHVD_TMP, "Fakturahoved");
                        ReportSYS.RegisterData(_FAKLIN_TMP, "Fakturalinjer");
                        ReportSYS.RegisterData(_Debitor_2, "Debitor");
                        ReportSYS.RegisterData(_Countries_2, "Countries");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Fakturahoved").Enabled = true;
                        ReportSYS.GetDataSource("Fakturalinjer").Enabled = true;
                        ReportSYS.GetDataSource("Debitor").Enabled = true;
                        ReportSYS.GetDataSource("Countries").Enabled = true;

                        DataTable _Vare_2 = db_products_func.get_product_by_no("", false, aMyConn.da, aMyConn.cn);
                        ReportSYS.RegisterData(_Vare_2, "Vare");
                        ReportSYS.GetDataSource("Vare").Enabled = true;

                        ReportSYS.RegisterData(_InvenTransactions_2, "InvenTransactions");
                        ReportSYS.GetDataSource("InvenTransactions").Enabled = true;

                        ReportSYS.RegisterData(_DebIndbetal_2, "DebIndbetal");
                        ReportSYS.GetDataSource("DebIndbetal").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("AO_plukliste"))
                    {
                        // Headers and lines are read with 0 and 0 through the adapter, and
                        // OpgaveStatus comes from the enum type.
                        var _opgaveStatusTypes = OpgaveStatusTypes.Tilbud;
                        DataTable dt = SystemEnums.EnumToDataTable(_opgaveStatusTypes.GetType());

                        int _annex_no = 0;
                        int _modul_no = 0;
                        DataTable _Opgaver = db_work_order_func.get_opghvd_tmp_on_annex_no(_annex_no, _modul_no, aMyConn.da);
                        DataTable _OpgaveLinjer = db_work_order_func.get_opglin_tmp_on_annex_no(_annex_no, _modul_no, aMyConn.da);

                        // Each of the three assembly tables comes from its own call with an empty
                        // item number and gets the same four added columns. Those columns hold
                        // DBNull in any existing rows.
                        DataTable _VareSamle = new DataTable("VareSamle");
                        _VareSamle = db_assemble_product_func.get_assemble_by_item_no("", aMyConn.da);
                        _VareSamle.Columns.Add("line_link", typeof(System.Int16));
                        _VareSamle.Columns.Add("antal_pick", typeof(System.Decimal));
                        _VareSamle.Columns.Add("VareType", typeof(System.Int32));
                        _VareSamle.Columns.Add("antal_one", typeof(System.Decimal));
                        _VareSamle.AcceptChanges();

                        DataTable _VareSamle1 = new DataTable("VareSamle1");
                        _VareSamle1 = db_assemble_product_func.get_assemble_by_item_no("", aMyConn.da);
                        _VareSamle1.Columns.Add("line_link", typeof(System.Int16));
                        _VareSamle1.Columns.Add("antal_pick", typeof(System.Decimal));
                        _VareSamle1.Columns.Add("VareType", typeof(System.Int32));
                        _VareSamle1.Columns.Add("antal_one", typeof(System.Decimal));
                        _VareSamle1.AcceptChanges();

                        DataTable _VareSamleTotal = new DataTable("VareSamleTotal");
                        _VareSamleTotal = db_assemble_product_func.get_assemble_by_item_no("", aMyConn.da);
                        _VareSamleTotal.Columns.Add("line_link", typeof(System.Int16));
                        _VareSamleTotal.Columns.Add("antal_pick", typeof(System.Decimal));
                        _VareSamleTotal.Columns.Add("VareType", typeof(System.Int32));
                        _VareSamleTotal.Columns.Add("antal_one", typeof(System.Decimal));
                        _VareSamleTotal.AcceptChanges();

                        ReportSYS.RegisterData(_Opgaver, "Opgaver");
                        ReportSYS.RegisterData(_OpgaveLinjer, "OpgaveLinjer");
                        ReportSYS.RegisterData(_Medarbejder, "Medarbejder");
                        ReportSYS.RegisterData(dt, "OpgaveStatus");

                        ReportSYS.RegisterData(_VareSamle, "VareSamle");
                        ReportSYS.RegisterData(_VareSamle1, "VareSamle1");
                        ReportSYS.RegisterData(_VareSamleTotal, "VareSamleTotal");

                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Opgaver").Enabled = true;
                        ReportSYS.GetDataSource("OpgaveLinjer").Enabled = true;
                        ReportSYS.GetDataSource("Medarbejder").Enabled = true;
                        ReportSYS.GetDataSource("OpgaveStatus").Enabled = true;

                        ReportSYS.GetDataSource("VareSamle").Enabled = true;
                        ReportSYS.GetDataSource("VareSamle1").Enabled = true;
                        ReportSYS.GetDataSource("VareSamleTotal").Enabled = true;

                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                        ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                        ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                        // The three part_level flags are all true, as in OrdrePlukliste.
                        ReportSYS.SetParameterValue("part_level_1", true);
                        ReportSYS.SetParameterValue("part_level_2", true);
                        ReportSYS.SetParameterValue("part_level_total", true);
                    }
                    else if (_reportfiletoload.Contains("OrdrePlukliste"))
                    {
                        // Combines the order header set of OrdreTilbud with the three assembly
                        // tables of AO_plukliste. Here Countries come through the adapter rather
                        // than DBLandFunc.
                        int _id_for_report = 0;
                        DataTable _Countries_2 = new DataTable("Countries");
                        _Countries_2 = db_addresses_func.get_all_countries(aMyConn.da);
                        DataTable _Debitor_2 = new DataTable("Debitor");
                        _Debitor_2 = db_debitor_func.get_debitor_by_debitor_no("", aMyConn.da);
                        DataTable _FAKHVD_TMP = new DataTable("FAKHVD_TMP");
                        _FAKHVD_TMP = DBSalgsbilagFunc.get_all_fakhvd_tmp_by_id(_id_for_report);
                        DataTable _FAKLIN_TMP = new DataTable("FAKLIN_TMP");
                        _FAKLIN_TMP = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_id_for_report, aMyConn.da);

                        DataTable _VareSamle = new DataTable("VareSamle");
                        _VareSamle = db_assemble_product_func.get_assemble_by_item_no("", aMyConn.da);
                        _VareSamle.Columns.Add("line_link", typeof(System.Int16));
                        _VareSamle.Columns.Add("antal_pick", typeof(System.Decimal));
                        _VareSamle.Columns.Add("VareType", typeof(System.Int32));
                        _VareSamle.Columns.Add("antal_one", typeof(System.Decimal));
                        _VareSamle.AcceptChanges();

                        DataTable _VareSamle1 = new DataTable("VareSamle1");
                        _VareSamle1 = db_assemble_product_func.get_assemble_by_item_no("", aMyConn.da);
                        _VareSamle1.Columns.Add("line_link", typeof(System.Int16));
                        _VareSamle1.Columns.Add("antal_pick", typeof(System.Decimal));
                        _VareSamle1.Columns.Add("VareType", typeof(System.Int32));
                        _VareSamle1.Columns.Add("antal_one", typeof(System.Decimal));
                        _VareSamle1.AcceptChanges();

                        DataTable _VareSamleTotal = new DataTable("VareSamleTotal");
                        _VareSamleTotal = db_assemble_product_func.get_assemble_by_item_no("", aMyConn.da);
                        _VareSamleTotal.Columns.Add("line_link", typeof(System.Int16));
                        _VareSamleTotal.Columns.Add("antal_pick", typeof(System.Decimal));
                        _VareSamleTotal.Columns.Add("VareType", typeof(System.Int32));
                        _VareSamleTotal.Columns.Add("antal_one", typeof(System.Decimal));
                        _VareSamleTotal.AcceptChanges();

                        ReportSYS.SetParameterValue("DocType", ToolCase.FirstCharToUpper("Plukliste"));
                        ReportSYS.SetParameterValue("TilbudNr", "0000");
                        ReportSYS.SetParameterValue("part_level_1", true);
                        ReportSYS.SetParameterValue("part_level_2", true);
                        ReportSYS.SetParameterValue("part_level_total", true);

                        ReportSYS.RegisterData(_FAKHVD_TMP, "Fakturahoved");
                        ReportSYS.RegisterData(_FAKLIN_TMP, "Fakturalinjer");
                        ReportSYS.RegisterData(_Debitor_2, "Debitor");
                        ReportSYS.RegisterData(_Countries_2, "Countries");

                        ReportSYS.RegisterData(_VareSamle, "VareSamle");
                        ReportSYS.RegisterData(_VareSamle1, "VareSamle1");
                        ReportSYS.RegisterData(_VareSamleTotal, "VareSamleTotal");

                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Fakturahoved").Enabled = true;
                        ReportSYS.GetDataSource("Fakturalinjer").Enabled = true;
                        ReportSYS.GetDataSource("Debitor").Enabled = true;
                        ReportSYS.GetDataSource("Countries").Enabled = true;

                        ReportSYS.GetDataSource("VareSamle").Enabled = true;
                        ReportSYS.GetDataSource("VareSamle1").Enabled = true;
                        ReportSYS.GetDataSource("VareSamleTotal").Enabled = true;

                        DataTable _Vare_2 = db_products_func.get_product_by_no("", false, aMyConn.da, aMyConn.cn);
                        ReportSYS.RegisterData(_Vare_2, "Vare");
                        ReportSYS.GetDataSource("Vare").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("PurchRequest"))
                    {
                        // PurchRequest, PurchRequisition and PurchDeliverynote build the same
                        // tables with id 0 and an empty creditor number, and differ only in the
                        // DocType word.
                        int _id_for_report = 0;
                        DataTable _FirmInfo_2 = new DataTable("FIRMINFO");
                        _FirmInfo_2 = DBFirminfoFunc.GetFirmInfo();
                        DataTable _FAKHVD_TMP = new DataTable("PurchTable_TMP");
                        _FAKHVD_TMP = DBPurchFunc.GetPurchTable_TMP_ById(_id_for_report);
                        DataTable _FAKLIN_TMP = new DataTable("PurchLine_TMP");
                        _FAKLIN_TMP = DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(_id_for_report);
                        DataTable dt = new DataTable("Countries");
                        dt = DBLandFunc.GetAllCountries();
                        DataTable _Kreditor = new DataTable("Kreditor");
                        _Kreditor = DBKreditorFunc.GetKreditorByKreditorNumber("");

                        ReportSYS.SetParameterValue("DocType", ToolCase.FirstCharToUpper("forespørgsel"));
                        ReportSYS.SetParameterValue("TilbudNr", "0000");

                        ReportSYS.RegisterData(_FAKHVD_TMP, "Fakturahoved");
                        ReportSYS.RegisterData(_FAKLIN_TMP, "Fakturalinjer");
                        ReportSYS.RegisterData(_Kreditor, "Kreditor");
                        ReportSYS.RegisterData(dt, "Countries");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Fakturahoved").Enabled = true;
                        ReportSYS.GetDataSource("Fakturalinjer").Enabled = true;
                        ReportSYS.GetDataSource("Kreditor").Enabled = true;
                        ReportSYS.GetDataSource("Countries").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("PurchRequisition"))
                    {
                        int _id_for_report = 0;
                        DataTable _FirmInfo_2 = new DataTable("FIRMINFO");
                        _FirmInfo_2 = DBFirminfoFunc.GetFirmInfo();
                        DataTable _FAKHVD_TMP = new DataTable("PurchTable_TMP");
                        _FAKHVD_TMP = DBPurchFunc.GetPurchTable_TMP_ById(_id_for_report);
                        DataTable _FAKLIN_TMP = new DataTable("PurchLine_TMP");
                        _FAKLIN_TMP = DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(_id_for_report);
                        DataTable dt = new DataTable("Countries");
                        dt = DBLandFunc.GetAllCountries();
                        DataTable _Kreditor = new DataTable("Kreditor");
                        _Kreditor = DBKreditorFunc.GetKreditorByKreditorNumber("");

                        ReportSYS.SetParameterValue("DocType", ToolCase.FirstCharToUpper("rekvisition"));
                        ReportSYS.SetParameterValue("TilbudNr", "0000");

                        ReportSYS.RegisterData(_FAKHVD_TMP, "Fakturahoved");
                        ReportSYS.RegisterData(_FAKLIN_TMP, "Fakturalinjer");
                        ReportSYS.RegisterData(_Kreditor, "Kreditor");
                        ReportSYS.RegisterData(dt, "Countries");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Fakturahoved").Enabled = true;
                        ReportSYS.GetDataSource("Fakturalinjer").Enabled = true;
                        ReportSYS.GetDataSource("Kreditor").Enabled = true;
                        ReportSYS.GetDataSource("Countries").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("PurchDeliverynote"))
                    {
                        int _id_for_report = 0;
                        DataTable _FirmInfo_2 = new DataTable("FIRMINFO");
                        _FirmInfo_2 = DBFirminfoFunc.GetFirmInfo();
                        DataTable _FAKHVD_TMP = new DataTable("PurchTable_TMP");
                        _FAKHVD_TMP = DBPurchFunc.GetPurchTable_TMP_ById(_id_for_report);
                        DataTable _FAKLIN_TMP = new DataTable("PurchLine_TMP");
                        _FAKLIN_TMP = DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(_id_for_report);
                        DataTable dt = new DataTable("Countries");
                        dt = DBLandFunc.GetAllCountries();
                        DataTable _Kreditor = new DataTable("Kreditor");
                        _Kreditor = DBKreditorFunc.GetKreditorByKreditorNumber("");

                        ReportSYS.SetParameterValue("DocType", ToolCase.FirstCharToUpper("følgeseddel"));
                        ReportSYS.SetParameterValue("TilbudNr", "0000");

                        ReportSYS.RegisterData(_FAKHVD_TMP, "Fakturahoved");
                        ReportSYS.RegisterData(_FAKLIN_TMP, "Fakturalinjer");
                        ReportSYS.RegisterData(_Kreditor, "Kreditor");
                        ReportSYS.RegisterData(dt, "Countries");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Fakturahoved").Enabled = true;
                        ReportSYS.GetDataSource("Fakturalinjer").Enabled = true;
                        ReportSYS.GetDataSource("Kreditor").Enabled = true;
                        ReportSYS.GetDataSource("Countries").Enabled = true;
                    }
                    else if (_reportfiletoload.Contains("Inventory_jounal"))
                    {
                        // Journal entries for id 0 and all locations are read through the adapter,
                        // and line_action is the enum converted to a table.
                        DataTable _InvenJourEntries = db_inven_jour_entries_func.get_inven_jour_entries_by_id(aMyConn.da, 0);
                        DataTable _locations = db_inven_locations_func.get_all_inven_locations(aMyConn.da);
                        var _ht_line_action = Inven_jour_entries_line_action.required;
                        DataTable _statconv = SystemEnums.EnumToDataTable(_ht_line_action.GetType());

                        ReportSYS.RegisterData(_FirmInfo, "Firmaoplysninger");
                        ReportSYS.RegisterData(_InvenJourEntries, "InvenJourEntries");
                        ReportSYS.RegisterData(_locations, "InvenLocation");
                        ReportSYS.RegisterData(_statconv, "line_action");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("InvenJourEntries").Enabled = true;
                        ReportSYS.GetDataSource("InvenLocation").Enabled = true;
                        ReportSYS.GetDataSource("line_action").Enabled = true;
                        // These parameters are set through ReportSYS.Report, and the quantity and
                        // amount totals all start at 0 as int values.
                        ReportSYS.Report.SetParameterValue("Date", DateTime.Now.Date);
                        ReportSYS.Report.SetParameterValue("QuantityAdd", 0);
                        ReportSYS.Report.SetParameterValue("QuantitySub", 0);
                        ReportSYS.Report.SetParameterValue("QuantityTotal", 0);
                        ReportSYS.Report.SetParameterValue("AmountAdd", 0);
                        ReportSYS.Report.SetParameterValue("AmountSub", 0);
                        ReportSYS.Report.SetParameterValue("AmountTotal", 0);
                    }
                    else if (_reportfiletoload.Contains("DebKre_overdue_items"))
                    {
                        string _debitor_or_kreditor = "debitor";
                        // This branch registers nothing itself. Build_overdue_items receives the
                        // debtor choice, today's date, four empty strings, dk and ReportSYS by
                        // ref.
                        report_classes.Build_overdue_items(_debitor_or_kreditor, DateTime.Now.Date, "", "", "", "", "dk", ref ReportSYS);
                    }
                    else if (_reportfiletoload.Contains("item_sold_stat"))
                    {
                        try
                        {
                            DateTime _date = DateTime.Now;
                            // The sample covers the current calendar year: from 1 January to the
                            // day before the next 1 January, e.g. 1 Jan to 31 Dec.
                            DateTime _from = new DateTime(_date.Year, 1, 1);
                            List<int> all_item_ids = new List<int>();
                            // An empty id list is passed with the year window, and the query's end
                            // is the next first of January.
                            DataTable _item_sold_stat = db_salgsbilag_func.get_faklin_item_sold_stat(_from, _from.AddMonths(12), all_item_ids, aMyConn.da);
                            ReportSYS.SetParameterValue("from", _from);
                            ReportSYS.SetParameterValue("to", _from.AddMonths(12).AddDays(-1));
                            ReportSYS.RegisterData(_item_sold_stat, "item_sold_stat");
                            ReportSYS.RegisterData(_FirmInfo, "Firmaoplysninger");
                            ReportSYS.GetDataSource("item_sold_stat").Enabled = true;
                            ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        }
                        catch (Exception _ex)
                        {
                            MessageBox.Show("Fejl: " + _ex.Message);
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_classes.cs Print_Sales_Journal (#Sales_Journal)", _ex, "");
                        }

                    }
                    else if (_reportfiletoload.Contains("Deb_sales_specifics"))
                    {
                        DateTime _date_from = DateTime.Now.Date.AddMonths(-3);
                        DateTime _date_to = DateTime.Now.Date;
                        // Dates are sent as yyyyMMdd strings; the upper bound is the day after
                        // today and compared with <, so today is included.
                        string _from_date = _date_from.ToString("yyyyMMdd");
                        // For example, a load on the 9th gives a to_date of the 10th, so every
                        // invoice dated the 9th is included.
                        string _to_date = _date_to.AddDays(1).ToString("yyyyMMdd");

                        string _debitorno = "";
                        DataTable _debitorno_dt = new DataTable("FAKHVD");
                        // The shared adapter's SelectCommand is reused, so its parameters are
                        // cleared first to avoid clashing with earlier ones.
                        aMyConn.da.SelectCommand.Parameters.Clear();
                        aMyConn.da.SelectCommand.CommandType = System.Data.CommandType.Text;
                        // Picks the one customer with the most invoice lines in the last three
                        // months; with none found, an empty customer number is passed to the
                        // builder.
                        aMyConn.da.SelectCommand.CommandText = "SELECT TOP(1) FAKHVD.Company, FAKHVD.FakKundeNr, Debitor.Navn, sum(FAKLIN.Company) AS line_count " +
                        "FROM FAKHVD INNER JOIN FAKLIN ON FAKHVD.id = FAKLIN.FakHvd_id AND FAKHVD.Company = FAKLIN.Company " +
                        "INNER JOIN Debitor ON FAKHVD.FakKundeNr = Debitor.DebitorNr AND FAKHVD.Company = Debitor.Company " +
                        "WHERE (FAKHVD.BilagsDato >= @from_date) AND(FAKHVD.BilagsDato < @to_date) " +
                        "GROUP BY FAKHVD.Company, FAKHVD.FakKundeNr, Debitor.Navn HAVING(FAKHVD.Company = @Company) " +
                        "ORDER BY sum(FAKLIN.Company) DESC";
                        // Dates go in as yyyyMMdd text and Company as GlobalVar.ActiveId.
                        // AddWithValue infers each parameter's type from the value given.
                        aMyConn.da.SelectCommand.Parameters.AddWithValue("@from_date", _from_date);
                        aMyConn.da.SelectCommand.Parameters.AddWithValue("@to_date", _to_date);
                        aMyConn.da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                        aMyConn.da.Fill(_debitorno_dt);



                        // Only FakKundeNr of the first row is used. With no rows, _debitorno stays
                        // an empty string.
                        if (_debitorno_dt.Rows.Count > 0)
                            _debitorno = _debitorno_dt.Rows[0]["FakKundeNr"].ToString();

                        // The chosen customer, the three-month window and ReportSYS by ref go to
                        // the builder, along with false and dk.
                        report_classes.Build_deb_sales_specifics(_debitorno, _date_from, _date_to, false, "dk", ref ReportSYS);
                    }
                    else if (_reportfiletoload.Contains("Debs_monthly_sales"))
                    {
                        DateTime month_now = DateTime.Now.Date;
                        DateTime _gl_date = new DateTime(month_now.Year, month_now.Month, 1);
                        // Range runs from the first of the month three months back to the last day
                        // of this month, e.g. a load on 20 May gives 1 Feb to 31 May.
                        DateTime _date_from = _gl_date.AddMonths(-3);
                        DateTime _date_to = DateTime.Now.Date;
                        _date_to = new DateTime(_date_to.Year, DateTime.Now.Date.Month, 1);
                        _date_to = _date_to.AddMonths(1);
                        // Going to day 1, adding a month and subtracting a day gives the month's
                        // last day. A 30-day month ends on the 30th, and February in a leap year
                        // on the 29th.
                        _date_to = _date_to.AddDays(-1);

                        string _from_date = _date_from.ToString("yyyyMMdd");
                        string _to_date = _date_to.AddDays(1).ToString("yyyyMMdd");

                        DataTable _debitorno_dt = new DataTable("FAKHVD");
                        aMyConn.da.SelectCommand.Parameters.Clear();
                        aMyConn.da.SelectCommand.CommandType = System.Data.CommandType.Text;
                        // Up to 100 customer numbers of the active company are collected for the
                        // sample.
                        aMyConn.da.SelectCommand.CommandText = "SELECT TOP(100) DebitorNr FROM Debitor WHERE (Company = @Company) ";
                        aMyConn.da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                        aMyConn.da.Fill(_debitorno_dt);
                        List<string> _debitorno = new List<string>();

                        foreach (DataRow data_row in _debitorno_dt.Rows)
                        {
                            // Convert.ToString turns a DBNull number into an empty string, so such
                            // a row adds an empty entry.
                            _debitorno.Add(Convert.ToString(data_row["DebitorNr"]));
                        }

                        report_classes.Build_Debs_monthly_sales(_debitorno, _date_from, _date_to, false, "dk", ref ReportSYS);
                    }
                    else if (_reportfiletoload.Contains("Deb_Labels"))
                    {
                        DataTable _debitorno_dt = new DataTable("FAKHVD");
                        aMyConn.da.SelectCommand.Parameters.Clear();
                        aMyConn.da.SelectCommand.CommandType = System.Data.CommandType.Text;
                        // Up to 100 debtor address rows of the active company are passed to the
                        // label builder, along with false and dk.
                        aMyConn.da.SelectCommand.CommandText = "SELECT TOP(100) id, Company, DebitorNr, Navn, Adresse1, Adresse2, PostNr, Bynavn, Telefon, SECVR, Email, Homepage, Kontakt, Land FROM Debitor WHERE (Company = @Company) ";
                        aMyConn.da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                        aMyConn.da.Fill(_debitorno_dt);
                        report_classes.Build_Deb_labels(_debitorno_dt, false, "dk", ref ReportSYS);
                    }
                    else if (_reportfiletoload.Contains("Kre_Labels"))
                    {
                        DataTable _Kreditorno_dt = new DataTable("FAKHVD");
                        aMyConn.da.SelectCommand.Parameters.Clear();
                        aMyConn.da.SelectCommand.CommandType = System.Data.CommandType.Text;
                        // Creditor labels mirror the debtor branch, reading the same address
                        // columns from Kreditor.
                        aMyConn.da.SelectCommand.CommandText = "SELECT TOP(100) id, Company, KreditorNr, Navn, Adresse1, Adresse2, PostNr, Bynavn, Telefon, SECVR, Email, Homepage, Kontakt, Land FROM Kreditor WHERE (Company = @Company) ";
                        aMyConn.da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                        aMyConn.da.Fill(_Kreditorno_dt);
                        report_classes.Build_Creditor_labels(_Kreditorno_dt, false, "dk", ref ReportSYS);
                    }
                    else if (_reportfiletoload.Contains("MpsPrint"))
                    {
                        // Header and lines for id 0 are read through the adapter, and nonstarted
                        // only supplies the enum type.
                        int _id_for_report = 0;
                        var _wotypes = mps_status.nonstarted;
                        DataTable _statconv = SystemEnums.EnumToDataTable(_wotypes.GetType());
                        DataTable _MPprdHD = db_mps_func.get_mps_table_tmp(_id_for_report, aMyConn.da);
                        DataTable _MPprdLin = db_mps_func.get_mps_line_tmp(_id_for_report, aMyConn.da);
                        DataTable dt = new DataTable();
                        dt.Clear();
                        dt.TableName = "Serienummer";
                        //Create Columns System.String
                        var CompanyColumn = new DataColumn("Serienr");
                        CompanyColumn.DataType = typeof(System.String);
                        CompanyColumn.AllowDBNull = false;

                        dt.Columns.Add(CompanyColumn);
                        dt.AcceptChanges();
                        // Serial numbers are stored as one string split on '|'; e.g. "A1|A2" gives
                        // two rows. An empty or null value gives no rows.
                        if (_MPprdHD.Rows.Count == 1)
                        {
                            if (_MPprdHD.Rows[0]["serial_number"] != DBNull.Value)
                            {
                                if (_MPprdHD.Rows[0]["serial_number"].ToString() != "")
                                {
                                    string _serialList = _MPprdHD.Rows[0]["serial_number"].ToString();
                                    char[] charSeparators = new char[] { '|' };
                                    // Split without options keeps empty pieces, so "A1||A2" gives
                                    // three rows, the middle one empty.
                                    string[] _serialListSplit = _serialList.Split(charSeparators);
                                    foreach (string linjeString in _serialListSplit)
                                    {
                                        DataRow newRow = dt.NewRow();
                                        newRow["Serienr"] = linjeString;

                                        dt.Rows.Add(newRow);
                                        dt.AcceptChanges();
                                    }
                                }
                            }
                        }


                        ReportSYS.RegisterData(_MPprdHD, "Produktion");
                        ReportSYS.RegisterData(_MPprdLin, "Linjer");
                        ReportSYS.RegisterData(_Medarbejder, "Medarbejder");
                        ReportSYS.RegisterData(_statconv, "MpsStatus");
                        ReportSYS.RegisterData(dt, "Serienummer");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Produktion").Enabled = true;
                        ReportSYS.GetDataSource("Linjer").Enabled = true;
                        ReportSYS.GetDataSource("Medarbejder").Enabled = true;
                        ReportSYS.GetDataSource("MpsStatus").Enabled = true;
                        ReportSYS.GetDataSource("Serienummer").Enabled = true;
                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                        ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                        ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                    }
                    else if (_reportfiletoload.Contains("MpsListe"))
                    {
                        int _id_for_report = 0;
                        var _wotypes = mps_status.nonstarted;
                        DataTable _statconv = SystemEnums.EnumToDataTable(_wotypes.GetType());
                        // MpsListe reads headers through the overload that takes only the adapter,
                        // and it registers no lines or serial numbers.
                        DataTable _MPprdHD = db_mps_func.get_mps_table_tmp(aMyConn.da);

                        ReportSYS.RegisterData(_MPprdHD, "Produktion");
                        ReportSYS.RegisterData(_Medarbejder, "Medarbejder");
                        ReportSYS.RegisterData(_statconv, "MpsStatus");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Produktion").Enabled = true;
                        ReportSYS.GetDataSource("Medarbejder").Enabled = true;
                        ReportSYS.GetDataSource("MpsStatus").Enabled = true;
                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                        ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                        ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                    }
                }

                // DataConnection is set on every path, including a report handed in through the
                // second constructor, so the designer always has the live connection string even
                // when no branch below set it.
                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                // The report is attached only after all registration and parameter setting, on
                // both constructor paths.
                designerControl1.Report = ReportSYS;

                #region LAYOUT
                //ToolbarrerneFormet
                XmlDocument document = new XmlDocument();
                // The XML is read from the Reports folder under the application's base directory,
                // not the working directory.
                string startupPath = AppDomain.CurrentDomain.BaseDirectory;
                // The file must exist and each node must hold ToolBar, Enabled and Visible (items
                // also Buttom and Remove); a missing element or a non-boolean value throws.
                document.Load(startupPath + "\\Reports\\ToolBarFastReport.xml");
                XmlElement documentElement = document.DocumentElement;
                // The absolute XPath matches FR_Toolbar elements directly under a root named
                // DocumentElement. A root with any other name yields no nodes and leaves every
                // toolbar as it is.
                XmlNodeList list = documentElement.SelectNodes("/DocumentElement/FR_Toolbar");
                foreach (XmlNode node in list)
                {
                    string tolbarname = node["ToolBar"].InnerText;
                    // Convert.ToBoolean accepts True or False in any letter case, with surrounding
                    // spaces ignored, so true or FALSE both work.
                    bool tooltarenabled = Convert.ToBoolean(node["Enabled"].InnerText);
                    bool tooltarvisible = Convert.ToBoolean(node["Visible"].InnerText);
                    // EditReportbuttom is always false, so the condition is always true and every
                    // listed toolbar gets the file's Enabled and Visible values.
                    bool EditReportbuttom = false;

                    if (!(tooltarenabled != false && tooltarvisible != false) || !EditReportbuttom)
                    {
                        // Find returns null for a toolbar name not in the designer, and the next
                        // line then throws.
                        var ToolbatBar = designerControl1.Plugins.Find(tolbarname) as ToolbarBase;
                        ToolbatBar.Enabled = tooltarenabled;
                        ToolbatBar.Visible = tooltarvisible;
                    }
                }
                // Items are handled after all toolbars, through a second XPath on FR_ToolbarItems
                // under the same root.
                XmlNodeList nodesKnapperne = documentElement.SelectNodes("/DocumentElement/FR_ToolbarItems");
                // A single extra toolbar bound to designerControl1 is created before the loop, and
                // each item marked Remove is added to it.
                ToolbarBase _doToolbarBase = new ToolbarBase(designerControl1);
                foreach (XmlNode node in nodesKnapperne)
                {
                    string tolbarname = node["ToolBar"].InnerText;
                    string toolbarknap = node["Buttom"].InnerText;
                    bool toolbarknapremove = Convert.ToBoolean(node["Remove"].InnerText);
                    bool toolbarknapvisible = Convert.ToBoolean(node["Visible"].InnerText);
                    // Only items marked remove or hidden are touched; Items[toolbarknap] is looked
                    // up by the item's name.
                    if (toolbarknapremove || !toolbarknapvisible)
                    {
                        var doToolbatBar = designerControl1.Plugins.Find(tolbarname) as ToolbarBase;
                        // Visible is written from the file. An item marked Remove that is also
                        // Visible true stays visible while still being added to the extra toolbar.
                        doToolbatBar.Items[toolbarknap].Visible = toolbarknapvisible;
                        if (toolbarknapremove)
                            _doToolbarBase.Items.Add(doToolbatBar.Items[toolbarknap]);
                    }
                }
                // Style is set again after the toolbar changes and RefreshLayout redraws them.
                designerControl1.UIStyle = UIStyle.Office2007Black;
                // RefreshLayout runs after the style change so the designer redraws with both the
                // toolbar changes and the style applied.
                designerControl1.RefreshLayout();
                #endregion
            }
        }

        private void ReportENV_CustomOpenReport(object sender, FastReport.Design.OpenSaveReportEventArgs e)
        {
        }

        private void ReportENV_CustomSaveReport(object sender, FastReport.Design.OpenSaveReportEventArgs e)
        {
            // Save goes to the file the form loaded; a report passed in without a file is saved
            // to the path the designer passes.
            e.Report.Save(string.IsNullOrEmpty(_reportfiletoload) ? e.FileName : _reportfiletoload);
        }

        private void ReportENV_DatabaseLogin(object sender, FastReport.DatabaseLoginEventArgs e)
        {
            // Every database login in the report is given the application's connection string, so
            // no login prompt appears.
            e.ConnectionString = GlobalVar.ConnectionString;
        }

        /// <summary>
        /// False when the template was not found and the user declined to create one; callers can
        /// use it to skip showing the form.
        /// </summary>
        public bool ReportExist
        {
            get { return _fileExist; }
            set { _fileExist = value; }
        }
    }
}
