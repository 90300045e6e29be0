/*
 * Validates the work order's unsent invoice lines and corrects them in place, keeps the order's
 * employee assignments in step with a checked list view, and builds per-day work-hour records for
 * an assigned employee. For product lines, validation copies the product type, picks posting
 * accounts from the company's KONTSALE rules by product group and debtor group, fills in VAT where
 * it is missing, and checks quantity and discount totals; problems go into one message, and the
 * edited lines are saved afterwards. Employee check changes write to dt_WO_employees and the
 * database. Work hours run day by day over the planned start and end dates, using each employee's
 * weekday hours.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using GemBox.Spreadsheet;
using GlobalFormLib;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using ToolLib;
using Application = System.Windows.Forms.Application;
using Cursor = System.Windows.Forms.Cursor;
using Point = System.Drawing.Point;
using Timer = System.Windows.Forms.Timer;


namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        /// <summary>
        /// Returns true only if every processed line passes. WithLoader shows the shared
        /// _runWaitForm during the run, and ShowErrorMsg shows the collected message when
        /// validation fails. Lines are changed in place and saved even when the result is false.
        /// </summary>
        private bool Validate_InvoiceLines(bool WithLoader, bool ShowErrorMsg)
        {
            var ReturnValue = true;
            var Layout = GridLines.DisplayLayout.Bands[0];
            // Collects the header plus one block per failing line; it is shown only when
            // ReturnValue ends false and ShowErrorMsg is set.
            String msg = "Følgende linjer vil ikke kunne bogføres: \n\r";
            if (WithLoader)
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
            }
            List<KONTSALE> konto_postingsReg = new List<KONTSALE>();
            using (var ctx = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                konto_postingsReg = ctx.KONTSALE.Where(w => w.Company == GlobalVar.ActiveId).ToList();
            }

            int lineno = 0;
            // Ordering by LinieNr makes lineno follow line order. lineno counts every line with Id
            // above 0, including lines already sent to invoice.
            foreach (var deb in CurrentWo_TmpLines.OrderBy(o => o.LinieNr))
            {
                // A foreach iteration variable cannot be passed by ref, so the line is copied to a
                // local before CalcLineFromEntity receives it by ref.
                var d = deb;
                // Lines with Id 0 or below are skipped completely and are not counted in lineno.
                if (d.Id > 0)
                {
                    lineno++;
                    bool is_sent = false;
                    // The flag goes through a string, so null or any text other than true/false
                    // leaves is_sent false and the line is validated.
                    bool.TryParse(Convert.ToString(d.is_sendt_to_invoice), out is_sent);
                    if (!is_sent)
                    {
                        this.CalcLineFromEntity(ref d, 0, false);
                        var lineok = true;
                        var linetxt = "";
                        var error_steps = "error_steps: 1";
                        if (WithLoader)
                        {
                            // Progress is shown against GridLines.Rows.Count, not against the
                            // number of lines this loop processes.
                            _runWaitForm.SetLoaderText("Validering - [ Behandler Linje " + lineno + "/" +
                                                       GridLines.Rows.Count + "]..", 10);
                        }

                        try
                        {
                            // Only line type 1 is checked; lines of any other type keep lineok
                            // true and pass.
                            if (d.LinieType == 1)
                            {
                                ProductTools.GetStaticProductsList(true);
                                error_steps = "error_steps: 2";
                                ProductEnities.product_static_list _prod_static_data =
                                    ProductTools.GetStaticProduct(d.VareNr);
                                if (_prod_static_data != null)
                                {
                                    error_steps = "error_steps: 3";

                                    short varetypeold;
                                    short.TryParse(Convert.ToString(d.Varetype), out varetypeold);
                                    short varetypenew;
                                    short.TryParse(Convert.ToString(_prod_static_data.VareType), out varetypenew);
                                    // The product's type replaces the line's only when they differ
                                    // and the product's is nonzero; a zero or unparsable product
                                    // type keeps the line's own value.
                                    if (varetypeold != varetypenew && varetypenew != 0)
                                    {
                                        d.Varetype = varetypenew;
                                    }


                                    error_steps = "error_steps: 4";
                                    KONTSALE search_postingsReg = null;
                                    var vare_gruppe = 0;
                                    bool vare_gruppe_parse_result =
                                        int.TryParse(Convert.ToString(_prod_static_data.Gruppe), out vare_gruppe);

                                    error_steps = "error_steps: 4.1";
                                    // The debtor is looked up by the header's invoice customer
                                    // number within the active company. If none is found,
                                    // debitor_gruppe_parse_result stays false, no rule is
                                    // searched, and the line gets the posting-rule error.
                                    List<Debitor> debitors = Functions.InMemoryLists.Customers(false)
                                        .Where(w => w.Company == GlobalVar.ActiveId &&
                                                    w.DebitorNr == CurrentWo_TmpHeader.FakKundeNr).ToList();

                                    var DebitorGruppe = 0;
                                    var debitor_gruppe_parse_result = false;
                                    if (debitors.Count != 0)
                                    {
                                        debitor_gruppe_parse_result =
                                            int.TryParse(Convert.ToString(debitors.FirstOrDefault().Gruppe),
                                                out DebitorGruppe);
                                    }

                                    error_steps = "error_steps: 4.2";
                                    // Both groups must parse. Otherwise search_postingsReg stays
                                    // null and the line is reported under the posting-rule error.
                                    if (vare_gruppe_parse_result && debitor_gruppe_parse_result)
                                    {
                                        // Takes the first rule whose inclusive ranges hold both
                                        // groups. For example, product group 20 and debtor group 3
                                        // match a rule with product groups 10 to 29 and debtor
                                        // groups 1 to 5. When rules overlap, list order decides.
                                        search_postingsReg = konto_postingsReg.Where(w =>
                                            vare_gruppe >= w.FraVareGruppe && vare_gruppe <= w.TilVareGruppe &&
                                            DebitorGruppe >= w.FraDebitorGruppe &&
                                            DebitorGruppe <= w.TilDebitorGruppe).FirstOrDefault();
                                    }

                                    error_steps = "error_steps: 4.3";
                                    // With no matching rule, ReturnValue is set false directly and
                                    // lineok is left alone, so this line adds its own posting-rule
                                    // sentence instead of a "Linje" block.
                                    if (search_postingsReg != null)
                                    {
                                        // changes becomes true only when some account differs from
                                        // a nonempty rule value; an empty rule value on its own
                                        // never triggers an update.
                                        var changes = false;
                                        error_steps = "error_steps: 4.4";
                                        // Line values go through Convert.ToString so they compare
                                        // as text with the rule's string accounts.
                                        if (Convert.ToString(d.VareSalgsFinansNr) !=
                                            search_postingsReg.VareSalgFinansNr &&
                                            search_postingsReg.VareSalgFinansNr != "")
                                            changes = true;

                                        error_steps = "error_steps: 4.5";
                                        if (Convert.ToString(d.VareForbrugFinansNr) !=
                                            search_postingsReg.VareForbrugFinansNr &&
                                            search_postingsReg.VareForbrugFinansNr != "") changes = true;

                                        error_steps = "error_steps: 4.6";
                                        if (Convert.ToString(d.LagerFinansNr) != search_postingsReg.LagerFinansNr &&
                                            search_postingsReg.LagerFinansNr != "") changes = true;

                                        error_steps = "error_steps: 4.7";
                                        if (changes)
                                        {
                                            error_steps = "error_steps: 4.8";
                                            d.VareSalgsFinansNr = search_postingsReg.VareSalgFinansNr;
                                            error_steps = "error_steps: 4.9";
                                            d.VareForbrugFinansNr = search_postingsReg.VareForbrugFinansNr;
                                            error_steps = "error_steps: 4.10";
                                            d.LagerFinansNr = search_postingsReg.LagerFinansNr;
                                            error_steps = "error_steps: 4.11";
                                            // An empty rule value is replaced by fejlkonto, so no
                                            // copied account is left empty.
                                            if (search_postingsReg.VareSalgFinansNr == "")
                                            {
                                                d.VareSalgsFinansNr = fejlkonto;
                                            }

                                            error_steps = "error_steps: 4.12";
                                            if (search_postingsReg.VareForbrugFinansNr == "")
                                            {
                                                d.VareForbrugFinansNr = fejlkonto;
                                            }

                                            error_steps = "error_steps: 4.13";
                                            if (search_postingsReg.LagerFinansNr == "")
                                            {
                                                d.LagerFinansNr = fejlkonto;
                                            }

                                            error_steps = "error_steps: 4.14";
                                        }
                                    }
                                    else
                                    {
                                        error_steps = "error_steps: 4.15";
                                        msg = msg + "\n\r - Fejl i Salgskonteringsreglerne for Lnr.: " + lineno +
                                              " Varenr: " + d.VareNr + " V.Gruppe: " + vare_gruppe +
                                              " med D.gruppe: " + DebitorGruppe;
                                        error_steps = "error_steps: 4.16";
                                        ReturnValue = false;
                                    }

                                    error_steps = "error_steps: 5";
                                    // The VAT percentage comes from the form's text box; if it
                                    // can't be parsed it is 0 and no VAT is filled in.
                                    decimal _momsPctVaren = 0.00m;
                                    decimal.TryParse(tbMomsPct.Text, out _momsPctVaren);
                                    error_steps = "error_steps: 5.1";
                                    // VAT is filled in only when the line has none and the form's
                                    // rate is positive; a line that already has a percentage is
                                    // never overwritten here.
                                    if (d.MomsPct == 0.00m && _momsPctVaren > 0.00m)
                                    {
                                        error_steps = "error_steps: 5.2";
                                        error_steps = "error_steps: 5.3";
                                        // int.TryParse sets the out value to 0 when parsing fails,
                                        // so an unparsable product VAT code takes the code-0
                                        // branch. Codes other than 0, 1 and 2 leave the line's VAT
                                        // untouched.
                                        int _momsKodeVaren = -1;
                                        int.TryParse(Convert.ToString(_prod_static_data.Salgsmomskode),
                                            out _momsKodeVaren);
                                        error_steps = "error_steps: 5.4 - _momsKodeVaren: " + _momsKodeVaren;
                                        // Code 0 adds VAT on top of the amount: IaltRV 200 at 25
                                        // gives 50. Moms is that amount divided by
                                        // CustomerCurrencyRate per 100, so at a rate of 745 it is
                                        // 50 / 7.45 = 6.71.
                                        if (_momsKodeVaren == 0)
                                        {
                                            d.MomsPct = _momsPctVaren;
                                            var moms = d.IaltRV * _momsPctVaren / 100;
                                            var Momsen = Math.Round((moms / (CustomerCurrencyRate / 100)), 2,
                                                MidpointRounding.AwayFromZero);
                                            d.MomsRV = Math.Round(moms, 2, MidpointRounding.AwayFromZero);
                                            d.Moms = Math.Round(Momsen, 2, MidpointRounding.AwayFromZero);
                                        }
                                        else if (_momsKodeVaren == 1)
                                        {
                                            d.MomsPct = _momsPctVaren;
                                            // Code 1 treats IaltRV as VAT-inclusive and takes the
                                            // VAT out: 250 - 250 / 1.25 = 50 at 25 percent.
                                            var moms = ((d.IaltRV - (d.IaltRV / (1 + _momsPctVaren / 100))));
                                            var Momsen = Math.Round((moms / (CustomerCurrencyRate / 100)), 2,
                                                MidpointRounding.AwayFromZero);
                                            d.MomsRV = Math.Round(moms, 2, MidpointRounding.AwayFromZero);
                                            d.Moms = Math.Round(Momsen, 2, MidpointRounding.AwayFromZero);
                                        }
                                        else if (_momsKodeVaren == 2)
                                        {
                                            // Code 2 is VAT-exempt, so percentage and both amounts
                                            // are forced to zero.
                                            d.MomsPct = 0.00m;
                                            d.MomsRV = 0.00m;
                                            d.Moms = 0.00m;
                                        }

                                        error_steps = "error_steps: 5.5";
                                    }

                                    error_steps = "error_steps: 6";
                                    if (d.Antal == 0)
                                    {
                                        linetxt += "\n\r - Antal må ikke være 0";
                                        lineok = false;
                                    }

                                    error_steps = "error_steps: 7";
                                    decimal IalatRV1 = 0m, IalatFC1 = 0m;
                                    // Recomputes the line total from quantity, price and discount.
                                    // Any difference from the stored IaltRV is reported as a
                                    // discount error.
                                    GlobalFunctionsFunc.CalcTotalLine(d.Antal, d.PrisRV, d.PrisRV, d.RabatPct,
                                        ref IalatRV1, ref IalatFC1);
                                    error_steps = "error_steps: 8";
                                    if (IalatRV1 != d.IaltRV)
                                    {
                                        linetxt += "\n\r - Fejl i rabatten";
                                        lineok = false;
                                    }
                                }
                                else
                                {
                                    linetxt += "\n\r - Vare findes ikke eller er ikke sat til aktiv";
                                    lineok = false;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Any exception in this line's checks is logged with its step and line
                            // number, and the line is marked failed; the loop goes on with the
                            // next line.
                            string _err_txt = "Errortext: " + linetxt + Environment.NewLine + "Line_no: " +
                                              d.LinieNr;
                            // The timestamp has slashes, spaces and colons replaced or removed so
                            // it can be used as a log key.
                            Log_files.Error_log_email("TryCatch",
                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                "Work_order_2024.cs Validate_InvoiceLines (#str_linietype)", e,
                                Get_error_detail(_err_txt + Environment.NewLine + error_steps));
                            lineok = false;
                        }

                        if (!lineok)
                        {
                            // Each failing line adds a block with its counter, product number and
                            // description, followed by the reasons gathered in linetxt.
                            msg += "\n\r Linje " + lineno + ": [" + d.VareNr + " - " + d.Betegnelse + "]" + linetxt +
                                   "\n\r";
                        }

                        if (ReturnValue)
                        {
                            ReturnValue = lineok;
                        }
                    }
                }
            }

            // Saves every change made above (type, accounts, VAT) whether or not validation
            // passed.
            SaveWorkOrderContext();
            if (ShowErrorMsg)
            {
                if (!ReturnValue)
                {
                    LandaroMessageBox.Show(msg);
                }
            }

            if (WithLoader)
            {
                // The wait form is closed and disposed only when this call created it.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }

            return ReturnValue;
        }

        private void LbcMedarbejder_ItemCheck(object sender, ItemCheckEventArgs e)
        {
           
        }

        /// <summary>
        /// While employee_is_beeing_set is true, check changes are ignored and nothing is written.
        /// An item Tag that can't be parsed gives employee id 0.
        /// </summary>
        private void Lv_employees_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            if (!employee_is_beeing_set)
            {
                int employee_id = 0;
                int.TryParse(Convert.ToString(e.Item.Tag), out employee_id);
                UpdSelectedEmployess(employee_id, e.Item.CheckState);
            }
        }
        /// <summary>
        /// Works only for employees found in list_employees. A check inserts an assignment row, an
        /// uncheck deletes one, and the Indeterminate state does nothing. Exceptions are logged but
        /// not shown to the user.
        /// </summary>
        private void UpdSelectedEmployess(int employee_id, CheckState _CheckState)
        {
            var employee = list_employees.Where(w => w.Id == employee_id).FirstOrDefault();
            if (employee != null)
            {
                try
                {
                    var wo_id = CurrentWo_TmpHeader.BilagsNr;
                    if (_CheckState == CheckState.Checked)
                    {
                        // The new row is appended, then inserted in the database by its index (the
                        // last row). AcceptChanges afterwards keeps the table from treating it as
                        // a pending addition.
                        DataRow newRow = dt_WO_employees.NewRow();
                        newRow["Company"] = GlobalVar.ActiveId;
                        newRow["MedarbejderId"] = employee_id;
                        newRow["OpgaveId"] = wo_hvd_id;
                        newRow["Archived"] = 0;
                        newRow["c_date"] = DateTime.Now;
                        newRow["c_by"] = GlobalVar._CurrentUserId;
                        dt_WO_employees.Rows.Add(newRow);
                        DbFunctionsAll.DoInsert(dt_WO_employees, dt_WO_employees.Rows.Count - 1, 1, true);

                        dt_WO_employees.AcceptChanges();
                    }
                    else if (_CheckState == CheckState.Unchecked)
                    {
                        using (var db = new db_conn(Name))
                        {
                            var recno = -1;
                            var rwcntr = -1;
                            // The loop keeps overwriting recno, so the last row with a matching
                            // MedarbejderId is the one deleted.
                            foreach (DataRow dr in dt_WO_employees.Rows)
                            {
                                rwcntr++;
                                if (dr["MedarbejderId"].ToString() == employee_id.ToString())
                                {
                                    recno = rwcntr;
                                }
                            }

                            var result = DbFunctionsAll.DoDelete(dt_WO_employees, recno, "Id");
                            // The row is removed from the in-memory table only when the database
                            // delete reports exactly one affected row, so table and database stay
                            // in step.
                            if (result == 1)
                            {
                                dt_WO_employees.Rows[recno].Delete();
                                dt_WO_employees.AcceptChanges();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "Work_order_2024.cs UpdSelectedEmployess (#FULL)", ex, "");
                }
            }
        }
        /// <summary>
        /// Unchecking deletes all of this employee's hours on the order. Checking first deletes
        /// hours outside the planned range, then for each planned day inserts a record or narrows
        /// the existing one. Errors are logged and shown.
        /// </summary>
        private void Set_employee_work_hours(UltraListViewItem item, Medarbejder employee)
        {   
         
            try
            {
                using (var db = new db_conn(this.Name))
                {
                    var wo_id = CurrentWo_TmpHeader.BilagsNr;
                    DateTime start_date = new DateTime();
                    DateTime.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgPlanStartDate), out start_date);
                    DateTime end_date = new DateTime();
                    DateTime.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgPlanSlutDate), out end_date);
                    var titel = CurrentWo_TmpHeader.OpgTitle;
                    if (item.CheckState == CheckState.Unchecked)
                    {
                        db_work_order_func.delete_employee_work_hours_by_employee_id(wo_id, employee.Id, db.da, db.cn);
                    }
                    else if (item.CheckState == CheckState.Checked)
                    {
                        //First delete all datapoints outside the date range
                        db_work_order_func.delete_employee_work_hours_outside_date_range(wo_id, employee.Id,
                            start_date, end_date, db.da, db.cn);

                        foreach (DateTime day in start_date == DateTime.MinValue ? Enumerable.Empty<DateTime>() : EachDay(start_date, end_date))
                        {
                            // Only the first stored row for the day is used below.
                            DataTable dt = db_work_order_func.select_employee_work_hours_by_date_employee(wo_id,
                                employee.Id, day, db.da);
                            DateTime ist_today_from = new DateTime();
                            DateTime ist_today_to = new DateTime();

                            var _day = (int)day.DayOfWeek;
                            if (_day >= 1 && _day <= 5)
                            {
                                //Default hour monday to friday 08.00
                                ist_today_from = ist_today_from.AddHours(8);
                                ist_today_to = ist_today_to.AddHours(8);
                            }

                            // DateTime.TryParse sets its out value to DateTime.MinValue when
                            // parsing fails, so an unset weekday time arrives here as midnight.
                            switch ((int)day.DayOfWeek)
                            {
                                case 1:
                                    DateTime.TryParse(Convert.ToString(employee.Mon_Start), out ist_today_from);
                                    DateTime.TryParse(Convert.ToString(employee.Mon_End), out ist_today_to);
                                    break;
                                case 2:
                                    DateTime.TryParse(Convert.ToString(employee.Tue_Start), out ist_today_from);
                                    DateTime.TryParse(Convert.ToString(employee.Tue_End), out ist_today_to);
                                    break;
                                case 3:
                                    DateTime.TryParse(Convert.ToString(employee.Wed_Start), out ist_today_from);
                                    DateTime.TryParse(Convert.ToString(employee.Wed_End), out ist_today_to);
                                    break;
                                case 4:
                                    DateTime.TryParse(Convert.ToString(employee.Thu_Start), out ist_today_from);
                                    DateTime.TryParse(Convert.ToString(employee.Thu_End), out ist_today_to);
                                    break;
                                case 5:
                                    DateTime.TryParse(Convert.ToString(employee.Fri_Start), out ist_today_from);
                                    DateTime.TryParse(Convert.ToString(employee.Fri_End), out ist_today_to);
                                    break;
                                case 6:
                                    DateTime.TryParse(Convert.ToString(employee.Sat_Start), out ist_today_from);
                                    DateTime.TryParse(Convert.ToString(employee.Sat_End), out ist_today_to);
                                    break;
                                case 0:
                                    DateTime.TryParse(Convert.ToString(employee.Sun_Start), out ist_today_from);
                                    DateTime.TryParse(Convert.ToString(employee.Sun_End), out ist_today_to);
                                    break;
                            }

                            if (ist_today_from.Hour == 0 && (int)day.DayOfWeek >= 1 && (int)day.DayOfWeek <= 6)
                            {
                                ist_today_from = DateTime.Now.Date.AddHours(8);
                            }

                            if (ist_today_to.Hour == 0 && (int)day.DayOfWeek >= 1 && (int)day.DayOfWeek <= 6)
                            {
                                ist_today_to = DateTime.Now.Date.AddHours(16);
                            }

                            var from_hour = ist_today_from.Hour;
                            var from_minute = ist_today_from.Minute;

                            // On the first planned day, a later planned start wins: a 10:15 start
                            // over an 08:00 shift begins at 10:15.
                            if (day.Date == start_date.Date && start_date.TimeOfDay > ist_today_from.TimeOfDay)
                            {
                                from_hour = start_date.Hour;
                                from_minute = start_date.Minute;
                            }

                            var to_hour = ist_today_to.Hour;
                            var to_minute = ist_today_to.Minute;
                            // On the last planned day, an earlier planned end wins: an end at
                            // 12:30 cuts a 16:00 shift to 12:30.
                            if (day.Date == end_date.Date && end_date.TimeOfDay < ist_today_to.TimeOfDay)
                            {
                                to_hour = end_date.Hour;
                                to_minute = end_date.Minute;
                            }


                            string title = titel + " (" + employee.Name + ")";
                            DateTime wanted_start = day.Date.AddHours(from_hour).AddMinutes(from_minute);
                            DateTime wanted_end = day.Date.AddHours(to_hour).AddMinutes(to_minute);
                            // Days whose span is zero or negative are skipped, so nothing is
                            // inserted or changed for them.
                            if ((wanted_end - wanted_start).TotalMinutes > 0)
                            {
                                //First datapoint
                                if (dt.Rows.Count == 0)
                                {
                                    // The record's title is the order title followed by the
                                    // employee name in parentheses.
                                    db_work_order_func.insert_employee_work_hours(wo_id, employee.Id, wanted_start,
                                        wanted_end, title, "", db.da, db.cn);
                                }
                                else
                                {
                                    //Existing datapoint
                                    DateTime old_start = new DateTime();
                                    DateTime.TryParse(dt.Rows[0]["start_date"].ToString(), out old_start);
                                    DateTime old_end = new DateTime();
                                    DateTime.TryParse(dt.Rows[0]["end_date"].ToString(), out old_end);
                                    var id = 0;
                                    int.TryParse(dt.Rows[0]["id"].ToString(), out id);

                                    var changed = false;
                                    // Existing records are changed only on the first or last day,
                                    // and only made shorter: the start can move later and the end
                                    // earlier. Middle days are never rewritten. For example,
                                    // stored 08:00 to 16:00 with a planned start of 10:00 becomes
                                    // 10:00 to 16:00.
                                    if (day.Date == start_date.Date && wanted_start > old_start)
                                    {
                                        changed = true;
                                        old_start = wanted_start;
                                    }

                                    if (day.Date == end_date.Date && wanted_end < old_end)
                                    {
                                        changed = true;
                                        old_end = wanted_end;
                                    }

                                    if (changed)
                                    {
                                        db_work_order_func.update_date_employee_work_hours(id, old_start, old_end,
                                            db.da, db.cn);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "Work_order_2024.cs Set_employee_work_hours (#FULL)", ex, "");
                LandaroMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Yields each calendar date from from to thru, both included and at midnight; for example,
        /// Monday 22:00 to Wednesday 06:00 gives Monday, Tuesday and Wednesday. When thru's date is
        /// earlier than from's, it yields nothing.
        /// </summary>
        public IEnumerable<DateTime> EachDay(DateTime from, DateTime thru)
        {
            for (var day = from.Date; day.Date <= thru.Date; day = day.AddDays(1))
                yield return day;
        }
    }
}
