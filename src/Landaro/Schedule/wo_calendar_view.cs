/*
 * Shows employee work hours as a schedule with day, week, month and timeline views that all share
 * one calendar info object, and writes changes back to the database. On load and on refresh,
 * load_data rebuilds a DataSet of owner and appointment rows from the work-hour and employee
 * tables, binds the calendar info to it, colours the owner headers and fills the employee check
 * list. Drag and drop, and resizing in the day view, save new times right away. Add, edit and
 * delete go through a dialog opened from the context menu that all four views share. Mouse-down
 * handlers set the selected appointment and day that the context menu and toolbar commands then
 * act on.
 */
using Day = Infragistics.Win.UltraWinSchedule.Day;
#region Using Directives

using Landaro.DAL;
using Landaro.Utilities;
using Infragistics.Win.UltraWinSchedule;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Shortcut = Landaro.Utilities.shortcuts;
using Landaro.Functions;
using MenuToolLib;
using MenuClass = MenuToolLib.MenuClass;

#endregion





namespace Landaro.Schedule
{
    public partial class wo_calendar_view : Form
    {

        /// <summary>
        /// Replaced by a new instance on every Calendar_data call, and the calendar info is rebound
        /// to the new one in load_data, so any reference to an earlier instance sees old data.
        /// </summary>
        System.Data.DataSet dataset = new System.Data.DataSet();
        /// <summary>
        /// Raw work-hour rows from the last load; each row becomes one appointment.
        /// </summary>
        System.Data.DataTable dt_employee_work_hours = new DataTable();

        /// <summary>
        /// These point at tables inside dataset and are replaced together with it on each load;
        /// tbl_owners also feeds the owner combo and the employee check list.
        /// </summary>
        System.Data.DataTable tbl_appointments = new DataTable();
        System.Data.DataTable tbl_owners = new DataTable();

        private const int randomSeed = 0;
        private static System.Random rnd = new Random(randomSeed);


        /// <summary>
        /// The menu cache path and the language prefix are assigned before CreateTab, so they are
        /// in place when the ribbon tab for this form's Name is built; the ribbon is set up here,
        /// not on Load.
        /// </summary>
        public wo_calendar_view()
        {
            InitializeComponent();

            //menu settings
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(this.Name, Ribbon_menu);
        }

        private void wo_calendar_view_Load(object sender, EventArgs e)
        {
            // Runs before the first load, when dataset still has no tables, so Tables["Owners"] is
            // null at this point and the combo gets its real source only when load_data binds
            // tbl_owners.
            InitializeSampleControls();

            load_data();

        }

        /// <summary>
        /// KeyPreview is set on the form, so this sees key presses before the focused control does
        /// and passes them, with the form name, to the shared shortcut handler.
        /// </summary>
        private void wo_calendar_view_KeyDown(object sender, KeyEventArgs e)
        {
            Shortcut shortcuts = new Shortcut();
            shortcuts.name = this.Name;
            shortcuts.keys_pressed = e;
            Shortcut.run_general_shortcuts(shortcuts);
        }

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Tool keys are lowered before matching, so the case of a key in the menu definition
            // does not matter; keys not listed fall through with no action, as do add, cancel and
            // save.
            switch (e.Tool.Key.ToLower())
            {
                case "add":

                    break;
                case "cancel":

                    break;
                case "save":

                    break;
                case "refresh":

                    // Reloads everything from the database, which replaces all in-memory
                    // appointments and owners.
                    load_data();



                    break;
                case "exitform":
                    this.Close();
                    break;
                // Each view switch hides the other three views and docks the chosen one to fill
                // the main panel.
                case "day":
                    ShowScheduleControl(day_view_work_order);
                    break;
                case "week":
                    ShowScheduleControl(week_view_work_order);
                    break;
                case "month":
                    ShowScheduleControl(month_view_work_order);
                    break;
                case "today":
                    // Replaces the selected range with today's date alone and activates that day
                    // in the shared calendar info, so every view bound to it follows.
                    this.calendar_info_work_order.SelectedDateRanges.Clear();
                    this.calendar_info_work_order.SelectedDateRanges.Add(System.DateTime.Now.Date);
                    this.calendar_info_work_order.SelectedDateRanges.CalendarInfo.ActivateDay(System.DateTime.Now.Date);
                    break;
                case "timeline":
                    ShowScheduleControl(timeline_view_work_order);
                    break;
            }
        }
        #region ------------------------ create data ------------------------



