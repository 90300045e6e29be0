/*
 * Checks purchase invoice lines in the BuyOrderNew form before they are updated or posted, in two
 * overloads that share the same two passes. When _validateVare is set, each data row of the grid's
 * first band that has line type Det is matched against a product table cached in GlobalVar. Its
 * product type, purchase posting accounts and VAT are then aligned with master data, and any row
 * that changed is saved back through DoUpdate. When _validate is set, the PurchLine_TMP table and
 * the FI/OCR fields are checked, messages are appended to error_msg_sb, and the two ref flags
 * report whether project or work order lines were found. The overload taking an SqlDataAdapter
 * looks each work order up in the database; the other accepts any filled Proj_hvd_id and also
 * remaps packaging product types.
 */
#region Using

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Linq;
using MenuToolLib;
using SplashScreen;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities; //Due to Overlap of Values
using ToolLib;

#endregion

namespace Landaro.Kob
{
    public partial class BuyOrderNew:System.Windows.Forms.Form
    {
        /// <summary>
        /// Validering linjer, før opdatering eller bogføring
        /// </summary>
        /// <param name="_validate"></param>
        /// <param name="_isProjectLines"></param>
        /// <param name="_validateVare"></param>
        /// <param name="_isWorkorderLines"></param>
        /// <param name="da"></param>
        /// <returns>bool</returns>
        private bool Validate_InvoiceLines(bool _validate, ref bool _isProjectLines, bool _validateVare, ref bool _isWorkorderLines, SqlDataAdapter da)
        {
            // Only the posting checks under _validate ever set res to false; the product pass
            // corrects rows but never fails, so a call with only _validateVare set returns true.
            bool res = true;
            #region Validering vare datarne på linjerne

            // The product pass edits grid rows in place and can write them to the database, so it
            // changes data even when validation is the caller's only aim.
            if(_validateVare)
            {
                // msgstr keeps growing across all rows, while msg below starts empty for each row.
                string msgstr = "Følgende linjer vil ikke kunne bogføres: \n\r";

                // The wait form is closed and disposed after the loop, also when a line fails.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

                Landaro.DAL.DBFaste dbfclass = new Landaro.DAL.DBFaste();
                // The fallback account is fetched once, before the loop, and is written into any
                // posting account that the matching rule leaves empty.
                fejlkonto = dbfclass.GetfejlkontoKonto();

                // Only the first band is walked, and GridRowType.DataRow makes the enumerator
                // yield data rows rather than group-by rows.
                UltraGridBand gridband = gridLines.DisplayLayout.Bands[0];
                // Exceptions inside a single line are caught and logged in the loop, so this
                // finally mainly covers failures in the enumeration or in the save step.
                try
                {
                foreach(UltraGridRow rw in gridband.GetRowEnumerator(GridRowType.DataRow))
                {
                    // The grid row's bound DataRowView gives the underlying DataRow, so every
                    // assignment below changes the bound table directly, and the grid shows the
                    // new values.
                    DataRow dtrow = ((DataRowView) rw.ListObject).Row;
                    // lineupdate decides at the end whether the row is saved; any one changed
                    // field is enough.
                    bool lineupdate = false;
                    string msg = string.Empty;
                    //----------------
                    FakturaLineTypes type = FakturaLineTypes.None;
                    type = FakturaLineTypes.Det;
                    int tempint = 0;
                    // A LinieType that does not parse gives 0, and the cast keeps whatever enum
                    // value that is, so the Det set just above never decides the branch.
                    int.TryParse(dtrow["LinieType"].ToString(), out tempint);
                    type = (FakturaLineTypes) tempint;

                    string _varenr = dtrow["VareNr"].ToString().Trim();
                    string _varenavn = dtrow["Betegnelse"].ToString();
                    //----------------

                    _runWaitForm.settext1("Validering - [ Behandler Linje " + (rw.Index + 1) + "/" + this.gridLines.Rows.Count + "]..", 10);

                    // Any exception while checking one line is logged and the loop goes on to the
                    // next row; lineupdate keeps what was set before the failure, so a partly
                    // corrected row can still be saved.
                    try
                    {
                        //For at hente de linjer, som skal opdateres, skal der hentes fra VAREN.....
                        if (type == FakturaLineTypes.Det)
                        {
                            // The product table is loaded once into a shared DataSet and reused by
                            // later calls and rows; it is reloaded only when the set has no table
                            // named VARE, and the lookup below reads Tables["VARE"], so the loaded
                            // table must carry that name.
                            if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                            {
                                _runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);
                                GlobalVar._dsStaticVare = new DataSet();
                                GlobalVar._dtStaticVare =  Landaro.DAL.DBVareFunc.GetVareNewList(0);
                                GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                                GlobalVar._dsStaticVare.AcceptChanges();
                            }

                            // The untrimmed VareNr is passed to GetVaren; a null result sends the
                            // row to the not-found message below.
                            DataRow dr = GetVaren(dtrow["VareNr"].ToString(), GlobalVar._dsStaticVare.Tables["VARE"]);

                            if (dr != null) 
                            {

                                /*************************************
                                        Er værdierne i rækken ?????
                                **************************************/

                                decimal vantal = 0;
                                // Each amount is read only when IsNumeric accepts it, so an empty
                                // or non-numeric cell counts as 0; an empty Antal, for example,
                                // ends as 0 and triggers the quantity message.
                                if (ToolLib.ToolCase.IsNumeric(dtrow["Antal"].ToString()))
                                    vantal =
                                        System.Convert.ToDecimal(dtrow["Antal"].ToString());

                                decimal vpris = 0;
                                if (ToolLib.ToolCase.IsNumeric(dtrow["Pris"].ToString()))
                                    vpris =
                                        System.Convert.ToDecimal(dtrow["Pris"].ToString());

                                decimal vrabat = 0;
                                if (ToolLib.ToolCase.IsNumeric(dtrow["RabatPct"].ToString()))
                                    vrabat =
                                        System.Convert.ToDecimal(dtrow["RabatPct"].ToString());

                                decimal vialt = 0;
                                if (ToolLib.ToolCase.IsNumeric(dtrow["Ialt"].ToString()))
                                    vialt =
                                        System.Convert.ToDecimal(dtrow["Ialt"].ToString());

                                // A missing or non-numeric line VAT rate counts as 0, which makes
                                // the line a candidate for the VAT correction below.
                                decimal vmomspct = Convert.ToDecimal(0.00);
                                if (ToolLib.ToolCase.IsNumeric(dtrow["MomsPct"].ToString()))
                                    vmomspct =
                                        System.Convert.ToDecimal(dtrow["MomsPct"].ToString());


                                /***********************************************
                                        Varetype.....
                                ***********************************************/
                                if (dtrow["Varetype"].ToString() != dr["VareType"].ToString() && dr["VareType"].ToString() != "")
                                {
                                    int tmpVareType = 0;
                                    int.TryParse(dr["VareType"].ToString(), out tmpVareType);
                                    dtrow["Varetype"] = tmpVareType;
                                    lineupdate = true;
                                }

                                /***********************************************
                                        Finanskonterigerne.....
                                ***********************************************/
                                System.Data.DataTable dt = new System.Data.DataTable();
                                // Group numbers must both parse before the posting rule is
                                // fetched; otherwise dt stays an empty table and the else branch
                                // records the error with the group shown as 0.
                                int tmpvaregruppe = 0;
                                bool tmpisint = int.TryParse(dr["Gruppe"].ToString(), out tmpvaregruppe);
                                int tmpkreditorgruppe = 0;
                                // The creditor group comes from the creditor table for the
                                // creditor number currently in cbFakKundeNr, so that combo box
                                // must hold the right creditor before this runs.
                                bool tmpiskreditorint = int.TryParse(GetKreditorGruppe(this._dtKreditor, this.cbFakKundeNr.Text).ToString(), out tmpkreditorgruppe);
                                if (tmpisint && tmpiskreditorint)
                                    dt = Landaro.DAL.DBKøbskonteringFunc.GetKøbskonteringskonti(tmpvaregruppe, tmpkreditorgruppe);

                                // Only the first returned rule row is used, even if the lookup
                                // returns several.
                                if (dt.Rows.Count > 0)
                                {
                                    // Rule columns map to line columns as VareKøbFinansNr to
                                    // VareSalgsFinansNr, LagerRegFinansNr to VareForbrugFinansNr
                                    // and LagerFinansNr to LagerFinansNr; an empty rule value
                                    // never counts as a difference.
                                    if (dtrow["VareSalgsFinansNr"].ToString() != dt.Rows[0]["VareKøbFinansNr"].ToString() && dt.Rows[0]["VareKøbFinansNr"].ToString() != "")
                                    {
                                        lineupdate = true;
                                    }
                                    if (dtrow["VareForbrugFinansNr"].ToString() != dt.Rows[0]["LagerRegFinansNr"].ToString() && dt.Rows[0]["LagerRegFinansNr"].ToString() != "")
                                    {
                                        lineupdate = true;
                                    }
                                    if (dtrow["LagerFinansNr"].ToString() != dt.Rows[0]["LagerFinansNr"].ToString() && dt.Rows[0]["LagerFinansNr"].ToString() != "")
                                    {
                                        lineupdate = true;
                                    }

                                    // lineupdate may already be true from the product type step,
                                    // so all three accounts are rewritten from the rule even when
                                    // none of them differed.
                                    if (lineupdate)
                                    {
                                        dtrow["VareSalgsFinansNr"] = dt.Rows[0]["VareKøbFinansNr"];
                                        dtrow["VareForbrugFinansNr"] = dt.Rows[0]["LagerRegFinansNr"];
                                        dtrow["LagerFinansNr"] = dt.Rows[0]["LagerFinansNr"];

                                        // Convert.ToString turns DBNull into an empty string, so a
                                        // null rule account also falls back to fejlkonto; for
                                        // example, a rule with an empty LagerFinansNr on a changed
                                        // line leaves fejlkonto in the line's LagerFinansNr.
                                        if (Convert.ToString(dt.Rows[0]["VareKøbFinansNr"]) == "")
                                            dtrow["VareSalgsFinansNr"] = fejlkonto;
                                        if (Convert.ToString(dt.Rows[0]["LagerRegFinansNr"]) == "")
                                            dtrow["VareForbrugFinansNr"] = fejlkonto;
                                        if (Convert.ToString(dt.Rows[0]["LagerFinansNr"]) == "")
                                            dtrow["LagerFinansNr"] = fejlkonto;
                                    }
                                }
                                else
                                {
                                    msgstr += "\n\r - Fejl i Købskonteringsreglerne for varegruppe: " + tmpvaregruppe + " med kreditorgruppe: " + tmpkreditorgruppe;
                                }


                                /***********************************************
                                        Korriger momsen hvis nødvendigt
                                ***********************************************/
                                decimal momsDecimal = Convert.ToDecimal(0.00);
                                // The header VAT rate comes from tbMomsPct; text that does not
                                // parse gives 0, and the correction is then skipped.
                                Decimal.TryParse(this.tbMomsPct.Text, out momsDecimal);
                                // VAT is corrected only when the line has no rate of its own and
                                // the header has a positive one.
                                if (vmomspct == Convert.ToDecimal(0.00) && momsDecimal > Convert.ToDecimal(0.00))
                                {
                                    System.Data.DataTable dtProd = new System.Data.DataTable();

                                    // A new connection is opened and closed for each line that
                                    // needs the correction.
                                    using (Landaro.DAL.db_conn dbconn = new Landaro.DAL.db_conn(this.Name))
                                    {
                                        dtProd = Landaro.DAL.db_products_func.get_product_by_no(dr["VareNr"].ToString(), _product_active_if_not_active, dbconn.da, dbconn.cn);
                                    }

                                    if (dtProd.Rows.Count > 0)
                                    {
                                        int _tempSalesTaxType = -1;
                                        // TryParse sets 0 on failure, so the -1 start value does
                                        // not survive; a code that matches none of the three types
                                        // below leaves the line and lineupdate unchanged.
                                        int.TryParse(dtProd.Rows[0]["Kobsmomskode"].ToString(), out _tempSalesTaxType);

                                        // Full VAT is added on top of Ialt: Ialt 100 at 25 % gives
                                        // Moms 25.00.
                                        if (_tempSalesTaxType == (int)Enum_SalesTaxTypes.FuldMoms)
                                        {
                                            dtrow["MomsPct"] = momsDecimal;
                                            decimal tMoms = vialt * momsDecimal / 100;
                                            dtrow["Moms"] = Math.Round(tMoms, 2, MidpointRounding.AwayFromZero);
                                            lineupdate = true;
                                        }
                                        else if (_tempSalesTaxType == (int)Enum_SalesTaxTypes.UnderMoms)
                                        {
                                            // VAT included in Ialt is taken out of it: Ialt 100 at
                                            // 25 % gives 100 - 100 / 1.25 = 20.00.
                                            dtrow["MomsPct"] = momsDecimal;
                                            decimal tMoms = (vialt - (vialt / (1 + (momsDecimal / 100))));
                                            dtrow["Moms"] = Math.Round(tMoms, 2, MidpointRounding.AwayFromZero);
                                            lineupdate = true;
                                        }
                                        else if (_tempSalesTaxType == (int)Enum_SalesTaxTypes.Momsfritaget)
                                        {
                                            // VAT-exempt lines get rate and amount set to zero,
                                            // and the line is still marked for saving.
                                            dtrow["MomsPct"] = Convert.ToDecimal(0.00);
                                            dtrow["Moms"] = Convert.ToDecimal(0.00);
                                            lineupdate = true;
                                        }
                                    }
                                    else
                                    {
                                        msg += "\n\r - Momsudregning på linjen mangler!"; 
                                    }
                                }

                                /***********************************************
                                        Antal
                                ***********************************************/
                                if (vantal == Decimal.Zero)
                                {
                                    msg = msg + "\n\r - Antal må ikke være 0";
                                }
                                //-------------------------
                                Decimal _total = Convert.ToDecimal(0.00);
                                // The expected total is quantity times price less the discount
                                // percent, rounded to 2 decimals: 2 × 50 × (1 − 10/100) = 90.00,
                                // which must equal Ialt exactly.
                                _total = Math.Round(vantal * vpris * (Decimal.One - vrabat / 100), 2, MidpointRounding.AwayFromZero);
                                if (_total != vialt)
                                {
                                    msg = msg + "\n\r - Fejl i rabatten";
                                }

                            }
                            else // vare ikke fundet
                            {
                                msg = msg + "\n\r - Vare findes ikke eller er ikke sat til aktiv";
                            }

                        }
                        else if (type == FakturaLineTypes.Com)
                        {

                        }
                    }
                    catch(Exception e)
                    {
                        // The timestamp is made usable as a name by removing slashes, spaces and
                        // colons; its shape still follows the current culture's date format.
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew.cs Validate_InvoiceLines (#str_linietype)", e, "");
                    }

                    //-------------
                    // Update af linje
                    if (!string.IsNullOrEmpty(rw.Cells["id"].Text) & lineupdate)
                    {
                        _runWaitForm.settext1("Validering - [ Update Linje " + (rw.Index + 1) + "/" + this.gridLines.Rows.Count + "]..", 10);

                        int pos_kobline = -1;
                        // IndexOf gives the row's position in PurchLine_TMP, or -1 when the grid
                        // row is not bound to that table, in which case nothing is saved.
                        int index = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(dtrow);
                        int.TryParse(_dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(dtrow).ToString(), out pos_kobline);

                        if (pos_kobline != -1)
                            _currentrecord = ToolLib.DbFunctionsAll.DoUpdate(_dsLines.Tables["PurchLine_TMP"], pos_kobline, 1, true, "Id");
                    }
                    //-------------
                }
                }
                finally
                {
                // Close comes before Dispose so the form is taken off screen before its resources
                // are released.
                _runWaitForm.Close();
                _runWaitForm.Dispose();
                }
            }
            #endregion


            #region Validering før bogføring af købsfaktura

            // The posting checks read PurchLine_TMP directly, not the grid, so corrections saved
            // by the product pass above are already present in it.
            if (_validate)
            {
                if (_dsLines.Tables["PurchLine_TMP"].Rows.Count == 0)
                {
                    // Messages are added to error_msg_sb, not shown here; the caller reads that
                    // builder when res is false.
                    error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kan ikke bogføres! Fejl/magler i fakturalinjer", error_msg_sb);
                    res = false;
                }

                // With an FI/OCR line chosen, type, identification and creditor number must all be
                // filled; each empty field adds its own message.
                if (cbDanOCRLinje.Checked)
                {
                    if (this.cbIndbetalArt.Text == "")
                    {
                        error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("FI linje er ikke korrekt udfyldt!! OCR type mangler", error_msg_sb);
                        res = false;
                    }
                    if (this.tbFIK_ID.Text == "")
                    {
                        error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("FI linje er ikke korrekt udfyldt!! Identifikation mangler", error_msg_sb);
                        res = false;
                    }
                    if (this.tbCreditorNoOCR.Text == "")
                    {
                        error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("FI linje er ikke korrekt udfyldt!! Kreditor nr. mangler", error_msg_sb);
                        res = false;
                    }
                }

                // Check for workorder fakturalines
                _isProjectLines = false;
                _isWorkorderLines = false;
                if (_dsLines.Tables["PurchLine_TMP"].Rows.Count > 0)
                {

                    // _tempcount is the 1-based position of the row in PurchLine_TMP and is the
                    // line number shown in the messages.
                    int _tempcount = 0;
                    foreach (DataRow rw in _dsLines.Tables["PurchLine_TMP"].Rows)
                    {
                        _tempcount++;

                        decimal _tempantal = 0;
                        // These parses use TryParse, so a value that does not parse counts as 0
                        // instead of throwing.
                        decimal.TryParse(rw["Antal"].ToString(), out _tempantal);

                        decimal _temppris = 0;
                        decimal.TryParse(rw["Pris"].ToString(), out _temppris);

                        decimal _temprabat = 0;
                        decimal.TryParse(rw["RabatPct"].ToString(), out _temprabat);

                        decimal _tempialt = 0;
                        decimal.TryParse(rw["Ialt"].ToString(), out _tempialt);

                        decimal _tempmoms = Convert.ToDecimal(0.00);
                        Decimal.TryParse(rw["Moms"].ToString(), out _tempmoms);

                        decimal _tempmomspct = Convert.ToDecimal(0.00);
                        Decimal.TryParse(rw["MomsPct"].ToString(), out _tempmomspct);


                        Decimal _total = Convert.ToDecimal(0.00);
                        // This total is computed as (100 − discount) / 100, which gives the same
                        // figure as the product pass: 3 × 19.99 × 0.95 = 56.9715, rounded to
                        // 56.97, so an Ialt of 56.98 is reported.
                        _total = Math.Round(_tempantal * _temppris * ((100 - _temprabat) / 100), 2, MidpointRounding.AwayFromZero);

                        if (_total != _tempialt)
                        {
                            error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Linje " + _tempcount + ": " + Environment.NewLine + "(antal * pris) afviger fra ialt.", error_msg_sb);
                            res = false;
                        }

                        // Check for workorder fakturalines
                        int tempint = 0;
                        // A missing or non-numeric type parses to 0; only the ordre and projekt
                        // values lead to further checks.
                        int.TryParse(rw["arbj_proj_type"].ToString(), out tempint);

                        if ((ArbJobType_Markup_M)tempint == ArbJobType_Markup_M.ordre)
                        {
                            // A work order line must carry a work order id, and that id must be
                            // found in the database.
                            if (rw["Proj_hvd_id"].ToString() != "")
                            {
                                // Each work order line is looked up on its own. The flag is set
                                // when any such line is found.
                                bool _lineFound = false;
                                int _opg_hvd_id = 0;
                                int _product_type = 0;
                                int _temp_sort_no = 0;
                                int.TryParse(rw["LinieNr"].ToString(), out _temp_sort_no);
                                int.TryParse(rw["Proj_hvd_id"].ToString(), out _opg_hvd_id);
                                int.TryParse(rw["LinieType"].ToString(), out _product_type);

                                Landaro.Utilities.FakturaLineTypes lineType = FakturaLineTypes.None;
                                lineType = (FakturaLineTypes)_product_type;

                                // Only Det, None and Com lines are looked up; any other line type
                                // with a work order id passes without a lookup, without an error
                                // and without setting the flag.
                                switch (lineType)
                                {
                                    case FakturaLineTypes.Det:
                                    case FakturaLineTypes.None:
                                    case FakturaLineTypes.Com:
                                        // The id is first looked for in the temporary table
                                        // through the caller's adapter; only when nothing is found
                                        // there is the main work order table tried.
                                        System.Data.DataTable ndtemptmp = Landaro.DAL.db_work_order_func.get_opghvd_tmp_on_annex_no(0, _opg_hvd_id, da);

                                        if (ndtemptmp.Rows.Count == 0)
                                        {
                                            System.Data.DataTable ndtemp = Landaro.DAL.db_work_order_func.get_opghvd(0, _opg_hvd_id, da);
                                            if (ndtemp.Rows.Count > 0)
                                            {
                                                // The chained assignment marks this line as found
                                                // and tells the caller that work order lines exist.
                                                _lineFound = _isWorkorderLines = true;
                                            }
                                        }
                                        else
                                        {
                                            _lineFound = _isWorkorderLines = true;
                                        }

                                        // A work order id matching neither table blocks posting,
                                        // and the message names the line number.
                                        if (_lineFound == false)
                                        {
                                            error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved arbejdsordre nummer angivelse ( linje nr.:" + _tempcount.ToString() + " )", error_msg_sb);
                                            res = false;
                                        }



                                        break;
                                    default:
                                        break;

                                }
                            }
                            else if (rw["Proj_hvd_id"].ToString() == "")
                            {
                                // An ordre line with no work order id at all blocks posting with
                                // the same message.
                                error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved arbejdsordre nummer angivelse ( linje nr.:" + _tempcount.ToString() + " )", error_msg_sb);
                                res = false;
                            }
                        }
                        else if ((ArbJobType_Markup_M)tempint == ArbJobType_Markup_M.projekt)
                        {
                            // Project lines need both a project id and an art id: both filled sets
                            // the flag, one missing adds a message naming which, and both empty
                            // passes without flag or error.
                            if (rw["Proj_hvd_id"].ToString() != "" && rw["art_id"].ToString() != "")
                            {
                                _isProjectLines = true;
                            }
                            if (rw["Proj_hvd_id"].ToString() != "" && rw["art_id"].ToString() == "")
                            {
                                error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved projekt art angivelse", error_msg_sb);
                                res = false;
                            }
                            if (rw["Proj_hvd_id"].ToString() == "" && rw["art_id"].ToString() != "")
                            {
                                error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved projekt nummer angivelse", error_msg_sb);
                                res = false;
                            }
                        }
                    }
                }
            }
            //-----------
            #endregion

            return res;
        }

