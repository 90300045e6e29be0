/*
 * Two report entry points on the ReportsWorkOrder partial class gather data and hand a FastReport
 * report or a grid form to the user. Print_DB_list takes a caller-filled order table and loads
 * dimensions. It then either registers both tables with a report layout for PDF or printer output,
 * or writes dimension names into the order table and shows it in an exportable grid;
 * GlobalVar.PrintOutputTo picks the branch. PrintMedarbejderOversigt_new loads task lines,
 * employees, internal types, time entry types, two enum tables and work order headers, and
 * registers them all as named report data sources. Both methods use the class field _runWaitForm
 * while loading; errors are shown to the user and logged, and false is returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Linq;
using Landaro.DAL;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using FastReport;
using FastReport.Design.StandardDesigner;
using FastReport.Engine;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Landaro.Functions;

namespace Landaro.Reports
{
    public partial class ReportsWorkOrder
    {
        /// <summary>
        /// Returns true once a report or grid form has been handed off for display. Returns false
        /// when the output setting is neither PDF, Printer nor Export, or when an exception is
        /// caught. In the Export branch dt_DB_list is changed in place: a Dimension column may be
        /// added and filled.
        /// </summary>
        public bool Print_DB_list(ReportDetailData RepDetail, int numberofcopies, string _shortlang,
            DataTable dt_DB_list)
        {
            try
            {
                Report report = new Report();
                DesignerControl designerControl = new DesignerControl();
                // The output target is read once here for OutPutReport_Mdi, while the branch below
                // compares the raw global integer against the enum values.
                RepOutputType OutPutTo = (RepOutputType) GlobalVar.PrintOutputTo;
                ReportDocTyper rdt = (ReportDocTyper) ReportDocTyper.None;
                // DocumentType goes through its string form to an int; a value that does not parse
                // throws FormatException, which lands in the catch block.
                rdt = (ReportDocTyper) int.Parse(RepDetail.DocumentType.ToString());
                string docTypeName = Landaro.Utilities.SystemEnums.GetDescription(rdt);
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Udskriver " + docTypeName);
                // Both branches use this table: the print branch registers it and uses its row
                // count for a parameter, and the Export branch uses its id and Value columns as a
                // lookup.
                DataTable dt_Dimension = DBDimensionerFunc.GetDimensioner();
                // The wait form is closed right after the dimension query, so it covers only that
                // load and not the layout generation or output below.
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();

                if (GlobalVar.PrintOutputTo == (int) RepOutputType.PDF ||
                    GlobalVar.PrintOutputTo == (int) RepOutputType.Printer)
                {
                    // GenerateReport fills report and designerControl through ref parameters from
                    // the report name, type, file and language, so it runs before the parameters
                    // and data sources are set.
                    ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, RepDetail.ReportType,
                        RepDetail.FileInUse, _shortlang, ref designerControl, RepDetail.OtherLayoutToPDF);
                    report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    report.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                    // The range runs from today to the same day next month; AddMonths clamps to
                    // the last day of a shorter month, so the 31st becomes the 28th, 29th or 30th.
                    // Both dates are short date strings in the current culture.
                    report.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                    report.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                    //Firmaoplysninger
                    List<FIRMINFO> li = new List<FIRMINFO>();
                    // The company record is wrapped in a one-item list so
                    // ListConverter_ToDataTable can turn it into a one-row table for the layout.
                    li.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                    report.RegisterData(li.ListConverter_ToDataTable(), "Firmaoplysninger");
                    // The names passed to RegisterData are the ones GetDataSource looks up below,
                    // so each pair must match exactly.
                    report.RegisterData(dt_DB_list, "DB_list");
                    report.GetDataSource("Firmaoplysninger").Enabled = true;
                    report.GetDataSource("DB_list").Enabled = true;

                    // With no dimension rows, Lic_Dimension is forced to false whatever the
                    // license says; otherwise it takes LicenseUtils.Dimensions.
                    if (dt_Dimension.Rows.Count != 0)
                        report.SetParameterValue("Lic_Dimension", LicenseUtils.Dimensions);
                    else
                        report.SetParameterValue("Lic_Dimension", false);

                    report.RegisterData(dt_Dimension, "Dimension");
                    report.GetDataSource("Dimension").Enabled = true;
                    designerControl.RefreshLayout();
                    // The caller's copy count goes into the report's print settings before the
                    // handoff.
                    report.PrintSettings.Copies = numberofcopies;
                    // GenerateReport receives report by ref and so can replace the instance; this
                    // check guards the handoff and yields false if the reference ends up null.
                    if (report != null)
                    {
                        // One call serves both PDF and printer, because the output type chosen
                        // above is passed along.
                        ReportFunctions.OutPutReport_Mdi(report, OutPutTo, RepDetail);
                        return true;
                    }
                    else
                        return false;
                }
                else if (GlobalVar.PrintOutputTo == (int) RepOutputType.Export)
                {
                    DataColumnCollection cols = dt_DB_list.Columns;
                    // The column is added only when missing, so a table that already has
                    // Dimension, for example from an earlier export of the same table, does not
                    // throw DuplicateNameException.
                    if (!cols.Contains("Dimension"))
                        dt_DB_list.Columns.Add("Dimension", typeof(string));

                    // Each dimension row's name is copied into every order row whose dim_int
                    // equals its id. Order rows matching no dimension keep an empty (DBNull)
                    // Dimension. If an id does not parse, TryParse leaves DimId at 0, so that name
                    // goes to rows with dim_int 0. When two dimensions share an id, the later one
                    // wins.
                    foreach (DataRow dimensionRow in dt_Dimension.Rows)
                    {
                        int DimId;
                        int.TryParse(Convert.ToString(dimensionRow["id"]), out DimId);
                        string DimName = Convert.ToString(dimensionRow["Value"]);
                        // Field<Int32> requires dim_int to be a non-null integer column; a DBNull
                        // value throws InvalidCastException. ToList takes the matches before they
                        // are changed. The whole table is scanned once per dimension.
                        dt_DB_list
                            .AsEnumerable()
                            .Where(row => row.Field<Int32>("dim_int") == DimId)
                            .ToList()
                            .ForEach(row => row["Dimension"] = DimName);
                    }

                    // Each Key must match a column name in dt_DB_list. Position 1 to 13 sets the
                    // display order. Every column is visible and kept out of the column chooser,
                    // so the user cannot hide it there.
                    List<GridColumnSettings> cols_par = new List<GridColumnSettings>();
                    cols_par.Add(new GridColumnSettings()
                    {
                        Key = "date",
                        HeaderCaption = "Dato",
                        Hidden = false,
                        ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
                        DataType = typeof(DateTime),
                        Width = 90,
                        Position = 1
                    });
                    cols_par.Add(new GridColumnSettings()
                    {
                        Key = "doc_no",
                        HeaderCaption = "Nummer",
                        Hidden = false,
                        ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
                        DataType = typeof(int),
                        Width = 90,
                        Position = 2
                    });
                    cols_par.Add(new GridColumnSettings()
                    {
                        Key = "debitor_no",
                        HeaderCaption = "DebitorNr.",
                        Hidden = false,
                        ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
                        DataType = typeof(string),
                        Width = 100,
                        Position = 3
                    });
                    cols_par.Add(new GridColumnSettings()
                    {
                        Key = "debitor_name",
                        HeaderCaption = "DebitorNavn",
                        Hidden = false,
                        ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
                        DataType = typeof(string),
                        Width = 200,
                        Position = 4
                    });
                    // This is the text column filled by the loop above, not the numeric dim_int it
                    // was derived from.
                    cols_par.Add(new GridColumnSettings()
                    {
                        Key = "Dimension",
                        HeaderCaption = "Dimension",
                        Hidden = false,
                        ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
                        DataType = typeof(string),
                        Width = 90,
                        Position = 5
                    });
                    cols_par.Add(new GridColumnSettings()
                    {
                        Key = "status_name",
                        HeaderCaption = "Status",
                        Hidden = false,
                        ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
                        DataType = typeof(string),
                        Width = 120,
                        Position = 6
                    });
                    cols_par.Add(new GridColumnSettings()
                    {
                        Key = "type_name",
                        HeaderCaption = "Type",
                        Hidden = false,
                        ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
                        DataType = typeof(string),
                        Width = 120,
                        Position = 7
                    });
                    cols_par.Add(new GridColumnSettings()
                    {
                        Key = "turnover",
                        HeaderCaption = "Salg",
                        Hidden = false,
                        ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
                        DataType = typeof(decimal),
                        Width = 90,
                        Position = 8
                    });
                    cols_par.Add(new GridColumnSettings()
                    {
                        Key = "material_cost",
                        HeaderCaption = "Vare",
                        Hidden = false,
                        ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
                        DataType = typeof(decimal),
                        Width = 90,
                        Position = 9
                    });
                    cols_par.Add(new GridColumnSettings()
                    {
                        Key = "salary_cost",
                        HeaderCaption = "Ydelse",
                        Hidden = false,
                        ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
                        DataType = typeof(decimal),
                        Width = 90,
                        Position = 10
                    });
                    // DB and DG are typed as decimal with the sales and cost columns, so the grid
                    // treats them as numbers rather than text.
                    cols_par.Add(new GridColumnSettings()
                    {
                        Key = "DB",
                        HeaderCaption = "DB",
                        Hidden = false,
                        ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
                        DataType = typeof(decimal),
                        Width = 120,
                        Position = 11
                    });
                    cols_par.Add(new GridColumnSettings()
                    {
                        Key = "DG",
                        HeaderCaption = "DG",
                        Hidden = false,
                        ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
                        DataType = typeof(decimal),
                        Width = 90,
                        Position = 12
                    });
                    // Order text gets the widest column, 300, because it holds free text.
                    cols_par.Add(new GridColumnSettings()
                    {
                        Key = "order_text",
                        HeaderCaption = "Ordretekst",
                        Hidden = false,
                        ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
                        DataType = typeof(string),
                        Width = 300,
                        Position = 13
                    });

                    // An empty row settings list gives the grid no per-row settings.
                    List<GridRowSettings> RowSettings_par = new List<GridRowSettings>();

                    // The grid form opens as an MDI child of the main window at the top-left
                    // corner. The method returns true right after Show and does not wait for the
                    // user to export.
                    grid_to_excel frm = new grid_to_excel();
                    frm.Text = RepDetail.ReportName;
                    frm.grid_display_name = RepDetail.ReportName;
                    frm.MdiParent = GlobalVar.MainForm;
                    frm.Top = 0;
                    frm.Left = 0;
                    frm.ColumnSettings = cols_par;
                    frm.RowSettings = RowSettings_par;
                    // Column and row settings are assigned before the table is bound to the form's
                    // binding source.
                    frm.bs_grid_to_excel.DataSource = dt_DB_list;
                    frm.Show();
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();
                // The user sees the exception message. The log entry is keyed by the current time
                // in which slashes and spaces become underscores and colons are removed; the exact
                // text depends on the culture's date format.
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_") // Call Error_log
                        .Replace(" ", "_")
                        .Replace(":", ""),
                    "ReportEditor.cs Print_DB_list (#DB_list)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// Print overview of employees activity
        /// </summary>
        public bool PrintMedarbejderOversigt_new(ReportDetailData RepDetail, int numberofcopies, string _shortlang,
            int _finishTasks, DateTime _dateStart, DateTime _dateEnd, List<int> list_employees_ids, List<int> item_ids)
        {
            // Unlike Print_DB_list, this method loads all its data itself and always goes to the
            // report output, whatever the output setting.
            try
            {
                Report report = new Report();
                DesignerControl designerControl = new DesignerControl();
                RepOutputType OutPutTo = (RepOutputType) GlobalVar.PrintOutputTo;
                ReportDocTyper rdt = (ReportDocTyper) ReportDocTyper.None;
                rdt = (ReportDocTyper) int.Parse(RepDetail.DocumentType.ToString());
                string docTypeName = Landaro.Utilities.SystemEnums.GetDescription(rdt);
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Udskriver " + docTypeName);
                // These two enum values are used only for their types, which EnumToDataTable below
                // turns into lookup tables.
                MedarbejderLineTypes IwLnTyp = (MedarbejderLineTypes) MedarbejderLineTypes.FH_AO;
                MedarbejderInvoceLineTypes InvLnTyp = (MedarbejderInvoceLineTypes) MedarbejderInvoceLineTypes.FH_FF;

                // These empty tables are placeholders; each is replaced by a query or conversion
                // result before use.
                DataTable dtWkTasksLines_Temp = new DataTable("Work_task_lines_Temp");
                DataTable dtIwLnTyp = new DataTable("MedarbejderInvoceLineTypes");
                DataTable dtLnTyp = new DataTable("MedarbejderLineTypes");
                DataTable dtMedarb = new DataTable("Medarbejder");
                DataTable dtMedarbInternTyp = new DataTable("MedarbInternType");
                DataTable dtTimeTyper = new DataTable("TimeEntryTypes");
                dtIwLnTyp = SystemEnums.EnumToDataTable(InvLnTyp.GetType());
                dtIwLnTyp.TableName = "MedarbejderInvoceLineTypes";
                // AcceptChanges marks the converted enum rows as unchanged, so the report gets
                // plain committed rows.
                dtIwLnTyp.AcceptChanges();
                dtLnTyp = SystemEnums.EnumToDataTable(IwLnTyp.GetType());
                dtLnTyp.TableName = "MedarbejderLineTypes";
                dtLnTyp.AcceptChanges();

                // The end date is moved to 23:59:59 so the whole last day counts; midnight becomes
                // 23:59:59 on the same day. A time already on the value is added to, so noon would
                // become 11:59:59 the next day.
                _dateEnd = _dateEnd.AddHours(23);
                _dateEnd = _dateEnd.AddMinutes(59);
                _dateEnd = _dateEnd.AddSeconds(59);

                // One connection serves all four queries and is released when the using block
                // ends. Only the task lines are filtered by date range, employees and items; the
                // other three are full lookup lists.
                using (db_conn conn = new db_conn())
                {
                    dtWkTasksLines_Temp = db_work_order_func.Get_Work_task_lines_Temp(_dateStart, _dateEnd,
                        list_employees_ids, item_ids, "", conn.da);
                    dtMedarb = db_employees_func.get_all_employees(conn.da);
                    dtMedarbInternTyp = db_work_order_func.GetMedarbInternTypeActive(conn.da);
                    dtTimeTyper = db_time_entries_func.GetAllTimeEntries(active_status.Active, conn.da);
                }

                // This list collects work order headers from both EF tables for the Arbejdsordre
                // data source.
                List<EmployeeJournal_WorkOrderHeader> l =
                    new List<EmployeeJournal_WorkOrderHeader>();


                // EF failures are only logged and not shown to the user, and the report is still
                // built. Both queries finish before either AddRange, so a failure in either one
                // leaves the list empty.
                try
                {
                    using (LandaroStdDirectoriesEntities context =
                        new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                        // Every row of the temporary header table is loaded without a filter. A
                        // null OpgStatus or time_entry_types_id becomes 0, and a null mobil_id
                        // becomes an empty string.
                        var l1 = context.OPGHVD_TMP
                            .Select(p => new EmployeeJournal_WorkOrderHeader()
                            {
                                Id = p.Id,
                                Company = p.Company,
                                BilagsType = p.BilagsType,
                                BilagsNr = p.BilagsNr,
                                FakKundeNr = p.FakKundeNr,
                                FakKundeNavn = p.FakKundeNavn,
                                OrdreStatus = p.OrdreStatus,
                                Alfa1 = p.Alfa1,
                                OpgBeskrivelse = p.OpgBeskrivelse,
                                OpgStatus = p.OpgStatus == null ? 0 : (int) p.OpgStatus,
                                OpgTitle = p.OpgTitle,
                                time_entry_types_id = p.time_entry_types_id == null ? 0 : (int) p.time_entry_types_id,
                                mobil_id = p.mobil_id == null ? "" : p.mobil_id
                            })
                            .ToList();

                  
                        // This uses the same projection and null rules as the query above, so rows
                        // from both tables fit one list type.
                        var l2 = context.OPGHVD
                            .Select(p => new EmployeeJournal_WorkOrderHeader()
                            {
                                Id = p.Id,
                                Company = p.Company,
                                BilagsType = p.BilagsType,
                                BilagsNr = p.BilagsNr,
                                FakKundeNr = p.FakKundeNr,
                                FakKundeNavn = p.FakKundeNavn,
                                OrdreStatus = p.OrdreStatus,
                                Alfa1 = p.Alfa1,
                                OpgBeskrivelse = p.OpgBeskrivelse,
                                OpgStatus = p.OpgStatus == null ? 0 : (int) p.OpgStatus,
                                OpgTitle = p.OpgTitle,
                                time_entry_types_id = p.time_entry_types_id == null ? 0 : (int) p.time_entry_types_id,
                                mobil_id = p.mobil_id == null ? "" : p.mobil_id
                            })
                            .ToList();

                        // Rows from the temporary table come first and are not deduplicated, so
                        // the same Id can appear twice.
                        l.AddRange(l1);
                        l.AddRange(l2);
                    }
                }
                catch (Exception eex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_") // Call Error_log
                            .Replace(" ", "_")
                            .Replace(":", ""),
                        "ReportsWorkorder.cs PrintMedarbejderOversigt_new (Fill_WorkOrderList)", eex, "");
                }

                // The layout is generated only after all data is loaded, while the wait form is
                // still open.
                ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse,
                    _shortlang, ref designerControl, RepDetail.OtherLayoutToPDF);
                report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                report.SetParameterValue("StartDato", _dateStart.ToShortDateString());
                // Although _dateEnd now carries 23:59:59, the short date string drops the time, so
                // the report shows the end day itself.
                report.SetParameterValue("SlutDato", _dateEnd.ToShortDateString());
                report.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                List<FIRMINFO> li = new List<FIRMINFO>();
                li.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                report.RegisterData(li.ListConverter_ToDataTable(), "Firmaoplysninger");
                report.RegisterData(dtWkTasksLines_Temp, "Work_task_lines_Temp");
                report.RegisterData(dtIwLnTyp, "MedarbejderInvoceLineTypes");
                report.RegisterData(dtLnTyp, "MedarbejderLineTypes");
                report.RegisterData(dtMedarb, "Medarbejder");
                report.RegisterData(dtMedarbInternTyp, "MedarbInternType");
                // The registered name, TimeTyper, is what the layout sees, not the DataTable's own
                // name.
                report.RegisterData(dtTimeTyper, "TimeTyper");
                // The header list is turned into a table here; an empty list from a failed EF load
                // still gives an empty source.
                report.RegisterData(l.ListConverter_ToDataTable(), "Arbejdsordre");

                report.GetDataSource("Firmaoplysninger").Enabled = true;
                report.GetDataSource("Work_task_lines_Temp").Enabled = true;
                report.GetDataSource("MedarbejderInvoceLineTypes").Enabled = true;
                report.GetDataSource("MedarbejderLineTypes").Enabled = true;
                report.GetDataSource("Medarbejder").Enabled = true;
                report.GetDataSource("MedarbInternType").Enabled = true;
                report.GetDataSource("TimeTyper").Enabled = true;
                report.GetDataSource("Arbejdsordre").Enabled = true;

                // Here the wait form stays open through every query and registration and closes
                // only before the output.
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();

                designerControl.RefreshLayout();
                // The caller's copy count goes into the report's print settings before the
                // handoff.
                report.PrintSettings.Copies = numberofcopies;
                if (report != null)
                {
                    ReportFunctions.OutPutReport_Mdi(report, OutPutTo, RepDetail);
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();
                // This mirrors Print_DB_list: the message is shown, the error is logged under a
                // time-based key, and false is returned.
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_") // Call Error_log
                        .Replace(" ", "_")
                        .Replace(":", ""),
                    "ReportEditor.cs PrintMedarbejderOversigt (#PrintMedarbejderOversigt)", ex, "");
                return false;
            }
        }
    }
}
