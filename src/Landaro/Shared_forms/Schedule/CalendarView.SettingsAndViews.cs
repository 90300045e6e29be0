/*
 * Assembles and configures parts of a calendar form. It fills a grid of currently clocked-in
 * employees by matching a mobile API's time registrations to local employees and work-order
 * tables. It restores checked employee groups and employees from a per-company INI section, builds
 * context-menu visibility per appointment, and switches and styles the day, week, month and
 * timeline views. LoadData drives a reload: it may first pull appointments from the mobile app,
 * then rebuilds calendar data, bindings and lists, and calls LoadSettings last so saved check
 * states land on freshly filled grids.
 */
using Day = Infragistics.Win.UltraWinSchedule.Day;
using Task = System.Threading.Tasks.Task;
using System;
using System.Windows.Forms;
using System.Linq;
using Infragistics.Win.UltraWinSchedule;
using Landaro.Utilities;
using System.Text;
using System.IO;
using System.Data.SqlClient;
using Landaro.Utilities.ScheduleEntities;
using Infragistics.Win.UltraWinTabControl;
using System.Collections.Generic;
using Landaro.Parameters;
using System.Threading.Tasks;
using System.Timers;
using Landaro.ThirdParty.LandaroMobile;
using System.Drawing;
using Landaro.Utilities.EF;
using ToolLib;

namespace Landaro.Shared_forms.Schedule
{
    public partial class CalendarView : Form
    {
        /// <summary>
        /// Builds one WorkingEmployee row per time registration whose employee is known locally,
        /// and binds the list to grid_employees; RefreshGrid only controls whether the grid is
        /// repainted at the end.
        /// </summary>
        private void FillWorkingEmployeeList(bool RefreshGrid)
        {
            // Unbinding first means that when the API returns null the grid is left empty rather
            // than showing the previous list.
            grid_employees.DataSource = null;

            List<TimeRegistrationClocking> time_registrations = LandaroMobileAPI.ApiGetTimeRegistrationsClocking();
            if (time_registrations != null)
            {
                var workingEmployees = new List<WorkingEmployee>();

                // Both work-order tables are read completely for the active company before the
                // loop, so each registration is matched in memory instead of issuing one query per
                // row.
                using (var context = new LandaroStdDirectoriesEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // Rows from the temporary table take priority when both tables hold a matching
                    // mobil_id, as the fallback chain further down shows.
                    List<WorkOrderItem> product_orders_tmp = context.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId).Select(p => new WorkOrderItem { 
                        WorkOrderMobilId = p.mobil_id, 
                        WorkOrderNo = p.BilagsNr }).ToList();
                    List<WorkOrderItem> product_orders = context.OPGHVD.Where(w => w.Company == GlobalVar.ActiveId).Select(p => new WorkOrderItem
                    {
                        WorkOrderMobilId = p.mobil_id,
                        WorkOrderNo = p.BilagsNr
                    }).ToList();

                    foreach (var item in time_registrations)
                    {
                        // Registrations whose employee id matches no local employee's mobil_id are
                        // dropped; if several local employees share that id, the first one found
                        // is used.
                        var employee = Employees.FirstOrDefault(w => w.mobil_id == item.Employee.Id);
                        if (employee != null)
                        {
                            DateTime? activities_start = null;
                            DateTime? activities_stop = null;

                            // Only the first activity supplies start and stop; a registration with
                            // no activities ends up with DateTime.MinValue for both when the row
                            // is built.
                            if (item.Activities.Any())
                            {
                                var activity = item.Activities.First();
                                activities_start = activity.Start;
                                activities_stop = activity.Stop;
                            }

                            // Breaks whose stop time of day is exactly 00:00 are left out of the
                            // text. Example: breaks 10:00–10:15 and 12:00–12:30 give "10:00 -
                            // 10:15 | 12:00 - 12:30".
                            var breaks_with_end = item.Breaks
                                .Where(b => b.Stop.TimeOfDay != TimeSpan.Zero)
                                .Select(b => $"{b.Start:HH:mm} - {b.Stop:HH:mm}").ToList();

                            string breaks = string.Join(" | ", breaks_with_end);

                            // With no current break the sortable value is DateTime.MinValue and
                            // the display text is empty, so the grid never has to format a null.
                            var current_break_start = item.CurrentBreak?.Start ?? DateTime.MinValue;
                            var current_break_start_display = item.CurrentBreak != null
                                ? item.CurrentBreak.Start.ToString("dd-MM-yyyy HH:mm")
                                : "";

                            var workorder_tmp = product_orders_tmp.FirstOrDefault(w => w.WorkOrderMobilId == item.WorkOrderId);
                            var workorder = product_orders.FirstOrDefault(w => w.WorkOrderMobilId == item.WorkOrderId);

                            // Work-order number comes from the temporary table, else from the main
                            // table, else 0 when neither holds the registration's WorkOrderId.
                            var workorder_no = workorder_tmp?.WorkOrderNo ?? workorder?.WorkOrderNo ?? 0;
                            var workorder_name = item.WorkOrder?.Title ?? "";

                            var employee_image = GetEmployeePhoto(employee.employee_photo);

                            workingEmployees.Add(new WorkingEmployee
                            {
                                employee_name = employee.Name,
                                employee_image = employee_image,
                                start = activities_start ?? DateTime.MinValue,
                                stop = activities_stop ?? DateTime.MinValue,
                                breaks = breaks,
                                on_break = item.OnBreak,
                                current_break_start = current_break_start,
                                current_break_start_display = current_break_start_display,
                                workorder_no = workorder_no,
                                workorder_name = workorder_name
                            });
                        }
                    }
                }
                grid_employees.DataSource = workingEmployees;
            }

