/*
 * Builds a schedule of employees' work periods. Calendar_data reads each work-hours row from the
 * database and turns it into an appointment owned by its employee and coloured by the employee's
 * stored colour, and it fills an Appointments table and an Owners table that are bound to one
 * UltraCalendarInfo. The day, week, month and timeline views all share that calendar info, and the
 * toolbar shows one of them at a time. On load, load_data must run before
 * InitializeSampleControls, because the owner combo box takes its table from the rebuilt dataset.
 * Moves and resizes in some views are written back using the id kept in each appointment's Tag,
 * and a delete removes the row and then rebuilds everything.
 */
using Day = Infragistics.Win.UltraWinSchedule.Day;
using Landaro;
using Landaro.Utilities;
using Landaro.DAL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Landaro.DAL;

namespace Landaro.Shared_forms.Schedule
{
    public class timeline_test : System.Windows.Forms.Form
    {
        /// <summary>
        /// With a fixed seed, rnd produces the same sequence on every run.
        /// </summary>
        private const int randomSeed = 0;
        /// <summary>
        /// Calendar_data replaces this instance on every load, so anything that took a table from
        /// it holds the old table until it is pointed at the new one.
        /// </summary>
        private DataSet dataset = new DataSet();
        /// <summary>
        /// The columns read from these rows are id, employee_id, subject, description, start_date
        /// and end_date.
        /// </summary>
        private DataTable dt_employee_work_hours = new DataTable();
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gb_appointment;
        private System.Windows.Forms.ListView lv_appointments_per_owner;
        private System.Windows.Forms.GroupBox gb_calendar;
        private UltraTimelineView timeline_view_work_order;
        private UltraCalendarLook calendar_look_work_order;
        private UltraCalendarInfo calendar_info_work_order;
        private UltraWeekView week_view_work_order;
        private UltraDayView day_view_work_order;
        private UltraToolbarsDockArea _frmAppointmentGrouping_Toolbars_Dock_Area_Left;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _frmAppointmentGrouping_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _frmAppointmentGrouping_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _frmAppointmentGrouping_Toolbars_Dock_Area_Top;
        private GroupBox gb_employee;
        private ComboBox cb_owners;
        /// <summary>
        /// After Calendar_data this refers to the Appointments table inside dataset, not to the
        /// DataTable created here.
        /// </summary>
        private DataTable tbl_appointments = new DataTable();
        private DataTable tbl_owners = new DataTable();
        private UltraMonthViewMulti month_view_multi;
        private Infragistics.Win.Misc.UltraPanel pnl_main;
        private Infragistics.Win.Misc.UltraPanel pnl_left;
        private UltraMonthViewSingle month_view_work_order;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        /// <summary>
        /// Holds one entry per Owners row, in row order; lbc_employees_ItemCheck maps entry
        /// positions to owners by that order.
        /// </summary>
        private CheckedListBox lbc_employees;
        private ContextMenuStrip contex_menu_edit_appointment;
        private ToolStripMenuItem btn_edit_appointment;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem btn_add_appointment;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem btn_delete_appointment;

        /// <summary>
        /// Constructor for the form.
        /// </summary>
        public timeline_test()
        {
            // The style pass walks this.Controls, so it can only run after InitializeComponent has
            // created and added the controls.
            this.InitializeComponent();
            Landaro.Functions.StyleLayout.InitializeControlsLayout(this.Controls);
        }

        /// <summary>
        /// The order matters: InitializeSampleControls binds the combo box to
        /// dataset.Tables["Owners"], which exists only after load_data has run Calendar_data.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            load_data();
            this.InitializeSampleControls();
        }

