/*
 * Creates a work order from another module's data in three steps: build and insert a header, add
 * the lines, then recalculate the header from header and lines. create_workorder_from_module
 * drives this. It calls the header method, which fills one OPGHVD_TMP-shaped row from the first
 * row of the source table, adds VAT, payment, currency and work order settings, inserts it
 * directly or inside the shared GlobalVar transaction, and returns the table with the new id
 * written back. Lines and totals run only when that table holds exactly one row and the id is
 * positive, and the final result is true only if both later steps succeed.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using System.Data;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Parameters;

using ToolLib;



namespace Landaro.Functions
{
    public partial class WoFunctions : IDisposable
    {
        /// <summary>
        /// cn and da are filled by reference in the constructor; the static methods below do not
        /// use them and open their own db_conn instead.
        /// </summary>
        SqlConnection cn;
        SqlDataAdapter da;
        string defaultSQL = @"SELECT * FROM Companies";

        /// <summary>
        /// Sets the shared database name first, then opens the connection and adapter through
        /// DB_ToolBox with defaultSQL as the query.
        /// </summary>
        public WoFunctions()
        {
            DatabaseAll.DatabaseName = "DBCON";
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da ,"WoFunctions.cs WoFunctions");
        }

        /// <summary>
        /// Runs header, lines and totals in that order. _wo_annex_no and _wo_id come from the
        /// header step: the order number and the new header id, both 0 when no header was built.
        /// _sqlType chooses a plain insert or an insert inside the GlobalVar transaction, and
        /// _with_loader controls the wait form; both are passed on to every step.
        /// </summary>
        public static bool create_workorder_from_module(int _workordre_type, out int _wo_annex_no, DataTable _dtHvdFrom, DataTable _dtLineFrom, DataTable _dtTempLine, WorkOrdreCreatedFrom _createdFrom, int _projNr, SqlConnectTranactionsType _sqlType, out int _wo_id, bool _with_loader)
        {
            _wo_annex_no = 0;
            bool iRes = true;
            _wo_id = 0;

            if (iRes)
            {
                _wo_annex_no = 0;
                // Opret arbejdsordre Hoved
                DataTable dt_head = create_workorder_head_from_module(_workordre_type, out _wo_annex_no, _dtHvdFrom, _createdFrom, _projNr, _sqlType, out _wo_id, _with_loader );
                // The header method leaves the table empty when the source does not hold exactly
                // one row, and clears it when the insert throws. An id of 0 means the insert
                // returned no id, so all three cases reach the else branch and return false.
                if (dt_head.Rows.Count == 1 && _wo_id > 0)
                {
                    iRes = false;
                    // The line step receives the header table together with the order number and
                    // the new header id, and reports success through iRes; a false value skips the
                    // totals step.
                    DataTable dt_line = create_workorder_line_from_module(dt_head, _dtLineFrom, _dtTempLine, _createdFrom, _workordre_type, _wo_annex_no, _wo_id, _sqlType, out iRes, _with_loader);

                    if (iRes)
                    {
                        iRes = false;
                        // Totals are worked out from the header table and the line table returned
                        // above, and their result becomes the method's result.
                        iRes = calculate_and_update_workorder_head(dt_head, dt_line, _sqlType, _with_loader);
                    }
                }
                else
                {
                    iRes = false;
                }
            }
            return iRes;
        }

        /// <summary>
        /// Builds a single header row from _dtHeadFrom.Rows[0], inserts it and returns the table.
        /// _workordre_no is the next "Opgave"/"Salg" series number for types 0 to 5 and 0 for any
        /// other type. _postId is the new row id. The returned table is empty when the source does
        /// not hold exactly one row or the insert throws. Every built header also draws a new
        /// "Proforma" series number.
        /// </summary>
        public static DataTable create_workorder_head_from_module(int _workordre_type, out int _workordre_no, DataTable _dtHeadFrom, WorkOrdreCreatedFrom _createdFrom, int _projNr, SqlConnectTranactionsType _sqlType, out int _postId, bool _with_loader)
        {
            // The adapter of this db_conn is passed to every lookup and number-series call below;
            // the using block disposes it after the finally block has closed the loader.
            using (db_conn db_c = new db_conn())
            {
                // The wait form is created in both cases. Without a loader it is disposed at once,
                // and the finally block touches it only when _with_loader is true.
                SplashScreen.CWaitFormSmall f_loader = new SplashScreen.CWaitFormSmall();
                if (_with_loader)
                {
                    f_loader.Show();
                    f_loader.Apptext(Application.ProductName, "Version: " + Application.ProductVersion.ToString() + " ... " + ToolLib.MyAssemblyInfo.Copyright);
                    f_loader.settext1("Opretter arbejdsordre.");
                }
                else f_loader.Dispose();
                try
                {

                // Both out values start at 0 so they are defined on every return, including the
                // path where no row is built.
                _workordre_no = 0;
                _postId = 0;
                // Opretter standard opgavehoved DataTable

                DataTable dtHead = db_get_empty_tables_func.get_empty_table(db_c.da, "OPGHVD_TMP"); // Returnerer tom tabel
                // Rows are cleared even though the helper returns an empty table, so only the row
                // added below can be inserted.
                dtHead.Rows.Clear();

                // Sætter debitorværdierne
                if (_dtHeadFrom.Rows.Count == 1)
                {
                    DataTable dt = db_debitor_func.get_debitor_by_debitor_no(_dtHeadFrom.Rows[0]["FakKundeNr"].ToString(), db_c.da);

                    // Ordre nr
                    _workordre_no = 0;
                    // Types 0 to 5 all draw from the same "Opgave"/"Salg" series; any other type
                    // leaves the number at 0.
                    switch (_workordre_type)
                    {
                        case 0:
                            _workordre_no = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Opgave", "Salg", db_c.da);
                            break;
                        case 1:
                            _workordre_no = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Opgave", "Salg", db_c.da);
                            break;
                        case 2:
                            _workordre_no = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Opgave", "Salg", db_c.da);
                            break;
                        case 3:
                            _workordre_no = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Opgave", "Salg", db_c.da);
                            break;
                        case 4:
                            _workordre_no = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Opgave", "Salg", db_c.da);
                            break;
                        case 5:
                            _workordre_no = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Opgave", "Salg", db_c.da);
                            break;
                    }

                    DataRow dr = dtHead.NewRow();

                    dr["Company"] = GlobalVar.ActiveId;
                    dr["BilagsType"] = _workordre_type;
                    dr["BilagsNr"] = _workordre_no;
                    dr["Locked"] = false;
                    dr["LockedBy"] = "";
                    // The document, due and delivery dates start as today. The due date is set
                    // again below from the payment terms, and DataTable column lookup matches
                    // ForfaldsDato to this column regardless of case.
                    dr["BilagsDato"] = System.DateTime.Now.Date;
                    dr["ForFaldsDato"] = System.DateTime.Now.Date;
                    dr["LeveringsDato"] = System.DateTime.Now.Date;
                    dr["FakKundeNr"] = _dtHeadFrom.Rows[0]["FakKundeNr"].ToString();
                    dr["SECVR"] = _dtHeadFrom.Rows[0]["SECVR"].ToString();
                    dr["FakKundeNavn"] = _dtHeadFrom.Rows[0]["FakKundeNavn"].ToString();
                    dr["FakKundeAtt"] = _dtHeadFrom.Rows[0]["FakKundeAtt"].ToString();
                    dr["FakKundeAdr1"] = _dtHeadFrom.Rows[0]["FakKundeAdr1"].ToString();
                    dr["FakKundeAdr2"] = _dtHeadFrom.Rows[0]["FakKundeAdr2"].ToString();
                    dr["FakKundePostNr"] = _dtHeadFrom.Rows[0]["FakKundePostNr"].ToString();
                    dr["FakKundeBy"] = _dtHeadFrom.Rows[0]["FakKundeBy"].ToString();
                    dr["FakKundeLand"] = _dtHeadFrom.Rows[0]["FakKundeLand"].ToString();
                    dr["FakKundeGruppe"] = _dtHeadFrom.Rows[0]["FakKundeGruppe"].ToString();
                    dr["FakKundeFinansKonto"] = _dtHeadFrom.Rows[0]["FakKundeFinansKonto"].ToString();
                    dr["FakKundeDim"] = _dtHeadFrom.Rows[0]["FakKundeDim"].ToString();

                    dr["LevKundeNr"] = _dtHeadFrom.Rows[0]["LevKundeNr"].ToString();
                    dr["LevSECVR"] = _dtHeadFrom.Rows[0]["LevSECVR"].ToString();
                    dr["LevKundeNavn"] = _dtHeadFrom.Rows[0]["LevKundeNavn"].ToString();
                    dr["LevKundeAtt"] = _dtHeadFrom.Rows[0]["LevKundeAtt"].ToString();
                    dr["LevKundeAdr1"] = _dtHeadFrom.Rows[0]["LevKundeAdr1"].ToString();
                    dr["LevKundeAdr2"] = _dtHeadFrom.Rows[0]["LevKundeAdr2"].ToString();
                    dr["LevKundePostNr"] = _dtHeadFrom.Rows[0]["LevKundePostNr"].ToString();
                    dr["LevKundeBy"] = _dtHeadFrom.Rows[0]["LevKundeBy"].ToString();
                    dr["LevKundeLand"] = _dtHeadFrom.Rows[0]["LevKundeLand"].ToString();
                    dr["LevKundeGruppe"] = _dtHeadFrom.Rows[0]["LevKundeGruppe"].ToString();
                    // Email, phone and mobile are copied only when the source has those columns.
                    // Every other source column read here must exist, or the DataRow indexer
                    // throws.
                    if(_dtHeadFrom.Columns.Contains("LevKundeEmail"))
                        dr["LevKundeEmail"] = _dtHeadFrom.Rows[0]["LevKundeEmail"].ToString();
                    if (_dtHeadFrom.Columns.Contains("LevKundeTlf"))
                        dr["LevKundeTlf"] = _dtHeadFrom.Rows[0]["LevKundeTlf"].ToString();
                    if (_dtHeadFrom.Columns.Contains("LevKundeMobil"))
                        dr["LevKundeMobil"] = _dtHeadFrom.Rows[0]["LevKundeMobil"].ToString();

                    dr["Levering"] = _dtHeadFrom.Rows[0]["Levering"].ToString();
                    // Convert.ToString turns DBNull or null into an empty string, so a missing
                    // delivery id is stored as 0; a value such as 12 is copied as it stands.
                    dr["delivery_id"] = string.IsNullOrEmpty(Convert.ToString(_dtHeadFrom.Rows[0]["delivery_id"])) == true ? 0 : _dtHeadFrom.Rows[0]["delivery_id"];
                    dr["OrdreNr"] = _dtHeadFrom.Rows[0]["OrdreNr"].ToString();
                    // Salgskampanje
                    dr["DebPrisKode"] = _dtHeadFrom.Rows[0]["DebPrisKode"].ToString();

                    dr["Valuta"] = _dtHeadFrom.Rows[0]["Valuta"].ToString();
                    // The currency code is kept for the VAT account and currency lookups below.
                    string valuta = _dtHeadFrom.Rows[0]["Valuta"].ToString();
                    // Momskoder
                    int vatCode = GlobalVar.ActiveStdMomsKode;
                    dr["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                    dr["MomsKode"] = _dtHeadFrom.Rows[0]["MomsKode"];
                    DataTable dtVat = new DataTable();
                    dtVat = db_VAT_accounts_func.get_VAT_account(vatCode, valuta, db_c.da);
                    // The account rate is used only when exactly one account matches code and
                    // currency and MomsKode is positive. For example, MomsKode 2 with one match
                    // holding 25 gives MomsPct 25, while MomsKode 0 gives 0. The decimal unboxing
                    // also throws when MomsPct is not a boxed decimal, which lands in the same
                    // catch.
                    if (dtVat.Rows.Count == 1)
                    {
                        try
                        {
                            // The unboxing cast throws when the order carries no MomsKode (null);
                            // the catch then sets the rate to 0.
                            if ((int)dr["MomsKode"] > 0)
                            {
                                dr["MomsPct"] = (decimal)dtVat.Rows[0]["MomsPct"];
                            }
                            else
                            {
                                dr["MomsPct"] = 0.00M;
                            }
                        }
                        catch
                        {
                            dr["MomsPct"] = 0.00M;
                        }
                    }
                    else
                    {
                        dr["MomsPct"] = 0.00M;
                    }

                    //   Betalingstransaktioner  ///////////////////////////////////////////////////

                    try
                    {
                        string text = "";
                        System.DateTime forFaldsDat = System.DateTime.Today;
                        int termin = -1;
                        // int.TryParse overwrites termin with 0 when BetalBetNr does not parse, so
                        // an empty or text value gives 0, not -1; -1 is stored only when a later
                        // call throws.
                        int.TryParse(_dtHeadFrom.Rows[0]["BetalBetNr"].ToString(), out termin);

                        text = @global.get_payment_text(termin);
                        dr["BetalBetNr"] = termin;
                        dr["BetalBetTxt"] = text;
                        // The due date comes from the payment term counted from today. Any
                        // exception in the text or due-date lookup falls back to term -1, an empty
                        // text and today.
                        dr["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(termin, System.DateTime.Today, db_c.da);
                    }
                    catch
                    {
                        dr["BetalBetNr"] = -1;
                        dr["BetalBetTxt"] = "";
                        dr["ForfaldsDato"] = System.DateTime.Today;
                    }

                    DataTable dtCur = new DataTable();
                    // The rate is used only when exactly one currency matches. No match, several
                    // matches or a value that is not a decimal all give 100.
                    dtCur = db_currency_func.get_currency_by_code(valuta, db_c.da);

                    try
                    {
                        if (dtCur.Rows.Count == 1)
                        {
                            dr["Kurs"] = (decimal)dtCur.Rows[0]["Kurs"];
                        }
                        else
                        {
                            dr["Kurs"] = 100.00M;
                        }
                    }
                    catch
                    {
                        dr["Kurs"] = 100.00M;
                    }

                    // Amounts start at zero and the header is inserted with them; the totals step
                    // in create_workorder_from_module runs only once the lines exist.
                    dr["Subtotal"] = 0.00M;
                    dr["BundRabatPct"] = _dtHeadFrom.Rows[0]["BundRabatPct"].ToString();
                    dr["Fragt"] = 0.00M;
                    dr["Momspligtigt"] = 0.00M;
                    dr["Moms"] = 0.00M;
                    dr["Ialt"] = 0.00M;

                    // These text fields start empty so that origins not handled in the switch
                    // still get defined values.
                    dr["Alfa1"] = "";
                    dr["OpgBeskrivelse"] = "";
                    dr["OpgInternTxt"] = "";
                    dr["OpgLoesning"] = "";

                    // Each handled origin sets Alfa1 to its label followed by _projNr, or the bare
                    // label when _projNr is 0; for example Projekt_wo with 1042 gives "Projekt
                    // 1042". Any other origin leaves CreatedFrom and OpgTitle unset. Only the
                    // sales order branch reads the Wo text columns, so only that source must carry
                    // them.
                    switch (_createdFrom)
                    {
                        
                        case WorkOrdreCreatedFrom.Salgsordre_wo:
                            dr["Alfa1"] = _projNr != 0 ? "SalgsOrdre " + _projNr.ToString() : "SalgsOrdre"; //1
                            dr["CreatedFrom"] = (int)_createdFrom;
                            dr["OpgTitle"] = _workordre_no + " - " + _dtHeadFrom.Rows[0]["FakKundeNavn"].ToString();

                            dr["OpgBeskrivelse"] = _dtHeadFrom.Rows[0]["WoDescription"].ToString();
                            dr["OpgInternTxt"] = _dtHeadFrom.Rows[0]["WoInternalText"].ToString();
                            dr["OpgLoesning"] = _dtHeadFrom.Rows[0]["WoSolution"].ToString();
                            //Proforma
                            dr["ProjType"] = _dtHeadFrom.Rows[0]["TaskType"];
                            // This copied proforma number is replaced further down by a newly
                            // drawn one.
                            dr["ProFormaNo"] = _dtHeadFrom.Rows[0]["ProFormaNo"];
                            break;
                        case WorkOrdreCreatedFrom.Serviceordre_wo:
                            dr["Alfa1"] = _projNr != 0 ? "Serviceordre " + _projNr.ToString() : "Serviceordre"; //2
                            dr["CreatedFrom"] = (int)_createdFrom;
                            dr["OpgTitle"] = _workordre_no + " - " + _dtHeadFrom.Rows[0]["FakKundeNavn"].ToString();
                            break;
                        case WorkOrdreCreatedFrom.Projekt_wo:
                            dr["Alfa1"] = _projNr != 0 ? "Projekt " + _projNr.ToString() : "Projekt"; //3
                            dr["CreatedFrom"] = (int)_createdFrom;


                            // A project header links back to its source through the source's
                            // BilagsNr and id. It also takes the responsible person, which later
                            // decides Dim.
                            dr["proj_no"] = _dtHeadFrom.Rows[0]["BilagsNr"];
                            dr["proj_hvd_id"] = _dtHeadFrom.Rows[0]["id"];

                            dr["OpgBeskrivelse"] = _dtHeadFrom.Rows[0]["ProjBeskrivelse"];
                            dr["OpgAnsvarlig"] = _dtHeadFrom.Rows[0]["ProjAnsvarlig"];
                            dr["ProjType"] = _dtHeadFrom.Rows[0]["ProjType"];

                            break;

                    }

                    dr["Alfa2"] = _dtHeadFrom.Rows[0]["Alfa2"].ToString();
                    dr["Alfa3"] = _dtHeadFrom.Rows[0]["Alfa3"].ToString();
                    dr["Alfa4"] = _dtHeadFrom.Rows[0]["Alfa4"].ToString();
                    dr["Alfa5"] = _dtHeadFrom.Rows[0]["Alfa5"].ToString();

                    dr["VægtIalt"] = _dtHeadFrom.Rows[0]["VægtIalt"].ToString();
                    dr["TransaktionsArt"] = "F";
                    dr["TransportMåde"] = _dtHeadFrom.Rows[0]["TransportMåde"].ToString();
                    dr["ProjNr"] = _projNr;
                    dr["KontantRabat"] = _dtHeadFrom.Rows[0]["KontantRabat"].ToString();
                    dr["EkspNr"] = _dtHeadFrom.Rows[0]["EkspNr"].ToString();
                    dr["Kasse"] = _dtHeadFrom.Rows[0]["Kasse"].ToString();
                    dr["PBSNr"] = _dtHeadFrom.Rows[0]["PBSNr"].ToString();
                    dr["EDato"] = System.DateTime.Now;
                    dr["PDFViaEmail"] = _dtHeadFrom.Rows[0]["PDFViaEmail"];
                    bool bRes = false;
                    bool.TryParse(_dtHeadFrom.Rows[0]["PDFEmail"].ToString(), out bRes);
                    dr["PDFEmail"] = _dtHeadFrom.Rows[0]["PDFEmail"].ToString();

                    bool bOIO = false;
                    // bool.TryParse accepts "True" or "False" in any case; anything else,
                    // including the empty string from DBNull, gives false.
                    bool.TryParse(_dtHeadFrom.Rows[0]["OIO_invoice"].ToString(), out bOIO);
                    dr["OIO_invoice"] = bOIO;

                    bool bPrint = false;
                    bool.TryParse(_dtHeadFrom.Rows[0]["print_invoice"].ToString(), out bPrint);
                    dr["print_invoice"] = bPrint;

                    
                    dr["Betalingskontrol"] = _dtHeadFrom.Rows[0]["Betalingskontrol"].ToString();
                    dr["FIK_ID"] = _dtHeadFrom.Rows[0]["FIK_ID"].ToString();
                    dr["EANNr"] = _dtHeadFrom.Rows[0]["EANNr"].ToString();
                    dr["EANKontakt"] = _dtHeadFrom.Rows[0]["EANKontakt"].ToString();
                    dr["KundeReference"] = _dtHeadFrom.Rows[0]["KundeReference"].ToString();
                    dr["OrdreReference"] = _dtHeadFrom.Rows[0]["OrdreReference"].ToString();
                    dr["FinansKontoNo"] = _dtHeadFrom.Rows[0]["FinansKontoNo"].ToString();

                    // A new header always starts with order status 0 and task status Aktiv.
                    dr["OrdreStatus"] = 0;

                    OpgaveStatusTypes wo_status = new OpgaveStatusTypes();
                    wo_status = OpgaveStatusTypes.Aktiv;
                    dr["OpgStatus"] = (int)wo_status;
                    dr["OpgCreatedDate"] = System.DateTime.Now;
                    // Both times start at today's midnight and the helper may adjust them by
                    // reference. When it returns false, the fallback plan is 07:00 to 08:00 today.
                    System.DateTime p_dt = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, System.DateTime.Today.Day);
                    System.DateTime p_dt2 = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, System.DateTime.Today.Day);
                    if (!GlobalFunctionsFunc.create_default_start_and_end_time_workorder(ref p_dt, ref p_dt2))
                    {
                        p_dt = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, System.DateTime.Today.Day);
                        p_dt2 = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, System.DateTime.Today.Day);

                        p_dt = p_dt.AddHours(7);
                        p_dt2 = p_dt2.AddHours(8);
                    }
                    
                    dr["OpgPlanStartDate"] = p_dt;
                    dr["OpgPlanSlutDate"] = p_dt2;
                    // Loads the workorder_settings values for the active company and current user;
                    // every workorder_settings value read below depends on this call coming first.
                    workorder_settings.get_settings(GlobalVar.ActiveId, 0 , GlobalVar._CurrentUserId); 
                    bool d = false;
                    // sync_to_mobil is 1 only when the setting's text parses as true.
                    bool.TryParse(workorder_settings.set_mobile_at_create.ToString(), out d);
                    if (d)
                        dr["sync_to_mobil"] = 1;
                    else
                        dr["sync_to_mobil"] = 0;
                    dr["OpgPlanTo"] = "";
                    dr["OpgCreatedBy"] = GlobalVar._CurrentUser;
                    dr["c_date"] = System.DateTime.Now;
                    dr["c_by"] = GlobalVar._CurrentUserId;

                    dr["m_date"] = System.DateTime.Now;
                    dr["m_by"] = GlobalVar._CurrentUserId;

                    string dim = "";
                    // Only the project branch sets OpgAnsvarlig. When it is unset,
                    // Convert.ToString gives an empty string, ansvarlig becomes 0 and the
                    // dimension is looked up for employee 0.
                    object obj = dr["OpgAnsvarlig"];
                    int ansvarlig;
                    int.TryParse(Convert.ToString(obj), out ansvarlig);
                    dim = @global.get_dim_from_employee(ansvarlig);
                    dr["Dim"] = dim;


                    dr["is_fixed_price"] = 0;
                    dr["material_price"] = 0;
                    dr["ydelser_price"] = 0;
                    dr["fixed_price"] = 0;

                    dr["excise_tax_hvd"] = 0;
                    dr["excise_tax_hvd_RV"] = 0;
                    dr["department"] = 0;
                    dr["tax_code"] = _dtHeadFrom.Rows[0]["tax_code"].ToString();
                    // sales_person follows the same rule as delivery_id: empty or DBNull becomes
                    // 0, and any other value is copied as it stands.
                    dr["sales_person"] = string.IsNullOrEmpty(Convert.ToString(_dtHeadFrom.Rows[0]["sales_person"])) == true ? 0 : _dtHeadFrom.Rows[0]["sales_person"];

                    // The line-profit settings are copied onto the header from the loaded
                    // workorder_settings.
                    dr["UseCalcLineProfit"] = workorder_settings.wo_use_calc_line_profit;
                    dr["CalcLineProfitPriceType"] = workorder_settings.wo_calc_line_profit_price_type;
                    dr["CalcLineProfitProduct"] = workorder_settings.wo_calc_line_profit_product;
                    dr["CalcLineProfitServices"] = workorder_settings.wo_calc_line_profit_services;
                    dr["CalcLineProfitCollection"] = workorder_settings.wo_calc_line_profit_collection;
                    dr["CalcLineProfitBOM"] = workorder_settings.wo_calc_line_profit_BOM;
                    dr["UseCalcLineProfitProduct"] = workorder_settings.wo_use_calc_line_profit_product;
                    dr["UseCalcLineProfitServices"] = workorder_settings.wo_use_calc_line_profit_services;
                    dr["UseCalcLineProfitCollection"] = workorder_settings.wo_use_calc_line_profit_collection;
                    dr["UseCalcLineProfitBOM"] = workorder_settings.wo_use_calc_line_profit_BOM;

                    // A proforma number is drawn from the "Proforma"/"Salg" series for every built
                    // header, overwriting any value copied in the switch.
                    int proforma_nr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", db_c.da);
                    dr["ProFormaNo"] = proforma_nr;

                    // Product and service surcharge settings are copied onto the header from
                    // workorder_settings in the same way.
                    dr["ProductSurchargeProduct"] = workorder_settings.wo_product_surcharge_product;
                    dr["ProductSurchargeText"] = workorder_settings.wo_product_surcharge_text;
                    dr["ProductSurchargePct"] = workorder_settings.wo_product_surcharge_pct;

                    dr["ServiceSurchargeProduct"] = workorder_settings.wo_service_surcharge_product;
                    dr["ServiceSurchargeText"] = workorder_settings.wo_service_surcharge_text;
                    dr["ServiceSurchargePct"] = workorder_settings.wo_service_surcharge_pct;

                    dr["is_critical"] = false;
                    dr["ParentId"] = 0;
                    dr["ParentNo"] = 0;

                    // The row is added and accepted before the insert; the id column is filled in
                    // after the insert returns.
                    dtHead.Rows.Add(dr);
                    dtHead.AcceptChanges();

                    try
                    {
                        // A normal connection inserts directly. use_transaction inserts on the
                        // GlobalVar transaction connection and then reads the identity of
                        // OPGHVD_TMP. Any other _sqlType inserts nothing and leaves _postId at 0,
                        // so the caller treats the header as not created.
                        if (_sqlType == SqlConnectTranactionsType.normal_connect)
                        {

                            // With an identity key the insert returns this insert's own new id, or
                            // 0 when it failed, and the caller then treats the header as not created.
                            int i = ToolLib.DbFunctionsAll.DoInsert(dtHead, 0, 1, true);

                            //create opgave
                            _postId = i;

                            // The id is written back into the row so the table returned to the
                            // line step carries the header's key.
                            dtHead.Rows[0]["id"] = _postId;
                            dtHead.AcceptChanges();


                        }
                        else if (_sqlType == SqlConnectTranactionsType.use_transaction)
                        {
                            int i = DbFunctionsAll.DoInsertTA(dtHead, 0, 1, true, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                            _postId = 0;
                            DB_ToolBox dbToolBox = new DB_ToolBox();
                            string id = dbToolBox.GetIdentityFromTable("OPGHVD_TMP");
                            // A non-numeric identity string leaves _postId at 0, which the caller
                            // rejects.
                            int.TryParse(id, out _postId);

                            dtHead.Rows[0]["id"] = _postId;
                            dtHead.AcceptChanges();
                        }

                    }
                    catch
                    {
                        // On any insert exception the table is emptied, so the caller's Rows.Count
                        // check fails.
                        dtHead.Rows.Clear();
                    }
                }

                // Returning from inside the try still runs the finally block before the using
                // block disposes the connection.
                return dtHead;
                }
                finally
                {
                    // The loader is closed and disposed here only when it was shown; otherwise it
                    // was already disposed right after it was created.
                    if (_with_loader)
                    {
                        f_loader.CloseWaitForm(10);
                        f_loader.Dispose();
                    }
                }
            }
        }
    }
 }
