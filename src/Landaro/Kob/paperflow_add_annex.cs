/*
 * Imports scanned purchase vouchers from the Bilagscan/Paperflow API into local purchase invoices,
 * one voucher id at a time. GetPaperflowVoucher takes the first id from the list and fetches its
 * scan data. SetPaperflowVoucherData then builds an invoice header object, a DataTable of lines
 * and the PDF bytes from the scanned fields and the matching creditor's settings. Depending on
 * settings, the voucher either opens a PurchaseImportCheck form or is written straight away as
 * header, lines and stored PDF document. The id list is shared and consumed: each finished voucher
 * removes index 0 and the method calls itself for the rest, either directly or from the form's
 * FormClosed handler, so vouchers are handled in list order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities.Loader;

namespace Landaro.Kob
{
    /// <summary>
    /// Holds only static methods and no fields; the work list is owned by the caller and shared by
    /// reference across the recursive calls, so the caller's list is emptied as vouchers are
    /// processed.
    /// </summary>
    public class paperflow_add_annex
    {
        public static void OpenImportDoc(List<string> ListVoucherId, WaitFormSmall _runWaitForm, bool WithLoader)
        {

        }

        /// <summary>
        /// Der hentes bilag fra bilagscan/Paperflow og til annexproffen via api.
        /// Den synkrone proces gor at der ventes til sidste bilag er oprettet inden der vises noget
        /// </summary>
        /// <param name="ListVoucherId"></param>
        /// <param name="_runWaitForm"></param>
        /// <param name="WithLoader"></param>
        public static void GetPaperflowVoucher(List<string> ListVoucherId, WaitFormSmall _runWaitForm, bool WithLoader, bool SetAsSeen)
        {
            // An empty list does nothing, not even showing the wait form. Each call handles only
            // the first id; the remaining ids are handled by the recursive calls further down,
            // which read and shrink the same list instance.
            if (ListVoucherId.Count() != 0)
            {
                int VoucherId;
                // A non-numeric id leaves VoucherId at 0, and 0 is then sent to the API and used
                // in the duplicate check as it is.
                int.TryParse(ListVoucherId[0], out VoucherId);
                if (WithLoader)
                {
                    // When WithLoader is set, the passed-in wait form is replaced by a new one, so
                    // every recursive call opens and later closes its own form; the parameter
                    // value is only used as is when WithLoader is false.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                }
                /*Hent bilaget og indsæt i listen*/
                try
                {
                    // The API returns a list for a single id, and each returned entry is processed
                    // by the loop below with the same VoucherId.
                    List<ThirdParty.Bilagscan.get_vouchers_list> list_scan_voucher = ThirdParty.Bilagscan.BilagScan_APIs.get_voucher_on_id(VoucherId);
                    // One connection is shared by the duplicate check here and by the creditor,
                    // product and finance-account lookups inside SetPaperflowVoucherData; it is
                    // disposed when this call's using block ends.
                    using (DAL.db_conn conn = new DAL.db_conn())
                    {

                        foreach (ThirdParty.Bilagscan.get_vouchers_list item_data in list_scan_voucher)
                        {
                            // The wait form text is updated only when this call owns the form,
                            // that is when WithLoader is true.
                            if (WithLoader) _runWaitForm.SetLoaderText("Åbner dokument (id: " + VoucherId.ToString() + ")");

                            byte[] voucher_file_byte = null;
                            System.Data.DataTable dt_lines = new System.Data.DataTable();
                            // Fills voucher_file_byte and dt_lines through ref and returns the
                            // header. If a step inside fails, the header comes back partly filled
                            // and the lines table holds only the rows finished so far, and
                            // processing still continues here with that data.
                            ThirdParty.purchase_invoice_header invoice_head = SetPaperflowVoucherData(VoucherId, item_data, ref voucher_file_byte, ref dt_lines, conn);

                            // Becomes true only when a temp purchase row with the same requisition
                            // number and creditor already carries this scan id, meaning this
                            // voucher was imported before.
                            Boolean ScanIdExist = false;
                            Boolean CheckWindow = false;
                            Boolean ReqNoExist = false;

                            // Looks up existing temp purchase rows by the header's requisition
                            // number and creditor number. A match on those alone is not enough to
                            // count as a duplicate; the scan_id of each returned row decides.
                            System.Data.DataTable dt_by_purch_head = DAL.db_purchase_func.get_PurchTable_TMP_on_requisition_number(invoice_head.requisition_number, invoice_head.FakKundeNr, conn.da);
                            if (dt_by_purch_head.Rows.Count != 0)
                            {
                                CheckWindow = false;
                                ReqNoExist = true;
                                foreach (System.Data.DataRow r in dt_by_purch_head.Rows)
                                {
                                    int scan_id;
                                    // A null or non-numeric scan_id parses to 0, so such rows
                                    // match only when VoucherId is also 0.
                                    int.TryParse(Convert.ToString(r["scan_id"]), out scan_id);
                                    if (scan_id == VoucherId)
                                    {
                                        ScanIdExist = true;
                                        break;
                                    }
                                }
                            }

                            // Because && binds tighter than ||, the check form opens when the
                            // voucher is new and the check-window setting is on, or when it
                            // already exists and the exist-window setting is on. In every other
                            // combination, including an existing voucher with the exist-window
                            // setting off, the voucher is imported directly in the else branch.
                            if (!ScanIdExist && Parameters.creditor_settings.buy_paperflow_import_check_window || ScanIdExist && Parameters.creditor_settings.buy_paperflow_import_exist_window)
                            {
                                // The form is created on the main form's thread through
                                // BeginInvoke. This call returns at once, so the rest of this
                                // method, including closing the wait form, does not wait for the
                                // user.
                                Utilities.GlobalVar.MainForm.BeginInvoke(new Action(() =>
                                {
                                    // The form receives only the id and the duplicate flag; the
                                    // header, lines and PDF built above are not handed to it.
                                    PurchaseImportCheck _form = new PurchaseImportCheck(VoucherId, ScanIdExist);
                                    _form.Text = "Import ( " + VoucherId.ToString() + ")";
                                    _form.Tag = Utilities.GlobalVar.MainForm;
                                    _form.MdiParent = Utilities.GlobalVar.MainForm;
                                    _form.StartPosition = FormStartPosition.Manual;
                                    _form.Top = 0;
                                    _form.Left = 0;
                                    Boolean select_voucher = false;
                                    // Continuing the queue from FormClosed makes the dialog path
                                    // sequential: the next voucher is fetched only after the user
                                    // closes this form, and the form is disposed first.
                                    _form.FormClosed += new FormClosedEventHandler((closeSender, closeE) =>
                                    {
                                        _form.Dispose();
                                        _form = null;

                                        // Removing index 0 is what advances the shared list; the
                                        // recursive call then sees the next id as its first item.
                                        ListVoucherId.RemoveAt(0);
                                        if (ListVoucherId.Count() != 0)
                                        {
                                            GetPaperflowVoucher(ListVoucherId, _runWaitForm, WithLoader, SetAsSeen);
                                        }
                                    });
                                    _form.Show();

                                }));
                            }
                            else
                            {
                                // These stay 0 and empty if header creation throws or returns no
                                // rows. The PDF is then still stored, named and linked with
                                // invoice number 0 and no creditor number.
                                int InvoiceNo = 0;
                                string CreditorNo = "";
                                /*Opret header linie*/
                                try
                                {
                                    // Creates the header and gets the created row back, from which
                                    // the assigned invoice number (BilagsNr) and creditor number
                                    // are read. The number of built lines is passed along with the
                                    // header.
                                    DataTable dt_invoice_head = ThirdParty.Add2Landaro.add_purchase_invoice_header(invoice_head, dt_lines.Rows.Count);
                                    if (dt_invoice_head.Rows.Count != 0)
                                    {
                                        // Lines are written against the header row returned above.
                                        if (ThirdParty.Add2Landaro.add_purchase_invoice_lines(dt_lines, dt_invoice_head))
                                        {
                                        }
                                        CreditorNo = dt_invoice_head.Rows[0]["FakKundeNr"].ToString();
                                        // A non-numeric BilagsNr leaves InvoiceNo at 0.
                                        int.TryParse(dt_invoice_head.Rows[0]["BilagsNr"].ToString(), out InvoiceNo);

                                        // The voucher is marked as seen at the provider only when
                                        // SetAsSeen is set and a header row came back, so a
                                        // voucher whose header could not be created stays unseen.
                                        if(SetAsSeen) ThirdParty.Bilagscan.BilagScan_APIs.set_voucher_to_seen(Parameters.company_settings.paperflow_organization, VoucherId);
                                    }
                                }
                                catch (Exception)
                                {

                                }
                                //gem dokumentet
                                try
                                {
                                    // Nothing is stored when the PDF download failed or returned
                                    // null. A failure while storing is caught here and does not
                                    // stop the queue.
                                    if (voucher_file_byte != null)
                                    {
                                        Utilities.Documents doc = new Utilities.Documents();
                                        doc.company = Utilities.GlobalVar.ActiveId;
                                        doc.createdBy = Utilities.GlobalVar._CurrentMedarbejderId;
                                        doc.createdDate = DateTime.Now;
                                        doc.description = "Scannet dokument";
                                        doc.documentData = voucher_file_byte;
                                        doc.documentTypesId = 0;
                                        // File name and link both use the invoice number from the
                                        // header step; for example, invoice 1234 gives the file
                                        // name "købsfaktura_1234.pdf" and the fromLinkId "1234".
                                        doc.fileName = "købsfaktura_" + InvoiceNo.ToString() + ".pdf";
                                        doc.fileExtension = "PDF";
                                        doc.fileSize = voucher_file_byte.Length;
                                        doc.fromLinkId = InvoiceNo.ToString();
                                        doc.fromModule = 2;
                                        doc.fromSubModule = 1;
                                        // The document is tied to the creditor number returned
                                        // with the created header, not the scanned one.
                                        doc.kontoNr = CreditorNo;
                                        doc.locked = false;
                                        doc.lockedBy = -1;
                                        doc.modifiedBy = -1;
                                        doc.modifiedDate = DateTime.Now;
                                        doc.mobil_id = "";

                                        DAL.DBDocuments dAL = new DAL.DBDocuments();
                                        if (dAL.OpretDocuments(doc))
                                        {

                                        }
                                    }

                                }
                                catch (Exception)
                                {

                                }
                                // Direct path: the list advances and the next voucher is handled
                                // at once in a nested call. That call still runs inside this
                                // call's using block and loop, and before this call's wait form is
                                // closed.
                                ListVoucherId.RemoveAt(0);
                                if (ListVoucherId.Count() != 0) GetPaperflowVoucher(ListVoucherId, _runWaitForm, WithLoader, SetAsSeen);

                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Logs failures from outside the inner try blocks, such as the API fetch, the
                    // duplicate lookup or the form dispatch, together with the voucher id. The
                    // timestamp has slashes, spaces and colons replaced. If this catch runs before
                    // the list was advanced, this call does not go on to the remaining ids.
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "paperflow_add_annex.cs GetPaperflowVoucher (#FULL)", e, "voucher_id: " + VoucherId.ToString());
                }
                // In the direct path this runs after all nested recursive calls have returned, so
                // the inner wait forms close first. In the dialog path it runs while the check
                // form may still be open.
                if (WithLoader)
                {
                    _runWaitForm.CloseWaitForm();
                    _runWaitForm.Dispose();
                }
            }

        }

        /*flet data indsættes i virtuelle tabeller for kunne vise dem og kopere dem til den realle tabeller*/
        private static ThirdParty.purchase_invoice_header SetPaperflowVoucherData(int VoucherId, ThirdParty.Bilagscan.get_vouchers_list item_data, ref byte[] voucher_file_byte, ref System.Data.DataTable dt_lines, DAL.db_conn conn)
        {
            // ErrorStep is set before each stage and written into the error log, so a logged
            // failure shows which stage threw.
            string ErrorStep = "";
            ThirdParty.purchase_invoice_header invoice_head = new ThirdParty.purchase_invoice_header();
            try
            {
                /*Hent filen*/
                ErrorStep = "1";
                // The PDF is fetched separately from the scan data. If this throws, nothing below
                // runs and the header is returned with only its initial values.
                voucher_file_byte = ThirdParty.Bilagscan.BilagScan_APIs.get_voucher_as_pdf(VoucherId);

                /*Find header field*/
                List<ThirdParty.Bilagscan.header_fields> list_head = item_data.header_fields;
                // scan_id is set before the field mapping, so the header carries the voucher id
                // even if a later step fails.
                invoice_head.scan_id = Convert.ToString(VoucherId);
                ErrorStep = "2";
                // Each known code copies its raw string value onto the header, and unknown codes
                // are ignored. If a code appears twice, the last value wins. All values, amounts
                // included, are kept as text here.
                foreach (ThirdParty.Bilagscan.header_fields header_field in list_head)
                {
                    switch (header_field.code)
                    {
                        case "voucher_type":
                            invoice_head.BilagsType = header_field.value;
                            break;
                        case "invoice_date":
                            invoice_head.BilagsDato = header_field.value;
                            break;
                        case "payment_date":
                            invoice_head.ForfaldsDato = header_field.value;
                            break;
                        case "company_name":
                            invoice_head.FakKundeNavn = header_field.value;
                            break;
                        case "currency":
                            invoice_head.Valuta = header_field.value;
                            break;
                        case "order_number":
                            invoice_head.OrdreReference = header_field.value;
                            break;
                        case "voucher_number":
                            invoice_head.KreBilagsNr = header_field.value;
                            break;
                        case "total_amount_incl_vat":
                            invoice_head.Ialt = header_field.value;
                            break;
                        case "total_amount_excl_vat":
                            invoice_head.Subtotal = header_field.value;
                            break;
                        case "total_vat_amount_scanned":
                            invoice_head.Moms = header_field.value;
                            break;
                        case "payment_id":
                            invoice_head.FIK_ID = header_field.value;
                            break;
                        case "payment_code_id":
                            invoice_head.BankOcrArtId = header_field.value;
                            break;
                        case "joint_payment_id":
                            invoice_head.BankCreditorNoOCR = header_field.value;
                            break;
                        case "creditor_number":
                            invoice_head.FakKundeNr = header_field.value;
                            break;
                        case "company_vat_reg_no":
                            invoice_head.SECVR = header_field.value;
                            break;
                        case "country":
                            invoice_head.FakKundeLand = header_field.value;
                            break;
                        case "reference":
                            invoice_head.KundeReference = header_field.value;
                            break;
                        case "payment_iban":
                            invoice_head.BankIBAN = header_field.value;
                            break;
                        case "payment_account_number":
                            invoice_head.BankKontoNr = header_field.value;
                            break;
                        case "payment_reg_number":
                            invoice_head.BankRegNr = header_field.value;
                            break;
                        case "payment_swift_bic":
                            invoice_head.BankSWITFT = header_field.value;
                            break;
                        case "requisition_number":
                            invoice_head.requisition_number = header_field.value;
                            break;
                        default:
                            break;
                    }
                }
                ///*lav tit header reference */
                ErrorStep = "3";
                // Reference fallback order: the scanned requisition number, else the creditor's
                // voucher number, else the order reference. For example, a voucher with no
                // requisition number and voucher number "F-77" gets "F-77".
                if (string.IsNullOrEmpty(invoice_head.requisition_number)) invoice_head.requisition_number = invoice_head.KreBilagsNr;
                if (string.IsNullOrEmpty(invoice_head.requisition_number)) invoice_head.requisition_number = invoice_head.OrdreReference;
                // Cut to the first 50 characters. A null value, which happens when all three
                // sources are missing, is left null.
                if (invoice_head.requisition_number != null && invoice_head.requisition_number.Length > 50) invoice_head.requisition_number = invoice_head.requisition_number.Substring(0, 50);

                /*Hent kreditoren for at lave correct header linje*/
                ErrorStep = "4";
                System.Data.DataTable dt_creditor = new System.Data.DataTable();
                // First searches with the scanned creditor number. Only when that finds nothing
                // does it search again with the scanned VAT registration number, using the same
                // lookup with that value as the key.
                if (!string.IsNullOrEmpty(invoice_head.FakKundeNr)) dt_creditor = DAL.db_creditor_func.get_creditor(invoice_head.FakKundeNr, true, Utilities.active_status.both, conn.da); //serach på debitorno
                if (dt_creditor.Rows.Count == 0 && !string.IsNullOrEmpty(invoice_head.SECVR)) dt_creditor = DAL.db_creditor_func.get_creditor(invoice_head.SECVR, true, Utilities.active_status.both, conn.da); //serach på secvr
                // Fills the creditor number from the found row when the scan had none, as happens
                // when the match came from the VAT number alone.
                if (string.IsNullOrEmpty(invoice_head.FakKundeNr) && dt_creditor.Rows.Count != 0) invoice_head.FakKundeNr = dt_creditor.Rows[0]["KreditorNr"].ToString();

                /*sæt header til kreditoren hvis den findes.*/
                ErrorStep = "5";
                // When a creditor is found, its master data replaces the scanned name, address and
                // bank fields, and the currency is taken from it only when the scan had none.
                if (dt_creditor.Rows.Count != 0)
                {
                    /*MomsPct og tax_code skal sættes først, da der bruges til moms udregning på liinerne*/
                    Int32 TaxCode;
                    // A null or non-numeric vat_code gives tax code 0.
                    int.TryParse(Convert.ToString(dt_creditor.Rows[0]["vat_code"]), out TaxCode);
                    invoice_head.tax_code = TaxCode;
                    Utilities.EF.tax_code Vat = Functions.InMemoryLists.VatCodes().Where(w => w.id == TaxCode).FirstOrDefault();
                    if (Vat != null)
                    {
                        // VAT percent rule: a found code with id above 0 and no import offset
                        // account gives its rate, or the default purchase VAT when the rate is
                        // null. A code with an offset account, or with id 0 or less, gives 0. A
                        // code not in the list gives the default purchase VAT.
                        if (Vat.id > 0 && string.IsNullOrEmpty(Vat.vat_import_offset_account))
                        {
                            invoice_head.MomsPct = Vat.vat_rate ?? (decimal)Parameters.finance_settings.default_purchases_vat;
                        }
                        else invoice_head.MomsPct = (decimal)0.00;
                    }
                    else invoice_head.MomsPct = (decimal)Parameters.finance_settings.default_purchases_vat;

                    int Momskode;
                    // A null or non-numeric Momskode gives 0.
                    int.TryParse(Convert.ToString(dt_creditor.Rows[0]["Momskode"]), out Momskode);
                    invoice_head.Momskode = Momskode;
                    if (string.IsNullOrEmpty(invoice_head.Valuta)) invoice_head.Valuta = Convert.ToString(dt_creditor.Rows[0]["Valuta"]);
                    // Overwrites the creditor number with the row's KreditorNr even when the scan
                    // had one, so the header uses the number stored for the matched creditor.
                    invoice_head.FakKundeNr = dt_creditor.Rows[0]["KreditorNr"].ToString();
                    invoice_head.FakKundeNavn = dt_creditor.Rows[0]["Navn"].ToString();
                    invoice_head.FakKundeAtt = dt_creditor.Rows[0]["Kontakt"].ToString();
                    invoice_head.FakKundeAdr1 = dt_creditor.Rows[0]["Adresse1"].ToString();
                    invoice_head.FakKundeAdr2 = dt_creditor.Rows[0]["Adresse2"].ToString();
                    invoice_head.FakKundePostNr = dt_creditor.Rows[0]["PostNr"].ToString();
                    invoice_head.FakKundeBy = dt_creditor.Rows[0]["Bynavn"].ToString();
                    // The creditor's country value is passed through get_county_name, and the
                    // result replaces the scanned country.
                    invoice_head.FakKundeLand = DAL.DBLandFunc.get_county_name(dt_creditor.Rows[0]["Land"].ToString());
                    invoice_head.FakKundeGruppe = dt_creditor.Rows[0]["Gruppe"].ToString();
                    invoice_head.BankNavn = dt_creditor.Rows[0]["BankNavn"].ToString();
                    invoice_head.BankRegNr = dt_creditor.Rows[0]["BankRegNr"].ToString();
                    invoice_head.BankKontoNr = dt_creditor.Rows[0]["BankKontoNr"].ToString();
                    invoice_head.BankIBAN = dt_creditor.Rows[0]["BankIBAN"].ToString();
                    invoice_head.BankSWITFT = dt_creditor.Rows[0]["BankSWITFT"].ToString();
                    Boolean OcrLinje;
                    // Boolean.TryParse accepts only the text "True" or "False", in any case;
                    // anything else, including a DBNull turned into empty text, gives false.
                    Boolean.TryParse(dt_creditor.Rows[0]["BankOcrLinje"].ToString(), out OcrLinje);
                    invoice_head.DanOCRLinje = OcrLinje;
                    invoice_head.BankOcrArtId = dt_creditor.Rows[0]["BankOcrArtId"].ToString();
                    invoice_head.BankCreditorNoOCR = dt_creditor.Rows[0]["BankCreditorNoOCR"].ToString();
                }
                else
                {
                    // When no creditor is found, the VAT code and currency come from settings, and
                    // the currency replaces any scanned currency.
                    invoice_head.Momskode = Parameters.finance_settings.default_sales_vat;
                    invoice_head.Valuta = Utilities.GlobalVar.ActiveStdValuta;
                }
                invoice_head.added_from = "4"; //oprettes via separat funktion

                /****************************** Bilagslinjerne ***************************/
                ErrorStep = "6";
                List<ThirdParty.Bilagscan.line_items> list_lines = item_data.line_items;
                // Creditor settings that steer line creation are a line type, a product or account
                // number and an action type. All stay 0 or empty when no creditor was found, which
                // sends every line to the default product.
                int CreditorLineType = 0;
                string CreditorLineProdNo = "";
                int ActionType = 0; //hvis der forudbestemte nogle type linier

                if (dt_creditor.Rows.Count != 0)
                {
                    object LineType = dt_creditor.Rows[0]["invoice_line_type"];
                    // Null or non-numeric creditor settings parse to 0, which later selects the
                    // default-product branches.
                    int.TryParse(Convert.ToString(LineType), out CreditorLineType);
                    CreditorLineProdNo = Convert.ToString(dt_creditor.Rows[0]["invoice_line_number"]);
                    object ActionTypeObj = dt_creditor.Rows[0]["invoice_line_action"];
                    int.TryParse(Convert.ToString(ActionTypeObj), out ActionType);
                }

                // A fresh table replaces whatever the caller passed in, so the columns below are
                // the only ones the lines carry.
                dt_lines = new System.Data.DataTable();
                dt_lines.Columns.Add("Company", typeof(int));
                dt_lines.Columns.Add("BilagsNr", typeof(int));
                dt_lines.Columns.Add("LeveringsDato", typeof(string));
                dt_lines.Columns.Add("LinieType", typeof(string));
                dt_lines.Columns.Add("VareNr", typeof(string));
                dt_lines.Columns.Add("supplier_no1", typeof(string));
                dt_lines.Columns.Add("Betegnelse", typeof(string));
                dt_lines.Columns.Add("Antal", typeof(decimal));
                dt_lines.Columns.Add("Pris", typeof(decimal));
                dt_lines.Columns.Add("sales_price", typeof(decimal));
                dt_lines.Columns.Add("list_price", typeof(decimal));
                dt_lines.Columns.Add("RabatPct", typeof(decimal));
                dt_lines.Columns.Add("Ialt", typeof(decimal));
                dt_lines.Columns.Add("MomsPct", typeof(decimal));
                dt_lines.Columns.Add("Moms", typeof(decimal));
                dt_lines.Columns.Add("tax_code", typeof(decimal));
                dt_lines.Columns.Add("Proj_hvd_id", typeof(int));
                dt_lines.Columns.Add("arbj_proj_type", typeof(int));
                dt_lines.Columns.Add("Note", typeof(string));
                dt_lines.Columns.Add("MarkThis", typeof(Boolean));
                dt_lines.Columns.Add("Id", typeof(int));

                ErrorStep = "7";
                /*Linierne hvis de findes	*/
                if (list_lines.Count != 0 && ActionType != 4)
                {
                    ErrorStep = "8";
                    foreach (ThirdParty.Bilagscan.line_items item_line in list_lines)
                    {
                        DataRow row_line = dt_lines.NewRow();
                        row_line["Company"] = Utilities.GlobalVar.ActiveId;
                        row_line["BilagsNr"] = 0;
                        row_line["MarkThis"] = false;
                        row_line["LeveringsDato"] = invoice_head.BilagsDato;

                        // Sets the starting line type and number before the scanned fields are
                        // read. Action 1 takes the creditor's type and number as they are. Action
                        // 2 resolves a product number for type 1, falling back to the default
                        // product, and uses the number unchanged for type 2; any other type
                        // becomes a default product line. Action 0, or any unlisted value, uses
                        // the default product. Without a creditor type and number, the line always
                        // starts as a default product line.
                        if (CreditorLineType > 0 && !string.IsNullOrEmpty(CreditorLineProdNo))
                        {
                            switch (ActionType)
                            {
                                case 1:
                                    row_line["LinieType"] = CreditorLineType;
                                    row_line["VareNr"] = CreditorLineProdNo;
                                    break;
                                case 2:
                                    row_line["LinieType"] = CreditorLineType;
                                    if (CreditorLineType == 1)
                                    {
                                        System.Data.DataTable dt_crt_prod = DAL.db_products_func.get_product_by_no(CreditorLineProdNo, true, conn.da, conn.cn);
                                        if (dt_crt_prod.Rows.Count > 0) row_line["VareNr"] = dt_crt_prod.Rows[0]["VareNr"].ToString();
                                        else row_line["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                    }
                                    else if (CreditorLineType == 2)
                                    {
                                        row_line["VareNr"] = CreditorLineProdNo;
                                    }
                                    else
                                    {
                                        row_line["LinieType"] = 1;
                                        row_line["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                    }
                                    break;
                                case 0:
                                default:
                                    row_line["LinieType"] = 1;
                                    row_line["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                    break;
                            }
                        }
                        else
                        {
                            row_line["LinieType"] = 1;
                            row_line["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                        }
                        // These defaults keep a line with no scanned values a complete row:
                        // quantity 1 and all amounts and percentages 0.
                        row_line["Betegnelse"] = "";
                        row_line["Antal"] = 1;
                        row_line["Pris"] = 0;
                        row_line["Ialt"] = 0;
                        row_line["RabatPct"] = 0;
                        row_line["MomsPct"] = 0;

                        /*Har vi alt situationen som vi kan bruge til udregning*/
                        Boolean qty = false;
                        Boolean prc = false;
                        Boolean dsc = false;
                        Boolean amt = false;
                        decimal qty_val = 1;
                        decimal prc_val = 0;
                        decimal dsc_val = 0;
                        decimal amt_val = 0;

                        foreach (ThirdParty.Bilagscan.line_fields lines_fields in item_line.fields)
                        {
                            switch (lines_fields.code)
                            {
                                // article_number_org keeps the supplier number and always resolves
                                // it to a local product or the default product, regardless of
                                // creditor settings, replacing the line's number.
                                case "article_number_org":
                                    if (!string.IsNullOrEmpty(lines_fields.value))
                                    {
                                        row_line["supplier_no1"] = lines_fields.value;
                                        System.Data.DataTable dt_product = DAL.db_products_func.get_product_by_no(lines_fields.value, true, conn.da, conn.cn);
                                        if (dt_product.Rows.Count > 0) row_line["VareNr"] = dt_product.Rows[0]["VareNr"].ToString();
                                        else row_line["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                    }
                                    break;
                                // article_number also keeps the supplier number. With creditor
                                // settings, action 1 leaves the preset number untouched. Action 2
                                // prefers a local product matching the supplier number and
                                // otherwise falls back as in the preset switch above. Action 0
                                // resolves the supplier number, or the default product, as a
                                // product line.
                                case "article_number":
                                    if (!string.IsNullOrEmpty(lines_fields.value))
                                    {
                                        row_line["supplier_no1"] = lines_fields.value;
                                        if (CreditorLineType > 0 && !string.IsNullOrEmpty(CreditorLineProdNo))
                                        {
                                            row_line["LinieType"] = CreditorLineType;
                                            switch (ActionType)
                                            {
                                                case 1:

                                                    break;
                                                case 2:
                                                    System.Data.DataTable dt_product = DAL.db_products_func.get_product_by_no(lines_fields.value, true, conn.da, conn.cn);
                                                    if (dt_product.Rows.Count > 0)
                                                    {
                                                        row_line["LinieType"] = 1;
                                                        row_line["VareNr"] = dt_product.Rows[0]["VareNr"].ToString();
                                                    }
                                                    else
                                                    {
                                                        if (CreditorLineType == 1)
                                                        {
                                                            System.Data.DataTable dt_crt_prod = DAL.db_products_func.get_product_by_no(CreditorLineProdNo, true, conn.da, conn.cn);
                                                            if (dt_crt_prod.Rows.Count > 0) row_line["VareNr"] = dt_crt_prod.Rows[0]["VareNr"].ToString();
                                                            else row_line["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                                        }
                                                        else if (CreditorLineType == 2)
                                                        {
                                                            row_line["VareNr"] = CreditorLineProdNo;
                                                        }
                                                        else
                                                        {
                                                            row_line["LinieType"] = 1;
                                                            row_line["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                                        }
                                                    }
                                                    break;
                                                case 0:
                                                default:
                                                    row_line["LinieType"] = 1;
                                                    System.Data.DataTable dt_product_def = DAL.db_products_func.get_product_by_no(lines_fields.value, true, conn.da, conn.cn);
                                                    if (dt_product_def.Rows.Count > 0) row_line["VareNr"] = dt_product_def.Rows[0]["VareNr"].ToString();
                                                    else row_line["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                                    break;
                                            }

                                        }
                                        else
                                        {
                                            row_line["LinieType"] = 1;
                                            System.Data.DataTable dt_product = DAL.db_products_func.get_product_by_no(lines_fields.value, true, conn.da, conn.cn);
                                            if (dt_product.Rows.Count > 0) row_line["VareNr"] = dt_product.Rows[0]["VareNr"].ToString();
                                            else row_line["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                        }
                                    }
                                    break;
                                case "description":
                                    row_line["Betegnelse"] = lines_fields.value;
                                    break;
                                case "quantity":
                                    qty = true;
                                    // Dots are turned into commas before parsing with the current
                                    // culture, so "2.5" becomes "2,5", and unparsable text gives
                                    // 0. A quantity of 0 is replaced by 1, which also keeps the
                                    // divisions by quantity below from dividing by zero.
                                    string OrginalValueQty = lines_fields.value.Replace(".", ",");
                                    decimal.TryParse(Convert.ToString(OrginalValueQty), out qty_val);
                                    if (qty_val == 0) qty_val = 1;
                                    row_line["Antal"] = qty_val;
                                    break;
                                case "unit_price":
                                    prc = true;
                                    string OrginalValuePrc = lines_fields.value.Replace(".", ",");
                                    // The parsed price is written to the row even when parsing
                                    // failed and left 0, while the flag still counts the price as
                                    // supplied.
                                    decimal.TryParse(Convert.ToString(OrginalValuePrc), out prc_val);
                                    row_line["Pris"] = prc_val;
                                    break;
                                case "discount_percentage":
                                    dsc = true;
                                    string OrginalValueDsc = lines_fields.value.Replace(".", ",");
                                    decimal.TryParse(Convert.ToString(OrginalValueDsc), out dsc_val);
                                    // Discounts are stored as positive values; for example, -10
                                    // becomes 10.
                                    dsc_val = Math.Abs(dsc_val);
                                    row_line["RabatPct"] = dsc_val;
                                    break;
                                case "amount":
                                    amt = true;
                                    string OrginalValueAmt = lines_fields.value.Replace(".", ",");
                                    decimal.TryParse(Convert.ToString(OrginalValueAmt), out amt_val);
                                    row_line["Ialt"] = amt_val;
                                    break;
                                case "vat_percentage_scanned":
                                    string OrginalValueVatPct = lines_fields.value.Replace(".", ",");
                                    // The scanned VAT percent is used later only for lines that
                                    // are not finance-account lines.
                                    decimal.TryParse(Convert.ToString(OrginalValueVatPct), out decimal vat);
                                    row_line["MomsPct"] = vat;
                                    break;
                                default:
                                    break;
                            }
                        }
                        // The description is rebuilt after all fields are read, from the creditor,
                        // voucher number, references, line type, final product number and scanned
                        // text.
                        row_line["Betegnelse"] = Functions.PurchaseFunctions.BuildProductlineDescription(invoice_head.FakKundeNr, invoice_head.KreBilagsNr, invoice_head.KundeReference, invoice_head.requisition_number, CreditorLineType, Convert.ToString(row_line["VareNr"]), Convert.ToString(row_line["Betegnelse"]));

                        /*udregn linie*/
                        int vatcode;
                        // The header tax code is passed to SetLineVAT as the voucher's VAT code.
                        // The line-level code and rate start either from the creditor's finance
                        // account (type 2 lines) or from the header code and the scanned
                        // percentage.
                        int.TryParse(Convert.ToString(invoice_head.tax_code), out vatcode);
                        int linetype;
                        int.TryParse(Convert.ToString(row_line["LinieType"]), out linetype);
                        decimal Ialt;
                        decimal.TryParse(Convert.ToString(row_line["Ialt"]), out Ialt);
                        int LineVatCode = 0;
                        decimal line_vat_rate = 0;
                        decimal LineVat = 0;
                        if (CreditorLineType == 2)
                        {
                            System.Data.DataTable dt_creditor_fin = new System.Data.DataTable();
                            int CreditorLineNo;
                            // The creditor's line number is read as a finance account number;
                            // non-numeric text gives account 0.
                            int.TryParse(CreditorLineProdNo, out CreditorLineNo);
                            dt_creditor_fin = DAL.db_finance_accounts_func.get_finance_account(CreditorLineNo, conn.da);
                            if (dt_creditor_fin.Rows.Count != 0)
                            {
                                // The account's own tax code is used, and its rate is looked up in
                                // the in-memory VAT code list.
                                int.TryParse(Convert.ToString(dt_creditor_fin.Rows[0]["tax_code"]), out LineVatCode);
                                Utilities.EF.tax_code Vat = Functions.InMemoryLists.VatCodes().Where(w => w.id == LineVatCode).FirstOrDefault();
                                decimal.TryParse(Convert.ToString(Vat.vat_rate), out line_vat_rate);
                            }
                        }
                        else
                        {
                            int.TryParse(Convert.ToString(invoice_head.tax_code), out LineVatCode);
                            decimal.TryParse(Convert.ToString(row_line["MomsPct"]), out line_vat_rate);
                        }

                        /*qty er valgt som 1 ved oprettelse, den behøver kun at ændres hvis denne er rigtig.*/
                        /*få ind om vi skal rette noget*/
                        ErrorStep = "8.1";
                        if (!prc && qty && amt)
                        {
                            /*vi finder prisen og sætter den ind*/
                            ErrorStep = "8.11";
                            // Price missing but quantity and amount present: price = amount /
                            // ((100 - discount) / 100) / quantity. For example, amount 90,
                            // discount 10 and quantity 2 give 90 / 0.9 / 2 = 50.
                            prc_val = amt_val / ((100 - dsc_val) / 100) / qty_val;
                            row_line["Pris"] = prc_val;
                        }
                        else if (!dsc && prc && amt)
                        {
                            /*vi finder discount */
                            ErrorStep = "8.12";
                            // Discount missing but price and amount present: discount = (1 -
                            // amount / (quantity * price)) * 100. With quantity 2, price 50 and
                            // amount 90 this is (1 - 0.9) * 100 = 10, and an amount equal to
                            // quantity times price gives 0. A zero price with a nonzero amount
                            // throws, and the outer catch ends the whole line loop.
                            if (amt_val != qty_val * prc_val)
                            {
                                dsc_val = (1 - (amt_val / (qty_val * prc_val))) * 100;
                            }
                            else dsc_val = 0;
                            row_line["RabatPct"] = dsc_val;
                        }

                        /*hvis vi har en fejl køre vi den tungere udregning*/
                        ErrorStep = "8.2";
                        if (amt_val != qty_val * prc_val * (dsc_val / 100))
                        {
                            ErrorStep = "8.21";
                            prc_val = amt_val / ((100 - dsc_val) / 100) / qty_val;
                            row_line["Pris"] = prc_val;
                        }

                        // Credit line: a negative price moves the sign onto the quantity, keeps
                        // the price positive and makes the amount negative. For example, quantity
                        // 2, price -50 and amount 100 become quantity -2, price 50 and amount
                        // -100.
                        if (prc_val < 0) //krediter linie, så bytter vi til fortegn.
                        {
                            object LineQty = row_line["Antal"];
                            decimal.TryParse(Convert.ToString(LineQty), out qty_val);
                            qty_val = Math.Abs(qty_val) * -1;
                            row_line["Antal"] = qty_val;

                            prc_val = Math.Abs(prc_val);
                            row_line["Pris"] = prc_val;

                            amt_val = Math.Abs(amt_val) * -1;
                            row_line["Ialt"] = amt_val;
                        }
                        // Gets the header VAT code, the line type, the amount as it was read
                        // before the sign handling above, and the product number. The final line
                        // tax code, rate and VAT amount come back through ref and overwrite the
                        // row's values.
                        Functions.PurchaseFunctions.SetLineVAT(vatcode, linetype, Ialt, Convert.ToString(row_line["VareNr"]), ref LineVatCode, ref line_vat_rate, ref LineVat);
                        /*******************************/
                        row_line["tax_code"] = LineVatCode;
                        row_line["MomsPct"] = line_vat_rate;
                        row_line["Moms"] = LineVat;

                        dt_lines.Rows.Add(row_line);

                    }
                    ErrorStep = "9";
                }
                else if (ActionType == 4) //bilaget er én header linie på kreditoren, der er altså ingen linier i bilaget
                {
                    ErrorStep = "10";
                    // ActionType 4 builds one line for the whole voucher from the creditor
                    // settings and the header total instead of from scanned lines.
                    DataRow row_line = dt_lines.NewRow();
                    row_line["Company"] = Utilities.GlobalVar.ActiveId;
                    row_line["BilagsNr"] = 0;
                    row_line["LeveringsDato"] = invoice_head.BilagsDato;

                    // Without a usable creditor type and number, the line stays a default product
                    // line, with the product's name as text when it exists.
                    int lineno = 1;
                    string prodno = Parameters.company_settings.doc_scan_default_product;
                    string description = "";

                    if (CreditorLineType > 0 && !string.IsNullOrEmpty(CreditorLineProdNo))
                    {
                        switch (ActionType)
                        {
                            case 1:
                                lineno = CreditorLineType;
                                prodno = CreditorLineProdNo;
                                if (CreditorLineType == 1)
                                {
                                    System.Data.DataTable dt_crt_prod = DAL.db_products_func.get_product_by_no(prodno, true, conn.da, conn.cn);
                                    if (dt_crt_prod.Rows.Count != 0) description = Convert.ToString(dt_crt_prod.Rows[0]["Navn"]);
                                }
                                else if (CreditorLineType == 2)
                                {
                                    prodno = CreditorLineProdNo;
                                    int account;
                                    int.TryParse(Convert.ToString(prodno), out account);
                                    System.Data.DataTable dt_crt_fin = DAL.db_finance_accounts_func.get_finance_account(account, conn.da);
                                    if (dt_crt_fin.Rows.Count != 0) description = Convert.ToString(dt_crt_fin.Rows[0]["Beskrivelse"]);
                                }
                                break;
                            case 2:
                                lineno = CreditorLineType;
                                if (CreditorLineType == 1) //produkt
                                {
                                    System.Data.DataTable dt_product = DAL.db_products_func.get_product_by_no(CreditorLineProdNo, true, conn.da, conn.cn);
                                    if (dt_product.Rows.Count > 0)
                                    {
                                        prodno = dt_product.Rows[0]["VareNr"].ToString();
                                        description = Convert.ToString(dt_product.Rows[0]["Navn"]);
                                    }
                                    else
                                    {
                                        prodno = Parameters.company_settings.doc_scan_default_product;
                                        System.Data.DataTable dt_crt_prod = DAL.db_products_func.get_product_by_no(prodno, true, conn.da, conn.cn);
                                        if (dt_crt_prod.Rows.Count != 0) description = Convert.ToString(dt_crt_prod.Rows[0]["Navn"]);
                                    }
                                }
                                else if (CreditorLineType == 2)
                                {
                                    prodno = CreditorLineProdNo;
                                    int.TryParse(Convert.ToString(prodno), out int account);
                                    System.Data.DataTable dt_crt_fin = DAL.db_finance_accounts_func.get_finance_account(account, conn.da);
                                    if (dt_crt_fin.Rows.Count != 0) description = Convert.ToString(dt_crt_fin.Rows[0]["Beskrivelse"]);
                                }
                                else //ingen kan findes, så hent default
                                {
                                    lineno = 1;
                                    prodno = Parameters.company_settings.doc_scan_default_product;
                                    System.Data.DataTable dt_crt_prod = DAL.db_products_func.get_product_by_no(prodno, true, conn.da, conn.cn);
                                    if (dt_crt_prod.Rows.Count != 0) description = Convert.ToString(dt_crt_prod.Rows[0]["Navn"]);
                                }
                                break;
                            // Resolves the creditor's type 1 number to a local product, falling
                            // back to the default product, or its type 2 number to a finance
                            // account. The product name or account description becomes the line
                            // text. Any other creditor line type becomes the default product.
                            case 4:
                                lineno = CreditorLineType;
                                if (CreditorLineType == 1) //produkt
                                {
                                    System.Data.DataTable dt_product = DAL.db_products_func.get_product_by_no(CreditorLineProdNo, true, conn.da, conn.cn);
                                    if (dt_product.Rows.Count > 0)
                                    {
                                        prodno = dt_product.Rows[0]["VareNr"].ToString();
                                        description = Convert.ToString(dt_product.Rows[0]["Navn"]);
                                    }
                                    else
                                    {
                                        prodno = Parameters.company_settings.doc_scan_default_product;
                                        System.Data.DataTable dt_crt_prod = DAL.db_products_func.get_product_by_no(prodno, true, conn.da, conn.cn);
                                        if (dt_crt_prod.Rows.Count != 0) description = Convert.ToString(dt_crt_prod.Rows[0]["Navn"]);
                                    }
                                }
                                else if (CreditorLineType == 2)
                                {
                                    prodno = CreditorLineProdNo;
                                    int.TryParse(Convert.ToString(prodno), out int account);
                                    System.Data.DataTable dt_crt_fin = DAL.db_finance_accounts_func.get_finance_account(account, conn.da);
                                    if (dt_crt_fin.Rows.Count != 0) description = Convert.ToString(dt_crt_fin.Rows[0]["Beskrivelse"]);
                                }
                                else //ingen kan findes, så hent default
                                {
                                    lineno = 1;
                                    prodno = Parameters.company_settings.doc_scan_default_product;
                                    System.Data.DataTable dt_crt_prod = DAL.db_products_func.get_product_by_no(prodno, true, conn.da, conn.cn);
                                    if (dt_crt_prod.Rows.Count != 0) description = Convert.ToString(dt_crt_prod.Rows[0]["Navn"]);
                                }
                                break;

                            case 0:
                            default:
                                lineno = 1;
                                prodno = Parameters.company_settings.doc_scan_default_product;
                                System.Data.DataTable dt_crt_prod_def = DAL.db_products_func.get_product_by_no(prodno, true, conn.da, conn.cn);
                                if (dt_crt_prod_def.Rows.Count != 0) description = Convert.ToString(dt_crt_prod_def.Rows[0]["Navn"]);
                                break;
                        }
                    }
                    else //ingen kan findes, så hent default
                    {
                        lineno = 1;
                        prodno = Parameters.company_settings.doc_scan_default_product;
                        System.Data.DataTable dt_crt_prod = DAL.db_products_func.get_product_by_no(prodno, true, conn.da, conn.cn);
                        if (dt_crt_prod.Rows.Count != 0) description = Convert.ToString(dt_crt_prod.Rows[0]["Navn"]);
                    }

                    row_line["LinieType"] = lineno;
                    row_line["VareNr"] = prodno;
                    // The line text is built from the same header references as the scanned lines,
                    // with the resolved name or account description as the base text.
                    row_line["Betegnelse"] = Functions.PurchaseFunctions.BuildProductlineDescription(invoice_head.FakKundeNr, invoice_head.KreBilagsNr, invoice_head.KundeReference, invoice_head.requisition_number, lineno, prodno, description);
                    row_line["Antal"] = 1;
                    row_line["Pris"] = 0;
                    row_line["Ialt"] = 0;
                    row_line["RabatPct"] = 0;
                    row_line["MomsPct"] = 0;
                    row_line["tax_code"] = invoice_head.tax_code;
                    // The header's VAT percent replaces the 0 set just before, and the tax code is
                    // also taken from the header.
                    row_line["MomsPct"] = invoice_head.MomsPct;
                    decimal Ialt = 0;
                    // The header total is still text; dots become commas before parsing, and
                    // unparsable text leaves 0.
                    decimal.TryParse(invoice_head.Ialt.Replace(".", ","), out Ialt);
                    ErrorStep = "10.1";
                    // Price and amount are the total without VAT: total / (100 + VAT%) * 100. For
                    // example, a total of 125 at 25% gives 125 / 125 * 100 = 100, and at 0% the
                    // total is used unchanged.
                    row_line["Pris"] = Ialt / (100 + invoice_head.MomsPct) * 100;
                    row_line["Ialt"] = Ialt / (100 + invoice_head.MomsPct) * 100;

                    object LinePrc = row_line["Pris"];
                    decimal.TryParse(Convert.ToString(LinePrc), out decimal prc_val);
                    // Credit voucher: the price is made positive and the quantity becomes -1,
                    // while Ialt keeps its negative value.
                    if (prc_val < 0) //krediter linie, så bytter vi til fortegn.
                    {
                        prc_val = Math.Abs(prc_val);
                        object LineQty = row_line["Antal"];
                        decimal.TryParse(Convert.ToString(LineQty), out decimal qty_val);
                        qty_val *= -1;
                        row_line["Pris"] = Math.Abs(prc_val);
                        row_line["Antal"] = qty_val;
                    }

                    dt_lines.Rows.Add(row_line);
                    ErrorStep = "11";

                }
            }
            catch (Exception e)
            {
                // Logs the step reached along with the voucher id. The method then still returns
                // the header as filled so far, and dt_lines keeps the rows added before the
                // failure.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "paperflow_add_annex.cs SetPaperflowVoucherData (#FULL)", e, "voucher_id: " + VoucherId.ToString() + Environment.NewLine + "ErrorStep: " + ErrorStep);
            }
            return invoice_head;
        }

    }
}
