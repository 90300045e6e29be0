/*
 * Creates and saves one sales invoice header from a customer's database row, optional CRM contact
 * data and optional imported invoice data. The customer is looked up by number, falling back to a
 * second number, and the first row found supplies most fields. CRM data, when given, replaces the
 * billing name, address and mail fields, and the import supplies dates, delivery address,
 * currency, rate, free texts, references and output choices. The header is then saved through an
 * Entity Framework context. Any exception is logged and answered with a fresh empty header.
 */
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.crm_class;
using System;
using System.Data;
using System.Linq;

namespace Landaro.Functions
{
    public partial class SalesFunctions
    {
        /// <summary>
        /// Builds a new FAKHVD_TMP header for the customer (the fallback customer when the number is
        /// not found), fills it from the customer row and the imported invoice data, and saves it.
        /// The saved header is returned with its id; id 0 when it could not be created. createdFrom
        /// names the importing source, which the header has no column for.
        /// </summary>
        public static FAKHVD_TMP CreateInvoiceHeader(string debitorNr, string fallbackDebitorNr, string createdFrom, OrdreStatus status, crm_to_sales_order _crm_info, db_conn DbConnection, ApiInvoiceData invoiceData)
        {
            // Created before the try so that both the not-found return and the catch path have a
            // header to hand back.
            FAKHVD_TMP newOrderRow = new FAKHVD_TMP();
            try
            {
                DataTable deb = db_debitor_func.get_debitor_by_debitor_no(debitorNr, DbConnection.da);
                // The fallback number is looked up only when the first lookup returned no rows.
                if (deb.Rows.Count == 0)
                    deb = db_debitor_func.get_debitor_by_debitor_no(fallbackDebitorNr, DbConnection.da);
                // When neither number exists, the header goes back unfilled and is never saved.
                if (deb.Rows.Count == 0)
                    return newOrderRow;

                // Only the first row is read, even if the lookup returned more.
                DataRow d = deb.Rows[0];
                newOrderRow.Company = GlobalVar.ActiveId;
                newOrderRow.BilagsType = (int)bilags_typer.Salgsfaktura;
                newOrderRow.BilagsNr = GlobalFunctions.NummerSerie_Next_No("Salgsordre", "Salg");
                newOrderRow.Locked = false;
                newOrderRow.LockedBy = "";
                // An import date counts only when set, meaning not DateTime.MinValue, and its time
                // of day is dropped; otherwise today is used.
                newOrderRow.BilagsDato = invoiceData != null && invoiceData.Date != DateTime.MinValue ? invoiceData.Date.Date : DateTime.Now.Date;
                // Provisional only: the due date is recomputed from the payment terms further
                // down.
                newOrderRow.ForfaldsDato = newOrderRow.BilagsDato;
                // Without an import delivery date the delivery date equals the invoice date.
                newOrderRow.LeveringsDato = invoiceData != null && invoiceData.DeliveryDate != DateTime.MinValue ? invoiceData.DeliveryDate.Date : newOrderRow.BilagsDato;

                newOrderRow.FakKundeNr = Convert.ToString(d["DebitorNr"]);
                // With CRM data, name, contact, address, zip, city and both mail fields come from
                // it, while country, group and all later fields still come from the customer row.
                if (_crm_info != null)
                {
                    newOrderRow.FakKundeNavn = _crm_info.Name;
                    newOrderRow.FakKundeAtt = _crm_info.Contact;
                    newOrderRow.FakKundeAdr1 = _crm_info.Address1;
                    newOrderRow.FakKundeAdr2 = _crm_info.Address2;
                    newOrderRow.FakKundePostNr = _crm_info.ZipCode;
                    newOrderRow.FakKundeBy = _crm_info.City;
                    newOrderRow.PDFEmail = _crm_info.Email;
                    newOrderRow.email_s_offer = _crm_info.Email;
                }
                else
                {
                    newOrderRow.FakKundeNavn = Convert.ToString(d["Navn"]);
                    newOrderRow.FakKundeAtt = Convert.ToString(d["Kontakt"]);
                    newOrderRow.FakKundeAdr1 = Convert.ToString(d["Adresse1"]);
                    newOrderRow.FakKundeAdr2 = Convert.ToString(d["Adresse2"]);
                    newOrderRow.FakKundePostNr = Convert.ToString(d["PostNr"]);
                    newOrderRow.FakKundeBy = Convert.ToString(d["Bynavn"]);
                    newOrderRow.PDFEmail = Convert.ToString(d["PDFMail"]);
                    newOrderRow.email_s_offer = Convert.ToString(d["email_s_offer"]);
                }
                newOrderRow.FakKundeLand = Convert.ToString(d["Land"]);
                short tempGruppe;
                // If Gruppe does not parse as a short, TryParse leaves 0, so the header gets group
                // 0.
                short.TryParse(Convert.ToString(d["Gruppe"]), out tempGruppe);
                newOrderRow.FakKundeGruppe = tempGruppe;
                newOrderRow.FakKundeFinansKonto = "";
                newOrderRow.FakKundeDim = "";

                // Delivery address from the import, else none.
                Delivery delivery = invoiceData?.Delivery;
                newOrderRow.LevKundeNr = "";
                newOrderRow.LevKundeNavn = delivery?.Name ?? "";
                newOrderRow.LevKundeAtt = delivery?.Att ?? "";
                newOrderRow.LevKundeAdr1 = delivery?.Address ?? "";
                newOrderRow.LevKundeAdr2 = "";
                newOrderRow.LevKundePostNr = delivery?.Zip ?? "";
                newOrderRow.LevKundeBy = delivery?.City ?? "";
                newOrderRow.LevKundeLand = delivery?.Country ?? "";
                newOrderRow.LevKundeGruppe = new short();

                newOrderRow.Levering = "";
                newOrderRow.OrdreNr = 0;
                newOrderRow.DebPrisKode = Convert.ToString(d["SalgPrisKode"]);
                newOrderRow.Dim = Convert.ToString(d["Dim"]);

                // Currency precedence is the import currency, then the customer's Valuta, then the
                // company standard; for example an empty import currency and an empty Valuta give
                // GlobalVar.ActiveStdValuta.
                string _valuta = !string.IsNullOrEmpty(invoiceData?.Currency) ? invoiceData.Currency : (!string.IsNullOrEmpty(Convert.ToString(d["Valuta"])) ? Convert.ToString(d["Valuta"]) : GlobalVar.ActiveStdValuta);
                decimal _kurs = 100.00M;
                decimal _kursDec = 1.00M;
                DataTable _dtCurrency;
                GlobalFunctionsFunc.ExistValutaGetKurs(_valuta, new DataTable(), out _dtCurrency, out _kurs, out _kursDec);
                // A non-zero import rate replaces the rate looked up for the currency; a rate of 0
                // keeps the looked-up one.
                if (invoiceData != null && invoiceData.ExchangeRate != 0)
                    _kurs = invoiceData.ExchangeRate;
                newOrderRow.Valuta = _valuta;
                newOrderRow.Kurs = _kurs;

                // VAT code of the customer, else the default sales VAT code.
                int _vat_code = 0;
                // A missing or non-numeric vat_code parses to 0, and any value of 0 or below falls
                // back to the default sales VAT code.
                int.TryParse(Convert.ToString(d["vat_code"]), out _vat_code);
                if (_vat_code <= 0)
                    _vat_code = Landaro.Parameters.finance_settings.default_sales_vat;
                newOrderRow.MomsPct = 0.00M;
                // The code is matched by id within the active company; when none matches, tax_code
                // is left unset and MomsPct stays 0.
                Landaro.Utilities.EF.tax_code _db_vat_code = InMemoryLists.VatCodes().Where(w => w.Company == GlobalVar.ActiveId && w.id == _vat_code).FirstOrDefault();
                if (_db_vat_code != null)
                {
                    newOrderRow.tax_code = _vat_code;
                    decimal _momsPct;
                    decimal.TryParse(Convert.ToString(_db_vat_code.vat_rate), out _momsPct);
                    // A code with an import offset account puts 0% on the header; otherwise its
                    // vat_rate is used, or 0 when that does not parse.
                    newOrderRow.MomsPct = string.IsNullOrEmpty(_db_vat_code.vat_import_offset_account) ? _momsPct : 0.00M;
                }

                short _betalingsId = -1;
                // An unparsable payment code becomes 0 and is stored as is; the terms text is
                // empty when no terms have that number.
                short.TryParse(Convert.ToString(d["Betalingskode"]), out _betalingsId);
                var _paymentterms = InMemoryLists.TermsOfPayment().Where(w => w.Nr == _betalingsId).FirstOrDefault();
                newOrderRow.BetalBetNr = _betalingsId;
                newOrderRow.BetalBetTxt = _paymentterms != null ? _paymentterms.Tekst : "";
                // Overwrites the provisional due date with one derived from the payment code and
                // invoice date; BilagsDato always has a value here because it was set above.
                newOrderRow.ForfaldsDato = GlobalFunctionsFunc.GetdueDate(_betalingsId, newOrderRow.BilagsDato.Value, DbConnection.da);

                decimal tmpBundRabatPct = 0.00M;
                decimal.TryParse(Convert.ToString(d["FixedDiscountProcent"]), out tmpBundRabatPct);
                newOrderRow.BundRabatPct = tmpBundRabatPct;
                newOrderRow.Subtotal = 0.00M;
                newOrderRow.Fragt = 0.00M;
                newOrderRow.Momspligtigt = 0.00M;
                newOrderRow.Moms = 0.00M;
                newOrderRow.Ialt = 0.00M;
                newOrderRow.Alfa1 = invoiceData?.freeText1 ?? "";
                newOrderRow.Alfa2 = invoiceData?.freeText2 ?? "";
                newOrderRow.Alfa3 = invoiceData?.freeText3 ?? "";
                newOrderRow.Alfa4 = invoiceData?.freeText4 ?? "";
                newOrderRow.Alfa5 = "";
                newOrderRow.VægtIalt = 0.00M;
                newOrderRow.TransaktionsArt = "F";
                newOrderRow.TransportMåde = Convert.ToString(d["Tekst7"]);
                newOrderRow.ProjNr = 0;
                newOrderRow.KontantRabat = 0.00M;
                newOrderRow.EkspNr = "";
                newOrderRow.Kasse = "";
                newOrderRow.PBSNr = "";
                newOrderRow.EDato = DateTime.Now;
                newOrderRow.email_s_order = Convert.ToString(d["email_s_order"]);
                newOrderRow.email_s_delivery_note = Convert.ToString(d["email_s_delivery_note"]);
                newOrderRow.email_s_book = Convert.ToString(d["email_s_book"]);
                newOrderRow.Betalingskontrol = "";
                newOrderRow.FIK_ID = "";
                newOrderRow.EANNr = Convert.ToString(d["EANNr"]);
                newOrderRow.EANKontakt = Convert.ToString(d["EANKontakt"]);
                // Import references win when non-empty; otherwise the customer's KundeReference is
                // kept.
                newOrderRow.KundeReference = !string.IsNullOrEmpty(invoiceData?.References) ? invoiceData.References : Convert.ToString(d["KundeReference"]);
                // With no order reference on the customer, the current user name is used.
                newOrderRow.OrdreReference = string.IsNullOrEmpty(Convert.ToString(d["OrdreReference"])) ? GlobalVar._CurrentUser : Convert.ToString(d["OrdreReference"]);
                newOrderRow.FinansKontoNo = Convert.ToString(d["FinansKontoNo"]);

                // The import's own print, mail and OIO choices; the customer's when none is set.
                bool tempPDF, tempOIO, tempPrint;
                bool.TryParse(Convert.ToString(d["PDF"]), out tempPDF);
                bool.TryParse(Convert.ToString(d["OIO_invoice"]), out tempOIO);
                bool.TryParse(Convert.ToString(d["print_invoice"]), out tempPrint);
                // The import's three flags replace all of the customer's together, and only when
                // at least one is true; an import asking only for email gives PDF on, OIO off and
                // print off, even if the customer had print set.
                if (invoiceData != null && (invoiceData.printInvoice || invoiceData.emailInvoice || invoiceData.oioInvoice))
                {
                    tempPDF = invoiceData.emailInvoice;
                    tempOIO = invoiceData.oioInvoice;
                    tempPrint = invoiceData.printInvoice;
                }
                // The import address overrides the CRM or customer mail only when emailing is
                // chosen and an address is given.
                if (invoiceData != null && invoiceData.emailInvoice && !string.IsNullOrEmpty(invoiceData.email))
                    newOrderRow.PDFEmail = invoiceData.email;
                // At least one output channel is kept: if all three are off, printing is switched
                // on.
                if (!tempPDF && !tempOIO && !tempPrint)
                    tempPrint = true;
                newOrderRow.PDFviaEmail = tempPDF;
                newOrderRow.OIO_invoice = tempOIO;
                newOrderRow.print_invoice = tempPrint;

                // The status is stored twice, as its description text and as its integer value.
                newOrderRow.OrdreStatus = SystemEnums.GetDescription(status);
                newOrderRow.OrdreStatus_id = (int?)status;
                // CreatedFrom is 10 when CRM data is given and 0 otherwise, and the two hvd ids
                // take the CRM contact and activity ids, or 0.
                newOrderRow.CreatedFrom = _crm_info != null ? 10 : 0;
                newOrderRow.hvd_id = _crm_info != null ? _crm_info.crm_contacts_id : 0;
                newOrderRow.hvd_id_tmp = _crm_info != null ? _crm_info.crm_activitys_id : 0;
                newOrderRow.SubtotalRV = 0.00M;
                newOrderRow.MomspligtigtRV = 0.00M;
                newOrderRow.MomsRV = 0.00M;
                newOrderRow.IaltRV = 0.00M;
                newOrderRow.c_date = DateTime.Now;
                newOrderRow.c_by = GlobalVar._CurrentUserId;
                newOrderRow.invoice_type = 0;
                newOrderRow.ReportFile_Id = 0;
                newOrderRow.excise_tax_hvd = 0.00M;
                newOrderRow.excise_tax_hvd_RV = 0.00M;
                newOrderRow.no_excise_tax = false;
                newOrderRow.popuptext_invoice = invoiceData?.orderText ?? "";
                newOrderRow.is_not_detail_invoice = false;
                newOrderRow.not_detail_line_text = "";
                newOrderRow.not_detail_line_amount = 0.00M;
                newOrderRow.not_detail_line_date = DateTime.Now;
                newOrderRow.order_processing = 0;
                int forsendelseNo;
                int.TryParse(Convert.ToString(d["delivery_id"]), out forsendelseNo);
                newOrderRow.delivery_id = forsendelseNo;
                int salesperson;
                int.TryParse(Convert.ToString(d["sales_person"]), out salesperson);
                newOrderRow.sales_person = salesperson;
                newOrderRow.SECVR = Convert.ToString(d["SECVR"]);
                newOrderRow.LevSECVR = "";
                // A second number, from the Proforma series, is drawn next to the voucher number
                // taken near the top.
                newOrderRow.ProFormaNo = GlobalFunctions.NummerSerie_Next_No("Proforma", "Salg");
                // api_id and link_id each get their own new Guid.
                newOrderRow.api_id = Guid.NewGuid();
                newOrderRow.paid_from_pos = false;
                newOrderRow.allow_paid_from_pos = true;
                newOrderRow.doc_folder_path = "";
                newOrderRow.link_id = Guid.NewGuid();
                newOrderRow.standing_invoice = false;
                newOrderRow.archived = false;
                newOrderRow.second_wo_no = "";

                // The context's connection string comes from EF_Tools.ChangeConnStr, and
                // SaveChanges writes the generated id back into newOrderRow.
                using (LandaroSalesOrdersEntities _db = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                {
                    _db.FAKHVD_TMP.Add(newOrderRow);
                    _db.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // The timestamp text used in the log has slashes and spaces turned into
                // underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesFunctions.cs CreateInvoiceHeader", ex, "");
                // Any fields filled before the failure are discarded; the caller gets a blank,
                // unsaved header.
                newOrderRow = new FAKHVD_TMP();
            }
            return newOrderRow;
        }
    }
}
