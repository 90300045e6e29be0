/*
 * Lets the user pick a cash register (kasse) either by typing its number or by choosing a row in a
 * grid, then locks that register and closes with OK. Load fills the grid from the database, Shown
 * activates the first row and focuses the text box, and activating a row copies its number into
 * the text box. Enter, a double-click or the Enter button all go through buEnter_Click, which
 * matches the typed number to a row and checks its Locked flag. The caller reads _kasseNummer
 * after an OK result.
 */
using System;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.Dallelix
{
    public partial class LandaroPosKasseValg : Form
    {
        #region Private / Public variable(s) and constant(s), etc...

        /// <summary>
        /// Holds every register row fetched in Load; it is the grid's data source, so the grid's
        /// columns come from this table.
        /// </summary>
        private DataTable _dtPosKasseKart = new DataTable();
        /// <summary>
        /// Result for the caller: the chosen register number after an OK close. Load resets it to
        /// 0, and it stays 0 on cancel or when no register is accepted.
        /// </summary>
        public int _kasseNummer = 0;
        public FormsUsingCashRegisterNo CameFrom = FormsUsingCashRegisterNo.CashRegister;
        #endregion Private / Public variable(s) and constant(s), etc...

        #region ##### CONSTRUCTORS AND DESTRUCTORS #####

        public LandaroPosKasseValg()
        {
            InitializeComponent();
        }// end Constructor

        #endregion ##### CONSTRUCTORS AND DESTRUCTORS #####

        #region GRID

        /// <summary>
        /// Runs when the grid gets its data source; the column names used here must exist in the
        /// table returned by GetPosKasseKartAll.
        /// </summary>
        private void gridKasser_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int colDisplayPos = 0;
            gridKasser.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            // Hides every column first so only the three columns set up below are shown, whatever
            // else the table holds.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.set_grid_filter_column_style(band.Columns[i]);
            }

            #region KasseNo
            // Positions count up from 1, giving the order Nr, Navn, Lås.
            colDisplayPos = colDisplayPos + 1;

            band.Columns["KasseNo"].Header.Caption = "Nr";
            band.Columns["KasseNo"].Width = 75;
            band.Columns["KasseNo"].Hidden = false;

            band.Columns["KasseNo"].Header.VisiblePosition = colDisplayPos;
            band.Columns["KasseNo"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["KasseNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["KasseNo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            #endregion

            #region KasseTekst
            colDisplayPos = colDisplayPos + 1;

            band.Columns["KasseTekst"].Header.Caption = "Navn";
            band.Columns["KasseTekst"].Width = 200;
            band.Columns["KasseTekst"].Header.VisiblePosition = colDisplayPos;
            band.Columns["KasseTekst"].Hidden = false;
            band.Columns["KasseTekst"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["KasseTekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["KasseTekst"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            #endregion

            #region Locked
            colDisplayPos = colDisplayPos + 1;

            band.Columns["Locked"].Header.Caption = "Lås";
            band.Columns["Locked"].Width = 75;
            band.Columns["Locked"].Header.VisiblePosition = colDisplayPos;

            band.Columns["Locked"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            band.Columns["Locked"].Hidden = false;
            band.Columns["Locked"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["Locked"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Locked"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            #endregion

            // Switches clicks to whole-row selection, replacing the designer's EditAndSelectText,
            // so a click activates a row and fills the text box through AfterRowActivate.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            Functions.ultragrid.set_grid_override_settings(gridKasser);
        }// end gridKasser_InitializeLayout

        #endregion GRID

        /// <summary>
        /// Makes the typed number decide the choice: the active row is kept only if its KasseNo
        /// equals the text box, otherwise every row is scanned for a match. Example: row 1 active,
        /// text "3" leads to clearing the selection and activating the row whose KasseNo is "3"; if
        /// none matches, ActiveRow stays null and "Kasse findes ikke!" is shown.
        /// </summary>
        private void buEnter_Click(object sender, EventArgs e)
        {
            if (gridKasser.ActiveRow != null)
            {
                if (gridKasser.ActiveRow.Cells["KasseNo"].Value.ToString() != tbKasseNo.Text)
                {
                    gridKasser.Selected.Rows.Clear();
                    gridKasser.ActiveRow = null;
                    // If several rows share the number, each is activated in turn and the last one
                    // stays active.
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow b in gridKasser.Rows)
                    {
                        if (b.Cells["KasseNo"].Value.ToString() == tbKasseNo.Text)
                        {
                            b.Activate();
                            b.Selected = true;
                        }
                    }
                }
            }
            else
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow b in gridKasser.Rows)
                {
                    if (b.Cells["KasseNo"].Value.ToString() == tbKasseNo.Text)
                    {
                        b.Activate();
                        b.Selected = true;
                    }
                }
            }
            if (gridKasser.ActiveRow != null)
            {
                // A locked register is accepted only when GlobalVar.MasterInfo.MasterStatus is
                // true; otherwise the user gets the "in use" message and stays in the dialog.
                if ((bool)gridKasser.ActiveRow.Cells["Locked"].Value == false || GlobalVar.MasterInfo.MasterStatus == true)
                {
                    this._kasseNummer = 0;
                    // If the cell text does not parse, TryParse leaves _kasseNummer at 0, and 0 is
                    // then passed to the lock call.
                    int.TryParse(gridKasser.ActiveRow.Cells["KasseNo"].Value.ToString(), out _kasseNummer);
                    // Lås kassen
                    Landaro.DAL.DBPosFunc dbPosFunc = new DAL.DBPosFunc();
                    // Marks the register as locked in the database before returning, so it shows
                    // as locked when this dialog's list is loaded again.
                    dbPosFunc.LockOnLockKasse(true, this._kasseNummer);

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Kasse er i brug, og kan ikke benyttes!", "www.pos-support.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tbKasseNo.Focus();
                }
            }
            else
            {
                MessageBox.Show("Kasse findes ikke!", "www.pos-support.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tbKasseNo.Focus();
            }
        }

        private void buCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void tbKasseNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter; an empty text box does not trigger the confirm.
            if (e.KeyChar == 13 && tbKasseNo.Text.ToString() != "")
            {
                buEnter.PerformClick();
            }
        }

        private void gridKasser_AfterRowActivate(object sender, EventArgs e)
        {
            // Keeps the text box in step with the grid, so the match in buEnter_Click succeeds for
            // a row picked with the mouse.
            tbKasseNo.Text = gridKasser.ActiveRow.Cells["KasseNo"].Value.ToString();
        }

        private void gridKasser_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            buEnter.PerformClick();
        }

        private void LandaroPosKasseValg_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form's KeyDown see Enter before the focused control does.
            this.KeyPreview = true;

            _kasseNummer = 0;
            _dtPosKasseKart = DBPosFunc.GetPosKasseKartAll();
            gridKasser.DataSource = _dtPosKasseKart;
        }

        private void LandaroPosKasseValg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // Stops the Enter key from also producing a KeyPress, so the confirm runs once
                // from here.
                e.SuppressKeyPress = true;
                buEnter.PerformClick();
            }
        }

        private void LandaroPosKasseValg_Shown(object sender, EventArgs e)
        {
            // Clears any selection made while binding and activates the first row, which puts its
            // number in the text box as a default.
            gridKasser.Selected.Rows.Clear();
            gridKasser.ActiveRow = null;
            if (gridKasser.Rows.Count > 0)
            {
                gridKasser.Rows[0].Activate();
                gridKasser.Rows[0].Selected = true;
            }
            tbKasseNo.Focus();
        }
    }
}