            // Refresh is optional because binding a new DataSource already updates the grid;
            // callers pass true when they need an immediate repaint.
            if (RefreshGrid)
                grid_employees.Refresh();
        }

        #region Settings

            /// <summary>
            /// Reads the saved group and employee selections for the active company from the INI
            /// file and sets every row's MakeThis check to match.
            /// </summary>
            private void LoadSettings()
            {
                // The path is a plain string concatenation of StartupPath and _iniFileName, so any
                // separator has to be part of _iniFileName. A missing file is created with a line
                // of text so IniFile has something to open.
                if (!(System.IO.File.Exists(Application.StartupPath + _iniFileName)))
                {
                    using (FileStream fs = System.IO.File.Create(Application.StartupPath + _iniFileName))
                    {
                        byte[] txt = new UTF8Encoding(true).GetBytes("This is some text in the file.");
                        fs.Write(txt, 0, txt.Length);
                    }
                }

                if (System.IO.File.Exists(Application.StartupPath + _iniFileName))
                {
                    try
                    {
                        Ini = new IniFile(Application.StartupPath + _iniFileName);


                        // The section is "SettingsCalendar" followed by the active company id, so
                        // each company keeps its own selections. Note the argument order:
                        // KeyExists and Write take the key first and the section last, while
                        // IniReadValue takes the section first.
                        if (!Ini.KeyExists("SelectedEmployeeGroups", "SettingsCalendar" + GlobalVar.ActiveId.ToString()))
                            Ini.Write("SelectedEmployeeGroups", "''", "SettingsCalendar" + GlobalVar.ActiveId.ToString());
                        if (!Ini.KeyExists("SelectedEmployees", "SettingsCalendar" + GlobalVar.ActiveId.ToString()))
                            Ini.Write("SelectedEmployees", "''", "SettingsCalendar" + GlobalVar.ActiveId.ToString());

                        string SelectedEmployeeGroups = Ini.IniReadValue("SettingsCalendar" + GlobalVar.ActiveId.ToString(), "SelectedEmployeeGroups");
                        string SelectedEmployees = Ini.IniReadValue("SettingsCalendar" + GlobalVar.ActiveId.ToString(), "SelectedEmployees");

                        List<int> _SelectedEmployeeGroups = new List<int>();
                        // Stored values are comma-separated integer ids, e.g. "3,7" gives [3, 7];
                        // an empty string leaves the list empty. A part that is not an integer
                        // makes int.Parse throw, and the catch at the end then stops all further
                        // processing.
                        if (SelectedEmployeeGroups.Any())
                            _SelectedEmployeeGroups = SelectedEmployeeGroups.Split(new char[] { ',' }).Select(int.Parse).ToList();

                        List<int> _SelectedEmployees = new List<int>();
                        if (SelectedEmployees.Any())
                            _SelectedEmployees = SelectedEmployees.Split(new char[] { ',' }).Select(int.Parse).ToList();

                        // Every row is set explicitly to true or false, so rows not in the saved
                        // list are unchecked too. A row whose id cell does not parse is treated as
                        // id 0.
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in GridEmployeeGroups.Rows)
                        {
                            int id = 0;
                            Int32.TryParse(Convert.ToString(row.Cells["id"].Value), out id);
                            if (_SelectedEmployeeGroups.Contains(id))
                                row.Cells["MakeThis"].Value = true;
                            else
                                row.Cells["MakeThis"].Value = false;
                        }
                        GridEmployeeGroups.Refresh();

                        // Employee rows are matched on the "key" column rather than "id", and
                        // GridEmployees_UpdCheckBox runs for each row right after its check state
                        // is set.
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in GridEmployees.Rows)
                        {
                            int id = 0;
                            Int32.TryParse(Convert.ToString(row.Cells["key"].Value), out id);
                            if (_SelectedEmployees.Contains(id))
                                row.Cells["MakeThis"].Value = true;
                            else
                                row.Cells["MakeThis"].Value = false;

                            GridEmployees_UpdCheckBox(row);
                        }
                        GridEmployees.Refresh();

                    }
                    catch (Exception) { }
                }

            }
            #endregion

            #region Load of data

            /// <summary>
            /// async void, so callers cannot await it. Code after the first await resumes on the UI
            /// thread, which the grid and calendar calls at the end rely on.
            /// </summary>
            private async void LoadData(bool LoadFromApp)
            {
                if (McTab.SelectedTab != null)
                {
                    // On the OpenAppointments tab only that list is filled and the method returns,
                    // skipping both the mobile sync and the full reload below.
                    switch (McTab.SelectedTab.Key)
                    {
                        case "OpenAppointments":
                            FillOpenAppointments();
                            return;
                        default:

                            try
                            {
                                // The mobile pull runs only when the caller asks for it, the
                                // company has the mobile app and background loop enabled, and the
                                // provider name equals "arkamobile" ignoring case. A null or empty
                                // provider skips it.
                                if (LoadFromApp && company_settings.mobil_app_status && company_settings.arkamobil_background_loop && !string.IsNullOrEmpty(company_settings.mobil_app_provider) && company_settings.mobil_app_provider.ToLower() == "arkamobile")
                                {
                                    // The progress handler discards every message; it exists only
                                    // because the LandaroMobileFunctions calls take a progress
                                    // reporter.
                                    var progress = new Progress<string>(progress_text =>
                                    {
                                    });
                                    // Login, pull and logout run one after another on pool
                                    // threads. If login throws, the later ones are skipped; after
                                    // a login, logout always runs. Errors are only logged.
                                    await Task.Run(() => LandaroMobileFunctions.ApiLogin(progress));
                                    try
                                    {
                                        await Task.Run(() => LandaroMobileFunctions.CalendarAppToLandaro_All(progress));
                                    }
                                    finally
                                    {
                                        await Task.Run(() => LandaroMobileFunctions.ApiLogout(progress));
                                    }
                                }
                            }
                            catch (Exception ex_log)
                            {
                                // Any failure in login, pull or logout is logged here and the
                                // reload still continues. The timestamp argument has '/', ':' and
                                // spaces replaced or removed, so a time like 14:30:05 becomes
                                // 143005.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainFormLandaro.cs bw_5MinLoop_DoWork (#)", ex_log, "");
                            }


                            break;
                    }

                    // Runs after the sync or after its failure, but only when a tab is selected.
                    // LoadSettings comes after FillEmployeeGroupList and FillEmployeeList because
                    // it checks rows in the grids those calls fill.
                    CalendarData();
                    SetDataBindings();
                    OwnerApperance();
                    FillEmployeeGroupList();
                    FillEmployeeList();
                    LoadSettings();
                }

            }
            #endregion

            #region Form

            /// <summary>
            /// Prepares ContexMenuAppointment before it opens: it selects the clicked appointment
            /// and/or day and shows only the commands that fit. Either argument may be null.
            /// </summary>
            private void SetContexMenu(Appointment appt, Day day)
            {
                _tip.Hide();

                // Clearing then selecting makes the clicked appointment the only selection, so
                // menu commands act on it alone.
                CalendarInfoWorkOrder.SelectedAppointments.Clear();

                if (appt != null)
                    appt.Selected = true;

                if (day != null)
                {
                    // The day becomes the sole selected range and is also activated, so "add"
                    // commands target the clicked day.
                    CalendarInfoWorkOrder.SelectedDateRanges.Clear();
                    CalendarInfoWorkOrder.SelectedDateRanges.Add(day);
                    CalendarInfoWorkOrder.SelectedDateRanges.CalendarInfo.ActivateDay(day.Date);
                }


                // Every item is hidden first and then the cases below reveal a subset, so no item
                // stays visible from a previous opening.
                ContexMenuAppointment.Items["EditAppointment"].Visible = false;
                ContexMenuAppointment.Items["AddAppointment"].Visible = false;
                ContexMenuAppointment.Items["DeleteAppointment"].Visible = false;
                ContexMenuAppointment.Items["CloseAppointment"].Visible = false;
                ContexMenuAppointment.Items["OpenAppointment"].Visible = false;
                ContexMenuAppointment.Items["SeparatorWo"].Visible = false;
                ContexMenuAppointment.Items["GoToWorkorder"].Visible = false;

                if (appt != null)
                {
                    // Locked appointments offer only Add and Open. Unlocked ones offer Edit, Add,
                    // Close and Delete, plus the work-order jump when Location is exactly
                    // "workorder", compared case-sensitively.
                    if (appt.Locked)
                    {
                        ContexMenuAppointment.Items["AddAppointment"].Visible = true;
                        ContexMenuAppointment.Items["OpenAppointment"].Visible = true;
                    }
                    else
                    {
                        ContexMenuAppointment.Items["EditAppointment"].Visible = true;
                        ContexMenuAppointment.Items["AddAppointment"].Visible = true;
                        ContexMenuAppointment.Items["CloseAppointment"].Visible = true;
                        ContexMenuAppointment.Items["DeleteAppointment"].Visible = true;

                        if (appt.Location == "workorder")
                        {
                            ContexMenuAppointment.Items["SeparatorWo"].Visible = true;
                            ContexMenuAppointment.Items["GoToWorkorder"].Visible = true;

                        }

                    }
                }
                else
                {
                    // A click on empty space offers only Add.
                    ContexMenuAppointment.Items["AddAppointment"].Visible = true;

                }
            }

            #endregion

            #region Scheduler

            /// <summary>
            /// Shows the given view filling the form and hides the other three of the four calendar
            /// views. Passing a control that is none of them hides all four and shows that one.
            /// </summary>
            private void ShowScheduleControl(UltraScheduleControlBase scheduleControl)
            {
                if (scheduleControl != CalendarDayView)
                    CalendarDayView.Visible = false;

                if (scheduleControl != CalendarWeekView)
                    CalendarWeekView.Visible = false;

                if (scheduleControl != CalendarMonthView)
                    CalendarMonthView.Visible = false;

                if (scheduleControl != CalendarTimeLineView)
                    CalendarTimeLineView.Visible = false;

                scheduleControl.Visible = true;
                scheduleControl.Dock = DockStyle.Fill;
            }

            /// <summary>
            /// Styles the timeline view and its behaviour. It also resets weekday working hours for
            /// every owner of CalendarInfoWorkOrder, so running it again overwrites any per-owner
            /// hours set elsewhere.
            /// </summary>
            private void TimeLineSettings()
            {
                CalendarTimeLineView.UseAppStyling = false;
                CalendarTimeLineView.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                CalendarTimeLineView.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                
                CalendarTimeLineView.OwnerScrollBarVisibility = TimelineViewOwnerScrollBarVisibility.ShowAlways;
                CalendarTimeLineView.SelectedDateTimeRangeAppearance.BackColor = Color.FromArgb(245, 245, 245);
                CalendarTimeLineView.SelectedDateTimeRangeAppearance.BackColor2 = Color.FromArgb(230, 230, 230);
                CalendarTimeLineView.SelectedDateTimeRangeAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop37;
                // Indexing VisibleOwners[0] requires at least one visible owner when this runs.
                CalendarTimeLineView.ActiveOwner = CalendarTimeLineView.CalendarInfo.VisibleOwners[0];
                CalendarTimeLineView.OwnerHeaderAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.None;

                CalendarTimeLineView.OwnerHeaderImageVisible = true;
                CalendarTimeLineView.OwnerHeaderImageSize = new System.Drawing.Size(50, 10);

                CalendarTimeLineView.OwnerHeaderAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
                CalendarTimeLineView.OwnerHeaderAppearance.ImageVAlign = Infragistics.Win.VAlign.Bottom;

                CalendarTimeLineView.OwnerGroupingStyle = TimelineViewOwnerGroupingStyle.Separate;
                CalendarTimeLineView.OwnerHeaderTextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
                CalendarTimeLineView.OwnerSizing = TimelineViewOwnerSizing.ExpandOwners;
                CalendarTimeLineView.CalendarInfo.Owners.UnassignedOwner.Visible = false;
                CalendarTimeLineView.MaximumOwnersInView = 10;
                CalendarTimeLineView.OwnerHeadersVisible = Infragistics.Win.DefaultableBoolean.True;

                foreach (Owner _owner in CalendarInfoWorkOrder.Owners)
                {
                    DayOfWeekSettingsCollection wdsc = _owner.DayOfWeekSettings;

                    foreach (DayOfWeekSettings ws in wdsc.All)
                    {
                        // Saturday and Sunday become non-working with no hours. Every other day is
                        // cleared and given a single 07:00–17:00 range, so earlier ranges are not
                        // kept.
                        if (ws.DayOfTheWeek == DayOfWeek.Saturday || ws.DayOfTheWeek == DayOfWeek.Sunday)
                        {
                            ws.IsWorkDay = Infragistics.Win.DefaultableBoolean.False;
                            ws.WorkingHours.Clear();
                        }
                        else
                        {
                            ws.IsWorkDay = Infragistics.Win.DefaultableBoolean.True;
                            ws.WorkingHours.Clear();
                            ws.WorkingHours.Add(new TimeRange(TimeSpan.FromHours(7), TimeSpan.FromHours(17)));
                        }

                    }
                }

                // The logical day starts at 06:00 and lasts 11 hours, so the timeline covers 06:00
                // to 17:00, one hour before the working hours begin.
                CalendarTimeLineView.CalendarInfo.LogicalDayOffset = new TimeSpan(6, 0, 0);
                CalendarTimeLineView.CalendarInfo.LogicalDayDuration = new TimeSpan(11, 0, 0);


                CalendarTimeLineView.ColumnHeaderAppearance.BackColor = Color.White;
                CalendarTimeLineView.ColumnHeaderAppearance.BackColor2 = Color.White;
                CalendarTimeLineView.ColumnHeaderAppearance.BorderColor = Color.Black;
                CalendarTimeLineView.ColumnHeaderAppearance.BorderColor2 = Color.Black;
                CalendarTimeLineView.ColumnHeaderAppearance.BorderColor3DBase = Color.Black;
                CalendarTimeLineView.ColumnHeaderAppearance.ForeColor = Color.Black;

                CalendarTimeLineView.ColumnHeaderImageVisible = false;

                // Setting up the primary interval and the additional intervals.
                CalendarTimeLineView.PrimaryInterval.HeaderTextFormat = "HH:mm";
                CalendarTimeLineView.PrimaryInterval.HeaderTextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
                CalendarTimeLineView.ColumnWidth = 80;

                // The date interval becomes an extra header row above the hourly primary interval,
                // labelled like 24-12-2000 formatted with the current culture.
                DateInterval di = new DateInterval();
                di.HeaderTextFormat = "dd-MM-yyyy";
                di.HeaderTextFormatStyle = TimelineViewHeaderTextFormatStyle.FormatWithCulture;

                TimeInterval ti = new TimeInterval();
                ti.IntervalUnits = TimeIntervalUnits.Minutes;
                ti.Interval = 60;
                ti.HeaderTextFormat = "HH:mm";

                CalendarTimeLineView.AdditionalIntervals.Clear();
                CalendarTimeLineView.AdditionalIntervals.Add(di);

                // The old primary interval is reset before the new 60-minute TimeInterval replaces
                // it.
                CalendarTimeLineView.PrimaryInterval.Reset();

                CalendarTimeLineView.PrimaryInterval = ti;

                // Setting up the behaviors for this timeline
                CalendarTimeLineView.AlignActivityWithPrimaryInterval = Infragistics.Win.DefaultableBoolean.True;
                CalendarTimeLineView.AppointmentDisplaySettings.BarColorIndicatorHeight = 10;


                CalendarTimeLineView.AppointmentDisplaySettings.BarColorIndicatorVisibility = TimelineViewBarColorIndicatorVisibility.ShowAlways;
                CalendarTimeLineView.AppointmentDisplaySettings.DateTimeContinuationIndicatorVisibility = TimelineViewDateTimeContinuationIndicatorVisibility.ShowBoth;
                CalendarTimeLineView.AppointmentDisplaySettings.DisplayAppearanceImage = Infragistics.Win.DefaultableBoolean.True;
                CalendarTimeLineView.AppointmentDisplaySettings.DisplayLocation = Infragistics.Win.DefaultableBoolean.False;
                CalendarTimeLineView.AppointmentDisplaySettings.DisplaySubject = Infragistics.Win.DefaultableBoolean.False;
                CalendarTimeLineView.AppointmentDisplaySettings.RecurrenceIndicatorVisibility = TimelineViewRecurrenceIndicatorVisibility.ShowRegular;
                CalendarTimeLineView.AppointmentDisplaySettings.ReminderIndicatorVisibility = TimelineViewReminderIndicatorVisibility.ShowAll;
                CalendarTimeLineView.AppointmentDisplaySettings.TimeVisibility = TimelineViewAppointmentTimeVisibility.ShowBoth;

                CalendarTimeLineView.AppointmentDragMode = TimelineViewAppointmentDragMode.Activities;
                CalendarTimeLineView.AppointmentToolTipVisibility = TimelineViewActivityToolTipVisibility.ShowOnHover;
                CalendarTimeLineView.AppointmentVisibility = TimelineViewAppointmentVisibility.ShowActivity;
                CalendarTimeLineView.AutoAppointmentCreate = true;
                CalendarTimeLineView.AutoAppointmentDialog = true;
                CalendarTimeLineView.HolidayVisibility = TimelineViewHolidayVisibility.Never;
                CalendarTimeLineView.HolidayToolTipVisibility = TimelineViewActivityToolTipVisibility.Hide;

                CalendarTimeLineView.AllowAppointmentResize = true;
                // Activities may have zero length, but resizing by drag cannot shrink an
                // appointment below 15 minutes.
                CalendarTimeLineView.MinimumActivityDuration = TimeSpan.FromMinutes(0);
                CalendarTimeLineView.MinimumAppointmentResizeDuration = TimeSpan.FromMinutes(15);

                // Row height comes from GetAppointmentHeight, and the custom draw filter below
                // paints the appointment content itself, since subject and location display are
                // turned off above.
                int height = GetAppointmentHeight();
                CalendarTimeLineView.ActivityHeight = height;

                CalendarTimeLineView.DrawFilter = new AppointmentDescriptionDrawFilter();
            }

            /// <summary>
            /// Sets day-view slot length, scrollbars and colours, including a green highlight for
            /// half-hour slots.
            /// </summary>
            private void DayViewSetting()
            {
                CalendarDayView.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.TenMinutes;
                CalendarDayView.ScrollbarVisible = true;
                CalendarDayView.ShowOwnerHeader = Infragistics.Win.DefaultableBoolean.True;
                CalendarDayView.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
                CalendarDayView.AutoAppointmentDialog = true;
                CalendarDayView.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;

                CalendarDayView.EditAppearance.BackColor = Color.Black;
                CalendarDayView.EditAppearance.ForeColor = Color.Green;

                CalendarDayView.HideTimeSlotDescriptorArea = false;
                CalendarDayView.IdleTimeBarColor = Color.Gray;
                CalendarDayView.NonWorkingHourTimeSlotAppearance.BackColor = Color.CadetBlue;
                CalendarDayView.WorkingHourTimeSlotAppearance.BackColor = Color.LightBlue;


                CalendarDayView.ScrollbarVisible = true;

                // The check uses whatever range is selected when this method runs: the
                // selected-slot colour is changed only if that range starts before noon.
                if (CalendarDayView.SelectedTimeSlotRange.StartDateTime.Hour < 12)
                    CalendarDayView.SelectedTimeSlotAppearance.BackColor = Color.CadetBlue;

                CalendarDayView.SelectedVisibleDayAppearance.BackColor = Color.Red;

                CalendarDayView.TimeSlotDescriptorAppearance.BackColor2 = System.Drawing.SystemColors.ControlDark;

                CalendarDayView.TimeSlotDescriptorAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
                CalendarDayView.TimeSlotInterval = TimeSlotInterval.FifteenMinutes;

                // Only slots starting at minute 30 are recoloured. With fifteen-minute slots that
                // is one slot per hour, e.g. 08:30, while 08:00, 08:15 and 08:45 keep the working
                // or non-working colours.
                foreach (TimeSlot time in CalendarDayView.TimeSlots)
                {
                    if (time.StartTime.Minute == 30)
                    {
                        time.NonWorkingHourAppearance.BackColor = Color.Green;
                        time.WorkingHourAppearance.BackColor = Color.Green;
                    }
                }
            }
            #endregion
    }
}
