using Landaro.Reports;
using Landaro.Shared_forms.Properties;
using Infragistics.Win.Misc;
using System.Windows.Forms;

namespace Landaro.Shared_forms.Schedule
{
    partial class CalendarView
    {
        private void InitializeComponent()
        { 
            components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinSchedule.TimeInterval timeInterval1 = new Infragistics.Win.UltraWinSchedule.TimeInterval();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalendarView));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.PnlCalendarMain = new Infragistics.Win.Misc.UltraPanel();
            this.PnlCalendarView = new Infragistics.Win.Misc.UltraPanel();
            this.CalendarWeekView = new Infragistics.Win.UltraWinSchedule.UltraWeekView();
            this.CalendarInfoWorkOrder = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
            this.CalendarLookWorkOrder = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
            this.ContexMenuAppointment = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddAppointment = new System.Windows.Forms.ToolStripMenuItem();
            this.EditAppointment = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteAppointment = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseAppointment = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenAppointment = new System.Windows.Forms.ToolStripMenuItem();
            this.SeparatorWo = new System.Windows.Forms.ToolStripSeparator();
            this.GoToWorkorder = new System.Windows.Forms.ToolStripMenuItem();
            this.CalendarDayView = new Infragistics.Win.UltraWinSchedule.UltraDayView();
            this.CalendarTimeLineView = new Infragistics.Win.UltraWinSchedule.UltraTimelineView();
            this.CalendarMonthView = new Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle();
            this.PnlOwnerAppointments = new Infragistics.Win.Misc.UltraPanel();
            this.GbOwnerAppointments = new Infragistics.Win.Misc.UltraGroupBox();
            this.PnlEmpAptsBtns = new Infragistics.Win.Misc.UltraPanel();
            this.BtnPrintEmpApts = new Infragistics.Win.Misc.UltraButton();
            this.GridEmpApts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbOpgBeskrivelse = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.pnl_left = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.GridEmployees = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.GridEmployeeGroups = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.GbCalenderPicker = new Infragistics.Win.Misc.UltraGroupBox();
            this.month_view_multi = new Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GridOpenApts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PnlTopOpenApts = new Infragistics.Win.Misc.UltraPanel();
            this.PnlTopOpenAptsBtns = new Infragistics.Win.Misc.UltraPanel();
            this.BtnPrintOpenApts = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GridWoApts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PnlTopWoApts = new Infragistics.Win.Misc.UltraPanel();
            this.PnlTopWoAptsBtns = new Infragistics.Win.Misc.UltraPanel();
            this.BtnPrintWoApts = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_employees = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.this_form_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.Ribbon_menu = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.this_form_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.this_form_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.this_form_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.PnlMain = new Infragistics.Win.Misc.UltraPanel();
            this.McTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            this.PnlCalendarMain.ClientArea.SuspendLayout();
            this.PnlCalendarMain.SuspendLayout();
            this.PnlCalendarView.ClientArea.SuspendLayout();
            this.PnlCalendarView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalendarWeekView)).BeginInit();
            this.ContexMenuAppointment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalendarDayView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalendarTimeLineView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalendarMonthView)).BeginInit();
            this.PnlOwnerAppointments.ClientArea.SuspendLayout();
            this.PnlOwnerAppointments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbOwnerAppointments)).BeginInit();
            this.GbOwnerAppointments.SuspendLayout();
            this.PnlEmpAptsBtns.ClientArea.SuspendLayout();
            this.PnlEmpAptsBtns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridEmpApts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            this.pnl_left.ClientArea.SuspendLayout();
            this.pnl_left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridEmployees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridEmployeeGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbCalenderPicker)).BeginInit();
            this.GbCalenderPicker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.month_view_multi)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridOpenApts)).BeginInit();
            this.PnlTopOpenApts.ClientArea.SuspendLayout();
            this.PnlTopOpenApts.SuspendLayout();
            this.PnlTopOpenAptsBtns.ClientArea.SuspendLayout();
            this.PnlTopOpenAptsBtns.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridWoApts)).BeginInit();
            this.PnlTopWoApts.ClientArea.SuspendLayout();
            this.PnlTopWoApts.SuspendLayout();
            this.PnlTopWoAptsBtns.ClientArea.SuspendLayout();
            this.PnlTopWoAptsBtns.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_employees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon_menu)).BeginInit();
            this.PnlMain.ClientArea.SuspendLayout();
            this.PnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.McTab)).BeginInit();
            this.McTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.PnlCalendarMain);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1645, 948);
            // 
            // PnlCalendarMain.ClientArea
            // 
            this.PnlCalendarMain.ClientArea.Controls.Add(this.PnlCalendarView);
            this.PnlCalendarMain.ClientArea.Controls.Add(this.PnlOwnerAppointments);
            this.PnlCalendarMain.ClientArea.Controls.Add(this.pnl_left);
            this.PnlCalendarMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlCalendarMain.Location = new System.Drawing.Point(0, 0);
            this.PnlCalendarMain.Name = "PnlCalendarMain";
            this.PnlCalendarMain.Size = new System.Drawing.Size(1645, 948);
            this.PnlCalendarMain.TabIndex = 0;
            // 
            // PnlCalendarView.ClientArea
            // 
            this.PnlCalendarView.ClientArea.Controls.Add(this.CalendarWeekView);
            this.PnlCalendarView.ClientArea.Controls.Add(this.CalendarDayView);
            this.PnlCalendarView.ClientArea.Controls.Add(this.CalendarTimeLineView);
            this.PnlCalendarView.ClientArea.Controls.Add(this.CalendarMonthView);
            this.PnlCalendarView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlCalendarView.Location = new System.Drawing.Point(200, 0);
            this.PnlCalendarView.Name = "PnlCalendarView";
            this.PnlCalendarView.Size = new System.Drawing.Size(1445, 744);
            this.PnlCalendarView.TabIndex = 12;
            // 
            // CalendarWeekView
            // 
            this.CalendarWeekView.AllowDrop = true;
            this.CalendarWeekView.AppointmentEndTimeVisible = true;
            this.CalendarWeekView.AutoAppointmentDialog = false;
            this.CalendarWeekView.CalendarInfo = this.CalendarInfoWorkOrder;
            this.CalendarWeekView.CalendarLook = this.CalendarLookWorkOrder;
            this.CalendarWeekView.ContextMenuStrip = this.ContexMenuAppointment;
            this.CalendarWeekView.Location = new System.Drawing.Point(683, 0);
            this.CalendarWeekView.Name = "CalendarWeekView";
            this.CalendarWeekView.TimeDisplayStyle = Infragistics.Win.UltraWinSchedule.TimeDisplayStyleEnum.Clock;
            this.CalendarWeekView.Size = new System.Drawing.Size(765, 353);
            this.CalendarWeekView.TabIndex = 5;
            this.CalendarWeekView.Visible = false;
            this.CalendarWeekView.AppointmentsDragging += new Infragistics.Win.UltraWinSchedule.AppointmentsDraggingHandler(this.CalendarWeekView_AppointmentsDragging);
            this.CalendarWeekView.DragDrop += new System.Windows.Forms.DragEventHandler(this.CalendarWeekView_DragDrop);
            this.CalendarWeekView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarWeekView_MouseDown);
            this.CalendarWeekView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CalendarWeekView_MouseMove);
            // 
            // CalendarInfoWorkOrder
            // 
            this.CalendarInfoWorkOrder.DataBindingsForAppointments.BindingContextControl = this;
            this.CalendarInfoWorkOrder.DataBindingsForOwners.BindingContextControl = this;
            this.CalendarInfoWorkOrder.MaxDate = new System.DateTime(2500, 12, 31, 0, 0, 0, 0);
            this.CalendarInfoWorkOrder.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.CalendarInfoWorkOrder.SettingsKey = "CalendarView.CalendarInfoWorkOrder";
            this.CalendarLookWorkOrder.SettingsKey = "CalendarView.CalendarLookWorkOrder";
            // 
            // ContexMenuAppointment
            // 
            this.ContexMenuAppointment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddAppointment,
            this.EditAppointment,
            this.DeleteAppointment,
            this.CloseAppointment,
            this.OpenAppointment,
            this.SeparatorWo,
            this.GoToWorkorder});
            this.ContexMenuAppointment.Name = "contex_menu_edit_appointment";
            this.ContexMenuAppointment.Size = new System.Drawing.Size(161, 142);
            // 
            // AddAppointment
            // 
            this.AddAppointment.Name = "AddAppointment";
            this.AddAppointment.Size = new System.Drawing.Size(160, 22);
            this.AddAppointment.Text = "Opret aftale";
            this.AddAppointment.Click += new System.EventHandler(this.AddAppointment_Click);
            // 
            // EditAppointment
            // 
            this.EditAppointment.Name = "EditAppointment";
            this.EditAppointment.Size = new System.Drawing.Size(160, 22);
            this.EditAppointment.Text = "Rediger aftale";
            this.EditAppointment.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.EditAppointment.Click += new System.EventHandler(this.EditAppointment_Click);
            // 
            // DeleteAppointment
            // 
            this.DeleteAppointment.Name = "DeleteAppointment";
            this.DeleteAppointment.Size = new System.Drawing.Size(160, 22);
            this.DeleteAppointment.Text = "Slet aftale";
            this.DeleteAppointment.Click += new System.EventHandler(this.DeleteAppointment_Click);
            // 
            // CloseAppointment
            // 
            this.CloseAppointment.Name = "CloseAppointment";
            this.CloseAppointment.Size = new System.Drawing.Size(160, 22);
            this.CloseAppointment.Text = "Luk aftale";
            this.CloseAppointment.Click += new System.EventHandler(this.CloseAppointment_Click);
            // 
            // OpenAppointment
            // 
            this.OpenAppointment.Name = "OpenAppointment";
            this.OpenAppointment.Size = new System.Drawing.Size(160, 22);
            this.OpenAppointment.Text = "Åben aftale";
            this.OpenAppointment.Click += new System.EventHandler(this.OpenAppointment_Click);
            // 
            // SeparatorWo
            // 
            this.SeparatorWo.Name = "SeparatorWo";
            this.SeparatorWo.Size = new System.Drawing.Size(157, 6);
            // 
            // GoToWorkorder
            // 
            this.GoToWorkorder.Name = "GoToWorkorder";
            this.GoToWorkorder.Size = new System.Drawing.Size(160, 22);
            this.GoToWorkorder.Text = "Vis Arbejdsordre";
            this.GoToWorkorder.Click += new System.EventHandler(this.GoToWorkorder_Click);
            // 
            // CalendarDayView
            // 
            this.CalendarDayView.AutoAppointmentDialog = false;
            this.CalendarDayView.CalendarInfo = this.CalendarInfoWorkOrder;
            this.CalendarDayView.CalendarLook = this.CalendarLookWorkOrder;
            this.CalendarDayView.ContextMenuStrip = this.ContexMenuAppointment;
            this.CalendarDayView.GroupingStyle = Infragistics.Win.UltraWinSchedule.DayViewGroupingStyle.OwnerWithinDate;
            this.CalendarDayView.Location = new System.Drawing.Point(6, 3);
            this.CalendarDayView.Name = "CalendarDayView";
            this.CalendarDayView.Size = new System.Drawing.Size(665, 353);
            this.CalendarDayView.TabIndex = 3;
            this.CalendarDayView.Text = "ultraDayView1";
            this.CalendarDayView.UseAppStyling = false;
            this.CalendarDayView.Visible = false;
            this.CalendarDayView.AppointmentsDragging += new Infragistics.Win.UltraWinSchedule.AppointmentsDraggingHandler(this.CalendarDayView_AppointmentsDragging);
            this.CalendarDayView.DragDrop += new System.Windows.Forms.DragEventHandler(this.CalendarDayView_DragDrop);
            this.CalendarDayView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarDayView_MouseDown);
            this.CalendarDayView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CalendarDayView_MouseMove);
            // 
            // CalendarTimeLineView
            // 
            this.CalendarTimeLineView.AllowDrop = true;
            this.CalendarTimeLineView.AppointmentDisplaySettings.TimeVisibility = Infragistics.Win.UltraWinSchedule.TimelineViewAppointmentTimeVisibility.DurationOnly;
            this.CalendarTimeLineView.AutoAppointmentCreate = false;
            this.CalendarTimeLineView.AutoAppointmentDialog = false;
            this.CalendarTimeLineView.CalendarInfo = this.CalendarInfoWorkOrder;
            this.CalendarTimeLineView.CalendarLook = this.CalendarLookWorkOrder;
            this.CalendarTimeLineView.ContextMenuStrip = this.ContexMenuAppointment;
            this.CalendarTimeLineView.Location = new System.Drawing.Point(677, 362);
            this.CalendarTimeLineView.MaximumOwnersInView = 10;
            this.CalendarTimeLineView.Name = "CalendarTimeLineView";
            this.CalendarTimeLineView.OwnerHeaderImageVisible = false;
            this.CalendarTimeLineView.PrimaryInterval = timeInterval1;
            this.CalendarTimeLineView.Size = new System.Drawing.Size(765, 376);
            this.CalendarTimeLineView.TabIndex = 0;
            this.CalendarTimeLineView.UseAppStyling = false;
            this.CalendarTimeLineView.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.CalendarTimeLineView.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.CalendarTimeLineView.Visible = false;
            this.CalendarTimeLineView.AppointmentsDragDrop += new Infragistics.Win.UltraWinSchedule.AppointmentsDragDropHandler(this.CalendarTimeLineView_AppointmentsDragDrop);
            this.CalendarTimeLineView.DragDrop += new System.Windows.Forms.DragEventHandler(this.CalendarTimeLineView_DragDrop);
            this.CalendarTimeLineView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarTimeLineView_MouseDown);
            this.CalendarTimeLineView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CalendarTimeLineView_MouseMove);
            // 
            // CalendarMonthView
            // 
            this.CalendarMonthView.AllowDrop = true;
            this.CalendarMonthView.AppointmentEndTimeVisible = true;
            this.CalendarMonthView.AutoAppointmentDialog = false;
            this.CalendarMonthView.CalendarInfo = this.CalendarInfoWorkOrder;
            this.CalendarMonthView.CalendarLook = this.CalendarLookWorkOrder;
            this.CalendarMonthView.ContextMenuStrip = this.ContexMenuAppointment;
            this.CalendarMonthView.Location = new System.Drawing.Point(6, 362);
            this.CalendarMonthView.Name = "CalendarMonthView";
            this.CalendarMonthView.TimeDisplayStyle = Infragistics.Win.UltraWinSchedule.TimeDisplayStyleEnum.Clock;
            this.CalendarMonthView.Size = new System.Drawing.Size(665, 376);
            this.CalendarMonthView.TabIndex = 4;
            this.CalendarMonthView.AppointmentsDragging += new Infragistics.Win.UltraWinSchedule.AppointmentsDraggingHandler(this.CalendarMonthView_AppointmentsDragging);
            this.CalendarMonthView.DragDrop += new System.Windows.Forms.DragEventHandler(this.CalendarMonthView_DragDrop);
            this.CalendarMonthView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarMonthView_MouseDown);
            this.CalendarMonthView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CalendarMonthView_MouseMove);
            // 
            // PnlOwnerAppointments.ClientArea
            // 
            this.PnlOwnerAppointments.ClientArea.Controls.Add(this.GbOwnerAppointments);
            this.PnlOwnerAppointments.ClientArea.Controls.Add(this.ultraGroupBox4);
            this.PnlOwnerAppointments.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlOwnerAppointments.Location = new System.Drawing.Point(200, 744);
            this.PnlOwnerAppointments.Name = "PnlOwnerAppointments";
            this.PnlOwnerAppointments.Size = new System.Drawing.Size(1445, 204);
            this.PnlOwnerAppointments.TabIndex = 6;
            // 
            // GbOwnerAppointments
            // 
            this.GbOwnerAppointments.ContentPadding.Bottom = 3;
            this.GbOwnerAppointments.ContentPadding.Left = 3;
            this.GbOwnerAppointments.ContentPadding.Right = 3;
            this.GbOwnerAppointments.ContentPadding.Top = 3;
            this.GbOwnerAppointments.Controls.Add(this.PnlEmpAptsBtns);
            this.GbOwnerAppointments.Controls.Add(this.GridEmpApts);
            this.GbOwnerAppointments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbOwnerAppointments.Location = new System.Drawing.Point(0, 0);
            this.GbOwnerAppointments.Name = "GbOwnerAppointments";
            this.GbOwnerAppointments.Size = new System.Drawing.Size(1146, 204);
            this.GbOwnerAppointments.TabIndex = 192;
            this.GbOwnerAppointments.Text = "Medarbejderaftaler";
            // 
            // PnlEmpAptsBtns.ClientArea
            // 
            this.PnlEmpAptsBtns.ClientArea.Controls.Add(this.BtnPrintEmpApts);
            this.PnlEmpAptsBtns.Dock = System.Windows.Forms.DockStyle.Right;
            this.PnlEmpAptsBtns.Location = new System.Drawing.Point(1108, 19);
            this.PnlEmpAptsBtns.Name = "PnlEmpAptsBtns";
            this.PnlEmpAptsBtns.Size = new System.Drawing.Size(32, 179);
            this.PnlEmpAptsBtns.TabIndex = 36;
            // 
            // BtnPrintEmpApts
            // 
            appearance1.Image = global::Landaro.Shared_forms.Properties.Resources.Printer;
            this.BtnPrintEmpApts.Appearance = appearance1;
            this.BtnPrintEmpApts.AutoRepeat = true;
            this.BtnPrintEmpApts.Location = new System.Drawing.Point(3, 3);
            this.BtnPrintEmpApts.Name = "BtnPrintEmpApts";
            this.BtnPrintEmpApts.Size = new System.Drawing.Size(25, 25);
            this.BtnPrintEmpApts.TabIndex = 21;
            // 
            // GridEmpApts
            // 
            this.GridEmpApts.ContextMenuStrip = this.ContexMenuAppointment;
            this.GridEmpApts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridEmpApts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridEmpApts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridEmpApts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridEmpApts.DisplayLayout.GroupByBox.Hidden = true;
            this.GridEmpApts.DisplayLayout.MaxColScrollRegions = 1;
            this.GridEmpApts.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridEmpApts.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.GridEmpApts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.GridEmpApts.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridEmpApts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.GridEmpApts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridEmpApts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridEmpApts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridEmpApts.DisplayLayout.Override.CellPadding = 0;
            this.GridEmpApts.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridEmpApts.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridEmpApts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridEmpApts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridEmpApts.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.GridEmpApts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridEmpApts.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.GridEmpApts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridEmpApts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridEmpApts.DisplayLayout.UseFixedHeaders = true;
            this.GridEmpApts.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridEmpApts.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.GridEmpApts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridEmpApts.Location = new System.Drawing.Point(6, 19);
            this.GridEmpApts.Name = "GridEmpApts";
            this.GridEmpApts.Size = new System.Drawing.Size(1134, 179);
            this.GridEmpApts.TabIndex = 33;
            this.GridEmpApts.Text = "ultraGrid1";
            this.GridEmpApts.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.GridEmpApts.AfterRowActivate += new System.EventHandler(this.GridEmpApts_AfterRowActivate);
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.tbOpgBeskrivelse);
            this.ultraGroupBox4.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraGroupBox4.Location = new System.Drawing.Point(1146, 0);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(299, 204);
            this.ultraGroupBox4.TabIndex = 5040;
            this.ultraGroupBox4.Text = "Beskrivelse";
            // 
            // tbOpgBeskrivelse
            // 
            appearance3.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.tbOpgBeskrivelse.Appearance = appearance3;
            this.tbOpgBeskrivelse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbOpgBeskrivelse.Location = new System.Drawing.Point(3, 16);
            this.tbOpgBeskrivelse.Name = "tbOpgBeskrivelse";
            this.tbOpgBeskrivelse.Size = new System.Drawing.Size(293, 185);
            this.tbOpgBeskrivelse.TabIndex = 5022;
            this.tbOpgBeskrivelse.Value = "";
            // 
            // pnl_left.ClientArea
            // 
            this.pnl_left.AutoSize = true;
            this.pnl_left.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.pnl_left.ClientArea.Controls.Add(this.ultraGroupBox2);
            this.pnl_left.ClientArea.Controls.Add(this.GbCalenderPicker);
            this.pnl_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_left.Location = new System.Drawing.Point(0, 0);
            this.pnl_left.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_left.MaximumSize = new System.Drawing.Size(200, 0);
            this.pnl_left.MinimumSize = new System.Drawing.Size(200, 0);
            this.pnl_left.Name = "pnl_left";
            this.pnl_left.Size = new System.Drawing.Size(200, 948);
            this.pnl_left.TabIndex = 11;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.ContentPadding.Bottom = 3;
            this.ultraGroupBox1.ContentPadding.Left = 3;
            this.ultraGroupBox1.ContentPadding.Right = 3;
            this.ultraGroupBox1.ContentPadding.Top = 3;
            this.ultraGroupBox1.Controls.Add(this.GridEmployees);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 401);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(200, 547);
            this.ultraGroupBox1.TabIndex = 191;
            this.ultraGroupBox1.Text = "Medarbejder";
            // 
            // GridEmployees
            // 
            this.GridEmployees.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridEmployees.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridEmployees.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridEmployees.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridEmployees.DisplayLayout.GroupByBox.Hidden = true;
            this.GridEmployees.DisplayLayout.MaxColScrollRegions = 1;
            this.GridEmployees.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridEmployees.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.GridEmployees.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.GridEmployees.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridEmployees.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.GridEmployees.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridEmployees.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridEmployees.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridEmployees.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            this.GridEmployees.DisplayLayout.Override.CellPadding = 0;
            this.GridEmployees.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridEmployees.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridEmployees.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridEmployees.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridEmployees.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.GridEmployees.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridEmployees.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.GridEmployees.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridEmployees.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridEmployees.DisplayLayout.UseFixedHeaders = true;
            this.GridEmployees.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridEmployees.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.GridEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridEmployees.Location = new System.Drawing.Point(6, 19);
            this.GridEmployees.Name = "GridEmployees";
            this.GridEmployees.Size = new System.Drawing.Size(188, 522);
            this.GridEmployees.TabIndex = 32;
            this.GridEmployees.Text = "ultraGrid1";
            this.GridEmployees.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.ContentPadding.Bottom = 3;
            this.ultraGroupBox2.ContentPadding.Left = 3;
            this.ultraGroupBox2.ContentPadding.Right = 3;
            this.ultraGroupBox2.ContentPadding.Top = 3;
            this.ultraGroupBox2.Controls.Add(this.GridEmployeeGroups);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 175);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(200, 226);
            this.ultraGroupBox2.TabIndex = 193;
            this.ultraGroupBox2.Text = "Medarbejdergrupper";
            // 
            // GridEmployeeGroups
            // 
            this.GridEmployeeGroups.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridEmployeeGroups.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridEmployeeGroups.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridEmployeeGroups.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridEmployeeGroups.DisplayLayout.GroupByBox.Hidden = true;
            this.GridEmployeeGroups.DisplayLayout.MaxColScrollRegions = 1;
            this.GridEmployeeGroups.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridEmployeeGroups.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.GridEmployeeGroups.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.GridEmployeeGroups.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridEmployeeGroups.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.GridEmployeeGroups.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridEmployeeGroups.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridEmployeeGroups.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridEmployeeGroups.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            this.GridEmployeeGroups.DisplayLayout.Override.CellPadding = 0;
            this.GridEmployeeGroups.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridEmployeeGroups.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridEmployeeGroups.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridEmployeeGroups.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridEmployeeGroups.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.GridEmployeeGroups.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridEmployeeGroups.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.GridEmployeeGroups.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridEmployeeGroups.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridEmployeeGroups.DisplayLayout.UseFixedHeaders = true;
            this.GridEmployeeGroups.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridEmployeeGroups.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.GridEmployeeGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridEmployeeGroups.Location = new System.Drawing.Point(6, 19);
            this.GridEmployeeGroups.Name = "GridEmployeeGroups";
            this.GridEmployeeGroups.Size = new System.Drawing.Size(188, 201);
            this.GridEmployeeGroups.TabIndex = 31;
            this.GridEmployeeGroups.Text = "ultraGrid1";
            this.GridEmployeeGroups.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // GbCalenderPicker
            // 
            this.GbCalenderPicker.Controls.Add(this.month_view_multi);
            this.GbCalenderPicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbCalenderPicker.Location = new System.Drawing.Point(0, 0);
            this.GbCalenderPicker.MaximumSize = new System.Drawing.Size(200, 175);
            this.GbCalenderPicker.MinimumSize = new System.Drawing.Size(200, 175);
            this.GbCalenderPicker.Name = "GbCalenderPicker";
            this.GbCalenderPicker.Size = new System.Drawing.Size(200, 175);
            this.GbCalenderPicker.TabIndex = 13;
            this.GbCalenderPicker.Text = "Kalender";
            // 
            // month_view_multi
            // 
            appearance5.FontData.SizeInPoints = 9F;
            this.month_view_multi.Appearance = appearance5;
            this.month_view_multi.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.month_view_multi.BorderStyleCalendar = Infragistics.Win.UIElementBorderStyle.None;
            this.month_view_multi.BorderStyleDay = Infragistics.Win.UIElementBorderStyle.None;
            this.month_view_multi.BorderStyleMonthHeader = Infragistics.Win.UIElementBorderStyle.None;
            this.month_view_multi.BorderStyleMonthPopup = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.month_view_multi.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.month_view_multi.CalendarInfo = this.CalendarInfoWorkOrder;
            this.month_view_multi.CalendarLook = this.CalendarLookWorkOrder;
            this.month_view_multi.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.ShortDescription;
            this.month_view_multi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.month_view_multi.Location = new System.Drawing.Point(3, 16);
            this.month_view_multi.Margin = new System.Windows.Forms.Padding(0);
            this.month_view_multi.MonthOrientation = Infragistics.Win.UltraWinSchedule.MonthOrientation.AcrossThenDown;
            this.month_view_multi.Name = "month_view_multi";
            this.month_view_multi.Size = new System.Drawing.Size(186, 142);
            this.month_view_multi.TabIndex = 2;
            this.month_view_multi.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.month_view_multi.WeekNumbersVisible = true;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.GridOpenApts);
            this.ultraTabPageControl3.Controls.Add(this.PnlTopOpenApts);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1645, 948);
            // 
            // GridOpenApts
            // 
            this.GridOpenApts.ContextMenuStrip = this.ContexMenuAppointment;
            this.GridOpenApts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridOpenApts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridOpenApts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridOpenApts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridOpenApts.DisplayLayout.GroupByBox.Hidden = true;
            this.GridOpenApts.DisplayLayout.MaxColScrollRegions = 1;
            this.GridOpenApts.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridOpenApts.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.GridOpenApts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.GridOpenApts.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridOpenApts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.GridOpenApts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridOpenApts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridOpenApts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridOpenApts.DisplayLayout.Override.CellPadding = 0;
            this.GridOpenApts.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridOpenApts.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridOpenApts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridOpenApts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridOpenApts.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.GridOpenApts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridOpenApts.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.GridOpenApts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridOpenApts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridOpenApts.DisplayLayout.UseFixedHeaders = true;
            this.GridOpenApts.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridOpenApts.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.GridOpenApts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridOpenApts.Location = new System.Drawing.Point(0, 35);
            this.GridOpenApts.Name = "GridOpenApts";
            this.GridOpenApts.Size = new System.Drawing.Size(1645, 913);
            this.GridOpenApts.TabIndex = 34;
            this.GridOpenApts.Text = "ultraGrid1";
            this.GridOpenApts.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.GridOpenApts.AfterRowActivate += new System.EventHandler(this.GridOpenApts_AfterRowActivate);
            // 
            // PnlTopOpenApts.ClientArea
            // 
            this.PnlTopOpenApts.ClientArea.Controls.Add(this.PnlTopOpenAptsBtns);
            this.PnlTopOpenApts.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlTopOpenApts.Location = new System.Drawing.Point(0, 0);
            this.PnlTopOpenApts.Name = "PnlTopOpenApts";
            this.PnlTopOpenApts.Size = new System.Drawing.Size(1645, 35);
            this.PnlTopOpenApts.TabIndex = 35;
            // 
            // PnlTopOpenAptsBtns.ClientArea
            // 
            this.PnlTopOpenAptsBtns.ClientArea.Controls.Add(this.BtnPrintOpenApts);
            this.PnlTopOpenAptsBtns.Dock = System.Windows.Forms.DockStyle.Right;
            this.PnlTopOpenAptsBtns.Location = new System.Drawing.Point(1605, 0);
            this.PnlTopOpenAptsBtns.Name = "PnlTopOpenAptsBtns";
            this.PnlTopOpenAptsBtns.Size = new System.Drawing.Size(40, 35);
            this.PnlTopOpenAptsBtns.TabIndex = 22;
            // 
            // BtnPrintOpenApts
            // 
            appearance2.Image = global::Landaro.Shared_forms.Properties.Resources.Printer;
            this.BtnPrintOpenApts.Appearance = appearance2;
            this.BtnPrintOpenApts.AutoRepeat = true;
            this.BtnPrintOpenApts.Location = new System.Drawing.Point(3, 5);
            this.BtnPrintOpenApts.Name = "BtnPrintOpenApts";
            this.BtnPrintOpenApts.Size = new System.Drawing.Size(25, 25);
            this.BtnPrintOpenApts.TabIndex = 21;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.GridWoApts);
            this.ultraTabPageControl4.Controls.Add(this.PnlTopWoApts);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1645, 948);
            // 
            // GridWoApts
            // 
            this.GridWoApts.ContextMenuStrip = this.ContexMenuAppointment;
            this.GridWoApts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridWoApts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridWoApts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridWoApts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridWoApts.DisplayLayout.GroupByBox.Hidden = true;
            this.GridWoApts.DisplayLayout.MaxColScrollRegions = 1;
            this.GridWoApts.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridWoApts.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.GridWoApts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.GridWoApts.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridWoApts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.GridWoApts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridWoApts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridWoApts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridWoApts.DisplayLayout.Override.CellPadding = 0;
            this.GridWoApts.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridWoApts.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridWoApts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridWoApts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridWoApts.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.GridWoApts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridWoApts.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.GridWoApts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridWoApts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridWoApts.DisplayLayout.UseFixedHeaders = true;
            this.GridWoApts.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridWoApts.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.GridWoApts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridWoApts.Location = new System.Drawing.Point(0, 35);
            this.GridWoApts.Name = "GridWoApts";
            this.GridWoApts.Size = new System.Drawing.Size(1645, 913);
            this.GridWoApts.TabIndex = 36;
            this.GridWoApts.Text = "ultraGrid1";
            this.GridWoApts.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // PnlTopWoApts.ClientArea
            // 
            this.PnlTopWoApts.ClientArea.Controls.Add(this.PnlTopWoAptsBtns);
            this.PnlTopWoApts.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlTopWoApts.Location = new System.Drawing.Point(0, 0);
            this.PnlTopWoApts.Name = "PnlTopWoApts";
            this.PnlTopWoApts.Size = new System.Drawing.Size(1645, 35);
            this.PnlTopWoApts.TabIndex = 37;
            // 
            // PnlTopWoAptsBtns.ClientArea
            // 
            this.PnlTopWoAptsBtns.ClientArea.Controls.Add(this.BtnPrintWoApts);
            this.PnlTopWoAptsBtns.Dock = System.Windows.Forms.DockStyle.Right;
            this.PnlTopWoAptsBtns.Location = new System.Drawing.Point(1605, 0);
            this.PnlTopWoAptsBtns.Name = "PnlTopWoAptsBtns";
            this.PnlTopWoAptsBtns.Size = new System.Drawing.Size(40, 35);
            this.PnlTopWoAptsBtns.TabIndex = 22;
            // 
            // BtnPrintWoApts
            // 
            appearance4.Image = global::Landaro.Shared_forms.Properties.Resources.Printer;
            this.BtnPrintWoApts.Appearance = appearance4;
            this.BtnPrintWoApts.AutoRepeat = true;
            this.BtnPrintWoApts.Location = new System.Drawing.Point(3, 5);
            this.BtnPrintWoApts.Name = "BtnPrintWoApts";
            this.BtnPrintWoApts.Size = new System.Drawing.Size(25, 25);
            this.BtnPrintWoApts.TabIndex = 21;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.grid_employees);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1645, 948);
            // 
            // grid_employees
            // 
            this.grid_employees.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_employees.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_employees.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_employees.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_employees.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_employees.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_employees.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grid_employees.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_employees.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grid_employees.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_employees.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grid_employees.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_employees.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grid_employees.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_employees.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_employees.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_employees.DisplayLayout.Override.CellPadding = 0;
            this.grid_employees.DisplayLayout.Override.ColumnSizingArea = Infragistics.Win.UltraWinGrid.ColumnSizingArea.HeadersOnly;
            this.grid_employees.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.grid_employees.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_employees.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_employees.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.grid_employees.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_employees.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_employees.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_employees.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.grid_employees.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grid_employees.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grid_employees.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grid_employees.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grid_employees.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_employees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_employees.Location = new System.Drawing.Point(0, 0);
            this.grid_employees.Name = "grid_employees";
            this.grid_employees.Size = new System.Drawing.Size(1645, 948);
            this.grid_employees.TabIndex = 7;
            this.grid_employees.Text = "ultraGrid1";
            this.grid_employees.UseAppStyling = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // this.this_form_Toolbars_Dock_Area_Top
            // 
            this.this_form_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.this_form_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.this_form_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this.this_form_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this.this_form_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this.this_form_Toolbars_Dock_Area_Top.Name = "this_form_Toolbars_Dock_Area_Top";
            this.this_form_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1665, 55);
            this.this_form_Toolbars_Dock_Area_Top.ToolbarsManager = this.Ribbon_menu;
            // 
            // Ribbon_menu
            // 
            this.Ribbon_menu.DockWithinContainer = this;
            this.Ribbon_menu.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.Ribbon_menu.MdiMergeable = false;
            this.Ribbon_menu.Office2007UICompatibility = false;
            this.Ribbon_menu.Ribbon.Visible = true;
            this.Ribbon_menu.SettingsKey = "CalendarView.Ribbon_menu";
            this.Ribbon_menu.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // this.this_form_Toolbars_Dock_Area_Bottom
            // 
            this.this_form_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.this_form_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.this_form_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this.this_form_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.this_form_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this.this_form_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 1029);
            this.this_form_Toolbars_Dock_Area_Bottom.Name = "this_form_Toolbars_Dock_Area_Bottom";
            this.this_form_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1665, 8);
            this.this_form_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.Ribbon_menu;
            // 
            // this.this_form_Toolbars_Dock_Area_Left
            // 
            this.this_form_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.this_form_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.this_form_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this.this_form_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this.this_form_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this.this_form_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this.this_form_Toolbars_Dock_Area_Left.Name = "this_form_Toolbars_Dock_Area_Left";
            this.this_form_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 974);
            this.this_form_Toolbars_Dock_Area_Left.ToolbarsManager = this.Ribbon_menu;
            // 
            // this.this_form_Toolbars_Dock_Area_Right
            // 
            this.this_form_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.this_form_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.this_form_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this.this_form_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this.this_form_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this.this_form_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1657, 55);
            this.this_form_Toolbars_Dock_Area_Right.Name = "this_form_Toolbars_Dock_Area_Right";
            this.this_form_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 974);
            this.this_form_Toolbars_Dock_Area_Right.ToolbarsManager = this.Ribbon_menu;
            // 
            // PnlMain.ClientArea
            // 
            this.PnlMain.ClientArea.Controls.Add(this.McTab);
            this.PnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlMain.Location = new System.Drawing.Point(8, 55);
            this.PnlMain.Name = "PnlMain";
            this.PnlMain.Size = new System.Drawing.Size(1649, 974);
            this.PnlMain.TabIndex = 5;
            // 
            // McTab
            // 
            this.McTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.McTab.Controls.Add(this.ultraTabPageControl1);
            this.McTab.Controls.Add(this.ultraTabPageControl2);
            this.McTab.Controls.Add(this.ultraTabPageControl3);
            this.McTab.Controls.Add(this.ultraTabPageControl4);
            this.McTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.McTab.Location = new System.Drawing.Point(0, 0);
            this.McTab.Name = "McTab";
            this.McTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.McTab.Size = new System.Drawing.Size(1649, 974);
            this.McTab.TabIndex = 1054;
            ultraTab1.Key = "Calendar";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Kalender";
            ultraTab2.Key = "OpenAppointments";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Åbne aftaler";
            ultraTab3.Key = "WoAppointments";
            ultraTab3.TabPage = this.ultraTabPageControl4;
            ultraTab3.Text = "Arbejdsordre aftaler";
            ultraTab3.Visible = false;
            ultraTab5.Key = "Employees";
            ultraTab5.TabPage = this.ultraTabPageControl2;
            ultraTab5.Text = "Medarbejder";
            this.McTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab5});
            this.McTab.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1645, 948);
            // 
            // CalendarView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1665, 1037);
            this.Controls.Add(this.PnlMain);
            this.Controls.Add(this.this_form_Toolbars_Dock_Area_Left);
            this.Controls.Add(this.this_form_Toolbars_Dock_Area_Right);
            this.Controls.Add(this.this_form_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.this_form_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CalendarView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "clean_landaro_form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CalendarView_FormClosing);
            this.Load += new System.EventHandler(this.CalendarView_Load);
            this.Shown += new System.EventHandler(this.CalendarView_Shown);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.PnlCalendarMain.ClientArea.ResumeLayout(false);
            this.PnlCalendarMain.ClientArea.PerformLayout();
            this.PnlCalendarMain.ResumeLayout(false);
            this.PnlCalendarView.ClientArea.ResumeLayout(false);
            this.PnlCalendarView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CalendarWeekView)).EndInit();
            this.ContexMenuAppointment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CalendarDayView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalendarTimeLineView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalendarMonthView)).EndInit();
            this.PnlOwnerAppointments.ClientArea.ResumeLayout(false);
            this.PnlOwnerAppointments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbOwnerAppointments)).EndInit();
            this.GbOwnerAppointments.ResumeLayout(false);
            this.PnlEmpAptsBtns.ClientArea.ResumeLayout(false);
            this.PnlEmpAptsBtns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridEmpApts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.pnl_left.ClientArea.ResumeLayout(false);
            this.pnl_left.ResumeLayout(false);
            this.pnl_left.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridEmployees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridEmployeeGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbCalenderPicker)).EndInit();
            this.GbCalenderPicker.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.month_view_multi)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridOpenApts)).EndInit();
            this.PnlTopOpenApts.ClientArea.ResumeLayout(false);
            this.PnlTopOpenApts.ResumeLayout(false);
            this.PnlTopOpenAptsBtns.ClientArea.ResumeLayout(false);
            this.PnlTopOpenAptsBtns.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridWoApts)).EndInit();
            this.PnlTopWoApts.ClientArea.ResumeLayout(false);
            this.PnlTopWoApts.ResumeLayout(false);
            this.PnlTopWoAptsBtns.ClientArea.ResumeLayout(false);
            this.PnlTopWoAptsBtns.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_employees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon_menu)).EndInit();
            this.PnlMain.ClientArea.ResumeLayout(false);
            this.PnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.McTab)).EndInit();
            this.McTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
