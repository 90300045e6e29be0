// Stand-in for the Infragistics library: schedule controls. The calendar combo is a date picker holding a value;
// the calendar info holds appointments and owners (filled from bound lists, an appointment's Tag from its bound
// AllProperties bytes; saved back on Save); the views are plain controls that list the calendar info's appointments
// in their date range.
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule.CalendarCombo;

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
    public class DateButton
    {
        public string Caption { get; set; }
        public DateTime Date { get; set; }
        public object Action { get; set; }
    }

    public class DateButtonsCollection : List<DateButton> { }
}

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
    public class AppointmentUIElement : Infragistics.Win.UIElement
    {
        public Appointment Appointment { get; set; }
    }
}

// Namespaces the program imports without naming a type of them.
namespace Infragistics.Win.UltraWinSchedule.Printing { internal static class NamespaceAnchor { } }
namespace Infragistics.Win.UltraWinSchedule.Layout { internal static class NamespaceAnchor { } }
namespace Infragistics.Win.UltraWinSchedule.Dialogs { internal static class NamespaceAnchor { } }
namespace Infragistics.Win.UltraWinSchedule.CalendarLook { internal static class NamespaceAnchor { } }
namespace Infragistics.Win.UltraWinSchedule.DateTimePicker { internal static class NamespaceAnchor { } }

namespace Infragistics.Win.UltraWinSchedule.TaskUI
{
    public enum BarTextField { None, Name, Duration, StartDate, EndDate, PercentComplete }
}

namespace Infragistics.Win.UltraWinSchedule
{
    public enum TimeDisplayStyleEnum { None, Clock, Time12Hour, Time24Hour }
    public enum MonthOrientation { DownThenAcross, AcrossThenDown }
    public enum ViewStyle { Standard, Office2003, Office2007, VisualStudio2005, Timeline }
    public enum DayViewGroupingStyle { DateWithinOwner, OwnerWithinDate }
    public enum TimelineViewOwnerGroupingStyle { Merged, Separate }
    public enum TimelineViewHeaderTextFormatStyle { FormatWithCulture, CustomString }
    public enum TimelineViewAppointmentTimeVisibility { Always, Never, StartTimeOnly, DurationOnly, ShowBoth }
    public enum TimeSlotInterval { FiveMinutes, SixMinutes, TenMinutes, FifteenMinutes, TwentyMinutes, ThirtyMinutes, SixtyMinutes }
    public enum OwnerNavigationStyle { Default, Scrollbar, Dropdown }
    public enum OwnerDisplayStyle { Merged, Separate }
    public enum DayOfWeekCaptionStyle { FirstLetter, ShortDescription, LongDescription }
    public enum DateIntervalUnits { Days, Weeks, Months, Years }
    public enum TimeIntervalUnits { Minutes, Hours }
    public enum DisplayIntervalUnits { Minutes, Hours, Days, Weeks, Months }

    public delegate void AppointmentEventHandler(object sender, AppointmentEventArgs e);
    public delegate void CancelableAppointmentEventHandler(object sender, CancelableAppointmentEventArgs e);
    public delegate void AppointmentsDragDropHandler(object sender, AppointmentsDragDropEventArgs e);
    public delegate void AppointmentsDraggingHandler(object sender, AppointmentsDraggingEventArgs e);
    public delegate void AppointmentResizedHandler(object sender, AppointmentResizedEventArgs e);
    public delegate void BeforeAppointmentEditEventHandler(object sender, BeforeAppointmentEditEventArgs e);
    public delegate void BeforeAppointmentEditedEventHandler(object sender, CancelableAppointmentEventArgs e);
    public delegate void MoreActivityIndicatorClickedEventHandler(object sender, MoreActivityIndicatorClickedEventArgs e);
    public delegate void SelectedDateTimeRangeChangingHandler(object sender, SelectedDateTimeRangeChangingEventArgs e);
    public delegate void AppointmentEnteringEditModeHandler(object sender, AppointmentEnteringEditModeEventArgs e);
    public delegate void AppointmentDataInitializedEventHandler(object sender, AppointmentDataInitializedEventArgs e);
    public delegate void ActiveOwnerChangedHandler(object sender, ActiveOwnerChangedEventArgs e);
    public delegate void ValidateAppointmentEventHandler(object sender, ValidateAppointmentEventArgs e);

    public class AppointmentEventArgs : EventArgs
    {
        public AppointmentEventArgs(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; }
    }
    public class CancelableAppointmentEventArgs : CancelEventArgs
    {
        public CancelableAppointmentEventArgs(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; }
    }
    public class BeforeAppointmentEditEventArgs : CancelableAppointmentEventArgs
    {
        public BeforeAppointmentEditEventArgs(Appointment appointment, bool isNew) : base(appointment) { IsNewAppointment = isNew; }
        public bool IsNewAppointment { get; }
    }
    public class AppointmentEnteringEditModeEventArgs : CancelableAppointmentEventArgs
    {
        public AppointmentEnteringEditModeEventArgs(Appointment appointment) : base(appointment) { }
    }
    public class AppointmentDataInitializedEventArgs : AppointmentEventArgs
    {
        public AppointmentDataInitializedEventArgs(Appointment appointment) : base(appointment) { }
    }
    public class ValidateAppointmentEventArgs : AppointmentEventArgs
    {
        public ValidateAppointmentEventArgs(Appointment appointment) : base(appointment) { }
        public bool SaveChanges { get; set; } = true;
        public bool CloseDialog { get; set; } = true;
        public string Message { get; set; }
    }
    public class AppointmentResizedEventArgs : AppointmentEventArgs
    {
        public AppointmentResizedEventArgs(Appointment appointment) : base(appointment) { }
    }
    public class AppointmentsDragDropEventArgs : CancelEventArgs
    {
        public AppointmentsDragDropEventArgs(IList<Appointment> appointments, Owner newOwner) { Appointments = new ReadOnlyAppointmentsCollection(appointments); NewOwner = newOwner; }
        public ReadOnlyAppointmentsCollection Appointments { get; }
        public Owner NewOwner { get; }
    }
    public class AppointmentsDraggingEventArgs : CancelEventArgs
    {
        public AppointmentsDraggingEventArgs(IList<Appointment> appointments) { Appointments = new ReadOnlyAppointmentsCollection(appointments); }
        public ReadOnlyAppointmentsCollection Appointments { get; }
        public Owner NewOwner { get; set; }
    }
    public class MoreActivityIndicatorClickedEventArgs : EventArgs
    {
        public MoreActivityIndicatorClickedEventArgs(Day day) { Day = day; }
        public Day Day { get; }
    }
    public class SelectedDateTimeRangeChangingEventArgs : CancelEventArgs
    {
        public SelectedDateTimeRangeChangingEventArgs(DateTimeRange newRange) { NewRange = newRange; }
        public DateTimeRange NewRange { get; }
    }
    public class ActiveOwnerChangedEventArgs : EventArgs
    {
        public ActiveOwnerChangedEventArgs(Owner oldOwner, Owner newOwner) { OldActiveOwner = oldOwner; NewActiveOwner = newOwner; }
        public Owner OldActiveOwner { get; }
        public Owner NewActiveOwner { get; }
    }

    /// <summary>A date picker that holds a date (or nothing: null).</summary>
    public class UltraCalendarCombo : System.Windows.Forms.DateTimePicker, ISupportInitialize
    {
        private bool _hasValue = true;
        private bool _setting;
        private DateTime _shown;

        public UltraCalendarCombo() { Format = DateTimePickerFormat.Short; _shown = base.Value; }

