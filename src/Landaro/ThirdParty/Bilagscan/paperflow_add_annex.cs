/*
 * Turns scanned purchase vouchers, fetched through BilagScan_APIs, into purchase invoices.
 * GetPaperflowVoucher takes the first id of a shared list, and SetPaperflowVoucherData maps that
 * voucher's header fields and line items into a purchase_invoice_header and a DataTable of lines,
 * filled in from the matched creditor. Depending on whether a temporary purchase row already holds
 * the same scan id, and on two creditor settings, the voucher either opens in a
 * PurchaseImportCheck form or is saved at once with its PDF stored as a document. Each finished id
 * is removed from the list before the method calls itself for the next one, so the caller's list
 * is consumed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities.Loader;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using tax_code = Landaro.Utilities.EF.tax_code;
 

namespace Landaro.ThirdParty.Bilagscan
{
    /// <summary>
    /// All members are static and no instance state is kept; the only state carried from one
    /// voucher to the next is the caller's id list and the wait form argument.
    /// </summary>
    public class paperflow_add_annex
    {
        public static void OpenImportDoc(List<string> ListVoucherId, WaitFormSmall _runWaitForm, bool WithLoader)
        {
        }

        /// <summary>
        /// Handles only ListVoucherId[0] per call and reaches the rest of the list by recursion,
        /// either at the end of this call or from the FormClosed handler of the check form. An
        /// empty list does nothing, not even show a wait form. When WithLoader is true the
        /// _runWaitForm argument is replaced by a new form that this call closes and disposes
        /// itself, so each recursive call shows its own. SetAsSeen is passed on unchanged and
        /// decides whether a saved voucher is marked as seen through BilagScan_APIs.
        /// </summary>
        public static void GetPaperflowVoucher(List<string> ListVoucherId, WaitFormSmall _runWaitForm, bool WithLoader, bool SetAsSeen)
        {  
            if (ListVoucherId.Count() != 0)
            {
                int VoucherId = 0;
                // A non-numeric id leaves VoucherId at 0, and that 0 is still sent to the API and
                // used in the log and form texts below.
                int.TryParse(ListVoucherId[0], out VoucherId);
                if (WithLoader)
                {
                    // In this case the wait form passed in by the caller is not used.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                }
                try
                {
                    // The result is a list, and the loop below handles each entry with the same
                    // VoucherId; an empty result ends this call without removing the id or
                    // recursing to the remaining ids.
                    List<get_vouchers_list> _GetVoucher = BilagScan_APIs.get_voucher_on_id(VoucherId);
                    // One connection serves the creditor, product, finance account and temporary
                    // purchase lookups for this voucher; recursive calls made from inside this
                    // block open their own connection while this one is still open.
                    using (db_conn conn = new db_conn())
                    {
                        foreach (var voucher in _GetVoucher)
                        {
                            if (WithLoader) _runWaitForm.SetLoaderText("Åbner dokument (id: " + VoucherId.ToString() + ")");
                            byte[] voucher_file_byte = null;
                            DataTable dt_lines = new DataTable();

                            // Fills voucher_file_byte with the PDF and dt_lines with the invoice
                            // lines through ref; on an internal error it logs and returns whatever
                            // header it had built, so the steps below still run with partial data.
                            purchase_invoice_header _header = SetPaperflowVoucherData(VoucherId, voucher, ref voucher_file_byte, ref dt_lines, conn);

                            bool AccountsExist = false;
                            bool FromExceed = false;
                            // True when a temporary purchase row for the same requisition and
                            // creditor number already carries this voucher's id as scan_id; it
                            // chooses which of the two window settings below applies.
                            bool ScanIdExist = false;
                            // Matches on the requisition number and creditor number that
                            // SetPaperflowVoucherData settled on, so a voucher whose creditor was
                            // found through the VAT number is looked up under that creditor's own
                            // number.
                            DataTable purch_tmp = db_purchase_func.get_PurchTable_TMP_on_requisition_number(_header.requisition_number, _header.FakKundeNr, conn.da);
                            if (purch_tmp.Rows.Count == 0)
                            {
                            }
                            else
                            {
                                AccountsExist = false;
                                FromExceed = true;
                                // Stops at the first row whose scan_id equals VoucherId; a scan_id
                                // that is not a number counts as 0.
                                foreach (DataRow dr in purch_tmp.Rows)
                                {
                                    int _scan_id = 0;
                                    int.TryParse(Convert.ToString(dr["scan_id"]), out _scan_id);
                                    if (_scan_id == VoucherId)
                                    {
                                        ScanIdExist = true;
                                        break;
                                    }
                                }
                            }

                            // With the check window on, a voucher not yet in the temporary rows
                            // goes to the form; with the exist window on, a voucher already there
                            // goes to the form; every other case is saved directly in the else
                            // branch. Example: check window on, exist window off and ScanIdExist
                            // true gives a direct save.
                            if ((!ScanIdExist && creditor_settings.buy_paperflow_import_check_window)
                                || (ScanIdExist && creditor_settings.buy_paperflow_import_exist_window))
                            {
                                // BeginInvoke queues the form on the main form's UI thread and
                                // returns at once, so this call goes on to close its wait form and
                                // return before the user has worked with the form; the remaining
                                // ids are not touched until the form closes.
                                GlobalVar.MainForm.BeginInvoke(new Action(() =>
                                {
                                    PurchaseImportCheck _form = new PurchaseImportCheck(VoucherId, ScanIdExist);
                                    _form.Text = "Import ( " + VoucherId.ToString() + ")";
                                    _form.Tag = GlobalVar.MainForm;
                                    // Shown as an MDI child of the main form, pinned to its
                                    // top-left corner.
                                    _form.MdiParent = GlobalVar.MainForm;
                                    _form.StartPosition = FormStartPosition.Manual;
                                    _form.Top = 0;
                                    _form.Left = 0;

                                    bool FormClosing = false;
                                    // Does the list bookkeeping that the direct-save branch does
                                    // inline: it drops the id this call handled and, if ids
                                    // remain, starts the next voucher. FormClosed fires however
                                    // the form is closed, so any close moves on to the next
                                    // voucher.
                                    _form.FormClosed += delegate (object closeSender, FormClosedEventArgs closeE)
                                    {
                                        _form.Dispose();
                                        _form = null;
                                        ListVoucherId.RemoveAt(0);

                                        if (ListVoucherId.Count() != 0)
                                        {
                                            // Runs on the UI thread from the event, not nested
                                            // inside the original call. If WithLoader is true the
                                            // next call replaces the captured wait form, which
                                            // this call has already disposed; otherwise the
                                            // caller's form is passed on.
                                            GetPaperflowVoucher(ListVoucherId, _runWaitForm, WithLoader, SetAsSeen);
                                        }
                                    };
                                    _form.Show();
                                }));

                            }
                            else
                            {

                                // If saving the header throws or returns no rows, _add stays 0 and
                                // _account stays empty, and the document step below still runs
                                // with those values.
                                int _add = 0;
                                string _account = "";
                                try
                                {
                                    // The line count goes in with the header; the first row of the
                                    // returned table supplies the new voucher's creditor number
                                    // and BilagsNr, which link the stored PDF to it.
                                    DataTable dt_head = Add2Landaro.add_purchase_invoice_header(_header, dt_lines.Rows.Count);
                                    if (dt_head.Rows.Count != 0)
                                    {
                                        // The lines are saved against the header table just
                                        // returned; the outcome of this call does not change what
                                        // follows.
                                        if (Add2Landaro.add_purchase_invoice_lines(dt_lines, dt_head))
                                        { }
                                        else
                                        { }

                                        _account = dt_head.Rows[0]["FakKundeNr"].ToString();
                                        int.TryParse(dt_head.Rows[0]["BilagsNr"].ToString(), out _add);

                                        // Marking happens only after a header row came back, so a
                                        // failed save leaves the voucher unmarked.
                                        if (SetAsSeen) BilagScan_APIs.set_voucher_to_seen(company_settings.paperflow_organization, VoucherId);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // An error here is shown and logged, but the PDF is still
                                    // stored and the next id is still processed.
                                    Log_files.DebugErrorDialoge("", ex);
                                }

                                try
                                {
                                    // Nothing is stored when the PDF download failed or returned
                                    // null.
                                    if (voucher_file_byte != null)
                                    {
                                        // The company and user come from GlobalVar, and both the
                                        // created and modified dates are the time of saving.
                                        DocumentsEntities doc = new DocumentsEntities();
                                        doc.company = GlobalVar.ActiveId;
                                        doc.createdBy = GlobalVar._CurrentMedarbejderId;
                                        doc.createdDate = System.DateTime.Now;
                                        doc.description = "Scannet dokument";
                                        doc.documentData = voucher_file_byte;
                                        doc.documentTypesId = 0;
                                        // The file name and fromLinkId both use the saved
                                        // BilagsNr, so BilagsNr 1234 gives "købsfaktura_1234.pdf"
                                        // with link "1234".
                                        doc.fileName = "købsfaktura_" + _add.ToString() + ".pdf";
                                        doc.fileExtension = "PDF";
                                        doc.fileSize = voucher_file_byte.Length;
                                        doc.fromLinkId = _add.ToString();
                                        doc.fromModule = 2;
                                        doc.fromSubModule = 1;
                                        // Ties the document to the creditor number read back from
                                        // the saved header, not to the scanned one.
                                        doc.kontoNr = _account;
                                        doc.locked = false;
                                        doc.lockedBy = -1;
                                        doc.modifiedBy = -1;
                                        doc.modifiedDate = System.DateTime.Now;
                                        doc.mobil_id = "";

                                        DBDocuments dbDoc = new DBDocuments();
                                        if (dbDoc.OpretDocuments(doc))
                                        { }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // The timestamp argument is DateTime.Now in the current
                                    // culture's format, with slashes and spaces turned into
                                    // underscores and colons removed.
                                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "paperflow_add_annex.cs Dokument_try (#FULL)", ex, "voucher_id: " + VoucherId.ToString());
                                }

                                // Each id is removed right after its save and before the next
                                // call, so the recursion depth grows with the number of ids saved
                                // directly in a row, and the outer calls' connections and wait
                                // forms stay open until the nested calls return.
                                ListVoucherId.RemoveAt(0);
                                if (ListVoucherId.Count() != 0) GetPaperflowVoucher(ListVoucherId, _runWaitForm, WithLoader, SetAsSeen);
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Catches failures of the fetch and of anything in the loop not caught above,
                    // such as the temporary purchase lookup; the id is then not removed, so this
                    // call processes no later ids.
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "paperflow_add_annex.cs GetPaperflowVoucher (#FULL)", ex, "voucher_id: " + VoucherId.ToString());
                }

                // Runs after errors too. In the form branch it closes the wait form as soon as the
                // form is queued, not when the form closes.
                if (WithLoader)
                {
                    _runWaitForm.CloseWaitForm();
                    _runWaitForm.Dispose();
                }
            }


        }

        /// <summary>
        /// Fetches the voucher's PDF and builds the invoice header and its lines in three phases:
        /// it maps the scanned header fields, overwrites and adds data from the matched creditor,
        /// then fills dt_lines either with one row per scanned line item or with a single row for
        /// the whole invoice. An error at any point is logged with the last _errorStep, and the
        /// header and dt_lines are returned as far as they were filled.
        /// </summary>
        private static purchase_invoice_header SetPaperflowVoucherData(int VoucherId, get_vouchers_list item_data, ref byte[] voucher_file_byte, ref DataTable dt_lines, db_conn conn)
        {
            // Holds the last step reached, so the error log shows where in this method an
            // exception happened; sub-steps such as 8.11 and 8.21 mark the price and discount
            // branches.
            string _errorStep = "";
            purchase_invoice_header _purch_header = new purchase_invoice_header();
            try
            {
                //Hent dokument fra paperflow
                _errorStep = "1";
                // The PDF is fetched before anything else; if this throws, the header comes back
                // with no fields set, not even scan_id.
                voucher_file_byte =BilagScan_APIs.get_voucher_as_pdf(VoucherId);
                //Hent header_fields
                List<header_fields> _header_fields = item_data.header_fields;
                //Hent id'et
                _purch_header.scan_id = Convert.ToString(VoucherId);

                //Start databehandling
                _errorStep = "2";
                // Each recognised code copies its raw string value into one header property;
                // unknown codes are ignored, and if a code appears twice the later value wins.
                // Nothing is parsed here, so amounts and dates stay in the text form the scanner
                // sent.
                foreach (header_fields item in _header_fields)
                {
                    switch (item.code)
                    {
                        case "voucher_type":
                            _purch_header.BilagsType = item.value;
                            break;
                        case "total_amount_incl_vat":
                            _purch_header.Ialt = item.value;
                            break;
                        case "currency":
                            _purch_header.Valuta = item.value;
                            break;
                        case "voucher_number":
                            _purch_header.KreBilagsNr = item.value;
                            break;
                        case "invoice_date":
                            _purch_header.BilagsDato = item.value;
                            break;
                        case "total_vat_amount_scanned":
                            _purch_header.Moms = item.value;
                            break;
                        case "payment_code_id":
                            _purch_header.BankOcrArtId = item.value;
                            break;
                        case "payment_id":
                            _purch_header.FIK_ID = item.value;
                            break;
                        case "joint_payment_id":
                            _purch_header.BankCreditorNoOCR = item.value;
                            break;
                        case "payment_date":
                            _purch_header.ForfaldsDato = item.value;
                            break;
                        case "creditor_number":
                            _purch_header.FakKundeNr = item.value;
                            break;
                        case "company_vat_reg_no":
                            _purch_header.SECVR = item.value;
                            break;
                        case "company_name":
                            _purch_header.FakKundeNavn = item.value;
                            break;
                        case "total_amount_excl_vat":
                            _purch_header.Subtotal = item.value;
                            break;
                        case "country":
                            _purch_header.FakKundeLand = item.value;
                            break;
                        case "order_number":
                            _purch_header.OrdreReference = item.value;
                            break;
                        case "reference":
                            _purch_header.KundeReference = item.value;
                            break;
                        case "payment_reg_number":
                            _purch_header.BankRegNr = item.value;
                            break;
                        case "payment_account_number":
                            _purch_header.BankKontoNr = item.value;
                            break;
                        case "payment_iban":
                            _purch_header.BankIBAN = item.value;
                            break;
                        case "payment_swift_bic":
                            _purch_header.BankSWITFT = item.value;
                            break;
                        case "requisition_number":
                            _purch_header.requisition_number = item.value;
                            break;
                    }
                }

                //Hent kreditor
                _errorStep = "3";
                // Fallback order for the requisition number: the scanned requisition number, then
                // the voucher number, then the order number. The result is cut to its first 50
                // characters, so a 60-character value keeps characters 1 to 50.
                if (string.IsNullOrEmpty(_purch_header.requisition_number)) _purch_header.requisition_number = _purch_header.KreBilagsNr;
                if (string.IsNullOrEmpty(_purch_header.requisition_number)) _purch_header.requisition_number = _purch_header.OrdreReference;
                if(!string.IsNullOrEmpty(_purch_header.requisition_number) && _purch_header.requisition_number.Length > 50) _purch_header.requisition_number = _purch_header.requisition_number.Substring(0, 50);


                _errorStep = "4";
                DataTable _kredit = new DataTable();
                // Looks up the creditor first by the scanned creditor number and, only if that
                // finds nothing, by the scanned VAT registration number; with neither value the
                // table stays empty and the no-creditor branch below applies.
                if (!string.IsNullOrEmpty(_purch_header.FakKundeNr)) _kredit = db_creditor_func.get_creditor(_purch_header.FakKundeNr, true, active_status.both, conn.da);
                if (_kredit.Rows.Count == 0 && !string.IsNullOrEmpty(_purch_header.SECVR)) _kredit = db_creditor_func.get_creditor(_purch_header.SECVR, true, active_status.both, conn.da);
                if (string.IsNullOrEmpty(_purch_header.FakKundeNr) && _kredit.Rows.Count != 0) _purch_header.FakKundeNr = _kredit.Rows[0]["KreditorNr"].ToString();

                _errorStep = "5";
                if (_kredit.Rows.Count != 0)
                {
                    //Bestem skat
                    int TaxCode = 0;
                    // A missing or non-numeric vat_code gives tax code 0.
                    int.TryParse(Convert.ToString(_kredit.Rows[0]["vat_code"]), out TaxCode);

                    _purch_header.tax_code = TaxCode;
                    // A matching code with id above 0 and no import offset account uses its
                    // vat_rate, or default_purchases_vat when that rate is null; a matching code
                    // with id 0 or less, or with an offset account, gives 0%; no matching code
                    // gives default_purchases_vat. Example: a code with rate 25 and no offset
                    // account gives 25, and the same code with an offset account gives 0.
                    tax_code _tax = InMemoryLists.VatCodes().Where(w => w.id == TaxCode).FirstOrDefault();
                    if (_tax != null)
                    {
                        if (_tax.id > 0 && string.IsNullOrEmpty(_tax.vat_import_offset_account))
                        {
                            _purch_header.MomsPct = _tax.vat_rate ?? (decimal)finance_settings.default_purchases_vat;
                        }
                        else _purch_header.MomsPct = 0.00m;
                    }
                    else _purch_header.MomsPct = (decimal)finance_settings.default_purchases_vat;

                    int _momskode = 0;
                    // Momskode is read from its own creditor column, separately from the tax code
                    // above; a non-numeric value gives 0.
                    int.TryParse(Convert.ToString(_kredit.Rows[0]["Momskode"]), out _momskode);
                    _purch_header.Momskode = _momskode;

                    // A scanned currency is kept, and the creditor's currency only fills an empty
                    // one.
                    if (string.IsNullOrEmpty(_purch_header.Valuta)) _purch_header.Valuta = Convert.ToString(_kredit.Rows[0]["Valuta"]);


                    // From here the creditor's master data replaces the scanned values, including
                    // the scanned name, country and all bank and OCR fields, even where the
                    // creditor's field is empty.
                    _purch_header.FakKundeNr = _kredit.Rows[0]["KreditorNr"].ToString();
                    _purch_header.FakKundeNavn = _kredit.Rows[0]["Navn"].ToString();
                    _purch_header.FakKundeAtt = _kredit.Rows[0]["Kontakt"].ToString();
                    _purch_header.FakKundeAdr1 = _kredit.Rows[0]["Adresse1"].ToString();
                    _purch_header.FakKundeAdr2 = _kredit.Rows[0]["Adresse2"].ToString();
                    _purch_header.FakKundePostNr = _kredit.Rows[0]["PostNr"].ToString();
                    _purch_header.FakKundeBy = _kredit.Rows[0]["Bynavn"].ToString();
                    _purch_header.FakKundeLand = _kredit.Rows[0]["Land"].ToString();
                    _purch_header.FakKundeGruppe = _kredit.Rows[0]["Gruppe"].ToString();
                    _purch_header.BankNavn = _kredit.Rows[0]["BankNavn"].ToString();
                    _purch_header.BankRegNr = _kredit.Rows[0]["BankRegNr"].ToString();
                    _purch_header.BankKontoNr = _kredit.Rows[0]["BankKontoNr"].ToString();
                    _purch_header.BankIBAN = _kredit.Rows[0]["BankIBAN"].ToString();
                    _purch_header.BankSWITFT = _kredit.Rows[0]["BankSWITFT"].ToString();
                    bool tc = false;
                    // Only text that bool.TryParse reads as true gives true; anything else,
                    // including an empty value, gives false.
                    bool.TryParse(_kredit.Rows[0]["BankOcrLinje"].ToString(), out tc);
                    _purch_header.DanOCRLinje = tc;
                    _purch_header.BankOcrArtId = _kredit.Rows[0]["BankOcrArtId"].ToString();
                    _purch_header.BankCreditorNoOCR = _kredit.Rows[0]["BankCreditorNoOCR"].ToString();

                }
                else
                {
                    // Without a creditor, Momskode comes from default_sales_vat and the currency
                    // is set to the company's standard currency, replacing any scanned currency;
                    // tax_code and MomsPct are not set on this path.
                    _purch_header.Momskode = finance_settings.default_sales_vat;
                    _purch_header.Valuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                }
                _purch_header.added_from = "4";

                //Hent line_items
                _errorStep = "6";
                List<line_items> _line_items = item_data.line_items;

                //Hent standard-post oplysninger
                int _standard_posting_type = 0;
                string _standard_posting_number = "";
                int _scan_mode = 0;
                

                // The creditor's posting defaults are a line type, a product or account number and
                // a mode. Without a creditor they stay 0 and empty, so every line falls back to
                // the default product and mode 4 cannot be chosen.
                if (_kredit.Rows.Count != 0)
                {
                    object type = _kredit.Rows[0]["invoice_line_type"];
                    object modus = _kredit.Rows[0]["invoice_line_action"];

                    int.TryParse(Convert.ToString(type), out _standard_posting_type);
                    _standard_posting_number = Convert.ToString(_kredit.Rows[0]["invoice_line_number"]);
                    int.TryParse(Convert.ToString(modus), out _scan_mode);
                }

                // A new table replaces whatever the caller passed in, so the caller gets these
                // columns even when no rows are added.
                dt_lines = new DataTable();
                dt_lines.Columns.Add("Company", typeof(Int32));
                dt_lines.Columns.Add("BilagsNr", typeof(Int32));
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
                dt_lines.Columns.Add("Proj_hvd_id", typeof(Int32));
                dt_lines.Columns.Add("arbj_proj_type", typeof(Int32));
                dt_lines.Columns.Add("Note", typeof(string));
                dt_lines.Columns.Add("MarkThis", typeof(Boolean));
                dt_lines.Columns.Add("Id", typeof(Int32));


                _errorStep = "7";
                // Mode 4 always gives a single row for the whole invoice, whatever the line items;
                // any other mode gives one row per line item, and with no line items and a mode
                // other than 4 the table stays empty.
                if (_line_items.Count != 0 && _scan_mode != 4)
                {
                    #region Ikke pr. faktura
                    _errorStep = "8";
                    foreach (line_items item in _line_items)
                    {
                        // Each row starts with the active company and BilagsNr 0, and
                        // LeveringsDato takes the header's BilagsDato string.
                        DataRow dr = dt_lines.NewRow();
                        dr["Company"] = GlobalVar.ActiveId;
                        dr["BilagsNr"] = 0;
                        dr["MarkThis"] = false;
                        dr["LeveringsDato"] = _purch_header.BilagsDato;

                        // First choice of line type and number, which a scanned article number may
                        // replace later. A creditor default needs a positive type and a non-empty
                        // number. Mode 1 uses both as they are; mode 2 checks a type-1 number
                        // against the products, keeps a type-2 number as it is, and turns any
                        // other type into a type-1 line on the default product; every other mode,
                        // and a missing default, gives a type-1 line on the default product.
                        if(_standard_posting_type > 0 && !string.IsNullOrEmpty(_standard_posting_number))
                        {
                            switch (_scan_mode)
                            {
                                case 1:
                                    dr["LinieType"] = _standard_posting_type;
                                    dr["VareNr"] = _standard_posting_number;
                                    break;
                                case 2:
                                    dr["LinieType"] = _standard_posting_type;
                                    if (_standard_posting_type == 1)
                                    {
                                        DataTable _product = db_products_func.get_product_by_no(_standard_posting_number, true, conn.da, conn.cn);
                                        if (_product.Rows.Count > 0) dr["VareNr"] = _product.Rows[0]["VareNr"].ToString();
                                        else dr["VareNr"] = company_settings.doc_scan_default_product;
                                    }
                                    else if (_standard_posting_type == 2)
                                    {
                                        dr["VareNr"] = _standard_posting_number;
                                    }
                                    else
                                    {
                                        dr["LinieType"] = 1;
                                        dr["VareNr"] = company_settings.doc_scan_default_product;
                                    }
                                    break;
                                default:
                                    dr["LinieType"] = 1;
                                    dr["VareNr"] = company_settings.doc_scan_default_product;
                                    break;
                            }
                        } 
                        else
                        {
                            dr["LinieType"] = 1;
                            dr["VareNr"] = company_settings.doc_scan_default_product;
                        }

                        // Starting values for lines whose scan lacks these fields; with quantity 1
                        // and price 0, a line with no scanned numbers keeps a total of 0.
                        dr["Betegnelse"] = "";
                        dr["Antal"] = 1;
                        dr["Pris"] = 0;
                        dr["Ialt"] = 0;
                        dr["RabatPct"] = 0;
                        dr["MomsPct"] = 0;

                        // Flags for the numeric fields the scan supplied; the steps after the loop
                        // use them to decide whether the unit price or the discount is derived
                        // from the others. A field that is present but fails to parse still sets
                        // its flag, with a value of 0, or 1 for the quantity.
                        bool _Exist_Amount = false;
                        bool _Exist_UnitPrice = false;
                        bool _Exist_Discount = false;
                        bool _Exist_Total = false;
                        decimal _Amount = 1.00m;
                        decimal _UnitPrice = 0.00m;
                        decimal _Discount = 0.00m;
                        decimal _Total = 0.00m;
                        decimal _Vat = 0.00m;
                        // Fields apply in the order the scan lists them, so when both article
                        // number codes appear, whichever comes later decides VareNr.
                        foreach (var line_field in item.fields)
                        {
                            switch (line_field.code)
                            {
                                // Stores the supplier's article number and looks it up among the
                                // products, replacing the product chosen above, or using the
                                // default product when nothing matches; the line type is left as
                                // it was.
                                case "article_number_org":
                                    if (!string.IsNullOrEmpty(line_field.value))
                                    {
                                        dr["supplier_no1"] = line_field.value;
                                        DataTable _product = db_products_func.get_product_by_no(line_field.value, true, conn.da, conn.cn);
                                        if (_product.Rows.Count > 0) dr["VareNr"] = _product.Rows[0]["VareNr"].ToString();
                                        else dr["VareNr"] =company_settings.doc_scan_default_product; 
                                    }
                                    break;
                                // In mode 1 the creditor's number stays and only the line type is
                                // set. In mode 2 a product found by the scanned number wins as a
                                // type-1 line, otherwise the same fallback as for the first choice
                                // applies. Other modes, and a missing creditor default, make a
                                // type-1 line on the product found by the scanned number or on the
                                // default product.
                                case "article_number":
                                    if (!string.IsNullOrEmpty(line_field.value))
                                    {
                                        dr["supplier_no1"] = line_field.value;

                                        if (_standard_posting_type > 0 && !string.IsNullOrEmpty(_standard_posting_number))
                                        {
                                            dr["LinieType"] = _standard_posting_type;
                                            switch (_scan_mode)
                                            {
                                                case 1:
                                                    break;
                                                case 2:
                                                    DataTable _product2 = db_products_func.get_product_by_no(line_field.value, true, conn.da, conn.cn);
                                                    if (_product2.Rows.Count > 0)
                                                    {
                                                        dr["LinieType"] = 1;
                                                        dr["VareNr"] = _product2.Rows[0]["VareNr"].ToString();
                                                    }
                                                    else {
                                                        if (_standard_posting_type == 1)
                                                        {
                                                            DataTable _product = db_products_func.get_product_by_no(_standard_posting_number, true, conn.da, conn.cn);
                                                            if (_product.Rows.Count > 0) dr["VareNr"] = _product.Rows[0]["VareNr"].ToString();
                                                            else dr["VareNr"] = company_settings.doc_scan_default_product;
                                                        }
                                                        else if (_standard_posting_type == 2)
                                                        {
                                                            dr["VareNr"] = _standard_posting_number;
                                                        }
                                                        else
                                                        {
                                                            dr["LinieType"] = 1;
                                                            dr["VareNr"] = company_settings.doc_scan_default_product;
                                                        }
                                                    }
                                                    break;
                                                default:
                                                    dr["LinieType"] = 1;
                                                    DataTable _product3 = db_products_func.get_product_by_no(line_field.value, true, conn.da, conn.cn);
                                                    if (_product3.Rows.Count > 0) dr["VareNr"] = _product3.Rows[0]["VareNr"].ToString();
                                                    else dr["VareNr"] = company_settings.doc_scan_default_product;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            dr["LinieType"] = 1;
                                            DataTable _product = db_products_func.get_product_by_no(line_field.value, true, conn.da, conn.cn);
                                            if (_product.Rows.Count > 0) dr["VareNr"] = _product.Rows[0]["VareNr"].ToString();
                                            else dr["VareNr"] = company_settings.doc_scan_default_product;
                                        }
                                    }
                                    break;
                                case "description":
                                    // Overwritten below when the description is rebuilt, where
                                    // this scanned text is one of the inputs.
                                    dr["Betegnelse"] = line_field.value;
                                    break;
                                case "quantity":
                                    _Exist_Amount = true;
                                    // The dot is swapped for a comma before parsing with the
                                    // current culture; "2.5" becomes "2,5", which a culture with
                                    // comma decimals reads as 2.5. A value that fails to parse
                                    // gives 0.
                                    string _Amount_tmp = line_field.value.Replace(".", ",");
                                    decimal.TryParse(Convert.ToString(_Amount_tmp), out _Amount);
                                    // A quantity of 0, or one that failed to parse, becomes 1,
                                    // which also keeps the divisions by _Amount below away from
                                    // zero.
                                    if (_Amount == 0) _Amount = 1;
                                    dr["Antal"] = _Amount;
                                    break;
                                case "unit_price":
                                    _Exist_UnitPrice = true;
                                    string _UnitPrice_tmp = line_field.value.Replace(".", ",");
                                    decimal.TryParse(Convert.ToString(_UnitPrice_tmp), out _UnitPrice);
                                    dr["Pris"] = _UnitPrice;
                                    break;
                                case "discount_percentage":
                                    _Exist_Discount = true;
                                    string _Discount_tmp = line_field.value.Replace(".", ",");
                                    decimal.TryParse(Convert.ToString(_Discount_tmp), out _Discount);
                                    // A scanned discount of -10 is stored as 10.
                                    _Discount = Math.Abs(_Discount);
                                    dr["RabatPct"] = _Discount;
                                    break;
                                case "amount":
                                    _Exist_Total = true;
                                    string _Total_tmp = line_field.value.Replace(".", ",");
                                    decimal.TryParse(Convert.ToString(_Total_tmp), out _Total);
                                    dr["Ialt"] = _Total;
                                    break;
                                case "vat_percentage_scanned":
                                    string _Vat_tmp = line_field.value.Replace(".", ",");
                                    decimal.TryParse(Convert.ToString(_Vat_tmp), out _Vat);
                                    dr["MomsPct"] = _Vat;
                                    break;
                            }
                        }
                        // Built from the header's creditor, voucher, reference and requisition
                        // numbers, the line type of the creditor default rather than this row's
                        // LinieType, the row's product number and the scanned description.
                        dr["Betegnelse"] = PurchaseFunctions.BuildProductlineDescription(_purch_header.FakKundeNr, _purch_header.KreBilagsNr, _purch_header.KundeReference, _purch_header.requisition_number, _standard_posting_type, Convert.ToString(dr["VareNr"]), Convert.ToString(dr["Betegnelse"]));

                        int _TaxCode = 0;
                        int _LineType = 0;
                        decimal _LineTotal = 0;

                        int.TryParse(Convert.ToString(_purch_header.tax_code), out _TaxCode);
                        int.TryParse(Convert.ToString(dr["LinieType"]), out _LineType);
                        // Read before the price and sign changes below, so SetLineVAT gets the
                        // total as scanned, not a value written to Ialt later.
                        decimal.TryParse(Convert.ToString(dr["Ialt"]), out _LineTotal);

                        int LineVatCode = 0;
                        decimal _LineVat = 0;
                        decimal _VatAmount = 0;
                        // The VAT code and rate depend on the creditor default, not on this row's
                        // line type. For type 2 the default number is parsed as a finance account,
                        // and its tax code and that code's rate are used, with rate 0 when the
                        // code has no match; an account that does not exist leaves code and rate
                        // at 0. For any other type the header's tax code and the scanned VAT
                        // percentage are used.
                        if (_standard_posting_type == 2)
                        {
                            DataTable _GLAccount = new DataTable();
                            int _glnr = 0;
                            int.TryParse(_standard_posting_number, out _glnr);
                            _GLAccount = db_finance_accounts_func.get_finance_account(_glnr, conn.da);
                            if (_GLAccount.Rows.Count != 0)
                            {
                                int.TryParse(Convert.ToString(_GLAccount.Rows[0]["tax_code"]), out LineVatCode);
                                tax_code _GLTax = InMemoryLists.VatCodes().Where(w => w.id == LineVatCode).FirstOrDefault();
                                decimal.TryParse(Convert.ToString(_GLTax?.vat_rate), out _LineVat);
                            }
                        }
                        else
                        {
                            int.TryParse(Convert.ToString(_purch_header.tax_code), out LineVatCode);
                            decimal.TryParse(Convert.ToString(dr["MomsPct"]), out _LineVat);
                        }

                        _errorStep = "8.1";
                        // Applies only when the scan gave a quantity and a total but no unit
                        // price.
                        if (!_Exist_UnitPrice && _Exist_Amount && _Exist_Total && _Discount != 100)
                        {
                            _errorStep = "8.11";
                            // Back-solves the unit price from the line total, discount and
                            // quantity. Example: total 90, discount 10, quantity 2 gives 90 / 0.9
                            // / 2 = 50. A quantity of 0 never gets here, because a parsed 0 was
                            // reset to 1, and a discount of 100 leaves the price as it is.
                            _UnitPrice = _Total / ((100 - _Discount) / 100) / _Amount;
                            dr["Pris"] = _UnitPrice;
                        }
                        else if (!_Exist_Discount && _Exist_UnitPrice && _Exist_Total)
                        {
                            _errorStep = "8.12";
                            // Derives the discount from the line total and the undiscounted
                            // amount. Example: quantity 2 at 50 with total 90 gives (1 - 90/100) *
                            // 100 = 10. If quantity times unit price is 0, the discount is 0.
                            if (_Amount * _UnitPrice != 0 && _Total != (_Amount * _UnitPrice)){
                                _Discount = (1 - (_Total / (_Amount * _UnitPrice))) * 100;                                
                            }
                            else _Discount = 0m;

                            dr["RabatPct"] = _Discount;
                        }

                        // Example of how this check follows the two steps above: quantity 2, unit
                        // price 50, total 90. If no discount was scanned, 8.12 sets it to 10, 2 *
                        // 50 * 0.9 = 90, and the price stays 50. If a discount of 0 was scanned,
                        // 100 differs from 90 and the price becomes 45.
                        _errorStep = "8.2";
                        // This compares a scanned total with quantity * price after discount, and
                        // recomputes the unit price from the total when they differ.
                        if(_Exist_Total && _Discount != 100 && _Total != (_Amount * _UnitPrice * ((100 - _Discount) / 100)))
                        {
                            _errorStep = "8.21";
                            // Same formula as the 8.11 step.
                            _UnitPrice = _Total / ((100 - _Discount) / 100) / _Amount;
                            dr["Pris"] = _UnitPrice;
                        }     
                        
                        // A negative unit price moves the sign to the quantity: quantity 2, price
                        // -50 and total -100 become quantity -2, price 50 and total -100. The
                        // quantity is read back from the row and made negative whatever its sign
                        // was.
                        if(_UnitPrice < 0)
                        {
                            object _Amount_unit = dr["Antal"];
                            decimal.TryParse(Convert.ToString(_Amount_unit), out _Amount);
                            _Amount = Math.Abs(_Amount) * (-1);
                            dr["Antal"] = _Amount;

                            _UnitPrice = Math.Abs(_UnitPrice);
                            dr["Pris"] = _UnitPrice;

                            _Total = Math.Abs(_Total) * (-1);
                            dr["Ialt"] = _Total;
                        }

                        // Takes the header tax code, the line type, the total read earlier and the
                        // product number; the code, rate and VAT amount it leaves in the three ref
                        // variables are then written to the row.
                        PurchaseFunctions.SetLineVAT(_TaxCode, _LineType, _LineTotal,Convert.ToString(dr["VareNr"]), ref LineVatCode, ref _LineVat, ref _VatAmount);
                        dr["tax_code"] = LineVatCode;
                        dr["MomsPct"] = _LineVat;
                        dr["Moms"] = _VatAmount;
                        

                        dt_lines.Rows.Add(dr);
                    }
                    _errorStep = "9";
                    #endregion
                }
                else if (_scan_mode == 4)
                {
                    #region Pr. faktura
                    // Mode 4 can only come from a creditor row, since _scan_mode stays 0 without
                    // one, so the header's MomsPct has already been set by the creditor branch.
                    _errorStep = "10";
                    DataRow dr = dt_lines.NewRow();
                    dr["Company"] =GlobalVar.ActiveId;
                    dr["BilagsNr"] = 0;
                    dr["LeveringsDato"] = _purch_header.BilagsDato;

                    // Used when no creditor posting default applies: a type-1 line on the default
                    // product, whose name becomes the description input.
                    int _posting_type = 1;
                    string _posting_no = company_settings.doc_scan_default_product;
                    string _posting_desc = "";

                    if (_standard_posting_type > 0 && !string.IsNullOrEmpty(_standard_posting_number))
                    {
                        switch (_scan_mode)
                        {
                            case 1:
                                _posting_type = _standard_posting_type;
                                _posting_no = _standard_posting_number;
                                if (_standard_posting_type == 1)
                                {
                                    DataTable _product = db_products_func.get_product_by_no(_posting_no, true, conn.da, conn.cn);
                                    if (_product.Rows.Count != 0) _posting_desc = Convert.ToString(_product.Rows[0]["Navn"]);
                                }
                                else if (_standard_posting_type == 2)
                                {
                                    _posting_no = _standard_posting_number;
                                    int _glnr = 0;
                                    int.TryParse(Convert.ToString(_posting_no), out _glnr);
                                    DataTable _GLAccount = db_finance_accounts_func.get_finance_account(_glnr, conn.da);
                                    if (_GLAccount.Rows.Count != 0) _posting_desc = Convert.ToString(_GLAccount.Rows[0]["Beskrivelse"]);
                                }
                                break;
                            case 2:
                                _posting_type = _standard_posting_type;
                                if (_standard_posting_type == 1)
                                {
                                    DataTable _product = db_products_func.get_product_by_no(_standard_posting_number, true, conn.da, conn.cn);
                                    if (_product.Rows.Count > 0)
                                    {
                                        _posting_no = _product.Rows[0]["VareNr"].ToString();
                                        _posting_desc = Convert.ToString(_product.Rows[0]["Navn"]);
                                    }
                                    else
                                    {
                                        _posting_no = company_settings.doc_scan_default_product;
                                        DataTable _def_product = db_products_func.get_product_by_no(_posting_no, true, conn.da, conn.cn);
                                        if (_def_product.Rows.Count != 0) _posting_desc = Convert.ToString(_def_product.Rows[0]["Navn"]);
                                    }
                                }
                                else if (_standard_posting_type == 2)
                                {
                                    _posting_no = _standard_posting_number;
                                    int _glnr = 0;
                                    int.TryParse(Convert.ToString(_posting_no), out _glnr);
                                    DataTable _GLAccount = db_finance_accounts_func.get_finance_account(_glnr, conn.da);
                                    if (_GLAccount.Rows.Count != 0) _posting_desc = Convert.ToString(_GLAccount.Rows[0]["Beskrivelse"]);
                                }
                                else
                                {
                                    _posting_type = 1;
                                    _posting_no = company_settings.doc_scan_default_product;
                                    DataTable _product = db_products_func.get_product_by_no(_posting_no, true, conn.da, conn.cn);
                                    if (_product.Rows.Count != 0) _posting_desc = Convert.ToString(_product.Rows[0]["Navn"]);
                                }
                                break;
                            // For mode 4, a type-1 default is looked up among the products, with
                            // the default product used when it is absent; a type-2 default is used
                            // as a finance account number, with the account's Beskrivelse as the
                            // description input; any other type becomes a type-1 line on the
                            // default product. Only the product or account name is taken, not a
                            // price.
                            case 4:
                                _posting_type = _standard_posting_type;
                                if (_standard_posting_type == 1)
                                {
                                    DataTable _product = db_products_func.get_product_by_no(_standard_posting_number, true, conn.da, conn.cn);
                                    if (_product.Rows.Count > 0)
                                    {
                                        _posting_no = _product.Rows[0]["VareNr"].ToString();
                                        _posting_desc = Convert.ToString(_product.Rows[0]["Navn"]);
                                    }
                                    else
                                    {
                                        _posting_no = Landaro.Parameters.company_settings.doc_scan_default_product;
                                        DataTable _def_product = db_products_func.get_product_by_no(_posting_no, true, conn.da, conn.cn);
                                        if (_def_product.Rows.Count != 0) _posting_desc = Convert.ToString(_def_product.Rows[0]["Navn"]);
                                    }
                                }
                                else if (_standard_posting_type == 2)
                                {
                                    _posting_no = _standard_posting_number;
                                    int _glnr = 0;
                                    int.TryParse(Convert.ToString(_posting_no), out _glnr);
                                    DataTable _GLAccount = db_finance_accounts_func.get_finance_account(_glnr, conn.da);
                                    if (_GLAccount.Rows.Count != 0) _posting_desc = Convert.ToString(_GLAccount.Rows[0]["Beskrivelse"]);
                                }
                                else
                                {
                                    _posting_type = 1;
                                    _posting_no = company_settings.doc_scan_default_product;
                                    DataTable _product = db_products_func.get_product_by_no(_posting_no, true, conn.da, conn.cn);
                                    if (_product.Rows.Count != 0) _posting_desc = Convert.ToString(_product.Rows[0]["Navn"]);
                                }
                                break;
                            default:
                                _posting_type = 1;
                                _posting_no = company_settings.doc_scan_default_product;
                                DataTable _product2 = db_products_func.get_product_by_no(_posting_no, true, conn.da, conn.cn);
                                if (_product2.Rows.Count != 0) _posting_desc = Convert.ToString(_product2.Rows[0]["Navn"]);
                                break;
                        }
                    }
                    else
                    {
                        _posting_type = 1;
                        _posting_no = company_settings.doc_scan_default_product;
                        DataTable _product = db_products_func.get_product_by_no(_posting_no, true, conn.da, conn.cn);
                        if (_product.Rows.Count != 0) _posting_desc = Convert.ToString(_product.Rows[0]["Navn"]);
                    }

                    dr["LinieType"] = _posting_type;
                    dr["VareNr"] = _posting_no;
                    // Unlike the per-line rows, this passes the resolved line type and the product
                    // or account name.
                    dr["Betegnelse"] = PurchaseFunctions.BuildProductlineDescription(_purch_header.FakKundeNr, _purch_header.KreBilagsNr, _purch_header.KundeReference, _purch_header.requisition_number, _posting_type, _posting_no, _posting_desc);
                    dr["Antal"] = 1;
                    dr["Pris"] = 0;
                    dr["Ialt"] = 0;
                    dr["RabatPct"] = 0;
                    dr["MomsPct"] = 0;
                    // The row carries the header's tax code and VAT rate, and no SetLineVAT call
                    // is made for it.
                    dr["tax_code"] = _purch_header.tax_code;
                    dr["MomsPct"] = _purch_header.MomsPct;

                    decimal _Total = 0m;
                    // The header's total including VAT is the only amount used here; its dot is
                    // swapped for a comma before parsing, as for the line values, and a failed
                    // parse gives 0.
                    decimal.TryParse(_purch_header.Ialt.Replace(".", ","), out _Total);
                    _errorStep = "10.1";
                    // Takes the VAT out of the gross total: 125 at 25% gives 125 / 125 * 100 =
                    // 100, and a rate of 0 leaves the total unchanged. Price and total are equal
                    // because the quantity is 1.
                    dr["Pris"] = (_Total / (100 + _purch_header.MomsPct)) * 100;
                    dr["Ialt"] = (_Total / (100 + _purch_header.MomsPct)) * 100;

                    object _UnitPrice = dr["Pris"];
                    decimal _A_UnitPrice = 0.00m;
                    decimal.TryParse(Convert.ToString(_UnitPrice), out _A_UnitPrice);
                    // A negative net amount moves the sign to the quantity: a total of -125 at 25%
                    // gives price 100 and quantity -1, while Ialt stays -100.
                    if (_A_UnitPrice < 0)
                    {
                        _A_UnitPrice = Math.Abs(_A_UnitPrice);
                        object _Amount_unit = dr["Antal"];
                        decimal _Amount = 0.00m;
                        decimal.TryParse(Convert.ToString(_Amount_unit), out _Amount);
                        _Amount = _Amount * (-1);
                        dr["Pris"] = Math.Abs(_A_UnitPrice);
                        dr["Antal"] = _Amount;
                    }
                    dt_lines.Rows.Add(dr);

                    _errorStep = "11";
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // The log carries the voucher id and the last _errorStep; the caller gets the
                // header as far as it was filled and carries on with it.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "paperflow_add_annex.cs SetPaperflowVoucherData (#FULL)", ex, "voucher_id: " + VoucherId.ToString() + Environment.NewLine + "ErrorStep: " + _errorStep);
            }

            return _purch_header;
        }
    }
}
