/*
 * Runs a calendar screen that shows owners' appointments in Infragistics month, week, day and
 * timeline views, next to grids of employees, open appointments and work-order appointments. On
 * load it fixes the date range and hands the month view to ShowScheduleControl. It then starts the
 * calendar data load and the working-employee refresh together under one CancellationTokenSource,
 * which closing the form cancels and disposes. Ribbon tool clicks switch views, jump to today,
 * refresh the active tab or close the form. A mouse-down on a view either marks an appointment as
 * the drag source or gathers the appointment and day for the context menu.
 */
using ViewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle;
using Task = System.Threading.Tasks.Task;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.ThirdParty.LandaroMobile;
using Landaro.Utilities;
using Landaro.Utilities.ScheduleEntities;
using Landaro.Utilities.EF;
using GlobalCacheAll;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using LicensLib;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ToolLib;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using MedarbInternType = Landaro.Utilities.EF.MedarbInternType;
namespace Landaro.Shared_forms.Schedule
{
    public partial class CalendarView : System.Windows.Forms.Form
    {
        #region variable
        DataSet DsCalendar = new DataSet();
        /// <summary>
        /// Lower and upper bounds of the calendar range; InitCalendarRange sets both before any
        /// data is loaded.
        /// </summary>
        private DateTime StartDate;
        private DateTime EndDate;
        private BindingList<OwnerDetails> OwnerList = new BindingList<OwnerDetails>();
        private BindingList<AppointmentDetails> AppointmentDetailList = new BindingList<AppointmentDetails>();
        private List<Medarbejder> Employees = new List<Medarbejder>();
        private List<MedarbInternType> InternalTypes = new List<MedarbInternType>();
        /// <summary>
        /// Owner key of the appointment a drag started from, set in StartDragForAppointment; it
        /// stays empty until the first drag.
        /// </summary>
        private string DraggedFromOwnerKey = string.Empty;
        public IniFile Ini;
        /// <summary>
        /// Tooltip form for appointments; the constructor hides it whenever the mouse leaves the
        /// day view.
        /// </summary>
        private AppointmentToolTipForm _tip = new AppointmentToolTipForm();
        private List<AppointmentDetails> EmpAppointments = new List<AppointmentDetails>();
        private List<AppointmentDetails> OpenAppointments = new List<AppointmentDetails>();
        private List<AppointmentDetails> WoAppointments = new List<AppointmentDetails>();
        /// <summary>
        /// Appointment picked up by the last left-click drag start, together with
        /// DraggedFromOwnerKey.
        /// </summary>
        Infragistics.Win.UltraWinSchedule.Appointment draggedAppointment;
        private bool isAppointmentDrag = false;
        private bool isAppointmentResizing = false;
        /// <summary>
        /// Right-click position in the clicked view's client coordinates, captured just before the
        /// context menu is prepared.
        /// </summary>
        private Point mousePoint = Point.Empty;
        Appointment _last = null;
        /// <summary>
        /// Created in CalendarView_Load and cancelled, disposed and nulled in
        /// CalendarView_FormClosing; the null-conditional calls there allow closing before load has
        /// run.
        /// </summary>
        CancellationTokenSource _cts;
        #endregion variable

