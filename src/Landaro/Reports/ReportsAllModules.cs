/*
 * Prints a DataTable through a stored FastReport layout. The constructor keeps only the report
 * type from the detail record, in a static field shared by every instance. PrintGrid opens a
 * database connection and checks that the layout exists. It then loads the layout, sets the Title
 * parameter and registers a company-info table and the grid as data sources. Finally it picks the
 * printer, prepares the report and hands it to the shared output routine. Exceptions are logged;
 * PrintGrid also shows them to the user and returns false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.DAL;
using Landaro.Utilities.Loader;
using static Landaro.Utilities.ReportOutputClass;
using System.Data;

using Landaro;
using Landaro.Functions;

using FastReport;
using FastReport.Export.Pdf;
using FastReport.Design;
using FastReport.Design.StandardDesigner;
using Microsoft.Win32;
using System.Drawing.Printing;

namespace Landaro.Reports
{
    public class ReportsAllModules
    {
        /// <summary>
        /// Static, so each new instance overwrites the value for all instances.
        /// </summary>
        static int _reporttype;
        public static WaitFormSmall _runWaitForm;

        /// <summary>
        /// Only RepDetail.ReportType is read here; an exception, such as one from a null RepDetail,
        /// is logged rather than thrown.
        /// </summary>
        public ReportsAllModules(ReportDetailData RepDetail, bool edit, bool create)
        {

            try
            {
                _reporttype = RepDetail.ReportType;
            }
            catch (Exception catcherror)
            {
                // The timestamp has slashes and spaces replaced by underscores and colons removed
                // before it is passed to the logger.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportsAllModules.cs ReportsAllModules 01 (#InitializeComponent)", catcherror,"");
            }
        }

        /// <summary>
        /// Returns true once the report is prepared and sent to output. It returns false when the
        /// layout is not found, Prepare fails or any exception occurs.
        /// </summary>
        public bool PrintGrid(ReportDetailData RepDetail,DataTable GridContent,bool LandscapeOrientation,string ReportTitle)
        {
            bool PrintOk = false;

            try
            {

                FastReport.Report TestRapport = new FastReport.Report();
                FastReport.Design.StandardDesigner.DesignerControl TestRapportDesigner = new FastReport.Design.StandardDesigner.DesignerControl();

                using (var db = new DAL.db_conn())
                {

                    // When no layout matches, nothing is printed and false is returned without a
                    // message.
                    if (ReportFunctions.report_exist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, RepDetail.ReportLanguage,RepDetail.OtherLayoutToPDF,false, db.da) == true)
                    {
                        // Fills TestRapport and TestRapportDesigner through their ref parameters.
                        ReportFunctions.GenerateReport(ref TestRapport, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, RepDetail.ReportLanguage, ref TestRapportDesigner, RepDetail.OtherLayoutToPDF,false);

                        TestRapport.SetParameterValue("Title", ReportTitle);

                        #region Registrer alle tabeller i firma rapport
                        // Wrapping the single company record in a list lets ListConverter produce
                        // a one-row DataTable.
                        List<FIRMINFO> TempFirmainfo = new List<FIRMINFO>();
                        TempFirmainfo.Add(InMemoryLists.CompanyInfo());
                        TestRapport.RegisterData(ListConverter.ListConverter_ToDataTable(TempFirmainfo), "Firmaoplysninger");
                        #endregion

                        // The names given here must match the data source names used in the
                        // layout.
                        TestRapport.RegisterData(GridContent, "GridContent");

                        ((FastReport.Data.DataComponentBase)TestRapport.GetDataSource("Firmaoplysninger")).Enabled = true;
                        (TestRapport.GetDataSource("GridContent") as FastReport.Data.DataComponentBase).Enabled = true; //Vær sikker på at data tabeller er enabled, ellers sker der ikke noget på rapporten!

                        
                        //If a default printer is set, print to it without showing the print dialog
                        if (RepDetail.RaportDefaultPrinter != "")
                        {
                            // With a blank printer name, the printer and dialog settings loaded
                            // with the layout are left as they are.
                            TestRapport.PrintSettings.Printer = RepDetail.RaportDefaultPrinter;
                            TestRapport.PrintSettings.ShowDialog = false;
                        }

                        // The output target comes from a global integer cast to the RepOutputType
                        // enum.
                        RepOutputType reportPrintMeth = (RepOutputType)GlobalVar.PrintOutputTo;

                        //Print the content... or open print window
                        if (TestRapport == null ? false : TestRapport.Prepare())
                        {
                            // If no object named Page1 exists or it is not a ReportPage, this is
                            // null and the next line throws into the catch, which returns false.
                            FastReport.ReportPage PageLandscape = TestRapport.FindObject("Page1") as ReportPage;

                            PageLandscape.Landscape = LandscapeOrientation;

                            OutputSettings settings = new OutputSettings
                            {
                                ThisReport = TestRapport,
                                OutputType = reportPrintMeth,
                                ReportDetail = RepDetail,
                                FileName_identification = "",
                                ShowMessageBox = false
                            };
                            ReportFunctions.OutPutReport_Mdi(settings);

                            PrintOk = true;
                        }
                        else
                        {
                            PrintOk = false;
                        }

                    }
                }

                return PrintOk;
            }
            catch (Exception catcherror)
            {
                PrintOk = false;
                // The message shown to the user is the exception text prefixed with "Fejl: ".
                LandaroMessageBox.Show("Fejl: " + catcherror.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintPosReceipt (#PosReceipt)", catcherror,"");

                return PrintOk;
            }
        }

    }
}
