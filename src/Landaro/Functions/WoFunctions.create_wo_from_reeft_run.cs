/*
 * Creates one work-order header from an incoming order record, inserts it, and then attaches
 * employees to the new order. A static wrapper at the end runs the matching line-creation method
 * in its own instance and turns any exception into a false result. The main method loads settings
 * and lookup tables over one db_conn and resolves the debitor, falling back to the configured
 * default debitor number. Only when a debitor row is found does it fill a fresh OPGHVD_TMP row
 * from that row, the input record and workorder_settings. After inserting the row it returns the
 * new id through _return_hvd_id, adds employee rows, and appends errors to line_error; depending
 * on settings it also writes them to a dated process log.
 */
using Landaro.Parameters;
using Landaro.DAL;
using Landaro.Utilities;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Landaro.Functions
{
    public partial class WoFunctions : IDisposable
    {
        #region create_wo_from_reeft

        /// <summary>
        /// Create workorder
        /// </summary>
        /// <param name="_reeft_data"></param>
        /// <param name="_return_hvd_id"></param>
        /// <param name="line_error"></param>
        /// <param name="procesing_directory"></param>
        /// <param name="file"></param>
        public DataTable create_wo_from_reeft_run(reeft_ordre _reeft_data, ref int _return_hvd_id, ref string line_error, string procesing_directory, string file)
        {
            // A single connection serves every read (through da) and every insert (through cn) in
            // this method, and it is disposed when the method returns.
            using (var conn = new db_conn())
            {
                DataTable dt = new DataTable("OPGHVD_TMP");
                // The named empty table is replaced at once by the result of
                // get_all_opghvd_tmp(-1, ...), which supplies the column schema that the new
                // header row is filled against.
                dt = db_work_order_func.get_all_opghvd_tmp(-1, conn.da);

                // The id is reset first, so the caller sees 0 unless the header insert later
                // returns a positive id.
                _return_hvd_id = 0;

                // This call must run before any workorder_settings field is read. The default
                // debitor, logging switches, comment mode, create user, profit settings and
                // surcharge settings all come from it.
                workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                // An empty debitor number is replaced by the default before the lookup. If the
                // default is also empty, the later Debitorkonto != "" checks block creation and
                // only the not-found branch logs.
                if (_reeft_data.Debitorkonto == "")
                {
                    _reeft_data.Debitorkonto = workorder_settings.wo_reeft_default_debitor; // Debitornr is missing use default.

                    // Detail lines are written only when both general and detail logging are on.
                    // The log name is built from today's short date string, so each day gets one
                    // Process_ file in log_landaro under procesing_directory.
                    if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable)
                        LogFile.WriteProcessLog(@"-> Read line [" + file + @"] Linjetype2 - Exporttype1 (OPRET) Debitorkonto mangler! Default bruges<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + @"\log_landaro\");
                }

                // Load employees
                DataTable employeeTable = new DataTable();
                // Lookup tables are loaded once, up front. The employee table serves both the
                // responsible-person lookup and the Medarbejder list, and the task types give the
                // type and department.
                employeeTable = db_employees_func.get_all_employees(conn.da);

                // Load tasktypes
                DataTable task_type = new DataTable();
                task_type = db_work_order_func.get_all_taskTypes(conn.da);

                // Create new empty table
                DataTable dt_wo_emp_h = new DataTable("OPGHVD_EMP_TMP");
                // This call, with id 0 and not-new, is made only to obtain the OPGHVD_EMP_TMP
                // columns used for the employee rows inserted after the header.
                dt_wo_emp_h = db_work_order_func.get_work_order_employees_by_hvd_id(0 /*_wo_hvd_id*/, false /*_is_new*/, conn.da);

                // Acive users
                DataTable dt_app_users = new DataTable();
                dt_app_users = db_app_users_func.get_all_active_users(conn.da);

                // Departments
                DataTable dt_departments = new DataTable();
                dt_departments = db_departments_func.get_all_departments(conn.da);

                // Tax code
                DataTable dt_tax_code_all = new DataTable();
                // Only sales tax codes are loaded. The debitor's vat_code is later matched against
                // this table instead of being read from the database again.
                dt_tax_code_all = db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.sales, conn.da);

                // The employee table is emptied here, so the index Rows.Count - 1 passed to
                // DoInsert_WOC later always points at the row that was just added.
                dt_wo_emp_h.Clear();

                // Get debitor
                DataTable sbsdebData = db_debitor_func.get_debitor_by_debitor_no(_reeft_data.Debitorkonto, conn.da);

                // Chck debitor
                if (sbsdebData.Rows.Count == 0 && _reeft_data.Debitorkonto != "")
                {                  
                    // Debitorkonto mangler! Default bruges                   
                    if (workorder_settings.wo_reeft_default_debitor != "")
                    {
                        // get default debitor from settings.
                        string default_deb_no = workorder_settings.wo_reeft_default_debitor;
                        // The second lookup runs only when the given number found no row and a
                        // default is configured. Example: Debitorkonto "123" has no row and the
                        // default "1" exists, so the order is created for debitor 1 while
                        // Debitorkonto still reads "123".
                        sbsdebData = db_debitor_func.get_debitor_by_debitor_no(default_deb_no, conn.da);

                        // A row from the default lookup leads to the success log line; otherwise
                        // the not-found line is logged, and the creation check below then fails.
                        if (!(sbsdebData.Rows.Count < 1))
                        {
                            if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable)
                                LogFile.WriteProcessLog(@"-> Read line Linjetype2 - Exporttype1 (OPRET) Oprettet med Default Debitor!<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + @"\log_landaro\");
                        }
                        else
                        {
                            if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable)
                                LogFile.WriteProcessLog(@"-> Read line Linjetype2 - Exporttype1 (OPRET) Default Debitor findes ikke!<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + @"\log_landaro\");
                        }
                    }
                }

                // Run create WO
                if (sbsdebData.Rows.Count >= 1 && _reeft_data.Debitorkonto != "")
                {
                    // Zero means "none found". Both ids stay 0 when the task table is empty or
                    // AktivitetsType is blank.
                    int task_type_id = 0;
                    int department_id = 0;
                    // dim_id takes the next number of the "Opgave"/"Salg" series. It becomes
                    // BilagsNr, and it also prefixes the title when no Jobnavn is given.
                    int dim_id = 0;

                    // Get next NO
                    dim_id = GlobalFunctions.NummerSerie_Next_No("Opgave", "Salg");
                  
                    // Get task type
                    if (task_type.Rows.Count > 0)
                    {
                        if (_reeft_data.AktivitetsType != "")
                        {
                            // Get task from typ
                            task_type_id = GlobalFunctions.get_id_from_type(task_type, _reeft_data.AktivitetsType);
                            // department_id is only a fallback. An Afdeling name that resolves to
                            // a positive id overrides it further down.
                            department_id = GlobalFunctions.get_department_id_from_type(task_type, _reeft_data.AktivitetsType);
                        }
                    }

                    // Create new workorder
                    DataRow dr = dt.NewRow();

                    // Billing fields (FakKunde*) come from the debitor row, while delivery fields
                    // (LevKunde*) come from the input record's own address. An order can therefore
                    // bill one party and name another address for the job.
                    dr["Company"] = GlobalVar.ActiveId;
                    dr["BilagsType"] = 0; // invoice
                    dr["BilagsNr"] = dim_id;
                    dr["Locked"] = false;
                    dr["LockedBy"] = "";
                    // These dates are today with no time part. The due date is set again further
                    // down from the payment terms.
                    dr["BilagsDato"] = DateTime.Now.Date;
                    dr["ForFaldsDato"] = DateTime.Now.Date;
                    dr["LeveringsDato"] = DateTime.Now.Date;
                    // Every sbsdebData.Rows[0] read in this block relies on the Rows.Count >= 1
                    // guard of the enclosing if.
                    dr["FakKundeNr"] = sbsdebData.Rows[0]["DebitorNr"].ToString(); // Debitor No.
                    dr["FakKundeNavn"] = sbsdebData.Rows[0]["Navn"].ToString(); // Debitor name
                    dr["FakKundeAtt"] = sbsdebData.Rows[0]["Kontakt"].ToString(); // contact
                    dr["FakKundeAdr1"] = sbsdebData.Rows[0]["Adresse1"].ToString(); // address 1
                    dr["FakKundeAdr2"] = sbsdebData.Rows[0]["Adresse2"].ToString(); // address 2
                    dr["FakKundePostNr"] = sbsdebData.Rows[0]["PostNr"].ToString(); // pos nr
                    dr["FakKundeBy"] = sbsdebData.Rows[0]["Bynavn"].ToString(); // city
                    dr["FakKundeGruppe"] = sbsdebData.Rows[0]["Gruppe"].ToString(); // group
                    dr["FakKundeFinansKonto"] = ""; // credit account
                    dr["FakKundeDim"] = ""; // dim
                    dr["ProjType"] = task_type_id;  // Type
                    dr["LevKundeNr"] = "";   // customer no.
                    dr["LevKundeNavn"] = _reeft_data.Adressenavn; // customer name
                    dr["LevKundeAtt"] = _reeft_data.Kontaktperson; // customer contact
                    dr["LevKundeAdr1"] = _reeft_data.Adresse_1; // customer address 1 
                    dr["LevKundeAdr2"] = _reeft_data.Adresse_2; // customer address 2
                    dr["LevKundePostNr"] = _reeft_data.Post_nr; // cusomer pos nr
                    dr["LevKundeBy"] = _reeft_data.By; // customer city
                    dr["LevKundeGruppe"] = 0; // ALWAYS 0
                    dr["Levering"] = ""; // delivery
                    dr["OrdreNr"] = 0; // 0
                    dr["DebPrisKode"] = sbsdebData.Rows[0]["SalgPrisKode"].ToString();  // Debitor Pris kode (Salg)
                    dr["Valuta"] = sbsdebData.Rows[0]["Valuta"].ToString();
                    // The currency code is kept separately because it keys both the VAT account
                    // lookup and the exchange-rate lookup below.
                    string tempCurrencyTxt = sbsdebData.Rows[0]["Valuta"].ToString();
                    // StdMoms  ..
                    int tempStdMomsDim = GlobalVar.ActiveStdMomsKode;
                    // The active standard VAT key from GlobalVar is stored on the order and,
                    // together with the currency, selects the VAT account.
                    dr["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                    dr["MomsKode"] = sbsdebData.Rows[0]["MomsKode"].ToString();

                    DataTable dtCurrency2 = new DataTable();
                    // The VAT account is looked up by the standard VAT key and the debitor's
                    // currency.
                    dtCurrency2 = db_VAT_accounts_func.get_VAT_account(tempStdMomsDim, tempCurrencyTxt, conn.da);
                    // The account percentage is used only when exactly one account matches. Zero
                    // or several matches give 0.
                    if (dtCurrency2.Rows.Count == 1)
                    {
                        try
                        {
                            // The value is read back after the DataRow has converted it to the
                            // column's type. A failed cast, for example on a non-numeric code,
                            // goes to the catch and gives 0. Example: MomsKode 0 gives 0 %, while
                            // MomsKode 1 with an account at 25 gives 25.
                            if ((int)dr["MomsKode"] > 0)
                            {
                                dr["MomsPct"] = (decimal)dtCurrency2.Rows[0]["MomsPct"];      // Moms pct
                            }
                            else
                            {
                                dr["MomsPct"] = (decimal)(0.00);      // Moms pct
                            }
                        }
                        catch
                        {
                            dr["MomsPct"] = (decimal)(0.00);      // Moms pct
                        }
                    }
                    else
                    {
                        dr["MomsPct"] = (decimal)(0.00);      // Moms pct
                    }

                    // When the tax_code column exists and sales codes are loaded, the step below
                    // can overwrite the MomsPct chosen above.
                    DataTable dtTaxCode = new DataTable("tax_code_tmp");
                    int tempTaxCode = 0;
                    decimal tempTaxCodeRate = (decimal)(0.00);
                    // Tax code
                    if (GlobalFunctionsFunc.ContainColumn("tax_code", dt) && dt_tax_code_all.Rows.Count > 0)
                    {
                        // Copy followed by Clear gives an empty table with the tax-code columns,
                        // used as the default when no code is looked up.
                        dtTaxCode = dt_tax_code_all.Copy();
                        dtTaxCode.Clear();
                        if (sbsdebData.Rows[0]["vat_code"] != null)
                        {
                            // A DBNull or non-numeric vat_code parses to 0. tax_code is then
                            // stored as 0, the rate lookup is skipped, and MomsPct keeps the
                            // VAT-account value.
                            int.TryParse(sbsdebData.Rows[0]["vat_code"].ToString(), out tempTaxCode);
                            dr["tax_code"] = tempTaxCode;
                            if (tempTaxCode > 0)
                            {
                                // The code is filtered from the preloaded table. A null result
                                // leaves MomsPct as it was.
                                dtTaxCode = db_tax_code_func.get_tax_code_from_table(dt_tax_code_all, tempTaxCode);
                                if (dtTaxCode != null)
                                {
                                    // The rate is taken only when exactly one row matches;
                                    // otherwise it is 0.
                                    if (dtTaxCode.Rows.Count == 1)
                                        decimal.TryParse(dtTaxCode.Rows[0]["vat_rate"].ToString(), out tempTaxCodeRate);
                                    else
                                        tempTaxCodeRate = (decimal)(0.00);

                                    string tempTaxCodeCheck = "";
                                    // A non-empty vat_import_offset_account forces 0 % whatever
                                    // the rate. Example: code 5 with rate 25 and an offset account
                                    // gives MomsPct 0; without the account it gives 25.
                                    if (dtTaxCode.Rows.Count > 0 && !(dtTaxCode.Rows[0]["vat_import_offset_account"] == DBNull.Value))
                                        tempTaxCodeCheck = dtTaxCode.Rows[0]["vat_import_offset_account"].ToString();

                                    if (tempTaxCodeCheck != "")
                                        dr["MomsPct"] = (decimal)(0.00); // Moms pct
                                    else
                                        dr["MomsPct"] = (decimal)(tempTaxCodeRate);  // Moms pct
                                }
                            }
                        }
                    }

                    // Payment terms
                    try
                    {
                        // A failure anywhere in this block sends control to the catch, which
                        // stores -1, an empty text and today as the due date. Failures include a
                        // non-numeric Betalingskode, the text lookup and the due-date calculation.
                        string strTerms = "";
                        DateTime dueDato = DateTime.Today;
                        // The terms code is parsed from text for the text and due-date lookups.
                        // BetalBetNr instead casts the same field directly, so a field that parses
                        // but is not stored as int still ends in the catch.
                        int tmpTerms = Int32.Parse(sbsdebData.Rows[0]["Betalingskode"].ToString());
                        strTerms = global.get_payment_text(tmpTerms);
                        dr["BetalBetNr"] = (int)sbsdebData.Rows[0]["Betalingskode"];   // Debitor payment terms
                        dr["BetalBetTxt"] = strTerms;   // Debitor payment terms
                        // The due date is computed from the terms code, counting from today.
                        dr["ForfaldsDato"] = Landaro.Functions.GlobalFunctionsFunc.GetdueDate(tmpTerms, DateTime.Today, conn.da);
                    }
                    catch
                    {
                        dr["BetalBetNr"] = -1;   // Debitor payment terms
                        dr["BetalBetTxt"] = "";   // Debitor payment terms
                        dr["ForfaldsDato"] = DateTime.Today;
                    }

                    // Currency
                    DataTable dtCurrency = new DataTable();
                    // The exchange rate is looked up by the debitor's currency code.
                    dtCurrency = db_currency_func.get_currency_by_code(tempCurrencyTxt, conn.da);

                    try
                    {
                        // Exactly one currency row gives its Kurs. No row, several rows or a
                        // failed cast give 100.00.
                        if (dtCurrency.Rows.Count == 1)
                        {
                            dr["Kurs"] = (decimal)dtCurrency.Rows[0]["Kurs"];      // currency rate
                        }
                        else
                        {
                            dr["Kurs"] = (decimal)(100.00);      // currency rate
                        }
                    }
                    catch
                    {
                        dr["Kurs"] = (decimal)(100.00);      // currency rate
                    }

                    // The header is inserted with every amount and total field at zero.
                    dr["Subtotal"] = (decimal)(0.00);
                    dr["BundRabatPct"] = (decimal)(0.00);
                    dr["Fragt"] = (decimal)(0.00);
                    dr["Momspligtigt"] = (decimal)(0.00);
                    dr["Moms"] = (decimal)(0.00);
                    dr["Ialt"] = (decimal)(0.00);
                    // Alfa1 carries a fixed text marking where the order came from; Alfa2 to Alfa5
                    // start empty.
                    dr["Alfa1"] = "Oprettet fra Reeft";
                    dr["Alfa2"] = "";
                    dr["Alfa3"] = "";
                    dr["Alfa4"] = "";
                    dr["Alfa5"] = "";
                    dr["VægtIalt"] = (decimal)(0.00);
                    dr["TransaktionsArt"] = "F";
                    dr["TransportMåde"] = "";
                    dr["ProjNr"] = 0;
                    dr["KontantRabat"] = (decimal)(0.00);
                    dr["EkspNr"] = "";  // NO DELIVERY
                    dr["Kasse"] = "";
                    dr["PBSNr"] = ""; // no PBS
                    // Unlike the date-only fields above, EDato keeps the current time of day.
                    dr["EDato"] = DateTime.Now; // today date                   
                    bool bolPDFViaEmail = false;
                    // bool.TryParse accepts only "true" or "false" text, ignoring case. Any other
                    // text, such as "1" or the empty text of DBNull, gives false.
                    bool.TryParse(sbsdebData.Rows[0]["PDF"].ToString(), out bolPDFViaEmail);
                    dr["PDFViaEmail"] = bolPDFViaEmail;
                    dr["PDFEmail"] = sbsdebData.Rows[0]["PDFMail"].ToString();
                    dr["Betalingskontrol"] = "";  // na
                    dr["FIK_ID"] = "";  // na
                    dr["EANNr"] = sbsdebData.Rows[0]["EANNr"].ToString();
                    dr["EANKontakt"] = sbsdebData.Rows[0]["EANKontakt"].ToString();
                    // The requisition number from the input becomes the customer reference on the
                    // order.
                    dr["KundeReference"] = _reeft_data.Rekvisitionsnr;
                    dr["OrdreReference"] = sbsdebData.Rows[0]["OrdreReference"].ToString();
                    dr["FinansKontoNo"] = sbsdebData.Rows[0]["FinansKontoNo"].ToString();
                    dr["OrdreStatus"] = "";
                    // These are verbatim strings, so the Replace calls act on literal backslash
                    // sequences in the text. A typed "\r\n" first becomes "\n", and then each "\n"
                    // becomes Environment.NewLine. Example: the characters a\nb become two lines,
                    // "a" and "b".
                    string strComment = _reeft_data.Kommentar.Replace(@"\r\n", @"\n").Replace(@"\n", System.Environment.NewLine);
                    // When the setting is on, the comment goes under the job description after a
                    // dashed separator. When it is off, the comment goes under the internal note
                    // instead.
                    if (workorder_settings.wo_reeft_2_landaro_comment)
                    {
                        string description_tmp_1;
                        description_tmp_1 = _reeft_data.JobBeskrivelse.Replace(@"\r\n", @"\n").Replace(@"\n", System.Environment.NewLine);
                        if (strComment != "")
                            description_tmp_1 = description_tmp_1 + System.Environment.NewLine
                                + "------------------------------------" + System.Environment.NewLine + strComment;
                        // Clearing the comment here is what keeps it out of the internal note
                        // built below.
                        strComment = "";
                        dr["OpgBeskrivelse"] = description_tmp_1;
                    }
                    else if (!workorder_settings.wo_reeft_2_landaro_comment)
                    {
                        string description_tmp_1;
                        description_tmp_1 = _reeft_data.JobBeskrivelse.Replace(@"\r\n", @"\n").Replace(@"\n", System.Environment.NewLine);
                        dr["OpgBeskrivelse"] = description_tmp_1;
                    }
                    string strInternNote = _reeft_data.intern_text.Replace(@"\r\n", @"\n").Replace(@"\n", System.Environment.NewLine);
                    // Example with the setting off, Kommentar "x" and intern_text "y": the
                    // internal note is "y", a new line, the dashes, a new line, then "x".
                    if (strComment != "")
                        strInternNote = strInternNote + System.Environment.NewLine
                           + "------------------------------------" + System.Environment.NewLine + strComment;

                    dr["OpgInternTxt"] = strInternNote;

                    // -1 means no responsible employee. The Sagsansvarlig user name is tried
                    // first, and Oprettet_af is tried only when the first lookup gave no positive
                    // id.
                    int responsibleId = -1;
                    if (employeeTable.Rows.Count > 0)
                    {
                        if (_reeft_data.Sagsansvarlig != "")
                        {
                            responsibleId = GlobalFunctions.get_responsible_id_from_username(employeeTable, _reeft_data.Sagsansvarlig);
                        }
                    }

                    if (!(responsibleId > 0))
                    {
                        if (employeeTable.Rows.Count > 0)
                        {
                            if (_reeft_data.Oprettet_af != "")
                            {
                                responsibleId = GlobalFunctions.get_responsible_id_from_username(employeeTable, _reeft_data.Oprettet_af);
                            }
                        }
                    }

                    // opgave ansvarlig
                    if (responsibleId > 0) dr["OpgAnsvarlig"] = responsibleId; else dr["OpgAnsvarlig"] = DBNull.Value;

                    ////////////////////////////////////////
                    // get employee for ressourceplanning
                    char mySplitter = ',';
                    // Medarbejder is taken as a comma-separated list of user names. Each piece is
                    // passed to the lookup unchanged, so a space after a comma stays in the name.
                    string myString = _reeft_data.Medarbejder;
                    // Both arrays come from the same split, so wo_user_id_array has one slot per
                    // name. Each slot is then overwritten with that employee's id as text.
                    string[] splitted = myString.Split(mySplitter);
                    // Arrays to hold points
                    string[] wo_user_id_array = myString.Split(mySplitter);

                    // If a lookup throws, the empty catch swallows it. Slots not yet reached keep
                    // their user-name text, which later fails int.TryParse and is skipped.
                    try
                    {
                        // Without a comma the whole string is one name, and it fills slot 0.
                        // Example: "ab,cd" gives two slots holding the ids of ab and cd.
                        if (_reeft_data.Medarbejder.Contains(","))
                        {
                            int i = 0;
                            foreach (string wo_user_id in splitted)
                            {
                                wo_user_id_array[i] = GlobalFunctions.get_id_from_username(employeeTable, wo_user_id).ToString();
                                i++;
                            }
                        }
                        else
                        {
                            wo_user_id_array[0] = GlobalFunctions.get_id_from_username(employeeTable, _reeft_data.Medarbejder).ToString();
                        }
                    }
                    catch
                    {

                    }

                    //////////////////////////////////////////

                    dr["OpgLoesning"] = "";
                    // A new order starts with status 0.
                    dr["OpgStatus"] = 0;

                    // The creation date is taken from the input record, not from the import time.
                    dr["OpgCreatedDate"] = _reeft_data.Oprettet;

                    // Start and stop both begin as the start date with the time stripped. The
                    // helper below is expected to add the time from Start_tid and Varighed.
                    DateTime wo_StartDate = new DateTime(_reeft_data.Start_dato.Year, _reeft_data.Start_dato.Month, _reeft_data.Start_dato.Day);
                    DateTime wo_StopDate = new DateTime(_reeft_data.Start_dato.Year, _reeft_data.Start_dato.Month, _reeft_data.Start_dato.Day);
                    int wo_varighed = 0;
                    Int32.TryParse(_reeft_data.Varighed.ToString(), out wo_varighed);

                    // Check date
                    if (wo_StartDate < System.DateTime.Today)
                    {
                        // A start date in the past is moved to today. Example: yesterday's start
                        // becomes today at midnight before the time step.
                        wo_StartDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                        wo_StopDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                    }

                    // The helper gets the dates by ref. When it reports failure, both are reset to
                    // today and set to 07:00 to 08:00, which discards any earlier correction.
                    if (!GlobalFunctionsFunc.create_default_start_and_end_time_workorder(ref wo_StartDate, ref wo_StopDate, _reeft_data.Start_tid, _reeft_data.Varighed))
                    {
                        // Set default time if we could not set it manually.
                        wo_StartDate = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, System.DateTime.Today.Day);
                        wo_StopDate = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, System.DateTime.Today.Day);

                        //AktivitetsTid
                        wo_StartDate = wo_StartDate.AddHours(Convert.ToDouble(7));
                        // Example: on failure the plan becomes 07:00 to 08:00 today, whatever
                        // Start_tid held.
                        wo_StopDate = wo_StopDate.AddHours(Convert.ToDouble(8)); // 1 hours
                    }

                    dr["OpgPlanStartDate"] = wo_StartDate;
                    dr["OpgPlanSlutDate"] = wo_StopDate;
                    dr["OpgPlanTo"] = "";

                    string strCreateUser = "";
                    // The configured create-user id is mapped to an app-user name among the active
                    // users. When no name is found, the order is stored as created by "Admin".
                    strCreateUser = GlobalFunctions.get_appuser_name_from_id(dt_app_users, workorder_settings.wo_reeft_to_landaro_create_user);
                    dr["OpgCreatedBy"] = strCreateUser != "" ? strCreateUser : "Admin";

                    bool bol_OIO = false;
                    // Same TryParse rule as the PDF flag: only "true" or "false" text counts, and
                    // anything else gives false.
                    bool.TryParse(sbsdebData.Rows[0]["OIO_invoice"].ToString(), out bol_OIO);
                    dr["OIO_invoice"] = bol_OIO;
                    bool bolprint = false;
                    bool.TryParse(sbsdebData.Rows[0]["print_invoice"].ToString(), out bolprint);
                    dr["print_invoice"] = bolprint;
                    dr["FakKundeLand"] = sbsdebData.Rows[0]["Land"];
                    dr["art_id"] = DBNull.Value;
                    dr["proj_no"] = DBNull.Value;
                    dr["proj_hvd_id"] = 0;
                    dr["CreatedFrom"] = 1;        //null or 1 = Reeft !!! 0 = landaro                       
                    dr["sync_to_mobil"] = 1;        // 1 = Create on mobil
                    dr["is_sync_to_mobil"] = true;        // true = create on mobil
                    dr["mobil_id"] = _reeft_data.Reeft_ID;           // Overall id used to reference the specific workorder that is updated from landaro.
                    dr["Alfa4"] = "";   // Reeft ordrenummer
                    dr["Alfa5"] = "";   // Reeft customerID   

                    // Fixed price      
                    dr["is_fixed_price"] = false;
                    // Fixed pricing starts off with zero material, service and fixed amounts.
                    dr["material_price"] = (decimal)(0.00);        
                    dr["ydelser_price"] = (decimal)(0.00);            
                    dr["fixed_price"] = (decimal)(0.00); 
                    // Can be overwritten on mobil

                    
                    if (responsibleId > 0)
                    {
                        string omraade_desc_tmp = "";
                        // The responsible id is round-tripped through text to an Int32 before the
                        // employee's dimension is looked up.
                        int temp_id = responsibleId;
                        Int32 tempId;
                        Int32.TryParse(Convert.ToString(temp_id), out tempId);
                        omraade_desc_tmp = global.get_dim_from_employee(tempId);
                        // An empty dimension from the employee falls back to the debitor's Dim,
                        // which is also used when no responsible employee was found.
                        if (!string.IsNullOrEmpty(omraade_desc_tmp))
                            dr["Dim"] = omraade_desc_tmp;
                        else
                            dr["Dim"] = sbsdebData.Rows[0]["Dim"];
                    }
                    else
                    {
                        dr["Dim"] = sbsdebData.Rows[0]["Dim"];
                    }

                    string strTitle = "";
                    // The title is Jobnavn when given. Otherwise it is "<number> - <debitor
                    // name>"; for example, dim_id 1042 and name "Nord" give "1042 - Nord".
                    if (_reeft_data.Jobnavn != "")
                        strTitle = _reeft_data.Jobnavn;
                    else
                        strTitle = dim_id.ToString() + " - " + sbsdebData.Rows[0]["Navn"].ToString();

                    dr["OpgTitle"] = strTitle;
                    dr["LevKundeEmail"] = "";
                    dr["LevKundeTlf"] = "";
                    dr["LevKundeMobil"] = "";

                    // Department priority: first the Afdeling name resolved to a positive id, then
                    // the task type's department, and otherwise DBNull.
                    int tempDepartmentNo = 0;
                    if (dt_departments.Rows.Count > 0)
                        if (_reeft_data.Afdeling != "")
                            tempDepartmentNo = GlobalFunctions.get_department_id_from_name(dt_departments, _reeft_data.Afdeling);

                    if (tempDepartmentNo > 0)
                        dr["department"] = tempDepartmentNo; // Values need to be set on database table to use this!!!
                    else
                    {
                        if (department_id > 0)
                            dr["department"] = department_id; // Values need to be set on database table to use this!!!
                        else
                            dr["department"] = DBNull.Value; // Values need to be set on database table to use this!!!
                    }

                    // The current profit-calculation settings are copied onto the order row.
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

                    int pro_forma_no_tmp = 0;
                    // ProFormaNo comes from a second number series, "Proforma"/"Salg" for the
                    // active company. It is read through db_no_serie_func with this connection's
                    // adapter, unlike dim_id.
                    pro_forma_no_tmp = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", conn.da);
                    dr["ProFormaNo"] = pro_forma_no_tmp;

                    // The product and service surcharge settings are copied onto the order in the
                    // same way as the profit settings.
                    dr["ProductSurchargeProduct"] = workorder_settings.wo_product_surcharge_product;
                    dr["ProductSurchargeText"] = workorder_settings.wo_product_surcharge_text;
                    dr["ProductSurchargePct"] = workorder_settings.wo_product_surcharge_pct;
                    dr["ServiceSurchargeProduct"] = workorder_settings.wo_service_surcharge_product;
                    dr["ServiceSurchargeText"] = workorder_settings.wo_service_surcharge_text;
                    dr["ServiceSurchargePct"] = workorder_settings.wo_service_surcharge_pct;

                    dr["is_critical"] = false;
                    dr["ParentId"] = 0;
                    dr["ParentNo"] = 0;

                    // add row to table.
                    dt.Rows.Add(dr);
                    // The row is committed in the DataTable before the table is handed to
                    // DoInsert_WOC with row index 0.
                    dt.AcceptChanges();

                    try
                    {
                        // The insert returns the new header id. A result of 0 or less skips the
                        // employee step without recording an error.
                        int outputId2 = ToolLib.DbFunctionsAll.DoInsert_WOC(dt, 0, 1, true, conn.cn);

                        if (outputId2 > 0)
                        {
                            // The new id is passed back to the caller before the employees are
                            // added, so an employee failure does not undo it.
                            _return_hvd_id = outputId2;

                            // add employee on workorder now.. 

                            try
                            {
                                // Add more than one User IN reeft                     
                                if (myString != "")
                                {
                                    // One employee row is inserted for each slot that parses to a
                                    // positive id. Slots left as 0 or as unresolved name text are
                                    // skipped.
                                    foreach (string user_id in wo_user_id_array)
                                    {
                                        int wo_user_id;
                                        int.TryParse(user_id, out wo_user_id);

                                        if (wo_user_id > 0)
                                        {
                                            DataRow drp = dt_wo_emp_h.NewRow();
                                            drp["Company"] = GlobalVar.ActiveId;
                                            drp["OpgaveId"] = outputId2;
                                            drp["MedarbejderId"] = wo_user_id;
                                            dt_wo_emp_h.Rows.Add(drp);
                                            dt_wo_emp_h.AcceptChanges();
                                            // Each insert is given the index of the row just
                                            // added. Earlier rows stay in the table but are not
                                            // passed again.
                                            int outputIdp = ToolLib.DbFunctionsAll.DoInsert_WOC(dt_wo_emp_h, dt_wo_emp_h.Rows.Count - 1, 1, true, conn.cn);
                                        }


                                    }
                                }
                                // ONLY 1 user!!
                                else
                                {
                                    // With an empty Medarbejder string, the responsible employee
                                    // is attached instead. When there is none, the order gets no
                                    // employee rows.
                                    if (responsibleId > 0)
                                    {
                                        DataRow drp = dt_wo_emp_h.NewRow();
                                        drp["Company"] = GlobalVar.ActiveId;
                                        drp["OpgaveId"] = outputId2;
                                        drp["MedarbejderId"] = responsibleId;
                                        dt_wo_emp_h.Rows.Add(drp);
                                        dt_wo_emp_h.AcceptChanges();
                                        int outputIdp = ToolLib.DbFunctionsAll.DoInsert_WOC(dt_wo_emp_h, dt_wo_emp_h.Rows.Count - 1, 1, true, conn.cn);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Employee errors are only recorded. The header stays inserted and
                                // _return_hvd_id keeps the new id.
                                line_error = line_error + Environment.NewLine + ex.Message;
                                if (workorder_settings.wo_reeft_logging_enable)
                                    LogFile.WriteProcessLog(@"-> Read line Linjetype2 - Exporttype1 (OPRET) Medarbejder fejl: " + ex.Message + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + @"\log_landaro\");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A header insert failure clears dt, so the caller receives an empty table
                        // while _return_hvd_id is still 0.
                        dt.Rows.Clear(); // Error when posting...
                        line_error = line_error + Environment.NewLine + ex.Message;
                        if (workorder_settings.wo_reeft_logging_enable)
                            LogFile.WriteProcessLog(@"-> Read line Linjetype2 - Exporttype1 (OPRET) Opgave fejl: " + ex.Message + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + @"\log_landaro\");
                    }

                }
                else
                {
                    // When no debitor is found even after the fallback, nothing is inserted, and
                    // the event is logged only if detail logging is on.
                    if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable)
                        LogFile.WriteProcessLog(@"-> Read line Linjetype2 - Exporttype1 (OPRET) Debitor findes ikke!<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + @"\log_landaro\");
                }


                // After success the table holds the header row, and after a failed insert it is
                // empty. When no debitor is found, it holds whatever the schema call returned.
                return dt;
            }
        }

        #endregion

        #region create_wo_line_from_reeft

        /// <summary>
        /// Create workorder line.
        /// </summary>        
        /// <param name="_reeft_data"></param>
        /// <param name="line_error"></param>
        /// <param name="_wo_hvd_id"></param>
        /// <returns></returns>
        public static bool create_wo_line_from_reeft(reeft_vare _reeft_data, ref string line_error, ref int _wo_hvd_id)
        {
            // The result stays false unless the run method returns true, so an exception always
            // yields false.
            bool bolReturnValue = false;

            // The static entry point creates a throwaway WoFunctions instance, and the using block
            // disposes it after the run.
            using (WoFunctions _class = new WoFunctions())
            {
                try
                {
                    // do the work..
                    bolReturnValue = _class.create_wo_line_from_reeft_run(_reeft_data, ref line_error, ref _wo_hvd_id);
                }
                catch (Exception ex)
                {
                    // The exception is caught and its message is added to line_error. Any
                    // failure makes this method return false.
                    string exceptionMessage = ex.Message;
                    line_error = line_error + Environment.NewLine + exceptionMessage;
                }
            }

            return bolReturnValue;
        }

        #endregion
    }
}