        // grid setup
        private byte[] GridEmpApts_display = new byte[] { };
        private byte[] df_GridEmpApts_display = new byte[] { };
        private byte[] GridOpenApts_display = new byte[] { };
        private byte[] df_GridOpenApts_display = new byte[] { };
        private string _iniFileName = @"\Landaro_Calendar.INI";

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel PnlCalendarMain;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager Ribbon_menu;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea this_form_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea this_form_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea this_form_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea this_form_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraPanel pnl_left;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti month_view_multi;
        private Infragistics.Win.Misc.UltraPanel PnlCalendarView;
        private Infragistics.Win.UltraWinSchedule.UltraWeekView CalendarWeekView;
        private Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle CalendarMonthView;
        private Infragistics.Win.UltraWinSchedule.UltraDayView CalendarDayView;
        private Infragistics.Win.UltraWinSchedule.UltraTimelineView CalendarTimeLineView;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarLook CalendarLookWorkOrder;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo CalendarInfoWorkOrder;
        private System.Windows.Forms.ContextMenuStrip ContexMenuAppointment;
        private System.Windows.Forms.ToolStripMenuItem EditAppointment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem AddAppointment;
        private System.Windows.Forms.ToolStripMenuItem DeleteAppointment;
        private Infragistics.Win.Misc.UltraGroupBox GbCalenderPicker;
        private System.Windows.Forms.ToolStripSeparator SeparatorWo;
        private System.Windows.Forms.ToolStripMenuItem GoToWorkorder;
        private Infragistics.Win.Misc.UltraPanel PnlMain;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl McTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_employees;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraGroupBox GbOwnerAppointments;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridEmployeeGroups;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridEmployees;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridEmpApts;
        private Infragistics.Win.Misc.UltraPanel PnlOwnerAppointments;
        private System.Windows.Forms.ToolStripMenuItem CloseAppointment;
        private System.Windows.Forms.ToolStripMenuItem OpenAppointment;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor tbOpgBeskrivelse;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridOpenApts;
        private Infragistics.Win.Misc.UltraPanel PnlTopOpenApts;
        private Infragistics.Win.Misc.UltraButton BtnPrintOpenApts;
        private Infragistics.Win.Misc.UltraPanel PnlTopOpenAptsBtns;
        private Infragistics.Win.Misc.UltraPanel PnlEmpAptsBtns;
        private Infragistics.Win.Misc.UltraButton BtnPrintEmpApts;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridWoApts;
        private Infragistics.Win.Misc.UltraPanel PnlTopWoApts;
        private Infragistics.Win.Misc.UltraPanel PnlTopWoAptsBtns;
        private Infragistics.Win.Misc.UltraButton BtnPrintWoApts;


        /// <summary>
        /// InitializeComponent has to run first, because the MouseLeave handler and the layout
        /// styling use designer-created controls. Name is set before MenuClass.CreateTab, so the
        /// ribbon tab is created for "wo_calendar_view".
        /// </summary>
        public CalendarView()
        {
            InitializeComponent();

            CalendarDayView.MouseLeave += (s, e) => _tip.Hide();
            StyleLayout.InitializeControlsLayout(this.Controls);
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            this.Name = "wo_calendar_view";
            MenuClass.CreateTab(this.Name, Ribbon_menu);
        }

        /// <summary>
        /// Both tasks are started before either is awaited, so the data load and the employee fetch
        /// run concurrently. Being async void, this handler catches everything itself. Cancellation
        /// is ignored silently because it is expected when the form closes mid-load, and any other
        /// error is logged by email.
        /// </summary>
        private async void CalendarView_Load(object sender, EventArgs e)
        {
            _cts = new CancellationTokenSource();
            InitCalendarRange();
            ShowScheduleControl(CalendarMonthView);
            try
            {
                var loadDataTask = LoadDataAsync(false, _cts.Token);
                var fillEmployeesTask = FillWorkingEmployeeListAsync(true, _cts.Token);

                await Task.WhenAll(loadDataTask, fillEmployeesTask);
            }
            catch (OperationCanceledException)
            {
                // cancelled
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("CalendarView_Load", DateTime.Now.ToString(), nameof(CalendarView_Load), ex);
            }
        }

        /// <summary>
        /// Cancel comes before Dispose so that running tasks observe cancellation at their next
        /// ThrowIfCancellationRequested check.
        /// </summary>
        private void CalendarView_FormClosing(object sender, FormClosingEventArgs e)
        {
            _cts?.Cancel();
            _cts?.Dispose();
            _cts = null;
        }

        /// <summary>
        /// Takes the grids' layout snapshots once the form is first displayed, after load has
        /// started.
        /// </summary>
        private void CalendarView_Shown(object sender, EventArgs e)
        {
            GridEmpApts_display = ultragrid.get_displaylayout(GridEmpApts);
            GridOpenApts_display = ultragrid.get_displaylayout(GridOpenApts);
        }

