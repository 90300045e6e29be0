/*
 * Imports an OIO purchase invoice or credit note from XML and either hands it to a merge dialog
 * for an existing purchase order or creates a new purchase order with its lines. AO_add_buy_annex
 * first resets and fills the oio_ reader state from the XML, then resolves the creditor and
 * searches for orders with the same requisition number, first in the temporary purchase table and
 * then in the main one. One match opens OIO_import_merge, several matches show a message, and no
 * match builds a header row from creditor data or supplier data in the XML, inserts it, inserts
 * its lines and recalculates totals. The returned DialogResult tells the caller which outcome
 * happened.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Entity.Core.EntityClient;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport;
using ToolLib;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.EF;
using tax_code = Landaro.Utilities.EF.tax_code;

using Landaro.Kob;

namespace Landaro.ThirdParty.OIO_Purchase
{
    partial class add_annex
    {
        public static DialogResult AO_add_buy_annex(XDocument xml, string creditor_no, string product_no)
        {
            // Stays None only when several orders share the requisition number, because that
            // branch never assigns it; the other branches set OK or the dialog result.
            DialogResult retVal = System.Windows.Forms.DialogResult.None;

            // The connection's data adapter is passed to every lookup and to the number series
            // below, and the connection is disposed when the method ends.
            using (db_conn _db_conn = new db_conn())
            {
                // hent kreditor for at fastlåge momskode og prisliste
                DataTable kre_dt = new DataTable();
                // An empty creditor_no leaves kre_dt as an empty table, so the lookup by supplier
                // ID below is used instead.
                if (!String.IsNullOrEmpty(creditor_no))
                    kre_dt = DBKreditorFunc.GetKreditorByKreditorNumber(creditor_no);

                // These defaults are what the currency lookup falls back to when it cannot supply
                // exactly one usable rate.
                string StdValuta = GlobalVar.ActiveStdValuta; // "DKK";
                int StdMomsKtoNr = 0;
                decimal vKurs = 100.00M;
                string vValuta = "DKK";

                // The reader state is cleared before parsing so that values from a previously
                // imported document cannot leak into this one; the oio_ values read below are only
                // read after all these set_ calls, so this order must be kept.
                oio_read_data.reset_purchase_invoice();
                oio_read_data.set_doc_type(xml);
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

                // Falls back to the supplier party ID taken from the XML, which is only available
                // after set_AccountingSupplierParty has run above.
                if (kre_dt.Rows.Count == 0)
                    kre_dt = DBKreditorFunc.GetKreditorByKreditorNumber(oio_AccountingSupplierParty.ID);
                
                // Stays empty when neither lookup finds a creditor, and then no existing purchase
                // order is searched for.
                string kreditor_nr = "";
                
                if(kre_dt.Rows.Count != 0)
                    kreditor_nr = kre_dt.Rows[0]["KreditorNr"].ToString();

                int purchroder_id = 0;
                // A document ID that is not numeric gives 0 here; the searches below use the ID
                // string itself, while this number is what gets stored as requisition_number on a
                // new order.
                int.TryParse(oio_document_settings.ID, out purchroder_id);

                bool importedPurchOrder_exists = false;
                DataTable purchch_dt = new DataTable();
                // The temporary table is searched first; a hit there keeps
                // importedPurchOrder_exists false, and only a hit in the main purchase table sets
                // it true, which is passed on to the merge dialog.
                if (!string.IsNullOrEmpty(kreditor_nr))
                {
                    purchch_dt = db_purchase_func.get_PurchTable_TMP_on_requisition_number(oio_document_settings.ID, kreditor_nr, _db_conn.da);
                    if (purchch_dt.Rows.Count == 0)
                    {
                        purchch_dt = db_purchase_func.get_PurchTable_on_requisition_number(oio_document_settings.ID, kreditor_nr, _db_conn.da);
                        if (purchch_dt.Rows.Count != 0)
                            importedPurchOrder_exists = true;
                    }
                    else
                        importedPurchOrder_exists = false;
                }

                // Exactly one matching order is merged; more than one is reported and nothing is
                // imported; none leads to a new order.
                if (purchch_dt.Rows.Count == 1)
                {
                    #region Replace existing purchch record

                    // Each TryParse below yields 0 when the column cannot be parsed, replacing the
                    // default given on the line before it.
                    int docId = 0;
                    int.TryParse(purchch_dt.Rows[0]["BilagsNr"].ToString(), out docId);

                    int doctype = 4;
                    int.TryParse(purchch_dt.Rows[0]["BilagsType"].ToString(), out doctype);

                    int groupId = 0;
                    int.TryParse(purchch_dt.Rows[0]["FakKundeGruppe"].ToString(), out groupId);

                    decimal MomsPct = 25;
                    decimal.TryParse(purchch_dt.Rows[0]["MomsPct"].ToString(), out MomsPct);


                    int vatcode = finance_settings.default_no_vat;
                    // If the tax_code column is empty or not numeric, TryParse sets vatcode to 0
                    // rather than keeping default_no_vat.
                    int.TryParse(System.Convert.ToString(purchch_dt.Rows[0]["tax_code"]), out vatcode);

                    int id = 0;
                    // The record id is what identifies the order to the merge dialog.
                    int.TryParse(purchch_dt.Rows[0]["id"].ToString(), out id);

                    DataTable oio_lines;
                    // Lines are built against the found order row with the flag false, whereas the
                    // new-order path below passes true after its header has been inserted.
                    oio_lines = AO_add_lines_to_datatable(purchch_dt, product_no, false);
                    oio_lines.TableName = "oio_invoice_lines";

                    OIO_import_merge dlgOIO_import_merge = new OIO_import_merge(id, oio_lines, purchroder_id.ToString(), importedPurchOrder_exists, true);
                    dlgOIO_import_merge.Text = "OIO_faktura";
                    // The merge dialog's answer is returned to the caller unchanged.
                    DialogResult result = dlgOIO_import_merge.ShowDialog();
                    retVal = result;
                    #endregion
                }
                else if (purchch_dt.Rows.Count > 1)
                {
                    #region //flere fakturaer med samme rekvisitionsnr

                    // No order is chosen when the requisition number is ambiguous, and retVal
                    // stays None.
                    LandaroMessageBox.Show(" Der findes flere købsordre med samme Rekvisitionsnr.", "Flere købsordre med samme Rekvisitionsnr", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    #endregion
                }
                else
                {
                    #region // ny købsordre //
                    int DocNo = 0;

                    // The next number is drawn from the purchase-order number series before the
                    // optional check dialog, so it is taken even if the dialog is cancelled.
                    DocNo = db_no_serie_func.NummerSerie_Next_No("Købsordre", "Køb", _db_conn.da);
                    int DocumentType = 4;

                    // Preset to OK so that, when the check window is switched off, the new order
                    // is created without asking.
                    retVal = DialogResult.OK;
                    int KundeGruppe = 0;

                    // With the check window enabled, the user confirms the import and any result
                    // other than OK skips creation.
                    if (creditor_settings.buy_oio_import_check_window)
                    {
                        int vat_code = finance_settings.default_no_vat;
                        if (kre_dt.Rows.Count > 0)
                            int.TryParse(System.Convert.ToString(kre_dt.Rows[0]["vat_code"]), out vat_code);

                        DataTable oio_lines;
                        oio_lines = AO_add_lines_to_datatable(purchch_dt, product_no, false);

                        OIO_import_check dlgOIO_import_check = new OIO_import_check(oio_lines, xml, creditor_no, oio_purchase_import_formats.OIO_import_format);
                        dlgOIO_import_check.Text = "OIO_faktura";
                        DialogResult result = dlgOIO_import_check.ShowDialog();
                        retVal = result;
                    }

                    if (retVal == DialogResult.OK)
                    {
                        bool Kreditor_findes = false;
                        if (kre_dt.Rows.Count != 0)
                            Kreditor_findes = true;


                        DataTable purchch;
                        // The returned table supplies the column layout for the new header row,
                        // which is filled field by field below.
                        purchch = DBPurchFunc.GetPurchTable_TMP_ById(0);
                        DataRow dr_purchch;
                        dr_purchch = purchch.NewRow();

                        dr_purchch["Company"] = GlobalVar.ActiveId;
                        dr_purchch["BilagsType"] = DocumentType;
                        dr_purchch["BilagsNr"] = DocNo;
                        dr_purchch["Locked"] = false;
                        dr_purchch["LockedBy"] = "";

                        DateTime bilagsdato = DateTime.Now.Date;
                        // A failed parse sets the value to MinValue, which is replaced by today's
                        // date, as for the delivery date below.
                        DateTime.TryParse(oio_document_settings.IssueDate, out bilagsdato);
                        if (bilagsdato == DateTime.MinValue)
                            bilagsdato = DateTime.Now.Date;
                        dr_purchch["BilagsDato"] = bilagsdato;

                        // The delivery date is also taken from the document's issue date, with
                        // today as the fallback.
                        DateTime LeveringsDato = DateTime.Now.Date;
                        DateTime.TryParse(oio_document_settings.IssueDate, out LeveringsDato);

                        if (LeveringsDato == DateTime.MinValue)
                            LeveringsDato = DateTime.Now.Date;

                        dr_purchch["LeveringsDato"] = LeveringsDato;

                        // A known creditor supplies the invoice party from the creditor register;
                        // otherwise the supplier party data in the XML is used and the group is 0.
                        if (Kreditor_findes)
                        {
                            dr_purchch["FakKundeNr"] = kre_dt.Rows[0]["KreditorNr"].ToString();
                            dr_purchch["FakKundeNavn"] = kre_dt.Rows[0]["Navn"].ToString();
                            dr_purchch["FakKundeAtt"] = kre_dt.Rows[0]["Kontakt"].ToString();
                            dr_purchch["FakKundeAdr1"] = kre_dt.Rows[0]["Adresse1"].ToString();
                            dr_purchch["FakKundeAdr2"] = kre_dt.Rows[0]["Adresse2"].ToString();
                            dr_purchch["FakKundePostNr"] = kre_dt.Rows[0]["PostNr"].ToString();
                            dr_purchch["FakKundeBy"] = kre_dt.Rows[0]["Bynavn"].ToString();
                            dr_purchch["FakKundeLand"] = DBLandFunc.get_county_name(kre_dt.Rows[0]["Land"].ToString());
                            int.TryParse(kre_dt.Rows[0]["Gruppe"].ToString(), out KundeGruppe);
                            dr_purchch["FakKundeGruppe"] = KundeGruppe;
                        }
                        else
                        {
                            dr_purchch["FakKundeNr"] = oio_AccountingSupplierParty.ID;
                            dr_purchch["FakKundeNavn"] = oio_AccountingSupplierParty.Name;
                            dr_purchch["FakKundeAtt"] = "";
                            dr_purchch["FakKundeAdr1"] = oio_AccountingSupplierParty.StreetName;
                            dr_purchch["FakKundeAdr2"] = "";
                            dr_purchch["FakKundePostNr"] = oio_AccountingSupplierParty.PostalZone;
                            dr_purchch["FakKundeBy"] = oio_AccountingSupplierParty.CityName;
                            dr_purchch["FakKundeLand"] = oio_AccountingSupplierParty.Country;
                            dr_purchch["FakKundeGruppe"] = 0;
                        }
                        dr_purchch["KreditorFinansKonto"] = "";
                        dr_purchch["FakKundeDim"] = "";
                        dr_purchch["LevKundeNr"] = "";
                        // Delivery fields come only from the XML delivery element, never from the
                        // creditor.
                        dr_purchch["LevKundeNavn"] = oio_Delivery.Description;
                        dr_purchch["LevKundeAtt"] = "";
                        dr_purchch["LevKundeAdr1"] = oio_Delivery.StreetName;
                        dr_purchch["LevKundeAdr2"] = "";
                        dr_purchch["LevKundePostNr"] = oio_Delivery.PostalZone;
                        dr_purchch["LevKundeBy"] = oio_Delivery.CityName;
                        dr_purchch["LevKundeGruppe"] = 0;
                        dr_purchch["Levering"] = "";
                        dr_purchch["OrdreNr"] = 0;

                        // The document currency code from the XML is stored as is; the currency
                        // lookup below may replace vValuta but does not rewrite this column.
                        vValuta = oio_document_settings.DocumentCurrencyCode;
                        dr_purchch["Valuta"] = vValuta;

                        StdMomsKtoNr = finance_settings.default_sales_vat;
                        dr_purchch["StdMomsKtoNr"] = finance_settings.default_sales_vat;
                        // This MomsKode can be overwritten below when a tax code is resolved.
                        if (Kreditor_findes)
                            dr_purchch["MomsKode"] = kre_dt.Rows[0]["Momskode"].ToString();
                        else
                            dr_purchch["MomsKode"] = 0;

                        decimal vatRate = 25M;

                        //ny momskode på tax_code
                        DataColumnCollection columns = purchch_dt.Columns;
                        int vat_code = finance_settings.default_no_vat;
                        if (columns.Contains("tax_code"))
                        {
                            // hent kreditorens default momskode
                            if (Kreditor_findes)
                                int.TryParse(System.Convert.ToString(kre_dt.Rows[0]["vat_code"]), out vat_code);

                            // Looks the creditor's vat code up in the cached list and, if it is
                            // not there, falls back to the default purchase vat code.
                            tax_code item_tax_code = InMemoryLists.VatCodes().Where(tc => tc.id == vat_code).FirstOrDefault();
                            if (item_tax_code == null)
                                item_tax_code = InMemoryLists.VatCodes().Where(tc => tc.id == finance_settings.default_purchases_vat).FirstOrDefault();

                            if (item_tax_code != null)
                            {
                                // vat_type 0 maps to MomsKode 0, 1 to 2 and 2 to 1; any other
                                // vat_type keeps the MomsKode set from the creditor.
                                switch (item_tax_code.vat_type)
                                {
                                    case (0):
                                        dr_purchch["MomsKode"] = 0;
                                        break;
                                    case (1):
                                        dr_purchch["MomsKode"] = 2;
                                        break;
                                    case (2):
                                        dr_purchch["MomsKode"] = 1;
                                        break;
                                    default:
                                        break;
                                }
                                dr_purchch["tax_code"] = item_tax_code.id; // default-kode
                                // The tax code's rate is used only for a positive id without an
                                // import offset account; any other tax code gives 0.
                                if (item_tax_code.id > 0 && String.IsNullOrEmpty(item_tax_code.vat_import_offset_account))
                                    dr_purchch["MomsPct"] = item_tax_code.vat_rate;
                                else
                                    dr_purchch["MomsPct"] = 0.00M;

                                // vatRate takes the tax code's rate by going through its string
                                // form.
                                decimal.TryParse(System.Convert.ToString(item_tax_code.vat_rate), out vatRate);
                            }
                            else
                            {
                                dr_purchch["MomsPct"] = 0.00M;
                                dr_purchch["tax_code"] = finance_settings.default_purchases_vat;
                            }

                        }

                        // The percent from the XML tax subtotal is parsed after the tax-code step
                        // and is what the final MomsPct assignment uses; a failed parse gives 0.
                        // The point-to-comma swap assumes the current culture uses a comma as
                        // decimal separator, so "25.00" becomes "25,00" and parses as 25.
                        decimal.TryParse(oio_TaxTotal.TaxSubtotal_Category_Percent.Replace(".", ","), out vatRate);

                        dr_purchch["MomsPct"] = vatRate;
                        try
                        {
                            string BetalBetTxt = "";
                            DateTime ForfaldsDato = DateTime.Today;

                            int BetalBetNr = 0;

                            // BetalBetNr stays 0 when the creditor is unknown or its payment code
                            // is not numeric.
                            if (Kreditor_findes)
                                int.TryParse(kre_dt.Rows[0]["Betalingskode"].ToString(), out BetalBetNr);

                            DataTable payments = db_payment_func.get_all_payment_terms(_db_conn.da);

                            if (payments.Rows.Count > 0)
                            {
                                // Every payment term is compared, so when several share the number
                                // the text of the last one wins; no match leaves the text empty.
                                foreach (DataRow row in payments.Rows)
                                {

                                    if (row["Nr"].ToString() == BetalBetNr.ToString())
                                    {

                                        BetalBetTxt = row["Tekst"].ToString();
                                    }
                                }
                            }

                            dr_purchch["BetalBetNr"] = BetalBetNr;
                            dr_purchch["BetalBetTxt"] = BetalBetTxt;
                        }
                        catch
                        {
                            // Any exception while reading payment terms stores -1 as the term
                            // number with an empty text.
                            dr_purchch["BetalBetNr"] = -1;
                            dr_purchch["BetalBetTxt"] = "";
                        }


                        DataTable currency = new DataTable();
                        currency = db_currency_func.get_currency_by_code(vValuta, _db_conn.da);

                        // find valutakurs
                        try
                        {
                            // Only a single currency row is trusted; zero or several rows fall
                            // back to a rate of 100 and the active standard currency.
                            if (currency.Rows.Count == 1)
                            {
                                vValuta = currency.Rows[0]["Valuta"].ToString();
                                vKurs = (decimal)currency.Rows[0]["Kurs"];
                                dr_purchch["Kurs"] = (decimal)currency.Rows[0]["Kurs"];
                            }
                            else
                            {
                                vValuta = "DKK";
                                vKurs = 100.00M;
                                vValuta = GlobalVar.ActiveStdValuta;
                                dr_purchch["Kurs"] = 100.00M;
                            }
                        }
                        catch
                        {
                            vValuta = "DKK";
                            vKurs = 100.00M;
                            dr_purchch["Kurs"] = 100.00M;
                        }


                        int fortegn = 1; // positivt
                        // Credit notes flip the sign of the amounts; for LineExtensionAmount
                        // "1000.00" on a CreditNote, Subtotal becomes -1000.
                        if (oio_document_settings.doc_type == "CreditNote")
                            fortegn = -1; // negativt

                        // DeciVal is reused for every amount parsed below, and a failed parse sets
                        // it to 0 for that field.
                        decimal DeciVal = 0;
                        decimal.TryParse(oio_LegalMonetaryTotal.LineExtensionAmount.Replace(".", ","), out DeciVal);

                        dr_purchch["Subtotal"] = DeciVal * fortegn;

                        decimal BundRabatPct = 0.00M;
                        dr_purchch["BundRabatPct"] = BundRabatPct;

                        dr_purchch["Fragt"] = 0.00M;

                        decimal.TryParse(oio_TaxTotal.TaxSubtotal_TaxableAmount.Replace(".", ","), out DeciVal);
                        // The taxable amount is stored without the credit-note sign, unlike
                        // Subtotal, Moms and Ialt.
                        dr_purchch["Momspligtigt"] = DeciVal;

                        decimal.TryParse(oio_TaxTotal.TaxAmount.Replace(".", ","), out DeciVal);
                        dr_purchch["Moms"] = DeciVal * fortegn;

                        decimal.TryParse(oio_LegalMonetaryTotal.TaxInclusiveAmount.Replace(".", ","), out DeciVal);
                        dr_purchch["Ialt"] = DeciVal * fortegn;

                        // The buyer contact ID and name go into Alfa1, prefixed with a warning
                        // text when the creditor was not found.
                        string vKreditor_findes_txt = oio_BuyerCustomerParty.Contact_ID + " " + oio_BuyerCustomerParty.Contact_Name;
                        if (!Kreditor_findes)
                            vKreditor_findes_txt = "Kreditor findes ikke!!" + " - " + vKreditor_findes_txt;

                        dr_purchch["Alfa1"] = vKreditor_findes_txt;
                        dr_purchch["Alfa2"] = "";
                        dr_purchch["Alfa3"] = "";
                        dr_purchch["Alfa4"] = "";
                        dr_purchch["Alfa5"] = "";
                        dr_purchch["Weight"] = 0.00M;

                        dr_purchch["TransaktionsArt"] = "F";
                        dr_purchch["TransportMaade"] = "";
                        dr_purchch["ProjNr"] = 0;

                        dr_purchch["KontantRabat"] = 0.00M;

                        dr_purchch["EkspNr"] = "";
                        dr_purchch["Kasse"] = "";
                        dr_purchch["PBSNr"] = "";

                        dr_purchch["EDato"] = DateTime.Now;
                        dr_purchch["PDFEmail"] = oio_BuyerCustomerParty.Contact_ElectronicMail;

                        dr_purchch["Betalingskontrol"] = "";
                        dr_purchch["EANNr"] = "";
                        dr_purchch["EANKontakt"] = "";

                        // The invoice ID from the XML is kept as the creditor's document number
                        // alongside the numeric requisition_number.
                        dr_purchch["KreBilagsNr"] = oio_document_settings.ID;
                        // OrdreReference handling
                        dr_purchch["KundeReference"] = oio_OrderReference.SalesOrderID;
                        dr_purchch["OrdreReference"] = oio_OrderReference.ID;

                        bool pdfviaemail = false;
                        dr_purchch["PDFViaEmail"] = pdfviaemail;

                        PurchOrdreCreatedFrom vCreatedFrom = PurchOrdreCreatedFrom.Landaro;
                        dr_purchch["CreatedFrom"] = (int)vCreatedFrom;

                        // A new order always starts with status Nyoprettet, stored both as its
                        // description text and as its integer value.
                        PurchStatus ordreStatus = PurchStatus.Nyoprettet;

                        dr_purchch["OrdreStatus"] = ordreStatus.GetDescription();
                        dr_purchch["OrdreStatus_id"] = (int)ordreStatus;

                        // Today is the due date unless a payment means with code 93 or 42 supplies
                        // a parseable due date.
                        dr_purchch["ForfaldsDato"] = DateTime.Today.Date;


                        if (oio_PaymentMeans.PaymentMeans != null)
                        {
                            // Code 93 fills the payment fields and stops the loop, so it wins over
                            // any later entry; code 42 does not stop it, so a later 42 overwrites
                            // an earlier one and a later 93 replaces both.
                            foreach (PaymentMeans_list payment in oio_PaymentMeans.PaymentMeans)
                            {

                                if (payment.PaymentMeansCode == "93") // Paytype international - indbetalingskort/virksomheds- indbetalingskort - Kræver PaymentID og InstructionID
                                {
                                    dr_purchch["BankNavn"] = payment.FinancialInstitutionBranchName;
                                    dr_purchch["BankRegNr"] = "";
                                    dr_purchch["BankKontoNr"] = "";
                                    dr_purchch["BankIBAN"] = "";
                                    dr_purchch["BankSWITFT"] = "";

                                    // The OCR line flag is 1 only when payment ID, instruction ID
                                    // and creditor account are all present; if any is empty it is
                                    // 0.
                                    if (!string.IsNullOrEmpty(payment.PaymentID) && !string.IsNullOrEmpty(payment.InstructionID) && !string.IsNullOrEmpty(payment.CreditAccount_AccountID))
                                        dr_purchch["BankOcrLinje"] = 1;
                                    else
                                        dr_purchch["BankOcrLinje"] = 0;

                                    // The OCR type is derived from the payment ID by
                                    // get_BankOcrArtId.
                                    dr_purchch["BankOcrArtId"] = get_BankOcrArtId(payment.PaymentID);
                                    dr_purchch["FIK_ID"] = payment.InstructionID;

                                    dr_purchch["BankCreditorNoOCR"] = payment.CreditAccount_AccountID;

                                    DateTime deftimedate = DateTime.MinValue;

                                    // A missing or unparseable due date leaves MinValue, which is
                                    // then replaced by today.
                                    DateTime.TryParse(payment.PaymentDueDate, out deftimedate);

                                    if (deftimedate == DateTime.MinValue)
                                        deftimedate = DateTime.Today.Date;

                                    dr_purchch["ForfaldsDato"] = deftimedate;

                                    break;
                                }
                                if (payment.PaymentMeansCode == "42")
                                {
                                    dr_purchch["BankNavn"] = payment.FinancialInstitutionBranchName;
                                    // A bank transfer takes the branch ID as registration number
                                    // and the payee account ID as account number, with no OCR
                                    // data.
                                    dr_purchch["BankRegNr"] = payment.FinancialInstitutionBranch_ID;
                                    dr_purchch["BankKontoNr"] = payment.PayeeFinancialAccount_ID;
                                    dr_purchch["BankIBAN"] = "";
                                    dr_purchch["BankSWITFT"] = "";
                                    dr_purchch["BankOcrArtId"] = 0;
                                    dr_purchch["BankCreditorNoOCR"] = "";
                                    dr_purchch["BankOcrLinje"] = 0; //ingen ocr-linje en bankoverførsel

                                    DateTime deftimedate = DateTime.MinValue;
                                    DateTime.TryParse(payment.PaymentDueDate, out deftimedate);

                                    if (deftimedate == DateTime.MinValue)
                                        deftimedate = DateTime.Today.Date;

                                    dr_purchch["ForfaldsDato"] = deftimedate;
                                }

                            }

                        }


                        dr_purchch["added_from"] = 3;
                        dr_purchch["c_date"] = DateTime.Now;
                        dr_purchch["c_by"] = GlobalVar._CurrentUserId;
                        dr_purchch["m_date"] = DateTime.Now;
                        dr_purchch["m_by"] = GlobalVar._CurrentUserId;

                        // The numeric form of the document ID parsed at the start is stored here,
                        // 0 when the ID was not numeric.
                        dr_purchch["requisition_number"] = purchroder_id;

                        if (creditor_settings.buy_use_total_check)
                            dr_purchch["use_total_check"] = 1;
                        else
                            dr_purchch["use_total_check"] = 0;

                        // DeciVal still holds the last amount parsed, the tax-inclusive total, so
                        // the check value equals Ialt; for a credit note with total "1250.00" both
                        // become -1250.
                        dr_purchch["total_check_value"] = DeciVal * fortegn;

                        purchch.Rows.Add(dr_purchch);

                        int id = 0;

                        // The header is inserted first, and its lines are built and inserted only
                        // when a positive id comes back.
                        id = ToolLib.DbFunctionsAll.DoInsert(purchch, 0, 1, true);

                        if (id > 0)
                        {
                            DataTable Invoice_Lines_dt;
                            // The flag true builds the lines from the freshly inserted header
                            // table rather than from the looked-up order.
                            Invoice_Lines_dt = AO_add_lines_to_datatable(purchch, product_no, true);

                            int line_nr = 0;

                            foreach (DataRow row in Invoice_Lines_dt.Rows)
                            {
                                // Each pass inserts the row at index line_nr of the table, so the
                                // counter has to advance once per row to insert every line exactly
                                // once.
                                int result_insert_invoice_line = DbFunctionsAll.DoInsert(Invoice_Lines_dt, line_nr, 1, true);
                                line_nr++;
                            }
                        }

                        decimal Subtotal = 0.00M;
                        decimal Moms = 0.00M;
                        decimal Ialt = 0.00M;
                        decimal momspligtigt = 0.00M;
                        decimal restforbrug = 0.00M;
                        // Totals are recalculated for the new id and document number with the
                        // bottom discount percentage set above.
                        PurchaseFunctions.CalcTotals(null, null, 0, id, DocNo, true, out Subtotal, out Moms, out Ialt, out momspligtigt, out restforbrug, BundRabatPct);

                        retVal = DialogResult.OK;

                    }
                    #endregion
                };

            }
            // Callers get OK after a new order is created, the dialog result from the merge or
            // check dialog, or None when several orders matched.
            return retVal;
        }
    }
}
