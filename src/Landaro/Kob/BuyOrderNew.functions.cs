/*
 * Connects the form's edit controls to two binding sources. The current row of _bsHoved feeds the
 * header, address, e-mail, bank and total fields, and the current row of _bsLines feeds four line
 * amount boxes. Each binding routine first passes its panels to
 * DbFunctionsAll.ClearBindingInControl. It then adds one binding per control and calls ReadValue,
 * so the control shows the row's value at once. Amount and percentage boxes get a two-decimal
 * format through FormatBoundUltraTextEditor, which must be called after that box's binding is
 * added.
 */
using System;
using System.Windows.Forms;
using Landaro.Utilities;
using System.Data.Common;
using Landaro.DAL;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using ToolLib;

namespace Landaro.Kob
{
    partial class BuyOrderNew
    {
        /// <summary>
        /// Formats only the editor's first binding, so it must follow the Add of that editor's
        /// single binding; with no binding, DataBindings[0] throws. "#,##0.00" shows 1234.5 as
        /// 1,234.50, using the current culture's group and decimal separators.
        /// </summary>
        private void FormatBoundUltraTextEditor(Infragistics.Win.UltraWinEditors.UltraTextEditor _thisTextBox)
        {
            _thisTextBox.DataBindings[0].FormattingEnabled = true;
            _thisTextBox.DataBindings[0].FormatString = "#,##0.00";
        }

