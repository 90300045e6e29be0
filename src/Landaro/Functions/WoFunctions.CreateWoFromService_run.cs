/*
 * Builds one work-order header row in the OPGHVD_TMP table for a debtor, filling it from customer,
 * service, VAT, tax-code, payment, currency and workorder settings, then writes it through a
 * generic insert. CreateWoFromService_run first fills a table with the existing rows for the
 * active company, document type and number, which also gives it the schema for the new row. It
 * then looks up the debtor, the service when the source is a service, and the sales tax codes, all
 * through the same connection's adapter. It draws the work-order number and the pro-forma number
 * from number series before inserting. create_wo_from_reeft is a static entry point that runs
 * create_wo_from_reeft_run on a short-lived WoFunctions instance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win.UltraWinEditors;
using Landaro.Parameters;
using System.Drawing.Printing;


namespace Landaro.Functions
{
    public partial class WoFunctions : IDisposable
    {

        


        /// <summary>
        /// Returns the OPGHVD_TMP table; when a row is built it holds the rows already matching the
        /// company, document type and document number, plus the new header, or no rows at all if
        /// the insert throws.
        /// </summary>
        public DataTable CreateWoFromService_run(string _debitorNo, int _bilagstype, int _bilagsNr, FakturaCreatedFrom _createdFrom, int _projNr, DateTime _next_service_startdate, DateTime _period_startdate, DateTime _period_enddate, Boolean _fastPrisThis)
        {
            // The connection is disposed when the method returns, and its adapter serves every
            // lookup below; the first query goes through this instance's da instead.
            using (db_conn cn = new db_conn())
            {
                // Filling this table gives it the OPGHVD_TMP columns, so NewRow below can set
                // every header field by name.
                DataTable dsWO = new DataTable("OPGHVD_TMP");
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                da.SelectCommand.CommandText = "SELECT * FROM OPGHVD_TMP WHERE Company=@Company"
                                                                    + " AND BilagsType=@BilagsType"
                                                                    + " AND BilagsNr=@BilagsNr";
                da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                da.SelectCommand.Parameters.AddWithValue("@BilagsType", _bilagstype);
                da.SelectCommand.Parameters.AddWithValue("@BilagsNr", _bilagsNr);
                da.Fill(dsWO);

                // With no debtor number the method only returns what the query found, and creates
                // nothing.
                if (_debitorNo == "") return dsWO;

                DataTable dtDeb = new DataTable();

                //get deb info
                dtDeb = db_debitor_func.get_debitor_by_debitor_no(_debitorNo, cn.da);

                DataTable dtPrj = new DataTable();
                // Service data is fetched only for services; for other sources dtPrj stays an
                // empty table, which the later checks on Rows.Count treat as no service.
                if (_createdFrom == FakturaCreatedFrom.Service)
                {
                    dtPrj = db_service_func.get_service_by_service_no(_projNr.ToString(), cn.da);
                }


                DataTable dtTaxCode = new DataTable();
                dtTaxCode = db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.SalesCode, cn.da);

                // A header is built only when exactly one debtor matches; zero or several matches
                // return the fetched table unchanged.
                if (dtDeb.Rows.Count == 1)
                {
                    int _oppgavenr = 0;

                    // Types 0, 1 and 5 draw from the "Opgave" series, while 2, 3 and 4 add their
                    // own offset to the next "Subscription" number; any other type leaves the
                    // number at 0.
                    switch (_bilagstype)
                    {
                        case 0:
                            _oppgavenr = GlobalFunctions.NummerSerie_Next_No("Opgave", "Salg");
                            break;
                        case 1:
                            _oppgavenr = GlobalFunctions.NummerSerie_Next_No("Opgave", "Salg");
                            break;
                        case 2:
                            _oppgavenr = (int)NumberSeriesOffsetNr.Subscription_OpgaveH + GlobalFunctions.NummerSerie_Next_No("Subscription", "Salg");
                            break;
                        case 3:
                            _oppgavenr = (int)NumberSeriesOffsetNr.Subscription_OpgaveM + GlobalFunctions.NummerSerie_Next_No("Subscription", "Salg");
                            break;
                        case 4:
                            _oppgavenr = (int)NumberSeriesOffsetNr.Subscription_OpgaveQ + GlobalFunctions.NummerSerie_Next_No("Subscription", "Salg");
                            break;
                        case 5:
                            _oppgavenr =  GlobalFunctions.NummerSerie_Next_No("Opgave", "Salg");
                            break;
                    }

                    DataRow drHVD;
                    drHVD = dsWO.NewRow();
                    drHVD["Company"] = GlobalVar.ActiveId;
                    drHVD["BilagsType"] = _bilagstype;
                    drHVD["BilagsNr"] = _oppgavenr;
                    drHVD["Locked"] = false;
                    drHVD["LockedBy"] = "";

                    // The document date is the next service start date, while the due and delivery
                    // dates start at today; the payment block further down recalculates the due
                    // date.
                    drHVD["BilagsDato"] = _next_service_startdate;
                    drHVD["ForFaldsDato"] = System.DateTime.Now.Date;
                    drHVD["LeveringsDato"] = System.DateTime.Now.Date;

                    drHVD["FakKundeNr"] = dtDeb.Rows[0]["DebitorNr"].ToString();
                    drHVD["FakKundeNavn"] = dtDeb.Rows[0]["Navn"].ToString();
                    drHVD["FakKundeAtt"] = dtDeb.Rows[0]["Kontakt"].ToString();
                    drHVD["FakKundeAdr1"] = dtDeb.Rows[0]["Adresse1"].ToString();
                    drHVD["FakKundeAdr2"] = dtDeb.Rows[0]["Adresse2"].ToString();
                    drHVD["FakKundePostNr"] = dtDeb.Rows[0]["PostNr"].ToString();
                    drHVD["FakKundeBy"] = dtDeb.Rows[0]["Bynavn"].ToString();
                    drHVD["FakKundeGruppe"] = dtDeb.Rows[0]["Gruppe"].ToString();
                    drHVD["FakKundeFinansKonto"] = "";
                    drHVD["FakKundeDim"] = "";

                    // Delivery, department, dimension, sales person and mobile sync come from the
                    // service only when it was found; otherwise they are blanked, with DBNull
                    // where the column takes no empty string.
                    if (_createdFrom == FakturaCreatedFrom.Service && dtPrj.Rows.Count == 1)
                    {
                        drHVD["LevKundeNavn"] = dtPrj.Rows[0]["LevKundeNavn"];
                        drHVD["LevKundeAtt"] = dtPrj.Rows[0]["LevKundeAtt"];
                        drHVD["LevKundeAdr1"] = dtPrj.Rows[0]["LevKundeAdr1"];
                        drHVD["LevKundeAdr2"] = dtPrj.Rows[0]["LevKundeAdr2"];
                        drHVD["LevKundePostNr"] = dtPrj.Rows[0]["LevKundePostNr"];
                        drHVD["LevKundeBy"] = dtPrj.Rows[0]["LevKundeBy"];
                        drHVD["LevKundeLand"] = dtPrj.Rows[0]["DeliveryCountry"];
                        drHVD["LevKundeTlf"] = dtPrj.Rows[0]["LevKundeTelefon"];
                        drHVD["LevKundeMobil"] = dtPrj.Rows[0]["DeliveryMobile"];
                        drHVD["LevKundeEmail"] = dtPrj.Rows[0]["LevKundeEmail"];
                        drHVD["LevKundeNr"] = dtPrj.Rows[0]["DeliveryCustomerNo"];
                        drHVD["LevSECVR"] = dtPrj.Rows[0]["DeliveryVatNo"];
                        drHVD["LevKundeGruppe"] = 0;
                        drHVD["delivery_id"] = dtPrj.Rows[0]["DeliveryMethod"];
                        drHVD["ProjType"] = dtPrj.Rows[0]["ServiceType"];
                        drHVD["KundeReference"] = dtPrj.Rows[0]["CustomerRef"];
                        drHVD["department"] = dtPrj.Rows[0]["Department"];
                        drHVD["Dim"] = dtPrj.Rows[0]["Dimension"];
                        drHVD["sales_person"] = dtPrj.Rows[0]["SalesPerson"];
                        drHVD["sync_to_mobil"] = dtPrj.Rows[0]["SyncToMobile"];
                    }
                    else
                    {
                        drHVD["ProjType"] = DBNull.Value;
                        drHVD["LevKundeNavn"] = "";
                        drHVD["LevKundeAtt"] = "";
                        drHVD["LevKundeAdr1"] = "";
                        drHVD["LevKundeAdr2"] = "";
                        drHVD["LevKundePostNr"] = "";
                        drHVD["LevKundeBy"] = "";
                        drHVD["LevKundeLand"] = "";
                        drHVD["LevKundeTlf"] = "";
                        drHVD["LevKundeMobil"] = "";
                        drHVD["LevKundeEmail"] = "";
                        drHVD["LevKundeNr"] = "";
                        drHVD["LevSECVR"] = "";
                        drHVD["LevKundeGruppe"] = 0;
                        drHVD["delivery_id"] = 0;
                        drHVD["ProjType"] = DBNull.Value;
                        drHVD["KundeReference"] = "";
                        drHVD["department"] = DBNull.Value;
                        drHVD["Dim"] = "";
                        drHVD["sales_person"] = DBNull.Value;
                        drHVD["sync_to_mobil"] = false;
                    }


                    drHVD["Levering"] = "";
                    drHVD["OrdreNr"] = 0;
                    drHVD["DebPrisKode"] = dtDeb.Rows[0]["SalgPrisKode"].ToString();

                    //Valuta
                    drHVD["Valuta"] = dtDeb.Rows[0]["Valuta"].ToString();
                    // The debtor's currency code is kept for the VAT account lookup and the
                    // exchange rate lookup further down.
                    var _C = dtDeb.Rows[0]["Valuta"].ToString();

                    var _AccStdMomsKode = GlobalVar.ActiveStdMomsKode;
                    drHVD["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                    drHVD["MomsKode"] = dtDeb.Rows[0]["MomsKode"].ToString();
                    // The VAT account is looked up by the company's standard VAT code and the
                    // debtor's currency; anything other than exactly one match gives a rate of 0.
                    DataTable dtVAT = new DataTable(); dtVAT = db_VAT_accounts_func.get_VAT_account(_AccStdMomsKode, _C, cn.da);
                    if (dtVAT.Rows.Count == 1)
                    {
                        try
                        {
                            // A debtor VAT code of 0 or less means no VAT; if reading the code or
                            // the rate throws, the catch also falls back to 0.
                            if ((int)drHVD["MomsKode"] > 0)
                            {
                                drHVD["MomsPct"] = (Decimal)dtVAT.Rows[0]["MomsPct"];
                            }
                            else
                            {
                                drHVD["MomsPct"] = 0.00;
                            }
                        }
                        catch
                        {
                            drHVD["MomsPct"] = 0.00;
                        }
                    }
                    else
                    {
                        drHVD["MomsPct"] = 0.00;
                    }
                    DataTable dtVATCode = new DataTable("tax_code_tmp");
                    int iVAT = 0;
                    Decimal dVAT = 0.00M;
                    // This block runs only when the header schema has a tax_code column and at
                    // least one sales tax code exists, and it can replace the rate set above.
                    if (GlobalFunctionsFunc.ContainColumn("tax_code", dsWO) && dtTaxCode.Rows.Count > 0)
                    {
                        // Copying and clearing gives an empty table with the tax-code schema,
                        // which stands in until a real lookup result replaces it.
                        dtVATCode = dtTaxCode.Copy();
                        dtVATCode.Clear();
                        if (dtDeb.Rows[0]["vat_code"] != null)
                        {
                            // An unparsable vat_code leaves iVAT at 0, so tax_code is stored as 0
                            // and the earlier MomsPct stays.
                            int.TryParse(dtDeb.Rows[0]["vat_code"].ToString(), out iVAT);
                            drHVD["tax_code"] = iVAT;
                            if (iVAT > 0)
                            {
                                dtVATCode = db_tax_code_func.get_tax_code_from_table(dtTaxCode, iVAT);


                                if (dtVATCode != null)
                                {
                                    // Only a single matching tax code supplies a rate; zero or
                                    // several matches give 0.
                                    if (dtVATCode.Rows.Count == 1)
                                        decimal.TryParse(dtVATCode.Rows[0]["vat_rate"].ToString(), out dVAT);
                                    else
                                        dVAT = 0.00M;

                                    var iOffsetNo = "";
                                    if (dtVATCode.Rows.Count > 0)
                                        if (dtVATCode.Rows[0]["vat_import_offset_account"] != DBNull.Value) iOffsetNo = dtVATCode.Rows[0]["vat_import_offset_account"].ToString();

                                    // A tax code with an import offset account forces the rate to
                                    // 0, otherwise its rate is used; for example, rate 25 with no
                                    // offset account stores 25, and the same code with an offset
                                    // account stores 0.
                                    if (iOffsetNo != "") drHVD["MomsPct"] = 0.00M; else drHVD["MomsPct"] = dVAT;

                                }

                            }
                        }
                    }

                    try
                    {
                        string _BetNr_txt = "";
                        var _debitor_updated_on = DateTime.Today;
                        // Reading the payment code can throw when it is empty or not numeric; the
                        // catch then marks the terms as -1 with no text and a due date of today.
                        var _BetNr = int.Parse(dtDeb.Rows[0]["Betalingskode"].ToString());
                        _BetNr_txt = global.get_payment_text(_BetNr);
                        drHVD["BetalBetNr"] = (int)dtDeb.Rows[0]["Betalingskode"]; ;
                        drHVD["BetalBetTxt"] = _BetNr_txt;
                        // The due date is worked out from the payment code and overwrites the
                        // default set earlier.
                        drHVD["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(_BetNr);

                    }
                    catch
                    {
                        drHVD["BetalBetNr"] = -1;
                        drHVD["BetalBetTxt"] = "";
                        drHVD["ForfaldsDato"] = DateTime.Today;
                    }
                    DataTable dtCurrency = new DataTable();
                    dtCurrency = db_currency_func.get_currency_by_code(_C, cn.da);
                    try
                    {
                        // The exchange rate comes from the currency table only when the code
                        // matches exactly one row; otherwise, or if the cast fails, 100 is used.
                        if (dtCurrency.Rows.Count == 1)
                        {
                            drHVD["Kurs"] = (decimal)dtCurrency.Rows[0]["Kurs"];
                        }
                        else
                        {
                            drHVD["Kurs"] = 100.00m;
                        }
                    }
                    catch
                    {
                        drHVD["Kurs"] = 100.00m;
                    }

                    // All amounts start at zero, since the header has no lines yet.
                    drHVD["Subtotal"] = 0.00;
                    drHVD["BundRabatPct"] = 0.00;
                    drHVD["Fragt"] = 0.00;
                    drHVD["Momspligtigt"] = 0.00;
                    drHVD["Moms"] = 0.00;
                    drHVD["Ialt"] = 0.00;
                    drHVD["Alfa1"] = "";
                    // Alfa1 labels the source and appends the number when it is not 0; for
                    // example, a service with _projNr 42 gives "Service 42", and with 0 gives
                    // "Service".
                    if (_createdFrom == FakturaCreatedFrom.Subscription)
                    {
                        if (_projNr != 0)
                            drHVD["Alfa1"] = "Abonnement " + _projNr;
                        else
                            drHVD["Alfa1"] = "Abonnement";
                    }
                    else if (_createdFrom == FakturaCreatedFrom.Workorder)
                    {
                        if (_projNr != 0)
                            drHVD["Alfa1"] = "Arbejdsordre " + _projNr;
                        else
                            drHVD["Alfa1"] = "Arbejdsordre";
                    }
                    else if (_createdFrom == FakturaCreatedFrom.Service)
                    {
                        if (_projNr != 0)
                            drHVD["Alfa1"] = "Service " + _projNr;
                        else
                            drHVD["Alfa1"] = "Service";
                    }
                    drHVD["Alfa2"] = "";
                    drHVD["Alfa3"] = "";
                    drHVD["Alfa4"] = "";
                    drHVD["Alfa5"] = "";
                    drHVD["VægtIalt"] = 0.00;
                    drHVD["TransaktionsArt"] = "F";
                    drHVD["TransportMåde"] = "";
                    drHVD["ProjNr"] = _projNr;
                    drHVD["KontantRabat"] = 0.00;
                    drHVD["EkspNr"] = "";
                    drHVD["Kasse"] = "";
                    drHVD["PBSNr"] = "";
                    drHVD["EDato"] = System.DateTime.Now;
                    Boolean _PDF = false;
                    // An unparsable PDF flag leaves _PDF false, so no PDF is sent by email.
                    Boolean.TryParse(dtDeb.Rows[0]["PDF"].ToString(), out _PDF);
                    drHVD["PDFViaEmail"] = _PDF;
                    drHVD["PDFEmail"] = dtDeb.Rows[0]["PDFMail"].ToString();
                    drHVD["Betalingskontrol"] = "";
                    drHVD["FIK_ID"] = "";
                    drHVD["EANNr"] = dtDeb.Rows[0]["EANNr"].ToString();
                    drHVD["EANKontakt"] = dtDeb.Rows[0]["EANKontakt"].ToString();
                    drHVD["OrdreReference"] = dtDeb.Rows[0]["OrdreReference"].ToString();
                    drHVD["FinansKontoNo"] = dtDeb.Rows[0]["FinansKontoNo"].ToString();
                    drHVD["OrdreStatus"] = "";

                    if (_createdFrom == FakturaCreatedFrom.Service)
                    {
                        // The service's description template has its bracketed placeholders
                        // replaced; for example, "[ServiceNr] [Periode]" with service 42 becomes
                        // "42" followed by the period as two dd.MM.yyyy dates joined by a hyphen.
                        if (dtPrj.Rows.Count == 1)
                        {
                            string _DescrDeb = Convert.ToString(dtPrj.Rows[0]["WoDescriptionTags"]);
                            string _ServiceNr = _projNr.ToString();
                            string _ServicePeriode = _period_startdate.ToString("dd.MM.yyyy") + "-" + _period_enddate.ToString("dd.MM.yyyy");
                            string _Moedl = dtPrj.Rows[0]["Modelnavn"].ToString();
                            string _ProduktNavn = dtPrj.Rows[0]["ProduktNavn"].ToString();
                            string _ProduktSerieNo = dtPrj.Rows[0]["ProduktSerieNo"].ToString();
                            string _Notat = dtPrj.Rows[0]["BeskrivelseOpgave"].ToString();
                            // Each Replace swaps every occurrence of its placeholder, and
                            // placeholders missing from the template are left alone.
                            _DescrDeb = _DescrDeb.Replace("[ServiceNr]", _ServiceNr);
                            _DescrDeb = _DescrDeb.Replace("[Periode]", _ServicePeriode);
                            _DescrDeb = _DescrDeb.Replace("[ProduktModel]", _Moedl);
                            _DescrDeb = _DescrDeb.Replace("[ProduktNavn]", _ProduktNavn);
                            _DescrDeb = _DescrDeb.Replace("[ProduktSerieNo]", _ProduktSerieNo);
                            _DescrDeb = _DescrDeb.Replace("[Beskrivelse]", _Notat);

                            drHVD["OpgBeskrivelse"] = _DescrDeb;
                            drHVD["OpgInternTxt"] = dtPrj.Rows[0]["Beskrivelse"]; ;
                            drHVD["OpgAnsvarlig"] = dtPrj.Rows[0]["OurResponsible"]; ;
                        }
                        else
                        {
                            // Without a found service, or for other sources, the texts are empty
                            // and the current employee is made responsible.
                            drHVD["OpgBeskrivelse"] = "";
                            drHVD["OpgInternTxt"] = "";
                            drHVD["OpgAnsvarlig"] = GlobalVar._CurrentMedarbejderId;
                        }
                    }
                    else
                    {
                        drHVD["OpgBeskrivelse"] = "";
                        drHVD["OpgInternTxt"] = "";
                        drHVD["OpgAnsvarlig"] = GlobalVar._CurrentMedarbejderId;
                    }


                    drHVD["OpgLoesning"] = "";
                    drHVD["OpgStatus"] = 0;
                    drHVD["OpgCreatedDate"] = DateTime.Today;
                    // Building the dates from year, month and day drops any time of day from the
                    // service start date.
                    DateTime _start=new DateTime(_next_service_startdate.Year, _next_service_startdate.Month, _next_service_startdate.Day);
                    DateTime _end = new DateTime(_next_service_startdate.Year, _next_service_startdate.Month, _next_service_startdate.Day);
                    // When back-dating is not allowed, a past start is moved to today before the
                    // default times are applied; if the default-time function returns false, the
                    // plan is today 07:00 to 08:00, even when the service date lay in the future.
                    if(!workorder_settings.wo_startdate_service_back_from_now)
                    {
                        if (_start < DateTime.Today)
                        {
                            _start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                            _end = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                        }
                        if (!GlobalFunctionsFunc.create_default_start_and_end_time_workorder(ref _start, ref _end))
                        {
                            _start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                            _end = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                            _start=_start.AddHours(7);
                            _end = _end.AddHours(8);
                        }
                    }
                    else
                    {
                        // When back-dating is allowed, the service date is kept as is and the plan
                        // runs 07:00 to 08:00 on that day.
                        _start = _start.AddHours(7);
                        _end = _end.AddHours(8);
                    }
                    drHVD["OpgPlanStartDate"] = _start;
                    drHVD["OpgPlanSlutDate"] = _end;


                    drHVD["OpgCreatedDate"] = DateTime.Today;
                    drHVD["OpgPlanTo"] = "";
                    drHVD["OpgCreatedBy"] = GlobalVar._CurrentUser;
                    Boolean _OIO = false;
                    // OIO and print flags are parsed like the PDF flag, so unparsable values
                    // become false.
                    Boolean.TryParse(dtDeb.Rows[0]["OIO_invoice"].ToString(), out _OIO);
                    drHVD["OIO_invoice"] = _OIO;
                    Boolean _print = false;
                    Boolean.TryParse(dtDeb.Rows[0]["print_invoice"].ToString(), out _print);
                    drHVD["print_invoice"] = _print;
                    drHVD["FakKundeLand"] = dtDeb.Rows[0]["Land"];
                    drHVD["art_id"] = DBNull.Value;
                    drHVD["proj_no"] = DBNull.Value;
                    drHVD["proj_hvd_id"] = 0;
                    drHVD["CreatedFrom"] = (int)_createdFrom;

                    drHVD["mobil_id"] = "";
                    drHVD["Alfa4"] = "";
                    drHVD["Alfa5"] = "";
                    drHVD["is_fixed_price"] = false;
                    drHVD["material_price"] = 0.00M;
                    drHVD["ydelser_price"] = 0.00M;
                    drHVD["fixed_price"] = 0.00M;
                    // The title joins the new work-order number and the debtor name, for example
                    // "1234 - " followed by the name.
                    drHVD["OpgTitle"] = _oppgavenr + " - " + dtDeb.Rows[0]["Navn"].ToString();
                    // A fixed price for this order turns off line-profit calculation; otherwise
                    // the workorder setting decides.
                    if (_fastPrisThis)
                        drHVD["UseCalcLineProfit"] = false;
                    else
                        drHVD["UseCalcLineProfit"] = workorder_settings.wo_use_calc_line_profit;
                    drHVD["CalcLineProfitPriceType"] = workorder_settings.wo_calc_line_profit_price_type;
                    drHVD["CalcLineProfitProduct"] = workorder_settings.wo_calc_line_profit_product;
                    drHVD["CalcLineProfitServices"] = workorder_settings.wo_calc_line_profit_services;
                    drHVD["CalcLineProfitCollection"] = workorder_settings.wo_calc_line_profit_collection;
                    drHVD["CalcLineProfitBOM"] = workorder_settings.wo_calc_line_profit_BOM;
                    drHVD["UseCalcLineProfitProduct"] = workorder_settings.wo_use_calc_line_profit_product;
                    drHVD["UseCalcLineProfitServices"] = workorder_settings.wo_use_calc_line_profit_services;
                    drHVD["UseCalcLineProfitCollection"] = workorder_settings.wo_use_calc_line_profit_collection;
                    drHVD["UseCalcLineProfitBOM"] = workorder_settings.wo_use_calc_line_profit_BOM;

                    // The pro-forma number comes from its own "Proforma" series for the active
                    // company, separate from the work-order number drawn above.
                    var _ProFormaNo = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", cn.da);
                    drHVD["ProFormaNo"] = _ProFormaNo;
                    drHVD["ProductSurchargeProduct"] = workorder_settings.wo_product_surcharge_product;
                    drHVD["ProductSurchargeText"] = workorder_settings.wo_product_surcharge_text;
                    drHVD["ProductSurchargePct"] = workorder_settings.wo_product_surcharge_pct;

                    drHVD["ServiceSurchargeProduct"] = workorder_settings.wo_service_surcharge_product;
                    drHVD["ServiceSurchargeText"] = workorder_settings.wo_service_surcharge_text;
                    drHVD["ServiceSurchargePct"] = workorder_settings.wo_service_surcharge_pct;
                    drHVD["is_critical"] = false;

                    drHVD["ParentId"] = 0;
                    drHVD["ParentNo"] = 0;


                    // AcceptChanges marks every row in the table, the new header included, as
                    // unchanged before it goes to DoInsert.
                    dsWO.Rows.Add(drHVD);
                    dsWO.AcceptChanges();

                    try
                    {
                        // The insert uses the workorder table index; the id it returns is not
                        // passed back to the caller.
                        var new_opg_id = ToolLib.DbFunctionsAll.DoInsert(dsWO, 0, (int)TableIndex.Workorder, true);

                    }
                    catch
                    {
                        // If the insert throws, every row is cleared so the caller receives a
                        // table with no rows.
                        dsWO.Rows.Clear();
                    }
                }
                return dsWO;
            }
        }



        /// <summary>
        /// Runs create_wo_from_reeft_run on a new WoFunctions instance that is disposed afterwards;
        /// if it throws, the empty table created beforehand is returned, and the ref arguments keep
        /// whatever values they had when the exception occurred.
        /// </summary>
        public static DataTable create_wo_from_reeft(reeft_ordre _reeft_data, ref int _hvd_id_return, ref string line_error, string procesing_directory, string file)
        {
            DataTable dtWO = new DataTable();
            using (WoFunctions mmnt = new WoFunctions())
            {
                try
                {
                    dtWO = mmnt.create_wo_from_reeft_run(_reeft_data, ref _hvd_id_return, ref line_error, procesing_directory, file);
                }
                catch (Exception ex)
                {
                    // The exception message is only read into a local; nothing is rethrown or
                    // reported to the caller.
                    var _error = ex.Message;
                }
            }
            return dtWO;
        }

    }
}
