/*
 * Builds a work order from a source module's header and line tables. create_workorder_from_module
 * runs three steps in order: it creates and inserts the head, creates the lines against that
 * head's table, number and id, and then recalculates and updates the head from those lines. It
 * returns false as soon as a step fails. Head creation fills one row of an empty OPGHVD_TMP-shaped
 * table from the single source row, global company and user values, and lookups for VAT rate,
 * payment terms and currency rate made through one db_conn adapter. It then inserts the row either
 * directly or inside the global transaction and writes the new id back into the row. A small wait
 * form can be shown while the head is built.
 */
using Landaro.Parameters;
using SplashScreen;
using System;
using System.Data;
using Landaro.Utilities;
using Landaro.DAL;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Reflection;
using ToolLib;

namespace Landaro.Functions
{
    public partial class module_functions
    {
        /// <summary>
        /// Create workorder from a Module
        /// </summary>
        public static bool create_workorder_from_module(int _workordre_type, out int _workordre_no, DataTable _dtHvdFrom, DataTable _dtLineFrom, DataTable _dtTempLine, WorkOrdreCreatedFrom _createdFrom, int _projNr, SqlConnectTranactionsType _sqlType, out int _postId, bool _with_loader)
        {
            _workordre_no = 0;
            bool return_value = true;
            _postId = 0;
            // return_value is always true at this point, so the block always runs. Both out
            // parameters are assigned to 0 first because C# requires every out parameter to be set
            // on every path.
            if (return_value)
            {
                _workordre_no = 0;

                DataTable dt_ophvd = new DataTable();
                // The head step hands back the work order number and the new database id through
                // its out parameters. Both are needed by the line step below.
                dt_ophvd = create_workorder_head_from_module(_workordre_type, out _workordre_no, _dtHvdFrom, _createdFrom, _projNr, _sqlType, out _postId, _with_loader);

                // Lines are created only when the head table holds exactly one row and a positive
                // id came back. An empty table (the source did not have one row, or the insert
                // threw) or an id of 0 sends control to the else branch, which returns false.
                if (dt_ophvd.Rows.Count == 1 && _postId > 0)
                { // create workorder line
                    return_value = false;

                    DataTable dt_opgline_tmp = new DataTable();
                    // The line step reports success through return_value as an out argument, which
                    // replaces the false set above. Its returned table is the input for the head
                    // recalculation.
                    dt_opgline_tmp = create_workorder_line_from_module(dt_ophvd, _dtLineFrom,_dtTempLine, _createdFrom, _workordre_type, _workordre_no, _postId, _sqlType, out return_value, _with_loader);

                    if (return_value)
                    {
                        return_value = false;
                        // The overall result is the recalculation's result. Lines that were
                        // created do not by themselves make the call succeed.
                        return_value = calculate_and_update_workorder_head(dt_ophvd, dt_opgline_tmp, _sqlType, _with_loader);
                    }
                }
                else
                {
                    return_value = false;
                }
            }
            // A false result can come from the head, line or calculation step. Nothing in this
            // method removes a head or lines that were already inserted before a later step
            // failed.
            return return_value;
        }


