/*
 * Checks the goods lines of the current sales order or invoice before posting by walking every
 * data row of the lines grid. Each goods line is checked against the cached product table and the
 * sales accounting rule for its product group and customer group. Along the way it corrects the
 * product type, finance accounts, VAT percentage and amounts, and for the standard currency it
 * copies the amount columns into their RV counterparts. Changed lines that already have an id are
 * written back through the passed connection, and all failures are gathered into one message shown
 * at the end. A small wait form stays open for the whole run.
 */
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;
using System;
using System.Data;
using System.Linq;
using ToolLib;
using Landaro.Utilities;

namespace Landaro.Salg
{
    public partial class SalesOrderNew : Form
    {
        /// <summary>
        /// Returns true only when no line failed and every accounting rule lookup found a row; da
        /// serves the error account and accounting lookups, cn the line updates.
        /// </summary>
        private bool Validate_InvoiceLines(System.Data.SqlClient.SqlDataAdapter da, System.Data.SqlClient.SqlConnection cn)
        {
            UltraGridBand band = gridLines.DisplayLayout.Bands[0];
            // Collects the heading plus one section per failing line; it is shown only when the
            // result is false.
            string str_txt = "Følgende linjer vil ikke kunne bogføres: \n\r";

            // The wait form is kept in a field and is closed and disposed just before returning.
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, @"Version: " + Application.ProductVersion + @" ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

            // The current head row is located by index so its fields can be read here and written
            // in the group prompt below.
            DataRow currentRecord = (((DataRowView)(_bs_heads.Current)).Row);
            int PosHeads = _dsBilag.Tables["FAKHVD_TMP"].Rows.IndexOf(currentRecord);
            string valuta = _dsBilag.Tables["FAKHVD_TMP"].Rows[PosHeads]["Valuta"].ToString();
            // An empty head currency falls back to the active standard currency.
            if (valuta == @"")
            {
                valuta = GlobalVar.ActiveStdValuta;
            }
            // _valuta_label is read later by the excise calculation and by the standard-currency
            // check that copies the RV columns.
            if (_valuta_label != valuta && valuta != @"") _valuta_label = valuta ;
            // fejlkonto replaces any empty account in the accounting rule when line accounts are
            // rewritten.
            fejlkonto = Landaro.DAL.db_finance_accounts_func.get_error_account(da);

            // The value -1 survives only when the combo box is empty; a value that fails to parse
            // becomes 0, as TryParse sets on failure.
            int temp_hedr_group = -1;
            if (cbGruppe.Value != null) Int32.TryParse(cbGruppe.Value.ToString(), out temp_hedr_group);

            int temp_debitor_group = 0;
            // temp_b records whether the customer's group parsed; accounting rules are looked up
            // only when it did, whatever the prompt below decides.
            bool temp_b = Int32.TryParse(GetDebitorGruppe(_dtDebitor, cbFakKundeNr.Text.ToString()).ToString(), out temp_debitor_group);
            // Example: head group 3 and customer group 5. Answering Yes makes the lookups use 3;
            // answering No keeps 5 for the lookups and writes 5 into the head row.
            if (temp_debitor_group != temp_hedr_group)
            {
                DialogResult dR = MessageBoxLandaro.Show( @"Advarsel: Debitorgruppe!"
                    + "\n\n- Skal der bogføres efter Ordre/faktura angivet gruppe?"
                    , @"Hvis [JA]: Bogføring sker efter gruppe angivet her."
                    + "\n-Gruppe bør ændres på debitor i (Salg/Kartotek/Debitor)!"
                    + "\n\nHvis [Nej]: Bogføring sker efter gruppe angivet på debitor."
                    + "\n-Gruppe på denne Ordre/Faktura skiftets til gruppe fra (Salg/Kartotek/Debitor)!"
                    , @"www.landaro.example"
                    , @"Debitorgruppe på debitor og Ordre/Faktura er ikke ens?"
                    , MessageBoxButtons.YesNo
                    , MessageBoxIcon.Warning
                    );
                if (dR == DialogResult.Yes)
                {
                    // Only the local group used for the rule lookups changes here; the customer
                    // record is not touched.
                    temp_debitor_group = temp_hedr_group;
                }
                else
                {
                    // Skift på Ordre/Faktura
                    _dsBilag.Tables["FAKHVD_TMP"].Rows[PosHeads]["FakKundeGruppe"] = temp_debitor_group;
                }
            }

            //
            // Validating Goods Lines
            //
            bool b_flag_return = true;
            foreach (UltraGridRow current_row in band.GetRowEnumerator(GridRowType.DataRow))
            {
                // Edits are made directly on the bound DataRow, which is also the row later
                // located in FAKLIN_TMP for the update.
                System.Data.DataRow Rcurrent_line = (((System.Data.DataRowView)(current_row.ListObject)).Row);

                // temp_b_update marks the row for writing, temp_boo_return says whether this line
                // passed, and temp_err holds this line's messages.
                bool temp_b_update = false;
                bool temp_boo_return = true;
                string temp_err = "";

                string temp_fakHvd_id = Rcurrent_line["FakHvd_id"].ToString().Trim();
                string temp_LinieType = Rcurrent_line["LinieType"].ToString().Trim();
                string temp_VareNr = Rcurrent_line["VareNr"].ToString().Trim();
                string temp_VareText = Rcurrent_line["Betegnelse"].ToString();
                int temp_lineNr = 0;
                // An unparsable line number stays 0 and is used only in messages.
                Int32.TryParse(Rcurrent_line["LinieNr"].ToString(), out temp_lineNr);

                // Progress shows the 1-based grid index over the total grid row count.
                _runWaitForm.settext1(@"Validering - [ Behandler Linje " + (current_row.Index + 1) + @"/" + ((Infragistics.Shared.DisposableObjectCollectionBase)gridLines.Rows).Count + @"].." , 10);

                try
                {

                    // Only type "1" lines are checked; other lines pass and, with no change
                    // flagged, are not written.
                    if (temp_LinieType == @"1" /* Vare */)
                    {
                        // The product table, with all statuses, is loaded into the global cache
                        // only when it is missing, so later runs reuse it.
                        if (!GlobalVar._dsStaticVare.Tables.Contains(@"VARE"))
                        {
                            _runWaitForm.settext1(@"Validering - [ Henter varekartotek ].." , 10);
                            GlobalVar._dsStaticVare = new System.Data.DataSet();
                            GlobalVar._dtStaticVare = Landaro.DAL.DBVareFunc.GetVareNewList(Landaro.Utilities.active_status.all);
                            GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                            GlobalVar._dsStaticVare.AcceptChanges();
                        }

                        // The lookup uses the untrimmed product number against the first table of
                        // the cache.
                        DataRow visVareRow = GetVaren(Rcurrent_line["VareNr"].ToString() , GlobalVar._dsStaticVare.Tables[0] );

                        if (visVareRow != null)
                        {

                            decimal temp_Antal = 0;
                            // Each amount stays 0 unless ToolCase.IsNumeric accepts the text;
                            // Convert.ToDecimal then parses it with the current culture.
                            if (ToolCase.IsNumeric(Rcurrent_line["Antal"].ToString())) temp_Antal = Convert.ToDecimal(Rcurrent_line["Antal"].ToString());
                            decimal temp_Pris = 0;
                            if (ToolCase.IsNumeric(Rcurrent_line["Pris"].ToString())) temp_Pris = Convert.ToDecimal(Rcurrent_line["Pris"].ToString());
                            decimal temp_PrisRV = 0;
                            if (ToolCase.IsNumeric(Rcurrent_line["PrisRV"].ToString())) temp_PrisRV = Convert.ToDecimal(Rcurrent_line["PrisRV"].ToString());
                            decimal temp_RabatPct = 0;
                            if (ToolCase.IsNumeric(Rcurrent_line["RabatPct"].ToString())) temp_RabatPct = Convert.ToDecimal(Rcurrent_line["RabatPct"].ToString());
                            decimal temp_Ialt = 0;
                            if (ToolCase.IsNumeric(Rcurrent_line["Ialt"].ToString())) temp_Ialt = Convert.ToDecimal(Rcurrent_line["Ialt"].ToString());
                            decimal temp_IaltRV = 0.00M;
                            if (ToolCase.IsNumeric(Rcurrent_line["IaltRV"].ToString())) temp_IaltRV = Convert.ToDecimal(Rcurrent_line["IaltRV"].ToString());

                            decimal temp_MomsPct = 0.00M;
                            if (ToolCase.IsNumeric(Rcurrent_line["MomsPct"].ToString())) temp_MomsPct = Convert.ToDecimal(Rcurrent_line["MomsPct"].ToString());
                            decimal temp_Moms = 0.00M;
                            if (ToolCase.IsNumeric(Rcurrent_line["Moms"].ToString())) temp_Moms = Convert.ToDecimal(Rcurrent_line["Moms"].ToString());
                            decimal temp_MomsRV = 0.00M;
                            if (ToolCase.IsNumeric(Rcurrent_line["MomsRV"].ToString())) temp_MomsRV = Convert.ToDecimal(Rcurrent_line["MomsRV"].ToString());

                            int temp_VareMomsKode = 0;
                            Int32.TryParse(Rcurrent_line["VareMomsKode"].ToString(), out temp_VareMomsKode);

                            decimal temp_AfgiftPrEnhed = 0.00M;
                            // Excise fields use TryParse, so unparsable text leaves 0. Three of
                            // these values are reset before the excise calculation below.
                            decimal.TryParse(Rcurrent_line["AfgiftPrEnhed"].ToString(), out temp_AfgiftPrEnhed);
                            decimal temp_AfgiftPrEnhedRV = 0.00M;
                            decimal.TryParse(Rcurrent_line["AfgiftPrEnhedRV"].ToString(), out temp_AfgiftPrEnhedRV);
                            decimal temp_AfgiftPrLine = 0.00M;
                            decimal.TryParse(Rcurrent_line["AfgiftPrLine"].ToString(), out temp_AfgiftPrLine);
                            decimal temp_AfgiftPrLineRV = 0.00M;
                            decimal.TryParse(Rcurrent_line["AfgiftPrLineRV"].ToString(), out temp_AfgiftPrLineRV);

                            // The product's type replaces the line's when they differ and the
                            // product's is non-empty; a non-numeric product type is stored as 0.
                            if (Rcurrent_line["Varetype"].ToString() != visVareRow["VareType"].ToString() && visVareRow["VareType"].ToString() != @"")
                            {
                                int temp_VareType = 0;
                                Int32.TryParse(visVareRow["VareType"].ToString(), out temp_VareType);
                                Rcurrent_line["Varetype"] = temp_VareType;
                                temp_b_update = true;
                            }

                            // Starts empty so that a skipped lookup falls into the rule error
                            // branch below.
                            DataTable MyAcc = new DataTable();

                            int temp_Gruppe = 0;
                            bool b = Int32.TryParse(visVareRow["Gruppe"].ToString(), out temp_Gruppe);
                            // The rule lookup needs both the product group and the customer group
                            // to have parsed.
                            if (b && temp_b)
                            {
                                MyAcc = Landaro.DAL.db_accounting_func.get_sales_accounting(temp_Gruppe, temp_debitor_group, da);
                            }

                            // Only the first rule row is used.
                            if (MyAcc.Rows.Count > 0)
                            {
                                // Any non-empty rule account that differs from the line flags an
                                // update. A product type change flagged earlier also triggers the
                                // copy of all three accounts.
                                if (Rcurrent_line["VareSalgsFinansNr"].ToString() != MyAcc.Rows[0]["VareSalgFinansNr"].ToString() && MyAcc.Rows[0]["VareSalgFinansNr"].ToString() != @"")
                                {
                                    temp_b_update = true;
                                }
                                if (Rcurrent_line["VareForbrugFinansNr"].ToString() != MyAcc.Rows[0]["VareForbrugFinansNr"].ToString() && MyAcc.Rows[0]["VareForbrugFinansNr"].ToString() != @"")
                                {
                                    temp_b_update = true;
                                }
                                if (Rcurrent_line["LagerFinansNr"].ToString() != MyAcc.Rows[0]["LagerFinansNr"].ToString() && MyAcc.Rows[0]["LagerFinansNr"].ToString() != @"")
                                {
                                    temp_b_update = true;
                                }
                                // Example: rule accounts sales 1010, consumption empty, stock
                                // 5510, with the line's sales account differing. The line gets
                                // sales 1010, consumption fejlkonto and stock 5510.
                                if (temp_b_update)
                                {
                                    Rcurrent_line["VareSalgsFinansNr"] = MyAcc.Rows[0]["VareSalgFinansNr"];
                                    Rcurrent_line["VareForbrugFinansNr"] = MyAcc.Rows[0]["VareForbrugFinansNr"];
                                    Rcurrent_line["LagerFinansNr"] = MyAcc.Rows[0]["LagerFinansNr"];
                                    if (System.Convert.ToString(MyAcc.Rows[0]["VareSalgFinansNr"]) == @"") Rcurrent_line["VareSalgsFinansNr"] = fejlkonto;
                                    if (System.Convert.ToString(MyAcc.Rows[0]["VareForbrugFinansNr"]) == @"") Rcurrent_line["VareForbrugFinansNr"] = fejlkonto;
                                    if (System.Convert.ToString(MyAcc.Rows[0]["LagerFinansNr"]) == @"") Rcurrent_line["LagerFinansNr"] = fejlkonto;
                                }
                            }
                            else
                            {
                                // This error goes straight into str_txt and clears the overall
                                // result, while temp_boo_return stays true, so the line's own
                                // section is added only if another check fails.
                                str_txt = str_txt + "\n\r - LN(" + temp_lineNr + ") Fejl i Salgskonteringsreglerne for varegruppe: " + temp_Gruppe.ToString() + " med debitorgruppe: " + temp_debitor_group.ToString();
                                b_flag_return = false;
                            }

                            //validate momskode og fix momspct
                            decimal gammel_moms_pct = 0.00M;
                            // The head VAT percentage comes from the text box and is 0 when
                            // unparsable.
                            decimal.TryParse(tbMomsPct.Text, out gammel_moms_pct);

                            // A line with no VAT percentage adopts the head's percentage, and that
                            // value is also used by the VAT calculation further down.
                            if (temp_MomsPct == 0.00M && gammel_moms_pct > 0.00M)
                            {
                                temp_MomsPct = gammel_moms_pct;

                                DataTable MyMomskoder = new DataTable();
                                using (Landaro.DAL.db_conn Conn = new Landaro.DAL.db_conn())
                                {
                                    // The product is read again through its own connection to get
                                    // its sales VAT code.
                                    MyMomskoder = Landaro.DAL.db_products_func.get_product_by_no(visVareRow["VareNr"].ToString(), _product_active_if_not_active, Conn.da, Conn.cn);
                                }

                                if (MyMomskoder.Rows.Count > 0)
                                {
                                    int temp_VaremomskodeNr = -1;
                                    Int32.TryParse(MyMomskoder.Rows[0]["Salgsmomskode"].ToString(), out temp_VaremomskodeNr);
                                    // Code 0 adds VAT on top: Ialt 200 at 25% gives 50.00. Code 1
                                    // treats Ialt as VAT-inclusive: 125 - 125/1.25 gives 25.00.
                                    // Code 2 sets both to zero. Other codes write nothing.
                                    if (temp_VaremomskodeNr == 0) //Std. momskode
                                    {
                                        Rcurrent_line["MomsPct"] = temp_MomsPct;

                                        decimal templine_Moms = temp_Ialt * temp_MomsPct / 100.00M;
                                        Rcurrent_line["Moms"] = Math.Round(templine_Moms, 2, MidpointRounding.AwayFromZero);
                                        temp_b_update = true;
                                    }
                                    else if (temp_VaremomskodeNr == 1) // Momsfri momskode
                                    {
                                        Rcurrent_line["MomsPct"] = temp_MomsPct;

                                        decimal templine_Moms = temp_Ialt - (temp_Ialt / (1.00M + (temp_MomsPct / 100.00M)));
                                        Rcurrent_line["Moms"] = Math.Round(templine_Moms, 2, MidpointRounding.AwayFromZero);
                                        temp_b_update = true;
                                    }
                                    else if (temp_VaremomskodeNr == 2) //Nulmoms momskode
                                    {
                                        Rcurrent_line["MomsPct"] = 0.00M;

                                        Rcurrent_line["Moms"] = 0.00M;
                                        temp_b_update = true;
                                    }
                                }
                                else
                                {
                                    // No product row from the database fails the line.
                                    temp_err += "\n\r - LN(" + temp_lineNr + ") Momsudregning på linjen mangler!";
                                    temp_boo_return = false;
                                }
                            }

                            // A zero quantity fails the line, but the calculations still run.
                            if (temp_Antal == 0.00M)
                            {
                                temp_err += "\n\r - LN(" + temp_lineNr + ") Antal må ikke være 0";
                                temp_boo_return = false;
                            }

                            decimal temp_lineTotal = 0.00M;
                            decimal temp_lineTotalRV = 0.00M;
                            // Line totals are recalculated from quantity, prices and discount; the
                            // results are compared with the stored Ialt and IaltRV at the end.
                            Landaro.Functions.GlobalFunctionsFunc.CalcTotalLine(temp_Antal, temp_Pris, temp_PrisRV, temp_RabatPct, ref temp_lineTotal, ref temp_lineTotalRV);
                            decimal temp_LineTotalLastCalc = temp_lineTotal;
                            decimal temp_LineTotalRVLastCalc = temp_lineTotalRV;
                            // These excise values are cleared so that only the calculation fills
                            // them; AfgiftPrEnhedRV read from the row is its input.
                            temp_AfgiftPrEnhed = 0.00M;
                            temp_AfgiftPrLine = 0.00M;
                            temp_AfgiftPrLineRV = 0.00M;
                            Landaro.Functions.GlobalFunctionsFunc.CalcTotalLine_excise_tax(temp_Antal, temp_AfgiftPrEnhedRV, _valuta_Kurs, _valuta_label, ref temp_AfgiftPrEnhed, ref temp_AfgiftPrLine, ref temp_AfgiftPrLineRV);

                            decimal stempel = 0.00M;
                            decimal stempelRV = 0.00M;
                            decimal templine_MomsCalc = 0.00M;
                            decimal templine_MomsRVCalc = 0.00M;
                            // VAT is computed from the recalculated totals and excise, using the
                            // line's own VAT code and the possibly adopted percentage.
                            Landaro.Functions.GlobalFunctionsFunc.CalcVatAmountSalesItem(temp_lineTotal, temp_lineTotalRV, temp_AfgiftPrLine, temp_AfgiftPrLineRV, temp_VareMomsKode, temp_MomsPct, ref templine_MomsCalc, ref templine_MomsRVCalc, ref stempel, ref stempelRV);

                            // Compared with the Moms read at the start: when it differs, the
                            // calculated VAT replaces whatever the VAT code block wrote; when it
                            // matches, that block's value stays.
                            if (temp_Moms != templine_MomsCalc)
                            {
                                Rcurrent_line["Moms"] = templine_MomsCalc;
                                temp_b_update = true;
                            }
                            if (temp_MomsRV != templine_MomsRVCalc)
                            {
                                Rcurrent_line["MomsRV"] = templine_MomsRVCalc;
                                temp_b_update = true;
                            }


                            // In the standard currency both sides should agree. Any difference in
                            // VAT, price or total is logged by email first, then the RV columns
                            // are overwritten either way.
                            if (_valuta_label == GlobalVar.ActiveStdValuta)
                            {
                                if (templine_MomsCalc != templine_MomsRVCalc || temp_Pris != temp_PrisRV || temp_LineTotalLastCalc != temp_LineTotalRVLastCalc)
                                {
                                    string t = @"FakHvd_id: " + temp_fakHvd_id
                                        + System.Environment.NewLine + @"moms: " + templine_MomsCalc + @" | " + templine_MomsRVCalc
                                        + System.Environment.NewLine + @"pris: " + temp_Pris + @" | " + temp_PrisRV
                                        + System.Environment.NewLine + @"Ialt: " + temp_LineTotalLastCalc + @" | " + temp_LineTotalRVLastCalc
                                        + System.Environment.NewLine
                                        ;

                                    // The timestamp has slashes and spaces turned into underscores
                                    // and colons removed.
                                    Log_files.Error_log_email(@"TryCatch"
                                        , DateTime.Now.ToString()
                                            .Replace(@"/", @"_")
                                            .Replace(@" ", @"_")
                                            .Replace(@":", @"")
                                        , @"SalgsBilagNew.cs Validate_InvoiceLines (#Test PRIS RV)"
                                        , null
                                        , t
                                        );
                                }
                                //Fix
                                Rcurrent_line["MomsRV"] = Rcurrent_line["Moms"];
                                // The copies take the row's current values, so Moms may already
                                // hold a value written above, while IaltRV gets the stored Ialt.
                                Rcurrent_line["PrisRV"] = Rcurrent_line["Pris"];
                                Rcurrent_line["IaltRV"] = Rcurrent_line["Ialt"];
                                Rcurrent_line["AfgiftPrEnhedRV"] = Rcurrent_line["AfgiftPrEnhed"];
                                Rcurrent_line["AfgiftPrLineRV"] = Rcurrent_line["AfgiftPrLine"];
                                temp_b_update = true;
                            }


                            // Both checks use the totals read at the start, so the RV copy above
                            // does not affect them. Example: stored IaltRV 100.00 against a
                            // recalculated 99.50 fails with the RV total error.
                            if (temp_LineTotalRVLastCalc != temp_IaltRV)
                            {
                                temp_err += "\n\r - LN(" + temp_lineNr + ") Fejl i ialt RV";
                                temp_boo_return = false;
                            }

                            if (temp_LineTotalLastCalc != temp_Ialt)
                            {
                                temp_err += "\n\r - LN(" + temp_lineNr + ") Fejl i ialt VAL";
                                temp_boo_return = false;
                            }

                        }
                        else
                        {
                            // The product was not found in the cached product table.
                            temp_err += "\n\r - LN(" + temp_lineNr + ") Vare findes ikke eller er ikke sat til aktiv";
                            temp_boo_return = false;
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Any exception fails the line and cancels its write, though field edits made
                    // before the exception stay in the in-memory row.
                    temp_boo_return = false;
                    temp_b_update = false;
                    temp_err += "\n\r - LN(" + temp_lineNr + ") Fejl under behandling af linjen";
                    // Building the detail text is wrapped on its own so the error log is always
                    // sent.
                    string t = "";
                    try
                    {
                        t = @"FakHvd_id: " + temp_fakHvd_id
                            + System.Environment.NewLine + @"LinieType: " + temp_LinieType
                            + System.Environment.NewLine + @"VareNr: " + temp_VareNr
                            + System.Environment.NewLine + @"Betegnelse: " + temp_VareText
                            ;
                    }
                    catch
                    {
                    }

                    Log_files.Error_log_email(@"TryCatch"
                        , DateTime.Now.ToString()
                            .Replace(@"/", @"_")
                            .Replace(@" ", @"_")
                            .Replace(@":", @"")
                        , @"SalgsBilagNew.cs Validate_InvoiceLines 02 (#str_linietype)"
                        , ex
                        , t
                        );
                }

                // A row is written only when its grid id is non-empty and something changed; the
                // non-short-circuit & evaluates both sides.
                if (!string.IsNullOrEmpty(current_row.Cells["id"].Text) & temp_b_update)
                {
                    _runWaitForm.settext1(@"Validering - [ Update Linje " + (current_row.Index + 1) + @"/" + ((Infragistics.Shared.DisposableObjectCollectionBase)gridLines.Rows).Count + @"].." , 10);

                    // The row's position in FAKLIN_TMP and the key column "Id" are passed to
                    // DoUpdate_WOC, whose result is kept in _currentrecord.
                    int temp_PosLine = _dsLines.Tables["FAKLIN_TMP"].Rows.IndexOf(Rcurrent_line);
                    _currentrecord = ToolLib.DbFunctionsAll.DoUpdate_WOC(_dsLines.Tables["FAKLIN_TMP"], temp_PosLine, 1, true, "Id", cn);
                }


                if (!temp_boo_return)
                {
                    // The section names the 1-based grid position, the product number and text,
                    // followed by this line's errors.
                    str_txt = str_txt + "\n\r Linje " + (current_row.Index + 1) + @": [" + temp_VareNr + @" - " + temp_VareText + @"]" + temp_err + "\n\r";
                }

                // Once any line fails, the overall result stays false.
                if (b_flag_return) b_flag_return = temp_boo_return;
            }


            // The collected message is shown only on failure.
            if (!b_flag_return) MessageBox.Show(str_txt);

            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
            return (b_flag_return);
        }
    }
}