        /// <summary>
        /// The keys match the state buttons in the DateButtons option set; any other tool key is
        /// ignored.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Handle the click event.
            switch (e.Tool.Key)
            {
                // The four keys belong to the DateButtons option set, which has AllowAllUp false,
                // so one view button always stays pressed.
                case "Day":
                    this.ShowScheduleControl(day_view_work_order);
                    break;
                case "Week":
                    this.ShowScheduleControl(week_view_work_order);
                    break;
                case "Month":
                    this.ShowScheduleControl(month_view_work_order);
                    break;
                case "TimeLine":
                    this.ShowScheduleControl(timeline_view_work_order);
                    break;
            }
        }



        /// <summary>
        /// Rebuilds the Appointments and Owners tables from the work-hours rows, creating one owner
        /// per employee and one appointment per row, coloured per employee.
        /// </summary>
        private void Calendar_data()
        {
            // One connection serves every employee lookup and colour update in the loop, and it is
            // disposed when the rebuild ends.
            using (db_conn db = new db_conn())
            {
                #region Creta appointmens/owner datatable and dataset
                // A fresh DataSet is needed because Tables.Add throws on a name that already
                // exists, so adding "Appointments" and "Owners" to the old set on a reload would
                // fail.
                this.dataset = new DataSet();
                this.dataset.Clear();
                // The calendar's own owner and appointment collections are emptied first, so
                // reloading after a delete does not show every entry twice.
                this.calendar_info_work_order.Owners.Clear();
                this.calendar_info_work_order.Appointments.Clear();

                // Create the Appointments table
                this.tbl_appointments = this.dataset.Tables.Add("Appointments");
                // The column names must match the member names set in SetAppointmentBindings
                // exactly; renaming one here breaks that binding unless it is renamed there too.
                this.tbl_appointments.Columns.Add("Subject", typeof(string));
                this.tbl_appointments.Columns["Subject"].DefaultValue = Landaro.Shared_forms.Properties.Resources.NewAppointment;
                this.tbl_appointments.Columns.Add("StartDateTime", typeof(DateTime));
                // A DefaultValue is evaluated once, when the column is created, so every row that
                // leaves StartDateTime unset gets the load time, not its own creation time.
                this.tbl_appointments.Columns["StartDateTime"].DefaultValue = DateTime.Now;
                this.tbl_appointments.Columns.Add("EndDateTime", typeof(DateTime));
                // For the same reason the default end is one hour after the load time. Rows added
                // below always set both times, so these defaults apply only to rows that leave the
                // columns unset.
                this.tbl_appointments.Columns["EndDateTime"].DefaultValue = DateTime.Now.AddHours(1);
                this.tbl_appointments.Columns.Add("Description", typeof(string));
                this.tbl_appointments.Columns.Add("AllDayEvent", typeof(bool));
                this.tbl_appointments.Columns["AllDayEvent"].DefaultValue = false;
                this.tbl_appointments.Columns.Add("ReminderEnabled", typeof(bool));
                this.tbl_appointments.Columns["ReminderEnabled"].DefaultValue = false;
                this.tbl_appointments.Columns.Add("ReminderInterval", typeof(int));
                this.tbl_appointments.Columns.Add("ReminderUnits", typeof(int));
                // OwnerKey is a string column and must equal the owner's Key text, as in "7", for
                // the appointment to belong to that owner.
                this.tbl_appointments.Columns.Add("OwnerKey", typeof(string));
                this.tbl_appointments.Columns.Add("RecurrenceId", typeof(Guid));
                this.tbl_appointments.Columns.Add("Recurrence", typeof(byte[]));
                this.tbl_appointments.Columns.Add("OriginalStartDateTime", typeof(DateTime));
                this.tbl_appointments.Columns.Add("DataKey", typeof(string));
                this.tbl_appointments.Columns.Add("AllProperties", typeof(byte[]));

                // Create the owners table
                this.tbl_owners = this.dataset.Tables.Add("Owners");
                // Key is a string, so the Select filter in the loop compares it with the quoted
                // text of emp_id.
                this.tbl_owners.Columns.Add("Key", typeof(string));
                this.tbl_owners.Columns.Add("Name", typeof(string));
                this.tbl_owners.Columns.Add("EmailAddress", typeof(string));
                this.tbl_owners.Columns.Add("Visible", typeof(bool));
                this.tbl_owners.Columns.Add("AllProperties", typeof(byte[]));

                // The table is kept in a field, but nothing else in this class reads it after the
                // loop.
                this.dt_employee_work_hours = db_work_order_func.select_all_employees_work_hours(db.da);

                foreach (DataRow row in this.dt_employee_work_hours.Rows)
                {
                    string id = row["id"].ToString();
                    int emp_id = 0;
                    // An empty or non-numeric employee_id leaves emp_id at 0, and the lookup below
                    // then runs with id 0.
                    int.TryParse(row["employee_id"].ToString(), out emp_id);
                    // caption stays empty when no employee row is found.
                    DataTable dt_emp = db_employees_func.get_employee_by_id(emp_id, db.da);
                    string caption = "";
                    if (dt_emp.Rows.Count > 0)
                        caption = dt_emp.Rows[0]["Name"].ToString();

                    Color owner_back_color;
                    // With no stored colour, a colour comes from update_random_color and its
                    // return value is used as ARGB. A stored value that does not parse gives 0,
                    // which has alpha 0.
                    if (dt_emp.Rows.Count > 0 && String.IsNullOrEmpty(dt_emp.Rows[0]["color"].ToString()))
                    {
                        owner_back_color = Color.FromArgb(db_employees_func.update_random_color(emp_id, db.da, db.cn));
                    }
                    else
                    {
                        // Color.FromArgb(int) reads the top byte as alpha, so a stored value must
                        // carry alpha 255 to be opaque; 0xFF0000FF, for instance, is opaque blue.
                        int c = 0;
                        if (dt_emp.Rows.Count > 0)
                            int.TryParse(dt_emp.Rows[0]["color"].ToString(), out c);
                        owner_back_color = Color.FromArgb(c);
                    }


                    // Default text colour, dark grey, kept for light backgrounds.
                    Color owner_fore_color = Color.FromArgb(45, 45, 45);

                    int R1 = owner_back_color.R, G1 = owner_back_color.G, B1 = owner_back_color.B;
                    // Example of the sum test: pure red (255,0,0) sums to 255, which is under 382,
                    // so its text is white. Yellow (255,255,0) sums to 510 and has hue 60, so it
                    // keeps dark text.
                    int Sum1 = R1 + G1 + B1;
                    float Hue1 = owner_back_color.GetHue(), Saturation1 = owner_back_color.GetSaturation(), Brightness1 = owner_back_color.GetBrightness();

                    // White text when the colour is a dark blue-to-violet hue or the channel sum
                    // is under 382; otherwise the dark grey stays. Example: (80,120,200) sums to
                    // 400 but has hue 220 and brightness 0.55, so its text is white; (100,140,220)
                    // has brightness 0.63 and keeps dark text.
                    if ((Hue1 > 180 && Brightness1 < 0.6f) || Sum1 < (127 + 127 + 128))
                    {
                        owner_fore_color = Color.FromArgb(255, 255, 255);
                    }
                    
                    // Subject and description come straight from the row; a DBNull value becomes
                    // an empty string through ToString.
                    string app_subject = row["subject"].ToString();
                    String app_description = row["description"].ToString();

                    // Each employee becomes an owner only once, however many work periods they
                    // have. Employee id 0, from a missing or unparsable employee_id, never becomes
                    // an owner, though its appointments still carry OwnerKey "0".
                    if (this.dataset.Tables["Owners"].Select("Key = '" + emp_id.ToString() + "'").Length == 0 && emp_id != 0)
                    {
                        // The owner is written both to the Owners table and to the calendar's own
                        // collection, under the same key text used as OwnerKey on its
                        // appointments.
                        DataRow drow_owner = this.tbl_owners.NewRow();
                        drow_owner["Key"] = emp_id.ToString();
                        drow_owner["Name"] = caption;
                        drow_owner["EmailAddress"] = "";
                        drow_owner["Visible"] = true;
                        this.tbl_owners.Rows.Add(drow_owner);
                        this.calendar_info_work_order.Owners.Add(emp_id.ToString(), caption);
                    }



                    DateTime start_date = DateTime.Now;
                    // On a failed parse TryParse leaves DateTime.MinValue, not the value set
                    // above. A failed or earlier end is clamped to the start, so an appointment
                    // never ends before it starts.
                    DateTime.TryParse(row["start_date"].ToString(), out start_date);
                    DateTime end_date = start_date;
                    DateTime.TryParse(row["end_date"].ToString(), out end_date);
                    if (end_date < start_date)
                        end_date = start_date;

                    // The times passed here are the clamped values, so EndDateTime is never
                    // earlier than StartDateTime.
                    Appointment appt = new Appointment(start_date, end_date);
                    appt.Subject = app_subject;
                    appt.Description = app_description;
                    appt.OwnerKey = emp_id.ToString();
                    appt.Appearance.BackColor = owner_back_color;
                    appt.Appearance.ForeColor = owner_fore_color;
                    // The database id of the work-hours row travels on the appointment; resize,
                    // drag-drop and delete parse it back with int.TryParse, so it must stay a
                    // plain integer string. A value that does not parse reaches them as 0.
                    appt.Tag = id;




                    // AcceptChanges leaves each row Unchanged, so the table holds no pending
                    // additions after loading.
                    this.tbl_appointments.BeginInit();
                    // The row copies the appointment's values rather than the raw database text,
                    // so it holds the parsed and clamped times.
                    DataRow drow = this.tbl_appointments.NewRow();
                    drow["Subject"] = appt.Subject;
                    drow["Description"] = appt.Description;
                    drow["StartDateTime"] = appt.StartDateTime;
                    drow["EndDateTime"] = appt.EndDateTime;
                    // The int goes into the string column as text, so emp_id 7 is stored as "7"
                    // and matches the owner key added above.
                    drow["OwnerKey"] = emp_id;
                    // Colours and settings without a column of their own reach the bound
                    // appointments only through this blob. The handlers that save moves read Tag
                    // from the bound appointments, so the id must come through here as well.
                    drow["AllProperties"] = appt.Save();
                    this.tbl_appointments.Rows.Add(drow);
                    this.tbl_appointments.AcceptChanges();
                    this.tbl_appointments.EndInit();
                }



                #endregion
            }
        }

        /// <summary>
        /// Colours each owner header from the employee's stored colour, with white or dark grey
        /// text chosen by the same rule used for appointments. Owner key 0 or an unparsable key is
        /// skipped.
        /// </summary>
        private void owner_apperance()
        {
            // A second connection is opened because the one in Calendar_data is already disposed
            // when this runs.
            using (db_conn db = new db_conn())
            {
                foreach (Owner o in this.calendar_info_work_order.Owners)
                {
                    int ownerId = 0;
                    // The key was written as emp_id.ToString(), so it parses back to the employee
                    // id; a key that does not parse gives 0 and is skipped.
                    int.TryParse(o.Key.ToString(), out ownerId);
                    if (ownerId != 0)
                    {
                        DataTable emp = db_employees_func.get_employee_by_id(ownerId, db.da);
                        Color backColor;
                        int c = 0;
                        if (emp.Rows.Count > 0)
                            int.TryParse(emp.Rows[0]["color"].ToString(), out c);
                        // Unlike Calendar_data, no colour is generated here: a missing employee
                        // row or an empty colour leaves c at 0, a fully transparent black header
                        // with white text.
                        backColor = Color.FromArgb(c);

                        Color foreColor = Color.FromArgb(45, 45, 45);
                        int R1 = backColor.R, G1 = backColor.G, B1 = backColor.B;
                        int Sum1 = R1 + G1 + B1;
                        float Hue1 = backColor.GetHue(), Saturation1 = backColor.GetSaturation(), Brightness1 = backColor.GetBrightness();

                        // Same text-colour rule as in Calendar_data, so owner headers and that
                        // owner's appointments use matching colours.
                        if ((Hue1 > 180 && Brightness1 < 0.6f) || Sum1 < (127 + 127 + 128))
                        {
                            foreColor = Color.FromArgb(255, 255, 255);
                        }

                        o.HeaderAppearance.BackColor = backColor;
                        o.HeaderAppearance.ForeColor = foreColor;
                    }
                }
            }
        }
        /// <summary>
        /// Both calls must follow Calendar_data, because SetDataBinding takes the DataSet instance
        /// that is current at the time of the call.
        /// </summary>
        private void SetDataBindings()
        {
            // Set the databindings to the dataset and specify the data members.
            SetAppointmentBindings();
            SetOwnerBindings();
        }

        /// <summary>
        /// The unassigned owner is hidden. Note that appointments from employee id 0 carry OwnerKey
        /// "0", and no owner is ever created with that key.
        /// </summary>
        private void SetAppointmentBindings()
        {
            // Hide unassigned activities
            this.calendar_info_work_order.Owners.UnassignedOwner.Visible = false;

            // Set the data bindings
            this.calendar_info_work_order.DataBindingsForAppointments.SetDataBinding(this.dataset, "Appointments");

            // When using an DataBinding collection, the values supplied are not
            // user configurable unless an value is assigned to the containing collection.
            // A DataBindingSetting associated with the collection is used to maintain
            // the values.
            // The properties can the be changed though the collection or accessed
            // through the Binding immediate via the properties. The property on the
            // collection is more efficient.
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
            this.calendar_info_work_order.DataBindingsForAppointments.AllPropertiesMember = "AllProperties";
            this.calendar_info_work_order.DataBindingsForAppointments.DataKeyMember = "DataKey";
        }

        private void SetOwnerBindings()
        {
            // Set the data bindings
            this.calendar_info_work_order.DataBindingsForOwners.SetDataBinding(this.dataset, "Owners");

            // When using an DataBinding collection, the values supplied are not
            // user configurable unless an value is assigned to the containing collection.
            // A DataBindingSetting associated with the collection is used to maintain
            // the values.
            // The properties can the be changed though the collection or accessed
            // through the Binding immediate via the properties. The property on the
            // collection is more efficient.
            this.calendar_info_work_order.DataBindingsForOwners.KeyMember = "Key";
            this.calendar_info_work_order.DataBindingsForOwners.NameMember = "Name";
            this.calendar_info_work_order.DataBindingsForOwners.EmailAddressMember = "EmailAddress";
            this.calendar_info_work_order.DataBindingsForOwners.VisibleMember = "Visible";
            this.calendar_info_work_order.DataBindingsForOwners.AllPropertiesMember = "AllProperties";
        }

        /// <summary>
        /// Static, so every instance of the form shares one generator.
        /// </summary>
        private static Random rnd = new Random(randomSeed);

        private void InitializeSampleControls()
        {
            // Set the datasource for the owner combobox
            this.cb_owners.DataSource = dataset.Tables["Owners"];
            // ValueMember "Key" makes SelectedValue the owner key text, which lets
            // ultraTimelineView1_ActiveOwnerChanged select an owner by its Owner.Key.
            this.cb_owners.ValueMember = "Key";
            this.cb_owners.DisplayMember = "Name";
            // An index of -1 leaves no owner chosen after binding, whichever row would otherwise
            // come first.
            this.cb_owners.SelectedIndex = -1;
            // The handler is attached after DataSource and SelectedIndex are set, so the setup
            // itself does not raise it. Calling this method a second time would attach the handler
            // again.
            this.cb_owners.SelectedValueChanged += new EventHandler(cmbOwners_SelectedValueChanged);
        }
        private void load_data()
        {
            // Calendar_data replaces this.dataset with a new DataSet, so the bindings must be set
            // after it and point at the new tables. owner_apperance reads colours from the
            // database again, so it runs after any colour has been generated there.
            Calendar_data();
            SetDataBindings();
            owner_apperance();

            try
            {
                // Clearing first means that a reload after a delete lists each owner once instead
                // of adding a second set.
                lbc_employees.Items.Clear();
                // One checked entry is added per owner row, in row order; lbc_employees_ItemCheck
                // depends on that order. Any error while filling the list is swallowed.
                foreach (DataRow rw in tbl_owners.Rows)
                {
                    lbc_employees.Items.Add(rw["Name"].ToString(), CheckState.Checked);
                }
            }
            catch
            {
            }
        }
        private void PopulateAppointmentListView()
        {
            // Only repaints the month view; the list view is not filled here.
            this.month_view_work_order.Refresh();
        }

        /// <summary>
        /// Hides every view except the one given and fills the panel with it, so at most one
        /// schedule view is visible at a time.
        /// </summary>
        private void ShowScheduleControl(UltraScheduleControlBase scheduleControl)
        {
            // Each of the four views is hidden unless it is the one passed, so calling this with
            // the visible view leaves it shown.
            if (scheduleControl != this.day_view_work_order)
                this.day_view_work_order.Visible = false;
            if (scheduleControl != this.week_view_work_order)
                this.week_view_work_order.Visible = false;
            if (scheduleControl != this.month_view_work_order)
                this.month_view_work_order.Visible = false;
            if (scheduleControl != this.timeline_view_work_order)
                this.timeline_view_work_order.Visible = false;

            // The argument must not be null: with null, all four views are hidden and this line
            // then throws.
            scheduleControl.Visible = true;
            // Fill docking makes the shown view take the whole panel whatever size the designer
            // gave it.
            scheduleControl.Dock = DockStyle.Fill;
        }
        private void lvAppointmentsPerOwner_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each list item's Tag must hold an Appointment, or the cast below throws.
            ListView lvControl = (ListView)sender;

            if (lvControl.SelectedItems.Count == 0)
                return;

            Appointment appt = (Appointment)lvControl.SelectedItems[0].Tag;

            // Select the item in the timeline
            this.timeline_view_work_order.EnsureAppointmentVisible(appt);
            appt.Selected = true;
            bool tmp = appt.IsSelected;


        }

        private void ultraTimelineView1_ActiveOwnerChanged(object sender, ActiveOwnerChangedEventArgs e)
        {
            // The active owner can become null, so only an actual owner moves the combo box,
            // matched through its Key against the ValueMember.
            if (e.NewActiveOwner != null)
                this.cb_owners.SelectedValue = e.NewActiveOwner.Key;
        }

        private void cmbOwners_SelectedValueChanged(object sender, EventArgs e)
        {
        }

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

        /// <summary>
        /// Keeps only the last appointment in the selection, so move, resize and delete act on one
        /// work period at a time. Clearing the selection raises this event again, but the count is
        /// then at most 1, so the early return stops the handler from running over itself.
        /// </summary>
        private void ultraCalendarInfo1_AfterSelectedAppointmentsChange(object sender, EventArgs e)
        {
            SelectedAppointmentsCollection appointments = this.calendar_info_work_order.SelectedAppointments;

            if (appointments.Count <= 1)
                return;

            // Get the active appointment
            Appointment activeAppointment = null;

            // The counter runs from 1, so the appointment enumerated last is the one kept; with
            // three selected, i equals 3 at the third one.
            int i = 1;
            foreach (Appointment a in appointments)
            {
                if (i == appointments.Count)
                    activeAppointment = a;

                i++;
            }

            this.calendar_info_work_order.SelectedAppointments.Clear();

            if (activeAppointment != null)
                activeAppointment.Selected = true;
        }


        private void ultraCalendarInfo1_AppointmentDataInitialized(object sender, AppointmentDataInitializedEventArgs e)
        {
        }

        /// <summary>
        /// Inline editing of the text is blocked; times change only through drag-drop and resize.
        /// </summary>
        private void timeline_view_work_order_AppointmentEnteringEditMode(object sender, AppointmentEnteringEditModeEventArgs e)
        {
            e.Cancel = true;
        }

        private void timeline_view_work_order_SelectedDateTimeRangeChanging(object sender, SelectedDateTimeRangeChangingEventArgs e)
        {

        }

        private void lbc_employees_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void lbc_employees_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // e.Index is the list position; e.NewValue is the state the entry is about to take,
            // because ItemCheck fires before the change.
            int i = e.Index;
            try
            {
                // List item i is taken to be owner i + 1, so the owners collection must hold
                // exactly one entry ahead of those added from tbl_owners, and lbc_employees must
                // list them in the same order as tbl_owners rows. Any failure to cast or find the
                // owner is swallowed and the tick then has no effect on the schedule.
                Owner owner = (Owner)calendar_info_work_order.Owners.GetItem(i + 1);
                if (e.NewValue == CheckState.Checked)
                {
                    owner.Visible = true;
                }
                else if (e.NewValue == CheckState.Unchecked)
                {
                    owner.Visible = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Persists the new start and end of a resized appointment to its work-hours row, keyed by
        /// the id held in Tag.
        /// </summary>
        private void day_view_work_order_AppointmentResized(object sender, AppointmentResizedEventArgs e)
        {
            Appointment ap = e.Appointment;

            // The view has already applied the resize, so these are the new times.
            DateTime start_date = ap.StartDateTime;
            DateTime end_date = ap.EndDateTime;

            int id_int = 0;
            // Tag must be set, because a null Tag makes ToString throw. Text that does not parse
            // leaves id_int at 0.
            int.TryParse(ap.Tag.ToString(), out id_int);
            using (db_conn db = new db_conn())
            {
                // A failed parse passes id 0 to the update as it stands.
                db_work_order_func.update_date_employee_work_hours(id_int, start_date, end_date, db.da, db.cn);
            }
        }

        /// <summary>
        /// Every dropped appointment is written back with its new times; all the updates share one
        /// connection.
        /// </summary>
        private void day_view_work_order_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
        {
            // A drag can move several appointments, and each one is written back with its own id
            // and times.
            ReadOnlyAppointmentsCollection coll = e.Appointments;
            using (db_conn db = new db_conn())
            {
                foreach (Appointment ap in coll)
                {
                    DateTime start_date = ap.StartDateTime;
                    DateTime end_date = ap.EndDateTime;

                    int id_int = 0;
                    // The same Tag rule as in the resize handler applies: the Tag must be set, and
                    // non-numeric text becomes id 0.
                    int.TryParse(ap.Tag.ToString(), out id_int);
                    db_work_order_func.update_date_employee_work_hours(id_int, start_date, end_date, db.da, db.cn);
                }
            }
        }

        /// <summary>
        /// Cancelling blocks edits made in the view, so subject and description stay as loaded from
        /// the database.
        /// </summary>
        private void day_view_work_order_BeforeAppointmentEdited(object sender, CancelableAppointmentEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Clears the selection before a hit test, so clicking empty space leaves nothing selected
        /// and the delete menu then reports that nothing is chosen.
        /// </summary>
        private void day_view_work_order_MouseDown(object sender, MouseEventArgs e)
        {
            // The cursor's screen position is converted to view coordinates, so the hit test uses
            // the pointer's place when the event is handled.
            System.Drawing.Point pt = this.day_view_work_order.PointToClient(System.Windows.Forms.Cursor.Position);
            Appointment app = this.day_view_work_order.GetAppointmentFromPoint(pt);

            // The selection change raises AfterSelectedAppointmentsChange; with at most one
            // appointment selected, that handler returns at once.
            this.calendar_info_work_order.SelectedAppointments.Clear();
            if (app != null)
                app.Selected = true;
        }

        private void week_view_work_order_AppointmentResized(object sender, AppointmentResizedEventArgs e)
        {

        }

        private void week_view_work_order_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
        {

        }

        /// <summary>
        /// Cancelling keeps the appointment dialog closed; the view only moves and resizes entries.
        /// </summary>
        private void week_view_work_order_BeforeAppointmentEdit(object sender, BeforeAppointmentEditEventArgs e)
        {
            e.Cancel = true;
        }

        private void week_view_work_order_MouseDown(object sender, MouseEventArgs e)
        {
            // Same hit-test-and-select behaviour as in the day view, but against the week view's
            // coordinates.
            System.Drawing.Point pt = this.week_view_work_order.PointToClient(System.Windows.Forms.Cursor.Position);
            Appointment app = this.week_view_work_order.GetAppointmentFromPoint(pt);

            this.calendar_info_work_order.SelectedAppointments.Clear();
            if (app != null)
                app.Selected = true;
        }

        private void month_view_work_order_AppointmentResized(object sender, AppointmentResizedEventArgs e)
        {

        }

        private void month_view_work_order_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
        {
            // Same write-back as day_view_work_order_AppointmentsDragDrop, with one shared
            // connection for all dropped appointments.
            ReadOnlyAppointmentsCollection coll = e.Appointments;
            using (db_conn db = new db_conn())
            {
                foreach (Appointment ap in coll)
                {
                    DateTime start_date = ap.StartDateTime;
                    DateTime end_date = ap.EndDateTime;

                    int id_int = 0;
                    int.TryParse(ap.Tag.ToString(), out id_int);
                    db_work_order_func.update_date_employee_work_hours(id_int, start_date, end_date, db.da, db.cn);
                }
            }
        }

        private void month_view_work_order_BeforeAppointmentEdit(object sender, BeforeAppointmentEditEventArgs e)
        {
            // Cancelling here keeps the month view from opening its appointment edit.
            e.Cancel = true;
        }

        private void month_view_work_order_MouseDown(object sender, MouseEventArgs e)
        {
            // Same hit-test-and-select behaviour as in the day view, but against the month view's
            // coordinates.
            System.Drawing.Point pt = this.month_view_work_order.PointToClient(System.Windows.Forms.Cursor.Position);
            Appointment app = this.month_view_work_order.GetAppointmentFromPoint(pt);

            this.calendar_info_work_order.SelectedAppointments.Clear();
            if (app != null)
                app.Selected = true;
        }

        /// <summary>
        /// Clicking the overflow marker of a day opens that day in the day view with the day
        /// selected and active.
        /// </summary>
        private void work_order_MoreActivityIndicatorClicked(object sender, MoreActivityIndicatorClickedEventArgs e)
        {
            // Switch to the day view.
            this.ShowScheduleControl(this.day_view_work_order);

            // Get the clicked day.
            Day day = e.Day;

            // Only the date part of the clicked day is used for the selected range below.
            DateTime activeDate = day.Date;

            // Make the clicked date the active day.
            this.calendar_info_work_order.ActiveDay = day;

            // Make the clicked date the selected date.
            this.calendar_info_work_order.SelectedDateRanges.Clear();
            // The range is cleared first, so the clicked date becomes the only selected date. The
            // sender must be an UltraMonthViewSingleBase; for any other type the as-cast yields
            // null and setting Visible throws.
            this.calendar_info_work_order.SelectedDateRanges.Add(activeDate);

            (sender as UltraMonthViewSingleBase).Visible = false;
            this.day_view_work_order.Visible = true;

        }



        private void btn_add_appointment_Click(object sender, EventArgs e)
        {

        }

        private void btn_edit_appointment_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each selected appointment with a positive id is confirmed on its own; only after "Yes"
        /// is the row deleted and the whole screen reloaded from the database.
        /// </summary>
        private void btn_delete_appointment_Click(object sender, EventArgs e)
        {
            // The selection handler normally keeps at most one appointment selected, so this
            // usually holds a single entry.
            SelectedAppointmentsCollection selected_appointments = this.calendar_info_work_order.SelectedAppointments;
            using (db_conn db = new db_conn())
            {
                if (selected_appointments.Count != 0)
                {
                    foreach (Appointment ap in selected_appointments)
                    {
                        int int_tag = 0;
                        // A null Tag makes ToString throw before the id check is reached.
                        int.TryParse(ap.Tag.ToString(), out int_tag);
                        // Only appointments that carry a database id can be deleted; 0 or a
                        // negative id is skipped without a prompt.
                        if (int_tag > 0)
                        {
                            // The prompt shows the start as day-month-year plus time and only the
                            // clock time of the end, so a period that crosses midnight shows no
                            // end date.
                            if (LandaroMessageBox.Show("Vil du slette arbejdstiden:" + Environment.NewLine + ap.StartDateTime.ToString("dd-MM-yyyy HH:mm") + "-" + ap.EndDateTime.ToString("HH:mm") + Environment.NewLine + ap.Subject, "Slet arbejdstid", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // The row is removed by the id taken from Tag, using the
                                // connection opened above.
                                db_work_order_func.delete_employee_work_hours_by_id(int_tag, db.da, db.cn);
                                // The rebuild clears and reloads the calendar, the bindings, the
                                // header colours and the employee list, so every change to the
                                // screen after a delete comes from the database.
                                load_data();
                            }
                        }
                    }
                }
                else
                {
                    // This message appears only when nothing at all is selected. A selection whose
                    // ids are all 0 or negative shows no message.
                    LandaroMessageBox.Show("Der er ikke valgt nogen arbejdstid", "Slet arbejdstid", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the calendar info, calendar look, toolbar manager
            // and context menu that were created with it.
            if (disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }

        #endregion //Dispose

        #region Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            TimeInterval timeInterval1 = new TimeInterval();
            OptionSet optionSet1 = new OptionSet("DateButtons");
            OptionSet optionSet2 = new OptionSet("ViewStyle");
            UltraToolbar ultraToolbar1 = new UltraToolbar("tlbMainMenu");
            PopupMenuTool popupMenuTool1 = new PopupMenuTool("menuFile");
            PopupMenuTool popupMenuTool4 = new PopupMenuTool("menuData");
            PopupMenuTool popupMenuTool5 = new PopupMenuTool("menuView");
            UltraToolbar ultraToolbar2 = new UltraToolbar("tlbMainToolbar");
            StateButtonTool stateButtonTool1 = new StateButtonTool("Day", "DateButtons");
            StateButtonTool stateButtonTool2 = new StateButtonTool("Week", "DateButtons");
            StateButtonTool stateButtonTool3 = new StateButtonTool("Month", "DateButtons");
            StateButtonTool stateButtonTool4 = new StateButtonTool("TimeLine", "DateButtons");
            PopupMenuTool popupMenuTool2 = new PopupMenuTool("menuFile");
            ButtonTool buttonTool1 = new ButtonTool("menuMain_File_Exit");
            ButtonTool buttonTool7 = new ButtonTool("menuMain_File_Exit");
            PopupMenuTool popupMenuTool3 = new PopupMenuTool("New");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(timeline_test));
            ButtonTool buttonTool16 = new ButtonTool("AddOwner");
            ButtonTool buttonTool17 = new ButtonTool("AddAppointment");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool18 = new ButtonTool("AddOwner");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            StateButtonTool stateButtonTool5 = new StateButtonTool("Day", "DateButtons");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            StateButtonTool stateButtonTool6 = new StateButtonTool("Week", "DateButtons");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            StateButtonTool stateButtonTool7 = new StateButtonTool("Month", "DateButtons");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            PopupMenuTool popupMenuTool11 = new PopupMenuTool("menuView");
            StateButtonTool stateButtonTool8 = new StateButtonTool("menuMain_View_Standard", "ViewStyle");
            StateButtonTool stateButtonTool9 = new StateButtonTool("menuMain_View_Office2003", "ViewStyle");
            StateButtonTool stateButtonTool10 = new StateButtonTool("menuMain_View_VS2005", "ViewStyle");
            PopupMenuTool popupMenuTool12 = new PopupMenuTool("Office2007");
            StateButtonTool stateButtonTool15 = new StateButtonTool("menuMain_View_Standard", "ViewStyle");
            StateButtonTool stateButtonTool16 = new StateButtonTool("menuMain_View_Office2003", "ViewStyle");
            StateButtonTool stateButtonTool17 = new StateButtonTool("menuMain_View_VS2005", "ViewStyle");
            PopupMenuTool popupMenuTool8 = new PopupMenuTool("menuData");
            PopupMenuTool popupMenuTool9 = new PopupMenuTool("menuQueries");
            ButtonTool buttonTool19 = new ButtonTool("menuMain_Data_UpdateOwnersTable");
            ButtonTool buttonTool20 = new ButtonTool("menuMain_Data_UpdateAppointmentsTable");
            ButtonTool buttonTool2 = new ButtonTool("menuMain_Data_UpdateOwnersTable");
            ButtonTool buttonTool3 = new ButtonTool("menuMain_Data_UpdateAppointmentsTable");
            PopupMenuTool popupMenuTool10 = new PopupMenuTool("menuQueries");
            ButtonTool buttonTool4 = new ButtonTool("menuQueries_AllOwners");
            ButtonTool buttonTool5 = new ButtonTool("menuQueries_AllAppointments");
            ButtonTool buttonTool6 = new ButtonTool("menuQueries_AppointmentsByOwner");
            ButtonTool buttonTool10 = new ButtonTool("menuQueries_AppointmentsByOwner");
            ButtonTool buttonTool26 = new ButtonTool("menuQueries_AllAppointments");
            ButtonTool buttonTool27 = new ButtonTool("menuQueries_AllOwners");
            StateButtonTool stateButtonTool26 = new StateButtonTool("menuMain_View_Office2007_Blue", "ViewStyle");
            StateButtonTool stateButtonTool27 = new StateButtonTool("menuMain_View_Office2007_Black", "ViewStyle");
            PopupMenuTool popupMenuTool13 = new PopupMenuTool("Office2007");
            StateButtonTool stateButtonTool23 = new StateButtonTool("menuMain_View_Office2007_Blue", "ViewStyle");
            StateButtonTool stateButtonTool24 = new StateButtonTool("menuMain_View_Office2007_Black", "ViewStyle");
            StateButtonTool stateButtonTool25 = new StateButtonTool("menuMain_View_Office2007_Silver", "ViewStyle");
            StateButtonTool stateButtonTool28 = new StateButtonTool("menuMain_View_Office2007_Silver", "ViewStyle");
            StateButtonTool stateButtonTool31 = new StateButtonTool("TimeLine", "DateButtons");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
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
            this.week_view_work_order.TimeDisplayStyle = Infragistics.Win.UltraWinSchedule.TimeDisplayStyleEnum.Clock;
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
            this.month_view_work_order.TimeDisplayStyle = Infragistics.Win.UltraWinSchedule.TimeDisplayStyleEnum.Clock;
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
            this.timeline_view_work_order.AppointmentDisplaySettings.TimeVisibility = Infragistics.Win.UltraWinSchedule.TimelineViewAppointmentTimeVisibility.StartTimeOnly;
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
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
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
            popupMenuTool4,
            popupMenuTool5});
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
            popupMenuTool2.SharedPropsInternal.Caption = "&File";
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            buttonTool7.SharedPropsInternal.Caption = "E&xit";
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            popupMenuTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            popupMenuTool3.SharedPropsInternal.Caption = "&New";
            popupMenuTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool16});
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            buttonTool17.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool17.SharedPropsInternal.Caption = "&Appointment";
            buttonTool17.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool17.SharedPropsInternal.ToolTipText = "Add a new Appointment";
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            buttonTool18.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool18.SharedPropsInternal.Caption = "&Owner";
            buttonTool18.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool18.SharedPropsInternal.ToolTipText = "Add a new Owner";
            stateButtonTool5.OptionSetKey = "DateButtons";
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            stateButtonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            stateButtonTool5.SharedPropsInternal.Caption = "Da&y";
            stateButtonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            stateButtonTool6.OptionSetKey = "DateButtons";
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            stateButtonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            stateButtonTool6.SharedPropsInternal.Caption = "&Week";
            stateButtonTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            stateButtonTool7.OptionSetKey = "DateButtons";
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            stateButtonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            stateButtonTool7.SharedPropsInternal.Caption = "&Month";
            stateButtonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuTool11.SharedPropsInternal.Caption = "&View";
            stateButtonTool8.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool9.Checked = true;
            stateButtonTool9.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool10.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            popupMenuTool11.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool8,
            stateButtonTool9,
            stateButtonTool10,
            popupMenuTool12});
            stateButtonTool15.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool15.OptionSetKey = "ViewStyle";
            stateButtonTool15.SharedPropsInternal.Caption = "Standard";
            stateButtonTool16.Checked = true;
            stateButtonTool16.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool16.OptionSetKey = "ViewStyle";
            stateButtonTool16.SharedPropsInternal.Caption = "Office2003";
            stateButtonTool17.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool17.OptionSetKey = "ViewStyle";
            stateButtonTool17.SharedPropsInternal.Caption = "VS2005";
            popupMenuTool8.SharedPropsInternal.Caption = "&Data";
            popupMenuTool8.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool9,
            buttonTool19,
            buttonTool20});
            buttonTool2.SharedPropsInternal.Caption = "Update &Owners Table";
            buttonTool3.SharedPropsInternal.Caption = "Update &Appointments Table";
            popupMenuTool10.SharedPropsInternal.Caption = "Queries";
            popupMenuTool10.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6});
            buttonTool10.SharedPropsInternal.Caption = "Appointments By Owner";
            buttonTool26.SharedPropsInternal.Caption = "All Appointments";
            buttonTool27.SharedPropsInternal.Caption = "All Owners";
            stateButtonTool26.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool26.OptionSetKey = "ViewStyle";
            stateButtonTool26.SharedPropsInternal.Caption = "Blue";
            stateButtonTool27.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool27.OptionSetKey = "ViewStyle";
            stateButtonTool27.SharedPropsInternal.Caption = "Black";
            popupMenuTool13.SharedPropsInternal.Caption = "Office2007";
            stateButtonTool23.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool24.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool25.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            popupMenuTool13.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool23,
            stateButtonTool24,
            stateButtonTool25});
            stateButtonTool28.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool28.OptionSetKey = "ViewStyle";
            stateButtonTool28.SharedPropsInternal.Caption = "Silver";
            stateButtonTool31.Checked = true;
            stateButtonTool31.OptionSetKey = "DateButtons";
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            stateButtonTool31.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            stateButtonTool31.SharedPropsInternal.Caption = "&TimeLine";
            stateButtonTool31.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2,
            buttonTool7,
            popupMenuTool3,
            buttonTool17,
            buttonTool18,
            stateButtonTool5,
            stateButtonTool6,
            stateButtonTool7,
            popupMenuTool11,
            stateButtonTool15,
            stateButtonTool16,
            stateButtonTool17,
            popupMenuTool8,
            buttonTool2,
            buttonTool3,
            popupMenuTool10,
            buttonTool10,
            buttonTool26,
            buttonTool27,
            stateButtonTool26,
            stateButtonTool27,
            popupMenuTool13,
            stateButtonTool28,
            stateButtonTool31});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _frmAppointmentGrouping_Toolbars_Dock_Area_Bottom
            // 
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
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
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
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
            this._frmAppointmentGrouping_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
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
            appearance9.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox1.Appearance = appearance9;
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

        #endregion //Designer Generated Code


    }
}
