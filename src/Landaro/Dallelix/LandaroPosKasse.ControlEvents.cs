/*
 * Event handlers for the till setup form: switching from the list tab to the detail tab, F5 search
 * dialogs that copy a chosen value into a combo, keeping paired account-number and name combos in
 * step, picking printers and an executable, and card-integration toggles. The shared table
 * _dtFinans is bound to the paired combos by BindUltraCombo, passed to the search dialogs, and
 * loaded from the database by the generic F5 handlers only while it has no rows. Paired combos
 * find each other by name: swapping "Konto" and "Navn" in one combo's name gives its partner
 * inside gbKasser. cb_RowSelected unhooks itself on the partner while it mirrors a selection, so
 * the two combos do not keep triggering each other.
 */
using System;
using System.Windows.Forms;
using System.Media;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using GlobalFormLib;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.BusinessLogic;
using SplashScreen;
using Landaro.DAL;
using ToolLib;

namespace Landaro.Dallelix
{
    public partial class LandaroPosKasse : Form
    {
        #region insert - update
        /// <summary>
        /// Double-clicking a data row while the first tab is showing switches to the second tab;
        /// nothing happens when there is no active row or its index is negative.
        /// </summary>
        private void gridKasser_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (gridKasser.ActiveRow != null)
                if (gridKasser.ActiveRow.Index != -1)
                {
                    // Only acts from the first tab, so a double-click while another tab is already
                    // shown leaves the tabs as they are.
                    if (tcKasser.SelectedTab.Index == 0)
                    {
                        // Both SelectedTab and ActiveTab are set so the selected tab and the
                        // active tab stay the same.
                        tcKasser.SelectedTab = tcKasser.Tabs[1];
                        tcKasser.ActiveTab = tcKasser.Tabs[1];

                    }
                }
        }