        /// <summary>
        /// Validering linjer, før opdatering eller bogføring
        /// </summary>
        /// <param name="_validate"></param>
        /// <param name="_isProjectLines"></param>
        /// <param name="_validateVare"></param>
        /// <param name="_isWorkorderLines"></param>
        /// <returns>bool</returns>
        private bool Validate_InvoiceLines(bool _validate, ref bool _isProjectLines, bool _validateVare, ref bool _isWorkorderLines)
        {
            // This overload has the same two passes, with two differences: lines that hold the
            // Emballage product type are remapped, and work order ids are not looked up in the
            // database.
            bool res = true;
            #region Validering vare datarne på linjerne

            if (_validateVare)
            {
                string msgstr = "Følgende linjer vil ikke kunne bogføres: \n\r";

                // The wait form is closed and disposed in the finally below, also when a row
                // throws.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

                Landaro.DAL.DBFaste dbfclass = new Landaro.DAL.DBFaste();
                fejlkonto = dbfclass.GetfejlkontoKonto();

                // Rows come from the grid's first band only, so the product pass follows the
                // grid's rows, not the order of PurchLine_TMP.
                UltraGridBand gridband = gridLines.DisplayLayout.Bands[0];
                try
                {
                foreach (UltraGridRow rw in gridband.GetRowEnumerator(GridRowType.DataRow))
                {
                    DataRow dtrow = ((DataRowView)rw.ListObject).Row;
                    bool lineupdate = false;
                    string msg = string.Empty;
                    //----------------
                    FakturaLineTypes type = FakturaLineTypes.None;
                    type = FakturaLineTypes.Det;
                    int tempint = 0;
                    // A LinieType that does not parse gives 0, so the cast, not the Det set above,
                    // decides which branch runs.
                    int.TryParse(dtrow["LinieType"].ToString(), out tempint);
                    type = (FakturaLineTypes)tempint;

                    string _varenr = dtrow["VareNr"].ToString().Trim();
                    string _varenavn = dtrow["Betegnelse"].ToString();
                    //----------------

                    _runWaitForm.settext1("Validering - [ Behandler Linje " + (rw.Index + 1) + "/" + this.gridLines.Rows.Count + "]..", 10);

                    // A failure in one line is logged, and the row can still be saved with
                    // whatever was changed before the failure.
                    try
                    {
                        //For at hente de linjer, som skal opdateres, skal der hentes fra VAREN.....
                        if (type == FakturaLineTypes.Det)
                        {
                            // The shared product table is loaded only when the cached set has no
                            // VARE table, so rows and later calls reuse it.
                            if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                            {
                                _runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);
                                GlobalVar._dsStaticVare = new DataSet();
                                GlobalVar._dtStaticVare = Landaro.DAL.DBVareFunc.GetVareNewList(0);
                                GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                                GlobalVar._dsStaticVare.AcceptChanges();
                            }

                            DataRow dr = GetVaren(dtrow["VareNr"].ToString(), GlobalVar._dsStaticVare.Tables["VARE"]);

                            if (dr != null)
                            {

                                /*************************************
                                        Er værdierne i rækken ?????
                                **************************************/

                                decimal vantal = 0;
                                // A non-numeric cell counts as 0 for all five amounts, which can
                                // trigger the quantity and discount messages below.
                                if (ToolLib.ToolCase.IsNumeric(dtrow["Antal"].ToString()))
                                    vantal =
                                        System.Convert.ToDecimal(dtrow["Antal"].ToString());

                                decimal vpris = 0;
                                if (ToolLib.ToolCase.IsNumeric(dtrow["Pris"].ToString()))
                                    vpris =
                                        System.Convert.ToDecimal(dtrow["Pris"].ToString());

                                decimal vrabat = 0;
                                if (ToolLib.ToolCase.IsNumeric(dtrow["RabatPct"].ToString()))
                                    vrabat =
                                        System.Convert.ToDecimal(dtrow["RabatPct"].ToString());

                                decimal vialt = 0;
                                if (ToolLib.ToolCase.IsNumeric(dtrow["Ialt"].ToString()))
                                    vialt =
                                        System.Convert.ToDecimal(dtrow["Ialt"].ToString());

                                decimal vmomspct = Convert.ToDecimal(0.00);
                                if (ToolLib.ToolCase.IsNumeric(dtrow["MomsPct"].ToString()))
                                    vmomspct =
                                        System.Convert.ToDecimal(dtrow["MomsPct"].ToString());


                                /***********************************************
                                        Varetype.....
                                ***********************************************/
                                if (dtrow["Varetype"].ToString() != dr["VareType"].ToString() && dr["VareType"].ToString() != "" 
                                    || dtrow["Varetype"].ToString() == ((int)Landaro.Utilities.LagerVareTyper.Emballage).ToString())
                                {
                                    int tmpVareType = 0;
                                    int.TryParse(dr["VareType"].ToString(), out tmpVareType);
                                    dtrow["Varetype"] = tmpVareType;
                                    Landaro.Utilities.LagerVareTyper product_type = (Landaro.Utilities.LagerVareTyper)tmpVareType;
                                    short assemble_product_type_on_lines = 0;

                                    // A master type of Emballage is replaced by the
                                    // assemble_product_type_on_lines inventory setting, so the
                                    // line never keeps Emballage when its master product has it.
                                    if(product_type == Landaro.Utilities.LagerVareTyper.Emballage)
                                    {
                                        assemble_product_type_on_lines = 0;
                                        assemble_product_type_on_lines = Landaro.Parameters.inventory_settings.assemble_product_type_on_lines;

                                        if (tmpVareType != assemble_product_type_on_lines)
                                            tmpVareType = assemble_product_type_on_lines;                                        

                                        product_type = (LagerVareTyper)tmpVareType;

                                        dtrow["Varetype"] = tmpVareType;
                                    }

                                    // Reaching this branch always marks the line for saving, so an
                                    // Emballage line is saved and gets its accounts rewritten on
                                    // every run.
                                    lineupdate = true;
                                }

                                /***********************************************
                                        Finanskonterigerne.....
                                ***********************************************/
                                System.Data.DataTable dt = new System.Data.DataTable();
                                int tmpvaregruppe = 0;
                                bool tmpisint = int.TryParse(dr["Gruppe"].ToString(), out tmpvaregruppe);
                                int tmpkreditorgruppe = 0;
                                // The creditor group is read for the creditor number shown in
                                // cbFakKundeNr at the time of the call.
                                bool tmpiskreditorint = int.TryParse(GetKreditorGruppe(this._dtKreditor, this.cbFakKundeNr.Text).ToString(), out tmpkreditorgruppe);
                                if (tmpisint && tmpiskreditorint)
                                    dt = Landaro.DAL.DBKøbskonteringFunc.GetKøbskonteringskonti(tmpvaregruppe, tmpkreditorgruppe);

                                // With no matching rule row, nothing changes and only msgstr
                                // records the group pair, which shows 0 for a group that did not
                                // parse.
                                if (dt.Rows.Count > 0)
                                {
                                    if (dtrow["VareSalgsFinansNr"].ToString() != dt.Rows[0]["VareKøbFinansNr"].ToString() && dt.Rows[0]["VareKøbFinansNr"].ToString() != "")
                                    {
                                        lineupdate = true;
                                    }
                                    if (dtrow["VareForbrugFinansNr"].ToString() != dt.Rows[0]["LagerRegFinansNr"].ToString() && dt.Rows[0]["LagerRegFinansNr"].ToString() != "")
                                    {
                                        lineupdate = true;
                                    }
                                    if (dtrow["LagerFinansNr"].ToString() != dt.Rows[0]["LagerFinansNr"].ToString() && dt.Rows[0]["LagerFinansNr"].ToString() != "")
                                    {
                                        lineupdate = true;
                                    }

                                    if (lineupdate)
                                    {
                                        dtrow["VareSalgsFinansNr"] = dt.Rows[0]["VareKøbFinansNr"];
                                        dtrow["VareForbrugFinansNr"] = dt.Rows[0]["LagerRegFinansNr"];
                                        dtrow["LagerFinansNr"] = dt.Rows[0]["LagerFinansNr"];

                                        // DBNull and empty rule accounts both become fejlkonto,
                                        // because Convert.ToString returns an empty string for
                                        // DBNull.
                                        if (Convert.ToString(dt.Rows[0]["VareKøbFinansNr"]) == "")
                                            dtrow["VareSalgsFinansNr"] = fejlkonto;
                                        if (Convert.ToString(dt.Rows[0]["LagerRegFinansNr"]) == "")
                                            dtrow["VareForbrugFinansNr"] = fejlkonto;
                                        if (Convert.ToString(dt.Rows[0]["LagerFinansNr"]) == "")
                                            dtrow["LagerFinansNr"] = fejlkonto;
                                    }
                                }
                                else
                                {
                                    msgstr += "\n\r - Fejl i Købskonteringsreglerne for varegruppe: " + tmpvaregruppe + " med kreditorgruppe: " + tmpkreditorgruppe;
                                }


                                /***********************************************
                                        Korriger momsen hvis nødvendigt
                                ***********************************************/
                                decimal momsDecimal = Convert.ToDecimal(0.00);
                                Decimal.TryParse(this.tbMomsPct.Text, out momsDecimal);
                                // The correction runs only when the line rate is 0 and the header
                                // rate parsed from tbMomsPct is above 0.
                                if (vmomspct == Convert.ToDecimal(0.00) && momsDecimal > Convert.ToDecimal(0.00))
                                {
                                    System.Data.DataTable dtProd = new System.Data.DataTable();

                                    using (Landaro.DAL.db_conn dbconn = new Landaro.DAL.db_conn(this.Name))
                                    {
                                        dtProd = Landaro.DAL.db_products_func.get_product_by_no(dr["VareNr"].ToString(), _product_active_if_not_active, dbconn.da, dbconn.cn);
                                    }

                                    if (dtProd.Rows.Count > 0)
                                    {
                                        int _tempSalesTaxType = -1;
                                        int.TryParse(dtProd.Rows[0]["Kobsmomskode"].ToString(), out _tempSalesTaxType);

                                        if (_tempSalesTaxType == (int)Enum_SalesTaxTypes.FuldMoms)
                                        {
                                            dtrow["MomsPct"] = momsDecimal;
                                            // Full VAT on top: Ialt 200 at 25 % gives 50.00.
                                            decimal tMoms = vialt * momsDecimal / 100;
                                            dtrow["Moms"] = Math.Round(tMoms, 2, MidpointRounding.AwayFromZero);
                                            lineupdate = true;
                                        }
                                        else if (_tempSalesTaxType == (int)Enum_SalesTaxTypes.UnderMoms)
                                        {
                                            dtrow["MomsPct"] = momsDecimal;
                                            // VAT included: Ialt 125 at 25 % gives 125 − 125 /
                                            // 1.25 = 25.00.
                                            decimal tMoms = (vialt - (vialt / (1 + (momsDecimal / 100))));
                                            dtrow["Moms"] = Math.Round(tMoms, 2, MidpointRounding.AwayFromZero);
                                            lineupdate = true;
                                        }
                                        else if (_tempSalesTaxType == (int)Enum_SalesTaxTypes.Momsfritaget)
                                        {
                                            dtrow["MomsPct"] = Convert.ToDecimal(0.00);
                                            dtrow["Moms"] = Convert.ToDecimal(0.00);
                                            lineupdate = true;
                                        }
                                    }
                                    else
                                    {
                                        msg += "\n\r - Momsudregning på linjen mangler!";
                                    }
                                }

                                /***********************************************
                                        Antal
                                ***********************************************/
                                if (vantal == Decimal.Zero)
                                {
                                    msg = msg + "\n\r - Antal må ikke være 0";
                                }
                                //-------------------------
                                Decimal _total = Convert.ToDecimal(0.00);
                                // The rounded expected total must match Ialt exactly: 2 × 50 × 0.9
                                // = 90.00, so an Ialt of 90.01 adds the discount message.
                                _total = Math.Round(vantal * vpris * (Decimal.One - vrabat / 100), 2, MidpointRounding.AwayFromZero);
                                if (_total != vialt)
                                {
                                    msg = msg + "\n\r - Fejl i rabatten";
                                }

                            }
                            else // vare ikke fundet
                            {
                                msg = msg + "\n\r - Vare findes ikke eller er ikke sat til aktiv";
                            }

                        }
                        else if (type == FakturaLineTypes.Com)
                        {

                        }
                    }
                    catch (Exception e)
                    {
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew.cs Validate_InvoiceLines (#str_linietype)", e, "");
                    }

                    //-------------
                    // Update af linje
                    if (!string.IsNullOrEmpty(rw.Cells["id"].Text) & lineupdate)
                    {
                        _runWaitForm.settext1("Validering - [ Update Linje " + (rw.Index + 1) + "/" + this.gridLines.Rows.Count + "]..", 10);

                        int pos_kobline = -1;
                        int index = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(dtrow);
                        // A row not found in PurchLine_TMP gives -1 and is not saved.
                        int.TryParse(_dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(dtrow).ToString(), out pos_kobline);

                        if (pos_kobline != -1)
                            _currentrecord = ToolLib.DbFunctionsAll.DoUpdate(_dsLines.Tables["PurchLine_TMP"], pos_kobline, 1, true, "Id");
                    }
                    //-------------
                }
                }
                finally
                {
                _runWaitForm.Close();
                _runWaitForm.Dispose();
                }
            }
            #endregion


            #region Validering før bogføring af købsfaktura

            if (_validate)
            {
                // An empty line table blocks posting by itself, and the per-line checks below are
                // then skipped.
                if (_dsLines.Tables["PurchLine_TMP"].Rows.Count == 0)
                {
                    error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kan ikke bogføres! Fejl/magler i fakturalinjer", error_msg_sb);
                    res = false;
                }

                // With the FI/OCR checkbox ticked, each of the three fields must be non-empty.
                if (cbDanOCRLinje.Checked)
                {
                    if (this.cbIndbetalArt.Text == "")
                    {
                        error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("FI linje er ikke korrekt udfyldt!! OCR type mangler", error_msg_sb);
                        res = false;
                    }
                    if (this.tbFIK_ID.Text == "")
                    {
                        error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("FI linje er ikke korrekt udfyldt!! Identifikation mangler", error_msg_sb);
                        res = false;
                    }
                    if (this.tbCreditorNoOCR.Text == "")
                    {
                        error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("FI linje er ikke korrekt udfyldt!! Kreditor nr. mangler", error_msg_sb);
                        res = false;
                    }
                }

                // Check for workorder fakturalines
                _isProjectLines = false;
                _isWorkorderLines = false;
                if (_dsLines.Tables["PurchLine_TMP"].Rows.Count > 0)
                {
                    int _tempcount = 0;
                    // Every row of PurchLine_TMP is checked in table order, and _tempcount is its
                    // 1-based number in the messages.
                    foreach (DataRow rw in _dsLines.Tables["PurchLine_TMP"].Rows)
                    {
                        _tempcount++;

                        decimal _tempantal = 0;
                        decimal.TryParse(rw["Antal"].ToString(), out _tempantal);

                        decimal _temppris = 0;
                        decimal.TryParse(rw["Pris"].ToString(), out _temppris);

                        decimal _temprabat = 0;
                        decimal.TryParse(rw["RabatPct"].ToString(), out _temprabat);

                        decimal _tempialt = 0;
                        decimal.TryParse(rw["Ialt"].ToString(), out _tempialt);

                        decimal _tempmoms = Convert.ToDecimal(0.00);
                        Decimal.TryParse(rw["Moms"].ToString(), out _tempmoms);

                        decimal _tempmomspct = Convert.ToDecimal(0.00);
                        Decimal.TryParse(rw["MomsPct"].ToString(), out _tempmomspct);


                        Decimal _total = Convert.ToDecimal(0.00);
                        // The arithmetic total, rounded to 2 decimals, must equal Ialt: 4 × 12.50
                        // × 0.80 = 40.00.
                        _total = Math.Round(_tempantal * _temppris * ((100 - _temprabat) / 100), 2, MidpointRounding.AwayFromZero);

                        if (_total != _tempialt)
                        {
                            error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Linje " + _tempcount + ": " + Environment.NewLine + "(antal * pris) afviger fra ialt.", error_msg_sb);
                            res = false;
                        }

                        // Check for workorder fakturalines
                        int tempint = 0;
                        int.TryParse(rw["arbj_proj_type"].ToString(), out tempint);

                        // In this overload a work order line only needs a non-empty Proj_hvd_id;
                        // the id is not checked against any table, and the error message carries
                        // no line number.
                        if ((ArbJobType_Markup_M)tempint == ArbJobType_Markup_M.ordre)
                        {
                            if (rw["Proj_hvd_id"].ToString() != "")
                            {
                                _isWorkorderLines = true;
                            }
                            else if (rw["Proj_hvd_id"].ToString() == "")
                            {
                                error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved arbejdsordre nummer angivelse", error_msg_sb);
                                res = false;
                            }
                        }
                        else if ((ArbJobType_Markup_M)tempint == ArbJobType_Markup_M.projekt)
                        {
                            // Both project id and art id filled sets the project flag; only one
                            // filled adds a message naming the missing one; both empty passes
                            // silently.
                            if (rw["Proj_hvd_id"].ToString() != "" && rw["art_id"].ToString() != "")
                            {
                                _isProjectLines = true;
                            }
                            if (rw["Proj_hvd_id"].ToString() != "" && rw["art_id"].ToString() == "")
                            {
                                error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved projekt art angivelse", error_msg_sb);
                                res = false;
                            }
                            if (rw["Proj_hvd_id"].ToString() == "" && rw["art_id"].ToString() != "")
                            {
                                error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved projekt nummer angivelse", error_msg_sb);
                                res = false;
                            }
                        }
                    }
                }
            }
            //-----------
            #endregion

            return res;
        }

    }
}
