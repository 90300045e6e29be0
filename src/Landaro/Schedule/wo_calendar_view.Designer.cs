namespace Landaro.Schedule
{
    partial class wo_calendar_view
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinSchedule.TimeInterval timeInterval1 = new Infragistics.Win.UltraWinSchedule.TimeInterval();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wo_calendar_view));
            this.clean_landaro_form_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.pnl_main = new Infragistics.Win.Misc.UltraPanel();
            this.week_view_work_order = new Infragistics.Win.UltraWinSchedule.UltraWeekView();
            this.calendar_info_work_order = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
            this.calendar_look_work_order = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
            this.contex_menu_edit_appointment = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btn_edit_appointment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_add_appointment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_delete_appointment = new System.Windows.Forms.ToolStripMenuItem();
            this.day_view_work_order = new Infragistics.Win.UltraWinSchedule.UltraDayView();
            this.timeline_view_work_order = new Infragistics.Win.UltraWinSchedule.UltraTimelineView();
            this.month_view_work_order = new Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle();
            this.pnl_left = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbc_employees = new System.Windows.Forms.CheckedListBox();
            this.gb_appointment = new System.Windows.Forms.GroupBox();
            this.lv_appointments_per_owner = new System.Windows.Forms.ListView();
            this.gb_employee = new System.Windows.Forms.GroupBox();
            this.cb_owners = new System.Windows.Forms.ComboBox();
            this.gb_calendar = new System.Windows.Forms.GroupBox();
            this.month_view_multi = new Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti();
            this.this_form_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.Ribbon_menu = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.this_form_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.this_form_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.this_form_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.clean_landaro_form_Fill_Panel.ClientArea.SuspendLayout();
            this.clean_landaro_form_Fill_Panel.SuspendLayout();
            this.pnl_main.ClientArea.SuspendLayout();
            this.pnl_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.week_view_work_order)).BeginInit();
            this.contex_menu_edit_appointment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.day_view_work_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeline_view_work_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.month_view_work_order)).BeginInit();
            this.pnl_left.ClientArea.SuspendLayout();
            this.pnl_left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.gb_appointment.SuspendLayout();
            this.gb_employee.SuspendLayout();
            this.gb_calendar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.month_view_multi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon_menu)).BeginInit();
            this.SuspendLayout();
            // 
            // clean_landaro_form_Fill_Panel
            // 
            // 
            // clean_landaro_form_Fill_Panel.ClientArea
            // 
            this.clean_landaro_form_Fill_Panel.ClientArea.Controls.Add(this.pnl_main);
            this.clean_landaro_form_Fill_Panel.ClientArea.Controls.Add(this.pnl_left);
            this.clean_landaro_form_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.clean_landaro_form_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clean_landaro_form_Fill_Panel.Location = new System.Drawing.Point(8, 79);
            this.clean_landaro_form_Fill_Panel.Name = "clean_landaro_form_Fill_Panel";
            this.clean_landaro_form_Fill_Panel.Size = new System.Drawing.Size(1258, 613);
            this.clean_landaro_form_Fill_Panel.TabIndex = 0;
            // 
            // pnl_main
            // 
            // 
            // pnl_main.ClientArea
            // 
            this.pnl_main.ClientArea.Controls.Add(this.week_view_work_order);
            this.pnl_main.ClientArea.Controls.Add(this.day_view_work_order);
            this.pnl_main.ClientArea.Controls.Add(this.timeline_view_work_order);
            this.pnl_main.ClientArea.Controls.Add(this.month_view_work_order);
            this.pnl_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_main.Location = new System.Drawing.Point(295, 0);
            this.pnl_main.Name = "pnl_main";
            this.pnl_main.Size = new System.Drawing.Size(963, 613);
            this.pnl_main.TabIndex = 12;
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
            this.timeline_view_work_order.AppointmentDisplaySettings.TimeVisibility = Infragistics.Win.UltraWinSchedule.TimelineViewAppointmentTimeVisibility.Never;
            this.timeline_view_work_order.AutoAppointmentCreate = false;
            this.timeline_view_work_order.AutoAppointmentDialog = false;
            this.timeline_view_work_order.CalendarInfo = this.calendar_info_work_order;
            this.timeline_view_work_order.CalendarLook = this.calendar_look_work_order;
            this.timeline_view_work_order.ContextMenuStrip = this.contex_menu_edit_appointment;
            this.timeline_view_work_order.Location = new System.Drawing.Point(598, 41);
            this.timeline_view_work_order.MaximumOwnersInView = 10;
            this.timeline_view_work_order.Name = "timeline_view_work_order";
            this.timeline_view_work_order.OwnerHeaderImageVisible = false;
            this.timeline_view_work_order.PrimaryInterval = timeInterval1;
            this.timeline_view_work_order.Size = new System.Drawing.Size(294, 285);
            this.timeline_view_work_order.TabIndex = 0;
            this.timeline_view_work_order.Visible = false;
            this.timeline_view_work_order.SelectedDateTimeRangeChanging += new Infragistics.Win.UltraWinSchedule.SelectedDateTimeRangeChangingHandler(this.timeline_view_work_order_SelectedDateTimeRangeChanging);
            this.timeline_view_work_order.ActiveOwnerChanged += new Infragistics.Win.UltraWinSchedule.ActiveOwnerChangedHandler(this.ultraTimelineView1_ActiveOwnerChanged);
            this.timeline_view_work_order.AppointmentEnteringEditMode += new Infragistics.Win.UltraWinSchedule.AppointmentEnteringEditModeHandler(this.timeline_view_work_order_AppointmentEnteringEditMode);
            this.timeline_view_work_order.AppointmentsDragDrop += new Infragistics.Win.UltraWinSchedule.AppointmentsDragDropHandler(this.ultraTimelineView1_AppointmentsDragDrop);
            this.timeline_view_work_order.PropertyChanged += new Infragistics.Win.PropertyChangedEventHandler(this.ultraTimelineView1_PropertyChanged);
            // 
            // month_view_work_order
            // 
            this.month_view_work_order.AppointmentEndTimeVisible = true;
            this.month_view_work_order.AutoAppointmentDialog = false;
            this.month_view_work_order.CalendarInfo = this.calendar_info_work_order;
            this.month_view_work_order.CalendarLook = this.calendar_look_work_order;
            this.month_view_work_order.ContextMenuStrip = this.contex_menu_edit_appointment;
            this.month_view_work_order.Dock = System.Windows.Forms.DockStyle.Fill;
            this.month_view_work_order.Location = new System.Drawing.Point(0, 0);
            this.month_view_work_order.Name = "month_view_work_order";
            this.month_view_work_order.Size = new System.Drawing.Size(963, 613);
            this.month_view_work_order.TabIndex = 4;
            this.month_view_work_order.TimeDisplayStyle = Infragistics.Win.UltraWinSchedule.TimeDisplayStyleEnum.Time24Hour;
            this.month_view_work_order.BeforeAppointmentEdit += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditEventHandler(this.month_view_work_order_BeforeAppointmentEdit);
            this.month_view_work_order.MoreActivityIndicatorClicked += new Infragistics.Win.UltraWinSchedule.MoreActivityIndicatorClickedEventHandler(this.work_order_MoreActivityIndicatorClicked);
            this.month_view_work_order.AppointmentsDragDrop += new Infragistics.Win.UltraWinSchedule.AppointmentsDragDropHandler(this.month_view_work_order_AppointmentsDragDrop);
            this.month_view_work_order.AppointmentResized += new Infragistics.Win.UltraWinSchedule.AppointmentResizedHandler(this.month_view_work_order_AppointmentResized);
            this.month_view_work_order.MouseDown += new System.Windows.Forms.MouseEventHandler(this.month_view_work_order_MouseDown);
            // 
            // pnl_left
            // 
            // 
            // pnl_left.ClientArea
            // 
            this.pnl_left.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.pnl_left.ClientArea.Controls.Add(this.gb_appointment);
            this.pnl_left.ClientArea.Controls.Add(this.gb_employee);
            this.pnl_left.ClientArea.Controls.Add(this.gb_calendar);
            this.pnl_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_left.Location = new System.Drawing.Point(0, 0);
            this.pnl_left.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_left.MaximumSize = new System.Drawing.Size(300, 0);
            this.pnl_left.MinimumSize = new System.Drawing.Size(150, 0);
            this.pnl_left.Name = "pnl_left";
            this.pnl_left.Size = new System.Drawing.Size(295, 613);
            this.pnl_left.TabIndex = 11;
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
            this.ultraGroupBox1.Size = new System.Drawing.Size(295, 107);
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
            this.lbc_employees.Size = new System.Drawing.Size(283, 82);
            this.lbc_employees.TabIndex = 10;
            this.lbc_employees.TabStop = false;
            this.lbc_employees.ThreeDCheckBoxes = true;
            this.lbc_employees.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lbc_employees_ItemCheck);
            this.lbc_employees.SelectedIndexChanged += new System.EventHandler(this.lbc_employees_SelectedIndexChanged);
            // 
            // gb_appointment
            // 
            this.gb_appointment.Controls.Add(this.lv_appointments_per_owner);
            this.gb_appointment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gb_appointment.Location = new System.Drawing.Point(0, 261);
            this.gb_appointment.Name = "gb_appointment";
            this.gb_appointment.Size = new System.Drawing.Size(295, 310);
            this.gb_appointment.TabIndex = 1;
            this.gb_appointment.TabStop = false;
            this.gb_appointment.Text = "Aftaler";
            this.gb_appointment.Visible = false;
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
            this.gb_employee.Location = new System.Drawing.Point(0, 571);
            this.gb_employee.Name = "gb_employee";
            this.gb_employee.Size = new System.Drawing.Size(295, 42);
            this.gb_employee.TabIndex = 2;
            this.gb_employee.TabStop = false;
            this.gb_employee.Text = "Medarbejder";
            this.gb_employee.Visible = false;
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
            // this_form_Toolbars_Dock_Area_Top
            // 
            this.this_form_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.this_form_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.this_form_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this.this_form_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this.this_form_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this.this_form_Toolbars_Dock_Area_Top.Name = "this_form_Toolbars_Dock_Area_Top";
            this.this_form_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1274, 55);
            this.this_form_Toolbars_Dock_Area_Top.ToolbarsManager = this.Ribbon_menu;
            // 
            // Ribbon_menu
            // 
            this.Ribbon_menu.DesignerFlags = 1;
            this.Ribbon_menu.DockWithinContainer = this;
            this.Ribbon_menu.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.Ribbon_menu.MdiMergeable = false;
            this.Ribbon_menu.Office2007UICompatibility = false;
            this.Ribbon_menu.Ribbon.Visible = true;
            this.Ribbon_menu.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // this_form_Toolbars_Dock_Area_Bottom
            // 
            this.this_form_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.this_form_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.this_form_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this.this_form_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.this_form_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this.this_form_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this.this_form_Toolbars_Dock_Area_Bottom.Name = "this_form_Toolbars_Dock_Area_Bottom";
            this.this_form_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1274, 8);
            this.this_form_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.Ribbon_menu;
            // 
            // this_form_Toolbars_Dock_Area_Left
            // 
            this.this_form_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.this_form_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.this_form_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this.this_form_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this.this_form_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this.this_form_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 79);
            this.this_form_Toolbars_Dock_Area_Left.Name = "this_form_Toolbars_Dock_Area_Left";
            this.this_form_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 613);
            this.this_form_Toolbars_Dock_Area_Left.ToolbarsManager = this.Ribbon_menu;
            // 
            // this_form_Toolbars_Dock_Area_Right
            // 
            this.this_form_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.this_form_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.this_form_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this.this_form_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this.this_form_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this.this_form_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1266, 79);
            this.this_form_Toolbars_Dock_Area_Right.Name = "this_form_Toolbars_Dock_Area_Right";
            this.this_form_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 613);
            this.this_form_Toolbars_Dock_Area_Right.ToolbarsManager = this.Ribbon_menu;
            // 
            // wo_calendar_view
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1274, 700);
            this.Controls.Add(this.clean_landaro_form_Fill_Panel);
            this.Controls.Add(this.this_form_Toolbars_Dock_Area_Left);
            this.Controls.Add(this.this_form_Toolbars_Dock_Area_Right);
            this.Controls.Add(this.this_form_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.this_form_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "wo_calendar_view";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "clean_landaro_form";
            this.Load += new System.EventHandler(this.wo_calendar_view_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.wo_calendar_view_KeyDown);
            this.clean_landaro_form_Fill_Panel.ClientArea.ResumeLayout(false);
            this.clean_landaro_form_Fill_Panel.ResumeLayout(false);
            this.pnl_main.ClientArea.ResumeLayout(false);
            this.pnl_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.week_view_work_order)).EndInit();
            this.contex_menu_edit_appointment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.day_view_work_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeline_view_work_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.month_view_work_order)).EndInit();
            this.pnl_left.ClientArea.ResumeLayout(false);
            this.pnl_left.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.gb_appointment.ResumeLayout(false);
            this.gb_employee.ResumeLayout(false);
            this.gb_calendar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.month_view_multi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon_menu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel clean_landaro_form_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager Ribbon_menu;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea this_form_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea this_form_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea this_form_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea this_form_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraPanel pnl_left;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.CheckedListBox lbc_employees;
        private System.Windows.Forms.GroupBox gb_appointment;
        private System.Windows.Forms.ListView lv_appointments_per_owner;
        private System.Windows.Forms.GroupBox gb_employee;
        private System.Windows.Forms.ComboBox cb_owners;
        private System.Windows.Forms.GroupBox gb_calendar;
        private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti month_view_multi;
        private Infragistics.Win.Misc.UltraPanel pnl_main;
        private Infragistics.Win.UltraWinSchedule.UltraWeekView week_view_work_order;
        private Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle month_view_work_order;
        private Infragistics.Win.UltraWinSchedule.UltraDayView day_view_work_order;
        private Infragistics.Win.UltraWinSchedule.UltraTimelineView timeline_view_work_order;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarLook calendar_look_work_order;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo calendar_info_work_order;
        private System.Windows.Forms.ContextMenuStrip contex_menu_edit_appointment;
        private System.Windows.Forms.ToolStripMenuItem btn_edit_appointment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem btn_add_appointment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem btn_delete_appointment;
    }
}
