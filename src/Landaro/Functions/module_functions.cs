/*
 * Builds a temporary invoice from data supplied by another module in three stages: a header row,
 * its lines, and a recalculation of the header from those lines. create_invoice_head_from_module
 * fills one FAKHVD_TMP row from the single source header row, resolving the document number, VAT
 * rate, tax code, payment terms, exchange rate and origin labels. It then inserts the row on a
 * plain connection or inside the global transaction. create_invoice_from_module runs the line
 * stage and the recalculation only after it gets a positive post id and exactly one header row
 * back.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Landaro.Utilities;
using Landaro.DAL;
using SplashScreen;
using ToolLib;
using GlobalCacheAll;


namespace Landaro.Functions
{
    public partial class module_functions
    {          
        #region module funktioner

        /// <summary>
        /// Returns true only when the header was inserted, the line stage reported success through
        /// its out flag, and the header recalculation succeeded. _bilagsNr and _postId carry the
        /// header's number and id back even when a later stage fails. Exceptions thrown by the
        /// header stage are rethrown, not turned into false.
        /// </summary>
        public static bool create_invoice_from_module(int _bilagstype, out int _bilagsNr, DataTable _dtHvdFrom,
                                                          DataTable _dtLineFrom, DataTable _dtTempLine, 
                                                          FakturaCreatedFrom _createdFrom, int _projNr, 
                                                          decimal _slutRabatProcent, ProjectInvoiceType _invoiceType,
                                                          string _popup_text_to_invoice, SqlConnectTranactionsType _sqlType, 
                                                          DateTime delivery_date, out int _postId, bool _with_loader)
        {                        
            // Out values start at 0. The header call overwrites both, and its own reset means a
            // run without a single source row reports 0 for each.
            _bilagsNr = 0;            
            bool _doWork = false;            
            _postId = 0;
            _bilagsNr = 0;

            DataTable _dtHeadTemp = create_invoice_head_from_module(_bilagstype, out _bilagsNr,
                                                                           _dtHvdFrom, _createdFrom, _projNr, 
                                                                           _slutRabatProcent, _invoiceType, 
                                                                           _popup_text_to_invoice, _sqlType, out _postId, _with_loader);

            // When the header insert throws, the header method catches it and clears its table, so
            // Rows.Count is 0 here. A zero post id also stops the chain, for example when the
            // source had no single row or the identity lookup returned nothing parseable.
            if (_postId > 0 && _dtHeadTemp.Rows.Count == 1)
            {                
                _doWork = false;                

                // The line stage receives the finished header table plus the document number and
                // post id. Its out flag, not the returned table, decides whether the header is
                // recalculated.
                DataTable _dtLineTemp = create_invoice_line_from_module(_dtHeadTemp, _dtLineFrom, _dtTempLine, _createdFrom, _bilagstype, _bilagsNr, _postId, _sqlType, out _doWork, delivery_date, _with_loader);

                if (_doWork)
                {                
                    _doWork = false;
                    // The header is recalculated from the created lines, and that call's result
                    // becomes this method's result.
                    _doWork = calculate_and_update_invoice_head(_dtHeadTemp, _dtLineTemp, _sqlType, _with_loader);
                }               
            }
            else
            {
                _doWork = false; 
            }

            return _doWork;
        }

        /// <summary>
        /// Returns a FAKHVD_TMP-shaped table holding the new header row. The table is empty when
        /// the source does not have exactly one row or when the insert failed. The optional wait
        /// form is shown before any database work and closed on both the normal and the exception
        /// path.
        /// </summary>
        public static DataTable create_invoice_head_from_module(int _bilagstype, out int _bilagsNr, DataTable _dtHvdFrom,
                                                                    FakturaCreatedFrom _createdFrom, int _projNr,
                                                                    decimal _slutRabatProcent, ProjectInvoiceType _invoiceType,
                                                                    string _popup_text_to_invoice, SqlConnectTranactionsType _sqlType,
                                                                    out int _postId, bool _with_loader)
        {            
            // One db_conn serves every lookup here; its data adapter conn.da is passed to each
            // helper, and the using block disposes the connection on every exit.
            using (db_conn conn = new db_conn())
            {                
                CWaitFormSmall _dlg2 = new CWaitFormSmall();

                // Without the loader, the form is disposed straight away and never shown, which is
                // why both later close calls are guarded by the same flag.
                if (_with_loader)
                {
                    _dlg2.Show();
                    _dlg2.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                    _dlg2.settext1("Opretter faktura.");
                }
                else
                    _dlg2.Dispose();

                DataTable _dtHeadTemp;
                try
                {
                _bilagsNr = 0;
                _postId = 0;
                // Starts from an empty table with the FAKHVD_TMP schema, so values assigned to the
                // new row are converted to the insert target's column types.
                _dtHeadTemp = db_get_empty_tables_func.get_empty_table(conn.da, "FAKHVD_TMP");

                // Exactly one source row is required. With zero or several rows nothing is built,
                // and the method returns an empty table with post id 0.
                if (_dtHvdFrom.Rows.Count == 1)
                {
                    // The debtor is looked up by the invoice customer number and used later for
                    // the fallback VAT code and the email settings. An unmatched customer gives an
                    // empty table, and both later steps check for that.
                    DataTable _dtDebitor = db_debitor_func.get_debitor_by_debitor_no(_dtHvdFrom.Rows[0]["FakKundeNr"].ToString(), conn.da);
                                        
                    _bilagsNr = 0;
                    // Document types 0 to 5 all draw the next number with the same series
                    // arguments. Any other type leaves _bilagsNr at 0, and the header is still
                    // built with that number.
                    switch (_bilagstype)
                    {
                        case 0:
                            _bilagsNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", conn.da);
                            break;
                        case 1:
                            _bilagsNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", conn.da);
                            break;
                        case 2:
                            _bilagsNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", conn.da);
                            break;
                        case 3:
                            _bilagsNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", conn.da);
                            break;
                        case 4:
                            _bilagsNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", conn.da);
                            break;
                        case 5:
                            _bilagsNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", conn.da);
                            break;
                    }

                    DataRow dr = _dtHeadTemp.NewRow();
                    dr["Company"] = GlobalVar.ActiveId;
                    dr["BilagsType"] = _bilagstype;
                    dr["BilagsNr"] = _bilagsNr;
                    dr["Locked"] = false;
                    dr["LockedBy"] = "";
                    // Document, due and delivery dates all start as today; the payment step
                    // further down sets a due date from the terms.
                    dr["BilagsDato"] = DateTime.Now.Date;
                    dr["ForFaldsDato"] = DateTime.Now.Date;
                    dr["LeveringsDato"] = DateTime.Now.Date;
                    dr["FakKundeNr"] = _dtHvdFrom.Rows[0]["FakKundeNr"].ToString();
                    dr["FakKundeNavn"] = _dtHvdFrom.Rows[0]["FakKundeNavn"].ToString();
                    dr["FakKundeAtt"] = _dtHvdFrom.Rows[0]["FakKundeAtt"].ToString();
                    dr["FakKundeAdr1"] = _dtHvdFrom.Rows[0]["FakKundeAdr1"].ToString();
                    dr["FakKundeAdr2"] = _dtHvdFrom.Rows[0]["FakKundeAdr2"].ToString();
                    dr["FakKundePostNr"] = _dtHvdFrom.Rows[0]["FakKundePostNr"].ToString();
                    dr["FakKundeBy"] = _dtHvdFrom.Rows[0]["FakKundeBy"].ToString();
                    dr["FakKundeLand"] = _dtHvdFrom.Rows[0]["FakKundeLand"].ToString();
                    dr["FakKundeGruppe"] = _dtHvdFrom.Rows[0]["FakKundeGruppe"].ToString();
                    dr["FakKundeFinansKonto"] = _dtHvdFrom.Rows[0]["FakKundeFinansKonto"].ToString();
                    dr["FakKundeDim"] = _dtHvdFrom.Rows[0]["FakKundeDim"].ToString();
                    dr["LevKundeNr"] = _dtHvdFrom.Rows[0]["LevKundeNr"].ToString();
                    dr["LevKundeNavn"] = _dtHvdFrom.Rows[0]["LevKundeNavn"].ToString();
                    dr["LevKundeAtt"] = _dtHvdFrom.Rows[0]["LevKundeAtt"].ToString();
                    dr["LevKundeAdr1"] = _dtHvdFrom.Rows[0]["LevKundeAdr1"].ToString();
                    dr["LevKundeAdr2"] = _dtHvdFrom.Rows[0]["LevKundeAdr2"].ToString();
                    dr["LevKundePostNr"] = _dtHvdFrom.Rows[0]["LevKundePostNr"].ToString();
                    dr["LevKundeBy"] = _dtHvdFrom.Rows[0]["LevKundeBy"].ToString();
                    dr["LevKundeGruppe"] = _dtHvdFrom.Rows[0]["LevKundeGruppe"].ToString();
                    dr["LevKundeEmail"] = _dtHvdFrom.Rows[0]["LevKundeEmail"].ToString();
                    dr["LevKundeTlf"] = _dtHvdFrom.Rows[0]["LevKundeTlf"].ToString();
                    dr["LevKundeMobil"] = _dtHvdFrom.Rows[0]["LevKundeMobil"].ToString();
                    dr["Levering"] = _dtHvdFrom.Rows[0]["Levering"].ToString();
                    dr["OrdreNr"] = _dtHvdFrom.Rows[0]["OrdreNr"].ToString();
                    dr["DebPrisKode"] = _dtHvdFrom.Rows[0]["DebPrisKode"].ToString();
                    dr["Valuta"] = _dtHvdFrom.Rows[0]["Valuta"].ToString();
                    // The currency code is kept for both the VAT account lookup and the exchange
                    // rate lookup below.
                    string _dtValuta = _dtHvdFrom.Rows[0]["Valuta"].ToString();
                    int _stdMomsKtoNr = GlobalVar.ActiveStdMomsKode;
                    dr["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                    dr["MomsKode"] = _dtHvdFrom.Rows[0]["MomsKode"].ToString();
                    DataTable _dtVAT = new DataTable();
                    // The standard VAT account number from the active settings, combined with the
                    // invoice currency, selects a VAT account. Its MomsPct is the rate used until
                    // a tax code is considered.
                    _dtVAT = db_VAT_accounts_func.get_VAT_account(_stdMomsKtoNr, _dtValuta, conn.da);
                    // A rate is taken only when exactly one account matches and MomsKode is
                    // positive. Otherwise the rate is 0.00, and it is also 0.00 if reading the
                    // code or the rate throws, for example because a column does not hold the cast
                    // type.
                    if (_dtVAT.Rows.Count == 1)
                    {
                        try
                        {
                            if ((int)dr["MomsKode"] > 0)
                            {
                                dr["MomsPct"] = (decimal)_dtVAT.Rows[0]["MomsPct"];
                            }
                            else
                            {
                                dr["MomsPct"] = 0.00m;
                            }                           
                        }
                        catch
                        {
                            dr["MomsPct"] = 0.00m;
                        }
                    }
                    else
                    {
                        dr["MomsPct"] = 0.00m;
                    }

                    #region Moms code
                    DataTable get_all_tax_code_dt = new DataTable();
                    // All sales tax codes are loaded once, then searched in memory for the
                    // header's own code or the debtor's fallback code.
                    get_all_tax_code_dt = db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.Salg, conn.da);

                    if (get_all_tax_code_dt.Rows.Count > 0)
                    {
                        int _tax_code = 0;
                        // A missing or non-numeric tax_code in the source leaves _tax_code at 0,
                        // which counts as no explicit code and sends the lookup to the debtor.
                        if (_dtHvdFrom.Rows[0]["tax_code"] != DBNull.Value)
                            int.TryParse(_dtHvdFrom.Rows[0]["tax_code"].ToString(), out _tax_code);

                        DataTable tax_code_dt = new DataTable("tax_code_tmp");
                        int hvd_tax_code = 0;

                        if (_tax_code > 0)
                            hvd_tax_code = _tax_code;

                        decimal hvd_vat_rate = 0.00m;                        

                        // Tax code handling runs only when the temp header table has a tax_code
                        // column. Without that column the row's tax_code is never assigned, while
                        // an empty code list sets it to DBNull.
                        if (GlobalFunctionsFunc.ContainColumn("tax_code", _dtHeadTemp))
                        {
                            
                            if (get_all_tax_code_dt.Rows.Count > 0)
                            {                                
                                // Copy followed by Clear gives an empty table with the tax code
                                // schema, so tax_code_dt holds no rows until a lookup replaces it.
                                tax_code_dt = get_all_tax_code_dt.Copy();                                
                                tax_code_dt.Clear();

                                // The source header's own code wins; the debtor's vat_code is used
                                // only when the source code is 0 or less.
                                if (hvd_tax_code > 0)
                                {
                                    dr["tax_code"] = hvd_tax_code;
                                    tax_code_dt = db_tax_code_func.get_tax_code_from_table(get_all_tax_code_dt, hvd_tax_code);

                                    if (tax_code_dt != null)
                                    {
                                       
                                        // When the code does not match exactly one row, the rate
                                        // falls back to 0. An offset account is read only when
                                        // at least one row exists.
                                        if (tax_code_dt.Rows.Count == 1)
                                            decimal.TryParse(tax_code_dt.Rows[0]["vat_rate"].ToString(), out hvd_vat_rate);
                                        else
                                            hvd_vat_rate = 0.00m;

                                        string _vat_import_offset_account = "";
                                        if (tax_code_dt.Rows.Count > 0 && tax_code_dt.Rows[0]["vat_import_offset_account"] != DBNull.Value)
                                            _vat_import_offset_account = tax_code_dt.Rows[0]["vat_import_offset_account"].ToString();

                                        // A code with an import offset account forces the rate to
                                        // 0 regardless of its vat_rate. For example, a code with
                                        // rate 25 and a non-empty offset account yields MomsPct 0,
                                        // while the same code without an account yields 25. Either
                                        // way this replaces the rate set in the VAT account step.
                                        if (_vat_import_offset_account != "") 
                                            dr["MomsPct"] = 0.00m;
                                        else
                                            dr["MomsPct"] = hvd_vat_rate;
                                    }
                                }
                                else if (!(hvd_tax_code > 0))
                                {
                                    // The debtor's vat_code is tried when the source gave no code.
                                    // An empty debtor lookup, a null code or a code of 0 or less
                                    // sets tax_code to DBNull and keeps the rate from the VAT
                                    // account step.
                                    if (_dtDebitor.Rows.Count > 0 && _dtDebitor.Rows[0]["vat_code"] != DBNull.Value)
                                    {
                                        int.TryParse(_dtDebitor.Rows[0]["vat_code"].ToString(), out hvd_tax_code);

                                        if (hvd_tax_code > 0)
                                        {
                                            dr["tax_code"] = hvd_tax_code;
                                            
                                            tax_code_dt = db_tax_code_func.get_tax_code_from_table(get_all_tax_code_dt, hvd_tax_code);
                                            if (tax_code_dt != null)
                                            {                                                
                                                // Same exact-match rate rule and offset-account
                                                // override as for the source header's code.
                                                if (tax_code_dt.Rows.Count == 1)
                                                    decimal.TryParse(tax_code_dt.Rows[0]["vat_rate"].ToString(), out hvd_vat_rate);
                                                else
                                                    hvd_vat_rate = 0.00m;

                                                string _vat_import_offset_account = "";
                                                if (tax_code_dt.Rows.Count > 0 && tax_code_dt.Rows[0]["vat_import_offset_account"] != DBNull.Value)
                                                    _vat_import_offset_account = tax_code_dt.Rows[0]["vat_import_offset_account"].ToString();

                                                if (_vat_import_offset_account != "")
                                                    dr["MomsPct"] = 0.00m;
                                                else
                                                    dr["MomsPct"] = hvd_vat_rate;
                                            }
                                        }
                                        else
                                            dr["tax_code"] = DBNull.Value;
                                    }
                                    else
                                        dr["tax_code"] = DBNull.Value;
                                }
                                else
                                    dr["tax_code"] = DBNull.Value;
                            }
                        }
                    }
                    else                    
                        dr["tax_code"] = DBNull.Value; 

                    #endregion Moms code

                    try
                    {
                        string g_payment_text = "";
                        DateTime ExpiryDate = DateTime.Today;

                        int _termNo = -1;

                        // int.TryParse writes 0 on failure, so an empty or non-numeric BetalBetNr
                        // becomes term 0, not the initial -1. The value -1 appears only when this
                        // block throws.
                        int.TryParse(_dtHvdFrom.Rows[0]["BetalBetNr"].ToString(), out _termNo);


                        // The stored term number, its text and the due date all come from this one
                        // parsed value.
                        g_payment_text = @global.get_payment_text(_termNo, null);

                        dr["BetalBetNr"] = _termNo;
                        dr["BetalBetTxt"] = g_payment_text;

                        #region payent
                        // The due date is computed from the term number starting at today, not
                        // from the document date column.
                        dr["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(_termNo, DateTime.Today, conn.da); 
                        #endregion                        
                    }
                    catch
                    {
                        // Any failure here resets the terms to -1 with no text and a due date of
                        // today, so the header can still be inserted.
                        dr["BetalBetNr"] = -1;
                        dr["BetalBetTxt"] = "";
                        dr["ForfaldsDato"] = DateTime.Today;
                    }

                    
                    DataTable _dtKurs = new DataTable();
                    _dtKurs = db_currency_func.get_currency_by_code(_dtValuta, conn.da);
                    try
                    {
                        // The rate is taken from the currency only when exactly one currency
                        // matches. No match, several matches or a failed cast all fall back to
                        // 100.00.
                        if (_dtKurs.Rows.Count == 1)
                        {
                            dr["Kurs"] = (decimal)_dtKurs.Rows[0]["Kurs"];
                        }
                        else
                        {
                            dr["Kurs"] = 100.00m;
                        }
                    }
                    catch
                    {
                        dr["Kurs"] = 100.00m;
                    }

                    // The header is inserted with every total, including the RV variants, at 0.
                    // create_invoice_from_module recalculates the header from the created lines
                    // afterwards, and the end discount percent is stored as passed in.
                    dr["Subtotal"] = 0.00m;
                    dr["BundRabatPct"] = _slutRabatProcent;
                    dr["Fragt"] = 0.00m;
                    dr["Momspligtigt"] = 0.00m;
                    dr["Moms"] = 0.00m;
                    dr["Ialt"] = 0.00m;
                    dr["Alfa1"] = "";
                    dr["SubtotalRV"] = 0.00m;
                    dr["MomspligtigtRV"] = 0.00m;
                    dr["MomsRV"] = 0.00m;
                    dr["IaltRV"] = 0.00m;
                    dr["m_date"] = DBNull.Value;
                    // Creation stamps use the current time and user, while the modification fields
                    // stay null for a new row.
                    dr["c_date"] = DateTime.Now;
                    dr["m_by"] = DBNull.Value;
                    dr["c_by"] = GlobalVar._CurrentUserId;


                    // The origin decides the Alfa1 label, the stored CreatedFrom value and where
                    // Alfa3 comes from. For example, Projekt with _projNr 1234 gives "Projekt
                    // 1234", and _projNr 0 gives just "Projekt". An origin outside these six cases
                    // leaves CreatedFrom unset and Alfa1 empty.
                    switch (_createdFrom)
                    {
                        case FakturaCreatedFrom.Abonnement:
                            dr["Alfa1"] = (_projNr != 0 ? "Abonnement " + _projNr.ToString() : "Abonnement");
                            dr["CreatedFrom"] = (int)FakturaCreatedFrom.Abonnement;
                            dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            break;
                        case FakturaCreatedFrom.Arbejdsordre:
                            // Work order settings are loaded for the active company and current
                            // user before wo_titel_to_text2 is read, because that flag decides
                            // whether the task title replaces Alfa3.
                            Parameters.workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                            dr["Alfa1"] = (_projNr != 0 ? "Arbejdsordre " + _projNr.ToString() : "Arbejdsordre");
                            dr["CreatedFrom"] = (int)FakturaCreatedFrom.Arbejdsordre;
                            dr["Dim"] = _dtHvdFrom.Rows[0]["Dim"].ToString();
                            if (Parameters.workorder_settings.wo_titel_to_text2)
                            {
                                try
                                {
                                    string opg_tit = _dtHvdFrom.Rows[0]["OpgTitle"].ToString();
                                    string alfa3 = "";
                                    if (opg_tit != "")
                                    {
                                        // Titles longer than 40 characters are cut to their first
                                        // 40, and trailing spaces are then trimmed, so a
                                        // 45-character title keeps characters 0 to 39. An empty
                                        // title, or any failure while reading it, falls back to
                                        // the source Alfa3.
                                        if (opg_tit.Length > 40)
                                            alfa3 = opg_tit.Substring(0, 40);
                                        else
                                            alfa3 = opg_tit;
                                    }
                                    else
                                        alfa3 = _dtHvdFrom.Rows[0]["Alfa3"].ToString();


                                    dr["Alfa3"] = alfa3.TrimEnd();
                                }
                                catch
                                {
                                    dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                                }
                            }
                            else
                            {
                                dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            }
                            break;
                        case FakturaCreatedFrom.Service:
                            dr["Alfa1"] = (_projNr != 0 ? "Service " + _projNr.ToString() : "Service");
                            dr["CreatedFrom"] = (int)FakturaCreatedFrom.Service;
                            dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            break;
                        case FakturaCreatedFrom.Pos:
                            dr["Alfa1"] = (_projNr != 0 ? "Pos " + _projNr.ToString() : "Pos");
                            dr["CreatedFrom"] = (int)FakturaCreatedFrom.Pos;
                            dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            break;
                        case FakturaCreatedFrom.Projekt:
                            dr["Alfa1"] = (_projNr != 0 ? "Projekt " + _projNr.ToString() : "Projekt");
                            dr["CreatedFrom"] = (int)FakturaCreatedFrom.Projekt;
                            // Of all the origins, only project invoices record the source header's
                            // id in hvd_id.
                            dr["hvd_id"] = _dtHvdFrom.Rows[0]["id"];
                            dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            break;
                        case FakturaCreatedFrom.RNota:
                            dr["Alfa1"] = (_projNr != 0 ? "R-Nota " + _projNr.ToString() : "R-Nota");
                            dr["CreatedFrom"] = (int)FakturaCreatedFrom.RNota;
                            dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            break;
                    }

                    dr["Alfa2"] = _dtHvdFrom.Rows[0]["Alfa2"].ToString();
                    dr["VægtIalt"] = _dtHvdFrom.Rows[0]["VægtIalt"].ToString();
                    dr["TransaktionsArt"] = "F";
                    dr["TransportMåde"] = _dtHvdFrom.Rows[0]["TransportMåde"].ToString();
                    dr["ProjNr"] = _projNr;
                    dr["KontantRabat"] = _dtHvdFrom.Rows[0]["KontantRabat"].ToString();
                    dr["EkspNr"] = _dtHvdFrom.Rows[0]["EkspNr"].ToString();
                    dr["Kasse"] = _dtHvdFrom.Rows[0]["Kasse"].ToString();
                    dr["PBSNr"] = _dtHvdFrom.Rows[0]["PBSNr"].ToString();
                    dr["EDato"] = DateTime.Now;
                    dr["PDFViaEmail"] = _dtHvdFrom.Rows[0]["PDFViaEmail"];
                    bool send_email = false;
                    bool.TryParse(_dtHvdFrom.Rows[0]["PDFEmail"].ToString(), out send_email);
                    dr["PDFEmail"] = _dtHvdFrom.Rows[0]["PDFEmail"].ToString();

                    // Email settings are copied only when the debtor was found; otherwise those
                    // columns keep whatever the new row holds.
                    if (_dtDebitor.Rows.Count != 0)
                    {
                        dr["email_s_offer"] = _dtDebitor.Rows[0]["email_s_offer"].ToString();
                        dr["email_s_order"] = _dtDebitor.Rows[0]["email_s_order"].ToString();
                        dr["email_s_delivery_note"] = _dtDebitor.Rows[0]["email_s_delivery_note"].ToString();
                        dr["email_s_book"] = _dtDebitor.Rows[0]["email_s_book"].ToString();
                    }

                    bool OIO = false;
                    // bool.TryParse leaves false for empty or non-boolean text, and DBNull
                    // converts to empty text, so both flags default to false.
                    bool.TryParse(_dtHvdFrom.Rows[0]["OIO_invoice"].ToString(), out OIO);
                    dr["OIO_invoice"] = OIO;

                    bool PrintInvoice = false;
                    bool.TryParse(_dtHvdFrom.Rows[0]["print_invoice"].ToString(), out PrintInvoice);
                    dr["print_invoice"] = PrintInvoice;

                    dr["Betalingskontrol"] = _dtHvdFrom.Rows[0]["Betalingskontrol"].ToString();
                    dr["FIK_ID"] = _dtHvdFrom.Rows[0]["FIK_ID"].ToString();
                    dr["EANNr"] = _dtHvdFrom.Rows[0]["EANNr"].ToString();
                    dr["EANKontakt"] = _dtHvdFrom.Rows[0]["EANKontakt"].ToString();
                    dr["KundeReference"] = _dtHvdFrom.Rows[0]["KundeReference"].ToString();
                    string dt_OrdreReference = _dtHvdFrom.Rows[0]["OrdreReference"].ToString();

                    dr["OrdreReference"] = _dtHvdFrom.Rows[0]["OrdreReference"].ToString();
                    dr["FinansKontoNo"] = _dtHvdFrom.Rows[0]["FinansKontoNo"].ToString();

                    OrdreStatus ordreState = OrdreStatus.Order;
                    ordreState = OrdreStatus.Invoiced;
                    // The header is stored directly as invoiced, with both the status description
                    // and its numeric id.
                    dr["OrdreStatus"] = SystemEnums.GetDescription(ordreState);
                    dr["OrdreStatus_id"] = (int)ordreState;

                    dr["invoice_type"] = (int)_invoiceType;
                    dr["popuptext_invoice"] = _popup_text_to_invoice;
                    dr["excise_tax_hvd"] = _dtHvdFrom.Rows[0]["excise_tax_hvd"].ToString();
                    dr["excise_tax_hvd_RV"] = _dtHvdFrom.Rows[0]["excise_tax_hvd_RV"].ToString();

                    dr["is_not_detail_invoice"] = false;
                    dr["not_detail_line_text"] = "";
                    dr["not_detail_line_amount"] = 0.00m;


                    int department = 0;
                    // A missing or non-numeric department becomes 0.
                    int.TryParse(_dtHvdFrom.Rows[0]["department"].ToString(), out department);
                    dr["department"] = department;
                    

                    // The row is added and accepted so the table handed to the insert helpers
                    // holds exactly this one unchanged row.
                    _dtHeadTemp.Rows.Add(dr);
                    _dtHeadTemp.AcceptChanges();

                    try
                    {
                        // Plain connect uses the value returned by DoInsert as the post id.
                        // Transaction mode inserts through the global transaction connection, then
                        // reads the table's identity and writes it back into the row. Any other
                        // _sqlType inserts nothing and leaves the post id at 0, which stops
                        // create_invoice_from_module.
                        if (_sqlType == SqlConnectTranactionsType.normal_connect)
                        {
                            int _insert_hvd_temp = DbFunctionsAll.DoInsert(_dtHeadTemp,0,1,true);
                            _postId = _insert_hvd_temp;
                        }
                        else if (_sqlType == SqlConnectTranactionsType.with_transaction)
                        {


                            int _insert_hvd_temp = DbFunctionsAll.DoInsertTA(_dtHeadTemp, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            
                            _postId = 0;                            
                            DB_ToolBox db_tools = new DB_ToolBox();
                            string maxId = db_tools.GetIdentityFromTable("FAKHVD_TMP");
                            int.TryParse(maxId, out _postId);
                            // The id is written back so the returned header row carries the new id
                            // for the line stage and the recalculation.
                            _dtHeadTemp.Rows[0]["id"] = _postId;
                            _dtHeadTemp.AcceptChanges();
                        }
                    }
                    catch
                    {
                        // Insert failures are swallowed here. Clearing the rows makes the caller
                        // see zero rows and skip the line stage.
                        _dtHeadTemp.Rows.Clear();
                    }
                }
                }
                catch
                {
                    // Lookup or mapping failures close the wait form before rethrowing. The bare
                    // throw passes the original exception and stack trace to the caller.
                    if (_with_loader)
                    {
                        _dlg2.CloseWaitForm(10);
                        _dlg2.Dispose();
                    }
                    throw;
                }

                // On a normal exit the form is closed the same way as on the error path, again
                // only when it was shown.
                if (_with_loader)
                {
                    _dlg2.CloseWaitForm(10);
                    _dlg2.Dispose();
                }                

                return _dtHeadTemp;
            }
        }        
        #endregion
    }
}
