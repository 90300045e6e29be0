/*
 * Loads the employee work-hour rows from the database and shows them as appointments in one shared
 * calendar info, grouped by owner, in day, week, month and timeline views. OnLoad fills an
 * in-memory DataSet with an "Appointments" table and an "Owners" table, one owner per distinct
 * non-empty employee id. It then binds the calendar info to those tables and builds a panel of
 * owner checkboxes whose state drives each owner's Visible flag. All four views and the month
 * navigator share calendar_info_work_order and calendar_look_work_order, so an owner or look
 * change shows in each of them. Toolbar clicks switch the view that fills the main panel, change
 * the visual style, or add an owner through a dialog together with its checkbox.
 */
using ViewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Landaro.DAL;
using Landaro.Utilities;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Functions;

namespace Landaro.Shared_forms.Schedule
{
    /// <summary>
    /// Shows the employees' work order appointments grouped by owner in the calendar views
    /// </summary>
    public class wo_employees : System.Windows.Forms.Form
    {
        private WinScheduleDatabaseSupportBase _databaseSupport;

        private Project quarterlyProject = null;
        /// <summary>
        /// Holds the latest result of select_all_employees_work_hours; each loader overwrites it
        /// with a fresh query result.
        /// </summary>
        private DataTable dt_employee_work_hours = null;
        private DataTable dt_status = null;
        private OpgaveStatusTypes status_types;

        /// <summary>
        /// Created by whichever loader ran last; the binding methods read its tables by name, so
        /// they must run after a loader.
        /// </summary>
        private DataSet dataset = null;
        private string projectKey = "projkey1";
        /// <summary>
        /// Supplies the message text shown when ultraCalendarInfo1_ValidateAppointment rejects an
        /// appointment.
        /// </summary>
        private System.Resources.ResourceManager rm = Landaro.Shared_forms.Properties.Resources.ResourceManager;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel Form1_Fill_Panel;
        /// <summary>
        /// Single data source behind every view and the navigator: owners and appointments live
        /// here, and the views only display them.
        /// </summary>
        private UltraCalendarInfo calendar_info_work_order;
        private UltraTabControl ultraTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.Panel frmMain_Fill_Panel;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlMain;
        private Infragistics.Win.UltraWinSchedule.UltraTimelineView ultraTimelineView1;
        /// <summary>
        /// Shared look for every view; the View menu changes its ViewStyle, which restyles all
        /// views at once.
        /// </summary>
        private UltraCalendarLook calendar_look_work_order;
        private Infragistics.Win.UltraWinSchedule.UltraWeekView ultraWeekView1;
        private Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle ultraMonthViewSingle1;
        private Infragistics.Win.UltraWinSchedule.UltraDayView ultraDayView1;
        private System.Windows.Forms.Panel pnlLeft;
        /// <summary>
        /// Contains only the owner checkboxes created in code; a full rebuild in
        /// InitializeOwnersPanel empties it first.
        /// </summary>
        private System.Windows.Forms.Panel pnlOwners;
        private System.Windows.Forms.Splitter splitter2;
        private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti ultraMonthViewMulti1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmAppointmentGrouping_Toolbars_Dock_Area_Left;
        private UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmAppointmentGrouping_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmAppointmentGrouping_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmAppointmentGrouping_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Its menu style is switched alongside the toolbar style in
        /// ultraToolbarsManager1_ToolClick.
        /// </summary>
        private Infragistics.Win.IGControls.IGContextMenu contextMenu1;

        public wo_employees()
        {
            // Must come first, because the layout styling below walks the controls that
            // InitializeComponent creates.
            InitializeComponent();
            // Layout styling runs once, on the designer-created controls. Checkboxes added later
            // are not included.
            StyleLayout.InitializeControlsLayout(this.Controls);
        }

        /// Clean up any resources being used.
        ///
        protected override void Dispose(bool disposing)
        {
            // Only the disposing path releases the container, which owns the calendar info, the
            // look and the toolbars manager created with this.components.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Base processing runs before the data work, so Load handlers see the form before any
            // tables are built.
            base.OnLoad(e);

            // Create database tables that will be used by the calendars
            this.CreateTables_all_in_one(-1, null);

            // The tables must be filled before binding, and the owners panel is built after the
            // binding. So the panel lists the loaded owners, plus any added through AddOwner later.
            DataBindCalendarInfo_all_in_one();

            // Initialize the panel that will show the available owners
            InitializeOwnersPanel(false);
        }

        protected override void OnShown(EventArgs e)
        {
            // By this point OnLoad has already loaded and bound the data, so the form appears with
            // its appointments in place.
            base.OnShown(e);

            // call Application.DoEvents() to ensure the form has been fully drawn before continuing with
            // long initialization tasks
            Application.DoEvents();
        }