        /// <summary>The date held (a DateTime), or null when empty; text is parsed as a date.</summary>
        [Bindable(true)]
        public new object Value
        {
            get { return _hasValue ? (object)base.Value : null; }
            set
            {
                DateTime d = DateTime.Today;
                bool has = value is DateTime || (value != null && value != DBNull.Value && DateTime.TryParse(Convert.ToString(value), out d));
                if (value is DateTime) d = (DateTime)value;
                if (d < MinDate) d = MinDate; else if (d > MaxDate) d = MaxDate;
                bool changed = has != _hasValue;
                _hasValue = has;
                Format = has ? DateTimePickerFormat.Short : DateTimePickerFormat.Custom;
                if (!has) CustomFormat = " ";
                _setting = true;
                try
                {
                    if (base.Value != d) base.Value = d; else if (changed) OnValueChanged(EventArgs.Empty);
                }
                finally { _setting = false; }
            }
        }

        public DateTime DateTime { get { return base.Value; } set { Value = value; } }
        /// <summary>Text set (a bound date as text) is parsed as a date, with or without its time.</summary>
        public override string Text { get { return base.Text; } set { Value = value; } }
        /// <summary>When set, the user cannot change the date (the code still can).</summary>
        public bool ReadOnly { get; set; }
        public int NonAutoSizeHeight { get; set; }
        public bool WeekNumbersVisible { get; set; }
        public bool AllowNull { get; set; } = true;
        public Infragistics.Win.Appearance Appearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.UIElementBorderStyle BorderStyle { get; set; }
        public bool UseAppStyling { get; set; }
        public Infragistics.Win.DefaultableBoolean UseOsThemes { get; set; }
        public Infragistics.Win.DefaultableBoolean UseFlatMode { get; set; }
        public Infragistics.Win.ShowInkButton ShowInkButton { get; set; }
        public UltraCalendarInfo CalendarInfo { get; set; }
        public UltraCalendarLook CalendarLook { get; set; }
        /// <summary>
        /// Buttons added here are never shown in this stub, unlike Infragistics, which shows them
        /// in the drop-down calendar.
        /// </summary>
        public DateButtonsCollection DateButtons { get; } = new DateButtonsCollection();

        public event EventHandler AfterCloseUp;
        public event EventHandler AfterDropDown;

        protected override void OnValueChanged(EventArgs eventargs)
        {
            if (!_setting && ReadOnly)
            {
                _setting = true;
                try { base.Value = _shown; } finally { _setting = false; }
                return;
            }
            if (!_setting && !_hasValue) { _hasValue = true; Format = DateTimePickerFormat.Short; }
            _shown = base.Value;
            base.OnValueChanged(eventargs);
        }
        protected override void OnCloseUp(EventArgs eventargs) { base.OnCloseUp(eventargs); AfterCloseUp?.Invoke(this, eventargs); }
        protected override void OnDropDown(EventArgs eventargs) { base.OnDropDown(eventargs); AfterDropDown?.Invoke(this, eventargs); }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>An appointment: a time span with subject, description and an owner.</summary>
    public class Appointment
    {
        public Appointment() : this(DateTime.Now, DateTime.Now.AddHours(1)) { }
        public Appointment(DateTime start, DateTime end) { StartDateTime = start; EndDateTime = end; }

        internal UltraCalendarInfo Info;
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
        public TimeSpan Duration { get { return EndDateTime - StartDateTime; } set { EndDateTime = StartDateTime + value; } }
        public string Subject { get; set; } = "";
        public string Description { get; set; } = "";
        public string Location { get; set; } = "";
        public string OwnerKey { get; set; } = "";
        public bool AllDayEvent { get; set; }
        public bool Locked { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public object DataKey { get; set; }
        public object BindingListObject { get; internal set; }
        public Infragistics.Win.Appearance Appearance { get; set; } = new Infragistics.Win.Appearance();
        public UltraCalendarInfo CalendarInfo { get { return Info; } }
        public DateTime Start { get { return StartDateTime; } set { StartDateTime = value; } }
        public DateTime End { get { return EndDateTime; } set { EndDateTime = value; } }
        public Color BarColor { get; set; }
        public AppointmentReminder Reminder { get; set; }
        public AppointmentRecurrence Recurrence { get; set; }
        public Guid RecurrenceId { get; set; }
        public DateTime OriginalStartDateTime { get; set; }
        public bool IsRemoved { get { return Info == null || !Info.Appointments.Contains(this); } }

        public Owner Owner
        {
            get { return Info == null ? null : Info.Owners.GetItem(OwnerKey) ?? Info.Owners.UnassignedOwner; }
            set { OwnerKey = value?.Key ?? ""; }
        }
        public Day Day { get { return new Day(StartDateTime.Date, Info); } }
        public bool Selected
        {
            get { return Info != null && Info.SelectedAppointments.Contains(this); }
            set
            {
                if (Info == null || value == Selected) return;
                if (value) Info.SelectedAppointments.Add(this); else Info.SelectedAppointments.Remove(this);
            }
        }
        public bool IsSelected { get { return Selected; } }

        /// <summary>Writes the appointment back to the bound row it came from and returns its properties and Tag (as text) as bytes
        /// (kept in a bound AllProperties column, from which the bound appointment takes its Tag back).</summary>
        public byte[] Save()
        {
            Info?.DataBindingsForAppointments.WriteBack(this);
            var text = string.Join("\n", "Subject=" + Subject, "Description=" + Description, "StartDateTime=" + StartDateTime.ToString("o"),
                "EndDateTime=" + EndDateTime.ToString("o"), "OwnerKey=" + OwnerKey, "AllDayEvent=" + AllDayEvent) + (Tag == null ? "" : "\nTag=" + Tag);
            return System.Text.Encoding.UTF8.GetBytes(text);
        }
    }

    public class AppointmentReminder
    {
        public bool Enabled { get; set; }
        public int DisplayInterval { get; set; } = 15;
        public DisplayIntervalUnits DisplayIntervalUnits { get; set; }
    }

    /// <summary>How an appointment repeats; Description is the text shown for it.</summary>
    public class AppointmentRecurrence
    {
        public string Description { get; set; } = "";
    }

    public class TimeRange
    {
        public TimeRange(TimeSpan start, TimeSpan end) { StartTime = start; EndTime = end; }
        public TimeSpan StartTime { get; }
        public TimeSpan EndTime { get; }
    }

    public class DayOfWeekSettings
    {
        public DayOfWeekSettings(DayOfWeek day) { DayOfTheWeek = day; }
        public DayOfWeek DayOfTheWeek { get; }
        public Infragistics.Win.DefaultableBoolean IsWorkDay { get; set; }
        public List<TimeRange> WorkingHours { get; } = new List<TimeRange>();
    }

    public class DayOfWeekSettingsCollection
    {
        private readonly DayOfWeekSettings[] _days = Enumerable.Range(0, 7).Select(d => new DayOfWeekSettings((DayOfWeek)d)).ToArray();
        public DayOfWeekSettings this[DayOfWeek day] { get { return _days[(int)day]; } }
        public DayOfWeekSettings[] All { get { return (DayOfWeekSettings[])_days.Clone(); } }
    }

    public class Outlook2007ColorScheme
    {
        public Outlook2007ColorScheme(string name, Color baseColor) { Name = name; BaseColor = baseColor; }
        public string Name { get; }
        public Color BaseColor { get; }
        public bool AutoAssign { get; set; } = true;
    }

