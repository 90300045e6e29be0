/*
 * Builds a form with a single-month schedule view above a timeline strip docked at the bottom,
 * both fed from one shared UltraCalendarInfo. On load, an in-memory DataSet with an appointments
 * table and an owners table is built and bound to the calendar info, and column names are mapped
 * to start, end, subject and owner key. Appointments are tied to owners by matching OwnerKey text
 * in both tables. InitializeComponent must run first, since it creates the controls and wires the
 * Load handler.
 */
using ViewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle;
using Landaro.Functions;
using Infragistics.Win.UltraWinSchedule;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


namespace Landaro.Shared_forms.Schedule { 
    public class MonthView : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private UltraMonthViewSingle ultraMonthViewSingle1;
        private UltraCalendarInfo ultraCalendarInfo1;
        private UltraTimelineView ultraTimelineView1;
        private UltraCalendarLook ultraCalendarLook1;

        public MonthView()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the Controls collection already holds both
            // schedule views.
            StyleLayout.InitializeControlsLayout(this.Controls);
        }

        /// <summary>
        /// Times are offsets from today's midnight, so the sample always lands near the current
        /// date; for example AddDays(-1).AddHours(8) gives 08:00 yesterday, ending at 10:00. Values
        /// in each row follow column order: ID, start, end, subject, owner key.
        /// </summary>
        private DataSet GetSampleData()
        {
            DataSet dsXmlAppointments = new DataSet();
            DataTable dtAppointments = dsXmlAppointments.Tables.Add("Appointments");
            dtAppointments.Columns.Add("AppointmentID", typeof(int));
            dtAppointments.Columns.Add("StartTime", typeof(DateTime));
            dtAppointments.Columns.Add("EndTime", typeof(DateTime));
            dtAppointments.Columns.Add("Subject", typeof(string));
            // Arbitrary member field
            dtAppointments.Columns.Add("OwnerKey", typeof(string));
            dtAppointments.Rows.Add(new object[] {"1",DateTime.Now.Date.AddDays(-1).AddHours(8),DateTime.Now.Date.AddDays(-1).AddHours(10),"Sprint Review","Charlie"});
            dtAppointments.Rows.Add(new object[] {"1",DateTime.Now.Date.AddDays(-2).AddHours(10),DateTime.Now.Date.AddDays(-2).AddHours(14),"Scrum Meet","Jamie"});
            dtAppointments.Rows.Add(new object[] {"1",DateTime.Now.Date.AddDays(1).AddHours(8),DateTime.Now.Date.AddDays(1).AddHours(10),"Status Meeting","Lukas"});
            dtAppointments.Rows.Add(new object[] {"1",DateTime.Now.Date.AddDays(1).AddHours(15),DateTime.Now.Date.AddDays(1).AddHours(18),"Feature Review","Lopez"});

            // Create an "owners" table for selecting appointments in the UI
            DataTable dtOwners = dsXmlAppointments.Tables.Add("Owners");
            dtOwners.Columns.Add("OwnerID", typeof(int));
            dtOwners.Columns.Add("Name", typeof(string));
            // This is the join value: each appointment's OwnerKey string matches the OwnerKey of
            // one row here.
            dtOwners.Columns.Add("OwnerKey", typeof(string));
            dtOwners.Rows.Add(new object[] {"1","Maria Charlie", "Charlie"});
            dtOwners.Rows.Add(new object[] {"2","John Jamie", "Jamie"});
            dtOwners.Rows.Add(new object[] {"3","Matthew Lukas", "Lukas"});
            dtOwners.Rows.Add(new object[] {"4","Leah Lopez", "Lopez"});

            return dsXmlAppointments;
        }

        private void MonthView_Load(object sender, EventArgs e)
        {
            DataSet ds = GetSampleData();

            // Hide the "unassigned" owner so that only actual owners will be shown.
            this.ultraCalendarInfo1.Owners.UnassignedOwner.Visible = false;

            // Bind to the appointments and owners in the dataset
            this.ultraCalendarInfo1.DataBindingsForAppointments.DataSource = ds.Tables["Appointments"];
            // Both bindings resolve through the form's binding context, which is set as
            // BindingContextControl in InitializeComponent.
            this.ultraCalendarInfo1.DataBindingsForOwners.DataSource = ds.Tables["Owners"];

            // Map the appointments member fields to their corresponding
            // columns in the "appointments" table
            this.ultraCalendarInfo1.DataBindingsForAppointments.StartDateTimeMember = "StartTime";
            this.ultraCalendarInfo1.DataBindingsForAppointments.EndDateTimeMember = "EndTime";
            this.ultraCalendarInfo1.DataBindingsForAppointments.SubjectMember = "Subject";
            this.ultraCalendarInfo1.DataBindingsForAppointments.OwnerKeyMember = "OwnerKey";

            // set the owners member fields to their corresponding columns
            // in the owners table
            this.ultraCalendarInfo1.DataBindingsForOwners.KeyMember = "OwnerKey";
            this.ultraCalendarInfo1.DataBindingsForOwners.NameMember = "Name";

            // set the calendar info property of the timeline and month views
            this.ultraTimelineView1.CalendarInfo = this.ultraCalendarInfo1;
            // Because both views share one calendar info, they show the same appointments and
            // owners.
            this.ultraMonthViewSingle1.CalendarInfo = this.ultraCalendarInfo1;

            // set the view style
            this.ultraCalendarLook1.ViewStyle = ViewStyle.Timeline;
            // Only the timeline is given this look, so the Timeline style applies to it and not to
            // the month view.
            this.ultraTimelineView1.CalendarLook = this.ultraCalendarLook1;
        }

        /// <summary>
        /// The calendar info and look were constructed with the components container, so disposing
        /// it releases them. The two views are child controls and are disposed through
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and EndInit bracket the property settings on both views, and SuspendLayout
        /// defers layout until ResumeLayout. The month view fills whatever space the bottom-docked
        /// timeline leaves.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraMonthViewSingle1 = new Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle();
            this.ultraCalendarInfo1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
            this.ultraTimelineView1 = new Infragistics.Win.UltraWinSchedule.UltraTimelineView();
            this.ultraCalendarLook1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewSingle1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTimelineView1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraMonthViewSingle1
            // 
            this.ultraMonthViewSingle1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraMonthViewSingle1.Location = new System.Drawing.Point(0, 0);
            this.ultraMonthViewSingle1.Name = "ultraMonthViewSingle1";
            this.ultraMonthViewSingle1.OwnerNavigationStyle = Infragistics.Win.UltraWinSchedule.OwnerNavigationStyle.Dropdown;
            this.ultraMonthViewSingle1.Size = new System.Drawing.Size(1117, 518);
            this.ultraMonthViewSingle1.TabIndex = 0;
            // 
            // ultraCalendarInfo1
            // 
            this.ultraCalendarInfo1.DataBindingsForAppointments.BindingContextControl = this;
            this.ultraCalendarInfo1.DataBindingsForOwners.BindingContextControl = this;
            // 
            // ultraTimelineView1
            // 
            this.ultraTimelineView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraTimelineView1.Location = new System.Drawing.Point(0, 518);
            this.ultraTimelineView1.Name = "ultraTimelineView1";
            this.ultraTimelineView1.Size = new System.Drawing.Size(1117, 228);
            this.ultraTimelineView1.TabIndex = 1;
            // 
            // MonthView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1117, 746);
            this.Controls.Add(this.ultraMonthViewSingle1);
            this.Controls.Add(this.ultraTimelineView1);
            this.Name = "MonthView";
            this.Text = "MonthView";
            this.Load += new System.EventHandler(this.MonthView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewSingle1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTimelineView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