        /// <summary>
        /// Builds the DataSet the calendar info binds to. It defines the Appointments and Owners
        /// schemas, then turns each employee work-hour row into one appointment row and, once for
        /// each distinct non-zero employee, an owner row. Owners are also added directly to
        /// calendar_info_work_order.Owners, while appointments reach the views only through their
        /// table rows. One connection is held for the whole build, and each work-hour row costs one
        /// employee lookup on it.
        /// </summary>
        private void Calendar_data()
        {
            using (var conn = new db_conn())
            {
                // A new DataSet is created and the calendar collections are cleared, so nothing
                // from the previous load is reused; the calendar info stays bound to the old set
                // until SetDataBindings runs.
                this.dataset = new System.Data.DataSet();
                this.dataset.Clear();
                this.calendar_info_work_order.Owners.Clear();
                this.calendar_info_work_order.Appointments.Clear();

                #region Create the schema of the Appointments table

                // Create the "Appointments" table and its columns
                this.tbl_appointments = this.dataset.Tables.Add("Appointments");
                // Column names here must match the member names set in SetAppointmentBindings;
                // renaming one side and not the other leaves that property without its column.
                this.tbl_appointments.Columns.Add("Subject",
                    typeof(System.String));
                this.tbl_appointments.Columns["Subject"].DefaultValue = "";

                this.tbl_appointments.Columns.Add("StartDateTime",
                    typeof(System.DateTime));
                // These defaults are fixed when the schema is built, not when a row is added, so a
                // row that lacks its times gets the load time and one hour after it.
                this.tbl_appointments.Columns["StartDateTime"].DefaultValue =
                    System.DateTime.Now;

                this.tbl_appointments.Columns.Add("EndDateTime",
                    typeof(System.DateTime));
                this.tbl_appointments.Columns["EndDateTime"].DefaultValue =
                    System.DateTime.Now.AddHours(1);

                this.tbl_appointments.Columns.Add("Description",
                    typeof(System.String));

                this.tbl_appointments.Columns.Add("AllDayEvent",
                    typeof(System.Boolean));
                this.tbl_appointments.Columns["AllDayEvent"].DefaultValue = false;

                this.tbl_appointments.Columns.Add("ReminderEnabled",
                    typeof(System.Boolean));
                this.tbl_appointments.Columns["ReminderEnabled"].DefaultValue = false;

                this.tbl_appointments.Columns.Add("ReminderInterval", typeof(System.Int32));

                this.tbl_appointments.Columns.Add("ReminderUnits", typeof(System.Int32));

                this.tbl_appointments.Columns.Add("OwnerKey",
                    typeof(System.String));

                this.tbl_appointments.Columns.Add("RecurrenceId",
                    typeof(System.Guid));

                this.tbl_appointments.Columns.Add("Recurrence",
                    typeof(System.Byte[]));

                // This column is used in conjunction with the RecurringActivityInfo
                // object to keep track of the exceptions to a recurring activity.
                this.tbl_appointments.Columns.Add("OriginalStartDateTime", typeof(System.DateTime));

                // This column is used to keep track of the corresponding data appointment
                // that the appointment was generated from. (This may be the data representation
                // of a recurring series, or it may be an Instance of a recurring series.)
                this.tbl_appointments.Columns.Add("DataKey", typeof(System.String));

                // This column is used to store all the serialized data for the appointment
                this.tbl_appointments.Columns.Add("AllProperties",
                    typeof(System.Byte[]));

                #endregion	// Create the schema of the Appointments table

                #region Create the schema of the Owners table

                // Create the "Owners" table and its columns
                this.tbl_owners = this.dataset.Tables.Add("Owners");
                // Key holds the employee id as text; appointments refer to it through OwnerKey,
                // and SetOwnerBindings maps these column names.
                this.tbl_owners.Columns.Add("Key", typeof(System.String));

                this.tbl_owners.Columns.Add("Name", typeof(System.String));
                this.tbl_owners.Columns.Add("EmailAddress", typeof(System.String));
                this.tbl_owners.Columns.Add("Visible", typeof(System.Boolean));

                this.tbl_owners.Columns.Add("AllProperties",
                    typeof(System.Byte[]));

                #endregion // Create the schema of the Owners table

                // Every work-hour row of every employee becomes an appointment; nothing here
                // filters by date range.
                dt_employee_work_hours = db_work_order_func.select_all_employees_work_hours(conn.da);

                foreach (DataRow dr in dt_employee_work_hours.Rows)
                {
                    string id = dr["id"].ToString();

                    int employee_id = 0;
                    // An employee_id that does not parse stays 0; such a row still becomes an
                    // appointment with OwnerKey "0" but adds no owner.
                    int.TryParse(dr["employee_id"].ToString(), out employee_id);

                    // Looked up once for each work-hour row, so an employee with many rows is
                    // queried many times.
                    DataTable dt_employees = db_employees_func.get_employee_by_id(employee_id, conn.da);
                    string employee_name = "";
                    if(dt_employees.Rows.Count > 0)
                        employee_name = dt_employees.Rows[0]["Name"].ToString();

                    Color TaskColor = Color.White;
                    // Only the background colour is fixed by the employee; the text colour is
                    // derived from it so entries stay readable. An employee that was not found
                    // gives an empty colour code.
                    string employee_color_code = "";
                    if (dt_employees.Rows.Count > 0)
                        employee_color_code = dt_employees.Rows[0]["color"].ToString();
                    // TaskColor is passed by ref and replaced with the employee's background
                    // colour; the return value is the text colour chosen to go with it.
                    Color ForeColor = get_employee_font_colors(ref TaskColor, employee_color_code, employee_id, conn);

                    string Subject = dr["subject"].ToString();
                    string Description = dr["description"].ToString();
                    #region Add the Owner
                    // Checks the owner table for this key so each employee is added once, however
                    // many work-hour rows they have; the numeric id quoted into the filter matches
                    // the text stored in Key.
                    DataRow[] rows = dataset.Tables["Owners"].Select("Key = '" + employee_id +"'");

                    // Id 0 never gets an owner row, so appointments with OwnerKey "0" have no
                    // matching owner.
                    if (rows.Length == 0 && employee_id != 0)
                    {
                        DataRow row = this.tbl_owners.NewRow();
                        row["Key"] = employee_id.ToString();
                        row["Name"] = employee_name;
                        row["EmailAddress"] = "";
                        row["Visible"] = true;
                        this.tbl_owners.Rows.Add(row);

                        // The owner goes into the calendar collection as well as into the table,
                        // with the same key and name; owner_apperance later colours these
                        // collection entries.
                        Owner ownerResource =
                            this.calendar_info_work_order.Owners.Add(employee_id.ToString(),
                            employee_name);
                    }


                    #endregion

                    #region Add an Appointment
                    System.DateTime StartDate = DateTime.Now;
                    // TryParse writes its out value even when it fails, so an unparsable start
                    // becomes DateTime.MinValue rather than the DateTime.Now assigned above; the
                    // same holds for EndDate.
                    System.DateTime.TryParse(dr["start_date"].ToString(), out StartDate);

                    System.DateTime EndDate = StartDate;
                    System.DateTime.TryParse(dr["end_date"].ToString(), out EndDate);

                    // Clamps an end that lies before the start to a zero-length appointment, for
                    // example an unparsable end that became MinValue.
                    if (EndDate < StartDate) EndDate = StartDate;

                    Appointment ap = new Appointment(StartDate, EndDate);

                    ap.Subject = Subject;
                    ap.Description = Description;
                    // The owner key is the employee id as text, matching the Key column of the
                    // owners table.
                    ap.OwnerKey = employee_id.ToString();

                    ap.Appearance.BackColor = TaskColor;
                    ap.Appearance.ForeColor = ForeColor;

                    // Tag carries the work-hour id; the drag, resize, edit and delete handlers
                    // parse it back to address the database row.
                    ap.Tag = id;

                    this.tbl_appointments.BeginInit();

                    DataRow rowApp = this.tbl_appointments.NewRow();
                    rowApp["Subject"] = ap.Subject;
                    rowApp["Description"] = ap.Description;
                    rowApp["StartDateTime"] = ap.StartDateTime;
                    rowApp["EndDateTime"] = ap.EndDateTime;
                    rowApp["OwnerKey"] = employee_id;
                    // AllProperties holds the appointment as serialized by Save() and is bound
                    // through AllPropertiesMember, so properties that have no column of their own
                    // can be restored from the row.
                    rowApp["AllProperties"] = ap.Save();

                    this.tbl_appointments.Rows.Add(rowApp);
                    // AcceptChanges marks each new row as unchanged right after it is added, so
                    // the table keeps no pending inserts.
                    this.tbl_appointments.AcceptChanges();

                    this.tbl_appointments.EndInit();
                    #endregion


                }
            }
        }

