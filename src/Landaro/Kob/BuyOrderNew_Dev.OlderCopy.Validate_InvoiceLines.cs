/*
 * Checks and prepares purchase-invoice lines before posting, in two overloads that differ only in
 * a few details. When _validateVare is set, each data row of the grid's first band is read through
 * its bound DataRow. Each product line is matched against the cached product register and brought
 * in line with it: product type, posting accounts from the purchase posting rules, and VAT from
 * the header percent. Any changed row is saved at once with DbFunctionsAll.DoUpdate. When
 * _validate is set, the rows of the lines table in _dsLines are checked for totals, payment-slip
 * fields and work-order or project references, and every failure is added to the shared
 * error_msg_sb list. The result is true only if no check in that second phase fails, and the ref
 * flags report whether project or work-order lines were found.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;
using ToolLib;
using Landaro.Parameters;
using SplashScreen;

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : Form
    {
        /// <summary>
        /// Created anew at the start of each product sync, then shown, updated with progress text
        /// for every line, and closed and disposed when the loop ends.
        /// </summary>
        public CWaitFormSmall _runWaitForm;

        /// <summary>
        /// Its Text is the creditor key passed with _dtKreditor to GetKreditorGruppe. Every line of
        /// the invoice therefore uses the same creditor group.
        /// </summary>
        private UltraCombo cbFakKundeNr;
        /// <summary>
        /// Header VAT percent, read as text for every product line. Text that does not parse
        /// becomes 0, and then no VAT is filled in on any line.
        /// </summary>
        private UltraTextEditor tbMomsPct;
        /// <summary>
        /// Only band 0 is walked. Each row's ListObject is expected to be a DataRowView over a row
        /// of the lines table in _dsLines.
        /// </summary>
        private UltraGrid gridLines;
        /// <summary>
        /// Together with the two fields below, this is checked for empty Text only when
        /// cbDanOCRLinje is checked. A value that is only spaces passes.
        /// </summary>
        private UltraTextEditor tbFIK_ID;
        private UltraTextEditor tbCreditorNoOCR;
        /// <summary>
        /// Its Text supplies the OCR type. An empty string is reported as a missing OCR type only
        /// while cbDanOCRLinje is checked.
        /// </summary>
        private UltraCombo cbIndbetalArt;
        /// <summary>
        /// Turns the three payment-slip field checks on or off in the _validate phase.
        /// </summary>
        private UltraCheckEditor cbDanOCRLinje;
        /// <summary>
        /// Read from DBFaste once before each sync loop. It replaces any posting account that the
        /// matching rule leaves blank or null.
        /// </summary>
        private String fejlkonto;
        /// <summary>
        /// Receives the return value of DoUpdate for each saved row, so after the loop it holds the
        /// value from the last row that was saved.
        /// </summary>
        private int _currentrecord;
        private decimal pris;
        private decimal antal;
        private decimal ialt;
        /// <summary>
        /// Creditor table searched by GetKreditorGruppe. The result is turned into text and parsed
        /// as an integer, so a result that does not parse skips the posting-rule lookup.
        /// </summary>
        private DataTable _dtKreditor;

        /// <summary>
        /// Holds the table named by Tbl_lines. Grid rows must be rows of that same table, or
        /// IndexOf returns -1 and their changes are not saved.
        /// </summary>
        private DataSet _dsLines;
        /// <summary>
        /// Messages are added through GlobalFunctionsFunc.AddErrorMessage, and its return value is
        /// assigned back. These methods never clear the list, so earlier entries stay unless the
        /// caller resets it.
        /// </summary>
        List<string> error_msg_sb;



        /// <summary>
        /// Passed unchanged as the second argument of db_products_func.get_product_by_no when a
        /// line's VAT is looked up.
        /// </summary>
        private bool _product_active_if_not_active;
        /// <summary>
        /// Name of the lines table inside _dsLines. It is used for the IndexOf lookup, the save and
        /// the whole _validate phase.
        /// </summary>
        string Tbl_lines = "BAGFAKTURALINJE";


        /// <summary>
        /// Syncs Vare lines with the product register and posting rules and saves the changed rows,
        /// then runs the posting checks. Returns false if any posting check fails. da is used for
        /// the work-order lookups.
        /// </summary>
        private bool Validate_InvoiceLines(bool _validate, ref bool _isProjectLines, bool _validateVare, ref bool _isWorkorderLines, SqlDataAdapter da)
        {
            // Starts true and is set to false only in the _validate phase. Sync problems recorded
            // in ErrorStr or _fejllinjer do not change the result.
            bool return_bool = true;
            // Reset before anything else, so a call with _validate false still returns the flag as
            // false.
            _isWorkorderLines = false;
            if (_validateVare)
            {
                // Child bands are not visited, so only top-level lines are synced.
                UltraGridBand _band = gridLines.DisplayLayout.Bands[0];
                string _fejllinjer = "Følgende linjer vil ikke kunne bogføres: \n\r";
                // Created before the try so that the finally block below can close and dispose it
                // even if Show or the loop throws.
                _runWaitForm = new CWaitFormSmall();
                try
                {
                _runWaitForm.Show();
                _runWaitForm.Apptext(
                    Application.ProductName,
                    "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                // The error account is fetched before the loop and used for every line in this
                // pass.
                DBFaste _faste = new DBFaste();

                fejlkonto = _faste.GetfejlkontoKonto();

                // Only data rows are enumerated, not group-by or summary rows. Writes to _r change
                // the bound DataSet row directly.
                foreach (UltraGridRow _currentrow in _band.GetRowEnumerator(GridRowType.DataRow))
                {
                    DataRow _r = (DataRow)((DataRowView)_currentrow.ListObject).Row;
                    bool UpdateRow = false;
                    String ErrorStr = "";
                    FakturaLineTypes _linetype = FakturaLineTypes.Vare;
                    _linetype = FakturaLineTypes.Vare;
                    int _linietypeInt = 0;

                    // int.TryParse sets the result to 0 when LinieType is empty or not numeric.
                    // The line type then becomes whatever enum member has the value 0.
                    int.TryParse(_r["LinieType"].ToString(), out _linietypeInt);
                    _linetype = (FakturaLineTypes)_linietypeInt;
                    string _varenr = _r["VareNr"].ToString().Trim();
                    string _beskrivelse = _r["Betegnelse"].ToString();
                    // The total shown is gridLines.Rows.Count, the number of top-level rows. The
                    // index is 0-based, hence the +1: the third row shows 3/N.
                    _runWaitForm.settext1("Validering - [ Behandler Linje " + (_currentrow.Index + 1) + "/" + gridLines.Rows.Count + "]..", 10);


                    // The try covers a single line. An exception is logged, the loop goes on to
                    // the next line, and the save step below still runs with whatever UpdateRow
                    // held when the exception was thrown.
                    try
                    {
                        //VARE 
                        if (_linetype == FakturaLineTypes.Vare)
                        {
                            // The product register is loaded into the global cache once, on first
                            // use, and includes both active and inactive products. After that,
                            // later invoices reuse the cached copy without reloading it.
                            if (GlobalVar._dsStaticVare.Tables.Contains("VARE") == false)
                            {
                                _runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);
                                // The cache is replaced with a new DataSet rather than added to.
                                // The Contains check and the lookup below both depend on the
                                // returned table being named VARE.
                                GlobalVar._dsStaticVare = new DataSet();
                                GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.Alle);
                                GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                                // Marks the loaded rows as unchanged, so the cache holds no
                                // pending changes.
                                GlobalVar._dsStaticVare.AcceptChanges();
                            }

                            // Returns null when the product number is not found, which sends the
                            // line to the "not found" branch below.
                            DataRow _row = GetVaren(_r["VareNr"].ToString(), GlobalVar._dsStaticVare.Tables["VARE"]);
                            if (_row != null)
                            {
                                //Check pris 
                                decimal _antal = 0;
                                // A value is converted only when ToolCase.IsNumeric accepts it.
                                // Otherwise it stays 0, which later counts as a zero quantity.
                                if (ToolCase.IsNumeric(_r["Antal"].ToString())) _antal = Convert.ToDecimal(_r["Antal"].ToString());
                                decimal _pris = 0;
                                if (ToolCase.IsNumeric(_r["Pris"].ToString())) _pris = Convert.ToDecimal(_r["Pris"].ToString());
                                decimal _rabatpct = 0;
                                if (ToolCase.IsNumeric(_r["RabatPct"].ToString())) _rabatpct = Convert.ToDecimal(_r["RabatPct"].ToString());
                                decimal _ialt = 0;
                                if (ToolCase.IsNumeric(_r["Ialt"].ToString())) _ialt = Convert.ToDecimal(_r["Ialt"].ToString());
                                decimal _momspct = 0.00M;
                                if (ToolCase.IsNumeric(_r["MomsPct"].ToString())) _momspct = Convert.ToDecimal(_r["MomsPct"].ToString());

                                //opdatering af varetype
                                if (_r["Varetype"].ToString() != _row["VareType"].ToString()
                                    && _row["VareType"].ToString() != "")
                                {
                                    int _products_type_int = 0; //opdaterer varetype hvis ikke angivet
                                    // If the register's VareType does not parse, TryParse gives 0,
                                    // and 0 is written to the line.
                                    int.TryParse(_row["VareType"].ToString(), out _products_type_int);
                                    _r["Varetype"] = _products_type_int;

                                    // The cast is used only to test for PåFakturaVare. Numbers
                                    // that match no member are still written to the line as they
                                    // are.
                                    LagerVareTyper _productstype = (LagerVareTyper)_products_type_int;
                                    short _parameter_products_type = 0;
                                    // A product set up as "on invoice" gets the product type from
                                    // the inventory settings parameter instead of the type stored
                                    // on the product.
                                    if (_productstype == LagerVareTyper.PåFakturaVare) //vareopsætningstype på faktura 
                                    {
                                        // The net effect is that a PåFakturaVare product always
                                        // ends up with the parameter value on the line. Example:
                                        // register type PåFakturaVare with parameter 2 gives
                                        // Varetype 2.
                                        _parameter_products_type = inventory_settings.assemble_product_type_on_lines;
                                        if (_products_type_int != _parameter_products_type)
                                            _products_type_int = _parameter_products_type;
                                        _productstype = (LagerVareTyper)_products_type_int;
                                        _r["Varetype"] = _products_type_int;




                                    }


                                    // Set whenever the type was out of step. This also makes the
                                    // account block below rewrite all three accounts, provided a
                                    // posting rule was found.
                                    UpdateRow = true;
                                }


                                DataTable _dt = new DataTable();
                                int _produktgruppe = 0;
                                //produktgruppe
                                bool _produktgruppeResult = int.TryParse(_row["Gruppe"].ToString(), out _produktgruppe);
                                //kreditorgruppe
                                int _kreditorgruppe = 0;

                                bool _kreditorResult;

                                int _kreditorgruppetmp = 0;

                                // The creditor group is looked up again for every product line,
                                // although the header combo does not change during the loop.
                                _kreditorResult = int.TryParse(GetKreditorGruppe(_dtKreditor, cbFakKundeNr.Text).ToString(), out _kreditorgruppetmp);
                                _kreditorgruppe = _kreditorgruppetmp;



                                // The posting-rule lookup runs only when both the product group
                                // and the creditor group parse as integers. Otherwise _dt stays
                                // empty and the else branch runs.
                                if (_produktgruppeResult && _kreditorResult)
                                    _dt = DBKøbskonteringFunc.GetKøbskonteringskonti(_produktgruppe, _kreditorgruppe);



                                //opdatering af posterings konti
                                if (_dt.Rows.Count > 0)
                                {

                                    // VareSalgsFinansNr is compared with VareKøbFinansNr; the
                                    // column names differ on purpose. A rule value that is blank
                                    // never triggers an update on its own.
                                    if (_r["VareSalgsFinansNr"].ToString() != _dt.Rows[0]["VareKøbFinansNr"].ToString() && _dt.Rows[0]["VareKøbFinansNr"].ToString() != "")
                                    {
                                        // Account numbers are compared as text, so "0100" and
                                        // "100" count as different and trigger an update.
                                        UpdateRow = true;
                                    }

                                    if (_r["VareForbrugFinansNr"].ToString() != _dt.Rows[0]["LagerRegFinansNr"].ToString() && _dt.Rows[0]["LagerRegFinansNr"].ToString() != "")
                                    {
                                        UpdateRow = true;
                                    }

                                    if (_r["LagerFinansNr"].ToString() != _dt.Rows[0]["LagerFinansNr"].ToString() && _dt.Rows[0]["LagerFinansNr"].ToString() != "")
                                    {
                                        UpdateRow = true;
                                    }



                                    // The three account fields are rewritten together, even if
                                    // only the product type changed. A blank source account is
                                    // replaced by the error account, so a rewritten line never
                                    // ends up with an empty account.
                                    if (UpdateRow)
                                    {

                                        // Only the first rule row is used, even if
                                        // GetKøbskonteringskonti returns more than one.
                                        _r["VareSalgsFinansNr"] = _dt.Rows[0]["VareKøbFinansNr"];
                                        _r["VareForbrugFinansNr"] = _dt.Rows[0]["LagerRegFinansNr"];
                                        _r["LagerFinansNr"] = _dt.Rows[0]["LagerFinansNr"];

                                        // Convert.ToString gives "" for DBNull, so a null rule
                                        // account is replaced by fejlkonto just as a blank one is.
                                        if (Convert.ToString(_dt.Rows[0]["VareKøbFinansNr"]) == "")
                                            _r["VareSalgsFinansNr"] = fejlkonto;
                                        if (Convert.ToString(_dt.Rows[0]["LagerRegFinansNr"]) == "")
                                            _r["VareForbrugFinansNr"] = fejlkonto;
                                        if (Convert.ToString(_dt.Rows[0]["LagerFinansNr"]) == "")
                                            _r["LagerFinansNr"] = fejlkonto;
                                    }





                                }
                                else
                                {



                                    // _fejllinjer is only built up here and is never shown or
                                    // returned in this method.
                                    _fejllinjer += "\n\r - Fejl i Købskonteringsreglerne for varegruppe: " + _produktgruppe.ToString() + " med kreditorgruppe: " + _kreditorgruppe.ToString();
                                }




                                // Parsed again for each line. A header such as "abc" gives 0,
                                // which makes the condition below false.
                                decimal _valiMoms = 0.00M;
                                decimal.TryParse(tbMomsPct.Text, out _valiMoms);

                                // VAT is recalculated only when the line has no VAT percent and
                                // the invoice header has a positive one. A line that already has a
                                // percent is never overwritten, even if the header percent
                                // differs.
                                if (_momspct == 0.00M && _valiMoms > 0.00M)
                                {
                                    // Stays empty if the lookup returns no rows, which leads to
                                    // the "VAT calculation missing" message.
                                    DataTable _dtProdukter = new DataTable();
                                    // A new connection is opened for each line that needs VAT,
                                    // instead of using the da passed in. This keeps the lookup
                                    // outside the caller's adapter.
                                    using (db_conn _conn = new db_conn(this.Name)) //db objekt with unique connection and da object
                                    {
                                        // The lookup uses the product number from the cached
                                        // register row, not the raw VareNr text on the line.
                                        _dtProdukter = db_products_func.get_product_by_no(_row["VareNr"].ToString(), _product_active_if_not_active, _conn.da, _conn.cn);
                                    }

                                    if (_dtProdukter.Rows.Count > 0)
                                    {
                                        int _kobsmomskode = -1;
                                        // int.TryParse writes 0 when parsing fails, so the
                                        // starting value -1 is lost. A blank or non-numeric
                                        // Kobsmomskode therefore follows the code 0 branch.
                                        int.TryParse(_dtProdukter.Rows[0]["Kobsmomskode"].ToString(), out _kobsmomskode);


                                        if (_kobsmomskode == 0)
                                        {
                                            // MomsPct is set to the header percent, so on the next
                                            // run _momspct is no longer 0 and this line is not
                                            // recalculated.
                                            _r["MomsPct"] = _valiMoms;
                                            // Kobsmomskode 0 means VAT is added on top of Ialt.
                                            // Example: Ialt 100.00 at 25% gives Moms 25.00.
                                            // Rounding is to 2 decimals, half away from zero, so
                                            // 0.125 becomes 0.13.
                                            decimal _tmpmoms = _ialt * _valiMoms / 100.00M;

                                            _r["Moms"] = Math.Round(_tmpmoms, 2, MidpointRounding.AwayFromZero);
                                            UpdateRow = true;
                                        }
                                        else if (_kobsmomskode == 1)
                                        {
                                            // Another example: Ialt 100.00 at 25% gives 100 − 80 =
                                            // 20.00.
                                            _r["MomsPct"] = _valiMoms;
                                            // Kobsmomskode 1 means Ialt already includes VAT, so
                                            // the VAT is taken back out of the total. Example:
                                            // Ialt 125.00 at 25% gives 125 − 125/1.25 = 25.00. If
                                            // the divisor becomes exactly 1, the VAT is 0.
                                            decimal _tmpmoms = _ialt - _ialt / (1.00M + (_valiMoms / 100.00M));
                                            // Rounding is the same as for code 0. Example: 10.00
                                            // at 25% gives 10 − 8 = 2.00.
                                            _r["Moms"] = Math.Round(_tmpmoms, 2, MidpointRounding.AwayFromZero);
                                            UpdateRow = true;
                                        }
                                        else if (_kobsmomskode == 2)
                                        {
                                            // Kobsmomskode 2 forces VAT to zero even though the
                                            // invoice has a VAT percent. Any other code, including
                                            // -1 when parsing fails, leaves MomsPct and Moms
                                            // unchanged and does not mark the row for update.
                                            _r["MomsPct"] = 0.00M;
                                            _r["Moms"] = 0.00M;
                                            UpdateRow = true;
                                        }
                                    }
                                    else
                                    {
                                        // Added only when the product lookup returned no rows. A
                                        // line that already has a VAT percent never reaches this
                                        // point.
                                        ErrorStr += "\n\r - Momsudregning på linjen mangler!";
                                    }







                                }



                                // Also true when Antal is empty or not numeric, because the value
                                // then stays 0.
                                if (_antal == 0)
                                {
                                    ErrorStr += "\n\r - Antal må ikke være 0";
                                }

                                // Ialt must equal quantity × price less the discount, rounded to 2
                                // decimals half away from zero. Example: Antal 3, Pris 19.99,
                                // RabatPct 10 gives 3 × 19.99 × 0.90 = 53.973, so Ialt must be
                                // 53.97. A mismatch only adds to ErrorStr here; the check that
                                // blocks posting is the one in the _validate section.
                                if (Math.Round(_antal * _pris * (1 - (_rabatpct / 100M)), 2, MidpointRounding.AwayFromZero) != _ialt)
                                {
                                    // With Antal 0 and Ialt 0 this check passes, so only the
                                    // quantity message is added.
                                    ErrorStr += "\n\r - Fejl i rabatten";
                                } 




                            }
                            else //VareNr er ikke fundet i stamvaren
                            {
                                // Reached when GetVaren returns null. No type, account or VAT
                                // update happens, so UpdateRow stays false and the line is not
                                // saved.
                                ErrorStr += "\n\r - Vare findes ikke eller er ikke sat til aktiv";
                            }






                        }
                        else if (_linetype == FakturaLineTypes.Tekst)
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                        // The second argument is the current time as text with "/", spaces and ":"
                        // removed. Its exact form depends on the current culture's date format.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew_Dev.cs Validate_InvoiceLines (#str_linietype)",
                            ex, "");
                    }
                    //Opdatering af DB hvis Update = true


                    if (!String.IsNullOrEmpty(_currentrow.Cells["id"].Text) & UpdateRow)
                    { //kun hvis update = true foretag opdatering
                        // Reached only when the grid's id cell has text and the row changed. Both
                        // operands of & are evaluated, and new rows without an id are not saved
                        // here.
                        _runWaitForm.settext1("Validering - [ Update Linje " + (_currentrow.Index + 1) + "/" + gridLines.Rows.Count + "]..", 10);
                        int rowcurrentrecord = -1;
                        // The grid row is matched to its index in the lines table. DoUpdate saves
                        // only that record, with the key column "Id".
                        int liRec = _dsLines.Tables[Tbl_lines].Rows.IndexOf(_r);
                        // IndexOf already returns an int. Turning it into text and parsing it back
                        // gives the same value, so -1 stays -1.
                        int.TryParse(_dsLines.Tables[Tbl_lines].Rows.IndexOf(_r).ToString(), out rowcurrentrecord);
                        // An index of -1 means the row is no longer in the lines table, for
                        // example after it was removed, so the save is skipped.
                        if (rowcurrentrecord != -1)
                            _currentrecord = DbFunctionsAll.DoUpdate(_dsLines.Tables[Tbl_lines], rowcurrentrecord, 1, true, "Id");
                    }



                }
                }
                finally
                {
                // Runs whether or not a line threw, so the wait form never stays open after the
                // sync.
                _runWaitForm.Close();
                _runWaitForm.Dispose();
                }
            }


            // Posting checks are separate from the product sync. A caller may run either one
            // alone. Every failure is added to error_msg_sb, so all problems are reported together
            // instead of stopping at the first.
            if (_validate)
            {
                // An empty table only adds a message. The checks after it still run, and the line
                // loop below is skipped.
                if (_dsLines.Tables[Tbl_lines].Rows.Count == 0)
                {
                    error_msg_sb = GlobalFunctionsFunc.AddErrorMessage(
                        "Købsfaktura kan ikke bogføres! Fejl/magler i fakturalinjer",
                        error_msg_sb);
                    return_bool = false;
                }


                // When a payment-slip line is requested, the OCR type, the identification and the
                // creditor number must all be filled in.
                if (cbDanOCRLinje.Checked)
                {
                    // Compared with "", so text made only of spaces passes.
                    if (cbIndbetalArt.Text == "")
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage(
                            "FI linje er ikke korrekt udfyldt!! OCR type mangler",
                            error_msg_sb);
                        return_bool = false;
                    }

                    if (tbFIK_ID.Text == "")
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage(
                            "FI linje er ikke korrekt udfyldt!! Identifikation mangler",
                            error_msg_sb);
                        return_bool = false;
                    }
                    if (tbCreditorNoOCR.Text == "")
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage(
                            "FI linje er ikke korrekt udfyldt!! Kreditor nr. mangler",
                            error_msg_sb);
                        return_bool = false;
                    }


                }

                // Both flags are reset before the scan, so a result from an earlier call cannot
                // carry over.
                _isProjectLines = false;
                // Reset here as well, so a call with both phases starts the scan with the flag
                // false.
                _isWorkorderLines = false;
                // Skipped when the table is empty; both flags then stay false.
                if (_dsLines.Tables[Tbl_lines].Rows.Count > 0)
                {
                    // Counts rows in table order. Messages refer to this 1-based table position,
                    // which need not match the grid's display order.
                    int i = 0;
                    foreach (DataRow ro in _dsLines.Tables[Tbl_lines].Rows)
                    {
                        i++;
                        decimal _antal = 0;
                        decimal.TryParse(ro["Antal"].ToString(), out _antal);
                        decimal _pris = 0;
                        decimal.TryParse(ro["Pris"].ToString(), out _pris);
                        decimal _rabatpct = 0;
                        decimal.TryParse(ro["RabatPct"].ToString(), out _rabatpct);
                        decimal _ialt = 0;
                        decimal.TryParse(ro["Ialt"].ToString(), out _ialt);
                        decimal _moms = 0.00M;
                        decimal.TryParse(ro["Moms"].ToString(), out _moms);
                        decimal _momspct = 0.00M;
                        decimal.TryParse(ro["MomsPct"].ToString(), out _momspct);
                        // This is the check that fails validation. It uses (100 − RabatPct)/100,
                        // which gives the same value as the line-level check. Values that do not
                        // parse count as 0, so a line with no quantity and no price passes only if
                        // Ialt is also 0 or empty.
                        if (Math.Round(_antal * _pris * ((100M - _rabatpct) / 100M), 2, MidpointRounding.AwayFromZero) != _ialt)
                        {
                            // Example: Antal 2, Pris 50, RabatPct 0 but Ialt 99 gives the message
                            // "Linje 1: (antal * pris) afviger fra ialt." for the first row.
                            error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Linje " + i + ": " + Environment.NewLine +
                                "(antal * pris) afviger fra ialt.", error_msg_sb);

                            return_bool = false;
                        }


                        int _type_inr = 0;
                        // A value that is empty or not numeric parses to 0, and the line is then
                        // neither a work-order nor a project line.
                        int.TryParse(ro["arbj_proj_type"].ToString(), out _type_inr);
                        // For a work-order line, Proj_hvd_id must point to an existing work order.
                        // The annex/temporary table is checked first, then the main table. Only
                        // Vare, Tekst and Aconto lines are looked up; other line types with an id
                        // pass without a lookup.
                        if (_type_inr == 1) // 1 = arbejdsordre 2 = projekt 0 ikke specificeret
                        {
                            // An id that does not parse becomes 0, and 0 is then passed to the
                            // lookups.
                            if (ro["Proj_hvd_id"].ToString() != "")
                            {
                                // The flag is reset for each line that is looked up, so after the
                                // loop _isWorkorderLines reflects only the last work-order line that
                                // was looked up.
                                int _Proj_hvd_id = 0;
                                int _linieType = 0;
                                int _LinieNr = 0;
                                int.TryParse(ro["LinieNr"].ToString(), out _LinieNr);
                                int.TryParse(ro["Proj_hvd_id"].ToString(), out _Proj_hvd_id);
                                int.TryParse(ro["LinieType"].ToString(), out _linieType);
                                FakturaLineTypes _type = FakturaLineTypes.Vare;
                                // A LinieType that does not parse becomes 0 and is then cast to
                                // FakturaLineTypes.
                                _type = (FakturaLineTypes)_linieType;
                                if (_type == FakturaLineTypes.Vare || _type == FakturaLineTypes.Tekst || _type == FakturaLineTypes.Aconto)
                                {
                                    // Reset so that each line is judged only by its own lookup. A
                                    // line whose work order exists leaves the flag true until the
                                    // next line that is looked up.
                                    _isWorkorderLines = false;

                                    // Uses the caller's adapter da. The first argument is passed
                                    // as 0.
                                    DataTable _dt = db_work_order_func.get_opghvd_tmp_on_annex_no(0, _Proj_hvd_id, da);


                                    if (_dt.Rows.Count == 0)
                                    {
                                        // Queried only when the first lookup finds nothing. Either
                                        // lookup returning a row is enough to accept the line.
                                        DataTable _dt2 = db_work_order_func.get_opghvd(0, _Proj_hvd_id, da);


                                        if (_dt2.Rows.Count != 0)
                                        {
                                            _isWorkorderLines = true;
                                        }
                                    }
                                    else
                                    {
                                        _isWorkorderLines = true;
                                    }

                                    // The message carries the table position i, so the user can
                                    // find the line.
                                    if (!_isWorkorderLines)
                                    {
                                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved arbejdsordre nummer angivelse ( linje nr.:" + i.ToString() + " )",
                                           error_msg_sb);
                                        return_bool = false;
                                    }
                                }
                            }
                            else if (ro["Proj_hvd_id"].ToString() == "")
                            {
                                // A work-order line with an empty id gets the same message as one
                                // whose id is not found, also with its position.
                                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved arbejdsordre nummer angivelse ( linje nr.:" + i.ToString() + " )",
                                           error_msg_sb);
                                return_bool = false;
                            }
                        }

                        else if (_type_inr == 2) // 1 = arbejdsordre 2 = projekt 0 ikke specificeret
                        {
                            // A project line needs both a project id and an art id. If only one is
                            // set it is an error. If neither is set the line is treated as
                            // unassigned and accepted.
                            if (ro["Proj_hvd_id"].ToString() != "" && ro["art_id"].ToString() != "")
                            {
                                // Set when any line has both ids. It is never cleared inside the
                                // loop, so one such line is enough.
                                _isProjectLines = true;
                            }
                            // The message names the missing art; the next check covers the
                            // opposite case, a missing project number.
                            if (ro["Proj_hvd_id"].ToString() != "" && ro["art_id"].ToString() == "")
                            {
                                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved projekt art angivelse",
                                    error_msg_sb);
                                return_bool = false;
                            }

                            if (ro["Proj_hvd_id"].ToString() == "" && ro["art_id"].ToString() != "")
                            {
                                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved projekt nummer angivelse",
                                    error_msg_sb);
                                return_bool = false;
                            }
                        }
                    }
                }
            }

            return return_bool;
        }




        /// <summary>
        /// Same as the overload that takes da, except that work-order references are not checked
        /// against the database, _isWorkorderLines is not reset at the start, and Varetype "4"
        /// always triggers a re-sync.
        /// </summary>
        private bool Validate_InvoiceLines(bool _validate, ref bool _isProjectLines, bool _validateVare, ref bool _isWorkorderLines)
        {
            // There is no reset of _isWorkorderLines at this point. If _validate is false, the
            // flag keeps the value the caller passed in.
            bool return_bool = true;
            if (_validateVare)
            {
                UltraGridBand _band = gridLines.DisplayLayout.Bands[0];
                string _fejllinjer = "Følgende linjer vil ikke kunne bogføres: \n\r";
                // Created, shown and filled in the same way as in the other overload. It is closed
                // after the loop.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(
                    Application.ProductName,
                    "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                DBFaste _faste = new DBFaste();

                // Fetched once before the loop, exactly as in the overload that takes da.
                fejlkonto = _faste.GetfejlkontoKonto();

                foreach (UltraGridRow _currentrow in _band.GetRowEnumerator(GridRowType.DataRow))
                {
                    // The bound DataRow for this grid row. Edits to it go straight into the lines
                    // table.
                    DataRow _r = (DataRow)((DataRowView)_currentrow.ListObject).Row;
                    bool UpdateRow = false;
                    String ErrorStr = "";
                    FakturaLineTypes _linetype = FakturaLineTypes.Vare;
                    _linetype = FakturaLineTypes.Vare;
                    int _linietypeInt = 0;

                    int.TryParse(_r["LinieType"].ToString(), out _linietypeInt);
                    _linetype = (FakturaLineTypes)_linietypeInt;
                    string _varenr = _r["VareNr"].ToString().Trim();
                    string _beskrivelse = _r["Betegnelse"].ToString();
                    // Same progress display: a 0-based index plus one, over the top-level row
                    // count.
                    _runWaitForm.settext1("Validering - [ Behandler Linje " + (_currentrow.Index + 1) + "/" + gridLines.Rows.Count + "]..", 10);


                    // One line per try, so an exception on one line is logged and the loop moves
                    // on to the next.
                    try
                    {
                        //VARE 
                        if (_linetype == FakturaLineTypes.Vare)
                        {
                            // The product register is loaded into the global cache only on first
                            // use; later runs reuse it.
                            if (GlobalVar._dsStaticVare.Tables.Contains("VARE") == false)
                            {
                                _runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);
                                GlobalVar._dsStaticVare = new DataSet();
                                // Loads active and inactive products alike; only the first call
                                // with no VARE table pays for the load.
                                GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.Alle);
                                GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                                GlobalVar._dsStaticVare.AcceptChanges();
                            }

                            // Null when the product number is not in the cache, which sends the
                            // line to the "not found" branch.
                            DataRow _row = GetVaren(_r["VareNr"].ToString(), GlobalVar._dsStaticVare.Tables["VARE"]);
                            if (_row != null)
                            {
                                //Check pris 
                                decimal _antal = 0;
                                // Non-numeric values stay 0, exactly as in the other overload.
                                if (ToolCase.IsNumeric(_r["Antal"].ToString())) _antal = Convert.ToDecimal(_r["Antal"].ToString());
                                decimal _pris = 0;
                                if (ToolCase.IsNumeric(_r["Pris"].ToString())) _pris = Convert.ToDecimal(_r["Pris"].ToString());
                                decimal _rabatpct = 0;
                                if (ToolCase.IsNumeric(_r["RabatPct"].ToString())) _rabatpct = Convert.ToDecimal(_r["RabatPct"].ToString());
                                decimal _ialt = 0;
                                if (ToolCase.IsNumeric(_r["Ialt"].ToString())) _ialt = Convert.ToDecimal(_r["Ialt"].ToString());
                                decimal _momspct = 0.00M;
                                if (ToolCase.IsNumeric(_r["MomsPct"].ToString())) _momspct = Convert.ToDecimal(_r["MomsPct"].ToString());

                                //opdatering af varetype
                                if (_r["Varetype"].ToString() != _row["VareType"].ToString()
                                    && _row["VareType"].ToString() != "" || _r["Varetype"].ToString() == "4")
                                {
                                    // && binds tighter than ||, so a line with Varetype "4" always
                                    // enters, even if the register type matches. If the register
                                    // type is then empty, the line gets 0.
                                    int _products_type_int = 0; //opdaterer varetype hvis ikke angivet
                                    int.TryParse(_row["VareType"].ToString(), out _products_type_int);
                                    _r["Varetype"] = _products_type_int;

                                    LagerVareTyper _productstype = (LagerVareTyper)_products_type_int;
                                    short _parameter_products_type = 0;
                                    if (_productstype == LagerVareTyper.PåFakturaVare) //vareopsætningstype på faktura 
                                    {
                                        // The net effect is that a PåFakturaVare product takes the
                                        // parameter value from the inventory settings.
                                        _parameter_products_type = inventory_settings.assemble_product_type_on_lines;
                                        if (_products_type_int != _parameter_products_type)
                                            _products_type_int = _parameter_products_type;
                                        _productstype = (LagerVareTyper)_products_type_int;
                                        _r["Varetype"] = _products_type_int;




                                    }


                                    // Marks the line for saving and also makes the account block
                                    // below rewrite all three accounts.
                                    UpdateRow = true;
                                }


                                DataTable _dt = new DataTable();
                                int _produktgruppe = 0;
                                //produktgruppe
                                bool _produktgruppeResult = int.TryParse(_row["Gruppe"].ToString(), out _produktgruppe);
                                //kreditorgruppe
                                int _kreditorgruppe = 0;

                                bool _kreditorResult;

                                int _kreditorgruppetmp = 0;

                                // Same creditor group for every line, taken from the header combo.
                                _kreditorResult = int.TryParse(GetKreditorGruppe(_dtKreditor, cbFakKundeNr.Text).ToString(), out _kreditorgruppetmp);
                                _kreditorgruppe = _kreditorgruppetmp;



                                // The rule lookup runs only when both group numbers parse.
                                // Otherwise _dt stays empty and the else branch records the group
                                // pair.
                                if (_produktgruppeResult && _kreditorResult)
                                    _dt = DBKøbskonteringFunc.GetKøbskonteringskonti(_produktgruppe, _kreditorgruppe);



                                //opdatering af posterings konti
                                if (_dt.Rows.Count > 0)
                                {

                                    // Same cross-named comparison as in the other overload: the
                                    // line's sales account field is checked against the rule's
                                    // purchase account.
                                    if (_r["VareSalgsFinansNr"].ToString() != _dt.Rows[0]["VareKøbFinansNr"].ToString() && _dt.Rows[0]["VareKøbFinansNr"].ToString() != "")
                                    {
                                        UpdateRow = true;
                                    }

                                    if (_r["VareForbrugFinansNr"].ToString() != _dt.Rows[0]["LagerRegFinansNr"].ToString() && _dt.Rows[0]["LagerRegFinansNr"].ToString() != "")
                                    {
                                        UpdateRow = true;
                                    }

                                    if (_r["LagerFinansNr"].ToString() != _dt.Rows[0]["LagerFinansNr"].ToString() && _dt.Rows[0]["LagerFinansNr"].ToString() != "")
                                    {
                                        UpdateRow = true;
                                    }



                                    if (UpdateRow)
                                    {

                                        // The first rule row is copied as it stands. The checks
                                        // below then replace blank or null values with fejlkonto.
                                        _r["VareSalgsFinansNr"] = _dt.Rows[0]["VareKøbFinansNr"];
                                        _r["VareForbrugFinansNr"] = _dt.Rows[0]["LagerRegFinansNr"];
                                        _r["LagerFinansNr"] = _dt.Rows[0]["LagerFinansNr"];

                                        // Convert.ToString of DBNull gives "", so null values are
                                        // also replaced.
                                        if (Convert.ToString(_dt.Rows[0]["VareKøbFinansNr"]) == "")
                                            _r["VareSalgsFinansNr"] = fejlkonto;
                                        if (Convert.ToString(_dt.Rows[0]["LagerRegFinansNr"]) == "")
                                            _r["VareForbrugFinansNr"] = fejlkonto;
                                        if (Convert.ToString(_dt.Rows[0]["LagerFinansNr"]) == "")
                                            _r["LagerFinansNr"] = fejlkonto;
                                    }





                                }
                                else
                                {



                                    // Records the group pair that had no rule. An unparsed group
                                    // shows as 0.
                                    _fejllinjer += "\n\r - Fejl i Købskonteringsreglerne for varegruppe: " + _produktgruppe.ToString() + " med kreditorgruppe: " + _kreditorgruppe.ToString();
                                }




                                decimal _valiMoms = 0.00M;
                                // A header text that does not parse gives 0 and turns off the VAT
                                // fill for this line.
                                decimal.TryParse(tbMomsPct.Text, out _valiMoms);

                                // Only lines without a VAT percent are filled, and only when the
                                // header percent is positive.
                                if (_momspct == 0.00M && _valiMoms > 0.00M)
                                {
                                    DataTable _dtProdukter = new DataTable();
                                    // A separate connection is opened and closed for each lookup.
                                    using (db_conn _conn = new db_conn(this.Name)) //db objekt with unique connection and da object
                                    {
                                        _dtProdukter = db_products_func.get_product_by_no(_row["VareNr"].ToString(), _product_active_if_not_active, _conn.da, _conn.cn);
                                    }

                                    if (_dtProdukter.Rows.Count > 0)
                                    {
                                        int _kobsmomskode = -1;
                                        // A value that does not parse becomes 0 through TryParse
                                        // and is then handled as code 0.
                                        int.TryParse(_dtProdukter.Rows[0]["Kobsmomskode"].ToString(), out _kobsmomskode);


                                        if (_kobsmomskode == 0)
                                        {
                                            _r["MomsPct"] = _valiMoms;
                                            // Example: Ialt 80.00 at 25% gives 20.00.
                                            decimal _tmpmoms = _ialt * _valiMoms / 100.00M;

                                            _r["Moms"] = Math.Round(_tmpmoms, 2, MidpointRounding.AwayFromZero);
                                            UpdateRow = true;
                                        }
                                        else if (_kobsmomskode == 1)
                                        {
                                            _r["MomsPct"] = _valiMoms;
                                            // Example: Ialt 50.00 at 25% gives 50 − 40 = 10.00.
                                            decimal _tmpmoms = _ialt - _ialt / (1.00M + (_valiMoms / 100.00M));
                                            _r["Moms"] = Math.Round(_tmpmoms, 2, MidpointRounding.AwayFromZero);
                                            UpdateRow = true;
                                        }
                                        else if (_kobsmomskode == 2)
                                        {
                                            // Both fields are zeroed and the row is marked for
                                            // saving, even though the header has a VAT percent.
                                            _r["MomsPct"] = 0.00M;
                                            _r["Moms"] = 0.00M;
                                            UpdateRow = true;
                                        }
                                    }
                                    else
                                    {
                                        // Added when the product lookup by number returned
                                        // nothing.
                                        ErrorStr += "\n\r - Momsudregning på linjen mangler!";
                                    }







                                }



                                if (_antal == 0)
                                {
                                    ErrorStr += "\n\r - Antal må ikke være 0";
                                }

                                // Same rule as in the other overload. Example: Antal 1, Pris 10,
                                // RabatPct 50 needs Ialt 5.00.
                                if (Math.Round(_antal * _pris * (1 - (_rabatpct / 100M)), 2, MidpointRounding.AwayFromZero) != _ialt)
                                {
                                    ErrorStr += "\n\r - Fejl i rabatten";
                                } 




                            }
                            else //VareNr er ikke fundet i stamvaren
                            {
                                // Reached when the cache has no such product. The line is left
                                // unchanged and not saved.
                                ErrorStr += "\n\r - Vare findes ikke eller er ikke sat til aktiv";
                            }






                        }
                        else if (_linetype == FakturaLineTypes.Tekst)
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logs the exception with a culture-dependent time stamp and continues
                        // with the next line.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew_Dev.cs Validate_InvoiceLines (#str_linietype)",
                            ex, "");
                    }
                    //Opdatering af DB hvis Update = true


                    if (!String.IsNullOrEmpty(_currentrow.Cells["id"].Text) & UpdateRow)
                    { //kun hvis update = true foretag opdatering
                        _runWaitForm.settext1("Validering - [ Update Linje " + (_currentrow.Index + 1) + "/" + gridLines.Rows.Count + "]..", 10);
                        int rowcurrentrecord = -1;
                        int liRec = _dsLines.Tables[Tbl_lines].Rows.IndexOf(_r);
                        int.TryParse(_dsLines.Tables[Tbl_lines].Rows.IndexOf(_r).ToString(), out rowcurrentrecord);
                        // Skips the save when the bound row is not found in the lines table.
                        if (rowcurrentrecord != -1)
                            _currentrecord = DbFunctionsAll.DoUpdate(_dsLines.Tables[Tbl_lines], rowcurrentrecord, 1, true, "Id");
                    }



                }

                // Reached after the loop finishes.
                _runWaitForm.Close();
                _runWaitForm.Dispose();
            }


            if (_validate)
            {
                // Only adds a message. The payment-slip checks still run.
                if (_dsLines.Tables[Tbl_lines].Rows.Count == 0)
                {
                    error_msg_sb = GlobalFunctionsFunc.AddErrorMessage(
                        "Købsfaktura kan ikke bogføres! Fejl/magler i fakturalinjer",
                        error_msg_sb);
                    return_bool = false;
                }


                // The three payment-slip fields are checked only while a slip line is requested,
                // and each empty one adds its own message.
                if (cbDanOCRLinje.Checked)
                {
                    if (cbIndbetalArt.Text == "")
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage(
                            "FI linje er ikke korrekt udfyldt!! OCR type mangler",
                            error_msg_sb);
                        return_bool = false;
                    }

                    if (tbFIK_ID.Text == "")
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage(
                            "FI linje er ikke korrekt udfyldt!! Identifikation mangler",
                            error_msg_sb);
                        return_bool = false;
                    }
                    if (tbCreditorNoOCR.Text == "")
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage(
                            "FI linje er ikke korrekt udfyldt!! Kreditor nr. mangler",
                            error_msg_sb);
                        return_bool = false;
                    }


                }

                // Both flags are cleared before the scan, whatever the caller passed in.
                _isProjectLines = false;
                _isWorkorderLines = false;
                // With no rows, both flags stay false.
                if (_dsLines.Tables[Tbl_lines].Rows.Count > 0)
                {
                    int i = 0;
                    foreach (DataRow ro in _dsLines.Tables[Tbl_lines].Rows)
                    {
                        i++;
                        decimal _antal = 0;
                        decimal.TryParse(ro["Antal"].ToString(), out _antal);
                        decimal _pris = 0;
                        decimal.TryParse(ro["Pris"].ToString(), out _pris);
                        decimal _rabatpct = 0;
                        decimal.TryParse(ro["RabatPct"].ToString(), out _rabatpct);
                        decimal _ialt = 0;
                        decimal.TryParse(ro["Ialt"].ToString(), out _ialt);
                        decimal _moms = 0.00M;
                        decimal.TryParse(ro["Moms"].ToString(), out _moms);
                        decimal _momspct = 0.00M;
                        decimal.TryParse(ro["MomsPct"].ToString(), out _momspct);
                        // The same arithmetic as the line-level check, written as (100 −
                        // RabatPct)/100. Example: RabatPct 10 gives 0.90.
                        if (Math.Round(_antal * _pris * ((100M - _rabatpct) / 100M), 2, MidpointRounding.AwayFromZero) != _ialt)
                        {
                            error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Linje " + i + ": " + Environment.NewLine +
                                "(antal * pris) afviger fra ialt.", error_msg_sb);

                            return_bool = false;
                        }


                        int _type_inr = 0;
                        // 0 or anything that does not parse means the line is neither a work-order
                        // nor a project line, and no reference check is made.
                        int.TryParse(ro["arbj_proj_type"].ToString(), out _type_inr);
                        if (_type_inr == 1) // 1 = arbejdsordre 2 = projekt 0 ikke specificeret
                        {
                            // In this overload, any non-empty Proj_hvd_id counts as a work order
                            // and is not checked against the database.
                            if (ro["Proj_hvd_id"].ToString() != "")
                            {
                                // Never reset inside the loop, so one work-order line with any id
                                // is enough to return true.
                                _isWorkorderLines = true;
                            }
                            else if (ro["Proj_hvd_id"].ToString() == "")
                            {
                                // Unlike the other overload, this message does not include the
                                // line position.
                                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved arbejdsordre nummer angivelse",
                                           error_msg_sb);
                                return_bool = false;
                            }
                        }

                        else if (_type_inr == 2) // 1 = arbejdsordre 2 = projekt 0 ikke specificeret
                        {
                            // Same project rule as in the other overload: both ids present marks a
                            // project line.
                            if (ro["Proj_hvd_id"].ToString() != "" && ro["art_id"].ToString() != "")
                            {
                                _isProjectLines = true;
                            }
                            // A project id without an art id fails.
                            if (ro["Proj_hvd_id"].ToString() != "" && ro["art_id"].ToString() == "")
                            {
                                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved projekt art angivelse",
                                    error_msg_sb);
                                return_bool = false;
                            }

                            // An art id without a project id fails. If both are empty, the line is
                            // accepted without a message.
                            if (ro["Proj_hvd_id"].ToString() == "" && ro["art_id"].ToString() != "")
                            {
                                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved projekt nummer angivelse",
                                    error_msg_sb);
                                return_bool = false;
                            }
                        }
                    }
                }
            }

            // False if any check in the _validate phase failed. Without _validate the result is
            // always true.
            return return_bool;
        }




    }
}
