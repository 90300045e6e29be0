/*
 * Handles the employee part of the work order form, plus the other-tasks grid and a few header
 * controls. Checking or unchecking an employee in the list view adds or deletes that employee's
 * row in dt_WO_employees and the database. set_employee_work_hours combines the header's planned
 * start and end with the employee's weekday hours and writes at most one work-hours entry per day,
 * walking the dates with EachDay. The grid and combo layout handlers hide every column, then show
 * and order the chosen ones; the row handler fills the added text columns. The file also holds the
 * postcode lookup, the debtor-change dialog, syncing of two date combos and the line total and VAT
 * calculation.
 */
using Nullable = Infragistics.Win.UltraWinGrid.Nullable;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

using ToolLib;
using MenuToolLib;

using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.DAL;
using Landaro.Functions;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using Infragistics.Win.UltraWinListView;
using Landaro.Utilities.Data_class.WO;
using Landaro.Utilities.Data_class;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {

        #region Paint Method

        #region Employee

        /// <summary>
        /// Checking or unchecking inserting into worker_order_detail_employee table
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Lv_employees_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            // Nothing happens while employee_is_beeing_set is true, so check states changed while
            // that flag is set cause no inserts or deletes.
            if (employee_is_beeing_set == false)
            {
                int employee_id = 0;
                // The employee id is carried in the list item's Tag. It is converted to a string
                // and parsed, and it stays 0 if parsing fails.
                var TagObj = ((Infragistics.Win.UltraWinListView.ItemEventArgs)(e)).Item.Tag;
                Int32.TryParse(Convert.ToString(TagObj), out employee_id);
                string employee_name = "";


                // The matching Medarbejder from list_employees supplies only the name here. The
                // database work below uses just employee_id.
                var employee = list_employees.Where(emp => emp.Id == employee_id).First();
                if (employee != null)
                {
                    employee_name = employee.Name;

                    // Any exception from the insert or delete branch is caught and ignored, and
                    // the list item keeps the check state the user gave it.
                    try
                    {
                        int bilagsnr = 0;
                        bilagsnr = CurrentWo_TmpHeader.BilagsNr;

                        if (e.Item.CheckState == CheckState.Checked)
                        {
                            // A checked item becomes a new row linking the employee
                            // (MedarbejderId) to the current task (OpgaveId = wo_hvd_id) for the
                            // active company. The row is stamped with the creating user and the
                            // current time.
                            DataRow rowOtherHours = dt_WO_employees.NewRow();
                            rowOtherHours["Company"] = GlobalVar.ActiveId;
                            rowOtherHours["MedarbejderId"] = employee_id;
                            rowOtherHours["OpgaveId"] = wo_hvd_id;

                            rowOtherHours["Archived"] = 0;
                            rowOtherHours["c_date"] = System.DateTime.Now;
                            rowOtherHours["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;

                            dt_WO_employees.Rows.Add(rowOtherHours);
                            // The row was just appended, so Rows.Count - 1 is its index. That
                            // index is what DoInsert is given to write to the database.
                            int insert_result_OtherHour_line = ToolLib.DbFunctionsAll.DoInsert(dt_WO_employees, (dt_WO_employees.Rows.Count - 1), 1, true);

                            // AcceptChanges marks every row Unchanged, so the freshly inserted row
                            // is not seen as pending again by later change tracking on this table.
                            dt_WO_employees.AcceptChanges();

                        }
                        else if (e.Item.CheckState == CheckState.Unchecked)
                        {
                            using (var _dbConn = new db_conn(this.Name))
                            {
                                if (true)
                                {
                                    int rowPost = -1;
                                    int rowIndex = -1;
                                    // Scans every row and keeps the index of the last row whose
                                    // MedarbejderId matches. If none matches, rowPost stays -1.
                                    foreach (DataRow dr in dt_WO_employees.Rows)
                                    {
                                        rowIndex++;
                                        if (dr["MedarbejderId"].ToString() == employee_id.ToString())
                                        {
                                            rowPost = rowIndex;
                                        }
                                    }

                                    int Result = 0;
                                    // The local row is removed only when DoDelete reports 1.
                                    // Delete followed by AcceptChanges drops an Unchanged row from
                                    // the DataTable, so the table keeps matching the database.
                                    Result = ToolLib.DbFunctionsAll.DoDelete(dt_WO_employees, rowPost, "Id");
                                    if (Result == 1)
                                    {
                                        dt_WO_employees.Rows[rowPost].Delete();
                                        dt_WO_employees.AcceptChanges();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Insert into worker_order_detail_employee
        /// </summary>
        /// <param name="item"></param>
        /// <param name="employee"></param>
        private void set_employee_work_hours(UltraListViewItem item, Medarbejder employee)
        {
            // Any exception in the reading, deleting or writing of work hours is caught and
            // ignored. Entries already written before the failure stay in place.
            try
            {
                using (db_conn _dbConn = new db_conn(this.Name))
                {
                    int bilagsnr = 0;
                    // BilagsNr from the current header keys every select, insert and delete of
                    // work hours below, together with the employee id.
                    bilagsnr = CurrentWo_TmpHeader.BilagsNr;


                    DateTime OpgPlanStartDate = new DateTime();
                    // The planned dates go through a string and TryParse. If parsing fails the
                    // value is DateTime.MinValue, and with both dates unparsed EachDay yields that
                    // single day.
                    DateTime.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgPlanStartDate), out OpgPlanStartDate);

        
                    DateTime OpgPlanSlutDate = new DateTime();
                    DateTime.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgPlanSlutDate), out OpgPlanSlutDate);
                    string OpgTitel = CurrentWo_TmpHeader.OpgTitle; 

                    // An unchecked item removes all of this employee's work hours for the voucher.
                    // A checked item rebuilds them for the planned date range.
                    if (item.CheckState == CheckState.Unchecked)
                    {
                        db_work_order_func.delete_employee_work_hours_by_employee_id(bilagsnr, employee.Id, _dbConn.da, _dbConn.cn);
                    }
                    else if (item.CheckState == CheckState.Checked)
                    {
                        // Entries on days outside the planned range are deleted first, so a
                        // shortened plan leaves no stale days behind. Days inside the range are
                        // then inserted or narrowed one by one.
                        db_work_order_func.delete_employee_work_hours_outside_date_range(bilagsnr, employee.Id, OpgPlanStartDate, OpgPlanSlutDate, _dbConn.da, _dbConn.cn);

                        foreach (var day in EachDay(OpgPlanStartDate, OpgPlanSlutDate))
                        {
                            //Gets employee_work_hours based on date
                            DataTable dt_employee_work_hours = db_work_order_func.select_employee_work_hours_by_date_employee(bilagsnr, employee.Id, day, _dbConn.da);


                            DateTime start_time = new DateTime();
                            DateTime end_time = new DateTime();

                            int forskel_timer = 8;

                            switch (day.DayOfWeek)
                            {
                                case DayOfWeek.Monday:
                                case DayOfWeek.Tuesday:
                                case DayOfWeek.Wednesday:
                                case DayOfWeek.Thursday:
                                case DayOfWeek.Friday:
                                    //Time values if no value is set for the day
                                    start_time = start_time.AddHours(forskel_timer);
                                    end_time = end_time.AddHours(forskel_timer);
                                    break;
                            }

                            // DateTime.TryParse sets its out value to DateTime.MinValue (00:00)
                            // when the employee's weekday value is empty or cannot be parsed. That
                            // midnight result is what the fallback checks below look for.
                            switch (day.DayOfWeek)
                            {
                                case DayOfWeek.Monday:
                                    //Getting start and end time based on employee settings
                                    DateTime.TryParse(Convert.ToString(employee.Mon_Start), out start_time);
                                    DateTime.TryParse(Convert.ToString(employee.Mon_End), out end_time);
                                    break;
                                case DayOfWeek.Tuesday:
                                    DateTime.TryParse(Convert.ToString(employee.Tue_Start), out start_time);
                                    DateTime.TryParse(Convert.ToString(employee.Tue_End), out end_time);
                                    break;
                                case DayOfWeek.Wednesday:
                                    DateTime.TryParse(Convert.ToString(employee.Wed_Start), out start_time);
                                    DateTime.TryParse(Convert.ToString(employee.Wed_End), out end_time);
                                    break;
                                case DayOfWeek.Thursday:
                                    DateTime.TryParse(Convert.ToString(employee.Thu_Start), out start_time);
                                    DateTime.TryParse(Convert.ToString(employee.Thu_End), out end_time);
                                    break;
                                case DayOfWeek.Friday:
                                    DateTime.TryParse(Convert.ToString(employee.Fri_Start), out start_time);
                                    DateTime.TryParse(Convert.ToString(employee.Fri_End), out end_time);
                                    break;
                                case DayOfWeek.Saturday:
                                    DateTime.TryParse(Convert.ToString(employee.Sat_Start), out start_time);
                                    DateTime.TryParse(Convert.ToString(employee.Sat_End), out end_time);
                                    break;
                                case DayOfWeek.Sunday:
                                    DateTime.TryParse(Convert.ToString(employee.Sun_Start), out start_time);
                                    DateTime.TryParse(Convert.ToString(employee.Sun_End), out end_time);
                                    break;
                            }

                            // DayOfWeek numbers Sunday 0 to Saturday 6, so this condition holds
                            // Monday to Saturday. A missing start there becomes 08:00 and a
                            // missing end becomes 16:00. On Sunday both stay at 00:00, the span is
                            // zero minutes and no entry is written.
                            if (start_time.Hour == 0 && day.DayOfWeek > DayOfWeek.Sunday && day.DayOfWeek <= DayOfWeek.Saturday)
                            {
                                start_time = DateTime.Now.Date.AddHours(forskel_timer);
                            }
                            if (end_time.Hour == 0 && day.DayOfWeek > DayOfWeek.Sunday && day.DayOfWeek <= DayOfWeek.Saturday)
                            {
                                end_time = DateTime.Now.Date.AddHours(forskel_timer + 8);
                            }


                            int start_time_hours = start_time.Hour;
                            int start_time_minutes = start_time.Minute;

                            // On the first planned day the start moves later to the planned start
                            // time when that is later than the employee's usual start. Example:
                            // employee 07:00–15:30, plan starts Monday 10:30, so Monday's start
                            // becomes 10:30.
                            if (day == OpgPlanStartDate.Date && OpgPlanStartDate.TimeOfDay > start_time.TimeOfDay)
                            {
                                start_time_hours = OpgPlanStartDate.Hour;
                                start_time_minutes = OpgPlanStartDate.Minute;
                            }

                            int end_time_hours = end_time.Hour;
                            int end_time_minutes = end_time.Minute;

                            // On the last planned day the end moves earlier to the planned end
                            // time when that is earlier than the employee's usual end. Example:
                            // plan ends Wednesday 14:00 with usual end 15:30, so Wednesday becomes
                            // 07:00–14:00. Days in between keep the full usual hours.
                            if (day == OpgPlanSlutDate.Date && OpgPlanSlutDate.TimeOfDay < end_time.TimeOfDay)
                            {
                                end_time_hours = OpgPlanSlutDate.Hour;
                                end_time_minutes = OpgPlanSlutDate.Minute;
                            }
                            
                            string employee_and_wo_title = OpgTitel + " (" + employee.Name + ")";

                            // Only the hour and minute are taken from the computed times. They are
                            // added to the loop day's date, so the date part of the parsed
                            // employee times never matters.
                            DateTime insert_start_date = day.Date.AddHours(start_time_hours).AddMinutes(start_time_minutes);
                            DateTime insert_end_date = day.Date.AddHours(end_time_hours).AddMinutes(end_time_minutes);

                            // Days whose end is not after their start are skipped. This covers
                            // Sundays with no hours and a planned start that falls after the usual
                            // end.
                            if ((insert_end_date - insert_start_date).TotalMinutes > 0)
                            {
                                // A day with no existing entry gets a new one titled with the task
                                // title and the employee name in brackets.
                                if (dt_employee_work_hours.Rows.Count == 0)
                                {
                                    db_work_order_func.insert_employee_work_hours(bilagsnr, employee.Id, insert_start_date, insert_end_date, employee_and_wo_title, "", _dbConn.da, _dbConn.cn);
                                }
                                else
                                {
                                    // When entries already exist, only the first row is looked at.
                                    // It is never widened, only narrowed: its start moves later on
                                    // the first planned day, or its end moves earlier on the last
                                    // planned day.
                                    DateTime row_start_date = new DateTime();
                                    DateTime.TryParse(dt_employee_work_hours.Rows[0]["start_date"].ToString(), out row_start_date);

                                    DateTime row_end_date = new DateTime();
                                    DateTime.TryParse(dt_employee_work_hours.Rows[0]["end_date"].ToString(), out row_end_date);
                                    
                                    DateTime row_start_date_new = row_start_date;
                                    DateTime row_end_date_new = row_end_date;
                                    int id_row = 0;
                                    Int32.TryParse(dt_employee_work_hours.Rows[0]["id"].ToString(), out id_row);

                                    //StartTime none equal to planned, so update
                                    bool update = false;
                                    if (day == OpgPlanStartDate.Date && insert_start_date > row_start_date) { update=true; row_start_date_new = insert_start_date; }
                                    if (day == OpgPlanSlutDate.Date && insert_end_date < row_end_date) { update = true; row_end_date_new = insert_end_date; }

                                    // The update is written only when one of the two narrowing
                                    // rules applied. Otherwise the existing entry is left
                                    // unchanged.
                                    if (update) db_work_order_func.update_date_employee_work_hours(id_row, row_start_date_new, row_end_date_new, _dbConn.da, _dbConn.cn);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Yields each calendar date from from to thru, counting both ends and dropping the time of
        /// day. It yields nothing when thru falls on an earlier date than from.
        /// </summary>
        public IEnumerable<DateTime> EachDay(DateTime from, DateTime thru)
        {
            for (var day = from.Date; day.Date <= thru.Date; day = day.AddDays(1))
                yield return day;
        }

        #endregion


        #region gridAndreOpgaver

        private void gridAndreOpgaver_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Pos is raised before each column below, so the order of these blocks sets the
            // left-to-right order of the visible columns.
            Int32 Pos = 0;

            gridAndreOpgaver.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridAndreOpgaver.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];

            // Every bound column is hidden first. Only the columns explicitly shown below appear,
            // so a new column in the data source stays invisible until it gets its own block.
            for (int col = 0; col <= band.Columns.Count - 1; col++)
            {
                band.Columns[col].Hidden = true;
                GridFilter.@default = band.Columns[col];
            }

            Pos = Pos + 1;
            band.Columns["BilagsNr"].Header.Caption = "Bilag";
            band.Columns["BilagsNr"].Width = 60;
            band.Columns["BilagsNr"].Header.VisiblePosition = Pos;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Right;
            

            Pos = Pos + 1;
            // DayText, StatusTxt and AnsvarligInit are unbound columns added here. They are filled
            // per row in gridAndreOpgaver_InitializeRow.
            band.Columns.Add("DayText");
            band.Columns["DayText"].Style = ColumnStyle.Default;
            band.Columns["DayText"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["DayText"].DataType = typeof(String);
            band.Columns["DayText"].Hidden = false;
            band.Columns["DayText"].Header.VisiblePosition = Pos;
            band.Columns["DayText"].Header.Caption = "Ugedag";
            band.Columns["DayText"].Width = 100;
            band.Columns["DayText"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["DayText"].CellActivation = Activation.NoEdit;

            Pos = Pos + 1;
            band.Columns["OpgPlanStartDate"].Header.Caption = "Plan.S.dato";
            band.Columns["OpgPlanStartDate"].Width = 75;
            band.Columns["OpgPlanStartDate"].Header.VisiblePosition = Pos;
            band.Columns["OpgPlanStartDate"].Hidden = false;
            band.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["OpgPlanStartDate"].CellActivation = Activation.NoEdit;
            
            Pos = Pos + 1;
            band.Columns["BilagsDato"].Header.Caption = "Dato";
            band.Columns["BilagsDato"].Width = 75;
            band.Columns["BilagsDato"].Header.VisiblePosition = Pos;
            // BilagsDato, along with the customer address, postcode, town and delivery date
            // columns below, gets a caption and a position but stays hidden. It can be shown by
            // flipping only its Hidden flag.
            band.Columns["BilagsDato"].Hidden = true;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["BilagsDato"].CellActivation = Activation.NoEdit;




            Pos = Pos + 1;
            band.Columns.Add("StatusTxt");
            band.Columns["StatusTxt"].Style = ColumnStyle.Default;
            band.Columns["StatusTxt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["StatusTxt"].DataType = typeof(String);
            band.Columns["StatusTxt"].Hidden = false;
            band.Columns["StatusTxt"].Header.VisiblePosition = Pos;
            band.Columns["StatusTxt"].Header.Caption = "Status";
            band.Columns["StatusTxt"].Width = 100;
            band.Columns["StatusTxt"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["StatusTxt"].CellActivation = Activation.NoEdit;

            Pos = Pos + 1;
            band.Columns.Add("AnsvarligInit");
            band.Columns["AnsvarligInit"].Style = ColumnStyle.Default;
            band.Columns["AnsvarligInit"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["AnsvarligInit"].DataType = typeof(String);
            band.Columns["AnsvarligInit"].Hidden = false;
            band.Columns["AnsvarligInit"].Header.VisiblePosition = Pos;
            band.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";
            band.Columns["AnsvarligInit"].Width = 100;
            band.Columns["AnsvarligInit"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["AnsvarligInit"].CellActivation = Activation.NoEdit;

            Pos = Pos + 1;
            band.Columns["FakKundeNr"].Header.Caption = "Kunde";
            band.Columns["FakKundeNr"].Width = 75;
            band.Columns["FakKundeNr"].Header.VisiblePosition = Pos;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;

            Pos = Pos + 1;
            band.Columns["FakKundeNavn"].Header.Caption = "Kundenavn";
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = Pos;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;

            Pos = Pos + 1;
            band.Columns["FakKundeAdr1"].Header.Caption = "Adresse";
            band.Columns["FakKundeAdr1"].Width = 150;
            band.Columns["FakKundeAdr1"].Header.VisiblePosition = Pos;
            band.Columns["FakKundeAdr1"].Hidden = true;
            band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Left;

            Pos = Pos + 1;
            band.Columns["FakKundePostNr"].Header.Caption = "Postnr.";
            band.Columns["FakKundePostNr"].Width = 60;
            band.Columns["FakKundePostNr"].Header.VisiblePosition = Pos;
            band.Columns["FakKundePostNr"].Hidden = true;
            band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Center;
            
            Pos = Pos + 1;
            band.Columns["FakKundeBy"].Header.Caption = "By";
            band.Columns["FakKundeBy"].Width = 150;
            band.Columns["FakKundeBy"].Header.VisiblePosition = Pos;
            band.Columns["FakKundeBy"].Hidden = true;
            band.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Left;
            
            Pos = Pos + 1;
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 75;
            band.Columns["LeveringsDato"].Header.VisiblePosition = Pos;
            band.Columns["LeveringsDato"].Hidden = true;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            
            Pos = Pos + 1;
            band.Columns["OpgBeskrivelse"].Header.Caption = "Beskrivelse";
            band.Columns["OpgBeskrivelse"].Width = 150;
            band.Columns["OpgBeskrivelse"].Header.VisiblePosition = Pos;
            band.Columns["OpgBeskrivelse"].Hidden = false;
            band.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = HAlign.Left;

            Pos = Pos + 1;
            band.Columns["Subtotal"].Header.Caption = "Subtotal";
            band.Columns["Subtotal"].Width = 100;
            band.Columns["Subtotal"].Header.VisiblePosition = Pos;
            band.Columns["Subtotal"].Hidden = false;
            band.Columns["Subtotal"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Subtotal"].Format = "###,###,###,##0.00";
            band.Columns["Subtotal"].FormatInfo = tools.NumberFormat(true);

            Pos = Pos + 1;
            band.Columns["Locked"].Header.Caption = "Låst";
            band.Columns["Locked"].Width = 50;
            band.Columns["Locked"].Header.VisiblePosition = Pos;
            band.Columns["Locked"].Hidden = false;
            band.Columns["Locked"].CellAppearance.TextHAlign = HAlign.Center;

            Pos = Pos + 1;
            band.Columns["LockedBy"].Header.Caption = "Låst af";
            band.Columns["LockedBy"].Width = 75;
            band.Columns["LockedBy"].Header.VisiblePosition = Pos;
            band.Columns["LockedBy"].Hidden = false;
            band.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Left;

            // Only one row can be selected, and clicking a cell selects its row rather than
            // entering edit mode.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(gridAndreOpgaver, true, true, true, false, null, null);
        }

        //gridAndreOpgaver_InitializeRow
        private void gridAndreOpgaver_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            //Changes the status number to be a status text
            try
            {
                if (e.Row.Cells["OpgStatus"].Value.ToString() != "")
                {
                    OpgaveStatusTypes _OpgaveStatus = new OpgaveStatusTypes();
                    // The numeric OpgStatus is cast to the OpgaveStatusTypes enum, and the enum's
                    // description becomes the visible status text.
                    _OpgaveStatus = (OpgaveStatusTypes)(int.Parse(e.Row.Cells["OpgStatus"].Value.ToString()));
                    e.Row.Cells["StatusTxt"].Value = _OpgaveStatus.GetDescription();
                }
            }
            catch (Exception ex) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs gridAndreOpgaver_InitializeRow (#_betaltypeStr)", ex, ""); }

            //Sets the weekday text and the status colour
            try
            {
                // The weekday text comes from the planned start date, which is read back through
                // its string form and parsed.
                e.Row.Cells["DayText"].Value = GlobalFunctions.GetDayNameThisDateDanish(DateTime.Parse(e.Row.Cells["OpgPlanStartDate"].Value.ToString()));

                // The (int) cast unboxes the cell value, so a value stored as any other type
                // throws and goes to the log. Statuses 0 to 5 each get a colour style on the
                // status cell. Status 6 and any other value leave its appearance as it was.
                if ((int)e.Row.Cells["OpgStatus"].Value == 0) e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 01 White";
                else if ((int)e.Row.Cells["OpgStatus"].Value == 1) e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 02 Red";
                else if ((int)e.Row.Cells["OpgStatus"].Value == 2) e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 15 Yellow";
                else if ((int)e.Row.Cells["OpgStatus"].Value == 3) e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 08 Blue";
                else if ((int)e.Row.Cells["OpgStatus"].Value == 4) e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 09 Light Blue";
                else if ((int)e.Row.Cells["OpgStatus"].Value == 5) e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 07 Deep Blue";
                else if ((int)e.Row.Cells["OpgStatus"].Value == 6) { }
            }
            catch (Exception ex) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs gridAndreOpgaver_InitializeRow (#Images)", ex, ""); }
            
            //Changes the employee id to employee Intials
            try
            {
                if (e.Row.Cells["OpgAnsvarlig"].Value.ToString() != "")
                {
                    // OpgAnsvarlig holds an employee id, and the column shows the user name found
                    // for that id.
                    e.Row.Cells["AnsvarligInit"].Value = GetMedarbejderUserNameFromId(int.Parse(e.Row.Cells["OpgAnsvarlig"].Value.ToString()));
                }
            }
            catch (Exception ex) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs gridAndreOpgaver_InitializeRow (#GetMedarbejderUserNameFromId)", ex, ""); }
        }

        #endregion

        #region ------------- postnr / by -------------

        private void tbFakPostNr_Leave(object sender, EventArgs e)
        {
            // The town is looked up only when a postcode was entered. Clearing the postcode leaves
            // the town field as it was.
            if (tbFakPostNr.Text != string.Empty)
            {
                tbFakBy.Text = GlobalFunctionsFunc.get_zity_by_zip_code(tbFakPostNr.Text);
            }
        }

        #endregion



        private void btn_change_debitor_Click(object sender, EventArgs e)
        {
            // Changing the debtor is allowed only when _debitor_no is empty. Otherwise just the
            // information message is shown.
            if (_debitor_no == string.Empty)
            {
                //Deletes temp row from wo_line_tmp with opg_id = 0
                this.Remove_tmp_line();
                // SaveChanges runs before the dialog opens, so the removal of the temporary line
                // is committed first.
                this.WorkOrdersContext.SaveChanges();

                int bilags_nr = 0;
                // The voucher number passed to the dialog comes from the text box and is 0 when
                // the text is not a whole number.
                Int32.TryParse(this.tbBilagsNr.Text, out bilags_nr);

                ChangeDebitor child = new ChangeDebitor(this.cbFakKundeNr.Text, this.tbFakNavn.Text, bilags_nr, this.CurrentWo_TmpHeader.Id, this.tbOpgBeskrivelse.Text, "Arbejdsordre", this.CurrentWo_TmpHeader.Valuta, this.grid_lines.Rows.Count, "work_order_2021", true);
                child.Text = "Skift Debitor";
                DialogResult dlgResult = child.ShowDialog();

                if (dlgResult == DialogResult.OK)
                {
                    // With exactly one active, selected row in grid_list, the list is refreshed
                    // with the remaining flags set and the header total is recalculated. Otherwise
                    // the list is refreshed with those flags false.
                    if (grid_list.ActiveRow != null && grid_list.Selected.Rows.Count == 1)
                    {
                        refresh_wo_listview(true, true, "btn_change_debitor_Click 01", true);
                        Calc_and_upd_header_total("btn_change_debitor_Click");
                    }
                    else refresh_wo_listview(false, false, "btn_change_debitor_Click 01", true);
                    MessageBoxLandaroUtil.Show("Information", "Debitor er blevet ændret til: " + child.new_debitor, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here after child.new_debitor has been read.
                child.Dispose();

            }
            else
            {
                MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre kan ikke ændre debitor, når der kaldes fra debitorkartotek", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region ------------- Dato -------------

        private void cbBilagsDato_ValueChanged(object sender, EventArgs e)
        {
            // One handler serves both date combos. The sender's name decides which of the two
            // other combos receives the value, which keeps the info copy and the main one equal.
            var cb_dato = (Infragistics.Win.UltraWinSchedule.UltraCalendarCombo)sender;

            if (cb_dato.Name == "cbBilagsDato_info") this.cbBilagsDato.Value = cb_dato.Value;
            else if (cb_dato.Name == "cbBilagsDato") this.cbBilagsDato_info.Value = cb_dato.Value;
        }

        #endregion

        /// <summary>
        /// Returns the line total after discount, rounded to 2 decimals, without VAT. The VAT
        /// amount, and for code 2 also the VAT percentage, are passed back through the ref
        /// parameters. Any exception is swallowed and the total reached so far is returned.
        /// </summary>
        private decimal calculate_line_total(decimal amount, decimal price, decimal discount_pct, int vat_code, ref decimal vat_pct, ref  decimal vat)
        {
            decimal total = new decimal();
            try
            {
                // A discount of zero or less is ignored. Example: amount 3, price 100, discount 10
                // gives 300 - 300 / 100 * 10 = 270.
                if (discount_pct > 0)
                {
                    total = amount * price - amount * price / 100 * discount_pct;
                }
                else
                {
                    total = amount * price;
                }

                total = Math.Round(total, 2, MidpointRounding.AwayFromZero);

                if (vat_code == 0) //0 = eksp til DK
                {
                    // Here VAT is added on top of the total. With total 270 and vat_pct 25: 270 *
                    // 25 / 100 = 67.50.
                    decimal v = total * vat_pct / 100;
                    vat = Math.Round(v, 2, MidpointRounding.AwayFromZero);
                }
                if (vat_code == 1) //1 = moms
                {
                    // Here the total already includes VAT, which is taken out of it. With total
                    // 270 and vat_pct 25: 270 - 270 / 1.25 = 270 - 216 = 54.00.
                    decimal v = total - (total / (1 + (vat_pct / 100)));
                    vat = Math.Round(v, 2, MidpointRounding.AwayFromZero);
                }
                // Code 2 sets both VAT values to zero. Any code other than 0, 1 or 2 leaves vat
                // and vat_pct as the caller passed them.
                if (vat_code == 2) //0 Beløb
                {
                    vat_pct = 0.00M;
                    vat = 0.00M;
                }
            }
            catch { }

            return total;
        }




        #endregion

        #region ------------- UltraCombo cbProjArter -------------

        private void cbProjArter_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            UltraGridLayout layout = e.Layout;
            Int32 Pos = 0;

            this.cbProjArter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.cbProjArter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cbProjArter.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            this.cbProjArter.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            UltraGridBand band = layout.Bands[0];

            // Every column is made read-only, hidden and unsortable by header click. The loop runs
            // before the text column is set up below.
            for (int col = 0; col <= band.Columns.Count - 1; col++)
            {
                band.Columns[col].CellActivation = Activation.NoEdit;
                band.Columns[col].Hidden = true;
                GridFilter.@default = band.Columns[col];

                band.Columns[col].SortIndicator = SortIndicator.Disabled;
            }

            // Only the text column is shown. It is sorted ascending, and a null value appears as a
            // single space.
            Pos = Pos +  1;
            band.Columns["text"].Header.Caption = "Art";
            band.Columns["text"].Width = 150;
            band.Columns["text"].Header.VisiblePosition = Pos;
            band.Columns["text"].Hidden = false;
            band.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["text"].Nullable = Nullable.EmptyString;
            band.Columns["text"].NullText = " ";
            band.Columns["text"].SortIndicator = SortIndicator.Ascending;

            layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
        }

        #endregion


    }
}