        /// <summary>
        /// Sets task_color from the employee's colour code and returns a text colour to draw on it:
        /// white on dark backgrounds, dark gray otherwise. An empty code asks update_random_color
        /// for a colour for this employee id and uses the returned ARGB value; a non-numeric code
        /// parses to 0, which FromArgb turns into transparent black. A colour counts as dark when
        /// its hue is above 180 with brightness under 0.6, or when R+G+B is below 382. Example:
        /// (0,0,128) sums to 128, giving white; (255,200,0) sums to 455 with a hue of about 47,
        /// giving dark gray.
        /// </summary>
        private System.Drawing.Color get_employee_font_colors(ref System.Drawing.Color task_color, string color_code, int task_owner_no, db_conn conn)
        {
            Color FontColor = Color.FromArgb(45, 45, 45); //darkgray

            if (string.IsNullOrEmpty(color_code))
                task_color = System.Drawing.Color.FromArgb(db_employees_func.update_random_color(task_owner_no, conn.da, conn.cn));
            else
            {
                int color_number = 0; int.TryParse(color_code, out color_number);
                task_color = System.Drawing.Color.FromArgb(color_number);
            }
               
        

            //Property for RGB
            Int32 Red_Property = task_color.R;
            Int32 Green_Property = task_color.G;
            Int32 Blue_Property = task_color.B;
            Int32 Rgb_Property = Red_Property + Green_Property + Blue_Property;

            //property for hue, saturation and brightness
            float Hue_property = task_color.GetHue();
            float Saturation_property = task_color.GetSaturation();
            float Brightness_property = task_color.GetBrightness();


            // The single & is a non-short-circuit boolean and, so both sides are always evaluated;
            // for these bool operands the result is the same as &&.
            if ((Hue_property > 180 & Brightness_property < 0.6) || Rgb_Property < 382)
            {
                FontColor = System.Drawing.Color.FromArgb(255, 255, 255); //white
            }

            return FontColor;
        }

        /// <summary>
        /// Colours each owner header in calendar_info_work_order with that employee's stored
        /// colour, using the same white-or-dark-gray text rule as get_employee_font_colors. It has
        /// no random fallback: an empty or non-numeric colour parses to 0, which gives a
        /// transparent black header with white text. Owner keys that do not parse, or that parse to
        /// 0, are skipped, and one employee query runs per owner on a single connection.
        /// </summary>
        private void owner_apperance()
        {
            using (var conn = new db_conn())
            {
                foreach (Owner owner in this.calendar_info_work_order.Owners)
                {
                    int employee_id = 0;
                    int.TryParse(owner.Key.ToString(), out employee_id);

                    if (employee_id != 0)
                    {
                        DataTable dt_employee = db_employees_func.get_employee_by_id(employee_id, conn.da);

                        int employee_color = 0;
                        int.TryParse(dt_employee.Rows[0]["color"].ToString(), out employee_color);

                        Color task_color = Color.FromArgb(employee_color);

                        Color owner_font_color = Color.FromArgb(45, 45, 45); //darkgray;

                        //Property for RGB
                        Int32 Red_Property = task_color.R;
                        Int32 Green_Property = task_color.G;
                        Int32 Blue_Property = task_color.B;
                        Int32 Rgb_Property = Red_Property + Green_Property + Blue_Property;

                        //property for hue, saturation and brightness
                        float Hue_property = task_color.GetHue();
                        float Saturation_property = task_color.GetSaturation();
                        float Brightness_property = task_color.GetBrightness();

                        // Same thresholds as in get_employee_font_colors; changing one copy and
                        // not the other gives an employee's header and appointments different text
                        // colours.
                        if ((Hue_property > 180 & Brightness_property < 0.6) || Rgb_Property < 382)
                        {
                            owner_font_color = System.Drawing.Color.FromArgb(255, 255, 255); //white
                        }

                        owner.HeaderAppearance.BackColor = task_color;
                        owner.HeaderAppearance.ForeColor = owner_font_color;
                    }
                }
            }
        }

