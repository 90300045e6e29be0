/*
 * Lists the .txt files in the Inventory log folder under the application path, newest write time
 * first, and shows the chosen file's full text in a read-only, non-wrapping text box; a missing
 * folder leaves the list empty.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GlobalCacheAll;

namespace Landaro.Functions
{
    /// <summary>
    /// Fejllog for scanner- og optællingsimport: lists the error logs that the stock imports write
    /// (log\Inventory under the application folder), newest first, and shows the chosen one.
    /// </summary>
    public class ScanErrorView : Form
    {
        private ListBox lbLogFiles;
        private TextBox tbLog;
        private Splitter splitter1;

        public ScanErrorView()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the list box exists and its SelectedIndexChanged
            // handler is wired; setting SelectedIndex to 0 in FillLogFiles then loads the newest
            // log straight away.
            FillLogFiles();
        }

        private string LogFolder
        {
            get { return GlobalCache.Instance._appPath + "log\\" + "Inventory"; }
        }

        private void FillLogFiles()
        {
            lbLogFiles.Items.Clear();
            if (!Directory.Exists(LogFolder))
                return;
            foreach (FileInfo f in new DirectoryInfo(LogFolder).GetFiles("*.txt").OrderByDescending(o => o.LastWriteTime))
                lbLogFiles.Items.Add(f.Name);
            if (lbLogFiles.Items.Count > 0)
                lbLogFiles.SelectedIndex = 0;
        }

        private void lbLogFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The file is read again on every selection change, so edits to a log show when it is
            // reselected.
            tbLog.Text = lbLogFiles.SelectedItem == null ? "" : File.ReadAllText(Path.Combine(LogFolder, lbLogFiles.SelectedItem.ToString()));
        }

        private void InitializeComponent()
        {
            lbLogFiles = new ListBox();
            tbLog = new TextBox();
            splitter1 = new Splitter();
            SuspendLayout();

            lbLogFiles.Dock = DockStyle.Left;
            lbLogFiles.Width = 220;
            lbLogFiles.Name = "lbLogFiles";
            lbLogFiles.SelectedIndexChanged += new EventHandler(lbLogFiles_SelectedIndexChanged);

            splitter1.Dock = DockStyle.Left;

            tbLog.Dock = DockStyle.Fill;
            tbLog.Multiline = true;
            tbLog.ReadOnly = true;
            tbLog.ScrollBars = ScrollBars.Both;
            tbLog.WordWrap = false;
            tbLog.Name = "tbLog";

            ClientSize = new Size(900, 500);
            Controls.Add(tbLog);
            Controls.Add(splitter1);
            Controls.Add(lbLogFiles);
            Name = "ScanErrorView";
            Text = "Fejllog";
            ResumeLayout(false);
        }
    }
}
