/*
 * Supports a form that runs interest and reminder calculations over a debtor grid and a posting
 * grid. It picks a report language suffix from the report files on disk, and colours and annotates
 * posting rows once a calculation has stamped them. It toggles debtor selection only while buReset
 * is disabled, and keeps two date editors consistent. The calculating/calculated flags and the
 * rente_rykker_date/annex_date fields are shared state: the row handler reads the flags, and the
 * date handlers keep the fields as the last accepted date pair.
 */
using Landaro.Customer_util;
using Landaro.DAL;
using Landaro.DML;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using LicensLib;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms.Customer
{
    public partial class Rentekørsel : Form
    {
        /// <summary>
        /// Returns the suffix of report if some file in the System report folder whose name starts
        /// with report_name has the same suffix, otherwise "dk". For example, report
        /// "Rykker_en.frx" gives "en", which is kept only if a file such as "Rykker_en.frx" is
        /// found. GetFiles throws if the folder does not exist.
        /// </summary>
        private string rapport_file_exits(string report, string report_name)
        {
            string report_number = get_filename_suffix(report);
            string source_folder = AppDomain.CurrentDomain.BaseDirectory + "\\Reports\\frx\\_Org\\System\\";

            string filename = report_name + "*.*";

            DirectoryInfo dirInfo = new DirectoryInfo(source_folder);
            FileInfo[] fileInfo = dirInfo.GetFiles(filename);

            bool report_exits = false;

            // Every matching file goes through get_filename_suffix, so each file name needs a '.'
            // for Substring not to throw.
            foreach (FileInfo file in fileInfo)
            {
                string tmpName = file.Name;
                string fileposten = get_filename_suffix(tmpName);

                if (report_number == fileposten)
                {
                    report_exits = true;
                    break;
                }
            }

            if (!report_exits)
            {
                report_number = "dk";
            }

            return report_number;
        }

        /// <summary>
        /// Takes the text between the first '_' and the last '.'. For "Rente_de.frx", startPos is 5
        /// + 1 = 6 and endPos is 8, so Substring(6, 2) gives "de". With no '_', startPos is 0 and
        /// the whole name before the last '.' is returned. With no '.', the length is negative and
        /// Substring throws.
        /// </summary>
        string get_filename_suffix(string filename)
        {
            string firstChars = "_";
            string lastChars = ".";
            int startPos = filename.IndexOf(firstChars) + firstChars.Length;
            int endPos = filename.LastIndexOf(lastChars);
            return (filename.Substring(startPos, (endPos - startPos)));
        }

        /// <summary>
        /// Runs for each posting row the grid initializes. It marks rows that the current run
        /// charged with interest, a reminder or both, and leaves any other row's note and style
        /// unchanged.
        /// </summary>
        private void gridPoster_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            DateTime now = DateTime.Now;
            // TryParse writes DateTime.MinValue on failure, so the DateTime.Now start value of
            // each date here is never kept. Empty or DBNull cells end up as 1/1/0001.
            DateTime.TryParse(dtp_rente_rykke_date.DateTime.ToShortDateString(), out now);
            DateTime lastReminderDate = DateTime.Now;
            // ToString on a null cell value throws. DBNull gives an empty string, which fails to
            // parse.
            DateTime.TryParse(e.Row.Cells["LastReminder"].Value.ToString(), out lastReminderDate);

            // A missing reminder date becomes 2001-01-01, so the "now equals last reminder date"
            // test below is false unless the run date is that day.
            if (lastReminderDate == new DateTime(1, 1, 1, 0, 0, 0, 0))
            {
                lastReminderDate = new DateTime(2001, 01, 01, 0, 0, 0, 0);
            }

            DateTime lastInterestDate = DateTime.Now;
            DateTime.TryParse(e.Row.Cells["LastInterestDate"].Value.ToString(), out lastInterestDate);

            if (lastInterestDate == new DateTime(1, 1, 1, 0, 0, 0, 0))
            {
                lastInterestDate = new DateTime(2001, 01, 01, 0, 0, 0, 0);
            }

            DateTime forfalddate = DateTime.Now;
            DateTime.TryParse(e.Row.Cells["Forfaldsdato"].Value.ToString(), out forfalddate);

            // Rows without a due date fall back to the posting date "Dato".
            if (forfalddate == new DateTime(1, 1, 1, 0, 0, 0, 0))
            {
                DateTime.TryParse(e.Row.Cells["Dato"].Value.ToString(), out forfalddate);
            }

            // The cast throws if CalculatedThis is null or DBNull. Rows are only evaluated when
            // already flagged or while a calculation is running or finished.
            if ((bool)e.Row.Cells["CalculatedThis"].Value || calculating || calculated)
            {
                bool interestthis = false;
                bool reminder_this = false;

                // Interest counts as charged in this run when the due date lies before the last
                // interest date and that date is the run date. For example, a row due ten days
                // before the run with LastInterestDate stamped on the run date gives interestthis
                // true.
                if (forfalddate.Date < lastInterestDate.Date && now.Date == lastInterestDate.Date)
                {
                    interestthis = true;
                }

                if (forfalddate.Date < lastReminderDate.Date && now.Date == lastReminderDate.Date)
                {
                    reminder_this = true;
                }

                // Precedence: both gives "GridStatus 3 Light", interest only gives style 4,
                // reminder only gives style 5. Setting CalculatedThis keeps the row evaluated on
                // later initializations.
                if (interestthis && reminder_this)
                {
                    e.Row.Cells["CalculatedThis"].Value = true;
                    e.Row.Cells["LineNote"].Value = "Der er beregnet både rente og rykker";
                    e.Row.Appearance.StyleResourceName = "GridStatus 3 Light";
                }
                else if (interestthis)
                {
                    e.Row.Cells["CalculatedThis"].Value = true;
                    e.Row.Cells["LineNote"].Value = "Der er beregnet rente";
                    e.Row.Appearance.StyleResourceName = "GridStatus 4 Light";
                }
                else if (reminder_this)
                {
                    e.Row.Cells["CalculatedThis"].Value = true;
                    e.Row.Cells["LineNote"].Value = "Der er beregnet rykker";
                    e.Row.Appearance.StyleResourceName = "GridStatus 5 Light";
                }
            }
        }

        /// <summary>
        /// Toggles MakeThisDebitor for one debtor row and recolours it, then normalises the overdue
        /// balance cell and commits the change to the data set. While buReset is enabled it only
        /// shows a popup and changes nothing. It returns true in both branches.
        /// </summary>
        private bool DoubleClickRow(UltraGridRow _thisRow)
        {
            bool success = true;
            if (!buReset.Enabled)
            {
                if (!(bool)_thisRow.Cells["MakeThisDebitor"].Value)
                {
                    _thisRow.Cells["MakeThisDebitor"].Value = true;
                    _thisRow.Cells["MakeThisDebitor"].Appearance.ResetBackColor();
                    _thisRow.Cells["MakeThisDebitor"].Appearance.ResetForeColor();
                    _thisRow.Appearance.StyleResourceName = "GridStatus 3 Light";
                    _thisRow.Refresh();
                }
                else
                {
                    _thisRow.Cells["MakeThisDebitor"].Value = false;
                    _thisRow.Cells["MakeThisDebitor"].Appearance.ResetBackColor();
                    _thisRow.Cells["MakeThisDebitor"].Appearance.ResetForeColor();
                    _thisRow.Cells["MakeThisDebitor"].Appearance.StyleResourceName = null;
                    _thisRow.Cells["MakeThisDebitor"].Appearance.ForeColor = Color.Black;
                    _thisRow.Cells["MakeThisDebitor"].Appearance.BackColor = Color.White;
                    _thisRow.Appearance.StyleResourceName = "";
                    _thisRow.Refresh();
                }

                // Unparsable balances become 0, so such rows fall into the "not overdue" branch.
                decimal.TryParse(_thisRow.Cells["DebSaldo"].Value.ToString(), out decimal remainder);
                decimal.TryParse(_thisRow.Cells["ForfaldenDebSaldo"].Value.ToString(), out decimal forfald);

                _thisRow.Cells["ForfaldenDebSaldo"].Appearance.ResetBackColor();
                _thisRow.Cells["ForfaldenDebSaldo"].Appearance.ResetForeColor();

                // The overdue amount stays, in red, only when both balances are positive. For
                // example, DebSaldo 500 with ForfaldenDebSaldo 200 keeps 200, while DebSaldo 0
                // resets the cell to 0.00.
                if (forfald > 0 && remainder > 0)
                {
                    _thisRow.Cells["ForfaldenDebSaldo"].Value = forfald;
                    _thisRow.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = Color.Red;
                    _thisRow.Cells["ForfaldenDebSaldo"].Appearance.StyleResourceName = "GridStatus 2 Light";
                }
                else
                {
                    _thisRow.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = Color.Black;
                    _thisRow.Cells["ForfaldenDebSaldo"].Appearance.BackColor = Color.White;
                    _thisRow.Cells["ForfaldenDebSaldo"].Value = 0.00M;
                }

                // The grid row is committed first so that the edited values reach the binding
                // source. EndEdit and AcceptChanges then mark the data set rows as unchanged.
                gridDebitor.PerformAction(UltraGridAction.CommitRow);

                _bsDebitor.EndEdit();
                _dsDebitor.AcceptChanges();
            }
            else
            {
                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Vælg debitor", "Nulstil beregning hvis der skal til- fra- vælges debitor!", "VælgDebitor", "RenteKørsel", new Size(300, 200));
            }
            return success;
        }

        /// <summary>
        /// Selects the whole numeric text on entry. The 'as' cast yields null, and so throws, if
        /// the sender is not an UltraNumericEditor.
        /// </summary>
        private void tbx_enter(object sender, EventArgs e)
        {
            (sender as UltraNumericEditor).SelectionStart = 0;
            (sender as UltraNumericEditor).SelectionLength = (sender as UltraNumericEditor).Text.Length;
        }

        /// <summary>
        /// Each row is preset to false so that the toggle in DoubleClickRow turns it true, which
        /// selects every top-level row. If buReset is enabled, the preset still applies and the
        /// popup appears once per row.
        /// </summary>
        private void buMarkAllFrom_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow row in gridDebitor.Rows)
            {
                row.Cells["MakeThisDebitor"].Value = false;
                DoubleClickRow(row);
            }

            // Moves focus to the grid's filter row after the bulk change.
            gridDebitor.Rows.FilterRow.Activate();
        }

        /// <summary>
        /// Mirror of the select-all loop: presetting true makes the toggle clear every row.
        /// </summary>
        private void buUnmarkAllFrom_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow row in this.gridDebitor.Rows)
            {
                row.Cells["MakeThisDebitor"].Value = true;
                DoubleClickRow(row);
            }

            gridDebitor.Rows.FilterRow.Activate();
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// The interest group box follows its checkbox, and buBeregn is enabled while at least one
        /// of the interest or reminder boxes is checked. cbRykker_CheckedChanged repeats the same
        /// rule.
        /// </summary>
        private void cbRente_CheckedChanged(object sender, EventArgs e)
        {
            if (cbRente.Checked)
                gb_interest.Enabled = true;
            else
                gb_interest.Enabled = false;

            if (cbRente.Checked || cbRykker.Checked)
                buBeregn.Enabled = true;
            else
                buBeregn.Enabled = false;
        }

        private void cbRykker_CheckedChanged(object sender, EventArgs e)
        {
            if (cbRykker.Checked)
                gb_reminder.Enabled = true;
            else
                gb_reminder.Enabled = false;

            if (cbRente.Checked || cbRykker.Checked)
                buBeregn.Enabled = true;
            else
                buBeregn.Enabled = false;
        }

        private void dates_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When the editor text does not parse, mask placeholders are filled from today's year,
        /// month and day. The order matters. For "__-__-____", the year step gives "__-__-yyyy" and
        /// the month step gives "__-m-yyyy", so the day step matches only the leading "__-".
        /// Running the day step first would also replace the month's "__-".
        /// </summary>
        private void dates_Leave(object sender, EventArgs e)
        {
            UltraDateTimeEditor dtp = (UltraDateTimeEditor)sender;
            string text = dtp.Text;
            DateTime dt;

            if (!DateTime.TryParse(text, out dt))
            {
                text = text.Replace("-____", "-" + DateTime.Now.Year.ToString());
                text = text.Replace("-__-", "-" + DateTime.Now.Month.ToString() + "-");
                text = text.Replace("__-", DateTime.Now.Day.ToString() + "-");
                text = text.Replace("00-00-0000", DateTime.Now.Date.ToString());

                DateTime.TryParse(text, out dt);
            }

            // If the text still does not parse, dt is DateTime.MinValue and that is what the
            // editor receives.
            dtp.Value = dt;
        }

        private void dates_Enter(object sender, EventArgs e)
        {
            ((UltraDateTimeEditor)sender).SelectAll();
        }

        /// <summary>
        /// Enforces that the interest/reminder date is not later than the voucher date. A null
        /// editor value counts as DateTime.MinValue, so an empty voucher date rejects any set
        /// interest date. Accepted pairs are stored in rente_rykker_date and annex_date.
        /// </summary>
        private void dates_AfterCloseUp(object sender, EventArgs e)
        {
            UltraDateTimeEditor dtp = (UltraDateTimeEditor)sender;

            bool succes = true;
            DateTime rentedate = DateTime.MinValue;

            if (dtp_rente_rykke_date.Value != null)
            {
                DateTime.TryParse(dtp_rente_rykke_date.Value.ToString(), out rentedate);
            }

            DateTime annexdate = DateTime.MinValue;

            if (dtp_annex_date.Value != null)
            {
                DateTime.TryParse(dtp_annex_date.Value.ToString(), out annexdate);
            }

            if (rentedate.Date > annexdate.Date)
            {
                succes = false;
            }

            if (succes)
            {
                rente_rykker_date = rentedate;
                annex_date = annexdate;
            }
            else
            {
                dtp.CloseUp();

                // Yes copies the just-closed editor's date into both editors and both fields.
                if (LandaroMessageBox.Show("Rente/Rykker datoen skal være ældre eller den samme som bilagsdatoen." + Environment.NewLine + Environment.NewLine +
                                        "Ønsker du at ændre begge dato'er til " + dtp.DateTime.ToShortDateString() + "." ,
                                        "Dato tjek",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.None) == DialogResult.Yes)
                {
                    dtp_rente_rykke_date.Value = dtp.Value;
                    dtp_annex_date.Value = dtp.Value;
                    rente_rykker_date = dtp.DateTime;
                    annex_date = dtp.DateTime;
                }
                else
                {
                    // No restores only the edited editor to its last accepted value, matched by
                    // control Name. An editor with any other name is left as entered.
                    if (dtp.Name == "dtp_rente_rykke_date")
                    {
                        dtp_rente_rykke_date.Value = rente_rykker_date;
                    }
                    else if (dtp.Name == "dtp_annex_date")
                    {
                        dtp_annex_date.Value = annex_date;
                    }
                }
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components, and base.Dispose runs whether or
            // not they exist.
            if ( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}
