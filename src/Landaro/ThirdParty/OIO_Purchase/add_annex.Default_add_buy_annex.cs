/*
 * Imports an OIO UBL invoice or credit note as a purchase order, or hands it to a merge dialog
 * when a matching order already exists. The XML is parsed once through oio_read_data into static
 * holders such as oio_document_settings, oio_AccountingSupplierParty, oio_TaxTotal and
 * oio_PaymentMeans, and every later step reads those holders instead of the XML. The supplier ID
 * is matched to a creditor, and that creditor plus the document ID used as requisition number is
 * looked up first through the PurchTable_TMP query and then through the PurchTable query. One
 * match opens OIO_import_merge, several matches only show a warning, and no match builds a new
 * header row, inserts it with its lines and recalculates the order totals.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using tax_code = Landaro.Utilities.EF.tax_code;
using System.Windows.Forms;
using System.Xml.Linq;
using Landaro.Kob;

namespace Landaro.ThirdParty.OIO_Purchase
{
    partial class add_annex
    {
        /// <summary>
        /// Returns DialogResult.None when several orders share the requisition number, the merge
        /// dialog's result for a single match, the check dialog's result when that dialog is shown
        /// and not confirmed, and OK after a new order has been inserted.
        /// </summary>
        public static DialogResult Default_add_buy_annex(XDocument xml,string product_no)
        {
            DialogResult dr = DialogResult.None;
            // The connection's data adapter db.da is passed to the number series, purchase order,
            // payment term and currency lookups below.
            using (DAL.db_conn db = new DAL.db_conn())
            {
                string std_valuta = GlobalVar.ActiveStdValuta;

                int no_vat = 0;
                decimal rate = 100;
                string currency_code = "DKK";

                // Runs before the set_ calls so that parsing starts from a reset state; all fields
                // read further down come from the holders these calls fill.
                oio_read_data.reset_purchase_invoice();
                oio_read_data.set_doc_type(xml);

                // Only Invoice and CreditNote documents are parsed; for any other type the holders
                // keep whatever the reset left in them. Both line readers are called, whichever
                // type the document is.
                if (oio_document_settings.doc_type == "Invoice" || oio_document_settings.doc_type == "CreditNote")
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

                DataTable dt_k = new DataTable();
                // dt_k is freshly created, so the first lookup always runs; the supplier ID is
                // tried as a creditor number first and only if that finds nothing as a VAT number.
                if (dt_k.Rows.Count == 0) dt_k = DAL.DBKreditorFunc.GetKreditorByKreditorNumber(oio_AccountingSupplierParty.ID);
                if (dt_k.Rows.Count == 0) dt_k = DAL.DBKreditorFunc.GetKreditorByVATNumber(oio_AccountingSupplierParty.ID);
                string nr = "";
                // nr stays empty when neither lookup finds a creditor; dt_exist then stays a new
                // table with no rows or columns and the new-order branch is taken.
                if (dt_k.Rows.Count != 0) nr = dt_k.Rows[0]["KreditorNr"].ToString();

                int requisition_number = 0;
                // The document ID becomes the requisition number when it is purely numeric, e.g.
                // "10234" gives 10234, while "INV-7" fails to parse and leaves 0.
                int.TryParse(oio_document_settings.ID, out requisition_number);

                bool exist_in_kreditor = false;
                DataTable dt_exist = new DataTable();
                if (!string.IsNullOrEmpty(nr))
                {
                    // The PurchTable_TMP query is tried first; a match there keeps
                    // exist_in_kreditor false, and only a match found by the PurchTable query sets
                    // it true, which is passed on to the merge dialog.
                    dt_exist = DAL.db_purchase_func.get_PurchTable_TMP_on_requisition_number(oio_document_settings.ID, nr, db.da);
                    if (dt_exist.Rows.Count == 0)
                    {
                        dt_exist = DAL.db_purchase_func.get_PurchTable_on_requisition_number(oio_document_settings.ID, nr, db.da);
                        if (dt_exist.Rows.Count != 0) exist_in_kreditor = true;
                    }
                    else exist_in_kreditor = false;
                }
                // Exactly one matching order goes to the merge dialog; with more than one the next
                // branch warns, and with none a new order is created.
                if (dt_exist.Rows.Count == 1)
                {
                    int org_BilagsNr = 0;
                    int.TryParse(dt_exist.Rows[0]["BilagsNr"].ToString(), out org_BilagsNr);

                    int org_BilagsType = 4;
                    int.TryParse(dt_exist.Rows[0]["BilagsType"].ToString(), out org_BilagsType);

                    int org_Gruppe = 0;
                    int.TryParse(dt_exist.Rows[0]["FakKundeGruppe"].ToString(), out org_Gruppe);

                    decimal org_MomsPct = 25;
                    decimal.TryParse(dt_exist.Rows[0]["MomsPct"].ToString(), out org_MomsPct);

                    int org_no_vat = Parameters.finance_settings.default_no_vat;
                    int.TryParse(Convert.ToString(dt_exist.Rows[0]["tax_code"]), out org_no_vat);

                    int id = 0;
                    int.TryParse(dt_exist.Rows[0]["id"].ToString(), out id);

                    // The lines are built from the matched order's row together with product_no
                    // and handed to the merge dialog together with the order id.
                    DataTable dt_lines = Default_add_lines_to_datatable(dt_exist, product_no);
                    dt_lines.TableName = "oio_invoice_lines";

                    OIO_import_merge frm = new OIO_import_merge(id, dt_lines, requisition_number.ToString(), exist_in_kreditor, true);
                    frm.Text = "OIO_faktura";
                    // The merge dialog's result becomes the method's result; nothing is inserted
                    // in this branch.
                    DialogResult dr_m = frm.ShowDialog();

                    dr = dr_m;

                }
                else if (dt_exist.Rows.Count > 0)
                {
                    // Several orders with the same requisition number are treated as ambiguous:
                    // only a warning is shown, dr stays None and no order is created or merged.
                    LandaroMessageBox.Show(" Der findes flere købsordre med samme Rekvisitionsnr.", "Flere købsordre med samme Rekvisitionsnr", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // The next number in the purchase order series is fetched before the check
                    // dialog and is used as BilagsNr of the new header.
                    int new_doc_no = DAL.db_no_serie_func.NummerSerie_Next_No("Købsordre", "Køb", db.da);

                    int doc_type = 4;

                    int k_creditgroup = 0;

                    // With the check window setting on, the user sees the parsed document first
                    // and only an OK result leads to creating the order; with it off, OK is
                    // assumed.
                    if (Parameters.creditor_settings.buy_oio_import_check_window)
                    {
                        int vat_code_k = Parameters.finance_settings.default_no_vat;
                        if (dt_k.Rows.Count > 0) int.TryParse(Convert.ToString(dt_k.Rows[0]["vat_code"]), out vat_code_k);
                        // dt_exist has no rows in this branch, so the lines come from the XML
                        // through product_no rather than from an existing order.
                        DataTable dt_lines = Default_add_lines_to_datatable(dt_exist, product_no);
                        OIO_import_check frm = new OIO_import_check(dt_lines, xml, "", Landaro.Utilities.oio_purchase_import_formats.Default);
                        frm.Text = "OIO_faktura";
                        DialogResult dr_o = frm.ShowDialog();
                        dr = dr_o;
                    }
                    else dr = DialogResult.OK;

                    //YES 
                    if (dr == DialogResult.OK)
                    {
                        // Reached only after OK; a cancelled check dialog returns its result
                        // without inserting anything. kreditor_exist decides whether the header is
                        // filled from the creditor record or from the supplier party in the XML.
                        bool kreditor_exist = false;
                        if (dt_k.Rows.Count != 0) kreditor_exist = true;

                        // The table returned for id 0 serves as the template: its columns are the
                        // fields set below, and the same table is later passed to DoInsert with
                        // the new row at index 0.
                        DataTable dt_format = DAL.DBPurchFunc.GetPurchTable_TMP_ById(0);
                        DataRow dt_row = dt_format.NewRow();

                        dt_row["Company"] = GlobalVar.ActiveId;
                        dt_row["BilagsType"] = doc_type;
                        dt_row["BilagsNr"] = new_doc_no;
                        dt_row["Locked"] = false;
                        dt_row["LockedBy"] = "";
                        // DateTime.TryParse writes DateTime.MinValue on failure, so the MinValue
                        // check falls back to today when IssueDate is missing or unreadable; the
                        // delivery date below is taken from the same IssueDate.
                        DateTime doc_date = DateTime.Now.Date;
                        DateTime.TryParse(oio_document_settings.IssueDate, out doc_date);
                        if (doc_date == DateTime.MinValue) doc_date = DateTime.Now.Date;
                        dt_row["BilagsDato"] = doc_date;
                        DateTime loc_date = DateTime.Now.Date;
                        DateTime.TryParse(oio_document_settings.IssueDate, out loc_date);
                        if (loc_date == DateTime.MinValue) loc_date = DateTime.Now.Date;
                        dt_row["LeveringsDato"] = loc_date;

                        //FakKundeInfo..

                        if (kreditor_exist)
                        {
                            // Header fields come from the matched creditor record; the country
                            // code is converted to a country name by get_county_name.
                            dt_row["FakKundeNr"] = dt_k.Rows[0]["KreditorNr"].ToString();
                            dt_row["FakKundeNavn"] = dt_k.Rows[0]["Navn"].ToString();
                            dt_row["FakKundeAtt"] = dt_k.Rows[0]["Kontakt"].ToString();
                            dt_row["FakKundeAdr1"] = dt_k.Rows[0]["Adresse1"].ToString();
                            dt_row["FakKundeAdr2"] = dt_k.Rows[0]["Adresse2"].ToString();
                            dt_row["FakKundePostNr"] = dt_k.Rows[0]["PostNr"].ToString();
                            dt_row["FakKundeBy"] = dt_k.Rows[0]["Bynavn"].ToString();
                            dt_row["FakKundeLand"] = DAL.DBLandFunc.get_county_name(dt_k.Rows[0]["Land"].ToString());
                            int.TryParse(dt_k.Rows[0]["Gruppe"].ToString(), out k_creditgroup);
                            dt_row["FakKundeGruppe"] = k_creditgroup;
                        }
                        else
                        {
                            // Without a creditor the supplier's ID, name and address from the XML
                            // are used as they are, and the group is 0.
                            dt_row["FakKundeNr"] = oio_AccountingSupplierParty.ID;
                            dt_row["FakKundeNavn"] = oio_AccountingSupplierParty.Name;
                            dt_row["FakKundeAtt"] = "";
                            dt_row["FakKundeAdr1"] = oio_AccountingSupplierParty.StreetName;
                            dt_row["FakKundeAdr2"] = "";
                            dt_row["FakKundePostNr"] = oio_AccountingSupplierParty.PostalZone;
                            dt_row["FakKundeBy"] = oio_AccountingSupplierParty.CityName;
                            dt_row["FakKundeLand"] = oio_AccountingSupplierParty.Country;
                            dt_row["FakKundeGruppe"] = 0;
                        }

                        dt_row["KreditorFinansKonto"] = "";
                        dt_row["FakKundeDim"] = "";
                        //LevInfo...
                        dt_row["LevKundeNr"] = "";
                        // The delivery block is filled from oio_Delivery whether or not a creditor
                        // was found.
                        dt_row["LevKundeNavn"] = oio_Delivery.Description;
                        dt_row["LevKundeAtt"] = "";
                        dt_row["LevKundeAdr1"] = oio_Delivery.StreetName;
                        dt_row["LevKundeAdr2"] = "";
                        dt_row["LevKundePostNr"] = oio_Delivery.PostalZone;
                        dt_row["LevKundeBy"] = oio_Delivery.CityName;
                        dt_row["LevKundeGruppe"] = 0;
                        dt_row["Levering"] = "";
                        dt_row["OrdreNr"] = 0;

                        currency_code = oio_document_settings.DocumentCurrencyCode;
                        dt_row["Valuta"] = currency_code;

                        no_vat = Parameters.finance_settings.default_sales_vat;

                        dt_row["StdMomsKtoNr"] = Parameters.finance_settings.default_sales_vat;

                        // MomsKode from the creditor may be replaced below when a tax code is
                        // found.
                        if (kreditor_exist) dt_row["MomsKode"] = dt_k.Rows[0]["Momskode"].ToString();
                        else dt_row["MomsKode"] = 0;

                        decimal vat_rate = 25;
                        // dt_exist only has a tax_code column when the purchase order lookup ran,
                        // i.e. when a creditor number was found; otherwise this whole tax code
                        // block is skipped.
                        DataColumnCollection col = dt_exist.Columns;
                        int vat_code = Parameters.finance_settings.default_no_vat;
                        if (col.Contains("tax_code"))
                        {
                            // The creditor's vat_code is used when there is one; if no in-memory
                            // VAT code has that id, the default purchases VAT code is tried
                            // instead.
                            if (kreditor_exist) int.TryParse(Convert.ToString(dt_k.Rows[0]["vat_code"]), out vat_code);
                            tax_code tc = InMemoryLists.VatCodes().Where(t => t.id == vat_code).FirstOrDefault<tax_code>();
                            if (tc == null) tc = InMemoryLists.VatCodes().Where(t => t.id == Parameters.finance_settings.default_purchases_vat).FirstOrDefault<tax_code>();

                            if (tc != null)
                            {
                                // The VAT type is translated into MomsKode: type 0 gives 0, type 1
                                // gives 2 and type 2 gives 1; other types keep the earlier value.
                                if (tc.vat_type == 0) dt_row["MomsKode"] = 0;
                                else if (tc.vat_type == 1) dt_row["MomsKode"] = 2;
                                else if (tc.vat_type == 2) dt_row["MomsKode"] = 1;

                                dt_row["tax_code"] = tc.id;
                                // A rate is stored only for a positive id without an import offset
                                // account; otherwise MomsPct is set to 0.
                                if (tc.id > 0 && (tc.vat_import_offset_account == null || tc.vat_import_offset_account == "")) dt_row["MomsPct"] = tc.vat_rate;
                                else dt_row["MomsPct"] = 0;

                                decimal.TryParse(Convert.ToString(tc.vat_rate), out vat_rate);
                            }
                            else
                            {
                                dt_row["MomsPct"] = 0;
                                dt_row["tax_code"] = Parameters.finance_settings.default_purchases_vat;
                            }
                        }

                        // MomsPct is always overwritten with the document's tax percent. The dot
                        // is replaced by a comma, so parsing expects a culture with a comma
                        // decimal separator, e.g. "25.00" becomes "25,00" and gives 25; if parsing
                        // fails TryParse writes 0.
                        decimal.TryParse(oio_TaxTotal.TaxSubtotal_Category_Percent.Replace(".", ","), out vat_rate);
                        dt_row["MomsPct"] = vat_rate;


                        try
                        {
                            string payment_text = "";
                            DateTime payment_due = DateTime.Today;
                            int termin_nr = 0;
                            // termin_nr stays 0 when there is no creditor or its Betalingskode is
                            // not numeric.
                            if (kreditor_exist) int.TryParse(dt_k.Rows[0]["Betalingskode"].ToString(), out termin_nr);
                            //Hent det valgt terminsnr....

                            DataTable dt_payment_terms = DAL.db_payment_func.get_all_payment_terms(db.da);
                            if (dt_payment_terms.Rows.Count > 0)
                            {
                                // All payment terms are scanned; the last one whose Nr equals
                                // termin_nr supplies the text, and with no match the text stays
                                // empty.
                                foreach (DataRow dt in dt_payment_terms.Rows)
                                {
                                    if (dt["Nr"].ToString() == termin_nr.ToString())
                                    {
                                        payment_text = dt["Tekst"].ToString();
                                    }
                                }
                            }

                            dt_row["BetalBetNr"] = termin_nr;
                            dt_row["BetalBetTxt"] = payment_text;
                        }
                        catch
                        {
                            // Any exception while reading the terms stores -1 as the term number
                            // with an empty text.
                            dt_row["BetalBetNr"] = -1;
                            dt_row["BetalBetTxt"] = "";
                        }

                        DataTable dt_currency = new DataTable();
                        dt_currency = DAL.db_currency_func.get_currency_by_code(currency_code, db.da);

                        try
                        {
                            // Only a single currency row is accepted; no row or several rows fall
                            // back to DKK at rate 100.
                            if (dt_currency.Rows.Count == 1)
                            {
                                currency_code = dt_currency.Rows[0]["Valuta"].ToString();

                                // The cast throws when Kurs is DBNull or not a decimal, which
                                // lands in the catch below with the same DKK/100 fallback.
                                rate = (decimal)dt_currency.Rows[0]["Kurs"];
                                dt_row["Kurs"] = (decimal)dt_currency.Rows[0]["Kurs"];
                            }
                            else
                            {
                                currency_code = "DKK";
                                rate = 100;
                                std_valuta = GlobalVar.ActiveStdValuta;
                                dt_row["Kurs"] = 100;
                            }
                        }
                        catch
                        {
                            currency_code = "DKK";
                            rate = 100;
                            dt_row["Kurs"] = 100;
                        }

                        // For a credit note the sign is flipped on Subtotal, Moms, Ialt and
                        // total_check_value, e.g. a TaxInclusiveAmount of "1250.00" is stored as
                        // -1250.
                        int neg = 1;
                        if (oio_document_settings.doc_type == "CreditNote") neg = -1;

                        decimal valueDecimal = 0;
                        decimal.TryParse(oio_LegalMonetaryTotal.LineExtensionAmount.Replace(".", ","), out valueDecimal);
                        dt_row["Subtotal"] = valueDecimal * neg;


                        dt_row["BundRabatPct"] = 0;

                        dt_row["Fragt"] = 0;

                        decimal.TryParse(oio_TaxTotal.TaxSubtotal_TaxableAmount.Replace(".", ","), out valueDecimal);
                        // valueDecimal is reused for each amount, so every TryParse replaces the
                        // previous value, and a failed parse gives 0.
                        dt_row["Momspligtigt"] = valueDecimal;
                        decimal.TryParse(oio_TaxTotal.TaxAmount.Replace(".", ","), out valueDecimal);
                        dt_row["Moms"] = valueDecimal * neg;
                        decimal.TryParse(oio_LegalMonetaryTotal.TaxInclusiveAmount.Replace(".", ","), out valueDecimal);
                        dt_row["Ialt"] = valueDecimal * neg;

                        string contact_name = oio_BuyerCustomerParty.Contact_ID + " " + oio_BuyerCustomerParty.Contact_Name;
                        if (!kreditor_exist) contact_name = "Kreditor findes ikke!! - " +  contact_name;


                        // The text is cut to 40 characters. Without a creditor the 25-character
                        // warning prefix leaves 15 characters for the contact ID and name.
                        contact_name = contact_name.Length > 40 ? contact_name.Substring(0, Math.Min(contact_name.Length, 40)) : contact_name;
                        dt_row["Alfa1"] = contact_name;

                        dt_row["Alfa2"] = "";
                        dt_row["Alfa3"] = "";
                        dt_row["Alfa4"] = "";
                        dt_row["Alfa5"] = "";
                        dt_row["Weight"] = 0;
                        dt_row["TransaktionsArt"] = "F";
                        dt_row["TransportMaade"] = "";
                        dt_row["ProjNr"] = 0;
                        dt_row["KontantRabat"] = 0;
                        dt_row["EkspNr"] = "";
                        dt_row["Kasse"] = "";
                        dt_row["PBSNr"] = "";
                        dt_row["EDato"] = DateTime.Now;
                        dt_row["PDFEmail"] = oio_BuyerCustomerParty.Contact_ElectronicMail;
                        dt_row["Betalingskontrol"] = "";
                        dt_row["EANNr"] = "";
                        dt_row["EANKontakt"] = "";
                        dt_row["KreBilagsNr"] = oio_document_settings.ID;
                        dt_row["KundeReference"] = oio_OrderReference.SalesOrderID;
                        dt_row["OrdreReference"] = oio_OrderReference.ID;
                        dt_row["PDFViaEmail"] = false;
                        // Both enum values are 0: CreatedFrom stores the number and OrdreStatus
                        // stores the description of status 0 next to its number.
                        PurchOrdreCreatedFrom type_id = 0;
                        dt_row["CreatedFrom"] = (int)type_id;
                        Utilities.PurchStatus status_id = 0;
                        dt_row["OrdreStatus"] = SystemEnums.GetDescription(status_id);
                        dt_row["OrdreStatus_id"] = (int)status_id;

                        // Today is the due date unless a payment means entry with code 93 or 42
                        // supplies a readable PaymentDueDate.
                        dt_row["ForfaldsDato"] = DateTime.Today.Date;
                        if (oio_PaymentMeans.PaymentMeans != null)
                        {
                            foreach(PaymentMeans_list pyl in oio_PaymentMeans.PaymentMeans)
                            {
                                // BankOcrLinje is 1 only when PaymentID, InstructionID and
                                // CreditAccount_AccountID are all non-empty, and 0 otherwise.
                                if (pyl.PaymentMeansCode == "93")
                                {
                                    dt_row["BankNavn"] = pyl.FinancialInstitutionBranchName;
                                    dt_row["BankRegNr"] = "";
                                    dt_row["BankKontoNr"] = "";
                                    dt_row["BankIBAN"] = "";
                                    dt_row["BankSWITFT"] = "";
                                    if (!string.IsNullOrEmpty(pyl.PaymentID) && !string.IsNullOrEmpty(pyl.InstructionID) && !string.IsNullOrEmpty(pyl.CreditAccount_AccountID)) dt_row["BankOcrLinje"] = 1; else dt_row["BankOcrLinje"] = 0;
                                    dt_row["BankOcrArtId"] = get_BankOcrArtId(pyl.PaymentID);
                                    dt_row["FIK_ID"] = pyl.InstructionID;
                                    dt_row["BankCreditorNoOCR"] = pyl.CreditAccount_AccountID;
                                    DateTime pay_due = DateTime.MinValue;
                                    // As with the issue date, a missing or unreadable due date
                                    // leaves MinValue and is replaced by today.
                                    DateTime.TryParse(pyl.PaymentDueDate, out pay_due);
                                    if (pay_due == DateTime.MinValue) pay_due = DateTime.Today.Date;

                                    dt_row["ForfaldsDato"] = pay_due;
                                    // The first code 93 entry ends the loop, so no later entry can
                                    // overwrite its bank fields.
                                    break;
                                }
                                else if (pyl.PaymentMeansCode == "42")
                                {
                                    // A code 42 entry fills the branch and account numbers and
                                    // does not stop the loop, so a later 93 or 42 entry overwrites
                                    // these fields. Without any such entry the Bank fields are
                                    // left unset.
                                    dt_row["BankNavn"] = pyl.FinancialInstitutionBranchName;
                                    dt_row["BankRegNr"] = pyl.FinancialInstitutionBranch_ID;
                                    dt_row["BankKontoNr"] = pyl.PayeeFinancialAccount_ID;
                                    dt_row["BankIBAN"] = "";
                                    dt_row["BankSWITFT"] = "";
                                    dt_row["BankOcrArtId"] = 0;
                                    dt_row["BankCreditorNoOCR"] = "";
                                    if (!string.IsNullOrEmpty(pyl.PaymentID) && !string.IsNullOrEmpty(pyl.InstructionID) && !string.IsNullOrEmpty(pyl.CreditAccount_AccountID)) dt_row["BankOcrLinje"] = 1; else dt_row["BankOcrLinje"] = 0;
                                    DateTime pay_due = DateTime.MinValue;
                                    DateTime.TryParse(pyl.PaymentDueDate, out pay_due);
                                    if (pay_due == DateTime.MinValue) pay_due = DateTime.Today.Date;
                                    dt_row["ForfaldsDato"] = pay_due;
                                }
                            }
                        }

                        dt_row["added_from"] = 0;
                        dt_row["c_date"] = DateTime.Now;
                        dt_row["c_by"] = GlobalVar._CurrentUserId;
                        dt_row["m_date"] = DateTime.Now;
                        dt_row["m_by"] = GlobalVar._CurrentUserId;
                        dt_row["requisition_number"] = requisition_number;
                        if (Parameters.creditor_settings.buy_use_total_check) dt_row["use_total_check"] = 1; else dt_row["use_total_check"] = 0;
                        // valueDecimal still holds the parsed TaxInclusiveAmount here, so the
                        // check value equals Ialt, sign included.
                        dt_row["total_check_value"] = valueDecimal * neg;


                        dt_format.Rows.Add(dt_row);
                        // DoInsert returns the new header id; the lines are inserted only when
                        // that id is positive.
                        int id = ToolLib.DbFunctionsAll.DoInsert(dt_format, 0, 1, true);

                        if (id > 0)
                        {
                            // The lines are built from dt_format, which now holds the new header
                            // row, so they can refer to the new order.
                            DataTable dt_lines = Default_add_lines_to_datatable(dt_format, product_no);
                            int ii = 0;
                            foreach (DataRow drline in dt_lines.Rows)
                            { 
                                // Each call inserts the row at index ii of dt_lines, so the
                                // counter must advance once per row, in the same order as the
                                // rows.
                                ToolLib.DbFunctionsAll.DoInsert(dt_lines, ii, 1, true);
                                ii++;
                            }
                        }

                        // CalcTotals recomputes the order's totals from the id and document number
                        // just used; the returned totals are only kept in these locals.
                        decimal T_A = 0, T_A_Unit = 0, T_A_mom = 0, T_mont_sdag = 0, T_sum_i_alt = 0;
                        //Udregn totals...
                        PurchaseFunctions.CalcTotals(null, null, 0, id, new_doc_no, true, out T_A, out T_mont_sdag, out T_A_Unit, out T_sum_i_alt, out T_A_mom, 0);


                        // A created order always reports OK, whatever the check dialog returned
                        // earlier.
                        dr = DialogResult.OK;
                    }
                }

            }
            return dr;
        }
    }
}
