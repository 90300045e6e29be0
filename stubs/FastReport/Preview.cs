// Stand-in for FastReport's preview control (see Report.cs): a control a report is "shown" in; it draws nothing
// but the report's name and page count.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FastReport
{
    [Flags]
    public enum PreviewButtons
    {
        None = 0,
        Print = 1,
        Open = 2,
        Save = 4,
        Email = 8,
        Find = 16,
        Zoom = 32,
        Outline = 64,
        PageSetup = 128,
        Edit = 256,
        Watermark = 512,
        Navigator = 1024,
        Close = 2048,
        All = 4095
    }
}

namespace FastReport.Preview
{
    public class PreviewControl : UserControl
    {
        private Report _report;
        private readonly Label _label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public PreviewControl()
        {
            Controls.Add(_label);
        }

        public PreviewButtons Buttons { get; set; } = PreviewButtons.All;

        public bool StatusbarVisible { get; set; } = true;

        public bool ToolbarVisible { get; set; } = true;

        /// <summary>The report shown in the control.</summary>
        public Report Report
        {
            get { return _report; }
            set
            {
                _report = value;
                _label.Text = value == null ? "" : (value.FileName ?? "") + "  (" + value.PreparedPageCount + " side(r))";
            }
        }
    }
}
