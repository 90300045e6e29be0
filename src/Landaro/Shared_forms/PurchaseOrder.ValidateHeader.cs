/*
 * Checks a purchase order before it goes further. ValidateHeader tests the creditor, VAT code,
 * fixed-account setup, posting permission, dimension, check total, payment terms, finance period
 * and OCR fields, and adds one MsgList entry to the form's shared ErrorMsgList for each failed
 * check without stopping early. Validate_InvoiceLines resets that list, notes whether a grid cell
 * is being edited, and runs ValidateLines, which checks each saved line under a wait form and then
 * saves the context. A non-empty ErrorMsgList afterwards means validation failed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Parameters;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Z.BulkOperations;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Shared_forms;
using System.Collections.Concurrent;
using Infragistics.Documents.Excel;
using System.Data.SqlClient;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;

namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder : Form
    {
        #region Private Method

        /// <summary>
        /// Appends to ErrorMsgList but never clears it, so the caller must reset the list first or
        /// earlier errors are reported again. Every check runs even after one fails, so a single
        /// call can add several entries.
        /// </summary>
        private void ValidateHeader()
        {
            int val = 0;

            if (string.IsNullOrEmpty(bsHeaderItem.FakKundeNr))
            {
                ErrorMsgList.Add(new MsgList() { Type = "ERROR", NameLabel = "Købsordre", Name = "Kreditor", ShortText = "Der mangler at blive udfylde en Kreditor.", Text = "Der mangler at blive udfylde en Kreditor.", ExtraText = "", BreakSwitch = false });
            }

            // FirstOrDefault returns null when no VAT code has an id equal to tax_code, so an
            // unset or stale code reports an error.
            if (InMemoryLists.VatCodes().Where(w => w.id == bsHeaderItem.tax_code).FirstOrDefault() == null)
            {
                ErrorMsgList.Add(new MsgList() { Type = "ERROR", NameLabel = "Købsordre", Name = "Momskode", ShortText = "Fakturaen er sat til en momskode der ikke findes.", Text = "Fakturaen er sat til en momskode der ikke findes.", ExtraText = "", BreakSwitch = false });
            }

            // When the setup is missing, one general entry is added. When it exists, each of the
            // four accounts is checked on its own, so up to four entries can be added. Only an
            // exact empty string counts as missing here.
            if (InMemoryLists.FixedAccounts() != null)
            {
                if (InMemoryLists.FixedAccounts().Fejlkonto == "")
                {
                    ErrorMsgList.Add(new MsgList() { Type = "ERROR", NameLabel = "Købsordre", Name = "Fastekonti", ShortText = "Købsfaktura kunne ikke bogføres! Fejlkonto mangler i fastekonti opsætning!", Text = "Købsfaktura kunne ikke bogføres! Fejlkonto mangler i fastekonti opsætning!", ExtraText = "", BreakSwitch = false });
                }
                if (InMemoryLists.FixedAccounts().RoundingAccount == "")
                {
                    ErrorMsgList.Add(new MsgList() { Type = "ERROR", NameLabel = "Købsordre", Name = "Fastekonti", ShortText = "Købsfaktura kunne ikke bogføres! AfrundingsKonto mangler i fastekonti opsætning!", Text = "Købsfaktura kunne ikke bogføres! AfrundingsKonto mangler i fastekonti opsætning!", ExtraText = "", BreakSwitch = false });
                }
                if (InMemoryLists.FixedAccounts().LinjeRabatKob == "")
                {
                    ErrorMsgList.Add(new MsgList() { Type = "ERROR", NameLabel = "Købsordre", Name = "Fastekonti", ShortText = "Købsfaktura kunne ikke bogføres! Linjerabat mangler i fastekonti opsætning!", Text = "Købsfaktura kunne ikke bogføres! Linjerabat mangler i fastekonti opsætning!", ExtraText = "", BreakSwitch = false });
                }
                if (InMemoryLists.FixedAccounts().BundRabatKob == "")
                {
                    ErrorMsgList.Add(new MsgList() { Type = "ERROR", NameLabel = "Købsordre", Name = "Fastekonti", ShortText = "Købsfaktura kunne ikke bogføres! Bundrabat mangler i fastekonti opsætning!", Text = "Købsfaktura kunne ikke bogføres! Bundrabat mangler i fastekonti opsætning!", ExtraText = "", BreakSwitch = false });
                }
            }
            else
            {

                ErrorMsgList.Add(new MsgList() { Type = "ERROR", NameLabel = "Købsordre", Name = "Fastekonti", ShortText = "Købsfaktura kunne ikke bogføres på grund af mangler i fastekonti opsætning!", Text = "Købsfaktura kunne ikke bogføres på grund af mangler i fastekonti opsætning!", ExtraText = "", BreakSwitch = false });
            }


            if (!BookingFuncs.SysKladdeBookAllowed(true))
            {
                ErrorMsgList.Add(new MsgList() { Type = "ERROR", NameLabel = "Købsordre", Name = "Fejl i systemkladde", ShortText = "Mangler tilladelse til bogføring, kontakt din Landaro forhandler", Text = "Mangler tilladelse til bogføring, kontakt din Landaro forhandler", ExtraText = "", BreakSwitch = false });
            }

            // The dimension is required only when the creditor settings ask for it.
            if (creditor_settings.check_for_dimension_by_end)
            {
                try
                {
                    // -1 is the "no dimension" default. Empty text keeps -1. A value that fails to
                    // parse gives 0. Both fail the <= 0 test, while a value such as "7" gives 7
                    // and passes.
                    var _dim = -1;

                    if (!string.IsNullOrEmpty(CbDimension.Text))
                    {
                        int.TryParse(Convert.ToString(CbDimension.Value), out _dim);
                    }

                    if (_dim <= 0)
                    {
                        ErrorMsgList.Add(new MsgList() { Type = "ERROR", NameLabel = "Købsordre", Name = "Dimension", ShortText = "Den valgte Købsordre opsætning tillader ikke at bogføre uden at angive dimension!", Text = "Den valgte Købsordre opsætning tillader ikke at bogføre uden at angive dimension!", ExtraText = "", BreakSwitch = false });
                    }
                }
                catch
                {
                    ErrorMsgList.Add(new MsgList() { Type = "ERROR", NameLabel = "Købsordre", Name = "Dimension", ShortText = "Der er sket en fejl i valideringen af dimension", Text = "Der er sket en fejl i valideringen af dimension", ExtraText = "", BreakSwitch = false });
                }
            }


            //Tjek af total
            if (!check_total())
            {
                // The detail from tbx_total_check_error is added after a line break so the user
                // sees what does not match.
                ErrorMsgList.Add(new MsgList() { Type = "ERROR", NameLabel = "Købsordre", Name = "Check total", ShortText = "Total stemmer ikke overens med \"Check total\"" + Environment.NewLine + tbx_total_check_error.Text, Text = "Total stemmer ikke overens med \"Check total\"" + Environment.NewLine + tbx_total_check_error.Text, ExtraText = "", BreakSwitch = false });
            }

            try
            {
                // SelectedRow is read without a null check. If no payment term is selected, the
                // exception goes to the catch below.
                if (!GlobalFunctionsFunc.CheckPaymentTerms(Convert.ToString(cbBetaling.SelectedRow.Cells["Nr"].Value)))
                {
                    // ExtraText "1" marks a term that CheckPaymentTerms rejected. The catch uses
                    // "2" for a failure while reading or checking the term, so the two causes can
                    // be told apart.
                    ErrorMsgList.Add(new MsgList() { Type = "ERROR", NameLabel = "Købsordre", Name = "Betalingsbetingelse", ShortText = "Den valgte betalingsbetingelse virker ikke! Vælg en anden og prøv igen!", Text = "Den valgte betalingsbetingelse virker ikke! Vælg en anden og prøv igen!", ExtraText = "1", BreakSwitch = false });
                }
            }
            catch
            {
                ErrorMsgList.Add(new MsgList() { Type = "ERROR", NameLabel = "Købsordre", Name = "Betalingsbetingelse", ShortText = "Den valgte betalingsbetingelse virker ikke! Vælg en anden og prøv igen!", Text = "Den valgte betalingsbetingelse virker ikke! Vælg en anden og prøv igen!", ExtraText = "2", BreakSwitch = false });
            }

            var _bookDato = GlobalVar.WorkDate;
            // BilagsDato is turned into a string and parsed with the current culture.
            DateTime.TryParse(Convert.ToString(bsHeaderItem.BilagsDato), out _bookDato);

            DateTime _bookDue = _bookDato;
            DateTime _Duedato = DateTime.Today;
            DateTime.TryParse(Convert.ToString(cbForfald.Value), out _Duedato);

            try
            {
                // The (int) cast unboxes the cell value. A value that is not a boxed int throws
                // InvalidCastException and ends up as the due-date error below, as does a missing
                // selection.
                _Duedato = GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, _bookDue);
            }
            catch
            {
                ErrorMsgList.Add(new MsgList() { Type = "ERROR", NameLabel = "Købsordre", Name = "Forfaldsdato/Betalingsbetingelse", ShortText = "Fejl i beregning af forfaldsdato med den valgte betalingsbetingelse! Vælg en anden og prøv igen!", Text = "Fejl i beregning af forfaldsdato med den valgte betalingsbetingelse! Vælg en anden og prøv igen!", ExtraText = "", BreakSwitch = false });
            }

            var _perTekst = "";
            // The finance period is checked against the voucher date. CheckFinancePeriode returns
            // the message through _perTekst, and that message becomes the error text.
            if (!FinanceFunctions.CheckFinancePeriode(_bookDue, ref _perTekst))
            {
                ErrorMsgList.Add(new MsgList() { Type = "ERROR", NameLabel = "Købsordre", Name = "Finans periode", ShortText = _perTekst, Text = _perTekst, ExtraText = "", BreakSwitch = false });
            }


            // The OCR fields are checked only when an OCR line is to be created.
            if (cbDanOCRLinje.Checked)
            {
                // val is reused here. A failed parse sets it to 0, so a missing or non-numeric OCR
                // type fails the <= 0 test.
                int.TryParse(Convert.ToString(cbIndbetalArt.Value), out val);
                if (val <= 0)
                {
                    ErrorMsgList.Add(new MsgList() { Type = "ERROR", NameLabel = "Købsordre", Name = "FI OCR type", ShortText = "FI linje er ikke korrekt udfyldt!! OCR type mangler", Text = "FI linje er ikke korrekt udfyldt!! OCR type mangler", ExtraText = "", BreakSwitch = false });
                }
                if (tbFIK_ID.Text == "")
                {
                    ErrorMsgList.Add(new MsgList() { Type = "ERROR", NameLabel = "Købsordre", Name = "FI Identifikation", ShortText = "FI linje er ikke korrekt udfyldt!! Identifikation mangler", Text = "FI linje er ikke korrekt udfyldt!! Identifikation mangler", ExtraText = "", BreakSwitch = false });
                }
                if (tbCreditorNoOCR.Text == "")
                {
                    ErrorMsgList.Add(new MsgList() { Type = "ERROR", NameLabel = "Købsordre", Name = "FI Kreditor nr.", ShortText = "FI linje er ikke korrekt udfyldt!! Kreditor nr. mangler", Text = "FI linje er ikke korrekt udfyldt!! Kreditor nr. mangler", ExtraText = "", BreakSwitch = false });
                }
            }

        }

        /// <summary>
        /// Shows a wait form, revalidates every saved line in line-number order, then saves the
        /// context. The wait form is closed also when something throws. Calls FixedAccounts() without a
        /// null check, unlike ValidateHeader.
        /// </summary>
        private void ValidateLines(bool _validate, bool _validateVare, SqlDataAdapter da)
        {
            // The wait form is kept in a field, so other code in the class can update its text
            // while validation runs.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            
            try
            {
            // ErrorAccount is filled before any line is checked, so line validation can use it.
            // The product list is then reloaded.
            ErrorAccount = InMemoryLists.FixedAccounts().Fejlkonto;
            ProductTools.GetStaticProductsList(true);

            // The company's KONTBUY rows are loaded into a list once and passed to every
            // ValidateLine call, instead of being queried once per line.
            var kontBuy = PurchaseOrderContext.KONTBUY.Where(w => w.Company == GlobalVar.ActiveId).ToList();

            if (_validate)
            {
                // WorkOrdreData runs only in full validation mode, before any line is checked.
                WorkOrdreData();
            }
            foreach (var _order in bsHeaderItem.PurchLine_TMP.OrderBy(o => o.LinieNr))
            {
                // Lines with an Id of 0 or less have not been saved and are skipped.
                if (_order.Id > 0)
                {
                    ValidateLine(_order, kontBuy, _validate, _validateVare, false, true);
                }
            }

            // The loader text shows that the save step has started.
            _runWaitForm.SetLoaderText("Validering - [ Gemmer ændringer på linjerne..");
            // The context is saved even when lines added errors, so changes made during validation
            // are kept whatever the result.
            SavePurchaseOrderContext(false);
            }
            finally
            {
            _runWaitForm.Close();
            _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Validates the header's lines afresh (ValidateLines) and returns true when no error was
        /// found; otherwise the first error is shown. er_txtbox_in_edit_mode tells whether a line
        /// cell was still being edited.
        /// </summary>
        private bool Validate_InvoiceLines(bool _validate, bool _validateVare, ref bool er_txtbox_in_edit_mode, SqlDataAdapter da)
        {
            // The edit state is read before validation runs, so it shows what the grid looked like
            // when the user started validation.
            er_txtbox_in_edit_mode = GridLines.ActiveCell != null && GridLines.ActiveCell.IsInEditMode;
            // A new list makes sure only errors from this run are counted.
            ErrorMsgList = new System.Collections.Generic.List<Functions.MsgList>();
            ValidateLines(_validate, _validateVare, da);
            // Only the first error's Text and ExtraText are shown. Any other entries stay in
            // ErrorMsgList.
            if (ErrorMsgList.Count > 0)
                LandaroMessageBox.Show("Der skal laves en ændring i købsordren" + System.Environment.NewLine + System.Environment.NewLine + ErrorMsgList[0].Text + System.Environment.NewLine + ErrorMsgList[0].ExtraText, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
            // Any entry added during ValidateLines counts as a failure.
            return ErrorMsgList.Count == 0;
        }


        #endregion
    }
}
