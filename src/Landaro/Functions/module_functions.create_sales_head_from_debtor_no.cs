/*
 * Builds one invoice header for a single debtor. It fills the header from the debtor's record and
 * from lookup tables for tax codes, VAT accounts, payment terms and currencies. The lookups run on
 * the caller's data adapter when the caller passes an open connection and an adapter; otherwise
 * they run on a connection the method opens and disposes itself. The shared tax code, VAT account
 * and currency lists in GlobalVar are loaded only while they are empty, so later calls reuse them,
 * but payment terms are read on every call. The header is returned as the only element of a list,
 * with all totals zeroed and the status set to ready to book.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using Landaro.DAL;
using Landaro.Utilities;
using System.Windows.Forms;
using System.Net.Security;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.Win;
using System.Security.Principal;
using MenuToolLib;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Enities.barter_invoice_class;
using Landaro.Utilities.Enities.curr_G45_class;
using static Landaro.Utilities.Enities.currency_class;
using static Landaro.Utilities.Enities.debitor_class;
using Landaro.Utilities.Enities.debitor_details;
using Landaro.Utilities.Enities.EAN_order;
using Landaro.Utilities.Enities.gl_account_class;
using Landaro.Utilities.Enities.gl_class;
using Landaro.Utilities.Enities.glob_calendar;
using static Landaro.Utilities.Enities.globale_class;
using Landaro.Utilities.Enities.item_movement;
using static Landaro.Utilities.Enities.kont_sale.orders;
using Landaro.Utilities.Enities.multi_folder_print_class;
using Landaro.Utilities.Enities.order_line_journal_class;
using Landaro.Utilities.Enities.ordre_create_Linked_resourcer;
using Landaro.Utilities.Enities.ordre_create_pos;
using Landaro.Utilities.Enities.paytype;
using Landaro.Utilities.Enities.paytype_details;
using Landaro.Utilities.Enities.produkt_basis;
using Landaro.Utilities.Enities.product_data_customers;
using static Landaro.Utilities.Enities.sales_head_class;
using Landaro.Utilities.Enities.sales_price_log;
using static Landaro.Utilities.Enities.tax_code_class;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.Enities.numbers_class;
using Landaro.Utilities.Enities.order_line_group_coll;
using System.Net.Mail;
using Landaro.Utilities.Enities.one_time_class;
using Landaro.Utilities.Enities.order_line_details;
using static Landaro.Utilities.Enities.kont_sale;
using Landaro.Utilities.Enities.resourcer;
using Landaro.Utilities.Enities.work_account_class;
using Landaro.Utilities.Enities.ordre_status;
using Landaro.Utilities.Enities.service_status;
using Landaro.Utilities.Enities.currency;
using Landaro.Utilities.Enities.count_class;
using Landaro.Utilities.Enities.service_class;
using Landaro.Utilities.Enities.ordre_status_progress;
using ToolLib;
using Landaro.Utilities.Enities.service_material_class;
using Landaro.Utilities.Enities.role;
using GlobalCache_V2;
using Landaro.Utilities.Enities.tax_code;
using Landaro.Utilities.Enities.kont_purchase;
using Landaro.Utilities.Enities.hotel_class;
using Microsoft.Win32;
using Landaro.Utilities.Enities.inter_invoice_class;
using Landaro.Parameters;
using Landaro.Utilities.Enities.barter;
using LicensLib;
using ATP_mail;
using Landaro.Utilities.Enities.ordre_resource;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using Ionic.Zip;
using Landaro.Utilities.Enities.PDF_sales_head;
using Landaro.Utilities.Enities.print_invoice_class;
using Landaro.Utilities.Enities.WebServiceRequest;
using Landaro.Utilities.Enities.formular_request;
using MailBee.Mime;
using MailBee.SmtpMail;
using Landaro.Utilities.Enities.users_company;
using Infragistics.Win.UltraWinStatusBar;
using Landaro.Utilities.Enities.produkt_alert_class;
using Landaro.Utilities.URIToolTolken;
using Landaro.DAL.DAL_settings;
using Landaro.Utilities.Enities.EmailLoop.Newsletter;
using Microsoft.Exchange.WebServices.Data;
using System.Windows.Forms.VisualStyles;
using Infragistics.Win.UltraWinEditors;

namespace Landaro.Functions
{
    public partial class module_functions
    {
        /// <summary>
        /// Returns a list that holds exactly one header. Every debtor field is read from
        /// debitor_list[0], so _debtor_no must match an existing debtor: an empty lookup result
        /// makes that indexing throw ArgumentOutOfRangeException. _created_from chooses the label
        /// prefix, and Order_R_NOTA also changes how VAT and payment terms are set.
        /// </summary>
        public static List<sales_head_data> create_sales_head_from_debtor_no(string _debtor_no, DateTime _delivery_date, decimal _bottom_discount_percentage,
            string _dimension, int _project_no, FakturaCreatedFrom _created_from,
            SqlDataAdapter da, SqlConnection cn)
        {
            // Becomes true only when the caller's adapter is used for the lookups. While it stays
            // false, the block further down opens its own connection and repeats the same lookups.
            bool state_no_reuse = false;
            List<sales_head_data> _return_list = new List<sales_head_data>();
            List<debitor_class.debitor> debitor_list = new List<debitor_class.debitor>();
            List<BETALBET> BETALBET_list = new List<BETALBET>();

            #region "Connection AREA"

            // The caller's adapter is used only when the connection exists, is open and an adapter
            // is passed. Any other combination falls through to the connection the method opens
            // itself; cn is only checked here, and all queries go through da.
            if (cn != null)
            {
                if (cn.State == ConnectionState.Open)
                {
                    if (da != null)
                    {
                        state_no_reuse = true;

                        // The debtor table is turned into a list, and every header field below is
                        // read from its first element.
                        DataTable dt_01 = db_debitor_func.get_debitor_by_debitor_no(_debtor_no, da);
                        debitor_list = list_converter.make_debitor_list_from_table(dt_01);

                        // Filled only while empty. If the query returns no rows the cache stays
                        // empty, and the next call queries the database again.
                        if (GlobalVar.tax_code_list.Count() == 0)
                        {
                            DataTable dt_tax_codes = new DataTable();
                            dt_tax_codes = db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.normal_vat, da);
                            if (dt_tax_codes != null && dt_tax_codes.Rows.Count > 0)
                            {
                                GlobalVar.tax_code_list = list_converter.create_tax_code_list_from_table(dt_tax_codes);
                            }
                        }
                        // The VAT accounts are cached in GlobalVar the same way and are later
                        // matched to the header's currency to pick the default VAT rate.
                        if (GlobalVar.momskont_list_to_book.Count() == 0)
                        {
                            DataTable dt_list_001 = db_VAT_accounts_func.get_all_VAT_accounts(da);
                            if (dt_list_001.Rows.Count > 0)
                            {
                                GlobalVar.momskont_list_to_book = kont_sale.gen_kont_moms_list(dt_list_001);
                            }
                        }
                        // BETALBET_list is local and starts empty, so this branch runs on every
                        // call and payment terms are read fresh each time.
                        if (BETALBET_list.Count() == 0)
                        {
                            BETALBET_list = new List<BETALBET>();

                            DataTable dt_00 = new DataTable();
                            dt_00 = db_payment_func.get_all_payment_terms(da);
                            if (dt_00.Rows.Count > 0)
                            {
                                // The payment-term rows are mapped into BETALBET objects, which
                                // the payment step below passes to the text and due date helpers.
                                BETALBET_list = Helper.DataTableToList<BETALBET>(dt_00);
                            }
                        }
                        // Currencies are cached only while the shared list is empty, and the
                        // exchange rate is later looked up from this list.
                        if (GlobalVar.currency_list.Count() == 0)
                        {
                            DataTable dt_list_H53 = db_currency_func.get_all_currency(da);
                            if (dt_list_H53.Rows.Count > 0)
                            {
                                GlobalVar.currency_list = list_converter.create_currency_list_from_table(dt_list_H53);
                            }
                        }
                    }
                    else state_no_reuse = false;
                }
                else state_no_reuse = false;
            }
            else state_no_reuse = false;

            #endregion 

            #region "No Connection AREA"
            
            if (!state_no_reuse)
            {
                // The using block disposes the connection once these lookups finish. After that,
                // the rest of the method works only on lists already in memory.
                using (db_conn cls_conn = new db_conn("create_sales_head_from_debitor_no"))
                {
                    DataTable dt_01 = db_debitor_func.get_debitor_by_debitor_no(_debtor_no, cls_conn.da);
                    debitor_list = list_converter.make_debitor_list_from_table(dt_01);

                    if (GlobalVar.tax_code_list.Count() == 0)
                    {
                        DataTable dt_tax_codes = new DataTable();
                        dt_tax_codes = db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.normal_vat, cls_conn.da);
                        if (dt_tax_codes != null && dt_tax_codes.Rows.Count > 0)
                        {
                            GlobalVar.tax_code_list = list_converter.create_tax_code_list_from_table(dt_tax_codes);
                        }
                    }
                    if (GlobalVar.momskont_list_to_book.Count() == 0)
                    {
                        DataTable dt_list_001 = db_VAT_accounts_func.get_all_VAT_accounts(cls_conn.da);
                        if (dt_list_001.Rows.Count > 0)
                        {
                            GlobalVar.momskont_list_to_book = kont_sale.gen_kont_moms_list(dt_list_001);
                        }
                    }
                    if (BETALBET_list.Count() == 0)
                    {
                        BETALBET_list = new List<BETALBET>();

                        DataTable dt_00 = new DataTable();
                        dt_00 = db_payment_func.get_all_payment_terms(cls_conn.da);
                        if (dt_00.Rows.Count > 0)
                        {
                            BETALBET_list = Helper.DataTableToList<BETALBET>(dt_00);
                        }
                    }
                    if (GlobalVar.currency_list.Count() == 0)
                    {
                        DataTable dt_list_H53 = db_currency_func.get_all_currency(cls_conn.da);
                        if (dt_list_H53.Rows.Count > 0)
                        {
                            GlobalVar.currency_list = list_converter.create_currency_list_from_table(dt_list_H53);
                        }
                    }
                }
            }

            #endregion 

            // The header is filled in a fixed order, because later steps read values set earlier,
            // such as the currency that drives the VAT rate and the exchange rate.
            sales_head_data append_data = new sales_head_data();

            append_data.Company = GlobalVar.ActiveId;
            append_data.BilagsType = 4;        // Faktura
            append_data.BilagsNr = 0;
            append_data.Locked = false;
            append_data.LockedBy = "";
            // The document, due and delivery dates all start as the delivery date; the payment
            // step below overwrites the due date.
            append_data.BilagsDato = _delivery_date;
            append_data.ForfaldsDato = _delivery_date;
            append_data.LeveringsDato = _delivery_date;

            #region "Debitor Data"

            // The billing customer fields are copied straight from the debtor, while the finance
            // account and dimension of the billing customer are left empty.
            append_data.FakKundeNr = debitor_list[0].DebitorNr;
            append_data.FakKundeNavn = debitor_list[0].Navn;
            append_data.FakKundeAtt = debitor_list[0].Kontakt;
            append_data.FakKundeAdr1 = debitor_list[0].Adresse1;
            append_data.FakKundeAdr2 = debitor_list[0].Adresse2;
            append_data.FakKundePostNr = debitor_list[0].PostNr;
            append_data.FakKundeBy = debitor_list[0].Bynavn;
            append_data.FakKundeGruppe = (short)debitor_list[0].Gruppe;
            append_data.FakKundeFinansKonto = "";
            append_data.FakKundeDim = "";
            
            #endregion 

            #region "Dimension (department)"

            // An empty dimension argument is replaced by the debtor's Dim when that is set. A null
            // argument is not equal to the empty string, so it passes through unchanged:
            // _dimension null gives Dim null.
            if (_dimension == "") if (debitor_list[0].Dim != null) _dimension = debitor_list[0].Dim;
            append_data.Dim = _dimension != "" ? _dimension : "";

            #endregion 

            #region "Delivery to Debitor Data"
            
            // No separate delivery customer is set, so all delivery fields are blank and the order
            // number is 0.
            append_data.LevKundeNr = "";
            append_data.LevKundeNavn = "";
            append_data.LevKundeAtt = "";
            append_data.LevKundeAdr1 = "";
            append_data.LevKundeAdr2 = "";
            append_data.LevKundePostNr = "";
            append_data.LevKundeBy = "";
            append_data.LevKundeGruppe = (short)0;
            append_data.Levering = "";
            append_data.OrdreNr = 0;

            #endregion 

            #region "Currency Data"

            append_data.DebPrisKode = debitor_list[0].SalgPrisKode;
            string _debitorValuta = "";
            // Only an empty debtor currency falls back to the company's standard currency. A null
            // value is kept, and a null then matches no VAT account or currency in the lookups
            // below.
            if (debitor_list[0].Valuta == "")
                _debitorValuta = GlobalVar.ActiveStdValuta;
            else
                _debitorValuta = debitor_list[0].Valuta;

            append_data.Valuta = _debitorValuta;
            int _momsKtoNr = GlobalVar.ActiveStdMomsKode;
            append_data.StdMomsKtoNr = GlobalVar.ActiveStdMomsKode;
            #endregion 

            #region "MomsKode and MomsPct"

            // A cash note always gets VAT code 0 and 0 % VAT, whatever the customer's settings
            // are. It also skips the tax code step below, so its MomsPct set here stands.
            if (_created_from == FakturaCreatedFrom.Order_R_NOTA) {
                append_data.MomsKode = 0;
            } else {
                append_data.MomsKode = debitor_list[0].Momskode;
            }
            if (_created_from == FakturaCreatedFrom.Order_R_NOTA) {
                append_data.MomsPct = 0.00M;
            } else {
                if (GlobalVar.momskont_list_to_book.Count > 0) {
                    // Takes the first VAT account whose currency matches the header's currency,
                    // ignoring case. No match, or a match with no MomsPct value, gives 0 %.
                    kont_sale.KONTMOMS _momskont = GlobalVar.momskont_list_to_book.FirstOrDefault(x => x.Valuta.Equals(_debitorValuta, StringComparison.OrdinalIgnoreCase));

                    try {
                        if (_momskont == null) {
                            append_data.MomsPct = 0.00M;
                        } else {
                            if (_momskont.MomsPct.HasValue) append_data.MomsPct = _momskont.MomsPct.Value; 
                            else append_data.MomsPct = 0.00M;
                        }
                    } catch {
                        append_data.MomsPct = 0.00M;
                    }
                } else {
                    append_data.MomsPct = 0.00M;
                }
            }

            #region "TAX_Code Count"

            // The tax code overrides the rate chosen above, except for cash notes, which get no
            // tax code. A vat_code that is null, zero, negative or not numeric leaves tax_code as
            // null, and in that case the earlier rate stands.
            if (_created_from != FakturaCreatedFrom.Order_R_NOTA && GlobalVar.tax_code_list.Count() > 0)
            {
                decimal real_vat = 0.00M;
                int vat_code_int = -1;
                if (debitor_list[0].vat_code != null)
                {
                    // int.TryParse writes 0 on failure, so a vat_code that is not numeric ends as
                    // 0 rather than -1 and is handled like an absent code.
                    int.TryParse(debitor_list[0].vat_code.ToString(), out vat_code_int);
                }
                if (vat_code_int > 0)
                {
                    // An id with no matching tax code still stores that id in tax_code, with a VAT
                    // rate of 0.
                    tax_code_data _debitorValuta_tax_code = GlobalVar.tax_code_list.FirstOrDefault(x => x.id.Equals(vat_code_int));
                    if (_debitorValuta_tax_code != null)
                        decimal.TryParse(_debitorValuta_tax_code.vat_rate.ToString(), out real_vat);
                    else
                        real_vat = 0.00M;
                    string import_posted_to = "";
                    // A tax code with a non-empty import offset account puts 0 % on the header;
                    // otherwise its vat_rate is used. For example, vat_code 3 mapped to a tax code
                    // with rate 25 and no offset account gives MomsPct 25 and tax_code 3.
                    if (_debitorValuta_tax_code != null && _debitorValuta_tax_code.vat_import_offset_account != null)
                    {
                        import_posted_to = _debitorValuta_tax_code.vat_import_offset_account;
                        if (import_posted_to != "")
                            append_data.MomsPct = 0.00M;
                        else
                            append_data.MomsPct = real_vat;
                    }
                    else
                        append_data.MomsPct = real_vat;

                    append_data.tax_code = vat_code_int;
                }
                else
                    append_data.tax_code = null;
            }
            else
                append_data.tax_code = null;

            #endregion 

            #endregion 

            #region "Logistic"

             int temp_delivery_id = -1;
             // Follows the same pattern as the tax code: only a positive delivery_id that parses
             // is stored, and anything else, including a TryParse failure that writes 0, is stored
             // as null.
             if (debitor_list[0].delivery_id != null) {
                int.TryParse(debitor_list[0].delivery_id.ToString(), out temp_delivery_id);
             }
             if (temp_delivery_id > 0)
                 append_data.delivery_id = temp_delivery_id;
             else
                 append_data.delivery_id = null;

            #endregion 

            #region "Payment and Pay Due Date"

            // Any exception in either branch resets the payment fields to -1, an empty text and
            // the delivery date.
            try {
                // A cash note keeps the debtor's payment code but always gets the text Netto
                // kontant and a due date equal to the delivery date.
                if (_created_from == FakturaCreatedFrom.Order_R_NOTA)
                {
                    string _temp_betaling_back_1 = "Netto kontant";
                    DateTime temp_due_date_back_1 = _delivery_date;

                    int temp_betalings_kode_back_1 = -1;
                    int.TryParse(debitor_list[0].Betalingskode.ToString(), out temp_betalings_kode_back_1);

                    _temp_betaling_back_1 = "Netto kontant";
                    append_data.BetalBetNr = (short)temp_betalings_kode_back_1;
                    append_data.BetalBetTxt = _temp_betaling_back_1;
                    append_data.ForfaldsDato = temp_due_date_back_1;
                }
                else
                {
                    string _temp_betaling = "";
                    DateTime temp_due_date = _delivery_date;

                    int temp_betalings_kode = -1;
                    int.TryParse(debitor_list[0].Betalingskode.ToString(), out temp_betalings_kode);

                    // Both helpers get the freshly loaded payment terms and the parsed code. The
                    // due date is computed from today's date, not from _delivery_date.
                    _temp_betaling = get_payment_text(BETALBET_list, temp_betalings_kode);
                    // The stored number is the parsed code cast to short, which is 0 when
                    // Betalingskode does not parse.
                    append_data.BetalBetNr = (short)temp_betalings_kode;
                    append_data.BetalBetTxt = _temp_betaling;
                    append_data.ForfaldsDato = get_due_date(BETALBET_list, temp_betalings_kode, DateTime.Today);
                }
            } catch {
                append_data.BetalBetNr = -1;
                append_data.BetalBetTxt = "";
                append_data.ForfaldsDato = _delivery_date;
            }

            #endregion 

            #region "Ext Currency"

            try
            {
                currency_data _debitorCurrency = new currency_data();
                // The exchange rate comes from the currency whose code matches the header's
                // currency. With no match, or with a null Kurs that makes Value throw, the rate is
                // 100.
                _debitorCurrency = GlobalVar.currency_list.FirstOrDefault(x => x.Valuta.Equals(_debitorValuta, StringComparison.OrdinalIgnoreCase));
                if (_debitorCurrency != null)
                {
                    append_data.Kurs = _debitorCurrency.Kurs.Value;
                }
                else {
                    append_data.Kurs = 100;
                }
            }
            catch {
                append_data.Kurs = 100;
            }

            #endregion 

            #region "Sum DATA"

            // Totals and their RV counterparts all start at zero; only the bottom discount
            // percentage comes from the caller.
            append_data.Subtotal = 0.00M;
            append_data.BundRabatPct = _bottom_discount_percentage;
            append_data.Fragt = 0.00M;
            append_data.Momspligtigt = 0.00M;
            append_data.Moms = 0.00M;
            append_data.Ialt = 0.00M;
            append_data.Alfa1 = "";
            append_data.SubtotalRV = 0.00M;
            append_data.MomspligtigtRV = 0.00M;
            append_data.MomsRV = 0.00M;
            append_data.IaltRV = 0.00M;

            #endregion 

            #region "CRRF Markings"

            // Creation and modification are stamped with the current user and time, each read
            // separately from DateTime.Now.
            append_data.m_date = DateTime.Now;
            append_data.c_date = DateTime.Now;
            append_data.m_by = GlobalVar._CurrentUserId;
            append_data.c_by = GlobalVar._CurrentUserId;

            #endregion 
           
            // Sets the Alfa1 label and the numeric CreatedFrom. The project number is appended
            // only when it is not zero: Project with 17 gives "Projekt 17", and with 0 just
            // "Projekt". Any other value leaves Alfa1 empty and does not assign CreatedFrom here.
            switch (_created_from)
            {
                case FakturaCreatedFrom.Subscription:
                    append_data.Alfa1 = _project_no != 0 ? "Abonnement " + _project_no.ToString() : "Abonnement";
                    append_data.CreatedFrom = (int)FakturaCreatedFrom.Subscription; 
                    break;

                case FakturaCreatedFrom.Ordre:
                    append_data.Alfa1 = _project_no != 0 ? "Arbejdsordre " + _project_no.ToString() : "Arbejdsordre";
                    append_data.CreatedFrom = (int)FakturaCreatedFrom.Ordre; 
                    break;

                case FakturaCreatedFrom.Service :
                    append_data.Alfa1 = _project_no != 0 ? "Service " + _project_no.ToString() : "Service";
                    append_data.CreatedFrom = (int)FakturaCreatedFrom.Service; 
                    break;

                case FakturaCreatedFrom.Phone:
                    append_data.Alfa1 = _project_no != 0 ? "Pos " + _project_no.ToString() : "Pos";
                    append_data.CreatedFrom = (int)FakturaCreatedFrom.Phone; 
                    break;

                case FakturaCreatedFrom.Project:
                    append_data.Alfa1 = _project_no != 0 ? "Projekt " + _project_no.ToString() : "Projekt";
                    append_data.CreatedFrom = (int)FakturaCreatedFrom.Project; 
                    break;

                case FakturaCreatedFrom.Order_R_NOTA:
                    append_data.Alfa1 = _project_no != 0 ? "R-Nota " + _project_no.ToString() : "R-Nota";
                    append_data.CreatedFrom = (int)FakturaCreatedFrom.Order_R_NOTA; 
                    break;

                default:
                    break;
            }
            append_data.Alfa2 = "";
            append_data.Alfa3 = "";
            append_data.VægtIalt = 0.00M;
            append_data.TransaktionsArt = "F";
            append_data.TransportMåde = "";
            // The project number is stored as passed, even when it is 0 and was left out of the
            // label above.
            append_data.ProjNr = _project_no;

            #region "Special Code Added"

            append_data.KontantRabat = 0.00M;
            append_data.EkspNr = "";
            append_data.Kasse = "";
            append_data.PBSNr = "";
            append_data.EDato = DateTime.Now;
            // A null PDF flag becomes false; the PDF address and the per-document e-mail settings
            // are copied from the debtor as they are.
            append_data.PDFviaEmail = debitor_list[0].PDF.HasValue ? debitor_list[0].PDF : false;
            append_data.PDFEmail = debitor_list[0].PDFMail;
            append_data.email_s_offer = debitor_list[0].email_s_offer;
            append_data.email_s_order = debitor_list[0].email_s_order;
            append_data.email_s_delivery_note = debitor_list[0].email_s_delivery_note;
            append_data.email_s_book = debitor_list[0].email_s_book;
            append_data.Betalingskontrol = "";
            append_data.FIK_ID = "";
            // The EAN, reference and finance account fields are copied from the debtor without
            // checks.
            append_data.EANNr = debitor_list[0].EANNr;
            append_data.EANKontakt = debitor_list[0].EANKontakt;
            append_data.KundeReference = debitor_list[0].KundeReference;
            append_data.OrdreReference = debitor_list[0].OrdreReference;
            append_data.FinansKontoNo = debitor_list[0].FinansKontoNo;

            // The status is stored twice, as the enum's description text and as its integer value,
            // so both must come from the same enum value.
            OrdreStatus _og;
            _og = OrdreStatus.ready_to_book;
            append_data.OrdreStatus = SystemEnums.GetDescription(_og);
            append_data.OrdreStatus_id = (int)_og;
            bool default_OIO_invo = false;
            // bool.TryParse writes false on failure, so an OIO_invoice value that does not read as
            // true or false ends as false.
            bool.TryParse(debitor_list[0].OIO_invoice.ToString(), out default_OIO_invo);

            append_data.OIO_invoice = default_OIO_invo;

            append_data.invoice_type = 0;
            append_data.popuptext_invoice = "";
            bool default_print_invoice = true;
            // Because TryParse writes false on failure, the initial true is lost when
            // print_invoice fails to parse, and print_invoice is then false.
            bool.TryParse(debitor_list[0].print_invoice.ToString(), out default_print_invoice);
            append_data.print_invoice = default_print_invoice;

            append_data.excise_tax_hvd = 0.00M;
            append_data.excise_tax_hvd_RV = 0.00M;
            // The header starts as a detailed invoice, so the summary line text and amount are
            // empty and zero.
            append_data.is_not_detail_invoice = false;
            append_data.not_detail_line_text = "";
            append_data.not_detail_line_amount = 0.00M;

            #endregion 

            // The returned list always contains this one header.
            _return_list.Add(append_data);

            return _return_list;
        }
    }
}
