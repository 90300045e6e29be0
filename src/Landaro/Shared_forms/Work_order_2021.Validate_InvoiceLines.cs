/*
 * Releases work orders that the current user has left locked, after asking for each one. It also
 * fills an employee checklist from a DataTable of assigned employees and writes check changes back
 * as inserts and deletes. It switches the form's input groups between editable and read-only, and
 * validates the header fields and invoice lines before booking. Invoice line validation goes
 * through the temporary lines in line-number order and recalculates each one, correcting product
 * type, finance accounts and VAT; it collects the messages for each line and then saves the shared
 * work order context once. The employee_is_beeing_set flag makes the check-change handler ignore
 * the check states that are set while the list is being filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

using ToolLib;
using LicensLib;
using GlobalFormLib;
using WinFormHtmlEditor;

using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Parameters.DB_Parameters;

using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolTip;
using Newtonsoft.Json;


namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        /// <summary>
        /// Rebuilds the list so that the lock columns are current. For each data row locked by the
        /// current user, it asks whether to unlock. On Yes, it clears Locked and LockedBy on the
        /// matching OPGHVD_TMP entity and saves the context. The try block surrounds the whole
        /// loop, so the first exception is logged and ends the walk through the remaining rows.
        /// </summary>
        private void FindCloseLockedAnnex()
        {
            try
            {
                this.Refresh_wo_listview(false, false, "FindCloseLockedAnnex", false, true, false, false);
                if (Grid_list.Rows.Count != 0)
                {
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow _oneRow in this.Grid_list.DisplayLayout.Bands[0].GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow))
                    {
                        bool _isLocked = false;

                        // If the cell text is not a boolean string, TryParse leaves _isLocked
                        // false, so the row is treated as unlocked and skipped.
                        bool.TryParse(_oneRow.Cells["Locked"].Value.ToString(), out _isLocked);

                        if (_isLocked)
                        {
                            // Only locks held by the current user are offered. The comparison is
                            // an exact, case-sensitive string match on the user name.
                            if (_oneRow.Cells["LockedBy"].Value.ToString() == GlobalVar._CurrentUser)
                            {
                                int wo_id = 0;
                                // If the id cell is empty or not numeric, wo_id stays 0 and the
                                // lookup below searches for Id 0.
                                Int32.TryParse(Convert.ToString(_oneRow.Cells["id"].Value), out wo_id);

                                if (Landaro.Utilities.LandaroMessageBox.Show("Bilag: " + _oneRow.Cells["BilagsNr"].Value?.ToString() + " - " + _oneRow.Cells["FakKundeNavn"].Value?.ToString() + System.Environment.NewLine + "Dette bilag er låst med din bruger." + System.Environment.NewLine + "Andre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst" + "\n\n" + "Skal det låses op?", "Arbejdsordre", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {

                                    this.Grid_list.ActiveRow = null;
                                    this.Grid_list.Selected.Rows.Clear();

                                    Landaro.Utilities.form_tools.DoFormExist(this.Text);


                                    // First() throws when no entity has this id. That exception
                                    // goes to the outer catch, so any rows after this one are not
                                    // offered.
                                    WorkOrdersContext.OPGHVD_TMP.Where(wo => wo.Id == wo_id).First().Locked = false;
                                    WorkOrdersContext.OPGHVD_TMP.Where(wo => wo.Id == wo_id).First().LockedBy = "";
                                    // The save runs once per unlocked row, so each Yes answer is
                                    // stored before the next row is prompted.
                                    SaveWorkOrderContext();
                                }
                            }
                        }
                    }
                }




            }
            catch (Exception ex)
            {
                // The timestamp argument is the current date-time text with slashes and spaces
                // turned into underscores and colons removed.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs FindCloseLockedAnnex (#FindCloseLockedAnnex)", ex, "");
            }
        }


        /// <summary>
        /// Reloads the employees assigned to work order wo_hvd_id through the given adapter. It
        /// then rebuilds the list view from list_employees, sorted by Name, and checks each
        /// employee whose Id appears in the MedarbejderId column. The flag is raised first so that
        /// the CheckState assignments below are not treated as user changes and written back.
        /// </summary>
        private void SetMedarbejder(SqlDataAdapter da)
        {
            employee_is_beeing_set = true;

            try
            {
                dt_WO_employees = Landaro.DAL.db_work_order_func.get_work_order_employees_by_hvd_id(wo_hvd_id, false, da);

                Lv_employees.Items.Clear();

                Lv_employees.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
                Lv_employees.ViewSettingsList.ImageSize = new Size();
                foreach (Medarbejder emp in list_employees.OrderBy(ob => ob.Name))
                {
                    // This field is a 0/1 marker that is reset for every employee and set to 1
                    // when a matching assignment row is found.
                    _foundMedarbejder = 0;

                    foreach (DataRow dataRow in dt_WO_employees.Rows)
                    {
                        // Both sides are compared as strings, so an Id of 17 matches a
                        // MedarbejderId of 17 whatever numeric type the column holds.
                        if (dataRow["MedarbejderId"].ToString() == emp.Id.ToString())
                        {
                            _foundMedarbejder = 1;
                            break;
                        }
                    }

                    // The item key is the id as text. The Tag holds the id, which the check-change
                    // handler parses back into an int.
                    Infragistics.Win.UltraWinListView.UltraListViewItem lst_item = Lv_employees.Items.Add(Convert.ToString(emp.Id), emp.Name);
                    lst_item.Tag = emp.Id;

                    if (_foundMedarbejder == 0)
                    {
                        lst_item.CheckState = CheckState.Unchecked;
                    }else if (_foundMedarbejder == 1)
                    {
                        lst_item.CheckState = CheckState.Checked;
                    }
                }
            }
            catch (Exception ex)
            {
                // The flag is lowered in the catch as well as after it, so a failed load never
                // leaves later user clicks ignored.
                employee_is_beeing_set = false;
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs SetMedarbejder (#FULL)", ex, "");
            }

            employee_is_beeing_set = false;
        }

        /// <summary>
        /// With editable true, the group boxes and panel are passed "enable" and the three task
        /// text boxes become writable. The date, booked-by, type, pro forma and number fields are
        /// forced read-only in this branch only. With false, the groups are passed an empty string
        /// and the three task text boxes become read-only.
        /// </summary>
        public void Setcontrols(bool editable)
        {
            if (editable == true)
            {
                ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbDebinfo, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbAndreOpgaver, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbDebinfoLev, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(this.GbWoHeader, "enable");

                ToolLib.DbFunctionsAll.SetMemGroupEnable(this.PnlScrollWoHeader.ClientArea, "enable");
                
                ToolLib.DbFunctionsAll.SetMemGroupEnable(this.GbProfit, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(this.GbProductSurcharge, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(this.GbServiceSurcharge, "enable");

                tbOpgBeskrivelse.ReadOnly = false;
                tbOpgLoesning.ReadOnly = false;
                tbOpgInternTxt.ReadOnly = false;

                cbOprettetDato.ReadOnly = true;
                Tbx_BookBy.ReadOnly = true;
                cbBilagsType.ReadOnly = true;

                TbxProForma.ReadOnly = true;
                tbBilagsNr.ReadOnly = true;
            }
            else
            {
                ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbDebinfo, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbAndreOpgaver, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbDebinfoLev, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(this.GbWoHeader, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(this.PnlScrollWoHeader.ClientArea, "");

                ToolLib.DbFunctionsAll.SetMemGroupEnable(this.GbProfit, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(this.GbProductSurcharge, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(this.GbServiceSurcharge, "");

                tbOpgBeskrivelse.ReadOnly = true;
                tbOpgLoesning.ReadOnly = true;
                tbOpgInternTxt.ReadOnly = true;
            }
        }

        /// <summary>
        /// Turns on formatting for the control's first data binding, with thousands grouping and
        /// two decimals. For example, 1234.5 is shown as 1,234.50 in a culture that uses a comma
        /// for grouping. The control must have at least one binding, or the index throws.
        /// </summary>
        private void FormatBoundUltraTextEditor(Infragistics.Win.UltraWinEditors.UltraTextEditor _thisTextBox)
        {
            _thisTextBox.DataBindings[0].FormattingEnabled = true;
            _thisTextBox.DataBindings[0].FormatString = "#,##0.00";
        }

        /// <summary>
        /// Each check runs only when its workorder_settings flag is true. The combo boxes must have
        /// text and a value that parses to a positive int, and the text boxes must be non-blank
        /// after trimming. Any exception during a check counts as a failure. Returns true only when
        /// no check failed; error_msg then holds the failed field labels in a fixed order.
        /// </summary>
        private bool Validate_header(out string error_msg)
        {
            bool b_type = true;
            bool b_dimension = true;
            bool b_kundeRef = true;
            bool b_description = true;
            bool b_ourRef = true;

            if (workorder_settings.tjek_for_work_task_type_by_end == true)
            {
                try
                {
                    // Int32.TryParse sets the result to 0 when parsing fails. So empty text (which
                    // keeps -1) and an unparsable value (which gives 0) both fail the test below.
                    int _cb_value = -1;

                    if (this.Cb_type.Text != "")
                    {
                        // A null Value makes ToString throw, and the catch then marks the check as
                        // failed.
                        Int32.TryParse(this.Cb_type.Value.ToString(), out _cb_value);
                    }

                    if (_cb_value <= 0)
                    {
                        b_type = false;
                    }
                }
                catch
                {
                    b_type = false;
                }
            }

            if (workorder_settings.check_for_dimension_by_end == true)
            {
                try
                {
                    int _cb_value = -1;

                    if (this.CbDimension.Text != "")
                    {
                        Int32.TryParse(this.CbDimension.Value.ToString(), out _cb_value);
                    }

                    if (_cb_value <= 0)
                    {
                        b_dimension = false;
                    }
                }
                catch
                {
                    b_dimension = false;
                }
            }

            if (workorder_settings.check_for_customer_ref_by_end == true)
            {
                try
                {
                    if (String.IsNullOrEmpty(this.tbKundeRef_fp.Text.Trim()))
                    {
                        b_kundeRef = false;
                    }
                }
                catch
                {
                    b_kundeRef = false;
                }
            }


            if (workorder_settings.check_for_description_by_end == true)
            {
                try
                {
                    if (String.IsNullOrEmpty(this.tbOpgBeskrivelse.Text.Trim()))
                    {
                        b_description = false;
                    }
                }
                catch
                {
                    b_description = false;
                }
            }


            if (workorder_settings.check_for_our_ref_by_end == true)
            {
                try
                {
                    if (String.IsNullOrEmpty(this.tbOrdreReference.Text.Trim()))
                    {
                        b_ourRef = false;
                    }
                }
                catch
                {
                    b_ourRef = false;
                }
            }


            // Each failed check adds a newline and then its label. For example, if only the type
            // and our-ref checks fail, the message is a newline, "Jobtype!", a newline, "Vores
            // ref.!".
            error_msg = "";

            if (b_type == false)
            {
                error_msg = error_msg + System.Environment.NewLine + "Jobtype!";
            }

            if (b_dimension == false)
            {
                error_msg = error_msg + System.Environment.NewLine + "Dimension!";
            }

            if (b_kundeRef == false)
            {
                error_msg = error_msg + System.Environment.NewLine + "Kunderef.!";
            }

            if (b_description == false)
            {
                error_msg = error_msg + System.Environment.NewLine + "Beskrivelse!";
            }

            if (b_ourRef == false)
            {
                error_msg = error_msg + System.Environment.NewLine + "Vores ref.!";
            }

            if (String.IsNullOrEmpty(error_msg) == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the first row of the table whose VareNr equals the given number, or null. Single
        /// quotes are doubled so the value stays one literal in the Select filter; for example, A'1
        /// becomes VareNr='A''1'. Returns null on no match and on any exception, such as a null
        /// number or a missing column.
        /// </summary>
        private DataRow GetVaren(string _vareNr, DataTable _dtV)
        {
            DataRow _thisVaren = null;
            try
            {
                DataRow[] rows = _dtV.Select("VareNr='" + _vareNr.Replace("'", "''") + "'");
                if (rows.Length > 0)
                    _thisVaren = rows[0];
                else
                    _thisVaren = null;
            }
            catch
            {
                _thisVaren = null;
            }

            return _thisVaren;
        }

        /// <summary>
        /// Validates the unsent saved lines and corrects them in place. Only lines with LinieType 1
        /// get product checks; lines of other types pass unchanged. A line fails when its product
        /// is not found, its quantity is 0, its recalculated total differs, or an exception occurs.
        /// A missing sales posting rule also makes the result false. The context is saved at the
        /// end whatever the outcome, so corrections are kept even when false is returned.
        /// </summary>
        private bool Validate_InvoiceLines(bool WithLoader, bool ShowErrorMsg)
        {
            bool retval = true;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = this.GridLines.DisplayLayout.Bands[0];

            // The per-line entries and rule errors are appended to this header text. The header
            // text is shown only when validation fails.
            string errmsg = "Følgende linjer vil ikke kunne bogføres: \n\r";

            if (WithLoader == true)
            {
                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
            }

            // The sales posting rules for the active company are read once per call in a
            // short-lived context, then matched in memory for each line.
            List<KONTSALE> k_s = new List<KONTSALE>();

            using (LandaroStdDirectoriesEntities db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                k_s = db.KONTSALE.Where(w => w.Company == GlobalVar.ActiveId).ToList();
            }

            // _count counts every line with Id above 0, including lines already sent. The number
            // shown in messages is therefore this position in line-number order, not LinieNr.
            int _count = 0;

            foreach (OPGLIN_TMP _orderedLine in CurrentWo_TmpLines.OrderBy(o => o.LinieNr).ToList())
            {
                // A foreach iteration variable cannot be passed by ref, so the line is copied to a
                // local before CalcLineFromEntity.
                OPGLIN_TMP _line = _orderedLine;

                if (_line.Id > 0)
                {
                    _count++;

                    bool _row_is_sendt = false;

                    // A null value converts to an empty string, which fails to parse. Such a line
                    // counts as not sent and is validated.
                    bool.TryParse(Convert.ToString(_line.is_sendt_to_invoice), out _row_is_sendt);

                    if (_row_is_sendt == false)
                    {
                        // The line is recalculated first, so the VAT amounts and the total check
                        // below use the recalculated values.
                        CalcLineFromEntity(ref _line, Landaro.Utilities.cal_line_approach.ChangeInRVLine, false);

                        bool _lineIsOk = true;

                        string _errmsg = "";

                        // _error_steps records the last step reached. It is added to the log when
                        // an exception occurs, which shows how far the line got.
                        string _error_steps = "error_steps: 1";

                        if (WithLoader == true)
                        {
                            // The denominator is the grid's row count, which can differ from the
                            // number of lines counted here.
                            this._runWaitForm.SetLoaderText("Validering - [ Behandler Linje " + _count.ToString() + "/" + this.GridLines.Rows.Count.ToString() + "]..", 10);
                        }

                        try
                        {
                            if (_line.LinieType == 1)
                            {
                                ProductTools.GetStaticProductsList(true);

                                _error_steps = "error_steps: 2";

                                ProductEnities.product_static_list varen = ProductTools.GetStaticProduct(_line.VareNr);

                                if (varen != null)
                                {
                                    _error_steps = "error_steps: 3";

                                    // Sæt vareType

                                    short _varetype_line = 0;
                                    short _varetype_product = 0;

                                    short.TryParse(Convert.ToString(_line.Varetype), out _varetype_line);
                                    short.TryParse(Convert.ToString(varen.VareType), out _varetype_product);

                                    // The product's type wins when it differs and is not 0. For
                                    // example, a line of type 2 whose product is type 3 becomes 3.
                                    // A product type of 0, or one that cannot be parsed, leaves
                                    // the line's type as it is.
                                    if (_varetype_line != _varetype_product && _varetype_product != 0)
                                    {
                                        _line.Varetype = _varetype_product;
                                    }

                                    _error_steps = "error_steps: 4";

                                    KONTSALE KS = null;

                                    int vare_gruppe = 0;

                                    bool varegruppe_can_parse = Int32.TryParse(Convert.ToString(varen.Gruppe), out vare_gruppe);

                                    _error_steps = "error_steps: 4.1";

                                    // The customer is found by active company and the invoice
                                    // customer number FakKundeNr. If no customer matches,
                                    // DebitorGruppe stays 0 and no rule is looked up.
                                    List<Debitor> debitorer = InMemoryLists.Customers(false).Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.DebitorNr == this.CurrentWo_TmpHeader.FakKundeNr).ToList<Debitor>();

                                    int DebitorGruppe = 0;
                                    bool DebitorGruppe_can_parse = false;

                                    if (debitorer.Count != 0)
                                    {
                                        DebitorGruppe_can_parse = Int32.TryParse(Convert.ToString(debitorer.FirstOrDefault().Gruppe), out DebitorGruppe);
                                    }


                                    _error_steps = "error_steps: 4.2";

                                    if (varegruppe_can_parse == true && DebitorGruppe_can_parse == true)
                                    {
                                        // The first rule whose product group range and customer
                                        // group range both contain the line's groups is used. The
                                        // bounds are inclusive. If either group fails to parse, KS
                                        // stays null and the rule error is reported.
                                        KS = k_s.Where(w => vare_gruppe >= w.FraVareGruppe && vare_gruppe <= w.TilVareGruppe && DebitorGruppe >= w.FraDebitorGruppe && DebitorGruppe <= w.TilDebitorGruppe).FirstOrDefault();
                                    }

                                    _error_steps = "error_steps: 4.3";

                                    if (KS != null)
                                    {
                                        // A change is needed only when at least one account on the
                                        // line differs from a non-empty rule value. If the rule
                                        // leaves an account empty and the others match, the line
                                        // keeps its own value for that account.
                                        bool _changeFinans = false;

                                        _error_steps = "error_steps: 4.4";

                                        if (Convert.ToString(_line.VareSalgsFinansNr) != KS.VareSalgFinansNr && KS.VareSalgFinansNr != "")
                                        {
                                            _changeFinans = true;
                                        }

                                        _error_steps = "error_steps: 4.5";

                                        if (Convert.ToString(_line.VareForbrugFinansNr) != KS.VareForbrugFinansNr && KS.VareForbrugFinansNr != "")
                                        {
                                            _changeFinans = true;
                                        }

                                        _error_steps = "error_steps: 4.6";

                                        if (Convert.ToString(_line.LagerFinansNr) != KS.LagerFinansNr && KS.LagerFinansNr != "")
                                        {
                                            _changeFinans = true;
                                        }

                                        _error_steps = "error_steps: 4.7";

                                        // When a change is needed, all three accounts are
                                        // overwritten from the rule, and any empty rule value
                                        // becomes fejlkonto. For example, a rule with sales 3000,
                                        // consumption empty and stock 5500, applied to a line with
                                        // sales 2000, gives 3000, fejlkonto and 5500.
                                        if (_changeFinans == true)
                                        {
                                            _error_steps = "error_steps: 4.8";

                                            _line.VareSalgsFinansNr = KS.VareSalgFinansNr;

                                            _error_steps = "error_steps: 4.9";

                                            _line.VareForbrugFinansNr = KS.VareForbrugFinansNr;

                                            _error_steps = "error_steps: 4.10";

                                            _line.LagerFinansNr = KS.LagerFinansNr;

                                            _error_steps = "error_steps: 4.11";

                                            if (KS.VareSalgFinansNr == "")
                                            {
                                                _line.VareSalgsFinansNr = this.fejlkonto;
                                            }

                                            _error_steps = "error_steps: 4.12";

                                            if (KS.VareForbrugFinansNr == "")
                                            {
                                                _line.VareForbrugFinansNr = this.fejlkonto;
                                            }

                                            _error_steps = "error_steps: 4.13";

                                            if (KS.LagerFinansNr == "")
                                            {
                                                _line.LagerFinansNr = this.fejlkonto;
                                            }

                                            _error_steps = "error_steps: 4.14";
                                        }
                                    }
                                    else
                                    {
                                        _error_steps = "error_steps: 4.15";

                                        // A missing rule is written straight into the overall
                                        // message and clears retval. _lineIsOk stays true, so this
                                        // alone does not add a per-line entry.
                                        errmsg = errmsg + "\n\r - Fejl i Salgskonteringsreglerne for Lnr.: " + _count.ToString() + " Varenr: " + _line.VareNr + " V.Gruppe: " + vare_gruppe.ToString() + " med D.gruppe: " + DebitorGruppe.ToString();

                                        _error_steps = "error_steps: 4.16";

                                        retval = false;
                                    }


                                    _error_steps = "error_steps: 5";

                                    decimal _momsPct_global = 0.00M;

                                    // The form-wide VAT percent is read from the text box. Text
                                    // that cannot be parsed gives 0, which skips the VAT filling
                                    // below.
                                    Decimal.TryParse(this.tbMomsPct.Text, out _momsPct_global);

                                    _error_steps = "error_steps: 5.1";

                                    // VAT is filled in only for lines that still have a 0 percent,
                                    // and only when a form-wide percent is set. Lines with a
                                    // percent already keep their amounts.
                                    if (_line.MomsPct == 0 && _momsPct_global > 0)
                                    {
                                        _error_steps = "error_steps: 5.2";

                                        _error_steps = "error_steps: 5.3";

                                        int _momsKodeVaren = -1;

                                        // TryParse writes 0 on failure, so a missing or unparsable
                                        // code takes the 0 branch. Codes other than 0, 1 and 2
                                        // leave the VAT fields untouched.
                                        Int32.TryParse(Convert.ToString(varen.Salgsmomskode), out _momsKodeVaren);

                                        _error_steps = "error_steps: 5.4 - _momsKodeVaren: " + _momsKodeVaren.ToString();

                                        if (_momsKodeVaren == 0)    // 0 = "Med moms"
                                        {
                                            _line.MomsPct = _momsPct_global;

                                            // VAT is added on top of the total. For example, with
                                            // IaltRV 1000 and 25 percent, MomsRV is 250. With a
                                            // CustomerCurrencyRate of 745, which is used per 100
                                            // units, Moms is 250 / 7.45 = 33.56. A rate of 0
                                            // throws on the division and the line is marked not
                                            // valid.
                                            decimal _momsRV_temp = _line.IaltRV * _momsPct_global / 100;

                                            decimal _moms_temp = System.Math.Round(_momsRV_temp / ((decimal)this.CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);

                                            _line.MomsRV = System.Math.Round(_momsRV_temp, 2, MidpointRounding.AwayFromZero);

                                                _line.Moms = System.Math.Round(_moms_temp, 2, MidpointRounding.AwayFromZero);
                                        }
                                        else if (_momsKodeVaren == 1)   // 1 = "I moms"
                                        {
                                            _line.MomsPct = _momsPct_global;

                                            // VAT is taken out of a total that already includes
                                            // it. For example, 1250 at 25 percent gives 1250 -
                                            // 1250 / 1.25 = 250.
                                            decimal _momsRV_temp = _line.IaltRV - (_line.IaltRV / (1 + (_momsPct_global / 100)));

                                            decimal _moms_temp = System.Math.Round(_momsRV_temp / ((decimal)this.CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);

                                            _line.MomsRV = System.Math.Round(_momsRV_temp, 2, MidpointRounding.AwayFromZero);

                                            _line.Moms = System.Math.Round(_moms_temp, 2, MidpointRounding.AwayFromZero);
                                        }
                                        else if (_momsKodeVaren == 2)   // 2 = "Momsfri"  
                                        {
                                            // VAT-free products have the percent and both VAT
                                            // amounts set to zero.
                                            _line.MomsPct = 0;
                                            _line.MomsRV = 0;
                                            _line.Moms = 0;
                                        }

                                        _error_steps = "error_steps: 5.5";
                                    }

                                    _error_steps = "error_steps: 6";

                                    if (_line.Antal == 0)
                                    {
                                        _errmsg = _errmsg + "\n\r - Antal må ikke være 0";
                                        _lineIsOk = false;
                                    }
                                    _error_steps = "error_steps: 7";
                                    int _thisLineNr = _line.LinieNr;

                                    decimal _IaltLineRV = 0;
                                    decimal _IaltLineLC = 0;

                                    // The RV total is recalculated from quantity, price and
                                    // discount and compared exactly with the line's IaltRV. Any
                                    // difference, even in the last decimal, is reported as a
                                    // discount error.
                                    GlobalFunctionsFunc.CalcTotalLine(_line.Antal, _line.PrisRV, _line.PrisRV, _line.RabatPct, ref _IaltLineRV, ref _IaltLineLC);

                                    _error_steps = "error_steps: 8";

                                    if (_IaltLineRV != _line.IaltRV)
                                    {
                                        _errmsg = _errmsg + "\n\r - Fejl i rabatten";
                                        _lineIsOk = false;
                                    }

                                }
                                else
                                {
                                    _errmsg = _errmsg + "\n\r - Vare findes ikke eller er ikke sat til aktiv";
                                    _lineIsOk = false;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception on a line is logged and the line is marked as not
                            // valid.
                            _lineIsOk = false;
                            // The log text holds the messages collected so far, the line's LinieNr
                            // and the last step reached.
                            string _thisError = "Errortext: " + _errmsg + Environment.NewLine + "Line_no: " + _line.LinieNr.ToString();

                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs Validate_InvoiceLines (#str_linietype)", ex, Get_error_detail(_thisError + Environment.NewLine + _error_steps));
                        }


                        if (_lineIsOk == false)
                        {
                            // Each failed line adds one entry with its position, product number,
                            // description and its own messages.
                            errmsg = errmsg + "\n\r Linje " + _count.ToString() + ": [" + _line.VareNr + " - " + _line.Betegnelse + "]" + _errmsg + "\n\r";
                        }


                        // retval can only go from true to false, so a single failed line or
                        // missing rule decides the result.
                        if (retval == true)
                        {
                            retval = _lineIsOk;
                        }

                    }
                }
            }

            // Saved whatever the outcome, so the type, account, VAT and recalculation changes made
            // above are kept.
            SaveWorkOrderContext();
            
            if (ShowErrorMsg == true && retval == false)
            {
                Landaro.Utilities.LandaroMessageBox.Show(errmsg);
            }

            // The wait form is closed and disposed only when this call created it.
            if (WithLoader == true)
            {
                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();
            }

            return retval;
        }

        private void LbcMedarbejder_ItemCheck(object sender, ItemCheckEventArgs e)
        {

        }

        /// <summary>
        /// Check changes made while SetMedarbejder fills the list are ignored. Otherwise the
        /// employee id is read back from the Tag, giving 0 if it cannot be parsed, and the change
        /// is stored.
        /// </summary>
        private void Lv_employees_ItemCheckStateChanged(object sender, Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventArgs e)
        {
            if (employee_is_beeing_set == false)
            {
                int _id = 0;
                Int32.TryParse(Convert.ToString(e.Item.Tag), out _id);
                this.UpdSelectedEmployess(_id, e.Item.CheckState);
            }       
        }

        /// <summary>
        /// A checked employee gets a new assignment row for work order wo_hvd_id, which is inserted
        /// into the database. An unchecked employee has their assignment row deleted. Any other
        /// check state does nothing. Errors inside the try block are logged and not rethrown.
        /// </summary>
        private void UpdSelectedEmployess(int employee_id, CheckState _CheckState)
        {
            Medarbejder _this_employee = list_employees.Where(w => w.Id == employee_id).First();

            if (_this_employee != null)
            {
                string empname = _this_employee.Name;

                try
                {
                    int _thisBilagsNr = CurrentWo_TmpHeader.BilagsNr;

                    if (_CheckState == CheckState.Checked)
                    {
                        // The new row records the active company, the employee, the work order, an
                        // Archived value of 0, and the creation time and user.
                        DataRow dr = dt_WO_employees.NewRow();

                        dr["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                        dr["MedarbejderId"] = employee_id;
                        dr["OpgaveId"] = wo_hvd_id;
                        dr["Archived"] = 0;
                        dr["c_date"] = DateTime.Now;
                        dr["c_by"] = GlobalVar._CurrentUserId;

                        dt_WO_employees.Rows.Add(dr);

                        // The new row was appended, so its index is the last one in the table.
                        // AcceptChanges then marks the table as unchanged after the insert.
                        DbFunctionsAll.DoInsert(dt_WO_employees, dt_WO_employees.Rows.Count - 1, 1, true);

                        dt_WO_employees.AcceptChanges();
                    }
                    else if (_CheckState == CheckState.Unchecked)
                    {
                        using (Landaro.DAL.db_conn i_conn = new Landaro.DAL.db_conn(this.Name))
                        {
                            int _thisRow = -1;
                            int i = -1;
                            // The loop keeps the index of the last row whose MedarbejderId
                            // matches. If there are duplicates, the last one is removed; if there
                            // is no match, the index stays -1.
                            foreach (DataRow _row in dt_WO_employees.Rows)
                            {
                                i++;
                                if (_row["MedarbejderId"].ToString() == employee_id.ToString())
                                {
                                    _thisRow = i;
                                }
                            }

                            // The row is removed from the table only when the database delete by
                            // Id reports one affected row. AcceptChanges then drops the deleted
                            // row, keeping the table in step with the database.
                            if (DbFunctionsAll.DoDelete(dt_WO_employees, _thisRow, "Id") == 1)
                            {
                                dt_WO_employees.Rows[_thisRow].Delete();
                                dt_WO_employees.AcceptChanges();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs UpdSelectedEmployess (#FULL)", ex, "");
                }
            }
        }


    }
}
