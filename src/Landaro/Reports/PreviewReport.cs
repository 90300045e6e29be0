using System.Windows.Forms;

namespace Landaro.Reports
{
    /// <summary>
    /// The window a report is shown in: the report's preview control fills it.
    /// </summary>
    public class PreviewReport : Form
    {
        public FastReport.Preview.PreviewControl previewControl;

        public PreviewReport()
        {
            previewControl = new FastReport.Preview.PreviewControl();
            previewControl.Dock = DockStyle.Fill;
            this.Controls.Add(previewControl);
            this.ClientSize = new System.Drawing.Size(1000, 800);
            this.Name = "PreviewReport";
        }
    }
}
