/*
 * Loads every employee work-hour row from the database into two in-memory tables, Appointments and
 * Owners, in one DataSet, and binds the shared calendar info to them so the day, week, month and
 * timeline views all show the same entries. On load, Calendar_data builds the tables,
 * SetDataBindings points the calendar at them, owner_apperance colours the owner headers, and the
 * checked employee list is filled. Toolbar date buttons choose which single view is visible. Each
 * appointment carries its database id in its Tag. Resizes and drags in the day view, and drags in
 * the month view, are written back by that id. Deleting from the context menu asks once per
 * appointment and then reloads everything, while the mouse and selection handlers cut the
 * selection down to one appointment.
 */
using Day = Infragistics.Win.UltraWinSchedule.Day;
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win.UltraWinSchedule;

using System.Collections.Generic;

using Landaro.DAL;                      // connection strings
using Infragistics.Win;              // info from infragistic

#endregion

namespace Landaro.Schedule
{
    /// <summary>
    /// Shows the employees' work hours per owner in the day, week, month and timeline views
    /// and saves moved, resized and deleted work hours to the database.
    /// </summary>
    // appointments per owner
    public class timeline_test : System.Windows.Forms.Form
    {
        static System.Random rnd = new System.Random(randomSeed);
        private const int randomSeed = 0;
        private System.Windows.Forms.GroupBox gb_appointment;
        private System.Windows.Forms.ListView lv_appointments_per_owner;
        private System.Windows.Forms.GroupBox gb_calendar;
        private Infragistics.Win.UltraWinSchedule.UltraTimelineView timeline_view_work_order;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarLook calendar_look_work_order;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo calendar_info_work_order;
        private Infragistics.Win.UltraWinSchedule.UltraWeekView week_view_work_order;
        private Infragistics.Win.UltraWinSchedule.UltraDayView day_view_work_order;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmAppointmentGrouping_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmAppointmentGrouping_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmAppointmentGrouping_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmAppointmentGrouping_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.GroupBox gb_employee;
        private System.Windows.Forms.ComboBox cb_owners;
        private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti month_view_multi;
        private Infragistics.Win.Misc.UltraPanel pnl_main;
        private Infragistics.Win.Misc.UltraPanel pnl_left;
        private Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle month_view_work_order;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.CheckedListBox lbc_employees;
        private System.Windows.Forms.ContextMenuStrip contex_menu_edit_appointment;
        private System.Windows.Forms.ToolStripMenuItem btn_edit_appointment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem btn_add_appointment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem btn_delete_appointment;

        //Area to store standard data inside the form
        DataSet dataset = new DataSet();
        /// <summary>
        /// Holds the raw rows from select_all_employees_work_hours. It is replaced on each load and
        /// read only inside Calendar_data.
        /// </summary>
        DataTable dt_employee_work_hours = new DataTable();
        /// <summary>
        /// Points at the Appointments table of whichever DataSet Calendar_data built last. The
        /// bindings and the resize, drag and delete paths all act on that latest table.
        /// </summary>
        DataTable tbl_appointments = new DataTable();
        /// <summary>
        /// Points at the latest Owners table. load_data walks its rows in insertion order to fill
        /// lbc_employees, so list positions follow the order in which owners were first met in the
        /// work-hour rows.
        /// </summary>
        DataTable tbl_owners = new DataTable();

        /// <summary>
        /// Container for the components created with it in InitializeComponent, such as the
        /// calendar info, look, toolbar manager and context menu, so Dispose can release them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. Data is loaded later, in the Load event, so the form can be
        /// constructed without a database call.
        /// </summary>
        public timeline_test()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region |   Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true only when called through Dispose(), not from a finalizer. Only
            // then are the contained managed components released.
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }

