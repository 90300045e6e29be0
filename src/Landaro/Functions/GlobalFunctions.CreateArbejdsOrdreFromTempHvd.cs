/*
 * Reads the OPGHVD_TMP rows that match the active company, document type and document number. When
 * a customer number is given and matches exactly one customer, it then adds one new work-order
 * header row and inserts it through DbFunctionsAll.DoInsert. The new row takes its billing
 * address, price code, currency, VAT code, payment terms and mail and print flags from the
 * customer record. Its delivery address and descriptions come from a service record or a passed-in
 * temporary header, depending on the source, and its number comes from the "Opgave"/"Salg" number
 * series. The same table is returned to the caller, with or without the new row.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Parameters;
using Landaro.Utilities;
using ToolLib;
using Landaro.Functions;
using Landaro.DAL;


namespace Landaro.Functions
{
    public partial class GlobalFunctions : IDisposable
    {
        /// <summary>
        /// _newTempHvd is read only for the Billing source, and only when it holds exactly one row.
        /// _projNr is used both as the service number looked up for the Service source and as the
        /// value written to ProjNr and Alfa1.
        /// </summary>
        public DataTable CreateArbejdsOrdre(string _debitorNo, int _bilagstype, int _bilagsNr, FakturaCreatedFrom _createdFrom, int _projNr, DataTable _newTempHvd)
        {
            // conn supplies the adapter for the customer, service and currency lookups, while the
            // header select below runs on the class-level da adapter.
            using (db_conn conn = new db_conn())
            {
                DataTable dt = new DataTable("OPGHVD_TMP");

                // da is shared across the class, so earlier parameters are cleared and the command
                // type is reset before its text is replaced.
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                // The values go straight into the SQL text, e.g. company 1, type 2 and number 0
                // give "... WHERE Company=1 AND BilagsType=2 AND BilagsNr=0". _bilagsNr only
                // selects existing rows; the new row gets its number from the series below.
                da.SelectCommand.CommandText = "SELECT * FROM OPGHVD_TMP WHERE Company=" + GlobalVar.ActiveId + " AND BilagsType=" + _bilagstype + " AND BilagsNr=" + _bilagsNr;
                
                // Fill gives dt its column schema, which NewRow below relies on, plus any matching
                // rows, which stay in the returned table.
                da.Fill(dt);

                // With an empty customer number nothing is created, and the table is returned
                // exactly as read.
                if (_debitorNo == "")
                {
                }
                else
                {
                    DataTable dtDebitor = new DataTable();
                    DataTable dtService = new DataTable();

                    dtDebitor = db_debitor_func.get_debitor_by_debitor_no(_debitorNo, conn.da);

                    // Only the Service source looks up a service record; for other sources
                    // dtService has no rows, so the Rows.Count == 1 checks on it below fall
                    // through.
                    if (_createdFrom == FakturaCreatedFrom.Service)
                        dtService = db_service_func.get_service_by_service_no(_projNr.ToString(), conn.da);
                    
                    // Zero or several customers for the number also leave the table as read.
                    if (dtDebitor.Rows.Count == 1)
                    {
                        int _currentNummerId = 0;

                        // Types 0 to 5 all draw from the same series; any other type leaves the
                        // number at 0, so BilagsNr and the title then start with 0.
                        switch (_bilagstype)
                        {
                            case 0:
                                _currentNummerId = NummerSerie_Next_No("Opgave", "Salg");
                                break;
                            case 1:
                                _currentNummerId = NummerSerie_Next_No("Opgave", "Salg");
                                break;
                            case 2:
                                _currentNummerId = NummerSerie_Next_No("Opgave", "Salg");
                                break;
                            case 3:
                                _currentNummerId = NummerSerie_Next_No("Opgave", "Salg");
                                break;
                            case 4:
                                _currentNummerId = NummerSerie_Next_No("Opgave", "Salg");
                                break;
                            case 5:
                                _currentNummerId = NummerSerie_Next_No("Opgave", "Salg");
                                break;
                        }
                        
                        // NewRow uses the schema from the fill, so every column named below must
                        // exist in OPGHVD_TMP or the indexer throws.
                        DataRow dr = dt.NewRow();

                        dr["Company"] = GlobalVar.ActiveId;
                        dr["BilagsType"] = _bilagstype;
                        dr["BilagsNr"] = _currentNummerId;
                        dr["Locked"] = false;
                        dr["LockedBy"] = "";
                        // All three dates start as today with no time part; the due date is
                        // replaced by the payment-term calculation below when that succeeds.
                        dr["BilagsDato"] = DateTime.Now.Date;
                        dr["ForFaldsDato"] = DateTime.Now.Date;
                        dr["LeveringsDato"] = DateTime.Now.Date;
                        dr["FakKundeNr"] = dtDebitor.Rows[0]["DebitorNr"].ToString();
                        dr["FakKundeNavn"] = dtDebitor.Rows[0]["Navn"].ToString();
                        dr["FakKundeAtt"] = dtDebitor.Rows[0]["Kontakt"].ToString();
                        dr["FakKundeAdr1"] = dtDebitor.Rows[0]["Adresse1"].ToString();
                        dr["FakKundeAdr2"] = dtDebitor.Rows[0]["Adresse2"].ToString();
                        dr["FakKundePostNr"] = dtDebitor.Rows[0]["PostNr"].ToString();
                        dr["FakKundeBy"] = dtDebitor.Rows[0]["Bynavn"].ToString();
                        dr["FakKundeGruppe"] = dtDebitor.Rows[0]["Gruppe"].ToString();
                        dr["FakKundeFinansKonto"] = "";
                        dr["FakKundeDim"] = "";

                        // Delivery fields come from one of three places: the service record (with
                        // LevKundeNr blank and group 0), the passed temp header (which supplies
                        // only ProjType), or blanks with a null ProjType.
                        if (_createdFrom == FakturaCreatedFrom.Service && dtService.Rows.Count == 1)
                        {
                            dr["LevKundeNr"] = "";
                            dr["LevKundeNavn"] = dtService.Rows[0]["LevKundeNavn"]; ;
                            dr["LevKundeAtt"] = dtService.Rows[0]["LevKundeAtt"];
                            dr["LevKundeAdr1"] = dtService.Rows[0]["LevKundeAdr1"];
                            dr["LevKundeAdr2"] = dtService.Rows[0]["LevKundeAdr2"];
                            dr["LevKundePostNr"] = dtService.Rows[0]["LevKundePostNr"];
                            dr["LevKundeBy"] = dtService.Rows[0]["LevKundeBy"];
                            dr["LevKundeGruppe"] = 0;
                            dr["ProjType"] = dtService.Rows[0]["ServiceType"];
                        }
                        else if (_createdFrom == FakturaCreatedFrom.Billing && _newTempHvd.Rows.Count == 1)
                        {
                            dr["LevKundeNr"] = "";
                            dr["LevKundeNavn"] = "";
                            dr["LevKundeAtt"] = "";
                            dr["LevKundeAdr1"] = "";
                            dr["LevKundeAdr2"] = "";
                            dr["LevKundePostNr"] = "";
                            dr["LevKundeBy"] = "";
                            dr["LevKundeGruppe"] = 0;
                            dr["ProjType"] = _newTempHvd.Rows[0]["ProjType"];
                        }
                        else
                        {
                            dr["ProjType"] = DBNull.Value;
                            dr["LevKundeNr"] = "";
                            dr["LevKundeNavn"] = "";
                            dr["LevKundeAtt"] = "";
                            dr["LevKundeAdr1"] = "";
                            dr["LevKundeAdr2"] = "";
                            dr["LevKundePostNr"] = "";
                            dr["LevKundeBy"] = "";
                            dr["LevKundeGruppe"] = 0;
                        }

                        dr["Levering"] = "";
                        dr["OrdreNr"] = 0;
                        dr["DebPrisKode"] = dtDebitor.Rows[0]["SalgPrisKode"].ToString();
                        dr["Valuta"] = dtDebitor.Rows[0]["Valuta"].ToString();

                        string _valuta = dtDebitor.Rows[0]["Valuta"].ToString();

                        // The VAT lookup uses the company's standard VAT code and the customer's
                        // currency; the customer's own MomsKode only decides whether the rate
                        // applies.
                        int _momstype = GlobalVar.ActiveStdMomsKode;

                        dr["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                        dr["MomsKode"] = dtDebitor.Rows[0]["MomsKode"].ToString();

                        DataTable dtMoms = new DataTable();

                        dtMoms = DBMomskontiFunc.GetMoms(_momstype, _valuta);

                        if (dtMoms.Rows.Count == 1)
                        {
                            try
                            {
                                // The rate is used only when exactly one VAT row was found and
                                // MomsKode is above zero, e.g. code 1 with a rate row of 25.00
                                // gives MomsPct 25.00. A code of 0, a missing row or any exception
                                // from the casts gives 0.00.
                                if ((int)dr["MomsKode"] > 0)
                                    dr["MomsPct"] = (decimal)dtMoms.Rows[0]["MomsPct"];
                                else
                                    dr["MomsPct"] = 0.00m;
                            }
                            catch
                            {
                                dr["MomsPct"] = 0.00m;
                            }
                        }
                        else
                            dr["MomsPct"] = 0.00m;

                        // Betalingskode must parse as an int. If anything here throws, for example
                        // on an empty code, the number becomes -1, the text empty and the due date
                        // today.
                        try
                        {
                            string _betalingskode = "";

                            DateTime _iVedr = DateTime.Today;
                            int betalingskode = int.Parse(dtDebitor.Rows[0]["Betalingskode"].ToString());

                            _betalingskode = global.get_payment_text(betalingskode, null);
                            dr["BetalBetNr"] = (int)dtDebitor.Rows[0]["Betalingskode"];
                            dr["BetalBetTxt"] = _betalingskode;
                            // DataTable matches column names without regard to case when there is
                            // no exact match, so this sets the due date from the payment code
                            // counted from today.
                            dr["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(betalingskode, DateTime.Today);
                        }
                        catch
                        {
                            dr["BetalBetNr"] = -1;
                            dr["BetalBetTxt"] = "";
                            dr["ForfaldsDato"] = DateTime.Today;
                        }

                        DataTable dtCurrency = new DataTable();

                        dtCurrency = db_currency_func.get_currency_by_code(_valuta, conn.da);

                        try
                        {
                            // The exchange rate falls back to 100.00 when the currency is not
                            // found exactly once or its rate cannot be cast to decimal.
                            if (dtCurrency.Rows.Count == 1)
                                dr["Kurs"] = (decimal)dtCurrency.Rows[0]["Kurs"];
                            else
                                dr["Kurs"] = 100.00m;
                        }
                        catch
                        {
                            dr["Kurs"] = 100.00m;
                        }

                        // Totals start at zero, since the header is created with no lines.
                        dr["Subtotal"] = 0.00m;
                        dr["BundRabatPct"] = 0.00m;
                        dr["Fragt"] = 0.00m;
                        dr["Momspligtigt"] = 0.00m;
                        dr["Moms"] = 0.00m;
                        dr["Ialt"] = 0.00m;

                        dr["Alfa1"] = "";

                        // Alfa1 names the source and adds the project number when it is non-zero,
                        // e.g. Service with _projNr 42 gives "Service 42". Billing shares the
                        // "Arbejdsordre" label, and Enkeltstående and Kontotype keep the empty
                        // string.
                        switch (_createdFrom)
                        {
                            case FakturaCreatedFrom.Abonnement:
                                if (_projNr != 0)
                                    dr["Alfa1"] = "Abonnement " + _projNr.ToString();
                                else
                                    dr["Alfa1"] = "Abonnement";
                                break;
                            case FakturaCreatedFrom.Arbejdsordre:
                                if (_projNr != 0)
                                    dr["Alfa1"] = "Arbejdsordre " + _projNr.ToString();
                                else
                                    dr["Alfa1"] = "Arbejdsordre";
                                break;
                            case FakturaCreatedFrom.Service:
                                if (_projNr != 0)
                                    dr["Alfa1"] = "Service " + _projNr.ToString();
                                else
                                    dr["Alfa1"] = "Service";
                                break;
                            case FakturaCreatedFrom.Billing:
                                if (_projNr != 0)
                                    dr["Alfa1"] = "Arbejdsordre " + _projNr.ToString();
                                else
                                    dr["Alfa1"] = "Arbejdsordre";
                                break;
                            case FakturaCreatedFrom.Enkeltstående:
                                break;
                            case FakturaCreatedFrom.Kontotype:
                                break;
                        }

                        dr["Alfa2"] = "";
                        dr["Alfa3"] = "";

                        dr["VægtIalt"] = 0.00m;
                        dr["TransaktionsArt"] = "F";
                        dr["TransportMåde"] = "";
                        dr["ProjNr"] = _projNr;
                        dr["KontantRabat"] = 0.00m;
                        dr["EkspNr"] = "";
                        dr["Kasse"] = "";
                        dr["PBSNr"] = "";
                        dr["EDato"] = DateTime.Now;

                        bool _pdfViamail = false;

                        // TryParse leaves false when the customer's PDF value does not read as
                        // "True" or "False"; a DBNull, for instance, becomes an empty string and
                        // so false.
                        bool.TryParse(dtDebitor.Rows[0]["PDF"].ToString(), out _pdfViamail);

                        dr["PDFViaEmail"] = _pdfViamail;

                        dr["PDFEmail"] = dtDebitor.Rows[0]["PDFMail"].ToString();
                        dr["Betalingskontrol"] = "";
                        dr["FIK_ID"] = "";
                        dr["EANNr"] = dtDebitor.Rows[0]["EANNr"].ToString();
                        dr["EANKontakt"] = dtDebitor.Rows[0]["EANKontakt"].ToString();
                        dr["KundeReference"] = "";
                        dr["OrdreReference"] = "";

                        dr["FinansKontoNo"] = "";
                        dr["OrdreStatus"] = "";

                        // For Service with one record, the description is built line by line, e.g.
                        // _projNr 42 with model "A" and empty product and serial gives "Service
                        // nr. 42", a newline, "Model: A" and a newline. The responsible person
                        // comes from OurResponsible, and the internal text from Beskrivelse.
                        if (_createdFrom == FakturaCreatedFrom.Service)
                        {
                            if (dtService.Rows.Count == 1)
                            {
                                string OpgBeskrivelse = "Service nr. " + _projNr + Environment.NewLine;

                                if (dtService.Rows[0]["Modelnavn"].ToString() != "")
                                    OpgBeskrivelse += "Model: " + dtService.Rows[0]["Modelnavn"].ToString() + Environment.NewLine;

                                if (dtService.Rows[0]["ProduktNavn"].ToString() != "")
                                    OpgBeskrivelse += "Produkt: " + dtService.Rows[0]["ProduktNavn"].ToString() + Environment.NewLine;

                                if (dtService.Rows[0]["ProduktSerieNo"].ToString() != "")
                                    OpgBeskrivelse += "Serienummer: " + dtService.Rows[0]["ProduktSerieNo"].ToString() + Environment.NewLine;

                                dr["OpgBeskrivelse"] = OpgBeskrivelse;
                                dr["OpgInternTxt"] = dtService.Rows[0]["Beskrivelse"];
                                dr["OpgAnsvarlig"] = dtService.Rows[0]["OurResponsible"];
                            }
                            else
                            {
                                // Without a service record, and likewise in the branches below,
                                // the current employee becomes responsible and the texts stay
                                // empty.
                                dr["OpgBeskrivelse"] = "";
                                dr["OpgInternTxt"] = "";
                                dr["OpgAnsvarlig"] = GlobalVar._CurrentMedarbejderId;
                            }
                        }
                        else if (_createdFrom == FakturaCreatedFrom.Billing && _newTempHvd.Rows.Count == 1)
                        {
                            if (_newTempHvd.Rows.Count > 0)
                            {
                                // Billing with one temp row copies its description and responsible
                                // person, while the internal text is left empty.
                                dr["OpgBeskrivelse"] = _newTempHvd.Rows[0]["OpgBeskrivelse"];
                                dr["OpgInternTxt"] = "";
                                dr["OpgAnsvarlig"] = _newTempHvd.Rows[0]["OpgAnsvarlig"];
                            }
                            else
                            {
                                dr["OpgBeskrivelse"] = "";
                                dr["OpgInternTxt"] = "";
                                dr["OpgAnsvarlig"] = GlobalVar._CurrentMedarbejderId;
                            }
                        }
                        else
                        {
                            dr["OpgBeskrivelse"] = "";
                            dr["OpgInternTxt"] = "";
                            dr["OpgAnsvarlig"] = GlobalVar._CurrentMedarbejderId;
                        }

                        dr["OpgLoesning"] = "";

                        // Only Billing carries over a status from the temp header; every other
                        // case starts at 0.
                        if (_createdFrom == FakturaCreatedFrom.Billing && _newTempHvd.Rows.Count == 1)
                            dr["OpgStatus"] = _newTempHvd.Rows[0]["OpgStatus"];
                        else
                            dr["OpgStatus"] = 0;

                        dr["OpgCreatedDate"] = DateTime.Today;
                        // Start and end begin at midnight today, and the helper may change them
                        // through ref. When it returns false they are reset to 07:00 and 08:00
                        // today.
                        DateTime start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                        DateTime end = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);

                        if (!GlobalFunctionsFunc.create_default_start_and_end_time_workorder(ref start, ref end))
                        {
                            start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                            end = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                            start = start.AddHours(7);
                            end = end.AddHours(8);
                        }
                        dr["OpgPlanStartDate"] = start;
                        dr["OpgPlanSlutDate"] = end;
                        dr["OpgPlanTo"] = "";
                        dr["OpgCreatedBy"] = GlobalVar._CurrentUser;

                        bool _OIO = false;

                        // Same lenient parse as the PDF flag: any value that is not boolean text
                        // gives false.
                        bool.TryParse(dtDebitor.Rows[0]["OIO_invoice"].ToString(), out _OIO);

                        dr["OIO_invoice"] = _OIO;

                        bool _print = false;

                        bool.TryParse(dtDebitor.Rows[0]["print_invoice"].ToString(), out _print);

                        dr["print_invoice"] = _print;

                        dr["FakKundeLand"] = dtDebitor.Rows[0]["Land"];

                        // art_id and proj_no stay null and proj_hvd_id is 0; CreatedFrom stores
                        // the enum's integer value.
                        dr["art_id"] = DBNull.Value;
                        dr["proj_no"] = DBNull.Value;
                        dr["proj_hvd_id"] = 0;
                        dr["CreatedFrom"] = (int)_createdFrom;

                        // get_settings loads the settings for the active company and current user
                        // into workorder_settings, so it must run before set_mobile_at_create is
                        // read on the next lines.
                        workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                        bool _sendask = false;

                        bool.TryParse(workorder_settings.set_mobile_at_create.ToString(), out _sendask);

                        // The wish to send to mobile is stored as 1 or 0, while is_sync_to_mobil
                        // starts false because nothing has been sent yet.
                        if (_sendask)
                            dr["sync_to_mobil"] = 1;
                        else
                            dr["sync_to_mobil"] = 0;

                        dr["is_sync_to_mobil"] = false;
                        dr["mobil_id"] = "";

                        dr["Alfa4"] = "";
                        dr["Alfa5"] = "";

                        dr["is_fixed_price"] = false;

                        dr["material_price"] = 0.00m;
                        dr["ydelser_price"] = 0.00m;
                        dr["fixed_price"] = 0.00m;

                        // The title joins the drawn number and the customer name, e.g. number 1005
                        // and name "N" give "1005 - N".
                        dr["OpgTitle"] = _currentNummerId + " - " + dtDebitor.Rows[0]["Navn"].ToString();
                        
                        //get dim
                        string result = "";

                        //get employee dim first

                        object _ansvarlig = dr["OpgAnsvarlig"];

                        int _empid;

                        // The dimension follows whichever responsible person was chosen above; a
                        // value that does not parse as an int, such as a null, gives employee id
                        // 0.
                        int.TryParse(Convert.ToString(_ansvarlig), out _empid);

                        result = global.get_dim_from_employee(_empid);

                        dr["Dim"] = result;
                        // Created and modified stamps are both set to now and to the current user
                        // id.
                        dr["c_date"] = DateTime.Now;
                        dr["c_by"] = GlobalVar._CurrentUserId;
                        dr["m_date"] = DateTime.Now;
                        dr["m_by"] = GlobalVar._CurrentUserId;

                        // The row is added only after every column is set. AcceptChanges then
                        // marks it, and any rows read earlier, as Unchanged before the table goes
                        // to DoInsert.
                        dt.Rows.Add(dr);
                        dt.AcceptChanges();

                        try
                        {
                            // The returned id is not used. On any exception the rows are cleared
                            // and the exception is passed on to the caller. The number
                            // already drawn from the series is not given back.
                            int opgavehvd = DbFunctionsAll.DoInsert(dt, 0, 1, true);
                        }
                        catch
                        {
                            dt.Rows.Clear();
                            throw;
                        }
                    }
                }

                // The caller gets just the rows read when nothing was created, or those rows plus
                // the new header after a successful insert.
                return dt;
            }
        }
    }
}
