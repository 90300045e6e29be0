/*
 * Keeps one employee's planned work-hour rows for the current work order in step with the order's
 * planned start and end, and handles several other events on the work-order form: guarding the
 * status combo, laying out the other-orders grid and two dropdowns, filling that grid's computed
 * cells, looking up a city from a postcode, and checking a discount percentage.
 * set_employee_work_hours takes the employee from _dtRessource by row index and the order from the
 * current row of bs_headers. It then deletes, inserts or narrows rows through db_work_order_func
 * over a single db_conn, walking the days that EachDay yields. The status handlers share
 * _currentStatus: cbOpgaveStatus_Enter records it, and cbOpgaveStatus_AfterCloseUp puts it back
 * when a chosen status is refused.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.ThirdParty;
using Infragistics.Win.UltraWinMaskedEdit;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Configuration.Json;
using GemBox.Spreadsheet;
using Landaro.Reports;
using Landaro.Parameters;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Linq;
using Infragistics.Win.UltraWinExplorerBar;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// Summary description for work_order.
    /// </summary>
    public partial class work_order : System.Windows.Forms.Form
    {

        /// <summary>
        /// The row at employee_sel_index in _dtRessource supplies the employee's id, name and daily
        /// hours. Unchecked removes the employee's hours on this order. Checked rebuilds one entry
        /// per planned day. Indeterminate matches neither branch and changes nothing, although the
        /// connection is still opened and the header row is still read.
        /// </summary>
        private void set_employee_work_hours(int employee_sel_index, CheckState is_checked)
        {
            // Any exception ends the run, is logged and shown. Rows already written or deleted in
            // earlier steps are kept.
            try
            {
                // One connection serves the whole run and is disposed at the end. Every
                // db_work_order_func call receives this connection's da and, for the writes, its
                // cn.
                using (db_conn datalayer = new db_conn(this.Name))
                {
                    int EmployeeNumber = 0;
                    // If Id is not a number, TryParse leaves EmployeeNumber at 0, and every call
                    // below runs for employee 0.
                    int.TryParse(_dtRessource.Rows[employee_sel_index]["Id"].ToString(), out EmployeeNumber);
                    string employee_name = _dtRessource.Rows[employee_sel_index]["Name"].ToString();

                    //Current header row
                    DataRow header_current_row = ((DataRowView)bs_headers.Current).Row;

                    //Current workno in dataset               
                    int header_row_index = ds_headers.Tables["OPGHVD_TMP"].Rows.IndexOf(header_current_row);

                    //Workno
                    int workno = 0;
                    // As with the employee id, a BilagsNr that does not parse leaves workno at 0.
                    int.TryParse(ds_headers.Tables["OPGHVD_TMP"].Rows[header_row_index]["BilagsNr"].ToString(), out workno);

                    // If a planned date does not parse, it stays DateTime.MinValue. Without a start
                    // date the day loop yields no days.
                    DateTime job_start_date = new DateTime();
                    DateTime.TryParse(ds_headers.Tables["OPGHVD_TMP"].Rows[header_row_index]["OpgPlanStartDate"].ToString(), out job_start_date);

                    DateTime job_end_date = new DateTime();
                    // If the end date fails to parse while the start parses, job_end_date is
                    // DateTime.MinValue. EachDay then yields nothing, because the first day is
                    // already past the end.
                    DateTime.TryParse(ds_headers.Tables["OPGHVD_TMP"].Rows[header_row_index]["OpgPlanSlutDate"].ToString(), out job_end_date);

                    string job_title = ds_headers.Tables["OPGHVD_TMP"].Rows[header_row_index]["OpgTitle"].ToString();

                    // This call gets only the order and employee, with no dates, so the delete is
                    // not limited to any range.
                    if (is_checked == System.Windows.Forms.CheckState.Unchecked)
                    {

                        db_work_order_func.delete_employee_work_hours_by_employee_id(workno, EmployeeNumber, datalayer.da, datalayer.cn);

                    }
                    else if (is_checked == System.Windows.Forms.CheckState.Checked)
                    {

                        // This runs before the day loop and receives the planned start and end.
                        // The loop itself only visits days inside that range, so without this call
                        // rows on days that have dropped out of the plan would never be touched.
                        db_work_order_func.delete_employee_work_hours_outside_date_range(workno, EmployeeNumber, job_start_date, job_end_date, datalayer.da, datalayer.cn);

                        // Both ends are included, each as a midnight value. For example, a start
                        // on Monday at 10:00 and an end on Wednesday at 12:00 give Monday, Tuesday
                        // and Wednesday. Because eachday is always midnight, the comparisons with
                        // job_start_date.Date and job_end_date.Date below pick out the first and
                        // last days.
                        foreach (DateTime eachday in job_start_date == DateTime.MinValue ? Enumerable.Empty<DateTime>() : EachDay(job_start_date, job_end_date))
                        {

                            // This holds the rows already stored for this order, employee and day.
                            // Only the first one is ever read further down.
                            DataTable myrow = db_work_order_func.select_employee_work_hours_by_date_employee(workno, EmployeeNumber, eachday, datalayer.da);

                            //Get ressource row
                            DateTime ressource_start_time = new DateTime();
                            DateTime ressource_end_time = new DateTime();

                            // DayOfWeek counts Sunday as 0 up to Saturday as 6. Each case reads
                            // that weekday's _Start and _End pair from the employee row, and a
                            // value that does not parse stays DateTime.MinValue, whose hour is 0.
                            switch ((int)eachday.DayOfWeek)
                            {

                                case 1: //Monday
                                    DateTime.TryParse(_dtRessource.Rows[employee_sel_index]["Mon_Start"].ToString(), out ressource_start_time);
                                    DateTime.TryParse(_dtRessource.Rows[employee_sel_index]["Mon_End"].ToString(), out ressource_end_time);
                                    break;

                                case 2: //Tuesday
                                    DateTime.TryParse(_dtRessource.Rows[employee_sel_index]["Tue_Start"].ToString(), out ressource_start_time);
                                    DateTime.TryParse(_dtRessource.Rows[employee_sel_index]["Tue_End"].ToString(), out ressource_end_time);
                                    break;

                                case 3: //Wednesday
                                    DateTime.TryParse(_dtRessource.Rows[employee_sel_index]["Wed_Start"].ToString(), out ressource_start_time);
                                    DateTime.TryParse(_dtRessource.Rows[employee_sel_index]["Wed_End"].ToString(), out ressource_end_time);
                                    break;

                                case 4: //thu
                                    DateTime.TryParse(_dtRessource.Rows[employee_sel_index]["Thu_Start"].ToString(), out ressource_start_time);
                                    DateTime.TryParse(_dtRessource.Rows[employee_sel_index]["Thu_End"].ToString(), out ressource_end_time);
                                    break;

                                case 5: //fri
                                    DateTime.TryParse(_dtRessource.Rows[employee_sel_index]["Fri_Start"].ToString(), out ressource_start_time);
                                    DateTime.TryParse(_dtRessource.Rows[employee_sel_index]["Fri_End"].ToString(), out ressource_end_time);
                                    break;

                                case 6: //sat
                                    DateTime.TryParse(_dtRessource.Rows[employee_sel_index]["Sat_Start"].ToString(), out ressource_start_time);
                                    DateTime.TryParse(_dtRessource.Rows[employee_sel_index]["Sat_End"].ToString(), out ressource_end_time);
                                    break;

                                case 0: //sun
                                    DateTime.TryParse(_dtRessource.Rows[employee_sel_index]["Sun_Start"].ToString(), out ressource_start_time);
                                    DateTime.TryParse(_dtRessource.Rows[employee_sel_index]["Sun_End"].ToString(), out ressource_end_time);
                                    break;
                            }

                            // A start hour of 0, whether from a missing value or a real midnight,
                            // falls back to 08:00 on Monday to Saturday (1 to 6). Sunday is left
                            // at midnight. Only the hour and minute are used later, so today's
                            // date from DateTime.Now has no effect.
                            if (ressource_start_time.Hour == 0 && (int)eachday.DayOfWeek > 0 && (int)eachday.DayOfWeek <= 6)
                            {
                                ressource_start_time = DateTime.Now.Date.AddHours(8);
                            }
                            // The same fallback sets 16:00 as the end. On a Sunday with no hours,
                            // both times stay 00:00, so the day's length is zero and nothing is
                            // written.
                            if (ressource_end_time.Hour == 0 && (int)eachday.DayOfWeek > 0 && (int)eachday.DayOfWeek <= 6)
                            {
                                ressource_end_time = DateTime.Now.Date.AddHours(16);
                            }

                            int starthour = ressource_start_time.Hour;
                            int startminute = ressource_start_time.Minute;
                            // On the first planned day, a job start later than the employee's
                            // start takes over. A job starting at 10:30 against an 08:00 start
                            // gives 10:30, while a job starting at 07:00 keeps 08:00.
                            if (eachday == job_start_date.Date && job_start_date.TimeOfDay > ressource_start_time.TimeOfDay)
                            {
                                starthour = job_start_date.Hour;
                                startminute = job_start_date.Minute;
                            }

                            int endhour = ressource_end_time.Hour;
                            int endminute = ressource_end_time.Minute;
                            // On the last planned day, an earlier job end wins. A job ending at
                            // 12:00 against a 16:00 end gives 12:00. On a one-day job, both of
                            // these adjustments apply to the same day.
                            if (eachday == job_end_date.Date && job_end_date.TimeOfDay < ressource_end_time.TimeOfDay)
                            {
                                endhour = job_end_date.Hour;
                                endminute = job_end_date.Minute;
                            }

                            // The stored title is the order title followed by the employee name in
                            // parentheses.
                            string title = job_title + " (" + employee_name + ")";

                            // Seconds and smaller units are dropped, because each time is rebuilt
                            // from its hour and minute on the visited day.
                            DateTime start = eachday.Date.AddHours(starthour).AddMinutes(startminute);
                            DateTime end = eachday.Date.AddHours(endhour).AddMinutes(endminute);

                            TimeSpan calc_time = end - start;

                            // A zero or negative span skips the day with no insert and no update.
                            // For example, a job that ends at 07:00 on its last day, against an
                            // 08:00 start, gives minus 60 minutes, and that day is left as it was.
                            if (calc_time.TotalMinutes > 0)
                            {
                                if (myrow.Rows.Count == 0)
                                {
                                    // With no stored row for the day, a new one is inserted with
                                    // the computed times, the title and an empty fifth text
                                    // argument.
                                    db_work_order_func.insert_employee_work_hours(workno, EmployeeNumber, start, end, title, "", datalayer.da, datalayer.cn);
                                }
                                else
                                {

                                    DateTime this_start = new DateTime();
                                    // The stored start and end default to DateTime.MinValue when
                                    // they fail to parse. Both are used as the starting point for
                                    // the possible update below.
                                    DateTime.TryParse(myrow.Rows[0]["start_date"].ToString(), out this_start);
                                    DateTime this_end = new DateTime();
                                    DateTime.TryParse(myrow.Rows[0]["end_date"].ToString(), out this_end);

                                    DateTime calc_start = this_start;
                                    DateTime calc_end = this_end;

                                    int lastid = 0;
                                    // The row id falls back to 0 if it is not numeric. The update
                                    // call then targets id 0.
                                    int.TryParse(myrow.Rows[0]["id"].ToString(), out lastid);
                                    bool needToUpdate = false;

                                    // An existing row changes only on the first or last planned
                                    // day, and only by narrowing it to a later start or an earlier
                                    // end. For example, a stored 08:00 to 16:00 on the start day,
                                    // with the job starting at 10:00, becomes 10:00 to 16:00. A
                                    // stored row on a middle day is never changed, even if the
                                    // employee's hours differ, and a stored span is never widened.
                                    if (eachday == job_start_date.Date && start > this_start)
                                    {
                                        needToUpdate = true;
                                        calc_start = start;
                                    }
                                    if (eachday == job_end_date.Date && end < this_end)
                                    {
                                        needToUpdate = true;
                                        calc_end = end;
                                    }

                                    if (needToUpdate)
                                    { 
                                        // The update is sent only when a bound actually moved, so
                                        // rows that are unchanged cause no write.
                                        db_work_order_func.update_date_employee_work_hours(lastid, calc_start, calc_end, datalayer.da, datalayer.cn);
                                    }
                                                                    
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // The log key is the current time in the machine's culture format, with slashes
                // and spaces turned into underscores and colons removed. Its exact shape therefore
                // depends on the regional settings.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs set_employee_work_hours", ex, "");
                LandaroMessageBox.Show(ex.Message, "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Yields the midnight of every day from from through thru, with both ends included and any
        /// time of day ignored. If thru falls on an earlier date, it yields nothing. The days are
        /// produced lazily as the caller's foreach runs.
        /// </summary>
        public IEnumerable<DateTime> EachDay(DateTime from, DateTime thru)
        {
            for (var day = from.Date; day.Date <= thru.Date; day = day.AddDays(1))
                yield return day;
        }

        /// <summary>
        /// Three refusal cases are checked in order, and only the first match applies. Each shows a
        /// message and restores _currentStatus, but only when _currentrecord is not -1; otherwise
        /// the refused selection stays in the combo. selindex is read but not used afterwards.
        /// </summary>
        private void cbOpgaveStatus_AfterCloseUp(object sender, System.EventArgs e)
        {
            int selindex = cbOpgaveStatus.SelectedIndex;

            // Index 6 is refused every time, whatever the state of the order.
            if (cbOpgaveStatus.SelectedIndex == 6)
            {

                LandaroMessageBox.Show("Status Afsluttet kan ikke vælges direkte på opgaves\nKør Afslut opgave fra menuen!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (_currentrecord != -1)
                {
                    cbOpgaveStatus.SelectedIndex = _currentStatus;
                }

            }
            else if (cbOpgaveStatus.SelectedIndex == 5 && !_isAllLinesOk)
            {
                // Index 5 is refused while _isAllLinesOk is false. The message tells the user that
                // unfinished lines are marked in red below.
                LandaroMessageBox.Show("Opgave indeholder linjer, som ikke er færdige/afsluttede!" + "\n" + "\n" + "Linjer er markeret nedenfor med rødt" + "\n" + "- Linjer kan være startet af mobil medarbejder." + "\n" + "- Linjer kan være startet i medarbejderkladde.", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (_currentrecord != -1)
                {
                    cbOpgaveStatus.SelectedIndex = _currentStatus;
                }
            }
            else if (_currentStatus > 0 && cbOpgaveStatus.SelectedIndex <= 0 && grid_lines.Rows.Count > 0)
            {

                // Index 0, or -1 when nothing is selected, is refused only when the recorded
                // status was above 0 and grid_lines holds at least one row.
                LandaroMessageBox.Show("Opgave indeholder linjer, så status kan ikke sættes til oprettet!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (_currentrecord != -1)
                {
                    cbOpgaveStatus.SelectedIndex = _currentStatus;
                }

            }

        }

        private void cbOpgaveStatus_Enter(object sender, System.EventArgs e)
        {
            // The status is captured only while _currentStatus is -1. Later visits to the combo
            // therefore keep the first recorded value until _currentStatus is set back to -1.
            if (_currentStatus == -1)
            {
                _currentStatus = cbOpgaveStatus.SelectedIndex;
            }
        }

        #region Code for Ultra grid gridAndreOpgaver
        /// <summary>
        /// Every column is hidden first, and then chosen columns are shown one by one. VisiblePos
        /// goes up by one before each column, which fixes their left-to-right order. DayText,
        /// StatusTxt and AnsvarligInit are added here as unbound columns and are filled in
        /// gridAndreOpgaver_InitializeRow. BilagsDato, FakKundeAdr1, FakKundePostNr, FakKundeBy and
        /// LeveringsDato get a position but stay hidden.
        /// </summary>
        private void gridAndreOpgaver_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int VisiblePos = 0;
            this.gridAndreOpgaver.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridAndreOpgaver.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            Infragistics.Win.UltraWinGrid.UltraGridBand Band = e.Layout.Bands[0];

            for (int i = 0; i <= Band.Columns.Count - 1; i++)
            {
                Band.Columns[i].Hidden = true;
                GridFilter.@default = Band.Columns[i];
            }

            VisiblePos = VisiblePos + 1;
            Band.Columns["BilagsNr"].Header.Caption = "Bilag";
            Band.Columns["BilagsNr"].Width = 60;
            Band.Columns["BilagsNr"].Header.VisiblePosition = VisiblePos;
            Band.Columns["BilagsNr"].Hidden = false;
            Band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            VisiblePos = VisiblePos + 1;
            Band.Columns.Add("DayText");
            Band.Columns["DayText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            Band.Columns["DayText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedValue;
            Band.Columns["DayText"].DataType = typeof(string);
            Band.Columns["DayText"].Hidden = false;
            Band.Columns["DayText"].Header.VisiblePosition = VisiblePos;
            Band.Columns["DayText"].Header.Caption = "Ugedag";
            Band.Columns["DayText"].Width = 100;
            Band.Columns["DayText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            Band.Columns["DayText"].CellActivation = Activation.NoEdit;

            VisiblePos = VisiblePos + 1;
            Band.Columns["OpgPlanStartDate"].Header.Caption = "Plan.S.dato";
            Band.Columns["OpgPlanStartDate"].Width = 75;
            Band.Columns["OpgPlanStartDate"].Header.VisiblePosition = VisiblePos;
            Band.Columns["OpgPlanStartDate"].Hidden = false;
            Band.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            Band.Columns["OpgPlanStartDate"].CellActivation = Activation.NoEdit;

            VisiblePos = VisiblePos + 1;
            Band.Columns["BilagsDato"].Header.Caption = "Dato";
            Band.Columns["BilagsDato"].Width = 75;
            Band.Columns["BilagsDato"].Header.VisiblePosition = VisiblePos;
            Band.Columns["BilagsDato"].Hidden = true;
            Band.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            Band.Columns["BilagsDato"].CellActivation = Activation.NoEdit;

            VisiblePos = VisiblePos + 1;
            Band.Columns.Add("StatusTxt");
            Band.Columns["StatusTxt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            Band.Columns["StatusTxt"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedValue;
            Band.Columns["StatusTxt"].DataType = typeof(string);
            Band.Columns["StatusTxt"].Hidden = false;
            Band.Columns["StatusTxt"].Header.VisiblePosition = VisiblePos;
            Band.Columns["StatusTxt"].Header.Caption = "Status";
            Band.Columns["StatusTxt"].Width = 100;
            Band.Columns["StatusTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band.Columns["StatusTxt"].CellActivation = Activation.NoEdit;

            VisiblePos = VisiblePos + 1;
            Band.Columns.Add("AnsvarligInit");
            Band.Columns["AnsvarligInit"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            Band.Columns["AnsvarligInit"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedValue;
            Band.Columns["AnsvarligInit"].DataType = typeof(string);
            Band.Columns["AnsvarligInit"].Hidden = false;
            Band.Columns["AnsvarligInit"].Header.VisiblePosition = VisiblePos;
            Band.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";
            Band.Columns["AnsvarligInit"].Width = 100;
            Band.Columns["AnsvarligInit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band.Columns["AnsvarligInit"].CellActivation = Activation.NoEdit;

            VisiblePos = VisiblePos + 1;
            Band.Columns["FakKundeNr"].Header.Caption = "Kunde";
            Band.Columns["FakKundeNr"].Width = 75;
            Band.Columns["FakKundeNr"].Header.VisiblePosition = VisiblePos;
            Band.Columns["FakKundeNr"].Hidden = false;
            Band.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            VisiblePos = VisiblePos + 1;
            Band.Columns["FakKundeNavn"].Header.Caption = "Kundenavn";
            Band.Columns["FakKundeNavn"].Width = 150;
            Band.Columns["FakKundeNavn"].Header.VisiblePosition = VisiblePos;
            Band.Columns["FakKundeNavn"].Hidden = false;
            Band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            VisiblePos = VisiblePos + 1;
            Band.Columns["FakKundeAdr1"].Header.Caption = "Adresse";
            Band.Columns["FakKundeAdr1"].Width = 150;
            Band.Columns["FakKundeAdr1"].Header.VisiblePosition = VisiblePos;
            Band.Columns["FakKundeAdr1"].Hidden = true;
            Band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            VisiblePos = VisiblePos + 1;
            Band.Columns["FakKundePostNr"].Header.Caption = "Postnr.";
            Band.Columns["FakKundePostNr"].Width = 60;
            Band.Columns["FakKundePostNr"].Header.VisiblePosition = VisiblePos;
            Band.Columns["FakKundePostNr"].Hidden = true;
            Band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            VisiblePos = VisiblePos + 1;
            Band.Columns["FakKundeBy"].Header.Caption = "By";
            Band.Columns["FakKundeBy"].Width = 150;
            Band.Columns["FakKundeBy"].Header.VisiblePosition = VisiblePos;
            Band.Columns["FakKundeBy"].Hidden = true;
            Band.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            VisiblePos = VisiblePos + 1;
            Band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            Band.Columns["LeveringsDato"].Width = 75;
            Band.Columns["LeveringsDato"].Header.VisiblePosition = VisiblePos;
            Band.Columns["LeveringsDato"].Hidden = true;
            Band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            VisiblePos = VisiblePos + 1;
            Band.Columns["OpgBeskrivelse"].Header.Caption = "Beskrivelse";
            Band.Columns["OpgBeskrivelse"].Width = 150;
            Band.Columns["OpgBeskrivelse"].Header.VisiblePosition = VisiblePos;
            Band.Columns["OpgBeskrivelse"].Hidden = false;
            Band.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            VisiblePos = VisiblePos + 1;
            Band.Columns["Subtotal"].Header.Caption = "Netto";
            Band.Columns["Subtotal"].Width = 100;
            Band.Columns["Subtotal"].Header.VisiblePosition = VisiblePos;
            Band.Columns["Subtotal"].Hidden = false;
            Band.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // The pattern groups digits and always shows two decimals, so 1234.5 displays as
            // 1,234.50. The separators actually used come from tools.NumberFormat(true).
            Band.Columns["Subtotal"].Format = "###,###,###,##0.00";
            Band.Columns["Subtotal"].FormatInfo = tools.NumberFormat(true);

            VisiblePos = VisiblePos + 1;
            Band.Columns["Locked"].Header.Caption = "Låst";
            Band.Columns["Locked"].Width = 50;
            Band.Columns["Locked"].Header.VisiblePosition = VisiblePos;
            Band.Columns["Locked"].Hidden = false;
            Band.Columns["Locked"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            VisiblePos = VisiblePos + 1;
            Band.Columns["LockedBy"].Header.Caption = "Låst af";
            Band.Columns["LockedBy"].Width = 75;
            Band.Columns["LockedBy"].Header.VisiblePosition = VisiblePos;
            Band.Columns["LockedBy"].Hidden = false;
            Band.Columns["LockedBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Clicking any cell selects the whole row, and only one row can be selected at a time.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            // The shared grid settings are applied last, after the band and column setup above.
            ultragrid.set_grid_override_settings(this.gridAndreOpgaver, true, true, true, false);

        }

        /// <summary>
        /// The three try blocks are independent, so a failure in one still lets the others fill
        /// their cells. Errors here are only logged and never shown to the user.
        /// </summary>
        private void gridAndreOpgaver_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            try
            {
                if (e.Row.Cells["OpgStatus"].Value.ToString() != "")
                {
                    OpgaveStatusTypes opgaveSstatusType = new OpgaveStatusTypes();
                    // The status is parsed as an int and cast to OpgaveStatusTypes, and the enum's
                    // description becomes the visible status text. A value that is not a number
                    // throws and is logged, which leaves StatusTxt empty.
                    opgaveSstatusType = (OpgaveStatusTypes)int.Parse(e.Row.Cells["OpgStatus"].Value.ToString());
                    e.Row.Cells["StatusTxt"].Value = SystemEnums.GetDescription(opgaveSstatusType);
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridAndreOpgaver_InitializeRow (#_betaltypeStr)", ex, "");
            }

            try
            {
                // DayText is set only when the planned start parses as a date. Otherwise that cell
                // stays blank.
                if (DateTime.TryParse(Convert.ToString(e.Row.Cells["OpgPlanStartDate"].Value), out var planStart))
                    e.Row.Cells["DayText"].Value = GlobalFunctions.GetDayNameThisDateDanish(planStart);

                // This is a direct cast, so a cell that does not hold an int throws, for example a
                // database null. The catch then logs the error and no style is set, although
                // DayText may already have been filled above. Statuses 3 and 5 share the same
                // style, and values outside 0 to 5 get none.
                if ((int)e.Row.Cells["OpgStatus"].Value == 0)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 1";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == 1)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 2";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == 2)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 4";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == 3)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == 4)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7 Light";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == 5)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7";
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridAndreOpgaver_InitializeRow (#Images)", ex, "");
            }


            try
            {
                if (e.Row.Cells["OpgAnsvarlig"].Value.ToString() != "")
                {
                    // The responsible person's id is parsed and turned into a user name through
                    // GetMedarbejderUserNameFromId. An empty id leaves the cell blank.
                    e.Row.Cells["AnsvarligInit"].Value = GetMedarbejderUserNameFromId(int.Parse(e.Row.Cells["OpgAnsvarlig"].Value.ToString()));
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridAndreOpgaver_InitializeRow (#GetMedarbejderUserNameFromId)", ex, "");
            }
        }

        private void tbFakPostNr_Leave(object sender, System.EventArgs e)
        {
            // An empty postcode leaves the city text as it is instead of clearing it.
            if (this.tbFakPostNr.Text != "")
            {
                this.tbFakBy.Text = GlobalFunctionsFunc.GetCityByZipCode(this.tbFakPostNr.Text);
            }
        }

        /// <summary>
        /// The dropdown shows only type_id and name, both marked with an ascending sort indicator,
        /// and both are read-only.
        /// </summary>
        private void cbType_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int VisiblePos = 0;
            this.cbType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.cbType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            this.cbType.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            Infragistics.Win.UltraWinGrid.UltraGridBand Band = e.Layout.Bands[0];

            for (int i = 0; i <= Band.Columns.Count - 1; i++)
            {
                Band.Columns[i].Hidden = true;
                GridFilter.@default = Band.Columns[i];
            }

            VisiblePos = VisiblePos + 1;
            Band.Columns["type_id"].Header.Caption = "Id";
            Band.Columns["type_id"].Width = 50;
            Band.Columns["type_id"].Hidden = false;
            Band.Columns["type_id"].Header.VisiblePosition = VisiblePos;
            Band.Columns["type_id"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            Band.Columns["type_id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band.Columns["type_id"].CellActivation = Activation.NoEdit;

            VisiblePos = VisiblePos + 1;
            Band.Columns["name"].Header.Caption = "Type";
            Band.Columns["name"].Width = 150;
            Band.Columns["name"].Hidden = false;
            Band.Columns["name"].Header.VisiblePosition = VisiblePos;
            Band.Columns["name"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            Band.Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band.Columns["name"].CellActivation = Activation.NoEdit;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        private void cbDepartments_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Without the departments license, the dropdown keeps its default layout and every
            // column stays visible.
            if (LicenseUtils.Departments)
            {
                int VisiblePos = 0;
                this.cbDepartments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
                this.cbDepartments.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
                this.cbDepartments.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                Infragistics.Win.UltraWinGrid.UltraGridBand Band = e.Layout.Bands[0];

                for (int i = 0; i <= Band.Columns.Count - 1; i++)
                {
                    Band.Columns[i].Hidden = true;
                    GridFilter.@default = Band.Columns[i];
                }

                VisiblePos = VisiblePos + 1;
                Band.Columns["name"].Header.Caption = "Afdeling";
                Band.Columns["name"].Width = 150;
                Band.Columns["name"].Hidden = false;
                Band.Columns["name"].Header.VisiblePosition = VisiblePos;
                Band.Columns["name"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
                Band.Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                Band.Columns["name"].CellActivation = Activation.NoEdit;

                e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
                e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            }
        }

        private void tbBundRabatPct_AfterExitEditMode(object sender, EventArgs e)
        {
            // The total is recalculated for grid_list's active row as soon as editing of the
            // discount ends.
            CalcAndUpdateFakTotal(grid_list.ActiveRow);
        }

        /// <summary>
        /// The range 0 to 100 is inclusive at both ends. A value outside it is reset to 0 and focus
        /// returns to the box, with no recalculation. A value that does not parse counts as 0 and
        /// goes on to recalculate.
        /// </summary>
        private void tbBundRabatPct_Leave(object sender, System.EventArgs e)
        {
            decimal val = 0.00M;
            decimal.TryParse(tbBundRabatPct.Value.ToString(), out val);
            if (val > 100.00M || val < 0.00M)
            {
                LandaroMessageBox.Show("Angivet rabat skal være >= 0,00% eller <= 100,00%", "Rabat fejl!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                tbBundRabatPct.Value = 0.00M;
                tbBundRabatPct.Focus();
            }
            else if (val <= 100.00M && val >= 0.00M)
            {
                CalcAndUpdateFakTotal(grid_list.ActiveRow);
            }
        }

        /// <summary>
        /// This button only shows an information message and changes no data.
        /// </summary>
        private void btn_change_debitor_Click(object sender, EventArgs e)
        {
            LandaroMessageBox.Show("Arbejdsordre kan ikke ændre debitor, når der kaldes fra debitorkartotek", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion
    }
}