        /// <summary>
        /// Helper routine which sets all the data binding properties.
        /// </summary>
        private void SetDataBindings()
        {
            // set up the appointment bindings
            this.SetAppointmentBindings();
            // set up the owner bindings
            this.SetOwnerBindings();
        }

        /// <summary>
        /// Helper routine which sets up the data bindings for Appointment objects.
        /// </summary>
        private void SetAppointmentBindings()
        {
            // don't show the unassigned level
            this.calendar_info_work_order.Owners.UnassignedOwner.Visible = false;

            // set the data source
            this.calendar_info_work_order.DataBindingsForAppointments.SetDataBinding(this.dataset, "Appointments");

            // map the Subject of an Appointment to the Subject field in the appointment table,
            // etc. We do this for all the simple Appointment properties.
            this.calendar_info_work_order.DataBindingsForAppointments.SubjectMember = "Subject";
            // Every member name set here must match a column created in Calendar_data.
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
            this.calendar_info_work_order.DataBindingsForAppointments.AllPropertiesMember = "AllProperties";
            this.calendar_info_work_order.DataBindingsForAppointments.DataKeyMember = "DataKey";
        }

        /// <summary>
        /// Helper routine which sets up the data bindings for Owner objects.
        /// </summary>
        private void SetOwnerBindings()
        {
            // Set the data source of the dataset
            this.calendar_info_work_order.DataBindingsForOwners.SetDataBinding(this.dataset, "Owners");

            // Map the Key of an Owner to the ID field in the Owners table,
            // etc. We do this for all the simple Owner properties.
            this.calendar_info_work_order.DataBindingsForOwners.KeyMember = "Key";
            // These names must match the Owners table columns created in Calendar_data.
            this.calendar_info_work_order.DataBindingsForOwners.NameMember = "Name";
            this.calendar_info_work_order.DataBindingsForOwners.EmailAddressMember = "EmailAddress";
            this.calendar_info_work_order.DataBindingsForOwners.VisibleMember = "Visible";
            this.calendar_info_work_order.DataBindingsForOwners.AllPropertiesMember = "AllProperties";
        }





        /// <summary>
        /// Binds the owner combo to the Owners table.
        /// </summary>
        private void InitializeSampleControls()
        {

            // Initialize Owner Combo
            this.cb_owners.DataSource = this.dataset.Tables["Owners"];
            this.cb_owners.ValueMember = "Key";
            this.cb_owners.DisplayMember = "Name";
            this.cb_owners.SelectedIndex = -1;
            // The value-changed handler is attached here rather than in the designer, and Load
            // calls this method once, so it is subscribed a single time.
            this.cb_owners.SelectedValueChanged += new System.EventHandler(this.cmbOwners_SelectedValueChanged);
        }


        /// <summary>
        /// Removes and creates appointments when the data source changes
        /// </summary>
        private void load_data()
        {
            // Rebuilds the view in a fixed order: data first, then bindings to the new DataSet,
            // then the combo and owner colours, then the check list. SetDataBindings must follow
            // Calendar_data, because each build replaces dataset.
            this.Calendar_data();
            this.SetDataBindings();
            // The combo must be rebound on every load because tbl_owners is a new table each time;
            // -1 clears the first item that a bound, non-empty combo selects by default.
            this.cb_owners.DataSource = this.tbl_owners;
            this.cb_owners.SelectedIndex = -1;

            // Runs once the owners exist in calendar_info_work_order.Owners, where Calendar_data
            // added them directly.
            this.owner_apperance();

            try
            {
                // Items are added in owner-table row order, all checked; lbc_employees_ItemCheck
                // maps a list index to an owner by position, so this order has to line up with the
                // owner collection. Any exception while filling the list is swallowed.
                this.lbc_employees.Items.Clear();
                foreach (DataRow dr in this.tbl_owners.Rows)
                {
                    this.lbc_employees.Items.Add(dr["Name"].ToString(), CheckState.Checked);
                }
            }
            catch { }


        }


        /// <summary>
        /// Helper routine which refreshes the month view.
        /// </summary>
        private void PopulateAppointmentListView()
        {
            month_view_work_order.Refresh();

        }


        #endregion	// Create Data

        #region ------------------------ Helpers ------------------------


