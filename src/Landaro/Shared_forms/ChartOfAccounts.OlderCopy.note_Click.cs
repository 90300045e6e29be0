/*
 * Event handlers and disposal for the chart-of-accounts form. The note handler opens a note dialog
 * filled from the current bs_Poster row. It saves the edited text to the matching Finansposter
 * record through a new entity context, then copies it into the grid's active row. The layout
 * handler hides every column of the first band and shows three, with Danish captions, in a fixed
 * order. The checkbox handler stops bank reconciliation from being unchecked on the only account
 * that has it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.finance_transactions;

namespace Landaro.Shared_forms
{
    public partial class ChartOfAccounts : Form
    {

        private void note_Click(object sender, EventArgs e) {
            // The current binding-source item is cast to FinanceTransaction; its id is the key
            // used to find the database record below.
            FinanceTransaction findRow = (FinanceTransaction)bs_Poster.Current;
            Functions.NotatForm f_Notat = new Functions.NotatForm();
            f_Notat.Text = "Note";
            f_Notat.tbNotat.Text = findRow.note;
            // Puts the caret at the start without selecting the existing note.
            f_Notat.tbNotat.Select(0, 0);
            if (f_Notat.ShowDialog() == DialogResult.OK) {
                using (LandaroStdDirectoriesEntities c = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities"))) {
                    try {
                        // The filter also matches the active company, so a record with the same id
                        // under another company is never edited; if nothing matches, nothing is
                        // saved and the grid is left as it was.
                        Finansposter myFinansPoster = c.Finansposter.Where(w => w.Company == GlobalVar.ActiveId && w.id == findRow.id).FirstOrDefault();
                        if (myFinansPoster != null) {
                            myFinansPoster.note = f_Notat.tbNotat.Text;
                            c.SaveChanges();
                            // The grid is updated only after SaveChanges returns, so a failed save
                            // leaves the old note on screen.
                            gridPoster.ActiveRow.Cells["note"].Value = f_Notat.tbNotat.Text;
                        }
                    } catch (Exception eex) {
                        // Exceptions are logged, not rethrown. The timestamp argument has slashes
                        // and spaces turned into underscores and colons removed.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ChartOfAccounts.cs note_Click (#FULL)", eex, "");
                    }
                }
            }
            f_Notat.Dispose();
        }

        private void CbStandardDkAccount_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e) {
            int pos = 0;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            int cnt = band.Columns.Count;
            //Skjul alle kolonner forinden visning genoprettes
            for (int i = 0; i <= band.Columns.Count - 1; i++) {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                // Counts down from the column count, so with five columns the hidden ones get
                // positions 4, 3, 2, 1, 0.
                band.Columns[i].Header.VisiblePosition = cnt = cnt - 1;
                band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                band.Columns[i].MinWidth = 20;
                band.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            // pos is raised before each shown column, so No, Name and Category take positions 1, 2
            // and 3.
            pos++;
            band.Columns["No"].Header.Caption = "Kontonr.";
            band.Columns["No"].Width = 70;
            band.Columns["No"].Header.VisiblePosition = pos;
            band.Columns["No"].Hidden = false;
            band.Columns["No"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            pos++;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 400;
            band.Columns["Name"].Header.VisiblePosition = pos;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            pos++;
            band.Columns["Category"].Header.Caption = "Type";
            band.Columns["Category"].Width = 120;
            band.Columns["Category"].Header.VisiblePosition = pos;
            band.Columns["Category"].Hidden = false;
            band.Columns["Category"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
        }

        private void CbxBankReconciliation_CheckStateChanged(object sender, EventArgs e) {
            // Only unchecking is checked; checking the box is always allowed.
            if (CbxBankReconciliation.Checked == false) {
                int AccountNo;
                // If the text is not a number, AccountNo stays 0.
                int.TryParse(tKontoNr.Text, out AccountNo);
                FinansKonti bankAccount = Functions.InMemoryLists.FinancialAccounts().Where(w => w.account_no == AccountNo).FirstOrDefault();
                if (bankAccount != null) {
                    if (bankAccount.BankReconciliation == true) {
                        // Looks for any other account that is also flagged for bank
                        // reconciliation.
                        if (Functions.InMemoryLists.FinancialAccounts().Where(w => w.BankReconciliation == true && w.account_no != AccountNo).Any() == false) {
                            MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Bankkonto", AccountNo.ToString() + " er den eneste bankkonto i kontoplanen og der skal som minimum være en bankkonto" + Environment.NewLine +
                                "Vælge en anden konto som bankkonto før " + AccountNo.ToString() + " kan blive fravalgt som bankkonto", "Kontoplan", "Kontoplan", new System.Drawing.Size(300, 200));
                            // Re-checking fires this handler again, but Checked is then true, so
                            // it does nothing.
                            CbxBankReconciliation.Checked = true;
                        }
                    }
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
