/*
 * Builds one new sales header record for a debtor and returns it as the only element of a list. It
 * first reads the debtor and fills lookup lists: tax codes, VAT accounts and currencies are cached
 * in GlobalVar and loaded only when empty, and payment terms are loaded into a local list on every
 * call. These reads use the caller's adapter when the connection is open; otherwise the method
 * opens its own connection. The header is then filled from the debtor, the parameters and those
 * lists. The source passed in `_created_from` picks the VAT fields, payment terms, label text and
 * CreatedFrom code. A proforma number is drawn last from the number series.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using static Landaro.Functions.module_functions;

using Landaro.Utilities;
using static Landaro.Utilities.Enities.tax_code_class;
using static Landaro.Utilities.Enities.debitor_class;
using static Landaro.Utilities.Enities.kont_sale;
using static Landaro.Utilities.Enities.globale_class;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.currency_class;
using Landaro.DAL;
using System.Linq;
using System.Data;

namespace Landaro.Functions
{
    public partial class SalesFunctions : IDisposable
    {
        /// <summary>
        /// Takes the debtor number, a delivery date that seeds every date field, a bottom discount,
        /// an optional dimension that overrides the debtor's, and a department and project number
        /// copied onto the header. `_created_from` chooses how VAT, payment and labels are set.
        /// `da` and `cn` are optional: if either is unusable, the method reads through a connection
        /// of its own.
        /// </summary>
        public static List<sales_head_data> create_sales_head_from_debtor_no(string _debtor_no, DateTime _delivery_date, decimal _bottom_discount_percentage, string _dimension, int _department, int _project_no, FakturaCreatedFrom _created_from, SqlDataAdapter da, SqlConnection cn)
        {
            // Becomes true only when `cn` is non-null and open and `da` is non-null. Any other
            // case leaves it false, and the fallback block below repeats every load with its own
            // connection.
            bool safety_check_pass = false;

            //Declarations
            List<sales_head_data> ListToAdd = new List<sales_head_data>();
            List<debitor> CDebitor = new List<debitor>();
            sales_head_data added_sales_head_data;

            // Unlike the GlobalVar caches, this list starts empty on each call, so payment terms
            // are read from the database every time.
            List<BETALBET> BetalBetList = new List<BETALBET>();

            #region SafetyCheck

            if (cn != null)
            {
                if (cn.State == ConnectionState.Open)
                {
                    if (da != null)
                    {
                        safety_check_pass = true;

                        #region CDebitor
                        // The debtor rows are converted to a list, and the code below always reads
                        // element 0.
                        DataTable CDebitorTable = db_debitor_func.get_debitor_by_debitor_no(_debtor_no, da);
                        
                        CDebitor = list_converter.make_debitor_list_from_table(CDebitorTable);
                        #endregion

                        #region Vat kontos

                        // The tax code cache is filled only when it is empty and only with codes
                        // of the sales VAT type. If the query returns no rows, the cache stays
                        // empty and the next call queries again.
                        if (GlobalVar.tax_code_list.Count() == 0)
                        {
                            DataTable local_dt = db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.Salg, da);

                            if (local_dt.Rows.Count > 0)
                            {

                                GlobalVar.tax_code_list = list_converter.create_tax_code_list_from_table(local_dt);

                                if(GlobalVar.tax_code_list.Count() == 0)
                                {
                                }
                            }
                        }

                        //Declare the momskont_data_list
                        if (GlobalVar.momskont_list_to_book.Count() == 0)
                        {
                            // The VAT account list is cached the same way. It is searched later by
                            // currency to find a default VAT percentage.
                            DataTable CVarKontoTable = db_VAT_accounts_func.get_all_VAT_accounts(da);
                            if (CVarKontoTable.Rows.Count > 0)
                            {
                                GlobalVar.momskont_list_to_book = gen_kont_moms_list(CVarKontoTable);

                                if(GlobalVar.momskont_list_to_book.Count() == 0)
                                {
                                }
                            }
                        }

                        #endregion

                        #region Betalingsbetingelser

                        // Payment terms feed get_payment_text and get_due_date in the payment
                        // block further down.
                        if (BetalBetList.Count() == 0)
                        {
                            BetalBetList = new List<BETALBET>();

                            DataTable dt = new DataTable();
                            dt = db_payment_func.get_all_payment_terms(da);
                            if (dt.Rows.Count > 0)
                            {
                                BetalBetList = Helper.DataTableToList<BETALBET>(dt);

                                if(BetalBetList.Count() == 0)
                                {
                                }
                            }
                        }
                        #endregion

                        // The currency list is cached for the exchange rate lookup near the end of
                        // the method.
                        if(GlobalVar.currency_list.Count() == 0)
                        {
                            DataTable dt = db_currency_func.get_all_currency(da);

                            if(dt.Rows.Count > 0)
                            {
                                GlobalVar.currency_list = list_converter.create_currency_list_from_table(dt);

                                if(GlobalVar.currency_list.Count() == 0)
                                {
                                }
                            }
                        }

                    }
                    else
                        safety_check_pass = false;
                }
                else
                    safety_check_pass = false;
            }
            else
                safety_check_pass = false;

            #endregion

            // Runs the same loads as above through a connection it creates itself, labelled with
            // the method name. The connection is disposed when the using block ends, before any
            // header field is set.
            if(safety_check_pass == false)
            {
                using (db_conn conn = new db_conn("create_sales_head_from_debitor_no"))
                {
                    #region CDebitor
                    DataTable CDebitorTable = db_debitor_func.get_debitor_by_debitor_no(_debtor_no, conn.da);

                    CDebitor = list_converter.make_debitor_list_from_table(CDebitorTable);
                    #endregion

                    #region Vat kontos

                    if (GlobalVar.tax_code_list.Count() == 0)
                    {
                        DataTable local_dt = db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.Salg, conn.da);

                        if (local_dt.Rows.Count > 0)
                        {

                            GlobalVar.tax_code_list = list_converter.create_tax_code_list_from_table(local_dt);

                            if (GlobalVar.tax_code_list.Count() == 0)
                            {
                            }
                        }
                    }

                    //Declare the momskont_data_list
                    if (GlobalVar.momskont_list_to_book.Count() == 0)
                    {
                        DataTable CVarKontoTable = db_VAT_accounts_func.get_all_VAT_accounts(conn.da);
                        if (CVarKontoTable.Rows.Count > 0)
                        {
                            GlobalVar.momskont_list_to_book = gen_kont_moms_list(CVarKontoTable);

                            if (GlobalVar.momskont_list_to_book.Count() == 0)
                            {
                            }
                        }
                    }

                    #endregion

                    #region Betalingsbetingelser

                    if (BetalBetList.Count() == 0)
                    {
                        BetalBetList = new List<BETALBET>();

                        DataTable dt = new DataTable();
                        dt = db_payment_func.get_all_payment_terms(conn.da);
                        if (dt.Rows.Count > 0)
                        {
                            BetalBetList = Helper.DataTableToList<BETALBET>(dt);

                            if (BetalBetList.Count() == 0)
                            {
                            }
                        }
                    }
                    #endregion

                    #region Currency
                    if (GlobalVar.currency_list.Count() == 0)
                    {
                        DataTable dt = db_currency_func.get_all_currency(conn.da);

                        if (dt.Rows.Count > 0)
                        {
                            GlobalVar.currency_list = list_converter.create_currency_list_from_table(dt);

                            if (GlobalVar.currency_list.Count() == 0)
                            {
                            }
                        }
                    }
                    #endregion
                }
            }

            //Make the first data, so its fill all columns
            added_sales_head_data = new sales_head_data();

            #region make first data

            // Sets the header's company to the active one in GlobalVar.
            added_sales_head_data.Company = GlobalVar.ActiveId;
            // The voucher number stays 0 at this point, and only the proforma number is assigned
            // at the end of the method.
            added_sales_head_data.BilagsType = 4; // Proforma
            added_sales_head_data.BilagsNr = 0;// Da vi ikke har den endnu
            added_sales_head_data.Locked = false;
            added_sales_head_data.LockedBy = "";

            #region --ADD FIELDS FOR LVNORDER--
            // All three dates start at the delivery date. ForfaldsDato is overwritten in the
            // payment block below.
            added_sales_head_data.BilagsDato = _delivery_date;
            added_sales_head_data.ForfaldsDato = _delivery_date;
            added_sales_head_data.LeveringsDato = _delivery_date;

            // Requires the debtor lookup to have returned at least one row, since every field from
            // here on is read from `CDebitor[0]`.
            added_sales_head_data.FakKundeNr = CDebitor[0].DebitorNr;
            added_sales_head_data.FakKundeNavn = CDebitor[0].Navn;
            added_sales_head_data.FakKundeAtt = CDebitor[0].Kontakt;
            added_sales_head_data.FakKundeAdr1 = CDebitor[0].Adresse1;
            added_sales_head_data.FakKundeAdr2 = CDebitor[0].Adresse2;
            added_sales_head_data.FakKundePostNr = CDebitor[0].PostNr;
            added_sales_head_data.FakKundeBy = CDebitor[0].Bynavn;
            // Reads `Gruppe.Value`, so the debtor's group must have a value, and it is narrowed to
            // short.
            added_sales_head_data.FakKundeGruppe = (short)CDebitor[0].Gruppe.Value;
            added_sales_head_data.FakKundeFinansKonto = "";
            added_sales_head_data.FakKundeDim = "";

            #region set newest _dimension

            // The debtor's dimension is used only when the caller passes an empty string and the
            // debtor's Dim is not null. For example, ("", debtor Dim "D1") gives "D1", while
            // ("D2", debtor Dim "D1") keeps "D2".
            if (_dimension == "")
                if (CDebitor[0].Dim != null)
                    _dimension = CDebitor[0].Dim;

            added_sales_head_data.Dim = _dimension != "" ? _dimension : "";
            #endregion

            added_sales_head_data.department = _department;

            //Afsender
            added_sales_head_data.LevKundeNr = "";
            // Every delivery customer field is blank or zero, so the header starts with only the
            // invoice customer filled in.
            added_sales_head_data.LevKundeNavn = "";
            added_sales_head_data.LevKundeAtt = "";
            added_sales_head_data.LevKundeAdr1 = "";
            added_sales_head_data.LevKundeAdr2 = "";
            added_sales_head_data.LevKundePostNr = "";
            added_sales_head_data.LevKundeBy = "";
            added_sales_head_data.LevKundeGruppe = (short)0;
            added_sales_head_data.Levering = "";


            //Quoteno
            added_sales_head_data.OrdreNr = 0;
            #endregion

            // Sets the debtor's sales price code on the header.
            added_sales_head_data.DebPrisKode = CDebitor[0].SalgPrisKode;
            string _debitorValuta = "";
            // An empty debtor currency falls back to the active standard currency. The chosen code
            // is reused below to match VAT accounts and exchange rates.
            if (CDebitor[0].Valuta == "")
                _debitorValuta = GlobalVar.ActiveStdValuta;
            else
                _debitorValuta = CDebitor[0].Valuta;
            added_sales_head_data.Valuta = _debitorValuta;
            int nMomskode = -1;
            nMomskode = GlobalVar.ActiveStdMomsKode;

            // The standard VAT account number always comes from GlobalVar, whatever the debtor
            // has.
            added_sales_head_data.StdMomsKtoNr = GlobalVar.ActiveStdMomsKode;

            // A proforma gets VAT code 0, and every other source takes the debtor's own VAT code.
            if (_created_from == FakturaCreatedFrom.Proforma)
            { 
                added_sales_head_data.MomsKode = 0;  
            }
            else
            {
                added_sales_head_data.MomsKode = CDebitor[0].Momskode;
            }

            KONTMOMS kont_moms;

            // For a proforma the VAT percentage starts at 0. Otherwise it comes from the VAT
            // account list, and it may still be replaced by the tax code block below.
            if(_created_from == FakturaCreatedFrom.Proforma)
            {
                added_sales_head_data.MomsPct = 0.00M;
            }
            else
            {
                if (GlobalVar.momskont_list_to_book.Count > 0)
                {
                    // Takes the first VAT account whose currency equals the debtor's, ignoring
                    // case, so "dkk" matches "DKK". When no account matches, the percentage is 0.
                    kont_moms = GlobalVar.momskont_list_to_book.FirstOrDefault(x => x.Valuta.Equals(_debitorValuta, StringComparison.OrdinalIgnoreCase));

                    try
                    {

                        if (kont_moms == null)
                        {
                            added_sales_head_data.MomsPct = (decimal)0.00;
                        }
                        else
                        {
                            // A matching account without a percentage also gives 0, and so does
                            // any exception in this lookup.
                            if (kont_moms.MomsPct != null && kont_moms.MomsPct.HasValue)
                                added_sales_head_data.MomsPct = kont_moms.MomsPct.Value;
                            else
                                added_sales_head_data.MomsPct = (decimal)0.00;
                        }
                    }
                    catch (Exception ex)
                    {
                        added_sales_head_data.MomsPct = (decimal)0.00;
                    }
                }
                else
                {
                    added_sales_head_data.MomsPct = (decimal)0.00;
                }
            }

            decimal dec_TaxRate;
            tax_code_data tax_code;

            // This block runs for every source, including proforma. When the debtor has a valid
            // tax code, it replaces the percentage set above.
            if(GlobalVar.tax_code_list.Count() > 0)
            {
                dec_TaxRate = 0.00M;

                int vat_code_int = -1;
                // A null vat_code leaves the value at -1, and a value that does not parse becomes
                // 0 through TryParse. Both fail the `> 0` test, so tax_code ends up null.
                if (CDebitor[0].vat_code != null)
                    int.TryParse(CDebitor[0].vat_code.ToString(), out vat_code_int);

                //Kunden har en momskode
                if (vat_code_int > 0)   
                {
                    // Looks up the tax code whose id equals the parsed number. An unknown id gives
                    // a rate of 0.
                    tax_code = GlobalVar.tax_code_list.FirstOrDefault(x => x.id.Equals(vat_code_int));

                    if (tax_code != null)
                        decimal.TryParse(tax_code.vat_rate.ToString(), out dec_TaxRate);
                    else
                        dec_TaxRate = 0.00M;

                    string import_vat = "";

                    if(tax_code != null && tax_code.vat_import_offset_account != null)
                    {
                        import_vat = tax_code.vat_import_offset_account;
                    }


                    // A non-empty import offset account forces 0%. For example, code 3 with
                    // vat_rate 25 and no offset account gives 25, but the same code with an offset
                    // account gives 0.
                    if(import_vat != "")
                        added_sales_head_data.MomsPct = 0.00M;
                    else 
                        added_sales_head_data.MomsPct = dec_TaxRate;

                    // The parsed code is stored even when no matching tax code was found in the
                    // cache.
                    added_sales_head_data.tax_code = vat_code_int;
                }
                else    //Kunden har INGEN momskode, men der findes nogle
                    added_sales_head_data.tax_code = null;
            }
            else       //Der er INGEN momskoder i systemet
                added_sales_head_data.tax_code = null;

            // Same pattern as the tax code: only a parsed id above 0 is stored, and anything else
            // stores null.
            int delivery_id = -1;
            if (CDebitor[0].delivery_id != null)
                int.TryParse(CDebitor[0].delivery_id.ToString(), out delivery_id);

            //kunden har et leveringsId
            if (delivery_id > 0)
                added_sales_head_data.delivery_id = delivery_id;
            else    //Kunden har INGEN leveringsId
                added_sales_head_data.delivery_id = null;

            // Any exception while filling the payment fields falls back to term -1, empty text and
            // the delivery date as due date.
            try
            {
                string payment_text = "";
                DateTime payment_date = _delivery_date;
                int payment_id = -1;

                // A proforma takes its term number from the debtor but always uses the fixed text
                // "Netto kontant" and the delivery date as due date.
                if (_created_from == FakturaCreatedFrom.Proforma)
                {
                    payment_text = "Netto kontant";
                    payment_date = _delivery_date;
                    payment_id = -1;
                    int.TryParse(CDebitor[0].Betalingskode.ToString(), out payment_id);

                    payment_text = "Netto kontant";
                    added_sales_head_data.BetalBetNr = (short)payment_id;
                    added_sales_head_data.BetalBetTxt = payment_text;
                    added_sales_head_data.ForfaldsDato = payment_date;
                }
                else
                {
                    payment_text = "";
                    payment_date = _delivery_date;
                    payment_id = -1;

                    // If the payment code does not parse, payment_id becomes 0, and that 0 is
                    // passed to the lookups below.
                    int.TryParse(CDebitor[0].Betalingskode.ToString(), out payment_id);


                    payment_text = get_payment_text(BetalBetList, payment_id);

                    added_sales_head_data.BetalBetNr = (short)payment_id;
                    added_sales_head_data.BetalBetTxt = payment_text;
                    // The due date is calculated from today's date rather than the delivery date,
                    // using the term found in the payment terms list.
                    added_sales_head_data.ForfaldsDato = get_due_date(BetalBetList, payment_id, DateTime.Today);
                }

            }
            catch (Exception ex)
            {
                // The -1 here is the same marker the proforma path starts from before parsing.
                added_sales_head_data.BetalBetNr = (short)-1;
                added_sales_head_data.BetalBetTxt = "";
                added_sales_head_data.ForfaldsDato = _delivery_date;
            }

            currency_data currency;

            try
            {
                currency = new currency_data();

                // Takes the first currency whose code equals the debtor's, ignoring case.
                currency = GlobalVar.currency_list.FirstOrDefault(x => x.Valuta.Equals(_debitorValuta, StringComparison.OrdinalIgnoreCase));

                if (currency != null)
                {
                    // If the matched currency has no rate, `.Value` throws
                    // InvalidOperationException, and the catch below sets the rate to 100. A
                    // missing currency also gives 100.
                    added_sales_head_data.Kurs = currency.Kurs.Value;
                }
                else
                {
                    added_sales_head_data.Kurs = 100.00M;
                }
            }
            catch
            {
                added_sales_head_data.Kurs = 100.00M;
            }

            // All totals, including the RV columns, start at zero. The bottom discount is the only
            // amount taken from the caller.
            added_sales_head_data.Subtotal = 0.00M;
            added_sales_head_data.BundRabatPct = _bottom_discount_percentage;
            added_sales_head_data.Fragt = 0.00M;
            added_sales_head_data.Momspligtigt = 0.00M;
            added_sales_head_data.Moms = 0.00M;
            added_sales_head_data.Ialt = 0.00M;
            added_sales_head_data.Alfa1 = "";
            added_sales_head_data.SubtotalRV = 0.00M;
            added_sales_head_data.MomspligtigtRV = 0.00M;
            added_sales_head_data.MomsRV = 0.00M;
            added_sales_head_data.IaltRV = 0.00M;
            // Both the modified and created timestamps and user ids are set to now and to the
            // current user.
            added_sales_head_data.m_date = DateTime.Now;
            added_sales_head_data.c_date = DateTime.Now;
            added_sales_head_data.m_by = GlobalVar._CurrentUserId;
            added_sales_head_data.c_by = GlobalVar._CurrentUserId;

            // Each source gets a label in Alfa1, followed by the project number when that is
            // non-zero, plus a numeric CreatedFrom code. For example, Project with project 17
            // gives "Projekt 17" and code 4. A source not listed here leaves Alfa1 empty and
            // CreatedFrom unset.
            if(_created_from == FakturaCreatedFrom.Ordre)
            {
                if (_project_no != 0)
                    added_sales_head_data.Alfa1 = "Abonnement " + _project_no;
                else
                    added_sales_head_data.Alfa1 = "Abonnement";

                // Order is 2, Offer 1, Service 5, Pos 3, Project 4 and Proforma 6.
                added_sales_head_data.CreatedFrom = 2;
            }
            else if (_created_from == FakturaCreatedFrom.Offer)
            {
                if (_project_no != 0)
                    added_sales_head_data.Alfa1 = "Arbejdsordre " + _project_no;
                else
                    added_sales_head_data.Alfa1 = "Arbejdsordre";

                added_sales_head_data.CreatedFrom = 1;
            }
            else if (_created_from == FakturaCreatedFrom.Service)
            {
                if (_project_no != 0)
                    added_sales_head_data.Alfa1 = "Service " + _project_no;
                else
                    added_sales_head_data.Alfa1 = "Service";

                added_sales_head_data.CreatedFrom = 5;
            }
            else if (_created_from == FakturaCreatedFrom.Pos)
            {
                if (_project_no != 0)
                    added_sales_head_data.Alfa1 = "Pos " + _project_no;
                else
                    added_sales_head_data.Alfa1 = "Pos";

                added_sales_head_data.CreatedFrom = 3;
            }
            else if (_created_from == FakturaCreatedFrom.Project)
            {
                if (_project_no != 0)
                    added_sales_head_data.Alfa1 = "Projekt " + _project_no;
                else
                    added_sales_head_data.Alfa1 = "Projekt";

                added_sales_head_data.CreatedFrom = 4;
            }
            else if (_created_from == FakturaCreatedFrom.Proforma)
            {
                if (_project_no != 0)
                    added_sales_head_data.Alfa1 = "R-Nota " + _project_no;
                else
                    added_sales_head_data.Alfa1 = "R-Nota";

                added_sales_head_data.CreatedFrom = 6;
            }
            
            added_sales_head_data.Alfa2 = "";
            added_sales_head_data.Alfa3 = "";
            added_sales_head_data.VægtIalt = 0.00M;
            // TransaktionsArt is always "F", and ProjNr repeats the project number used in the
            // label above.
            added_sales_head_data.TransaktionsArt = "F";
            added_sales_head_data.TransportMåde = "";
            added_sales_head_data.ProjNr = _project_no;
            added_sales_head_data.KontantRabat = 0.00M;
            added_sales_head_data.EkspNr = "";
            added_sales_head_data.Kasse = "";
            added_sales_head_data.PBSNr = "";
            added_sales_head_data.EDato = DateTime.Now;
            // A debtor with no PDF setting gets false, and the PDF address and the four e-mail
            // send flags are copied as they are.
            added_sales_head_data.PDFviaEmail = CDebitor[0].PDF.HasValue ? CDebitor[0].PDF : false;
            added_sales_head_data.PDFEmail = CDebitor[0].PDFMail;
            added_sales_head_data.email_s_offer = CDebitor[0].email_s_offer;
            added_sales_head_data.email_s_order = CDebitor[0].email_s_order;
            added_sales_head_data.email_s_delivery_note = CDebitor[0].email_s_delivery_note;
            added_sales_head_data.email_s_book = CDebitor[0].email_s_book;
            added_sales_head_data.Betalingskontrol = "";
            added_sales_head_data.FIK_ID = "";
            added_sales_head_data.EANNr = CDebitor[0].EANNr;

            #region --ADD FIELDS FOR FRAME AGREEMENT
            added_sales_head_data.EANKontakt = CDebitor[0].EANKontakt;
            added_sales_head_data.KundeReference = CDebitor[0].KundeReference;
            added_sales_head_data.OrdreReference = CDebitor[0].OrdreReference;
            #endregion
            added_sales_head_data.FinansKontoNo = CDebitor[0].FinansKontoNo;

            // Every new header starts as active, storing both the enum's description text and its
            // integer value.
            OrdreStatus local_ordre_status = default(OrdreStatus);

            local_ordre_status = OrdreStatus.Aktiv;

            added_sales_head_data.OrdreStatus = SystemEnums.GetDescription(local_ordre_status);
            added_sales_head_data.OrdreStatus_id = (int)local_ordre_status;
            added_sales_head_data.invoice_type = 0;
            added_sales_head_data.popuptext_invoice = "";

            bool local_OIO_invoice = false;
            // A value that does not parse gives false.
            bool.TryParse(CDebitor[0].OIO_invoice.ToString(), out local_OIO_invoice);
            added_sales_head_data.OIO_invoice = local_OIO_invoice;

            bool local_print_invoice = true;
            // The initial true does not survive a failed parse, because bool.TryParse sets its
            // output to false whenever it fails.
            bool.TryParse(CDebitor[0].print_invoice.ToString(), out local_print_invoice);
            added_sales_head_data.print_invoice = local_print_invoice;

            #region EXCISE_TAX_HVD
            added_sales_head_data.excise_tax_hvd = 0.00M;
            added_sales_head_data.excise_tax_hvd_RV = 0.00M;
            #endregion

            #region is_not_detail_invoice
            added_sales_head_data.is_not_detail_invoice = false;
            #endregion
            #region not_detail_line
            added_sales_head_data.not_detail_line_text = "";
            added_sales_head_data.not_detail_line_amount = 0.00M;
            added_sales_head_data.not_detail_line_date = DateTime.Now;
            #endregion

            // A debtor without a sales person gets 0.
            added_sales_head_data.sales_person = CDebitor[0].sales_person.HasValue ? CDebitor[0].sales_person : 0;


            #endregion make first data

            // The debtor's CVR number is copied, and the delivery CVR number is left blank.
            added_sales_head_data.SECVR = CDebitor[0].SECVR; 
            added_sales_head_data.LevSECVR = "";
            added_sales_head_data.sales_person = CDebitor[0].sales_person.HasValue ? CDebitor[0].sales_person : 0;

            using (db_conn conn_temp = new db_conn("create_sales_head_from_debtor_no - SalesFunctions"))
            {
                // The next number of the "Proforma"/"Salg" series for the active company is
                // fetched through a new connection, even when the caller supplied one.
                added_sales_head_data.ProFormaNo = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", conn_temp.da); 
            }

            // The list always holds exactly this one header.
            ListToAdd.Add(added_sales_head_data);

            return ListToAdd;
        }

    }

}
