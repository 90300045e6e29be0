/*
 * Checks a work order before it is finished or posted, and keeps its employee assignments and
 * work-hour records in step with the employee list. validate_header tests the header fields that
 * workorder_settings marks as required. Validate_InvoiceLines walks the not-yet-invoiced lines of
 * CurrentWo_TmpHeader in LinieNr order, corrects each one's material type, accounts and VAT on the
 * entity, collects a message per failing line, and then calls SaveWorkOrderContext. The
 * check-state handler inserts or deletes rows in dt_WO_employees, and set_employee_work_hours uses
 * EachDay to write one time slot per planned day. The employee_is_beeing_set flag stops the
 * handler from reacting to check changes made by code.
 */
using Landaro.BusinessLogic.AccountingTools;
using Landaro.BusinessLogic.AddressTools;
using Landaro.BusinessLogic.AudioTools;
using Landaro.BusinessLogic.BankCardTools;
using Landaro.BusinessLogic.BarcodeTools;
using Landaro.BusinessLogic.CookieTools;
using Landaro.BusinessLogic.CrmTools;
using Landaro.BusinessLogic.CryptoTools;
using Landaro.BusinessLogic.CurrencyTools;
using Landaro.BusinessLogic.DebtorTools;
using Landaro.BusinessLogic.EmployeeTools;
using Landaro.BusinessLogic.ErrorTools;
using Landaro.BusinessLogic.EventLogTools;
using Landaro.BusinessLogic.Font;
using Landaro.BusinessLogic.HtmlTools;
using Landaro.BusinessLogic.ImageTools;
using Landaro.BusinessLogic.ImportTools;
using Landaro.BusinessLogic.InventoryTools;
using Landaro.BusinessLogic.InvoiceTools;
using Landaro.BusinessLogic.LagerTools;
using Landaro.BusinessLogic.LogTools;
using Landaro.BusinessLogic.mapTools;
using Landaro.BusinessLogic.MaterialTools;
using Landaro.BusinessLogic.printerTools;
using Landaro.BusinessLogic.ProductTools;
using Landaro.BusinessLogic.ReportTools;
using Landaro.BusinessLogic.ShipmentTools;
using Landaro.BusinessLogic.SpeedTools;
using Landaro.BusinessLogic.StatisticsTools;
using Landaro.BusinessLogic.TimeTools;
using Landaro.BusinessLogic.WordTools;
using Landaro.DAL;
using Landaro.DAL.Forms;
using Landaro.EDI;
using Landaro.Functions;
using Landaro.Functions.Classes.WorkOrder;
using Landaro.Functions.ExcelExport;
using Landaro.Function.Functions;
using Landaro.Office.Classes;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Office.Forms;
using Landaro.Office.Functions;
using Landaro.Office.Functions.FormLoader;
using Landaro.Office.Functions.Function;
using Landaro.Office.Functions.Function.Security;
using Landaro.Office.Functions.General;
using Landaro.Office.Functions.Misc;
using Landaro.Office.Tools;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using GlobalFormLib;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using LicensLib.CustomLicense;
using SplashScreen;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ToolLib;
using Z.BulkOperations;

namespace Landaro.Shared_forms {
    public partial class work_order_2021: Form {