        /// <summary>
        /// This older loader builds a "Tasks" table and calendar Tasks from the same work-hour
        /// query. It is not called from OnLoad, and InitializeUI binds appointments to "Tasks", the
        /// table this method creates.
        /// </summary>
        private void CreateTables_old_gantt(int task_status, string task_debitor)
        {
            // The connection stays open for the whole loop, although only the work-hour query at
            // the start uses it.
            using (db_conn conn = new db_conn())
            {
                // Replaces any earlier DataSet, so after this call Tasks is the only table in it.
                dataset = new DataSet();

                System.Data.DataTable dt_task = new DataTable();
                dt_task.TableName = "Tasks";

                // These column names match the appointment members that InitializeUI binds:
                // StartDateTime, EndDateTime, Subject, OwnerKey and AllProperties.
                dt_task.Columns.Add("ID", typeof(Guid));
                dt_task.Columns.Add("Name");
                dt_task.Columns.Add("Notes");
                dt_task.Columns.Add("StartDateTime", typeof(DateTime));
                dt_task.Columns.Add("EndDateTime", typeof(DateTime));
                dt_task.Columns.Add("Duration", typeof(TimeSpan));
                dt_task.Columns.Add("ParentTaskID", typeof(Guid));
                dt_task.Columns.Add("AllDayEvent", typeof(bool));
                dt_task.Columns.Add("Subject");
                dt_task.Columns.Add("OwnerKey", typeof(Guid));
                dt_task.Columns.Add("AllProperties", typeof(byte[]));

                dataset.Tables.Add(dt_task);

                // Each row is read for employee_id, subject, start_date and end_date; a missing
                // column throws when it is indexed.
                dt_employee_work_hours = db_work_order_func.select_all_employees_work_hours(conn.da);

                foreach (DataRow dr in dt_employee_work_hours.Rows)
                {
                    // add the owner resource
                        
                    string owner_key = dr["employee_id"].ToString();
                    // The owner name is a fixed prefix followed by the key, not a name looked up
                    // elsewhere.
                    string employee_name = "medarbejder navn " + owner_key;

                    string task_subject = dr["subject"].ToString();

                    // An owner is created only for a non-empty employee_id. If none is created,
                    // index stays 0, so the task is given the first owner in the collection.
                    bool key_exist = calendar_info_work_order.Owners.Exists(owner_key);
                    int index = 0;
                    if (!key_exist && !String.IsNullOrEmpty(owner_key))
                        calendar_info_work_order.Owners.Add(owner_key, employee_name);

                    if (calendar_info_work_order.Owners.Exists(owner_key))
                        index = calendar_info_work_order.Owners[owner_key].Index;
                    
                    
                    // give the task owner a start date, end date, durution and subject
                    DateTime start_date = DateTime.Now;
                    DateTime.TryParse(dr["start_date"].ToString(), out start_date);
                    start_date = start_date.Date;

                    // This initial value is overwritten by TryParse in every case; the clamp below
                    // restores start_date when end_date cannot be parsed.
                    DateTime end_date = start_date;

                    DateTime.TryParse(dr["end_date"].ToString(), out end_date);

                    if (end_date < start_date)
                        end_date = start_date;

                    end_date = end_date.Date;

                    // Here the end date is truncated after the clamp. A zero result becomes one
                    // day of duration, but t.EndDateTime is then set back to end_date.
                    TimeSpan duration = end_date - start_date;


                    string subject = dr["subject"].ToString();
                        
                    // if duration 0 set it to 1 day
                    if (duration == TimeSpan.Zero)
                        duration = new TimeSpan(1, 0, 0, 0, 0);

                    // Tasks.Add takes a start and a duration: a start on the 3rd and an end on the
                    // 6th of a month give a three-day duration.
                    Task t = calendar_info_work_order.Tasks.Add(start_date, duration, subject);

                    t.Notes = employee_name;
                    t.EndDateTime = end_date;
                        
                    t.Resources.Add(calendar_info_work_order.Owners[index]);

                    dt_task.BeginInit();
                    System.Data.DataRow dr_task = dt_task.NewRow();
                    // ID and ParentTaskID are not assigned, so they stay DBNull in every row.
                    dr_task["Name"] = t.Name;
                    dr_task["Notes"] = t.Notes;
                    dr_task["StartDateTime"] = t.StartDateTime;
                    dr_task["EndDateTime"] = t.EndDateTime;
                    dr_task["Duration"] = t.Duration;
                    dr_task["AllDayEvent"] = false;
                    dr_task["Subject"] = task_subject;
                    // we have to write the allproperties, otherwise the task have no subject and the owner wont be assigned
                    dr_task["AllProperties"] = t.Save();

                    // at last add the row to the collection
                    
                    dt_task.Rows.Add(dr_task);
                    // Accepting each row at once leaves the table with no pending inserts, so
                    // nothing marks these rows as new.
                    dt_task.AcceptChanges();
                    dt_task.EndInit();
                }
            }
        }

