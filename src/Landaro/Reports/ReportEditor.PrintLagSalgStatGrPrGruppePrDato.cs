/*
 * Builds FastReport inventory, price and customer reports for the report editor form. Each method
 * resolves a layout file, loads it into the shared ReportSYS report and attaches it to
 * designerControl1. It then fetches DataTables, registers them under the names the layout uses,
 * enables those data sources, sets parameters and refreshes the layout. Finally it either shows a
 * preview or passes the report to OutPutReport. The quarterly sales method first adds computed
 * figures to the item table in memory, showing progress in the wait form held in _runWaitForm.
 * Each method catches its own exceptions, shows the message, logs it through
 * Log_files.Error_log_email and returns false.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlTypes;

using SplashScreen;

using ToolLib;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;
using FastReport;


namespace Landaro.Reports
{
    public partial class ReportEditor : System.Windows.Forms.Form
    {
        #region PrintLagSalgStatGrPrGruppePrDato
        /// <summary>
        /// Asks for a date, then for output type and copies. It then fills each item row with stock
        /// at that date plus four period quantities and sales amounts, and outputs the
        /// LagSalgStatGrPr layout together with item groups, company info and the Lagerkoder table.
        /// It returns true only when output is reached; it returns false when the date dialog is
        /// not confirmed, when the print prompt is cancelled, or on any exception.
        /// </summary>
        public bool PrintLagSalgStatGrPrGruppePrDato(int id)
        {
            // Stays false on every path that does not get through to the end of report output.
            bool result = false;

            try
            {
                GlobalFormLib.SelectYear f = new GlobalFormLib.SelectYear();
                // Only an OK result goes on; any other result disposes the dialog in the else
                // branch and the method returns false.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    DateTime SelectedDate = f.selected_full_date;
                    f.Dispose();

                    // The eight period dates all start as the selected date moved back one day,
                    // and each from/to pair is then passed by ref to make_quarter; the values it
                    // leaves are what the four sales queries in the loop use.
                    DateTime StatstikUD1_fromDate = f.selected_full_date;
                    StatstikUD1_fromDate = StatstikUD1_fromDate.AddDays(-1);
                    DateTime StatstikUD1_toDate = f.selected_full_date;
                    StatstikUD1_toDate = StatstikUD1_toDate.AddDays(-1);

                    DateTime StatstikUD2_fromDate = f.selected_full_date;
                    StatstikUD2_fromDate = StatstikUD2_fromDate.AddDays(-1);
                    DateTime StatstikUD2_toDate = f.selected_full_date;
                    StatstikUD2_toDate = StatstikUD2_toDate.AddDays(-1);

                    DateTime StatstikUD3_fromDate = f.selected_full_date;
                    StatstikUD3_fromDate = StatstikUD3_fromDate.AddDays(-1);
                    DateTime StatstikUD3_toDate = f.selected_full_date;
                    StatstikUD3_toDate = StatstikUD3_toDate.AddDays(-1);

                    DateTime StatstikUD4_fromDate = f.selected_full_date;
                    StatstikUD4_fromDate = StatstikUD4_fromDate.AddDays(-1);
                    DateTime StatstikUD4_toDate = f.selected_full_date;
                    StatstikUD4_toDate = StatstikUD4_toDate.AddDays(-1);

                    // Every call gets SelectedDate.Year, but the second argument differs: UD1 gets
                    // 4, UD2 gets 1, UD3 gets 2 and UD4 gets 3. So stk1/salg1 hold figures for the
                    // range made with 4, and stk4/salg4 hold those made with 3.
                    make_quarter(SelectedDate.Year, 4, ref StatstikUD1_fromDate, ref StatstikUD1_toDate);
                    make_quarter(SelectedDate.Year, 1, ref StatstikUD2_fromDate, ref StatstikUD2_toDate);
                    make_quarter(SelectedDate.Year, 2, ref StatstikUD3_fromDate, ref StatstikUD3_toDate);
                    make_quarter(SelectedDate.Year, 3, ref StatstikUD4_fromDate, ref StatstikUD4_toDate);


                    DBReports DBReportsOB = new DBReports();
                    DataTable LagOptaltKv = new DataTable();

                    string lang = "dk";
                    // The ReportDetail for LagSalgStatGrPr in the dk language supplies NumCopies
                    // for the prompt and FilePath for loading the layout.
                    ReportDetail LagSalgStatGrPr = new ReportDetail(null, "LagSalgStatGrPr", null, null, null, lang);
                    ReportDetail.ReportExist(LagSalgStatGrPr.ReportName, LagSalgStatGrPr.ReportType, LagSalgStatGrPr.FileInUse, "dk", LagSalgStatGrPr.OtherLayoutToPDF, false);

                    // The prompt starts with the layout's NumCopies, and its choices go into the
                    // shared GlobalVar.PrintOutputTo and GlobalVar.PrintCopies.
                    PromptPrint f1 = new PromptPrint(false);
                    f1.tbNumberOfCopies.Value = LagSalgStatGrPr.NumCopies;
                    DialogResult printResult = f1.ShowDialog();
                    if (printResult == DialogResult.OK)
                    {
                        GlobalVar.PrintOutputTo = f1.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = int.Parse(f1.tbNumberOfCopies.Value.ToString());
                    }
                    else if (printResult == DialogResult.Cancel)
                    {
                        // Cancel writes -1 to both, which the check below uses to skip building
                        // and outputting the report.
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;
                    }
                    else
                    {
                        // Any other dialog result falls back to output index 0 and a single copy,
                        // so the report is still produced.
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                    }
                    f1.Dispose();

                    if (GlobalVar.PrintOutputTo > -1)
                    {
                        // The combo box index is cast straight to RepOutputType, so the item order
                        // in cbPrintTypeOutput has to match the enum's order.
                        RepOutputType OutputType = (RepOutputType)GlobalVar.PrintOutputTo;

                        ReportSYS.Load(LagSalgStatGrPr.FilePath);
                        designerControl1.Report = ReportSYS;

                        DataTable FirmInfo = new DataTable("FIRMINFO");
                        // The table created on the line above is replaced by the one GetFirmInfo
                        // returns, so the FIRMINFO name does not carry over; the same holds for
                        // vare below.
                        FirmInfo = DBFirminfoFunc.GetFirmInfo();

                        DataTable vare = new DataTable("Vare");
                        vare = DBVareFunc.GetVare();

                        DataColumn column;

                        // Adds eight decimal columns, stk1 to stk4 for quantities and salg1 to
                        // salg4 for amounts. Because DefaultValue is 0 and nulls are refused, rows
                        // already in the table get 0 when each column is added.
                        column = new DataColumn("stk1");
                        column.DataType = System.Type.GetType("System.Decimal");
                        column.DefaultValue = 0.00M;
                        column.AllowDBNull = false;
                        vare.Columns.Add(column);

                        column = new DataColumn("stk2");
                        column.DataType = System.Type.GetType("System.Decimal");
                        column.DefaultValue = 0.00M;
                        column.AllowDBNull = false;
                        vare.Columns.Add(column);

                        column = new DataColumn("stk3");
                        column.DataType = System.Type.GetType("System.Decimal");
                        column.DefaultValue = 0.00M;
                        column.AllowDBNull = false;
                        vare.Columns.Add(column);

                        column = new DataColumn("stk4");
                        column.DataType = System.Type.GetType("System.Decimal");
                        column.DefaultValue = 0.00M;
                        column.AllowDBNull = false;
                        vare.Columns.Add(column);

                        column = new DataColumn("salg1");
                        column.DataType = System.Type.GetType("System.Decimal");
                        column.DefaultValue = 0.00M;
                        column.AllowDBNull = false;
                        vare.Columns.Add(column);

                        column = new DataColumn("salg2");
                        column.DataType = System.Type.GetType("System.Decimal");
                        column.DefaultValue = 0.00M;
                        column.AllowDBNull = false;
                        vare.Columns.Add(column);

                        column = new DataColumn("salg3");
                        column.DataType = System.Type.GetType("System.Decimal");
                        column.DefaultValue = 0.00M;
                        column.AllowDBNull = false;
                        vare.Columns.Add(column);

                        column = new DataColumn("salg4");
                        column.DataType = System.Type.GetType("System.Decimal");
                        column.DefaultValue = 0.00M;
                        column.AllowDBNull = false;
                        vare.Columns.Add(column);

                        // Marks the rows unchanged after the schema change; the loop calls
                        // AcceptChanges again after writing each row.
                        vare.AcceptChanges();

                        DataTable VARGRP = DBVaregrupperFunc.GetAllVaregrupper();

                        // The variable only supplies its type, so that EnumToDataTable can turn
                        // the Lagerkoder enum into a table that is registered for the layout.
                        Lagerkoder types = 0;
                        DataTable lagerkoderTable = SystemEnums.EnumToDataTable(types.GetType());
                        lagerkoderTable.TableName = "Lagerkoder";
                        lagerkoderTable.AcceptChanges();

                        // The wait form goes into the _runWaitForm field, not a local, so the
                        // catch block can close it if the loop throws.
                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Beregner lagerbeholdninger til UDSKRIFT.", 200);

                        int _var_antal = 0;
                        // With no items, the loop and its connection are skipped and the report is
                        // built from the empty table.
                        if (vare.Rows.Count > 0)
                        {
                            // One connection serves the whole loop. Each item runs five queries,
                            // so a list of 250 items makes 1250 calls.
                            using (db_conn m_Conn = new db_conn())
                            {
                                for (int w = 0; w <= vare.Rows.Count - 1; w++)
                                {
                                    _var_antal += 1;
                                    // The counter runs from 1 up to vare.Rows.Count; for example,
                                    // the third item of 250 is shown as 3 of 250.
                                    wait_form.set_counter(_var_antal, vare.Rows.Count, ref _runWaitForm, "Beregner på varenummer ", " ");

                                    // Stock on hand is queried by item number and SelectedDate
                                    // alone, while the four sales queries use the period pairs
                                    // built above.
                                    DataTable LAGER = db_inven_transactions_func.get_inven_transactions_by_item_no_available(m_Conn.da, vare.Rows[w]["VareNr"].ToString(), SelectedDate);

                                    DataTable StatstikUD1 = new DataTable();
                                    DataTable StatstikUD2 = new DataTable();
                                    DataTable StatstikUD3 = new DataTable();
                                    DataTable StatstikUD4 = new DataTable();

                                    StatstikUD1 = db_inven_transactions_func.get_inven_transactions_by_item_no_sales_quarterly(m_Conn.da, vare.Rows[w]["VareNr"].ToString(), StatstikUD1_fromDate, StatstikUD1_toDate);
                                    StatstikUD2 = db_inven_transactions_func.get_inven_transactions_by_item_no_sales_quarterly(m_Conn.da, vare.Rows[w]["VareNr"].ToString(), StatstikUD2_fromDate, StatstikUD2_toDate);
                                    StatstikUD3 = db_inven_transactions_func.get_inven_transactions_by_item_no_sales_quarterly(m_Conn.da, vare.Rows[w]["VareNr"].ToString(), StatstikUD3_fromDate, StatstikUD3_toDate);
                                    StatstikUD4 = db_inven_transactions_func.get_inven_transactions_by_item_no_sales_quarterly(m_Conn.da, vare.Rows[w]["VareNr"].ToString(), StatstikUD4_fromDate, StatstikUD4_toDate);

                                    // If none of the five result tables has rows, the else branch
                                    // writes zeros instead of summing. Otherwise every table is
                                    // summed, including any that are empty.
                                    if ((LAGER.Rows.Count > 0 || StatstikUD1.Rows.Count > 0 || StatstikUD2.Rows.Count > 0 || StatstikUD3.Rows.Count > 0 || StatstikUD4.Rows.Count > 0))
                                    {
                                        // Sales sums are negated, so a summed quantity of -5 shows
                                        // as 5 in stk; the amount_total_rv sums for salg get the
                                        // same sign flip. SumLager is not negated.
                                        decimal StatSum1 = SumCollunmInDataTable("quantity", StatstikUD1) * (-1);
                                        decimal StatSum2 = SumCollunmInDataTable("quantity", StatstikUD2) * (-1);
                                        decimal StatSum3 = SumCollunmInDataTable("quantity", StatstikUD3) * (-1);
                                        decimal StatSum4 = SumCollunmInDataTable("quantity", StatstikUD4) * (-1);

                                        decimal SumStat1 = SumCollunmInDataTable("amount_total_rv", StatstikUD1) * (-1);
                                        decimal SumStat2 = SumCollunmInDataTable("amount_total_rv", StatstikUD2) * (-1);
                                        decimal SumStat3 = SumCollunmInDataTable("amount_total_rv", StatstikUD3) * (-1);
                                        decimal SumStat4 = SumCollunmInDataTable("amount_total_rv", StatstikUD4) * (-1);

                                        decimal SumLager = SumCollunmInDataTable("quantity", LAGER);

                                        // The inventory column is not added in this method, so it
                                        // must already be in the table GetVare returns; otherwise
                                        // the assignment throws and the catch block ends the run.
                                        vare.Rows[w]["inventory"] = SumLager;

                                        vare.Rows[w]["stk1"] = StatSum1;
                                        vare.Rows[w]["stk2"] = StatSum2;
                                        vare.Rows[w]["stk3"] = StatSum3;
                                        vare.Rows[w]["stk4"] = StatSum4;

                                        vare.Rows[w]["salg1"] = SumStat1;
                                        vare.Rows[w]["salg2"] = SumStat2;
                                        vare.Rows[w]["salg3"] = SumStat3;
                                        vare.Rows[w]["salg4"] = SumStat4;
                                        vare.AcceptChanges();
                                    }
                                    else
                                    {
                                        // Writing explicit zeros also overwrites whatever
                                        // inventory value GetVare loaded for items with neither
                                        // stock nor sales rows.
                                        decimal StatSum1 = 0.00M;
                                        decimal StatSum2 = 0.00M;
                                        decimal StatSum3 = 0.00M;
                                        decimal StatSum4 = 0.00M;

                                        decimal SumStat1 = 0.00M;
                                        decimal SumStat2 = 0.00M;
                                        decimal SumStat3 = 0.00M;
                                        decimal SumStat4 = 0.00M;

                                        decimal SumLager = 0.00M;

                                        vare.Rows[w]["inventory"] = SumLager;

                                        vare.Rows[w]["stk1"] = StatSum1;
                                        vare.Rows[w]["stk2"] = StatSum2;
                                        vare.Rows[w]["stk3"] = StatSum3;
                                        vare.Rows[w]["stk4"] = StatSum4;

                                        vare.Rows[w]["salg1"] = SumStat1;
                                        vare.Rows[w]["salg2"] = SumStat2;
                                        vare.Rows[w]["salg3"] = SumStat3;
                                        vare.Rows[w]["salg4"] = SumStat4;
                                        vare.AcceptChanges();
                                    }
                                }
                            }
                        }
                        // The wait form is closed before registration and output, so it is gone
                        // before the report appears.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        // Each name given to RegisterData is looked up again with GetDataSource to
                        // enable it, and these names must be the ones the layout uses.
                        ReportSYS.RegisterData(vare, "Vare");
                        ReportSYS.RegisterData(VARGRP, "VARGRP");
                        ReportSYS.RegisterData(FirmInfo, "Firmaoplysninger");
                        ReportSYS.RegisterData(lagerkoderTable, "Lagerkoder");

                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Vare").Enabled = true;
                        ReportSYS.GetDataSource("VARGRP").Enabled = true;
                        ReportSYS.GetDataSource("Lagerkoder").Enabled = true;

                        // PrDato carries the selected date as text in the current culture's short
                        // date pattern.
                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        ReportSYS.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                        ReportSYS.SetParameterValue("PrDato", SelectedDate.ToShortDateString());

                        designerControl1.RefreshLayout();

                        // OutPutReport receives the output type chosen in the prompt and the
                        // report detail; ReportSYS is disposed right after it returns.
                        OutPutReport(ReportSYS, OutputType, LagSalgStatGrPr);
                        ReportSYS.Dispose();

                        result = true;
                    }
                }
                else
                {
                    f.Dispose();
                }
            }
            catch (Exception err)
            {
                // The wait form may not exist yet or may already be closed when the exception
                // happens, so it is closed only if it is still live.
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }

                MessageBox.Show("Fejl: " + err.Message);
                // The timestamp argument is DateTime.Now as text, with slashes and spaces turned
                // into underscores and colons removed.
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "ReportEditor.cs PrintLagKostPrisPrGruppe (#LagKostPrisPrGruppe)", err, "");
                result = false;
            }

            return result;
        }
        #endregion PrintLagSalgStatGrPrGruppePrDato


        #region PrintLagSalgGruppePris
        /// <summary>
        /// Previews the LagSalgGruppePris layout filled with items, sales price codes, item sales
        /// prices and company info, without asking the user anything.
        /// </summary>
        public bool PrintLagSalgGruppePris(int id)
        {
            try
            {
                DBReports DBReportsOB = new DBReports();
                DataTable reports = new DataTable();

                string lang = "dk";
                ReportDetail LagSalgGruppePris = new ReportDetail(null, "LagSalgGruppePris", null, null, null, lang);
                ReportDetail.ReportExist(LagSalgGruppePris.ReportName, LagSalgGruppePris.ReportType, LagSalgGruppePris.FileInUse, "dk", LagSalgGruppePris.OtherLayoutToPDF, false);

                // The layout path comes from the ReportDetail built just above.
                ReportSYS.Load(LagSalgGruppePris.FilePath);
                designerControl1.Report = ReportSYS;

                DataTable FirmInfo = new DataTable("FIRMINFO");
                FirmInfo = DBFirminfoFunc.GetFirmInfo();

                DataTable vare = new DataTable("Vare");
                vare = DBVareFunc.GetVare();

                DataTable VareSalgPrisKode = new DataTable("VareSalgPrisKode");
                VareSalgPrisKode = DBPrisKodeFunc.GetAllVareSalgPrisKode();

                DataTable VarePrisSalg = new DataTable("VarePrisSalg");
                VarePrisSalg = DBPrisKodeFunc.GetAllVarePrisSalg();

                // Four tables are registered, and the same four names are enabled below.
                ReportSYS.RegisterData(vare, "Vare");
                ReportSYS.RegisterData(VarePrisSalg, "VarePrisSalg");
                ReportSYS.RegisterData(VareSalgPrisKode, "VareSalgPrisKode");
                ReportSYS.RegisterData(FirmInfo, "Firmaoplysninger");
                
                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("Vare").Enabled = true;
                ReportSYS.GetDataSource("VarePrisSalg").Enabled = true;
                ReportSYS.GetDataSource("VareSalgPrisKode").Enabled = true;

                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                ReportSYS.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);

                designerControl1.RefreshLayout();
                // Shows the report directly rather than through OutPutReport, so the output-type
                // and copy globals set by the print prompt play no part here.
                ReportSYS.Show();

                // Returns true once Show returns; an exception while loading, fetching or showing
                // leads to the message, the log entry and false.
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show("Fejl: " + err.Message);
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "ReportEditor.cs PrintLagSalgGruppePris (#LagSalgGruppePris)", err, "");
                return false;
            }
        }
        #endregion LagSalgGruppePris


        #region PrintLagSalgGruppePrisPrGruppe
        /// <summary>
        /// Works like PrintLagSalgGruppePris, but uses the LagSalgGruppePrisGr layout and also
        /// registers and enables the item group table under the name VARGRP.
        /// </summary>
        public bool PrintLagSalgGruppePrisPrGruppe(int id)
        {
            try
            {
                DBReports DBReportsOB = new DBReports();
                DataTable reports = new DataTable();

                string lang = "dk";
                ReportDetail LagSalgGruppePris = new ReportDetail(null, "LagSalgGruppePrisGr", null, null, null, lang);
                ReportDetail.ReportExist(LagSalgGruppePris.ReportName, LagSalgGruppePris.ReportType, LagSalgGruppePris.FileInUse, "dk", LagSalgGruppePris.OtherLayoutToPDF, false);

                ReportSYS.Load(LagSalgGruppePris.FilePath);
                designerControl1.Report = ReportSYS;

                DataTable FirmInfo = new DataTable("FIRMINFO");
                FirmInfo = DBFirminfoFunc.GetFirmInfo();

                DataTable vare = new DataTable("Vare");
                vare = DBVareFunc.GetVare();

                DataTable VareSalgPrisKode = new DataTable("VareSalgPrisKode");
                VareSalgPrisKode = DBPrisKodeFunc.GetAllVareSalgPrisKode();

                DataTable VarePrisSalg = new DataTable("VarePrisSalg");
                VarePrisSalg = DBPrisKodeFunc.GetAllVarePrisSalg();

                DataTable VARGRP = DBVaregrupperFunc.GetAllVaregrupper();

                ReportSYS.RegisterData(vare, "Vare");
                ReportSYS.RegisterData(VarePrisSalg, "VarePrisSalg");
                ReportSYS.RegisterData(VareSalgPrisKode, "VareSalgPrisKode");
                ReportSYS.RegisterData(VARGRP, "VARGRP");
                ReportSYS.RegisterData(FirmInfo, "Firmaoplysninger");
                
                
                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("Vare").Enabled = true;
                ReportSYS.GetDataSource("VarePrisSalg").Enabled = true;
                ReportSYS.GetDataSource("VareSalgPrisKode").Enabled = true;
                ReportSYS.GetDataSource("VARGRP").Enabled = true;

                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                ReportSYS.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);

                designerControl1.RefreshLayout();
                ReportSYS.Show();

                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show("Fejl: " + err.Message);
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "ReportEditor.cs PrintLagSalgGruppePrisPrGruppe (#LagSalgGruppePrisPrGruppe)", err, "");
                return false;
            }
        }
        #endregion LagSalgGruppePrisPrGruppe


        // Lagerkladde / optaltkladde
        #region LagerKladde
        public bool PrintLagOptaltKladde(int id)
        {
            // Previews the LagOptaltKladde counting sheet with company info; the user chooses
            // between all counting lines and only the counted ones.
            try
            {
                DataTable FirmInfo = new DataTable();
                DataTable icTable = new DataTable();

                using (db_conn m_Conn = new db_conn())
                {
                    DBReports DBReportsOB = new DBReports();
                    DataTable reports = new DataTable();

                    string lang = "dk";
                    ReportDetail LagOptaltKlad = new ReportDetail(null, "LagOptaltKladde", null, null, null, lang);
                    ReportDetail.ReportExist(LagOptaltKlad.ReportName, LagOptaltKlad.ReportType, LagOptaltKlad.FileInUse, "dk", LagOptaltKlad.OtherLayoutToPDF, false);

                    ReportSYS.Load(LagOptaltKlad.FilePath);
                    designerControl1.Report = ReportSYS;

                    FirmInfo = db_firminfo_func.GetFirmInfo(m_Conn.da);

                    // Yes fetches every counting line. No calls get_all_updated_inven_count with
                    // 1, which the prompt text describes as only the counted lines.
                    if (MessageBoxLandaroUtil.Show("?", "Vil du printe hele kladde?\n\nJa=Alle linjer i kladden!\nNej=Kun de optalte linjer!",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        icTable = db_inven_counting_func.get_all_inven_count(m_Conn.da);
                    else
                        icTable = db_inven_counting_func.get_all_updated_inven_count(1, m_Conn.da);
                } // using

                // Registration happens after the using block has closed the connection; the tables
                // are already filled, so the report works from data in memory.
                ReportSYS.RegisterData(FirmInfo, "Firmaoplysninger");
                ReportSYS.RegisterData(icTable, "inven_counting");

                //Set enabled
                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("inven_counting").Enabled = true;

                //Set parameter
                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);

                //Refresh
                designerControl1.RefreshLayout();
                ReportSYS.Show();

                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show("Fejl: " + err.Message);
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "ReportEditor.cs PrintLagOptaltKladde (#LagOptaltKladde)", err, "");
                return false;
            }
        }
        #endregion LagerKladde


        #region PrintDebSaldoList_OLD (---> PrintMedlemSaldoList)
        public bool PrintDebSaldoList_OLD(int id)
        {
            // The connection wraps the try, so it is disposed whether the method returns from the
            // try or from the catch.
            using (db_conn m_Conn = new db_conn())
            {
                try
                {
                    DBReports DBReportsOB = new DBReports();
                    // The layout file name comes from the first reports row for id, not from a
                    // ReportDetail as in the other methods.
                    DataTable reports = DBReportsOB.GetReportsById(id);

                    string startdir = System.AppDomain.CurrentDomain.BaseDirectory;
                    // The path is the application base directory, then \Reports\frx\System\, then
                    // the file name with _dk.frx added; a ReportFileName of X gives
                    // ...\Reports\frx\System\X_dk.frx. If no row exists for id, Rows[0] throws and
                    // the catch returns false.
                    ReportSYS.Load(startdir + "\\Reports\\frx\\System\\" + (string)reports.Rows[0]["ReportFileName"] + "_dk.frx");
                    designerControl1.Report = ReportSYS;

                    DataTable DebitorSaldoliste = db_debitor_func.get_debitor_saldo_list(m_Conn.da);

                    ReportSYS.RegisterData(DebitorSaldoliste, "DebitorSaldoliste");

                    designerControl1.RefreshLayout();
                    ReportSYS.Show();

                    return true;
                }
                catch (Exception err)
                {
                    MessageBox.Show("Fejl: " + err.Message);
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "ReportEditor.cs PrintDebSaldoList_OLD (#DebSaldoList_OLD)", err, "");
                    return false;
                }
            } // using
        }
        #endregion DebSaldoList


        #region PrintMedlemSaldoList
        /// <summary>
        /// Resolves the layout from the reports row for id, the same way as the debtor list, then
        /// fills it with the member balance list and previews it.
        /// </summary>
        public bool PrintMedlemSaldoList(int id)
        {
            try
            {
                DBReports DBReportsOB = new DBReports();
                DataTable reports = DBReportsOB.GetReportsById(id);

                string startdir = System.AppDomain.CurrentDomain.BaseDirectory;
                ReportSYS.Load(startdir + "\\Reports\\frx\\System\\" + (string)reports.Rows[0]["ReportFileName"] + "_dk.frx");
                designerControl1.Report = ReportSYS;

                DBMedlem DBMedlemOB = new DBMedlem();
                DataTable Medlemsaldoliste = DBMedlemOB.GetMedlemSaldoListe();

                ReportSYS.RegisterData(Medlemsaldoliste, "MedlemSaldoliste");

                // This layout gets the connection string under the parameter name GLOBEDATA rather
                // than DataConnection, so that is the name the layout has to use.
                ReportSYS.SetParameterValue("GLOBEDATA", GlobalVar.ConnectionString);
                designerControl1.RefreshLayout();
                ReportSYS.Show();
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show("Fejl: " + err.Message);
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "ReportEditor.cs PrintMedlemSaldoList (#MedlemSaldoList)", err, "");
                return false;
            }
        }
        #endregion MedlemSaldoList


        // DebitorKontoudtog
        #region DebitorKontoudtog
        public bool PrintDebKontoudtog(int id, string DebitorNr)
        {
            // Previews the account statement for one debtor, using the DebKontoudtog layout with
            // company info, that debtor's record and its posts. The connection is created outside
            // the try, so an exception from creating it goes to the caller instead of the message
            // box.
            using (db_conn m_Conn = new db_conn())
            {
                try
                {
                    DBReports DBReportsOB = new DBReports();
                    DataTable reports = new DataTable();

                    string lang = "dk";
                    ReportDetail DebReport = new ReportDetail(null, "DebKontoudtog", null, null, null, lang);
                    ReportDetail.ReportExist(DebReport.ReportName, DebReport.ReportType, DebReport.FileInUse, "dk", DebReport.OtherLayoutToPDF, false);

                    ReportSYS.Load(DebReport.FilePath);
                    designerControl1.Report = ReportSYS;

                    DataTable FirmInfo = new DataTable("FIRMINFO");
                    FirmInfo = DBFirminfoFunc.GetFirmInfo();

                    // Both queries are filtered by the DebitorNr passed in, and their tables are
                    // registered as Debitor and Debitorsposter.
                    DataTable Debitorinfo = db_debitor_func.get_debitor_by_debitor_no(DebitorNr, m_Conn.da);
                    DataTable Debiotorsposter = db_debitorpost_func.get_debitor_posts(DebitorNr, m_Conn.da);

                    ReportSYS.RegisterData(FirmInfo, "Firmaoplysninger");
                    ReportSYS.RegisterData(Debitorinfo, "Debitor");
                    ReportSYS.RegisterData(Debiotorsposter, "Debitorsposter");

                    ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                    ReportSYS.GetDataSource("Debitor").Enabled = true;
                    ReportSYS.GetDataSource("Debitorsposter").Enabled = true;

                    ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    designerControl1.RefreshLayout();
                    ReportSYS.Show();
                            
                    return true;
                }
                catch (Exception err)
                {
                    MessageBox.Show("Fejl: " + err.Message);
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "ReportEditor.cs PrintDebKontoudtog (#DebKontoudtog)", err, "");
                    return false;
                }
            } // using
        }
        #endregion DebitorKontoudtog
    }
}
