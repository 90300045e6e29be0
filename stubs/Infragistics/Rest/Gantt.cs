// Stand-in for the Infragistics library: the gantt view, a plain control that lists the tasks of its project
// (from the calendar info it shows) and raises ActiveTaskChanged when a task is selected.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinGanttView
{
    public enum AutoDisplayTaskDialog { Default, None, OnDoubleClick }
    public enum AutoDisplayDefaultContextMenu { Default, None, Always }

    public delegate void TaskElementDragCompleteHandler(object sender, TaskElementDragCompleteEventArgs e);
    public delegate void ActiveTaskChangedHandler(object sender, ActiveTaskChangedEventArgs e);
    public delegate void InitializeTaskGridRowHandler(object sender, InitializeTaskGridRowEventArgs e);

    public class TaskElementDragCompleteEventArgs : EventArgs
    {
        public TaskElementDragCompleteEventArgs(Infragistics.Win.UltraWinSchedule.Task task) { Task = task; }
        public Infragistics.Win.UltraWinSchedule.Task Task { get; }
    }
    public class ActiveTaskChangedEventArgs : EventArgs
    {
        public ActiveTaskChangedEventArgs(Infragistics.Win.UltraWinSchedule.Task task) { ActiveTask = task; }
        public Infragistics.Win.UltraWinSchedule.Task ActiveTask { get; }
    }
    public class InitializeTaskGridRowEventArgs : EventArgs
    {
        public InitializeTaskGridRowEventArgs(Infragistics.Win.UltraWinSchedule.Task task) { Task = task; }
        public Infragistics.Win.UltraWinSchedule.Task Task { get; }
    }

    public class GanttColumnSettings
    {
        public int VisiblePosition { get; set; }
        public Infragistics.Win.DefaultableBoolean Visible { get; set; }
        public Infragistics.Win.DefaultableBoolean Enabled { get; set; }
        public string Text { get; set; }
        public int Width { get; set; }
    }
    public class GanttColumnSettingsCollection
    {
        private readonly Dictionary<string, GanttColumnSettings> _items = new Dictionary<string, GanttColumnSettings>(StringComparer.OrdinalIgnoreCase);
        public GanttColumnSettings GetValue(string key) { GanttColumnSettings c; if (!_items.TryGetValue(key, out c)) _items[key] = c = new GanttColumnSettings(); return c; }
        public GanttColumnSettings this[TaskField field] => GetValue(field.ToString());
    }
    public class GanttGridSettings { public GanttColumnSettingsCollection ColumnSettings { get; } = new GanttColumnSettingsCollection(); }
    public class GanttBarSettings
    {
        public Infragistics.Win.DefaultableBoolean StartIndicatorVisible { get; set; }
        public Infragistics.Win.DefaultableBoolean EndIndicatorVisible { get; set; }
        public Infragistics.Win.UltraWinSchedule.TaskUI.BarTextField BarTextInside { get; set; }
        public Infragistics.Win.UltraWinSchedule.TaskUI.BarTextField BarTextRight { get; set; }
        public Infragistics.Win.Appearance BarTextAppearance { get; set; } = new Infragistics.Win.Appearance();
        public int BarHeight { get; set; }
    }
    public class GanttTimelineSettings
    {
        public GanttBarSettings BarSettings { get; } = new GanttBarSettings();
        public DateTimeInterval PrimaryInterval { get; set; } = new DateInterval();
        public List<DateTimeInterval> AdditionalIntervals { get; } = new List<DateTimeInterval>();
    }
    public class GanttTaskSettings
    {
        public Infragistics.Win.DefaultableBoolean AllowEditDeadline { get; set; }
        public Infragistics.Win.DefaultableBoolean AllowDelete { get; set; }
        public Infragistics.Win.DefaultableBoolean AllowAddNew { get; set; }
    }

    public class UltraGanttView : Control, ISupportInitialize
    {
        /// <summary>
        /// Each task appears only as one line of text in this ListBox, with its start date, end
        /// date and name. Unlike the Infragistics gantt view, this stub draws no task grid and no
        /// timeline bars.
        /// </summary>
        private readonly ListBox _list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private List<Infragistics.Win.UltraWinSchedule.Task> _shown = new List<Infragistics.Win.UltraWinSchedule.Task>();
        private Project _project;

        public UltraGanttView()
        {
            Controls.Add(_list);
            _list.SelectedIndexChanged += (s, e) => ActiveTaskChanged?.Invoke(this, new ActiveTaskChangedEventArgs(ActiveTask));
        }

        public UltraCalendarInfo CalendarInfo { get; set; }
        public Project Project { get { return _project; } set { _project = value; RefreshTasks(); } }
        public Infragistics.Win.UltraWinSchedule.Task ActiveTask { get { int i = _list.SelectedIndex; return i >= 0 && i < _shown.Count ? _shown[i] : null; } }
        /// <summary>
        /// GridSettings, TimelineSettings, TaskSettings and DrawFilter are only stored in this stub
        /// and nothing reads them. The Infragistics control applies them to its grid, its bars and
        /// task editing.
        /// </summary>
        public GanttGridSettings GridSettings { get; } = new GanttGridSettings();
        public GanttTimelineSettings TimelineSettings { get; } = new GanttTimelineSettings();
        public GanttTaskSettings TaskSettings { get; } = new GanttTaskSettings();
        public int VerticalSplitterMinimumResizeWidth { get; set; }
        public int GridAreaWidth { get; set; }
        public AutoDisplayTaskDialog AutoDisplayTaskDialog { get; set; }
        public AutoDisplayDefaultContextMenu AutoDisplayDefaultContextMenu { get; set; }
        public Infragistics.Win.IUIElementDrawFilter DrawFilter { get; set; }

        /// <summary>
        /// This event is never raised in this stub, which has no bars to drag. The Infragistics
        /// control raises it when a task bar drag ends.
        /// </summary>
        public event TaskElementDragCompleteHandler TaskElementDragComplete;
        public event ActiveTaskChangedHandler ActiveTaskChanged;
        public event InitializeTaskGridRowHandler InitializeTaskGridRow;

        public override void Refresh() { RefreshTasks(); base.Refresh(); }

        private void RefreshTasks()
        {
            _list.Items.Clear();
            _shown = CalendarInfo == null || _project == null ? new List<Infragistics.Win.UltraWinSchedule.Task>()
                : CalendarInfo.Tasks.Where(t => string.Equals(t.ProjectKey ?? "", _project.Key ?? "", StringComparison.OrdinalIgnoreCase)).ToList();
            foreach (var t in _shown)
            {
                InitializeTaskGridRow?.Invoke(this, new InitializeTaskGridRowEventArgs(t));
                _list.Items.Add(t.StartDateTime.ToShortDateString() + " - " + t.EndDateTime.ToShortDateString() + "  " + t.Name);
            }
        }

        public void BeginInit() { }
        public void EndInit() { RefreshTasks(); }
    }
}