        /// <summary>
        /// F5 on the focused debitor combo opens a search dialog over _dtDebitor with three
        /// columns, where the first two can be searched and the phone column is shown only; on OK
        /// the DebitorNr of the dialog's active row becomes the combo value.
        /// </summary>
        private void cbDebitor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                if (cbDebitor.Focused)
                {
                    SelectSearchFromGridForm_2 fo = new SelectSearchFromGridForm_2();
                    fo._dtValgFra = _dtDebitor;
                    fo._field1_name = "DebitorNr";
                    fo._field1_title = "Debitor Nr";
                    fo._field1_search = true;

                    fo._field2_name = "Navn";
                    fo._field2_title = "Navn";
                    fo._field2_search = true;

                    fo._field3_name = "Telefon";
                    fo._field3_title = "Telefon";
                    fo._field3_search = false;

                    // Focus is requested on the search box before ShowDialog so typing can start
                    // at once when the dialog opens.
                    fo.tbSearchText.Focus();
                    DialogResult ret = fo.ShowDialog();
                    if (ret == DialogResult.OK)
                    {
                        // Reads the cell by column name, unlike the finance-account handlers
                        // below, which read cells by position.
                        cbDebitor.Value = fo.gridValgFrom.ActiveRow.Cells["DebitorNr"].Value.ToString();
                    }
                    // The dialog is disposed after both OK and cancel.
                    fo.Dispose();
                }

        }

        /// <summary>
        /// Binds a combo to _dtFinans with the given display and value members and hooks the
        /// layout, selection and leave handlers. The handlers are attached before SetDataBinding so
        /// the layout initialization raised by binding already reaches cb_InitializeLayout. Call
        /// this once per combo, because each call adds the three handlers again and each handler
        /// would then run once per call.
        /// </summary>
        private void BindUltraCombo(UltraCombo _cb, string _display, string _value)
        {
            _cb.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            _cb.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;

            _cb.InitializeLayout += new InitializeLayoutEventHandler(cb_InitializeLayout);
            _cb.RowSelected += new RowSelectedEventHandler(cb_RowSelected);
            _cb.Leave += new EventHandler(cb_Leave);
            _cb.SetDataBinding(_dtFinans, null);
            _cb.DisplayMember = _display;
            _cb.ValueMember = _value;
        }

        /// <summary>
        /// Hides every column of the first band and then shows only KontoNr and Beskrivelse, in
        /// visible positions 1 and 2, with captions and widths. Both column names must exist in the
        /// bound table.
        /// </summary>
        private void cb_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _vis_pos = 0;
            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;

                // Assigned on every pass, so after the loop GridFilter.@default refers to the
                // band's last column.
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }

            // _vis_pos starts at 0 and is raised before each shown column, so KontoNr gets
            // position 1 and Beskrivelse position 2. A further shown column needs another
            // increment to get position 3.
            _vis_pos += 1;
            band.Columns["KontoNr"].Header.Caption = "Konto";
            band.Columns["KontoNr"].Width = 100;
            band.Columns["KontoNr"].Header.VisiblePosition = _vis_pos;
            band.Columns["KontoNr"].Hidden = false;
            band.Columns["KontoNr"].CellAppearance.TextHAlign = HAlign.Left;
            // Disabled cells cannot be edited; together with the RowSelect click action set below,
            // a click selects the whole row instead.
            band.Columns["KontoNr"].CellActivation = Activation.Disabled;
            band.Columns["KontoNr"].SortIndicator = SortIndicator.Descending;

            _vis_pos += 1;
            band.Columns["Beskrivelse"].Header.Caption = "Kontonavn";
            band.Columns["Beskrivelse"].Width = 250;
            band.Columns["Beskrivelse"].Header.VisiblePosition = _vis_pos;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Beskrivelse"].CellActivation = Activation.Disabled;
            band.Columns["Beskrivelse"].SortIndicator = SortIndicator.Descending;

            // Extended selection lets more than one row be selected in the drop-down.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Mirrors a selection onto the partner combo. The partner is named by swapping "Konto" and
        /// "Navn" in the sender's name, so cbFinansAfrundModKonto pairs with cbFinansAfrundModNavn
        /// and the reverse. The partner gets the same row index, which matches only because both
        /// combos are bound to the same _dtFinans rows in the same order.
        /// </summary>
        private void cb_RowSelected(object sender, RowSelectedEventArgs e)
        {
            Control c = new Control();
            UltraCombo cb = (UltraCombo)sender;

            // A name containing "Konto" is tested first; any other name is treated as a name-side
            // combo and has "Navn" replaced.
            if (cb.Name.Contains("Konto"))
            {
                // Only direct children of gbKasser are searched, so both combos of a pair must sit
                // directly in that group box.
                c = gbKasser.Controls[cb.Name.Replace("Konto", "Navn")];
            }
            else
            {
                c = gbKasser.Controls[cb.Name.Replace("Navn", "Konto")];
            }

            UltraCombo cb1 = (UltraCombo)c;
            // Removing this handler from the partner first stops the partner's own RowSelected,
            // raised by the selection below, from calling back into this method and bouncing
            // between the two combos.
            cb1.RowSelected -= new RowSelectedEventHandler(cb_RowSelected);

            try
            {
                // When the selection is cleared SelectedRow is null; that exception, and one for
                // an index past the partner's rows, is swallowed by the catch, and the partner
                // keeps its selection.
                if (cb.SelectedRow.Index > -1)
                {
                    int _a = cb.SelectedRow.Index;
                    cb1.Rows[_a].Activate();
                    cb1.Rows[_a].Selected = true;
                }
            }
            catch
            {
            }
            // Re-attached after the try block, so the partner is hooked up again even when the
            // selection above threw.
            cb1.RowSelected += new RowSelectedEventHandler(cb_RowSelected);
        }

        /// <summary>
        /// Leaving a combo with empty text also empties its partner, found by the same
        /// "Konto"/"Navn" name swap; non-empty text leaves the partner unchanged.
        /// </summary>
        private void cb_Leave(object sender, EventArgs e)
        {
            Control c = new Control();
            UltraCombo cb = (UltraCombo)sender;

            if (cb.Name.Contains("Konto"))
            {
                c = gbKasser.Controls[cb.Name.Replace("Konto", "Navn")];
            }
            else
            {
                c = gbKasser.Controls[cb.Name.Replace("Navn", "Konto")];
            }

            UltraCombo cb1 = (UltraCombo)c;

            if (cb.Text == "")
            {
                cb1.Text = "";
            }
        }

        /// <summary>
        /// F5 on the focused, editable cbFinansKonto opens the grid search over _dtFinans with
        /// KontoNr, Beskrivelse and Kontotype as fields 1 to 3, searching in Beskrivelse. On OK,
        /// cell 1 of the active row is written to the combo text. Handlers for "Konto" combos read
        /// cell 1 and handlers for "Navn" combos read cell 2, so they depend on the column order of
        /// the dialog grid.
        /// </summary>
        private void cbFinansKonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                if (cbFinansKonto.Focused)
                    if (!cbFinansKonto.ReadOnly)
                    {
                        SelectSearchFromGridForm fo = new GlobalFormLib.SelectSearchFromGridForm();
                        fo._dtValgFra = _dtFinans;
                        fo._field1 = 1;
                        fo._field1str = "KontoNr";
                        fo._field2 = 2;
                        fo._field2str = "Beskrivelse";
                        fo._field3 = 3;
                        fo._field3str = "Kontotype";
                        fo._SearchInThisField = "Beskrivelse";
                        fo.tbSearchText.Focus();
                        DialogResult ret = fo.ShowDialog();
                        if (ret == DialogResult.OK)
                        {
                            cbFinansKonto.Text = (fo.gridValgFrom.ActiveRow.Cells[1].Value).ToString();
                        }
                        fo.Dispose();
                    }
        }

        /// <summary>
        /// Same search as cbFinansKonto_KeyDown, copying cell 1 into cbFinansAfrundKonto.
        /// </summary>
        private void cbFinansAfrundKonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                if (cbFinansAfrundKonto.Focused)
                    if (!cbFinansAfrundKonto.ReadOnly)
                    {
                        SelectSearchFromGridForm fo = new GlobalFormLib.SelectSearchFromGridForm();
                        fo._dtValgFra = _dtFinans;
                        fo._field1 = 1;
                        fo._field1str = "KontoNr";
                        fo._field2 = 2;
                        fo._field2str = "Beskrivelse";
                        fo._field3 = 3;
                        fo._field3str = "Kontotype";
                        fo._SearchInThisField = "Beskrivelse";
                        fo.tbSearchText.Focus();
                        DialogResult ret = fo.ShowDialog();
                        if (ret == DialogResult.OK)
                        {
                            cbFinansAfrundKonto.Text = (fo.gridValgFrom.ActiveRow.Cells[1].Value).ToString();
                        }
                        fo.Dispose();
                    }
        }

        /// <summary>
        /// Same search as cbFinansKonto_KeyDown, copying cell 1 into cbFinansAfrundModKonto.
        /// </summary>
        private void cbFinansAfrundModKonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                if (cbFinansAfrundModKonto.Focused)
                    if (!cbFinansAfrundModKonto.ReadOnly)
                    {
                        SelectSearchFromGridForm fo = new GlobalFormLib.SelectSearchFromGridForm();
                        fo._dtValgFra = _dtFinans;
                        fo._field1 = 1;
                        fo._field1str = "KontoNr";
                        fo._field2 = 2;
                        fo._field2str = "Beskrivelse";
                        fo._field3 = 3;
                        fo._field3str = "Kontotype";
                        fo._SearchInThisField = "Beskrivelse";
                        fo.tbSearchText.Focus();
                        DialogResult ret = fo.ShowDialog();
                        if (ret == DialogResult.OK)
                        {
                            cbFinansAfrundModKonto.Text = (fo.gridValgFrom.ActiveRow.Cells[1].Value).ToString();
                        }
                        fo.Dispose();
                    }
        }

        /// <summary>
        /// Same search as cbFinansKonto_KeyDown, copying cell 1 into cbFinansKasseDiffKonto.
        /// </summary>
        private void cbFinansKasseDiffKonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                if (cbFinansKasseDiffKonto.Focused)
                    if (!cbFinansKasseDiffKonto.ReadOnly)
                    {
                        SelectSearchFromGridForm fo = new GlobalFormLib.SelectSearchFromGridForm();
                        fo._dtValgFra = _dtFinans;
                        fo._field1 = 1;
                        fo._field1str = "KontoNr";
                        fo._field2 = 2;
                        fo._field2str = "Beskrivelse";
                        fo._field3 = 3;
                        fo._field3str = "Kontotype";
                        fo._SearchInThisField = "Beskrivelse";
                        fo.tbSearchText.Focus();
                        DialogResult ret = fo.ShowDialog();
                        if (ret == DialogResult.OK)
                        {
                            cbFinansKasseDiffKonto.Text = (fo.gridValgFrom.ActiveRow.Cells[1].Value).ToString();
                        }
                        fo.Dispose();
                    }
        }

        /// <summary>
        /// Same search as cbFinansKonto_KeyDown, copying cell 1 into cbFinansKasseDiffModKonto.
        /// </summary>
        private void cbFinansKasseDiffModKonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                if (cbFinansKasseDiffModKonto.Focused)
                    if (!cbFinansKasseDiffModKonto.ReadOnly)
                    {
                        SelectSearchFromGridForm fo = new GlobalFormLib.SelectSearchFromGridForm();
                        fo._dtValgFra = _dtFinans;
                        fo._field1 = 1;
                        fo._field1str = "KontoNr";
                        fo._field2 = 2;
                        fo._field2str = "Beskrivelse";
                        fo._field3 = 3;
                        fo._field3str = "Kontotype";
                        fo._SearchInThisField = "Beskrivelse";
                        fo.tbSearchText.Focus();
                        DialogResult ret = fo.ShowDialog();
                        if (ret == DialogResult.OK)
                        {
                            cbFinansKasseDiffModKonto.Text = (fo.gridValgFrom.ActiveRow.Cells[1].Value).ToString();
                        }
                        fo.Dispose();
                    }
        }

        /// <summary>
        /// Same search dialog as the account-number handlers, but cell 2 of the active row is
        /// copied into cbFinansNavn.
        /// </summary>
        private void cbFinansNavn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                if (cbFinansNavn.Focused)
                    if (!cbFinansNavn.ReadOnly)
                    {
                        SelectSearchFromGridForm fo = new GlobalFormLib.SelectSearchFromGridForm();
                        fo._dtValgFra = _dtFinans;
                        fo._field1 = 1;
                        fo._field1str = "KontoNr";
                        fo._field2 = 2;
                        fo._field2str = "Beskrivelse";
                        fo._field3 = 3;
                        fo._field3str = "Kontotype";
                        fo._SearchInThisField = "Beskrivelse";
                        fo.tbSearchText.Focus();
                        DialogResult ret = fo.ShowDialog();
                        if (ret == DialogResult.OK)
                        {
                            cbFinansNavn.Text = (fo.gridValgFrom.ActiveRow.Cells[2].Value).ToString();
                        }
                        fo.Dispose();
                    }
        }

        /// <summary>
        /// Same as cbFinansNavn_KeyDown, copying cell 2 into cbFinansAfrundNavn.
        /// </summary>
        private void cbFinansAfrundNavn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                if (cbFinansAfrundNavn.Focused)
                    if (!cbFinansAfrundNavn.ReadOnly)
                    {
                        SelectSearchFromGridForm fo = new GlobalFormLib.SelectSearchFromGridForm();
                        fo._dtValgFra = _dtFinans;
                        fo._field1 = 1;
                        fo._field1str = "KontoNr";
                        fo._field2 = 2;
                        fo._field2str = "Beskrivelse";
                        fo._field3 = 3;
                        fo._field3str = "Kontotype";
                        fo._SearchInThisField = "Beskrivelse";
                        fo.tbSearchText.Focus();
                        DialogResult ret = fo.ShowDialog();
                        if (ret == DialogResult.OK)
                        {
                            cbFinansAfrundNavn.Text = (fo.gridValgFrom.ActiveRow.Cells[2].Value).ToString();
                        }
                        fo.Dispose();
                    }
        }

        /// <summary>
        /// Same as cbFinansNavn_KeyDown, copying cell 2 into cbFinansAfrundModNavn.
        /// </summary>
        private void cbFinansAfrundModNavn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                if (cbFinansAfrundModNavn.Focused)
                    if (!cbFinansAfrundModNavn.ReadOnly)
                    {
                        SelectSearchFromGridForm fo = new GlobalFormLib.SelectSearchFromGridForm();
                        fo._dtValgFra = _dtFinans;
                        fo._field1 = 1;
                        fo._field1str = "KontoNr";
                        fo._field2 = 2;
                        fo._field2str = "Beskrivelse";
                        fo._field3 = 3;
                        fo._field3str = "Kontotype";
                        fo._SearchInThisField = "Beskrivelse";
                        fo.tbSearchText.Focus();
                        DialogResult ret = fo.ShowDialog();
                        if (ret == DialogResult.OK)
                        {
                            cbFinansAfrundModNavn.Text = (fo.gridValgFrom.ActiveRow.Cells[2].Value).ToString();
                        }
                        fo.Dispose();
                    }
        }

        /// <summary>
        /// Same as cbFinansNavn_KeyDown, copying cell 2 into cbFinansKasseDiffNavn.
        /// </summary>
        private void cbFinansKasseDiffNavn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                if (cbFinansKasseDiffNavn.Focused)
                    if (!cbFinansKasseDiffNavn.ReadOnly)
                    {
                        SelectSearchFromGridForm fo = new GlobalFormLib.SelectSearchFromGridForm();
                        fo._dtValgFra = _dtFinans;
                        fo._field1 = 1;
                        fo._field1str = "KontoNr";
                        fo._field2 = 2;
                        fo._field2str = "Beskrivelse";
                        fo._field3 = 3;
                        fo._field3str = "Kontotype";
                        fo._SearchInThisField = "Beskrivelse";
                        fo.tbSearchText.Focus();
                        DialogResult ret = fo.ShowDialog();
                        if (ret == DialogResult.OK)
                        {
                            cbFinansKasseDiffNavn.Text = (fo.gridValgFrom.ActiveRow.Cells[2].Value).ToString();
                        }
                        fo.Dispose();
                    }
        }

        /// <summary>
        /// Same as cbFinansNavn_KeyDown, copying cell 2 into cbFinansKasseDiffModNavn.
        /// </summary>
        private void cbFinansKasseDiffModNavn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                if (cbFinansKasseDiffModNavn.Focused)
                    if (!cbFinansKasseDiffModNavn.ReadOnly)
                    {
                        SelectSearchFromGridForm fo = new GlobalFormLib.SelectSearchFromGridForm();
                        fo._dtValgFra = _dtFinans;
                        fo._field1 = 1;
                        fo._field1str = "KontoNr";
                        fo._field2 = 2;
                        fo._field2str = "Beskrivelse";
                        fo._field3 = 3;
                        fo._field3str = "Kontotype";
                        fo._SearchInThisField = "Beskrivelse";
                        fo.tbSearchText.Focus();
                        DialogResult ret = fo.ShowDialog();
                        if (ret == DialogResult.OK)
                        {
                            cbFinansKasseDiffModNavn.Text = (fo.gridValgFrom.ActiveRow.Cells[2].Value).ToString();
                        }
                        fo.Dispose();
                    }
        }

        /// <summary>
        /// Only a checked cbLocked leads to the Yes/No question, and only Yes unchecks it.
        /// Answering No, or clicking while it is unchecked or indeterminate, changes nothing. Only
        /// the checkbox state is changed here.
        /// </summary>
        private void buAabenKasse_Click(object sender, EventArgs e)
        {
            if (cbLocked.CheckState == CheckState.Checked)
            {
                if (MessageBox.Show("Er du sikker på kasse ikke er ibrug på lovlig vis?" + "\n\n"
                    + "Ved JA, åbens kassen, og kan benyttes igen!" + "\n"
                    + "Ved NEJ, forbliver den ibrug!", "www.kassesystem.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    cbLocked.CheckState = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Sets the receipt printer name from the print dialog; cancelling clears the field, unlike
        /// the executable picker, which keeps its path on cancel.
        /// </summary>
        private void buDefaultBonPrinter_Click(object sender, EventArgs e)
        {
            PrintDialog _printDialog = new PrintDialog();
            if (_printDialog.ShowDialog() == DialogResult.OK)
            {
                tbDefaultBonPrinter.Text = _printDialog.PrinterSettings.PrinterName;
            }
            else
            {
                tbDefaultBonPrinter.Text = "";
            }
        }

        /// <summary>
        /// Same as the receipt printer button: OK stores the chosen printer name for labels, cancel
        /// clears it.
        /// </summary>
        private void buDefaultLabelPrinter_Click(object sender, EventArgs e)
        {
            PrintDialog _printDialog = new PrintDialog();
            if (_printDialog.ShowDialog() == DialogResult.OK)
            {
                tbDefaultLabelPrinter.Text = _printDialog.PrinterSettings.PrinterName;
            }
            else
            {
                tbDefaultLabelPrinter.Text = "";
            }
        }

        /// <summary>
        /// Cancelling the dialog keeps the stored path.
        /// </summary>
        private void buStiTilDkEXE_Click(object sender, EventArgs e)
        {
            // No file filter is set, so any file can be chosen; the full path goes into
            // tbDKEXEDirectory.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                tbDKEXEDirectory.Text = openFileDialog1.FileName;
        }

        /// <summary>
        /// Reacts only while the checkbox is enabled, so state changes made while it is disabled
        /// leave the dependent controls unchanged. Checking enables the executable button and
        /// terminal type. Unchecked or indeterminate disables both and clears the stored path. Both
        /// branches reset the terminal type to its first entry, which needs at least one item in
        /// the list.
        /// </summary>
        private void cbPosCardIntegration_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbPosCardIntegration.Enabled)
            {
                if (cbPosCardIntegration.CheckState == CheckState.Checked)
                {
                    buStiTilDkEXE.Enabled = true;
                    cbPosTerminalType.Enabled = true;
                    cbPosTerminalType.SelectedIndex = 0;
                }
                else if (cbPosCardIntegration.CheckState == CheckState.Unchecked || cbPosCardIntegration.CheckState == CheckState.Indeterminate)
                {
                    buStiTilDkEXE.Enabled = false;
                    cbPosTerminalType.Enabled = false;
                    tbDKEXEDirectory.Text = "";
                    cbPosTerminalType.SelectedIndex = 0;
                }
            }
        }

        #endregion

        private void tbDefaultBonPrinter_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same as cbFinansKonto_KeyDown, copying cell 1 into cbFInansBankKonto.
        /// </summary>
        private void cbFInansBankKonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                if (cbFInansBankKonto.Focused)
                    if (!cbFInansBankKonto.ReadOnly)
                    {
                        SelectSearchFromGridForm fo = new GlobalFormLib.SelectSearchFromGridForm();
                        fo._dtValgFra = _dtFinans;
                        fo._field1 = 1;
                        fo._field1str = "KontoNr";
                        fo._field2 = 2;
                        fo._field2str = "Beskrivelse";
                        fo._field3 = 3;
                        fo._field3str = "Kontotype";
                        fo._SearchInThisField = "Beskrivelse";
                        fo.tbSearchText.Focus();
                        DialogResult ret = fo.ShowDialog();
                        if (ret == DialogResult.OK)
                        {
                            cbFInansBankKonto.Text = (fo.gridValgFrom.ActiveRow.Cells[1].Value).ToString();
                        }
                        fo.Dispose();
                    }
        }

        /// <summary>
        /// Same as cbFinansNavn_KeyDown, copying cell 2 into cbFInansBankNavn.
        /// </summary>
        private void cbFInansBankNavn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                if (cbFInansBankNavn.Focused)
                    if (!cbFInansBankNavn.ReadOnly)
                    {
                        SelectSearchFromGridForm fo = new GlobalFormLib.SelectSearchFromGridForm();
                        fo._dtValgFra = _dtFinans;
                        fo._field1 = 1;
                        fo._field1str = "KontoNr";
                        fo._field2 = 2;
                        fo._field2str = "Beskrivelse";
                        fo._field3 = 3;
                        fo._field3str = "Kontotype";
                        fo._SearchInThisField = "Beskrivelse";
                        fo.tbSearchText.Focus();
                        DialogResult ret = fo.ShowDialog();
                        if (ret == DialogResult.OK)
                        {
                            cbFInansBankNavn.Text = (fo.gridValgFrom.ActiveRow.Cells[2].Value).ToString();
                        }
                        fo.Dispose();
                    }
        }


        /// <summary>
        /// Generic F5 handler for any editable UltraCombo. Unlike the handlers above it does not
        /// check focus. It shows a small wait form, loads the accounts when needed and then runs
        /// the account search on KontoNr, starting from the combo's current text.
        /// </summary>
        private void account_KeyDown(object sender, KeyEventArgs e)
        {
            UltraCombo _cb;
            _cb = (UltraCombo)sender;

            if ((e.KeyCode == Keys.F5) && (!_cb.ReadOnly))
            {
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);

                // The table is fetched only when it has no rows, so later F5 presses reuse it; a
                // fetch that returns no rows is repeated on the next press.
                if (_dtFinans.Rows.Count == 0)
                    _dtFinans = Landaro.DAL.DBFinansKontiFunc.GetAllFianskonti();

                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                // The wait form is closed and disposed before the search dialog opens, so it does
                // not stay on screen over the search.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // _dr starts as None and is passed by ref; the combo text changes only when it
                // comes back OK and the returned text is not empty.
                DialogResult _dr = DialogResult.None;
                string _txt = Landaro.Functions.F5_search.search_of_accounts(_dtFinans, _cb.Text, ref _dr, "KontoNr");

                if (_dr == DialogResult.OK)
                {
                    if (_txt != "")
                        _cb.Text = _txt;
                }
            }
        }

        /// <summary>
        /// Same as account_KeyDown, but the search runs on the Beskrivelse field, so the current
        /// text is matched as an account name.
        /// </summary>
        private void account_text_KeyDown(object sender, KeyEventArgs e)
        {
            UltraCombo _cb;
            _cb = (UltraCombo)sender;

            if ((e.KeyCode == Keys.F5) && (!_cb.ReadOnly))
            {
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);

                if (_dtFinans.Rows.Count == 0)
                    _dtFinans = Landaro.DAL.DBFinansKontiFunc.GetAllFianskonti();

                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult _dr = DialogResult.None;
                string _txt = Landaro.Functions.F5_search.search_of_accounts(_dtFinans, _cb.Text, ref _dr, "Beskrivelse");

                if (_dr == DialogResult.OK)
                {
                    if (_txt != "")
                        _cb.Text = _txt;
                }
            }
        }

        /// <summary>
        /// Disposes the form's component container only on an explicit Dispose, not from the
        /// finalizer path; the base Form is disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
