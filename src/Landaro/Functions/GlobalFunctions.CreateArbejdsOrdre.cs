/*
 * Builds and stores one new work-order header row for a customer and returns it in a table shaped
 * like OPGHVD_TMP. The method first loads existing OPGHVD_TMP rows for the active company, voucher
 * type and voucher number, which gives the table its column schema. If a customer number is given
 * and matches exactly one customer, it draws a new number and fills a single row. The row takes
 * its values from the customer record, from the service record when the order comes from a
 * service, and from VAT, currency, payment-term and work-order settings. It then inserts the row
 * through the shared insert helper before returning the table.
 */
using System;
using GlobalVariables;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ATPFunctions;
using Landaro.DAL;
using AtpIO;
using GlobalFormLib;
using GlobalPaths;
using Infragistics.Win.UltraWinGrid;
using InfoLib;
using Ionic.Zip;
using LicensLib;
using SplashScreen;
using Landaro.Utilities;
using Landaro.Parameters;


namespace Landaro.Functions
{
    public partial class GlobalFunctions : IDisposable
    {
        #region Created order
        /// <summary>
        /// Returns the OPGHVD_TMP table. With an empty customer number, or a customer number that
        /// does not match exactly one row, the table holds only whatever the initial query found.
        /// Otherwise the new header row is added and inserted. _projNr is both the service number
        /// used for lookup and the number written into the title text and ProjNr.
        /// _next_service_startdate supplies only the planned date, never the time of day.
        /// </summary>
        public System.Data.DataTable CreateArbejdsOrdre(
            string _debitorNo,
            int _bilagstype,
            int _bilagsNr,
            FakturaCreatedFrom _createdFrom,
            int _projNr,
            DateTime _next_service_startdate)
        {
            // The connection's adapter serves the customer, service, task-type and currency
            // lookups below. It is disposed when the method returns or throws.
            using (db_conn conn = new db_conn())
            {

                DataTable DT = new DataTable("OPGHVD_TMP");

                // The query runs on the class's shared adapter rather than on conn.da, so its
                // parameters are cleared first to drop anything a previous command left behind.
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                da.SelectCommand.CommandText =
                    "SELECT * FROM OPGHVD_TMP WHERE Company=" + GlobalVar.ActiveId +
                    " AND BilagsType=" +
                    _bilagstype +
                    " AND BilagsNr=" +
                    _bilagsNr ?? "";
                // Besides any matching rows, the fill gives DT the full OPGHVD_TMP column set that
                // the DR[...] assignments below depend on.
                da.Fill(DT);

                if (_debitorNo == "")
                {
                }
                else
                {

                    DataTable WODT = new DataTable();

                    // All customer-derived fields below read Rows[0] of this table. They are
                    // filled only when exactly one customer matches.
                    DataTable DebitorDT = db_debitor_func.get_debitor_by_debitor_no(_debitorNo, conn.da);

                    if (_createdFrom == FakturaCreatedFrom.Service)
                    {
                        // The service record is fetched only for service-originated orders. For
                        // other origins WODT stays an empty table, so every later WODT.Rows.Count
                        // == 1 check fails and the defaults are used.
                        WODT = db_service_func.get_service_by_service_no(_projNr.ToString(), conn.da);
                    }

                    if (DebitorDT.Rows.Count == 1)
                    {
                        int bilag = 0;
                        // Every listed voucher type draws from the same "Opgave"/"Salg" number
                        // series. A type outside 0 to 5 leaves bilag at 0, and that 0 is then
                        // written as BilagsNr and used in OpgTitle.
                        switch (_bilagstype)
                        {
                            case 0:
                                bilag = NummerSerie_Next_No("Opgave", "Salg");
                                break;
                            case 1:
                                bilag = NummerSerie_Next_No("Opgave", "Salg");
                                break;
                            case 2:
                                bilag = NummerSerie_Next_No("Opgave", "Salg");
                                break;
                            case 3:
                                bilag = NummerSerie_Next_No("Opgave", "Salg");
                                break;
                            case 4:
                                bilag = NummerSerie_Next_No("Opgave", "Salg");
                                break;
                            case 5:
                                bilag = NummerSerie_Next_No("Opgave", "Salg");
                                break;
                        }

                        DataRow DR = DT.NewRow();
                        DR["Company"] = GlobalVar.ActiveId;
                        DR["BilagsType"] = _bilagstype;
                        DR["BilagsNr"] = bilag;
                        DR["Locked"] = false;
                        DR["LockedBy"] = "";
                        DR["BilagsDato"] = DateTime.Now.Date;
                        DR["ForFaldsDato"] = DateTime.Now.Date;
                        DR["LeveringsDato"] = DateTime.Now.Date;
                        DR["FakKundeNr"] = DebitorDT.Rows[0]["DebitorNr"].ToString();
                        DR["FakKundeNavn"] = DebitorDT.Rows[0]["Navn"].ToString();
                        DR["FakKundeAtt"] = DebitorDT.Rows[0]["Kontakt"].ToString();
                        DR["FakKundeAdr1"] = DebitorDT.Rows[0]["Adresse1"].ToString();
                        DR["FakKundeAdr2"] = DebitorDT.Rows[0]["Adresse2"].ToString();
                        DR["FakKundePostNr"] = DebitorDT.Rows[0]["PostNr"].ToString();
                        DR["FakKundeBy"] = DebitorDT.Rows[0]["Bynavn"].ToString();
                        DR["FakKundeGruppe"] = DebitorDT.Rows[0]["Gruppe"].ToString();
                        DR["FakKundeFinansKonto"] = "";
                        DR["FakKundeDim"] = "";
                        // Delivery address, project type and department come from the service only
                        // when the service number matched exactly one service. Otherwise the else
                        // branch blanks them.
                        if (_createdFrom == FakturaCreatedFrom.Service && WODT.Rows.Count == 1)
                        {
                            DR["LevKundeNr"] = "";
                            DR["LevKundeNavn"] = WODT.Rows[0]["LevKundeNavn"];
                            DR["LevKundeAtt"] = WODT.Rows[0]["LevKundeAtt"];
                            DR["LevKundeAdr1"] = WODT.Rows[0]["LevKundeAdr1"];
                            DR["LevKundeAdr2"] = WODT.Rows[0]["LevKundeAdr2"];
                            DR["LevKundePostNr"] = WODT.Rows[0]["LevKundePostNr"];
                            DR["LevKundeBy"] = WODT.Rows[0]["LevKundeBy"];
                            DR["LevKundeGruppe"] = 0;
                            DR["ProjType"] = WODT.Rows[0]["ServiceType"];


                            // ServiceType doubles as a task-type id. A non-numeric or empty value
                            // parses to 0, which skips the department lookup and leaves the
                            // department as DBNull.
                            int serviceTypeId = 0;
                            int.TryParse(WODT.Rows[0]["ServiceType"].ToString(), out serviceTypeId);
                            int departmentID = 0;

                            if (serviceTypeId > 0)
                            {
                                // Linear scan of all task types. The first row whose id equals the
                                // service type supplies the department. For example, ServiceType 4
                                // matching a task row with id 4 and department 12 gives department
                                // 12. If no row matches, departmentID stays 0 and the column gets
                                // DBNull.
                                DataTable tasks = db_work_order_func.get_all_taskTypes(conn.da);
                                foreach (DataRow taskRow in tasks.Rows)
                                {
                                    int tId = 0;
                                    int.TryParse(taskRow["id"].ToString(), out tId);
                                    if (tId == serviceTypeId)
                                    {
                                        int.TryParse(taskRow["department"].ToString(), out departmentID);
                                        break;
                                    }
                                }
                            }

                            if (departmentID > 0)
                                DR["department"] = departmentID;
                            else
                                DR["department"] = DBNull.Value;
                        }
                        else
                        {
                            {
                                DR["ProjType"] = DBNull.Value;
                                DR["LevKundeNr"] = "";
                                DR["LevKundeNavn"] = "";
                                DR["LevKundeAtt"] = "";
                                DR["LevKundeAdr1"] = "";
                                DR["LevKundeAdr2"] = "";
                                DR["LevKundePostNr"] = "";
                                DR["LevKundeBy"] = "";
                                DR["LevKundeGruppe"] = 0;
                                DR["department"] = DBNull.Value;
                            }
                        }
                        DR["Levering"] = "";
                        DR["OrdreNr"] = 0;
                        DR["DebPrisKode"] = DebitorDT.Rows[0]["SalgPrisKode"].ToString();
                        DR["Valuta"] = DebitorDT.Rows[0]["Valuta"].ToString();
                        // The currency code is kept separately because it drives both the VAT
                        // lookup and the exchange-rate lookup below.
                        string valutaKode = DebitorDT.Rows[0]["Valuta"].ToString();

                        int stdMomsKode = GlobalVar.ActiveStdMomsKode;
                        DR["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;

                        DR["MomsKode"] = DebitorDT.Rows[0]["MomsKode"].ToString();
                        DataTable vatDT = new DataTable();
                        // The VAT rate is looked up by the company's standard VAT code and the
                        // customer's currency. Exactly one row is required to use a rate, and zero
                        // or several rows give 0.00.
                        vatDT = DBMomskontiFunc.GetMoms(stdMomsKode, valutaKode);

                        if (vatDT.Rows.Count == 1)
                        {
                            try
                            {
                                // A customer VAT code of 0 or less means no VAT, so the rate is
                                // forced to 0.00. Any exception while reading or casting the code
                                // or rate also falls back to 0.00 instead of stopping the order.
                                if ((int)DR["MomsKode"] > 0)
                                {
                                    DR["MomsPct"] = (decimal)vatDT.Rows[0]["MomsPct"];
                                }
                                else
                                {
                                    DR["MomsPct"] = 0.00m;

                                }
                            }
                            catch
                            {
                                DR["MomsPct"] = 0.00m;
                            }
                        }
                        else
                            DR["MomsPct"] = 0.00m;



                        try
                        {
                            string payTerm = "";
                            DateTime voucherDate = DateTime.Today;
                            // The payment code must parse as an integer. Any failure in parsing,
                            // fetching the text or computing the due date sends all three payment
                            // fields to their fallbacks together: code -1, empty text and due date
                            // today.
                            int payCode = int.Parse(DebitorDT.Rows[0]["Betalingskode"].ToString());
                            payTerm = global.get_payment_text(payCode, null);
                            DR["BetalBetNr"] = (int)DebitorDT.Rows[0]["Betalingskode"];
                            DR["BetalBetTxt"] = payTerm;
                            // The due date is derived from the payment code counted from today,
                            // not from the voucher date variable above.
                            DR["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(payCode, DateTime.Today);
                        }
                        catch
                        {
                            DR["BetalBetNr"] = -1;
                            DR["BetalBetTxt"] = "";
                            DR["ForfaldsDato"] = DateTime.Today;
                        }

                        DataTable currencyDT = new DataTable();

                        // The exchange rate is read from the currency table. If the code does not
                        // match exactly one currency, or the cast fails, the rate defaults to
                        // 100.00.
                        currencyDT = db_currency_func.get_currency_by_code(valutaKode, conn.da);
                        try
                        {
                            if (currencyDT.Rows.Count == 1)
                            {
                                DR["Kurs"] = (decimal)currencyDT.Rows[0]["Kurs"];
                            }
                            else
                            {
                                DR["Kurs"] = 100.00m;
                            }
                        }
                        catch
                        {
                            DR["Kurs"] = 100.00m;
                        }
                        // All money totals start at zero, because the order has no lines yet.
                        DR["Subtotal"] = 0.00m;
                        DR["BundRabatPct"] = 0.00m;

                        DR["Fragt"] = 0.00m;
                        DR["Momspligtigt"] = 0.00m;
                        DR["Moms"] = 0.00m;
                        DR["Ialt"] = 0.00m;
                        DR["Alfa1"] = "";
                        // Alfa1 records the origin, with the project number appended when it is
                        // non-zero. For example, Service with _projNr 17 gives "Service 17", and
                        // WorkOrder with _projNr 0 gives just "Arbejdsordre". Origins not listed
                        // keep the empty string set just before.
                        switch (_createdFrom)
                        {
                            case FakturaCreatedFrom.Abonnement:
                                if (_projNr != 0)
                                {
                                    DR["Alfa1"] = "Abonnement " + _projNr.ToString();
                                }
                                else
                                {
                                    DR["Alfa1"] = "Abonnement";
                                }
                                break;
                            case FakturaCreatedFrom.WorkOrder:
                                if (_projNr != 0)
                                {
                                    DR["Alfa1"] = "Arbejdsordre " + _projNr.ToString();
                                }
                                else
                                {
                                    DR["Alfa1"] = "Arbejdsordre";
                                }
                                break;
                            case FakturaCreatedFrom.Service:
                                if (_projNr != 0)
                                {
                                    DR["Alfa1"] = "Service " + _projNr.ToString();
                                }
                                else
                                {
                                    DR["Alfa1"] = "Service";
                                }
                                break;
                        }
                        DR["Alfa2"] = "";
                        DR["Alfa3"] = "";
                        DR["VægtIalt"] = 0.00m;
                        DR["TransaktionsArt"] = "F";
                        DR["TransportMåde"] = "";
                        DR["ProjNr"] = _projNr;
                        DR["KontantRabat"] = 0.00m;
                        DR["EkspNr"] = "";
                        DR["Kasse"] = "";
                        DR["PBSNr"] = "";
                        DR["EDato"] = DateTime.Now;
                        bool pdf = false;
                        // TryParse leaves pdf false when the customer field is empty, DBNull or
                        // not a boolean text. The same holds for OIO_invoice and print_invoice
                        // further down.
                        bool.TryParse(DebitorDT.Rows[0]["PDF"].ToString(), out pdf);


                        DR["PDFViaEmail"] = pdf;
                        DR["PDFEmail"] = DebitorDT.Rows[0]["PDFMail"].ToString();
                        DR["Betalingskontrol"] = "";
                        DR["FIK_ID"] = "";
                        DR["EANNr"] = DebitorDT.Rows[0]["EANNr"].ToString();
                        DR["EANKontakt"] = DebitorDT.Rows[0]["EANKontakt"].ToString();
                        DR["KundeReference"] = DebitorDT.Rows[0]["KundeReference"].ToString();
                        DR["OrdreReference"] = DebitorDT.Rows[0]["OrdreReference"].ToString();
                        DR["FinansKontoNo"] = DebitorDT.Rows[0]["FinansKontoNo"].ToString();

                        DR["OrdreStatus"] = "";
                        if (_createdFrom == FakturaCreatedFrom.Service)
                        {
                            if (WODT.Rows.Count == 1)
                            {
                                // The task description is built from the service data. It starts
                                // with the service number, then lists model, product and serial
                                // number, and the first of these present is preceded by one blank
                                // line. For example, with only a product "Pump" and serial "A1" it
                                // reads "Service nr. 17", a blank line, "Produkt: Pump",
                                // "Serienummer: A1". The task description, when present, is
                                // appended after a further blank line under its own heading.
                                string note = "Service nr. " + _projNr + Environment.NewLine;
                                bool found = false;
                                if (WODT.Rows[0]["Modelnavn"].ToString() != "")
                                {
                                    note += Environment.NewLine + "Model: " + WODT.Rows[0]["Modelnavn"].ToString() + Environment.NewLine;
                                    found = true;
                                }

                                if (WODT.Rows[0]["ProduktNavn"].ToString() != "")
                                {
                                    if (found)
                                        note += "Produkt: " + WODT.Rows[0]["ProduktNavn"].ToString() + Environment.NewLine;
                                    else
                                        note += Environment.NewLine + "Produkt: " + WODT.Rows[0]["ProduktNavn"].ToString() + Environment.NewLine;
                                        
                                    
                                    
                                    found = true;
                                }

                                if (WODT.Rows[0]["ProduktSerieNo"].ToString() != "")
                                {
                                    if (found)
                                        note += "Serienummer: " + WODT.Rows[0]["ProduktSerieNo"].ToString() + Environment.NewLine;
                                    else
                                        note += Environment.NewLine + "Serienummer: " + WODT.Rows[0]["ProduktSerieNo"].ToString() + Environment.NewLine;
                                    
                                    
                                    found = true;
                                }

                                if (WODT.Rows[0]["BeskrivelseOpgave"].ToString() != "")
                                {
                                    note += Environment.NewLine + "OpgaveBeskrivelse: " + Environment.NewLine + WODT.Rows[0]["BeskrivelseOpgave"].ToString() + Environment.NewLine;
                                }
                                DR["OpgBeskrivelse"] = note;
                                DR["OpgInternTxt"] = WODT.Rows[0]["Beskrivelse"];
                                // For service orders, the responsible person is taken from the
                                // service. For all other cases it is the current employee. The Dim
                                // value below is derived from whichever of these ends up in
                                // OpgAnsvarlig.
                                DR["OpgAnsvarlig"] = WODT.Rows[0]["OurResponsible"];
                            }
                            else
                            {
                                DR["OpgBeskrivelse"] = "";
                                DR["OpgInternTxt"] = "";
                                DR["OpgAnsvarlig"] = GlobalVar._CurrentMedarbejderId;
                            }


                        }
                        else
                        {
                            DR["OpgBeskrivelse"] = "";
                            DR["OpgInternTxt"] = "";
                            DR["OpgAnsvarlig"] = GlobalVar._CurrentMedarbejderId;
                        }
                        DR["OpgLoesning"] = "";

                        DR["OpgStatus"] = 0;
                        DR["OpgCreatedDate"] = DateTime.Today;
                        // Only the date part of the requested start is kept, so both start and end
                        // begin at midnight of that day.
                        DateTime st = new DateTime(_next_service_startdate.Year, _next_service_startdate.Month, _next_service_startdate.Day);
                        DateTime slut = new DateTime(_next_service_startdate.Year, _next_service_startdate.Month, _next_service_startdate.Day);

                        // A start date in the past is moved to today. For example, a requested
                        // date three days ago plans the order for today, while a future date is
                        // kept.
                        if (st < DateTime.Today)
                        {
                            st = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                            slut = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                        }

                        // The helper may adjust the start and end through the ref parameters. If
                        // it reports failure, the plan falls back to today from 07:00 to 08:00,
                        // which also replaces a future requested date.
                        if (!GlobalFunctionsFunc.create_default_start_and_end_time_workorder(ref st, ref slut))
                        {
                            st = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                            slut = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                            st = st.AddHours(7);
                            slut = slut.AddHours(8);
                        }



                        DR["OpgPlanStartDate"] = st;
                        DR["OpgPlanSlutDate"] = slut;
                        DR["OpgPlanTo"] = "";
                        DR["OpgCreatedBy"] = GlobalVar._CurrentUser;
                        bool OIOinvoice = false;
                        bool.TryParse(DebitorDT.Rows[0]["OIO_invoice"].ToString(), out OIOinvoice);
                        DR["OIO_invoice"] = OIOinvoice;
                        bool print_voucher = false;
                        bool.TryParse(DebitorDT.Rows[0]["print_invoice"].ToString(), out print_voucher);
                        DR["print_invoice"] = print_voucher;
                        DR["FakKundeLand"] = DebitorDT.Rows[0]["Land"];
                        DR["art_id"] = DBNull.Value;
                        DR["proj_no"] = DBNull.Value;
                        DR["proj_hvd_id"] = 0;
                        DR["CreatedFrom"] = (int)_createdFrom;

                        // The settings are loaded for the active company and current user before
                        // set_mobile_at_create is read. That value is parsed from its string form,
                        // so anything not recognised as true gives sync_to_mobil 0.
                        workorder_settings.get_settings(GlobalVar.ActiveId,0,GlobalVar._CurrentUserId);

                        bool sendToMobilSetting = false;

                        bool.TryParse(workorder_settings.set_mobile_at_create.ToString(), out sendToMobilSetting);

                        if (sendToMobilSetting)
                            DR["sync_to_mobil"] = 1;
                        else
                            DR["sync_to_mobil"] = 0;

                        
                        
                        // The order starts as not yet synchronised and with no mobile id, whatever
                        // sync_to_mobil requests.
                        DR["is_sync_to_mobil"] = false;
                        DR["mobil_id"] = "";
                        DR["Alfa4"] = "";
                        DR["Alfa5"] = "";
                        DR["is_fixed_price"] = false;
                        DR["material_price"] = 0.00m;
                        DR["ydelser_price"] = 0.00m;
                        DR["fixed_price"] = 0.00m;
                        // The title joins the new number and the customer name. For example,
                        // number 1042 and name "Hansen" give "1042 - Hansen".
                        DR["OpgTitle"] = bilag + " - " + DebitorDT.Rows[0]["Navn"].ToString();

                        string emp_dim = "";
                        object obj_employeeid = DR["OpgAnsvarlig"];
                        int employeeid;
                        // The responsible value may be an int, a string or DBNull. Converting it
                        // to text and parsing it yields employee id 0 when it is empty or not
                        // numeric.
                        int.TryParse(Convert.ToString(obj_employeeid), out employeeid); ;

                        emp_dim = global.get_dim_from_employee(employeeid);
                        DR["Dim"] = emp_dim;

                        DT.Rows.Add(DR);
                        // The row is marked as unchanged before the table is handed to the insert
                        // helper.
                        DT.AcceptChanges();
                        try
                        {
                            // If the insert throws, the new row is removed so callers never
                            // receive an order that was not stored, and the exception is rethrown
                            // unchanged.
                            int ok_DT = ToolLib.DbFunctionsAll.DoInsert(DT, 0, 1, true);
                        }
                        catch
                        {
                            DT.Rows.Clear();
                            throw;
                        }

                        #endregion
                    }
                }
                // On success, DT contains the new row plus any rows returned by the initial query
                // for the same company, voucher type and voucher number.
                return DT;
            }
        }
    }
 }
