/*
 * Turns one scanned supplier invoice, parsed from an XML document, into a purchase document with a
 * header row and one finance-account line per posting line, each stored through the generic insert
 * routine. EdivaAddPurchaseInvoice parses the XML and looks up the creditor by supplier number. It
 * asks the user to confirm when a purchase with the same requisition number already exists, takes
 * the next number from the purchase number series, then fills and inserts the header. The new
 * header id goes to EdivaAddLinesToDatatable, which builds the line rows; these are inserted one
 * by one, a matching PDF is attached when one exists on disk, and totals are recalculated. The
 * line builder may append a cash-discount line to the parsed invoice's own line list, so the
 * parsed object is changed by the call.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ToolLib;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using tax_code = Landaro.Utilities.EF.tax_code;
using Landaro.Functions;
using Landaro.ThirdParty.Ediva;
using Landaro.Kob;

namespace Landaro.ThirdParty.OIO_Purchase
{
    partial class add_annex
    {
        #region Ediva
        /// <summary>
        /// Returns DialogResult.None when the parsed invoice has no positive Id or the user
        /// declines at the duplicate prompt, and DialogResult.OK once the header path has run,
        /// whatever the header insert returned.
        /// </summary>
        public static DialogResult EdivaAddPurchaseInvoice(XDocument xml)
        {
            // Stays empty in this method and is passed through as the line builder's last
            // argument.
            string _party_nr = "";

            // Stays None unless the header block below is reached, so None tells the caller that
            // nothing was created.
            DialogResult result = DialogResult.None;

            // One connection serves the number-series, duplicate, payment-term and currency
            // lookups here; the line builder opens its own connections.
            using (db_conn conn = new db_conn())
            {

                EdivaExportData InvoiceEdivaData = EdivaFiles.set_EdivaExportData(xml);


                DataTable kreditor_dt = new DataTable();
                // The table was just created empty, so the lookup by supplier number always runs;
                // an unknown supplier leaves it with zero rows, and that row count drives every
                // creditor-dependent choice below.
                if (kreditor_dt.Rows.Count == 0) kreditor_dt = DAL.DBKreditorFunc.GetKreditorByKreditorNumber(InvoiceEdivaData.Field2_Leverandørnummer);

                string kreditornr = "";

                // kreditornr stays empty when no creditor row is found, which switches off the
                // duplicate requisition check below.
                if (kreditor_dt.Rows.Count != 0) kreditornr = kreditor_dt.Rows[0]["KreditorNr"].ToString();

                // These currency defaults (standard currency, rate 100, "DKK") are kept unless the
                // currency lookup further down finds exactly one row.
                string _valuta_str = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                int _header_accountVAT = 0;
                decimal _kurs = 100.00M;
                string _valuta_name = "DKK";
                // The invoice Id doubles as requisition number, OrdreReference and scan_id on the
                // header, and a later lookup uses it as the PDF file name.
                if (InvoiceEdivaData.Id > 0)
                {
                    int _requisition_number = InvoiceEdivaData.Id;

                    bool request_nr_used = false;
                    DataTable purch_tmp_dt = new DataTable();
                    if (!string.IsNullOrEmpty(kreditornr))
                    {
                        // The temporary purchase table is searched first; the posted purchase
                        // table is searched only when the temporary one has no match, and a hit in
                        // either makes purch_tmp_dt non-empty.
                        purch_tmp_dt = db_purchase_func.get_PurchTable_TMP_on_requisition_number(_requisition_number.ToString(), InvoiceEdivaData.Field2_Leverandørnummer, conn.da);
                        if (purch_tmp_dt.Rows.Count == 0)
                        {
                            purch_tmp_dt = db_purchase_func.get_PurchTable_on_requisition_number(_requisition_number.ToString(), InvoiceEdivaData.Field2_Leverandørnummer, conn.da);
                            if (purch_tmp_dt.Rows.Count != 0) request_nr_used = true;
                        }
                        else request_nr_used = false;
                    }

                    DialogResult result1 = DialogResult.OK;

                    // A non-empty purch_tmp_dt makes the user choose; Yes continues and No leaves
                    // result as None, so nothing is created.
                    if (purch_tmp_dt.Rows.Count > 0) result1 = LandaroMessageBox.Show("Der findes flere købsordre med samme Rekvisitionsnr." + Environment.NewLine + "Vil du stadigvæk oprette faktura?", "Flere købsordre med samme Rekvisitionsnr", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (result1 == DialogResult.OK || result1 == DialogResult.Yes)
                    {
                        // The number from the "Købsordre"/"Køb" series is drawn before the header
                        // exists and becomes BilagsNr for the header, every line and the document
                        // link.
                        int BilagsNr = db_no_serie_func.NummerSerie_Next_No("Købsordre", "Køb", conn.da);


                        // The same BilagsType value is written to the header and handed to the
                        // line builder for every line row.
                        int BilagsType = 4;
                        int HodedBilagsId = 0;

                        int _kreditor_group = 0;
                        result = DialogResult.OK;

                        if (result == DialogResult.OK)
                        {
                            bool kreditor_exist = false;
                            if (kreditor_dt.Rows.Count != 0) kreditor_exist = true;

                            // Opret købsordre header
                            DataTable dt = DBPurchFunc.GetPurchTable_TMP_ById(0);
                            // DoInsert is later called with row index 0, so this new row is
                            // expected to be the first row of the table returned for id 0.
                            DataRow row = dt.NewRow();
                            row["Company"] = GlobalVar.ActiveId;
                            row["BilagsType"] = BilagsType;
                            row["BilagsNr"] = BilagsNr;
                            row["Locked"] = false;
                            row["LockedBy"] = "";
                            row["BilagsDato"] = InvoiceEdivaData.Field4_Fakturadato;
                            row["LeveringsDato"] = InvoiceEdivaData.Field4_Fakturadato;
                            // A known creditor supplies the billing name, contact, address,
                            // country and group; otherwise only the supplier number and name from
                            // the invoice are used and the other billing fields are blanked.
                            if (kreditor_exist)
                            {
                                row["FakKundeNr"] = kreditor_dt.Rows[0]["KreditorNr"].ToString();
                                row["FakKundeNavn"] = kreditor_dt.Rows[0]["Navn"].ToString();
                                row["FakKundeAtt"] = kreditor_dt.Rows[0]["Kontakt"].ToString();
                                row["FakKundeAdr1"] = kreditor_dt.Rows[0]["Adresse1"].ToString();
                                row["FakKundeAdr2"] = kreditor_dt.Rows[0]["Adresse2"].ToString();
                                row["FakKundePostNr"] = kreditor_dt.Rows[0]["PostNr"].ToString();
                                row["FakKundeBy"] = kreditor_dt.Rows[0]["Bynavn"].ToString();
                                row["FakKundeLand"] = DBLandFunc.get_county_name(kreditor_dt.Rows[0]["Land"].ToString());
                                // An unparsable group leaves _kreditor_group at 0; the value is
                                // also handed to the line builder.
                                int.TryParse(kreditor_dt.Rows[0]["Gruppe"].ToString(), out _kreditor_group);
                                row["FakKundeGruppe"] = _kreditor_group;
                            }
                            else
                            {
                                row["FakKundeNr"] = InvoiceEdivaData.Field2_Leverandørnummer;
                                row["FakKundeNavn"] = InvoiceEdivaData.Field3_Leverandørnavn;
                                row["FakKundeAtt"] = "";
                                row["FakKundeAdr1"] = "";
                                row["FakKundeAdr2"] = "";
                                row["FakKundePostNr"] = "";
                                row["FakKundeBy"] = "";
                                row["FakKundeLand"] = "";
                                row["FakKundeGruppe"] = 0;
                            }

                            row["KreditorFinansKonto"] = "";
                            row["FakKundeDim"] = "";
                            row["LevKundeNr"] = "";
                            row["LevKundeNavn"] = "";
                            row["LevKundeAtt"] = "";
                            row["LevKundeAdr1"] = "";
                            row["LevKundeAdr2"] = "";
                            row["LevKundePostNr"] = "";
                            row["LevKundeBy"] = "";
                            row["LevKundeGruppe"] = 0;
                            row["Levering"] = "";
                            row["OrdreNr"] = 0;
                            // The invoice's currency code replaces the standard currency and is
                            // the key for the rate lookup further down.
                            _valuta_str = InvoiceEdivaData.Field10_Valuta;
                            row["Valuta"] = _valuta_str;
                            _header_accountVAT = finance_settings.default_sales_vat;
                            row["StdMomsKtoNr"] = finance_settings.default_sales_vat;

                            // This MomsKode is provisional; the tax-code block below overwrites it
                            // whenever it finds a tax code.
                            if (kreditor_exist) row["MomsKode"] = kreditor_dt.Rows[0]["Momskode"].ToString();
                            else row["MomsKode"] = 0;

                            decimal _vat_rate = 25;
                            int header_vat_code = finance_settings.default_no_vat;
                            // When no creditor was found, purch_tmp_dt is still the freshly
                            // created table with no columns, so this block is skipped, tax_code is
                            // not written and header_vat_code keeps the no-VAT default.
                            if (purch_tmp_dt.Columns.Contains("tax_code"))
                            {
                                // A missing creditor or an unparsable vat_code leaves
                                // header_vat_code at the no-VAT default, and it is passed to the
                                // line builder in either case.
                                if (kreditor_exist) int.TryParse(Convert.ToString(kreditor_dt.Rows[0]["vat_code"]), out header_vat_code);
                                tax_code tc = InMemoryLists.VatCodes().Where(w => w.id == header_vat_code).FirstOrDefault();
                                // When the creditor's code is not in the in-memory list, the
                                // default purchases code is used for the header only;
                                // header_vat_code itself is not changed.
                                if (tc == null) tc = InMemoryLists.VatCodes().Where(w => w.id == finance_settings.default_purchases_vat).FirstOrDefault();

                                if (tc != null)
                                {
                                    // vat_type is mapped to MomsKode as 0 to 0, 1 to 2 and 2 to 1;
                                    // any other vat_type keeps the value written above.
                                    if (tc.vat_type == 0) row["MomsKode"] = 0;
                                    else if (tc.vat_type == 1) row["MomsKode"] = 2;
                                    else if (tc.vat_type == 2) row["MomsKode"] = 1;

                                    row["tax_code"] = tc.id;

                                    // The header VAT percent is the code's rate only for a
                                    // positive id with no import offset account; a code with an
                                    // offset account gives 0.
                                    if (tc.id > 0 && String.IsNullOrEmpty(tc.vat_import_offset_account))
                                        row["MomsPct"] = tc.vat_rate;
                                    else row["MomsPct"] = 0.00M;

                                    decimal.TryParse(Convert.ToString(tc.vat_rate), out _vat_rate);
                                }
                                else
                                {
                                    row["MomsPct"] = 0.00M;
                                    // Without a usable tax code the header gets 0 percent and the
                                    // default purchases code.
                                    row["tax_code"] = finance_settings.default_purchases_vat;
                                }
                            }


                            // find kreditors payment terms
                            try
                            {
                                string betalingsbet_str = "";
                                DateTime betalingsbet_dato = DateTime.Today;

                                int _payment_code = 0;
                                // Without a creditor, or when Betalingskode does not parse, the
                                // payment code is 0.
                                if (kreditor_exist) Int32.TryParse(kreditor_dt.Rows[0]["Betalingskode"].ToString(), out _payment_code);

                                DataTable payment_dt = db_payment_func.get_all_payment_terms(conn.da);
                                if (payment_dt.Rows.Count > 0)
                                {
                                    foreach (DataRow pment_row in payment_dt.Rows)
                                    {
                                        // The comparison is on string forms, so "Nr" must match
                                        // the code exactly as text; if several rows match, the
                                        // last one's text wins, and no match leaves an empty text
                                        // beside the code.
                                        if (pment_row["Nr"].ToString() == _payment_code.ToString())
                                        {
                                            betalingsbet_str = pment_row["Tekst"].ToString();
                                        }
                                    }
                                }
                                row["BetalBetNr"] = _payment_code;
                                row["BetalBetTxt"] = betalingsbet_str;
                            }
                            catch
                            {
                                // Any failure while reading payment terms marks the header with
                                // payment number -1 and no text.
                                row["BetalBetNr"] = -1;
                                row["BetalBetTxt"] = "";
                            }

                            DataTable valuta_dt = new DataTable();
                            valuta_dt = db_currency_func.get_currency_by_code(_valuta_str, conn.da);
                            try
                            {
                                // Only exactly one currency row is used; zero or several rows fall
                                // back to rate 100 and the standard currency. Valuta was already
                                // written from the invoice, so the fallback changes only Kurs and
                                // the local variables.
                                if (valuta_dt.Rows.Count == 1)
                                {
                                    _valuta_name = valuta_dt.Rows[0]["Valuta"].ToString();
                                    _kurs = (decimal)valuta_dt.Rows[0]["Kurs"];
                                    row["Kurs"] = (decimal)valuta_dt.Rows[0]["Kurs"];
                                }
                                else
                                {
                                    _valuta_name = "DKK";
                                    _kurs = 100.00M;
                                    _valuta_str = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                                    row["Kurs"] = 100.00M;
                                }
                            }
                            catch
                            {
                                _valuta_name = "DKK";
                                _kurs = 100.00M;
                                row["Kurs"] = 100.00M;
                            }
                            row["Subtotal"] = InvoiceEdivaData.Field7_Nettobeløb;
                            decimal _gebyr = 0.00M;
                            row["BundRabatPct"] = _gebyr;
                            row["Fragt"] = 0.00M;
                            // Type "1" keeps the invoice amounts as they are and every other type
                            // negates them; with an invoice total of 1250, type "1" gives Ialt
                            // 1250 and any other type gives -1250.
                            if (InvoiceEdivaData.Field12_Type == "1")
                            {
                                row["Momspligtigt"] = InvoiceEdivaData.Field7_Nettobeløb;
                                row["Moms"] = InvoiceEdivaData.Field8_Momsbeløb;
                                row["Ialt"] = InvoiceEdivaData.Field9_Fakturabeløb;
                            }
                            else
                            {
                                row["Momspligtigt"] = InvoiceEdivaData.Field7_Nettobeløb * -1;
                                row["Moms"] = InvoiceEdivaData.Field8_Momsbeløb * -1;
                                row["Ialt"] = InvoiceEdivaData.Field9_Fakturabeløb * -1;
                            }

                            string _pbs_str = InvoiceEdivaData.Field22_Bogføringsbeskrivelse;
                            // An unknown supplier is flagged in the first free-text field so the
                            // order can be spotted and corrected.
                            if (!kreditor_exist) _pbs_str = "Kreditor findes ikke!! - " + _pbs_str;

                            row["Alfa1"] = _pbs_str;
                            row["Alfa2"] = "";
                            row["Alfa3"] = "";
                            row["Alfa4"] = "";
                            row["Alfa5"] = "";
                            row["Weight"] = 0.00M;
                            row["TransaktionsArt"] = "F";
                            row["TransportMaade"] = "";
                            row["ProjNr"] = 0;
                            row["KontantRabat"] = 0.00M;
                            row["EkspNr"] = "";
                            row["Kasse"] = "";
                            row["PBSNr"] = "";
                            row["EDato"] = DateTime.Now;
                            row["PDFEmail"] = "";
                            row["Betalingskontrol"] = "";
                            row["EANNr"] = "";
                            row["EANKontakt"] = "";
                            row["KreBilagsNr"] = InvoiceEdivaData.Field11_Fakturanummer;

                            row["KundeReference"] = InvoiceEdivaData.Field2_Leverandørnummer;
                            row["OrdreReference"] = InvoiceEdivaData.Id;
                            bool _PDF_Viaemail = false;
                            row["PDFViaEmail"] = _PDF_Viaemail;
                            PurchOrdreCreatedFrom _created_from = PurchOrdreCreatedFrom.Manual; // OIO fra dette sted er altid manuel
                            row["CreatedFrom"] = (int)_created_from;
                            PurchStatus ordre_status = PurchStatus.Active;
                            row["OrdreStatus"] = SystemEnums.GetDescription(ordre_status);
                            row["OrdreStatus_id"] = (int)ordre_status;
                            // The due date is set to today and does not follow the invoice date or
                            // the payment terms read above.
                            row["ForfaldsDato"] = DateTime.Today.Date;
                            row["added_from"] = (int)PurchStateAffiliation.OIO;
                            row["c_date"] = DateTime.Now;
                            row["c_by"] = GlobalVar._CurrentUserId;
                            row["m_date"] = DateTime.Now;
                            row["m_by"] = GlobalVar._CurrentUserId;
                            row["requisition_number"] = _requisition_number;
                            //Kontroller totalbeløb
                            if (creditor_settings.buy_use_total_check) row["use_total_check"] = 1;
                            else row["use_total_check"] = 0;
                            // The control total has the opposite sign to Ialt: a 1250 invoice of
                            // type "1" gives -1250 here, and any other type gives 1250.
                            decimal total_check_value = InvoiceEdivaData.Field9_Fakturabeløb;
                            if (InvoiceEdivaData.Field12_Type == "1") total_check_value *= -1;
                            row["total_check_value"] = total_check_value;
                            row["scan_id"] = InvoiceEdivaData.Id;
                            
                            dt.Rows.Add(row);



                            // Insert Record
                            HodedBilagsId = DbFunctionsAll.DoInsert(dt, 0, 1, true);
                            // Lines are built and inserted only for a positive header id; the PDF
                            // attachment and the totals calculation below run either way.
                            if (HodedBilagsId > 0)
                            {
                                DataTable detail_dt = EdivaAddLinesToDatatable(InvoiceEdivaData, HodedBilagsId, BilagsType, BilagsNr,
                                                                                header_vat_code, _kreditor_group, _party_nr);
                                // DoInsert takes the table and a row index, so i walks the rows in
                                // their order, which is also LinieNr order.
                                int i = 0;
                                foreach (DataRow detail_row in detail_dt.Rows)
                                {
                                    int nInsertRetval = DbFunctionsAll.DoInsert(detail_dt, i, 1, true);
                                    i++;
                                }
                            }



                            #region add document to document register

                            // The PDF is looked for as the invoice Id plus ".pdf" in the
                            // configured document folder; without that file no document is
                            // attached.
                            string file_name = Landaro.Parameters.company_settings.ediva_document_folder + "\\" + InvoiceEdivaData.Id.ToString() + ".pdf";
                            if (System.IO.File.Exists(file_name))
                            {
                                string document_name = "Dokument fra Ediva";
                                DocumentsEntities file = new DocumentsEntities();

                                // add_files fills the entity passed by ref and reports success;
                                // only then is the document record created, keyed by the purchase
                                // number and the supplier number.
                                bool has_document = DocumentsClass.add_files(
                                    file_name,
                                    BilagsNr.ToString(),
                                    DocumentFromModule.Sales,
                                    DocumentFromSubModule.Sales_Module,
                                    InvoiceEdivaData.Field2_Leverandørnummer,
                                    document_name,
                                    ref file);

                                if (has_document)
                                {
                                    // Opretter bilag dokument ref
                                    DBDocuments dbDocument = new DBDocuments();
                                    if (dbDocument.OpretDocuments(file))
                                    {
                                    }
                                }
                            }
                            #endregion

                            decimal SalgsPris = 0.00M;
                            decimal InclMOMS = 0.00M;
                            decimal MOMSBeloeb = 0.00M;
                            decimal TotalOMK = 0.00M;
                            decimal TotalSidsteIndkobsPris = 0.00M;

                            // Totals are recalculated from the stored header and lines; the out
                            // values are not used afterwards, and the fee passed in is the zero
                            // used for BundRabatPct.
                            PurchaseFunctions.CalcTotals(null, null, 0, HodedBilagsId, BilagsNr, true, out SalgsPris, out InclMOMS,
                                            out MOMSBeloeb, out TotalOMK, out TotalSidsteIndkobsPris, _gebyr);
                            result = DialogResult.OK;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Builds one finance-account line row per invoice posting line, plus an optional
        /// cash-discount line, and returns them as new rows in a table shaped like the temporary
        /// purchase-line table; nothing is stored here, because the caller inserts the rows. Each
        /// line's VAT rate is derived from the header tax code, the line's own VAT field or, for
        /// the discount line, the discount account's tax code.
        /// </summary>
        private static DataTable EdivaAddLinesToDatatable(EdivaExportData PurchaseInvoice, int _new_hvd_id, int annex_type, int annex_no,
                                                        int HeaderTaxCode, int KreditorGruppe, string product_no)
        {
            int _LinieNr = 0;
            // Id 0 is used to get the line table's columns; rows are only added to it.
            DataTable detail_dt = DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(0);

            bool _special_offer = false;//tilbudsvare eller ej // dette angiver at der benyttes et pristilbud til købsprisen og ikke varens saldopris som standart
            bool _fixed_price = false;//festpris eller ej // dette angiver at der benyttes en festpris til købsprisen og ikke varens saldopris som standart

            decimal _vat_rate = 25;
            // The header tax code's rate is the default rate for every line and its import offset
            // account decides the no-VAT case below.
            tax_code tc = InMemoryLists.VatCodes().Where(w => w.id == HeaderTaxCode).FirstOrDefault();
            decimal.TryParse(Convert.ToString(tc.vat_rate), out _vat_rate);

            decimal cashDiscount = 0.00M;
            // The discount arrives as text; an unparsable value leaves 0, so no discount line is
            // added, and a value of "50" becomes -50 after the sign flip.
            decimal.TryParse(PurchaseInvoice.Field14_Kasserabat, out cashDiscount);
            cashDiscount *= -1;

            if (PurchaseInvoice != null)
            {
                if (cashDiscount != 0.00M)
                {
                    string daybook = "";
                    // The discount line borrows the first posting line's Field1, or an empty value
                    // when there are no lines.
                    if (PurchaseInvoice.DataLines.Count != 0) daybook = PurchaseInvoice.DataLines[0].Field1;
                    string accountno = "";
                    string account = "";

                    using (db_conn conn = new db_conn())
                    {
                        // The discount account number comes from the bottom-discount purchase
                        // account setting and its name from that account's description, when the
                        // account exists.
                        accountno = db_finance_accounts_func.get_bottom_discount_purchase_account(conn.da);
                        int _accountid;
                        int.TryParse(accountno, out _accountid);
                        DataTable account_dt = db_finance_accounts_func.get_finance_account(_accountid, conn.da);

                        if (account_dt.Rows.Count != 0) account = Convert.ToString(account_dt.Rows[0]["Beskrivelse"]);
                    }
                    // påføj kasserabat til fakturaen som verdifri linje
                    EdivaExportDataLine cashd_line = new EdivaExportDataLine();
                    cashd_line.Field1 = daybook;
                    cashd_line.Field2_KontoNummer = accountno;
                    cashd_line.Field3_Kontonavn = account;
                    cashd_line.Field4 = "";
                    cashd_line.Field5_Momskode = "";
                    cashd_line.Field6_Beløb = cashDiscount;
                    cashd_line.Field7_Tekst = "Kasserabat";
                    cashd_line.Field8 = "0";
                    // The line is appended to the caller's own list, so the loop below builds a
                    // row for it and the parsed invoice keeps the extra line after the call.
                    PurchaseInvoice.DataLines.Add(cashd_line);
                }
                _special_offer = true;

                // ProjectHeaderId is never changed in this method, so every line gets DBNull for
                // Proj_hvd_id and 0 for arbj_proj_type.
                int ProjectHeaderId = 0; // ProjektLagtIHvd
                int Proj_annex_type = 0;
                foreach (EdivaExportDataLine InvoiceD_line in PurchaseInvoice.DataLines)
                {
                    int AccountTaxCode = HeaderTaxCode;

                    decimal _vat_rate1 = _vat_rate;
                    // The discount line is recognised by its text, and its VAT comes from its
                    // account's tax code; when the account is not found, the header code and rate
                    // stay.
                    if (InvoiceD_line.Field7_Tekst == "Kasserabat")
                    {
                        DataTable account_dt = new DataTable();
                        int _accountId = 0;
                        int.TryParse(InvoiceD_line.Field2_KontoNummer, out _accountId);
                        using (db_conn conn = new db_conn())
                        {
                            account_dt = db_finance_accounts_func.get_finance_account(_accountId, conn.da);
                        }
                        if (account_dt.Rows.Count != 0)
                        {
                            int.TryParse(Convert.ToString(account_dt.Rows[0]["tax_code"]), out AccountTaxCode);
                            tax_code tx = InMemoryLists.VatCodes().Where(w => w.id == AccountTaxCode).FirstOrDefault();
                            decimal.TryParse(Convert.ToString(tx.vat_rate), out _vat_rate1);
                        }
                    }
                    else if (string.IsNullOrEmpty(InvoiceD_line.Field5_Momskode))
                    {
                        // A line without a VAT code gets the no-VAT default code unless the header
                        // code is positive with an import offset account, and its rate is 0 either
                        // way.
                        if (tc.id <= 0 || string.IsNullOrEmpty(tc.vat_import_offset_account))
                            AccountTaxCode = finance_settings.default_no_vat;
                        _vat_rate1 = 0.00M;
                    }
                    else
                    {
                        // A line with a VAT code still uses the header tax code; its rate counts
                        // only for a positive id without an import offset account, else 0.
                        tax_code txx = InMemoryLists.VatCodes().Where(w=> w.id == AccountTaxCode).FirstOrDefault();
                        if (txx.id > 0 && string.IsNullOrEmpty(txx.vat_import_offset_account))
                            decimal.TryParse(Convert.ToString(txx.vat_rate), out _vat_rate1);
                        else _vat_rate1 = 0.00M;
                    }
                    DataRow row = detail_dt.NewRow();
                    row["Company"] = GlobalVar.ActiveId;
                    row["Hvd_id"] = _new_hvd_id;
                    row["BilagsType"] = annex_type;
                    row["BilagsNr"] = annex_no;
                    // Line numbers start at 0 and rise by one per row, in the order of the
                    // invoice's lines.
                    row["LinieNr"] = _LinieNr;
                    _LinieNr += 1;
                    row["LinieType"] = (int)ItemType.finance_account;

                    string _vareno_str = InvoiceD_line.Field2_KontoNummer;

                    row["VareNr"] = _vareno_str; // vare nr er kontonr til finans
                    string txt = InvoiceD_line.Field7_Tekst;
                    // An empty line text falls back to the account name.
                    if (String.IsNullOrEmpty(txt)) txt = InvoiceD_line.Field3_Kontonavn;
                    row["Betegnelse"] = txt; 
                    decimal _antal = 1.0M;
                    row["Antal"] = _antal; 
                    row["Enhed"] = "";
                    decimal _rabat = 0.00M;
                    row["RabatPct"] = _rabat;
                    // kk converts a VAT-inclusive amount to the net amount: at 25 percent, k is
                    // 125 and kk is 0.8, so 125 becomes 100.
                    decimal k = 100.00M + _vat_rate1;
                    decimal kk = new decimal(100) / k;
                    decimal _ialt = InvoiceD_line.Field6_Beløb;
                    // Type "1" negates line amounts, the opposite of the header, which negates for
                    // every other type.
                    if (PurchaseInvoice.Field12_Type == "1") _ialt *= -1;
                    // Beregn pris uden moms, ved hjælp af Standard MOMS procent, samt antal) -----
                    decimal _salgspris = Math.Round(_ialt * kk, 2, MidpointRounding.AwayFromZero);
                    decimal pris = _ialt * kk;
                    // A negative amount is stored as a positive Pris with quantity -1: for a 125
                    // line of type "1" at 25 percent, _ialt is -125, Pris 100, Antal -1 and Ialt
                    // -100.
                    if (_ialt < 0)
                    {
                        pris = Math.Abs(pris);
                        _antal *= -1;
                        row["Antal"] = _antal;
                    }
                    // Ialt takes the sign of the quantity, which after the step above matches the
                    // sign of the amount.
                    if (_antal < 0) _salgspris = Math.Abs(_salgspris) * -1;
                    else _salgspris = Math.Abs(_salgspris);

                    // _rabat is fixed at 0 above, so this block does not run here.
                    if (_rabat > 0) // Udregn Salgspris og kundens pris, såfremt der er rabat
                    {
                        decimal rabpris = Math.Round(_salgspris / 100 * _rabat, 2, MidpointRounding.AwayFromZero);
                        _salgspris = Math.Round(_salgspris - rabpris, 2, MidpointRounding.AwayFromZero);
                    }

                    row["Pris"] = pris;
                    row["Ialt"] = _salgspris;
                    row["MomsPct"] = _vat_rate1;

                    decimal moms = 0.00M;
                    // VAT is the line total times the rate without rounding; an Ialt of -100 at 25
                    // percent gives -25.
                    decimal.TryParse((_salgspris * (_vat_rate1 / 100)).ToString(), out moms);
                    row["Moms"] = moms;
                    row["VareMomsKode"] = 0;
                    row["VareGruppe"] = 0;
                    row["ItemPrics"] = 0;
                    row["VareSalgsFinansNr"] = "";
                    row["VareForbrugFinansNr"] = "";
                    row["LagerFinansNr"] = "";
                    row["LeveringsDato"] = PurchaseInvoice.Field4_Fakturadato;
                    row["WeightPrEnhed"] = 0.00M;
                    row["LagerKode"] = 0;
                    row["Lokation"] = "";
                    row["IntrastatNr"] = 0;
                    row["TransaktionsArt"] = "F";
                    row["Lager"] = "";
                    row["TransportMaade"] = "";
                    row["BatchNr"] = 0;
                    row["SnBnKode"] = 0;
                    row["AfgiftPrEnhed"] = 0;
                    row["EkspNr"] = "";
                    row["StrTab"] = 0;
                    row["StrKod"] = 0;
                    row["Varetype"] = 0;
                    row["HovedVareNr"] = "";
                    row["OrdreAntal"] = 0;
                    row["LevAntal"] = 0;
                    row["RestAntal"] = 0;
                    row["InColli"] = false;
                    row["FakAntal"] = 0.00M;
                    row["FlgseddelAntal"] = 0.00M;
                    row["LevAntal_tmp"] = 0.00M;
                    row["Avance"] = 0.00M;
                    //fields for lookin purchase price
                    row["list_price"] = 0.00M;
                    row["sales_price"] = 0.00M;
                    row["art_id"] = DBNull.Value;
                    row["Employee_id"] = Landaro.Utilities.GlobalVar._CurrentMedarbejderId;
                    if (ProjectHeaderId > 0) // ProjektLagtIHvd
                    {
                        row["Proj_hvd_id"] = ProjectHeaderId;
                        row["arbj_proj_type"] = Proj_annex_type;
                    }
                    else
                    {
                        row["Proj_hvd_id"] = DBNull.Value;
                        row["arbj_proj_type"] = 0;
                    }
                    row["identification_id"] = 0;
                    row["line_action"] = 0;
                    row["c_date"] = DateTime.Now;
                    row["c_by"] = GlobalVar._CurrentUserId;
                    
                    row["tax_code"] = AccountTaxCode;
                    detail_dt.Rows.Add(row);
                    // Each added row is accepted at once, so all returned rows are in the
                    // Unchanged state when the caller inserts them by index.
                    detail_dt.AcceptChanges();
                }
            }
            // The table is returned with no rows when the invoice has no posting lines and no cash
            // discount.
            return detail_dt;
        }
        #endregion
    }
}