        /// <summary>
        /// Each of the five checks runs only when its workorder_settings flag is on. A field fails
        /// when it is empty, when it parses to a number of 0 or less, or when reading it throws.
        /// error_msg gets one line per failed field, each preceded by Environment.NewLine, in this
        /// fixed order: Jobtype, Dimension, Kunderef., Beskrivelse, Vores ref. The method returns
        /// true only when error_msg is still empty. For example, a missing type and a missing
        /// our-ref give two lines, "Jobtype!" and "Vores ref.!", and the result is false.
        /// </summary>
        private bool validate_header(out string error_msg) {
            // Every flag starts true, so a check that settings turn off can never count as a
            // failure.
            bool work_task_type_ok = true;
            bool dimensionOK = true;
            bool kundeRef_ok = true;
            bool description_ok = true;
            bool ourRef_ok = true;
            
            if (Landaro.Parameters.workorder_settings.tjek_for_work_task_type_by_end) {
                try {
                    // If the combo text is empty, the value stays -1. If the text is not an
                    // integer, int.TryParse writes 0. Both values fail the test below.
                    int work_task_type_int = -1;
                    if (Cb_type.Text != "")
                        int.TryParse(Cb_type.Value.ToString(), out work_task_type_int);
                    if (work_task_type_int <= 0)
                        work_task_type_ok = false;
                } catch {
                    work_task_type_ok = false;
                }
            }

            // Works the same way as the job-type check, using CbDimension.
            if (Landaro.Parameters.workorder_settings.check_for_dimension_by_end) {
                try {
                    int dimensionInt = -1;
                    if (CbDimension.Text != "")
                        int.TryParse(CbDimension.Value.ToString(), out dimensionInt);
                    if (dimensionInt <= 0)
                        dimensionOK = false;
                } catch {
                    dimensionOK = false;
                }
            }

            // Text is trimmed first, so a customer reference made only of spaces counts as empty.
            if (Landaro.Parameters.workorder_settings.check_for_customer_ref_by_end) {
                try {
                    if (String.IsNullOrEmpty(tbKundeRef_fp.Text.Trim()))
                        kundeRef_ok = false;
                } catch {
                    kundeRef_ok = false;
                }
            }

            // Works like the customer-reference check, using the description text box.
            if (Landaro.Parameters.workorder_settings.check_for_description_by_end) {
                try {
                    if (String.IsNullOrEmpty(tbOpgBeskrivelse.Text.Trim()))
                        description_ok = false;
                } catch {
                    description_ok = false;
                }
            }

            // Works like the customer-reference check, using the our-reference text box.
            if (Landaro.Parameters.workorder_settings.check_for_our_ref_by_end) {
                try {
                    if (String.IsNullOrEmpty(tbOrdreReference.Text.Trim()))
                        ourRef_ok = false;
                } catch {
                    ourRef_ok = false;
                }
            }

            // The out parameter is assigned here, after all checks, so every return path has set
            // it.
            error_msg = "";
            if (!work_task_type_ok)
                error_msg += Environment.NewLine + "Jobtype!";
            if (!dimensionOK)
                error_msg += Environment.NewLine + "Dimension!";
            if (!kundeRef_ok)
                error_msg += Environment.NewLine + "Kunderef.!";
            if (!description_ok)
                error_msg += Environment.NewLine + "Beskrivelse!";
            if (!ourRef_ok)
                error_msg += Environment.NewLine + "Vores ref.!";
            // The messages are built only from the failure flags, so an empty message means that
            // every enabled check passed.
            if (String.IsNullOrEmpty(error_msg))
                return true;
            return false;
        }
        
        /// <summary>
        /// Returns the first row of _dtV whose VareNr equals _vareNr, or null when no row matches.
        /// It also returns null when Select throws, for example when the table has no VareNr
        /// column.
        /// </summary>
        private DataRow GetVaren(string _vareNr, DataTable _dtV)
        {
            DataRow _drV;
            try
            {
                // A null number is treated as "". Single quotes are doubled so the value stays one
                // string literal in the filter expression. For example, AB'1 becomes
                // VareNr='AB''1'.
                DataRow[] _dr_ = _dtV.Select("VareNr='" + (_vareNr ?? "").Replace("'", "''") + "'");
                if (_dr_.Length != 0)
                {
                    _drV = _dr_[0];
                }
                else
                {
                    _drV = null;
                }
            }
            catch
            {
                _drV = null;
            }
            return _drV;
        }

        /// <summary>
        /// Returns false as soon as any line fails a check or has no matching sales accounting
        /// rule. All messages are gathered in OutPutString and shown only when ShowErrorMsg is
        /// true. WithLoader controls the progress form, which is opened and closed by the same
        /// flag. Only lines with LinieType 1 go through the product checks; other line types pass
        /// unchanged. Corrections written to line entities (Varetype, accounts, VAT) are kept even
        /// when the result is false, because SaveWorkOrderContext runs either way.
        /// </summary>
        private bool Validate_InvoiceLines(bool WithLoader, bool ShowErrorMsg)
        {
            bool _return_value = true;
            UltraGridBand UgBand_temp = grid_lines.DisplayLayout.Bands[0];
            // This header text is always present, so OutPutString is never empty. Success is
            // therefore judged by _return_value, not by this text.
            string OutPutString = "Følgende linjer vil ikke kunne bogføres: \n\r";
            //Validering logik
            if (WithLoader)
            {
                // The form is kept in the _runWaitForm field so the loop can update its text and
                // the end of the method can close it.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName,
                    String.Concat("Version: ", Application.ProductVersion, " ... ",
                        MyAssemblyInfo.Copyright), 100);
            }

