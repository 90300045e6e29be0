/*
 * A dialog for picking a from/to date range, either with ribbon preset buttons or by typing into
 * two date editors. A preset click writes both editors and the public _startDate/_slutDate fields,
 * and records a mode string in _thisMode that buOk_Click reads when the dialog is confirmed.
 * Leaving an editor completes partly typed dates from today's date. Callers must set
 * custom_settings, ThisFiscalYear_start and the editors' ReadOnly flags before the form loads,
 * because Load and the fiscal-year presets read them.
 */
using System;
using System.Drawing.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

namespace GlobalFormLib
{
    public partial class SelectFromToDates : Form
    {
        /// <summary>
        /// Only Load and the preset buttons write these two fields. Dates typed by hand reach the
        /// editors' values only.
        /// </summary>
        public DateTime _startDate;
        public DateTime _slutDate;

        /// <summary>
        /// Start of the current fiscal year. While it is left at default(DateTime), the fiscal-year
        /// presets leave the editors unchanged.
        /// </summary>
        public DateTime ThisFiscalYear_start;
        /// <summary>
        /// Set by each preset click and read by buOk_Click, where "today" changes the end date
        /// before validation.
        /// </summary>
        public string _thisMode = string.Empty;

        /// <summary>
        /// Compared only in Load, so it must be assigned before the form is shown.
        /// </summary>
        public string custom_settings = "";

        public SelectFromToDates()
        {
            InitializeComponent();
        }

        private void SelectFromToDates_Load(object sender, EventArgs e)
        {
            // When the caller has made both editors read-only, the range is fixed to last month.
            // The custom_settings block below can then run as well and writes the same values.
            if (dtpListStartDate.ReadOnly && dtpListSlutDate.ReadOnly)
            {
                _startDate = ToolLib.DatesClass.GetStartOfLastMonth();
                _slutDate = ToolLib.DatesClass.GetEndOfLastMonth();
                dtpListStartDate.Value = _startDate;
                dtpListSlutDate.Value = _slutDate;
                _thisMode = "thismonth";
            }

            if (custom_settings == "Kontoudtog")
            {
                // This setting reveals the "Vis:" row with its two pre-checked boxes, which the
                // designer hides.
                lbl_vis.Visible = true;
                cb_01.Visible = true;
                cb_02.Visible = true;
                _startDate = ToolLib.DatesClass.GetStartOfLastMonth();
                _slutDate = ToolLib.DatesClass.GetEndOfLastMonth();
                dtpListStartDate.Value = _startDate;
                dtpListSlutDate.Value = _slutDate;
                _thisMode = "thismonth";
            }
        }

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "today")
            {
                dtpListStartDate.Value = DateTime.Today;
                dtpListSlutDate.Value = DateTime.Today;
                _thisMode = "today";
            }
            else if (e.Tool.Key == "yesterday")
            {
                dtpListStartDate.Value = DateTime.Today.AddDays(-1);
                dtpListSlutDate.Value = DateTime.Today.AddDays(-1);
                _thisMode = "yesterday";
            }

            else if (e.Tool.Key == "YearToDate")
            {
                // YearToDate and LastYear differ only in the year passed, which is today's year or
                // the year before.
                ToolLib.DatesClass.GetStartAndEndOfYear(DateTime.Today.Year, out _startDate, out _slutDate);
                dtpListStartDate.Value = _startDate;
                dtpListSlutDate.Value = _slutDate;
                _thisMode = "thisyear";
            }
            else if (e.Tool.Key == "LastYear")
            {
                ToolLib.DatesClass.GetStartAndEndOfYear(DateTime.Today.Year - 1, out _startDate, out _slutDate);
                dtpListStartDate.Value = _startDate;
                dtpListSlutDate.Value = _slutDate;
                _thisMode = "lastyear";
            }


            else if (e.Tool.Key == "ThisMonth")
            {
                ToolLib.DatesClass.GetStartAndEndOfMonth(DateTime.Today.Year, DateTime.Today, out _startDate, out _slutDate);
                dtpListStartDate.Value = _startDate;
                dtpListSlutDate.Value = _slutDate;
                _thisMode = "thismonth";
            }

            else if (e.Tool.Key == "LastMonth")
            {
                _startDate = ToolLib.DatesClass.GetStartOfLastMonth();
                _slutDate = ToolLib.DatesClass.GetEndOfLastMonth();
                dtpListStartDate.Value = _startDate;
                dtpListSlutDate.Value = _slutDate;
                _thisMode = "thismonth";
            }
            else if (e.Tool.Key == "LastWeek")
            {
                // The week is taken from the date seven days back. Its WeekNum result and that
                // date's year go to GetStartAndEndOfWeek.
                DateTime tempCurrentDate = DateTime.Today;
                tempCurrentDate = tempCurrentDate.AddDays(-7);

                tempCurrentDate = tempCurrentDate.AddHours(-tempCurrentDate.Hour);
                tempCurrentDate = tempCurrentDate.AddMinutes(-tempCurrentDate.Minute);

                int aa = ToolLib.DatesClass.WeekNum(tempCurrentDate);

                ToolLib.DatesClass.GetStartAndEndOfWeek(tempCurrentDate
                    , tempCurrentDate.Year
                    , aa
                    , out _startDate
                    , out _slutDate);

                dtpListStartDate.Value = _startDate;
                dtpListSlutDate.Value = _slutDate;
                _thisMode = "lastweek";
            }

