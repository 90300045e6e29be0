/*
 * Supports the debtor interest and reminder run form by choosing report-language suffixes,
 * colouring and toggling debtor rows, and checking the date editors. rapport_file_exits uses
 * get_filename_suffix to pick a report suffix from the files on disk, falling back to "dk".
 * DoubleClickRow flips a row's MakeThisDebitor flag, restyles its due-balance cell and commits the
 * grid and dataset; the mark-all and unmark-all buttons drive it by presetting the flag to the
 * opposite value. The date handlers fill blank mask parts with today's values and keep the
 * interest/reminder date no later than the annex date, storing accepted values in
 * rente_rykker_date and annex_date.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Landaro.Opgaver;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Parameters;
using Parm = Landaro.Parameters;

namespace Landaro.Debitor
{
    public partial class Rentekørsel : Form
    {
        /// <summary>
        /// Takes the suffix of report, lists files in BaseDirectory plus Reports\frx\_Org\System\
        /// whose names start with report_name, and returns that suffix if any file has the same
        /// suffix, otherwise "dk". Example: report "Rente_en.frx" returns "en" only if a file such
        /// as "Rente_en.frx" is present. DirectoryInfo.GetFiles throws if the folder is absent.
        /// </summary>
        private string rapport_file_exits(string report, string report_name)
        {
            string suffix = get_filename_suffix(report);

            string curDir = System.AppDomain.CurrentDomain.BaseDirectory;
            string dir = curDir + @"\Reports\frx\_Org\System\";
            string filepatternname = report_name + "*.*";
            DirectoryInfo dirInfo = new DirectoryInfo(dir);
            FileInfo[] files = dirInfo.GetFiles(filepatternname);

            bool exists = false;
            foreach (FileInfo file in files)
            {
                string filename = file.Name;
                string current_suffix = get_filename_suffix(filename);
                if (!exists)
                    if (current_suffix == suffix)
                        exists = true;
            }

            if (!exists)
                suffix = "dk";

            return suffix;
        }
        /// <summary>
        /// Returns the text between the first "_" and the last ".". Example: "Rente_en.frx" gives
        /// ix = 6 and len = 8, so Substring(6, 2) is "en". With no "_", ix is 0 and everything
        /// before the last dot comes back; with no ".", len is -1 and Substring throws.
        /// </summary>
        private string get_filename_suffix(string filename)
        {
            string start = "_";
            string stop = ".";

            int ix = filename.IndexOf(start) + start.Length;
            int len = filename.LastIndexOf(stop);
            
            return filename.Substring(ix, len - ix);
        }

        /// <summary>
        /// Runs as each row is initialized and marks it calculated, in light green, when
        /// CalculatedThis is already true or when a calculation is running or done, the due date is
        /// before the last interest date, and the run date equals either the last interest date or
        /// the last reminder date.
        /// </summary>
        private void gridPoster_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // igang & kalkuleret
            DateTime uDagsdLine; 
            // The round trip through a short date string drops the time part so only calendar
            // dates are compared.
            DateTime.TryParse(dtp_rente_rykke_date.DateTime.ToShortDateString(), out uDagsdLine);
            DateTime uLastReminder; 
            // A value that fails to parse leaves DateTime.MinValue, which is then replaced by a
            // fixed early date so comparisons still work for debtors never reminded or charged.
            DateTime.TryParse(e.Row.Cells["LastReminder"].Value.ToString(), out uLastReminder);
            if (uLastReminder == new DateTime(1, 1, 1, 0, 0, 0, 0))
                uLastReminder = new DateTime(2001, 1, 1, 0, 0, 0, 0);

            DateTime uLastRenteDato; 
            DateTime.TryParse(e.Row.Cells["LastInterestDate"].Value.ToString(), out uLastRenteDato);
            if (uLastRenteDato == new DateTime(1, 1, 1, 0, 0, 0, 0))
                uLastRenteDato = new DateTime(2001, 1, 1, 0, 0, 0, 0);

            DateTime udato;
            DateTime.TryParse(e.Row.Cells["Dato"].Value.ToString(), out udato);
            DateTime uforfaldsdato;
            DateTime.TryParse(e.Row.Cells["Forfaldsdato"].Value.ToString(), out uforfaldsdato);
            // A row without a due date falls back to its Dato value.
            if (uforfaldsdato == new DateTime(1, 1, 1, 0, 0, 0, 0))
                uforfaldsdato = udato;

            // && binds tighter than ||, so a true CalculatedThis alone is enough; writing the flag
            // back keeps the row green on later initializations.
            if ((bool)e.Row.Cells["CalculatedThis"].Value || (calculating || calculated) && uforfaldsdato.Date < uLastRenteDato.Date && (uDagsdLine.Date == uLastRenteDato.Date || uDagsdLine.Date == uLastReminder.Date))
            {
                e.Row.Cells["CalculatedThis"].Value = true;
                e.Row.Appearance.StyleResourceName = "Rainbow 12 Light Green";
            }
        }

        /// <summary>
        /// Toggling works only while buReset is disabled; otherwise the user is told to reset the
        /// calculation first. The return value is always true.
        /// </summary>
        private bool DoubleClickRow(UltraGridRow _thisRow)
        {
            bool mark = true;
            if (buReset.Enabled == false)
            {
                if ((bool)_thisRow.Cells["MakeThisDebitor"].Value == false)
                {
                    _thisRow.Cells["MakeThisDebitor"].Value = true;
                    _thisRow.Cells["MakeThisDebitor"].Appearance.ResetBackColor();
                    _thisRow.Cells["MakeThisDebitor"].Appearance.ResetForeColor();

                    _thisRow.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                    _thisRow.Refresh(); //Always refresh
                }
                else
                {
                    _thisRow.Cells["MakeThisDebitor"].Value = false;
                    _thisRow.Cells["MakeThisDebitor"].Appearance.ResetBackColor();
                    _thisRow.Cells["MakeThisDebitor"].Appearance.ResetForeColor();
                    // Deselecting clears the cell style and forces black on white so no earlier
                    // highlight remains.
                    _thisRow.Cells["MakeThisDebitor"].Appearance.StyleResourceName = null;
                    _thisRow.Cells["MakeThisDebitor"].Appearance.ForeColor = Color.Black;
                    _thisRow.Cells["MakeThisDebitor"].Appearance.BackColor = Color.White;

                    // An empty style name removes the green row style set on selection.
                    _thisRow.Appearance.StyleResourceName = "";
                    _thisRow.Refresh(); //Always refresh
                }


                // Values that fail to parse count as zero.
                decimal baldeDebitor = 0.00m;
                decimal.TryParse(_thisRow.Cells["DebSaldo"].Value.ToString(), out baldeDebitor);
                decimal forfaldenDeb = 0.00m;
                decimal.TryParse(_thisRow.Cells["ForfaldenDebSaldo"].Value.ToString(), out forfaldenDeb);

                _thisRow.Cells["ForfaldenDebSaldo"].Appearance.ResetBackColor();
                _thisRow.Cells["ForfaldenDebSaldo"].Appearance.ResetForeColor();

                // The due balance stays and is shown in red only when both it and the total
                // balance are positive. Example: DebSaldo 500 and ForfaldenDebSaldo 200 keep 200
                // in red, while DebSaldo -50 sets the due balance to 0.
                if (forfaldenDeb > 0.00m && baldeDebitor > 0.00m)
                {
                    _thisRow.Cells["ForfaldenDebSaldo"].Value = forfaldenDeb;
                    _thisRow.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = Color.Red;
                    _thisRow.Cells["ForfaldenDebSaldo"].Appearance.StyleResourceName = "Rainbow 02 Light Red";
                }
                else
                {
                    _thisRow.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = Color.Black;
                    _thisRow.Cells["ForfaldenDebSaldo"].Appearance.BackColor = Color.White;
                    _thisRow.Cells["ForfaldenDebSaldo"].Value = 0.00m;
                }

                // The grid row is committed, the binding source edit is ended and AcceptChanges
                // then clears the dataset's row states, so these edits no longer appear as pending
                // changes.
                gridDebitor.PerformAction(UltraGridAction.CommitRow); //AcceptChanges

                _bsDebitor.EndEdit();
                _dsDebitor.AcceptChanges();
            }
            else
            {
                MessageBox.Show("Nulstil beregning hvis der skal til- fra- vælges debitor!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return mark;
        }

        private void tbx_enter(object sender, EventArgs e)
        {
            // The "as" cast gives null for any other sender type, and the next line would then
            // throw.
            Infragistics.Win.UltraWinEditors.UltraNumericEditor box = sender as Infragistics.Win.UltraWinEditors.UltraNumericEditor;
            box.SelectionStart = 0;
            box.SelectionLength = box.Text.Length;
        }

        /// <summary>
        /// Presetting false makes DoubleClickRow toggle each row to true, so every row ends up
        /// marked; while buReset is enabled the warning box appears once per row instead.
        /// </summary>
        private void buMarkAllFrom_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow row in gridDebitor.Rows)
            {
                row.Cells["MakeThisDebitor"].Value = false;
                DoubleClickRow(row);
            }
            gridDebitor.Rows.FilterRow.Activate();
        }

        private void buUnmarkAllFrom_Click(object sender, EventArgs e)
        {
            // Presetting true makes the toggle clear every row.
            foreach (UltraGridRow row in gridDebitor.Rows)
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
        /// Both checkbox handlers share the rule that calculation is possible when interest,
        /// reminders or both are selected.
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



        // Datoer
        //
        private void dates_ValueChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// When the typed text does not parse, blank mask parts are filled from today: "-____" gets
        /// the current year, "-__-" the current month and "__-" the current day, so "15-__-____"
        /// becomes day 15 of the current month and year. "00-00-0000" becomes today's full date and
        /// time string.
        /// </summary>
        private void dates_Leave(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtp = (Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)sender;
            string strVal = dtp.Text;
            DateTime dt_value;

            if (!DateTime.TryParse(strVal, out dt_value))
            {
                string value = strVal.Replace("-____", "-" + DateTime.Now.Year)
                    .Replace("-__-", "-" + DateTime.Now.Month + "-")
                    .Replace("__-", DateTime.Now.Day + "-")
                  .Replace("00-00-0000", DateTime.Now.Date.ToString());

                // If this parse also fails, dt_value stays DateTime.MinValue, and that value is
                // still written to the editor.
                DateTime.TryParse(value, out dt_value);
            }
            ((Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)(sender)).Value = dt_value;

        }
        private void dates_Enter(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtp = (Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)sender;
            dtp.SelectAll();
        }

        /// <summary>
        /// Reads both editors, with a null value left as DateTime.MinValue, and accepts the pair
        /// only when the interest/reminder date is not after the annex date. Example: annex date on
        /// the 10th and interest date on the 12th is rejected. Yes sets both editors and fields to
        /// the picked date; No restores the changed editor from its stored field.
        /// </summary>
        private void dates_AfterCloseUp(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtp = (Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)sender;

            bool saveChanges = true;

            DateTime dt_dato = DateTime.MinValue;
            if (dtp_rente_rykke_date.Value != null)
                DateTime.TryParse( dtp_rente_rykke_date.Value.ToString() , out dt_dato); 
            DateTime dt_annex = DateTime.MinValue;
            if (dtp_annex_date.Value != null)
                DateTime.TryParse(dtp_annex_date.Value.ToString() , out dt_annex); 

            if (dt_dato.Date > dt_annex.Date)
                saveChanges = false;

            if (saveChanges)
            {
                rente_rykker_date = dt_dato;
                annex_date = dt_annex;
            }
            else
            {
                // The dropdown is closed before the dialog appears so it does not stay open behind
                // it.
                dtp.CloseUp();

                if (MessageBoxLandaro.Show("Dato tjek", "Rente/Rykker datoen skal være ældre eller den samme som bilagsdatoen." + Environment.NewLine + Environment.NewLine + "Ønsker du at ændre begge dato'er til " + dtp.DateTime.ToShortDateString() + ".", MessageBoxButtons.YesNo, MessageBoxIcon.None) == System.Windows.Forms.DialogResult.Yes)
                {
                    dtp_rente_rykke_date.Value = dtp.Value;
                    dtp_annex_date.Value = dtp.Value;
                    rente_rykker_date = dtp.DateTime;
                    annex_date = dtp.DateTime;
                }
                else
                {
                    if (dtp.Name == "dtp_rente_rykke_date")
                        dtp_rente_rykke_date.Value = rente_rykker_date;
                    else if (dtp.Name == "dtp_annex_date")
                        dtp_annex_date.Value = annex_date;
                }
            }
        }

        /// <summary>
        /// Disposes the form's component container, when present, before the base form releases its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