    /// <summary>The colour schemes owners can be given; schemes barred from automatic assignment are skipped.</summary>
    public class Outlook2007ColorSchemeCollection : IEnumerable<Outlook2007ColorScheme>
    {
        private readonly List<Outlook2007ColorScheme> _items = new List<Outlook2007ColorScheme>
        {
            new Outlook2007ColorScheme("Blue", Color.FromArgb(141, 178, 227)), new Outlook2007ColorScheme("Black", Color.FromArgb(83, 83, 83)),
            new Outlook2007ColorScheme("Green", Color.FromArgb(141, 193, 149)), new Outlook2007ColorScheme("Purple", Color.FromArgb(171, 157, 227)),
            new Outlook2007ColorScheme("Red", Color.FromArgb(227, 141, 141)), new Outlook2007ColorScheme("Orange", Color.FromArgb(242, 183, 120)),
        };
        public Outlook2007ColorScheme DefaultScheme { get { return _items[0]; } }
        public Outlook2007ColorScheme BaseColorBlue { get { return _items[0]; } }
        public Outlook2007ColorScheme BaseColorBlack { get { return _items[1]; } }
        public int Count { get { return _items.Count; } }
        public Outlook2007ColorScheme this[int index] { get { return _items[index]; } }
        public void DisallowAutoAssignment(Outlook2007ColorScheme scheme) { if (scheme != null) scheme.AutoAssign = false; }
        public IEnumerator<Outlook2007ColorScheme> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    public class Owner : Infragistics.Shared.KeyedSubObjectBase
    {
        internal OwnersCollection Collection;
        public Owner() { }
        public Owner(string key, string name) : base(key) { Name = name; }
        public string Name { get; set; } = "";
        public string EmailAddress { get; set; }
        public bool Visible { get; set; } = true;
        public object DataKey { get; set; }
        public object BindingListObject { get; internal set; }
        public bool IsUnassigned { get; internal set; }
        public bool Locked { get; set; }
        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }
        public Outlook2007ColorScheme Outlook2007ColorScheme { get; set; }
        public DayOfWeekSettingsCollection DayOfWeekSettings { get; } = new DayOfWeekSettingsCollection();
        public Infragistics.Win.Appearance HeaderAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance WorkingHourTimeSlotAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance NonWorkingHourTimeSlotAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance SelectedTimeSlotAppearance { get; set; } = new Infragistics.Win.Appearance();
        public override string ToString() { return Name; }
    }

    public class Day
    {
        private readonly UltraCalendarInfo _info;
        public Day(DateTime date, UltraCalendarInfo info = null) { Date = date.Date; _info = info; }
        public DateTime Date { get; }
        public DayOfWeek DayOfWeek { get { return Date.DayOfWeek; } }
        public bool Activated { get { return _info != null && _info.ActiveDay != null && _info.ActiveDay.Date == Date; } }
        public AppointmentsSubsetCollection Appointments
        {
            get { return new AppointmentsSubsetCollection(_info == null ? new List<Appointment>() : _info.Appointments.Where(a => a.StartDateTime.Date <= Date && a.EndDateTime >= Date).ToList()); }
        }
        public override string ToString() { return Date.ToShortDateString(); }
    }

    public class DateTimeRange
    {
        public DateTimeRange() { }
        public DateTimeRange(DateTime start, DateTime end) { StartDateTime = start; EndDateTime = end; }
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
    }

    public class ReadOnlyAppointmentsCollection : IEnumerable<Appointment>
    {
        protected readonly List<Appointment> Items;
        public ReadOnlyAppointmentsCollection(IEnumerable<Appointment> items) { Items = items == null ? new List<Appointment>() : items.ToList(); }
        public int Count { get { return Items.Count; } }
        public Appointment this[int index] { get { return Items[index]; } }
        public bool Contains(Appointment a) { return Items.Contains(a); }
        public IEnumerator<Appointment> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class AppointmentsSubsetCollection : ReadOnlyAppointmentsCollection
    {
        public AppointmentsSubsetCollection(IEnumerable<Appointment> items) : base(items) { }
    }

    public class AppointmentsCollection : IEnumerable<Appointment>
    {
        private readonly UltraCalendarInfo _info;
        private readonly List<Appointment> _items = new List<Appointment>();
        internal AppointmentsCollection(UltraCalendarInfo info) { _info = info; }

