/*
 * Drives the cash journal form's lookup dropdowns, printing, posting and deletion of the open
 * journal. Each dropdown's InitializeLayout handler hides every column and then shows and orders
 * the few it lists. The account dropdowns' RowSelected handlers copy the chosen name into one of
 * two text boxes, picked by the column of the active cell in gridFinansLinje. UdskrivKladde prints
 * the journal and offers posting only once printing succeeds. BogførKladde gets a posting list
 * number, posts and copies the journal, then deletes its records and the journal itself as keep
 * and Standing dictate. kassekladde_id selects the journal in every print, posting and delete
 * call.
 */
namespace NorraRix
{
    using Landaro.DAL;
    using Landaro.BusinessLogic;
    using Landaro.Functions;
    using Landaro.Reports;
    using Landaro.Utilities;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinSchedule;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;

    public partial class FinansOpenKladde : Form
    {
        /// <summary>
        /// Sets up the debtor dropdown so it shows only the account number and name, read-only,
        /// with single-row selection.
        /// </summary>
        private void cbDebitorKonto_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Incremented before each column is placed, so the shown columns get header positions
            // 1 and 2.
            int visiblepos = 0;
            this.cbDebitorKonto.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cbDebitorKonto.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand band = e.Layout.Bands[0];
            // Hides every column first, so any column the data source adds stays out of view
            // unless it is shown again below.
            for (int i = 0; i <= (band.Columns.Count - 1); i++)
            {
                band.Columns[i].Hidden = true;
                // Each column is assigned in turn, so after the loop GridFilter.@default holds the
                // band's last column.
                GridFilter.@default = band.Columns[i];
            }
            visiblepos++;
            band.Columns["DebitorNr"].Header.Caption = "Konto";
            band.Columns["DebitorNr"].Width = 100;
            band.Columns["DebitorNr"].Header.VisiblePosition = visiblepos;
            band.Columns["DebitorNr"].Hidden = false;
            band.Columns["DebitorNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // NoEdit lets the user select the row but not change the value in the dropdown.
            band.Columns["DebitorNr"].CellActivation = Activation.NoEdit;
            visiblepos++;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 200;
            band.Columns["Navn"].Header.VisiblePosition = visiblepos;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Navn"].CellActivation = Activation.NoEdit;
            // Only one row can be selected at a time, which keeps ActiveRow unambiguous for the
            // RowSelected handler.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
        }