        /// <summary>
        /// Helper routine which shows only the specified schedule control making it "fill"
        /// docked in its container, and which hides the others.
        /// </summary>
        /// <param name="scheduleControl"></param>
        private void ShowScheduleControl(UltraScheduleControlBase scheduleControl)
        {
            // The four views overlap in pnl_main, so all but the target are hidden first; the
            // target is then shown and fill-docked, which overrides its designer location and
            // size.
            if (scheduleControl != this.day_view_work_order)
                this.day_view_work_order.Visible = false;

            if (scheduleControl != this.week_view_work_order)
                this.week_view_work_order.Visible = false;

            if (scheduleControl != this.month_view_work_order)
                this.month_view_work_order.Visible = false;

            if (scheduleControl != this.timeline_view_work_order)
                this.timeline_view_work_order.Visible = false;

            scheduleControl.Visible = true;
            scheduleControl.Dock = DockStyle.Fill;
        }

        #endregion	// Helpers

        #region ------------------------ Event Handlers ------------------------


        #region ------------------------ List View ------------------------

        private void lvAppointmentsPerOwner_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The sender is cast directly, and each item's Tag must hold the Appointment that the
            // item stands for.
            ListView listView = (ListView)sender;

            if (listView.SelectedItems.Count == 0)
                return;

            Appointment task = (Appointment)listView.SelectedItems[0].Tag;

            // Scrolls the timeline to the appointment even when another view is the one shown,
            // then selects it in the shared calendar info.
            this.timeline_view_work_order.EnsureAppointmentVisible(task);
            task.Selected = true;