        public int Count { get { return _items.Count; } }
        public Appointment this[int index] { get { return _items[index]; } }
        public Appointment Add(DateTime start, DateTime end, string subject)
        {
            var a = new Appointment(start, end) { Subject = subject ?? "" };
            Add(a);
            return a;
        }
        public Appointment Add(DateTime start, string subject) { return Add(start, start.AddMinutes(30), subject); }
        public int Add(Appointment appointment)
        {
            appointment.Info = _info;
            _items.Add(appointment);
            _info.OnAppointmentAdded(appointment);
            return _items.Count - 1;
        }
        public void Remove(Appointment appointment)
        {
            _info.SelectedAppointments.Remove(appointment);
            if (_items.Remove(appointment)) { _info.DataBindingsForAppointments.Delete(appointment); _info.OnAppointmentRemoved(appointment); }
        }
        public void RemoveAt(int index) { Remove(_items[index]); }
        public void Clear() { _info.SelectedAppointments.Clear(); _items.Clear(); _info.Changed(); }
        public bool Contains(Appointment a) { return _items.Contains(a); }
        public int IndexOf(Appointment a) { return _items.IndexOf(a); }
        internal void Load(IEnumerable<Appointment> items) { _items.Clear(); foreach (var a in items) { a.Info = _info; _items.Add(a); } }
        public IEnumerator<Appointment> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    public class SelectedAppointmentsCollection : IEnumerable<Appointment>
    {
        private readonly UltraCalendarInfo _info;
        private readonly List<Appointment> _items = new List<Appointment>();
        internal SelectedAppointmentsCollection(UltraCalendarInfo info) { _info = info; }
        public int Count { get { return _items.Count; } }
        public Appointment this[int index] { get { return _items[index]; } }
        public void Add(Appointment a) { if (a != null && !_items.Contains(a)) { _items.Add(a); _info.OnSelectionChanged(); } }
        public void Remove(Appointment a) { if (_items.Remove(a)) _info.OnSelectionChanged(); }
        public void Clear() { if (_items.Count > 0) { _items.Clear(); _info.OnSelectionChanged(); } }
        public bool Contains(Appointment a) { return _items.Contains(a); }
        public IEnumerator<Appointment> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    public class OwnersCollection : IEnumerable<Owner>
    {
        private readonly UltraCalendarInfo _info;
        private readonly List<Owner> _items = new List<Owner>();
        internal OwnersCollection(UltraCalendarInfo info) { _info = info; }

        public Owner UnassignedOwner { get; } = new Owner("", "(Unassigned)") { IsUnassigned = true };
        public int Count { get { return _items.Count; } }
        public Owner this[int index] { get { return _items[index]; } }
        /// <summary>
        /// An unknown key gives null here, and so does a null or empty key; Infragistics throws for
        /// a key it does not hold, so callers that test for null work only in this stub.
        /// </summary>
        public Owner this[string key] { get { return GetItem(key); } }
        public Owner Add(string key, string name) { var o = new Owner(key, name); Add(o); return o; }
        public Owner Add(string key) { return Add(key, key); }
        public void Add(Owner owner) { owner.Collection = this; _items.Add(owner); _info.Changed(); }
        public int IndexOf(Owner owner) { return _items.IndexOf(owner); }
        public void Remove(Owner owner) { if (_items.Remove(owner)) _info.Changed(); }
        public void Clear() { _items.Clear(); _info.Changed(); }
        public bool Exists(string key) { return GetItem(key) != null; }
        public Owner GetItem(string key)
        {
            if (string.IsNullOrEmpty(key)) return null;
            return _items.FirstOrDefault(o => string.Equals(o.Key, key, StringComparison.OrdinalIgnoreCase));
        }
        public Owner GetItem(int index) { return _items[index]; }
        internal void Load(IEnumerable<Owner> owners) { _items.Clear(); foreach (var o in owners) { o.Collection = this; _items.Add(o); } }
        public IEnumerator<Owner> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    public class SelectedDateRangesCollection : IEnumerable<DateTimeRange>
    {
        private readonly List<DateTimeRange> _items = new List<DateTimeRange>();
        internal SelectedDateRangesCollection(UltraCalendarInfo info) { CalendarInfo = info; }
        public UltraCalendarInfo CalendarInfo { get; }
        public int Count { get { return _items.Count; } }
        public DateTimeRange this[int index] { get { return _items[index]; } }
        public DateTimeRange Add(DateTime date) { return Add(date, date); }
        public DateTimeRange Add(Day day) { return Add(day.Date, day.Date); }
        public DateTimeRange Add(DateTime start, DateTime end)
        {
            var r = new DateTimeRange(start.Date, end.Date);
            _items.Add(r);
            CalendarInfo.Changed();
            return r;
        }
        public void Clear() { _items.Clear(); CalendarInfo.Changed(); }
        public IEnumerator<DateTimeRange> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    /// <summary>Binds a list (DataTable, DataView, BindingSource, IList) to the calendar's objects by member names.
    /// The objects are rebuilt on the next read after the source, a member name or the list's rows change.</summary>
    public abstract class CalendarDataBindingBase
    {
        protected readonly UltraCalendarInfo Info;
        private readonly Dictionary<string, string> _members = new Dictionary<string, string>();
        private object _dataSource;
        private string _dataMember = "";
        private IBindingList _watched;
        private bool _dirty;
        protected bool Writing;
        protected CalendarDataBindingBase(UltraCalendarInfo info) { Info = info; }

        protected string Get([System.Runtime.CompilerServices.CallerMemberName] string name = null) { string v; return _members.TryGetValue(name, out v) ? v : ""; }
        protected void Set(string value, [System.Runtime.CompilerServices.CallerMemberName] string name = null) { _members[name] = value ?? ""; _dirty = _dataSource != null; }

        public object DataSource { get { return _dataSource; } set { SetDataBinding(value, _dataMember); } }
        public string DataMember { get { return _dataMember; } set { SetDataBinding(_dataSource, value); } }
        public Control BindingContextControl { get; set; }
        public BindingContext BindingContext { get; set; }
        public string KeyMember { get { return Get(); } set { Set(value); } }
        public string IdMember { get { return Get(); } set { Set(value); } }
        public string NameMember { get { return Get(); } set { Set(value); } }
        public string DataKeyMember { get { return Get(); } set { Set(value); } }
        public string AllPropertiesMember { get { return Get(); } set { Set(value); } }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            if (_watched != null) _watched.ListChanged -= OnListChanged;
            _dataSource = dataSource;
            _dataMember = dataMember ?? "";
            _watched = List as IBindingList;
            if (_watched != null) _watched.ListChanged += OnListChanged;
            _dirty = dataSource != null;
            Info.Changed();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e) { if (!Writing) { _dirty = true; Info.Changed(); } }

        /// <summary>Rebuilds the bound objects if anything changed since they were last read.</summary>
        internal void EnsureCurrent() { if (_dirty) { _dirty = false; Refresh(); } }

        protected IList List
        {
            get
            {
                if (_dataSource == null) return null;
                return ListBindingHelper.GetList(_dataSource, _dataMember) as IList;
            }
        }

        protected static object Read(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return null;
            var pd = TypeDescriptor.GetProperties(row).Find(member, true);
            var v = pd?.GetValue(row);
            return v == DBNull.Value ? null : v;
        }

        protected static void Write(object row, string member, object value)
        {
            if (row == null || string.IsNullOrEmpty(member)) return;
            var pd = TypeDescriptor.GetProperties(row).Find(member, true);
            if (pd == null || pd.IsReadOnly) return;
            var t = System.Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
            if (value != null && t != typeof(object) && !t.IsInstanceOfType(value)) value = Convert.ChangeType(value, t);
            pd.SetValue(row, value ?? (row is DataRowView ? (object)DBNull.Value : null));
        }

        protected abstract void Refresh();
    }

    public class AppointmentsDataBinding : CalendarDataBindingBase
    {
        internal AppointmentsDataBinding(UltraCalendarInfo info) : base(info) { }
        public string StartDateTimeMember { get { return Get(); } set { Set(value); } }
        public string EndDateTimeMember { get { return Get(); } set { Set(value); } }
        public string SubjectMember { get { return Get(); } set { Set(value); } }
        public string DescriptionMember { get { return Get(); } set { Set(value); } }
        public string OwnerKeyMember { get { return Get(); } set { Set(value); } }
        public string AllDayEventMember { get { return Get(); } set { Set(value); } }
        /// <summary>
        /// The reminder, recurrence, recurrence id and original start members are kept but never
        /// read by Refresh or written by WriteBack in this stub, so bound appointments never get a
        /// Reminder, Recurrence, RecurrenceId or OriginalStartDateTime from their rows, unlike
        /// Infragistics, which maps these columns both ways.
        /// </summary>
        public string ReminderEnabledMember { get { return Get(); } set { Set(value); } }
        public string ReminderIntervalMember { get { return Get(); } set { Set(value); } }
        public string ReminderUnitsMember { get { return Get(); } set { Set(value); } }
        public string RecurrenceMember { get { return Get(); } set { Set(value); } }
        public string RecurrenceIdMember { get { return Get(); } set { Set(value); } }
        public string OriginalStartDateTimeMember { get { return Get(); } set { Set(value); } }

        protected override void Refresh()
        {
            var list = List;
            if (list == null) return;
            var items = new List<Appointment>();
            foreach (object row in list)
            {
                var start = Read(row, StartDateTimeMember);
                if (!(start is DateTime)) continue;
                var end = Read(row, EndDateTimeMember);
                var a = new Appointment((DateTime)start, end is DateTime ? (DateTime)end : (DateTime)start)
                {
                    Subject = Convert.ToString(Read(row, SubjectMember)) ?? "",
                    Description = Convert.ToString(Read(row, DescriptionMember)) ?? "",
                    OwnerKey = Convert.ToString(Read(row, OwnerKeyMember)) ?? "",
                    AllDayEvent = Read(row, AllDayEventMember) is bool b && b,
                    DataKey = Read(row, DataKeyMember),
                    BindingListObject = row,
                    Tag = Read(row, AllPropertiesMember) is byte[] all ? System.Text.Encoding.UTF8.GetString(all).Split('\n').Where(l => l.StartsWith("Tag=")).Select(l => l.Substring(4)).LastOrDefault() : null,
                };
                items.Add(a);
            }
            Info.Appointments.Load(items);
            foreach (var a in items) Info.OnAppointmentDataInitialized(a);
        }

        internal void WriteBack(Appointment a)
        {
            // This stub writes no AllPropertiesMember column, so the bytes Save returns reach the
            // row only if the caller stores them there; Infragistics serializes the appointment
            // into that bound column itself when it updates the row.
            var row = a.BindingListObject;
            if (row == null)
            {
                var list = List as IBindingList;
                if (list == null || !list.AllowNew) return;
                row = list.AddNew();
                a.BindingListObject = row;
            }
            Writing = true;
            try
            {
                Write(row, StartDateTimeMember, a.StartDateTime);
                Write(row, EndDateTimeMember, a.EndDateTime);
                Write(row, SubjectMember, a.Subject);
                Write(row, DescriptionMember, a.Description);
                Write(row, OwnerKeyMember, a.OwnerKey);
                Write(row, AllDayEventMember, a.AllDayEvent);
                if (a.DataKey != null) Write(row, DataKeyMember, a.DataKey);
                (row as IEditableObject)?.EndEdit();
            }
            finally { Writing = false; }
        }

        internal void Delete(Appointment a)
        {
            var list = List;
            if (a.BindingListObject == null || list == null || list.IsReadOnly || list.IsFixedSize) return;
            Writing = true;
            try
            {
                if (a.BindingListObject is DataRowView drv) drv.Row.Delete();
                else list.Remove(a.BindingListObject);
            }
            finally { Writing = false; }
        }
    }

    public class OwnersDataBinding : CalendarDataBindingBase
    {
        internal OwnersDataBinding(UltraCalendarInfo info) : base(info) { }
        public string EmailAddressMember { get { return Get(); } set { Set(value); } }
        public string VisibleMember { get { return Get(); } set { Set(value); } }

        protected override void Refresh()
        {
            var list = List;
            if (list == null) return;
            var owners = new List<Owner>();
            foreach (object row in list)
            {
                var key = Convert.ToString(Read(row, KeyMember));
                if (string.IsNullOrEmpty(key)) continue;
                var vis = Read(row, VisibleMember);
                owners.Add(new Owner(key, Convert.ToString(Read(row, NameMember)) ?? key)
                {
                    EmailAddress = Convert.ToString(Read(row, EmailAddressMember)),
                    Visible = !(vis is bool) || (bool)vis,
                    DataKey = Read(row, DataKeyMember),
                    BindingListObject = row,
                });
            }
            Info.Owners.Load(owners);
        }
    }

    public class ProjectsDataBinding : CalendarDataBindingBase
    {
        internal ProjectsDataBinding(UltraCalendarInfo info) : base(info) { }
        public string StartDateMember { get { return Get(); } set { Set(value); } }

        protected override void Refresh()
        {
            var list = List;
            if (list == null) return;
            var projects = new List<Project>();
            foreach (object row in list)
            {
                var start = Read(row, StartDateMember);
                projects.Add(new Project
                {
                    Key = Convert.ToString(Read(row, KeyMember)),
                    Id = Read(row, IdMember),
                    Name = Convert.ToString(Read(row, NameMember)),
                    StartDate = start is DateTime ? (DateTime)start : DateTime.Today,
                    BindingListObject = row,
                });
            }
            Info.Projects.Load(projects);
        }
    }

    public class TasksDataBinding : CalendarDataBindingBase
    {
        internal TasksDataBinding(UltraCalendarInfo info) : base(info) { }
        public string StartDateTimeMember { get { return Get(); } set { Set(value); } }
        public string DurationMember { get { return Get(); } set { Set(value); } }
        public string ParentTaskIdMember { get { return Get(); } set { Set(value); } }
        public string ProjectKeyMember { get { return Get(); } set { Set(value); } }
        public string PercentCompleteMember { get { return Get(); } set { Set(value); } }
        public string ConstraintMember { get { return Get(); } set { Set(value); } }
        public string NotesMember { get { return Get(); } set { Set(value); } }

        protected override void Refresh()
        {
            var list = List;
            if (list == null) return;
            var tasks = new List<Task>();
            foreach (object row in list)
            {
                var start = Read(row, StartDateTimeMember);
                var dur = Read(row, DurationMember);
                var t = new Task
                {
                    Id = Read(row, IdMember),
                    Name = Convert.ToString(Read(row, NameMember)),
                    ProjectKey = Convert.ToString(Read(row, ProjectKeyMember)),
                    ParentTaskId = Read(row, ParentTaskIdMember),
                    Notes = Convert.ToString(Read(row, NotesMember)),
                    StartDateTime = start is DateTime ? (DateTime)start : DateTime.Today,
                    BindingListObject = row,
                };
                var pc = Read(row, PercentCompleteMember);
                if (pc != null) t.PercentComplete = Convert.ToSingle(pc);
                t.Duration = dur is TimeSpan ? (TimeSpan)dur : dur != null ? TimeSpan.FromDays(Convert.ToDouble(dur)) : TimeSpan.FromDays(1);
                tasks.Add(t);
            }
            Info.Tasks.Load(tasks);
        }
    }

    public class Project : Infragistics.Shared.KeyedSubObjectBase
    {
        public object Id { get; set; }
        public string Name { get; set; }
        public DateTime StartDate { get; set; }
        public object BindingListObject { get; internal set; }
        public bool IsUnassigned { get; internal set; }
        public override string ToString() { return Name; }
    }

    /// <summary>A task of a project (shown by the gantt view).</summary>
    public class Task
    {
        public object Id { get; set; }
        public string Name { get; set; }
        public string ProjectKey { get; set; }
        public object ParentTaskId { get; set; }
        public string Notes { get; set; }
        public DateTime StartDateTime { get; set; }
        public TimeSpan Duration { get; set; }
        public DateTime EndDateTime { get { return StartDateTime + Duration; } set { Duration = value - StartDateTime; } }
        public float PercentComplete { get; set; }
        public List<Owner> Resources { get; } = new List<Owner>();
        public TaskSettings TaskSettings { get; } = new TaskSettings();

        /// <summary>The task's properties as bytes (kept in a bound AllProperties column).</summary>
        public byte[] Save()
        {
            var text = string.Join("\n", "Name=" + Name, "Notes=" + Notes, "StartDateTime=" + StartDateTime.ToString("o"),
                "Duration=" + Duration.ToString("c"), "PercentComplete=" + PercentComplete.ToString(System.Globalization.CultureInfo.InvariantCulture),
                "Resources=" + string.Join(",", Resources.Select(o => o.Key)));
            return System.Text.Encoding.UTF8.GetBytes(text);
        }
        public object Tag { get; set; }
        public object BindingListObject { get; internal set; }
        public override string ToString() { return Name; }
    }

    public class TaskSettings
    {
        public object Tag { get; set; }
    }

    /// <summary>The projects of the calendar; index 0 is the unassigned project, the bound ones follow.</summary>
    public class ProjectsCollection : IEnumerable<Project>
    {
        private readonly List<Project> _items = new List<Project>();
        internal ProjectsCollection() { _items.Add(UnassignedProject); }
        public Project UnassignedProject { get; } = new Project { Key = "", Name = "(Unassigned)", IsUnassigned = true };
        public int Count { get { return _items.Count; } }
        public Project this[int index] { get { return _items[index]; } }
        /// <summary>
        /// An unknown key gives null here, unlike Infragistics, which throws for a key it does not
        /// hold.
        /// </summary>
        public Project this[string key] { get { return _items.FirstOrDefault(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase)); } }
        public Project Add(string key, string name) { var p = new Project { Key = key, Name = name, StartDate = DateTime.Today }; _items.Add(p); return p; }
        public Project Add(string name, DateTime startDate) { var p = new Project { Name = name, StartDate = startDate }; _items.Add(p); return p; }
        internal void Load(IEnumerable<Project> items) { _items.RemoveRange(1, _items.Count - 1); _items.AddRange(items); }
        public IEnumerator<Project> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    public class TasksCollection : IEnumerable<Task>
    {
        private readonly List<Task> _items = new List<Task>();
        public int Count { get { return _items.Count; } }
        public Task this[int index] { get { return _items[index]; } }
        public Task Add(DateTime start, TimeSpan duration, string name) { var t = new Task { StartDateTime = start, Duration = duration, Name = name }; _items.Add(t); return t; }
        internal void Load(IEnumerable<Task> items) { _items.Clear(); _items.AddRange(items); }
        public IEnumerator<Task> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    /// <summary>Holds the appointments, owners and selection the schedule views show.</summary>
    public class UltraCalendarInfo : Component, ISupportInitialize
    {
        public UltraCalendarInfo()
        {
            _appointments = new AppointmentsCollection(this);
            _owners = new OwnersCollection(this);
            SelectedAppointments = new SelectedAppointmentsCollection(this);
            SelectedDateRanges = new SelectedDateRangesCollection(this);
            DataBindingsForAppointments = new AppointmentsDataBinding(this);
            DataBindingsForOwners = new OwnersDataBinding(this);
            DataBindingsForTasks = new TasksDataBinding(this);
            DataBindingsForProjects = new ProjectsDataBinding(this);
        }
        public UltraCalendarInfo(IContainer container) : this() { container?.Add(this); }

        private readonly AppointmentsCollection _appointments;
        private readonly OwnersCollection _owners;
        private readonly ProjectsCollection _projects = new ProjectsCollection();
        private readonly TasksCollection _tasks = new TasksCollection();
        public AppointmentsCollection Appointments { get { DataBindingsForAppointments.EnsureCurrent(); return _appointments; } }
        public OwnersCollection Owners { get { DataBindingsForOwners.EnsureCurrent(); return _owners; } }
        public ProjectsCollection Projects { get { DataBindingsForProjects.EnsureCurrent(); return _projects; } }
        public TasksCollection Tasks { get { DataBindingsForTasks.EnsureCurrent(); return _tasks; } }
        public SelectedAppointmentsCollection SelectedAppointments { get; }
        public SelectedDateRangesCollection SelectedDateRanges { get; }
        public AppointmentsDataBinding DataBindingsForAppointments { get; }
        public OwnersDataBinding DataBindingsForOwners { get; }
        public TasksDataBinding DataBindingsForTasks { get; }
        public ProjectsDataBinding DataBindingsForProjects { get; }
        /// <summary>Setting it activates that day, as ActivateDay does.</summary>
        public Day ActiveDay { get { return _activeDay; } set { ActivateDay(value == null ? DateTime.Today : value.Date); } }
        private Day _activeDay = new Day(DateTime.Today);
        public DateTime MinDate { get; set; } = new DateTime(1900, 1, 1);
        public DateTime MaxDate { get; set; } = new DateTime(2100, 12, 31);
        public string SettingsKey { get; set; }
        /// <summary>
        /// LogicalDayOffset and LogicalDayDuration are stored but ignored by every view and by Day
        /// in this stub; in Infragistics they move where each shown day starts and ends.
        /// </summary>
        public TimeSpan LogicalDayOffset { get; set; }
        public TimeSpan LogicalDayDuration { get; set; } = TimeSpan.FromDays(1);
        public object Tag { get; set; }
        public List<Owner> VisibleOwners { get { return Owners.Where(o => o.Visible).ToList(); } }

        public event AppointmentEventHandler AfterAppointmentAdded;
        public event EventHandler AfterAppointmentRemoved;
        public event AppointmentDataInitializedEventHandler AppointmentDataInitialized;
        public event ValidateAppointmentEventHandler ValidateAppointment;
        public event EventHandler AfterSelectedAppointmentsChange;
        public event EventHandler AfterActiveDayChanged;
        internal event EventHandler ContentChanged;

        public Day ActivateDay(DateTime date)
        {
            _activeDay = new Day(date, this);
            AfterActiveDayChanged?.Invoke(this, EventArgs.Empty);
            Changed();
            return ActiveDay;
        }
        public int GetWeekNumberForDate(DateTime date)
        {
            var c = System.Globalization.CultureInfo.CurrentCulture;
            return c.Calendar.GetWeekOfYear(date, c.DateTimeFormat.CalendarWeekRule, c.DateTimeFormat.FirstDayOfWeek);
        }
        public AppointmentsSubsetCollection GetAppointmentsInRange(DateTime start, DateTime end)
        {
            return new AppointmentsSubsetCollection(Appointments.Where(a => a.StartDateTime < end && a.EndDateTime >= start));
        }

        /// <summary>Raises ValidateAppointment for an edited appointment and saves it when the handler lets it.</summary>
        public bool Validate(Appointment a)
        {
            var e = new ValidateAppointmentEventArgs(a);
            ValidateAppointment?.Invoke(this, e);
            if (e.SaveChanges) a.Save();
            return e.SaveChanges;
        }

        internal void OnAppointmentAdded(Appointment a) { AfterAppointmentAdded?.Invoke(this, new AppointmentEventArgs(a)); Changed(); }
        internal void OnAppointmentRemoved(Appointment a) { AfterAppointmentRemoved?.Invoke(this, EventArgs.Empty); Changed(); }
        internal void OnAppointmentDataInitialized(Appointment a) { AppointmentDataInitialized?.Invoke(this, new AppointmentDataInitializedEventArgs(a)); }
        internal void OnSelectionChanged() { AfterSelectedAppointmentsChange?.Invoke(this, EventArgs.Empty); Changed(); }
        internal void Changed() { ContentChanged?.Invoke(this, EventArgs.Empty); }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class UltraCalendarLook : Component, ISupportInitialize
    {
        public UltraCalendarLook() { }
        public UltraCalendarLook(IContainer container) : this() { container?.Add(this); }
        public ViewStyle ViewStyle { get; set; }
        public string SettingsKey { get; set; }
        public Outlook2007ColorSchemeCollection Outlook2007ColorSchemes { get; } = new Outlook2007ColorSchemeCollection();
        public Infragistics.Win.Appearance Appearance { get; set; } = new Infragistics.Win.Appearance();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A header interval of the timeline view.</summary>
    public abstract class DateTimeInterval
    {
        public int Interval { get; set; } = 1;
        public string HeaderTextFormat { get; set; }
        public TimelineViewHeaderTextFormatStyle HeaderTextFormatStyle { get; set; }
        public Infragistics.Win.TextOrientationInfo HeaderTextOrientation { get; set; }
        public virtual void Reset() { Interval = 1; HeaderTextFormat = null; HeaderTextFormatStyle = TimelineViewHeaderTextFormatStyle.FormatWithCulture; HeaderTextOrientation = null; }
    }

    public class TimeInterval : DateTimeInterval
    {
        public TimeInterval() { }
        public TimeInterval(int interval, TimeIntervalUnits units) { Interval = interval; IntervalUnits = units; }
        public TimeIntervalUnits IntervalUnits { get; set; }
        public override void Reset() { base.Reset(); IntervalUnits = TimeIntervalUnits.Minutes; }
    }

    public class DateInterval : DateTimeInterval
    {
        public DateInterval() { }
        public DateInterval(int interval, DateIntervalUnits units) { Interval = interval; IntervalUnits = units; }
        public DateIntervalUnits IntervalUnits { get; set; }
        public override void Reset() { base.Reset(); IntervalUnits = DateIntervalUnits.Days; }
    }

    public class AppointmentDisplaySettings
    {
        public TimelineViewAppointmentTimeVisibility TimeVisibility { get; set; }
        public Infragistics.Win.DefaultableBoolean DisplaySubject { get; set; }
        public Infragistics.Win.DefaultableBoolean DisplayLocation { get; set; }
        public Infragistics.Win.DefaultableBoolean DisplayAppearanceImage { get; set; }
        public object ReminderIndicatorVisibility { get; set; }
        public object RecurrenceIndicatorVisibility { get; set; }
        public object DateTimeContinuationIndicatorVisibility { get; set; }
        public object BarColorIndicatorVisibility { get; set; }
        public int BarColorIndicatorHeight { get; set; }
    }

    public class TimeSlot
    {
        public TimeSlot(DateTime start, DateTime end) { StartDateTime = start; EndDateTime = end; }
        public DateTime StartDateTime { get; }
        public DateTime EndDateTime { get; }
        public DateTime StartTime { get { return StartDateTime; } }
        public DateTime EndTime { get { return EndDateTime; } }
        public Infragistics.Win.Appearance WorkingHourAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance NonWorkingHourAppearance { get; set; } = new Infragistics.Win.Appearance();
    }

    /// <summary>Base of the schedule views: shows the calendar info's appointments of its visible dates as a list.</summary>
    public abstract class UltraScheduleControlBase : Control, ISupportInitialize
    {
        private UltraCalendarInfo _info;
        private readonly ListBox _list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None };
        private List<Appointment> _shown = new List<Appointment>();

        /// <summary>
        /// The view is a plain ListBox with one text line per appointment, so the Appearance,
        /// BarColor and layout settings change nothing here, unlike Infragistics, which draws
        /// appointments in a time and day grid. In this stub the user cannot drag, resize or create
        /// appointments, so AppointmentsDragDrop, AppointmentsDragging, AppointmentResized,
        /// BeforeAppointmentEdited, MoreActivityIndicatorClicked, SelectedDateTimeRangeChanging and
        /// PropertyChanged are never raised.
        /// </summary>
        protected UltraScheduleControlBase()
        {
            Controls.Add(_list);
            _list.SelectedIndexChanged += (s, e) =>
            {
                if (_info == null || _syncing) return;
                _info.SelectedAppointments.Clear();
                if (_list.SelectedIndex < 0 || _list.SelectedIndex >= _shown.Count) return;
                var a = _shown[_list.SelectedIndex];
                _info.SelectedAppointments.Add(a);
                if (a.Owner != null && !a.Owner.IsUnassigned) ActiveOwner = a.Owner;
            };
            // Double-clicking only raises BeforeAppointmentEdit and AppointmentEnteringEditMode;
            // this stub ignores AutoAppointmentDialog and never opens an appointment dialog,
            // unlike Infragistics, which shows its dialog when that property is true.
            _list.DoubleClick += (s, e) =>
            {
                if (_list.SelectedIndex < 0 || _list.SelectedIndex >= _shown.Count) return;
                var a = _shown[_list.SelectedIndex];
                var be = new BeforeAppointmentEditEventArgs(a, false);
                BeforeAppointmentEdit?.Invoke(this, be);
                if (!be.Cancel)
                {
                    var ee = new AppointmentEnteringEditModeEventArgs(a);
                    AppointmentEnteringEditMode?.Invoke(this, ee);
                }
            };
            _list.MouseDown += (s, e) => OnMouseDown(e);
            _list.MouseMove += (s, e) => OnMouseMove(e);
            _list.MouseLeave += (s, e) => OnMouseLeave(e);
        }

        public UltraCalendarInfo CalendarInfo
        {
            get { return _info; }
            set
            {
                if (_info != null) _info.ContentChanged -= InfoChanged;
                _info = value;
                if (_info != null) _info.ContentChanged += InfoChanged;
                RefreshList();
            }
        }
        public UltraCalendarLook CalendarLook { get; set; }
        public Infragistics.Win.Appearance Appearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.UIElementBorderStyle BorderStyle { get; set; }
        public bool UseAppStyling { get; set; }
        public Infragistics.Win.DefaultableBoolean UseOsThemes { get; set; }
        public Infragistics.Win.DefaultableBoolean UseFlatMode { get; set; }
        public bool AutoAppointmentDialog { get; set; } = true;
        /// <summary>
        /// AutoAppointmentCreate is ignored in this stub: typing over the view creates no
        /// appointment, unlike Infragistics when this is true.
        /// </summary>
        public bool AutoAppointmentCreate { get; set; } = true;
        public int MaximumOwnersInView { get; set; }
        public OwnerDisplayStyle OwnerDisplayStyle { get; set; }
        public OwnerNavigationStyle OwnerNavigationStyle { get; set; }
        public TimeDisplayStyleEnum TimeDisplayStyle { get; set; }
        public bool AppointmentEndTimeVisible { get; set; }
        /// <summary>
        /// Neither filter is ever called in this stub, since nothing is drawn through UI elements;
        /// Infragistics calls them while it builds and paints its elements.
        /// </summary>
        public Infragistics.Win.IUIElementDrawFilter DrawFilter { get; set; }
        public Infragistics.Win.IUIElementCreationFilter CreationFilter { get; set; }
        private Owner _activeOwner;
        public Owner ActiveOwner
        {
            get { return _activeOwner; }
            set { var old = _activeOwner; _activeOwner = value; if (old != value) ActiveOwnerChanged?.Invoke(this, new ActiveOwnerChangedEventArgs(old, value)); }
        }

        public event AppointmentsDragDropHandler AppointmentsDragDrop;
        public event AppointmentsDraggingHandler AppointmentsDragging;
        public event AppointmentResizedHandler AppointmentResized;
        public event BeforeAppointmentEditEventHandler BeforeAppointmentEdit;
        public event BeforeAppointmentEditedEventHandler BeforeAppointmentEdited;
        public event AppointmentEnteringEditModeHandler AppointmentEnteringEditMode;
        public event MoreActivityIndicatorClickedEventHandler MoreActivityIndicatorClicked;
        public event ActiveOwnerChangedHandler ActiveOwnerChanged;
        public event SelectedDateTimeRangeChangingHandler SelectedDateTimeRangeChanging;

        /// <summary>The first date this view shows (the active day).</summary>
        protected virtual DateTime FirstVisibleDate { get { return (_info?.ActiveDay?.Date ?? DateTime.Today); } }
        protected virtual int VisibleDays { get { return 1; } }

        private bool _syncing;
        private void InfoChanged(object sender, EventArgs e) { RefreshList(); }

        private void RefreshList()
        {
            if (_info == null) { _list.Items.Clear(); _shown.Clear(); return; }
            var from = FirstVisibleDate.Date;
            var to = from.AddDays(VisibleDays);
            _shown = _info.Appointments.Where(a => a.Visible && a.StartDateTime < to && a.EndDateTime >= from)
                .Where(a => a.Owner == null || a.Owner.Visible || a.Owner.IsUnassigned)
                .OrderBy(a => a.StartDateTime).ToList();
            _syncing = true;
            try
            {
                _list.BeginUpdate();
                _list.Items.Clear();
                foreach (var a in _shown)
                    _list.Items.Add(a.StartDateTime.ToString("g") + " - " + a.EndDateTime.ToString("t") + "  " + a.Subject + (a.Owner != null && !a.Owner.IsUnassigned ? "  (" + a.Owner.Name + ")" : ""));
                _list.EndUpdate();
                var sel = _shown.FindIndex(a => _info.SelectedAppointments.Contains(a));
                _list.SelectedIndex = sel;
            }
            finally { _syncing = false; }
        }

        public Appointment AppointmentFromPoint(Point point)
        {
            int i = _list.IndexFromPoint(_list.PointToClient(PointToScreen(point)));
            return i >= 0 && i < _shown.Count ? _shown[i] : null;
        }
        public Appointment GetAppointmentFromPoint(Point point) { return AppointmentFromPoint(point); }
        public Appointment GetAppointmentFromPoint(int x, int y) { return AppointmentFromPoint(new Point(x, y)); }
        public Infragistics.Win.UIElement UIElement { get { return new Infragistics.Win.UIElement { Rect = ClientRectangle, Control = this }; } }
        public event Infragistics.Win.PropertyChangedEventHandler PropertyChanged;
        public Owner OwnerFromPoint(Point point) { return AppointmentFromPoint(point)?.Owner ?? ActiveOwner; }
        /// <summary>
        /// The result is the start of the appointment under the point, or the first visible date
        /// when there is none, never the time slot under the point as in Infragistics; so
        /// OwnerFromPoint and GetDayFromPoint also fall back to the active owner and the first
        /// visible day.
        /// </summary>
        public DateTime? DateTimeFromPoint(Point point) { return AppointmentFromPoint(point)?.StartDateTime ?? FirstVisibleDate; }
        public Day GetDayFromPoint(Point point) { return new Day(DateTimeFromPoint(point) ?? FirstVisibleDate, _info); }
        public Day GetDayFromPoint(int x, int y) { return GetDayFromPoint(new Point(x, y)); }
        public void EnsureAppointmentVisible(Appointment appointment) { if (appointment != null && _info != null) _info.ActivateDay(appointment.StartDateTime); }
        public override void Refresh() { RefreshList(); base.Refresh(); }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class UltraDayView : UltraScheduleControlBase
    {
        public TimeSlotInterval TimeSlotInterval { get; set; } = TimeSlotInterval.ThirtyMinutes;
        public bool ScrollbarVisible { get; set; } = true;
        public Infragistics.Win.DefaultableBoolean ShowOwnerHeader { get; set; }
        public bool HideTimeSlotDescriptorArea { get; set; }
        public DayViewGroupingStyle GroupingStyle { get; set; }
        public Color IdleTimeBarColor { get; set; }
        /// <summary>
        /// This always gives the first thirty minutes of the shown day, whatever the user selected,
        /// unlike Infragistics, which returns the selected slots.
        /// </summary>
        public DateTimeRange SelectedTimeSlotRange { get { return new DateTimeRange(FirstVisibleDate, FirstVisibleDate.AddMinutes(30)); } }
        private List<TimeSlot> _slots;
        /// <summary>The time slots of the active day, one per TimeSlotInterval.</summary>
        public List<TimeSlot> TimeSlots
        {
            get
            {
                var d = FirstVisibleDate.Date;
                int[] minutes = { 5, 6, 10, 15, 20, 30, 60 };
                int m = minutes[(int)TimeSlotInterval];
                if (_slots == null || _slots.Count != 24 * 60 / m || _slots[0].StartDateTime != d)
                    _slots = Enumerable.Range(0, 24 * 60 / m).Select(i => new TimeSlot(d.AddMinutes(m * i), d.AddMinutes(m * (i + 1)))).ToList();
                return _slots;
            }
        }
        public Infragistics.Win.Appearance WorkingHourTimeSlotAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance NonWorkingHourTimeSlotAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance SelectedTimeSlotAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance SelectedVisibleDayAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance TimeSlotDescriptorAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance EditAppearance { get; set; } = new Infragistics.Win.Appearance();
    }

    public class UltraWeekView : UltraScheduleControlBase
    {
        protected override DateTime FirstVisibleDate { get { var d = base.FirstVisibleDate; return d.AddDays(-(((int)d.DayOfWeek + 6) % 7)); } }
        protected override int VisibleDays { get { return 7; } }
    }

    public abstract class UltraMonthViewSingleBase : UltraScheduleControlBase
    {
        protected override DateTime FirstVisibleDate { get { var d = base.FirstVisibleDate; return new DateTime(d.Year, d.Month, 1); } }
        protected override int VisibleDays { get { var d = FirstVisibleDate; return DateTime.DaysInMonth(d.Year, d.Month); } }
    }

    public class UltraMonthViewSingle : UltraMonthViewSingleBase { }

    /// <summary>Several months side by side: a month calendar that activates the clicked day.</summary>
    public class UltraMonthViewMulti : Control, ISupportInitialize
    {
        private readonly MonthCalendar _cal = new MonthCalendar { Dock = DockStyle.Fill, MaxSelectionCount = 1 };
        private UltraCalendarInfo _info;
        public UltraMonthViewMulti()
        {
            Controls.Add(_cal);
            // Only a click here moves the active day. A later ActivateDay from code does not move
            // this calendar, since the setter below only copies the date once. The calendar also
            // marks no days that have appointments, and the orientation, caption and border
            // settings change nothing in this stub, unlike Infragistics.
            _cal.DateSelected += (s, e) => { if (_info != null) { _info.SelectedDateRanges.Clear(); _info.SelectedDateRanges.Add(e.Start); _info.ActivateDay(e.Start); } };
        }
        public UltraCalendarInfo CalendarInfo
        {
            get { return _info; }
            set { _info = value; if (_info?.ActiveDay != null) _cal.SetDate(_info.ActiveDay.Date); }
        }
        public UltraCalendarLook CalendarLook { get; set; }
        public MonthOrientation MonthOrientation { get; set; }
        public Size MonthDimensions { get { return _cal.CalendarDimensions; } set { _cal.CalendarDimensions = value; } }
        public bool WeekNumbersVisible { get { return _cal.ShowWeekNumbers; } set { _cal.ShowWeekNumbers = value; } }
        public Infragistics.Win.DefaultableBoolean UseOsThemes { get; set; }
        public DayOfWeekCaptionStyle DayOfWeekCaptionStyle { get; set; }
        public Infragistics.Win.UIElementButtonStyle ButtonStyle { get; set; }
        public Infragistics.Win.UIElementBorderStyle BorderStyle { get; set; }
        public Infragistics.Win.UIElementBorderStyle BorderStyleCalendar { get; set; }
        public Infragistics.Win.UIElementBorderStyle BorderStyleDay { get; set; }
        public Infragistics.Win.UIElementBorderStyle BorderStyleMonthHeader { get; set; }
        public Infragistics.Win.UIElementBorderStyle BorderStyleMonthPopup { get; set; }
        public Infragistics.Win.Appearance Appearance { get; set; } = new Infragistics.Win.Appearance();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class UltraTimelineView : UltraScheduleControlBase
    {
        /// <summary>
        /// The intervals and display settings of the timeline are kept but never used in this stub,
        /// which lists one day's appointments as text.
        /// </summary>
        public DateTimeInterval PrimaryInterval { get; set; } = new DateInterval();
        public List<DateTimeInterval> AdditionalIntervals { get; } = new List<DateTimeInterval>();
        public AppointmentDisplaySettings AppointmentDisplaySettings { get; } = new AppointmentDisplaySettings();
        public TimelineViewOwnerGroupingStyle OwnerGroupingStyle { get; set; }
        /// <summary>
        /// This always gives the whole first shown day, whatever the user selected, unlike
        /// Infragistics, which returns the selected range.
        /// </summary>
        public DateTimeRange SelectedDateTimeRange { get { return new DateTimeRange(FirstVisibleDate, FirstVisibleDate.AddDays(1)); } }
        public bool OwnerHeaderImageVisible { get; set; }
        public Infragistics.Win.DefaultableBoolean OwnerHeadersVisible { get; set; }
        public Size OwnerHeaderImageSize { get; set; }
        public object OwnerHeaderTextOrientation { get; set; }
        public object OwnerScrollBarVisibility { get; set; }
        public object OwnerSizing { get; set; }
        public bool ColumnHeaderImageVisible { get; set; }
        public int ColumnWidth { get; set; }
        public int ActivityHeight { get; set; }
        public TimeSpan MinimumAppointmentResizeDuration { get; set; }
        public TimeSpan MinimumActivityDuration { get; set; }
        public bool AllowAppointmentResize { get; set; } = true;
        public Infragistics.Win.DefaultableBoolean AlignActivityWithPrimaryInterval { get; set; }
        public object AppointmentDragMode { get; set; }
        public object AppointmentVisibility { get; set; }
        public object AppointmentToolTipVisibility { get; set; }
        public object HolidayVisibility { get; set; }
        public object HolidayToolTipVisibility { get; set; }
        public Infragistics.Win.Appearance ColumnHeaderAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance OwnerHeaderAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance SelectedDateTimeRangeAppearance { get; set; } = new Infragistics.Win.Appearance();

    }
}
namespace Infragistics.Win.UltraWinSchedule
{
    // The database-support base of the schedule samples: the screens hold a field of it and call no member.
    public abstract class WinScheduleDatabaseSupportBase { }
    public enum TimelineViewOwnerScrollBarVisibility { ShowAlways }
    public enum TimelineViewOwnerSizing { ExpandOwners }
    public enum TimelineViewBarColorIndicatorVisibility { ShowAlways }
    public enum TimelineViewDateTimeContinuationIndicatorVisibility { ShowBoth }
    public enum TimelineViewRecurrenceIndicatorVisibility { ShowRegular }
    public enum TimelineViewReminderIndicatorVisibility { ShowAll }
    public enum TimelineViewAppointmentDragMode { Activities }
    public enum TimelineViewActivityToolTipVisibility { ShowOnHover, Hide }
    public enum TimelineViewAppointmentVisibility { ShowActivity }
    public enum TimelineViewHolidayVisibility { Never }
    public enum TaskField { RowNumber, Title, Duration, StartDateTime, EndDateTime, PercentComplete, Resources, Dependencies, Deadline, Constraint, ConstraintDateTime, Milestone, Notes }
}
