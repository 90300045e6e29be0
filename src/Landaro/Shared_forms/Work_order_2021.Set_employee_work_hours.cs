/*
 * Keeps an employee's daily work-hour entries in step with a work order's planned start and end,
 * and handles several other parts of the work-order form. Set_employee_work_hours deletes entries
 * or builds one entry per planned day from the employee's weekday schedule, with EachDay supplying
 * the days. The layout and row handlers for gridAndreOpgaver set its columns and then fill the
 * unbound status, weekday and initials cells row by row. Calculate_line_total does line and VAT
 * arithmetic, and SamleLinjer uses it to merge matching temporary order lines into one line with a
 * summed quantity. The smaller handlers keep postcode and city, debtor change and the two
 * voucher-date pickers in sync.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.DAL.DAL_BusinessLogic.Common.CommonDAL;
using Landaro.DAL.PermissionAccess.Bll.UserLogin;
using Landaro.DAL.Repo.ApiRepo.References.Calendar;
using Landaro.DAL.Repo.BusinessRepo;
using Landaro.Dtl;
using Landaro.EDI;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.Controls.UsControl;
using Landaro.Utilities.EF;
using Landaro.Utilities.Model.DTO;
using Landaro.Utilities.Model.Entities;
using FastReport;
using FastReport.Preview;
using Z.BulkOperations;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using MailService;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using static Landaro.Utilities.LandaroControls;
using static Landaro.Utilities.GridFunctions;
using DayOfWeek = System.DayOfWeek;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        /// <summary>
        /// Called with a list-view item that stands for an employee: its check state decides
        /// between deleting that employee's hours on the current work order and creating or
        /// narrowing them day by day. One db_conn is used for every read and write in the call. Any
        /// exception is caught and discarded, so changes made before a failure stay in the
        /// database.
        /// </summary>
        private void Set_employee_work_hours(UltraListViewItem item, Medarbejder employee)
        {
            try
            {
                // The connection is built from the form's Name and disposed when the method
                // returns.
                using (var db_conn = new db_conn(Name))
                {
                    // BilagsNr of the current temporary header is the work-order key for every
                    // delete, select and insert below.
                    var wo_header_id = CurrentWo_TmpHeader.BilagsNr;

                    // If the planned start or end cannot be parsed, it stays DateTime.MinValue.
                    // The day loop then yields no days.
                    DateTime start_date = new DateTime(); DateTime.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgPlanStartDate), out start_date);
                    DateTime end_date = new DateTime(); DateTime.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgPlanSlutDate), out end_date);

                    // The order title becomes the first part of each entry title built further
                    // down.
                    var descr = CurrentWo_TmpHeader.OpgTitle;

                    // Unchecked removes every entry for this employee on this work order.
                    // Indeterminate matches neither branch, so nothing changes.
                    if (item.CheckState == System.Windows.Forms.CheckState.Unchecked)
                    {
                        db_work_order_func.delete_employee_work_hours_by_employee_id(wo_header_id, employee.Id, db_conn.da, db_conn.cn);
                    }
                    else if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                    {
                        // Entries outside the planned range are deleted before the day loop, so
                        // shortening the plan leaves no entries on days that were dropped.
                        db_work_order_func.delete_employee_work_hours_outside_date_range(wo_header_id, employee.Id, start_date, end_date, db_conn.da, db_conn.cn);

                        // Days run from the plan start date to the plan end date, both included.
                        // Each day is read, computed and written on its own.
                        foreach (DateTime day in start_date == DateTime.MinValue ? Enumerable.Empty<DateTime>() : EachDay(start_date, end_date))
                        {
                            DataTable dt;
                            // The existing entry for this employee, order and day, if there is
                            // one. Only its first row is used later.
                            dt = db_work_order_func.select_employee_work_hours_by_date_employee(wo_header_id, employee.Id, day, db_conn.da);

                            var start_time = new DateTime();
                            var end_time = new DateTime();

                            // The day's start and end times come from the employee's fields for
                            // that weekday. A value that does not parse becomes DateTime.MinValue,
                            // which reads as 00:00.
                            switch ((int)day.DayOfWeek)
                            {
                                case (int)DayOfWeek.Sunday:
                                    DateTime.TryParse(Convert.ToString(employee.Sun_Start), out start_time);
                                    DateTime.TryParse(Convert.ToString(employee.Sun_End), out end_time);
                                    break;
                                case (int)DayOfWeek.Monday:

                                    start_time = start_time.AddHours(8);
                                    end_time = end_time.AddHours(8);

                                    DateTime.TryParse(Convert.ToString(employee.Mon_Start), out start_time);
                                    DateTime.TryParse(Convert.ToString(employee.Mon_End), out end_time);
                                    break;
                                case (int)DayOfWeek.Tuesday:

                                    start_time = start_time.AddHours(8);
                                    end_time = end_time.AddHours(8);

                                    DateTime.TryParse(Convert.ToString(employee.Tue_Start), out start_time);
                                    DateTime.TryParse(Convert.ToString(employee.Tue_End), out end_time);
                                    break;
                                case (int)DayOfWeek.Wednesday:

                                    start_time = start_time.AddHours(8);
                                    end_time = end_time.AddHours(8);

                                    DateTime.TryParse(Convert.ToString(employee.Wed_Start), out start_time);
                                    DateTime.TryParse(Convert.ToString(employee.Wed_End), out end_time);
                                    break;
                                case (int)DayOfWeek.Thursday:

                                    start_time = start_time.AddHours(8);
                                    end_time = end_time.AddHours(8);

                                    DateTime.TryParse(Convert.ToString(employee.Thu_Start), out start_time);
                                    DateTime.TryParse(Convert.ToString(employee.Thu_End), out end_time);
                                    break;
                                case (int)DayOfWeek.Friday:

                                    start_time = start_time.AddHours(8);
                                    end_time = end_time.AddHours(8);

                                    DateTime.TryParse(Convert.ToString(employee.Fri_Start), out start_time);
                                    DateTime.TryParse(Convert.ToString(employee.Fri_End), out end_time);
                                    break;
                                case (int)DayOfWeek.Saturday:
                                    DateTime.TryParse(Convert.ToString(employee.Sat_Start), out start_time);
                                    DateTime.TryParse(Convert.ToString(employee.Sat_End), out end_time);
                                    break;
                            }

                            // Only the hour is tested, so a start of 00:30 is also replaced.
                            // Sunday (0) is outside the Monday to Saturday range, so an
                            // unscheduled Sunday stays 00:00 to 00:00 and is dropped by the length
                            // check below, while an unscheduled Saturday gets 08:00.
                            if (start_time.Hour == 00 && (int)day.DayOfWeek >= (int)DayOfWeek.Monday && (int)day.DayOfWeek <= (int)DayOfWeek.Saturday)
                            {
                                // Only the hour and minute of this value are used later, so
                                // today's date here has no effect on the result.
                                start_time = DateTime.Now; start_time = start_time.Date.AddHours(8);
                            }

                            // Same default for the end: with no end in the schedule, any Monday to
                            // Saturday ends at 16:00. Combined with the start default, an employee
                            // with no schedule gets 08:00 to 16:00 on those days.
                            if (end_time.Hour == 00 && (int)day.DayOfWeek >= (int)DayOfWeek.Monday && (int)day.DayOfWeek <= (int)DayOfWeek.Saturday)
                            {
                                end_time = DateTime.Now; end_time = end_time.Date.AddHours(16);
                            }



                            int start_h = start_time.Hour;
                            int start_m = start_time.Minute;
                            // On the first planned day the later of the two times wins. With a
                            // plan starting at 10:30 and a schedule starting at 07:00, the entry
                            // starts at 10:30.
                            if (day == start_date.Date && start_date.TimeOfDay > start_time.TimeOfDay)
                            {
                                start_h = start_date.Hour;
                                start_m = start_date.Minute;
                            }
                            int end_h = end_time.Hour;
                            int end_m = end_time.Minute;
                            // On the last planned day the earlier of the two times wins. With a
                            // plan ending at 12:00 and a schedule ending at 16:00, the entry ends
                            // at 12:00.
                            if (day == end_date.Date && end_date.TimeOfDay < end_time.TimeOfDay)
                            {
                                end_h = end_date.Hour;
                                end_m = end_date.Minute;
                            }

                            // The title has the form "order title (employee name)".
                            var work_hours_title = $"{descr} ({employee.Name})";

                            // The date part comes from the loop day and the time part from the
                            // hour and minute chosen above. Seconds are dropped.
                            DateTime start = day.Date.AddHours(start_h).AddMinutes(start_m);
                            DateTime end = day.Date.AddHours(end_h).AddMinutes(end_m);
                            // Only a span of positive length is written. For example, a plan
                            // ending at 07:00 on a day whose start resolves to 08:00 gives a
                            // negative span, so no entry is written for that day.
                            if ((end - start).TotalMinutes > 0)
                            {
                                // With no entry for the day, a new one is inserted, with an empty
                                // string as its last text argument.
                                if (dt.Rows.Count == 0)
                                {
                                    db_work_order_func.insert_employee_work_hours(wo_header_id, employee.Id, start, end, work_hours_title, "", db_conn.da, db_conn.cn);
                                }
                                else
                                {
                                    // The stored start and end are read as text. Values that do
                                    // not parse become DateTime.MinValue.
                                    DateTime start_date_db = new DateTime(); DateTime.TryParse(Convert.ToString(dt.Rows[0]["start_date"]), out start_date_db);
                                    DateTime end_date_db = new DateTime(); DateTime.TryParse(Convert.ToString(dt.Rows[0]["end_date"]), out end_date_db);

                                    // The stored times are the baseline, so a side that is not
                                    // narrowed below is written back unchanged.
                                    DateTime new_start_time = start_date_db;
                                    DateTime new_end_time = end_date_db;
                                    int work_hours_id = 0;
                                    // If the id does not parse, it stays 0.
                                    Int32.TryParse(Convert.ToString(dt.Rows[0]["id"]), out work_hours_id);

                                    bool update = false;

                                    // An existing entry is only ever narrowed, and only on the
                                    // first or last planned day. The start moves later or the end
                                    // moves earlier. Entries on the days in between are left as
                                    // stored, even if the employee's schedule has changed.
                                    if (day == start_date.Date)
                                    {
                                        if (start > start_date_db)
                                        {
                                            update = true;
                                            new_start_time = start;
                                        }
                                    }

                                    if (day == end_date.Date)
                                    {
                                        if (end < end_date_db)
                                        {
                                            update = true;
                                            new_end_time = end;
                                        }
                                    }

                                    if (update == true)
                                    {
                                        // One update writes both times, and only when at least one
                                        // of them moved.
                                        db_work_order_func.update_date_employee_work_hours(work_hours_id, new_start_time, new_end_time, db_conn.da, db_conn.cn);
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Lazily yields the midnight of each calendar day from the date of from through the date
        /// of thru, both included. The times of day are ignored: from the 3rd at 14:00 through the
        /// 5th at 09:00 yields the 3rd, 4th and 5th. If thru is on an earlier date than from,
        /// nothing is yielded.
        /// </summary>
        public IEnumerable<DateTime> EachDay(DateTime from, DateTime thru)
        {
            for (DateTime day = from.Date; day.Date <= thru.Date; day = day.AddDays(1))
                yield return day;
        }


        /// <summary>
        /// Builds the column layout of band 0 in gridAndreOpgaver. Every column is hidden first,
        /// then each column to show is set visible and placed by the running pos counter. The three
        /// unbound columns filled in InitializeRow are created here. Any exception is caught and
        /// discarded, so a failure stops the layout at that point.
        /// </summary>
        private void GridAndreOpgaver_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                int pos = 0;

                #region gridAndreOpgaver

                gridAndreOpgaver.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
                gridAndreOpgaver.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

                var _grid_ao = e.Layout.Bands[0];

                // The second assignment replaces the first, so at band level rows are selected one
                // at a time and without drag.
                _grid_ao.Override.SelectTypeRow = SelectType.SingleAutoDrag;
                _grid_ao.Override.SelectTypeRow = SelectType.Single;
                _grid_ao.Override.CellClickAction = CellClickAction.RowSelect;

                // Hiding every bound column first means that only the columns set visible below
                // are shown.
                for (int i = 0; i <= _grid_ao.Columns.Count - 1; i++)
                {
                    _grid_ao.Columns[i].Hidden = true;

                    GridFilter.@default = _grid_ao.Columns[i];
                }
                // Positions start at 1 for BilagsNr and go up by one per configured column.
                pos += 1;


                _grid_ao.Columns["BilagsNr"].Header.Caption = "Bilag";
                _grid_ao.Columns["BilagsNr"].Width = 60;
                _grid_ao.Columns["BilagsNr"].Header.VisiblePosition = pos;
                _grid_ao.Columns["BilagsNr"].Hidden = false;
                _grid_ao.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Center;

                pos += 1;

                // DayText, StatusTxt and AnsvarligInit are unbound. Their values are written per
                // row in GridAndreOpgaver_InitializeRow.
                _grid_ao.Columns.Add("DayText");
                _grid_ao.Columns["DayText"].Style = ColumnStyle.Default;
                _grid_ao.Columns["DayText"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                _grid_ao.Columns["DayText"].DataType = typeof(System.String);
                _grid_ao.Columns["DayText"].Hidden = false;
                _grid_ao.Columns["DayText"].Header.VisiblePosition = pos;
                _grid_ao.Columns["DayText"].Header.Caption = "Ugedag";
                _grid_ao.Columns["DayText"].Width = 100;
                _grid_ao.Columns["DayText"].CellAppearance.TextHAlign = HAlign.Left;
                _grid_ao.Columns["DayText"].CellActivation = Activation.NoEdit;
                pos += 1;

                _grid_ao.Columns["OpgPlanStartDate"].Header.Caption = "Plan.S.dato";
                _grid_ao.Columns["OpgPlanStartDate"].Width = 75;
                _grid_ao.Columns["OpgPlanStartDate"].Header.VisiblePosition = pos;
                _grid_ao.Columns["OpgPlanStartDate"].Hidden = false;
                _grid_ao.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = HAlign.Left;
                _grid_ao.Columns["OpgPlanStartDate"].CellActivation = Activation.NoEdit;

                pos += 1;

                _grid_ao.Columns["BilagsDato"].Header.Caption = "Dato";
                _grid_ao.Columns["BilagsDato"].Width = 75;
                _grid_ao.Columns["BilagsDato"].Header.VisiblePosition = pos;
                // BilagsDato, and later the address, postcode, city and delivery-date columns, get
                // a position but stay hidden. They still take a slot in the order, so they appear
                // in that place if a user shows them.
                _grid_ao.Columns["BilagsDato"].Hidden = true;
                _grid_ao.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Left;
                _grid_ao.Columns["BilagsDato"].CellActivation = Activation.NoEdit;

                pos += 1;

                _grid_ao.Columns.Add("StatusTxt");
                _grid_ao.Columns["StatusTxt"].Style = ColumnStyle.Default;
                _grid_ao.Columns["StatusTxt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                _grid_ao.Columns["StatusTxt"].DataType = typeof(System.String);
                _grid_ao.Columns["StatusTxt"].Hidden = false;
                _grid_ao.Columns["StatusTxt"].Header.VisiblePosition = pos;
                _grid_ao.Columns["StatusTxt"].Header.Caption = "Status";
                _grid_ao.Columns["StatusTxt"].Width = 100;
                _grid_ao.Columns["StatusTxt"].CellAppearance.TextHAlign = HAlign.Center;
                _grid_ao.Columns["StatusTxt"].CellActivation = Activation.NoEdit;
                pos += 1;

                _grid_ao.Columns.Add("AnsvarligInit");
                _grid_ao.Columns["AnsvarligInit"].Style = ColumnStyle.Default;
                _grid_ao.Columns["AnsvarligInit"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                _grid_ao.Columns["AnsvarligInit"].DataType = typeof(System.String);
                _grid_ao.Columns["AnsvarligInit"].Hidden = false;
                _grid_ao.Columns["AnsvarligInit"].Header.VisiblePosition = pos;
                _grid_ao.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";
                _grid_ao.Columns["AnsvarligInit"].Width = 100;
                _grid_ao.Columns["AnsvarligInit"].CellAppearance.TextHAlign = HAlign.Center;
                _grid_ao.Columns["AnsvarligInit"].CellActivation = Activation.NoEdit;

                pos += 1;

                _grid_ao.Columns["FakKundeNr"].Header.Caption = "Kunde";
                _grid_ao.Columns["FakKundeNr"].Width = 75;
                _grid_ao.Columns["FakKundeNr"].Header.VisiblePosition = pos;
                _grid_ao.Columns["FakKundeNr"].Hidden = false;
                _grid_ao.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Center;

                pos += 1;

                _grid_ao.Columns["FakKundeNavn"].Header.Caption = "Kundenavn";
                _grid_ao.Columns["FakKundeNavn"].Width = 150;
                _grid_ao.Columns["FakKundeNavn"].Header.VisiblePosition = pos;
                _grid_ao.Columns["FakKundeNavn"].Hidden = false;
                _grid_ao.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Center;

                pos += 1;

                _grid_ao.Columns["FakKundeAdr1"].Header.Caption = "Adresse";
                _grid_ao.Columns["FakKundeAdr1"].Width = 150;
                _grid_ao.Columns["FakKundeAdr1"].Header.VisiblePosition = pos;
                _grid_ao.Columns["FakKundeAdr1"].Hidden = true;
                _grid_ao.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Center;

                pos += 1;

                _grid_ao.Columns["FakKundePostNr"].Header.Caption = "Postnr.";
                _grid_ao.Columns["FakKundePostNr"].Width = 60;
                _grid_ao.Columns["FakKundePostNr"].Header.VisiblePosition = pos;
                _grid_ao.Columns["FakKundePostNr"].Hidden = true;
                _grid_ao.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Left;

                pos += 1;

                _grid_ao.Columns["FakKundeBy"].Header.Caption = "By";
                _grid_ao.Columns["FakKundeBy"].Width = 150;
                _grid_ao.Columns["FakKundeBy"].Header.VisiblePosition = pos;
                _grid_ao.Columns["FakKundeBy"].Hidden = true;
                _grid_ao.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Center;

                pos += 1;

                _grid_ao.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
                _grid_ao.Columns["LeveringsDato"].Width = 75;
                _grid_ao.Columns["LeveringsDato"].Header.VisiblePosition = pos;
                _grid_ao.Columns["LeveringsDato"].Hidden = true;
                _grid_ao.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Left;

                pos += 1;

                _grid_ao.Columns["OpgBeskrivelse"].Header.Caption = "Beskrivelse";
                _grid_ao.Columns["OpgBeskrivelse"].Width = 150;
                _grid_ao.Columns["OpgBeskrivelse"].Header.VisiblePosition = pos;
                _grid_ao.Columns["OpgBeskrivelse"].Hidden = false;
                _grid_ao.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = HAlign.Center;

                pos += 1;

                _grid_ao.Columns["Subtotal"].Header.Caption = "Subtotal";
                _grid_ao.Columns["Subtotal"].Width = 100;
                _grid_ao.Columns["Subtotal"].Header.VisiblePosition = pos;
                _grid_ao.Columns["Subtotal"].Hidden = false;
                _grid_ao.Columns["Subtotal"].CellAppearance.TextHAlign = HAlign.Center;
                _grid_ao.Columns["Subtotal"].Format = tools.SpecifyNumberFormat(1, 3);
                _grid_ao.Columns["Subtotal"].FormatInfo = tools.NumberFormat();

                pos += 1;

                _grid_ao.Columns["Locked"].Header.Caption = "Låst";
                _grid_ao.Columns["Locked"].Width = 50;
                _grid_ao.Columns["Locked"].Header.VisiblePosition = pos;
                _grid_ao.Columns["Locked"].Hidden = false;
                _grid_ao.Columns["Locked"].CellAppearance.TextHAlign = HAlign.Center;

                pos += 1;

                _grid_ao.Columns["LockedBy"].Header.Caption = "Låst af";
                _grid_ao.Columns["LockedBy"].Width = 75;
                _grid_ao.Columns["LockedBy"].Header.VisiblePosition = pos;
                _grid_ao.Columns["LockedBy"].Hidden = false;
                _grid_ao.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Left;


                #endregion

                // These settings apply to the whole layout rather than to band 0 only.
                e.Layout.Override.SelectTypeRow = SelectType.SingleAutoDrag;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                ultragrid.set_grid_override_settings(gridAndreOpgaver, true, true, true);
            }
            catch { }

        }

        /// <summary>
        /// Fills the unbound cells of each row. The three try blocks are independent, so a failure
        /// in one is logged through Log_files.Error_log_email and the others still run. The
        /// timestamp passed to the log has slashes and spaces turned into underscores and colons
        /// removed.
        /// </summary>
        private void GridAndreOpgaver_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {

                // An empty status is skipped. A value that is not an integer makes int.Parse
                // throw, and that error is logged.
                if (e.Row.Cells["OpgStatus"].Value.ToString() != "")
                {
                    OpgaveStatusTypes _betaltypeStr;
                    // The integer is cast to OpgaveStatusTypes, and the enum value's description
                    // becomes the status text.
                    _betaltypeStr = (OpgaveStatusTypes)int.Parse(e.Row.Cells["OpgStatus"].Value.ToString());
                    e.Row.Cells["StatusTxt"].Value = _betaltypeStr.GetDescription();
                }

            }
            catch (System.Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs gridAndreOpgaver_InitializeRow (#_betaltypeStr)", ex, "");
            }


            #region Images

            try
            {
                // DayText is set before the status styling, so the weekday still shows if the cast
                // below throws. A start date that does not parse leaves DayText unset.
                if (DateTime.TryParse(Convert.ToString(e.Row.Cells["OpgPlanStartDate"].Value), out var planStart))
                    e.Row.Cells["DayText"].Value = GlobalFunctions.GetDayNameThisDateDanish(planStart);

                // The unboxing cast only works when the cell holds a boxed int. Null or any other
                // type throws, and the error is logged. Status values not listed here keep the
                // default appearance.
                if ((int)e.Row.Cells["OpgStatus"].Value == (int)OpgaveStatusTypes.Ny)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 1";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == (int)OpgaveStatusTypes.Planlagt)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 2";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == (int)OpgaveStatusTypes.Ændret)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 4";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == (int)OpgaveStatusTypes.Godkendt)
                {
                    // Godkendt and Fakturabar share the same style. GodkendtDETAIL uses the light
                    // variant.
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == (int)OpgaveStatusTypes.GodkendtDETAIL)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7 Light";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == (int)OpgaveStatusTypes.Fakturabar)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7";
                }

            }
            catch (System.Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs gridAndreOpgaver_InitializeRow (#Images)", ex, "");
            }
            #endregion



            try
            {
                // The responsible-person id is converted to a user name through
                // GetMedarbejderUserNameFromId. A null cell value throws on ToString, and a value
                // that is not numeric throws on int.Parse. Both are logged.
                if (e.Row.Cells["OpgAnsvarlig"].Value.ToString() != "")
                {
                    e.Row.Cells["AnsvarligInit"].Value = GetMedarbejderUserNameFromId(int.Parse(e.Row.Cells["OpgAnsvarlig"].Value.ToString()));
                }
            }
            catch (System.Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs gridAndreOpgaver_InitializeRow (#GetMedarbejderUserNameFromId)", ex, "");
            }
        }

        /// <summary>
        /// Looks up the city for a non-empty postcode when focus leaves the field. It overwrites
        /// whatever city was typed, and an empty postcode leaves the city as it is.
        /// </summary>
        private void TbFakPostNr_Leave(object sender, EventArgs e)
        {
            if (tbFakPostNr.Text != string.Empty)
            {
                tbFakBy.Text = GlobalFunctionsFunc.GetCityByZipCode(tbFakPostNr.Text);
            }
        }


        /// <summary>
        /// Changing the debtor is only allowed when _debitor_no is empty. Otherwise the user is
        /// told that the debtor cannot be changed when the form is opened from the debtor register.
        /// </summary>
        private void Btn_change_debitor_Click(object sender, EventArgs e)
        {

            if (_debitor_no == string.Empty)
            {
                // The temporary line is removed and the work-order context saved before the dialog
                // opens, with the current grid line count passed in.
                RemoveTmpLine(false);


                SaveWorkOrderContext();

                // If the voucher number is not numeric, the id passed to the dialog is 0.
                int wo_head_id = 0; Int32.TryParse(tbBilagsNr.Text, out wo_head_id);

                var pophh1 = new ChangeDebitor(cbFakKundeNr.Text, tbFakNavn.Text, wo_head_id, CurrentWo_TmpHeader.Id, tbOpgBeskrivelse.Text, "Arbejdsordre", CurrentWo_TmpHeader.Valuta, GridLines.Rows.Count, "work_order_2021")
                {
                    Text = "Skift Debitor"
                };
            if (pophh1.ShowDialog() == DialogResult.OK)
                {


                    // With exactly one active, selected work order in Grid_list, the refresh
                    // targets that order and the header total is recalculated. Otherwise the other
                    // Refresh_wo_listview overload runs without a recalculation.
                    if (Grid_list.ActiveRow != null && Grid_list.Selected.Rows.Count == 1)
                    {
                        Refresh_wo_listview("btn_change_debitor_Click 01");

                        Calc_and_upd_header_total("btn_change_debitor_Click");
                    }
                    else
                    {
                        Refresh_wo_listview(false, false, "btn_change_debitor_Click 01");
                    }

                    LandaroMessageBox.Show("Debitor er blevet ændret til: " + pophh1.new_debitor,
                                         "Information",
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Information);
                }
                // The dialog is disposed whether or not the user confirmed.
                pophh1.Dispose();

            }
            else
            {
                LandaroMessageBox.Show("Arbejdsordre kan ikke ændre debitor, når der kaldes fra debitorkartotek", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Shared handler that mirrors the value between cbBilagsDato and cbBilagsDato_info,
        /// telling them apart by control Name. A sender that is not an UltraCalendarCombo makes the
        /// cast throw.
        /// </summary>
        private void CbBilagsDato_ValueChanged(object sender, EventArgs e)
        {

            var dateTime = (UltraCalendarCombo)sender;
            if (dateTime.Name == "cbBilagsDato_info")
            {
                cbBilagsDato.Value = dateTime.Value;
            }
            else if (dateTime.Name == "cbBilagsDato")
            {
                cbBilagsDato_info.Value = dateTime.Value;
            }
        }

        /// <summary>
        /// Calculate line total
        /// </summary>
        private decimal Calculate_line_total(decimal amount, decimal price, decimal discount_pct, int vat_code, ref decimal vat_pct, ref decimal vat)
        {
            // Returns the net line amount and passes VAT back through the two ref arguments.
            // Example: 3 × 99.99 with 10% discount is 299.97 − 29.997 = 269.973, rounded to
            // 269.97.
            decimal line_total_amt = 0;

            try
            {
                // Only a positive discount is applied. Zero or negative discounts fall through to
                // the plain product.
                if (discount_pct > 0)
                {
                    line_total_amt = (amount * price) - ((amount * price) / 100 * discount_pct);
                }
                else
                {
                    line_total_amt = amount * price;
                }

                // Rounding goes to two decimals, with midpoints away from zero. This happens
                // before VAT is worked out, so VAT is based on the rounded amount.
                line_total_amt = Math.Round(line_total_amt, 2, MidpointRounding.AwayFromZero);

                // For Udgående, VAT is added on top of the total: 269.97 at 25% is 67.4925,
                // rounded to 67.49. The returned total does not include it.
                if (vat_code == (int)VatCode.Udgående)
                {
                    decimal vat_amt = (line_total_amt) * vat_pct / 100;
                    vat = Math.Round(vat_amt, 2, MidpointRounding.AwayFromZero);
                }
                else if (vat_code == (int)VatCode.Indgående)
                {
                    // For Indgående, the total already includes VAT, which is taken out: 125.00 at
                    // 25% gives 125.00 − 100.00 = 25.00.
                    decimal vat_amt = line_total_amt - (line_total_amt / ((1 + (vat_pct / 100))));
                    vat = Math.Round(vat_amt, 2, MidpointRounding.AwayFromZero);
                }
                else if (vat_code == (int)VatCode.NULmoms)
                {
                    // NULmoms resets both ref values to zero. Any other code leaves vat_pct and
                    // vat exactly as the caller passed them.
                    vat_pct = 0.00m;
                    vat = 0.00m;
                }
            }
            catch { }


            return line_total_amt;
        }

        /// <summary>
        /// Loads the temporary lines of a work order and, when Task_assembly_lines returns groups,
        /// merges the matching lines per group into one line. If there are no groups, the loaded
        /// lines are returned unchanged.
        /// </summary>
        private DataTable SamleLinjer(int wo_head_id)
        {
            DataTable dt = new DataTable();

            using (var db_conn = new db_conn(Name))
            {
                dt = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(wo_head_id, false, db_conn.da);
            }

            DataTable task_lines = DBOpgavebilagFunc.Task_assembly_lines(0, wo_head_id);
            if (task_lines.Rows.Count != 0)
            {
                // Clone copies only the schema, so collect_lines starts empty and holds only
                // merged lines.
                DataTable collect_lines = dt.Clone();
                foreach (DataRow row in task_lines.Rows)
                {
                    // Groups with a null PrisRV are left out entirely.
                    if (row["PrisRV"] != DBNull.Value)
                    {
                        DataView dv = new DataView(dt);
                        // Lines match a group on item number, description, price, discount and
                        // EkspNr. Single quotes in the description are doubled so the filter
                        // string stays valid.
                        string filter = "(VareNr = '" + row["VareNr"] + "') AND (Betegnelse = '" + row["Betegnelse"].ToString().Replace("'", "''") + "') AND (PrisRV = '" + row["PrisRV"] + "') AND (RabatPct = '" + row["RabatPct"] + "') ";

                        // The location condition is added only with the warehouse licence. An
                        // empty or null group location matches lines whose location is empty or
                        // null. Dim is handled the same way under the dimensions licence.
                        if (LicenseUtils.Warehouses)
                            filter += "AND " + (string.IsNullOrEmpty(Convert.ToString(row["Lokation"])) ? "(Lokation = '" + row["Lokation"] + "' OR Lokation IS NULL) " : "(Lokation = '" + row["Lokation"] + "') ");

                        if (LicenseUtils.Dimensions)
                            filter += "AND " + (string.IsNullOrEmpty(Convert.ToString(row["Dim"])) ? "(Dim = '" + row["Dim"] + "' OR Dim IS NULL) " : "(Dim = '" + row["Dim"] + "') ");

                        filter += "AND (EkspNr = '" + row["EkspNr"] + "')";
                        dv.RowFilter = filter;
                        var newT = dv.ToTable();

                        // Quantities that do not parse count as 0. Example: two matching lines of
                        // 2 and 3 give a merged quantity of 5.
                        decimal amount = 0;
                        foreach (DataRow soli in newT.Rows)
                        {
                            decimal line_amount = 0;
                            soli["Antal"].ToString();
                            decimal.TryParse(soli["Antal"].ToString(), out line_amount);
                            amount += line_amount;
                        }

                        // A group whose quantities sum to zero produces no line.
                        if (amount != 0)
                        {
                            bool first = true;

                            // Only the first matching line is copied into the result, carrying the
                            // summed quantity. The other matching lines are left out.
                            foreach (DataRow soli in newT.Rows)
                            {
                                if (first)
                                {
                                    soli["Antal"] = amount;

                                    decimal kost_pris = 0; decimal.TryParse(row["VareKøbsPris"].ToString(), out kost_pris);
                                    soli["VareKøbsPris"] = kost_pris;

                                    decimal list_price = 0; decimal.TryParse(row["list_price"].ToString(), out list_price);
                                    soli["list_price"] = list_price;

                                    decimal prisrv = 0; decimal.TryParse(row["PrisRV"].ToString(), out prisrv);

                                    decimal rabat_pct = 0; decimal.TryParse(row["RabatPct"].ToString(), out rabat_pct);

                                    int vat_code = 0; Int32.TryParse(row["VareMomsKode"].ToString(), out vat_code);

                                    decimal vat_pct = 0; decimal.TryParse(row["MomsPct"].ToString(), out vat_pct);

                                    // The group's MomsRV is the starting VAT. Calculate_line_total
                                    // replaces it only for the three VAT codes it handles.
                                    decimal vat = 0; decimal.TryParse(row["MomsRV"].ToString(), out vat);

                                    decimal ialt_rv = 0; decimal.TryParse(row["IaltRV"].ToString(), out ialt_rv);

                                    // The total is recalculated from the summed quantity: 5 ×
                                    // 50.00 with no discount gives 250.00.
                                    soli["IaltRV"] = Calculate_line_total(amount, prisrv, rabat_pct, vat_code, ref vat_pct, ref vat);

                                    soli["MomsRV"] = vat;

                                    decimal b = 0;
                                    // The markup base is the cost price or the list price,
                                    // depending on sales_settings.cal_avance_from. Any other
                                    // setting leaves the base at 0.
                                    if (sales_settings.cal_avance_from == "cost_price")
                                    {
                                        b = kost_pris;
                                    }
                                    else if (sales_settings.cal_avance_from == "list_price")
                                    {
                                        b = list_price;
                                    }

                                    if (b != 0)
                                    {
                                        // Markup is a percentage over the base: a price of 150 on
                                        // a base of 100 gives (1.5 − 1) × 100 = 50. A base of 0
                                        // stores 0 to avoid dividing by zero.
                                        soli["avance"] = ((prisrv / b) - 1) * 100;
                                    }
                                    else
                                    {
                                        soli["avance"] = 0;
                                    }
                                    // ItemArray copies the row's values into a new row of
                                    // collect_lines.
                                    collect_lines.Rows.Add(soli.ItemArray);

                                    first = false;
                                }
                            }
                        }
                    }
                }
                return collect_lines;

            }
            else
            {
                return dt;
            }
        }

        #region Deaktivér felter

        private void Deativate_for_archive()
        {
        }

        #endregion



        private void Tbx_opg_title_ValueChanged(object sender, EventArgs e)
        {
        }

        private void Tbx_opg_title_Leave(object sender, EventArgs e)
        {
            var new_title = tbOpgBeskrivelse.Text;
            var tbx_title = tbx_opg_title.Text;
            var current_title = CurrentWo_TmpHeader?.OpgTitle;
        }
    }
}
