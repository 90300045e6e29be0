/*
 * Turns an OIO XML invoice or credit note into a purchase order. The XML is parsed into the static
 * oio_* holders, which every later step reads. Those holders are the state shared between the
 * steps. The method then looks for an order from the same creditor with the same requisition
 * number, checking the temporary table first and the permanent table second. If one is found, the
 * lines are merged through the OIO_import_merge dialog. If none is found, a new draft header row
 * is built from the creditor master data and the document values, then inserted with its lines,
 * and CalcTotals is run on it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Kob;

namespace Landaro.ThirdParty.OIO_Purchase
{
    partial class add_annex
    {
        /// <summary>
        /// Returns the result of the dialog that was shown, or OK when the check window is turned
        /// off in creditor_settings. creditor_no may be null or empty; the creditor is then looked
        /// up by the supplier party ID parsed from the XML. product_no is passed on to every call
        /// of LMe_add_lines_to_datatable.
        /// </summary>
        public static DialogResult LMe_add_buy_annex(
            XDocument xml,
            string creditor_no,
            string product_no)
        {
            // Every branch below overwrites this, so None is only a starting value.
            var return_result = DialogResult.None;
            // The connection lives for the whole import, and its da member is passed to every
            // query that takes one.
            using (var OSC_data = new db_conn())
            {
                // Starts as an empty table, so the Rows.Count checks below work even when no
                // creditor number was given.
                var purch_kreditor = new System.Data.DataTable();
                if (!string.IsNullOrEmpty(creditor_no)) purch_kreditor = DBKreditorFunc.GetKreditorByKreditorNumber(creditor_no);
                // These are defaults for currency and VAT. The currency block further down may
                // replace them with the values found for the document's currency code.
                string invoice_currency_code = GlobalVar.ActiveStdValuta;
                int invoice_vat_code = 0;
                decimal invoice_currency_rate = Convert.ToDecimal(100.0);
                string invoice_currency = "DKK";
                // The reset must come before set_doc_type and the set_* calls. The oio_* holders
                // are static, so values from a previous import would otherwise remain.
                oio_read_data.reset_purchase_invoice();
                oio_read_data.set_doc_type(xml);
                // Only Invoice and CreditNote documents are parsed further. For any other type the
                // holders keep the values left by the reset.
                if (oio_document_settings.doc_type == "Invoice" ||
                    oio_document_settings.doc_type == "CreditNote")
                {
                    oio_read_data.set_ID(xml);
                    oio_read_data.set_IssueDate(xml);
                    oio_read_data.set_DocumentCurrencyCode(xml);
                    oio_read_data.set_OrderReference(xml);
                    oio_read_data.set_AccountingSupplierParty(xml);
                    oio_read_data.set_AccountingCustomerParty(xml);
                    oio_read_data.set_BuyerCustomerParty(xml);
                    oio_read_data.set_Delivery(xml);
                    oio_read_data.set_PaymentMeans(xml);
                    oio_read_data.set_AllowanceCharge(xml);
                    oio_read_data.set_TaxTotal(xml);
                    oio_read_data.set_LegalMonetaryTotal(xml);
                    oio_read_data.set_InvoiceLines(xml);
                    oio_read_data.set_CreditNoteLines(xml);
                }
                // This fallback depends on oio_AccountingSupplierParty having been filled by the
                // parsing above. It is used when no creditor_no was given or when that number
                // matched no row.
                if (purch_kreditor.Rows.Count == 0) purch_kreditor = DBKreditorFunc.GetKreditorByKreditorNumber(oio_AccountingSupplierParty.ID);
                string creditor_number = "";
                // An empty creditor_number skips the order lookup below, so the code then goes
                // straight to creating a new order.
                if (purch_kreditor.Rows.Count != 0) creditor_number = purch_kreditor.Rows[0]["KreditorNr"].ToString();
                int requisition_number = 0;
                // A document ID that is not numeric leaves requisition_number at 0, because
                // TryParse writes 0 when it fails. The string ID is still the value used for the
                // order lookup.
                int.TryParse(oio_document_settings.ID, out requisition_number);
                bool main_dt_updatable = false;
                var db_purch_order_rows = new DataTable();
                // The temporary table is searched first. An order found there is passed on as not
                // updatable. Only an order found in the permanent table sets main_dt_updatable to
                // true. Example: no TMP row and one permanent row gives updatable true.
                if (!string.IsNullOrEmpty(creditor_number))
                {
                    db_purch_order_rows = db_purchase_func.get_PurchTable_TMP_on_requisition_number(oio_document_settings.ID, creditor_number, OSC_data.da);
                    if (db_purch_order_rows.Rows.Count == 0)
                    {
                        db_purch_order_rows = db_purchase_func.get_PurchTable_on_requisition_number(oio_document_settings.ID, creditor_number, OSC_data.da);
                        if (db_purch_order_rows.Rows.Count != 0) main_dt_updatable = true;
                    }
                    else main_dt_updatable = false;
                }
                // An existing order was found. Its first row supplies the id and header values,
                // and the new document lines are merged into it.
                if (db_purch_order_rows.Rows.Count != 0)
                {
                    int order_number = 0;
                    int.TryParse(db_purch_order_rows.Rows[0]["BilagsNr"].ToString(), out order_number);
                    int order_type = 4;
                    int.TryParse(db_purch_order_rows.Rows[0]["BilagsType"].ToString(), out order_type);
                    int journal_group = 0;
                    int.TryParse(db_purch_order_rows.Rows[0]["FakKundeGruppe"].ToString(), out journal_group);
                    decimal vat_percent = Convert.ToDecimal(25);
                    decimal.TryParse(db_purch_order_rows.Rows[0]["MomsPct"].ToString(), out vat_percent);
                    int vat_code = finance_settings.default_no_vat;
                    int.TryParse(Convert.ToString(db_purch_order_rows.Rows[0]["tax_code"]), out vat_code);
                    int main_id = 0;
                    int.TryParse(db_purch_order_rows.Rows[0]["id"].ToString(), out main_id);
                    // The lines are built from the found order rows. They are renamed
                    // "oio_invoice_lines" before they are handed to the merge form.
                    var dt_new_lines = LMe_add_lines_to_datatable(db_purch_order_rows, product_no);
                    dt_new_lines.TableName = "oio_invoice_lines";
                    // The merge form gets the order id, the new lines, the requisition number as
                    // text and the updatable flag. Its dialog result becomes the method's result.
                    var frm_dt_edit = new OIO_import_merge(main_id, dt_new_lines, requisition_number.ToString(), main_dt_updatable, true);
                    frm_dt_edit.Text = "OIO_faktura";
                    var dr_frm_dt_edit = frm_dt_edit.ShowDialog();
                    return_result = dr_frm_dt_edit;
                }
                else if (db_purch_order_rows.Rows.Count > 0)
                {
                    LandaroMessageBox.Show(" Der findes flere købsordre med samme Rekvisitionsnr.", "Flere købsordre med samme Rekvisitionsnr", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // The next order number is drawn from the "Købsordre"/"Køb" number series
                    // before the user sees any check window.
                    int order_number = db_no_serie_func.NummerSerie_Next_No("Købsordre", "Køb", OSC_data.da);
                    int order_type = 4;
                    int db_purch_order_rows_updated = 0;
                    int journal_group = 0;
                    // When the check window is on, the user reviews the lines built from the empty
                    // order table, together with the raw XML. Only an OK from that dialog goes on
                    // to create the order.
                    if (creditor_settings.buy_oio_import_check_window)
                    {
                        int vat_code = finance_settings.default_no_vat;
                        if (purch_kreditor.Rows.Count > 0)
                            int.TryParse(Convert.ToString(purch_kreditor.Rows[0]["vat_code"]), out vat_code);
                        var dt_new_lines = LMe_add_lines_to_datatable(db_purch_order_rows, product_no);
                        // The check form is given the original creditor_no argument, not the
                        // creditor number that was resolved above.
                        var frm_dt_edit = new OIO_import_check(dt_new_lines, xml, creditor_no, oio_purchase_import_formats.OIO_xml);
                        frm_dt_edit.Text = "OIO_faktura";
                        var dr_frm_dt_edit = frm_dt_edit.ShowDialog();
                        return_result = dr_frm_dt_edit;
                    }
                    else return_result = DialogResult.OK;
                    // The header row is only built and saved after OK, whether that OK came from
                    // the user or from the check window being turned off.
                    if (return_result == DialogResult.OK)
                    {
                        bool update_account_info = false;
                        // A found creditor row decides where the account, VAT code and
                        // payment-term data come from: the creditor master data or the XML
                        // supplier party.
                        if (purch_kreditor.Rows.Count != 0) update_account_info = true;
                        // The returned table gives the column layout for the new header row. The
                        // row is added to it and inserted from it.
                        DataTable dt = DBPurchFunc.GetPurchTable_TMP_ById(0);
                        DataRow newFRow;
                        newFRow = dt.NewRow();
                        newFRow["Company"] = GlobalVar.ActiveId;
                        newFRow["BilagsType"] = order_type;
                        newFRow["BilagsNr"] = order_number;
                        newFRow["Locked"] = false;
                        newFRow["LockedBy"] = "";
                        // A failed DateTime.TryParse writes DateTime.MinValue into its output. The
                        // check after each parse therefore puts today's date back when the
                        // IssueDate is missing or cannot be read.
                        DateTime dt_BilagsDato = DateTime.Now.Date;
                        DateTime.TryParse(oio_document_settings.IssueDate, out dt_BilagsDato);
                        if (dt_BilagsDato == DateTime.MinValue) dt_BilagsDato = DateTime.Now.Date;
                        newFRow["BilagsDato"] = dt_BilagsDato;
                        // The delivery date is also taken from the IssueDate, using the same
                        // fallback to today.
                        DateTime dt_LeveringsDato = DateTime.Now.Date;
                        DateTime.TryParse(oio_document_settings.IssueDate, out dt_LeveringsDato);
                        if (dt_LeveringsDato == DateTime.MinValue) dt_LeveringsDato = DateTime.Now.Date;

                        newFRow["LeveringsDato"] = dt_LeveringsDato;
                        // A known creditor supplies name, address, country and group from its
                        // master row. The country code is turned into a name through DBLandFunc.
                        if (update_account_info)
                        {
                            newFRow["FakKundeNr"] = purch_kreditor.Rows[0]["KreditorNr"].ToString();
                            newFRow["FakKundeNavn"] = purch_kreditor.Rows[0]["Navn"].ToString();
                            newFRow["FakKundeAtt"] = purch_kreditor.Rows[0]["Kontakt"].ToString();
                            newFRow["FakKundeAdr1"] = purch_kreditor.Rows[0]["Adresse1"].ToString();
                            newFRow["FakKundeAdr2"] = purch_kreditor.Rows[0]["Adresse2"].ToString();
                            newFRow["FakKundePostNr"] = purch_kreditor.Rows[0]["PostNr"].ToString();
                            newFRow["FakKundeBy"] = purch_kreditor.Rows[0]["Bynavn"].ToString();
                            newFRow["FakKundeLand"] = DBLandFunc.get_county_name(purch_kreditor.Rows[0]["Land"].ToString());
                            int.TryParse(purch_kreditor.Rows[0]["Gruppe"].ToString(), out journal_group);
                            newFRow["FakKundeGruppe"] = journal_group;
                        }
                        else
                        {
                            // Without a creditor, the supplier party from the XML fills the
                            // billing fields and the group is 0. The Alfa1 text further down marks
                            // this case.
                            newFRow["FakKundeNr"] = oio_AccountingSupplierParty.ID;
                            newFRow["FakKundeNavn"] = oio_AccountingSupplierParty.Name;
                            newFRow["FakKundeAtt"] = "";
                            newFRow["FakKundeAdr1"] = oio_AccountingSupplierParty.StreetName;
                            newFRow["FakKundeAdr2"] = "";
                            newFRow["FakKundePostNr"] = oio_AccountingSupplierParty.PostalZone;
                            newFRow["FakKundeBy"] = oio_AccountingSupplierParty.CityName;
                            newFRow["FakKundeLand"] = oio_AccountingSupplierParty.Country;
                            newFRow["FakKundeGruppe"] = 0;
                        }
                        newFRow["KreditorFinansKonto"] = "";
                        newFRow["FakKundeDim"] = "";
                        newFRow["LevKundeNr"] = "";
                        
                        // The delivery fields come from the document's Delivery element, whether
                        // or not a creditor was found.
                        newFRow["LevKundeNavn"] = oio_Delivery.Description;
                        newFRow["LevKundeAtt"] = "";
                        newFRow["LevKundeAdr1"] = oio_Delivery.StreetName;
                        newFRow["LevKundeAdr2"] = "";
                        newFRow["LevKundePostNr"] = oio_Delivery.PostalZone;
                        newFRow["LevKundeBy"] = oio_Delivery.CityName;
                        
                        newFRow["LevKundeGruppe"] = 0;
                        newFRow["Levering"] = "";
                        newFRow["OrdreNr"] = 0;
                        // The document's currency code is stored here as it stands. The currency
                        // lookup below may replace the local code with the standard currency, but
                        // the Valuta column keeps the document value.
                        invoice_currency_code = oio_document_settings.DocumentCurrencyCode;
                        newFRow["Valuta"] = invoice_currency_code;
                        invoice_vat_code = finance_settings.default_sales_vat;
                        newFRow["StdMomsKtoNr"] = finance_settings.default_sales_vat;
                        // MomsKode may be overwritten again by the VAT-code block below when that
                        // block runs.
                        if (update_account_info) newFRow["MomsKode"] = purch_kreditor.Rows[0]["Momskode"].ToString();
                        else newFRow["MomsKode"] = 0;
                        decimal MomsPct = Convert.ToDecimal(25);
                        // When no creditor number was resolved, db_purch_order_rows is still the
                        // column-less table created earlier. In that case Contains("tax_code") is
                        // false and this whole VAT-code block is skipped.
                        System.Data.DataColumnCollection columns = db_purch_order_rows.Columns;
                        if (columns.Contains("tax_code"))
                        {
                            int temp_vat_code = finance_settings.default_no_vat;
                            if (update_account_info) int.TryParse(Convert.ToString(purch_kreditor.Rows[0]["vat_code"]), out temp_vat_code);
                            // The creditor's vat_code is looked up in the in-memory list first. If
                            // that id is not in the list, the default purchases VAT code is used
                            // instead.
                            var buy_vat_code_new = InMemoryLists.VatCodes().Where(tc => tc.id == temp_vat_code).FirstOrDefault();
                            if (buy_vat_code_new == null)
                                buy_vat_code_new = InMemoryLists.VatCodes().Where(tc => tc.id == finance_settings.default_purchases_vat).FirstOrDefault();
                            // The VAT type maps to MomsKode as follows: FritVat gives 0, InTotal
                            // gives 1 and NotInTotal gives 2. Any other type keeps the earlier
                            // MomsKode.
                            if (buy_vat_code_new != null)
                            {
                                if (buy_vat_code_new.vat_type == (int)Landaro.Utilities.SystemEnums.VatTypes.FritVat) newFRow["MomsKode"] = 0;
                                else if (buy_vat_code_new.vat_type == (int)Landaro.Utilities.SystemEnums.VatTypes.NotInTotal) newFRow["MomsKode"] = 2;
                                else if (buy_vat_code_new.vat_type == (int)Landaro.Utilities.SystemEnums.VatTypes.InTotal) newFRow["MomsKode"] = 1;
                                newFRow["tax_code"] = buy_vat_code_new.id;
                                // The rate is only copied into MomsPct for a positive id with no
                                // import offset account. Otherwise 0 is stored. In either case the
                                // local MomsPct takes the code's rate.
                                if (buy_vat_code_new.id > 0 && String.IsNullOrEmpty(buy_vat_code_new.vat_import_offset_account)) newFRow["MomsPct"] = buy_vat_code_new.vat_rate;
                                else newFRow["MomsPct"] = Convert.ToDecimal(0);
                                decimal.TryParse(Convert.ToString(buy_vat_code_new.vat_rate), out MomsPct);
                            }
                            else
                            {
                                // When neither VAT code is found, the row gets a 0 percentage and
                                // the default purchases VAT id.
                                newFRow["MomsPct"] = Convert.ToDecimal(0);
                                newFRow["tax_code"] = finance_settings.default_purchases_vat;
                            }
                        }
                        // Points are replaced by commas so that a value such as "25.00" becomes
                        // "25,00" before it is parsed with the current culture. A failed parse
                        // leaves 0. The result replaces the MomsPct written in the VAT-code block.
                        decimal.TryParse(oio_TaxTotal.TaxSubtotal_Category_Percent.Replace(".", ","), out MomsPct);
                        newFRow["MomsPct"] = MomsPct;
                        // The payment-term number comes from the creditor, or stays 0 without one.
                        // Its text is taken from the last term row whose Nr matches that number.
                        // An exception stores -1 and empty text instead.
                        try
                        {
                            string payment_term = "";
                            DateTime dt_base = DateTime.Today;
                            int payment_term_number = 0;
                            if (update_account_info) int.TryParse(purch_kreditor.Rows[0]["Betalingskode"].ToString(), out payment_term_number);
                            var dt_payments = db_payment_func.get_all_payment_terms(OSC_data.da);
                            if (dt_payments.Rows.Count > 0)
                            {
                                foreach (DataRow dr in dt_payments.Rows)
                                {
                                    if (dr["Nr"].ToString() == payment_term_number.ToString())
                                    {
                                        payment_term = dr["Tekst"].ToString();
                                    }
                                }
                            }
                            newFRow["BetalBetNr"] = payment_term_number;
                            newFRow["BetalBetTxt"] = payment_term;
                        }
                        catch
                        {
                            newFRow["BetalBetNr"] = -1;
                            newFRow["BetalBetTxt"] = "";
                        }
                        // The currency row is only used when exactly one row matches the code.
                        // Zero or several matches fall back to "DKK", a rate of 100 and the
                        // standard currency code.
                        var dt_currencies = new System.Data.DataTable();
                        dt_currencies = db_currency_func.get_currency_by_code(invoice_currency_code, OSC_data.da);
                        try
                        {
                            if (dt_currencies.Rows.Count == 1)
                            {
                                invoice_currency = dt_currencies.Rows[0]["Valuta"].ToString();
                                invoice_currency_rate = (decimal)dt_currencies.Rows[0]["Kurs"];
                                newFRow["Kurs"] = (decimal)dt_currencies.Rows[0]["Kurs"];
                            }
                            else
                            {
                                invoice_currency = "DKK";
                                invoice_currency_rate = Convert.ToDecimal(100.0);
                                invoice_currency_code = GlobalVar.ActiveStdValuta;
                                newFRow["Kurs"] = Convert.ToDecimal(100.0);
                            }
                        }
                        catch
                        {
                            invoice_currency = "DKK";
                            invoice_currency_rate = Convert.ToDecimal(100.0);
                            newFRow["Kurs"] = Convert.ToDecimal(100.0);
                        }
                        // For a credit note, the amounts read from the document are stored
                        // negated. Example: LineExtensionAmount "1000.00" gives a Subtotal of
                        // -1000. The taxable amount in Momspligtigt is stored without this sign.
                        int type_modifier = 1;
                        if (oio_document_settings.doc_type == "CreditNote") type_modifier = -1;
                        decimal LineExtensionAmount = 0;
                        decimal.TryParse(oio_LegalMonetaryTotal.LineExtensionAmount.Replace(".", ","), out LineExtensionAmount);
                        newFRow["Subtotal"] = LineExtensionAmount * type_modifier;
                        decimal BundRabatPct = Convert.ToDecimal(0.0);
                        newFRow["BundRabatPct"] = BundRabatPct;
                        newFRow["Fragt"] = Convert.ToDecimal(0);
                        decimal TaxableAmount = 0;
                        decimal.TryParse(oio_TaxTotal.TaxSubtotal_TaxableAmount.Replace(".", ","), out TaxableAmount);
                        newFRow["Momspligtigt"] = TaxableAmount;
                        decimal MomsTAmount = 0;
                        decimal.TryParse(oio_TaxTotal.TaxAmount.Replace(".", ","), out MomsTAmount);
                        newFRow["Moms"] = MomsTAmount * type_modifier;
                        decimal TaxInclusiveAmount = 0;
                        decimal.TryParse(oio_LegalMonetaryTotal.TaxInclusiveAmount.Replace(".", ","), out TaxInclusiveAmount);
                        newFRow["Ialt"] = TaxInclusiveAmount * type_modifier;
                        // The buyer contact ID and name are joined into Alfa1. A warning prefix is
                        // added when no creditor row was found.
                        string kreditor_navn_OIO = oio_BuyerCustomerParty.Contact_ID + " " + oio_BuyerCustomerParty.Contact_Name;
                        if (!update_account_info) kreditor_navn_OIO = "Kreditor findes ikke!! - " + kreditor_navn_OIO;
                        newFRow["Alfa1"] = kreditor_navn_OIO;
                        newFRow["Alfa2"] = "";
                        newFRow["Alfa3"] = "";
                        newFRow["Alfa4"] = "";
                        newFRow["Alfa5"] = "";
                        newFRow["Weight"] = Convert.ToDecimal(0);
                        newFRow["TransaktionsArt"] = "F";
                        newFRow["TransportMaade"] = "";
                        newFRow["ProjNr"] = 0;
                        newFRow["KontantRabat"] = Convert.ToDecimal(0);
                        newFRow["EkspNr"] = "";
                        newFRow["Kasse"] = "";
                        newFRow["PBSNr"] = "";
                        newFRow["EDato"] = DateTime.Now;
                        newFRow["PDFEmail"] = oio_BuyerCustomerParty.Contact_ElectronicMail;
                        newFRow["Betalingskontrol"] = "";
                        newFRow["EANNr"] = "";
                        newFRow["EANKontakt"] = "";
                        newFRow["KreBilagsNr"] = oio_document_settings.ID;
                        newFRow["KundeReference"] = oio_OrderReference.SalesOrderID;
                        newFRow["OrdreReference"] = oio_OrderReference.ID;
                        bool PDFViaEmail = false;
                        newFRow["PDFViaEmail"] = PDFViaEmail;
                        // The order is marked as created by Ejsmanuelt with the Kladde status. The
                        // status is stored both as its description text and as its integer id.
                        Landaro.Utilities.PurchOrdreCreatedFrom PurchOrdreCreatedFrom = Landaro.Utilities.PurchOrdreCreatedFrom.Ejsmanuelt;
                        newFRow["CreatedFrom"] = (int)PurchOrdreCreatedFrom;
                        Landaro.Utilities.PurchStatus PurchStatus = Landaro.Utilities.PurchStatus.Kladde;
                        newFRow["OrdreStatus"] = Landaro.Utilities.SystemEnums.GetDescription(PurchStatus);
                        newFRow["OrdreStatus_id"] = (int)PurchStatus;
                        // Today's date is the due date unless a payment-means entry with code 93
                        // or 42 supplies a readable date.
                        newFRow["ForfaldsDato"] = DateTime.Today.Date;
                        // Payment means are checked in document order. The first code "93" entry
                        // fills the card/FIK fields and stops the loop. A code "42" entry fills
                        // the bank-transfer fields but lets the loop go on, so a later entry can
                        // overwrite those fields.
                        if (oio_PaymentMeans.PaymentMeans != null)
                        {
                            foreach (var payment_mean in oio_PaymentMeans.PaymentMeans)
                            {
                                if (payment_mean.PaymentMeansCode == "93")
                                {
                                    // (Indbetalingskort med FIK type  71 eller 73)
                                    newFRow["BankNavn"] = payment_mean.FinancialInstitutionBranchName;
                                    newFRow["BankRegNr"] = "";
                                    newFRow["BankKontoNr"] = "";
                                    newFRow["BankIBAN"] = "";
                                    newFRow["BankSWITFT"] = "";
                                    // The OCR-line flag is 1 only when PaymentID, InstructionID
                                    // and the credit account ID are all non-empty. Otherwise it is
                                    // 0.
                                    if (!String.IsNullOrEmpty(payment_mean.PaymentID) && !String.IsNullOrEmpty(payment_mean.InstructionID) && !String.IsNullOrEmpty(payment_mean.CreditAccount_AccountID))
                                        newFRow["BankOcrLinje"] = 1;
                                    else
                                        newFRow["BankOcrLinje"] = 0;
                                    // The OCR type id is derived from the PaymentID by
                                    // get_BankOcrArtId.
                                    newFRow["BankOcrArtId"] = get_BankOcrArtId(payment_mean.PaymentID);
                                    newFRow["FIK_ID"] = payment_mean.InstructionID;
                                    newFRow["BankCreditorNoOCR"] = payment_mean.CreditAccount_AccountID;
                                    DateTime dt_ForfaldsDato = DateTime.MinValue;
                                    // As with the issue date, a missing or unreadable due date
                                    // comes back as MinValue and is replaced by today.
                                    DateTime.TryParse(payment_mean.PaymentDueDate, out dt_ForfaldsDato);
                                    if (dt_ForfaldsDato == DateTime.MinValue) dt_ForfaldsDato = DateTime.Today.Date;
                                    newFRow["ForfaldsDato"] = dt_ForfaldsDato;
                                    break;
                                }
                                else if (payment_mean.PaymentMeansCode == "42")
                                {
                                    //(Bankoverførsel)
                                    newFRow["BankNavn"] = payment_mean.FinancialInstitutionBranchName;
                                    // For a bank transfer, the branch ID and payee account ID are
                                    // stored as the registration and account numbers, and the OCR
                                    // type is set to 0.
                                    newFRow["BankRegNr"] = payment_mean.FinancialInstitutionBranch_ID;
                                    newFRow["BankKontoNr"] = payment_mean.PayeeFinancialAccount_ID;
                                    newFRow["BankIBAN"] = "";
                                    newFRow["BankSWITFT"] = "";
                                    newFRow["BankOcrArtId"] = 0;
                                    newFRow["BankCreditorNoOCR"] = "";
                                    if (!String.IsNullOrEmpty(payment_mean.PaymentID) && !String.IsNullOrEmpty(payment_mean.InstructionID) && !String.IsNullOrEmpty(payment_mean.CreditAccount_AccountID))
                                        newFRow["BankOcrLinje"] = 1;
                                    else
                                        newFRow["BankOcrLinje"] = 0;
                                    DateTime dt_ForfaldsDato = DateTime.MinValue;
                                    DateTime.TryParse(payment_mean.PaymentDueDate, out dt_ForfaldsDato);
                                    if (dt_ForfaldsDato == DateTime.MinValue) dt_ForfaldsDato = DateTime.Today.Date;
                                    newFRow["ForfaldsDato"] = dt_ForfaldsDato;
                                }
                            }
                        }
                        // These are the creation and modification stamps, both set to the current
                        // time and the current user.
                        newFRow["added_from"] = 1;
                        newFRow["c_date"] = DateTime.Now;
                        newFRow["c_by"] = GlobalVar._CurrentUserId;
                        newFRow["m_date"] = DateTime.Now;
                        newFRow["m_by"] = GlobalVar._CurrentUserId;
                        // The numeric requisition number is stored here, so it is 0 when the
                        // document ID was not numeric.
                        newFRow["requisition_number"] =requisition_number;
                        // The total-check flag follows the creditor setting. The check value is
                        // the signed tax-inclusive total, the same value as Ialt.
                        if (creditor_settings.buy_use_total_check) newFRow["use_total_check"] = 1;
                        else newFRow["use_total_check"] = 0;
                        newFRow["total_check_value"] = TaxInclusiveAmount * type_modifier;
                        dt.Rows.Add(newFRow);
                        // The header row is inserted from dt. The lines are only built and
                        // inserted when the returned value is greater than 0.
                        db_purch_order_rows_updated = ToolLib.DbFunctionsAll.DoInsert(dt, 0, 1, true);
                        if (db_purch_order_rows_updated > 0)
                        {
                            // The lines are built from the header table. Each line row is then
                            // inserted separately by its index, counting up from 0 together with
                            // the loop.
                            var dt_new_lines = LMe_add_lines_to_datatable(dt, product_no);
                            int li_temp = 0;
                            foreach (System.Data.DataRow newLRow in dt_new_lines.Rows)
                            {
                                int insert = ToolLib.DbFunctionsAll.DoInsert(dt_new_lines, li_temp, 1, true);
                                li_temp++;
                            }
                        }
                        decimal Subtotal = 0;
                        decimal BundRabatAmount = 0;
                        decimal MomsAmount = 0;
                        decimal Fragt = 0;
                        decimal Ialt = 0;
                        // Totals are recalculated for the new order number, passing the bottom
                        // discount percentage of 0. This call is made even when the header insert
                        // returned 0.
                        Landaro.Functions.PurchaseFunctions.CalcTotals(null, null, 0, db_purch_order_rows_updated, order_number, true, out Subtotal, out Fragt, out BundRabatAmount, out Ialt, out MomsAmount, BundRabatPct);
                        // The result is set to OK after saving, whichever way the OK was reached.
                        return_result = DialogResult.OK;
                    }
                }
            }
            return return_result;
        }
    }
}
