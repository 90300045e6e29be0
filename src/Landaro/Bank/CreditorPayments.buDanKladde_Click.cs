/*
 * Handles events on the creditor payment form. One handler creates a payment journal and bank file
 * and reports the result. Two F5 handlers run account lookups over the shared _dtFinans table,
 * which is loaded from the database only on first use. Two handlers group and ungroup grid lines
 * for joint payment by writing or clearing one shared key in the pay_together cell. The bank
 * format combo is laid out to show a single bank column, and Dispose releases the designer
 * components.
 */
using System;
using System.Windows.Forms;
using System.Resources;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;

using Landaro.Utilities;

namespace Landaro.Bank
{
    /// <summary>
    /// Summary description for CreditorPayments.
    /// </summary>
    public partial class CreditorPayments : System.Windows.Forms.Form
    {
        #region Bank Kladde og BankFil button
        /// <summary>
        /// Disables the button before the journal run, so a second click can't start another run
        /// while this one is in progress.
        /// </summary>
        private void buDanKladde_Click(object sender, System.EventArgs e)
        {
            // UI.
            buDanKladde.Enabled = false;
            // Clears the name left by any earlier run, so a stale name can't make a failed call
            // look like a success; the success branch needs both a true result and a non-empty
            // name.
            _kladdeName = ""; // Skal kun vaere defineret efter kladdekald

            // Result..
            if (CreateKasseKladde(this._dsCreditor.Tables["Krepost"]) && _kladdeName != "")
            {
                // _fileName is shown as it stands after CreateKasseKladde returns.
                MessageBox.Show("Betalingskladde " + _kladdeName + " er oprettet!\nBankfil " + _fileName + " er dannet.", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Betalingskladde fejlede!\nBankfil kunne ikke dannes.", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Control objects lookup og mm.
        /// <summary>
        /// On F5 in an editable combo, this opens an account search matched on the KontoNr column
        /// and copies the chosen value into the combo text. The sender must be an UltraCombo, or
        /// the cast throws.
        /// </summary>
        private void account_KeyDown(object sender, KeyEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraCombo cb = (Infragistics.Win.UltraWinGrid.UltraCombo)sender;

            if (e.KeyCode == Keys.F5 && !cb.ReadOnly)
            {
                #region Vent - dialog...
                this._runWaitForm = new SplashScreen.CWaitFormSmall();
                this._runWaitForm.Show();
                this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                this._runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);

                // _dtFinans is loaded only while it is empty, so later F5 presses in either lookup
                // handler reuse the same table. If the load itself returns no rows, the next press
                // loads again.
                if (_dtFinans.Rows.Count == 0)
                    _dtFinans = DAL.DBFinansKontiFunc.GetAllFianskontiList();
                this._runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);

                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();
                #endregion

                DialogResult dr = DialogResult.None;
                // The dialog result comes back through dr. The combo text changes only on OK with
                // a non-empty result, so cancelling or an empty pick leaves it as it was.
                string res = Landaro.Functions.F5_search.search_of_accounts(_dtFinans, cb.Text, ref dr, "KontoNr");
                if (dr == DialogResult.OK)
                {
                    if (res != "")
                        cb.Text = res;
                }
            }
        }
        #endregion
        #region ..
        /// <summary>
        /// Works like account_KeyDown and uses the same cached _dtFinans, but the search matches on
        /// the Beskrivelse column.
        /// </summary>
        private void account_text_KeyDown(object sender, KeyEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraCombo cb = (Infragistics.Win.UltraWinGrid.UltraCombo)sender;

            if (e.KeyCode == Keys.F5 && !cb.ReadOnly)
            {
                #region Vent - dialog...
                this._runWaitForm = new SplashScreen.CWaitFormSmall();
                this._runWaitForm.Show();
                this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                this._runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);

                if (_dtFinans.Rows.Count == 0)
                    _dtFinans = DAL.DBFinansKontiFunc.GetAllFianskontiList();
                this._runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);

                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();
                #endregion

                DialogResult dr = DialogResult.None;
                string res = Landaro.Functions.F5_search.search_of_accounts(_dtFinans, cb.Text, ref dr, "Beskrivelse");
                if (dr == DialogResult.OK)
                {
                    if (res != "")
                        cb.Text = res;
                }
            }
        }
        #endregion