        /// <summary>
        /// Loads every employee work-hour row into two in-memory tables, "Appointments" and
        /// "Owners", which DataBindCalendarInfo_all_in_one then binds to the calendar. The
        /// task_status and task_debitor arguments are not read here, so every row is loaded
        /// whatever is passed.
        /// </summary>
        private void CreateTables_all_in_one(int task_status, string task_debitor)
        {
            // The connection is only needed for the work-hour query but stays open until the loop
            // ends.
            using (db_conn conn = new db_conn())
            {
                dataset = new DataSet();

                // Tables.Add(name) creates and registers the table in one step;
                // DataBindCalendarInfo_all_in_one looks up the names "Appointments" and "Owners".
                System.Data.DataTable dt_task = dataset.Tables.Add("Appointments");

                dt_task.Columns.Add("AppointmentID", typeof(int));
                dt_task.Columns.Add("StartTime", typeof(System.DateTime));
                dt_task.Columns.Add("EndTime",typeof(System.DateTime));

                dt_task.Columns.Add("Subject", typeof(String));

                dt_task.Columns.Add("OwnerKey", typeof(String));

                dt_task.Columns.Add("AllProperties", typeof(byte[]));

                System.Data.DataTable dt_owner = dataset.Tables.Add("Owners");

                dt_owner.Columns.Add("OwnerID", typeof(int));
                dt_owner.Columns.Add("Name", typeof(String));
                dt_owner.Columns.Add("OwnerKey", typeof(String));

                // This is the same table object as dt_task, fetched again by name.
                DataTable tblTasks = dataset.Tables["Appointments"];

                // Each row is read for id, employee_id, subject, start_date and end_date; a
                // missing column throws when it is indexed.
                dt_employee_work_hours = db_work_order_func.select_all_employees_work_hours(conn.da);

                foreach (DataRow dr in dt_employee_work_hours.Rows)
                {
                    // add the owner resource
                    string task_id = dr["id"].ToString();
                    // A DBNull employee_id gives an empty string, so that row gets no owner but
                    // still becomes an appointment with an empty OwnerKey.
                    string owner_key = dr["employee_id"].ToString();

                    string task_subject = dr["subject"].ToString();

                    // An owner is added only once per employee_id, and never for an empty id. The
                    // key is quoted for the DataTable filter by doubling single quotes, so an id
                    // such as O'Neil becomes 'O''Neil'. The row goes to both the table and the
                    // calendar Owners collection, so the two stay in step.
                    if (dataset.Tables["Owners"].Select("OwnerKey = '" + owner_key.Replace("'", "''") + "'").Length == 0 && !String.IsNullOrEmpty(owner_key))
                    {
                        string title = "medarbejder navn " + owner_key;
                        // OwnerID is an int column, so owner_key is converted when the row is
                        // added, and a non-numeric employee id throws here.
                        dt_owner.Rows.Add(new object[] { owner_key, title, owner_key });
                        calendar_info_work_order.Owners.Add(owner_key, title);
                    }

                    // give the task owner a start date, end date, durution and subject
                    DateTime start_date = DateTime.Now;
                    // If start_date cannot be parsed, TryParse writes DateTime.MinValue over the
                    // DateTime.Now default, and .Date keeps that value. It comes before the
                    // calendar MinDate of 1 January 2010.
                    DateTime.TryParse(dr["start_date"].ToString(), out start_date);
                    start_date = start_date.Date;

                    DateTime end_date = start_date;

                    // If end_date cannot be parsed, TryParse sets it to DateTime.MinValue, which
                    // is less than start_date. The check below then clamps it back to start_date.
                    DateTime.TryParse(dr["end_date"].ToString(), out end_date);

                    if (end_date < start_date)
                        end_date = start_date;

                    // Both ends are truncated to midnight, so the end day itself is not covered: a
                    // row from the 3rd at 08:00 to the 5th at 12:00 spans the 3rd and 4th. A row
                    // from 09:30 to 16:00 on one day gives equal dates, which the next step widens
                    // to a full day.
                    end_date = end_date.Date;

                    // if duration 0 set it to 1 day
                    if (end_date - start_date == TimeSpan.Zero)
                        end_date = start_date + new TimeSpan(1, 0, 0, 0, 0);

                    // This Appointment object is built but never added to the calendar. What
                    // appears in the views comes from the bound row below.
                    Infragistics.Win.UltraWinSchedule.Appointment appointment = new Infragistics.Win.UltraWinSchedule.Appointment(start_date, end_date);
                    appointment.Subject = task_subject;
                    appointment.OwnerKey = owner_key;

                    
                    // BeginInit and EndInit bracket each single row, so the table leaves its init
                    // state after every row rather than once at the end.
                    tblTasks.BeginInit();
                    DataRow dr_task = tblTasks.NewRow();

                    // The AppointmentID column is typed int, so the id string is converted when
                    // the value is stored. A value that is not numeric throws here.
                    dr_task["AppointmentID"] = task_id;
                    dr_task["StartTime"] = start_date;
                    dr_task["EndTime"] = end_date;
                    dr_task["Subject"] = task_subject;
                    dr_task["OwnerKey"] = owner_key;

                    // at last add the row to the collection
                    tblTasks.Rows.Add(dr_task);
                    // Calling AcceptChanges after each row leaves the table with no pending
                    // changes once loading ends.
                    tblTasks.AcceptChanges();
                    tblTasks.EndInit();
                }
            }
        }



        /// <summary>
        /// The binding members must match the column names created in CreateTables_all_in_one. If
        /// either side is renamed, the calendar shows no appointments or owners.
        /// </summary>
        private void DataBindCalendarInfo_all_in_one()
        {
            // hide the unassigned owner
            calendar_info_work_order.Owners.UnassignedOwner.Visible = false;

            // The bindings hold these DataTable objects as they are now; if a loader runs again
            // and builds a new DataSet, these bindings do not see the new tables.
            calendar_info_work_order.DataBindingsForAppointments.DataSource = dataset.Tables["Appointments"];
            calendar_info_work_order.DataBindingsForOwners.DataSource = dataset.Tables["Owners"];

            // No AllPropertiesMember is set here, and the loader leaves the AllProperties column
            // empty, so only start, end, subject and owner come from each row.
            calendar_info_work_order.DataBindingsForAppointments.StartDateTimeMember = "StartTime";
            calendar_info_work_order.DataBindingsForAppointments.EndDateTimeMember = "EndTime";
            calendar_info_work_order.DataBindingsForAppointments.SubjectMember = "Subject";
            calendar_info_work_order.DataBindingsForAppointments.OwnerKeyMember = "OwnerKey";

            this.calendar_info_work_order.DataBindingsForOwners.KeyMember = "OwnerKey";
            this.calendar_info_work_order.DataBindingsForOwners.NameMember = "Name";

            // The other views keep the CalendarInfo and CalendarLook assigned in
            // InitializeComponent.
            this.ultraTimelineView1.CalendarInfo = this.calendar_info_work_order;

            // Only the look changes here; the toolbar style and the checked View menu entry stay
            // at Office2003, as InitializeComponent set them, until the user picks a style.
            this.calendar_look_work_order.ViewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle.Office2007;
            this.ultraTimelineView1.CalendarLook = this.calendar_look_work_order;

        }

