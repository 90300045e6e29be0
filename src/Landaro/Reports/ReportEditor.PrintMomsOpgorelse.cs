/*
 * Builds and outputs Danish-language reports with FastReport through the form's shared ReportSYS
 * report, which is also attached to designerControl1. Every method follows the same path: locate a
 * layout, Load it into ReportSYS, fetch DataTables from the DAL, register them under the
 * data-source names the layout expects, set report parameters, then show, print or pass the report
 * to OutPutReport. Layouts are found in one of two ways. Either a ReportDetail built from a report
 * name and the country code "dk" supplies FilePath, or a report record looked up by id supplies
 * ReportFileName for a path under the application's Reports\frx\System folder. Any exception is
 * shown in a message box and passed to Log_files.Error_log_email, and the method then returns
 * false. Because ReportSYS, designerControl1 and _runWaitForm are fields of the form, each call
 * overwrites what an earlier call left there.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FastReport;


using SplashScreen;

using ToolLib;

using Landaro.Utilities;

using Landaro.DAL;
using Landaro.Functions;
using Landaro.BusinessLogic;


namespace Landaro.Reports
{
    public partial class ReportEditor : Form
    {
        /// <summary>
        /// Computes a VAT settlement for a date range and sends it to the configured output. The
        /// method reads the firm's standard tax code, sums the postings on the input tax account,
        /// the output tax account and every other tax account, and feeds both the per-account sums
        /// and the raw postings to the layout. It returns true after OutPutReport, false when no
        /// tax code row is found, and false on any exception. RepDetail is used only for the output
        /// call.
        /// </summary>
        public bool PrintMomsOpgorelse(ReportDetail RepDetail, int id, string DebitorNr, DateTime _startDate, DateTime _endDate, bool _spec, bool _with_primo_record)
        {
            try
            {
                // These accumulators start at zero, so an account with no postings, or one whose
                // sum fails, adds nothing to the total.
                decimal _out_tax = 0.00M;
                decimal _in_tax = 0.00M;
                string _in_tax_account = "";
                string _out_tax_account = "";

                // The global print target is cast to RepOutputType, and OutPutReport uses it to
                // decide where the finished report goes.
                Landaro.Utilities.RepOutputType _OutputTo = (Landaro.Utilities.RepOutputType)Landaro.Utilities.GlobalVar.PrintOutputTo;

                Landaro.DAL.DBReports DBReportsTask = new Landaro.DAL.DBReports();
                DataTable dataTableRep = new DataTable();

                string _countryCode = "dk";
                // This ReportDetail is built only from the report name and country code, and its
                // FilePath is what the Load below opens.
                ReportDetail ReportDetailsRun = new ReportDetail(null, "Momsafr", null, null, null, _countryCode);
                ReportDetail.ReportExist(ReportDetailsRun.ReportName, ReportDetailsRun.ReportType, ReportDetailsRun.FileInUse, "dk", ReportDetailsRun.OtherLayoutToPDF, false);

                // The small wait form stays up while data is collected. It is closed and disposed
                // on the success path, on the no-tax-code path and in the catch block.
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName,
                    "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Generere Momsopgørelse udskrift.", 200);

                // The layout must be loaded before parameters are set and data is registered,
                // because all of that is applied to the report that is loaded here.
                ReportSYS.Load(ReportDetailsRun.FilePath);    //loading report from specified path 
                designerControl1.Report = ReportSYS;//loading report in developer  




                // Firm info must have at least one row. Row 0 supplies StdMomsKode, cast straight
                // to int, and Valuta for the tax code lookup. An empty table throws at Rows[0] and
                // ends in the catch block.
                DataTable dtFirminfo = new DataTable("FIRMINFO");
                dtFirminfo = Landaro.DAL.DBFirminfoFunc.GetFirmInfo();
                DataTable dtMomskartotek = Landaro.DAL.DBMomskontiFunc.GetMoms(
                    (int)dtFirminfo.Rows[0]["StdMomsKode"],
                    dtFirminfo.Rows[0]["Valuta"].ToString());

                // Only the first tax code row is used. With no rows, nothing is printed and the
                // caller gets false.
                if (dtMomskartotek.Rows.Count > 0)
                {
                    // An empty account number here means that side has no account set up, and the
                    // row-building blocks below skip it.
                    _in_tax_account = dtMomskartotek.Rows[0]["IndgåendeFinansNr"].ToString();
                    _out_tax_account = dtMomskartotek.Rows[0]["UdgåendeFinansNr"].ToString();

                    // dtMomsKonti is built only in memory and gets one row per tax account with
                    // its summed amount. The layout reads it as the MomsKonti data source.
                    DataTable dtMomsKonti = new DataTable("MomsKonti");
                    dtMomsKonti.Columns.Add("MomsKode", typeof(int));
                    dtMomsKonti.Columns.Add("Konto", typeof(string));
                    dtMomsKonti.Columns.Add("KontoNavn", typeof(string));
                    dtMomsKonti.Columns.Add("MomsTal", typeof(decimal));

                    // Postings for both the input and output accounts are fetched together. The
                    // date parts of the range are passed, along with whether opening-balance
                    // postings are included.
                    DataTable dtFinansPosterPeriode = Landaro.DAL.DBFinansKontiFunc.GetPeriodeMomsPoster(
                        _in_tax_account,
                        _out_tax_account,
                        _startDate.Date,
                        _endDate.Date,
                        _with_primo_record);

                    try
                    {
                        object sumObject;
                        // When no row matches the account, DataTable.Compute returns DBNull. Its
                        // ToString is empty and Convert.ToDecimal throws on it, which the catch
                        // turns into 0. For example, postings of -1000 and -250 on the account
                        // give -1250.
                        sumObject = dtFinansPosterPeriode.Compute("Sum(BelobRV)", "KontoNr='" + _in_tax_account + "'");
                        _in_tax = Convert.ToDecimal(sumObject.ToString());
                    }
                    catch
                    {
                        _in_tax = 0.00M;
                    }

                    try
                    {
                        object sumObject;
                        // The output tax sum works the same way as the input sum: a filtered
                        // Compute, with the catch turning a missing sum into 0.
                        sumObject = dtFinansPosterPeriode.Compute("Sum(BelobRV)", "KontoNr='" + _out_tax_account + "'");
                        _out_tax = Convert.ToDecimal(sumObject.ToString());
                    }
                    catch
                    {
                        _out_tax = 0.00M;
                    }

                    // The row carries the first tax code's Nr, the account, its summed amount and
                    // the account name looked up by number.
                    if (_in_tax_account != "")
                    {
                        
                        DataRow newRow = dtMomsKonti.NewRow();
                        newRow["MomsKode"] = dtMomskartotek.Rows[0]["Nr"];
                        newRow["Konto"] = _in_tax_account;
                        newRow["MomsTal"] = _in_tax;
                        newRow["KontoNavn"] = Landaro.DAL.DBFinansKontiFunc.GetFinansKontoNavn(_in_tax_account);
                        dtMomsKonti.Rows.Add(newRow);

                        
                    }

                    // The output tax row is built the same way as the input tax row.
                    if (_out_tax_account != "")
                    {
                        DataRow newRow2 = dtMomsKonti.NewRow();
                        newRow2["MomsKode"] = dtMomskartotek.Rows[0]["Nr"];
                        newRow2["Konto"] = _out_tax_account;
                        newRow2["MomsTal"] = _out_tax;
                        newRow2["KontoNavn"] = Landaro.DAL.DBFinansKontiFunc.GetFinansKontoNavn(_out_tax_account);
                        dtMomsKonti.Rows.Add(newRow2);

                        dtMomsKonti.AcceptChanges();
                    }

                    // Every further tax account from the tax register is summed into _other_tax
                    // and gets its own MomsKonti row.
                    DataTable dtTaxOthers = Landaro.DAL.DBMomskontiFunc.GetTaxOther();
                    decimal _other_tax = 0.00M;

                    if (dtTaxOthers.Rows.Count > 0)
                    {
                        // _thisRowSum is reassigned for each account before it is used, so no
                        // value carries over from a previous account.
                        decimal _thisRowSum = 0.00M;

                        foreach (DataRow dtrow in dtTaxOthers.Rows)
                        {
                            // Accounts that match the input or output account are skipped, because
                            // their postings are already in the table and would otherwise be
                            // counted twice.
                            if (dtrow["KontoNr"].ToString() != _out_tax_account &&
                                dtrow["KontoNr"].ToString() != _in_tax_account)
                            {

                                // This overload fetches postings for one account. Its rows are
                                // merged into dtFinansPosterPeriode, so the Finansposter data
                                // source lists them along with the main accounts.
                                DataTable dtFinansPosterPeriodeOther = Landaro.DAL.DBFinansKontiFunc.GetPeriodeMomsPoster(
                                                                        dtrow["KontoNr"].ToString(),
                                                                        _startDate.Date,
                                                                       _endDate.Date,
                                                                       _with_primo_record);

                                DbFunctionsAll.DataTableMergeRows(dtFinansPosterPeriodeOther, dtFinansPosterPeriode);

                                try
                                {
                                    object sumObject;
                                    // The sum is taken from the merged table filtered by this
                                    // account's number, so it covers only the postings just added
                                    // for that account.
                                    sumObject = dtFinansPosterPeriode.Compute("Sum(BelobRV)", "KontoNr='" + dtrow["KontoNr"].ToString() + "'");
                                    _thisRowSum = Convert.ToDecimal(sumObject.ToString());
                                }
                                catch
                                {
                                    _thisRowSum = 0.00M;
                                }
                                _other_tax += _thisRowSum;


                                // Each other account adds a row with the same tax code Nr as the
                                // main accounts.
                                DataRow dtrow1 = dtMomsKonti.NewRow();
                                dtrow1["MomsKode"] = dtMomskartotek.Rows[0]["Nr"];
                                dtrow1["Konto"] = dtrow["KontoNr"];
                                dtrow1["MomsTal"] = _thisRowSum;
                                dtrow1["KontoNavn"] = Landaro.DAL.DBFinansKontiFunc.GetFinansKontoNavn(dtrow["KontoNr"].ToString());
                                dtMomsKonti.Rows.Add(dtrow1);
                                dtMomsKonti.AcceptChanges();
                            }
                        }
                    }

                    // All three sums are added together with their signs. For example, output
                    // -1250, input 400 and other 0 give -850.
                    decimal _TotalMonms = _out_tax + _in_tax + _other_tax;

                    // A negative total selects the text "Moms til betaling". Zero or a positive
                    // total selects "Moms refunderes", so -850 takes the first text.
                    if (_TotalMonms < 0)
                    {
                        ReportSYS.SetParameterValue("pAfrTxt", "Moms til betaling");
                    }
                    else
                    {
                        ReportSYS.SetParameterValue("pAfrTxt", "Moms refunderes");
                    }


                    // _spec chooses both the heading text and the pPrintSpec flag that the layout
                    // reads.
                    if (_spec)
                    {
                        ReportSYS.SetParameterValue("pOverskrift", "Momsafregning med specifikation");
                        ReportSYS.SetParameterValue("pPrintSpec", true);
                    }
                    else
                    {
                        ReportSYS.SetParameterValue("pOverskrift", "Momsafregning");
                        ReportSYS.SetParameterValue("pPrintSpec", false);
                    }

                    // The period parameters are given only the date part of each boundary.
                    ReportSYS.SetParameterValue("pFraPeriode", _startDate.Date);
                    ReportSYS.SetParameterValue("pTilPeriode", _endDate.Date);
                    ReportSYS.SetParameterValue("pAfrMoms", _TotalMonms);

                    //register
                    ReportSYS.RegisterData(dtMomskartotek, "MomsKode");
                    ReportSYS.RegisterData(dtMomsKonti, "MomsKonti");
                    ReportSYS.RegisterData(dtFinansPosterPeriode, "Finansposter");
                    ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");

                    // Each registered source is switched on explicitly so the layout can read it.
                    ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                    ReportSYS.GetDataSource("MomsKode").Enabled = true;
                    ReportSYS.GetDataSource("MomsKonti").Enabled = true;
                    ReportSYS.GetDataSource("Finansposter").Enabled = true;



                    // The layout receives the application's connection string as a parameter.
                    ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    // Opgjort is a string formatted with the current culture's short date pattern,
                    // not a DateTime.
                    ReportSYS.SetParameterValue("Opgjort", _endDate.ToShortDateString());
                    // Double-pass preparation lets the layout use values that are only known after
                    // a first pass, such as the total page count.
                    ReportSYS.DoublePass = true;
                    designerControl1.RefreshLayout();

                    // The wait form is closed before output, so it does not stay over a preview or
                    // print dialog that OutPutReport may open.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    OutPutReport(ReportSYS, _OutputTo, RepDetail);
                    // ReportSYS is disposed only after OutPutReport has finished with it.
                    ReportSYS.Dispose();

                    return true;
                }
                else
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    return false;
                }

            }
            catch (Exception ex)
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                MessageBox.Show("Fejl: " + ex.Message);

                // The log entry's second argument is the current time with "/" and spaces turned
                // into "_" and ":" removed. For example, a time of 12:07:09 becomes 120709.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "ReportEditor.cs PrintMomsOpgorelse (#MomsOpgorelse)",
                            ex,
                            "");

                return false;
            }

        }

        /// <summary>
        /// Shows one member's account statement on screen. The layout file comes from the report
        /// record with the given id, and the data is the member and that member's postings, both
        /// looked up by member number.
        /// </summary>
        public bool PrintMedlemKontoudtog(int id, string MedlemsNr)
        {
            try
            {
                Landaro.DAL.DBReports DBReportsTask = new Landaro.DAL.DBReports();
                // Row 0 must exist. An unknown id throws and the method returns false through the
                // catch block.
                DataTable dataTableRep = DBReportsTask.GetReportsById(id);


                string startupPath = AppDomain.CurrentDomain.BaseDirectory;

                // The path is the base directory plus Reports\frx\System\, the record's
                // ReportFileName and the suffix _dk.frx. A ReportFileName of X opens X_dk.frx.
                ReportSYS.Load(startupPath + "\\Reports\\frx\\System\\" + (string)dataTableRep.Rows[0]["ReportFileName"] + "_dk.frx");    //loading report from specified path 
                designerControl1.Report = ReportSYS;//loading report in developer  


                Landaro.DAL.DBMedlem medlemTask = new Landaro.DAL.DBMedlem();
                DataTable dataTableMedlem = medlemTask.GetMedlemByNumber(MedlemsNr);

                Landaro.DAL.DBMedpost medPostTask = new Landaro.DAL.DBMedpost();
                DataTable dataTableMPosts = medPostTask.GetMedlemsPoster(MedlemsNr);

                // The registration names Medlemmer and Medlemsposter must match the layout's data
                // sources.
                ReportSYS.RegisterData(dataTableMedlem, "Medlemmer");
                ReportSYS.RegisterData(dataTableMPosts, "Medlemsposter");

                // Registration happens before RefreshLayout and Show, so the designer and the
                // preview both see the member data.
                designerControl1.RefreshLayout();
                // The report is shown on screen and not sent through OutPutReport, so the global
                // print target is ignored here.
                ReportSYS.Show();// to show on the screen
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);

                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "ReportEditor.cs PrintMedlemKontoudtog (#MedlemKontoudtog)",
                            ex,
                            "");

                return false;
            }

        }
        /// <summary>
        /// Shows a listing of all records returned by GetStande, using the layout file named by the
        /// report record with the given id.
        /// </summary>
        public bool PrintStandKort(int id)
        {
            try
            {
                Landaro.DAL.DBReports DBReportsTask = new Landaro.DAL.DBReports();
                DataTable dataTableRep = DBReportsTask.GetReportsById(id);


                string startupPath = AppDomain.CurrentDomain.BaseDirectory;

                ReportSYS.Load(startupPath + "\\Reports\\frx\\System\\" + (string)dataTableRep.Rows[0]["ReportFileName"] + "_dk.frx");    //loading report from specified path 
                designerControl1.Report = ReportSYS;//loading report in developer  
                // In this method the designer is refreshed before the data is registered. The
                // preview opened by Show then runs with Stande registered.
                designerControl1.RefreshLayout();


                // GetStande takes no filter, so every row it returns goes into the Stande data
                // source.
                Landaro.DAL.DBStand standTask = new Landaro.DAL.DBStand();
                DataTable dataTableStande = standTask.GetStande();

                ReportSYS.RegisterData(dataTableStande, "Stande");
                ReportSYS.Show();// to show on the screen

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);

                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "ReportEditor.cs PrintStandKort (#StandKort)",
                            ex,
                            "");

                return false;
            }
        }
        /// <summary>
        /// Shows a member card for one member, where mid is the key passed to GetSingleMedlemPrint.
        /// </summary>
        public bool PrintMedlemsKort(int id, int mid)
        {
            try
            {
                Landaro.DAL.DBReports DBReportsTask = new Landaro.DAL.DBReports();
                DataTable dataTableRep = DBReportsTask.GetReportsById(id);


                string startupPath = AppDomain.CurrentDomain.BaseDirectory;

                ReportSYS.Load(startupPath + "\\Reports\\frx\\System\\" + (string)dataTableRep.Rows[0]["ReportFileName"] + "_dk.frx");    //loading report from specified path 
                designerControl1.Report = ReportSYS;//loading report in developer  
                designerControl1.RefreshLayout();


                Landaro.DAL.DBMedlem medlemTask = new Landaro.DAL.DBMedlem();
                // The result is registered as Medlemmer, the same name the statement and other
                // card layouts use.
                DataTable dataTableMedlem = medlemTask.GetSingleMedlemPrint(mid);


                ReportSYS.RegisterData(dataTableMedlem, "Medlemmer");
                ReportSYS.Show();// to show on the screen

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);

                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "ReportEditor.cs PrintMedlemsKort (#MedlemsKort)",
                            ex,
                            "");

                return false;
            }
        }
        /// <summary>
        /// Shows member cards for every member that GetMedlemerPrintByType returns for mType, using
        /// the same Medlemmer data-source name as the single-card method.
        /// </summary>
        public bool PrintMedlemsKortByType(int id, int mType)
        {
            try
            {
                Landaro.DAL.DBReports DBReportsTask = new Landaro.DAL.DBReports();
                DataTable dataTableRep = DBReportsTask.GetReportsById(id);


                string startupPath = AppDomain.CurrentDomain.BaseDirectory;

                ReportSYS.Load(startupPath + "\\Reports\\frx\\System\\" + (string)dataTableRep.Rows[0]["ReportFileName"] + "_dk.frx");    //loading report from specified path 
                designerControl1.Report = ReportSYS;//loading report in developer  
                designerControl1.RefreshLayout();


                Landaro.DAL.DBMedlem medlemTask = new Landaro.DAL.DBMedlem();
                DataTable dataTableMedlem = medlemTask.GetMedlemerPrintByType(mType);


                ReportSYS.RegisterData(dataTableMedlem, "Medlemmer");
                ReportSYS.Show();// to show on the screen

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);

                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "ReportEditor.cs PrintMedlemsKortByType (#MedlemsKortByType)",
                            ex,
                            "");

                return false;
            }
        }
        /// <summary>
        /// Shows member cards for a type plus a Fra–Til selection. Both bounds are passed to the
        /// DAL as strings, unchanged.
        /// </summary>
        public bool PrintMedlemsKortBySelection(int id, int mType, string Fra, string Til)
        {
            try
            {
                Landaro.DAL.DBReports DBReportsTask = new Landaro.DAL.DBReports();
                DataTable dataTableRep = DBReportsTask.GetReportsById(id);


                string startupPath = AppDomain.CurrentDomain.BaseDirectory;

                ReportSYS.Load(startupPath + "\\Reports\\frx\\System\\" + (string)dataTableRep.Rows[0]["ReportFileName"] + "_dk.frx");    //loading report from specified path 
                designerControl1.Report = ReportSYS;//loading report in developer  
                designerControl1.RefreshLayout();


                Landaro.DAL.DBMedlem medlemTask = new Landaro.DAL.DBMedlem();
                DataTable dataTableMedlem = medlemTask.GetMedlemerPrintBySelection(mType, Fra, Til);


                ReportSYS.RegisterData(dataTableMedlem, "Medlemmer");
                ReportSYS.Show();// to show on the screen

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);

                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "ReportEditor.cs PrintMedlemsKortBySelection (#MedlemsKortBySelection)",
                            ex,
                            "");

                return false;
            }
        }
        /// <summary>
        /// Prepares and shows a subsidy listing for the period Fra to Til, built by
        /// MakeTilskudsListe and registered as Medlemstilskud.
        /// </summary>
        public bool PrintTilskudsopgørelse(int id, DateTime Fra, DateTime Til)
        {
            try
            {
                Landaro.DAL.DBReports DBReportsTask = new Landaro.DAL.DBReports();
                DataTable dataTableRep = DBReportsTask.GetReportsById(id);

                string startupPath = AppDomain.CurrentDomain.BaseDirectory;

                //load report
                ReportSYS.Load(startupPath + "\\Reports\\frx\\System\\" + (string)dataTableRep.Rows[0]["ReportFileName"] + "_dk.frx");    //loading report from specified path 
                designerControl1.Report = ReportSYS;//loading report in developer  

                Landaro.DAL.DBMedlem medlemTask = new Landaro.DAL.DBMedlem();
                // The listing is built for the whole date range in one call, and its result is the
                // only data source this layout gets.
                DataTable dataTableMedlemTilskudListe = medlemTask.MakeTilskudsListe(Fra, Til);

                ReportSYS.RegisterData(dataTableMedlemTilskudListe, "Medlemstilskud");

                // Prepare runs the report against the registered data before Show displays the
                // result.
                ReportSYS.Prepare();
                ReportSYS.Show();

                // The designer refresh comes after the preview here, so it only updates
                // designerControl1 and does not affect what was shown.
                designerControl1.RefreshLayout();

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);

                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "ReportEditor.cs PrintTilskudsopgørelse (#Tilskudsopgørelse)",
                            ex,
                            "");

                return false;
            }
        }

        /// <summary>
        /// Prints or previews a POS payment slip for one sale. The layout is found by the report
        /// name PosBetalingsKort, and the data is firm info plus the payment data for id and
        /// posKartId.
        /// </summary>
        public bool PrintPosBetalingsKort(string id, string posKartId, string _printer, string _copyText)
        {
            try
            {

                Landaro.DAL.DBReports DBReportsTask = new Landaro.DAL.DBReports();
                DataTable dataTableRep = new DataTable();

                string _countryCode = "dk";
                ReportDetail ReportDetailsRun = new ReportDetail(null, "PosBetalingsKort", null, null, null, _countryCode);
                ReportDetail.ReportExist(ReportDetailsRun.ReportName, ReportDetailsRun.ReportType, ReportDetailsRun.FileInUse, "dk", ReportDetailsRun.OtherLayoutToPDF, false);


                ReportSYS.Load(ReportDetailsRun.FilePath);    //loading report from specified path 
                designerControl1.Report = ReportSYS;//loading report in develop  

                // The DataTable created on the line below is replaced by the result of
                // GetFirmInfo, so only the returned table is registered.
                DataTable dtFirminfo = new DataTable("FIRMINFO");
                dtFirminfo = Landaro.DAL.DBFirminfoFunc.GetFirmInfo();

                DataTable dtPosKart = new DataTable("PosBonPayData");
                // GetPosBonPayData receives both identifiers. The table it returns is registered
                // as PosBonPayData.
                dtPosKart = Landaro.DAL.DBPosFunc.GetPosBonPayData(id, posKartId);

                ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");
                ReportSYS.RegisterData(dtPosKart, "PosBonPayData");


                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("PosBonPayData").Enabled = true;


                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                // CopyText is passed to the layout as given and may be empty.
                ReportSYS.SetParameterValue("CopyText", _copyText);

                designerControl1.RefreshLayout();

                // A printer name sends the slip straight to that printer with no dialog. An empty
                // name opens an on-screen preview instead.
                if (_printer != "")
                {
                    // Setting ShowDialog to false is what makes this print run without a printer
                    // prompt.
                    ReportSYS.PrintSettings.Printer = _printer;
                    ReportSYS.PrintSettings.ShowDialog = false;
                    ReportSYS.Print();
                }
                else
                {
                    ReportSYS.PrintSettings.ShowDialog = true;
                    ReportSYS.Show();
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);

                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "ReportEditor.cs PrintPosBetalingsKort (#PosBetalingsKort)",
                            ex,
                            "");

                return false;
            }

        }

        /// <summary>
        /// Prints the POS count for a till on one day, along with the sale, its lines and its
        /// payment lines for id. The count covers the window from _thisDate up to one day later for
        /// _kasseNr.
        /// </summary>
        public bool PrintPosCounted(string id, string _printer, string _copyText, DateTime _thisDate, int _kasseNr)
        {
            try
            {

                Landaro.DAL.DBReports DBReportsTask = new Landaro.DAL.DBReports();
                DataTable dataTableRep = new DataTable();

                string _countryCode = "dk";
                ReportDetail ReportDetailsRun = new ReportDetail(null, "PosCount", null, null, null, _countryCode);
                ReportDetail.ReportExist(ReportDetailsRun.ReportName, ReportDetailsRun.ReportType, ReportDetailsRun.FileInUse, "dk", ReportDetailsRun.OtherLayoutToPDF, false);


                ReportSYS.Load(ReportDetailsRun.FilePath);    //loading report from specified path 
                designerControl1.Report = ReportSYS;//loading report in develop  


                // The window end is _thisDate plus one day. A _thisDate at midnight covers exactly
                // that calendar day.
                DataTable dtPosCounted = Landaro.DAL.DBPosFunc.GetPosCounted(_thisDate, _thisDate.AddDays(1), _kasseNr);

                DataTable dtFirminfo = new DataTable("FIRMINFO");
                dtFirminfo = Landaro.DAL.DBFirminfoFunc.GetFirmInfo();
                dtFirminfo = Landaro.DAL.DBFirminfoFunc.GetFirmInfo();
                // The firm info table is renamed to match the name it is registered under.
                dtFirminfo.TableName = "Firmaoplysninger";
                dtFirminfo.AcceptChanges();

                DataTable dtPosKart = new DataTable("PosKart");
                dtPosKart = Landaro.DAL.DBPosFunc.GetPosKartForId(id);

                DataTable dtPosLine = new DataTable("PosLine");
                dtPosLine = Landaro.DAL.DBPosFunc.GetPosLineForId(id);

                DataTable dtPosPayLine = new DataTable("PosPayLine");
                // This call returns the payment lines for the sale and is registered as
                // PosPayLine.
                dtPosPayLine = Landaro.DAL.DBPosFunc.GetPosPayLineForIdUdenAfrundning(id);

                // Five data sources are registered, and each name must exist in the PosCount
                // layout, or the matching GetDataSource call below returns null and throws.
                ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");
                ReportSYS.RegisterData(dtPosKart, "PosKart");
                ReportSYS.RegisterData(dtPosLine, "PosLine");
                ReportSYS.RegisterData(dtPosPayLine, "PosPayLine");
                ReportSYS.RegisterData(dtPosCounted, "PosCounted");


                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("PosKart").Enabled = true;
                ReportSYS.GetDataSource("PosLine").Enabled = true;
                ReportSYS.GetDataSource("PosPayLine").Enabled = true;
                ReportSYS.GetDataSource("PosCounted").Enabled = true;


                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                // The layout also receives the active standard currency and the copy text.
                ReportSYS.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                ReportSYS.SetParameterValue("CopyText", _copyText);

                designerControl1.RefreshLayout();

                // With a printer name, printing goes to that printer with no dialog. With an empty
                // name, PrintSettings is left as it is before Print is called.
                if (_printer != "")
                {
                    ReportSYS.PrintSettings.Printer = _printer;
                    ReportSYS.PrintSettings.ShowDialog = false;
                }

                ReportSYS.Print();

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);

                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "ReportEditor.cs PrintPosCounted (#PrintPosCounted)",
                            ex,
                            "");

                return false;
            }

        }

        /// <summary>
        /// Prints a day's turnover for one till, from _thisDate up to one day later. The report has
        /// the day's sales, all of their lines tagged with an item group, and each item group's
        /// amount sold. All reads share one db_conn and its adapter da, which is disposed at the
        /// end of the using block.
        /// </summary>
        public bool PrintPosPosTurnover(string id, string _printer, string _copyText, DateTime _thisDate, int _kasseNr)
        {
            try
            {

                Landaro.DAL.DBReports DBReportsTask = new Landaro.DAL.DBReports();
                DataTable dataTableRep = new DataTable();

                string _countryCode = "dk";
                ReportDetail ReportDetailsRun = new ReportDetail(null, "PosTurnover", null, null, null, _countryCode);
                ReportDetail.ReportExist(ReportDetailsRun.ReportName, ReportDetailsRun.ReportType, ReportDetailsRun.FileInUse, "dk", ReportDetailsRun.OtherLayoutToPDF, false);


                ReportSYS.Load(ReportDetailsRun.FilePath);    //loading report from specified path 
                designerControl1.Report = ReportSYS;//loading report in develop  

                // These tables are declared outside the using block so they stay available for
                // registration after the connection is disposed.
                DataTable dtGroups = new DataTable();
                DataTable dtPosCounted = new DataTable();
                DataTable dtPosKart = new DataTable();
                DataTable dtPosLine = new DataTable();

                DataTable dtFirminfo = new DataTable("FIRMINFO");

                using (Landaro.DAL.db_conn db_conn_task = new db_conn())
                {

                    dtFirminfo = Landaro.DAL.db_firminfo_func.GetFirmInfo(db_conn_task.da);
                    dtFirminfo.TableName = "Firmaoplysninger";
                    dtFirminfo.AcceptChanges();


                    dtPosCounted = Landaro.DAL.db_pos_func.GetPosCounted(_thisDate,
                                                                      _thisDate.AddDays(1),
                                                                      _kasseNr,
                                                                      db_conn_task.da);
                    dtPosKart = Landaro.DAL.db_pos_func.GetPosKartForToday(_thisDate,
                                                                        _thisDate.AddDays(1),
                                                                        _kasseNr,
                                                                        db_conn_task.da);
                    // The table is fetched with an empty id, and it gets an extra Varegruppe
                    // column so that lines merged in from GetPosLineForIdWithItemGroup can keep
                    // their group.
                    dtPosLine = Landaro.DAL.db_pos_func.GetPosLineForId("",
                                                                     db_conn_task.da);
                    dtPosLine.Columns.Add("Varegruppe", typeof(int));
                    dtPosLine.AcceptChanges();

                    dtGroups = Landaro.DAL.db_products_func.get_all_products_groups(db_conn_task.da);
                    // AmountSold is added as a decimal column and filled once for each group
                    // further down.
                    dtGroups.Columns.Add("AmountSold", typeof(decimal));
                    dtGroups.AcceptChanges();

                    // Each sale in the day window adds its item-group-tagged lines to dtPosLine. A
                    // sale with no lines is skipped.
                    if (dtPosKart.Rows.Count > 0)
                    {
                        foreach (DataRow dtRow in dtPosKart.Rows)
                        {
                            DataTable dtPosLineForID = Landaro.DAL.db_pos_func.GetPosLineForIdWithItemGroup(
                                                                                                dtRow["Id"].ToString(),
                                                                                                db_conn_task.da);
                            if (dtPosLineForID.Rows.Count > 0)
                            {
                                DbFunctionsAll.DataTableMergeRows(dtPosLineForID, dtPosLine);
                            }
                        }
                    }

                    dtPosLine.AcceptChanges();

                    if (dtGroups.Rows.Count > 0)
                    {
                        foreach (DataRow dtRow in dtGroups.Rows)
                        {
                            // int.TryParse writes 0 to _nr when parsing fails, so a non-numeric
                            // GruppeNr is treated as group 0. Only a parsed negative number
                            // reaches the zero branch.
                            int _nr = -1;
                            int.TryParse(dtRow["GruppeNr"].ToString(), out _nr);

                            if (_nr >= 0)
                            {
                                // The value comes from SumCollunmInDataTableWhere over ItemAmount
                                // in the merged lines, with a filter built from the group number,
                                // for example "Varegruppe=3".
                                dtRow["AmountSold"] = SumCollunmInDataTableWhere("ItemAmount", dtPosLine, "Varegruppe=" + _nr);
                            }
                            else
                            {
                                dtRow["AmountSold"] = 0.00M;
                            }
                        }
                    }

                    dtGroups.AcceptChanges();
                }



                // The group table is registered as VARGRP, so the layout can list amounts per
                // group next to the day's sales and the count.
                ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");
                ReportSYS.RegisterData(dtPosKart, "PosKart");
                ReportSYS.RegisterData(dtPosLine, "PosLine");
                ReportSYS.RegisterData(dtGroups, "VARGRP");
                ReportSYS.RegisterData(dtPosCounted, "PosCounted");


                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("PosKart").Enabled = true;
                ReportSYS.GetDataSource("PosLine").Enabled = true;
                ReportSYS.GetDataSource("VARGRP").Enabled = true;
                ReportSYS.GetDataSource("PosCounted").Enabled = true;


                // CopyText is always set to an empty string here, whatever was passed in as
                // _copyText.
                ReportSYS.SetParameterValue("CopyText", "");

                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);

                designerControl1.RefreshLayout();

                // Printer handling is the same as in PrintPosCounted: a name prints there without
                // a dialog, and an empty name leaves PrintSettings unchanged.
                if (_printer != "")
                {
                    ReportSYS.PrintSettings.Printer = _printer;
                    ReportSYS.PrintSettings.ShowDialog = false;
                }

                ReportSYS.Print();

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);

                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "ReportEditor.cs PrintPosPosTurnover (#PrintPosPosTurnover)",
                            ex,
                            "");

                return false;
            }

        }

        /// <summary>
        /// Outputs a work-order document for voucher _bilagsnr. It reads either the open or the
        /// finished variant of the task headers and lines, adds firm info, the employee list and a
        /// table of task-status enum values, and hands ReportSYS to GenerateReport and then to
        /// OutPutReport with the given number of copies.
        /// </summary>
        public bool PrintArbejdsOrdreBilag(ReportDetail RepDetail, int _bilagsnr, int numberofcopies, string _shortlang, bool _finishTask)
        {
            try
            {
                Landaro.Utilities.RepOutputType _OutputTo = (Landaro.Utilities.RepOutputType)Landaro.Utilities.GlobalVar.PrintOutputTo;

                //Document Type
                Landaro.Utilities.ReportDocTyper DocType = default(Landaro.Utilities.ReportDocTyper);
                // The text of RepDetail.DocumentType must parse as an int before it is cast to
                // ReportDocTyper. If it does not, int.Parse throws and the method returns false.
                DocType = (Landaro.Utilities.ReportDocTyper)(int.Parse(RepDetail.DocumentType.ToString()));

                // The description of the document type becomes the title shown in the wait form's
                // text.
                string _ReportTitle = Landaro.Utilities.SystemEnums.GetDescription(DocType);

                _runWaitForm = new SplashScreen.CWaitFormSmall();

                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName,
                "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Generere " + _ReportTitle + " UDSKRIFT.", 200);

                //get firminfo

                DataTable firminfo = new DataTable("FIRMINFO");
                firminfo =  Landaro.DAL.DBFirminfoFunc.GetFirmInfo();


                DataTable dtOpgaveHoved = new DataTable();
                DataTable dtOpgaveLinjer = new DataTable();

                // Exactly one of these two blocks runs. _finishTask selects the Finish queries for
                // both headers and lines, and both sets are read with type 0 and _bilagsnr.
                if ( !_finishTask)
                {
                    dtOpgaveHoved = Landaro.DAL.DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0, _bilagsnr);
                    dtOpgaveLinjer = Landaro.DAL.DBOpgavebilagFunc.GetAllOpgavebilagLinierByType(0, _bilagsnr);
                   
                }
                    if ( _finishTask)
                    {
                        dtOpgaveHoved = Landaro.DAL.DBOpgavebilagFunc.GetAllOpgavebilagHovederByTypeFinish(0, _bilagsnr);
                        dtOpgaveLinjer = Landaro.DAL.DBOpgavebilagFunc.GetAllOpgavebilagLinierByTypeFinish(0, _bilagsnr);
                    }



                DataTable dtMedarbejdere = Landaro.DAL.DBMedarbejderFunc.GetMedarbejdere();

                Landaro.Utilities.OpgaveStatusTypes enumOpgaveStatus = default(Landaro.Utilities.OpgaveStatusTypes);
                // The status table is built from the OpgaveStatusTypes enum type and registered as
                // OpgaveStatus, so the layout can show status names.
                DataTable dtOpgaveStatus = Landaro.Utilities.SystemEnums.EnumToDataTable(enumOpgaveStatus.GetType());

                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                // StartDato is today and SlutDato is today plus one calendar month, both passed as
                // short-date strings in the current culture.
                ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                ReportSYS.SetParameterValue("ByUser", Landaro.Utilities.GlobalVar._CurrentUser);

                // The wait form is closed before GenerateReport runs.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                // GenerateReport receives ReportSYS, the report name, the _reporttype field, the
                // file in use, the language code and the designer control. The data below is
                // registered after it returns.
                GenerateReport(ReportSYS,
                    RepDetail.ReportName,
                    _reporttype,
                    RepDetail.FileInUse,
                    _shortlang,
                    designerControl1 ,
                    RepDetail.OtherLayoutToPDF,
                    false);


                    // These five names must match the data sources in the layout that ReportSYS
                    // holds once GenerateReport has run.
                    ReportSYS.RegisterData(firminfo, "Firmaoplysninger");
                    ReportSYS.RegisterData(dtOpgaveHoved, "Opgaver");
                    ReportSYS.RegisterData(dtOpgaveLinjer, "OpgaveLinjer");
                    ReportSYS.RegisterData(dtMedarbejdere, "Medarbejder");
                    ReportSYS.RegisterData(dtOpgaveStatus, "OpgaveStatus");


                    ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                    ReportSYS.GetDataSource("Opgaver").Enabled = true;
                    ReportSYS.GetDataSource("OpgaveLinjer").Enabled = true;
                    ReportSYS.GetDataSource("Medarbejder").Enabled = true;
                    ReportSYS.GetDataSource("OpgaveStatus").Enabled = true;

                designerControl1.RefreshLayout();

                    // The copy count is set on ReportSYS before OutPutReport is called.
                    ReportSYS.PrintSettings.Copies = numberofcopies;

                    OutPutReport(ReportSYS, _OutputTo, RepDetail);

                        return true;
                    }
                    catch (Exception ex)
                    {
                // The error path closes the wait form again, shows the message and logs the
                // exception with this method's tag.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                        MessageBox.Show("Fejl: " + ex.Message);

                        Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                    "ReportEditor.cs PrintArbejdsOrdreBilag (#ArbejdsOrdreBilag)",
                                    ex,
                                    "");

                        return false;
                    }
                }
            }
}
