/*
 * Holds plain data records for a scheduler screen: appointment details, calendar owners, employees
 * currently working and work-order references. No type here has logic; every member is a stored
 * value whose default is set inline or comes from the language. AppointmentDetails carries the
 * scheduler's standard appointment values alongside work-order and internal-time fields, and
 * AppointmentToolTipForm reads some of those extra fields to build its text.
 */
using Infragistics.Win.UltraWinSchedule;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Landaro.Shared_forms.Schedule
{
    /// <summary>
    /// Carries one appointment's values. Nothing in the class keeps related fields in step, so
    /// callers must set each one they need.
    /// </summary>
    public class AppointmentDetails
    {
        public string tag { get; set; } //tag property. This property is not displayed by the scheduler, and is only for programmer usage. It could be the database ID of the appointment

        public string location { get; set; } //location property.

        /// <summary>
        /// new DateTime() is DateTime.MinValue, so an unset start or end reads as 01/01/0001 00:00
        /// rather than null.
        /// </summary>
        private DateTime _start_datetime = new DateTime(); //start date and time of the appointment.
        public DateTime start_datetime
        {
            get { return _start_datetime; }
            set { _start_datetime = value; }
        }

        private DateTime _end_datetime = new DateTime(); //end date and time of the appointment.
        public DateTime end_datetime
        {
            get { return _end_datetime; }
            set { _end_datetime = value; }
        }

        /// <summary>
        /// Stored on its own; nothing here copies start_datetime into it or compares the two.
        /// </summary>
        private DateTime _original_start_datetime = new DateTime(); //original_start_datetime
        public DateTime original_start_datetime
        {
            get { return _original_start_datetime; }
            set { _original_start_datetime = value; }
        }

        /// <summary>
        /// Separate from reminder_enabled below. Setting one does not change the other, so readers
        /// must agree on which flag to use.
        /// </summary>
        public bool has_reminder { get; set; } //reminderenabled.

        private Guid _recurrence_id = new Guid(); //recurrence_id
        public Guid recurrence_id
        {
            get { return _recurrence_id; }
            set { _recurrence_id = value; }
        }

        public string recurrence_description { get; set; } //recurrencedescription

        public bool removed { get; set; } //removed.

        public bool selected { get; set; } //selected item.

        public bool visible { get; set; } //visible item.

        public bool locked { get; set; } //locked item.

        /// <summary>
        /// Kept apart from start_datetime and end_datetime; neither pair is derived from the other.
        /// </summary>
        private DateTime _start_date = new DateTime();
        public DateTime start_date
        {
            get { return _start_date; }
            set { _start_date = value; }
        }

        private DateTime _end_date = new DateTime();
        public DateTime end_date
        {
            get { return _end_date; }
            set { _end_date = value; }
        }

        /// <summary>
        /// Untyped key that starts as null, so readers must cast it and check for null.
        /// </summary>
        public object data_key { get; set; } = null;

        public string subject { get; set; } = "";

        public string description { get; set; } = "";

        public bool all_day_event { get; set; } = false;

        public string owner_key { get; set; } = "";
        public string owner_name { get; set; } //name of the owner.

        /// <summary>
        /// Raw byte buffer that starts as null; nothing in this class fills or parses it.
        /// </summary>
        public byte[] all_properties { get; set; } = null;

        //Show reminder
        public bool reminder_enabled { get; set; } = false;  //reminder on or off
        public int reminder_interval { get; set; } = 0; //reminder interval according to the below selected reminder_units
        /// <summary>
        /// Starts as the enum member whose value is 0, not as a unit picked by name.
        /// </summary>
        public DisplayIntervalUnits reminder_units { get; set; } = 0; //reminder in minutes, hours, etc.

        public AppointmentRecurrence recurrence { get; set; } = null; //recurrence

        //The following values are in addition to the standard appointment values
        public string internal_description { get; set; } = string.Empty;  // Internal description (for employees only)

        /// <summary>
        /// AppointmentToolTipForm shows work_order_no when appointment_type is "workorder".
        /// </summary>
        public int work_order_no { get; set; } = 0;
        public string work_order_title { get; set; } = string.Empty;
        public int work_order_status_id { get; set; } = 0;
        public string work_order_status_text { get; set; } = string.Empty;

        public int internal_type { get; set; } = 0;  // The internal type: Looook svc_internal_times in db
        public string internal_type_name { get; set; } = "";
        /// <summary>
        /// Alias with no storage of its own: reading or writing internal_type_id reads or writes
        /// internal_type.
        /// </summary>
        public int internal_type_id { get => internal_type; set => internal_type = value; }
        public string internal_type_mobil_id { get; set; } = "";
        public string internal_note { get; set; } = "";
        public string mobil_id { get; set; } = "";
        public string mobil_timereg_id { get; set; } = "";

        /// <summary>
        /// The tooltip compares this with the exact lowercase strings "workorder" and "internal".
        /// Any other value, including the empty default, gives an empty description.
        /// </summary>
        public string appointment_type { get; set; } = string.Empty;

        /// <summary>
        /// Not computed from start_datetime and end_datetime, so it stays 0 unless set.
        /// </summary>
        public int duration_minutes { get; set; } = 0;
    }

    /// <summary>
    /// One calendar owner. visible starts as false, so a new owner is hidden until it is set.
    /// </summary>
    public class OwnerDetails
    {
        public int key { get; set; } = 0;
        public int index { get; set; } = 0;
        public string name { get; set; } = "";
        public string email_address { get; set; } = "";
        public bool visible { get; set; } = false;
        public byte[] all_properties { get; set; } = null;
        public int group_id { get; set; } = 0;
    }

    /// <summary>
    /// One employee on shift. on_break, current_break_start and current_break_start_display are set
    /// independently, so the display string can differ from the stored time.
    /// </summary>
    public class WorkingEmployee
    {
        public string employee_name { get; set; } = "";
        public System.Drawing.Image employee_image { get; set; } = null;

        DateTime _start = new DateTime();
        public DateTime start
        {
            get { return _start; }
            set { _start = value; }
        }

        DateTime _stop = new DateTime();
        public DateTime stop
        {
            get { return _stop; }
            set { _stop = value; }
        }

        public string breaks { get; set; } = "";
        public bool on_break { get; set; } = false;

        DateTime _current_break_start = new DateTime();
        public DateTime current_break_start
        {
            get { return _current_break_start; }
            set { _current_break_start = value; }
        }

        public string current_break_start_display { get; set; } = "";
        public int workorder_no { get; set; } = 0;
        public string workorder_name { get; set; } = "";
    }

    /// <summary>
    /// Pairs a work-order number with its mobile identifier, both empty or zero by default.
    /// </summary>
    public class WorkOrderItem
    {
        public string WorkOrderMobilId { get; set; } = "";
        public int WorkOrderNo { get; set; } = 0;
    }

}
