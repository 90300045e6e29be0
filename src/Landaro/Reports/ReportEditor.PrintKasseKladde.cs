/*
 * Fills FastReport layouts with data and prints or shows them: a cash journal, a posted cash
 * journal, an inventory journal and a finance account specification, plus two helpers that sum a
 * DataTable column. The print methods share the form's ReportSYS report and designerControl1. Each
 * one loads a layout into ReportSYS, either through GenerateReport with a ReportDetail or through
 * ReportSYS.Load, and binds it to the designer. Four of the five methods register tables and
 * parameters only when _Print is set; PrintFinansSpec does so unconditionally. The three richer
 * methods then hand the report to OutPutReport and return the form's reportprintedok field. Every
 * print method catches all exceptions, shows the message, logs it through Error_log_email and
 * returns false.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FastReport;
using FastReport.Design;
using FastReport.Export.Pdf;
using Landaro.DAL;
using Landaro.Utilities;
using FastReport.Export;
using FastReport.Export.Mail;
using FastReport.Forms;
using Landaro.BusinessLogic;
using Landaro.Utilities.Enities;

namespace Landaro.Reports
{
    public partial class ReportEditor : Form
    {
        /// <summary>
        /// Prints the cash journal with id kassekladde_id using the "Kassekladde" layout. Totals
        /// and nine account slots are passed as report parameters: each slot has a name plus its
        /// _før, _bev and _efter amounts. Returns false when _Print is off, otherwise the value of
        /// reportprintedok read right after OutPutReport.
        /// </summary>
        public bool PrintKasseKladde(int id, decimal debet, decimal kredit, decimal balance, string konto1, decimal konto1_før, decimal konto1_bev, decimal konto1_efter, string konto2, decimal konto2_før, decimal konto2_bev, decimal konto2_efter,
             string konto3, decimal konto3_før, decimal konto3_bev, decimal konto3_efter, string konto4, decimal konto4_før, decimal konto4_bev, decimal konto4_efter,
             string konto5, decimal konto5_før, decimal konto5_bev, decimal konto5_efter, string konto6, decimal konto6_før, decimal konto6_bev, decimal konto6_efter,
             string konto7, decimal konto7_før, decimal konto7_bev, decimal konto7_efter, string konto8, decimal konto8_før, decimal konto8_bev, decimal konto8_efter,
             string konto9, decimal konto9_før, decimal konto9_bev, decimal konto9_efter, int numberofcopies, int kassekladde_id)
        {
            // The output target is read from GlobalVar.PrintOutputTo once, cast to RepOutputType
            // and passed unchanged to OutPutReport at the end.
            RepOutputType PrintOutputTo = (RepOutputType)GlobalVar.PrintOutputTo;
            bool ok = false;
            try
            {


                string rep_uniqueBy = "dk"; // dk, en


                // The ReportDetail's ReportName, ReportType, FileInUse and OtherLayoutToPDF feed
                // GenerateReport, and the same object is later given to OutPutReport, so both
                // calls work from one report description.
                ReportDetail repdet = new ReportDetail(null, "Kassekladde", null, 1, null, rep_uniqueBy);
                GenerateReport(this.ReportSYS, repdet.ReportName, repdet.ReportType, repdet.FileInUse, "dk", this.designerControl1, repdet.OtherLayoutToPDF, false);

                // The layout is bound to the designer before the _Print check, so it is attached
                // even when nothing is printed.
                this.designerControl1.Report = this.ReportSYS;

                // With _Print false no data is registered, nothing is output and ok stays false.
                if (_Print)
                {
                    this.designerControl1.Report = this.ReportSYS;


                    // addind from firm info
                    DataTable dtFirminfo = new DataTable("FIRMINFO");
                    dtFirminfo = DBFirminfoFunc.GetFirmInfo();

                    DBKassekladde _dbKassekladde = new DBKassekladde();
                    // Journal lines for kassekladde_id; this table gets an extra column below and
                    // is then registered as "Kassekladde".
                    DataTable dtKassekladde = _dbKassekladde.GetKladde_on_id(kassekladde_id);



                    // The column must exist before the loop writes row["vat_short_code"]; rows
                    // without a matching tax code keep DBNull in it.
                    dtKassekladde.Columns.Add("vat_short_code", typeof(System.String));

                    foreach (DataRow row in dtKassekladde.Rows)
                    {
                        int kp_TaxCode;
                        // Null or non-numeric tax_code values leave kp_TaxCode at 0, so the lookup
                        // is skipped for them; a value of 25 is looked up as id 25.
                        int.TryParse(Convert.ToString(row["tax_code"]), out kp_TaxCode);

                        if (kp_TaxCode > 0)
                        {
                            // Linear search over GlobalVar.tax_code_list; if several entries share
                            // the id, the first one supplies vat_short_code.
                            var tax_code = GlobalVar.tax_code_list.Where(r => r.id == kp_TaxCode).FirstOrDefault();
                            if (tax_code != null)
                                row["vat_short_code"] = tax_code.vat_short_code;
                        }


                    }


                    // The registered names are the names the layout uses to find these tables, so
                    // they must match the data sources in the frx file.
                    this.ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");
                    this.ReportSYS.RegisterData(dtKassekladde, "Kassekladde");
                    // The GLOBEDATA report parameter receives the application's connection string.
                    this.ReportSYS.SetParameterValue("GLOBEDATA", GlobalVar.ConnectionString);



                    this.ReportSYS.Report.SetParameterValue("pDebet", debet);
                    this.ReportSYS.Report.SetParameterValue("pKredit", kredit);
                    this.ReportSYS.Report.SetParameterValue("pBalance", balance);

                    // Slot N maps to four parameters: pKontoN gets kontoN, pKontoNf gets
                    // kontoN_før, pKontoNb gets kontoN_bev and pKontoNe gets kontoN_efter.
                    this.ReportSYS.Report.SetParameterValue("pKonto1", konto1);
                    this.ReportSYS.Report.SetParameterValue("pKonto2", konto2);
                    this.ReportSYS.Report.SetParameterValue("pKonto3", konto3);
                    this.ReportSYS.Report.SetParameterValue("pKonto4", konto4);
                    this.ReportSYS.Report.SetParameterValue("pKonto5", konto5);
                    this.ReportSYS.Report.SetParameterValue("pKonto6", konto6);
                    this.ReportSYS.Report.SetParameterValue("pKonto7", konto7);
                    this.ReportSYS.Report.SetParameterValue("pKonto8", konto8);
                    this.ReportSYS.Report.SetParameterValue("pKonto9", konto9);

                    this.ReportSYS.Report.SetParameterValue("pKonto1f", konto1_før);
                    this.ReportSYS.Report.SetParameterValue("pKonto2f", konto2_før);
                    this.ReportSYS.Report.SetParameterValue("pKonto3f", konto3_før);
                    this.ReportSYS.Report.SetParameterValue("pKonto4f", konto4_før);
                    this.ReportSYS.Report.SetParameterValue("pKonto5f", konto5_før);
                    this.ReportSYS.Report.SetParameterValue("pKonto6f", konto6_før);
                    this.ReportSYS.Report.SetParameterValue("pKonto7f", konto7_før);
                    this.ReportSYS.Report.SetParameterValue("pKonto8f", konto8_før);
                    this.ReportSYS.Report.SetParameterValue("pKonto9f", konto9_før);

                    this.ReportSYS.Report.SetParameterValue("pKonto1b", konto1_bev);
                    this.ReportSYS.Report.SetParameterValue("pKonto2b", konto2_bev);
                    this.ReportSYS.Report.SetParameterValue("pKonto3b", konto3_bev);
                    this.ReportSYS.Report.SetParameterValue("pKonto4b", konto4_bev);
                    this.ReportSYS.Report.SetParameterValue("pKonto5b", konto5_bev);
                    this.ReportSYS.Report.SetParameterValue("pKonto6b", konto6_bev);
                    this.ReportSYS.Report.SetParameterValue("pKonto7b", konto7_bev);
                    this.ReportSYS.Report.SetParameterValue("pKonto8b", konto8_bev);
                    this.ReportSYS.Report.SetParameterValue("pKonto9b", konto9_bev);

                    this.ReportSYS.Report.SetParameterValue("pKonto1e", konto1_efter);
                    this.ReportSYS.Report.SetParameterValue("pKonto2e", konto2_efter);
                    this.ReportSYS.Report.SetParameterValue("pKonto3e", konto3_efter);
                    this.ReportSYS.Report.SetParameterValue("pKonto4e", konto4_efter);
                    this.ReportSYS.Report.SetParameterValue("pKonto5e", konto5_efter);
                    this.ReportSYS.Report.SetParameterValue("pKonto6e", konto6_efter);
                    this.ReportSYS.Report.SetParameterValue("pKonto7e", konto7_efter);
                    this.ReportSYS.Report.SetParameterValue("pKonto8e", konto8_efter);
                    this.ReportSYS.Report.SetParameterValue("pKonto9e", konto9_efter);


                    // The StdValuta parameter takes GlobalVar.ActiveStdValuta.
                    this.ReportSYS.Report.SetParameterValue("StdValuta", GlobalVar.ActiveStdValuta);

                    // The designer is refreshed after all data and parameters are in place, so it
                    // reflects the filled report.
                    this.designerControl1.RefreshLayout();

                    // Copies must be set before OutPutReport, which does the actual output.
                    ReportSYS.PrintSettings.Copies = numberofcopies;

                    OutPutReport(ReportSYS, PrintOutputTo, repdet);

                    ok = reportprintedok;
                }
             
                return ok;

            }
            catch (Exception ex)
            {
                // The message box shows the exception text after a "Fejl: " prefix. The log key is
                // the current time text with "/" and spaces turned into "_" and ":" removed, so
                // "4:05:06" becomes "40506"; the exact text follows the current culture.
                MessageBox.Show("Fejl: " + ex.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintKasseKladde (#KasseKladde)", ex, "");
                return false;
            } 

        }
        /// <summary>
        /// Same flow as the cash journal print, but the rows come from
        /// GetKasseKladdeBogf_on_id(kassekladde_id, false), and both registered data sources are
        /// explicitly enabled before the parameters are set.
        /// </summary>
        public bool PrintKasseKladdeBogf(int id, decimal debet, decimal kredit, decimal balance, string konto1, decimal konto1_før, decimal konto1_bev, decimal konto1_efter, string konto2, decimal konto2_før, decimal konto2_bev, decimal konto2_efter,
             string konto3, decimal konto3_før, decimal konto3_bev, decimal konto3_efter, string konto4, decimal konto4_før, decimal konto4_bev, decimal konto4_efter,
             string konto5, decimal konto5_før, decimal konto5_bev, decimal konto5_efter, string konto6, decimal konto6_før, decimal konto6_bev, decimal konto6_efter,
             string konto7, decimal konto7_før, decimal konto7_bev, decimal konto7_efter, string konto8, decimal konto8_før, decimal konto8_bev, decimal konto8_efter,
             string konto9, decimal konto9_før, decimal konto9_bev, decimal konto9_efter, int numberofcopies, int kassekladde_id)

        {
            RepOutputType PrintOutputTo = (RepOutputType)GlobalVar.PrintOutputTo;
            bool ok = false;
            try
            {


                string rep_uniqueBy = "dk"; // dk, en


                ReportDetail repdet = new ReportDetail(null, "Kassekladde", null, 1, null, rep_uniqueBy);
                GenerateReport(this.ReportSYS, repdet.ReportName, repdet.ReportType, repdet.FileInUse, "dk", this.designerControl1, repdet.OtherLayoutToPDF, false);

                this.designerControl1.Report = this.ReportSYS;



                if (_Print)
                {
                    this.designerControl1.Report = this.ReportSYS;


                    // addind from firm info
                    DataTable dtFirminfo = new DataTable("FIRMINFO");
                    dtFirminfo = DBFirminfoFunc.GetFirmInfo();

                    DBKassekladde _dbKassekladde = new DBKassekladde();
                    // Only this call and the enabling of the data sources below differ from
                    // PrintKasseKladde; the tax-code enrichment and the parameters are identical.
                    DataTable dtKassekladde = _dbKassekladde.GetKasseKladdeBogf_on_id(kassekladde_id, false);



                    dtKassekladde.Columns.Add("vat_short_code", typeof(System.String));

                    foreach (DataRow row in dtKassekladde.Rows)
                    {
                        int kp_TaxCode;
                        int.TryParse(Convert.ToString(row["tax_code"]), out kp_TaxCode);

                        if (kp_TaxCode > 0)
                        {
                            var tax_code = GlobalVar.tax_code_list.Where(r => r.id == kp_TaxCode).FirstOrDefault();
                            if (tax_code != null)
                                row["vat_short_code"] = tax_code.vat_short_code;
                        }


                    }


                    this.ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");
                    this.ReportSYS.RegisterData(dtKassekladde, "Kassekladde");
                    // Registering a table does not by itself switch its data source on here, so
                    // both are enabled by name after RegisterData.
                    this.ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                    this.ReportSYS.GetDataSource("Kassekladde").Enabled = true;

                    this.ReportSYS.SetParameterValue("GLOBEDATA", GlobalVar.ConnectionString);



                    this.ReportSYS.Report.SetParameterValue("pDebet", debet);
                    this.ReportSYS.Report.SetParameterValue("pKredit", kredit);
                    this.ReportSYS.Report.SetParameterValue("pBalance", balance);

                    this.ReportSYS.Report.SetParameterValue("pKonto1", konto1);
                    this.ReportSYS.Report.SetParameterValue("pKonto2", konto2);
                    this.ReportSYS.Report.SetParameterValue("pKonto3", konto3);
                    this.ReportSYS.Report.SetParameterValue("pKonto4", konto4);
                    this.ReportSYS.Report.SetParameterValue("pKonto5", konto5);
                    this.ReportSYS.Report.SetParameterValue("pKonto6", konto6);
                    this.ReportSYS.Report.SetParameterValue("pKonto7", konto7);
                    this.ReportSYS.Report.SetParameterValue("pKonto8", konto8);
                    this.ReportSYS.Report.SetParameterValue("pKonto9", konto9);

                    this.ReportSYS.Report.SetParameterValue("pKonto1f", konto1_før);
                    this.ReportSYS.Report.SetParameterValue("pKonto2f", konto2_før);
                    this.ReportSYS.Report.SetParameterValue("pKonto3f", konto3_før);
                    this.ReportSYS.Report.SetParameterValue("pKonto4f", konto4_før);
                    this.ReportSYS.Report.SetParameterValue("pKonto5f", konto5_før);
                    this.ReportSYS.Report.SetParameterValue("pKonto6f", konto6_før);
                    this.ReportSYS.Report.SetParameterValue("pKonto7f", konto7_før);
                    this.ReportSYS.Report.SetParameterValue("pKonto8f", konto8_før);
                    this.ReportSYS.Report.SetParameterValue("pKonto9f", konto9_før);

                    this.ReportSYS.Report.SetParameterValue("pKonto1b", konto1_bev);
                    this.ReportSYS.Report.SetParameterValue("pKonto2b", konto2_bev);
                    this.ReportSYS.Report.SetParameterValue("pKonto3b", konto3_bev);
                    this.ReportSYS.Report.SetParameterValue("pKonto4b", konto4_bev);
                    this.ReportSYS.Report.SetParameterValue("pKonto5b", konto5_bev);
                    this.ReportSYS.Report.SetParameterValue("pKonto6b", konto6_bev);
                    this.ReportSYS.Report.SetParameterValue("pKonto7b", konto7_bev);
                    this.ReportSYS.Report.SetParameterValue("pKonto8b", konto8_bev);
                    this.ReportSYS.Report.SetParameterValue("pKonto9b", konto9_bev);

                    this.ReportSYS.Report.SetParameterValue("pKonto1e", konto1_efter);
                    this.ReportSYS.Report.SetParameterValue("pKonto2e", konto2_efter);
                    this.ReportSYS.Report.SetParameterValue("pKonto3e", konto3_efter);
                    this.ReportSYS.Report.SetParameterValue("pKonto4e", konto4_efter);
                    this.ReportSYS.Report.SetParameterValue("pKonto5e", konto5_efter);
                    this.ReportSYS.Report.SetParameterValue("pKonto6e", konto6_efter);
                    this.ReportSYS.Report.SetParameterValue("pKonto7e", konto7_efter);
                    this.ReportSYS.Report.SetParameterValue("pKonto8e", konto8_efter);
                    this.ReportSYS.Report.SetParameterValue("pKonto9e", konto9_efter);


                    this.ReportSYS.Report.SetParameterValue("StdValuta", GlobalVar.ActiveStdValuta);

                    this.designerControl1.RefreshLayout();

                    ReportSYS.PrintSettings.Copies = numberofcopies;

                    OutPutReport(ReportSYS, PrintOutputTo, repdet);

                    ok = reportprintedok;
                }
              
                return ok;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);
                // The log label names PrintKasseKladde, so errors from this method are logged
                // under the same label as the unposted journal.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintKasseKladde (#KasseKladde)", ex, "");
                return false;
            }





        }


        /// <summary>
        /// Prints an inventory journal from the entries table and totals the caller supplies.
        /// Locations are read from the database, and the line action enum is turned into a table;
        /// all four tables are registered and enabled. Returns reportprintedok after OutPutReport,
        /// or false when _Print is off or anything throws.
        /// </summary>
        public bool Print_inventory_jounal(DataTable dt_InvenJourEntries, decimal QuantityAdd, decimal QuantitySub, decimal QuantityTotal, decimal AmountAdd, decimal AmountSub, decimal AmountTotal, int no_of_copies, int current_id)
        {

            RepOutputType PrintOutputTo = (RepOutputType)GlobalVar.PrintOutputTo;
            bool ok = false;
            try
            {


                // The using block disposes the connection on every exit path, including the return
                // inside it and any exception caught below.
                using (db_conn conn = new db_conn())
                {

                    string rep_uniqueBy = "dk"; // dk, en


                    ReportDetail repdet = new ReportDetail(null, "Inventory_jounal", null, 1, null, rep_uniqueBy);
                    GenerateReport(this.ReportSYS, repdet.ReportName, repdet.ReportType, repdet.FileInUse, "dk", this.designerControl1, repdet.OtherLayoutToPDF, false);

                    this.designerControl1.Report = this.ReportSYS;



                    if (_Print)
                    {
                        this.designerControl1.Report = this.ReportSYS;


                        // addind from firm info
                        DataTable dtFirminfo = new DataTable("FIRMINFO");
                        dtFirminfo = DBFirminfoFunc.GetFirmInfo();

                        // Reads all inventory locations through the connection's da member; the
                        // result is registered as "InvenLocation".
                        DataTable dtInvenLocations = db_inven_locations_func.get_all_inven_locations(conn.da);

                        // The default value serves only to obtain the enum type; EnumToDataTable
                        // converts that type into a table registered as "line_action".
                        Inven_jour_entries_line_action la = default(Inven_jour_entries_line_action);
                        DataTable dtLineAction = SystemEnums.EnumToDataTable(la.GetType());

                        this.ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");
                        this.ReportSYS.RegisterData(dt_InvenJourEntries, "InvenJourEntries");
                        this.ReportSYS.RegisterData(dtInvenLocations, "InvenLocation");
                        this.ReportSYS.RegisterData(dtLineAction, "line_action");

                        this.ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        this.ReportSYS.GetDataSource("InvenJourEntries").Enabled = true;
                        this.ReportSYS.GetDataSource("InvenLocation").Enabled = true;
                        this.ReportSYS.GetDataSource("line_action").Enabled = true;

                        // The Date parameter gets today's date with the time part cut off.
                        this.ReportSYS.Report.SetParameterValue("Date", DateTime.Now.Date);
                        // The six quantity and amount totals are passed through as given; they are
                        // not computed from dt_InvenJourEntries here.
                        this.ReportSYS.Report.SetParameterValue("QuantityAdd", QuantityAdd);
                        this.ReportSYS.Report.SetParameterValue("QuantitySub", QuantitySub);
                        this.ReportSYS.Report.SetParameterValue("QuantityTotal", QuantityTotal);
                        this.ReportSYS.Report.SetParameterValue("AmountAdd", AmountAdd);
                        this.ReportSYS.Report.SetParameterValue("AmountSub", AmountSub);
                        this.ReportSYS.Report.SetParameterValue("AmountTotal", AmountTotal);


                        this.designerControl1.RefreshLayout();

                        // The copy count is set before OutPutReport, as in the journal prints.
                        ReportSYS.PrintSettings.Copies = no_of_copies;

                        OutPutReport(ReportSYS, PrintOutputTo, repdet);

                        ok = reportprintedok;
                    }
               
                    return ok;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);
                // The error is logged under the same PrintKasseKladde label as the journal
                // methods.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintKasseKladde (#KasseKladde)", ex, "");
                return false;
            }
        }




        /// <summary>
        /// Overload that finds the layout file through DBReports by id and prints straight to the
        /// printer with ReportSYS.Print, bypassing OutPutReport and the copy setting. Returns true
        /// even when _Print is off. If no report row exists, Rows[0] throws and the catch returns
        /// false.
        /// </summary>
        public bool PrintKasseKladde(int id, int kassekladde_id)
        {
            try
            {
                DBReports _dbReports = new DBReports();
                DataTable dt = _dbReports.GetReportsById(id);
         
                //set path for current executable
                string exePath = AppDomain.CurrentDomain.BaseDirectory;

                // The file name is taken from the first row's ReportFileName column. A name "X"
                // loads X_dk.frx from Reports\frx\System under the executable's base directory.
                this.ReportSYS.Load(exePath + "\\Reports\\frx\\System\\" + (dt.Rows[0]["ReportFileName"]).ToString() + "_dk.frx");

                if (_Print)
                {
                    this.designerControl1.Report = this.ReportSYS;

                    DBKassekladde _dbKassekladde = new DBKassekladde();
                    // Only the journal table is registered; no firm info, tax codes or parameters
                    // are set in this overload.
                    DataTable dtKassekladde = _dbKassekladde.GetKladde_on_id(kassekladde_id);

                    this.ReportSYS.RegisterData(dtKassekladde, "Kassekladde");
                    this.designerControl1.RefreshLayout();
                    this.ReportSYS.Print();
                }
              
                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintKasseKladde (#KasseKladde)", ex, "");
                return false;
            }


        }



        /// <summary>
        /// Shows a preview of the finance account specification. Unlike the other methods it has no
        /// _Print check, so data is always registered and the preview always opens. Returns true
        /// once Show returns.
        /// </summary>
        public bool PrintFinansSpec(int id)
        {
            try
            {
                DBReports _dbReports = new DBReports();
                DataTable dt = new DataTable();

                string rep_uniqueBy = "dk"; // dk, en
                ReportDetail repdet = new ReportDetail(null, "FinKontoSpec", null, null, null, rep_uniqueBy);

                // ReportExist receives the same arguments that GenerateReport gets elsewhere,
                // minus the report object and the designer; the layout is then loaded from
                // repdet.FilePath.
                ReportDetail.ReportExist(repdet.ReportName, repdet.ReportType, repdet.FileInUse, "dk", repdet.OtherLayoutToPDF, false);

                this.ReportSYS.Load(repdet.FilePath);
                this.designerControl1.Report = this.ReportSYS;
            
                // addind from firm info
                DataTable dtFirminfo = new DataTable("FIRMINFO");
                dtFirminfo = DBFirminfoFunc.GetFirmInfo();

     

                DBFinansKonti _dbFinansKonti= new DBFinansKonti();
                DataTable dtFinansKonti = _dbFinansKonti.GetAllFinansKonti();

                DBFinansposter _dbFinansposter = new DBFinansposter();
                // All finance postings are registered as "Finansposter" alongside every finance
                // account and the firm info.
                DataTable _dt = _dbFinansposter.GeAlletPosterByDate();

                this.ReportSYS.RegisterData(_dt, "Finansposter");

                this.ReportSYS.RegisterData(dtFinansKonti, "Finanskonti");
                this.ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");
                // This layout takes the connection string in a parameter named DataConnection, not
                // GLOBEDATA.
                this.ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                this.designerControl1.RefreshLayout();
                this.ReportSYS.Show();

                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintFinansSpec (#PrintFinansSpec)", ex, "");
                return false;
            }


        }


        /// <summary>
        /// Sums one column over all rows with DataTable.Compute. The column name is inserted into
        /// the expression as is, so a name with spaces or special characters must already be
        /// bracketed by the caller.
        /// </summary>
        public decimal SumCollunmInDataTable(string _collunmName, DataTable _dtSum)
        {
            decimal value = 0.00M;

            try
            {
                // The empty filter includes every row. With values 10.5 and 4.5 the sum is 15.0.
                object Sum = _dtSum.Compute("Sum(" + _collunmName + ")", "");
                value = 0.00M;
                // With no rows, or only nulls, Compute yields DBNull, whose text does not parse,
                // so value stays 0.
                decimal.TryParse(Sum.ToString(), out value);
            }
            catch
            {
                // A missing column or an invalid expression throws; the exception is swallowed and
                // the result is 0.
                value = 0.00M;
            }
            return value;
        }

        /// <summary>
        /// Like SumCollunmInDataTable, but only rows matching _where, written in DataTable filter
        /// syntax, are summed. For example, "konto = 1000" sums just those rows.
        /// </summary>
        public decimal SumCollunmInDataTableWhere(string _collunmName, DataTable _dtSum, string _where)
        {
            decimal value = 0.00M;

            try
            {
                object Sum = _dtSum.Compute("Sum(" + _collunmName + ")", _where);
                value = 0.00M;
                // No matching rows give DBNull, so the parsed value stays 0; a bad filter
                // expression is caught below and also yields 0.
                decimal.TryParse(Sum.ToString(), out value);
            }
            catch
            {
                value = 0.00M;
            }
            return value;
        }




    }
}