        /// <summary>
        /// Create Workorder head from module.
        /// </summary>
        public static DataTable create_workorder_head_from_module(int _workordre_type, out int _workordre_no, DataTable _dtHeadFrom, WorkOrdreCreatedFrom _createdFrom, int _projNr, SqlConnectTranactionsType _sqlType, out int _postId, bool _with_loader)
        {
            // One connection object serves every lookup below through its da adapter and is
            // disposed when the method leaves, including on exceptions.
            using (db_conn db_c = new db_conn())
            {
                //  SPLASH LOADING
                SplashScreen.CWaitFormSmall wait_small = new SplashScreen.CWaitFormSmall();
                // The wait form is shown only when _with_loader is true; otherwise it is disposed
                // immediately. The finally block below closes it only in the shown case, so it is
                // never closed twice.
                if (_with_loader)
                {
                    wait_small.Show();
                    wait_small.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                    wait_small.settext1("Opretter arbejdsordre.");
                }
                else
                    wait_small.Dispose();

                // There is no catch here, only finally. An exception not caught by the inner try
                // blocks, such as a required source column that is missing, propagates to the
                // caller after the wait form is closed.
                try
                {

                _workordre_no = 0;
                _postId = 0;
                DataTable dt_ophvd = new DataTable();
                // The table comes back empty but with the OPGHVD_TMP columns, so each
                // createRow[...] assignment below is checked against those columns. Clearing the
                // rows guarantees the table holds exactly the one row added later.
                dt_ophvd = db_get_empty_tables_func.get_empty_table(db_c.da, "OPGHVD_TMP");

                dt_ophvd.Rows.Clear();

                // When the source does not hold exactly one row, nothing is built or inserted. The
                // method then returns an empty table with _workordre_no and _postId at 0.
                if (_dtHeadFrom.Rows.Count == 1)
                {
                    DataTable dt_deb = new DataTable();
                    dt_deb = db_debitor_func.get_debitor_by_debitor_no(_dtHeadFrom.Rows[0]["FakKundeNr"].ToString(), db_c.da);
                    _workordre_no = 0;

                    // Each of the six listed types draws its number from the same "Opgave"/"Salg"
                    // series for the active company. Any other type value leaves _workordre_no at
                    // 0, and the head is still built and inserted with BilagsNr 0.
                    switch (_workordre_type)
                    {
                        case (int)Landaro.Utilities.NummerSerieType.Salgsfaktura:

                            _workordre_no = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Opgave", "Salg", db_c.da);
                            break;
                        case (int)Landaro.Utilities.NummerSerieType.Salgsordre:

                            _workordre_no = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Opgave", "Salg", db_c.da);
                            break;
                        case (int)Landaro.Utilities.NummerSerieType.Tilbud:

                            _workordre_no = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Opgave", "Salg", db_c.da);
                            break;
                        case (int)Landaro.Utilities.NummerSerieType.Serviceordre:

                            _workordre_no = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Opgave", "Salg", db_c.da);
                            break;
                        case (int)Landaro.Utilities.NummerSerieType.Reklamation:
                            _workordre_no = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Opgave", "Salg", db_c.da);
                            break;
                        case (int)Landaro.Utilities.NummerSerieType.Workorder:
                            _workordre_no = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Opgave", "Salg", db_c.da);
                            break;
                    }

                    // The new row takes its schema from dt_ophvd but stays detached until Rows.Add
                    // further down. Values written to it before then are converted to each
                    // column's type as they are assigned.
                    DataRow createRow = dt_ophvd.NewRow();
                    createRow["Company"] = GlobalVar.ActiveId;
                    createRow["BilagsType"] = _workordre_type;
                    createRow["BilagsNr"] = _workordre_no;
                    createRow["Locked"] = false;
                    createRow["LockedBy"] = "";
                    createRow["BilagsDato"] = DateTime.Now.Date;
                    createRow["ForFaldsDato"] = DateTime.Now.Date;
                    createRow["LeveringsDato"] = DateTime.Now.Date;

                    // Customer fields are copied as strings from the source row. Every column
                    // named here must exist in the source table, or the indexer throws.
                    createRow["FakKundeNr"] = _dtHeadFrom.Rows[0]["FakKundeNr"].ToString();
                    createRow["FakKundeNavn"] = _dtHeadFrom.Rows[0]["FakKundeNavn"].ToString();
                    createRow["FakKundeAtt"] = _dtHeadFrom.Rows[0]["FakKundeAtt"].ToString();
                    createRow["FakKundeAdr1"] = _dtHeadFrom.Rows[0]["FakKundeAdr1"].ToString();
                    createRow["FakKundeAdr2"] = _dtHeadFrom.Rows[0]["FakKundeAdr2"].ToString();
                    createRow["FakKundePostNr"] = _dtHeadFrom.Rows[0]["FakKundePostNr"].ToString();
                    createRow["FakKundeBy"] = _dtHeadFrom.Rows[0]["FakKundeBy"].ToString();
                    createRow["FakKundeLand"] = _dtHeadFrom.Rows[0]["FakKundeLand"].ToString();

                    createRow["FakKundeGruppe"] = _dtHeadFrom.Rows[0]["FakKundeGruppe"].ToString();
                    createRow["FakKundeFinansKonto"] = _dtHeadFrom.Rows[0]["FakKundeFinansKonto"].ToString();
                    createRow["FakKundeDim"] = _dtHeadFrom.Rows[0]["FakKundeDim"].ToString();

                    createRow["LevKundeNr"] = _dtHeadFrom.Rows[0]["LevKundeNr"].ToString();
                    createRow["LevKundeNavn"] = _dtHeadFrom.Rows[0]["LevKundeNavn"].ToString();
                    createRow["LevKundeAtt"] = _dtHeadFrom.Rows[0]["LevKundeAtt"].ToString();
                    createRow["LevKundeAdr1"] = _dtHeadFrom.Rows[0]["LevKundeAdr1"].ToString();
                    createRow["LevKundeAdr2"] = _dtHeadFrom.Rows[0]["LevKundeAdr2"].ToString();
                    createRow["LevKundePostNr"] = _dtHeadFrom.Rows[0]["LevKundePostNr"].ToString();
                    createRow["LevKundeBy"] = _dtHeadFrom.Rows[0]["LevKundeBy"].ToString();
                    createRow["LevKundeGruppe"] = _dtHeadFrom.Rows[0]["LevKundeGruppe"].ToString();
                    // Email, phone and mobile are the only delivery fields copied conditionally. A
                    // source table without these columns leaves them at the new row's defaults
                    // instead of throwing.
                    if (_dtHeadFrom.Columns.Contains("LevKundeEmail"))
                        createRow["LevKundeEmail"] = _dtHeadFrom.Rows[0]["LevKundeEmail"].ToString();
                    if (_dtHeadFrom.Columns.Contains("LevKundeTlf"))
                        createRow["LevKundeTlf"] = _dtHeadFrom.Rows[0]["LevKundeTlf"].ToString();
                    if (_dtHeadFrom.Columns.Contains("LevKundeMobil"))
                        createRow["LevKundeMobil"] = _dtHeadFrom.Rows[0]["LevKundeMobil"].ToString();                    

                    createRow["Levering"] = _dtHeadFrom.Rows[0]["Levering"].ToString();
                    createRow["OrdreNr"] = _dtHeadFrom.Rows[0]["OrdreNr"].ToString();
                    createRow["DebPrisKode"] = _dtHeadFrom.Rows[0]["DebPrisKode"].ToString();

                    // Valuta Data
                    createRow["Valuta"] = _dtHeadFrom.Rows[0]["Valuta"].ToString();
                    // The same currency code feeds the VAT account lookup here and the exchange
                    // rate lookup further down.
                    string pValuta = _dtHeadFrom.Rows[0]["Valuta"].ToString();
                    int pStdMon = GlobalVar.ActiveStdMomsKode;
                    createRow["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                    createRow["MomsKode"] = _dtHeadFrom.Rows[0]["MomsKode"].ToString();
                    DataTable dt_vat = new DataTable();
                    dt_vat = db_VAT_accounts_func.get_VAT_account(pStdMon, pValuta, db_c.da);
                    // The VAT rate is used only when the lookup for the company's standard VAT
                    // code and this currency finds exactly one row. Zero or several matches give 0
                    // %.
                    if (dt_vat.Rows.Count == 1)
                    {
                        try
                        {
                            // MomsKode was assigned a string, so this cast depends on the column's
                            // stored type. Any failure to unbox the code as int or the rate as
                            // decimal lands in the catch and gives 0 %. A code of 0 or less also
                            // means 0 %.
                            if ((int)createRow["MomsKode"] > 0)
                            {
                                createRow["MomsPct"] = (decimal)dt_vat.Rows[0]["MomsPct"];
                            }
                            else
                            {
                                createRow["MomsPct"] = 0.00m;
                            }
                        }
                        catch
                        {
                            createRow["MomsPct"] = 0.00m;
                        }
                    }
                    else
                    {
                        createRow["MomsPct"] = 0.00m;
                    }

                    try
                    {
                        string pbetTxt = "";
                        DateTime pdueDate = DateTime.Today;
                        int pbetNr = -1;
                        // int.TryParse writes 0 to pbetNr when the text is not a number, so the -1
                        // set above survives only if an exception skips this line. For example,
                        // "abc" gives terms number 0.
                        int.TryParse(_dtHeadFrom.Rows[0]["BetalBetNr"].ToString(), out pbetNr);

                        pbetTxt = @global.get_payment_text(pbetNr,null);

                        createRow["BetalBetNr"] = pbetNr;
                        createRow["BetalBetTxt"] = pbetTxt;
                        // The due date is computed from the payment terms number and today through
                        // the shared adapter. Any exception in this block resets all three payment
                        // fields to -1, "" and today.
                        createRow["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(pbetNr, DateTime.Today, db_c.da);
                    }
                    catch
                    { // create default
                        createRow["BetalBetNr"] = -1;
                        createRow["BetalBetTxt"] = "";
                        createRow["ForfaldsDato"] = DateTime.Today;
                    }

                    DataTable dt_curr = new DataTable();
                    dt_curr = db_currency_func.get_currency_by_code(pValuta, db_c.da);
                    try
                    {
                        // The rate is used only when exactly one currency row matches the code. A
                        // missing code, duplicate codes or a value that is not a decimal all give
                        // 100.00.
                        if (dt_curr.Rows.Count == 1)
                        {
                            createRow["Kurs"] = (decimal)dt_curr.Rows[0]["Kurs"];
                        }
                        else
                        {
                            createRow["Kurs"] = 100.00m;
                        }
                    }
                    catch
                    {
                        createRow["Kurs"] = 100.00m;
                    }

                    // Every total starts at zero. The calculation step in
                    // create_workorder_from_module fills them once the lines exist.
                    createRow["Subtotal"] = 0.00m;
                    createRow["BundRabatPct"] = _dtHeadFrom.Rows[0]["BundRabatPct"].ToString();
                    createRow["Fragt"] = 0.00m;
                    createRow["Momspligtigt"] = 0.00m;
                    createRow["Moms"] = 0.00m;
                    createRow["Ialt"] = 0.00m;
                    createRow["Alfa1"] = "";
                    createRow["OpgBeskrivelse"] = "";
                    // The module type picks the Alfa1 label, for example _projNr 42 gives
                    // "SalgsOrdre 42" and 0 gives just "SalgsOrdre". Only the Projekt case copies
                    // the project link, description, responsible employee and type; only the other
                    // two cases set OpgTitle, for example "1005 - " followed by the customer name.
                    // Any other value sets neither CreatedFrom nor a label.
                    switch (_createdFrom)
                    {
                        case WorkOrdreCreatedFrom.Salgsordre:
                            createRow["Alfa1"] = (_projNr != 0 ? "SalgsOrdre " + _projNr.ToString() : "SalgsOrdre");
                            createRow["CreatedFrom"] = (int)_createdFrom;
                            createRow["OpgTitle"] = _workordre_no.ToString() + " - " + _dtHeadFrom.Rows[0]["FakKundeNavn"].ToString();
                            break;
                        case WorkOrdreCreatedFrom.Serviceordre:
                            createRow["Alfa1"] = (_projNr != 0 ? "Serviceordre " + _projNr.ToString() : "Serviceordre");
                            createRow["CreatedFrom"] = (int)_createdFrom;
                            createRow["OpgTitle"] = _workordre_no.ToString() + " - " + _dtHeadFrom.Rows[0]["FakKundeNavn"].ToString();
                            break;
                        case WorkOrdreCreatedFrom.Projekt:
                            createRow["Alfa1"] = (_projNr != 0 ? "Projekt " + _projNr.ToString() : "Projekt");
                            createRow["CreatedFrom"] = (int)_createdFrom;
                            // These project fields are taken as raw objects, not strings, so the
                            // source values must fit the target columns' types.
                            createRow["proj_no"] = _dtHeadFrom.Rows[0]["BilagsNr"];
                            createRow["proj_hvd_id"] = _dtHeadFrom.Rows[0]["id"];
                            createRow["OpgBeskrivelse"] = _dtHeadFrom.Rows[0]["ProjBeskrivelse"];
                            createRow["OpgAnsvarlig"] = _dtHeadFrom.Rows[0]["ProjAnsvarlig"];
                            createRow["ProjType"] = _dtHeadFrom.Rows[0]["ProjType"];
                            break;
                    }

                    createRow["Alfa2"] = _dtHeadFrom.Rows[0]["Alfa2"].ToString();
                    createRow["Alfa3"] = _dtHeadFrom.Rows[0]["Alfa3"].ToString();
                    createRow["VægtIalt"] = _dtHeadFrom.Rows[0]["VægtIalt"].ToString();
                    createRow["TransaktionsArt"] = "F";
                    createRow["TransportMåde"] = _dtHeadFrom.Rows[0]["TransportMåde"].ToString();
                    createRow["ProjNr"] = _projNr;
                    createRow["KontantRabat"] = _dtHeadFrom.Rows[0]["KontantRabat"].ToString();
                    createRow["EkspNr"] = _dtHeadFrom.Rows[0]["EkspNr"].ToString();
                    createRow["Kasse"] = _dtHeadFrom.Rows[0]["Kasse"].ToString();
                    createRow["PBSNr"] = _dtHeadFrom.Rows[0]["PBSNr"].ToString();

                    createRow["EDato"] = DateTime.Now;

                    createRow["PDFViaEmail"] = _dtHeadFrom.Rows[0]["PDFViaEmail"];
                    
                    // OIO and print invoice
                    bool pforce_print = false;
                    // bool.TryParse accepts only "True" or "False" in any letter case, so "1",
                    // "yes" or an empty value parse as false. The PDFEmail column itself receives
                    // the raw text.
                    bool.TryParse( _dtHeadFrom.Rows[0]["PDFEmail"].ToString(), out pforce_print);
                    createRow["PDFEmail"] = _dtHeadFrom.Rows[0]["PDFEmail"].ToString();

                    bool pcreate_oio_invoice = false;
                    // The OIO and print flags are stored as parsed booleans, so any unparseable
                    // source value becomes false.
                    bool.TryParse(_dtHeadFrom.Rows[0]["OIO_invoice"].ToString(),out pcreate_oio_invoice);
                    createRow["OIO_invoice"] = pcreate_oio_invoice;

                    bool pprint_invoice = false;
                    bool.TryParse(_dtHeadFrom.Rows[0]["print_invoice"].ToString(), out pprint_invoice);
                    createRow["print_invoice"] = pprint_invoice;

                    // Information
                    createRow["Betalingskontrol"] = _dtHeadFrom.Rows[0]["Betalingskontrol"].ToString();
                    createRow["FIK_ID"] = _dtHeadFrom.Rows[0]["FIK_ID"].ToString();
                    createRow["EANNr"] = _dtHeadFrom.Rows[0]["EANNr"].ToString();
                    createRow["EANKontakt"] = _dtHeadFrom.Rows[0]["EANKontakt"].ToString();
                    createRow["KundeReference"] = _dtHeadFrom.Rows[0]["KundeReference"].ToString();
                    createRow["OrdreReference"] = _dtHeadFrom.Rows[0]["OrdreReference"].ToString();
                    createRow["FinansKontoNo"] = _dtHeadFrom.Rows[0]["FinansKontoNo"].ToString();

                    // Opgave master
                    createRow["OrdreStatus"] = 0;
                    createRow["OpgLoesning"] = "";
                    createRow["OpgInternTxt"] = "";
                    // Every new head starts with order status 0 and task status Asku, with empty
                    // solution and internal texts.
                    OpgaveStatusTypes pstatus = OpgaveStatusTypes.Asku;
                    pstatus = OpgaveStatusTypes.Asku;
                    createRow["OpgStatus"] = (int)pstatus;
                    createRow["OpgCreatedDate"] = DateTime.Now;
                    // Both plan values start at today's date with no time part. The helper takes
                    // them by ref and may move them.
                    DateTime pdato_st = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                    DateTime pdato_sl = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);

                    // When the helper reports failure, the plan falls back to 07:00–08:00 today.
                    // For example, a failed call on a given day yields start 07:00 and end 08:00
                    // that day.
                    if (!GlobalFunctionsFunc.create_default_start_and_end_time_workorder(ref pdato_st,ref pdato_sl))
                    {
                        pdato_st = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                        pdato_sl = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                        pdato_st = pdato_st.AddHours(7);
                        pdato_sl = pdato_sl.AddHours(8);
                    }
                    createRow["OpgPlanStartDate"] = pdato_st;
                    createRow["OpgPlanSlutDate"] = pdato_sl;


                    // Settings for the active company and current user are requested just before
                    // set_mobile_at_create is read from the same class.
                    workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                    bool paccept = false;
                    // The setting is parsed through its text, so only a value whose text reads
                    // "True" marks the head for mobile sync (1). Anything else gives 0.
                    bool.TryParse(workorder_settings.set_mobile_at_create.ToString(), out paccept);
                    if (paccept)
                        createRow["sync_to_mobil"] = 1;
                    else
                        createRow["sync_to_mobil"] = 0;

                    createRow["OpgPlanTo"] = "";
                    createRow["OpgCreatedBy"] = GlobalVar._CurrentUser;

                    // audit
                    createRow["c_date"] = DateTime.Now;
                    createRow["c_by"] = GlobalVar._CurrentUserId;
                    createRow["m_date"] = DateTime.Now;
                    createRow["m_by"] = GlobalVar._CurrentUserId;

                    // Dimension
                    string prec_dim = "";
                    // OpgAnsvarlig is filled only in the Projekt case above. For other modules the
                    // column keeps its default, which normally does not parse as a number and
                    // leaves pOpgAnsNo at 0 before the employee dimension lookup.
                    object pOpgAns = createRow["OpgAnsvarlig"];
                    int pOpgAnsNo;
                    int.TryParse(Convert.ToString(pOpgAns), out pOpgAnsNo);
                    prec_dim = @global.get_dim_from_employee(pOpgAnsNo);
                    createRow["Dim"] = prec_dim;

                    dt_ophvd.Rows.Add(createRow);
                    // The row is added and committed locally, so the table handed to the insert
                    // helper holds one row in Unchanged state.
                    dt_ophvd.AcceptChanges();

                    try
                    {
                        if (_sqlType == SqlConnectTranactionsType.Normal)
                        {
                            int resultCode = DbFunctionsAll.DoInsert(dt_ophvd, DbFunctions.DbInsertType.Defaultvalues, 1, true);
                            // With an identity key the insert returns this insert's own new id, or
                            // 0 when it failed, which the caller rejects.
                            _postId = resultCode;
                            // Writing the id back into the returned row gives the line and
                            // calculation steps the head's database id.
                            dt_ophvd.Rows[0]["id"] = _postId;
                            dt_ophvd.AcceptChanges();
                        }
                        else if (_sqlType == SqlConnectTranactionsType.Transaction)
                        {
                            int resultCode = DbFunctionsAll.DoInsertTA(dt_ophvd, DbFunctions.DbInsertType.Defaultvalues, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            _postId = 0;
                            DB_ToolBox db_tool = new DB_ToolBox();
                            // In the transaction path, the insert's result code is not used. The
                            // id is read back with a separate identity query on the table name
                            // instead. A result that is not numeric leaves _postId at 0, which
                            // makes the caller return false.
                            string pIds = db_tool.GetIdentityFromTable("OPGHVD_TMP");
                            int.TryParse(pIds, out _postId);
                            dt_ophvd.Rows[0]["id"] = _postId;
                            dt_ophvd.AcceptChanges();
                        }
                    }
                    catch
                    {
                        // Any exception during either insert empties the table. The caller's
                        // one-row check then fails and no lines are created.
                        dt_ophvd.Rows.Clear();
                    }
                }  // if (_dtHeadFrom.Rows.Count == 1)

                // The returned table holds either the single inserted head with its id set, or no
                // rows at all.
                return dt_ophvd;
                }
                finally
                {
                    // Closing and disposing happen in finally, so the wait form also disappears
                    // when an exception leaves the method.
                    if (_with_loader)
                    {
                        wait_small.CloseWaitForm(10);
                        wait_small.Dispose();
                    }
                }
            }
        }//public DataTable create_workorder_head_from_module(int _workordre_type, out int _workordre_no, DataTable _dtHeadFrom, WorkOrdreCreatedFrom _createdFrom, int _projNr, SqlConnectTranactionsType _sqlType,out int _postId, bool _with_loader)
    }
}