        /// <summary>
        /// This handles every toolbar and menu click by tool key. Keys that are not listed, such as
        /// AddAppointment or the Data menu entries, do nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender,
                                                     Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // A toolbar button and a menu entry created with the same key both arrive at the same
            // case.
            switch (e.Tool.Key)
            {
                // The DateButtons option set has AllowAllUp false, so one of Day, Week, Month and
                // TimeLine stays checked while these cases swap the visible view.
                case "Day":
                    this.ShowScheduleControl(this.ultraDayView1);
                    break;
                case "Week":
                    this.ShowScheduleControl(this.ultraWeekView1);
                    break;
                case "Month":
                    this.ShowScheduleControl(this.ultraMonthViewSingle1);
                    break;
                case "TimeLine":
                    this.ShowScheduleControl(this.ultraTimelineView1);
                    break;
                case "menuMain_View_Standard":
                    // The non-2007 styles give the day view a Control back colour, which the
                    // Office2007 case clears again with Reset.
                    ultraDayView1.Appearance.BackColor = System.Drawing.SystemColors.Control;
                    this.calendar_look_work_order.ViewStyle = ViewStyle.Standard;
                    this.ultraToolbarsManager1.Style = ToolbarStyle.Office2000;
                    this.contextMenu1.Style = Infragistics.Win.IGControls.MenuStyle.Office2000;
                    break;
                case "menuMain_View_Office2003":
                    ultraDayView1.Appearance.BackColor = System.Drawing.SystemColors.Control;
                    this.calendar_look_work_order.ViewStyle = ViewStyle.Office2003;
                    this.ultraToolbarsManager1.Style = ToolbarStyle.Office2003;
                    this.contextMenu1.Style = Infragistics.Win.IGControls.MenuStyle.Office2003;
                    break;
                case "menuMain_View_VS2005":
                    ultraDayView1.Appearance.BackColor = System.Drawing.SystemColors.Control;
                    this.calendar_look_work_order.ViewStyle = ViewStyle.VisualStudio2005;
                    this.ultraToolbarsManager1.Style = ToolbarStyle.VisualStudio2005;
                    this.contextMenu1.Style = Infragistics.Win.IGControls.MenuStyle.VisualStudio2005;
                    break;

                case "menuMain_View_Office2007_Blue":
                case "menuMain_View_Office2007_Black":
                case "menuMain_View_Office2007_Silver":
                    // The Office2007 styles reset the day view appearance, which drops the Control
                    // back colour that the other styles set. This lets the view take its colours
                    // from the look.
                    ultraDayView1.Appearance.Reset();
                    this.calendar_look_work_order.ViewStyle = ViewStyle.Office2007;
                    this.ultraToolbarsManager1.Style = ToolbarStyle.Office2007;
                    this.contextMenu1.Style = Infragistics.Win.IGControls.MenuStyle.Office2007;

                    // The colour scheme is set on the Office2007ColorTable type, not on a control,
                    // so the change reaches beyond this form.
                    if (e.Tool.Key == "menuMain_View_Office2007_Blue")
                        Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Blue;
                    else if (e.Tool.Key == "menuMain_View_Office2007_Black")
                        Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Black;
                    else if (e.Tool.Key == "menuMain_View_Office2007_Silver")
                        Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;

                    ((StateButtonTool)this.ultraToolbarsManager1.Tools[e.Tool.Key]).Checked = true;

                    // This owner key is adjusted only if it exists, so no owner is created when it
                    // is missing.
                    string key = "INFRAGISTICS_POWER_USER";
                    if (this.calendar_info_work_order.Owners.Exists(key))
                        this.calendar_info_work_order.Owners[key].Outlook2007ColorScheme = this.calendar_look_work_order.Outlook2007ColorSchemes.DefaultScheme;
                    break;

                case "AddOwner":
                    // DialogResult is read once ShowMe returns; any result other than OK adds
                    // nothing.
                    frmOwner ownerDialog = new frmOwner(this.calendar_info_work_order);
                    ownerDialog.ShowMe(null);
                    // Adding an owner with a key that already exists in Owners is not checked
                    // here.
                    if (ownerDialog.DialogResult == DialogResult.OK)
                    {
                        Owner newOwner = this.calendar_info_work_order.Owners.Add(ownerDialog.Key, ownerDialog.OwnerName);
                        newOwner.EmailAddress = ownerDialog.EMailAddress;
                        // The dialog's visibility choice also sets the new checkbox's initial
                        // state, because AddCheckboxForOwner copies owner.Visible.
                        newOwner.Visible = ownerDialog.OwnerVisible;
                        newOwner.Locked = ownerDialog.Locked;
                        // check the new owner in the pnlOwners panel
                        this.AddCheckboxForOwner(newOwner);
                    }
                    break;

                case "menuMain_File_Exit":
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// With refreshOnly set, the existing checkboxes are synced to their owners' names and
        /// visibility. Otherwise the panel is rebuilt with one checkbox per owner. Refresh assumes
        /// every checkbox's Tag holds an Owner.
        /// </summary>
        private void InitializeOwnersPanel(bool refreshOnly)
        {
            if (refreshOnly)
            {
                // Refresh only updates existing boxes, so an owner added to the calendar without a
                // checkbox stays out of the panel.
                for (int i = 0; i < this.pnlOwners.Controls.Count; i++)
                {
                    UltraCheckEditor owner_chkbox = this.pnlOwners.Controls[i] as UltraCheckEditor;

                    if (null != owner_chkbox)
                    {
                        Owner owner = owner_chkbox.Tag as Owner;

                        if (owner_chkbox.Text != owner.Name)
                            owner_chkbox.Text = owner.Name;

                        if (owner_chkbox.Checked != owner.Visible)
                            owner_chkbox.Checked = owner.Visible;
                    }
                }
                // Returning here skips the rebuild; the rebuild starts from an empty panel, so
                // checkbox offsets in AddCheckboxForOwner start again at 0.
                return;
            }

            // remove all items
            this.pnlOwners.Controls.Clear();

            // for each owner in our calendar info create a checkbox
            for (int i = 0; i < this.calendar_info_work_order.Owners.Count; i++)
            {
                // Owners are taken in collection order, and each gets the next 20-pixel slot in
                // the panel.
                Owner owner = this.calendar_info_work_order.Owners[i];

                this.AddCheckboxForOwner(owner);
            }
        }

        /// <summary>
        /// This sets owner grouping and binds to the "Owners" and "Tasks" tables. Its member names,
        /// such as StartDateTime and Visible, differ from the columns made by
        /// CreateTables_all_in_one.
        /// </summary>
        private void InitializeUI()
        {

            // set the grouping style
            this.ultraDayView1.GroupingStyle = Infragistics.Win.UltraWinSchedule.DayViewGroupingStyle.OwnerWithinDate;

            // set the display style used to show owners in a view
            this.ultraWeekView1.OwnerDisplayStyle = OwnerDisplayStyle.Separate;
            // Week, month and timeline views show at most two owners side by side. Any further
            // visible owners have to be scrolled to.
            this.ultraWeekView1.MaximumOwnersInView = 2;

            this.ultraMonthViewSingle1.OwnerDisplayStyle = OwnerDisplayStyle.Separate;
            this.ultraMonthViewSingle1.MaximumOwnersInView = 2;

            this.ultraTimelineView1.OwnerGroupingStyle = Infragistics.Win.UltraWinSchedule.TimelineViewOwnerGroupingStyle.Separate;
            this.ultraTimelineView1.MaximumOwnersInView = 2;

            // make the unassigned owner visible prior to setting any databindings
            this.calendar_info_work_order.Owners.UnassignedOwner.Visible = true;

            #region Owners databinding

            OwnersDataBinding ownerBindings = this.calendar_info_work_order.DataBindingsForOwners;
            ownerBindings.AllPropertiesMember = "AllProperties";
            ownerBindings.NameMember = "Name";
            ownerBindings.KeyMember = "OwnerKey";
            ownerBindings.VisibleMember = "Visible";

            // SetDataBinding takes the DataSet and a table name, whereas
            // DataBindCalendarInfo_all_in_one assigns the DataTable directly to DataSource.
            ownerBindings.SetDataBinding(this.dataset, "Owners");
            ownerBindings.BindingContextControl = this;
            // Owners receive both BindingContextControl and BindingContext, while appointments
            // below receive only BindingContextControl.
            ownerBindings.BindingContext = this.BindingContext;

            #endregion //Owners databinding

            // bind the appointment memebers to the appoinments datatable
            #region Appointment databinding

            AppointmentsDataBinding appointmentBindings = this.calendar_info_work_order.DataBindingsForAppointments;
            appointmentBindings.AllPropertiesMember = "AllProperties";
            appointmentBindings.StartDateTimeMember = "StartDateTime";
            appointmentBindings.EndDateTimeMember = "EndDateTime";
            appointmentBindings.SubjectMember = "Subject";

            appointmentBindings.OwnerKeyMember = "OwnerKey";

            appointmentBindings.SetDataBinding(this.dataset, "Tasks");
            appointmentBindings.BindingContextControl = this;


            #endregion //Appointment databinding

            // initialize the panel that will show the available owners
            this.InitializeOwnersPanel(false);

            // The colour scheme is replayed only for the Office2007 look; other styles keep the
            // toolbar and menu as they are.
            if (this.calendar_look_work_order.ViewStyle == Infragistics.Win.UltraWinSchedule.ViewStyle.Office2007)
            {
                // The scheme is read from the static colour table, so it reflects whatever was
                // last set anywhere in the application.
                Infragistics.Win.Office2007ColorScheme currentColorScheme = Infragistics.Win.Office2007ColorTable.ColorScheme;
                // The tool key is built from the enum name, for example Blue gives
                // "menuMain_View_Office2007_Blue". That matches a case in
                // ultraToolbarsManager1_ToolClick, so the click handler is reused to apply the
                // scheme.
                string toolKey = string.Format("menuMain_View_Office2007_{0}", currentColorScheme);

                // If no tool has that key, nothing is applied and Blue and Black stay available
                // for automatic assignment.
                if (this.ultraToolbarsManager1.Tools.Exists(toolKey))
                {
                    Infragistics.Win.UltraWinToolbars.ToolBase currentColorSchemeTool = this.ultraToolbarsManager1.Tools[toolKey];

                    // The direct call passes this toolbars manager as sender and null as the
                    // second argument; the handler reads only e.Tool.Key.
                    this.ultraToolbarsManager1_ToolClick(
                        this.ultraToolbarsManager1,
                        new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(currentColorSchemeTool, null));

                    // remove the Blue and Black schemes from the automatic assignment
                    Outlook2007ColorSchemeCollection schemes = this.calendar_look_work_order.Outlook2007ColorSchemes;
                    // Blue and Black are excluded from automatic assignment, so owners given a
                    // scheme automatically get other colours.
                    schemes.DisallowAutoAssignment(schemes.BaseColorBlue);
                    schemes.DisallowAutoAssignment(schemes.BaseColorBlack);
                }
            }
        }

        /// <summary>
        /// The checkbox carries its Owner in Tag, which both the refresh path and
        /// OwnerCheckbox_CheckedChanged read back.
        /// </summary>
        private void AddCheckboxForOwner(Owner owner)
        {
            // Each checkbox is 20 pixels high and stacked by the current control count. For
            // example, the fourth owner (count 3) is placed at y = 60.
            int offset = this.pnlOwners.Controls.Count * 20;

            UltraCheckEditor chkbox = new UltraCheckEditor();
            chkbox.Text = owner.Name;
            chkbox.Checked = owner.Visible;
            chkbox.Tag = owner;
            // pnlOwners.Left is the panel's position inside pnlLeft, and that value plus 2 is used
            // as the box's x inside the panel.
            chkbox.Location = new System.Drawing.Point(this.pnlOwners.Left + 2, offset);
            // The width is taken from the panel's width when the box is created.
            chkbox.Size = new System.Drawing.Size(this.pnlOwners.Width - 5, 20);

            // add the chkbox to the owners panel
            this.pnlOwners.Controls.Add(chkbox);
            // BringToFront puts the new checkbox at the start of the panel's control collection.
            // Refresh loops by index, so the loop order is reversed compared with the display
            // order.
            chkbox.BringToFront();


            // The handler is wired after Checked is set, so setting the initial value does not
            // write back to the owner.
            chkbox.CheckedChanged += new EventHandler(this.OwnerCheckbox_CheckedChanged);
        }

        /// <summary>
        /// Exactly one of the four schedule views is visible and fills pnlMain. Any other control
        /// passed in is shown without hiding the current one.
        /// </summary>
        private void ShowScheduleControl(UltraScheduleControlBase scheduleControl)
        {
            // Each test compares by reference, so the three views other than the argument are
            // hidden and the argument is left for the lines below.
            if (scheduleControl != this.ultraDayView1)
                this.ultraDayView1.Visible = false;

            if (scheduleControl != this.ultraWeekView1)
                this.ultraWeekView1.Visible = false;

            if (scheduleControl != this.ultraMonthViewSingle1)
                this.ultraMonthViewSingle1.Visible = false;

            if (scheduleControl != this.ultraTimelineView1)
                this.ultraTimelineView1.Visible = false;

            scheduleControl.Visible = true;
            scheduleControl.Dock = DockStyle.Fill;
        }

        private void OwnerCheckbox_CheckedChanged(object sender, System.EventArgs e)
        {
            // The handler is attached only in AddCheckboxForOwner, to boxes whose Tag is an Owner,
            // so both casts have a value here.
            UltraCheckEditor chkbox = sender as UltraCheckEditor;
            Owner owner = chkbox.Tag as Owner;
            // Checking or unchecking a box shows or hides that owner's column in every view
            // sharing this calendar info.
            owner.Visible = chkbox.Checked;
        }


        private void ultraCalendarInfo1_ValidateAppointment(object sender, Infragistics.Win.UltraWinSchedule.ValidateAppointmentEventArgs e)
        {
            // An appointment whose serialised form is over 1024 bytes is rejected, and the edit
            // dialog stays open so the user can shorten it.
            byte[] bytes = e.Appointment.Save();
            // The test is strictly greater than: a 1024-byte result passes, while a 1500-byte one
            // is rejected.
            if (null != bytes && bytes.Length > 1024)
            {
                // If the resource has no such string, the key itself is shown as the message.
                e.Message = rm.GetString("ValidateAppointmentMessage") ?? "ValidateAppointmentMessage";
                e.CloseDialog = false;
            }
        }
        /// <summary>
        /// Builds the controls, the shared calendar info and look, and the toolbars, with sizes and
        /// texts applied from the form's resources. Menus and toolbars hold tool instances created
        /// with the same keys as the root tools registered through Tools.AddRange, and clicks on
        /// any of them reach ultraToolbarsManager1_ToolClick by key. Day and the Office2003 style
        /// start checked. The calendar info starts with MinDate set and ValidateAppointment wired.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wo_employees));
            Infragistics.Win.UltraWinSchedule.DateInterval dateInterval1 = new Infragistics.Win.UltraWinSchedule.DateInterval();
            Infragistics.Win.UltraWinSchedule.TimeInterval timeInterval1 = new Infragistics.Win.UltraWinSchedule.TimeInterval();
            UltraTab ultraTab2 = new UltraTab();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet("DateButtons");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet3 = new Infragistics.Win.UltraWinToolbars.OptionSet("ViewStyle");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tlbMainMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuFile");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuData");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool9 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuView");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tlbMainToolbar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool10 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("New");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Day = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Day", "DateButtons");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Week = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Week", "DateButtons");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Month = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Month", "DateButtons");
            Infragistics.Win.UltraWinToolbars.StateButtonTool TimeLine = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TimeLine", "DateButtons");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menuMain_File = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool Exit = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuMain_File_Exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuMain_File_Exit = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuMain_File_Exit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Insert = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("New");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool AddOwner = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddOwner");
            Infragistics.Win.UltraWinToolbars.ButtonTool AddAppointment = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddAppointment");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool btnAddOwner = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddOwner");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Day", "DateButtons");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Week", "DateButtons");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Month", "DateButtons");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menuMain_View = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuView");
            Infragistics.Win.UltraWinToolbars.StateButtonTool menuMain_View_Standard = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Standard", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool menuMain_View_Office2003 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Office2003", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool menuMain_View_VS2005 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_VS2005", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menuMain_View_Office2007 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Office2007");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Standard", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool11 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Office2003", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool12 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_VS2005", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menuMain_Data = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuData");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menuQueries = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuQueries");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuMain_Data_UpdateOwnersTable = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuMain_Data_UpdateOwnersTable");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuMain_Data_UpdateAppointmentsTable = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuMain_Data_UpdateAppointmentsTable");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuMain_Data_UpdateOwnersTable");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuMain_Data_UpdateAppointmentsTable");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool11 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuQueries");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuQueries_AllOwners = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuQueries_AllOwners");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuQueries_AllAppointments = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuQueries_AllAppointments");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuQueries_AppointmentsByOwner = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuQueries_AppointmentsByOwner");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuQueries_AppointmentsByOwner");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuQueries_AllAppointments");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuQueries_AllOwners");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool13 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Office2007_Blue", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool14 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Office2007_Black", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menuMain_View_Office2007_Blue_1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Office2007");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool16 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Office2007_Blue", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool17 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Office2007_Black", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool15 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Office2007_Silver", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool18 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("menuMain_View_Office2007_Silver", "ViewStyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TimeLine", "DateButtons");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.frmMain_Fill_Panel = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.ultraTimelineView1 = new Infragistics.Win.UltraWinSchedule.UltraTimelineView();
            this.calendar_info_work_order = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
            this.calendar_look_work_order = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
            this.ultraWeekView1 = new Infragistics.Win.UltraWinSchedule.UltraWeekView();
            this.ultraMonthViewSingle1 = new Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle();
            this.ultraDayView1 = new Infragistics.Win.UltraWinSchedule.UltraDayView();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlOwners = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.ultraMonthViewMulti1 = new Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti();
            this.Form1_Fill_Panel = new System.Windows.Forms.Panel();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.contextMenu1 = new Infragistics.Win.IGControls.IGContextMenu();
            this.ultraTabPageControl2.SuspendLayout();
            this.frmMain_Fill_Panel.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTimelineView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraWeekView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewSingle1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDayView1)).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti1)).BeginInit();
            this.Form1_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.frmMain_Fill_Panel);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";

            // 
            // frmMain_Fill_Panel
            // 
            this.frmMain_Fill_Panel.Controls.Add(this.splitter1);
            this.frmMain_Fill_Panel.Controls.Add(this.pnlMain);
            this.frmMain_Fill_Panel.Controls.Add(this.pnlLeft);
            this.frmMain_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.frmMain_Fill_Panel, "frmMain_Fill_Panel");
            this.frmMain_Fill_Panel.Name = "frmMain_Fill_Panel";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.ultraTimelineView1);
            this.pnlMain.Controls.Add(this.ultraWeekView1);
            this.pnlMain.Controls.Add(this.ultraMonthViewSingle1);
            this.pnlMain.Controls.Add(this.ultraDayView1);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // ultraTimelineView1
            // 
            this.ultraTimelineView1.AdditionalIntervals.Add(dateInterval1);
            this.ultraTimelineView1.CalendarInfo = this.calendar_info_work_order;
            this.ultraTimelineView1.CalendarLook = this.calendar_look_work_order;
            resources.ApplyResources(this.ultraTimelineView1, "ultraTimelineView1");
            this.ultraTimelineView1.Name = "ultraTimelineView1";
            this.ultraTimelineView1.PrimaryInterval = timeInterval1;
            // 
            // calendar_info_work_order
            // 
            this.calendar_info_work_order.DataBindingsForAppointments.BindingContextControl = this;
            this.calendar_info_work_order.DataBindingsForOwners.BindingContextControl = this;
            this.calendar_info_work_order.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.calendar_info_work_order.ValidateAppointment += new Infragistics.Win.UltraWinSchedule.ValidateAppointmentEventHandler(this.ultraCalendarInfo1_ValidateAppointment);
            // 
            // ultraWeekView1
            // 
            this.ultraWeekView1.CalendarInfo = this.calendar_info_work_order;
            this.ultraWeekView1.CalendarLook = this.calendar_look_work_order;
            resources.ApplyResources(this.ultraWeekView1, "ultraWeekView1");
            this.ultraWeekView1.Name = "ultraWeekView1";
            // 
            // ultraMonthViewSingle1
            // 
            this.ultraMonthViewSingle1.CalendarInfo = this.calendar_info_work_order;
            this.ultraMonthViewSingle1.CalendarLook = this.calendar_look_work_order;
            resources.ApplyResources(this.ultraMonthViewSingle1, "ultraMonthViewSingle1");
            this.ultraMonthViewSingle1.Name = "ultraMonthViewSingle1";
            // 
            // ultraDayView1
            // 
            this.ultraDayView1.CalendarInfo = this.calendar_info_work_order;
            this.ultraDayView1.CalendarLook = this.calendar_look_work_order;
            resources.ApplyResources(this.ultraDayView1, "ultraDayView1");
            this.ultraDayView1.Name = "ultraDayView1";
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnlOwners);
            this.pnlLeft.Controls.Add(this.splitter2);
            this.pnlLeft.Controls.Add(this.ultraMonthViewMulti1);
            resources.ApplyResources(this.pnlLeft, "pnlLeft");
            this.pnlLeft.Name = "pnlLeft";
            // 
            // pnlOwners
            // 
            resources.ApplyResources(this.pnlOwners, "pnlOwners");
            this.pnlOwners.BackColor = System.Drawing.Color.White;
            this.pnlOwners.Name = "pnlOwners";
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Name = "splitter2";
            this.splitter2.TabStop = false;
            // 
            // ultraMonthViewMulti1
            // 
            this.ultraMonthViewMulti1.BackColor = System.Drawing.SystemColors.Window;
            this.ultraMonthViewMulti1.CalendarInfo = this.calendar_info_work_order;
            this.ultraMonthViewMulti1.CalendarLook = this.calendar_look_work_order;
            resources.ApplyResources(this.ultraMonthViewMulti1, "ultraMonthViewMulti1");
            this.ultraMonthViewMulti1.MonthOrientation = Infragistics.Win.UltraWinSchedule.MonthOrientation.DownThenAcross;
            this.ultraMonthViewMulti1.Name = "ultraMonthViewMulti1";
            // 
            // Form1_Fill_Panel
            // 
            this.Form1_Fill_Panel.Controls.Add(this.ultraTabControl1);
            this.Form1_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.Form1_Fill_Panel, "Form1_Fill_Panel");
            this.Form1_Fill_Panel.Name = "Form1_Fill_Panel";
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            resources.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            ultraTab2.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ImageTransparentColor = System.Drawing.Color.Magenta;
            optionSet2.AllowAllUp = false;
            optionSet3.AllowAllUp = false;
            this.ultraToolbarsManager1.OptionSets.Add(optionSet2);
            this.ultraToolbarsManager1.OptionSets.Add(optionSet3);
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool5,
            popupMenuTool7,
            popupMenuTool9});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            popupMenuTool10.InstanceProps.IsFirstInGroup = true;
            Day.Checked = true;
            Day.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool10,
            Day,
            Week,
            Month,
            TimeLine});
            resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
            resources.ApplyResources(menuMain_File.SharedPropsInternal, "popupMenuTool5.SharedPropsInternal");
            menuMain_File.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Exit});
            menuMain_File.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(menuMain_File_Exit.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
            menuMain_File_Exit.ForceApplyResources = "SharedPropsInternal";
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            Insert.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
            resources.ApplyResources(Insert.SharedPropsInternal, "popupMenuTool6.SharedPropsInternal");
            Insert.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            Insert.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            AddOwner});
            Insert.ForceApplyResources = "SharedPropsInternal";
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            AddAppointment.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            resources.ApplyResources(AddAppointment.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            AddAppointment.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            AddAppointment.ForceApplyResources = "SharedPropsInternal";
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            btnAddOwner.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            resources.ApplyResources(btnAddOwner.SharedPropsInternal, "buttonTool5.SharedPropsInternal");
            btnAddOwner.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            btnAddOwner.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool4.Checked = true;
            stateButtonTool4.OptionSetKey = "DateButtons";
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            stateButtonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            resources.ApplyResources(stateButtonTool4.SharedPropsInternal, "stateButtonTool4.SharedPropsInternal");
            stateButtonTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            stateButtonTool4.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool5.OptionSetKey = "DateButtons";
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            stateButtonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            resources.ApplyResources(stateButtonTool5.SharedPropsInternal, "stateButtonTool5.SharedPropsInternal");
            stateButtonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            stateButtonTool5.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool6.OptionSetKey = "DateButtons";
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            stateButtonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            resources.ApplyResources(stateButtonTool6.SharedPropsInternal, "stateButtonTool6.SharedPropsInternal");
            stateButtonTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            stateButtonTool6.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(menuMain_View.SharedPropsInternal, "popupMenuTool7.SharedPropsInternal");
            menuMain_View_Standard.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            menuMain_View_Office2003.Checked = true;
            menuMain_View_Office2003.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            menuMain_View_VS2005.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            menuMain_View.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            menuMain_View_Standard,
            menuMain_View_Office2003,
            menuMain_View_VS2005,
            menuMain_View_Office2007});
            menuMain_View.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool10.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool10.OptionSetKey = "ViewStyle";
            resources.ApplyResources(stateButtonTool10.SharedPropsInternal, "stateButtonTool10.SharedPropsInternal");
            stateButtonTool10.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool11.Checked = true;
            stateButtonTool11.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool11.OptionSetKey = "ViewStyle";
            resources.ApplyResources(stateButtonTool11.SharedPropsInternal, "stateButtonTool11.SharedPropsInternal");
            stateButtonTool11.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool12.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool12.OptionSetKey = "ViewStyle";
            resources.ApplyResources(stateButtonTool12.SharedPropsInternal, "stateButtonTool12.SharedPropsInternal");
            stateButtonTool12.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(menuMain_Data.SharedPropsInternal, "popupMenuTool9.SharedPropsInternal");
            menuMain_Data.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            menuQueries,
            menuMain_Data_UpdateOwnersTable,
            menuMain_Data_UpdateAppointmentsTable});
            menuMain_Data.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool8.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            buttonTool8.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool9.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool9.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(popupMenuTool11.SharedPropsInternal, "popupMenuTool11.SharedPropsInternal");
            popupMenuTool11.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            menuQueries_AllOwners,
            menuQueries_AllAppointments,
            menuQueries_AppointmentsByOwner});
            popupMenuTool11.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool13.SharedPropsInternal, "buttonTool13.SharedPropsInternal");
            buttonTool13.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool14.SharedPropsInternal, "buttonTool14.SharedPropsInternal");
            buttonTool14.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool15.SharedPropsInternal, "buttonTool15.SharedPropsInternal");
            buttonTool15.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool13.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool13.OptionSetKey = "ViewStyle";
            resources.ApplyResources(stateButtonTool13.SharedPropsInternal, "stateButtonTool13.SharedPropsInternal");
            stateButtonTool13.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool14.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool14.OptionSetKey = "ViewStyle";
            resources.ApplyResources(stateButtonTool14.SharedPropsInternal, "stateButtonTool14.SharedPropsInternal");
            stateButtonTool14.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(menuMain_View_Office2007_Blue_1.SharedPropsInternal, "popupMenuTool12.SharedPropsInternal");
            stateButtonTool16.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool17.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool15.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            menuMain_View_Office2007_Blue_1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool16,
            stateButtonTool17,
            stateButtonTool15});
            menuMain_View_Office2007_Blue_1.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool18.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool18.OptionSetKey = "ViewStyle";
            resources.ApplyResources(stateButtonTool18.SharedPropsInternal, "stateButtonTool18.SharedPropsInternal");
            stateButtonTool18.ForceApplyResources = "SharedPropsInternal";
            StateButtonTool.OptionSetKey = "DateButtons";
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            StateButtonTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            resources.ApplyResources(StateButtonTool.SharedPropsInternal, "stateButtonTool19.SharedPropsInternal");
            StateButtonTool.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            StateButtonTool.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            menuMain_File,
            menuMain_File_Exit,
            Insert,
            AddAppointment,
            btnAddOwner,
            stateButtonTool4,
            stateButtonTool5,
            stateButtonTool6,
            menuMain_View,
            stateButtonTool10,
            stateButtonTool11,
            stateButtonTool12,
            menuMain_Data,
            buttonTool8,
            buttonTool9,
            popupMenuTool11,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            stateButtonTool13,
            stateButtonTool14,
            menuMain_View_Office2007_Blue_1,
            stateButtonTool18,
            StateButtonTool});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _frmAppointmentGrouping_Toolbars_Dock_Area_Top
            // 
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._frmAppointmentGrouping_Toolbars_Dock_Area_Top, "_frmAppointmentGrouping_Toolbars_Dock_Area_Top");
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Top.Name = "_frmAppointmentGrouping_Toolbars_Dock_Area_Top";
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmAppointmentGrouping_Toolbars_Dock_Area_Bottom
            // 
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom, "_frmAppointmentGrouping_Toolbars_Dock_Area_Bottom");
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom.Name = "_frmAppointmentGrouping_Toolbars_Dock_Area_Bottom";
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmAppointmentGrouping_Toolbars_Dock_Area_Left
            // 
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._frmAppointmentGrouping_Toolbars_Dock_Area_Left, "_frmAppointmentGrouping_Toolbars_Dock_Area_Left");
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Left.Name = "_frmAppointmentGrouping_Toolbars_Dock_Area_Left";
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmAppointmentGrouping_Toolbars_Dock_Area_Right
            // 
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._frmAppointmentGrouping_Toolbars_Dock_Area_Right, "_frmAppointmentGrouping_Toolbars_Dock_Area_Right");
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Right.Name = "_frmAppointmentGrouping_Toolbars_Dock_Area_Right";
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // contextMenu1
            // 
            this.contextMenu1.ImageList = null;
            this.contextMenu1.Style = Infragistics.Win.IGControls.MenuStyle.Office2000;
            this.contextMenu1.TouchMetricsEnabled = false;
            this.contextMenu1.ZoomFactor = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.Form1_Fill_Panel);
            this.Controls.Add(this._frmAppointmentGrouping_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmAppointmentGrouping_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._frmAppointmentGrouping_Toolbars_Dock_Area_Top);
            this.Name = "wo_employees";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ultraTabPageControl2.ResumeLayout(false);
            this.frmMain_Fill_Panel.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTimelineView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraWeekView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewSingle1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDayView1)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti1)).EndInit();
            this.Form1_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