        /// <summary>
        /// Example: if show_in_accounting_periods is 3, StartDate is cYear minus 2 years and
        /// EndDate is cYear plus 1 year. If that end still lies before now, it is moved one more
        /// year, and only once. A value of 0 puts StartDate one year after cYear.
        /// </summary>
        private void InitCalendarRange()
        {
            // Called before show_in_accounting_periods is read on the following lines.
            generally_settings.set_settings(GlobalVar.ActiveId, 0);
            DateTime cYear;
            // An unparsable or null FromYear falls back to the current moment.
            if (!DateTime.TryParse(GlobalVar.FromYear, out cYear)) cYear = DateTime.Now;
            StartDate = cYear.AddYears(-generally_settings.show_in_accounting_periods + 1);
            EndDate = cYear.AddYears(1);
            if (EndDate < DateTime.Now) EndDate = EndDate.AddYears(1);
        }

        /// <summary>
        /// When the OpenAppointments tab is active, only that list is filled and the method
        /// returns, which skips both the app sync and the calendar rebuild. Mobile sync runs only
        /// when loadFromApp is true and the company settings enable the app, the background loop
        /// and provider "arkamobile" (case-insensitive). Non-cancellation errors are logged and
        /// swallowed, so callers see only OperationCanceledException.
        /// </summary>
        private async Task LoadDataAsync(bool loadFromApp, CancellationToken token)
        {
            try
            {
                token.ThrowIfCancellationRequested();

                if (McTab.SelectedTab != null && McTab.SelectedTab.Key == "OpenAppointments")
                {
                    FillOpenAppointments();
                    return;
                }

                if (loadFromApp && company_settings.mobil_app_status && company_settings.arkamobil_background_loop && !string.IsNullOrEmpty(company_settings.mobil_app_provider) && company_settings.mobil_app_provider.Equals("arkamobile", StringComparison.OrdinalIgnoreCase))
                {
                    // The no-op progress sink discards the status messages from the mobile calls.
                    var dummyProgress = new Progress<string>(_ => { });

                    // Passing the token to Task.Run only stops a call that has not started yet,
                    // which is why explicit checks follow each step. Cancelling after login skips
                    // the logout.
                    await Task.Run(() => LandaroMobileFunctions.ApiLogin(dummyProgress), token);
                    token.ThrowIfCancellationRequested();

                    await Task.Run(() => LandaroMobileFunctions.CalendarAppToLandaro_All(dummyProgress), token);
                    token.ThrowIfCancellationRequested();

                    await Task.Run(() => LandaroMobileFunctions.ApiLogout(dummyProgress), token);
                }

                token.ThrowIfCancellationRequested();
                // The continuations resume on the UI thread the load began on, so CalendarData and
                // the binding and grid calls after it can touch controls directly.
                CalendarData();

                token.ThrowIfCancellationRequested();
                SetDataBindings();
                OwnerApperance();
                FillEmployeeGroupList();
                FillEmployeeList();
                LoadSettings();
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex)
            {
                Log_files.Error_log_email("LoadDataAsync", DateTime.Now.ToString(), "CalendarView.LoadDataAsync", ex);
            }
        }

