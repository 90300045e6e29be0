/*
 * Loads one scanned voucher from the Bilagscan service by its id and fills this purchase-invoice
 * check form with it. get_voucher fetches the voucher and its PDF, copies the scanned header
 * fields into a purchase_invoice_header, and looks up the creditor first by creditor number and
 * then by VAT registration number. It writes the creditor's defaults into the form controls, and
 * scanned payment and bank values override them where present. It then appends invoice lines to
 * the shared dt_lines table and binds that table to grid_bilagscan_lines. The lines are either one
 * row per scanned line item, with price and discount reconciled, or a single line derived from the
 * voucher total. The line-type combo layout handler reduces that combo's list to its Description
 * column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Kob
{
	public partial class Bilagscan_import_check : System.Windows.Forms.Form
	{
        #region Indbyggede felter og metoder

        /// <summary>
        /// Every step runs inside one try block, so any exception, including one from a null status
        /// or a failed lookup, stops processing at that point and goes to the error log. Controls
        /// already filled keep their new values. Rows already added to dt_lines also stay.
        /// </summary>
        private void get_voucher(int voucher_id)
        {
            try
            {
                // The service returns a list for the id and each entry is processed in turn. An
                // empty list leaves the form unchanged, and the grid is not rebound.
                List<ThirdParty.Bilagscan.get_vouchers_list> vouchers = ThirdParty.Bilagscan.BilagScan_APIs.get_voucher_on_id(voucher_id);
                // One connection object serves every creditor, product and finance-account lookup
                // below through dal.da and dal.cn. It is disposed when all vouchers have been
                // processed or an exception leaves the block.
                using (DAL.db_conn dal = new DAL.db_conn())
                {
                    foreach (ThirdParty.Bilagscan.get_vouchers_list voucher in vouchers)
                    {
                        // The PDF is fetched by the same voucher_id on each pass and stored in the
                        // form field voucher_file_byte, so after the loop the field holds the
                        // bytes from the last fetch.
                        voucher_file_byte = ThirdParty.Bilagscan.BilagScan_APIs.get_voucher_as_pdf(voucher_id);
                        tbx_bilascan_status.Text = voucher.status;
                        status_translate(voucher.status);

                        // Status checks are case-insensitive through ToLower. A failed scan
                        // disables the OK button and a voucher still in HDR processing disables
                        // the Ignore button. Neither button is re-enabled here for other statuses.
                        if (voucher.status.ToLower() == "processing_failed") buOk.Enabled = false;
                        else if (voucher.status.ToLower() == "hdr_processing") buIgnore.Enabled = false;
                        // The HDR checkbox is ticked when the voucher has any edited_in_hdr text
                        // or is still in HDR processing, and cleared otherwise.
                        if (!string.IsNullOrEmpty(voucher.edited_in_hdr) || voucher.status.ToLower() == "hdr_processing") cb_HDR_scanning.CheckState = CheckState.Checked;
                        else cb_HDR_scanning.CheckState = CheckState.Unchecked;

                        List<ThirdParty.Bilagscan.header_fields> header_fields = voucher.header_fields;
                        ThirdParty.purchase_invoice_header purch_inv_header = new ThirdParty.purchase_invoice_header();

                        // The scan id is kept as text so it can later be shown in tbx_scan_id.
                        purch_inv_header.scan_id = Convert.ToString(voucher_id);

                        foreach (ThirdParty.Bilagscan.header_fields field in header_fields)
                        {
                            // Each known scan field code is copied as raw text into one header
                            // property, and unknown codes are ignored. If a code appears twice,
                            // the later value wins. No parsing happens here, so amounts and dates
                            // stay as the service sent them.
                            switch (field.code)
                            {
                                case "voucher_type":
                                    purch_inv_header.BilagsType = field.value;
                                    break;
                                case "total_amount_incl_vat":
                                    purch_inv_header.Ialt = field.value;
                                    break;
                                case "currency":
                                    purch_inv_header.Valuta = field.value;
                                    break;
                                case "voucher_number":
                                    purch_inv_header.KreBilagsNr = field.value;
                                    break;
                                case "invoice_date":
                                    purch_inv_header.BilagsDato = field.value;
                                    break;
                                case "total_vat_amount_scanned":
                                    purch_inv_header.Moms = field.value;
                                    break;
                                case "payment_code_id":
                                    purch_inv_header.BankOcrArtId = field.value;
                                    break;
                                case "payment_id":
                                    purch_inv_header.FIK_ID = field.value;
                                    break;
                                case "joint_payment_id":
                                    purch_inv_header.BankCreditorNoOCR = field.value;
                                    break;
                                case "payment_date":
                                    purch_inv_header.ForfaldsDato = field.value;
                                    break;
                                case "creditor_number":
                                    purch_inv_header.FakKundeNr = field.value;
                                    break;
                                case "company_vat_reg_no":
                                    purch_inv_header.SECVR = field.value;
                                    break;
                                case "company_name":
                                    purch_inv_header.FakKundeNavn = field.value;
                                    break;
                                case "total_amount_excl_vat":
                                    purch_inv_header.Momspligtigt = field.value;
                                    break;
                                case "country":
                                    purch_inv_header.FakKundeLand = field.value;
                                    break;
                                case "order_number":
                                    purch_inv_header.OrdreReference = field.value;
                                    break;
                                case "reference":
                                    purch_inv_header.KundeReference = field.value;
                                    break;
                                case "payment_reg_number":
                                    purch_inv_header.BankRegNr = field.value;
                                    break;
                                case "payment_account_number":
                                    purch_inv_header.BankKontoNr = field.value;
                                    break;
                                case "payment_iban":
                                    purch_inv_header.BankIBAN = field.value;
                                    break;
                                case "payment_swift_bic":
                                    purch_inv_header.BankSWITFT = field.value;
                                    break;
                                default:
                                    break;
                            }


                        }



                        // dt starts as an empty table so that Rows.Count is 0 when no lookup runs.
                        // It is reused further down for the creditor's invoice line settings.
                        DataTable dt = new DataTable();
                        // The lookup by creditor number comes first. The VAT registration number
                        // is tried only when that number is missing or finds no row.
                        if (!string.IsNullOrEmpty(purch_inv_header.FakKundeNr)) dt = DAL.db_creditor_func.get_creditor(purch_inv_header.FakKundeNr, dal.da);
                        if (dt.Rows.Count==0 && !string.IsNullOrEmpty(purch_inv_header.SECVR)) dt = DAL.db_creditor_func.get_creditor(purch_inv_header.SECVR, dal.da);

                        // Only the first matching creditor row is used for the form and for the
                        // header's VAT code.
                        if (dt.Rows.Count != 0)
                        {
                            // A blank or non-numeric Momskode column yields 0, which later forces
                            // a VAT percentage of 0 on the single summary line.
                            Int32.TryParse(Convert.ToString(dt.Rows[0]["Momskode"]), out int moms_kode);
                            purch_inv_header.Momskode = moms_kode;
                            // The creditor's currency is used only when the scan carried no
                            // currency.
                            if (string.IsNullOrEmpty(purch_inv_header.Valuta)) purch_inv_header.Valuta = Convert.ToString(dt.Rows[0]["Valuta"]);

                            cbFakKundeNr.Text = dt.Rows[0]["KreditorNr"].ToString();
                            tbFakNavn.Text = dt.Rows[0]["Navn"].ToString();
                            tbFakAtt.Text = dt.Rows[0]["Kontakt"].ToString();
                            tbFakAdr1.Text = dt.Rows[0]["Adresse1"].ToString();
                            tbFakAdr2.Text = dt.Rows[0]["Adresse2"].ToString();
                            tbFakPostNr.Text = dt.Rows[0]["PostNr"].ToString();
                            tbFakBy.Text = dt.Rows[0]["Bynavn"].ToString();
                            // The creditor's Land value is passed through
                            // DAL.DBLandFunc.get_county_name and the result is shown in tbFakLand.
                            tbFakLand.Text = DAL.DBLandFunc.get_county_name(dt.Rows[0]["Land"].ToString());
                            tbFakKundeGruppe.Text = dt.Rows[0]["Gruppe"].ToString();
                            tbFakCVR.Text = purch_inv_header.SECVR;
                            tbFakValuta.Text = purch_inv_header.Valuta;

                            // The payment code comes from the creditor and the combo is locked.
                            // The else branch does not unlock it, so it stays read-only if a later
                            // call finds no creditor.
                            cbBetaling.Value = dt.Rows[0]["Betalingskode"].ToString();
                            cbBetaling.ReadOnly = true;
                            tbBankNavn.Text = dt.Rows[0]["BankNavn"].ToString();
                            tbBankRegNr.Text = dt.Rows[0]["BankRegNr"].ToString();
                            tbBankkonto.Text = dt.Rows[0]["BankKontoNr"].ToString();
                            tbBankIBAN.Text = dt.Rows[0]["BankIBAN"].ToString();
                            tbBankSWITFT.Text = dt.Rows[0]["BankSWITFT"].ToString();


                            bool test = false;
                            Boolean.TryParse(dt.Rows[0]["BankOcrLinje"].ToString(), out test);
                            cbDanOCRLinje.Checked = test;
                            cbIndbetalArt.Value = dt.Rows[0]["BankOcrArtId"].ToString();
                            tbCreditorNoOCR.Text = dt.Rows[0]["BankCreditorNoOCR"].ToString();
                        }
                        else
                        {
                            // Without a creditor, the system's standard VAT code and currency are
                            // used, and the standard currency replaces any scanned currency. The
                            // name box shows the scanned company name in the not-found message.
                            purch_inv_header.Momskode = GlobalVar.ActiveStdMomsKode;
                            purch_inv_header.Valuta = GlobalVar.ActiveStdValuta;
                            cbFakKundeNr.Text = purch_inv_header.FakKundeNr;
                            tbFakNavn.Text = "Kreditor findes ikke (" + purch_inv_header.FakKundeNavn + ")";
                            tbFakLand.Text = purch_inv_header.FakKundeLand;
                        }

                        tbEksterntBilagsNr.Text = purch_inv_header.KreBilagsNr;
                        // The invoice date also serves as the delivery date, in the same way that
                        // each line's Leveringsdato is set below.
                        cbBilagsDato.Value = purch_inv_header.BilagsDato;
                        cbLevDato.Value = purch_inv_header.BilagsDato;
                        // The scanned payment and bank values override the creditor defaults set
                        // above, but only when the scan supplied them. The scanned payment type
                        // code goes through add_annex.get_BankOcrArtId before it is shown.
                        if (!string.IsNullOrEmpty(purch_inv_header.BankOcrArtId)) cbIndbetalArt.Value = add_annex.get_BankOcrArtId(purch_inv_header.BankOcrArtId);
                        if (!string.IsNullOrEmpty(purch_inv_header.FIK_ID)) tbFIK_ID.Text = purch_inv_header.FIK_ID;
                        if (!string.IsNullOrEmpty(purch_inv_header.BankCreditorNoOCR)) tbCreditorNoOCR.Text = purch_inv_header.BankCreditorNoOCR;
                        if (!string.IsNullOrEmpty(cbIndbetalArt.Text) && !string.IsNullOrEmpty(tbFIK_ID.Text) && !string.IsNullOrEmpty(tbCreditorNoOCR.Text)) cbDanOCRLinje.Checked = true;
                        else cbDanOCRLinje.Checked = false;
                        if (!string.IsNullOrEmpty(purch_inv_header.BankNavn)) tbBankNavn.Text = purch_inv_header.BankNavn;
                        if (!string.IsNullOrEmpty(purch_inv_header.BankRegNr)) tbBankRegNr.Text = purch_inv_header.BankRegNr;
                        if (!string.IsNullOrEmpty(purch_inv_header.BankKontoNr)) tbBankkonto.Text = purch_inv_header.BankKontoNr;
                        if (!string.IsNullOrEmpty(purch_inv_header.BankIBAN)) tbBankIBAN.Text = purch_inv_header.BankIBAN;
                        if (!string.IsNullOrEmpty(purch_inv_header.BankSWITFT)) tbBankSWITFT.Text = purch_inv_header.BankSWITFT;
                        cbForfald.Value = purch_inv_header.ForfaldsDato;
                        tbOrdreReference.Text = purch_inv_header.OrdreReference;
                        tbKundeRef.Text = purch_inv_header.KundeReference;
                        Landaro.Utilities.annex_added_from source = new Landaro.Utilities.annex_added_from();
                        source = 0;
                        source = Landaro.Utilities.annex_added_from.doc_scan_client;
                        // The source box shows the description of the doc_scan_client enum value,
                        // so every voucher loaded here is marked as added from the document scan
                        // client.
                        tb_added_from.Text = Landaro.Utilities.SystemEnums.GetDescription(source);

                        // The totals are shown as the scanned text, without parsing or
                        // recalculation.
                        tbSubtotal.Text = purch_inv_header.Momspligtigt;
                        tbMoms.Text = purch_inv_header.Moms;
                        tbTotal.Text = purch_inv_header.Ialt;
                        tbx_scan_id.Text = purch_inv_header.scan_id;

                        List<ThirdParty.Bilagscan.line_items> line_items = voucher.line_items;

                        // These defaults apply when no creditor was found: type 0, empty
                        // identifier and action 0. They send every line to the default-product
                        // branches.
                        int varenr_linjetype = 0;
                        string varenr_identifier = "";
                        int varenr_line_action = 0;
                        // The creditor's invoice line type, line number and line action decide how
                        // line items get their product number. Non-numeric type or action columns
                        // parse to 0.
                        if (dt.Rows.Count != 0)
                        {
                            object obj_varenr_liejtype = dt.Rows[0]["invoice_line_type"];
                            Int32.TryParse(Convert.ToString(obj_varenr_liejtype), out varenr_linjetype);
                            varenr_identifier = Convert.ToString(dt.Rows[0]["invoice_line_number"]);
                            object obj_varenr_line_action = dt.Rows[0]["invoice_line_action"];
                            Int32.TryParse(Convert.ToString(obj_varenr_line_action), out varenr_line_action);
                        }
                        

                        // Line action 3 ignores scanned line items and always takes the
                        // single-line path below. So do vouchers without line items, but only when
                        // the creditor setting or action 3 allows it.
                        if ((line_items.Count != 0) && (varenr_line_action != 3))
                        {
                            foreach (ThirdParty.Bilagscan.line_items lines in line_items)
                            {
                                // Each line item becomes one new row in dt_lines. Existing rows
                                // are not cleared here, so a second voucher in the list appends
                                // its rows after the first voucher's rows.
                                DataRow dr = dt_lines.NewRow();
                                dr["Leveringsdato"] = purch_inv_header.BilagsDato;

                                //Angiv global indstilling for varenr +linjensdata
                                if ((varenr_linjetype > 0) && (!string.IsNullOrEmpty(varenr_identifier)) ) //kreditors értéke fogja felüliírni
                                {
                                    // The preset product number applies only when the creditor has
                                    // a positive line type and a non-empty identifier. Action 1
                                    // uses both as they stand. Action 2 resolves a type 1
                                    // identifier through the product lookup and falls back to the
                                    // company default product, and uses a type 2 identifier
                                    // unchanged. Action 0 and any other value use line type 1 with
                                    // the default product, and so does action 2 with any other
                                    // type. Scanned article fields below may still replace this
                                    // choice.
                                    switch (varenr_line_action)
                                    {
                                        case 1:
                                            #region varenr = kld_varenedr/finans; Beskrivelse= def; antal def, pris=def
                                            dr["LinieType"] = varenr_linjetype;
                                            dr["VareNr"] = varenr_identifier;
                                            #endregion
                                            break;
                                        case 2:
                                            #region varenr  reversed def
                                            dr["LinieType"] = varenr_linjetype;
                                            if (varenr_linjetype == 1)
                                            {
                                                DataTable dt_main_prod_numvar_reversed = DAL.db_products_func.get_product_by_no(varenr_identifier, true, dal.da, dal.cn);
                                                if (dt_main_prod_numvar_reversed.Rows.Count > 0) dr["VareNr"] = dt_main_prod_numvar_reversed.Rows[0]["VareNr"].ToString();
                                                else dr["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                            }
                                            else if (varenr_linjetype == 2)
                                            {
                                                dr["VareNr"] = varenr_identifier;
                                            }
                                            else
                                            {
                                                dr["LinieType"] = 1;
                                                dr["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                            }
                                            #endregion
                                            break;
                                        case 0:
                                        default:
                                            #region varenr = systemdef; Beskrivelse= def; antal def, pris=def
                                            dr["LinieType"] = 1;
                                            dr["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                            #endregion
                                            break;
                                    }
                                }
                                else
                                {
                                    #region varenr = systemdef; Beskrivelse= def; antal def, pris=def
                                    dr["LinieType"] = 1;
                                    dr["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                    #endregion
                                }


                                // These defaults remain for any field the scan omits: empty
                                // description, quantity 1, and zero price, total, discount and
                                // VAT.
                                dr["Betegnelse"] = "";
                                dr["Antal"] = 1;
                                dr["Pris"] = 0;
                                dr["Ialt"] = 0;
                                dr["RabatPct"] = 0;
                                dr["MomsPct"] = 0;

                                // The flags record which numeric fields the scan delivered, and
                                // the reconciliation after the field loop depends on them.
                                bool test_quant = false;
                                bool test_unit = false;
                                bool test_disc = false;
                                bool test_amount = false;

                                // The quantity starts at 1 so that a line without a quantity field
                                // divides by 1, not 0, when the price is derived from the amount.
                                decimal quantity = 1;
                                decimal unit_price = 0;
                                decimal discount = 0;
                                decimal amount = 0;

                                foreach (ThirdParty.Bilagscan.line_fields lin_field in lines.fields)
                                {
                                    switch (lin_field.code)
                                    {
                                        // The original article number is stored as the supplier's
                                        // number in LVareNr. It is then resolved to an own product
                                        // number, or the company default product when none
                                        // matches. LinieType is left as set before the loop.
                                        case "article_number_org":
                                            if (!string.IsNullOrEmpty(lin_field.value))
                                            {
                                                dr["LVareNr"] = lin_field.value;
                                                DataTable dt_varenr = DAL.db_products_func.get_product_by_no(lin_field.value, true, dal.da, dal.cn);
                                                if (dt_varenr.Rows.Count > 0) dr["VareNr"] = dt_varenr.Rows[0]["VareNr"].ToString();
                                                else dr["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                            }
                                            break;
                                        // The scanned article number also goes to LVareNr, but the
                                        // creditor settings decide how it is used. Field order
                                        // matters, because this case and article_number_org both
                                        // overwrite VareNr and the later field wins.
                                        case "article_number":
                                            if (!string.IsNullOrEmpty(lin_field.value))
                                            {
                                                dr["LVareNr"] = lin_field.value;
                                                if ((varenr_linjetype > 0) && (!string.IsNullOrEmpty(varenr_identifier))) //kreditors értéke fogja felüliírni
                                                {
                                                    dr["LinieType"] = varenr_linjetype;
                                                    // With action 1, the product number preset before
                                                    // the loop is kept and only LinieType is set. With
                                                    // action 2, a product matching the scanned number
                                                    // takes precedence as a type 1 line, and only when
                                                    // none matches does the creditor's identifier apply
                                                    // with the same fallbacks as above. Action 0 and any
                                                    // other action always use the scanned number, or the
                                                    // default product when it is not found.
                                                    switch (varenr_line_action)
                                                    {
                                                        case 1:
                                                            break;
                                                        case 2:
                                                            #region Kerdítorjon számla figyelése + nfo5 <>0 workded

                                                            //input ota érkezik a számlából
                                                            DataTable dt_producte_scan_vareid = DAL.db_products_func.get_product_by_no(lin_field.value, true, dal.da, dal.cn);
                                                            if (dt_producte_scan_vareid.Rows.Count > 0)
                                                            {
                                                                dr["LinieType"] = 1;
                                                                dr["VareNr"] = dt_producte_scan_vareid.Rows[0]["VareNr"].ToString();
                                                            }
                                                            else
                                                            {

                                                                if (varenr_linjetype == 1)
                                                                {
                                                                    DataTable dt_main_prod_numvar_reversed = DAL.db_products_func.get_product_by_no(varenr_identifier, true, dal.da, dal.cn);
                                                                    if (dt_main_prod_numvar_reversed.Rows.Count > 0) dr["VareNr"] = dt_main_prod_numvar_reversed.Rows[0]["VareNr"].ToString();
                                                                    else dr["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                                                }
                                                                else if (varenr_linjetype == 2)
                                                                {
                                                                    dr["VareNr"] = varenr_identifier;
                                                                }
                                                                else
                                                                {
                                                                    dr["LinieType"] = 1;
                                                                    dr["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                                                }
                                                            }
                                                            #endregion
                                                            break;
                                                        case 0:
                                                        default:
                                                            #region varenr = systemdef; Beskrivelse= def; antal def, pris=def
                                                            //input ota érkezik a számlából
                                                            dr["LinieType"] = 1;
                                                            DataTable dt_producte_scan_vareid_withoutannex = DAL.db_products_func.get_product_by_no(lin_field.value, true, dal.da, dal.cn);
                                                            if (dt_producte_scan_vareid_withoutannex.Rows.Count > 0) dr["VareNr"] = dt_producte_scan_vareid_withoutannex.Rows[0]["VareNr"].ToString();
                                                            else dr["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                                            #endregion
                                                            break;
                                                    }
                                                }
                                                else
                                                {
                                                    #region varenr = systemdef; Beskrivelse= def; antal def, pris=def
                                                    //input ota érkezik a számlából
                                                    dr["LinieType"] = 1;
                                                    DataTable dt_producte_scan_vareid = DAL.db_products_func.get_product_by_no(lin_field.value, true, dal.da, dal.cn);
                                                    if (dt_producte_scan_vareid.Rows.Count > 0) dr["VareNr"] = dt_producte_scan_vareid.Rows[0]["VareNr"].ToString();
                                                    else dr["VareNr"] = Parameters.company_settings.doc_scan_default_product;
                                                    #endregion
                                                }
                                            }
                                            break;
                                        case "description":
                                            dr["Betegnelse"] = lin_field.value;
                                            break;
                                        case "quantity":
                                            test_quant = true;
                                            // Dots are turned into commas before decimal.TryParse,
                                            // which uses the current culture, so that text such as
                                            // 2.5 parses where a comma is the decimal separator. A
                                            // failed parse gives 0, and a quantity of 0 becomes 1.
                                            string dec1 = lin_field.value.Replace(".", ",");
                                            decimal.TryParse(Convert.ToString(dec1), out quantity);
                                            if (quantity == 0) quantity = 1;
                                            dr["Antal"] = quantity;
                                            break;
                                        case "unit_price":
                                            test_unit = true;
                                            // An unparsable unit price leaves 0 in both the local
                                            // value and the row.
                                            string dec2 = lin_field.value.Replace(".", ",");
                                            decimal.TryParse(Convert.ToString(dec2), out unit_price);
                                            dr["Pris"] = unit_price;
                                            break;
                                        case "discount_percentage":
                                            test_disc = true;
                                            string dec3 = lin_field.value.Replace(".", ",");
                                            decimal.TryParse(Convert.ToString(dec3), out discount);
                                            // The sign is dropped so that a discount sent as -10
                                            // is treated as 10 percent.
                                            discount = Math.Abs(discount);
                                            dr["RabatPct"] = discount;
                                            break;
                                        case "amount":
                                            test_amount = true;
                                            string dec4 = lin_field.value.Replace(".", ",");
                                            // The amount is the line total after discount, as the
                                            // reconciliation below assumes.
                                            decimal.TryParse(Convert.ToString(dec4), out amount);
                                            dr["Ialt"] = amount;
                                            break;
                                        case "vat_percentage_scanned":
                                            string dec5 = lin_field.value.Replace(".", ",");
                                            decimal.TryParse(Convert.ToString(dec5), out decimal temp_vat);
                                            dr["MomsPct"] = temp_vat;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                // When the scan gave quantity and amount but no unit price, the
                                // price is derived from the amount, excluding a 100 percent
                                // discount, which would divide by zero. Example: amount 90,
                                // discount 10, quantity 2 gives 90 / (0.9 × 2) = 50.
                                if (!test_unit & test_quant & test_amount & discount != 100)
                                {
                                    unit_price = amount / (((100 - discount) / 100) * quantity);
                                    dr["Pris"] = unit_price;
                                }
                                else if (!test_disc & test_unit & test_amount)
                                {
                                    // When the scan gave unit price and amount but no discount,
                                    // the discount is the shortfall of the amount against quantity
                                    // times price. Example: price 50, quantity 2, amount 90 gives
                                    // (1 − 90/100) × 100 = 10. A matching amount or a zero gross
                                    // gives 0.
                                    if (amount != (quantity * unit_price) && (quantity * unit_price) != 0)
                                    {
                                        decimal actual_amount = quantity * unit_price;
                                        discount = (1 - (amount / actual_amount)) * 100;
                                    }
                                    else discount = 0;

                                    dr["RabatPct"] = discount;
                                }

                                // Whenever an amount exists and does not equal the discounted
                                // quantity times price, the unit price is recomputed so the amount
                                // stays authoritative. Example: quantity 3, price 10, no discount,
                                // amount 33 gives a price of 11.
                                if (test_amount && discount != 100 && amount != (quantity * unit_price * ((100 - discount) / 100)))
                                {
                                    unit_price = amount / (((100 - discount) / 100) * quantity);
                                    dr["Pris"] = unit_price;
                                }

                                // A negative unit price moves its sign onto the quantity. Example:
                                // price −20, quantity 2, amount −40 becomes Antal −2, Pris 20,
                                // Ialt −40. The quantity is re-read from the row because the local
                                // value may differ from the stored one.
                                if (unit_price < 0)
                                {
                                    object obj = dr["Antal"];
                                    decimal.TryParse(Convert.ToString(obj), out quantity);
                                    quantity = Math.Abs(quantity) * -1;
                                    dr["Antal"] = quantity;

                                    unit_price = Math.Abs(unit_price);
                                    dr["Pris"] = unit_price;

                    
                                    amount = Math.Abs(amount) * -1;
                                    dr["Ialt"] = amount;
                                }


                                dt_lines.Rows.Add(dr);
                            }

                        }
                        else if ( (Parameters.creditor_settings.scan_doc_no_line_add_finance_line) || (varenr_line_action == 3) )
                        {
                            // This single line represents the whole voucher. It is built when line
                            // action 3 is set, or when the voucher has no line items and the
                            // creditor setting adds a finance line. Otherwise a voucher without
                            // lines adds no rows.
                            DataRow dr = dt_lines.NewRow();
                            dr["Leveringsdato"] = purch_inv_header.BilagsDato;

                            // By default the line is type 1 with the company default product and
                            // an empty description, which the branches below may replace.
                            int linj_Type = 1;
                            string varenr_main = Parameters.company_settings.doc_scan_default_product;
                            string varenr_main_desc = "";
                            //Angiv global indstilling for varenr +linjensdata
                            if ((varenr_linjetype > 0) && (!string.IsNullOrEmpty(varenr_identifier))) //kreditors értéke fogja felüliírni
                            {
                                // Action 1 takes the creditor's type and identifier as they stand
                                // and looks up the description: the product name for type 1, the
                                // finance account description for type 2. Action 2 does the same
                                // but falls back to the default product and its name. Action 3
                                // chooses the number like action 2 but does no description lookup,
                                // so the description stays empty. Action 0 and any other action
                                // use the default product and its name.
                                switch (varenr_line_action)
                                {
                                    case 1:
                                        #region varenr = kld_varenedr/finans; Beskrivelse= from finans; antal def, pris=def
                                        linj_Type = varenr_linjetype;
                                        varenr_main = varenr_identifier;
                                        if (varenr_linjetype == 1)
                                        {
                                            DataTable dt_main_prod_numvar = DAL.db_products_func.get_product_by_no(varenr_main, true, dal.da, dal.cn);
                                            if (dt_main_prod_numvar.Rows.Count != 0) varenr_main_desc = Convert.ToString(dt_main_prod_numvar.Rows[0]["Navn"]);
                                        }
                                        else if (varenr_linjetype == 2)
                                        {
                                            varenr_main = varenr_identifier;
                                            DataTable dt_main_prod_cat_aut = DAL.db_finance_accounts_func.get_finance_account(varenr_main, dal.da);
                                            if (dt_main_prod_cat_aut.Rows.Count != 0) varenr_main_desc = Convert.ToString(dt_main_prod_cat_aut.Rows[0]["Beskrivelse"]);
                                        }
                                        #endregion
                                        break;
                                    case 2:
                                        #region varenr  reversed def
                                        linj_Type = varenr_linjetype;
                                        if (varenr_linjetype == 1)
                                        {
                                            DataTable dt_rev_main_prod_reversed = DAL.db_products_func.get_product_by_no(varenr_identifier, true, dal.da, dal.cn);
                                            if (dt_rev_main_prod_reversed.Rows.Count > 0)
                                            {
                                                varenr_main = dt_rev_main_prod_reversed.Rows[0]["VareNr"].ToString();
                                                varenr_main_desc = Convert.ToString(dt_rev_main_prod_reversed.Rows[0]["Navn"]);
                                            }
                                            else
                                            {
                                                varenr_main = Parameters.company_settings.doc_scan_default_product;
                                                DataTable dt_rev_main_prod = DAL.db_products_func.get_product_by_no(varenr_main, true, dal.da, dal.cn);
                                                if (dt_rev_main_prod.Rows.Count != 0) varenr_main_desc = Convert.ToString(dt_rev_main_prod.Rows[0]["Navn"]);
                                            }
                                        }
                                        else if (varenr_linjetype == 2)
                                        {
                                            varenr_main = varenr_identifier;
                                            DataTable dt_rev_main_cat_aut = DAL.db_finance_accounts_func.get_finance_account(varenr_main, dal.da);
                                            if (dt_rev_main_cat_aut.Rows.Count != 0) varenr_main_desc = Convert.ToString(dt_rev_main_cat_aut.Rows[0]["Beskrivelse"]);
                                        }
                                        else
                                        {
                                            linj_Type = 1;
                                            varenr_main = Parameters.company_settings.doc_scan_default_product;
                                            DataTable dt_rev_main_else = DAL.db_products_func.get_product_by_no(varenr_main, true, dal.da, dal.cn);
                                            if (dt_rev_main_else.Rows.Count != 0) varenr_main_desc = Convert.ToString(dt_rev_main_else.Rows[0]["Navn"]);
                                        }
                                        #endregion
                                        break;
                                    case 3:
                                        #region Kerdítorjon számla figyelése + nfo5 <>0 no workded
                                        linj_Type = varenr_linjetype;
                                        if (varenr_linjetype == 1)
                                        {
                                            DataTable dt_rev_main_prod_reversed = DAL.db_products_func.get_product_by_no(varenr_identifier, true, dal.da, dal.cn);
                                            if (dt_rev_main_prod_reversed.Rows.Count > 0) varenr_main = dt_rev_main_prod_reversed.Rows[0]["VareNr"].ToString();
                                            else varenr_main = Parameters.company_settings.doc_scan_default_product;
                                        }
                                        else if (varenr_linjetype == 2)
                                        {
                                            varenr_main = varenr_identifier;
                                        }
                                        else
                                        {
                                            linj_Type = 1;
                                            varenr_main = Parameters.company_settings.doc_scan_default_product;
                                        }
                                        #endregion
                                        break;
                                    case 0:
                                    default:
                                        #region varenr = systemdef; Beskrivelse= def; antal def, pris=def
                                        linj_Type = 1;
                                        varenr_main = Parameters.company_settings.doc_scan_default_product;
                                        DataTable dt_main_prod = DAL.db_products_func.get_product_by_no(varenr_main, true, dal.da, dal.cn);
                                        if (dt_main_prod.Rows.Count != 0) varenr_main_desc = Convert.ToString(dt_main_prod.Rows[0]["Navn"]);
                                        #endregion
                                        break;
                                }
                            }
                            else
                            {
                                #region varenr = systemdef; Beskrivelse= def; antal def, pris=def
                                linj_Type = 1;
                                varenr_main = Parameters.company_settings.doc_scan_default_product;
                                DataTable dt_main_prod = DAL.db_products_func.get_product_by_no(varenr_main, true, dal.da, dal.cn);
                                if (dt_main_prod.Rows.Count != 0) varenr_main_desc = Convert.ToString(dt_main_prod.Rows[0]["Navn"]);
                                #endregion
                            }


                            //ide kell a sor egy dt-be
                            dr["LinieType"] = linj_Type;
                            // The row is filled with the chosen type, number and description,
                            // quantity 1 and zeroed amounts. The price, total and VAT percentage
                            // are then overwritten from the voucher total.
                            dr["VareNr"] = varenr_main;
                            dr["Betegnelse"] = varenr_main_desc;
                            dr["Antal"] = 1;
                            dr["Pris"] = 0;
                            dr["Ialt"] = 0;
                            dr["RabatPct"] = 0;
                            dr["MomsPct"] = 0;

                            //moms
                            DataTable dt_moms = new DataTable();
                            // The VAT rate is looked up with the system's standard VAT code and
                            // the header currency.
                            dt_moms = DAL.DBMomskontiFunc.GetMoms(GlobalVar.ActiveStdMomsKode, purch_inv_header.Valuta);

                            // Only exactly one VAT row gives a rate. The rate is used only when
                            // the header's VAT code from the creditor or the standard is positive.
                            // Any failure reading the column, such as an invalid cast, falls back
                            // to 0.
                            if (dt_moms.Rows.Count == 1)
                            {
                                try
                                {
                                    if (purch_inv_header.Momskode > 0)
                                    {
                                        purch_inv_header.MomsPct = (decimal)dt_moms.Rows[0]["MomsPct"];
                                    }
                                    else
                                    {
                                        purch_inv_header.MomsPct = 0.00M;
                                    }
                                }
                                catch
                                {
                                    purch_inv_header.MomsPct = 0.00M;
                                }
                            }
                            else
                            {
                                purch_inv_header.MomsPct = 0.00M;
                            }
                            dr["MomsPct"] = purch_inv_header.MomsPct;
                            decimal ialt = 0;
                            decimal.TryParse((purch_inv_header.Ialt ?? "").Replace(".", ","), out ialt);
                            // The scanned gross total is converted to a net price. Example: total
                            // 125 with 25 percent VAT gives 125 / 125 × 100 = 100. A missing or
                            // unparsable total gives 0.
                            dr["Pris"] = (ialt / (100 + purch_inv_header.MomsPct) * 100);
                            dr["Ialt"] = (ialt / (100 + purch_inv_header.MomsPct) * 100);

                            var temp = dr["Pris"];
                            decimal.TryParse(Convert.ToString(temp), out decimal neg_price);

                            // A negative net price is made positive and the quantity becomes −1,
                            // while Ialt keeps its negative value. Example: total −125 at 25
                            // percent gives Pris 100, Antal −1 and Ialt −100.
                            if (neg_price < 0)
                            {
                                neg_price = Math.Abs(neg_price);
                                object obj = dr["Antal"];// negativra fog lenni átirva.
                                decimal.TryParse(Convert.ToString(obj), out decimal quant);
                                quant = quant * -1;
                                dr["Pris"] = Math.Abs(neg_price);
                                dr["Antal"] = quant;
                            }

                            dt_lines.Rows.Add(dr);
                        }
                        // The grid is rebound to dt_lines after each voucher, so it shows every
                        // row appended so far.
                        grid_bilagscan_lines.DataSource = dt_lines;



                    }
                }

            }
            catch (Exception e)
            {

                // Exceptions are not rethrown, and the user sees no message from this method. The
                // timestamp text has slashes and spaces replaced by underscores and colons removed
                // before it is passed to Log_files.Error_log_email.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Bilagscan_import_check.cs get_voucher (#FULL)", e);
            }

        }

        #endregion

        #region Pre_defined_subs

        /// <summary>
        /// Row selectors are turned on, then every column of the first band is hidden. Only
        /// Description is shown again, captioned Linjetype, 80 wide and at visible position 1. A
        /// click selects a single whole row.
        /// </summary>
        private void cbLinjeType_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visible_count = 0;
            this.cbLinjeType.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cbLinjeType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }
            visible_count = visible_count + 1;

            band.Columns["Description"].Header.Caption = "Linjetype";
            band.Columns["Description"].Width = 80;
            band.Columns["Description"].Header.VisiblePosition = visible_count;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void cbLinjeType_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void cbLinjeType_Leave(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