            // One connection serves every accounting and product lookup below. It is disposed
            // after SaveWorkOrderContext and the message box.
            using (Landaro.DAL.db_conn _dlg = new Landaro.DAL.db_conn(this.Name))
            {
                // This counts lines with a positive Id in LinieNr order, including lines already
                // sent to invoice. It is the "Linje" number in messages and progress, not LinieNr.
                int CurrentLine = 0;

                foreach (var item in CurrentWo_TmpHeader.WoLineTmp.OrderBy(o => o.LinieNr))
                {
                    // A foreach iteration variable cannot be passed by ref, so the same line is
                    // fetched again by Id into a local that CalcLineFromEntity can take by ref.
                    OPGLIN_TMP temp_line_entity_item = CurrentWo_TmpHeader
                        .WoLineTmp.Where(w => w.Id == item.Id).FirstOrDefault();
                    // Lines with an Id of 0 or less are neither counted nor checked.
                    if (temp_line_entity_item.Id > 0)
                    {
                        CurrentLine++;
                        bool Line_is_sendt_to_invoice = false;
                        // A null value or text that is not a boolean leaves the flag false, so
                        // such a line is validated.
                        bool.TryParse(Convert.ToString(temp_line_entity_item.is_sendt_to_invoice), out Line_is_sendt_to_invoice);
                        if (!Line_is_sendt_to_invoice)
                        {
                            // This runs before every check below, and those checks read the line's
                            // amount fields, such as IaltRV and Antal.
                            CalcLineFromEntity(
                                ref temp_line_entity_item,
                                cal_line_approach.not_from_db,
                                false);

                            // CheckIsOk and ErrorText belong to the current line. A failed check
                            // adds one "\n\r - ..." entry and clears the flag.
                            bool CheckIsOk = true;
                            string ErrorText = "";
                            //Check materialetype og linietype
                            string error_extra = "error_steps: 1";

                            if (WithLoader)
                            {
                                // The total shown is grid_lines.Rows.Count, which can differ from
                                // the number of lines counted here.
                                _runWaitForm.settext1("Validering - [ Behandler Linje " + CurrentLine + "/" + grid_lines.Rows.Count + "]..", 10);
                            }

                            try
                            {
                                // A null LinieType, or any value other than 1, skips every check,
                                // so that line counts as passed.
                                if (temp_line_entity_item.LinieType != null)
                                {
                                    if (temp_line_entity_item.LinieType == 1)    //Standard - Var
                                    {
                                        Landaro.Utilities.ProductTools.GetStaticProductsList(true);
                                        error_extra = "error_steps: 2";
                                        string _VareNoTemp = temp_line_entity_item.VareNr;
                                        // When no product is found, the line fails with the "Vare
                                        // findes ikke eller er ikke sat til aktiv" message at the
                                        // end of this block.
                                        ProductEnities.product_static_list _Product = Landaro.Utilities.ProductTools.GetStaticProduct(_VareNoTemp);
                                        if (_Product != null)
                                        {
                                            error_extra = "error_steps: 3";
                                            short _VarenMaterialeType = 0;
                                            short _VarenMaterialeType_entity = 0;
                                            // Both types are parsed as short, and a failed parse
                                            // gives 0.
                                            short.TryParse(Convert.ToString(temp_line_entity_item.Varetype), out _VarenMaterialeType_entity);
                                            short.TryParse(Convert.ToString(_Product.VareType), out _VarenMaterialeType);
                                            // The entity takes the product's type only when the
                                            // types differ and the product's type is not 0. For
                                            // example, entity 2 and product 5 give 5, but entity 2
                                            // and product 0 keep 2.
                                            if (_VarenMaterialeType_entity != _VarenMaterialeType && _VarenMaterialeType != 0)
                                                temp_line_entity_item.Varetype = _VarenMaterialeType;
                                            error_extra = "error_steps: 4";
                                            //Check for korrekt salgskontering på linier
                                            DataTable _SalgsFinansBy = new DataTable();

                                            int _ProductGruppeTemp = 0;

                                            // The debtor is looked up in list_debtors by the
                                            // header's FakKundeNr. When that debtor is missing,
                                            // Gruppe is null and the parse fails.
                                            bool _ProductGruppeTemp_bool = int.TryParse(Convert.ToString(_Product.Gruppe), out _ProductGruppeTemp);
                                            error_extra = "error_steps: 4.1";

                                            int _DebitorGruppeTemp2 = 0;

                                            bool _DebitorGruppeTemp_bool = int.TryParse(Convert.ToString(list_debtors.Where(deb => deb.DebitorNr == CurrentWo_TmpHeader.FakKundeNr).FirstOrDefault()?.Gruppe), out _DebitorGruppeTemp2);
                                            error_extra = "error_steps: 4.2";
                                            // The rule is looked up only when both group numbers
                                            // parsed. Otherwise the empty table from above leads
                                            // to the rule-error branch, which reports the groups
                                            // as 0.
                                            if (_DebitorGruppeTemp_bool && _ProductGruppeTemp_bool)
                                                _SalgsFinansBy = Landaro.DAL.db_accounting_func.get_sales_accounting(_ProductGruppeTemp, _DebitorGruppeTemp2, _dlg.da);
                                            error_extra = "error_steps: 4.3";

                                            if (_SalgsFinansBy.Rows.Count > 0)
                                            {
                                                //Ligesom på faktura
                                                bool _salgskonto_changed = false;
                                                error_extra = "error_steps: 4.4";
                                                // An account counts as changed only when the rule's
                                                // value is not empty and differs from the entity's
                                                // value.
                                                if (temp_line_entity_item.VareSalgsFinansNr.ToString() != _SalgsFinansBy.Rows[0]["VareSalgFinansNr"].ToString() && _SalgsFinansBy.Rows[0]["VareSalgFinansNr"].ToString() != "")
                                                    _salgskonto_changed = true;
                                                error_extra = "error_steps: 4.5";
                                                if (temp_line_entity_item.VareForbrugFinansNr.ToString() != _SalgsFinansBy.Rows[0]["VareForbrugFinansNr"].ToString() && _SalgsFinansBy.Rows[0]["VareForbrugFinansNr"].ToString() != "")
                                                    _salgskonto_changed = true;
                                                error_extra = "error_steps: 4.6";
                                                if (temp_line_entity_item.LagerFinansNr.ToString() != _SalgsFinansBy.Rows[0]["LagerFinansNr"].ToString() && _SalgsFinansBy.Rows[0]["LagerFinansNr"].ToString() != "")
                                                    _salgskonto_changed = true;
                                                error_extra = "error_steps: 4.7";
                                                // If any one of the three accounts changed, all
                                                // three are copied from the rule, and empty rule
                                                // values are then replaced by fejlkonto. For
                                                // example, a rule with sales account 3000 and two
                                                // empty accounts, on a line with a different sales
                                                // account, sets the sales account to 3000 and the
                                                // other two to fejlkonto.
                                                if (_salgskonto_changed)
                                                {
                                                    error_extra = "error_steps: 4.8";
                                                    temp_line_entity_item.VareSalgsFinansNr = _SalgsFinansBy.Rows[0]["VareSalgFinansNr"].ToString();
                                                    error_extra = "error_steps: 4.9";
                                                    temp_line_entity_item.VareForbrugFinansNr = _SalgsFinansBy.Rows[0]["VareForbrugFinansNr"].ToString();
                                                    error_extra = "error_steps: 4.10";
                                                    temp_line_entity_item.LagerFinansNr = _SalgsFinansBy.Rows[0]["LagerFinansNr"].ToString();
                                                    error_extra = "error_steps: 4.11";
                                                    if (Convert.ToString(_SalgsFinansBy.Rows[0]["VareSalgFinansNr"]) == "")
                                                        temp_line_entity_item.VareSalgsFinansNr = fejlkonto;
                                                    error_extra = "error_steps: 4.12";
                                                    if (Convert.ToString(_SalgsFinansBy.Rows[0]["VareForbrugFinansNr"]) == "")
                                                        temp_line_entity_item.VareForbrugFinansNr = fejlkonto;
                                                    error_extra = "error_steps: 4.13";
                                                    if (Convert.ToString(_SalgsFinansBy.Rows[0]["LagerFinansNr"]) == "")
                                                        temp_line_entity_item.LagerFinansNr = fejlkonto;
                                                    error_extra = "error_steps: 4.14";
                                                }
                                            }
                                            else
                                            {
                                                error_extra = "error_steps: 4.15";
                                                // A missing rule clears _return_value directly, not
                                                // CheckIsOk. Its message stands on its own in
                                                // OutPutString, and the line is not also listed
                                                // under a "Linje n:" entry for this reason alone.
                                                OutPutString += "\n\r - Fejl i Salgskonteringsreglerne for Lnr.: " + CurrentLine.ToString() + " Varenr: " + temp_line_entity_item.VareNr.ToString() +
                                                                " V.Gruppe: " + _ProductGruppeTemp.ToString() + " med D.gruppe: " + _DebitorGruppeTemp2.ToString();
                                                error_extra = "error_steps: 4.16";
                                                _return_value = false;
                                            }

                                            error_extra = "error_steps: 5";
                                            decimal _MomsPctTemp = 0;
                                            // The VAT percent comes from the header text box. A
                                            // non-numeric value gives 0, which skips the VAT step.
                                            decimal.TryParse(tbMomsPct.Text, out _MomsPctTemp);
                                            error_extra = "error_steps: 5.1";
                                            // VAT is recalculated only for lines that have no VAT
                                            // percent while the header has one. Lines that already
                                            // have a percent are left as they are.
                                            if (temp_line_entity_item.MomsPct == 0 && _MomsPctTemp > 0)
                                            {
                                                error_extra = "error_steps: 5.2";
                                                DataTable dtVareTemp = new DataTable();
                                                dtVareTemp = Landaro.DAL.db_products_func.get_product_by_product_no(temp_line_entity_item.VareNr, true, _dlg.da);
                                                error_extra = "error_steps: 5.3";
                                                if (dtVareTemp.Rows.Count > 0)
                                                {
                                                    int _momsKodeVaren = -1;
                                                    // A Salgsmomskode of 0 adds VAT on top of IaltRV, 1
                                                    // takes the VAT out of an amount that already
                                                    // includes it, and 2 clears all VAT fields. Any
                                                    // other code, including -1 when the value does not
                                                    // parse, leaves the line unchanged.
                                                    int.TryParse(dtVareTemp.Rows[0]["Salgsmomskode"].ToString(), out _momsKodeVaren);
                                                    error_extra = "error_steps: 5.4 - _momsKodeVaren: " + _momsKodeVaren;
                                                    if (_momsKodeVaren == 0)
                                                    {
                                                        temp_line_entity_item.MomsPct = _MomsPctTemp;
                                                        // Example: IaltRV 100 at 25% gives 25. With
                                                        // CustomerCurrencyRate 745, the divisor is 7.45, so
                                                        // Moms is 3.36 and MomsRV is 25.00. A rate of 0
                                                        // makes the division throw, which the catch below
                                                        // logs.
                                                        decimal _momsTemp = (temp_line_entity_item.IaltRV * _MomsPctTemp) / 100;
                                                        decimal _momsValTemp = Math.Round(_momsTemp / (this.CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);

                                                        temp_line_entity_item.MomsRV = Math.Round(_momsTemp, 2, MidpointRounding.AwayFromZero);
                                                        temp_line_entity_item.Moms = Math.Round(_momsValTemp, 2, MidpointRounding.AwayFromZero);
                                                    }
                                                    else if (_momsKodeVaren == 1)
                                                    {
                                                        temp_line_entity_item.MomsPct = _MomsPctTemp;
                                                        // Example: IaltRV 100 at 25% gives 100 - 100/1.25 =
                                                        // 20. With CustomerCurrencyRate 745, MomsRV is 20.00
                                                        // and Moms is 2.68.
                                                        decimal _momsTemp = temp_line_entity_item.IaltRV - (temp_line_entity_item.IaltRV / (1 + (_MomsPctTemp / 100)));
                                                        decimal _momsValTemp = Math.Round(_momsTemp / (this.CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                                        temp_line_entity_item.MomsRV = Math.Round(_momsTemp, 2, MidpointRounding.AwayFromZero);
                                                        temp_line_entity_item.Moms = Math.Round(_momsValTemp, 2, MidpointRounding.AwayFromZero);
                                                    }
                                                    else if (_momsKodeVaren == 2)
                                                    {
                                                        temp_line_entity_item.MomsPct = 0;
                                                        temp_line_entity_item.MomsRV = 0;
                                                        temp_line_entity_item.Moms = 0;
                                                    }
                                                    error_extra = "error_steps: 5.5";
                                                }
                                                else
                                                {
                                                    // Reached when the product lookup in the database
                                                    // returns no row, so VAT cannot be worked out for
                                                    // the line.
                                                    ErrorText += "\n\r - Momsudregning på linjen mangler!";
                                                    CheckIsOk = false;
                                                }
                                            }

                                            //Ha styr på vareantal
                                            error_extra = "error_steps: 6";
                                            // A quantity of exactly 0 fails the line.
                                            if (temp_line_entity_item.Antal == decimal.Zero)
                                            {
                                                ErrorText += "\n\r - Antal må ikke være 0";
                                                CheckIsOk = false;
                                            }

                                            //Test for lige netto
                                            error_extra = "error_steps: 7";
                                            decimal _LineNetto = 0;
                                            decimal _LineSaleWorth = 0;
                                            // CalcTotalLine gets the quantity, PrisRV twice and
                                            // the discount percent, and writes the expected net
                                            // amount into _LineNetto.
                                            GlobalFunctionsFunc.CalcTotalLine(
                                                temp_line_entity_item.Antal,
                                                temp_line_entity_item.PrisRV,
                                                temp_line_entity_item.PrisRV,
                                                temp_line_entity_item.RabatPct,
                                                ref _LineNetto,
                                                ref _LineSaleWorth
                                                );

                                            error_extra = "error_steps: 8";
                                            // The comparison is exact, so any difference from the
                                            // stored IaltRV, even 0.01, fails the line with the
                                            // discount message.
                                            if (_LineNetto != temp_line_entity_item.IaltRV)
                                            {
                                                ErrorText += "\n\r - Fejl i rabatten";
                                                CheckIsOk = false;
                                            }
                                        }
                                        else
                                        {
                                            ErrorText += "\n\r - Vare findes ikke eller er ikke sat til aktiv";
                                            CheckIsOk = false;
                                        }
                                    }
                                }

                            }
                            catch (Exception e)
                            {
                                // error_extra names the last step reached, so the logged error
                                // shows where in the checks the line failed. After an exception
                                // the line is marked as failed.
                                string _linietype_str = "Errortext: " + ErrorText + Environment.NewLine + "Line_no: " + temp_line_entity_item.LinieNr;
                                
                                // In the timestamp, slashes and spaces become underscores and
                                // colons are removed.
                                Landaro.Utilities.Log_files.Error_log_email(
                                    "TryCatch",
                                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                    "work_order_2021.cs Validate_InvoiceLines (#str_linietype)",
                                    e,
                                    get_error_detail(_linietype_str + Environment.NewLine + error_extra));
                                CheckIsOk = false;
                            }

                            // The entry shows the counted line number, the product number and
                            // Betegnelse, followed by that line's own error entries.
                            if (!CheckIsOk)
                                OutPutString += "\n\r Linje " + CurrentLine + ": [" + temp_line_entity_item.VareNr + " - " + temp_line_entity_item.Betegnelse + "]" + ErrorText + "\n\r";
                            
                            // Once _return_value is false it stays false, so one failing line
                            // makes the whole result false.
                            if (_return_value)
                                _return_value = CheckIsOk;
                        }
                    }
                }

                // This runs after the loop whether or not any line failed, so the entity changes
                // made above reach it either way.
                SaveWorkOrderContext();

                if (ShowErrorMsg)
                {
                    if (!_return_value)
                        MessageBox.Show(OutPutString);
                }

            }

            // Uses the same flag that opened the form, so the form is closed and disposed only
            // when it was shown.
            if (WithLoader)
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            return _return_value;
        }
        
        private void lbcMedarbejder_ItemCheck(object sender, ItemCheckEventArgs e) {
                
        }

        /// <summary>
        /// When an employee is checked, a new row is added to dt_WO_employees and inserted through
        /// DbFunctionsAll. When an employee is unchecked, the matching row is deleted. The handler
        /// does nothing while employee_is_beeing_set is true. The catch below sets that flag while
        /// it reverts the checkbox, so the revert does not start another insert or delete.
        /// </summary>
        private void Lv_employees_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            if (!employee_is_beeing_set)
            {
                int employee_id;
                object o = e.Item.Tag;
                // The item's Tag holds the employee Id. A Tag that does not parse gives 0.
                int.TryParse(Convert.ToString(o), out employee_id);
                Medarbejder employee = list_employees.Where(w => w.Id == employee_id).First();
                if(employee != null) {
                    string employee_name = employee.Name;
                    try
                    {
                        //2008-01-15 Opmand tilføjet til medarbejder listen
                        int WorkOrderBilagsnr = 0;
                        WorkOrderBilagsnr = CurrentWo_TmpHeader.BilagsNr;

                        if (e.Item.CheckState == CheckState.Checked)
                        {

                            // The new row links the active company, this work order (wo_hvd_id)
                            // and the employee, and records when and by whom it was created.
                            DataRow dr = dt_WO_employees.NewRow();
                            dr["Company"] = GlobalVar.ActiveId;
                            dr["MedarbejderId"] = employee_id;
                            dr["OpgaveId"] = wo_hvd_id;
                            dr["Archived"] = 0;
                            dr["c_date"] = DateTime.Now;
                            dr["c_by"] = GlobalVar._CurrentUserId;
                            dt_WO_employees.Rows.Add(dr);
                            // The new row is always the last one, so its index is Rows.Count-1.
                            // AcceptChanges afterwards marks the row as unchanged in the table's
                            // change tracking.
                            int inserted = ToolLib.DbFunctionsAll.DoInsert(dt_WO_employees, dt_WO_employees.Rows.Count-1, 1, true);
                            dt_WO_employees.AcceptChanges();
                        }
                        else if (e.Item.CheckState == CheckState.Unchecked)
                        {
                            using(Landaro.DAL.db_conn SqlConnGlobalCache = new Landaro.DAL.db_conn(this.Name)) {
                                bool _delete_is_confirmed = true;
                                if (_delete_is_confirmed)
                                {
                                    int _found_i = -1;
                                    int _index = -1;
                                    int _succes = -1;
                                    
                                    // If several rows have this employee Id, the index of the last
                                    // one is used. If no row matches, _found_i stays -1.
                                    foreach (DataRow row in dt_WO_employees.Rows) 
                                    {
                                        _index++;
                                        if (row["MedarbejderId"].ToString() == employee_id.ToString())
                                        {
                                            _found_i = _index;
                                        }
                                    }
                                    // The row is removed from the local table only when DoDelete
                                    // returns 1.
                                    _succes = ToolLib.DbFunctionsAll.DoDelete(dt_WO_employees, _found_i, "Id");
                                    if (_succes == 1)
                                    {
                                        // Delete followed by AcceptChanges removes the row from
                                        // the table completely, not just marks it deleted.
                                        dt_WO_employees.Rows[_found_i].Delete();
                                        dt_WO_employees.AcceptChanges();
                                    }
                                }
                            }
                        }
                    } catch (Exception ex) {
                        // RejectChanges drops table changes that were not accepted, such as a row
                        // added before its insert threw. The checkbox is then set back to its
                        // previous state while the flag is set, and the error is logged with the
                        // employee Id.
                        dt_WO_employees.RejectChanges();
                        employee_is_beeing_set = true;
                        e.Item.CheckState = e.Item.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                        employee_is_beeing_set = false;
                        Landaro.Utilities.Log_files.Error_log_email(
                            "TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "work_order_2021.cs Lv_employees_ItemCheckStateChanged",
                            ex,
                            get_error_detail("Employee_id: " + employee_id));
                    }
                }
            }
        }

        /// <summary>
        /// If the employee is unchecked, every work-hour record for this employee on this work
        /// order (BilagsNr) is deleted. If the employee is checked, records outside the planned
        /// start and end are deleted first. Then, for each planned day, a time slot is built from
        /// the employee's hours for that weekday, trimmed to the job start on the first day and the
        /// job end on the last day. A slot is inserted when no record exists for that day; an
        /// existing record is only narrowed.
        /// </summary>
        private void set_employee_work_hours(UltraListViewItem item, Medarbejder employee) {
            // The empty catch at the end swallows every exception. Database calls that already ran
            // stay done, and the caller gets no sign of the failure.
            try
            {

                using (Landaro.DAL.db_conn SqlConnGlobalCache = new Landaro.DAL.db_conn(this.Name))
                {
                    int WorkOrderBilagsnr = CurrentWo_TmpHeader.BilagsNr;
                    DateTime jobStartDate = new DateTime();
                    // A plan date that does not parse becomes DateTime.MinValue.
                    DateTime.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgPlanStartDate), out jobStartDate);
                    DateTime jobEndDate = new DateTime();
                    DateTime.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgPlanSlutDate), out jobEndDate);
                    string jobdesc = CurrentWo_TmpHeader.OpgTitle;