            // The base form is disposed in both cases, so its own child controls are released even
            // when components is null.
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinSchedule.TimeInterval timeInterval1 = new Infragistics.Win.UltraWinSchedule.TimeInterval();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("DateButtons");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet("ViewStyle");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tlbMainMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuFile");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuData");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuView");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tlbMainToolbar");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Day", "DateButtons");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Week", "DateButtons");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Month", "DateButtons");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TimeLine", "DateButtons");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuMain_File_Exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuMain_File_Exit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("New");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(timeline_test));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddOwner");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddAppointment");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddOwner");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Day", "DateButtons");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Week", "DateButtons");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Month", "DateButtons");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuView");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Standard", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Office2003", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_VS2005", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Office2007");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool11 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Standard", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool12 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Office2003", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool13 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_VS2005", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuData");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool9 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuQueries");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuMain_Data_UpdateOwnersTable");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuMain_Data_UpdateAppointmentsTable");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuMain_Data_UpdateOwnersTable");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuMain_Data_UpdateAppointmentsTable");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool10 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuQueries");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuQueries_AllOwners");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuQueries_AllAppointments");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuQueries_AppointmentsByOwner");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuQueries_AppointmentsByOwner");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuQueries_AllAppointments");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuQueries_AllOwners");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool14 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Office2007_Blue", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool15 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Office2007_Black", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool11 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Office2007");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool16 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Office2007_Blue", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool17 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Office2007_Black", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool18 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Office2007_Silver", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool19 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Office2007_Silver", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool20 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TimeLine", "DateButtons");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.gb_appointment = new System.Windows.Forms.GroupBox();
            this.lv_appointments_per_owner = new System.Windows.Forms.ListView();
            this.gb_employee = new System.Windows.Forms.GroupBox();
            this.cb_owners = new System.Windows.Forms.ComboBox();
            this.gb_calendar = new System.Windows.Forms.GroupBox();
            this.month_view_multi = new Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti();
            this.calendar_info_work_order = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
            this.calendar_look_work_order = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
            this.week_view_work_order = new Infragistics.Win.UltraWinSchedule.UltraWeekView();
            this.contex_menu_edit_appointment = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btn_edit_appointment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_add_appointment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_delete_appointment = new System.Windows.Forms.ToolStripMenuItem();
            this.month_view_work_order = new Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle();
            this.day_view_work_order = new Infragistics.Win.UltraWinSchedule.UltraDayView();
            this.timeline_view_work_order = new Infragistics.Win.UltraWinSchedule.UltraTimelineView();
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pnl_left = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbc_employees = new System.Windows.Forms.CheckedListBox();
            this.pnl_main = new Infragistics.Win.Misc.UltraPanel();
            this.gb_appointment.SuspendLayout();
            this.gb_employee.SuspendLayout();
            this.gb_calendar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.month_view_multi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.week_view_work_order)).BeginInit();
            this.contex_menu_edit_appointment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.month_view_work_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_view_work_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeline_view_work_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.pnl_left.ClientArea.SuspendLayout();
            this.pnl_left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.pnl_main.ClientArea.SuspendLayout();
            this.pnl_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_appointment
            // 
            this.gb_appointment.Controls.Add(this.lv_appointments_per_owner);
            this.gb_appointment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gb_appointment.Location = new System.Drawing.Point(0, 392);
            this.gb_appointment.Name = "gb_appointment";
            this.gb_appointment.Size = new System.Drawing.Size(295, 310);
            this.gb_appointment.TabIndex = 1;
            this.gb_appointment.TabStop = false;
            this.gb_appointment.Text = "Aftaler";
            // 
            // lv_appointments_per_owner
            // 
            this.lv_appointments_per_owner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_appointments_per_owner.GridLines = true;
            this.lv_appointments_per_owner.HideSelection = false;
            this.lv_appointments_per_owner.Location = new System.Drawing.Point(3, 16);
            this.lv_appointments_per_owner.MultiSelect = false;
            this.lv_appointments_per_owner.Name = "lv_appointments_per_owner";
            this.lv_appointments_per_owner.ShowItemToolTips = true;
            this.lv_appointments_per_owner.Size = new System.Drawing.Size(289, 291);
            this.lv_appointments_per_owner.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_appointments_per_owner.TabIndex = 0;
            this.lv_appointments_per_owner.UseCompatibleStateImageBehavior = false;
            this.lv_appointments_per_owner.View = System.Windows.Forms.View.List;
            this.lv_appointments_per_owner.SelectedIndexChanged += new System.EventHandler(this.lvAppointmentsPerOwner_SelectedIndexChanged);
            // 
            // gb_employee
            // 
            this.gb_employee.Controls.Add(this.cb_owners);
            this.gb_employee.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gb_employee.Location = new System.Drawing.Point(0, 702);
            this.gb_employee.Name = "gb_employee";
            this.gb_employee.Size = new System.Drawing.Size(295, 42);
            this.gb_employee.TabIndex = 2;
            this.gb_employee.TabStop = false;
            this.gb_employee.Text = "Medarbejder";
            // 
            // cb_owners
            // 
            this.cb_owners.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_owners.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_owners.FormattingEnabled = true;
            this.cb_owners.Location = new System.Drawing.Point(3, 16);
            this.cb_owners.Name = "cb_owners";
            this.cb_owners.Size = new System.Drawing.Size(289, 21);
            this.cb_owners.TabIndex = 0;
            // 
            // gb_calendar
            // 
            this.gb_calendar.Controls.Add(this.month_view_multi);
            this.gb_calendar.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_calendar.Location = new System.Drawing.Point(0, 0);
            this.gb_calendar.Name = "gb_calendar";
            this.gb_calendar.Size = new System.Drawing.Size(295, 154);
            this.gb_calendar.TabIndex = 0;
            this.gb_calendar.TabStop = false;
            this.gb_calendar.Text = "Kalender";
            // 
            // month_view_multi
            // 
            this.month_view_multi.BackColor = System.Drawing.SystemColors.Window;
            this.month_view_multi.CalendarInfo = this.calendar_info_work_order;
            this.month_view_multi.CalendarLook = this.calendar_look_work_order;
            this.month_view_multi.Dock = System.Windows.Forms.DockStyle.Top;
            this.month_view_multi.Location = new System.Drawing.Point(3, 16);
            this.month_view_multi.Margin = new System.Windows.Forms.Padding(0);
            this.month_view_multi.MonthDimensions = new System.Drawing.Size(2, 1);
            this.month_view_multi.MonthOrientation = Infragistics.Win.UltraWinSchedule.MonthOrientation.AcrossThenDown;
            this.month_view_multi.Name = "month_view_multi";
            this.month_view_multi.Size = new System.Drawing.Size(288, 130);
            this.month_view_multi.TabIndex = 2;
            // 
            // calendar_info_work_order
            // 
            this.calendar_info_work_order.DataBindingsForAppointments.BindingContextControl = this;
            this.calendar_info_work_order.DataBindingsForOwners.BindingContextControl = this;
            this.calendar_info_work_order.MaxDate = new System.DateTime(2500, 12, 31, 0, 0, 0, 0);
            this.calendar_info_work_order.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.calendar_info_work_order.AfterSelectedAppointmentsChange += new System.EventHandler(this.ultraCalendarInfo1_AfterSelectedAppointmentsChange);
            this.calendar_info_work_order.AfterAppointmentAdded += new Infragistics.Win.UltraWinSchedule.AppointmentEventHandler(this.ultraCalendarInfo1_AfterAppointmentAdded);
            this.calendar_info_work_order.AfterAppointmentRemoved += new System.EventHandler(this.ultraCalendarInfo1_AfterAppointmentRemoved);
            this.calendar_info_work_order.AppointmentDataInitialized += new Infragistics.Win.UltraWinSchedule.AppointmentDataInitializedEventHandler(this.ultraCalendarInfo1_AppointmentDataInitialized);
            // 
            // week_view_work_order
            // 
            this.week_view_work_order.AppointmentEndTimeVisible = true;
            this.week_view_work_order.AutoAppointmentDialog = false;
            this.week_view_work_order.CalendarInfo = this.calendar_info_work_order;
            this.week_view_work_order.CalendarLook = this.calendar_look_work_order;
            this.week_view_work_order.ContextMenuStrip = this.contex_menu_edit_appointment;
            this.week_view_work_order.Location = new System.Drawing.Point(46, 173);
            this.week_view_work_order.Name = "week_view_work_order";
            this.week_view_work_order.Size = new System.Drawing.Size(485, 153);
            this.week_view_work_order.TabIndex = 5;
            this.week_view_work_order.TimeDisplayStyle = Infragistics.Win.UltraWinSchedule.TimeDisplayStyleEnum.Time24Hour;
            this.week_view_work_order.Visible = false;
            this.week_view_work_order.BeforeAppointmentEdit += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditEventHandler(this.week_view_work_order_BeforeAppointmentEdit);
            this.week_view_work_order.MoreActivityIndicatorClicked += new Infragistics.Win.UltraWinSchedule.MoreActivityIndicatorClickedEventHandler(this.work_order_MoreActivityIndicatorClicked);
            this.week_view_work_order.AppointmentsDragDrop += new Infragistics.Win.UltraWinSchedule.AppointmentsDragDropHandler(this.week_view_work_order_AppointmentsDragDrop);
            this.week_view_work_order.AppointmentResized += new Infragistics.Win.UltraWinSchedule.AppointmentResizedHandler(this.week_view_work_order_AppointmentResized);
            this.week_view_work_order.MouseDown += new System.Windows.Forms.MouseEventHandler(this.week_view_work_order_MouseDown);
            // 
            // contex_menu_edit_appointment
            // 
            this.contex_menu_edit_appointment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_edit_appointment,
            this.toolStripSeparator1,
            this.btn_add_appointment,
            this.toolStripSeparator2,
            this.btn_delete_appointment});
            this.contex_menu_edit_appointment.Name = "contex_menu_edit_appointment";
            this.contex_menu_edit_appointment.Size = new System.Drawing.Size(170, 82);
            // 
            // btn_edit_appointment
            // 
            this.btn_edit_appointment.Name = "btn_edit_appointment";
            this.btn_edit_appointment.Size = new System.Drawing.Size(169, 22);
            this.btn_edit_appointment.Text = "Rediger arbejdstid";
            this.btn_edit_appointment.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btn_edit_appointment.Click += new System.EventHandler(this.btn_edit_appointment_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(166, 6);
            // 
            // btn_add_appointment
            // 
            this.btn_add_appointment.Name = "btn_add_appointment";
            this.btn_add_appointment.Size = new System.Drawing.Size(169, 22);
            this.btn_add_appointment.Text = "Opret arbejdstid";
            this.btn_add_appointment.Click += new System.EventHandler(this.btn_add_appointment_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(166, 6);
            // 
            // btn_delete_appointment
            // 
            this.btn_delete_appointment.Name = "btn_delete_appointment";
            this.btn_delete_appointment.Size = new System.Drawing.Size(169, 22);
            this.btn_delete_appointment.Text = "Slet arbejdstid";
            this.btn_delete_appointment.Click += new System.EventHandler(this.btn_delete_appointment_Click);
            // 
            // month_view_work_order
            // 
            this.month_view_work_order.AppointmentEndTimeVisible = true;
            this.month_view_work_order.AutoAppointmentDialog = false;
            this.month_view_work_order.CalendarInfo = this.calendar_info_work_order;
            this.month_view_work_order.CalendarLook = this.calendar_look_work_order;
            this.month_view_work_order.ContextMenuStrip = this.contex_menu_edit_appointment;
            this.month_view_work_order.Location = new System.Drawing.Point(46, 332);
            this.month_view_work_order.Name = "month_view_work_order";
            this.month_view_work_order.Size = new System.Drawing.Size(485, 166);
            this.month_view_work_order.TabIndex = 4;
            this.month_view_work_order.TimeDisplayStyle = Infragistics.Win.UltraWinSchedule.TimeDisplayStyleEnum.Time24Hour;
            this.month_view_work_order.Visible = false;
            this.month_view_work_order.BeforeAppointmentEdit += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditEventHandler(this.month_view_work_order_BeforeAppointmentEdit);
            this.month_view_work_order.MoreActivityIndicatorClicked += new Infragistics.Win.UltraWinSchedule.MoreActivityIndicatorClickedEventHandler(this.work_order_MoreActivityIndicatorClicked);
            this.month_view_work_order.AppointmentsDragDrop += new Infragistics.Win.UltraWinSchedule.AppointmentsDragDropHandler(this.month_view_work_order_AppointmentsDragDrop);
            this.month_view_work_order.AppointmentResized += new Infragistics.Win.UltraWinSchedule.AppointmentResizedHandler(this.month_view_work_order_AppointmentResized);
            this.month_view_work_order.MouseDown += new System.Windows.Forms.MouseEventHandler(this.month_view_work_order_MouseDown);
            // 
            // day_view_work_order
            // 
            this.day_view_work_order.AutoAppointmentDialog = false;
            this.day_view_work_order.CalendarInfo = this.calendar_info_work_order;
            this.day_view_work_order.CalendarLook = this.calendar_look_work_order;
            this.day_view_work_order.ContextMenuStrip = this.contex_menu_edit_appointment;
            this.day_view_work_order.Location = new System.Drawing.Point(46, 46);
            this.day_view_work_order.Name = "day_view_work_order";
            this.day_view_work_order.Size = new System.Drawing.Size(485, 119);
            this.day_view_work_order.TabIndex = 3;
            this.day_view_work_order.Text = "ultraDayView1";
            this.day_view_work_order.Visible = false;
            this.day_view_work_order.BeforeAppointmentEdited += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditedEventHandler(this.day_view_work_order_BeforeAppointmentEdited);
            this.day_view_work_order.AppointmentsDragDrop += new Infragistics.Win.UltraWinSchedule.AppointmentsDragDropHandler(this.day_view_work_order_AppointmentsDragDrop);
            this.day_view_work_order.AppointmentResized += new Infragistics.Win.UltraWinSchedule.AppointmentResizedHandler(this.day_view_work_order_AppointmentResized);
            this.day_view_work_order.MouseDown += new System.Windows.Forms.MouseEventHandler(this.day_view_work_order_MouseDown);
            // 
            // timeline_view_work_order
            // 
            this.timeline_view_work_order.AppointmentDisplaySettings.TimeVisibility = Infragistics.Win.UltraWinSchedule.TimelineViewAppointmentTimeVisibility.Always;
            this.timeline_view_work_order.AutoAppointmentCreate = false;
            this.timeline_view_work_order.AutoAppointmentDialog = false;
            this.timeline_view_work_order.CalendarInfo = this.calendar_info_work_order;
            this.timeline_view_work_order.CalendarLook = this.calendar_look_work_order;
            this.timeline_view_work_order.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeline_view_work_order.Location = new System.Drawing.Point(0, 0);
            this.timeline_view_work_order.MaximumOwnersInView = 10;
            this.timeline_view_work_order.Name = "timeline_view_work_order";
            this.timeline_view_work_order.OwnerHeaderImageVisible = false;
            this.timeline_view_work_order.PrimaryInterval = timeInterval1;
            this.timeline_view_work_order.Size = new System.Drawing.Size(1041, 744);
            this.timeline_view_work_order.TabIndex = 0;
            this.timeline_view_work_order.SelectedDateTimeRangeChanging += new Infragistics.Win.UltraWinSchedule.SelectedDateTimeRangeChangingHandler(this.timeline_view_work_order_SelectedDateTimeRangeChanging);
            this.timeline_view_work_order.ActiveOwnerChanged += new Infragistics.Win.UltraWinSchedule.ActiveOwnerChangedHandler(this.ultraTimelineView1_ActiveOwnerChanged);
            this.timeline_view_work_order.AppointmentEnteringEditMode += new Infragistics.Win.UltraWinSchedule.AppointmentEnteringEditModeHandler(this.timeline_view_work_order_AppointmentEnteringEditMode);
            this.timeline_view_work_order.AppointmentsDragDrop += new Infragistics.Win.UltraWinSchedule.AppointmentsDragDropHandler(this.ultraTimelineView1_AppointmentsDragDrop);
            this.timeline_view_work_order.PropertyChanged += new Infragistics.Win.PropertyChangedEventHandler(this.ultraTimelineView1_PropertyChanged);
            // 
            // _frmAppointmentGrouping_Toolbars_Dock_Area_Top
            // 
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(158, 190, 245);
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Top.Name = "_frmAppointmentGrouping_Toolbars_Dock_Area_Top";
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1336, 50);
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ImageTransparentColor = System.Drawing.Color.Magenta;
            optionSet1.AllowAllUp = false;
            optionSet2.AllowAllUp = false;
            this.ultraToolbarsManager1.OptionSets.Add(optionSet1);
            this.ultraToolbarsManager1.OptionSets.Add(optionSet2);
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2,
            popupMenuTool3});
            ultraToolbar1.Text = "tlbMainMenu";
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            stateButtonTool4.Checked = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1,
            stateButtonTool2,
            stateButtonTool3,
            stateButtonTool4});
            ultraToolbar2.Text = "tlbMainToolbar";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
            popupMenuTool4.SharedPropsInternal.Caption = "&File";
            popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            buttonTool2.SharedPropsInternal.Caption = "E&xit";
            appearance2.Image = resources.GetObject("appearance2.Image");
            popupMenuTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            popupMenuTool5.SharedPropsInternal.Caption = "&New";
            popupMenuTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3});
            appearance3.Image = resources.GetObject("appearance3.Image");
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool4.SharedPropsInternal.Caption = "&Appointment";
            buttonTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool4.SharedPropsInternal.ToolTipText = "Add a new Appointment";
            appearance4.Image = resources.GetObject("appearance4.Image");
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool5.SharedPropsInternal.Caption = "&Owner";
            buttonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool5.SharedPropsInternal.ToolTipText = "Add a new Owner";
            stateButtonTool5.OptionSetKey = "DateButtons";
            appearance5.Image = resources.GetObject("appearance5.Image");
            stateButtonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            stateButtonTool5.SharedPropsInternal.Caption = "Da&y";
            stateButtonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            stateButtonTool6.OptionSetKey = "DateButtons";
            appearance6.Image = resources.GetObject("appearance6.Image");
            stateButtonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            stateButtonTool6.SharedPropsInternal.Caption = "&Week";
            stateButtonTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            stateButtonTool7.OptionSetKey = "DateButtons";
            appearance7.Image = resources.GetObject("appearance7.Image");
            stateButtonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            stateButtonTool7.SharedPropsInternal.Caption = "&Month";
            stateButtonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuTool6.SharedPropsInternal.Caption = "&View";
            stateButtonTool8.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool9.Checked = true;
            stateButtonTool9.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool10.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool8,
            stateButtonTool9,
            stateButtonTool10,
            popupMenuTool7});
            stateButtonTool11.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool11.OptionSetKey = "ViewStyle";
            stateButtonTool11.SharedPropsInternal.Caption = "Standard";
            stateButtonTool12.Checked = true;
            stateButtonTool12.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool12.OptionSetKey = "ViewStyle";
            stateButtonTool12.SharedPropsInternal.Caption = "Office2003";
            stateButtonTool13.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool13.OptionSetKey = "ViewStyle";
            stateButtonTool13.SharedPropsInternal.Caption = "VS2005";
            popupMenuTool8.SharedPropsInternal.Caption = "&Data";
            popupMenuTool8.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool9,
            buttonTool6,
            buttonTool7});
            buttonTool8.SharedPropsInternal.Caption = "Update &Owners Table";
            buttonTool9.SharedPropsInternal.Caption = "Update &Appointments Table";
            popupMenuTool10.SharedPropsInternal.Caption = "Queries";
            popupMenuTool10.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool11,
            buttonTool12});
            buttonTool13.SharedPropsInternal.Caption = "Appointments By Owner";
            buttonTool14.SharedPropsInternal.Caption = "All Appointments";
            buttonTool15.SharedPropsInternal.Caption = "All Owners";
            stateButtonTool14.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool14.OptionSetKey = "ViewStyle";
            stateButtonTool14.SharedPropsInternal.Caption = "Blue";
            stateButtonTool15.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool15.OptionSetKey = "ViewStyle";
            stateButtonTool15.SharedPropsInternal.Caption = "Black";
            popupMenuTool11.SharedPropsInternal.Caption = "Office2007";
            stateButtonTool16.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool17.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool18.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            popupMenuTool11.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool16,
            stateButtonTool17,
            stateButtonTool18});
            stateButtonTool19.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool19.OptionSetKey = "ViewStyle";
            stateButtonTool19.SharedPropsInternal.Caption = "Silver";
            stateButtonTool20.Checked = true;
            stateButtonTool20.OptionSetKey = "DateButtons";
            appearance8.Image = resources.GetObject("appearance8.Image");
            stateButtonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            stateButtonTool20.SharedPropsInternal.Caption = "&TimeLine";
            stateButtonTool20.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool4,
            buttonTool2,
            popupMenuTool5,
            buttonTool4,
            buttonTool5,
            stateButtonTool5,
            stateButtonTool6,
            stateButtonTool7,
            popupMenuTool6,
            stateButtonTool11,
            stateButtonTool12,
            stateButtonTool13,
            popupMenuTool8,
            buttonTool8,
            buttonTool9,
            popupMenuTool10,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            stateButtonTool14,
            stateButtonTool15,
            popupMenuTool11,
            stateButtonTool19,
            stateButtonTool20});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _frmAppointmentGrouping_Toolbars_Dock_Area_Bottom
            // 
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(158, 190, 245);
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 794);
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom.Name = "_frmAppointmentGrouping_Toolbars_Dock_Area_Bottom";
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1336, 0);
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmAppointmentGrouping_Toolbars_Dock_Area_Left
            // 
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(158, 190, 245);
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 50);
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Left.Name = "_frmAppointmentGrouping_Toolbars_Dock_Area_Left";
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 744);
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmAppointmentGrouping_Toolbars_Dock_Area_Right
            // 
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(158, 190, 245);
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1336, 50);
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Right.Name = "_frmAppointmentGrouping_Toolbars_Dock_Area_Right";
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 744);
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // pnl_left
            // 
            this.pnl_left.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.pnl_left.ClientArea.Controls.Add(this.gb_appointment);
            this.pnl_left.ClientArea.Controls.Add(this.gb_employee);
            this.pnl_left.ClientArea.Controls.Add(this.gb_calendar);
            this.pnl_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_left.Location = new System.Drawing.Point(0, 50);
            this.pnl_left.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_left.MaximumSize = new System.Drawing.Size(300, 0);
            this.pnl_left.MinimumSize = new System.Drawing.Size(150, 0);
            this.pnl_left.Name = "pnl_left";
            this.pnl_left.Size = new System.Drawing.Size(295, 744);
            this.pnl_left.TabIndex = 10;
            // 
            // ultraGroupBox1
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox1.Appearance = appearance1;
            this.ultraGroupBox1.ContentPadding.Bottom = 3;
            this.ultraGroupBox1.ContentPadding.Left = 3;
            this.ultraGroupBox1.ContentPadding.Right = 3;
            this.ultraGroupBox1.ContentPadding.Top = 3;
            this.ultraGroupBox1.Controls.Add(this.lbc_employees);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 154);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(295, 238);
            this.ultraGroupBox1.TabIndex = 191;
            this.ultraGroupBox1.Text = "Udførende medarbejdere";
            // 
            // lbc_employees
            // 
            this.lbc_employees.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbc_employees.CheckOnClick = true;
            this.lbc_employees.ColumnWidth = 145;
            this.lbc_employees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbc_employees.Location = new System.Drawing.Point(6, 19);
            this.lbc_employees.Margin = new System.Windows.Forms.Padding(5);
            this.lbc_employees.Name = "lbc_employees";
            this.lbc_employees.Size = new System.Drawing.Size(283, 213);
            this.lbc_employees.TabIndex = 10;
            this.lbc_employees.TabStop = false;
            this.lbc_employees.ThreeDCheckBoxes = true;
            this.lbc_employees.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lbc_employees_ItemCheck);
            this.lbc_employees.SelectedIndexChanged += new System.EventHandler(this.lbc_employees_SelectedIndexChanged);
            // 
            // pnl_main
            // 
            this.pnl_main.ClientArea.Controls.Add(this.week_view_work_order);
            this.pnl_main.ClientArea.Controls.Add(this.month_view_work_order);
            this.pnl_main.ClientArea.Controls.Add(this.day_view_work_order);
            this.pnl_main.ClientArea.Controls.Add(this.timeline_view_work_order);
            this.pnl_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_main.Location = new System.Drawing.Point(295, 50);
            this.pnl_main.Name = "pnl_main";
            this.pnl_main.Size = new System.Drawing.Size(1041, 744);
            this.pnl_main.TabIndex = 11;
            // 
            // timeline_test
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1336, 794);
            this.Controls.Add(this.pnl_main);
            this.Controls.Add(this.pnl_left);
            this.Controls.Add(this._frmAppointmentGrouping_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmAppointmentGrouping_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._frmAppointmentGrouping_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "timeline_test";
            this.Text = "timeline_test";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.gb_appointment.ResumeLayout(false);
            this.gb_employee.ResumeLayout(false);
            this.gb_calendar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.month_view_multi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.week_view_work_order)).EndInit();
            this.contex_menu_edit_appointment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.month_view_work_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_view_work_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeline_view_work_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.pnl_left.ClientArea.ResumeLayout(false);
            this.pnl_left.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.pnl_main.ClientArea.ResumeLayout(false);
            this.pnl_main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        
        #region Initialization
        
        /// <summary>
        /// Appointments are bound before owners. Both must be bound after Calendar_data has built
        /// the tables.
        /// </summary>
        private void SetDataBindings()
        {
            // Set Calendar Info Bindings.
            this.SetAppointmentBindings();
            this.SetOwnerBindings();
        }

        /// <summary>
        /// Each member name set below must match a column that Calendar_data adds with the same
        /// spelling. A mismatch leaves that appointment property unbound rather than failing at
        /// build time.
        /// </summary>
        private void SetAppointmentBindings()
        {
            // Appointments in the unassigned owner are not listed
            // in the timeline view, so this owner is hidden.
            //
            this.calendar_info_work_order.Owners.UnassignedOwner.Visible = false;
            // The appointment members below must name columns created in Calendar_data. The owner
            // key binding pairs OwnerKey with the owners' Key column.
            this.calendar_info_work_order.DataBindingsForAppointments.SetDataBinding(this.dataset, "Appointments");
            this.calendar_info_work_order.DataBindingsForAppointments.SubjectMember = "Subject";
            this.calendar_info_work_order.DataBindingsForAppointments.DescriptionMember = "Description";
            this.calendar_info_work_order.DataBindingsForAppointments.StartDateTimeMember = "StartDateTime";
            this.calendar_info_work_order.DataBindingsForAppointments.EndDateTimeMember = "EndDateTime";
            this.calendar_info_work_order.DataBindingsForAppointments.AllDayEventMember = "AllDayEvent";
            this.calendar_info_work_order.DataBindingsForAppointments.ReminderEnabledMember = "ReminderEnabled";
            this.calendar_info_work_order.DataBindingsForAppointments.ReminderIntervalMember = "ReminderInterval";
            this.calendar_info_work_order.DataBindingsForAppointments.ReminderUnitsMember = "ReminderUnits";
            this.calendar_info_work_order.DataBindingsForAppointments.OwnerKeyMember = "OwnerKey";
            this.calendar_info_work_order.DataBindingsForAppointments.RecurrenceIdMember = "RecurrenceId";
            this.calendar_info_work_order.DataBindingsForAppointments.RecurrenceMember = "Recurrence";
            this.calendar_info_work_order.DataBindingsForAppointments.OriginalStartDateTimeMember = "OriginalStartDateTime";
            // Appointment.Save output lands in this column. Restoring it gives back properties
            // that have no column of their own, such as the appearance colours.
            this.calendar_info_work_order.DataBindingsForAppointments.AllPropertiesMember = "AllProperties";
            this.calendar_info_work_order.DataBindingsForAppointments.DataKeyMember = "DataKey";
        }

        /// <summary>
        /// The Key column holds owner keys as text. Each appointment's OwnerKey text must equal one
        /// of these keys for the appointment to appear under that owner.
        /// </summary>
        private void SetOwnerBindings()
        {
            this.calendar_info_work_order.DataBindingsForOwners.SetDataBinding(this.dataset, "Owners");
            this.calendar_info_work_order.DataBindingsForOwners.KeyMember = "Key";
            this.calendar_info_work_order.DataBindingsForOwners.NameMember = "Name";
            this.calendar_info_work_order.DataBindingsForOwners.EmailAddressMember = "EmailAddress";
            // Calendar_data sets Visible to true on every owner row it creates, so all owners
            // start shown until lbc_employees_ItemCheck hides some.
            this.calendar_info_work_order.DataBindingsForOwners.VisibleMember = "Visible";
            this.calendar_info_work_order.DataBindingsForOwners.AllPropertiesMember = "AllProperties";
        }

        /// <summary>
        /// Binds to dataset.Tables["Owners"] as it exists at this call, so it must run after
        /// load_data has created that table.
        /// </summary>
        private void InitializeSampleControls()
        {
            // Set up a combo box for owners.
            // This will be used to change the active owner in the Timeline view.
            //
            cb_owners.DataSource = dataset.Tables["Owners"];
            // The selected value is therefore the owner's Key text, the same string
            // ultraTimelineView1_ActiveOwnerChanged assigns to SelectedValue.
            cb_owners.ValueMember = "Key";
            cb_owners.DisplayMember = "Name";
            // Nothing is selected after binding. The handler is attached only after this, so these
            // setup assignments don't raise it.
            cb_owners.SelectedIndex = -1;
            cb_owners.SelectedValueChanged += new EventHandler(this.cmbOwners_SelectedValueChanged);
        }

        /// <summary>
        /// The order matters: the combo binds to the Owners table, which exists only after
        /// load_data has run Calendar_data.
        /// </summary>
        private void Form1_Load( object sender, System.EventArgs e )
        {
            // Load up the data...
            load_data();
            InitializeSampleControls();
        }

        #endregion Initialization

        #region |   Control Events

        private void ultraToolbarsManager1_ToolClick( object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e )
        {
            // The keys match the DateButtons state tools. Any other tool key is ignored.
            switch( e.Tool.Key )
            {
                // Each case key is the key of a state button in the DateButtons option set. That
                // set has AllowAllUp false, so one date button stays checked.
                case "Day":
                    this.ShowScheduleControl( this.day_view_work_order );
                    break;

                case "Week":
                    this.ShowScheduleControl( this.week_view_work_order );
                    break;

                case "Month":
                    this.ShowScheduleControl( this.month_view_work_order );
                    break;

                // TimeLine starts checked in the toolbar, and the timeline view is the only
                // schedule view not hidden by the designer, so it is the one shown at start.
                case "TimeLine":
                    this.ShowScheduleControl(this.timeline_view_work_order);
                    break;
            }
        }

        #endregion // Control Events

        #region |   Data Setup

        /// <summary>
        /// Empties the calendar's Owners and Appointments first, then adds one appointment row per
        /// work-hour row. An owner row and a calendar Owner are added the first time each numeric
        /// employee key appears. Every call opens one connection, shared by all lookups in the
        /// loop.
        /// </summary>
        private void Calendar_data()
        {
            // Make connection
            using (db_conn conn = new db_conn())
            {
                // Each load starts from a fresh DataSet, so both tables are rebuilt every time.
                // SetDataBindings must run afterwards to point the calendar at the new tables.
                dataset = new DataSet();
                // Make dataset to store information
                dataset.Clear();
                // Clears the owners
                calendar_info_work_order.Owners.Clear();
                // Clears the appointments
                calendar_info_work_order.Appointments.Clear();

                //**************************
                // Set up the Appointments table
                //
                tbl_appointments = dataset.Tables.Add("Appointments");
                // Subject, StartDateTime and EndDateTime are the only columns given values per row
                // besides OwnerKey and AllProperties. The remaining columns stay DBNull unless a
                // default is set here.
                tbl_appointments.Columns.Add("Subject", typeof(string));
                // These defaults are fixed when the table is built, not when a row is added.
                tbl_appointments.Columns["Subject"].DefaultValue = Properties.Resources.NewAppointment;
                tbl_appointments.Columns.Add("StartDateTime", typeof(DateTime));
                tbl_appointments.Columns["StartDateTime"].DefaultValue = DateTime.Now;
                tbl_appointments.Columns.Add("EndDateTime", typeof(DateTime));
                tbl_appointments.Columns["EndDateTime"].DefaultValue = DateTime.Now.AddHours(1);
                tbl_appointments.Columns.Add("Description", typeof(string));
                tbl_appointments.Columns.Add("AllDayEvent", typeof(bool));
                tbl_appointments.Columns["AllDayEvent"].DefaultValue = false;
                tbl_appointments.Columns.Add("ReminderEnabled", typeof(bool));
                tbl_appointments.Columns["ReminderEnabled"].DefaultValue = false;
                tbl_appointments.Columns.Add("ReminderInterval", typeof(int));
                tbl_appointments.Columns.Add("ReminderUnits", typeof(int));
                tbl_appointments.Columns.Add("OwnerKey", typeof(string));
                tbl_appointments.Columns.Add("RecurrenceId", typeof(System.Guid));
                tbl_appointments.Columns.Add("Recurrence", typeof(byte[]));
                tbl_appointments.Columns.Add("OriginalStartDateTime", typeof(DateTime));
                tbl_appointments.Columns.Add("DataKey", typeof(string));
                tbl_appointments.Columns.Add("AllProperties", typeof(byte[]));                

                //**************************
                // Set up the Owners table
                //
                tbl_owners = dataset.Tables.Add("Owners");
                tbl_owners.Columns.Add("Key", typeof(string));
                tbl_owners.Columns.Add("Name", typeof(string));
                tbl_owners.Columns.Add("EmailAddress", typeof(string));
                tbl_owners.Columns.Add("Visible", typeof(bool));
                tbl_owners.Columns.Add("AllProperties", typeof(byte[]));

                //*********************************************************
                // Selecting owners

                dt_employee_work_hours = db_work_order_func.select_all_employees_work_hours(conn.da);

                // Holds the Owners rows whose Key equals the current employee key. An empty array
                // means this employee has not yet been given an owner.
                DataRow[] dr_owner;
                DataRow newRow;

                string id;
                string subject;
                string description;
                int owner_key;
                string owner_name;

                DateTime work_order_info;
                DateTime date_for_appointment;
                DateTime next_date_for_appointment;

                Appointment appt;
                DataRow row;

                // The employee table is queried once per work-hour row. An employee with five
                // work-hour rows is looked up five times, and their colour and name are recomputed
                // each time.
                foreach (DataRow dr in dt_employee_work_hours.Rows)
                {
                    // Info from table
                    id = dr["id"].ToString();

                    // Integer values
                    owner_key = 0;
                    // A non-numeric employee_id leaves owner_key at 0, and no owner row is created
                    // for key 0 below.
                    int.TryParse(dr["employee_id"].ToString(), out owner_key);

                    // Select the name of the employees.
                    // Needed in the owner table
                    DataTable dt_employee_color = db_employees_func.get_employee_by_id(owner_key, conn.da);

                    owner_name = "";

                    // If the employee is not found, the owner name stays empty.
                    if(dt_employee_color.Rows.Count > 0)
                        owner_name = dt_employee_color.Rows[0]["Name"].ToString();

                    #region Colors
                    // Use the employee's color, or give the employee a random one...

                    Color backColor;
                    // An empty colour makes update_random_color store a colour for this employee,
                    // and that returned value is used here.
                    if (dt_employee_color.Rows.Count > 0 && string.IsNullOrEmpty(dt_employee_color.Rows[0]["color"].ToString()))
                        backColor = Color.FromArgb(db_employees_func.update_random_color(owner_key, conn.da, conn.cn));
                    else
                    {
                        // An employee who is not found also ends with 0 here. Color.FromArgb(0) is
                        // fully transparent black, whose channel sum of 0 then selects white text.
                        int color_int = 0;
                        // The colour column is read only when the employee lookup returned a row,
                        // which avoids indexing into an empty table.
                        if (dt_employee_color.Rows.Count > 0)
                            int.TryParse(dt_employee_color.Rows[0]["color"].ToString(), out color_int);
                        // Color.FromArgb(int) reads the stored integer as 32-bit ARGB, so its top
                        // byte is the alpha. A value that fails to parse leaves 0.
                        backColor = Color.FromArgb(color_int);
                    }

                    // Picks default ForeColor as dark gray
                    Color foreColor = System.Drawing.Color.FromArgb(45, 45, 45);
                    //...but for light or dark backcolors, choose a different ForeColor...
                    int iRed = backColor.R;
                    // The channel sum runs from 0 to 765, and the 382 threshold below is about
                    // half of that. A background summing under it counts as dark.
                    int iGreen = backColor.G;
                    int iBlue = backColor.B;
                    int iColorValues = iRed + iGreen + iBlue;

                    // GetHue is in degrees from 0 to 360, so hue > 180 covers cyan through blue to
                    // magenta. GetBrightness is HSL lightness, (max + min) / 2 scaled to 0–1.
                    float hue = backColor.GetHue();
                    float saturation = backColor.GetSaturation();
                    float brightness = backColor.GetBrightness();

                    // Text turns white for dark backgrounds and stays dark gray otherwise. For
                    // example, (100,100,100) sums to 300, which is under 382, so the text is
                    // white. (60,100,230) sums to 390 but has hue about 226 and brightness about
                    // 0.57, so its text is also white. (200,200,50) keeps dark gray text.
                    if ((hue > 180 && brightness < 0.6) ||
                        (iColorValues < 382))
                        foreColor = System.Drawing.Color.FromArgb(255, 255, 255);
                    #endregion

                    // A DBNull column gives an empty string through ToString, so a missing subject
                    // or description becomes "" rather than null.
                    subject = dr["subject"].ToString();
                    description = dr["description"].ToString();

                    // Select row
                    dr_owner = dataset.Tables["Owners"].Select("Key = '" + owner_key.ToString() + "'");

                    // Employeer don't exist, then...
                    if (dr_owner.Length == 0 && owner_key != 0)
                    {
                        // Make a new row
                        newRow = tbl_owners.NewRow();
                        // The owner key is stored as text, matching the filter used to look it up.
                        newRow["Key"] = owner_key.ToString();
                        // When the employee lookup found no row, the owner is added with an empty
                        // name, and that empty name also appears in lbc_employees.
                        newRow["Name"] = owner_name;
                        newRow["EmailAddress"] = "";
                        newRow["Visible"] = true;
                        // Adding to the table makes the owner available to the binding and to
                        // load_data's employee list. The next line adds the matching calendar
                        // Owner separately.
                        tbl_owners.Rows.Add(newRow);

                        // Now add to the owners our newly created owner key (manipulating the data source did add
                        // the key to the table, but doesn't create a new Owner on the calendar).
                        Owner curOwner1 = calendar_info_work_order.Owners.Add(owner_key.ToString(), owner_name);
                    }

                    work_order_info = DateTime.Now;

                    // On a failed parse TryParse sets work_order_info to DateTime.MinValue, not to
                    // the DateTime.Now it held before.
                    DateTime.TryParse(dr["start_date"].ToString(), out work_order_info);

                    date_for_appointment = work_order_info;

                    // A blank or unparsable end_date parses to DateTime.MinValue, which is earlier
                    // than any real start, so the clamp below turns it into a zero-length
                    // appointment at the start time.
                    DateTime.TryParse(dr["end_date"].ToString(), out work_order_info);

                    next_date_for_appointment = work_order_info;

                    // An end before the start is clamped to the start, so the appointment is never
                    // built with a negative length.
                    if (next_date_for_appointment < date_for_appointment)
                        next_date_for_appointment = date_for_appointment;

                    // Start and end come from the row after clamping. For a row whose end equals
                    // its start, the appointment has zero length.
                    appt = new Appointment(date_for_appointment, next_date_for_appointment);
                    appt.Subject = subject;
                    appt.Description = description;
                    // Uses the same text form as the owner row's Key, so the appointment links to
                    // the owner created above.
                    appt.OwnerKey = owner_key.ToString();

                    // Colours are set before Save is called further down. That way they are
                    // included in the serialized AllProperties blob.
                    appt.Appearance.BackColor = backColor;
                    appt.Appearance.ForeColor = foreColor;

                    // The Tag carries the database id as text. The resize, drag and delete
                    // handlers parse it back to an int.
                    appt.Tag = id;

                    // Adding to ADO data objects.
                    tbl_appointments.BeginInit();
                    // Each row copies the appointment's own values, so the clamped end time, not
                    // the raw end_date, is what the table holds.
                    row = tbl_appointments.NewRow();
                    row["Subject"] = appt.Subject;
                    row["Description"] = appt.Description;
                    row["StartDateTime"] = appt.StartDateTime;
                    // Subject and description have been copied, as have these times. The Tag
                    // holding the database id gets no column of its own, so it reaches the
                    // calendar only through the AllProperties blob.
                    row["EndDateTime"] = appt.EndDateTime;
                    // The int goes into a string column, so it becomes the same text as the
                    // owner's Key. For example, 12 is stored as "12".
                    row["OwnerKey"] = owner_key;
                    // The back and fore colours have no column of their own, so they reach the
                    // calendar only through this serialized blob, which SetAppointmentBindings
                    // maps back via AllPropertiesMember. The Appointment object itself is never
                    // added to the calendar; only this row is.
                    row["AllProperties"] = appt.Save();
                    // Rows.Add places the row in the bound table. The AcceptChanges that follows
                    // is called once per row, not once after the loop.
                    tbl_appointments.Rows.Add(row);
                    // The rows are marked unchanged, so the table holds no pending inserts after
                    // loading.
                    tbl_appointments.AcceptChanges();
                    // Each BeginInit is closed in the same iteration, so the table never stays in
                    // init mode between rows.
                    tbl_appointments.EndInit();
                }
            }
        }

        /// <summary>
        /// Recolours the header of every owner in the calendar's Owners collection, using the same
        /// light-or-dark text rule that Calendar_data uses for appointments. Each owner's employee
        /// row is fetched again over a new connection.
        /// </summary>
        private void owner_apperance()
        {
            using (Landaro.DAL.db_conn conn = new db_conn())
            {
                foreach (Owner curOwner in calendar_info_work_order.Owners)
                {
                    int owner_key = 0;
                    // Owner keys are stored as text, so they are parsed back to the employee id
                    // used by get_employee_by_id.
                    int.TryParse(curOwner.Key.ToString(), out owner_key);

                    // Owners whose key is not a number, or is 0, keep their default header look.
                    if (owner_key != 0)
                    {
                        // Unlike Calendar_data, this path reads the stored colour but never asks
                        // update_random_color for one.
                        DataTable dt_employee_color = db_employees_func.get_employee_by_id(owner_key, conn.da);

                        Color backColor_owner;

                        int color_int = 0;
                        // An unparsable colour gives 0, the same value Calendar_data falls back
                        // to.
                        if (dt_employee_color.Rows.Count > 0)
                            int.TryParse(dt_employee_color.Rows[0]["color"].ToString(), out color_int);

                        // The same 0 fallback gives a transparent header background with white
                        // text.
                        backColor_owner = Color.FromArgb(color_int);

                        // Picks default ForeColor as dark gray
                        Color foreColor = System.Drawing.Color.FromArgb(45, 45, 45);

                        //...but for light or dark backcolors, choose a different ForeColor...
                        int iRed = backColor_owner.R;
                        int iGreen = backColor_owner.G;
                        int iBlue = backColor_owner.B;
                        int iColorValues = iRed + iGreen + iBlue;

                        float hue = backColor_owner.GetHue();
                        float saturation = backColor_owner.GetSaturation();
                        float brightness = backColor_owner.GetBrightness();

                        // Same thresholds as in Calendar_data, so an owner's header and that
                        // owner's appointments get the same text colour for the same stored
                        // colour.
                        if ((hue > 180 && brightness < 0.6) ||
                            (iColorValues < 382))
                            foreColor = System.Drawing.Color.FromArgb(255, 255, 255);                        


                        // These settings go on the calendar Owner object, not into the bound
                        // Owners table. A later reload rebuilds the owners and runs this method
                        // again.
                        curOwner.HeaderAppearance.BackColor = backColor_owner;
                        curOwner.HeaderAppearance.ForeColor = foreColor; 
                    }
                }
            }
        }

        /// <summary>
        /// Data must be loaded before binding, and binding must come before the owner headers are
        /// coloured.
        /// </summary>
        private void load_data()
        {
            // Load the work hours from the database.
            //
            this.Calendar_data();

            // Use data binding to bind data to Calendar.
            //
            this.SetDataBindings();

            // This runs after Calendar_data, so every owner already has a stored colour and sits
            // in the Owners collection before its header is coloured.
            owner_apperance();

            // Any exception while filling the list is swallowed, and the entries added before the
            // failure stay in the list.
            try
            {
                // Earlier entries are cleared, so a reload does not list employees twice.
                lbc_employees.Items.Clear();

                // Each entry's position in the list follows the row order of tbl_owners.
                // lbc_employees_ItemCheck turns a list index i into the calendar owner at position
                // i + 1.
                foreach (DataRow dr_employee in tbl_owners.Rows)
                {
                    // Every employee starts checked, matching the Visible = true given to each new
                    // owner row.
                    lbc_employees.Items.Add(dr_employee["Name"].ToString(), CheckState.Checked);
                }
            }
            catch 
            { }
        }

        #endregion Data Setup

        #region |   Appointment ListView

        /// <summary>
        /// Only repaints the month view. The list view is neither cleared nor filled here.
        /// </summary>
        private void PopulateAppointmentListView()
        {
            month_view_work_order.Refresh();
        }

        #endregion // Appointment ListView

        #region |   Control Methods

        /// <summary>
        /// Exactly one schedule view is visible at a time, and it fills the main panel.
        /// </summary>
        private void ShowScheduleControl( UltraScheduleControlBase scheduleControl )
        {
            //...show the given control and hide the others...
            //
            if( scheduleControl != this.day_view_work_order )
                this.day_view_work_order.Visible = false;
            // Each view is compared with the argument on its own, so passing any one of the four
            // views hides the other three.
            if( scheduleControl != this.week_view_work_order )
                this.week_view_work_order.Visible = false;


            if( scheduleControl != this.month_view_work_order )
                this.month_view_work_order.Visible = false;

            if (scheduleControl != this.timeline_view_work_order)
                this.timeline_view_work_order.Visible = false;

            // Visibility is set last, after the others are hidden, so two views never show at
            // once.
            scheduleControl.Visible = true;
            // The hidden views keep their designer positions, so the shown one is docked to fill.
            scheduleControl.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        #endregion Control Methods

        #region |   Event Handlers

        #region |   Timeline Methods

        /// <summary>
        /// Each selected item's Tag is cast straight to Appointment. An item whose Tag holds
        /// anything else throws InvalidCastException here.
        /// </summary>
        private void lvAppointmentsPerOwner_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            // The sender is cast to ListView, so this handler only fits list view events such as
            // this one.
            ListView lv = (ListView)sender;
            // Nothing happens when the selection has just been cleared.
            if( lv.SelectedItems.Count == 0 )
                return;

            // Get the appointment from the ListViewItem's Tag property.
            Appointment myAppt = (Appointment)lv.SelectedItems[ 0 ].Tag;

            // Scroll the Timeline view so that the Appointment is visible.
            timeline_view_work_order.EnsureAppointmentVisible( myAppt );

            // Select the appointment.
            myAppt.Selected = true;

            bool isSelected = myAppt.IsSelected;
        }

        /// <summary>
        /// Owner keys are text and the combo's ValueMember is the Key column. Assigning the key
        /// therefore selects the combo row of the newly active owner.
        /// </summary>
        private void ultraTimelineView1_ActiveOwnerChanged( object sender, Infragistics.Win.UltraWinSchedule.ActiveOwnerChangedEventArgs e )
        {
            // When the ActiveOwner changes, select the owner in the combo
            //
            if (e.NewActiveOwner != null)
                this.cb_owners.SelectedValue = e.NewActiveOwner.Key;
        }

        /// <summary>
        /// Has no body, so picking an owner in the combo leaves the views unchanged.
        /// </summary>
        private void cmbOwners_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Has no body. Removing an appointment from the calendar writes nothing to the database
        /// here.
        /// </summary>
        private void ultraCalendarInfo1_AfterAppointmentRemoved(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Has no body. Adding an appointment to the calendar writes nothing to the database here.
        /// </summary>
        private void ultraCalendarInfo1_AfterAppointmentAdded(object sender, Infragistics.Win.UltraWinSchedule.AppointmentEventArgs e)
        {
        }


        /// <summary>
        /// Has no body. Drags in the timeline view are not written to the database; only the day
        /// and month drag handlers call update_date_employee_work_hours.
        /// </summary>
        private void ultraTimelineView1_AppointmentsDragDrop(object sender, Infragistics.Win.UltraWinSchedule.AppointmentsDragDropEventArgs e)
        {
        }

        private void ultraTimelineView1_PropertyChanged(object sender, Infragistics.Win.PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Cuts a multi-appointment selection down to one appointment, so the delete command and
        /// the list view each act on a single entry.
        /// </summary>
        private void ultraCalendarInfo1_AfterSelectedAppointmentsChange(object sender, System.EventArgs e)
        {
            // Keep only the last selected appointment selected
            SelectedAppointmentsCollection coll = calendar_info_work_order.SelectedAppointments;

            // Clearing and reselecting below raises this event again. The count is then 1, so the
            // handler does not recurse further.
            if (coll.Count > 1)
            {
                // Stays null only if the collection enumerates fewer items than its Count. The
                // null check below covers that case.
                Appointment appt = null;
                
                // With three selected appointments, i runs 1, 2, 3, and the appointment seen when
                // i is 3 is the one kept.
                int i = 1;
                foreach (Appointment a in coll)
                {
                    // i starts at 1, so it equals Count only on the last appointment the
                    // collection enumerates.
                    if (i == coll.Count)
                    {
                        appt = a;
                    }
                    i++;
                }
                // Clearing raises this event again with a Count of 0. That run does nothing, and
                // reselecting then raises it once more with a Count of 1.
                calendar_info_work_order.SelectedAppointments.Clear();

                if (appt != null)
                    appt.Selected = true;
            }
        }

        #endregion // Timeline Methods

        #region |   List View

        #endregion // List View

        #region |   Calendar

        private void ultraCalendarInfo1_AppointmentDataInitialized(object sender, AppointmentDataInitializedEventArgs e)
        {
        }

        private void timeline_view_work_order_AppointmentEnteringEditMode(object sender, AppointmentEnteringEditModeEventArgs e)
        {
            // In-place editing is cancelled, so subjects can't be typed over. Only drag and resize
            // change an entry.
            e.Cancel = true;
        }

        private void timeline_view_work_order_SelectedDateTimeRangeChanging(object sender, SelectedDateTimeRangeChangingEventArgs e)
        {
        }

        #endregion // Calendar

        #endregion // Event Handlers

        /// <summary>
        /// Has no body. Only the ItemCheck handler reacts to the employee list.
        /// </summary>
        private void lbc_employees_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so e.NewValue holds the state the item
        /// is about to get, not the current one.
        /// </summary>
        private void lbc_employees_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int I = e.Index;
            try
            {
                // The owner is fetched at list index + 1. For example, checking the first entry
                // (index 0) acts on the owner at position 1 of the calendar's Owners collection.
                Owner curOwner = (Owner)calendar_info_work_order.Owners.GetItem(I + 1);

                if (e.NewValue == CheckState.Checked)
                {
                    // Owner.Visible controls whether that owner's row and appointments are shown.
                    // Its table row's Visible column is not changed here.
                    curOwner.Visible = true;
                }
                else if (e.NewValue == CheckState.Unchecked)
                {
                    // An Indeterminate new value matches neither branch, so the owner's visibility
                    // stays as it is.
                    curOwner.Visible = false;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// By the time this event fires, the appointment already holds its new start and end, so
        /// those values are written as they are.
        /// </summary>
        private void day_view_work_order_AppointmentResized(object sender, AppointmentResizedEventArgs e)
        {
            Appointment appt = e.Appointment;

            // Update
            DateTime start_date = appt.StartDateTime;
            DateTime end_date = appt.EndDateTime;

            int work_order_id = 0;
            // A Tag that is not a number leaves work_order_id at 0, and that 0 is passed to the
            // update.
            int.TryParse(appt.Tag.ToString(), out work_order_id);

            // The new times are written straight to the database on every resize, with one
            // connection per event.
            using (Landaro.DAL.db_conn conn = new db_conn())
            {
                // The Tag's id selects the database row, and only its start and end dates are
                // updated.
                db_work_order_func.update_date_employee_work_hours(work_order_id, start_date, end_date, conn.da, conn.cn);
            }
        }

        /// <summary>
        /// Every appointment in one drag is saved, which covers multi-appointment drags, but the
        /// selection handler normally leaves only one.
        /// </summary>
        private void day_view_work_order_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
        {
            ReadOnlyAppointmentsCollection appt = e.Appointments;

            // One connection serves every dragged appointment, and each is written with its new
            // start and end.
            using (Landaro.DAL.db_conn conn = new db_conn())
            {
                foreach (Appointment curAppt in appt)
                {
                    // Update
                    DateTime start_date = curAppt.StartDateTime;
                    DateTime end_date = curAppt.EndDateTime;

                    int work_order_id = 0;
                    int.TryParse(curAppt.Tag.ToString(), out work_order_id);

                    // Each dragged appointment's id comes from its Tag, as in the resize handler.
                    // An unparsable Tag sends id 0.
                    db_work_order_func.update_date_employee_work_hours(work_order_id, start_date, end_date, conn.da, conn.cn);
                }
            }
        }

        private void day_view_work_order_BeforeAppointmentEdited(object sender, CancelableAppointmentEventArgs e)
        {
            // Same rule as in the timeline: no in-place editing in the day view.
            e.Cancel = true;
        }

        /// <summary>
        /// Runs for any mouse button. A right-click that opens the context menu therefore also
        /// selects the appointment under the pointer, which the delete command then uses.
        /// </summary>
        private void day_view_work_order_MouseDown(object sender, MouseEventArgs e)
        {
            // Cursor.Position is in screen coordinates, so it is converted to the view's client
            // coordinates before hit testing.
            Point pt = this.day_view_work_order.PointToClient(Cursor.Position);

            // Returns null over empty space or a time slot, and in that case nothing is reselected
            // below.
            Appointment appt = day_view_work_order.GetAppointmentFromPoint(pt);

            // The selection is cleared first, so clicking empty space leaves nothing selected. The
            // delete menu then reports that no work hour is chosen.
            calendar_info_work_order.SelectedAppointments.Clear();

            if(null != appt)
            {
                appt.Selected = true;
            }
        }

        /// <summary>
        /// Has no body. Resizes in the week view are not written to the database.
        /// </summary>
        private void week_view_work_order_AppointmentResized(object sender, AppointmentResizedEventArgs e)
        {
        }

        /// <summary>
        /// Has no body. Drags in the week view are not written to the database.
        /// </summary>
        private void week_view_work_order_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
        {
        }

        private void week_view_work_order_BeforeAppointmentEdit(object sender, BeforeAppointmentEditEventArgs e)
        {
            // The week view also refuses in-place editing.
            e.Cancel = true;
        }

        /// <summary>
        /// Uses the same pointer hit test and reselection as the day view's MouseDown.
        /// </summary>
        private void week_view_work_order_MouseDown(object sender, MouseEventArgs e)
        {
            Point pt = this.week_view_work_order.PointToClient(Cursor.Position);

            Appointment appt = week_view_work_order.GetAppointmentFromPoint(pt);

            calendar_info_work_order.SelectedAppointments.Clear();

            if (null != appt)
            {
                appt.Selected = true;
            }
        }

        /// <summary>
        /// Has no body. Resizes in the month view are not written to the database.
        /// </summary>
        private void month_view_work_order_AppointmentResized(object sender, AppointmentResizedEventArgs e)
        {
        }

        /// <summary>
        /// Saves every dropped appointment's new start and end over one connection, exactly as the
        /// day view's drag handler does.
        /// </summary>
        private void month_view_work_order_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
        {
            ReadOnlyAppointmentsCollection appt = e.Appointments;

            using (Landaro.DAL.db_conn conn = new db_conn())
            {
                foreach (Appointment curAppt in appt)
                {
                    // Update
                    DateTime start_date = curAppt.StartDateTime;
                    DateTime end_date = curAppt.EndDateTime;

                    int work_order_id = 0;
                    int.TryParse(curAppt.Tag.ToString(), out work_order_id);

                    db_work_order_func.update_date_employee_work_hours(work_order_id, start_date, end_date, conn.da, conn.cn);
                }
            }
        }

        private void month_view_work_order_BeforeAppointmentEdit(object sender, BeforeAppointmentEditEventArgs e)
        {
            // The month view also refuses in-place editing.
            e.Cancel = true;
        }

        /// <summary>
        /// Uses the same pointer hit test and reselection as the day view's MouseDown.
        /// </summary>
        private void month_view_work_order_MouseDown(object sender, MouseEventArgs e)
        {
            Point pt = this.month_view_work_order.PointToClient(Cursor.Position);

            Appointment appt = month_view_work_order.GetAppointmentFromPoint(pt);

            calendar_info_work_order.SelectedAppointments.Clear();

            if (null != appt)
            {
                appt.Selected = true;
            }
        }

        /// <summary>
        /// The week and month views are both wired to this handler. e.Day is the schedule Day type
        /// named by the alias at the top of the file.
        /// </summary>
        private void work_order_MoreActivityIndicatorClicked(object sender, MoreActivityIndicatorClickedEventArgs e)
        {
            // Clicking the overflow indicator switches to the day view for the clicked day.
            ShowScheduleControl(this.day_view_work_order);
            
            // Both the day and the date are needed. The Day object becomes the active day, while
            // its Date fills the selected date range.
            Day d = e.Day;
            
            DateTime date = d.Date;

            // Setting ActiveDay as well as the selected range makes the day view open on the
            // clicked day.
            calendar_info_work_order.ActiveDay = d;

            this.calendar_info_work_order.SelectedDateRanges.Clear();
            // Only that single date is selected, so the day view shows just the clicked day.
            this.calendar_info_work_order.SelectedDateRanges.Add(date);

            // The sender is cast, not the field, so whichever view raised the event is the one
            // hidden.
            UltraMonthViewSingleBase myUltraMonthView = sender as UltraMonthViewSingleBase;
            // The view that raised the event is hidden.
            myUltraMonthView.Visible = false;

            // Show the right page in the view
            day_view_work_order.Visible = true;
        }

        /// <summary>
        /// Has no body, so the menu's add entry does nothing.
        /// </summary>
        private void btn_add_appointment_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Has no body, so the menu's edit entry does nothing.
        /// </summary>
        private void btn_edit_appointment_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes the selected work hours one by one after a Yes/No prompt for each, then reloads
        /// once if at least one was deleted.
        /// </summary>
        private void btn_delete_appointment_Click(object sender, EventArgs e)
        {
            // The selection is enumerated directly. After the selection handlers run, it normally
            // holds at most one appointment.
            SelectedAppointmentsCollection curAppt = calendar_info_work_order.SelectedAppointments;

            using (Landaro.DAL.db_conn conn = new db_conn())
            {
                // Set on the first confirmed delete, so answering No to every prompt skips the
                // reload.
                bool reload = false;
                // An empty selection shows a message instead of deleting anything.
                if (curAppt.Count != 0)
                {
                    foreach (Appointment appt in curAppt)
                    {
                        int tag_int = 0;
                        // The Tag holds the database id text given in Calendar_data. An empty or
                        // non-numeric Tag parses to 0 and is skipped by the check below.
                        int.TryParse(appt.Tag.ToString(), out tag_int);

                        // Appointments whose Tag does not parse to a positive id are skipped
                        // without asking.
                        if (tag_int > 0)
                        {
                            // The prompt shows the start day and time, then only the end time,
                            // then the subject. Each appointment is confirmed separately.
                            if (MessageBox.Show("Vil du slette arbejdstiden:" + Environment.NewLine +
                                appt.StartDateTime.ToString("dd-MM-yyyy HH:mm") + "-" +
                                appt.EndDateTime.ToString("HH:mm") + Environment.NewLine +
                                appt.Subject, "Slet arbejdstid", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                == DialogResult.Yes)
                            {
                                // Deletes by database id over the connection opened for this
                                // click. The calendar itself is updated only by the reload that
                                // follows.
                                db_work_order_func.delete_employee_work_hours_by_id(tag_int, conn.da, conn.cn);

                                // Everything is reloaded from the database after the loop, so the
                                // deleted work hour disappears from all views.
                                reload = true;
                            }
                        }

                    }
                }
                else
                    MessageBox.Show("Der er ikke valgt nogen arbejdstid", "Slet arbejdstid",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // load_data rebuilds the DataSet and bindings, the owner colours and the employee
                // list. It runs inside this using block, so it opens its own connection while this
                // one is still open.
                if (reload)
                    load_data();
            }
        }
    }
}
