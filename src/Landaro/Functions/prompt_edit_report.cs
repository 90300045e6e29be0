/*
 * Lists the layout files for one report under the application's Reports\frx\_Org\<report type>
 * folder and lets the user pick a variant, handing the choice back through the public report_name
 * and report_suffix fields. The Load handler builds a table of matching files. With zero or one
 * match it closes straight away with OK; otherwise it binds the combo and preselects the requested
 * suffix. The OK button, F6 or Return then split the selected file name into name and suffix with
 * the two helpers.
 */
#pragma warning disable 1591

using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Landaro.Functions
{
    public partial class prompt_edit_report : Form
    {
        private string report_full_name = null;

        public string report_suffix = "dk";
        public string report_name = "";

        public prompt_edit_report(string _report_full_name, string _report_suffix)
        {
            InitializeComponent();

            report_full_name = _report_full_name;
            report_suffix = _report_suffix;
            // Until Load or the OK path runs, report_name is the full name passed in.
            report_name = _report_full_name;
        }

        /// <summary>
        /// The layouts of the given report type (ReportTypes) are listed.
        /// </summary>
        public prompt_edit_report(string _report_full_name, string _report_suffix, int _report_type)
            : this(_report_full_name, _report_suffix)
        {
            report_type = _report_type;
        }

        /// <summary>
        /// Field initializers run before any constructor body, so System is the default and the
        /// three-argument constructor replaces it.
        /// </summary>
        private int report_type = (int)Landaro.Utilities.ReportTypes.System;

        private void PromptPrint_Load(object _sender, EventArgs _e)
        {
            string local_base_path = AppDomain.CurrentDomain.BaseDirectory;
            // The folder segment is the enum member's name; for an undefined number Enum.GetName
            // returns null, which concatenates as an empty segment.
            string customer_shape_path = local_base_path + @"\Reports\frx\_Org\" + System.Enum.GetName(typeof(Landaro.Utilities.ReportTypes), report_type) + @"\";

            // A prefix mask, so "Faktura" would also match any other file whose name starts with
            // "Faktura".
            string filename_mask = report_full_name + "*.*";

            //customer shape path
            DirectoryInfo dirInfo_customer_shape = new DirectoryInfo(customer_shape_path);
            FileInfo[] files_customer_shape = dirInfo_customer_shape.GetFiles(filename_mask);

            DataTable dt = new DataTable();
            dt.Columns.Add("filename", typeof(string));
            dt.Columns.Add("display", typeof(string));
            dt.Columns.Add("value", typeof(string));

            // Kept aside because the loop below overwrites report_suffix, yet the preselection
            // must use the caller's suffix.
            string requested_suffix = report_suffix;

            foreach (FileInfo fileInfo in files_customer_shape)
            {
                string filename = fileInfo.Name;
                string suffix = get_filename_suffix(filename);
                string report_name = get_report_name(filename);
                if (filename.Contains("DebitorFakKre"))
                {
                    dt.Rows.Add(filename, "Faktura (" + suffix + ")", filename);
                }
                else if (filename.Contains("KreKontoudtog"))
                {
                    dt.Rows.Add(filename, "Kontoudtog (" + suffix + ")", filename);
                }
                else
                {
                    dt.Rows.Add(filename, report_name + " (" + suffix + ")", filename);
                }

                // Overwritten on every pass, so after the loop these fields hold the last file's
                // values. With one file that is the variant accepted below. With no files the
                // constructor's name and suffix remain.
                report_suffix = get_filename_suffix(filename);
                this.report_name = get_report_name(filename);
            }

            // Zero or one file leaves nothing to choose, so the dialog accepts without showing the
            // combo.
            if (dt.Rows.Count <= 1)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                cb_report.DataSource = dt;
                cb_report.DisplayMember = "display";
                cb_report.ValueMember = "value";

                // Rebuilds the expected file name, e.g. "Faktura" and "dk" give "Faktura_dk.frx",
                // to match a row's value.
                cb_report.Value = report_full_name + "_" + requested_suffix + ".frx";
            }
        }

        private string get_report_name(string filename)
        {
            string search = "_";
            int search_last_index = filename.LastIndexOf(search);
            if (search_last_index != -1)
            {
                // "Faktura_dk.frx" has its last "_" at index 7, giving "Faktura".
                return filename.Substring(0, search_last_index);
            }
            else
            {
                return "Rapport";
            }
        }

        private string get_filename_suffix(string filename)
        {
            string from = "_";
            string to = ".";
            // Without "_", LastIndexOf gives -1 and from_idx becomes 0, which the test below
            // treats as no suffix.
            int from_idx = filename.LastIndexOf(from) + from.Length;
            int to_idx = filename.LastIndexOf(to);
            if ((from_idx != 0) && (to_idx != -1))
            {
                // For "Faktura_dk.frx": from_idx is 8, the last "." is at 10, so two characters,
                // "dk", are returned.
                return filename.Substring(from_idx, (to_idx - from_idx));
            }
            else
            {
                return "dk";
            }
        }

        private void prompt_edit_report_KeyDown(object sender, KeyEventArgs e)
        {
            if (
                (e.KeyCode == Keys.F6)
                || (e.KeyCode == Keys.Return)
                )
            {
                // Prefixing "" turns a null selection into an empty string, which yields "dk" and
                // "Rapport".
                report_suffix = get_filename_suffix("" + cb_report.Value);
                report_name = get_report_name("" + cb_report.Value);
                this.DialogResult = DialogResult.OK;
                this.Close();
            } else if (e.KeyCode == Keys.F7) {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void prompt_edit_report_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    // Marks Return as an input key so it is delivered to KeyDown.
                    e.IsInputKey = true;
                    break;
            }
        }

        /// <summary>
        /// buOk carries DialogResult.OK, so the form closes with OK after this handler stores the
        /// selection.
        /// </summary>
        private void buOk_Click(object sender, EventArgs e)
        {
            report_suffix = get_filename_suffix("" + cb_report.Value);
            report_name = get_report_name("" + cb_report.Value);
        }
    }
}

#pragma warning restore 1591
