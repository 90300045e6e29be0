/*
 * Imports the scanned purchase invoice shown on this form. The OK handler copies the edited form
 * fields into a header, creates it through Add2Landaro, adds the lines held in dt_lines, stores
 * the voucher_file_byte PDF as a document linked to the new invoice, and then marks voucher_id as
 * seen in Bilagscan. The Ignore handler only marks the voucher as seen and imports nothing. The
 * Cancel handler closes the form with Abort.
 */
using System;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.ThirdParty.Bilagscan;
using Landaro.DAL;

namespace Landaro.Kob
{
    public partial class Bilagscan_import_check : System.Windows.Forms.Form
    {
        #region import functions

        private void buOk_Click(object sender, EventArgs e)
        {
            // Starts true so the import runs unless the user declines the prompt below. Only the
            // status "hdr_processing" triggers that prompt.
            var skip_till_done = true;
            // Lower-casing the text makes the status check case-insensitive, so "HDR_Processing"
            // also prompts.
            if (tbx_bilascan_status.Text.ToLower() == "hdr_processing")
                if (MessageBoxLandaro.Show("Bilagscan", "Denne faktura ligger til 100% tjek og er ikke færdig endnu. Ønsker du stadigvæk at indlæse fakturaen?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.No) skip_till_done = false;
            // If the user answered No, the else branch clicks Cancel, and the form closes with
            // Abort without importing.
            if (skip_till_done == true)
            {
                // Any exception from creating the header or lines, or from marking the voucher
                // seen, is logged here and not rethrown.
                try
                {
#region Header

                    var header = new purchase_invoice_header();

                    // An exception while copying fields is logged, and the partly filled header is
                    // still passed on to creation below.
                    try
                    {
                        header.requisition_number = tbEksterntBilagsNr.Text;
                        header.BilagsType = "";
                        header.SECVR = tbFakCVR.Text;
                        header.Valuta = tbFakValuta.Text;
                        header.FakKundeGruppe = tbFakKundeGruppe.Text;
                        header.FakKundeNr = cbFakKundeNr.Text;
                        header.FakKundeNavn = tbFakNavn.Text;
                        header.FakKundeAtt = tbFakAtt.Text;
                        header.FakKundeAdr1 = tbFakAdr1.Text;
                        header.FakKundeAdr2 = tbFakAdr2.Text;
                        header.FakKundePostNr = tbFakPostNr.Text;
                        header.FakKundeBy = tbFakBy.Text;
                        header.FakKundeLand = tbFakLand.Text;
                        header.OrdreReference = tbOrdreReference.Text;
                        header.Alfa1 = tbAlfa1.Text;
                        header.added_from = "4";
                        // Convert.ToString formats each date value with the current culture before
                        // it is stored as text.
                        header.BilagsDato = Convert.ToString(cbBilagsDato.Value);
                        header.ForfaldsDato = Convert.ToString(cbForfald.Value);
                        header.LevDato = Convert.ToString(cbLevDato.Value);
                        header.KreBilagsNr = tbEksterntBilagsNr.Text;
                        header.KundeReference = tbKundeRef.Text;

                        //Bank
                        header.BankNavn = tbBankNavn.Text;
                        header.BankRegNr = tbBankRegNr.Text;
                        header.BankKontoNr = tbBankkonto.Text;
                        header.BankIBAN = tbBankIBAN.Text;
                        header.BankSWITFT = tbBankSWITFT.Text;

                        //OCR
                        header.DanOCRLinje = cbDanOCRLinje.Checked;
                        // BankOcrArtId is assigned only when the selector has a value. Otherwise
                        // the header keeps its initial value.
                        if (cbIndbetalArt.Value != null)
                            header.BankOcrArtId = Convert.ToString(cbIndbetalArt.Value);
                        header.FIK_ID = tbFIK_ID.Text;
                        header.BankCreditorNoOCR = tbCreditorNoOCR.Text;
                        header.Momspligtigt = tbSubtotal.Text;
                        header.Moms = tbMoms.Text;
                        header.Ialt = tbTotal.Text;

                        header.scan_id = tbx_scan_id.Text;
                    }
                    catch (Exception ex)
                    {
                        // The second argument turns the current time into a token in which slashes
                        // and spaces become underscores and colons are removed.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"Bilagscan_import_check.cs create_header (#)", ex);
                    }

                    // The header is sent together with the number of rows in dt_lines. The
                    // returned table's first row supplies BilagsNr and FakKundeNr further down.
                    var new_invoice = Add2Landaro.add_purchase_invoice_header(header, dt_lines.Rows.Count);

#endregion


#region lines

                    // An empty result means no header row came back. In that case no lines or
                    // document are added, and the voucher is not marked as seen.
                    if (new_invoice.Rows.Count != 0)
                    {
                        // The lines are built from dt_lines and attached to the header row that
                        // was just returned.
                        var create_lines = Add2Landaro.add_purchase_invoice_lines(dt_lines: dt_lines, header: new_invoice);

                        // Errors while storing the document are logged, and the voucher is still
                        // marked as seen below.
                        try
                        {
                            #region add the invoice to the documents list

                            // When no scanned file bytes are held, no document is stored, but the
                            // voucher is still marked as seen below.
                            if (voucher_file_byte != null)
                            {
                                var new_document = new Documents();

                                new_document.company = GlobalVar.ActiveId;
                                new_document.createdBy = GlobalVar._CurrentMedarbejderId;
                                new_document.createdDate = DateTime.Now;
                                new_document.description = "Scannet dokument";
                                new_document.documentData = voucher_file_byte;
                                new_document.documentTypesId = 0;
                                // The file name uses the new invoice number. For example, BilagsNr
                                // 1234 gives "købsfaktura_1234.pdf".
                                new_document.fileName = String.Concat("købsfaktura_", new_invoice.Rows[0]["BilagsNr"].ToString(), ".pdf"); ;
                                new_document.fileExtension = "PDF";
                                // The size is the byte count of the scanned file.
                                new_document.fileSize = voucher_file_byte.Length;
                                // The document is linked back to the invoice through its BilagsNr,
                                // and kontoNr takes the invoice's FakKundeNr.
                                new_document.fromLinkId = new_invoice.Rows[0]["BilagsNr"].ToString();
                                new_document.fromModule = 2;
                                new_document.fromSubModule = 1;
                                new_document.kontoNr = new_invoice.Rows[0]["FakKundeNr"].ToString();
                                new_document.locked = false;
                                new_document.lockedBy = -1;
                                new_document.modifiedBy = -1;
                                new_document.modifiedDate = DateTime.Now;
                                new_document.mobil_id = "";

                                var dBDocuments = new DBDocuments();

                                if (dBDocuments.OpretDocuments(new_document))
                                { }
                                else
                                { }
                            }
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"Bilagscan_import_check.cs add_document (#)", ex);
                        }
                        
                        // This runs after the lines are added and the document is attempted,
                        // whether or not storing the document succeeded.
                        BilagScan_APIs.set_voucher_to_seen(organization_id: Landaro.Parameters.company_settings.doc_scan_organization, voucher_id: voucher_id);
                    }

#endregion
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"Bilagscan_import_check.cs buOk_Click (#)", ex);
                }
            }
            else
                buCancel.PerformClick();
        }

        #endregion

        private void buIgnore_Click(object sender, System.EventArgs e)
        {
            // Marks the voucher as seen without importing it. This handler does not close the
            // form.
            BilagScan_APIs.set_voucher_to_seen(organization_id: Landaro.Parameters.company_settings.doc_scan_organization, voucher_id: voucher_id);
        }

        private void buCancel_Click(object sender, System.EventArgs e)
        {
            // Abort tells the caller the dialog ended without a completed import.
            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only during an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
