/*
 * Builds the records and settings used to import sales orders from a file. BuildHeader reads a
 * debitor row, the debitor's ship addresses, VAT codes and payment terms, and fills a new
 * sales_head_data; set_insert_default fills a sales_line_data from the form's fallback line
 * controls. GetFilProfileSettings turns the XML stored on the selected import profile into a
 * FilProfileSettings and keeps it in the form fields _FileSettings and SettingStream.
 * ValidateAddedSettings and list_has_row enable or disable buttons and toolbar tools from the
 * form's current input. GridFileList_InitializeLayout_File sets up the file list grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.Functions;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Landaro.DAL;
using Landaro.Utilities.EF;
using Z.BulkOperations;
using static Landaro.Utilities.Enities.crm_class;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;

using FilProfileSettings = Landaro.GemDocuments.FilProfileSettings;
namespace Landaro.ImportDef.Forms
{
	public partial class ImportSalesOrder : Form
    {
        /// <summary>
        /// Builds a sales order header for debitor number no, filling each field from the debitor
        /// row, the chosen ship address and the form's payment-term combo. It returns null when the
        /// debitor is not found. If an exception is thrown partway, it is logged and null is
        /// returned.
        /// </summary>
        private sales_head_data BuildHeader(string no, bool GetDocumentNo)
        {
            // The header is created before the try block and filled in place, so every exit path
            // returns either this object or null.
            var dd_header = new sales_head_data();
            try
            {
                crm_to_sales_order crm_contact = null;
                crm_contact = null;
                // Every lookup below gets the same _conn.da, so they all run through one
                // connection, which is disposed when the using block ends.
                using (db_conn _conn = new db_conn())
                {
                    // Only the first row of the result is read from here on, so the debitor number
                    // is treated as selecting a single debitor.
                    DataTable dt2 = db_debitor_func.get_debitor_by_no(no, _conn.da);
                    if (dt2.Rows.Count > 0)
                    {
                        // The customer number is read back from the row rather than taken from the
                        // parameter, and it is the key for the ship address lookup and the invoice
                        // customer number.
                        string CompanyNo = Convert.ToString(dt2.Rows[0]["DebitorNr"]);
                        // Document type 4 is also what set_insert_default puts on new lines, so
                        // headers and lines built here share the same document type.
                        int BilagsType = 4;
                        // When GetDocumentNo is false the header is built with document number 0.
                        int BilagsNr = 0;
                        if (GetDocumentNo)
                        {
                            // BilagsType is 4 at this point, so case 4 runs and the number is
                            // drawn from the "Salgsordre"/"Salg" number series.
                            switch(BilagsType)
                            {
                                case 0:
                                    BilagsNr = db_no_serie_func.NummerSerie_Next_No("Salgsordre", "Salg");
                                    break;
                                case 1:
                                    BilagsNr = db_no_serie_func.NummerSerie_Next_No("Salgsordre", "Salg");
                                    break;
                                case 2:
                                    BilagsNr = db_no_serie_func.NummerSerie_Next_No("Salgsordre", "Salg");
                                    break;
                                case 3:
                                    BilagsNr = db_no_serie_func.NummerSerie_Next_No("Salgsordre", "Salg");
                                    break;
                                case 4:
                                    BilagsNr = db_no_serie_func.NummerSerie_Next_No("Salgsordre", "Salg");
                                    break;
                                case 5:
                                    BilagsNr = db_no_serie_func.NummerSerie_Next_No("Salgsordre", "Salg");
                                    break;
                            }
                        }

                        // These defaults mean that if the address lookup finds nothing or fails,
                        // no delivery fields are read from dt_ShipAddress.
                        DataTable dt_ShipAddress = new DataTable();
                        bool hasShipAddress = false;
                        // Any exception in the address lookup or the dialog is swallowed here. The
                        // header is then built with whatever hasShipAddress holds at that moment,
                        // which is false unless the failure comes after an address row was chosen.
                        try
                        {
                            DataTable dt_address_ship = db_addresses_func.get_address_by_type(CompanyNo, "debitor", (int)AddresseTypes.Shipaddre, _conn.da);
                            dt_ShipAddress = dt_address_ship.Copy();
                            // With zero ship addresses the delivery fields stay blank. With
                            // exactly one it is used without asking. With two or more the user
                            // picks one in a modal AddressesForm.
                            if (dt_address_ship.Rows.Count>=1)//There are ship addresses
                            {
                                if (dt_address_ship.Rows.Count>1)//There are more than one ship addresses then select with form
                                {
                                    var _addressesForm = new AddressesForm(CompanyNo, "debitor", (int)AddresseTypes.Shipaddre);
                                    DialogResult dr = _addressesForm.ShowDialog();
                                    hasShipAddress = false;
                                    // The table is emptied after the dialog closes, so a cancelled
                                    // dialog, or OK with no active row, leaves no address to read.
                                    dt_ShipAddress.Clear();
                                    if (dr==DialogResult.OK)
                                    {
                                        if (_addressesForm.GridAddresses.ActiveRow != null)
                                        {
                                            // The chosen address is reloaded by its addresse_id,
                                            // and its first row is what fills the delivery fields
                                            // below.
                                            dt_ShipAddress = db_addresses_func.get_addresse_by_id(_addressesForm.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor",  _conn.da);
                                            hasShipAddress = true;
                                        }
                                        else
                                        {
                                            hasShipAddress = false;
                                        }
                                    }
                                    // The form is disposed only after its ActiveRow has been read.
                                    _addressesForm.Dispose();
                                }
                                else//Only one and there is an existing ship address 
                                {
                                    hasShipAddress = true;
                                    dt_ShipAddress = dt_address_ship.Copy();
                                }
                            }
                        }
                        catch { }

                        // Dates keep only the day part of the current time. ForfaldsDato is set
                        // again from the payment term further down.
                        dd_header.Company = GlobalVar.ActiveId;
                        dd_header.BilagsType = BilagsType;
                        dd_header.BilagsNr = BilagsNr;
                        dd_header.Locked = false;
                        dd_header.LockedBy = "";
                        dd_header.BilagsDato = DateTime.Now.Date;
                        dd_header.ForfaldsDato = DateTime.Now.Date;
                        dd_header.LeveringsDato = DateTime.Now.Date;
                        dd_header.FakKundeNr = CompanyNo;
                        if (crm_contact != null)
                        {
                            dd_header.FakKundeNavn = crm_contact.Name;
                            dd_header.FakKundeAtt = crm_contact.Contact;
                            dd_header.FakKundeAdr1 = crm_contact.Address1;
                            dd_header.FakKundeAdr2 = crm_contact.Address2;
                            dd_header.FakKundePostNr = crm_contact.ZipCode;
                            dd_header.FakKundeBy = crm_contact.City;
                            dd_header.FakKundeTlf = crm_contact.Phone;
                            dd_header.FakKundeMobil = "";
                            dd_header.PDFEmail = crm_contact.Email;
                            dd_header.email_s_offer = crm_contact.Email;
                        }
                        else
                        {
                            // Convert.ToString turns a DBNull column into an empty string, so
                            // missing debitor values become "" rather than null.
                            dd_header.FakKundeNavn = Convert.ToString(dt2.Rows[0]["Navn"]);
                            dd_header.FakKundeAtt = Convert.ToString(dt2.Rows[0]["Kontakt"]);
                            dd_header.FakKundeAdr1 = Convert.ToString(dt2.Rows[0]["Adresse1"]);
                            dd_header.FakKundeAdr2 = Convert.ToString(dt2.Rows[0]["Adresse2"]);
                            dd_header.FakKundePostNr = Convert.ToString(dt2.Rows[0]["PostNr"]);
                            dd_header.FakKundeBy = Convert.ToString(dt2.Rows[0]["Bynavn"]);
                            dd_header.FakKundeTlf = Convert.ToString(dt2.Rows[0]["telefon"]);
                            dd_header.FakKundeMobil = Convert.ToString(dt2.Rows[0]["Mobil"]);
                            dd_header.PDFEmail = Convert.ToString(dt2.Rows[0]["PDFMail"]);
                            dd_header.email_s_offer = Convert.ToString(dt2.Rows[0]["email_s_offer"]);
                        }
                        dd_header.FakKundeLand = Convert.ToString(dt2.Rows[0]["Land"]);
                        object _grp = dt2.Rows[0]["Gruppe"];
                        // TryParse yields 0 for null, empty, non-numeric or out-of-range values,
                        // e.g. a group of "40000" exceeds Int16 and gives group 0.
                        Int16.TryParse(Convert.ToString(_grp), out Int16 gr);
                        dd_header.FakKundeGruppe = gr;
                        dd_header.FakKundeFinansKonto = "";
                        dd_header.FakKundeDim = "";
                        // Delivery name and address come from the first row of dt_ShipAddress.
                        // LevKundeNr is blank and the group is 0 in both branches.
                        if (hasShipAddress)
                        {
                            dd_header.LevKundeNr = "";
                            dd_header.LevKundeNavn = Convert.ToString(dt_ShipAddress.Rows[0]["name"]);
                            dd_header.LevKundeAtt = Convert.ToString(dt_ShipAddress.Rows[0]["att"]);
                            dd_header.LevKundeAdr1 = Convert.ToString(dt_ShipAddress.Rows[0]["addr_1"]);
                            dd_header.LevKundeAdr2 = Convert.ToString(dt_ShipAddress.Rows[0]["addr_2"]);
                            dd_header.LevKundePostNr = Convert.ToString(dt_ShipAddress.Rows[0]["zipcode"]);
                            dd_header.LevKundeBy = Convert.ToString(dt_ShipAddress.Rows[0]["city"]);
                            dd_header.LevKundeGruppe = 0;
                        }
                        else if (!hasShipAddress)
                        {
                            dd_header.LevKundeNr = System.Convert.ToString("");
                            dd_header.LevKundeNavn = System.Convert.ToString("");
                            dd_header.LevKundeAtt = System.Convert.ToString("");
                            dd_header.LevKundeAdr1 = System.Convert.ToString("");
                            dd_header.LevKundeAdr2 = System.Convert.ToString("");
                            dd_header.LevKundePostNr = System.Convert.ToString("");
                            dd_header.LevKundeBy = System.Convert.ToString("");
                            dd_header.LevKundeGruppe = 0;
                        }
                        dd_header.Levering = "";
                        dd_header.OrdreNr = 0;
                        dd_header.DebPrisKode = Convert.ToString(dt2.Rows[0]["SalgPrisKode"]);
                        dd_header.Dim = Convert.ToString(dt2.Rows[0]["Dim"]);
                        // An empty debitor currency falls back to the company's standard currency,
                        // e.g. a blank Valuta column gives GlobalVar.ActiveStdValuta.
                        var valuta = System.Convert.ToString(dt2.Rows[0]["Valuta"]) != "" ? Convert.ToString(dt2.Rows[0]["Valuta"]) : GlobalVar.ActiveStdValuta;
                        // These starting values never reach the header, because the language
                        // requires ExistValutaGetKurs to assign its out parameters before it
                        // returns.
                        decimal kurs = 100;
                        decimal valutafaktor = 1;
                        DataTable _destinations = new DataTable();
                        GlobalFunctionsFunc.ExistValutaGetKurs(valuta, _destinations, out _destinations, out kurs, out valutafaktor);
                        dd_header.Valuta = valuta;
                        dd_header.Kurs = kurs;
                        int PctMomsKonto = Parameters.finance_settings.default_sales_vat;
                        // The standard VAT account always comes from the finance settings, not
                        // from the debitor.
                        dd_header.StdMomsKtoNr = Parameters.finance_settings.default_sales_vat;

                        object _momskode = dt2.Rows[0]["MomsKode"];
                        // A VAT code that is not a valid Int16 gives MomsKode 0.
                        Int16.TryParse(System.Convert.ToString(_momskode), out var mk);
                        dd_header.MomsKode = mk;

                        // The company's VAT codes of type 0 or 1 are loaded, ordered by their
                        // text.
                        var dt_xvat_codes = ListConverter.ListConverter_ToDataTable(InMemoryLists.VatCodes().Where(w => w.Company == GlobalVar.ActiveId && (w.vat_type == 0 || w.vat_type == 1)).OrderBy(ob => ob.vat_code_txt).ToList(), "tax_code");
                        var dt_tax_code_tmp = new DataTable("tax_code_tmp");
                        int _tax_code_one_int = 0;
                        decimal _one_pctmoms = 0;
                        // Copy followed by Clear leaves an empty table with the same columns.
                        dt_tax_code_tmp = dt_xvat_codes.Copy();
                        dt_tax_code_tmp.Clear();
                        // This method sets MomsPct only when the debitor has a numeric vat_code
                        // greater than zero. tax_code is still set to 0 when the text does not
                        // parse.
                        if (!string.IsNullOrEmpty(Convert.ToString(dt2.Rows[0]["vat_code"])))
                        {
                            int.TryParse(Convert.ToString(dt2.Rows[0]["vat_code"]), out _tax_code_one_int);
                            dd_header.tax_code = _tax_code_one_int;
                            if (_tax_code_one_int > 0)
                            {
                                // The code is looked up by id within the active company. Only an
                                // exact single match supplies vat_rate, and any other count gives
                                // a rate of 0.
                                dt_tax_code_tmp = ListConverter.ListConverter_ToDataTable(InMemoryLists.VatCodes().Where(w => w.Company == GlobalVar.ActiveId && w.id == _tax_code_one_int).ToList(), "tax_code");
                                if (dt_tax_code_tmp != null)
                                {
                                    if (dt_tax_code_tmp.Rows.Count == 1) { decimal.TryParse(dt_tax_code_tmp.Rows[0]["vat_rate"].ToString(), out _one_pctmoms); } else { _one_pctmoms = 0; }
                                    var _td_vat_import_offset_account = "";

                                    if (dt_tax_code_tmp.Rows.Count > 0 && dt_tax_code_tmp.Rows[0]["vat_import_offset_account"] != DBNull.Value) _td_vat_import_offset_account = dt_tax_code_tmp.Rows[0]["vat_import_offset_account"].ToString();
                                    // A code with an import offset account puts 0 on the header
                                    // whatever its rate. For example, a code with rate 25 and an
                                    // offset account gives MomsPct 0, and the same code without
                                    // one gives 25.
                                    if (_td_vat_import_offset_account != "")
                                    {
                                        dd_header.MomsPct = 0;
                                    }
                                    else
                                    {

                                        dd_header.MomsPct = _one_pctmoms;// pct moms
                                    }

                                }
                            }
                        }

                        //payment terms types and text by PaymentTerm
                        try
                        {
                            // The form's payment term combo wins when it holds a non-zero Int16.
                            // Otherwise the debitor's Betalingskode is used, e.g. an empty combo
                            // and Betalingskode "3" give term 3.
                            Int16 _paymentterm_code = 0;
                            string payment_text = "";


                            if (CbPaymentTerms.Value != null)
                            {
                                object _obj_paymentterms = CbPaymentTerms.Value != null ? CbPaymentTerms.Value : 0;
                                Int16.TryParse(Convert.ToString(_obj_paymentterms), out _paymentterm_code);
                            }
                            if (_paymentterm_code == 0)
                            {
                                object _betkode = dt2.Rows[0]["Betalingskode"];
                                Int16.TryParse(System.Convert.ToString(_betkode), out _paymentterm_code);
                            }
                            // The term text is looked up in the form's dt_payment table, and the
                            // due date is computed from the term code and today.
                            payment_text = @global.get_payment_text(_paymentterm_code, dt_payment);
                            dd_header.BetalBetNr = _paymentterm_code;
                            dd_header.BetalBetTxt = payment_text;
                            dd_header.ForfaldsDato = GlobalFunctionsFunc.GetdueDate(_paymentterm_code, DateTime.Today);
                        }
                        catch
                        {
                            // Any failure while resolving the term leaves the header with term -1,
                            // no text and a due date of today, and the header is still returned.
                            dd_header.BetalBetNr = -1;
                            dd_header.BetalBetTxt = "";
                            dd_header.ForfaldsDato = DateTime.Today;
                        }
                        // Totals start at zero. The matching RV totals are zeroed further down.
                        dd_header.Subtotal = 0;
                        decimal b1 = 0;
                        // A discount that does not parse in the current culture gives a bottom
                        // discount of 0.
                        decimal.TryParse(System.Convert.ToString(dt2.Rows[0]["FixedDiscountProcent"]), out b1);
                        dd_header.BundRabatPct = b1;
                        dd_header.Fragt = 0;
                        dd_header.Momspligtigt = 0;
                        dd_header.Moms = 0;
                        dd_header.Ialt = 0;
                        dd_header.Alfa1 = "";
                        dd_header.Alfa2 = "";
                        dd_header.Alfa3 = "";
                        dd_header.VægtIalt = 0;
                        dd_header.TransaktionsArt = "F";
                        // The transport method is taken from the debitor's Tekst7 column.
                        dd_header.TransportMåde = Convert.ToString(dt2.Rows[0]["Tekst7"]);
                        dd_header.ProjNr = 0;
                        dd_header.KontantRabat = 0;
                        dd_header.EkspNr = "";
                        dd_header.Kasse = "";
                        dd_header.PBSNr = "";
                        dd_header.EDato = System.DateTime.Now;
                        dd_header.email_s_order = System.Convert.ToString(dt2.Rows[0]["email_s_order"]);
                        dd_header.email_s_delivery_note = System.Convert.ToString(dt2.Rows[0]["email_s_delivery_note"]);
                        dd_header.email_s_book = System.Convert.ToString(dt2.Rows[0]["email_s_book"]);
                        dd_header.Betalingskontrol = "";
                        dd_header.FIK_ID = "";
                        dd_header.EANNr = System.Convert.ToString(dt2.Rows[0]["EANNr"]);
                        dd_header.EANKontakt = System.Convert.ToString(dt2.Rows[0]["EANKontakt"]);
                        dd_header.KundeReference = System.Convert.ToString(dt2.Rows[0]["KundeReference"]);
                        dd_header.OrdreReference = System.Convert.ToString(dt2.Rows[0]["OrdreReference"]);
                        dd_header.FinansKontoNo = System.Convert.ToString(dt2.Rows[0]["FinansKontoNo"]);
                        bool _pdf = false;
                        // bool.TryParse accepts only "True" or "False", ignoring case, so a stored
                        // "1" or an empty value parses as false.
                        bool.TryParse(System.Convert.ToString(dt2.Rows[0]["PDF"]), out _pdf);
                        dd_header.PDFviaEmail = _pdf;
                        bool _oio = false;
                        bool.TryParse(System.Convert.ToString(dt2.Rows[0]["OIO_invoice"]), out _oio);
                        dd_header.OIO_invoice = _oio;
                        bool _print = false;
                        bool.TryParse(System.Convert.ToString(dt2.Rows[0]["print_invoice"]), out _print);
                        dd_header.print_invoice = _print;
                        // When none of PDF, OIO or print is set, printing is switched on, so the
                        // header always has at least one invoice channel selected.
                        if (!_pdf && !_oio && !_print)
                        {
                            _print = true;
                            dd_header.print_invoice = _print;
                        }
                        Landaro.Utilities.OrdreStatus order_status = 0;
                        // Status 0 is stored twice: as its enum description text and as id 0.
                        dd_header.OrdreStatus = SystemEnums.GetDescription(order_status);
                        dd_header.OrdreStatus_id = 0;
                        if (crm_contact != null)
                        {
                            dd_header.CreatedFrom = 10;
                            dd_header.hvd_id = crm_contact.crm_contacts_id;
                            dd_header.hvd_id_tmp = crm_contact.crm_activitys_id;
                        }
                        else
                        {
                            dd_header.CreatedFrom = 0;
                            dd_header.hvd_id = 0;
                            dd_header.hvd_id_tmp = 0;
                        }
                        dd_header.SubtotalRV = 0;
                        dd_header.MomspligtigtRV = 0;
                        dd_header.MomsRV = 0;
                        dd_header.IaltRV = 0;
                        dd_header.c_date = System.DateTime.Now;
                        // The creating user is recorded, and the modification fields stay null on
                        // a new header.
                        dd_header.c_by = GlobalVar._CurrentUserId;
                        dd_header.m_date = null;
                        dd_header.m_by = null;
                        dd_header.invoice_type = 0;
                        dd_header.popuptext_invoice = "";
                        dd_header.is_not_detail_invoice = false;
                        dd_header.not_detail_line_text = "";
                        dd_header.not_detail_line_amount = 0;
                        dd_header.not_detail_line_date = System.DateTime.Now;

                        Int16 orderprocessing = 0;
                        dd_header.order_processing = orderprocessing;

                        object _delivery = dt2.Rows[0]["delivery_id"];
                        // A missing or non-numeric delivery_id gives 0.
                        int.TryParse(System.Convert.ToString(_delivery), out var dlevery);
                        dd_header.delivery_id = dlevery;
                        dd_header.AutoBookSettings = "";
                        dd_header.BookingInProgress = false;
                        dd_header.BookedDate = DateTime.Now;
                        // A fresh Guid is generated on every call, so two headers built for the
                        // same debitor get different api_id values.
                        dd_header.api_id = Guid.NewGuid();
                        dd_header.paid_from_pos = false;
                        dd_header.allow_paid_from_pos = true;

                    }
                    else
                    {
                        // No debitor row means no header. The caller receives null, as it also
                        // does after an exception.
                        dd_header = null;
                    }
                }
            }
            catch (Exception e9)
            {
                // Slashes and spaces in the timestamp become underscores and colons are dropped,
                // so the text has none of those characters.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFilesSalesOrder.cs BuildHeader (#FULL)", e9, "");
                dd_header = null;
            }
            return dd_header;
        }

        /// <summary>
        /// Builds a sales line with import defaults: document type 4, document and line number 0,
        /// quantity 1, and zero prices, VAT and surcharges. Item number and line type come from the
        /// form's fallback controls.
        /// </summary>
        private sales_line_data set_insert_default()
        {
            var salelineitem_d = new sales_line_data();
            salelineitem_d.Company = GlobalVar.ActiveId;
            salelineitem_d.BilagsType = 4;
            salelineitem_d.BilagsNr = 0;
            salelineitem_d.LinieNr = 0;
            salelineitem_d.came_from = "";
            salelineitem_d.c_date = DateTime.Now;
            salelineitem_d.c_by = GlobalVar._CurrentUserId;
            salelineitem_d.m_date = DateTime.Now;
            salelineitem_d.m_by = GlobalVar._CurrentUserId;
            salelineitem_d.TransaktionsArt = "F";
            salelineitem_d.FakAntal = 0;
            salelineitem_d.AfgiftPrEnhed = 0;
            salelineitem_d.StrTab = 0;
            salelineitem_d.StrKod = 0;
            salelineitem_d.Varetype = 0;
            salelineitem_d.OrdreAntal = 0;
            salelineitem_d.RestAntal = 0;
            salelineitem_d.FlgseddelAntal = 0;
            salelineitem_d.LevAntal_tmp = 0;
            salelineitem_d.AfgiftPrEnhedRV = 0;
            salelineitem_d.AfgiftPrLine = 0;
            salelineitem_d.AfgiftPrLineRV = 0;
            salelineitem_d.line_type_more = 0;
            salelineitem_d.time_entry_id = 0;
            salelineitem_d.identification_id = 0;
            salelineitem_d.line_action = 0;
            salelineitem_d.LeveringsDato = DateTime.Now.Date;
            // When no fallback line type is selected, type 1 is used. A value that is not a valid
            // Int16 gives type 0.
            object _line_type = CbFallbackLineTypes.Value != null ? CbFallbackLineTypes.Value : 1;
            Int16.TryParse(Convert.ToString(_line_type), out Int16 lt);
            salelineitem_d.LinieType = lt;
            salelineitem_d.VareNr = TbxFallbackLineItemNo.Text;
            salelineitem_d.Betegnelse = "";
            // Antal and LevAntal start at 1, while OrdreAntal, RestAntal and FakAntal stay 0.
            salelineitem_d.Antal = 1;
            salelineitem_d.LevAntal = 1;
            salelineitem_d.Lokation = "";
            salelineitem_d.Dim = "";
            salelineitem_d.VareKøbsPris = 0;
            salelineitem_d.list_price = 0;
            salelineitem_d.avance = 0;
            salelineitem_d.Pris = 0;
            salelineitem_d.RabatPct = 0;
            salelineitem_d.Enhed = "";
            salelineitem_d.Ialt = 0;
            salelineitem_d.note = "";
            salelineitem_d.MomsPct = 0;
            salelineitem_d.Moms = 0;
            // BatchNr is the string "0", while batch_number is an empty string.
            salelineitem_d.BatchNr = "0";
            salelineitem_d.SnBnKode = 0;
            salelineitem_d.serial_number = "";
            salelineitem_d.batch_number = "";
            // This overwrites the empty came_from set at the top, so the line records the text of
            // CbDebitorColumns.
            salelineitem_d.came_from = CbDebitorColumns.Text;
            return salelineitem_d;
        }

        /// <summary>
        /// Replaces _FileSettings with a new object on every call. When the profile row has no
        /// ImportSettingFile bytes, the empty settings are returned. If the XML has no rows, a
        /// message is shown and the settings stay empty. Exceptions while reading are shown through
        /// DebugErrorDialoge, and whatever was filled by then is returned.
        /// </summary>
        private FilProfileSettings GetFilProfileSettings()
        {
            _FileSettings = new FilProfileSettings();
            byte[] _ba1 = null;
            if (CbImportProfile.ActiveRow.Cells["ImportSettingFile"].Value != DBNull.Value) _ba1 = (byte[])CbImportProfile.ActiveRow.Cells["ImportSettingFile"].Value;
            DataTable dt = new DataTable();
            if (_ba1 != null)
            {
                try
                {
                    byte[] _ba = _ba1;
                    // The stream over the stored bytes is kept in the form field SettingStream.
                    SettingStream = new MemoryStream(_ba);
                    dt.ReadXml(SettingStream);
                    if (dt.Rows.Count == 0)
                    {
                        Landaro.Utilities.LandaroMessageBox.Show("Der mangler en fil definition for denne import profil!", "www.landaro.dk", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // The file to import comes from the form's file name box, not from the
                        // stored profile.
                        _FileSettings.SelectedFileToImport = Convert.ToString(tbFileName.Value);
                        int _ImportFileType = 0;
                        Int32.TryParse(Convert.ToString((ImportFileTypes)CbImportProfile.ActiveRow.Cells["ImportFileType"].Value), out _ImportFileType);
                        // ImportDefFile is copied only when the profile cell actually holds a byte
                        // array.
                        if (CbImportProfile.ActiveRow.Cells["ImportDefFile"].Value is byte[])
                            _FileSettings.ImportDefFile = (byte[])CbImportProfile.ActiveRow.Cells["ImportDefFile"].Value;
                        // TypeSCV 0 gives a comma separator, 1 a semicolon and 2 a tab. Any other
                        // value, including one that does not parse, leaves ColumnSeperator as the
                        // new object holds it.
                        Int32.TryParse(Convert.ToString(dt.Rows[0]["TypeSCV"]), out var _scvtype);
                        _FileSettings.TypeSCV = _scvtype;
                        if (_scvtype == 0)
                        {
                            _FileSettings.ColumnSeperator = ",";
                        }
                        else if (_scvtype == 1)
                        {
                            _FileSettings.ColumnSeperator = ";";
                        }
                        else if (_scvtype == 2)
                        {
                            _FileSettings.ColumnSeperator = "\t";
                        }
                        _FileSettings.DecimalSeperator = Convert.ToString(dt.Rows[0]["DecimalSeperator"]);
                        // A missing or non-numeric code page gives 0, and the same 0 default
                        // applies to every integer setting read below.
                        Int32.TryParse(Convert.ToString(dt.Rows[0]["CodePage"]), out var _codepage);
                        _FileSettings.CodePage = _codepage;

                        Boolean.TryParse(Convert.ToString(dt.Rows[0]["ParseNumbers"]), out var _parsenums);
                        _FileSettings.ParseNumbers = _parsenums;
                        _FileSettings.ReadToTable = Convert.ToString(dt.Rows[0]["ReadToTable"]);
                        Int32.TryParse(Convert.ToString(dt.Rows[0]["CountLinesToDef"]), out var _countlinestodef);
                        _FileSettings.CountLinesToDef = _countlinestodef;
                        _FileSettings.FileNameToRead = Convert.ToString(dt.Rows[0]["FileNameToRead"]);
                        // The byte settings are copied only when not DBNull, and the direct cast
                        // needs the XML column to hold byte arrays.
                        if (dt.Rows[0]["FileToRead"] != DBNull.Value)
                            _FileSettings.FileToRead = (byte[])dt.Rows[0]["FileToRead"];
                        if (dt.Rows[0]["ActionSettings"] != DBNull.Value)
                            _FileSettings.ActionSettings = (byte[])dt.Rows[0]["ActionSettings"];
                        // Flags parse only from "True" or "False", so any other text leaves
                        // ColumnHeaders and ParseNumbers false.
                        Boolean.TryParse(Convert.ToString(dt.Rows[0]["ColumnHeaders"]), out var _colheadings);
                        _FileSettings.ColumnHeaders = _colheadings;
                        Int32.TryParse(Convert.ToString(dt.Rows[0]["NumberOfColumns"]), out var _ColLen);
                        _FileSettings.NumberOfColumns = _ColLen;
                        Int32.TryParse(Convert.ToString(dt.Rows[0]["NumberOfRows"]), out var _RowLen);
                        _FileSettings.NumberOfRows = _RowLen;
                        _FileSettings.Resolution = Convert.ToString(dt.Rows[0]["Resolution"]);
                        Int32.TryParse(Convert.ToString(dt.Rows[0]["StartRow"]), out var _startrow);
                        _FileSettings.StartRow = _startrow;
                        Int32.TryParse(Convert.ToString(dt.Rows[0]["StartColumn"]), out var _startcolumn);
                        _FileSettings.StartColumn = _startcolumn;
                    }
                }
                catch (Exception ex) { Log_files.DebugErrorDialoge("", ex); }
            }
            return _FileSettings;
        }

        /// <summary>
        /// Runs BuildCustomSettings(true) first, then checks profile, file, fallback debitor,
        /// fallback line type and fallback item in that order. BtnShowLines is enabled only if
        /// every check passes.
        /// </summary>
        private void ValidateAddedSettings()
        {
            BuildCustomSettings(true);

            bool okEnable = true;
            if (CbImportProfile.Value == null) okEnable = false; //import profile
            // BtnShowFile is disabled only when a profile is chosen but no file is. With no
            // profile chosen it stays enabled even when the file name is empty.
            if (tbFileName.Value == null && okEnable) { BtnShowFile.Enabled = false; okEnable = false; } else { BtnShowFile.Enabled = true; } //import file
            if (String.IsNullOrEmpty(TbxFallbackDebitor.Text) && okEnable) okEnable = false; //fallback debitor
            if (CbFallbackLineTypes.Value == null && okEnable) okEnable = false; //fallback line type
            if (String.IsNullOrEmpty(TbxFallbackLineItemNo.Text) && okEnable) okEnable = false; //fallback line Item
            if (okEnable)
            {
                BtnShowLines.Enabled = true;                
            }
            else
            {
                BtnShowLines.Enabled = false;
            }
            // BtnCreate is disabled on every call, whatever the checks found.
            BtnCreate.Enabled = false;
        }

        private void list_has_row()
        {
            // The "add" toolbar tool is enabled only while GridFileList has at least one row.
            if (GridFileList.Rows.Count == 0)
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
            else
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
        }

        private void GridFileList_InitializeLayout_File(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = GridFileList.DisplayLayout.Bands[0];
            // The file list gets the shared grid overrides, with all columns resized to fit and a
            // cell click selecting the whole row.
            Landaro.Functions.ultragrid.set_grid_override_settings(GridFileList, true, true, true, false, AutoFitStyle.ResizeAllColumns, CellClickAction.RowSelect);
        }


    }
}