        private void BindingTable()
        {
            try
            {
                DbFunctionsAll.ClearBindingInControl(gbDebinfo);
                DbFunctionsAll.ClearBindingInControl(gbDebinfoLev);
                DbFunctionsAll.ClearBindingInControl(gbTotaler);
                DbFunctionsAll.ClearBindingInControl(gbPage2);
                DbFunctionsAll.ClearBindingInControl(gb_emailadr);

                // Each Add ties a control property to a column of _bsHoved. ReadValue copies the
                // current row's value into the control straight away.
                eCompany.DataBindings.Add("Text", _bsHoved, "Company").ReadValue();

                cbFakKundeNr.DataBindings.Add("Text", _bsHoved, "FakKundeNr").ReadValue();
                tbFakNavn.DataBindings.Add("Text", _bsHoved, "FakKundeNavn").ReadValue();
                tbFakAtt.DataBindings.Add("Text", _bsHoved, "FakKundeAtt").ReadValue();
                tbFakAdr1.DataBindings.Add("Text", _bsHoved, "FakKundeAdr1").ReadValue();
                tbFakAdr2.DataBindings.Add("Text", _bsHoved, "FakKundeAdr2").ReadValue();
                tbFakPostNr.DataBindings.Add("Text", _bsHoved, "FakKundePostNr").ReadValue();
                tbFakBy.DataBindings.Add("Text", _bsHoved, "FakKundeBy").ReadValue();
                tbFakLand.DataBindings.Add("Text", _bsHoved, "FakKundeLand").ReadValue();      

                tbBilagsnr.DataBindings.Add("Text", _bsHoved, "BilagsNr").ReadValue();
                // cbBilagsDato, cbForfald and cbLevDato are each cleared right before binding, on
                // top of the panel clearing above. They bind Value instead of Text.
                cbBilagsDato.DataBindings.Clear();
                cbBilagsDato.DataBindings.Add("Value", _bsHoved, "BilagsDato").ReadValue();

                // One combo carries two bindings: Text to the status name column and Value to the
                // status id column, both read from the same current row.
                cbOrdreStatus.DataBindings.Add("Text", _bsHoved, "OrdreStatus").ReadValue();
                cbOrdreStatus.DataBindings.Add("Value", _bsHoved, "OrdreStatus_id").ReadValue();
                // SelectedIndex is bound, so BilagsType holds the position of the entry in
                // cbBilagsType's list; for example, 0 is the first entry.
                cbBilagsType.DataBindings.Add("SelectedIndex", _bsHoved, "BilagsType").ReadValue();

                cbBetaling.DataBindings.Add("Text", _bsHoved, "BetalBetTxt").ReadValue();
                // As with the status combo, payment text and payment number are bound to separate
                // columns on the same control.
                cbBetaling.DataBindings.Add("Value", _bsHoved, "BetalBetNr").ReadValue();
                cbPrisKode.DataBindings.Add("Text", _bsHoved, "KrePrisKode").ReadValue();
                
                cbDim.DataBindings.Add("Value", _bsHoved, "Dim").ReadValue();
                
                tb_added_from.DataBindings.Add("Text", _bsHoved, "added_from").ReadValue();
                tbx_scan_id.DataBindings.Add("Text", _bsHoved, "scan_id").ReadValue();

                cbForfald.DataBindings.Clear();
                cbForfald.DataBindings.Add("Value", _bsHoved, "ForfaldsDato").ReadValue();

                tbEAN.DataBindings.Add("Text", _bsHoved, "EANNr").ReadValue();
                tbEankontakt.DataBindings.Add("Text", _bsHoved, "EANKontakt").ReadValue();
                // Check boxes bind with formatting on and OnValidation, so the column is written
                // back when the control validates, not on every click.
                cb_PDFFak.DataBindings.Add("Checked", _bsHoved, "PDFviaEmail", true, DataSourceUpdateMode.OnValidation).ReadValue();
                tbx_email_p_default.DataBindings.Add("Text", _bsHoved, "PDFEmail").ReadValue();
                tbx_email_p_request.DataBindings.Add("Text", _bsHoved, "email_p_request").ReadValue();
                tbx_email_p_requisition.DataBindings.Add("Text", _bsHoved, "email_p_requisition").ReadValue();
                tbx_email_p_delivery_note.DataBindings.Add("Text", _bsHoved, "email_p_delivery_note").ReadValue();

                tbOrdreReference.DataBindings.Add("Text", _bsHoved, "OrdreReference").ReadValue();
                tbKundeRef.DataBindings.Add("Text", _bsHoved, "KundeReference").ReadValue();
                tbEanFinKonto.DataBindings.Add("Text", _bsHoved, "FinansKontoNo").ReadValue();
                tbEksterntBilagsNr.DataBindings.Add("Text", _bsHoved, "KreBilagsNr").ReadValue();

                cbLevNr.DataBindings.Add("Text", _bsHoved, "LevKundeNr").ReadValue();
                tbLevNavn.DataBindings.Add("Text", _bsHoved, "LevKundeNavn").ReadValue();
                tbLevAtt.DataBindings.Add("Text", _bsHoved, "LevKundeAtt").ReadValue();
                tbLevAdr1.DataBindings.Add("Text", _bsHoved, "LevKundeAdr1").ReadValue();
                tbLevAdr2.DataBindings.Add("Text", _bsHoved, "LevKundeAdr2").ReadValue();
                tbLevPostNr.DataBindings.Add("Text", _bsHoved, "LevKundePostNr").ReadValue();
                tbLevBy.DataBindings.Add("Text", _bsHoved, "LevKundeBy").ReadValue();
                tbx_ship_to_id.DataBindings.Add("Text", _bsHoved, "ship_to_id").ReadValue();

                cbLevDato.DataBindings.Clear();
                cbLevDato.DataBindings.Add("Value", _bsHoved, "LeveringsDato").ReadValue();

                cbLevering.DataBindings.Add("Text", _bsHoved, "Levering").ReadValue();
                                
                tbAlfa1.DataBindings.Add("Text", _bsHoved, "Alfa1").ReadValue();

                //*** BANKoplysninger.
            
                tbBankNavn.DataBindings.Add("Text", _bsHoved, "BankNavn").ReadValue();
                tbBankRegNr.DataBindings.Add("Text", _bsHoved, "BankRegNr").ReadValue();
                tbBankkonto.DataBindings.Add("Text", _bsHoved, "BankKontoNr").ReadValue();
                tbBankIBAN.DataBindings.Add("Text", _bsHoved, "BankIBAN").ReadValue();
                tbBankSWITFT.DataBindings.Add("Text", _bsHoved, "BankSWITFT").ReadValue();

                // The OCR line check box follows the same OnValidation rule as the other check
                // boxes.
                cbDanOCRLinje.DataBindings.Add("Checked", _bsHoved, "BankOcrLinje", true, DataSourceUpdateMode.OnValidation).ReadValue();

                cbIndbetalArt.DataBindings.Add("Value", _bsHoved, "BankOcrArtId").ReadValue();

                tbFIK_ID.DataBindings.Add("Text", _bsHoved, "FIK_ID").ReadValue();
                tbCreditorNoOCR.DataBindings.Add("Text", _bsHoved, "BankCreditorNoOCR").ReadValue();
                tbValutaInvoice.DataBindings.Add("Text", _bsHoved, "Valuta").ReadValue();

                tbRound.DataBindings.Add("Text", _bsHoved, "RoundingAmount").ReadValue();
                cb_order_processing.DataBindings.Add("Value", _bsHoved, "order_processing").ReadValue();
                cb_vat_code.DataBindings.Add("Value", _bsHoved, "tax_code").ReadValue();

                tbSubtotal.DataBindings.Add("Text", _bsHoved, "Subtotal").ReadValue();
                FormatBoundUltraTextEditor(tbSubtotal);

                tbBundRabatPct.DataBindings.Add("Text", _bsHoved, "BundRabatPct").ReadValue();
                FormatBoundUltraTextEditor(tbBundRabatPct);

                tbFragt.DataBindings.Add("Text", _bsHoved, "Fragt").ReadValue();
                FormatBoundUltraTextEditor(tbFragt);
                tbMomspligtigt.DataBindings.Add("Text", _bsHoved, "Momspligtigt").ReadValue();
                FormatBoundUltraTextEditor(tbMomspligtigt);
                tbMomsPct.DataBindings.Add("Text", _bsHoved, "MomsPct").ReadValue();
                FormatBoundUltraTextEditor(tbMomsPct);
                tbMoms.DataBindings.Add("Text", _bsHoved, "Moms").ReadValue();
                FormatBoundUltraTextEditor(tbMoms);

                tbTotal.DataBindings.Add("Text", _bsHoved, "Ialt").ReadValue();
                FormatBoundUltraTextEditor(tbTotal);

                // tbRabatblb is bound here, but its format is applied at the end of the block.
                // This works because the format targets its first and only binding.
                tbRabatblb.DataBindings.Add("Text", _bsHoved, "KontantRabat").ReadValue();

                cb_use_total_check.DataBindings.Add("Checked", _bsHoved, "use_total_check", true, DataSourceUpdateMode.OnValidation).ReadValue();
                tbx_total_check_value.DataBindings.Add("Text", _bsHoved, "total_check_value").ReadValue();

                FormatBoundUltraTextEditor(tbRabatblb);   
            }
            catch (Exception ex)
            {
                // Any exception stops the binding sequence: controls after the failing one stay
                // unbound, and only the message is shown.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Binds the four line boxes in pLinjer to the current row of _bsLines. Unlike BindingTable
        /// there is no try/catch, so a binding error reaches the caller.
        /// </summary>
        private void BindingLines()
        {
            DbFunctionsAll.ClearBindingInControl(pLinjer);

            // RestAntal is shown in tbLinjeFaktureret with the same two-decimal format as the
            // amounts, so 3 displays as 3.00.
            tbLinjeFaktureret.DataBindings.Add("Text", _bsLines, "RestAntal").ReadValue();
            FormatBoundUltraTextEditor(tbLinjeFaktureret);

            tbLinjeMomsPligtigBelob.DataBindings.Add("Text", _bsLines, "Ialt").ReadValue();
            FormatBoundUltraTextEditor(tbLinjeMomsPligtigBelob);

            tbLinjeMomsProcent.DataBindings.Add("Text", _bsLines, "MomsPct").ReadValue();
            FormatBoundUltraTextEditor(tbLinjeMomsProcent);

            tbLinjeMomsBelob.DataBindings.Add("Text", _bsLines, "Moms").ReadValue();
            FormatBoundUltraTextEditor(tbLinjeMomsBelob);

        }

    }
}