            else if (e.Tool.Key == "ThisWeek")
            {
                DateTime tempCurrentDate = DateTime.Today;
                tempCurrentDate = tempCurrentDate.AddHours(-tempCurrentDate.Hour);
                tempCurrentDate = tempCurrentDate.AddMinutes(-tempCurrentDate.Minute);

                int aa = ToolLib.DatesClass.WeekNum(tempCurrentDate);
                ToolLib.DatesClass.GetStartAndEndOfWeek(tempCurrentDate
                    , tempCurrentDate.Year
                    , aa
                    , out _startDate
                    , out _slutDate);
                dtpListStartDate.Value = _startDate;
                dtpListSlutDate.Value = _slutDate;
                _thisMode = "thisweek";
            }

            else if (e.Tool.Key == "ThisFiscalYear")
            {
                if (ThisFiscalYear_start != default(DateTime))
                {
                    _startDate = ThisFiscalYear_start;
                    // One year on, minus a day, closes the fiscal year. A start of 1 July gives 30
                    // June of the next year.
                    _slutDate = ThisFiscalYear_start.AddYears(1).AddDays(-1);
                    dtpListStartDate.Value = _startDate;
                    dtpListSlutDate.Value = _slutDate;
                }
                _thisMode = "ThisFiscalYear";
            }

            else if (e.Tool.Key == "LastFiscalYear")
            {
                if (ThisFiscalYear_start != default(DateTime))
                {
                    // The previous fiscal year runs from a year before the current start to the
                    // day before it.
                    _startDate = ThisFiscalYear_start.AddYears(-1);
                    _slutDate = ThisFiscalYear_start.AddDays(-1);
                    dtpListStartDate.Value = _startDate;
                    dtpListSlutDate.Value = _slutDate;
                }
                _thisMode = "LastFiscalYear";
            }
        }

        private void buLogin_Click(object sender, EventArgs e)
        {
        }

        private void buCancel_Click(object sender, EventArgs e)
        {
        }

        private void DateTime_on_Enter(object sender, EventArgs e)
        {
            // Wired to both Enter and Click on the two editors. Selecting all lets new typing
            // replace the whole date.
            UltraDateTimeEditor udt = (UltraDateTimeEditor)sender;

            udt.SelectAll();
        }
        private void Fill_rest_date(object sender, EventArgs e)
        {
            UltraDateTimeEditor udt = (UltraDateTimeEditor)sender;

            String tempStr = udt.Text;

            DateTime tempDate;
            // Runs on Leave. Text that already parses is kept as it is.
            if (!DateTime.TryParse(tempStr, out tempDate))
            {
                // Fill missing year, month and day with today's values
                tempStr = tempStr.Replace("-____", "-" + DateTime.Now.Year);
                // The month must be filled before the day. Otherwise "__-" would match the month
                // gap in "12-__-____" and put the day there. With the year filled first,
                // "__-03-____" becomes "<day>-03-<year>".
                tempStr = tempStr.Replace("-__-", "-" + DateTime.Now.Month + "-");
                tempStr = tempStr.Replace("__-", DateTime.Now.Day + "-");

                // An empty date becomes today
                tempStr = tempStr.Replace("00-00-0000", DateTime.Now.Date.ToString());
                if (!DateTime.TryParse(tempStr, out tempDate))
                    tempDate = DateTime.Today;
            }
            udt.Value = tempDate;
        }

        private void SelectFromToDates_Shown(object sender, EventArgs e)
        {
            // Keeps the "Vis:" label in step with the checkboxes, whichever code made them
            // visible.
            if (cb_01.Visible || cb_02.Visible)
                lbl_vis.Visible = true;
            else
                lbl_vis.Visible = false;
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            bool trueDato = true;
            if (_thisMode == "today")
            {
                // In "today" mode the end becomes tomorrow, so the range spans all of today.
                dtpListSlutDate.Value = DateTime.Today.AddDays(1);
            }
            else if (_thisMode == "tastdates")
            {
                if (dtpListStartDate.DateTime == dtpListSlutDate.DateTime)
                {
                    dtpListSlutDate.DateTime = dtpListSlutDate.DateTime.AddDays(1);
                }
            }

            // The only check here is that the start is not after the end. Equal dates pass.
            if (dtpListStartDate.DateTime > dtpListSlutDate.DateTime)
            {
                trueDato = false;
            }

            if (trueDato)
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("Fejl i valgte dato!", "www.datovalg.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void buCancel_Click_1(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void SelectFromToDates_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is on, so this runs before the focused control sees the key. F6 and
            // Return close with OK directly and do not run buOk_Click's adjustment or check.
            if (e.KeyCode == System.Windows.Forms.Keys.F6 || e.KeyCode == Keys.Return)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F7)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }
    }
}