        /// <summary>
        /// Copies the chosen debtor's name into the name box that matches the journal line cell
        /// being edited.
        /// </summary>
        private void cbDebitorKonto_RowSelected(object sender, RowSelectedEventArgs e)
        {
            // Any exception is swallowed and leaves both name boxes as they were; for example, a
            // null ActiveRow on gridFinansLinje throws when its Cells are read.
            try
            {
                if (this.cbDebitorKonto.ActiveRow != null)
                {
                    // Compares the active cell by reference with the DKontoNr cell of the active
                    // row, so the name goes to tbDkontoNavn only while that exact cell is active.
                    if (this.gridFinansLinje.ActiveCell == this.gridFinansLinje.ActiveRow.Cells["DKontoNr"])
                    {
                        this.tbDkontoNavn.Text = this.cbDebitorKonto.ActiveRow.Cells["Navn"].Value.ToString();
                    }
                    else if (this.gridFinansLinje.ActiveCell == this.gridFinansLinje.ActiveRow.Cells["Mkonto"])
                    {
                        this.tbMkontoNavn.Text = this.cbDebitorKonto.ActiveRow.Cells["Navn"].Value.ToString();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same layout as the debtor dropdown, with KreditorNr as the account column captioned
        /// "Konto".
        /// </summary>
        private void cbKreditorKonto_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visiblepos = 0;
            this.cbKreditorKonto.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cbKreditorKonto.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= (band.Columns.Count - 1); i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            visiblepos++;
            band.Columns["KreditorNr"].Header.Caption = "Konto";
            band.Columns["KreditorNr"].Width = 100;
            band.Columns["KreditorNr"].Header.VisiblePosition = visiblepos;
            band.Columns["KreditorNr"].Hidden = false;
            band.Columns["KreditorNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["KreditorNr"].CellActivation = Activation.NoEdit;
            visiblepos++;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 200;
            band.Columns["Navn"].Header.VisiblePosition = visiblepos;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Navn"].CellActivation = Activation.NoEdit;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
        }

        /// <summary>
        /// Same routing as the debtor handler: the creditor name goes to tbDkontoNavn or
        /// tbMkontoNavn, depending on whether DKontoNr or Mkonto is the active cell.
        /// </summary>
        private void cbKreditorKonto_RowSelected(object sender, RowSelectedEventArgs e)
        {
            // Exceptions, such as a null Value on the Navn cell, are caught and ignored, so the
            // name box keeps its old text.
            try
            {
                if (this.cbKreditorKonto.ActiveRow != null)
                {
                    if (this.gridFinansLinje.ActiveCell == this.gridFinansLinje.ActiveRow.Cells["DKontoNr"])
                    {
                        this.tbDkontoNavn.Text = this.cbKreditorKonto.ActiveRow.Cells["Navn"].Value.ToString();
                    }
                    else if (this.gridFinansLinje.ActiveCell == this.gridFinansLinje.ActiveRow.Cells["Mkonto"])
                    {
                        this.tbMkontoNavn.Text = this.cbKreditorKonto.ActiveRow.Cells["Navn"].Value.ToString();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same layout pattern for member accounts, showing MedlemsNr captioned "Medlemsnr" and
        /// Navn.
        /// </summary>
        private void cbMedlemKonto_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visiblepos = 0;
            this.cbMedlemKonto.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cbMedlemKonto.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= (band.Columns.Count - 1); i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            visiblepos++;
            band.Columns["MedlemsNr"].Header.Caption = "Medlemsnr";
            band.Columns["MedlemsNr"].Width = 100;
            band.Columns["MedlemsNr"].Header.VisiblePosition = visiblepos;
            band.Columns["MedlemsNr"].Hidden = false;
            band.Columns["MedlemsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["MedlemsNr"].CellActivation = Activation.NoEdit;
            visiblepos++;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 200;
            band.Columns["Navn"].Header.VisiblePosition = visiblepos;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Navn"].CellActivation = Activation.NoEdit;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
        }

        /// <summary>
        /// Member rows feed the same two name boxes as debtors and creditors, so whichever dropdown
        /// fired last sets the text.
        /// </summary>
        private void cbMedlemKonto_RowSelected(object sender, RowSelectedEventArgs e)
        {
            try
            {
                if (this.cbMedlemKonto.ActiveRow != null)
                {
                    if (this.gridFinansLinje.ActiveCell == this.gridFinansLinje.ActiveRow.Cells["DKontoNr"])
                    {
                        this.tbDkontoNavn.Text = this.cbMedlemKonto.ActiveRow.Cells["Navn"].Value.ToString();
                    }
                    else if (this.gridFinansLinje.ActiveCell == this.gridFinansLinje.ActiveRow.Cells["Mkonto"])
                    {
                        this.tbMkontoNavn.Text = this.cbMedlemKonto.ActiveRow.Cells["Navn"].Value.ToString();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows three currency columns in order: code (width 50), description (150) and rate (90,
        /// centered), all read-only.
        /// </summary>
        private void cbValuta_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visiblepos = 0;
            this.cbValuta.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cbValuta.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= (band.Columns.Count - 1); i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            visiblepos++;
            band.Columns["Valuta"].Header.Caption = "Valuta";
            band.Columns["Valuta"].Width = 50;
            band.Columns["Valuta"].Header.VisiblePosition = visiblepos;
            band.Columns["Valuta"].Hidden = false;
            band.Columns["Valuta"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Valuta"].CellActivation = Activation.NoEdit;
            visiblepos++;
            band.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            band.Columns["Beskrivelse"].Width = 150;
            band.Columns["Beskrivelse"].Header.VisiblePosition = visiblepos;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Beskrivelse"].CellActivation = Activation.NoEdit;
            visiblepos++;
            band.Columns["Kurs"].Header.Caption = "Kurs";
            band.Columns["Kurs"].Width = 90;
            band.Columns["Kurs"].Header.VisiblePosition = visiblepos;
            band.Columns["Kurs"].Hidden = false;
            band.Columns["Kurs"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["Kurs"].CellActivation = Activation.NoEdit;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
        }

        private void cbValuta_AfterCloseUp(object sender, EventArgs e)
        {
        }

        private void cbValuta_RowSelected(object sender, RowSelectedEventArgs e)
        {
            try
            {
                if (this.cbDimension.ActiveRow != null)
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows only the "Value" column, captioned "Dimension", at width 50.
        /// </summary>
        private void cbDimension_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visiblepos = 0;
            this.cbDimension.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cbDimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= (band.Columns.Count - 1); i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            visiblepos++;
            band.Columns["Value"].Header.Caption = "Dimension";
            band.Columns["Value"].Width = 50;
            band.Columns["Value"].Header.VisiblePosition = visiblepos;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Value"].CellActivation = Activation.NoEdit;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
        }

        private void cbDimension_RowSelected(object sender, RowSelectedEventArgs e)
        {
            try
            {
                if (this.cbDimension.ActiveRow != null)
                {
                }
            }
            catch
            {
            }
        }

        private void SetTotals_for_print()
        {
        }

        /// <summary>
        /// Returns false only when printing fails; declining the print prompt or the posting prompt
        /// still returns true.
        /// </summary>
        private bool UdskrivKladde(bool _automatik)
        {
            DialogResult result;
            bool flag = true;
            // In automatic mode the print prompt is skipped, as if the user had answered Yes.
            if (_automatik)
            {
                result = DialogResult.Yes;
            }
            else
            {
                result = MessageBox.Show("Udskriv kassekladde ? ", "Udskriv", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            if (result == DialogResult.Yes)
            {
                this.SetTotals_for_print();
                ReportEditor editor = new ReportEditor(false, true, 2, false, "", "");
                // The three totals are parsed with Convert.ToDecimal from the saldo text boxes,
                // which throws FormatException if a box holds text that is not a number; nine
                // account groups of name, before, movement and after values follow, and a true
                // result means the print succeeded.
                if (editor.PrintKasseKladde(2, Convert.ToDecimal(this.tbDebitSaldo.Text), Convert.ToDecimal(this.tbKreditSaldo.Text), Convert.ToDecimal(this.tbBalanceSaldo.Text), this.konto1, this.konto1_før, this.konto1_bev, this.konto1_efter, this.konto2, this.konto2_før, this.konto2_bev, this.konto2_efter, this.konto3, this.konto3_før, this.konto3_bev, this.konto3_efter, this.konto4, this.konto4_før, this.konto4_bev, this.konto4_efter, this.konto5, this.konto5_før, this.konto5_bev, this.konto5_efter, this.konto6, this.konto6_før, this.konto6_bev, this.konto6_efter, this.konto7, this.konto7_før, this.konto7_bev, this.konto7_efter, this.konto8, this.konto8_før, this.konto8_bev, this.konto8_efter, this.konto9, this.konto9_før, this.konto9_bev, this.konto9_efter, 1, this.kassekladde_id))
                {
                    if (_automatik)
                    {
                        // Automatic mode posts without asking, and AutomatiskBogfoert is set here
                        // only when BogførKladde returns true.
                        if (this.BogførKladde())
                        {
                            this.AutomatiskBogfoert = true;
                        }
                    }
                    else if (MessageBox.Show("Kladden er udskrevet, ønsker du at bogføre kassekladden ? ", "Bogfør", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The posting result is ignored here, so the method's return value
                        // reflects only the print outcome.
                        this.BogførKladde();
                    }
                }
                else
                {
                    // A failed print blocks posting; with no printout the journal is not booked.
                    flag = false;
                    MessageBox.Show("Kassekladden blev ikke udskrevet, kladden kan IKKE bogføres");
                }
            }
            return flag;
        }

        /// <summary>
        /// Returns false only when no posting list number is obtained or the posting call fails; a
        /// failed delete after a successful posting still returns true, with a warning text.
        /// </summary>
        private bool BogførKladde()
        {
            bool flag = true;
            this.Posteringslistenr = -1;
            // Draws the next number from the number series; zero or a negative result is treated
            // as failure below.
            this.Posteringslistenr = BookingFuncs.NummerSerie_Next_No("Kassekladeid", "Finans");
            if (this.Posteringslistenr > 0)
            {
                // Doubles as the success marker: it is compared against the same literal further
                // down, so both must change together or the form stops closing after posting.
                string text = "Kladden er bogført";
                long num = -1L;
                Guid jobid = new Guid();
                // num and jobid are passed by ref, and their values after the call go straight
                // into CopyKassekladde_3.
                if (this.Func.BogførKladdeOpen("K", this.Posteringslistenr, this.kassekladde_id, ref num, ref jobid))
                {
                    // One connection serves the copy and any deletes, and is disposed when the
                    // block ends, including after Close is called.
                    using (db_conn bs = new db_conn())
                    {
                        BookingFuncs.CopyKassekladde_3(this.Posteringslistenr, this.kassekladde_id, num, jobid, bs.da, bs.cn);
                        // keep with Standing leaves records and journal in place, keep alone
                        // deletes only the records, and neither deletes the records and then the
                        // journal itself.
                        if (this.keep && this.Standing)
                        {
                        }
                        else if (this.keep)
                        {
                            if (!db_ledger_journal_func.delete_ledger_journal_records(this.kassekladde_id, bs.da, bs.cn))
                            {
                                text = "Der opstod en fejl under sletning af bogførte poster\n Slet poster manuelt!";
                            }
                        }
                        else
                        {
                            // The journal header is deleted only after its records are removed, so
                            // a failure leaves the header in place for manual cleanup.
                            if (db_ledger_journal_func.delete_ledger_journal_records(this.kassekladde_id, bs.da, bs.cn))
                            {
                                db_ledger_journal_func.delete_ledger_journal(this.kassekladde_id, bs.da, bs.cn);
                            }
                            else
                            {
                                text = "Der opstod en fejl under sletning af bogførte poster og kladde\n Slet poster og kladde manuelt!";
                            }
                        }
                        // With nowBogfoer set the outcome message is suppressed, but the success
                        // check below still runs.
                        if (!this.nowBogfoer)
                        {
                            MessageBox.Show(text, "www.ledgerhouse.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        // If any delete failed, text no longer equals the success message, so the
                        // form stays open and AutomatiskBogfoert is not set here.
                        if (text == "Kladden er bogført")
                        {
                            this.AutomatiskBogfoert = true;
                            base.Close();
                        }
                    }
                }
                else
                {
                    flag = false;
                    MessageBox.Show("Der opstod en fejl under bogføringen, kladden blev IKKE bogført");
                }
            }
            else
            {
                flag = false;
                MessageBox.Show("Posteringslistenummer fejlede, kladden blev IKKE bogført");
            }
            return flag;
        }

        /// <summary>
        /// Deletes the journal after a confirmation prompt; when keep is set nothing is deleted,
        /// yet the form still closes.
        /// </summary>
        private void SletKasseKladde()
        {
            if (MessageBox.Show("Dette vil slette alle posteringer i kladden " + Environment.NewLine + "SLET KLADDE !!!!   ? ", "Slet kladde", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                using (db_conn bs = new db_conn())
                {
                    if (!this.keep)
                    {
                        // The records are removed before the header; if the first delete of the
                        // records fails it is attempted once more before the error is shown.
                        if (db_ledger_journal_func.delete_ledger_journal_records(this.kassekladde_id, bs.da, bs.cn))
                        {
                            db_ledger_journal_func.delete_ledger_journal(this.kassekladde_id, bs.da, bs.cn);
                        }
                        else if (db_ledger_journal_func.delete_ledger_journal_records(this.kassekladde_id, bs.da, bs.cn))
                        {
                            db_ledger_journal_func.delete_ledger_journal(this.kassekladde_id, bs.da, bs.cn);
                        }
                        else
                        {
                            MessageBox.Show("Der opstod en fejl under sletning af\n Prøv igen!");
                        }
                    }
                    // Runs whatever the delete outcome, so the form closes even after the error
                    // message.
                    base.Close();
                }
            }
        }

        /// <summary>
        /// Records, before the grid leaves a cell, the active row's visible index and whether the
        /// cell was being edited; an exception, such as from a null ActiveRow, leaves both fields
        /// at their previous values.
        /// </summary>
        private void gridFinansLinje_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            try
            {
                this._activeRowCell = this.gridFinansLinje.ActiveRow.VisibleIndex;
                // _activeRowCellCancel is true only when the cell being left was in edit mode.
                if (this.gridFinansLinje.ActiveCell.IsInEditMode)
                {
                    this._activeRowCellCancel = true;
                }
                else
                {
                    this._activeRowCellCancel = false;
                }
            }
            catch
            {
            }
        }

        private void gridFinansLinje_AfterCellActivate(object sender, EventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the designer's component container before the base Form cleanup, and only on an
        /// explicit dispose, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
