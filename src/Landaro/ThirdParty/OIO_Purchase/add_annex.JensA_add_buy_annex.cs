/*
 * Imports an electronic purchase invoice or credit note from an XML document. It either opens a
 * merge dialog for an existing purchase order with the same requisition number, or creates a new
 * draft purchase order from the document. The oio_read_data setters first parse the document into
 * the oio_* holders, and the rest of the method reads those holders. The creditor is looked up by
 * the given number or, failing that, by the supplier ID in the document. One matching order opens
 * OIO_import_merge, several matches show a message, and no match builds a header row, inserts it
 * with its lines and recalculates totals.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using System.Data;
using System.Globalization;
using Landaro.Parameters;
using System.Xml.Linq;
using Landaro.DAL;
using Landaro.ThirdParty.OIO_Purchase;
using Landaro.ThirdParty.OIO_Sales;
using Microsoft.SqlServer.Server;
using Landaro.Functions;
using Landaro.Kob;

namespace Landaro.ThirdParty.OIO_Purchase
{
    partial class add_annex
    {
        /// <summary>
        /// creditor_no may be empty. product_no is only passed on to the line builder.
        /// import_format only chooses the added_from value on a new order, since the check dialog
        /// is always given oio_general.
        /// </summary>
        public static DialogResult JensA_add_buy_annex(XDocument xml, string creditor_no, string product_no, oio_purchase_import_formats import_format)
        {
            // Stays None only on the path where several orders match. Otherwise it takes the merge
            // or check dialog result, or OK after the new-order path has run.
            DialogResult dr = DialogResult.None;

            // The connection is disposed when the method returns. Its da member is passed to the
            // draft, number-series, payment-term and currency lookups.
            using (var dbc = new db_conn())
            {
                DataTable dt_c = new DataTable();
                // With an empty creditor_no, dt_c stays an empty table with no rows, so the
                // fallback lookup by the document's supplier ID applies.
                if (!String.IsNullOrEmpty(creditor_no))
                    dt_c = Landaro.DAL.DBKreditorFunc.GetKreditorByKreditorNumber(creditor_no);

                string valutaCode = GlobalVar.ActiveStdValuta;
                int val_betalingkode = 0;

                // These defaults (rate 100, DKK) are what remains when the currency lookup further
                // down finds no single match or throws.
                decimal valutaKurs = Convert.ToDecimal(100.00);
                string valuta = "DKK";
                // Called before the setters so each document is parsed into freshly reset invoice
                // state. All setters must run before any oio_* holder is read below.
                oio_read_data.reset_purchase_invoice();

                // The invoice-line and credit-note-line setters both run whatever doc_type is
                // found here. doc_type is used later only to choose the sign of the amounts.
                oio_read_data.set_doc_type(xml);
                oio_read_data.set_ID(xml);
                oio_read_data.set_IssueDate(xml);
                oio_read_data.set_DocumentCurrencyCode(xml);
                oio_read_data.set_OrderReference(xml);
                oio_read_data.set_AccountingSupplierParty(xml);// Leverandør
                oio_read_data.set_AccountingCustomerParty(xml);// Debiter
                oio_read_data.set_BuyerCustomerParty(xml);// Købers bruger
                oio_read_data.set_Delivery(xml);  // Leveringsadresse
                oio_read_data.set_PaymentMeans(xml);// Betaling
                oio_read_data.set_AllowanceCharge(xml);// Rabat, Fragt ol.
                oio_read_data.set_TaxTotal(xml);// Moms
                oio_read_data.set_LegalMonetaryTotal(xml);// Totaler
                oio_read_data.set_InvoiceLines(xml);// Indkøbslinjer
                oio_read_data.set_CreditNoteLines(xml);// Kreditnota linjer

                // This fallback needs set_AccountingSupplierParty to have run, because it uses the
                // supplier ID read from the document.
                if (dt_c.Rows.Count == 0)
                    dt_c = DBKreditorFunc.GetKreditorByKreditorNumber(oio_AccountingSupplierParty.ID);

                // Stays empty when neither lookup found a creditor. The draft search is then
                // skipped and the new-order path is taken.
                string val_KreditorNr = "";
                if (dt_c.Rows.Count != 0)
                    val_KreditorNr = dt_c.Rows[0]["KreditorNr"].ToString();

                // Becomes 0 when the document ID is not a whole number; for example, "INV-17"
                // gives 0. The order search below uses the raw ID string instead.
                int req_numb = 0;
                int.TryParse(oio_document_settings.ID, out req_numb);// Do not change this type

                //Check if order exist as draft
                bool merge_only = false;
                // When val_KreditorNr is empty, this stays a new DataTable with no rows and no
                // columns. That matters for the tax_code column check on the new-order path.
                DataTable dt_tmp_p = new DataTable();

                if (!String.IsNullOrEmpty(val_KreditorNr))
                {
                    // The TMP table is searched first, by raw document ID and creditor number.
                    // merge_only becomes true only when the match comes from the second query,
                    // get_PurchTable_on_requisition_number.
                    dt_tmp_p = db_purchase_func.get_PurchTable_TMP_on_requisition_number(oio_document_settings.ID, val_KreditorNr, dbc.da);
                    if (dt_tmp_p.Rows.Count == 0)
                    {
                        dt_tmp_p = db_purchase_func.get_PurchTable_on_requisition_number(oio_document_settings.ID, val_KreditorNr, dbc.da);
                        if (dt_tmp_p.Rows.Count != 0)
                            merge_only = true;
                    }
                    else
                        merge_only = false;
                }

                // Exactly one match is needed for merging. A match count above one only shows a
                // message, and dr is then returned as None.
                if (dt_tmp_p.Rows.Count == 1)
                {
                    int.TryParse(dt_tmp_p.Rows[0]["BilagsNr"].ToString(), out int bilagsnr);
                    int.TryParse(dt_tmp_p.Rows[0]["BilagsType"].ToString(), out int bilagstype);
                    int.TryParse(dt_tmp_p.Rows[0]["FakKundeGruppe"].ToString(), out int kundegrp);
                    decimal val_vatpct = Convert.ToDecimal(25.00);
                    decimal.TryParse(dt_tmp_p.Rows[0]["MomsPct"].ToString(), out val_vatpct);

                    int val_vatcode = finance_settings.default_no_vat;
                    int.TryParse(Convert.ToString(dt_tmp_p.Rows[0]["tax_code"]), out val_vatcode);

                    int purch_hander_id = 0;
                    // The "id" column identifies the matched order for the merge dialog. If it
                    // cannot be parsed, 0 is passed.
                    int.TryParse(dt_tmp_p.Rows[0]["id"].ToString(), out purch_hander_id);

                    // Lines are built from the matched order row with the flag false. The
                    // new-order path calls the same builder with true after the header insert.
                    DataTable dt_lines = RalvaTro_add_lines_to_datatable(dt_tmp_p, product_no, false);
                    dt_lines.TableName = "oio_invoice_lines";

                    // The requisition number is passed as the integer form converted back to text,
                    // so a non-numeric document ID is passed as "0".
                    OIO_import_merge oimerge = new OIO_import_merge(purch_hander_id, dt_lines, req_numb.ToString(), merge_only, true);

                    oimerge.Text = "OIO_faktura";
                    // Modal. Its result is returned unchanged, and nothing is inserted by this
                    // method on the merge path.
                    DialogResult dia = oimerge.ShowDialog();
                    dr = dia;
                }
                else if (dt_tmp_p.Rows.Count > 1)
                {
                    //Multi	
                    LandaroMessageBox.Show(" Der findes flere købsordre med samme Rekvisitionsnr.",
                        "Flere købsordre med samme Rekvisitionsnr", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    //Begin new
                    int BilagsNr = db_no_serie_func.NummerSerie_Next_No("Købsordre", "Køb", dbc.da);
                    // Every new order gets BilagsType 4. BilagsNr is drawn from the number series
                    // before the check dialog can be cancelled.
                    int BilagsType = 4;

                    // result receives the header insert's return value. Only a positive value
                    // leads to line inserts, and the same value is passed to CalcTotals.
                    int result = 0;
                    int kundegroup = 0;

                    //Check_window
                    if (creditor_settings.buy_oio_import_check_window)
                    {
                        int vat_code = finance_settings.default_no_vat;
                        if (dt_c.Rows.Count > 0)
                            int.TryParse(Convert.ToString(dt_c.Rows[0]["vat_code"]), out vat_code);

                        DataTable I_oioall = new DataTable();
                        // The check dialog gets an empty table, the XML and the caller's
                        // creditor_no. The format is always oio_general, whatever import_format
                        // was passed.
                        OIO_import_check oicheck = new OIO_import_check(I_oioall, xml, creditor_no, oio_purchase_import_formats.oio_general);
                        oicheck.Text = "OIO_faktura";
                        DialogResult d = oicheck.ShowDialog();
                        dr = d;
                    }
                    else
                    {
                        // With the check window setting off, the order is created without asking.
                        dr = DialogResult.OK;
                    }

                    // Any result other than OK from the check dialog skips creation and is
                    // returned as is.
                    if (dr == DialogResult.OK)
                    {
                        // Decides whether the invoice-party fields and MomsKode come from the
                        // creditor record or from the supplier party in the document.
                        bool val_kreditor = false;
                        if (dt_c.Rows.Count != 0)
                            val_kreditor = true;


                        // Asked for id 0; its columns define the new row. DoInsert below is given
                        // row index 0 of this table.
                        DataTable dt_new = DBPurchFunc.GetPurchTable_TMP_ById(0);

                        DataRow dr_new;
                        dr_new = dt_new.NewRow();
                        dr_new["Company"] = GlobalVar.ActiveId;
                        dr_new["BilagsType"] = BilagsType;
                        dr_new["BilagsNr"] = BilagsNr;
                        dr_new["Locked"] = false;
                        dr_new["LockedBy"] = "";

                        // DateTime.TryParse sets the out value to MinValue on failure, overwriting
                        // the today default. The MinValue check therefore restores today; for
                        // example, an empty IssueDate gives today's date.
                        DateTime val_date = System.DateTime.Now.Date;
                        DateTime.TryParse(oio_document_settings.IssueDate, out val_date);
                        if (val_date == DateTime.MinValue)
                            val_date = System.DateTime.Now.Date;
                        dr_new["BilagsDato"] = val_date;

                        // The delivery date is also taken from IssueDate, with the same fallback
                        // to today.
                        DateTime SupplyDate = System.DateTime.Now.Date;
                        DateTime.TryParse(oio_document_settings.IssueDate, out SupplyDate);
                        if (SupplyDate == DateTime.MinValue)
                            SupplyDate = System.DateTime.Now.Date;
                        dr_new["LeveringsDato"] = SupplyDate;

                        //Leverandør
                        if (val_kreditor)
                        {
                            dr_new["FakKundeNr"] = dt_c.Rows[0]["KreditorNr"].ToString();
                            dr_new["FakKundeNavn"] = dt_c.Rows[0]["Navn"].ToString();
                            dr_new["FakKundeAtt"] = dt_c.Rows[0]["Kontakt"].ToString();
                            dr_new["FakKundeAdr1"] = dt_c.Rows[0]["Adresse1"].ToString();
                            dr_new["FakKundeAdr2"] = dt_c.Rows[0]["Adresse2"].ToString();
                            dr_new["FakKundePostNr"] = dt_c.Rows[0]["PostNr"].ToString();
                            dr_new["FakKundeBy"] = dt_c.Rows[0]["Bynavn"].ToString();
                            // The creditor's stored Land value is turned into a country name by
                            // get_county_name before it is stored.
                            dr_new["FakKundeLand"] = DBLandFunc.get_county_name(dt_c.Rows[0]["Land"].ToString());
                            int.TryParse(dt_c.Rows[0]["Gruppe"].ToString(), out kundegroup);
                            dr_new["FakKundeGruppe"] = kundegroup;
                        }
                        else
                        {
                            // Without a creditor record, name and address come from the document's
                            // supplier party. Att and Adr2 are left empty, and the group is 0.
                            dr_new["FakKundeNr"] = oio_AccountingSupplierParty.ID;
                            dr_new["FakKundeNavn"] = oio_AccountingSupplierParty.Name;
                            dr_new["FakKundeAtt"] = "";
                            dr_new["FakKundeAdr1"] = oio_AccountingSupplierParty.StreetName;
                            dr_new["FakKundeAdr2"] = "";
                            dr_new["FakKundePostNr"] = oio_AccountingSupplierParty.PostalZone;
                            dr_new["FakKundeBy"] = oio_AccountingSupplierParty.CityName;
                            dr_new["FakKundeLand"] = oio_AccountingSupplierParty.Country;
                            dr_new["FakKundeGruppe"] = 0;
                        }

                        dr_new["KreditorFinansKonto"] = "";
                        dr_new["FakKundeDim"] = "";
                        dr_new["LevKundeNr"] = "";

                        // The delivery fields always come from the document's Delivery element,
                        // whether or not the creditor was found.
                        dr_new["LevKundeNavn"] = oio_Delivery.Description;
                        dr_new["LevKundeAtt"] = "";
                        dr_new["LevKundeAdr1"] = oio_Delivery.StreetName;
                        dr_new["LevKundeAdr2"] = "";
                        dr_new["LevKundePostNr"] = oio_Delivery.PostalZone;
                        dr_new["LevKundeBy"] = oio_Delivery.CityName;
                        dr_new["LevKundeGruppe"] = 0;

                        dr_new["Levering"] = "";
                        dr_new["OrdreNr"] = 0;

                        // The document's currency code is stored and is also the key for the
                        // currency lookup further down.
                        valutaCode = oio_document_settings.DocumentCurrencyCode;
                        dr_new["Valuta"] = valutaCode;
                        val_betalingkode = finance_settings.default_sales_vat;

                        dr_new["StdMomsKtoNr"] = finance_settings.default_sales_vat;
                        // This is the starting MomsKode. The vat_type mapping in the tax_code
                        // block may replace it.
                        if (val_kreditor)
                            dr_new["MomsKode"] = dt_c.Rows[0]["Momskode"].ToString();
                        else
                            dr_new["MomsKode"] = 0;

                        decimal val_vat_pct = 25;
                        // dt_tmp_p has no rows on this path, so only its columns matter. When no
                        // creditor number was found, it has no columns and the whole tax_code
                        // block is skipped.
                        DataColumnCollection columns = dt_tmp_p.Columns;


                        // Starts as default_no_vat and is replaced by the creditor's vat_code when
                        // a creditor exists. An unparseable vat_code gives 0. An id with no match
                        // in VatCodes falls back to default_purchases_vat.
                        int vat_code = finance_settings.default_no_vat;
                        if (columns.Contains("tax_code"))
                        {
                            if (val_kreditor)
                                int.TryParse(Convert.ToString(dt_c.Rows[0]["vat_code"]), out vat_code);

                            var vatCode = Functions.InMemoryLists.VatCodes().Where(tc => tc.id == vat_code).FirstOrDefault();
                            if (vatCode == null)
                                vatCode = Functions.InMemoryLists.VatCodes().Where(tc => tc.id == finance_settings.default_purchases_vat).FirstOrDefault();

                            if (vatCode != null)
                            {
                                // Only these three vat_type values change MomsKode, to 0, 2 or 1.
                                // Any other type keeps the value set from the creditor or 0.
                                if (vatCode.vat_type == (int)Tax_type_enum._Salg_Moms_pligtigt_Kasseomsætning_Normal_salg)
                                    dr_new["MomsKode"] = (int)0;
                                else if (vatCode.vat_type == (int)Tax_type_enum._Køb_Moms_pligtigt_indkøb_detail)
                                    dr_new["MomsKode"] = (int)2;
                                else if (vatCode.vat_type == (int)Tax_type_enum._Køb_Moms_pligtigt_indkøb_virksomhed)
                                    dr_new["MomsKode"] = (int)1;

                                dr_new["tax_code"] = vatCode.id;

                                // A rate is stored only for a positive id with no import offset
                                // account; otherwise 0 is stored.
                                if (vatCode.id > 0 && string.IsNullOrEmpty(vatCode.vat_import_offset_account))
                                    dr_new["MomsPct"] = vatCode.vat_rate;
                                else
                                    dr_new["MomsPct"] = (decimal)0.00;

                                decimal.TryParse(Convert.ToString(vatCode.vat_rate), out val_vat_pct);
                            }
                            else
                            {
                                // Neither the creditor's code nor default_purchases_vat matched a
                                // VAT code, so the rate is 0 and default_purchases_vat is
                                // recorded.
                                dr_new["MomsPct"] = (decimal)0.00;
                                dr_new["tax_code"] = finance_settings.default_purchases_vat;
                            }
                        }

                        // The VAT percentage from the invoice always overwrites the one set above.
                        // It is read with the invariant culture so that, for example, "25.00" is
                        // read as 25 under any culture.
                        decimal.TryParse(oio_TaxTotal.TaxSubtotal_Category_Percent, NumberStyles.Number, CultureInfo.InvariantCulture, out val_vat_pct);
                        // If the document has no readable percent, TryParse yields 0, so 0 is
                        // stored here whatever was set before.
                        dr_new["MomsPct"] = val_vat_pct;// Moms i faktura tk

                        // Any exception while reading payment terms stores term number -1 with
                        // empty text.
                        try
                        {
                            string val_terms_txt = "";
                            DateTime val_forfals_dato = DateTime.Today;// Ny forfalds
                            int val_terms_nr = 0;

                            // Without a creditor, the term number stays 0 and is still stored.
                            if (val_kreditor)
                                int.TryParse(dt_c.Rows[0]["Betalingskode"].ToString(), out val_terms_nr);

                            DataTable dt_payterm = db_payment_func.get_all_payment_terms(dbc.da);
                            if (dt_payterm.Rows.Count > 0)
                            {
                                foreach (DataRow dr_tmp in dt_payterm.Rows)
                                {
                                    // Every term is compared, so if several rows share the number,
                                    // the text of the last one wins. No match leaves the text
                                    // empty.
                                    if (dr_tmp["Nr"].ToString() == val_terms_nr.ToString())
                                    {
                                        val_terms_txt = dr_tmp["Tekst"].ToString();
                                    }
                                }
                            }

                            dr_new["BetalBetNr"] = val_terms_nr;
                            dr_new["BetalBetTxt"] = val_terms_txt;
                        }
                        catch
                        {
                            dr_new["BetalBetNr"] = -1;
                            dr_new["BetalBetTxt"] = "";
                        }

                        DataTable datatable = new DataTable();
                        // Exactly one currency row is needed to take its Kurs. Zero or several
                        // rows, or a failure converting Kurs, store rate 100.
                        datatable = db_currency_func.get_currency_by_code(valutaCode, dbc.da);
                        try
                        {
                            if (datatable.Rows.Count == 1)
                            {
                                valuta = datatable.Rows[0]["Valuta"].ToString();
                                valutaKurs = Convert.ToDecimal(datatable.Rows[0]["Kurs"]);
                                dr_new["Kurs"] = Convert.ToDecimal(datatable.Rows[0]["Kurs"]);
                            }
                            else
                            {
                                valuta = "DKK";
                                valutaKurs = Convert.ToDecimal(100.00);
                                valutaCode = GlobalVar.ActiveStdValuta;
                                dr_new["Kurs"] = Convert.ToDecimal(100.00);
                            }
                        }
                        catch
                        {
                            valuta = "DKK";
                            valutaKurs = Convert.ToDecimal(100.00);
                            dr_new["Kurs"] = Convert.ToDecimal(100.00);
                        }

                        // The -1 sign for a credit note is applied to Subtotal, Moms, Ialt and
                        // total_check_value. Momspligtigt is stored unsigned.
                        int val_sign = 1;
                        if (oio_document_settings.doc_type == "CreditNote")
                            val_sign = -1;


                        decimal val_subtotal = 0.00M;
                        // Amounts are read with the invariant culture, like the VAT percent. An
                        // amount that is missing or unreadable is stored as 0.
                        decimal.TryParse(oio_LegalMonetaryTotal.LineExtensionAmount, NumberStyles.Number, CultureInfo.InvariantCulture, out val_subtotal);
                        dr_new["Subtotal"] = val_subtotal * val_sign;

                        decimal val_budrabpct = Convert.ToDecimal(0.00);
                        dr_new["BundRabatPct"] = val_budrabpct;
                        dr_new["Fragt"] = Convert.ToDecimal(0.00);

                        decimal val_mompligt = 0.00M;
                        decimal.TryParse(oio_TaxTotal.TaxSubtotal_TaxableAmount, NumberStyles.Number, CultureInfo.InvariantCulture, out val_mompligt);
                        dr_new["Momspligtigt"] = val_mompligt;

                        decimal val_vat = 0.00M;
                        decimal.TryParse(oio_TaxTotal.TaxAmount, NumberStyles.Number, CultureInfo.InvariantCulture, out val_vat);
                        dr_new["Moms"] = val_vat * val_sign;

                        decimal val_total = 0.00M;
                        decimal.TryParse(oio_LegalMonetaryTotal.TaxInclusiveAmount, NumberStyles.Number, CultureInfo.InvariantCulture, out val_total);
                        dr_new["Ialt"] = val_total * val_sign;

                        // Buyer contact ID and name are joined with a space. When no creditor
                        // record was found, a warning prefix is added so the draft shows it.
                        string val_contact = oio_BuyerCustomerParty.Contact_ID + " " + oio_BuyerCustomerParty.Contact_Name;
                        if (!val_kreditor)
                            val_contact = "Kreditor findes ikke!! - " + val_contact;


                        dr_new["Alfa1"] = val_contact;
                        dr_new["Alfa2"] = "";

                        dr_new["Alfa3"] = "";
                        dr_new["Alfa4"] = "";
                        dr_new["Alfa5"] = "";
                        dr_new["Weight"] = Convert.ToDecimal(0.00);
                        dr_new["TransaktionsArt"] = "F";
                        dr_new["TransportMaade"] = "";
                        dr_new["ProjNr"] = 0;
                        dr_new["KontantRabat"] = Convert.ToDecimal(0.00);


                        dr_new["EkspNr"] = "";
                        dr_new["Kasse"] = "";
                        dr_new["PBSNr"] = "";


                        dr_new["EDato"] = System.DateTime.Now;
                        dr_new["PDFEmail"] = oio_BuyerCustomerParty.Contact_ElectronicMail;


                        dr_new["Betalingskontrol"] = "";
                        dr_new["EANNr"] = "";
                        dr_new["EANKontakt"] = "";

                        // KreBilagsNr keeps the raw document ID string, while requisition_number
                        // further down keeps its integer form.
                        dr_new["KreBilagsNr"] = oio_document_settings.ID;
                        dr_new["KundeReference"] = oio_OrderReference.SalesOrderID;
                        dr_new["OrdreReference"] = oio_OrderReference.ID;// From order
                        bool val_pdf = false;
                        dr_new["PDFViaEmail"] = val_pdf;


                        PurchOrdreCreatedFrom PurchOrdreCreatedFrom = PurchOrdreCreatedFrom.Manual;
                        dr_new["CreatedFrom"] = (int)PurchOrdreCreatedFrom;

                        // Every imported order is created in the Kladde state. Both the enum's
                        // description text and its integer id are stored.
                        PurchStatus Purchstate = PurchStatus.Kladde;
                        dr_new["OrdreStatus"] = SystemEnums.GetDescription(Purchstate);
                        dr_new["OrdreStatus_id"] = (int)Purchstate;
                        // Today is the due date unless a payment means entry with code 93 or 42
                        // supplies one.
                        dr_new["ForfaldsDato"] = DateTime.Today.Date;

                        // Only codes 93 and 42 are handled. A 93 entry sets its fields and ends
                        // the loop. A 42 entry does not end it, so a later 42 or 93 entry
                        // overwrites its fields.
                        if (oio_PaymentMeans.PaymentMeans != null)
                        {
                            //Add payment info
                            foreach (var paylist_item in oio_PaymentMeans.PaymentMeans)
                            {
                                if (paylist_item.PaymentMeansCode == "93")//OCR-betaling:FIK-nr skal udfyldes som "odkodeID".
                                {
                                    dr_new["BankNavn"] = paylist_item.FinancialInstitutionBranchName;
                                    dr_new["BankRegNr"] = "";
                                    dr_new["BankKontoNr"] = "";
                                    dr_new["BankIBAN"] = "";
                                    dr_new["BankSWITFT"] = "";

                                    // The OCR flag is 1 only when payment ID, instruction ID and
                                    // creditor account ID are all present.
                                    if (!string.IsNullOrEmpty(paylist_item.PaymentID) && !string.IsNullOrEmpty(paylist_item.InstructionID) && !string.IsNullOrEmpty(paylist_item.CreditAccount_AccountID))
                                        dr_new["BankOcrLinje"] = 1;
                                    else
                                        dr_new["BankOcrLinje"] = 0;

                                    dr_new["BankOcrArtId"] = get_BankOcrArtId(paylist_item.PaymentID);
                                    dr_new["FIK_ID"] = paylist_item.InstructionID;

                                    dr_new["BankCreditorNoOCR"] = paylist_item.CreditAccount_AccountID;

                                    DateTime payment_date = DateTime.MinValue;
                                    // An unreadable due date leaves MinValue, which is replaced by
                                    // today.
                                    DateTime.TryParse(paylist_item.PaymentDueDate, out payment_date);
                                    if (payment_date == DateTime.MinValue)
                                        payment_date = System.DateTime.Today.Date;

                                    dr_new["ForfaldsDato"] = payment_date;
                                    break;
                                }
                                else if (paylist_item.PaymentMeansCode == "42")//Anden metode betaling:REG-nr skal udfyldes som "PayeeID".
                                {
                                    dr_new["BankNavn"] = paylist_item.FinancialInstitutionBranchName;

                                    dr_new["BankRegNr"] = paylist_item.FinancialInstitutionBranch_ID;
                                    dr_new["BankKontoNr"] = paylist_item.PayeeFinancialAccount_ID;
                                    dr_new["BankIBAN"] = "";
                                    dr_new["BankSWITFT"] = "";

                                    dr_new["BankOcrArtId"] = 0;
                                    dr_new["BankCreditorNoOCR"] = "";
                                    dr_new["BankOcrLinje"] = 0;

                                    DateTime payment_date = DateTime.MinValue;
                                    DateTime.TryParse(paylist_item.PaymentDueDate, out payment_date);
                                    if (payment_date == DateTime.MinValue)
                                        payment_date = System.DateTime.Today.Date;

                                    dr_new["ForfaldsDato"] = payment_date;
                                }
                            }
                        }

                        // added_from is set only for these two formats. For any other format, the
                        // column keeps whatever default the table gives it.
                        if (import_format == oio_purchase_import_formats.oiubl_factoring_invoice)
                            dr_new["added_from"] = (int)Sales_PurDocIssued.OIO_factoring_invoice;
                        else if (import_format == oio_purchase_import_formats.nemhandel_purchase)
                            dr_new["added_from"] = (int)Sales_PurDocIssued.Nemhandel_OIO_invoice;

                        dr_new["c_date"] = System.DateTime.Now;
                        dr_new["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                        dr_new["m_date"] = System.DateTime.Now;
                        dr_new["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;

                        dr_new["requisition_number"] = req_numb;
                        // The total check flag follows the creditor setting. The check value is
                        // the signed document total, so a credit note stores a negative value.
                        if (creditor_settings.buy_use_total_check)
                            dr_new["use_total_check"] = 1;
                        else
                            dr_new["use_total_check"] = 0;
                        dr_new["total_check_value"] = val_total * val_sign;

                        dt_new.Rows.Add(dr_new);
                        // Inserts row index 0 of dt_new. Lines are inserted only when the return
                        // value is positive.
                        result = ToolLib.DbFunctionsAll.DoInsert(dt_new, 0, 1, true);

                        if (result > 0)
                        {
                            // Lines are built from the new header table with the flag true. They
                            // are inserted one at a time by row index, and i counts the rows.
                            DataTable dt_lines = RalvaTro_add_lines_to_datatable(dt_new, product_no, true);

                            int i = 0;
                            foreach (DataRow dr_tmp in dt_lines.Rows)
                            {
                                int r = ToolLib.DbFunctionsAll.DoInsert(dt_lines, i, 1, true);
                                i++;
                            }
                        }

                        decimal val_package_discount = 0.00M;
                        decimal val_subtotal_return = 0.00M;
                        decimal val_vat_return = 0.00M;
                        decimal val_amount_return = 0.00M;
                        decimal val_rest_return = 0.00M;

                        // Runs after the header and line inserts. It receives the insert result,
                        // the number-series BilagsNr and the bottom discount of 0 set above.
                        PurchaseFunctions.CalcTotals(null, null, 0, result, BilagsNr, true, out val_subtotal_return, out val_amount_return,
                            out val_vat_return, out val_rest_return, out val_package_discount, val_budrabpct);

                        // OK is returned for the new-order path whatever the inserts returned.
                        dr = DialogResult.OK;
                    }
                }
            }
            return dr;
        }
    }
}
