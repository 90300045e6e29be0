/*
 * Shows work-order headers as bars in a Gantt chart, each assigned to a debitor owner, with two
 * combo boxes that filter the chart by status and by debitor. OnLoad sets up the grid columns and
 * timeline, fills the status combo, then calls CreateTables and DataBindCalendarInfo, and only
 * afterwards builds the debitor combo from the owners that CreateTables registered. When either
 * combo changes or the form is entered, Refresh_data reads both combos and runs the same two steps
 * again. Dragging a bar writes its new start and end dates back to the database, using the voucher
 * number that CreateTables stored in the task's Tag.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Linq;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.TaskUI;

using Infragistics.Win.UltraWinGanttView;
using System.Reflection;

namespace Landaro.Shared_forms.Schedule
{
    public partial class wo_debitor : System.Windows.Forms.Form
    {
        
        /// <summary>
        /// Key given to the project that CreateProject adds to the calendar info.
        /// </summary>
        string projectKey = "projkey1";
        

        

        private System.Resources.ResourceManager rm = Landaro.Shared_forms.Properties.Resources.ResourceManager;

        /// <summary>
        /// Project used for demonstration purposes.
        /// </summary>
        private Infragistics.Win.UltraWinSchedule.Project quarterlyProject;

        /// <summary>
        /// dt_head holds the work-order header rows as loaded and filtered by the last CreateTables
        /// call; dt_status is the status table behind cb_status, including the added "Alle" row.
        /// </summary>
        private DataTable dt_head, dt_status;

        /// <summary>
        /// Only the type of this field is used, passed to SystemEnums.EnumToDataTable to build the
        /// status list; its value is never read.
        /// </summary>
        private OpgaveStatusTypes status_types;

        /// <summary>
        /// Replaced with a new DataSet on every CreateTables call, and bound to the calendar info
        /// by DataBindCalendarInfo, so the two must run in that order.
        /// </summary>
        DataSet dataset;

        #region Constructor

        /// <summary>
        /// StyleLayout runs after InitializeComponent because it walks the control tree that
        /// InitializeComponent builds; before that call this.Controls is empty.
        /// </summary>
        public wo_debitor()
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Initialize Layout for all controls in form
            //
            StyleLayout.InitializeControlsLayout(this.Controls);
        }


        #endregion Constructor

        /// <summary>
        /// Disposes the designer's component container, which owns calendar_info_work_order because
        /// it was created with this.components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                 if (components != null)
                  {
                     components.Dispose();
                  }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column and timeline setup runs here rather than in the designer, and base.OnLoad runs
        /// first so Load handlers see the form before this setup.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {

            base.OnLoad(e);

            // Set Title column to visible
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.Title].Visible = DefaultableBoolean.True;
            // The Title column is captioned, set to 200 pixels wide and placed at position 1,
            // after the Name column that the designer fixes at position 0.
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.Title].Text = "Title";
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.Title].Width = 200;
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.Title].Enabled = DefaultableBoolean.False; // NOTE: Prevents Gantt Grid Column from being moved.
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.Title].VisiblePosition = 1;

            // Set Resource column to visible
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.Resources].Visible = DefaultableBoolean.True;
            // The Resources column, labelled "Debitor", shows the owner that CreateTables adds to
            // each task's Resources, so each row names its debitor.
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.Resources].Text = "Debitor";
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.Resources].Width = 100;
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.Resources].Enabled = DefaultableBoolean.False; // NOTE: Prevents Gantt Grid Column from being moved.
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.Resources].VisiblePosition = 2;


            // Set StartDateTime column to visible
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.StartDateTime].Visible = DefaultableBoolean.True;
            // Start and end get narrow 57-pixel columns; they hold whole dates, because
            // CreateTables strips the time of day from both values.
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.StartDateTime].Text = "Start";
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.StartDateTime].Width = 57;
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.StartDateTime].Enabled = DefaultableBoolean.False; // NOTE: Prevents Gantt Grid Column from being moved.
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.StartDateTime].VisiblePosition = 3;

            // Set EndDateTime column to visible
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.EndDateTime].Visible = DefaultableBoolean.True;
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.EndDateTime].Text = "Slut";
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.EndDateTime].Width = 57;
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.EndDateTime].Enabled = DefaultableBoolean.False; // NOTE: Prevents Gantt Grid Column from being moved.
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.EndDateTime].VisiblePosition = 4;

            // These columns are hidden so that the grid shows only Name, Title, Debitor, Start and
            // Slut.
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.Duration].Visible = DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.Dependencies].Visible = DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.PercentComplete].Visible = DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.Milestone].Visible = DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.RowNumber].Visible = DefaultableBoolean.False;

            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.Constraint].Visible = DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.Deadline].Visible = DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.Notes].Visible = DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings[TaskField.ConstraintDateTime].Visible = DefaultableBoolean.False;


            // Adds a second header row of one-day cells on top of the designer's primary interval,
            // which already shows dd-MM-yyyy; the "dddd" format writes the full weekday name for
            // each day.
            DateTimeInterval d = new DateInterval(1, DateIntervalUnits.Days);
            this.gantt_view_work_order.TimelineSettings.AdditionalIntervals.Add(d);
            this.gantt_view_work_order.TimelineSettings.AdditionalIntervals[0].HeaderTextFormat = "dddd";
            this.gantt_view_work_order.TimelineSettings.AdditionalIntervals[0].HeaderTextFormatStyle = TimelineViewHeaderTextFormatStyle.CustomString;

            // The Gantt view keeps its grid in a non-public field named "grid", so reflection is
            // the only way reached here to set per-column options on that inner UltraGrid.
            Infragistics.Win.UltraWinGrid.UltraGrid grid = (Infragistics.Win.UltraWinGrid.UltraGrid)this.gantt_view_work_order.GetType().GetField("grid", BindingFlags.CreateInstance | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.gantt_view_work_order);
            // GetValue can return null when the field exists but holds no grid, and then the
            // column-chooser settings are skipped.
            if (grid != null)
            {
                // Keeps these columns out of the column chooser, so the user cannot bring back
                // columns that OnLoad hides.
                grid.DisplayLayout.Bands[0].Columns["Deadline"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                grid.DisplayLayout.Bands[0].Columns["Constraint"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                grid.DisplayLayout.Bands[0].Columns["ConstraintDateTime"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                grid.DisplayLayout.Bands[0].Columns["PercentComplete"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                grid.DisplayLayout.Bands[0].Columns["Resources"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                grid.DisplayLayout.Bands[0].Columns["Dependencies"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                grid.DisplayLayout.Bands[0].Columns["Milestone"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                grid.DisplayLayout.Bands[0].Columns["RowNumber"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }


            // ************************************************************************
            // FILTER  
            // ************************************************************************

            dt_status = SystemEnums.EnumToDataTable(status_types.GetType());
            // ID -1 stands for "Alle"; when it is selected, Refresh_data passes -1 and
            // CreateTables applies no status filter, because it filters only on values of 0 or
            // more.
            dt_status.Rows.Add(new object[] { -1, "Alle", "Alle" });

            // Sorting by ID puts the -1 "Alle" row first; the row filter drops status 6 from the
            // choices, and ToTable copies the rows in that sorted, filtered order.
            DataView dv = new DataView(dt_status);
            dv.Sort = "ID";
            dv.RowFilter = "ID <> 6";
            dt_status = dv.ToTable();

            this.cb_status.DataSource = dt_status;
            this.cb_status.ValueMember = "ID";
            this.cb_status.DisplayMember = "Description";

            // ************************************************************************
            // UPDATE RESULTS
            // ************************************************************************

            CreateTables(-1, null);
            // Must follow CreateTables, which creates the dataset bound here and registers the
            // owners that the debitor list below is built from.
            DataBindCalendarInfo();

            // ************************************************************************
            // FILL DEBITORS
            // ************************************************************************

            DataTable dt = new DataTable();
            dt.TableName = "Debitors";
            dt.Columns.Add("ID");
            dt.Columns.Add("Description");
            // The null ID for "Alle" makes cb_debitors.Value null, so Refresh_data passes a null
            // debitor and CreateTables applies no debitor filter.
            dt.Rows.Add(new object[] { null, "Alle" });


            // Builds one combo row for each registered owner; because owners are only added while
            // reading rows that pass the filter, this list comes from the unfiltered first load,
            // since CreateTables(-1, null) runs just above.
            foreach (Owner g in calendar_info_work_order.Owners)
            {

                // The owner named "[Unassigned]" is listed by its name alone; any other owner is
                // shown as key and name, so key "1001" with name "Name" appears as "1001 - Name".
                if (g.Name == "[Unassigned]")
                {
                    dt.Rows.Add(new object[] { g.Key.ToString(), g.Name });
                }
                else
                {
                    // Owners whose ToString returns an empty string are left out of the list.
                    if (!String.IsNullOrEmpty(g.ToString()))
                    {
                        dt.Rows.Add(new object[] { g.Key.ToString(), g.Key.ToString() + " - " + g.Name });
                    }

                }


            }

            // Sorting by ID puts the null "Alle" row ahead of the owner keys, since a DataView
            // sorts nulls first.
            dv = new DataView(dt);
            dv.Sort = "ID";
            dt = dv.ToTable();

            this.cb_debitors.DataSource = dt;
            this.cb_debitors.ValueMember = "ID";
            this.cb_debitors.DisplayMember = "Description";

            // Shows the unassigned project, because the tasks CreateTables adds use the Tasks.Add
            // overload that names no project.
            this.gantt_view_work_order.Project = calendar_info_work_order.Projects.UnassignedProject;
        }


        /// <summary>
        /// DoEvents processes pending window messages right after the form is first shown, so it is
        /// painted before further work runs.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            Application.DoEvents();
        }


        /// <summary>
        /// Entering the form reloads the chart with the current combo selections, so changes made
        /// elsewhere show up when the user comes back.
        /// </summary>
        private void ProjectManagerForm_Enter(object sender, EventArgs e)
        {

            Refresh_data();

        }



        #region CreateProject




        /// <summary>
        /// Loads all work-order headers, narrows them by status and debitor, and adds one Gantt
        /// task per header; task_status below 0 and a null or empty task_debitor each mean no
        /// filter on that field.
        /// </summary>
        private void CreateTables(int task_status, string task_debitor)
        {
            // The connection supplies the data adapter for the header query and is disposed when
            // the method ends.
            using (db_conn conn = new Landaro.DAL.db_conn())
            {

                // A new DataSet with an empty Tasks table is built each time, which is why
                // DataBindCalendarInfo has to be called again afterwards.
                dataset = new DataSet();

                DataTable dt_tasks = new DataTable();
                dt_tasks.TableName = "Tasks";
                dt_tasks.Columns.Add("ID", typeof(Guid));
                dt_tasks.Columns.Add("Name");
                dt_tasks.Columns.Add("Notes");
                dt_tasks.Columns.Add("StartDateTime", typeof(DateTime));
                dt_tasks.Columns.Add("EndDateTime", typeof(DateTime));
                dt_tasks.Columns.Add("Duration", typeof(TimeSpan));
                dt_tasks.Columns.Add("ParentTaskID", typeof(Guid));
                dt_tasks.Columns.Add("AllProperties", typeof(byte[]));
                dataset.Tables.Add(dt_tasks);

                dt_head = db_work_order_func.get_all_opghvd_tmp(0, conn.da);

                // With no filter at all, dt_head is used exactly as loaded and is not sorted.
                if (task_status >= 0 || !String.IsNullOrEmpty(task_debitor))
                {
                    DataView dv = new DataView(dt_head);
                    // Sorting by planned start date descending means ToTable returns the newest
                    // work orders first, and tasks are added in that order.
                    dv.Sort = "OpgPlanStartDate DESC";
                    string filter = "";

                    if (task_status >= 0 && !String.IsNullOrEmpty(task_debitor))
                    {
                        // Example: status 2 with debitor "1001" gives "OpgStatus = 2 AND
                        // FakKundeNr = '1001'"; the special value "{unassigned_owner}" instead
                        // matches rows whose FakKundeNr is empty.
                        filter = "OpgStatus = " + task_status.ToString() + " AND " + (task_debitor == "{unassigned_owner}" ? "FakKundeNr = ''" : "FakKundeNr = '" + task_debitor.Replace("'", "''") + "'");
                    }
                    else if (task_status >= 0)
                    {
                        filter = "OpgStatus = " + task_status.ToString();
                    }
                    else if (!String.IsNullOrEmpty(task_debitor))
                    {



                        if (task_debitor == "{unassigned_owner}")
                        {
                            filter = "FakKundeNr = ''";
                        }
                        else
                        {
                            // Each single quote in the key is doubled so the text stays one
                            // literal in the DataView filter, turning A'B into 'A''B'.
                            filter = "FakKundeNr = '" + task_debitor.Replace("'", "''") + "'";
                        }
                    }

                    dv.RowFilter = filter;
                    dt_head = dv.ToTable();
                }

                foreach (DataRow r in dt_head.Rows)
                {

                    string OwnerID = r["FakKundeNr"].ToString();
                    string OwnerName = r["FakKundeNavn"].ToString();

                    // An owner is registered only the first time its key appears and only when the
                    // key is not empty, so repeated debitors share one Owner.
                    bool ownerExists = (this.calendar_info_work_order.Owners.Exists(OwnerID));
                    int OwnerResoureceIndex = 0;

                    if ((!ownerExists) && (!String.IsNullOrEmpty(OwnerID)))
                    {
                        
                        this.calendar_info_work_order.Owners.Add(OwnerID, OwnerName);
                    }

                    // OwnerResoureceIndex stays 0 when the key is empty, so such tasks get the
                    // owner at index 0 of the Owners collection.
                    if (this.calendar_info_work_order.Owners.Exists(OwnerID))
                    {
                        OwnerResoureceIndex = this.calendar_info_work_order.Owners[OwnerID].Index;
                    }

                    DateTime temp_DateTime = DateTime.Now;
                    // If the date cannot be parsed, TryParse sets the value to DateTime.MinValue,
                    // not to the DateTime.Now it started with; .Date then drops the time of day.
                    DateTime.TryParse(r["OpgPlanStartDate"].ToString(), out temp_DateTime);
                    temp_DateTime = temp_DateTime.Date;

                    DateTime temp_EndDateTime = temp_DateTime;
                    // An unparseable end date becomes DateTime.MinValue, which is earlier than the
                    // start, so the check below clamps it to the start date.
                    DateTime.TryParse(r["OpgPlanSlutDate"].ToString(), out temp_EndDateTime);
                    if (temp_EndDateTime < temp_DateTime) { temp_EndDateTime = temp_DateTime; }
                    temp_EndDateTime = (temp_EndDateTime.Date);

                    // Example: a start on day 4 and an end on day 7 give three days; a start and
                    // end on the same day give zero, which is raised to one day below.
                    TimeSpan temp_duration = temp_EndDateTime - temp_DateTime;

                    string temp_description = r["OpgTitle"].ToString();

                    if (temp_duration == TimeSpan.Zero) { temp_duration = new TimeSpan(1, 0, 0, 0, 0); }

                    // Alfa holds the parsed OpgStatus and Beta the parsed BilagsNr; either becomes
                    // 0 if its value is not a whole number.
                    int Alfa = 0;
                    int.TryParse(r["OpgStatus"].ToString(), out Alfa);

                    int Beta = 0;
                    int.TryParse(r["BilagsNr"].ToString(), out Beta);

                    // The task is created with the computed duration, and EndDateTime is then set
                    // to the parsed end date.
                    Task t = this.calendar_info_work_order.Tasks.Add(temp_DateTime, temp_duration, temp_description);
                    
                    t.Notes = OwnerName;
                    t.EndDateTime = temp_EndDateTime;

                    // The voucher number in Tag is what the drag handler reads back to find the
                    // database row to update; the status goes in TaskSettings.Tag.
                    t.Tag = Beta;
                    t.TaskSettings.Tag = Alfa;

                    // Adding the owner as a resource is what fills the Debitor column for this
                    // task.
                    t.Resources.Add(this.calendar_info_work_order.Owners[OwnerResoureceIndex]);


                    // Mirrors the task into the Tasks table; Save() serializes the task into
                    // AllProperties, the column that DataBindCalendarInfo binds as
                    // AllPropertiesMember.
                    dt_tasks.BeginInit();
                    DataRow row = dt_tasks.NewRow();
                    row["Name"] = t.Name;
                    row["Notes"] = t.Notes;
                    row["StartDateTime"] = t.StartDateTime;
                    row["EndDateTime"] = t.EndDateTime;
                    row["Duration"] = t.Duration;
                    row["AllProperties"] = t.Save();
                    dt_tasks.Rows.Add(row);

                    dt_tasks.Columns.Add("", typeof(Boolean));
                    dt_tasks.Columns.Add("");  // add an anonymous column
                    dt_tasks.Columns.Add("", typeof(Guid));
                    dt_tasks.AcceptChanges();
                    dt_tasks.EndInit();
                }
            }
            return;
        }


        #endregion // CreateProject

        #region DataBind


        /// <summary>
        /// Points the calendar's task bindings at the Tasks table that the latest CreateTables
        /// built; the member names must match the column names added there.
        /// </summary>
        void DataBindCalendarInfo()
        {

            this.calendar_info_work_order.DataBindingsForTasks.IdMember = "ID";
            this.calendar_info_work_order.DataBindingsForTasks.NameMember = "Name";
            this.calendar_info_work_order.DataBindingsForTasks.NotesMember = "Notes";
            this.calendar_info_work_order.DataBindingsForTasks.StartDateTimeMember = "StartDateTime";
            this.calendar_info_work_order.DataBindingsForTasks.DurationMember = "Duration";
            this.calendar_info_work_order.DataBindingsForTasks.ParentTaskIdMember = "ParentTaskID";
            this.calendar_info_work_order.DataBindingsForTasks.AllPropertiesMember = "AllProperties";
            
            this.calendar_info_work_order.DataBindingsForTasks.BindingContextControl = this;
            // SetDataBinding runs after the member names are set, so the binding uses them when it
            // reads the table.
            this.calendar_info_work_order.DataBindingsForTasks.SetDataBinding(dataset, "Tasks");

            // Shows each bar's duration to the right of it, while the designer puts the task name
            // inside the bar.
            this.gantt_view_work_order.TimelineSettings.BarSettings.BarTextRight = BarTextField.Duration;

        }


        private void BindProjectData(System.Data.DataSet data)
        {

            DataTable dt_projects = new DataTable("Projects");
            dt_projects.Columns.Add("ProjectID", typeof(string));
            dt_projects.Columns.Add("ProjectKey", typeof(string));
            dt_projects.Columns.Add("ProjectName", typeof(string));
            dt_projects.Columns.Add("ProjectStartTime", typeof(System.DateTime));

            Guid guid = Guid.NewGuid();
            DateTime projStart;
            projStart = new DateTime();
            DateTime.TryParse("2014-01-17T00:00:00-05:00", out projStart);
            dt_projects.Rows.Add(
                guid,
                "projectKey",
                "Project",
                projStart
                );

            DataTable dt_tasks = new DataTable("Tasks");
            dt_tasks.Columns.Add("TaskID", typeof(string));
            dt_tasks.Columns.Add("ProjectKey", typeof(string));
            dt_tasks.Columns.Add("TaskName", typeof(string));
            dt_tasks.Columns.Add("TaskStartTime", typeof(System.DateTime));
            dt_tasks.Columns.Add("TaskDuration", typeof(System.TimeSpan));
            dt_tasks.Columns.Add("ParentTaskID", typeof(string));
            dt_tasks.Columns.Add("Constraint", typeof(int));
            dt_tasks.Columns.Add("TaskPercentComplete", typeof(string));
            dt_tasks.Columns.Add("AllProperties", typeof(byte[]));
            DateTime tskStart;
            tskStart = new DateTime();
            DateTime.TryParse("2014-01-17T18:24:16.9002971-05:00", out tskStart);
            guid = Guid.NewGuid();

            string s = "AAEAAAD/////AQAAAAAAAAAMAgAAAG9JbmZyYWdpc3RpY3M0Lldpbi5VbHRyYVdpblNjaGVkdWxlLnYxNC4xLCBWZXJzaW9uPTE0LjEuMC45MDAwLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPTdkZDVjMzE2M2YyY2QwY2IFAQAAACZJbmZyYWdpc3RpY3MuV2luLlVsdHJhV2luU2NoZWR1bGUuVGFzawgAAAACSWQSQ29uc3RyYWludERhdGVUaW1lCER1cmF0aW9uDkR1cmF0aW9uRm9ybWF0BE5hbWUPUGVyY2VudENvbXBsZXRlClByb2plY3RLZXkNU3RhcnREYXRlVGltZQMAAAABAAEAC1N5c3RlbS5HdWlkDQwICw0CAAAABP3///8LU3lzdGVtLkd1aWQLAAAAAl9hAl9iAl9jAl9kAl9lAl9mAl9nAl9oAl9pAl9qAl9rAAAAAAAAAAAAAAAIBwcCAgICAgICAqT0yfAl7LNJtt6hO06MmSUAAAAAAAAAAACAIajbBwAAAwAAAAYEAAAAEFRhc2sgRGVzY3JpcHRpb24AAAAABgUAAAAKcHJvamVjdEtledtnNnfI4dAICw==";

            byte[] byteString1 = System.Text.Encoding.Unicode.GetBytes(s);
            string s64 = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(s));
            byte[] b64 = Convert.FromBase64String(s);
            string c = System.Text.Encoding.UTF8.GetString(b64);

            byte[] byte_array = null;

            dt_tasks.Rows.Add(
                guid,
                "projectKey",
                "Task Description",
                tskStart,
                new TimeSpan(2, 0, 0, 0, 0),
                string.Empty,
                1,
                "",
                byte_array);


            byte[] byte_array2 = null;

            DataTable dt_owners = new DataTable("Owners");
            dt_owners.Columns.Add("Key", typeof(string));
            dt_owners.Columns.Add("Name", typeof(string));
            dt_owners.Columns.Add("EmailAddress", typeof(string));
            dt_owners.Columns.Add("Visible", typeof(bool));
            dt_owners.Columns.Add("AllProperties", typeof(byte[]));
            dt_owners.Rows.Add(
                "Person Name",
                "",
                "",
                true,
                byte_array2);


            DataSet ds = new DataSet("ProjectManager");
            ds.Tables.Add(dt_projects);
            ds.Tables.Add(dt_tasks);
            ds.Tables.Add(dt_owners);

            // ++++++++++++++++++++++++++++++++++++++++

            calendar_info_work_order.DataBindingsForTasks.BindingContextControl = this;
            calendar_info_work_order.DataBindingsForProjects.BindingContextControl = this;
            calendar_info_work_order.DataBindingsForOwners.BindingContextControl = this;

            calendar_info_work_order.DataBindingsForProjects.SetDataBinding(ds, "Projects");
            calendar_info_work_order.DataBindingsForProjects.IdMember = "ProjectID";
            calendar_info_work_order.DataBindingsForProjects.KeyMember = "ProjectKey";
            calendar_info_work_order.DataBindingsForProjects.NameMember = "ProjectName";
            calendar_info_work_order.DataBindingsForProjects.StartDateMember = "ProjectStartTime";

            calendar_info_work_order.DataBindingsForTasks.SetDataBinding(ds, "Tasks");
            calendar_info_work_order.DataBindingsForTasks.NameMember = "TaskName";
            calendar_info_work_order.DataBindingsForTasks.DurationMember = "TaskDuration";
            calendar_info_work_order.DataBindingsForTasks.StartDateTimeMember = "TaskStartTime";
            calendar_info_work_order.DataBindingsForTasks.IdMember = "TaskID";
            calendar_info_work_order.DataBindingsForTasks.ProjectKeyMember = "ProjectKey";
            calendar_info_work_order.DataBindingsForTasks.ParentTaskIdMember = "ParentTaskID";
            calendar_info_work_order.DataBindingsForTasks.ConstraintMember = "Constraint";
            calendar_info_work_order.DataBindingsForTasks.PercentCompleteMember = "TaskPercentComplete";
            calendar_info_work_order.DataBindingsForTasks.AllPropertiesMember = "AllProperties";

            calendar_info_work_order.DataBindingsForOwners.SetDataBinding(ds, "Owners");
            this.calendar_info_work_order.DataBindingsForOwners.BindingContextControl = this;
            this.calendar_info_work_order.DataBindingsForOwners.KeyMember = "Key";
            this.calendar_info_work_order.DataBindingsForOwners.NameMember = "Name";
            this.calendar_info_work_order.DataBindingsForOwners.EmailAddressMember = "EmailAddress";
            this.calendar_info_work_order.DataBindingsForOwners.VisibleMember = "Visible";
            this.calendar_info_work_order.DataBindingsForOwners.AllPropertiesMember = "AllProperties";

            this.gantt_view_work_order.Project = this.gantt_view_work_order.CalendarInfo.Projects[1];

        }


        private void BindProjectData(System.Data.DataSet ds_data, System.Data.DataTable dt_data)
        {


            calendar_info_work_order.DataBindingsForProjects.BindingContextControl = this;
            calendar_info_work_order.DataBindingsForTasks.BindingContextControl = this;
            calendar_info_work_order.DataBindingsForOwners.BindingContextControl = this;

            calendar_info_work_order.DataBindingsForProjects.SetDataBinding(ds_data, "Projects");
            calendar_info_work_order.DataBindingsForProjects.IdMember = "ProjectID";
            calendar_info_work_order.DataBindingsForProjects.KeyMember = "ProjectKey";
            calendar_info_work_order.DataBindingsForProjects.NameMember = "ProjectName";
            calendar_info_work_order.DataBindingsForProjects.StartDateMember = "ProjectStartTime";


            calendar_info_work_order.DataBindingsForTasks.SetDataBinding(dt_data, "");
            calendar_info_work_order.DataBindingsForTasks.IdMember = "BilagsNr";
            calendar_info_work_order.DataBindingsForTasks.ProjectKeyMember = "OpgTitle";
            calendar_info_work_order.DataBindingsForTasks.NameMember = "FakKundeNavn";
            calendar_info_work_order.DataBindingsForTasks.StartDateTimeMember = "OpgPlanStartDate";
            calendar_info_work_order.DataBindingsForTasks.DurationMember = "Alfa1";
            calendar_info_work_order.DataBindingsForTasks.ParentTaskIdMember = "OpgLoesning";
            calendar_info_work_order.DataBindingsForTasks.ConstraintMember = "Alfa2";
            calendar_info_work_order.DataBindingsForTasks.PercentCompleteMember = "Alfa3";





            calendar_info_work_order.DataBindingsForOwners.SetDataBinding(dt_data, "");
            this.calendar_info_work_order.DataBindingsForOwners.BindingContextControl = this;
            this.calendar_info_work_order.DataBindingsForOwners.KeyMember = "FakKundeNavn";
            this.calendar_info_work_order.DataBindingsForOwners.NameMember = "FakKundeAtt";
            this.calendar_info_work_order.DataBindingsForOwners.EmailAddressMember = "PDFEmail";
            this.calendar_info_work_order.DataBindingsForOwners.VisibleMember = "print_invoice";

            this.gantt_view_work_order.Project = this.gantt_view_work_order.CalendarInfo.Projects[1];
        }

        private void BindProjectData(System.Data.DataTable data)
        {


            calendar_info_work_order.DataBindingsForTasks.BindingContextControl = this;
            calendar_info_work_order.DataBindingsForProjects.BindingContextControl = this;
            calendar_info_work_order.DataBindingsForOwners.BindingContextControl = this;


            calendar_info_work_order.DataBindingsForProjects.IdMember = "BilagsNr";
            calendar_info_work_order.DataBindingsForProjects.KeyMember = "FakKundeNr";
            calendar_info_work_order.DataBindingsForProjects.NameMember = "OpgTitle";
            calendar_info_work_order.DataBindingsForProjects.StartDateMember = "BilagsDato";


            calendar_info_work_order.DataBindingsForTasks.SetDataBinding(data, "");
            calendar_info_work_order.DataBindingsForTasks.NameMember = "BilagsNr";


            calendar_info_work_order.DataBindingsForOwners.SetDataBinding(data, "");
            this.calendar_info_work_order.DataBindingsForOwners.BindingContextControl = this;
            this.calendar_info_work_order.DataBindingsForOwners.KeyMember = "FakKundeNr";
            this.calendar_info_work_order.DataBindingsForOwners.NameMember = "FakKundeNavn";
            this.calendar_info_work_order.DataBindingsForOwners.EmailAddressMember = "EmailAddress";
            this.calendar_info_work_order.DataBindingsForOwners.VisibleMember = "Visible";
            this.calendar_info_work_order.DataBindingsForOwners.AllPropertiesMember = "AllProperties";
            
            this.gantt_view_work_order.Project = this.gantt_view_work_order.CalendarInfo.Projects[1];
        }


        #endregion


        private void gantt_view_work_order_InitializeTaskGridRow(object sender, InitializeTaskGridRowEventArgs e)
        {
        }


        /// <summary>
        /// Stores the new active task in GantViewDraw's static ActiveTask and installs a fresh
        /// GantViewDraw as the chart's draw filter, so drawing can refer to the active task.
        /// </summary>
        private void gantt_view_work_order_ActiveTaskChanged(object sender, ActiveTaskChangedEventArgs e)
        {
            GantViewDraw.ActiveTask = e.ActiveTask;
            this.gantt_view_work_order.DrawFilter = new GantViewDraw();
        }

        /// <summary>
        /// Writes a dragged or resized bar's new dates back to the database for its work order.
        /// </summary>
        private void gantt_view_work_order_TaskElementDragComplete(object sender, Infragistics.Win.UltraWinGanttView.TaskElementDragCompleteEventArgs e)
        {


            using (db_conn conn = new db_conn())
            {
                int task_bilagsnr = 0;
                
                // Tag holds the BilagsNr set in CreateTables; if it does not parse, task_bilagsnr
                // stays 0.
                int.TryParse(e.Task.Tag.ToString(), out task_bilagsnr);
                // The new start and end come straight from the task after the drag, including any
                // time of day the drag produced.
                db_work_order_func.upd_startdate_enddate(task_bilagsnr, e.Task.StartDateTime, e.Task.EndDateTime, conn.da, conn.cn);
                

                int task_status = -1;

                if (this.cb_status.Value != null)
                {
                    int.TryParse(this.cb_status.Value.ToString(), out task_status);
                }

                string task_debitor = null;

                if (this.cb_debitors.Value != null)
                {
                    task_debitor = this.cb_debitors.Value.ToString();
                }
            }
        }


        #region test


        private void CreateProject()
        {

            quarterlyProject = this.calendar_info_work_order.Projects.Add("QuartlerlyProject", System.DateTime.Today);
            quarterlyProject.Key = projectKey;


            gantt_view_work_order.CalendarInfo = this.calendar_info_work_order;
            this.gantt_view_work_order.Project = this.gantt_view_work_order.CalendarInfo.Projects[1];

        }



        #endregion

        /// <summary>
        /// Shows in a message box the text of the project at index 1 of the calendar info's
        /// projects.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            LandaroMessageBox.Show(this.gantt_view_work_order.CalendarInfo.Projects[1].ToString());
        }

        /// <summary>
        /// Shared by both combo boxes, so changing status or debitor runs the same reload.
        /// </summary>
        private void cb_ValueChanged(object sender, EventArgs e)
        {

            Refresh_data();

        }

        /// <summary>
        /// Reads both combo selections and rebuilds the chart from them; CreateTables always runs
        /// before DataBindCalendarInfo because the binding needs the new dataset.
        /// </summary>
        private void Refresh_data()
        {
            int task_status = -1;

            if (this.cb_status.Value != null)
            {
                // A null status value leaves -1, meaning no status filter; a value that is not a
                // whole number makes TryParse set 0, which then filters on status 0.
                int.TryParse(this.cb_status.Value.ToString(), out task_status);
            }

            string task_debitor = null;

            if (this.cb_debitors.Value != null)
            {
                // The value is the owner key from the debitor list, or the special
                // "{unassigned_owner}" key, which CreateTables matches against an empty
                // FakKundeNr.
                task_debitor = this.cb_debitors.Value.ToString();
            }

            CreateTables(task_status, task_debitor);
            DataBindCalendarInfo();


        }
    }
}
