/*
 * Builds and outputs reports for the editor form. Each Print method builds a ReportDetail from a
 * fixed report name and the country code "dk", loads that layout into the shared ReportSYS object
 * and registers company info plus report-specific tables on it. It then sets parameters, refreshes
 * designerControl1, and either previews the report with Show or hands it to OutPutReport. Three
 * methods first ask for output type and copies through PromptPrint and store the choice in
 * GlobalVar.PrintOutputTo and PrintCopies, where -1 marks a cancel; two of these also ask for a
 * date. make_quarter turns a year and a quarter number into a three-month date range.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;

namespace Landaro.Reports
{
    public partial class ReportEditor : Form
    {
        /// <summary>
        /// PrintKreSaldoList
        /// </summary>
        public bool PrintKreSaldoList(int id)
        {
            // Creditor balance list: asks for output options, then a date, loads the KreSaldoliste
            // layout, fills it with creditor balances for that date and sends it to OutPutReport;
            // returns true only after output, false on cancel or exception.
            try
            {
                DBReports _reportBl = new DBReports();
                DataTable rData = new DataTable();
                string landekode = "dk";
                // reportInfo is built only from the report name and landekode, and supplies the
                // layout FilePath, the default NumCopies and the object handed to OutPutReport
                // later.
                ReportDetail reportInfo = new ReportDetail(default(int?), "KreSaldoliste", default(int?), default(int?), default(int?), landekode);
                ReportDetail.ReportExist(reportInfo.ReportName, reportInfo.ReportType, reportInfo.FileInUse, "dk", reportInfo.OtherLayoutToPDF, false);
                PromptPrint prt = new PromptPrint(false);
                // The copies box starts at the report's configured copy count, so pressing OK
                // without changes keeps that count.
                prt.tbNumberOfCopies.Value = reportInfo.NumCopies;
                DialogResult dialog_res = prt.ShowDialog();
                // The three branches map the dialog outcome onto GlobalVar: OK takes the chosen
                // output index and copies, Cancel stores -1 in both as a cancelled marker, and any
                // other result falls back to output index 0 with one copy.
                if (dialog_res == DialogResult.OK)
                {
                    GlobalVar.PrintOutputTo = prt.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)prt.tbNumberOfCopies.Value;
                }
                else if (dialog_res == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }
                // The settings are already copied into GlobalVar, so the prompt can be disposed
                // before they are tested.
                prt.Dispose();
                // A cancelled prompt, or any output index below 0, skips everything and returns
                // false; the index is then cast straight to RepOutputType, so the prompt's entry
                // order has to match that enum's order.
                if (GlobalVar.PrintOutputTo > -1)
                {
                    RepOutputType outputType = (RepOutputType)GlobalVar.PrintOutputTo;
                    GlobalFormLib.SelectToDate fromDateForm = new GlobalFormLib.SelectToDate();
                    fromDateForm.dtpList_date.DateTime = System.DateTime.Today; // set default selection to today.
                    fromDateForm.dtpList_date.ReadOnly = false;
                    DialogResult dres1 = fromDateForm.ShowDialog();
                    // Cancelling the date dialog disposes it and returns false without loading the
                    // layout.
                    if (dres1 == DialogResult.OK)
                    {
                        DateTime periodeDate1 = fromDateForm.selected_full_date;
                        fromDateForm.Dispose();
                        // Load puts the layout from reportInfo.FilePath into ReportSYS, and
                        // designerControl1 is then pointed at that same report object.
                        ReportSYS.Load(reportInfo.FilePath);
                        designerControl1.Report = ReportSYS;
                        DataTable dtFirminfo = new DataTable("FIRMINFO");
                        dtFirminfo = DBFirminfoFunc.GetFirmInfo();
                        var dac = new Landaro.DAL.DBKreditor();
                        // Balances are fetched for the chosen date, and the same date without its
                        // time part goes into pTilPeriode, so data and parameter use one date.
                        DataTable rData1 = dac.GetKreditorSaldoListe(periodeDate1);
                        ReportSYS.DoublePass = true;
                        ReportSYS.SetParameterValue("pTilPeriode", periodeDate1.Date);
                        // Each table is registered under a name and later enabled by looking that
                        // same name up with GetDataSource, so the two strings must match.
                        ReportSYS.RegisterData(rData1, "KreditorSaldoliste");
                        ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("KreditorSaldoliste").Enabled = true;

                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        designerControl1.RefreshLayout();
                        // OutPutReport receives the output type chosen in the prompt; ReportSYS is
                        // disposed once output is done.
                        OutPutReport(ReportSYS, outputType, reportInfo);
                        ReportSYS.Dispose();
                        return true;
                    }
                    fromDateForm.Dispose();
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                // On any failure the report object is disposed, the message is shown with the Fejl
                // prefix, the exception is logged and false is returned.
                ReportSYS.Dispose();
                MessageBox.Show("Fejl: " + ex.Message);
                // The timestamp argument is DateTime.Now as text with slashes and spaces turned
                // into underscores and colons dropped, so a time part like 13:45:10 becomes
                // 134510; the third argument names the method in the log.
                Utilities.Log_files.Error_log_email("TryCatch", ((System.DateTime)DateTime.Now).ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintKreSaldoList (#KreSaldoList)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// PrintLagSaldoList
        /// </summary>
        public bool PrintLagSaldoList(int id)
        {
            // Stock balance list: same prompt logic as PrintKreSaldoList but with no date dialog;
            // the item data is the in-memory Vare table from GlobalVar._dsStaticVare, registered
            // as it stands.
            try
            {
                DBReports _reportBl = new DBReports();
                DataTable rData = new DataTable();
                string landekode = "dk";
                ReportDetail reportInfo = new ReportDetail(default(int?), "LagSaldoliste", default(int?), default(int?), default(int?), landekode);
                ReportDetail.ReportExist(reportInfo.ReportName, reportInfo.ReportType, reportInfo.FileInUse, "dk", reportInfo.OtherLayoutToPDF, false);
                PromptPrint prt = new PromptPrint(false);
                prt.tbNumberOfCopies.Value = reportInfo.NumCopies;
                DialogResult dialog_res = prt.ShowDialog();
                if (dialog_res == DialogResult.OK)
                {
                    GlobalVar.PrintOutputTo = prt.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)prt.tbNumberOfCopies.Value;
                }
                else if (dialog_res == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }
                prt.Dispose();
                if (GlobalVar.PrintOutputTo > -1)
                {
                    RepOutputType outputType = (RepOutputType)GlobalVar.PrintOutputTo;

                    ReportSYS.Load(reportInfo.FilePath);
                    designerControl1.Report = ReportSYS;
                    DataTable dtFirminfo = new DataTable("FIRMINFO");
                    dtFirminfo = DBFirminfoFunc.GetFirmInfo();
                    // The shared Vare table is registered directly, not copied, so the report
                    // reads whatever that DataSet holds at this moment.
                    ReportSYS.RegisterData(GlobalVar._dsStaticVare.Tables["Vare"], "Vare");
                    ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");
                    ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                    ReportSYS.GetDataSource("Vare").Enabled = true;
                    ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    designerControl1.RefreshLayout();
                    OutPutReport(ReportSYS, outputType, reportInfo);
                    ReportSYS.Dispose();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Errors are shown and logged and false is returned.
                MessageBox.Show("Fejl: " + ex.Message);
                Utilities.Log_files.Error_log_email("TryCatch", ((System.DateTime)DateTime.Now).ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintLagSaldoList (#LagSaldoList)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// PrintLagSalgPris
        /// </summary>
        public bool PrintLagSalgPris(int id)
        {
            // Sales price list: no print prompt and no date. The layout gets company info, the
            // in-memory Vare table, the connection string and the active standard currency, and is
            // previewed with ReportSYS.Show instead of OutPutReport, so GlobalVar print settings
            // are not touched.
            try
            {
                DBReports _reportBl = new DBReports();
                DataTable rData = new DataTable();
                string landekode = "dk";
                ReportDetail reportInfo = new ReportDetail(default(int?), "LagSalgPris", default(int?), default(int?), default(int?), landekode);
                ReportDetail.ReportExist(reportInfo.ReportName, reportInfo.ReportType, reportInfo.FileInUse, "dk", reportInfo.OtherLayoutToPDF, false);

                ReportSYS.Load(reportInfo.FilePath);
                designerControl1.Report = ReportSYS;
                DataTable dtFirminfo = new DataTable("FIRMINFO");
                dtFirminfo = DBFirminfoFunc.GetFirmInfo();
                ReportSYS.RegisterData(GlobalVar._dsStaticVare.Tables["Vare"], "Vare");
                ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");
                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("Vare").Enabled = true;
                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                // StandardValuta carries GlobalVar.ActiveStdValuta into the report; ReportSYS is
                // not disposed after Show in this method.
                ReportSYS.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                designerControl1.RefreshLayout();
                ReportSYS.Show();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);
                Utilities.Log_files.Error_log_email("TryCatch", ((System.DateTime)DateTime.Now).ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintLagSalgPris (#LagSalgPris)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// PrintLagSalgPrisPrGruppe
        /// </summary>
        public bool PrintLagSalgPrisPrGruppe(int id)
        {
            // Sales price per group: as PrintLagSalgPris, plus the item group table from
            // DBVaregrupperFunc registered as VARGRP beside Vare.
            try
            {
                DBReports _reportBl = new DBReports();
                DataTable rData = new DataTable();
                string landekode = "dk";
                ReportDetail reportInfo = new ReportDetail(default(int?), "LagSalgPrisGr", default(int?), default(int?), default(int?), landekode);
                ReportDetail.ReportExist(reportInfo.ReportName, reportInfo.ReportType, reportInfo.FileInUse, "dk", reportInfo.OtherLayoutToPDF, false);

                ReportSYS.Load(reportInfo.FilePath);
                designerControl1.Report = ReportSYS;
                DataTable dtFirminfo = new DataTable("FIRMINFO");
                dtFirminfo = DBFirminfoFunc.GetFirmInfo();
                DataTable dtVare = DBVaregrupperFunc.GetAllVaregrupper();

                ReportSYS.RegisterData(GlobalVar._dsStaticVare.Tables["Vare"], "Vare");
                ReportSYS.RegisterData(dtVare, "VARGRP");
                ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");
                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("Vare").Enabled = true;
                ReportSYS.GetDataSource("VARGRP").Enabled = true;
                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                ReportSYS.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                designerControl1.RefreshLayout();
                ReportSYS.Show();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);
                Utilities.Log_files.Error_log_email("TryCatch", ((System.DateTime)DateTime.Now).ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintLagSalgPrisPrGruppe (#LagSalgPrisPrGruppe)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// PrintLagKostPrisPrGruppe
        /// </summary>
        public bool PrintLagKostPrisPrGruppe(int id)
        {
            // Cost price per group: as the sales-price-per-group report, with an extra Lagerkoder
            // table built from the Lagerkoder enum.
            try
            {
                DBReports _reportBl = new DBReports();
                DataTable rData = new DataTable();
                string landekode = "dk";
                ReportDetail reportInfo = new ReportDetail(default(int?), "LagKostPrisGr", default(int?), default(int?), default(int?), landekode);
                ReportDetail.ReportExist(reportInfo.ReportName, reportInfo.ReportType, reportInfo.FileInUse, "dk", reportInfo.OtherLayoutToPDF, false);

                ReportSYS.Load(reportInfo.FilePath);
                designerControl1.Report = ReportSYS;
                DataTable dtFirminfo = new DataTable("FIRMINFO");
                dtFirminfo = DBFirminfoFunc.GetFirmInfo();
                DataTable dtVare = DBVaregrupperFunc.GetAllVaregrupper();

                // ---------------------------------------------------------
                // add lagerkoder
                var myenum = default(Lagerkoder);
                // default(Lagerkoder) serves only to obtain the enum type. EnumToDataTable turns
                // it into rows, the table is renamed to the name used at registration, and
                // AcceptChanges marks the new rows unchanged.
                DataTable dt = SystemEnums.EnumToDataTable(myenum.GetType());
                dt.TableName = "Lagerkoder";
                dt.AcceptChanges();
                // ---------------------------------------------------------

                ReportSYS.RegisterData(GlobalVar._dsStaticVare.Tables["Vare"], "Vare");
                ReportSYS.RegisterData(dtVare, "VARGRP");
                ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");
                ReportSYS.RegisterData(dt, "Lagerkoder");
                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("Vare").Enabled = true;
                ReportSYS.GetDataSource("VARGRP").Enabled = true;
                ReportSYS.GetDataSource("Lagerkoder").Enabled = true;
                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                ReportSYS.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                designerControl1.RefreshLayout();
                ReportSYS.Show();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);
                Utilities.Log_files.Error_log_email("TryCatch", ((System.DateTime)DateTime.Now).ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintLagKostPrisPrGruppe (#LagKostPrisPrGruppe)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// PrintLagKostPrisPrGruppePrDato
        /// </summary>
        public bool PrintLagKostPrisPrGruppePrDato(int id)
        {
            // dialogResult is the return value and stays false unless output is reached. Unlike
            // PrintKreSaldoList, this method asks for the date before showing the print prompt.
            var dialogResult = false;
            DateTime myFromDatePeriode;
            try
            {
                GlobalFormLib.SelectToDate fromDateForm = new GlobalFormLib.SelectToDate();
                fromDateForm.dtpList_date.DateTime = System.DateTime.Today; // set default selection to today.
                fromDateForm.dtpList_date.ReadOnly = false;
                DialogResult dres = fromDateForm.ShowDialog();

                if (dres == DialogResult.OK)
                {
                    myFromDatePeriode = fromDateForm.selected_full_date;
                    // One day is subtracted from the picked date, and this earlier date drives
                    // both the transaction lookup and the PrDato parameter; picking the first of a
                    // month gives the last day of the previous month.
                    myFromDatePeriode = myFromDatePeriode.AddDays(-1);
                    fromDateForm.Dispose();

                    DBReports _reportBl = new DBReports();
                    DataTable rData = new DataTable();
                    string landekode = "dk";
                    ReportDetail reportInfo = new ReportDetail(default(int?), "LagKostPrisGrPr", default(int?), default(int?), default(int?), landekode);
                    ReportDetail.ReportExist(reportInfo.ReportName, reportInfo.ReportType, reportInfo.FileInUse, "dk", reportInfo.OtherLayoutToPDF, false);
                    PromptPrint prt = new PromptPrint(false);
                    prt.tbNumberOfCopies.Value = reportInfo.NumCopies;
                    DialogResult dialog_res = prt.ShowDialog();
                    if (dialog_res == DialogResult.OK)
                    {
                        GlobalVar.PrintOutputTo = prt.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)prt.tbNumberOfCopies.Value;
                    }
                    else if (dialog_res == DialogResult.Cancel)
                    {
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;
                    }
                    else
                    {
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                    }
                    prt.Dispose();
                    // Cancelling the print prompt leaves dialogResult false; the date form is
                    // already disposed by then.
                    if (GlobalVar.PrintOutputTo > -1)
                    {
                        RepOutputType outputType = (RepOutputType)GlobalVar.PrintOutputTo;

                        ReportSYS.Load(reportInfo.FilePath);
                        designerControl1.Report = ReportSYS;
                        DataTable dtFirminfo = new DataTable("FIRMINFO");
                        dtFirminfo = DBFirminfoFunc.GetFirmInfo();

                        DataTable ndt = new DataTable("Vare");
                        // Copy takes the structure and rows of the Vare table, so the inventory
                        // values written below do not change GlobalVar._dsStaticVare. The new
                        // DataTable created on the line above is replaced here at once.
                        ndt = GlobalVar._dsStaticVare.Tables["Vare"].Copy();

                        DataTable dtVare = DBVaregrupperFunc.GetAllVaregrupper();

                        // ---------------------------------------------------------
                        // add lagerkoder
                        var myenum = default(Lagerkoder);
                        DataTable dt = SystemEnums.EnumToDataTable(myenum.GetType());
                        dt.TableName = "Lagerkoder";
                        dt.AcceptChanges();
                        // ---------------------------------------------------------

                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        // _runWaitForm is a field, so the catch block can close it if the per-item
                        // loop fails; it stays open while every item row is processed.
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Beregner lagerbeholdninger til UDSKRIFT.", 200);

                        // i counts processed rows, always j + 1, and drives the wait-form counter
                        // against the total row count.
                        var i = 0;
                        if (ndt.Rows.Count > 0)
                        {
                            // One connection serves every per-item query and is disposed after the
                            // last row; with no rows it is never created.
                            using (db_conn db = new db_conn())
                            {
                                for (var j = 0; j <= ndt.Rows.Count - 1; j++)
                                {
                                    i++;
                                    Utilities.wait_form.set_counter(i, ndt.Rows.Count, ref _runWaitForm, "Beregner på varenummer ", " ");

                                    // Transactions are fetched for the item number and the chosen
                                    // date. The sum of their quantity column becomes the row's
                                    // inventory, so quantities of 10 and -3 give 7, and an empty
                                    // result writes 0, so every row gets a value.
                                    DataTable trdt = db_inven_transactions_func.get_inven_transactions_by_item_no_available(db.da, ndt.Rows[j]["VareNr"].ToString(), myFromDatePeriode);

                                    if (trdt.Rows.Count > 0)
                                    {
                                        decimal qsum;
                                        qsum = SumCollunmInDataTable("quantity", trdt);
                                        ndt.Rows[j]["inventory"] = qsum;
                                        // AcceptChanges runs after each single write, once per
                                        // item, so the copy carries no pending changes when it is
                                        // registered.
                                        ndt.AcceptChanges();
                                    }
                                    else
                                    {
                                        decimal qsum = 0.00M;
                                        ndt.Rows[j]["inventory"] = qsum;
                                        ndt.AcceptChanges();
                                    }
                                }
                            }
                        }

                        // The wait form is closed before registration and output, so it is gone
                        // when the report appears.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        // The filled copy is registered under the name Vare, so this layout reads
                        // the computed inventory instead of the shared table.
                        ReportSYS.RegisterData(ndt, "Vare");
                        ReportSYS.RegisterData(dtVare, "VARGRP");
                        ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");
                        ReportSYS.RegisterData(dt, "Lagerkoder");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Vare").Enabled = true;
                        ReportSYS.GetDataSource("VARGRP").Enabled = true;
                        ReportSYS.GetDataSource("Lagerkoder").Enabled = true;
                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        ReportSYS.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                        ReportSYS.SetParameterValue("PrDato", myFromDatePeriode.ToShortDateString());
                        designerControl1.RefreshLayout();
                        OutPutReport(ReportSYS, outputType, reportInfo);
                        ReportSYS.Dispose();
                        dialogResult = true;
                    }
                }
                else
                {
                    fromDateForm.Dispose();
                }
            }
            catch (Exception ex)
            {
                // The wait form is only closed when the field holds one, since the failure may
                // come before it is created, for example in the dialogs or the layout load.
                if (_runWaitForm != null)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                MessageBox.Show("Fejl: " + ex.Message);
                Utilities.Log_files.Error_log_email("TryCatch", ((System.DateTime)DateTime.Now).ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintLagKostPrisPrGruppe (#LagKostPrisPrGruppe)", ex, "");
                dialogResult = false;
            }
            // Returns true only when output was reached; cancelling either dialog or any exception
            // gives false.
            return dialogResult;
        }

        /// <summary>
        /// make_quarter
        /// </summary>
        private void make_quarter(int year, int quarter, ref System.DateTime _fromDate, ref System.DateTime _toData)
        {
            // The start month is 4 + 3 * (quarter - 1), wrapped with % 12. Quarter 1 gives April,
            // 2 gives July, 3 gives October, and 4 gives 13 % 12 = 1, January of the same year
            // that was passed in. For integer quarters the result is never 0.
            System.DateTime myFromDays;
            System.DateTime myTodays;
            int backup_begin_month = (4 + 3 * (quarter - 1)) % 12;
            myFromDays = new DateTime(year, backup_begin_month, 1);
            // The end date is three months after the start, minus one day; a start on the first of
            // July gives the thirtieth of September.
            myTodays = myFromDays.AddMonths(3).AddDays(-1);
            _fromDate = myFromDays;
            _toData = myTodays;
        }
    }
}