        #region Advanced payments in sync..
        /// <summary>
        /// Runs only when exactly one grid row is selected, and then does nothing else, but it
        /// works on every row in the grid. A row is active when both MakeThisCreditorLine and
        /// MakeCreditorLineIsOk parse as true. The first pass checks that all active rows share one
        /// Betalingsform. The second pass stamps a shared key on those rows.
        /// </summary>
        private void mark_lines_pay_together_Click(object sender, System.EventArgs e)
        {
            int betalingsform = 0;
            bool lock_grp = true;
            
            #region Check...
            if (gridPoster.Selected.Rows.Count == 1)
            {
                lock_grp = true;
                int activelines = 0;
                foreach (UltraGridRow ugrow in this.gridPoster.Rows)
                {
                    bool MakeThisKreditorLine = false;
                    // A cell value that doesn't parse leaves the flag false, so the row is treated
                    // as not active.
                    bool.TryParse(ugrow.Cells["MakeThisCreditorLine"].Value.ToString(), out MakeThisKreditorLine);

                    bool MakeKreditorLineIsOk = false;
                    bool.TryParse(ugrow.Cells["MakeCreditorLineIsOk"].Value.ToString(), out MakeKreditorLineIsOk);

                    int check_bf = 0;
                    int.TryParse(ugrow.Cells["Betalingsform"].Value.ToString(), out check_bf);

                    if (MakeThisKreditorLine && MakeKreditorLineIsOk)
                    {
                        // Zero means no reference is set yet, so the first nonzero form on an
                        // active row becomes the reference. For example, with forms 3, 3 and 5,
                        // the reference is 3, the third row mismatches, lock_grp becomes false and
                        // the loop stops.
                        if (betalingsform == 0)
                            betalingsform = check_bf;

                        // Alle linjer skal være ens..
                        if (check_bf == betalingsform)
                        {
                            // ok linje..
                        }
                        else
                        {
                            lock_grp = false;
                            // fejl - tilbage..
                            break;
                        }
                    }
                }

                if (lock_grp)
                {
                    // A new Guid is made for each click, so all rows stamped in this click share
                    // one group key. Rows that already belong to a group are moved into the new
                    // one.
                    Guid g = Guid.NewGuid();

                    foreach (UltraGridRow ugrow in this.gridPoster.Rows)
                    {
                        bool MakeThisKreditorLine = false;
                        bool.TryParse(ugrow.Cells["MakeThisCreditorLine"].Value.ToString(), out MakeThisKreditorLine);

                        bool MakeKreditorLineIsOk = false;
                        bool.TryParse(ugrow.Cells["MakeCreditorLineIsOk"].Value.ToString(), out MakeKreditorLineIsOk);

                        if (MakeThisKreditorLine && MakeKreditorLineIsOk)
                        {
                            // Counted only in the stamping pass, so the message reports how many
                            // rows received the key.
                            activelines++;
                            // ok linje..
                            ugrow.Cells["pay_together"].Value = g.ToString();
                            // Commits the changed cell to the grid's underlying data row.
                            ugrow.Update();
                        }
                    }
                    MessageBox.Show("Antal poster markeret/samlet: " + activelines.ToString());
                }
                else
                {
                    MessageBoxLandaroUtil.Show("Information!", "De markerede poster kan ikke samles?\nAlle markerede poster skal have samme betalingstype!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            #endregion

        }

        /// <summary>
        /// Ungroups a joint payment. The group key is read from ActiveRow, not from the selected
        /// row, and it is cleared on every row in the grid that carries the same key. More than one
        /// selected row, or none, shows an error instead.
        /// </summary>
        private void delete_together_payment_Click(object sender, System.EventArgs e)
        {
            if (gridPoster.Selected.Rows.Count == 1)
            {
                #region Check...
                string delgrp = "";

                if (gridPoster.ActiveRow != null)
                {
                    delgrp = gridPoster.ActiveRow.Cells["pay_together"].Value.ToString();

                    // An empty key means the active row is not grouped. Without this check, every
                    // ungrouped row would be matched and rewritten to empty.
                    if (delgrp != "")
                    {
                        foreach (UltraGridRow ugrow in this.gridPoster.Rows)
                        {
                            if (ugrow.Cells["pay_together"].Value.ToString() == delgrp)
                            {
                                ugrow.Cells["pay_together"].Value = "";
                                ugrow.Update();
                            }
                        }
                        // Repaints the grid so the cleared keys show at once.
                        gridPoster.Refresh();
                    }
                }
                #endregion

             }
            else
            {
                MessageBoxLandaroUtil.Show("Information!", "For at afmarkere samle betalinger, må der kun være markeret en linje!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region cbBankFormat_InitializeLayout..
        /// <summary>
        /// Disables and hides every column, then reveals only Description, captioned Bank and
        /// sorted ascending. It allows single-row selection and hides the column headers, so the
        /// dropdown shows a plain list of bank names.
        /// </summary>
        private void cbBankFormat_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int p = 0;
            this.cbBankFormat.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cbBankFormat.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= (band.Columns.Count - 1); i++)
            {
                band.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            // Description takes visible position 1, the only visible column.
            p += 1;
            band.Columns["Description"].Header.Caption = "Bank";
            band.Columns["Description"].Width = 170;
            band.Columns["Description"].Header.VisiblePosition = p;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Description"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Description"].NullText = " ";
            band.Columns["Description"].SortIndicator = SortIndicator.Ascending;

            // Only one bank format can be selected at a time.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, which is the case when
            // Dispose is called directly. A call with false, as from finalization, skips them and
            // only runs the base cleanup.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

    }
}
