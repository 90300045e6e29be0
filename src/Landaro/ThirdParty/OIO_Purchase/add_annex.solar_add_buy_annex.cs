/*
 * Imports a supplier invoice or credit note from an XML document as a purchase order, linking it
 * to an existing order when one matches. The reset and set_ calls on oio_read_data fill the static
 * oio_ holders that every later step reads, so they must run before any of those reads. The
 * creditor comes from creditor_no or, failing that, from the document's supplier ID, and its
 * number plus the document ID select matching orders. One match opens a merge dialog, several
 * matches show a message, and no match builds a new purchase header row, inserts it and its lines,
 * then recalculates totals.
 */
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.Parameters;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ToolLib;
using LandaroMessageBox = Landaro.Utilities.LandaroMessageBox;
using Landaro.Kob;

namespace Landaro.ThirdParty.OIO_Purchase
{
    internal partial class add_annex
    {
        #region Function
        /// <summary>
        /// Returns the merge or check dialog's result, OK after a new order is created, or None
        /// when several orders share the requisition number; product_no reaches
        /// solar_add_lines_to_datatable on every path that builds lines.
        /// </summary>
        public static DialogResult solar_add_buy_annex(XDocument xml, string creditor_no, string product_no)
        {
            DialogResult ret = DialogResult.None;

            // The connection lives for the whole import; its conn.da is handed to the order,
            // number series, payment term and currency lookups, and it is disposed when the method
            // returns.
            using (db_conn conn = new db_conn())
            {
                DataTable dtKreditor = new DataTable();
                // An empty creditor_no leaves dtKreditor as a fresh table with zero rows, which
                // sends the lookup to the document's supplier ID below.
                if (!string.IsNullOrEmpty(creditor_no)) dtKreditor = DBKreditorFunc.GetKreditorByKreditorNumber(creditor_no);
                string currencycode = GlobalVar.ActiveStdValuta;
                int VatNo = 0;
                // Exchange rate and currency defaults, kept when the currency lookup further down
                // finds no single row or throws.
                decimal kurs = new decimal(100.00);
                string f_currencycode = "DKK";
                // Called ahead of the set_ calls so the oio_ holders start from the reset state
                // for this document.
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
                // Both line readers run for every document; set_doc_type decides the doc_type that
                // later flips amounts negative for a credit note.
                oio_read_data.set_CreditNoteLines(xml);
                // If no creditor number is given, or it is not found, the supplier ID from the
                // document is looked up as a creditor number, after the set_ calls above have
                // filled oio_AccountingSupplierParty for this document.
                if (dtKreditor.Rows.Count == 0) dtKreditor = DBKreditorFunc.GetKreditorByKreditorNumber(oio_AccountingSupplierParty.ID);

                // ccc is filled only when a creditor row exists, so an unknown creditor skips the
                // order search and always ends in the new-order branch.
                string ccc = "";
                if (dtKreditor.Rows.Count != 0) ccc = dtKreditor.Rows[0]["KreditorNr"].ToString();

                int RequisitionNr = 0;
                // The search below uses the ID string, while the new order stores this parsed
                // number; an ID such as "A123" fails to parse and is stored as 0.
                int.TryParse(oio_document_settings.ID, out RequisitionNr);

                // Becomes true only when the match comes from the active orders rather than the
                // TMP table, and is passed on to OIO_import_merge.
                bool update_open_purch_order = false;
                DataTable dtPTable = new DataTable();
                if (!String.IsNullOrEmpty(ccc))
                {
                    // The TMP table is searched first; the active orders are only queried when it
                    // returns no rows.
                    dtPTable = db_purchase_func.get_PurchTable_TMP_on_requisition_number(oio_document_settings.ID, ccc, conn.da);
                    if (dtPTable.Rows.Count == 0)
                    {
                        //Søg på aktive ordre
                        dtPTable = db_purchase_func.get_PurchTable_on_requisition_number(oio_document_settings.ID, ccc, conn.da);
                        if (dtPTable.Rows.Count != 0)
                            update_open_purch_order = true;


                    }
                    else
                        update_open_purch_order = false;
                }

				// Exactly one matching order sends the document to the merge dialog instead of
				// creating a new order.
				if (dtPTable.Rows.Count == 1)
					{
						int DocumentNo = 0;
						int.TryParse(dtPTable.Rows[0]["BilagsNr"].ToString(), out DocumentNo);
						int DocumentType = 4; //KreditNota
						int.TryParse(dtPTable.Rows[0]["BilagsType"].ToString(), out DocumentType);

						int invoice_to_group = 0;
						int.TryParse(dtPTable.Rows[0]["FakKundeGruppe"].ToString(), out invoice_to_group);

						decimal VatPct = new decimal(25.00);
						decimal.TryParse(dtPTable.Rows[0]["MomsPct"].ToString(), out VatPct);

						int vat_code = (int)Landaro.Parameters.finance_settings.default_no_vat;
						int.TryParse(Convert.ToString(dtPTable.Rows[0]["tax_code"]), out vat_code);

						int id = 0;
						// An id that fails to parse becomes 0 and is what OIO_import_merge
						// receives.
						int.TryParse(dtPTable.Rows[0]["id"].ToString(), out id);
						// The lines table is built from the matched order row and renamed before
						// being handed to the merge form.
						DataTable dt = solar_add_lines_to_datatable(dtPTable, product_no);
						dt.TableName = "oio_invoice_lines";
						OIO_import_merge fr = new OIO_import_merge(id, dt, RequisitionNr.ToString(), update_open_purch_order, true);
						fr.Text = "OIO_faktura";
						// The merge dialog's result is returned as is; this path writes nothing
						// itself.
						DialogResult dr = fr.ShowDialog();
						ret = dr;
					}
					else if (dtPTable.Rows.Count > 1)
                {
                    // Nothing is created here, and ret stays None.
                    LandaroMessageBox.Show(" Der findes flere købsordre med samme Rekvisitionsnr.", "Flere købsordre med samme Rekvisitionsnr", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // The next number from the "Købsordre"/"Køb" series is drawn before the check
                    // dialog and becomes BilagsNr of the new row and an argument to CalcTotals.
                    int NextNo = db_no_serie_func.NummerSerie_Next_No("Købsordre", "Køb", conn.da);
                    int BilagsType = 4;
                    int BilagsNr = 0;
                    int invoice_to_group = 0;

                    // With the check window turned off the import goes straight on as if the user
                    // had pressed OK.
                    if (Landaro.Parameters.creditor_settings.buy_oio_import_check_window)
                    {
                        // In this branch dtPTable has no rows, so the lines are built without a
                        // matching order; the check form receives the caller's creditor_no, not
                        // the resolved one.
                        DataTable dtLines = solar_add_lines_to_datatable(dtPTable, product_no);

                        OIO_import_check fmoio_import_check = new OIO_import_check(dtLines, xml, creditor_no, oio_purchase_import_formats.Solar);
                        fmoio_import_check.Text = "OIO_faktura";
                        DialogResult dr = fmoio_import_check.ShowDialog();
                        ret = dr;
                    }
                    else
                        ret = DialogResult.OK;

                    // Any result other than OK returns that result without writing an order.
                    if (ret == DialogResult.OK)
                    {
                        bool Creditor = false;
                        // Decides whether the invoice party fields come from the creditor record
                        // or from the document's supplier party.
                        if (dtKreditor.Rows.Count > 0) Creditor = true;

                        // The new row is created from this table's columns and added to it, and
                        // DoInsert later inserts from it.
                        DataTable dtTarget = DBPurchFunc.GetPurchTable_TMP_ById(0);
                        DataRow row = dtTarget.NewRow();
                        row["Company"] = GlobalVar.ActiveId;
                        row["BilagsType"] = BilagsType;
                        row["BilagsNr"] = NextNo;
                        row["Locked"] = false;
                        row["LockedBy"] = "";

                        DateTime BilagsDato;
                        // An empty or unparsable IssueDate gives today's date for both the
                        // document date and the delivery date.
                        if (!DateTime.TryParse(oio_document_settings.IssueDate, out BilagsDato))
                            BilagsDato = DateTime.Now.Date;

                        DateTime DatoLev;
                        if (!DateTime.TryParse(oio_document_settings.IssueDate, out DatoLev))
                            DatoLev = DateTime.Now.Date;

                        if (DatoLev == DateTime.MinValue)
                            DatoLev = DateTime.Now.Date;

                        row["BilagsDato"] = BilagsDato;
                        row["LeveringsDato"] = DatoLev;

                        // With a creditor, the country is looked up through
                        // DBLandFunc.get_county_name; without one, the supplier's Country from the
                        // document is stored unchanged and the group is 0.
                        if (Creditor)
                        {
                            row["FakKundeNr"] = dtKreditor.Rows[0]["KreditorNr"].ToString();
                            row["FakKundeNavn"] = dtKreditor.Rows[0]["Navn"].ToString();
                            row["FakKundeAtt"] = dtKreditor.Rows[0]["Kontakt"].ToString();
                            row["FakKundeAdr1"] = dtKreditor.Rows[0]["Adresse1"].ToString();
                            row["FakKundeAdr2"] = dtKreditor.Rows[0]["Adresse2"].ToString();
                            row["FakKundePostNr"] = dtKreditor.Rows[0]["PostNr"].ToString();
                            row["FakKundeBy"] = dtKreditor.Rows[0]["Bynavn"].ToString();
                            row["FakKundeLand"] = DBLandFunc.get_county_name(dtKreditor.Rows[0]["Land"].ToString());
                            // A Gruppe value that fails to parse sets invoice_to_group to 0.
                            int.TryParse(dtKreditor.Rows[0]["Gruppe"].ToString(), out invoice_to_group);
                            row["FakKundeGruppe"] = invoice_to_group;
                        }
                        else
                        {
                            row["FakKundeNr"] = oio_AccountingSupplierParty.ID;
                            row["FakKundeNavn"] = oio_AccountingSupplierParty.Name;
                            row["FakKundeAtt"] = "";
                            row["FakKundeAdr1"] = oio_AccountingSupplierParty.StreetName;
                            row["FakKundeAdr2"] = "";
                            row["FakKundePostNr"] = oio_AccountingSupplierParty.PostalZone;
                            row["FakKundeBy"] = oio_AccountingSupplierParty.CityName;
                            row["FakKundeLand"] = oio_AccountingSupplierParty.Country;
                            row["FakKundeGruppe"] = 0;
                        }

                        row["KreditorFinansKonto"] = "";
                        row["FakKundeDim"] = "";
                        row["LevKundeNr"] = "";
                        // Delivery fields always come from the document's Delivery data, whether
                        // or not a creditor exists.
                        row["LevKundeNavn"] = oio_Delivery.Description;
                        row["LevKundeAtt"] = "";
                        row["LevKundeAdr1"] = oio_Delivery.StreetName;
                        row["LevKundeAdr2"] = "";
                        row["LevKundePostNr"] = oio_Delivery.PostalZone;
                        row["LevKundeBy"] = oio_Delivery.CityName;
                        row["LevKundeGruppe"] = 0;
                        row["Levering"] = "";
                        row["OrdreNr"] = 0;
                        // The document's currency code is stored in Valuta here and is also the
                        // code looked up for the exchange rate below.
                        currencycode = oio_document_settings.DocumentCurrencyCode;
                        row["Valuta"] = currencycode;
                        VatNo = finance_settings.default_sales_vat;
                        row["StdMomsKtoNr"] = finance_settings.default_sales_vat;
                        // This MomsKode can be replaced by the mapping from the VAT code's type
                        // below.
                        if (Creditor)
                            row["MomsKode"] = dtKreditor.Rows[0]["Momskode"].ToString();
                        else
                            row["MomsKode"] = 0;

                        decimal moms_sats = new decimal(25);

                        // When no creditor was found, dtPTable is a fresh DataTable with no
                        // columns, so the tax_code block is skipped; when it runs, a creditor row
                        // always exists.
                        DataColumnCollection columns = dtPTable.Columns;

                        int using_tax_code = (int)Landaro.Parameters.finance_settings.default_no_vat;
                        if (columns.Contains("tax_code"))
                        {
                            if (Creditor)
                                int.TryParse(Convert.ToString(dtKreditor.Rows[0]["vat_code"]), out using_tax_code);

                            // Falls back to the default purchases VAT code when the creditor's
                            // code is not among the in-memory VAT codes.
                            var tax = InMemoryLists.VatCodes().Where(tc => tc.id == using_tax_code)?.FirstOrDefault();
                            if (tax == null)
                                tax = InMemoryLists.VatCodes().Where(tc => tc.id == (int)Landaro.Parameters.finance_settings.default_purchases_vat)?.FirstOrDefault();

                            if (tax != null)
                            {
                                // NotTax maps to 0, Outgoing to 1 and Incoming to 2; any other
                                // type keeps the MomsKode set above.
                                if (tax.vat_type == (int)VatCodeType.NotTax)
                                    row["MomsKode"] = 0;
                                else if (tax.vat_type == (int)VatCodeType.Incoming)
                                    row["MomsKode"] = 2;
                                else if (tax.vat_type == (int)VatCodeType.Outgoing)
                                    row["MomsKode"] = 1;

                                row["tax_code"] = tax.id;
                                // The rate is stored only for a positive id with no import offset
                                // account; otherwise MomsPct is 0.
                                if (tax.id > 0 && String.IsNullOrEmpty(tax.vat_import_offset_account))
                                    row["MomsPct"] = tax.vat_rate;
                                else
                                    row["MomsPct"] = new decimal(0.00);

                                decimal.TryParse(Convert.ToString(tax.vat_rate), out moms_sats);
                            }
                            else
                            {
                                row["MomsPct"] = new decimal(0.00);
                                row["tax_code"] = (int)Landaro.Parameters.finance_settings.default_purchases_vat;
                            }
                        }

                        // The dot is swapped for a comma so a value like "25.00" parses as 25
                        // under a culture that uses comma decimals; a failed parse sets moms_sats
                        // to 0.
                        decimal.TryParse(oio_TaxTotal.TaxSubtotal_Category_Percent.Replace(".", ","), out moms_sats);

                        // This replaces any MomsPct set in the tax block, so the document's tax
                        // percent decides the stored rate.
                        row["MomsPct"] = moms_sats;

                        try
                        {
                            string BetalBetTxt = "";
                            DateTime dtToday = DateTime.Today;
                            int BetalBetNr = 0;
                            // Without a creditor, BetalBetNr stays 0 and is still matched against
                            // the payment terms.
                            if (Creditor)
                                int.TryParse(dtKreditor.Rows[0]["Betalingskode"].ToString(), out BetalBetNr);

                            DataTable dtPaymentTerms = db_payment_func.get_all_payment_terms(conn.da);
                            if (dtPaymentTerms.Rows.Count > 0)
                            {
                                foreach (DataRow dr in dtPaymentTerms.Rows)
                                {
                                    // The last term whose Nr equals BetalBetNr supplies the text;
                                    // with no match the text stays empty.
                                    if (dr["Nr"].ToString() == BetalBetNr.ToString())
                                    {
                                        BetalBetTxt = dr["Tekst"].ToString();
                                    }
                                }
                            }

                            row["BetalBetNr"] = BetalBetNr;
                            row["BetalBetTxt"] = BetalBetTxt;
                        }
                        catch
                        {
                            // A failure while reading the terms stores -1 as the term number with
                            // an empty text.
                            row["BetalBetNr"] = -1;
                            row["BetalBetTxt"] = "";
                        }


                        DataTable dtCurrency = new DataTable();
                        dtCurrency = db_currency_func.get_currency_by_code(currencycode, conn.da);
                        try
                        {
                            // Only a single matching currency row is used; zero or several rows
                            // fall back to a rate of 100.00 and the active standard currency.
                            if (dtCurrency.Rows.Count == 1)
                            {
                                f_currencycode = dtCurrency.Rows[0]["Valuta"].ToString();
                                // Unboxing Kurs throws if the column is not stored as decimal,
                                // which lands in the catch and uses 100.00.
                                kurs = (decimal)dtCurrency.Rows[0]["Kurs"];
                                row["Kurs"] = (decimal)dtCurrency.Rows[0]["Kurs"];
                            }
                            else
                            {
                                f_currencycode = "DKK";
                                kurs = new decimal(100.00);
                                currencycode = GlobalVar.ActiveStdValuta;
                                row["Kurs"] = new decimal(100.00);
                            }
                        }
                        catch
                        {
                            f_currencycode = "DKK";
                            kurs = new decimal(100.00);
                            row["Kurs"] = new decimal(100.00);
                        }

                        // For a credit note faktor is -1, so a PayableAmount of "125.00" is stored
                        // as -125 in Ialt and total_check_value; Subtotal and Moms are negated the
                        // same way, Momspligtigt is not.
                        int faktor = 1;
                        if (oio_document_settings.doc_type == "CreditNote") faktor = -1;


                        decimal bsubtotal = new decimal();
                        decimal.TryParse(oio_LegalMonetaryTotal.LineExtensionAmount.Replace(".", ","), out bsubtotal);
                        row["Subtotal"] = bsubtotal * faktor;

                        decimal BundRabatPct = new decimal(0.00);
                        // This zero discount is also passed to CalcTotals at the end.
                        row["BundRabatPct"] = BundRabatPct;
                        row["Fragt"] = new decimal(0.00);

                        decimal bsum_beloeb = new decimal();
                        decimal.TryParse(oio_TaxTotal.TaxSubtotal_TaxableAmount.Replace(".", ","), out bsum_beloeb);
                        row["Momspligtigt"] = bsum_beloeb;

                        decimal bsum_moms = new decimal();
                        decimal.TryParse(oio_TaxTotal.TaxAmount.Replace(".", ","), out bsum_moms);


                        row["Moms"] = bsum_moms * faktor;

                        decimal bsum_moms_beloeb = new decimal();
                        decimal.TryParse(oio_LegalMonetaryTotal.PayableAmount.Replace(".", ","), out bsum_moms_beloeb);
                        row["Ialt"] = bsum_moms_beloeb * faktor;

                        // A missing creditor is flagged by prefixing the buyer contact text with
                        // "Kreditor findes ikke!! - ".
                        string Alfa1 = oio_BuyerCustomerParty.Contact_ID + " " + oio_BuyerCustomerParty.Contact_Name;
                        if (!Creditor)
                            Alfa1 = "Kreditor findes ikke!! - " + Alfa1;

                        row["Alfa1"] = Alfa1;
                        row["Alfa2"] = "";
                        row["Alfa3"] = "";
                        row["Alfa4"] = "";
                        row["Alfa5"] = "";

                        row["Weight"] = new decimal(0.00);
                        row["TransaktionsArt"] = "F";
                        row["TransportMaade"] = "";
                        row["ProjNr"] = 0;
                        row["KontantRabat"] = new decimal(0.00);
                        row["EkspNr"] = "";
                        row["Kasse"] = "";
                        row["PBSNr"] = "";
                        row["EDato"] = DateTime.Now;
                        row["PDFEmail"] = oio_BuyerCustomerParty.Contact_ElectronicMail;
                        row["Betalingskontrol"] = "";
                        row["EANNr"] = "";
                        row["EANKontakt"] = "";

                        // KreBilagsNr keeps the document ID as text, while requisition_number
                        // further down holds its parsed integer.
                        row["KreBilagsNr"] = oio_document_settings.ID;
                        row["KundeReference"] = oio_OrderReference.SalesOrderID;
                        row["OrdreReference"] = oio_OrderReference.ID;

                        bool PDFViaEmail = false;
                        row["PDFViaEmail"] = PDFViaEmail;

                        var CreatedFrom = PurchOrdreCreatedFrom.NotCreatedYet;
                        row["CreatedFrom"] = (int)CreatedFrom;


                        var OrderStatus = PurchStatus.OrderForReception;
                        // Both the status description and its numeric value are stored.
                        row["OrdreStatus"] = OrderStatus.GetDescription();
                        row["OrdreStatus_id"] = (int)OrderStatus;
                        // Today is the due date unless a matching payment means supplies one
                        // below.
                        row["ForfaldsDato"] = DateTime.Today.Date;

                        if (oio_PaymentMeans.PaymentMeans != null)
                        {
                            // A "93" entry fills the OCR fields and stops the loop; a "42" entry
                            // fills bank registration and account but lets the loop go on, so a
                            // later "42" or "93" entry overwrites it.
                            foreach (PaymentMeans_list oio_paymentMeans in oio_PaymentMeans.PaymentMeans)
                            {
                                if (oio_paymentMeans.PaymentMeansCode == "93")
                                {
                                    row["BankNavn"] = oio_paymentMeans.FinancialInstitutionBranchName;
                                    row["BankRegNr"] = "";
                                    row["BankKontoNr"] = "";
                                    row["BankIBAN"] = "";
                                    row["BankSWITFT"] = "";
                                    // BankOcrLinje is 1 only when PaymentID, InstructionID and
                                    // CreditAccount_AccountID are all non-empty.
                                    if (!string.IsNullOrEmpty(oio_paymentMeans.PaymentID) && !string.IsNullOrEmpty(oio_paymentMeans.InstructionID) && !string.IsNullOrEmpty(oio_paymentMeans.CreditAccount_AccountID)) row["BankOcrLinje"] = 1; else row["BankOcrLinje"] = 0;
                                    row["BankOcrArtId"] = get_BankOcrArtId(oio_paymentMeans.PaymentID);
                                    row["FIK_ID"] = oio_paymentMeans.InstructionID;
                                    row["BankCreditorNoOCR"] = oio_paymentMeans.CreditAccount_AccountID;
                                    DateTime BankDueDate = new DateTime();
                                    DateTime.TryParse(oio_paymentMeans.PaymentDueDate, out BankDueDate);
                                    // An unparsable due date leaves DateTime.MinValue, which is
                                    // replaced by today.
                                    if (BankDueDate == DateTime.MinValue)
                                        BankDueDate = DateTime.Today.Date;
                                    row["ForfaldsDato"] = BankDueDate;
                                    break;

                                }
                                else if (oio_paymentMeans.PaymentMeansCode == "42")//Indbetalingskort                                
                                {
                                    row["BankNavn"] = oio_paymentMeans.FinancialInstitutionBranchName;
                                    row["BankRegNr"] = oio_paymentMeans.FinancialInstitutionBranch_ID;
                                    row["BankKontoNr"] = oio_paymentMeans.PayeeFinancialAccount_ID;
                                    row["BankIBAN"] = "";
                                    row["BankSWITFT"] = "";
                                    if (!string.IsNullOrEmpty(oio_paymentMeans.PaymentID) && !string.IsNullOrEmpty(oio_paymentMeans.InstructionID) && !string.IsNullOrEmpty(oio_paymentMeans.CreditAccount_AccountID)) row["BankOcrLinje"] = 1; else row["BankOcrLinje"] = 0;
                                    row["BankOcrArtId"] = 0;
                                    row["FIK_ID"] = "";
                                    row["BankCreditorNoOCR"] = "";
                                    DateTime BankDueDate = new DateTime();
                                    DateTime.TryParse(oio_paymentMeans.PaymentDueDate, out BankDueDate);
                                    if (BankDueDate == DateTime.MinValue)
                                        BankDueDate = DateTime.Today.Date;
                                    row["ForfaldsDato"] = BankDueDate;
                                }

                            }
                        }

                        row["added_from"] = 2;
                        row["c_date"] = DateTime.Now;
                        row["c_by"] = GlobalVar._CurrentUserId;
                        row["m_date"] = DateTime.Now;
                        row["m_by"] = GlobalVar._CurrentUserId;
                        row["requisition_number"] = RequisitionNr;

                        // The creditor setting decides whether the total check is used; the check
                        // value equals the signed Ialt amount.
                        if (Landaro.Parameters.creditor_settings.buy_use_total_check)
                            row["use_total_check"] = 1;
                        else
                            row["use_total_check"] = 0;

                        row["total_check_value"] = bsum_moms_beloeb * faktor;
                        dtTarget.Rows.Add(row);
                        // DoInsert returns the inserted BilagsNr; lines are inserted only when it
                        // is positive.
                        BilagsNr = DbFunctionsAll.DoInsert(dtTarget, 0, 1, true); //Indsæt Purch_Table 

                        if (BilagsNr > 0)
                        {
                            // Lines are built from dtTarget, which now holds the inserted header
                            // row, and each line row is inserted by its index.
                            DataTable dtPurchLine = solar_add_lines_to_datatable(dtTarget, product_no);

                            int LineRowNr = 0;
                            foreach (DataRow drPurchLine in dtPurchLine.Rows)
                            {
                                int stop = DbFunctionsAll.DoInsert(dtPurchLine, LineRowNr, 1, true);
                                LineRowNr++;
                            }
                        }

                        decimal Afbetaling = new decimal(0.00);
                        decimal Restpurret = new decimal(0.00);
                        decimal Leveres = new decimal(0.00);
                        decimal chJekob = new decimal(0.00);
                        decimal chMsum = new decimal(0.00);

                        // Totals are recalculated for BilagsNr and NextNo with the zero bottom
                        // discount; ret is set to OK after the insert.
                        PurchaseFunctions.CalcTotals(null, null, 0, BilagsNr, NextNo, true, out chJekob, out Afbetaling, out chMsum, out Leveres, out Restpurret, BundRabatPct);
                        ret = DialogResult.OK;
                    }
                }

            }
            // None is returned only for the several-orders case or when no branch assigned a
            // result.
            return ret;
        }
        #endregion
    }
}