                    if (item.CheckState == CheckState.Unchecked)
                    {
                        Landaro.DAL.db_work_order_func.delete_employee_work_hours_by_employee_id(WorkOrderBilagsnr, employee.Id, SqlConnGlobalCache.da, SqlConnGlobalCache.cn);
                    }
                    else if (item.CheckState == CheckState.Checked)
                    {
                        Landaro.DAL.db_work_order_func.delete_employee_work_hours_outside_date_range(WorkOrderBilagsnr, employee.Id, jobStartDate, jobEndDate, SqlConnGlobalCache.da, SqlConnGlobalCache.cn);
                        // A start of MinValue gives no days, but the out-of-range delete above has
                        // already run.
                        foreach (DateTime eachDay in jobStartDate == DateTime.MinValue ? Enumerable.Empty<DateTime>() : EachDay(jobStartDate, jobEndDate))
                        {
                            DataTable dt = Landaro.DAL.db_work_order_func.select_employee_work_hours_by_date_employee(WorkOrderBilagsnr, employee.Id, eachDay, SqlConnGlobalCache.da);
                            //for day: use employee work hours from employee. unless not found use default working hours. So if employee works two hours per day jobhours ness. still counted with 8 hours

                            DateTime startHour = new DateTime();
                            DateTime endHour = new DateTime();
                            switch (eachDay.DayOfWeek) {
                                case DayOfWeek.Monday:
                                case DayOfWeek.Tuesday:
                                case DayOfWeek.Wednesday:
                                case DayOfWeek.Thursday:
                                case DayOfWeek.Friday:
                                    startHour = startHour.AddHours(8);
                                    endHour = endHour.AddHours(8);
                                    break;
                            }
                            // Each weekday reads the employee's Start and End for that day.
                            // TryParse always assigns its out value, so an unparsable time becomes
                            // midnight of DateTime.MinValue.
                            switch (eachDay.DayOfWeek) {
                                case DayOfWeek.Monday:
                                    DateTime.TryParse(Convert.ToString(employee.Mon_Start), out startHour);
                                    DateTime.TryParse(Convert.ToString(employee.Mon_End), out endHour);
                                    break;
                                case DayOfWeek.Tuesday:
                                    DateTime.TryParse(Convert.ToString(employee.Tue_Start), out startHour);
                                    DateTime.TryParse(Convert.ToString(employee.Tue_End), out endHour);
                                    break;
                                case DayOfWeek.Wednesday:
                                    DateTime.TryParse(Convert.ToString(employee.Wed_Start), out startHour);
                                    DateTime.TryParse(Convert.ToString(employee.Wed_End), out endHour);
                                    break;
                                case DayOfWeek.Thursday:
                                    DateTime.TryParse(Convert.ToString(employee.Thu_Start), out startHour);
                                    DateTime.TryParse(Convert.ToString(employee.Thu_End), out endHour);
                                    break;
                                case DayOfWeek.Friday:
                                    DateTime.TryParse(Convert.ToString(employee.Fri_Start), out startHour);
                                    DateTime.TryParse(Convert.ToString(employee.Fri_End), out endHour);
                                    break;
                                case DayOfWeek.Saturday:
                                    DateTime.TryParse(Convert.ToString(employee.Sat_Start), out startHour);
                                    DateTime.TryParse(Convert.ToString(employee.Sat_End), out endHour);
                                    break;
                                case DayOfWeek.Sunday:
                                    DateTime.TryParse(Convert.ToString(employee.Sun_Start), out startHour);
                                    DateTime.TryParse(Convert.ToString(employee.Sun_End), out endHour);
                                    break;
                            }
                            // Sunday is 0 in DayOfWeek, so this covers Monday to Saturday. A start
                            // hour of 0 becomes 08:00 and an end hour of 0 becomes 16:00. Only the
                            // hour and minute are used later, so the date part of Now does not
                            // matter. For example, a Sunday with no set hours stays at 00:00 to
                            // 00:00 and is skipped below.
                            if (startHour.Hour == 0 && (int)eachDay.DayOfWeek > 0 && (int)eachDay.DayOfWeek <= 6) { startHour = DateTime.Now.Date.AddHours(8); }
                            if (endHour.Hour == 0 && (int)eachDay.DayOfWeek > 0 && (int)eachDay.DayOfWeek <= 6) { endHour = DateTime.Now.Date.AddHours(16); }

                            //if jobstart date is same day but later than employee working hour. use that instead.
                            int hourStartHour = startHour.Hour;
                            int minStartHour = startHour.Minute;
                            // Example: employee hours 08:00 to 16:00, a job starting at 10:30 and
                            // ending two days later at 12:00. This gives 10:30 to 16:00, then
                            // 08:00 to 16:00, then 08:00 to 12:00.
                            if (eachDay.Date == jobStartDate.Date && jobStartDate.TimeOfDay > startHour.TimeOfDay)
                            {
                                hourStartHour = jobStartDate.Hour;
                                minStartHour = jobStartDate.Minute;
                            }
                            //if jobend date is same day but earlier than employee working hour. use that instead.
                            int hourEndHour = endHour.Hour;
                            int minEndHour = endHour.Minute;
                            if (eachDay.Date == jobEndDate.Date && jobEndDate.TimeOfDay < endHour.TimeOfDay)
                            {
                                hourEndHour = jobEndDate.Hour;
                                minEndHour = jobEndDate.Minute;
                            }

                            // Each record's text is the job title followed by the employee's name
                            // in parentheses.
                            string _jobdesc = jobdesc + " (" + employee.Name + ")";
                            DateTime time_start = eachDay.Date.AddHours(hourStartHour).AddMinutes(minStartHour);
                            DateTime time_end = eachDay.Date.AddHours(hourEndHour).AddMinutes(minEndHour);
                            // Slots with no length, or with an end before the start, are never
                            // written.
                            if ((time_end - time_start).TotalMinutes > 0) {
                                // dt holds this employee's records for this day on this work
                                // order. When it is empty, a new record is inserted.
                                if (dt.Rows.Count == 0)
                                {
                                    Landaro.DAL.db_work_order_func.insert_employee_work_hours(WorkOrderBilagsnr, employee.Id, time_start, time_end, _jobdesc, "", SqlConnGlobalCache.da, SqlConnGlobalCache.cn);
                                }
                                else
                                {
                                    //if record found - then update record if new start or end date is different

                                    DateTime jobStart = new DateTime();
                                    DateTime.TryParse(dt.Rows[0]["start_date"].ToString(), out jobStart);
                                    DateTime jobEnd = new DateTime();
                                    DateTime.TryParse(dt.Rows[0]["end_date"].ToString(), out jobEnd);

                                    DateTime newJobStart = jobStart;
                                    DateTime newJobEnd = jobEnd;

                                    int id = 0;
                                    // The record's id is parsed from the first row and is used for
                                    // the update.
                                    int.TryParse(dt.Rows[0]["id"].ToString(), out id);

                                    bool UpdateEmployeeWorkHours = false;
                                    // An existing record is only ever narrowed. On the first day
                                    // its start may move later, and on the last day its end may
                                    // move earlier. Records on the days in between are never
                                    // changed. eachDay is already a midnight date, so it is
                                    // compared with the Date of the job dates.
                                    if (eachDay == jobStartDate.Date && time_start > jobStart)
                                    {
                                        UpdateEmployeeWorkHours = true;
                                        newJobStart = time_start;
                                    }
                                    if (eachDay == jobEndDate.Date && time_end < jobEnd)
                                    {
                                        UpdateEmployeeWorkHours = true;
                                        newJobEnd = time_end;
                                    }
                                    if (UpdateEmployeeWorkHours)
                                        Landaro.DAL.db_work_order_func.update_date_employee_work_hours(id, newJobStart, newJobEnd, SqlConnGlobalCache.da, SqlConnGlobalCache.cn);
                                }
                            }
                        }
                    }
                }

            } catch { }
        }

        /// <summary>
        /// Lazily yields midnight of each day from from.Date through thru.Date, both included. For
        /// example, Monday 10:00 to Wednesday 09:00 yields Monday, Tuesday and Wednesday at 00:00.
        /// If thru falls on an earlier day than from, including MinValue when the end date did not
        /// parse, nothing is yielded.
        /// </summary>
        public IEnumerable<DateTime> EachDay(DateTime from, DateTime thru){
            for(DateTime day = from.Date; day.Date <= thru.Date; day = day.AddDays(1))
                yield return day;
        }
    }
}
