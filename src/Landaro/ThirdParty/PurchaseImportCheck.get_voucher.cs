/*
 * Loads one scanned voucher from the Bilagscan API into the purchase import form. For each voucher
 * record returned, it stores the PDF bytes, shows the scan status and maps the scanned header
 * fields into a new purchase_invoice_header, then looks the supplier up as a creditor by creditor
 * number and, failing that, by VAT registration number. A found creditor row supplies form values,
 * the VAT code and the line settings (invoice_line_type, invoice_line_number, invoice_line_action)
 * that decide how scanned lines become rows in the shared dt_lines table. Action 4 replaces the
 * scanned lines with one line built from the voucher total; otherwise each scanned line gets an
 * item number, price, discount and VAT. GridFinalLines is then bound to dt_lines. One database
 * connection serves every lookup, and any exception is logged instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.ThirdParty
{
    public partial class PurchaseImportCheck : Form
    {
        /// <summary>
        /// Fills current_header, the header controls and dt_lines from the voucher with this scan
        /// id. It returns nothing; its results are the form state it leaves behind. If it fails
        /// part way, the controls and rows set before the failure stay as they are.
        /// </summary>
        private void get_voucher(int voucher_id)
        {
            // Everything, including the API calls, runs inside this try, so a failure anywhere
            // ends the load and only reaches the error log below.
            try
            {
                // Every record returned for the id is processed in turn, and each one rebuilds
                // current_header. An empty list leaves the form untouched and never binds the
                // grid.
                List<Bilagscan.get_vouchers_list> list = ThirdParty.Bilagscan.BilagScan_APIs.get_voucher_on_id(voucher_id);
                // A single connection is opened for the whole load; its con.da and con.cn are
                // handed to every creditor, product and finance account lookup below, and it is
                // disposed when the loop ends.
                using (DAL.db_conn con = new DAL.db_conn())
                {
                    foreach (Bilagscan.get_vouchers_list item in list)
                    {
                        // The PDF is fetched with the voucher id rather than from the item, and
                        // the bytes go into the form field voucher_file_byte.
                        voucher_file_byte = ThirdParty.Bilagscan.BilagScan_APIs.get_voucher_as_pdf(voucher_id);
                        tbx_bilascan_status.Text = item.status;
                        // The raw status goes into the text box and is also passed to
                        // status_translate.
                        status_translate(item.status);
                        // Status checks compare lower-cased text, so the casing the API uses does
                        // not matter. These lines only disable buttons and never re-enable them. A
                        // null status throws here and lands in the catch block.
                        if (item.status.ToLower() == "processing_failed") buOk.Enabled = false;
                        else if (item.status.ToLower() == "hdr_processing") buIgnore.Enabled = false;
                        // HDR is shown as checked when the scan reports an HDR edit or the voucher
                        // is still in HDR processing, and as unchecked otherwise.
                        if (!string.IsNullOrEmpty(item.edited_in_hdr) || item.status.ToLower() == "hdr_processing") cb_HDR_scanning.CheckState = CheckState.Checked;
                        else cb_HDR_scanning.CheckState = CheckState.Unchecked;
                        // Each header field is matched on its code. Codes not listed in the switch
                        // are ignored, and if a code appears twice, the later value wins. All
                        // values are copied as raw strings with no parsing.
                        List<Bilagscan.header_fields> head_fields = item.header_fields;
                        // A fresh header per record, so no value from an earlier record or voucher
                        // carries over into this one.
                        current_header = new purchase_invoice_header();
                        current_header.scan_id = Convert.ToString(voucher_id);
                        // Starts empty so the Rows.Count checks below see zero rows when there is
                        // no creditor number or VAT number to search on.
                        DataTable dt_creditor = new DataTable();
                        foreach (Bilagscan.header_fields f in head_fields)
                        {
                            switch (f.code)
                            {
                                case "voucher_type":
                                    current_header.BilagsType = f.value;
                                    break;
                                case "total_amount_incl_vat":
                                    current_header.Ialt = f.value;
                                    break;
                                case "currency":
                                    current_header.Valuta = f.value;
                                    break;
                                case "voucher_number":
                                    current_header.KreBilagsNr = f.value;
                                    break;
                                case "invoice_date":
                                    current_header.BilagsDato = f.value;
                                    break;
                                case "total_vat_amount_scanned":
                                    current_header.Moms = f.value;
                                    break;
                                case "payment_code_id":
                                    current_header.BankOcrArtId = f.value;
                                    break;
                                case "payment_id":
                                    current_header.FIK_ID = f.value;
                                    break;
                                case "joint_payment_id":
                                    current_header.BankCreditorNoOCR = f.value;
                                    break;
                                case "payment_date":
                                    current_header.ForfaldsDato = f.value;
                                    break;
                                case "creditor_number":
                                    current_header.FakKundeNr = f.value;
                                    break;
                                case "company_vat_reg_no":
                                    current_header.SECVR = f.value;
                                    break;
                                case "company_name":
                                    current_header.FakKundeNavn = f.value;
                                    break;
                                case "total_amount_excl_vat":
                                    current_header.Subtotal = f.value;
                                    break;
                                case "country":
                                    current_header.FakKundeLand = f.value;
                                    break;
                                case "order_number":
                                    current_header.OrdreReference = f.value;
                                    break;
                                case "reference":
                                    current_header.KundeReference = f.value;
                                    break;
                                case "payment_reg_number":
                                    current_header.BankRegNr = f.value;
                                    break;
                                case "payment_account_number":
                                    current_header.BankKontoNr = f.value;
                                    break;
                                case "payment_iban":
                                    current_header.BankIBAN = f.value;
                                    break;
                                case "payment_swift_bic":
                                    current_header.BankSWITFT = f.value;
                                    break;
                                case "requisition_number":
                                    current_header.requisition_number = f.value;
                                    break;
                            };
                        }
                        // The requisition number falls back first to the supplier's voucher number
                        // and then to the order number, whichever is the first non-empty one.
                        // Example: requisition empty, voucher_number empty, order_number "A17"
                        // gives "A17".
                        if (string.IsNullOrEmpty(current_header.requisition_number)) current_header.requisition_number = current_header.KreBilagsNr;
                        if (string.IsNullOrEmpty(current_header.requisition_number)) current_header.requisition_number = current_header.OrdreReference;
                        // Truncated to 50 characters. If all three sources were empty the value is
                        // still null and is left as it is.
                        if (current_header.requisition_number?.Length > 50) current_header.requisition_number = current_header.requisition_number.Substring(0, 50);
                        dt_creditor = new DataTable();
                        // The creditor is looked up by the scanned creditor number first. Only
                        // when that finds nothing, or there was no number, is the VAT registration
                        // number tried through the same lookup.
                        if (!string.IsNullOrEmpty(current_header.FakKundeNr)) dt_creditor = DAL.db_creditor_func.get_creditor(current_header.FakKundeNr, true, Utilities.active_status.all, con.da);
                        if (dt_creditor.Rows.Count == 0 && !string.IsNullOrEmpty(current_header.SECVR)) dt_creditor = DAL.db_creditor_func.get_creditor(current_header.SECVR, true, Utilities.active_status.all, con.da);
                        // When the scan had no creditor number but the VAT lookup found a
                        // creditor, its KreditorNr is taken so that later steps and the line
                        // descriptions use it.
                        if (string.IsNullOrEmpty(current_header.FakKundeNr) && dt_creditor.Rows.Count != 0) current_header.FakKundeNr = dt_creditor.Rows[0]["KreditorNr"].ToString();
                        // Creditor found: the VAT code, VAT type and payment data come from the
                        // creditor row, and the scanned bank values are not shown in this branch.
                        if (dt_creditor.Rows.Count != 0)
                        {
                            // Unparsable or DBNull values become 0 through TryParse.
                            int.TryParse(Convert.ToString(dt_creditor.Rows[0]["vat_code"]), out int tax_code);
                            current_header.tax_code = tax_code;
                            int.TryParse(Convert.ToString(dt_creditor.Rows[0]["Momskode"]), out int Momskode);
                            current_header.Momskode = Momskode;
                            // The creditor's currency is used only when the scan did not report
                            // one.
                            if (string.IsNullOrEmpty(current_header.Valuta)) current_header.Valuta = Convert.ToString(dt_creditor.Rows[0]["Valuta"]);
                            cbFakKundeNr.Text = dt_creditor.Rows[0]["KreditorNr"].ToString();
                            tbFakNavn.Text = dt_creditor.Rows[0]["Navn"].ToString();
                            tbFakAtt.Text = dt_creditor.Rows[0]["Kontakt"].ToString();
                            tbFakAdr1.Text = dt_creditor.Rows[0]["Adresse1"].ToString();
                            tbFakAdr2.Text = dt_creditor.Rows[0]["Adresse2"].ToString();
                            tbFakPostNr.Text = dt_creditor.Rows[0]["PostNr"].ToString();
                            tbFakBy.Text = dt_creditor.Rows[0]["Bynavn"].ToString();
                            // The row stores a country value that get_county_name turns into the
                            // text shown.
                            tbFakLand.Text = DAL.DBLandFunc.get_county_name(dt_creditor.Rows[0]["Land"].ToString());
                            tbFakKundeGruppe.Text = dt_creditor.Rows[0]["Gruppe"].ToString();
                            tbFakCVR.Text = current_header.SECVR;
                            CurrencyLabel = current_header.Valuta;
                            tbFakValuta.Text = current_header.Valuta;
                            // The payment terms come from the creditor and are locked against
                            // editing.
                            cbBetaling.Value = dt_creditor.Rows[0]["Betalingskode"].ToString();
                            cbBetaling.ReadOnly = true;
                            tbBankNavn.Text = dt_creditor.Rows[0]["BankNavn"].ToString();
                            tbBankRegNr.Text = dt_creditor.Rows[0]["BankRegNr"].ToString();
                            tbBankkonto.Text = dt_creditor.Rows[0]["BankKontoNr"].ToString();
                            tbBankIBAN.Text = dt_creditor.Rows[0]["BankIBAN"].ToString();
                            tbBankSWITFT.Text = dt_creditor.Rows[0]["BankSWITFT"].ToString();
                            // BankOcrLinje must parse as a boolean text ("True"/"False"); anything
                            // else leaves the box unchecked.
                            bool.TryParse(dt_creditor.Rows[0]["BankOcrLinje"].ToString(), out bool ocr);
                            cbDanOCRLinje.Checked = ocr;
                            cbIndbetalArt.Value = dt_creditor.Rows[0]["BankOcrArtId"].ToString();
                            tbCreditorNoOCR.Text = dt_creditor.Rows[0]["BankCreditorNoOCR"].ToString();
                        }
                        else
                        {
                            // No creditor: the default sales VAT and the active standard currency
                            // replace the scanned currency, and the form shows the scanned number
                            // and name with a not-found text.
                            current_header.Momskode = Parameters.finance_settings.default_sales_vat;
                            current_header.Valuta = Utilities.GlobalVar.ActiveStdValuta;
                            cbFakKundeNr.Text = current_header.FakKundeNr;
                            tbFakNavn.Text = "Kreditor findes ikke (" + current_header.FakKundeNavn + ")";
                            tbFakLand.Text = current_header.FakKundeLand;
                            // Each bank field is overwritten only when the scan gave a value;
                            // otherwise the control keeps its previous text.
                            if (!string.IsNullOrEmpty(current_header.BankNavn)) tbBankNavn.Text = current_header.BankNavn;
                            if (!string.IsNullOrEmpty(current_header.BankRegNr)) tbBankRegNr.Text = current_header.BankRegNr;
                            if (!string.IsNullOrEmpty(current_header.BankKontoNr)) tbBankkonto.Text = current_header.BankKontoNr;
                            if (!string.IsNullOrEmpty(current_header.BankIBAN)) tbBankIBAN.Text = current_header.BankIBAN;
                            if (!string.IsNullOrEmpty(current_header.BankSWITFT)) tbBankSWITFT.Text = current_header.BankSWITFT;
                            // This reads the scanned payment values of this voucher, not what the
                            // controls held before it.
                            if (!string.IsNullOrEmpty(current_header.BankOcrArtId) && !string.IsNullOrEmpty(current_header.FIK_ID) && !string.IsNullOrEmpty(current_header.BankCreditorNoOCR)) cbDanOCRLinje.Checked = true;
                            else cbDanOCRLinje.Checked = false;
                            // The scanned payment code is converted through
                            // add_annex.get_BankOcrArtId before it is selected, whereas the
                            // creditor branch selects the stored value directly.
                            if (!string.IsNullOrEmpty(current_header.BankOcrArtId)) cbIndbetalArt.Value = OIO_Purchase.add_annex.get_BankOcrArtId(current_header.BankOcrArtId);
                            if (!string.IsNullOrEmpty(current_header.BankCreditorNoOCR)) tbCreditorNoOCR.Text = current_header.BankCreditorNoOCR;
                        }
                        // The FIK value is written only when scanned, so an empty scan keeps the
                        // previous text.
                        if (!string.IsNullOrEmpty(current_header.FIK_ID)) tbFIK_ID.Text = current_header.FIK_ID;
                        tbEksterntBilagsNr.Text = current_header.KreBilagsNr;
                        // The invoice date fills both the voucher date and the delivery date.
                        cbBilagsDato.Value = current_header.BilagsDato;
                        cbLevDato.Value = current_header.BilagsDato;
                        cbForfald.Value = current_header.ForfaldsDato;
                        tbOrdreReference.Text = current_header.KundeReference;
                        tbKundeRef.Text = current_header.OrdreReference;
                        TbxRequisitionNumber.Text = current_header.requisition_number;
                        // The origin is always set to scan_untold here, and its description is
                        // what the user sees.
                        var annex_added_from = Utilities.annex_added_from.scan_untold;
                        tb_added_from.Text = annex_added_from.GetDescription();
                        tbSubtotal.Text = current_header.Subtotal;
                        tbMoms.Text = current_header.Moms;
                        tbTotal.Text = current_header.Ialt;
                        tbx_scan_id.Text = current_header.scan_id;
                        // tax_code is set only in the creditor branch above, so without a creditor
                        // this shows whatever the new header holds by default.
                        cb_vat_code.Value = current_header.tax_code;
                        List<Bilagscan.line_items> lines = item.line_items;
                        // The line settings start at 0 and empty. With no creditor they stay that
                        // way, so every scanned line falls back to line type 1 and the company's
                        // default document-scan product.
                        int invoice_line_type = 0;
                        string invoice_line_number = "";
                        int invoice_line_action = 0;
                        if (dt_creditor.Rows.Count != 0)
                        {
                            object LnType = dt_creditor.Rows[0]["invoice_line_type"];
                            // DBNull or non-numeric values parse to 0, which counts as "no
                            // setting" in the checks below.
                            int.TryParse(Convert.ToString(LnType), out invoice_line_type);
                            invoice_line_number = Convert.ToString(dt_creditor.Rows[0]["invoice_line_number"]);
                            object LnAct = dt_creditor.Rows[0]["invoice_line_action"];
                            int.TryParse(Convert.ToString(LnAct), out invoice_line_action);
                        }
                        // Scanned lines are imported one by one unless the creditor's action is 4.
                        // With no scanned lines and an action other than 4, no row is added at
                        // all.
                        if (lines.Count != 0 && invoice_line_action != 4)
                        {
                            foreach (Bilagscan.line_items scanLine in lines)
                            {
                                // dt_lines is a form-level table. Rows are appended to it here,
                                // and this method never clears it.
                                DataRow newRow = dt_lines.NewRow();
                                newRow["Company"] = Utilities.GlobalVar.ActiveId;
                                newRow["BilagsNr"] = 0;
                                newRow["MarkThis"] = false;
                                newRow["LeveringsDato"] = current_header.BilagsDato;
                                // The creditor preset applies only when both a positive line type
                                // and a non-empty line number are set. Otherwise the line starts
                                // as type 1 with the default product.
                                if (invoice_line_type > 0 && !string.IsNullOrEmpty(invoice_line_number))
                                {
                                    // Action 1 uses the creditor's type and number unchanged. With
                                    // action 2, type 1 must resolve through the product lookup (or
                                    // falls back to the default product), type 2 takes the number
                                    // as it is, and any other type becomes type 1 with the default
                                    // product. Action 0 and unknown actions use the default
                                    // product.
                                    switch (invoice_line_action)
                                    {
                                        case 1:
                                            newRow["LinieType"] = invoice_line_type;
                                            newRow["VareNr"] = invoice_line_number;
                                            break;
                                        case 2:
                                            newRow["LinieType"] = invoice_line_type;
                                            if (invoice_line_type == 1)
                                            {
                                                DataTable dt_prod = DAL.db_products_func.get_product_by_no(invoice_line_number, true, con.da, con.cn);
                                                if (dt_prod.Rows.Count > 0) newRow["VareNr"] = dt_prod.Rows[0]["VareNr"].ToString();
                                                else newRow["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                            }
                                            else if (invoice_line_type == 2)
                                            {
                                                newRow["VareNr"] = invoice_line_number;
                                            }
                                            else
                                            {
                                                newRow["LinieType"] = 1;
                                                newRow["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                            }
                                            break;
                                        case 0:
                                        default:
                                            newRow["LinieType"] = 1;
                                            newRow["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                            break;
                                    };
                                }
                                else
                                {
                                    newRow["LinieType"] = 1;
                                    newRow["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                }
                                // Defaults so that fields missing from the scan leave a usable
                                // row: quantity 1, and price, amount, discount and VAT at 0.
                                newRow["Betegnelse"] = "";
                                newRow["Antal"] = 1;
                                newRow["Pris"] = 0;
                                newRow["Ialt"] = 0;
                                newRow["RabatPct"] = 0;
                                newRow["MomsPct"] = 0;
                                // These flags record which numeric fields the scan supplied, and
                                // the derivation below decides from them which value to compute
                                // from the others.
                                bool isQty = false;
                                bool isPrice = false;
                                bool isDisc = false;
                                bool isAmount = false;
                                decimal Qty = 1, Price = 0, DiscPrcc = 0, Amount = 0;
                                // The fields are applied in scan order, so when several of them
                                // set VareNr (for example article_number_org and article_number),
                                // the last one processed wins.
                                foreach (Bilagscan.line_fields field in scanLine.fields)
                                {
                                    switch (field.code)
                                    {
                                        // article_number_org always resolves through the product
                                        // lookup and ignores the creditor settings. The line type
                                        // keeps the value chosen above.
                                        case "article_number_org":
                                            if (!string.IsNullOrEmpty(field.value))
                                            {
                                                newRow["supplier_no1"] = field.value;
                                                DataTable dt_prod = DAL.db_products_func.get_product_by_no(field.value, true, con.da, con.cn);
                                                if (dt_prod.Rows.Count > 0) newRow["VareNr"] = dt_prod.Rows[0]["VareNr"].ToString();
                                                else newRow["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                            }
                                            break;
                                        case "article_number":
                                            if (!string.IsNullOrEmpty(field.value))
                                            {
                                                newRow["supplier_no1"] = field.value;
                                                // With a creditor preset, action 1 keeps the VareNr
                                                // chosen before the field loop. Action 2 prefers a
                                                // product matching the scanned article number (as
                                                // type 1) and otherwise resolves the preset as
                                                // above. Any other action looks up the scanned
                                                // number as a type 1 product.
                                                if (invoice_line_type > 0 && !string.IsNullOrEmpty(invoice_line_number))
                                                {
                                                    newRow["LinieType"] = invoice_line_type;
                                                    switch (invoice_line_action)
                                                    {
                                                        case 1:
                                                            break;
                                                        case 2:
                                                            DataTable dt = DAL.db_products_func.get_product_by_no(field.value, true, con.da, con.cn);
                                                            if (dt.Rows.Count > 0)
                                                            {
                                                                newRow["LinieType"] = 1;
                                                                newRow["VareNr"] = dt.Rows[0]["VareNr"].ToString();
                                                            }
                                                            else
                                                            {
                                                                if (invoice_line_type == 1)
                                                                {
                                                                    DataTable dt_prod = DAL.db_products_func.get_product_by_no(invoice_line_number, true, con.da, con.cn);
                                                                    if (dt_prod.Rows.Count > 0) newRow["VareNr"] = dt_prod.Rows[0]["VareNr"].ToString();
                                                                    else newRow["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                                                }
                                                                else if (invoice_line_type == 2)
                                                                {
                                                                    newRow["VareNr"] = invoice_line_number;
                                                                }
                                                                else
                                                                {
                                                                    newRow["LinieType"] = 1;
                                                                    newRow["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                                                }
                                                            }
                                                            break;
                                                        case 0:
                                                        default:
                                                            newRow["LinieType"] = 1;
                                                            DataTable dt_prod1 = DAL.db_products_func.get_product_by_no(field.value, true, con.da, con.cn);
                                                            if (dt_prod1.Rows.Count > 0) newRow["VareNr"] = dt_prod1.Rows[0]["VareNr"].ToString();
                                                            else newRow["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                                            break;
                                                    };
                                                }
                                                else
                                                {
                                                    newRow["LinieType"] = 1;
                                                    DataTable dt_prod = DAL.db_products_func.get_product_by_no(field.value, true, con.da, con.cn);
                                                    if (dt_prod.Rows.Count > 0) newRow["VareNr"] = dt_prod.Rows[0]["VareNr"].ToString();
                                                    else newRow["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                                }
                                            }
                                            break;
                                        case "description":
                                            newRow["Betegnelse"] = field.value;
                                            break;
                                        case "quantity":
                                            isQty = true;
                                            // Dots become commas before decimal.TryParse, which
                                            // uses the current culture's separators. A value that
                                            // fails to parse, or parses to zero, leaves the
                                            // quantity at 1, so the divisions by Qty below never
                                            // divide by zero.
                                            string qty1 = field.value.Replace(".", ",");
                                            decimal.TryParse(Convert.ToString(qty1), out Qty);
                                            if (Qty == 0) Qty = 1;
                                            newRow["Antal"] = Qty;
                                            break;
                                        case "unit_price":
                                            isPrice = true;
                                            string price1 = field.value.Replace(".", ",");
                                            decimal.TryParse(Convert.ToString(price1), out Price);
                                            newRow["Pris"] = Price;
                                            break;
                                        case "discount_percentage":
                                            isDisc = true;
                                            string dis2 = field.value.Replace(".", ",");
                                            decimal.TryParse(Convert.ToString(dis2), out DiscPrcc);
                                            // Negative discounts are stored as positive
                                            // percentages.
                                            DiscPrcc = Math.Abs(DiscPrcc);
                                            newRow["RabatPct"] = DiscPrcc;
                                            break;
                                        case "amount":
                                            isAmount = true;
                                            string amt3 = field.value.Replace(".", ",");
                                            decimal.TryParse(Convert.ToString(amt3), out Amount);
                                            newRow["Ialt"] = Amount;
                                            break;
                                        case "vat_percentage_scanned":
                                            string vatl = field.value.Replace(".", ",");
                                            decimal.TryParse(Convert.ToString(vatl), out decimal moml);
                                            newRow["MomsPct"] = moml;
                                            break;
                                    }
                                }
                                // The description is built after all fields are read, so it uses
                                // the final VareNr and the scanned description together with the
                                // header references.
                                newRow["Betegnelse"] = Functions.PurchaseFunctions.BuildProductlineDescription(current_header.FakKundeNr, current_header.KreBilagsNr, current_header.KundeReference, current_header.requisition_number, invoice_line_type, Convert.ToString(newRow["VareNr"]), Convert.ToString(newRow["Betegnelse"]));
                                // accType is the header VAT code, Odftype is the final line type,
                                // and Amt is the line amount. Amt is captured before the sign
                                // handling below, so SetLineVAT receives the amount with the sign
                                // it was scanned with.
                                int.TryParse(Convert.ToString(current_header.tax_code), out int accType);
                                int.TryParse(Convert.ToString(newRow["LinieType"]), out int Odftype);
                                decimal.TryParse(Convert.ToString(newRow["Ialt"]), out decimal Amt);
                                int LineVatCode = 0;
                                decimal LineMomsAmount = 0, LineMomsPct = 0;
                                // For lines of type 2, the VAT code comes from the finance account
                                // named by invoice_line_number and the rate from the cached VAT
                                // codes. Other lines use the header VAT code and the scanned line
                                // percentage.
                                if (invoice_line_type == 2)
                                {
                                    DataTable dt_account = new DataTable();
                                    // A non-numeric line number gives account 0.
                                    int.TryParse(invoice_line_number, out int account);
                                    dt_account = DAL.db_finance_accounts_func.get_finance_account(account, con.da);
                                    if (dt_account.Rows.Count != 0)
                                    {
                                        int.TryParse(Convert.ToString(dt_account.Rows[0]["tax_code"]), out LineVatCode);

                                        // FirstOrDefault may return null if the account's tax code
                                        // is not in the cached list, and the rate is then 0.
                                        Utilities.EF.tax_code vat_rates = Functions.InMemoryLists.VatCodes().Where(w => w.id == LineVatCode).FirstOrDefault();
                                        decimal.TryParse(Convert.ToString(vat_rates?.vat_rate), out LineMomsPct);
                                    }
                                }
                                else
                                {
                                    int.TryParse(Convert.ToString(current_header.tax_code), out LineVatCode);
                                    decimal.TryParse(Convert.ToString(newRow["MomsPct"]), out LineMomsPct);
                                }
                                // No scanned price: it is derived from amount, discount and
                                // quantity. Example: amount 90, discount 10, quantity 2 gives 90 /
                                // 0.9 / 2 = 50. The check for a 100 percent discount keeps the
                                // divisor from being zero.
                                if (!isPrice && isQty && isAmount && DiscPrcc != 100)
                                {
                                    Price = Amount / (((100 - DiscPrcc) / 100)) / Qty;
                                    newRow["Pris"] = Price;
                                }
                                else if (!isDisc && isPrice && isAmount)
                                {
                                    // Price scanned but no discount: the discount is derived as (1
                                    // − amount / (qty × price)) × 100. Example: qty 2, price 50,
                                    // amount 90 gives 10. Equal values, or a zero qty × price,
                                    // give 0.
                                    if (Qty * Price != 0 && Amount != Qty * Price)
                                    {
                                        DiscPrcc = (1 - Amount / ((Qty * Price))) * 100;
                                    }
                                    else DiscPrcc = 0;
                                    newRow["RabatPct"] = DiscPrcc;
                                }
                                // This compares a scanned amount with the net of qty x price after
                                // discount, and recomputes the price from the amount when they
                                // differ.
                                if (isAmount && DiscPrcc != 100 && Amount != Qty * Price * (((100 - DiscPrcc) / 100)))
                                {
                                    Price = Amount / (((100 - DiscPrcc) / 100)) / Qty;
                                    newRow["Pris"] = Price;
                                }
                                // A negative price is turned into a negative quantity: the price
                                // becomes positive and the amount negative. Example: quantity 1,
                                // price −100, amount −100 gives Antal −1, Pris 100, Ialt −100.
                                if (Price < 0)
                                {
                                    object Qntty = newRow["Antal"];
                                    decimal.TryParse(Convert.ToString(Qntty), out Qty);
                                    Qty = Math.Abs(Qty) * -1;
                                    newRow["Antal"] = Qty;
                                    Price = Math.Abs(Price);
                                    newRow["Pris"] = Price;
                                    Amount = Math.Abs(Amount) * -1;
                                    newRow["Ialt"] = Amount;
                                }
                                // SetLineVAT receives the VAT code and rate chosen above by
                                // reference and returns the final code, rate and VAT amount, which
                                // overwrite the row values.
                                Functions.PurchaseFunctions.SetLineVAT(accType, Odftype, Amt, Convert.ToString(newRow["VareNr"]), ref LineVatCode, ref LineMomsPct, ref LineMomsAmount);
                                newRow["tax_code"] = LineVatCode;
                                newRow["MomsPct"] = LineMomsPct;
                                newRow["Moms"] = LineMomsAmount;
                                dt_lines.Rows.Add(newRow);
                            }
                        }
                        else if (invoice_line_action == 4)
                        {
                            // Action 4: the scanned lines are ignored, and one line carries the
                            // whole voucher total as a net amount.
                            DataRow newRow = dt_lines.NewRow();
                            newRow["Company"] = Utilities.GlobalVar.ActiveId;
                            newRow["BilagsNr"] = 0;
                            newRow["LeveringsDato"] = current_header.BilagsDato;
                            // Type 1 with the default document-scan product is the fallback
                            // whenever the creditor preset is incomplete or cannot be resolved.
                            int odfType = 1;
                            string prodId = Parameters.company_settings.doc_scan_default_product;
                            string prodName = "";
                            if (invoice_line_type > 0 && !string.IsNullOrEmpty(invoice_line_number))
                            {
                                switch (invoice_line_action)
                                {
                                    case 1:
                                        odfType = invoice_line_type;
                                        prodId = invoice_line_number;
                                        if (invoice_line_type == 1)
                                        {
                                            DataTable dt = DAL.db_products_func.get_product_by_no(prodId, true, con.da, con.cn);
                                            if (dt.Rows.Count != 0) prodName = Convert.ToString(dt.Rows[0]["Navn"]);
                                        }
                                        else if (invoice_line_type == 2)
                                        {
                                            prodId = invoice_line_number;
                                            int.TryParse(Convert.ToString(prodId), out int account);
                                            DataTable dt = DAL.db_finance_accounts_func.get_finance_account(account, con.da);
                                            if (dt.Rows.Count != 0) prodName = Convert.ToString(dt.Rows[0]["Beskrivelse"]);
                                        }
                                        break;
                                    case 2:
                                        odfType = invoice_line_type;
                                        if (invoice_line_type == 1)
                                        {
                                            DataTable dt_prod = DAL.db_products_func.get_product_by_no(invoice_line_number, true, con.da, con.cn);
                                            if (dt_prod.Rows.Count > 0)
                                            {
                                                prodId = dt_prod.Rows[0]["VareNr"].ToString();
                                                prodName = Convert.ToString(dt_prod.Rows[0]["Navn"]);
                                            }
                                            else
                                            {
                                                prodId = Parameters.company_settings.doc_scan_default_product;
                                                DataTable dt = DAL.db_products_func.get_product_by_no(prodId, true, con.da, con.cn);
                                                if (dt.Rows.Count != 0) prodName = Convert.ToString(dt.Rows[0]["Navn"]);
                                            }
                                        }
                                        else if (invoice_line_type == 2)
                                        {
                                            prodId = invoice_line_number;
                                            int.TryParse(Convert.ToString(prodId), out int account);
                                            DataTable dt = DAL.db_finance_accounts_func.get_finance_account(account, con.da);
                                            if (dt.Rows.Count != 0) prodName = Convert.ToString(dt.Rows[0]["Beskrivelse"]);
                                        }
                                        else
                                        {
                                            odfType = 1;
                                            prodId = Parameters.company_settings.doc_scan_default_product;
                                            DataTable dt = DAL.db_products_func.get_product_by_no(prodId, true, con.da, con.cn);
                                            if (dt.Rows.Count != 0) prodName = Convert.ToString(dt.Rows[0]["Navn"]);
                                        }
                                        break;
                                    // Type 1 takes the product's number and name, falling back to
                                    // the default product and its name when the creditor's number
                                    // is not found. Type 2 treats the number as a finance account
                                    // and uses its description. Any other type becomes type 1 with
                                    // the default product.
                                    case 4:
                                        odfType = invoice_line_type;
                                        if (invoice_line_type == 1)
                                        {
                                            DataTable dt_prod = DAL.db_products_func.get_product_by_no(invoice_line_number, true, con.da, con.cn);
                                            if (dt_prod.Rows.Count > 0)
                                            {
                                                prodId = dt_prod.Rows[0]["VareNr"].ToString();
                                                prodName = Convert.ToString(dt_prod.Rows[0]["Navn"]);
                                            }
                                            else
                                            {
                                                prodId = Parameters.company_settings.doc_scan_default_product;
                                                DataTable dt = DAL.db_products_func.get_product_by_no(prodId, true, con.da, con.cn);
                                                if (dt.Rows.Count != 0) prodName = Convert.ToString(dt.Rows[0]["Navn"]);
                                            }
                                        }
                                        else if (invoice_line_type == 2)
                                        {
                                            prodId = invoice_line_number;
                                            int.TryParse(Convert.ToString(prodId), out int account);
                                            DataTable dt = DAL.db_finance_accounts_func.get_finance_account(account, con.da);
                                            if (dt.Rows.Count != 0) prodName = Convert.ToString(dt.Rows[0]["Beskrivelse"]);
                                        }
                                        else
                                        {
                                            odfType = 1;
                                            prodId = Parameters.company_settings.doc_scan_default_product;
                                            DataTable dt = DAL.db_products_func.get_product_by_no(prodId, true, con.da, con.cn);
                                            if (dt.Rows.Count != 0) prodName = Convert.ToString(dt.Rows[0]["Navn"]);
                                        }
                                        break;
                                    case 0:
                                    default:
                                        odfType = 1;
                                        prodId = Parameters.company_settings.doc_scan_default_product;
                                        DataTable dt_prod1 = DAL.db_products_func.get_product_by_no(prodId, true, con.da, con.cn);
                                        if (dt_prod1.Rows.Count != 0) prodName = Convert.ToString(dt_prod1.Rows[0]["Navn"]);
                                        break;
                                };
                            }
                            else
                            {
                                odfType = 1;
                                prodId = Parameters.company_settings.doc_scan_default_product;
                                DataTable dt_prod1 = DAL.db_products_func.get_product_by_no(prodId, true, con.da, con.cn);
                                if (dt_prod1.Rows.Count != 0) prodName = Convert.ToString(dt_prod1.Rows[0]["Navn"]);
                            }
                            newRow["LinieType"] = odfType;
                            newRow["VareNr"] = prodId;
                            // prodName stays empty when no product or account row was found.
                            newRow["Betegnelse"] = Functions.PurchaseFunctions.BuildProductlineDescription(current_header.FakKundeNr, current_header.KreBilagsNr, current_header.KundeReference, current_header.requisition_number, odfType, prodId, prodName);
                            newRow["Antal"] = 1;
                            newRow["Pris"] = 0;
                            newRow["Ialt"] = 0;
                            newRow["RabatPct"] = 0;
                            newRow["MomsPct"] = 0;
                            // The VAT code is the header's code if it is in the cached list,
                            // otherwise the default sales VAT code.
                            Utilities.EF.tax_code vat_rates = Functions.InMemoryLists.VatCodes().Where(tc => tc.id == current_header.tax_code).FirstOrDefault();
                            if (vat_rates == null) vat_rates = Functions.InMemoryLists.VatCodes().Where(tc => tc.id == Parameters.finance_settings.default_sales_vat).FirstOrDefault();
                            if (vat_rates != null)
                            {
                                current_header.tax_code = vat_rates.id;
                                // The rate is used only for a code with a positive id and no
                                // import offset account. Every other case gets a zero of scale 2
                                // (0.00).
                                if (vat_rates.id > 0 && string.IsNullOrEmpty(vat_rates.vat_import_offset_account)) current_header.MomsPct = (vat_rates.vat_rate ?? 0);
                                else current_header.MomsPct = new decimal(0, 0, 0, false, 2);
                            }
                            else
                            {
                                current_header.MomsPct = new decimal(0, 0, 0, false, 2);
                                current_header.tax_code = Parameters.finance_settings.default_sales_vat;
                            }
                            newRow["tax_code"] = current_header.tax_code;
                            newRow["MomsPct"] = current_header.MomsPct;
                            // A missing or unparsable total gives 0.
                            decimal.TryParse((current_header.Ialt ?? "").Replace(".", ","), out decimal amount);
                            // The gross total is converted to net: amount / (100 + rate) × 100.
                            // Example: total 1250 at 25 percent gives 1250 / 125 × 100 = 1000,
                            // stored as both price and amount.
                            newRow["Pris"] = ((amount / ((100 + current_header.MomsPct)) * 100));
                            newRow["Ialt"] = ((amount / ((100 + current_header.MomsPct)) * 100));
                            object Prc = newRow["Pris"];
                            decimal.TryParse(Convert.ToString(Prc), out decimal Pr);
                            // A negative net price becomes positive with quantity −1, while Ialt
                            // keeps its negative value.
                            if (Pr < 0)
                            {
                                Pr = Math.Abs(Pr);
                                object Qntty = newRow["Antal"];
                                decimal.TryParse(Convert.ToString(Qntty), out decimal Qty);
                                Qty *= -1;
                                newRow["Pris"] = Math.Abs(Pr);
                                newRow["Antal"] = Qty;
                            }
                            dt_lines.Rows.Add(newRow);
                        }
                        // The grid is bound again after each voucher record, to the same dt_lines
                        // table.
                        GridFinalLines.DataSource = dt_lines;
                    }
                }
            }
            catch (Exception ex)
            {
                // The file-name part of the log entry is the current time with slashes, spaces and
                // colons replaced or removed. The exception is not rethrown.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseImportCheck.cs get_voucher (#FULL)", ex, "");
            }
        }
    }
}
