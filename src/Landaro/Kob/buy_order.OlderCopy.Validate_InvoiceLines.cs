/*
 * Validates the lines of a purchase invoice on the buy_order form, and prints or stores purchase
 * request and requisition documents for the voucher selected in gridBilag. When asked,
 * Validate_InvoiceLines walks the grid's data rows and brings item type, posting accounts and VAT
 * in line with the item register and the purchase posting rules. It passes each changed row to
 * DbFunctionsAll.DoUpdate through PurchLine_TMP and then shows one message listing the lines that
 * cannot be posted. When asked, it also checks the line table and the FI/OCR fields and sets the
 * project and work-order flags. The two change_orderstatus methods share one flow: a print prompt
 * writes the output choice and copy count into GlobalVar, each configured report row is printed,
 * shown or stored as PDF, and a closing message reports the result.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using Landaro.Utilities;
using Landaro.Functions;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Reports;

using ToolLib;
using System.Diagnostics;

namespace Landaro.Kob
{
    public partial class buy_order : Form
    {
        /// <summary>
        /// Returns false for the checks under _validate: an empty line table, an incomplete
        /// FI/OCR block, or a project or work-order link without its counterpart. The _validateVare
        /// pass changes rows, and a line it finds faulty is listed in a message and makes the
        /// result false.
        /// </summary>
        private bool Validate_InvoiceLines(bool _validate, ref bool _isProjectLines, bool _validateVare, ref bool _isWorkorderLines)
        {
            // Starts true and is only ever set to false, so any failing check in either pass makes
            // the whole call fail. No later check can restore it.
            bool func_succes = true;


            // The line pass runs before the header checks. Rows it corrects are therefore already
            // changed when the _validate block reads PurchLine_TMP.
            if (_validateVare == true)
            {
                // Only the first band is walked, and only its data rows are enumerated, so
                // group-by or summary rows are never validated.
                UltraGridBand oBand_lines = gridLines.DisplayLayout.Bands[0];

                // The header for the message box; each faulty line appends a "Linje n: [item -
                // text]" block to it.
                string str_fejl = "Følgende linjer vil ikke kunne bogføres: \n\r";
                // The wait form is shown for the whole loop and updated per line; it is closed and
                // disposed after the loop.
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

                // fejlkonto is fetched once per call and used below as the account that replaces
                // any posting rule account left empty.
                DBFaste dbfaste = new DBFaste();
                fejlkonto = dbfaste.GetfejlkontoKonto();

                foreach (UltraGridRow orw_lines in oBand_lines.GetRowEnumerator(GridRowType.DataRow))
                {
                    // orw is the bound DataRow behind the grid row. Writes to it change the data
                    // source directly, which is why the same row can later be located in
                    // PurchLine_TMP by IndexOf.
                    DataRow orw = ((DataRowView)orw_lines.ListObject).Row;

                    // tjek marks a row that has been changed in memory; only rows with tjek set
                    // and an id are written back below.
                    bool tjek = false;
                    // Collects the faults of this one line, so each line's faults are reported
                    // together under its own heading.
                    string str_fejl_prod_grp = "";

                    FakturaLineTypes linietypeName = new FakturaLineTypes();
                    linietypeName = FakturaLineTypes.Vare;

                    // A non-numeric LinieType parses to 0 and is cast to FakturaLineTypes as is,
                    // so only rows whose type matches Vare get the item checks; all other types
                    // pass without any fault.
                    int int_linietype = 0;
                    int.TryParse(orw["LinieType"].ToString(), out int_linietype);
                    linietypeName = (FakturaLineTypes)int_linietype;


                    string _item_No = orw["VareNr"].ToString().Trim();
                    string _item_Description = orw["Betegnelse"].ToString();


                    // The progress text uses the grid row's index plus one against
                    // gridLines.Rows.Count, so the third row shows as 3/n.
                    _runWaitForm.settext1("Validering - [ Behandler Linje " + (orw_lines.Index + 1) + "/" + gridLines.Rows.Count + "]..", 10);


                    // An exception while checking a line is logged and the loop goes on to the
                    // next line. Faults collected for that line before the exception are still
                    // reported.
                    try
                    {
                        if (linietypeName == FakturaLineTypes.Vare)
                        {

                            // The item register is cached in GlobalVar and shared across forms. It
                            // is loaded only when the cached DataSet has no VARE table, so later
                            // lines and later calls reuse it.
                            if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                            {
                                _runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);
                                GlobalVar._dsStaticVare = new DataSet();
                                // Both the check above and the lookup below use the name VARE, so
                                // the returned table has to carry that name to be found.
                                GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.Active);
                                
                                GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                                GlobalVar._dsStaticVare.AcceptChanges();
                            }

                            // The row is looked up by the raw VareNr text, while the message uses
                            // the trimmed value in _item_No. A null result is reported as "Vare
                            // findes ikke".
                            DataRow rowVare = GetVaren(orw["VareNr"].ToString(), GlobalVar._dsStaticVare.Tables["VARE"]);



                            if (rowVare !=  null)
                            {

                                // Each amount defaults to 0 when the cell is not numeric. An empty
                                // Antal therefore counts as 0 and is reported as a zero quantity
                                // below.
                                decimal antal = 0;
                                if (ToolLib.ToolCase.IsNumeric(orw["Antal"].ToString())) antal = Convert.ToDecimal(orw["Antal"].ToString());

                                decimal pris = 0;
                                if (ToolLib.ToolCase.IsNumeric(orw["Pris"].ToString())) pris = Convert.ToDecimal(orw["Pris"].ToString());

                                decimal rabat = 0;
                                if (ToolLib.ToolCase.IsNumeric(orw["RabatPct"].ToString())) rabat = Convert.ToDecimal(orw["RabatPct"].ToString());

                                decimal ialt = 0;
                                if (ToolLib.ToolCase.IsNumeric(orw["Ialt"].ToString())) ialt = Convert.ToDecimal(orw["Ialt"].ToString());

                                decimal moms_pct = 0.00M;
                                if (ToolLib.ToolCase.IsNumeric(orw["MomsPct"].ToString())) moms_pct = Convert.ToDecimal(orw["MomsPct"].ToString());

                                // The item type is copied from the register only when the register
                                // value is non-empty and differs. A non-numeric register value is
                                // written as 0.
                                if (orw["Varetype"].ToString() != rowVare["VareType"].ToString() &&
                                    rowVare["VareType"].ToString() != String.Empty)
                                {
                                    int tmpInt = 0;
                                    Int32.TryParse(rowVare["VareType"].ToString(), out tmpInt);
                                    orw["Varetype"] = tmpInt;
                                    tjek = true;
                                }

                                // dtKontering stays an empty table when either group number fails
                                // to parse, so the rule lookup is skipped and the missing-rule
                                // fault is reported with 0 in place of that group.
                                var dtKontering = new DataTable();
                                int prod_no = 0;
                                bool isNumeric_prod = int.TryParse(rowVare["Gruppe"].ToString(), out prod_no);

                                int creditor_grp = 0;
                                // The creditor group comes from _dtKreditor for the creditor
                                // number in cbFakKundeNr, so the rule depends on the invoice's
                                // creditor as well as on the item's Gruppe.
                                bool isNumeric_cred = int.TryParse(GetKreditorGruppe(_dtKreditor, cbFakKundeNr.Text).ToString(), out creditor_grp);

                                // Example: item group 12 with creditor group 3 fetches the rule
                                // for (12, 3). If Gruppe is "A", prod_no stays 0 and no rule is
                                // looked up.
                                if (isNumeric_prod && isNumeric_cred) dtKontering = DBKøbskonteringFunc.GetKøbskonteringskonti(prod_no, creditor_grp);

                                // Only the first rule row is used, even if the lookup returns
                                // several.
                                if (dtKontering.Rows.Count > 0)
                                {
                                    // A line account counts as wrong only when the rule supplies a
                                    // non-empty account that differs from it. An empty rule
                                    // account never triggers the rewrite on its own.
                                    if (orw["VareSalgsFinansNr"].ToString() != dtKontering.Rows[0]["VareKøbFinansNr"].ToString() & dtKontering.Rows[0]["VareKøbFinansNr"].ToString() != "")
                                    {
                                        tjek = true;
                                    }



                                    if (orw["VareForbrugFinansNr"].ToString() != dtKontering.Rows[0]["LagerRegFinansNr"].ToString() & dtKontering.Rows[0]["LagerRegFinansNr"].ToString() != "")
                                    {
                                        tjek = true;
                                    }


                                    if (orw["LagerFinansNr"].ToString() != dtKontering.Rows[0]["LagerFinansNr"].ToString() & dtKontering.Rows[0]["LagerFinansNr"].ToString() != "")
                                    {
                                        tjek = true;
                                    }


                                    // tjek may also be set by the item type change above. In that
                                    // case all three accounts are still overwritten from the rule,
                                    // even if none of them differed.
                                    if (tjek == true)
                                    {
                                        orw["VareSalgsFinansNr"] = dtKontering.Rows[0]["VareKøbFinansNr"];
                                        orw["VareForbrugFinansNr"] = dtKontering.Rows[0]["LagerRegFinansNr"];
                                        orw["LagerFinansNr"] = dtKontering.Rows[0]["LagerFinansNr"];

                                        // Any rule account that is empty is replaced with
                                        // fejlkonto after the copy. For example, an empty
                                        // LagerRegFinansNr leaves fejlkonto in
                                        // VareForbrugFinansNr.
                                        if ((Convert.ToString(dtKontering.Rows[0]["VareKøbFinansNr"]) == ""))
                                            orw["VareSalgsFinansNr"] = fejlkonto;
                                        if ((Convert.ToString(dtKontering.Rows[0]["LagerRegFinansNr"]) == ""))
                                            orw["VareForbrugFinansNr"] = fejlkonto;
                                        if ((Convert.ToString(dtKontering.Rows[0]["LagerFinansNr"]) == ""))
                                            orw["LagerFinansNr"] = fejlkonto;
                                    }
                                }
                                else
                                {
                                    // A missing purchase rule is listed with the line's other
                                    // faults.
                                    str_fejl_prod_grp +=   "\n\r - Fejl i Købskonteringsreglerne for varegruppe: "+prod_no.ToString() + " med kreditorgruppe: "+creditor_grp.ToString();
                                }


                                //  check mod momsangivelse i linjen ift sammemnligning med momsangivelse i debitorwizarden.
                                //  hvis vare i anvendt linje har momsfri, tvinges linjen til at have momsfri, dvs. rettelse i linieinformationerne
                                decimal moms_pct_pris_kartotek = new decimal(0);
                                // The form's VAT rate in tbMomsPct is the reference; if its text
                                // does not parse, the rate stays 0 and the VAT block is skipped.
                                decimal.TryParse(tbMomsPct.Text, out moms_pct_pris_kartotek);
                                // VAT is corrected only when the line has exactly 0 percent and
                                // the form has a positive rate. Lines that already carry a rate
                                // are left as they are.
                                if (moms_pct == new decimal(.00) && (moms_pct_pris_kartotek > new decimal(.00)))
                                {
                                    DataTable pris_dt = new DataTable();

                                    // A second lookup by item number supplies Kobsmomskode. If it
                                    // returns no row, the line gets the VAT-missing fault and its
                                    // VAT is not changed.
                                    pris_dt = DBVareFunc.GetVareByVareNr(rowVare["VareNr"].ToString());
                                    if (pris_dt.Rows.Count > 0)
                                    {
                                        int moms_type_moms = -1;
                                        // An empty or non-numeric code stays -1, which matches
                                        // none of the branches below, so the line keeps 0 percent
                                        // without any fault.
                                        int.TryParse(pris_dt.Rows[0]["Kobsmomskode"].ToString(), out moms_type_moms);

                                        // With code 0, VAT is added on top of the line total.
                                        // Example: ialt 100.00 at 25 gives 25.00.
                                        if (moms_type_moms == 0)
                                        {
                                            orw["MomsPct"] = moms_pct_pris_kartotek;
                                            decimal moms = (ialt * moms_pct_pris_kartotek) / 100;
                                            orw["Moms"] = Math.Round(moms, 2, MidpointRounding.AwayFromZero);
                                            tjek = true;
                                        }
                                        else if (moms_type_moms == 1)
                                        {
                                            // With code 1, the total is taken to include VAT and
                                            // the VAT part is drawn out of it. Example: ialt
                                            // 100.00 at 25 gives 100 - 100/1.25 = 20.00.
                                            orw["MomsPct"] = moms_pct_pris_kartotek;
                                            decimal moms = ialt - (ialt / (1 + (moms_pct_pris_kartotek / 100)));
                                            orw["Moms"] = Math.Round(moms, 2, MidpointRounding.AwayFromZero);
                                            tjek = true;
                                        }
                                        else if (moms_type_moms == 2)
                                        {
                                            // With code 2, the line is set to 0 percent and 0 VAT.
                                            // tjek is still set, so the row is written back even
                                            // though its values may not change.
                                            orw["MomsPct"] = new decimal(.00);
                                            orw["Moms"] = new decimal(.00);
                                            tjek = true;
                                        }
                                    }
                                    else
                                    {
                                        // str_fejl_prod_grp is added to str_fejl after the line's
                                        // checks.
                                        str_fejl_prod_grp += "\n\r - Momsudregning på linjen mangler!";
                                    }
                                }

                                //  check af beløb
                                if (antal == new decimal(.00))
                                {
                                    // A zero quantity is a fault but does not skip the discount
                                    // check, so the line can also get the discount fault.
                                    str_fejl_prod_grp += "\n\r - Antal må ikke være 0";
                                }

                                // Quantity times price less the discount percent, rounded to 2
                                // decimals away from zero, must equal Ialt exactly. Example: 3 ×
                                // 10.00 at 10% gives 27.00, so an Ialt of 27.01 is reported as a
                                // discount fault.
                                if(Math.Round((antal * pris) * (1 - (rabat / 100)),2, MidpointRounding.AwayFromZero) != ialt)
                                {
                                    str_fejl_prod_grp += "\n\r - Fejl i rabatten";
                                }
                            }
                            else
                            {
                                // An unknown item gets this single fault; none of the amount or
                                // VAT checks run for it.
                                str_fejl_prod_grp += "\n\r - Vare findes ikke";
                            }
                        }
                        else if (linietypeName == FakturaLineTypes.Blank)
                        { }
                    }
                    catch (Exception exc)
                    {
                        // exception handler
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew.cs Validate_InvoiceLines (#str_linietype)", exc, "");
                    }

                    // A faulty line is named in str_fejl with its faults and fails the validation.
                    if (str_fejl_prod_grp != "")
                    {
                        str_fejl += "\n\r Linje " + (orw_lines.Index + 1) + ": [" + _item_No + " - " + _item_Description + "]" + str_fejl_prod_grp + "\n\r";
                        func_succes = false;
                    }

                    // Rows without an id cell text are changed in memory only. Rows with an id
                    // that were changed are written back one by one while the loop runs.
                    if (!(string.IsNullOrEmpty(orw_lines.Cells["id"].Text)) & tjek == true)
                    {
                        _runWaitForm.settext1("Validering - [ Update Linje " + (orw_lines.Index + 1) + "/" + gridLines.Rows.Count + "]..", 10);

                        int affectedRow = -1;
                        // IndexOf gives the row's position in PurchLine_TMP and -1 when the bound
                        // row is not part of that table; DoUpdate is skipped in that case.
                        int linieMark = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(orw);
                        Int32.TryParse(_dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(orw).ToString(), out affectedRow);
                        // The value returned by DoUpdate replaces _currentrecord, so after the
                        // loop that field holds the result of the last row written.
                        if (affectedRow != -1)
                            _currentrecord = ToolLib.DbFunctionsAll.DoUpdate(_dsLines.Tables["PurchLine_TMP"], affectedRow, 1, true, "Id");
                    }
                }
                
                // The wait form is closed before the message box so the box is not hidden behind
                // it.
                _runWaitForm.Close();
                _runWaitForm.Dispose();

                // All faulty lines are shown together in a single warning. Rows that were
                // corrected without a fault produce no message.
                if (!func_succes)
                    MessageBox.Show(str_fejl, "Indkøbsfaktura", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Header-level faults are not shown here. Each one is added to error_msg_sb, which the
            // AddErrorMessage calls return and which replaces the field each time.
            if (_validate == true)
            {
                // An empty line table fails here, but the loop below still runs and finds nothing.
                if (_dsLines.Tables["PurchLine_TMP"].Rows.Count == 0)
                {
                    error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kan ikke bogføres! Fejl/magler i fakturalinjer", error_msg_sb);
                    func_succes = false;
                }
                // The three FI/OCR fields are required only when an OCR line is chosen, and each
                // empty field adds its own message.
                if (cbDanOCRLinje.Checked)
                {
                    if (cbIndbetalArt.Text == "")
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("FI linje er ikke korrekt udfyldt!! OCR type mangler", error_msg_sb);
                        func_succes = false;
                    }
                    if (tbFIK_ID.Text == "")
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("FI linje er ikke korrekt udfyldt!! Identifikation mangler", error_msg_sb);
                        func_succes = false;
                    }
                    if (tbCreditorNoOCR.Text == "")
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("FI linje er ikke korrekt udfyldt!! Kreditor nr. mangler", error_msg_sb);
                        func_succes = false;
                    }
                }
                

                // Both ref flags are reset only inside this block. When _validate is false, the
                // caller's values come back unchanged.
                _isProjectLines = false;
                _isWorkorderLines = false;
                if (_dsLines.Tables["PurchLine_TMP"].Rows.Count > 0)
                {
                    // Every row in PurchLine_TMP is checked, not only the grid rows walked above.
                    // Each faulty row adds its own message, so three faulty rows add the same text
                    // three times.
                    foreach (DataRow r in _dsLines.Tables["PurchLine_TMP"].Rows)
                    {
                        int arbj_proj_type = -1;
                        int.TryParse(r["arbj_proj_type"].ToString(), out arbj_proj_type);

                        // A non-numeric arbj_proj_type stays -1, and any type other than 1 or 2
                        // skips both the link checks and the flags.
                        if (arbj_proj_type == 1)
                        {
                            if (r["Proj_hvd_id"].ToString() != "")
                            {
                                _isWorkorderLines = true;
                            }

                            if (r["Proj_hvd_id"].ToString() == "")
                            {
                                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved arbejdsordre nummer angivelse", error_msg_sb);
                                func_succes = false;
                            }
                        }
                        else if (arbj_proj_type == 2)
                        {
                            // A project-type line must have both Proj_hvd_id and art_id, or
                            // neither. Only a complete pair sets _isProjectLines; a line with
                            // neither is accepted and sets no flag.
                            if (r["Proj_hvd_id"].ToString() != "" && r["art_id"].ToString() != "")
                            {
                                _isProjectLines = true;
                            }

                            // Example: a project id with no art_id is the art fault, and an art_id
                            // with no project id is the project-number fault.
                            if (r["Proj_hvd_id"].ToString() != "" && r["art_id"].ToString() == "")
                            {
                                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved projekt art angivelse", error_msg_sb);
                                func_succes = false;
                            }
                            if (r["Proj_hvd_id"].ToString() == "" && r["art_id"].ToString() != "")
                            {
                                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved projekt nummer angivelse", error_msg_sb);
                                func_succes = false;
                            }

                        }
                    }

                }
            }
            // The result is false if any line fault from the item pass or any header fault from
            // the _validate pass was found.
            return func_succes;
        }

        /// <summary>
        /// Runs the header checks and also requires tbEksterntBilagsNr. Every row is checked for a
        /// complete Proj_hvd_id/art_id pair, whatever its line type, and there is no work-order
        /// flag.
        /// </summary>
        private bool Validate_InvoiceLines_OLD(bool _validate, ref bool _isProjectLines)
        {
            bool func_succes = true;


            if (_validate == true)
            {
                if (_dsLines.Tables["PurchLine_TMP"].Rows.Count == 0)
                {
                    error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kan ikke bogføres! Fejl/magler i fakturalinjer", error_msg_sb);
                    func_succes = false;
                }
                // An empty external voucher number fails the check; Validate_InvoiceLines has no
                // check on this field.
                if (tbEksterntBilagsNr.Text == "")
                {
                    error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Eksternt bilags nr. mangler!!", error_msg_sb);
                    func_succes = false;
                }
                if (cbDanOCRLinje.Checked)
                {
                    if (cbIndbetalArt.Text == "")
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("FI linje er ikke korrekt udfyldt!! OCR type mangler", error_msg_sb);
                        func_succes = false;
                    }
                    if (tbFIK_ID.Text == "")
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("FI linje er ikke korrekt udfyldt!! Identifikation mangler", error_msg_sb);
                        func_succes = false;
                    }
                    if (tbCreditorNoOCR.Text == "")
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("FI linje er ikke korrekt udfyldt!! Kreditor nr. mangler", error_msg_sb);
                        func_succes = false;
                    }
                }


                // The flag is reset only when _validate is true, so a call with false leaves the
                // caller's value as it was.
                _isProjectLines = false;
                if (_dsLines.Tables["PurchLine_TMP"].Rows.Count > 0)
                {
                    foreach (DataRow r in _dsLines.Tables["PurchLine_TMP"].Rows)
                    {
                        // Any row with both ids sets the flag; the two mixed cases below each add
                        // a message per row.
                        if (r["Proj_hvd_id"].ToString() != "" && r["art_id"].ToString() != "")
                        {
                            _isProjectLines = true;
                        }

                        if (r["Proj_hvd_id"].ToString() != "" && r["art_id"].ToString() == "")
                        {
                            error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved projekt art angivelse", error_msg_sb);
                            func_succes = false;
                        }
                        if (r["Proj_hvd_id"].ToString() == "" && r["art_id"].ToString() != "")
                        {
                            error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved projekt nummer angivelse", error_msg_sb);
                            func_succes = false;
                        }


                    }

                }
            }
            return func_succes;
        }

        #region Tilbud afgivet / ordre modtaget
        /// <summary>
        /// Prints, shows or stores the request document for the voucher selected in gridBilag. It
        /// returns true only when the document went to the printer or was stored as PDF.
        /// </summary>
        private bool change_orderstatus_tilbud()
        {
            bool returvalue = false;
            // Nothing is prompted or printed without a selected voucher, and the method returns
            // false.
            if (gridBilag.ActiveRow != null)
            {

                string reportPath = "dk";
                EditReport.ReportDetail report = new EditReport.ReportDetail(new Nullable<int>(), "PurchRequest", new Nullable<int>(1), new Nullable<int>(), new Nullable<int>(8), reportPath);

                // The prompt's copy count starts from the report's NumCopies. On OK, the chosen
                // report, output and copies replace the defaults.
                PromptPrint_lang prompt = new PromptPrint_lang(true, "PurchRequest", "Forespørgsel", "System");
                

                prompt.tbNumberOfCopies.Value = report.NumCopies;
                DialogResult result = prompt.ShowDialog();
                // The choices go into GlobalVar, shared state the report code reads, rather than
                // into locals.
                if (result == DialogResult.OK)
                {
                    reportPath = prompt.cb_report.Value.ToString();
                    GlobalVar.PrintOutputTo = prompt.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)prompt.tbNumberOfCopies.Value;

                }
                else if (result == DialogResult.Cancel)
                {
                    // Cancel sets output to -1, which skips the whole printing block below.
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    // Any other dialog result falls back to output 0 with one copy.
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }

                prompt.Dispose();

                if (GlobalVar.PrintOutputTo > -1)
                {

                    Int32 purchDocNo = 0;
                    Int32.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out purchDocNo);
                    Int32 bilagsnr = 0;
                    Int32.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilagsnr);
                    string accounNo = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();


                    int documentModetype = 1;
                    // The document number is kept across the report loop. A number from the series
                    // is therefore drawn at most once per call, however many report rows there
                    // are.
                    Int32 DocNo2Print = 0;
                    Int32 documentTypeToPrint = report.DocumentType;
                    DBReports dbRrpt = new DBReports();
                    DataTable rptTable = new DataTable();
                    bool isReportOnly = false;
                    bool isFileUploaded = false;
                    bool isPrinted = false;
                    try
                    {
                        // Each returned row is one report to run, and its Numcopies column gives
                        // the copies for the print step.
                        rptTable = dbRrpt.GetSystemFileReportToPrint(documentTypeToPrint, report.ReportType, report.ReportGroup);
                        int rows = rptTable.Rows.Count;

                        // An empty report table runs no loop, so no flag is set and the "kunne
                        // ikke udskrives" message is shown.
                        for (int i = 0; i < rows; i++)
                        {
                            report_classes report_classes = new report_classes(report, false, false);

                            // Screen and printer flags are reset on every report row, so they
                            // reflect the last row. isFileUploaded is not reset and stays true
                            // once any upload succeeds.
                            isReportOnly = false;
                            isPrinted = false;
                            // Outputs 0 and 1 print through PrintPurchOrderFlow; any output of 2
                            // or more takes the PDF e-mail path.
                            if (GlobalVar.PrintOutputTo < 2)
                            {
                                // Output 0 reuses the voucher number. Output 1 draws the next
                                // number from the Forespørgsel series, so only printed documents
                                // consume series numbers.
                                if (DocNo2Print <= 0)
                                {
                                    if (GlobalVar.PrintOutputTo == 0) DocNo2Print = bilagsnr;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                        DocNo2Print = BookingFuncs.NummerSerie_Next_No("Forespørgsel", "Køb");
                                }


                                if (report_classes.PrintPurchOrderFlow(report, purchDocNo, DocNo2Print, Convert.ToInt32(rptTable.Rows[i]["Numcopies"]), reportPath, "Forespørgsel", true))
                                {
                                    // Output 0 leads to the on-screen message, which flags the
                                    // document as a draft and returns false.
                                    if (GlobalVar.PrintOutputTo == 0) isReportOnly = true;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                    {
                                        // A printed document is also built again as one copy and
                                        // stored as PDF. If storing fails, the printed flag stays
                                        // set.
                                        isPrinted = true;
                                        try
                                        {
                                            // Build_KrePurchDoc may return null, in which case
                                            // nothing is stored.
                                            FastReport.Report frxFile = report_classes.Build_KrePurchDoc(report, purchDocNo, DocNo2Print, 1, reportPath, "Forespørgsel", "PurchRequest");
                                            if (frxFile != null)
                                            {
                                                report_classes.ReportToDatabaseOrderDoc(frxFile, DocNo2Print.ToString(), "PurchRequest", "Forespørgsel", 1, "pdf", tbPDFMail.Text, 0, "", 20, accounNo, purchDocNo, false, DocHistoryDocTypes.PurchRequest, bilagsnr.ToString());
                                                frxFile.Dispose();
                                            }


                                        }
                                        catch { }
                                    }
                                }
                            }
                            else
                            {
                                // tbPDFMail must hold a valid address before anything is built. If
                                // the validator throws, the address counts as invalid.
                                bool isEmailValid = false;
                                try
                                {
                                    if (GlobalFunctionsFunc.IsValidEmailAdresse(tbPDFMail.Text)) isEmailValid = true;
                                    else isEmailValid = false;

                                }
                                catch { isEmailValid = false; }
                                if (isEmailValid)
                                {

                                    // The e-mail path always uses a number from the series, never
                                    // the voucher number.
                                    if (DocNo2Print <= 0)
                                        DocNo2Print = BookingFuncs.NummerSerie_Next_No("Forespørgsel", "Køb");

                                    try
                                    {
                                        // The stored PDF is sent to the address in tbPDFMail, and
                                        // the upload flag is set only after it has been stored.
                                        FastReport.Report frxFile = report_classes.Build_KrePurchDoc(report, purchDocNo, DocNo2Print, 1, reportPath, "Forespørgsel", "PurchRequest");
                                        if (frxFile != null)
                                        {
                                            report_classes.ReportToDatabaseOrderDoc(frxFile, DocNo2Print.ToString(), "PurchRequest", "Forespørgsel", 1, "pdf", tbPDFMail.Text, 0, "", 20, accounNo, purchDocNo, false, DocHistoryDocTypes.PurchRequest, bilagsnr.ToString());
                                            frxFile.Dispose();
                                            isFileUploaded = true;
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew.cs change_orderstatus_tilbud", exc, "");
                                        MessageBox.Show("Fejl i købsbilags udskrivning [ Fejl: " + exc.Message + " ]");
                                    }

                                }
                                else MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.softwarehouse.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }


                    }
                    catch (Exception ex)
                    {

                        MessageBox.Show("Fejl i købsbilags udskrivning [ Fejl: " + ex.StackTrace + " ]");
                    }

                    // Uploading is checked first, then printing, then screen. For example, a run
                    // that printed and uploaded reports the PDF message.
                    if (isFileUploaded)
                    {
                        MessageBox.Show("Forespørgsel " + bilagsnr + "-" + DocNo2Print + " er gemt som PDF forespørgsel!", "www.softwarehouse.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        returvalue = true;
                    }
                    else if (isPrinted)
                    {
                        MessageBox.Show("Forespørgsel " + bilagsnr + "-" + DocNo2Print + " er udskrevet til printer!", "www.softwarehouse.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        returvalue = true;
                    }
                    else if (isReportOnly)
                    {
                        // Screen output returns false, even though the report ran.
                        MessageBox.Show("Forespørgsel " + bilagsnr + "-" + DocNo2Print + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "www.softwarehouse.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        returvalue = false;
                    }
                    else
                    {
                        MessageBox.Show("Forespørgsel " + bilagsnr + "-" + DocNo2Print + " kunne ikke udskrives!", "www.softwarehouse.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        returvalue = false;
                    }
                }

            }
            return returvalue;
        }


        /// <summary>
        /// Prints, shows or stores the requisition document for the selected voucher, with the same
        /// flow and return rule as change_orderstatus_tilbud. It uses the Rekvisition series and
        /// the PurchRequisition report.
        /// </summary>
        private bool change_orderstatus_ordre()
        {
            bool returvalue = false;
            if (gridBilag.ActiveRow != null)
            {

                string reportPath = "dk";
                // Differs from the request report only in its report name and the second argument,
                // 2 instead of 1.
                EditReport.ReportDetail report = new EditReport.ReportDetail(new Nullable<int>(), "PurchRequisition", new Nullable<int>(2), new Nullable<int>(), new Nullable<int>(8), reportPath);

                PromptPrint_lang prompt = new PromptPrint_lang(true, "PurchRequisition", "Rekvisition", "System");
                

                prompt.tbNumberOfCopies.Value = report.NumCopies;
                DialogResult result = prompt.ShowDialog();
                if (result == DialogResult.OK)
                {
                    reportPath = prompt.cb_report.Value.ToString();
                    GlobalVar.PrintOutputTo = prompt.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)prompt.tbNumberOfCopies.Value;

                }
                else if (result == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }

                prompt.Dispose();

                // Cancel leaves PrintOutputTo at -1, so no report is run and the method returns
                // false.
                if (GlobalVar.PrintOutputTo > -1)
                {

                    Int32 purchDocNo = 0;
                    Int32.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out purchDocNo);
                    Int32 bilagsnr = 0;
                    Int32.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilagsnr);
                    string accounNo = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();


                    // Kept across report rows, so the Rekvisition series is drawn at most once per
                    // call.
                    Int32 DocNo2Print = 0;
                    Int32 documentTypeToPrint = report.DocumentType;
                    DBReports dbRrpt = new DBReports();
                    DataTable rptTable = new DataTable();
                    bool isReportOnly = false;
                    bool isFileUploaded = false;
                    bool isPrinted = false;
                    try
                    {
                        rptTable = dbRrpt.GetSystemFileReportToPrint(documentTypeToPrint, report.ReportType, report.ReportGroup);
                        int rows = rptTable.Rows.Count;

                        for (int i = 0; i < rows; i++)
                        {
                            report_classes report_classes = new report_classes(report, false, false);

                            isReportOnly = false;
                            isPrinted = false;
                            if (GlobalVar.PrintOutputTo < 2)
                            {
                                if (DocNo2Print <= 0)
                                {
                                    if (GlobalVar.PrintOutputTo == 0) DocNo2Print = bilagsnr;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                        DocNo2Print = BookingFuncs.NummerSerie_Next_No("Rekvisition", "Køb");
                                }


                                // As in the request flow, each report row prints with its own
                                // Numcopies, and a true result sets the screen or printer flag.
                                if (report_classes.PrintPurchOrderFlow(report, purchDocNo, DocNo2Print, Convert.ToInt32(rptTable.Rows[i]["Numcopies"]), reportPath, "Rekvisition", true))
                                {
                                    if (GlobalVar.PrintOutputTo == 0) isReportOnly = true;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                    {
                                        isPrinted = true;
                                        try
                                        {
                                            // After printing, one copy is stored as PDF with false
                                            // in the storing call's boolean argument. The e-mail
                                            // path below passes true in that position.
                                            FastReport.Report frxFile = report_classes.Build_KrePurchDoc(report, purchDocNo, DocNo2Print, 1, reportPath, "Rekvisition", "PurchRequisition");
                                            if (frxFile != null)
                                            {
                                                report_classes.ReportToDatabaseOrderDoc(frxFile, DocNo2Print.ToString(), "PurchRequisition", "Rekvisition", 1, "pdf", tbPDFMail.Text, 0, "", 21, accounNo, purchDocNo, false, DocHistoryDocTypes.PurchRequisition, bilagsnr.ToString());
                                                frxFile.Dispose();
                                            }


                                        }
                                        catch { }
                                    }
                                }
                            }
                            else
                            {
                                bool isEmailValid = false;
                                try
                                {
                                    if (GlobalFunctionsFunc.IsValidEmailAdresse(tbPDFMail.Text)) isEmailValid = true;
                                    else isEmailValid = false;

                                }
                                catch { isEmailValid = false; }
                                if (isEmailValid)
                                {

                                    if (DocNo2Print <= 0)
                                        DocNo2Print = BookingFuncs.NummerSerie_Next_No("Rekvisition", "Køb");

                                    try
                                    {
                                        FastReport.Report frxFile = report_classes.Build_KrePurchDoc(report, purchDocNo, DocNo2Print, 1, reportPath, "Rekvisition", "PurchRequisition");
                                        if (frxFile != null)
                                        {
                                            // This call passes true where the printer path passes
                                            // false. It is the one point where the two requisition
                                            // paths store the PDF differently.
                                            report_classes.ReportToDatabaseOrderDoc(frxFile, DocNo2Print.ToString(), "PurchRequisition", "Rekvisition", 1, "pdf", tbPDFMail.Text, 0, "", 21, accounNo, purchDocNo, true, DocHistoryDocTypes.PurchRequisition, bilagsnr.ToString());
                                            frxFile.Dispose();
                                            isFileUploaded = true;
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew.cs change_orderstatus_ordre", exc, "");
                                        MessageBox.Show("Fejl i købsbilags udskrivning [ Fejl: " + exc.Message + " ]");
                                    }

                                }
                                else MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.softwarehouse.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }


                    }
                    catch (Exception ex)
                    {

                        MessageBox.Show("Fejl i købsbilags udskrivning [ Fejl: " + ex.StackTrace + " ]");
                    }

                    // The result is chosen in the same order as for requests: upload, then
                    // printer, then screen, then failure.
                    if (isFileUploaded)
                    {
                        MessageBox.Show("Rekvisition " + bilagsnr + "-" + DocNo2Print + " er gemt som PDF Rekvisition!", "www.softwarehouse.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        returvalue = true;
                    }
                    else if (isPrinted)
                    {
                        MessageBox.Show("Rekvisition " + bilagsnr + "-" + DocNo2Print + " er udskrevet til printer!", "www.softwarehouse.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        returvalue = true;
                    }
                    else if (isReportOnly)
                    {
                        MessageBox.Show("Rekvisition " + bilagsnr + "-" + DocNo2Print + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "www.softwarehouse.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        returvalue = false;
                    }
                    else
                    {
                        MessageBox.Show("Rekvisition " + bilagsnr + "-" + DocNo2Print + " kunne ikke udskrives!", "www.softwarehouse.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        returvalue = false;
                    }
                }

            }
            // True only after printing or a PDF upload. Screen output, an invalid address or a
            // failure returns false.
            return returvalue;
        }
        #endregion
    }
}