        /// <summary>
        /// Fetches clocking time registrations on the thread pool. The returned value is not passed
        /// on; only a non-null result triggers FillWorkingEmployeeList, and it is marshalled
        /// through BeginInvoke when called off the UI thread.
        /// </summary>
        private async Task FillWorkingEmployeeListAsync(bool refreshGrid, CancellationToken token)
        {
            try
            {
                token.ThrowIfCancellationRequested();

                var timeRegs = await Task.Run(() =>
                {
                    token.ThrowIfCancellationRequested();
                    return LandaroMobileAPI.ApiGetTimeRegistrationsClocking();
                },token);

                token.ThrowIfCancellationRequested();

                if (timeRegs != null)
                {
                    if (this.InvokeRequired) this.BeginInvoke(new Action(() => FillWorkingEmployeeList(refreshGrid)));
                    else FillWorkingEmployeeList(refreshGrid);
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex)
            {
                Log_files.Error_log_email("FillWorkingEmployeeListAsync", DateTime.Now.ToString(), "CalendarView.FillWorkingEmployeeListAsync", ex);
            }
        }
        /// <summary>
        /// The tool key is lower-cased, so matching is case-insensitive.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLowerInvariant())
            {
                case "refresh":
                    // Refresh depends on the tab. Calendar reloads with the mobile-app sync
                    // enabled, Employees refreshes the working-employee grid, and any other tab
                    // does nothing.
                    if (McTab.SelectedTab?.Key == "Calendar")
                        LoadData(true);

                    else if (McTab.SelectedTab?.Key == "Employees")
                        FillWorkingEmployeeList(true);
                    break;
                case "exitform":
                    Close();
                    break;
                case "day":
                    DayViewSetting();
                    ShowScheduleControl(CalendarDayView);
                    break;
                case "week":
                    ShowScheduleControl(CalendarWeekView);
                    break;
                case "month":
                    ShowScheduleControl(CalendarMonthView);
                    break;
                case "today":
                    // Clearing first leaves today as the only selected range before the day is
                    // activated.
                    CalendarInfoWorkOrder.SelectedDateRanges.Clear();
                    CalendarInfoWorkOrder.SelectedDateRanges.Add(DateTime.Now.Date);
                    CalendarInfoWorkOrder.SelectedDateRanges.CalendarInfo.ActivateDay(DateTime.Now.Date);
                    break;
                case "timeline":
                    // The timeline is restyled before it is shown. Timeline, owner and day-view
                    // settings are then reapplied and the control is repainted.
                    CalendarTimeLineView.UseAppStyling = false;
                    CalendarTimeLineView.UseFlatMode = DefaultableBoolean.True;
                    CalendarTimeLineView.UseOsThemes = DefaultableBoolean.False;
                    CalendarLookWorkOrder.ViewStyle = ViewStyle.Office2007;
                    ShowScheduleControl(CalendarTimeLineView);
                    TimeLineSettings();
                    OwnerApperance();
                    DayViewSetting();
                    CalendarTimeLineView.Refresh();
                    break;
            }
        }

        #region dragdrop
        /// <summary>
        /// The view is handled through dynamic so that its UIElement can be hit-tested whatever
        /// Infragistics view type T is. A left click on an appointment starts a drag, and a left
        /// click on empty space does nothing. A right click always calls SetContexMenu, with the
        /// appointment and day under the cursor; either may be null.
        /// </summary>
        private void HandleView_MouseDown<T>(MouseEventArgs e, T view) where T : Control
        {
            if ((dynamic)view == null) return;
            object element = ((dynamic)view).UIElement?.ElementFromPoint(e.Location);
            if (e.Button == MouseButtons.Left)
            {
                Appointment appt = ((dynamic)element)?.GetContext(typeof(Appointment)) as Appointment;
                if (appt != null)
                {
                    StartDragForAppointment(appt);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                mousePoint = view.PointToClient(Cursor.Position);
                Appointment appt = ((dynamic)element)?.GetContext(typeof(Appointment)) as Appointment;
                Infragistics.Win.UltraWinSchedule.Day d = null;
                // Only the week and month views resolve a day from the point, and the day view
                // leaves it null. Any exception while finding the day is ignored, which also
                // leaves it null.
                try { if (view is UltraWeekView wv) d = wv.GetDayFromPoint(e.Location); else if (view is UltraMonthViewSingle mv) d = mv.GetDayFromPoint(e.Location); else if (view is UltraDayView dv) d = null; } catch { }
                SetContexMenu(appt, d);
            }
        }
        /// <summary>
        /// Makes the appointment the only selection and activates its day. It then records the
        /// appointment and the owner key it started from, for use when the drag ends.
        /// </summary>
        private void StartDragForAppointment(Appointment appointment)
        {
            CalendarInfoWorkOrder.SelectedAppointments.Clear();
            CalendarInfoWorkOrder.SelectedAppointments.Add(appointment);
            CalendarInfoWorkOrder.ActiveDay = appointment.Day;
            // Any exception from setting the day view's active owner is ignored, so the drag state
            // below is still recorded.
            try { CalendarDayView.ActiveOwner = appointment.Owner; } catch { }
            DraggedFromOwnerKey = appointment.OwnerKey;
            draggedAppointment = appointment;
            draggedAppointment.Selected = true;
        }
        #endregion dragdrop
    }

}