            bool selected = task.IsSelected;
        }

        #endregion

        #region ------------------------ Timeline view ------------------------

        private void ultraTimelineView1_ActiveOwnerChanged(object sender, ActiveOwnerChangedEventArgs e)
        {
            // Assigns the owner key as SelectedValue, which the combo matches against its "Key"
            // value member.
            if (e.NewActiveOwner != null)
                this.cb_owners.SelectedValue = e.NewActiveOwner.Key;
        }

        #endregion

        #region ------------------------ Combo Owners ------------------------

        private void cmbOwners_SelectedValueChanged(object sender, EventArgs e)
        {


        }

        #endregion

        #region ------------------------ calendar_info ------------------------

        private void ultraCalendarInfo1_AfterAppointmentRemoved(object sender, EventArgs e)
        {
        }

        private void ultraCalendarInfo1_AfterAppointmentAdded(object sender, AppointmentEventArgs e)
        {
        }

        private void ultraTimelineView1_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
        {
        }

        private void ultraTimelineView1_PropertyChanged(object sender, Infragistics.Win.PropertyChangedEventArgs e)
        {
        }

        private void ultraCalendarInfo1_AfterSelectedAppointmentsChange(object sender, EventArgs e)
        {
        }

        private void ultraCalendarInfo1_AppointmentDataInitialized(object sender, AppointmentDataInitializedEventArgs e)
        {
        }

        #endregion

        #region ------------------------ timeline_view_work_order ------------------------

        private void timeline_view_work_order_AppointmentEnteringEditMode(object sender, AppointmentEnteringEditModeEventArgs e)
        {
            // Cancelling here blocks in-place editing in the timeline, so edits go through the
            // context menu dialog instead.
            e.Cancel = true;
        }


        private void timeline_view_work_order_SelectedDateTimeRangeChanging(object sender, SelectedDateTimeRangeChangingEventArgs e)
        {

        }

        #endregion

        #region ------------------------ ultraListBox ------------------------

        private void lbc_employees_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #region ------------------------ groupbox ------------------------

        private void lbc_employees_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int index = e.Index;
            try
            {
                // List index i maps to the owner item at i + 1, which relies on the list being
                // filled in the same order the owners were added; an index out of range is
                // swallowed by the catch.
                Owner o = (Owner)this.calendar_info_work_order.Owners.GetItem(index + 1);
                // Only Checked and Unchecked change visibility; Indeterminate leaves the owner as
                // it is.
                if (e.NewValue == CheckState.Checked)
                {
                    o.Visible = true;
                }
                else if (e.NewValue == CheckState.Unchecked)
                {
                    o.Visible = false;
                }
            }
            catch { }

        }

        #endregion

        #region ------------------------ Day view ------------------------

        /// <summary>
        /// Writes the resized start and end to the work-hour row whose id is parsed from Tag; a Tag
        /// that does not parse gives id 0, which is still passed to the update.
        /// </summary>
        private void day_view_work_order_AppointmentResized(object sender, AppointmentResizedEventArgs e)
        {
            Appointment ap = e.Appointment;

            DateTime start_date = ap.StartDateTime;
            DateTime end_date = ap.EndDateTime;

            int employee_work_hour_id = 0;
            int.TryParse(ap.Tag.ToString(), out employee_work_hour_id);

            using (var conn = new db_conn())
            {
                db_work_order_func.update_date_employee_work_hours(employee_work_hour_id, start_date, end_date, conn.da, conn.cn);
            }


        }

        /// <summary>
        /// Saves the new times of every dropped appointment over one connection; only start and end
        /// are written, so nothing else about the appointment reaches the database here.
        /// </summary>
        private void day_view_work_order_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
        {
            ReadOnlyAppointmentsCollection appointments = e.Appointments;

            using (var conn = new db_conn())
            {
                foreach (Appointment ap in appointments)
            {

                DateTime start_date = ap.StartDateTime;
                DateTime end_date = ap.EndDateTime;

                int employee_work_hour_id = 0;
                int.TryParse(ap.Tag.ToString(), out employee_work_hour_id);

                    db_work_order_func.update_date_employee_work_hours(employee_work_hour_id, start_date, end_date, conn.da, conn.cn);

                

                }


            }

        }

        private void day_view_work_order_BeforeAppointmentEdited(object sender, CancelableAppointmentEventArgs e)
        {
            // Cancelling stops the day view's own editing, so changes go through the context menu
            // dialog.
            e.Cancel = true;
        }

        private void day_view_work_order_MouseDown(object sender, MouseEventArgs e)
        {
            // The cursor's screen position is converted to view coordinates to find the
            // appointment under the pointer.
            Point cursorClientPos = this.day_view_work_order.PointToClient(Cursor.Position);
            Appointment appt = this.day_view_work_order.GetAppointmentFromPoint(cursorClientPos);

            // The selection is cleared first, so after any click at most the appointment under the
            // pointer is selected, and the context menu's edit and delete act on that.
            this.calendar_info_work_order.SelectedAppointments.Clear();
            if (appt != null)
                appt.Selected = true;

        }

        #endregion

        #region ------------------------ week_view_work_order ------------------------

        private void week_view_work_order_AppointmentResized(object sender, AppointmentResizedEventArgs e)
        {
        }

        /// <summary>
        /// Same as the day-view drop: only the start and end of each dropped appointment are
        /// written, addressed by the id in Tag.
        /// </summary>
        private void week_view_work_order_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
        {
            ReadOnlyAppointmentsCollection appointments = e.Appointments;
            using (var conn = new db_conn())
            {
                foreach (Appointment ap in appointments)
                {

                    DateTime start_date = ap.StartDateTime;
                    DateTime end_date = ap.EndDateTime;
                    

                    int employee_work_hour_id = 0;
                    int.TryParse(ap.Tag.ToString(), out employee_work_hour_id);

                        db_work_order_func.update_date_employee_work_hours(employee_work_hour_id, start_date, end_date, conn.da, conn.cn);


                    

                }
            }
        }

        private void week_view_work_order_BeforeAppointmentEdit(object sender, BeforeAppointmentEditEventArgs e)
        {
            // Cancelling stops the week view's own editing, so changes go through the context menu
            // dialog.
            e.Cancel = true;
        }

        private void week_view_work_order_MouseDown(object sender, MouseEventArgs e)
        {
            Point cPoint = this.week_view_work_order.PointToClient(Cursor.Position);
            Appointment appt = this.week_view_work_order.GetAppointmentFromPoint(cPoint);

            this.calendar_info_work_order.SelectedAppointments.Clear();
            if (appt != null)
                appt.Selected = true;


            // Also selects and activates the day under the pointer; a click outside any day
            // returns after the appointment selection has already been set.
            Day day = this.week_view_work_order.GetDayFromPoint(cPoint);
            if (day == null)
                return;
            this.calendar_info_work_order.SelectedDateRanges.Clear();
            this.calendar_info_work_order.SelectedDateRanges.Add(day);

            this.calendar_info_work_order.SelectedDateRanges.CalendarInfo.ActivateDay(day.Date);
        }

        #endregion

        #region ------------------------ month_view_work_order ------------------------

        private void month_view_work_order_AppointmentResized(object sender, AppointmentResizedEventArgs e)
        {
        }

        /// <summary>
        /// Same as the other drops: one connection, and the start and end of each dropped
        /// appointment written under the id parsed from its Tag.
        /// </summary>
        private void month_view_work_order_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
        {
            ReadOnlyAppointmentsCollection appointments = e.Appointments;

            using (var conn = new db_conn())
            {
                foreach (Appointment ap in appointments)
                {

                    DateTime start_date = ap.StartDateTime;
                    DateTime end_date = ap.EndDateTime;

                    int employee_work_hour_id = 0;
                    int.TryParse(ap.Tag.ToString(), out employee_work_hour_id);

                    db_work_order_func.update_date_employee_work_hours(employee_work_hour_id, start_date, end_date, conn.da, conn.cn);



                }
            }
        }

        private void month_view_work_order_BeforeAppointmentEdit(object sender, BeforeAppointmentEditEventArgs e)
        {
            // Cancelling stops the month view's own editing, so changes go through the context
            // menu dialog.
            e.Cancel = true;
        }

        private void month_view_work_order_MouseDown(object sender, MouseEventArgs e)
        {
            Point cPoint = this.month_view_work_order.PointToClient(Cursor.Position);
            Appointment appt = this.month_view_work_order.GetAppointmentFromPoint(cPoint);

            this.calendar_info_work_order.SelectedAppointments.Clear();
            if (appt != null)
                appt.Selected = true;


            // As in the week view, the day under the pointer becomes the only selected and the
            // active day, so a later add from the context menu defaults to it.
            Day day = this.month_view_work_order.GetDayFromPoint(cPoint);
            if (day == null)
                return;
            this.calendar_info_work_order.SelectedDateRanges.Clear();
            this.calendar_info_work_order.SelectedDateRanges.Add(day);

            this.calendar_info_work_order.SelectedDateRanges.CalendarInfo.ActivateDay(day.Date);
        }

        #endregion

        #region ------------------------ MoreActivityIndicatorClicked ------------------------

        /// <summary>
        /// Wired to both the week and month views. It switches to the day view and makes the
        /// clicked day the active and only selected date, so the day view opens on the day whose
        /// overflow indicator was clicked.
        /// </summary>
        private void work_order_MoreActivityIndicatorClicked(object sender, MoreActivityIndicatorClickedEventArgs e)
        {
            ShowScheduleControl(this.day_view_work_order);

            Day day = e.Day;
            DateTime date = day.Date;
            this.calendar_info_work_order.ActiveDay = day;

            // Selecting the day in the day view
            this.calendar_info_work_order.SelectedDateRanges.Clear();
            this.calendar_info_work_order.SelectedDateRanges.Add(date);

            UltraMonthViewSingleBase m = sender as UltraMonthViewSingleBase;
            m.Visible = false;
            this.day_view_work_order.Visible = true;
        }

        #endregion

        #region ------------------------ Contex menu ------------------------

        /// <summary>
        /// Opens the work-hour dialog in add mode, prefilled with the date under the pointer in the
        /// visible day, week or month view and a default span of 08:00 to 16:00, then inserts the
        /// work hours and reloads. After the insert it makes sure the employee is linked to the
        /// work order, adding a link row with the active company id when the filtered link table is
        /// empty. A cancelled dialog writes nothing.
        /// </summary>
        private void btn_add_appointment_Click(object sender, EventArgs e)
        {
            SelectedAppointmentsCollection sel_app = calendar_info_work_order.SelectedAppointments;

            Point pt = new Point();
            Day calendar_day;

            // If no view is visible (for example the timeline), the date stays at today.
            DateTime work_hour_date = System.DateTime.Now.Date;

            if (day_view_work_order.Visible)
            {
                pt = this.day_view_work_order.PointToClient(Cursor.Position);

                // The result of DateTimeFromPoint is turned into a string and parsed back; a
                // failed parse leaves MinValue, and .Date keeps only the day part, so the slot's
                // time of day is dropped and the defaults below apply.
                DateTime.TryParse(this.day_view_work_order.DateTimeFromPoint(pt).ToString(), out work_hour_date);
                work_hour_date = work_hour_date.Date;
            }
            else if (week_view_work_order.Visible)
            {
                pt = this.week_view_work_order.PointToClient(Cursor.Position);
                calendar_day = this.week_view_work_order.GetDayFromPoint(pt);
                if (calendar_day != null)
                    work_hour_date = calendar_day.Date;
                else
                    work_hour_date = System.DateTime.Now.Date;
            }
            else if (month_view_work_order.Visible)
            {
                pt = this.month_view_work_order.PointToClient(Cursor.Position);
                calendar_day = this.month_view_work_order.GetDayFromPoint(pt);
                if (calendar_day != null)
                    work_hour_date = calendar_day.Date;
                else
                    work_hour_date = System.DateTime.Now.Date;
            }

              using (var conn = new db_conn())
            {

            Work_hour_change_data wh = new Work_hour_change_data(add_edit_delete.Add);
            wh.cb_date.Value = work_hour_date;
            // Start and end are offsets from midnight of the chosen date: 8 and 16 hours give
            // 08:00 and 16:00 on that day.
            wh.cb_start_time.Value = work_hour_date.AddHours(8);
            wh.cb_end_time.Value = work_hour_date.AddHours(16);

            DialogResult dr = wh.ShowDialog();

            if (dr == DialogResult.OK)
            {
                int workhour_workorder_id = 0;
                // An empty combo leaves the id at 0, and that 0 is passed to the insert as it is.
                if (wh.cb_work_orders.Value != null)
                    int.TryParse(wh.cb_work_orders.Value.ToString(), out workhour_workorder_id);

                int workhour_employee_id = 0;
                if (wh.cb_employees.Value != null)
                    int.TryParse(wh.cb_employees.Value.ToString(), out workhour_employee_id);

                int workhour_id = db_work_order_func.insert_employee_work_hours(workhour_workorder_id, workhour_employee_id, wh.cb_start_time.DateTime, wh.cb_end_time.DateTime, wh.work_hours_subject, wh.work_hours_description, conn.da, conn.cn);


                DataTable dt_owner = db_work_order_func.get_work_order_employees(workhour_workorder_id, conn.da);

                DataView dv_owner = dt_owner.DefaultView;
                // The filter keeps only the link rows for this employee, with the numeric id
                // placed into the filter unquoted; ToTable copies the matching rows into a new
                // table with the same schema, which the new row below uses.
                dv_owner.RowFilter = "MedarbejderId = " + workhour_employee_id;

                dt_owner = dv_owner.ToTable();

                if (dt_owner.Rows.Count == 0)
                {
                    DataRow dr_owner = dt_owner.NewRow();


                    dr_owner["Company"] = GlobalVar.ActiveId;
                    dr_owner["MedarbejderId"] = workhour_employee_id;
                    dr_owner["OpgaveId"] = workhour_workorder_id;

                    dt_owner.Rows.Add(dr_owner);

                    // DoInsert is given the index of the row just added, the last one in the
                    // table.
                    int r = ToolLib.DbFunctionsAll.DoInsert(dt_owner, dt_owner.Rows.Count - 1, 1, true);
                    dt_owner.AcceptChanges();
                }


                    // The reload brings in the new row from the database, since the appointment
                    // was never added to the calendar in memory.
                    load_data();
                }
            }
        }

        /// <summary>
        /// For each selected appointment with a positive work-hour id, opens the dialog in edit
        /// mode. When the dialog is confirmed with an employee that is found, it writes the work
        /// order, employee, times and a subject to the database. The appointment in memory is then
        /// updated in place with the new times, subject and colours instead of reloading; OwnerKey
        /// is left alone, so the appointment stays under its previous owner until the next load. An
        /// empty selection shows an information message.
        /// </summary>
        private void btn_edit_appointment_Click(object sender, EventArgs e)
        {
            SelectedAppointmentsCollection sel_app = calendar_info_work_order.SelectedAppointments;

            using (var conn = new db_conn())
            {

            if (sel_app.Count != 0)
            {
                foreach (Appointment ap in sel_app)
                {

                    int workhour_id = 0;
                    int.TryParse(ap.Tag.ToString(), out workhour_id);

                    // Appointments whose Tag does not parse to a positive id are skipped without a
                    // message.
                    if (workhour_id > 0)
                    {
                        Work_hour_change_data wh = new Work_hour_change_data(add_edit_delete.Edit);
                        wh.work_hours_id = workhour_id;

                        DialogResult dr = wh.ShowDialog();

                        if (dr == DialogResult.OK)
                        {
                            int employee_worktime = 0;
                            if (wh.cb_employees.Value != null)
                                int.TryParse(wh.cb_employees.Value.ToString(), out employee_worktime);

                            if (employee_worktime != 0)
                            {
                                DataTable dt = db_employees_func.get_employee_by_id((int)wh.cb_employees.Value, conn.da);
                                if (dt.Rows.Count != 0)
                                {
                                    // Work order text W and employee text E give the subject "W
                                    // (E)"; the description is written as an empty string.
                                    string workhour_subject = wh.cb_work_orders.Text + " (" + wh.cb_employees.Text + ")";

                                    db_work_order_func.update_employee_work_hours(workhour_id, (int)wh.cb_work_orders.Value, employee_worktime, wh.cb_start_time.DateTime, wh.cb_end_time.DateTime, workhour_subject, "", conn.da, conn.cn);

                                    ap.StartDateTime = wh.cb_start_time.DateTime;
                                    ap.EndDateTime = wh.cb_end_time.DateTime;

                                    ap.Subject = workhour_subject;


                                    Color TaskColor = Color.White;
                                    // Colours are worked out again from the chosen employee's
                                    // colour code, so an employee without a code takes the
                                    // random-colour path in get_employee_font_colors.
                                    Color ForeColor = get_employee_font_colors(ref TaskColor, dt.Rows[0]["color"].ToString(), employee_worktime, conn);

                                    ap.Appearance.BackColor = TaskColor;
                                    ap.Appearance.ForeColor = ForeColor;
                                }
                            }
                        }
                    }

                }


            }
            else
            {
                MessageBox.Show("Der er ikke valgt nogen arbejdstid", "Rediger arbejdstid", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            }
        }

        /// <summary>
        /// Asks for confirmation for each selected appointment with a positive id, deletes its
        /// work-hour row, and removes the employee's link to the work order once that employee has
        /// no work hours left on it. The prompt shows the start as day-month-year hours:minutes, a
        /// dash, the end time, and the subject. A reload follows only if at least one deletion was
        /// confirmed.
        /// </summary>
        private void btn_delete_appointment_Click(object sender, EventArgs e)
        {

            SelectedAppointmentsCollection sel_app = calendar_info_work_order.SelectedAppointments;

            using (var conn = new db_conn())
            {
                bool reload = false;
                if (sel_app.Count != 0)
                {
                    foreach (Appointment ap in sel_app)
                    {

                        int workhour_id = 0;
                        int.TryParse(ap.Tag.ToString(), out workhour_id);

                        if (workhour_id > 0)
                        {

                            if (MessageBox.Show("Vil du slette arbejdstiden:" + Environment.NewLine + ap.StartDateTime.ToString("dd-MM-yyyy HH:mm") + "-" + ap.EndDateTime.ToString("HH:mm") + Environment.NewLine + ap.Subject, "Slet arbejdstid", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {

                                int employee_work_id = 0;
                                int.TryParse(ap.Tag.ToString(), out employee_work_id);

                                // The work-hour row is read before it is deleted, because its
                                // work_order_no is needed afterwards to check the hours that
                                // remain.
                                DataTable dt_work_hour = db_work_order_func.select_employee_work_hours_by_id(employee_work_id, conn.da);

                                int work_order_id = 0;
                                int.TryParse(dt_work_hour.Rows[0]["work_order_no"].ToString(), out work_order_id);

                                int owner_id = 0;
                                // The owner key is the employee id, set from employee_id in
                                // Calendar_data.
                                int.TryParse(ap.OwnerKey.ToString(), out owner_id);

                                db_work_order_func.delete_employee_work_hours_by_id(workhour_id, conn.da, conn.cn);

                                // Looks at what is left for this employee on this work order after
                                // the delete; only an empty result removes the link.
                                DataTable dt_work_hours = db_work_order_func.select_employee_work_hours_by_employee(work_order_id, owner_id, conn.da);

                                if (dt_work_hours.Rows.Count == 0)
                                {
                                    DataTable dt_owner = db_work_order_func.get_work_order_employees(work_order_id, conn.da);

                                    DataView dv_owner = dt_owner.DefaultView;
                                    dv_owner.RowFilter = "MedarbejderId = " + owner_id;

                                    dt_owner = dv_owner.ToTable();

                                    // DoDelete is given row 0 of the filtered link table and Id as
                                    // the key column.
                                    int r = ToolLib.DbFunctionsAll.DoDelete(dt_owner, 0, "Id");
                                }

                                // load_data runs after the loop over the selection, since it
                                // rebuilds the collection being enumerated.
                                reload = true;
                            }



                        }

                    }


                }
                else
                {
                    MessageBox.Show("Der er ikke valgt nogen arbejdstid", "Slet arbejdstid", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (reload)
                    load_data();
            }

        }

        #endregion



        #endregion	// Event Handlers
 

    }
}
